/*
 * Fills navigationTree with the loaded project's model. It clears the tree and builds a fixed set
 * of group nodes under a root, then walks swmmManager's nodes, links, subcatchments, time series,
 * curves and transects, adding one tree item per entry under the group its type code selects. Each
 * item's Tag carries the model object it shows. Nodes, links and subcatchments are also checked
 * against swmmManager's favorites, and matching ones become entries in favoritesButton's
 * drop-down. The group fields are assigned before the loops run, since every loop adds into them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SwmmEngine
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Reads swmmManager's project text, six collections and favorites, and rebuilds the whole
        /// tree on each call rather than updating the existing one.
        /// </summary>
        private void BuildProjectTree()
        {
            // Clearing first keeps a repeated call from stacking a second copy of every group and
            // item under the old ones.
            navigationTree.Nodes.Clear();
            // The arguments are key, text, image index and selected image index. The root's text
            // and tooltip come from GetProject, called with a flag made by comparing a Module1
            // value against zero; the two calls use different values.
            rootNode = navigationTree.Nodes.Add(Module1.aac<string>(-211832118), swmmManager.GetProject(Module1.aad<int>(86341554) != 0), Module1.aaf<int>(1679857412), Module1.aab<int>(1010301174));
            rootNode.ToolTipText = swmmManager.GetProject(Module1.aaf<int>(1679857412) != 0);
            // The nodes group holds four child groups, one per node type handled in the first
            // loop.
            nodesNode = rootNode.Nodes.Add(Module1.aab<string>(-1664821645), Module1.aaf<string>(-63234966), Module1.aac<int>(1437590068), Module1.aad<int>(86341554));
            // The group nodes are stored in form fields so the loops below can add into them;
            // their keys, labels and icon indices all come from Module1 calls.
            ProjectNode = nodesNode.Nodes.Add(Module1.aac<string>(-1395697870), Module1.aab<string>(-665470501), Module1.aaf<int>(-922901747), Module1.aad<int>(629970644));
            SubcatchmentNode = nodesNode.Nodes.Add(Module1.aae<string>(1150152177), Module1.aad<string>(1067962320), Module1.aab<int>(2110708744), Module1.aae<int>(-1223718126));
            // Where the same expression is passed for both image and selected image, as here, the
            // icon does not change when the group is selected.
            NodeGroup = nodesNode.Nodes.Add(Module1.aad<string>(-1707747997), Module1.aab<string>(-1114617860), Module1.aac<int>(-339359875), Module1.aac<int>(-339359875));
            // LinkGroup, with a capital L, sits under nodesNode; linkGroup, assigned under
            // curvesNode further down, is a separate field.
            LinkGroup = nodesNode.Nodes.Add(Module1.aab<string>(-1064089647), Module1.aad<string>(-1614139514), Module1.aad<int>(-82853604), Module1.aad<int>(-82853604));
            // The links group gets five child groups, one for each of the five link type branches
            // in the second loop.
            linksNode = rootNode.Nodes.Add(Module1.aaf<string>(1428265556), Module1.aab<string>(-1962384365), Module1.aaf<int>(1242535328), Module1.aab<int>(-1785639406));
            PumpGroup = linksNode.Nodes.Add(Module1.aaf<string>(955036618), Module1.aaf<string>(-242769236), Module1.aad<int>(723579127), Module1.aae<int>(1128040388));
            OutfallGroup = linksNode.Nodes.Add(Module1.aad<string>(-152447402), Module1.aac<string>(86436950), Module1.aad<int>(349145195), Module1.aab<int>(1212414026));
            StorageGroup = linksNode.Nodes.Add(Module1.aaf<string>(-2135684988), Module1.aab<string>(-912505008), Module1.aad<int>(1155577926), Module1.aab<int>(763266667));
            SimulationGroup = linksNode.Nodes.Add(Module1.aac<string>(-950596898), Module1.aae<string>(351023145), Module1.aae<int>(2099644779), Module1.aaf<int>(95369837));
            RainGainGroup = linksNode.Nodes.Add(Module1.aaf<string>(739595494), Module1.aae<string>(-284615744), Module1.aae<int>(-2095431388), Module1.aac<int>(846808507));
            subcatchmentsNode = rootNode.Nodes.Add(Module1.aae<string>(1694885153), Module1.aab<string>(-362301223), Module1.aad<int>(-1339306942), Module1.aae<int>(-515495007));
            timeSeriesNode = rootNode.Nodes.Add(Module1.aae<string>(1358919651), Module1.aab<string>(1535344639), Module1.aaf<int>(296077452), Module1.aac<int>(-190225341));
            // curvesNode holds eight child groups; the curve loop picks among them by curve type,
            // and mapNode alone takes five types.
            curvesNode = rootNode.Nodes.Add(Module1.aae<string>(214839901), Module1.aac<string>(-1541378459), Module1.aae<int>(1427713775), Module1.aae<int>(1427713775));
            optionsNode = curvesNode.Nodes.Add(Module1.aac<string>(1568571770), Module1.aaf<string>(-2063871280), Module1.aad<int>(-439265728), Module1.aad<int>(-439265728));
            reportNode = curvesNode.Nodes.Add(Module1.aad<string>(-1952529830), Module1.aab<string>(738106347), Module1.aad<int>(-439265728), Module1.aac<int>(-487343094));
            mapNode = curvesNode.Nodes.Add(Module1.aaf<string>(467074171), Module1.aae<string>(-1528586623), Module1.aac<int>(-487343094), Module1.aae<int>(356218255));
            profilesNode = curvesNode.Nodes.Add(Module1.aac<string>(-652327830), Module1.aae<string>(-1092729992), Module1.aaf<int>(-1869359623), Module1.aad<int>(-439265728));
            calibrationNode = curvesNode.Nodes.Add(Module1.aab<string>(1237781919), Module1.aad<string>(-397229235), Module1.aaf<int>(-1869359623), Module1.aae<int>(356218255));
            scenariosNode = curvesNode.Nodes.Add(Module1.aad<string>(765615620), Module1.aac<string>(-1392243925), Module1.aae<int>(356218255), Module1.aac<int>(-487343094));
            linkGroup = curvesNode.Nodes.Add(Module1.aaf<string>(832582547), Module1.aac<string>(1569723085), Module1.aae<int>(356218255), Module1.aab<int>(-337140903));
            graphsNode = curvesNode.Nodes.Add(Module1.aad<string>(1460418060), Module1.aae<string>(-1991750153), Module1.aaf<int>(-1869359623), Module1.aac<int>(-487343094));
            // Like timeSeriesNode and subcatchmentsNode, transectsNode has no child groups, so its
            // items are added straight under it.
            transectsNode = rootNode.Nodes.Add(Module1.aab<string>(440543627), Module1.aae<string>(-448105887), Module1.aaf<int>(568598775), Module1.aaf<int>(568598775));

            // Each entry's dictionary key becomes the TreeNode key, so a lookup by key on the
            // group's Nodes reaches it, while the node's Name is the text shown.
            foreach (KeyValuePair<String, SwmmNode> nodePair in swmmManager.Nodes)
            {
                // nodeItem is assigned only inside the four type branches, so every node's
                // NodeTypeInt must match one of them before the Tag line runs.
                TreeNode nodeItem = null;
                // Type 0 is compared as a literal; the other three codes come from Module1 calls.
                if (nodePair.Value.NodeTypeInt == 0)
                {
                    nodeItem = ProjectNode.Nodes.Add(nodePair.Key, nodePair.Value.Name, Module1.aab<int>(-1836167619), Module1.aac<int>(-2116309818));
                }
                else if (nodePair.Value.NodeTypeInt == Module1.aaf<int>(-958808601))
                {
                    nodeItem = SubcatchmentNode.Nodes.Add(nodePair.Key, nodePair.Value.Name, Module1.aad<int>(-550896019), Module1.aae<int>(-1223718126));
                }
                else if (nodePair.Value.NodeTypeInt == Module1.aac<int>(-783309532))
                {
                    nodeItem = NodeGroup.Nodes.Add(nodePair.Key, nodePair.Value.Name, Module1.aaf<int>(1715764266), Module1.aab<int>(611682028));
                }
                else if (nodePair.Value.NodeTypeInt == Module1.aaf<int>(1242535328))
                {
                    nodeItem = LinkGroup.Nodes.Add(nodePair.Key, nodePair.Value.Name, Module1.aac<int>(1141623630), Module1.aae<int>(-851460509));
                }
                // Tag keeps the SwmmNode itself, tying the tree item to the model object it shows.
                nodeItem.Tag = nodePair.Value;
                // GetFavoriteElement is given the node's name and a swmm_Object made by casting a
                // Module1 int. Only a result starting with the prefix from Module1 becomes a menu
                // entry.
                String nodeFavorite = swmmManager.GetFavoriteElement(nodePair.Value.Name, (swmm_Object)Module1.aae<int>(-79638376));
                if (nodeFavorite.StartsWith(Module1.aad<string>(812682158)))
                {
                    // The favorite string serves as both the Text and the Name of the menu item,
                    // and no click handler is attached here. Its Tag holds the same SwmmNode as
                    // the tree item.
                    favoritesButton.DropDownItems.Add(new ToolStripMenuItem(nodeFavorite, ImageKeys.Image06, null, nodeFavorite) { Tag = nodePair.Value });
                }
            }

            // This loop follows the same pattern as the node loop, over five link type codes.
            // linkItem likewise stays null unless one of them matches.
            foreach (KeyValuePair<String, SwmmLink> linkPair in swmmManager.Links)
            {
                TreeNode linkItem = null;
                if (linkPair.Value.LinkTypeInt == 0)
                {
                    linkItem = PumpGroup.Nodes.Add(linkPair.Key, linkPair.Value.Name, Module1.aab<int>(-1285963834), Module1.aaf<int>(-2105974092));
                }
                else if (linkPair.Value.LinkTypeInt == Module1.aac<int>(1437590068))
                {
                    linkItem = OutfallGroup.Nodes.Add(linkPair.Key, linkPair.Value.Name, Module1.aab<int>(1212414026), Module1.aad<int>(349145195));
                }
                else if (linkPair.Value.LinkTypeInt == Module1.aaf<int>(1242535328))
                {
                    linkItem = StorageGroup.Nodes.Add(linkPair.Key, linkPair.Value.Name, Module1.aae<int>(1763679277), Module1.aac<int>(1735859136));
                }
                else if (linkPair.Value.LinkTypeInt == Module1.aac<int>(-783309532))
                {
                    linkItem = SimulationGroup.Nodes.Add(linkPair.Key, linkPair.Value.Name, Module1.aab<int>(-2133730339), Module1.aae<int>(2099644779));
                }
                else if (linkPair.Value.LinkTypeInt == Module1.aac<int>(-2116309818))
                {
                    linkItem = RainGainGroup.Nodes.Add(linkPair.Key, linkPair.Value.Name, Module1.aae<int>(-2095431388), Module1.aae<int>(-2095431388));
                }
                linkItem.Tag = linkPair.Value;
                // A separate Module1 value is cast to swmm_Object here for the link favorite
                // lookup.
                String linkFavorite = swmmManager.GetFavoriteElement(linkPair.Value.Name, (swmm_Object)Module1.aaf<int>(-449672809));
                if (linkFavorite.StartsWith(Module1.aaf<string>(1825094787)))
                {
                    favoritesButton.DropDownItems.Add(new ToolStripMenuItem(linkFavorite, ImageKeys.Image06, null, linkFavorite) { Tag = linkPair.Value });
                }
            }

            // Subcatchments go directly under subcatchmentsNode, with no type groups.
            foreach (KeyValuePair<String, SwmmSubc> subcPair in swmmManager.Subcs)
            {
                // Add returns the new TreeNode, so Tag is set in the same statement.
                subcatchmentsNode.Nodes.Add(subcPair.Key, subcPair.Value.Name, Module1.aab<int>(561153815), Module1.aae<int>(-515495007)).Tag = subcPair.Value;
                String subcFavorite = swmmManager.GetFavoriteElement(subcPair.Value.Name, (swmm_Object)Module1.aaf<int>(-958808601));
                if (subcFavorite.StartsWith(Module1.aab<string>(-87303117)))
                {
                    favoritesButton.DropDownItems.Add(new ToolStripMenuItem(subcFavorite, ImageKeys.Image06, null, subcFavorite) { Tag = subcPair.Value });
                }
            }

            // Time series use their dictionary key as both key and text, and get no favorite
            // check.
            foreach (KeyValuePair<String, SwmmTimeSerie> tsPair in swmmManager.Timeseries)
            {
                timeSeriesNode.Nodes.Add(tsPair.Key, tsPair.Key, Module1.aae<int>(356218255), Module1.aab<int>(-337140903)).Tag = tsPair.Value;
            }

            // Curves are read from Values and keyed by curve.Name, not by the dictionary key.
            foreach (SwmmCurve curve in swmmManager.Curves.Values)
            {
                // The CURVE_TYPE is cast to int and compared with Module1 values in turn. A type
                // matching no branch gets no tree item, and since each branch adds directly there
                // is no null to trip over.
                CURVE_TYPE curveType = curve.GetCurveType();
                if ((int)curveType == Module1.aaf<int>(-958808601))
                {
                    scenariosNode.Nodes.Add(curve.Name, curve.Name, Module1.aaf<int>(-1869359623), Module1.aaf<int>(-1869359623)).Tag = curve;
                }
                else if ((int)curveType == Module1.aaf<int>(1242535328))
                {
                    calibrationNode.Nodes.Add(curve.Name, curve.Name, Module1.aae<int>(356218255), Module1.aad<int>(-439265728)).Tag = curve;
                }
                else if ((int)curveType == Module1.aad<int>(-1339306942))
                {
                    reportNode.Nodes.Add(curve.Name, curve.Name, Module1.aac<int>(-487343094), Module1.aab<int>(-337140903)).Tag = curve;
                }
                else if ((int)curveType == Module1.aae<int>(1028149259))
                {
                    linkGroup.Nodes.Add(curve.Name, curve.Name, Module1.aad<int>(-439265728), Module1.aac<int>(-487343094)).Tag = curve;
                }
                else if ((int)curveType == Module1.aaf<int>(769306390)
                    || (int)curveType == Module1.aae<int>(-1623282642)
                    || (int)curveType == Module1.aab<int>(-836816475)
                    || (int)curveType == Module1.aac<int>(993640411)
                    || (int)curveType == Module1.aad<int>(349145195))
                {
                    // Any of the five type codes in the condition above lands here, so mapNode
                    // mixes several curve types.
                    mapNode.Nodes.Add(curve.Name, curve.Name, Module1.aae<int>(356218255), Module1.aae<int>(356218255)).Tag = curve;
                }
                else if ((int)curveType == Module1.aad<int>(1155577926))
                {
                    profilesNode.Nodes.Add(curve.Name, curve.Name, Module1.aaf<int>(-1869359623), Module1.aaf<int>(-1869359623)).Tag = curve;
                }
                else if ((int)curveType == Module1.aae<int>(2099644779))
                {
                    optionsNode.Nodes.Add(curve.Name, curve.Name, Module1.aad<int>(-439265728), Module1.aad<int>(-439265728)).Tag = curve;
                }
                else if ((int)curveType == Module1.aac<int>(846808507))
                {
                    graphsNode.Nodes.Add(curve.Name, curve.Name, Module1.aab<int>(-337140903), Module1.aab<int>(-337140903)).Tag = curve;
                }
            }

            foreach (KeyValuePair<String, SwmmTransect> transectPair in swmmManager.Transects)
            {
                // Transects, like time series, show their key and get no favorite check.
                transectsNode.Nodes.Add(transectPair.Key, transectPair.Key, Module1.aad<int>(1511990050), Module1.aad<int>(1511990050)).Tag = transectPair.Value;
            }

            // Only the root, the nodes group and the links group start expanded; the other groups
            // stay collapsed until the user opens them.
            rootNode.Expand();
            nodesNode.Expand();
            linksNode.Expand();
        }
    }
}
