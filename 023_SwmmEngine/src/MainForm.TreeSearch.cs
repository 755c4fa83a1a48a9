/*
 * Handles a key press in the search box by finding child nodes of the navigation tree's groups
 * whose text starts with the typed text, then selecting those matches one per press. MatchedNodes,
 * SearchText and MatchIndex carry the search between calls. The match list is rebuilt only when
 * the typed text differs from the cached SearchText, or when SearchText equals a particular
 * Module1 value. Otherwise the stored list is reused, so pressing the key again moves on to the
 * next match.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SwmmEngine
{
    public partial class MainForm : Form
    {
        // Metodo usado para trazer todos os dados de pesquisa que começam da esquerda para a direita.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSearchKeyDown(object sender, KeyEventArgs e)
        {
            // Only one key code, obtained from Module1, starts a search; any other key returns at
            // once and leaves the search state untouched.
            if ((int)e.KeyCode != Module1.aaf<int>(331984306))
                return;

            // When the box text equals this Module1 value, the stored matches and index are
            // cleared and the tree returns to its collapsed root.
            if (SearchBox.Text == Module1.aab<string>(-87303117))
            {
                MatchedNodes = null;
                SearchText = Module1.aae<string>(960057637);
                MatchIndex = Module1.aad<int>(-2145739673);
                navigationTree.SelectedNode = rootNode;
                rootNode.Collapse();
            }

            // If neither case holds, the existing list and index are kept, which is what lets
            // repeated presses step through the same matches.
            if (SearchText == Module1.aab<string>(-87303117) || SearchBox.Text != SearchText)
            {
                // The order of these loops sets the order in which matches are visited, from
                // ProjectNode through subcatchmentsNode. Only the direct children of each group are
                // tested, and comparing upper-cased copies makes the prefix match ignore case.
                MatchedNodes = new List<TreeNode>();
                // Caching the typed text here is what lets the next press with unchanged text skip
                // the rebuild.
                SearchText = SearchBox.Text;
                MatchIndex = Module1.aad<int>(-2145739673);
                foreach (TreeNode node in ProjectNode.Nodes)
                    if (node.Text.ToUpper().StartsWith(SearchBox.Text.ToUpper()))
                        MatchedNodes.Add(node);
                foreach (TreeNode node in NodeGroup.Nodes)
                    if (node.Text.ToUpper().StartsWith(SearchBox.Text.ToUpper()))
                        MatchedNodes.Add(node);
                foreach (TreeNode node in LinkGroup.Nodes)
                    if (node.Text.ToUpper().StartsWith(SearchBox.Text.ToUpper()))
                        MatchedNodes.Add(node);
                foreach (TreeNode node in SubcatchmentNode.Nodes)
                    if (node.Text.ToUpper().StartsWith(SearchBox.Text.ToUpper()))
                        MatchedNodes.Add(node);
                foreach (TreeNode node in PumpGroup.Nodes)
                    if (node.Text.ToUpper().StartsWith(SearchBox.Text.ToUpper()))
                        MatchedNodes.Add(node);
                foreach (TreeNode node in OutfallGroup.Nodes)
                    if (node.Text.ToUpper().StartsWith(SearchBox.Text.ToUpper()))
                        MatchedNodes.Add(node);
                foreach (TreeNode node in SimulationGroup.Nodes)
                    if (node.Text.ToUpper().StartsWith(SearchBox.Text.ToUpper()))
                        MatchedNodes.Add(node);
                foreach (TreeNode node in StorageGroup.Nodes)
                    if (node.Text.ToUpper().StartsWith(SearchBox.Text.ToUpper()))
                        MatchedNodes.Add(node);
                foreach (TreeNode node in RainGainGroup.Nodes)
                    if (node.Text.ToUpper().StartsWith(SearchBox.Text.ToUpper()))
                        MatchedNodes.Add(node);
                foreach (TreeNode node in subcatchmentsNode.Nodes)
                    if (node.Text.ToUpper().StartsWith(SearchBox.Text.ToUpper()))
                        MatchedNodes.Add(node);
            }

            if (MatchedNodes.Count() > Module1.aac<int>(-1080427285))
            {
                // Once MatchIndex reaches the list length, further presses select nothing until
                // the text changes and the list and index are rebuilt.
                if (MatchIndex < MatchedNodes.Count())
                {
                    navigationTree.SelectedNode = MatchedNodes[MatchIndex];
                    // EnsureVisible expands any collapsed parents and scrolls the tree so the
                    // selected match can be seen.
                    MatchedNodes[MatchIndex].EnsureVisible();
                    // The index advances only after a selection, so the next press with the same
                    // text picks the following match.
                    MatchIndex += Module1.aaf<int>(-958808601);
                }
            }
        }
    }
}
