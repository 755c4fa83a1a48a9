/*
 * Handles two navigation tree events: one expands the whole subtree under the selected node, and
 * the other, on a right click, selects the node under the pointer and attaches a context menu to
 * it, chosen by comparing the node's text with translated labels.
 */
using System;
using System.Windows.Forms;

namespace VerificheMotoUniforme {
    /// <inheritdoc />
    public partial class FormVerificheMotoUniforme : Form {
        private void RefreshTreeView(object sender, EventArgs e) {
            // Expands every level below the selected node, not only its direct children.
            navigationTree.SelectedNode.ExpandAll();
        }

        /// <summary>
        /// Per gestione del pulsante destro dei topic
        /// </summary>
        private void ShowNodeContextMenu(object sender, TreeNodeMouseClickEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                TreeNode nodoSelezionato = navigationTree.GetNodeAt(e.X, e.Y);
                // The clicked node is selected first so that the menu's actions work on it; a
                // click over empty space selects nothing and returns.
                navigationTree.SelectedNode = nodoSelezionato;
                if (navigationTree.SelectedNode == null)
                    return;
                //menù contestuale per aprire/eliminare/creare nuova variante 
                if (navigationTree.SelectedNode.Text == translator.TrMsg("Nodes.LocalDataTree.nodeVariants")) {
                    // The variants node gets the empty-area menu instead of the node menu.
                    navigationTree.SelectedNode.ContextMenuStrip = emptyAreaContextMenu;
                    // Other nodes get the node menu unless they are the workspace node or its
                    // direct children; nodes matching neither rule keep any menu they already had.
                    return;
                }
                //menù contestuale di albero dei dati locali
                if (navigationTree.SelectedNode.Text != translator.TrMsg("Nodes.LocalDataTree.nodeWorkspace")
                    && (navigationTree.SelectedNode.Parent == null
                        || navigationTree.SelectedNode.Parent.Text != translator.TrMsg("Nodes.LocalDataTree.nodeWorkspace")))
                    navigationTree.SelectedNode.ContextMenuStrip = nodeContextMenu;
            }
        }
    }
}
