/*
 * Shows a dialog that either chooses which model elements go into an IFC export or chooses a file
 * for an IFC import; the write flag picks the mode. In export mode the constructor builds one
 * shared image list and a tree of element groups from the collections in ifcMgd, laid out one way
 * for IFC 4 and another for IFC 4x3. Selecting a node fills the checkbox list through
 * GetModelList. Each element's IsToExport flag is the shared state: rows read it when they are
 * built, and LoadListViewEL_Data writes the ticks back before the list is cleared or the dialog
 * closes with OK. FormClosing then blocks an OK close that has no file or, when exporting, no
 * flagged element, and the caller reads the path through GetIFCfile.
 */
using Quatania.CADFactoryMgd;
using Quatania.CDBIM_Objects;
using Quatania.CDTranslatorMgd;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Linq;

namespace CDIFCApp
{
    /// <summary>
    /// 
    /// MASTER
    /// - ALIGNMENT
    ///   - OBJ3D
    ///   - SEWER
    ///      - ArcheSatElements
    ///      - TronchiElements
    ///   - NET
    ///   - CULVERT
    /// 
    /// 
    /// - BRIDGE
    ///   - OBJ3D[] boxes
    /// - MARINE
    ///   - OBJ3D[] boxes
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// Holds the element collections that the tree and list are built from; the only thing this
        /// form changes on those elements is their IsToExport flag.
        /// </summary>
        IFCManagerMgd ifcMgd;
        IDizionarioMgd diz;

        /// <summary>
        /// Set in the constructor and never left null, because a failed read falls back to a new
        /// IfcSettings; b_settings_Click passes this same object to FormSettings.
        /// </summary>
        private IfcSettings settings;

        /// <summary>
        /// Returns the object held in settings itself, so changes made through it are what
        /// b_settings_Click writes to disk.
        /// </summary>
        public IfcSettings getSettings()
        {
            return settings;
        }

        /// <summary>
        /// Starts as the constructor's path argument, and the constructor appends cdifcsettings.xml
        /// to it, so from then on it names the settings file itself.
        /// </summary>
        string pathSettings = "";
        /// <summary>
        /// True selects export mode (tree, list, save dialog and element check); false selects
        /// import mode, where only the file row and buttons stay visible.
        /// </summary>
        bool write = true;
        bool isFull = true;

        /// <summary>
        /// Installed as the list's sorter only in export mode; listViewEL_ColumnClick changes its
        /// ColumnToSort and OrderOfSort.
        /// </summary>
        private ListViewColumnSorter lvColumnSorter = new ListViewColumnSorter();

        /// <summary>
        /// InitializeTreeViewEL sets these node fields and treeViewEl_AfterSelect compares them by
        /// reference to decide what the list shows; a group with no elements leaves its field null,
        /// so no real node ever equals it.
        /// </summary>
        TreeNode rootNode;
        TreeNode cdsewerNode;
        TreeNode culvertNode;
        TreeNode netNode;
        TreeNode p2dNode;
        TreeNode p3dNode;
        TreeNode pntNode;
        TreeNode bridgeNode;
        TreeNode marineNode;

        /// <summary>
        /// Image index of the first per-object icon, right after the ten fixed icons; an object
        /// type id t maps to image t + tvIndexes.
        /// </summary>
        int tvIndexes;

        /// <summary>
        /// The controls exist only after InitializeComponent, so every later line can relabel them.
        /// _pathcd is concatenated directly with the file name, so it needs a trailing separator
        /// for the file to land inside it, e.g. dir\ gives dir\cdifcsettings.xml.
        /// </summary>
        public FormMain(IFCManagerMgd _ifcMgd, IDizionarioMgd _diz, string _pathcd, bool _write, bool _isFull)
        {
            this.InitializeComponent();
            this.ifcMgd = _ifcMgd;
            this.diz = _diz;
            this.pathSettings = _pathcd;
            this.write = _write;
            this.isFull = _isFull;

            // The designer text of each label goes through diz.TrMsg and is replaced with the
            // result.
            Text = diz.TrMsg(Text);
            buttonBrowse.Text = diz.TrMsg(buttonBrowse.Text);
            buttonCancel.Text = diz.TrMsg(buttonCancel.Text);
            b_settings.Text = diz.TrMsg(b_settings.Text);
            buttonEsporta.Text = diz.TrMsg(buttonEsporta.Text);

            pathSettings += "cdifcsettings.xml";

            // ReadXML is given a fresh IfcSettings and the file path; if it returns null or a
            // value that is not an IfcSettings, the as cast yields null and defaults are used
            // below.
            settings = ObjectSerializer.ReadXML(new IfcSettings(), pathSettings) as IfcSettings;
            if (settings == null)
            {
                this.settings = new IfcSettings();
            }

            // The lower pane of the right-hand split has no controls, so it is hidden in both
            // modes; treeViewEl_AfterSelect hides it again on each selection.
            splitContainer3.Panel2Collapsed = true;
            if (write)
            {
                // The image list has to exist before the tree is built, because nodes are added
                // with indexes into it and GetModelList reads listViewEL.SmallImageList.
                CreateImageList();
                InitializeTreeViewEL();

                // These replace the captions set above with explicit export captions.
                Text = diz.TrMsg("Esportazione IFC");
                buttonEsporta.Text = diz.TrMsg("Esporta");
                buttonCancel.Text = diz.TrMsg("Annulla");

                // From here on rows are compared by lvColumnSorter, which starts by comparing
                // sub-item text.
                listViewEL.ListViewItemSorter = lvColumnSorter;
                lvColumnSorter._SortModifier = ListViewColumnSorter.SortModifiers.SortByText;
                listViewEL.Sorting = SortOrder.Ascending;
            }
            else
            {
                // Import mode reuses the same form, and the Esporta button becomes the confirm
                // button with an import caption.
                Text = diz.TrMsg("Importazione IFC");
                buttonEsporta.Text = diz.TrMsg("Importa");
                buttonCancel.Text = diz.TrMsg("Annulla");

                // Collapsing Panel1 removes the tree and list, and the fixed size fits only the
                // file row and the buttons.
                splitContainer1.Panel1Collapsed = true;
                this.Size = new Size(500, 130);
                b_settings.Visible = false;
            }
        }

        /// <summary>
        /// Builds the one image list that tree and list share. Indexes 0 to 9 are the fixed icons
        /// numbered beside each line, object icons start at tvIndexes, and one more alignment icon
        /// goes at the very end so GetModelList can reach it as Images.Count - 1.
        /// </summary>
        private void CreateImageList()
        {
            ImageList il = new ImageList();
            il.Images.Add(GetImage("CDIFCApp.Icons.modelloTree.png"));  // 0
            il.Images.Add(GetImage("CDIFCApp.Icons.puntiTree.png"));    // 1
            il.Images.Add(GetImage("CDIFCApp.Icons.poly2DTree.png"));   // 2
            il.Images.Add(GetImage("CDIFCApp.Icons.poly3DTree.png"));   // 3
            il.Images.Add(GetImage("CDIFCApp.Icons.culvertTree.png"));  // 4
            il.Images.Add(GetImage("CDIFCApp.Icons.sewerTree.png"));    // 5
            il.Images.Add(GetImage("CDIFCApp.Icons.netsTree.png"));     // 6
            il.Images.Add(GetImage("CDIFCApp.Icons.tracciatoTree.png"));// 7

            il.Images.Add(GetImage("CDIFCApp.Icons.bridgeTree.png"));   // 8
            il.Images.Add(GetImage("CDIFCApp.Icons.marineTree.png"));   // 9

            // Must equal the number of fixed icons added above; adding a fixed icon without
            // raising this value would shift every object icon lookup by one.
            tvIndexes = 10;

            // Ids are sorted ascending so icons are appended in id order, and getImageIndex adds
            // tvIndexes to an id: with ids 0, 1 and 2 all having icons, they land on 10, 11 and
            // 12. An id whose icon is null adds nothing, so every later icon moves down one place.
            var ids = CdObjectsManager.GetObjectsNames().Keys.ToList().OrderBy(t => t).ToList();
            ids.ForEach(
                t => {
                    Image icon = CdObjectsManager.GetObjectIcon(t);
                    if (icon != null)
                    {
                        il.Images.Add(icon);
                    }
                }
            );
            // Appended last on purpose, so that Images.Count - 1 points at this icon however many
            // object icons came before it.
            il.Images.Add(GetImage("CDIFCApp.Icons.tracciatoTree.png"));
            treeViewEL.ImageList = il;
            listViewEL.SmallImageList = il;
        }

        /// <summary>
        /// Rebuilds the tree from ifcMgd. A node Tag holds either an object type id, for type-group
        /// nodes, or a MACRO_ELEMENT value. treeViewEl_AfterSelect reads those Tags together with
        /// node Level and the node fields to choose the list content, so any change to the tree's
        /// shape here needs a matching change there.
        /// </summary>
        private void InitializeTreeViewEL()
        {
            treeViewEL.Nodes.Clear();
            rootNode = treeViewEL.Nodes.Add("MODELLO", diz.TrMsg("MODELLO"), 0, 0);
            // The root gets a non-null Tag so that children can cast node.Parent.Tag; AfterSelect
            // still recognises the root by reference.
            rootNode.Tag = -1;

            // common and only for old Ifc
            if (ifcMgd.POINT_elements.Count > 0)
            {
                // Point and polyline groups are added under either IFC version when their
                // collections are not empty; they carry no Tag and are matched by reference. Any
                // polyline at all adds both the 2D and the 3D node, even when one kind is absent.
                pntNode = treeViewEL.Nodes[0].Nodes.Add("POINT", diz.TrMsg("Punti"), 1, 1);
            }

            if (ifcMgd.POLYLINE_elements.Count > 0)
            {
                p2dNode = treeViewEL.Nodes[0].Nodes.Add("POLY2D", diz.TrMsg("Polilinee 2D"), 2, 2);
                p3dNode = treeViewEL.Nodes[0].Nodes.Add("POLY3D", diz.TrMsg("Polilinee 3D"), 3, 3);
            }

            if (CdObjectsManager.GetIFCVersion() == CdObjectsManager.IFC4)
            {
                // groupBy objtype
                var eggss = ifcMgd.OBJ3D_Elements.ToLookup(t => t.ObjType);
                foreach (var eggs in eggss)
                {
                    var text = CdObjectsManager.GetObjectName(eggs.Key);
                    var imgKey = eggs.Key + tvIndexes;
                    var a=treeViewEL.Nodes[0].Nodes.Add(text, text, imgKey, imgKey);
                    a.Tag = eggs.Key;
                }

                // In IFC 4 the culvert, sewer and net groups have no Tag, so AfterSelect reaches
                // them only through culvertNode, cdsewerNode and netNode. Each sewer or net group
                // gets one child per distinct NomeRete.
                if (ifcMgd.CULVERT_Elements.Count > 0)
                {
                    culvertNode = rootNode.Nodes.Add("CULVERT", diz.TrMsg("Tombini idraulici"), 4, 4);
                }
                if (ifcMgd.SEWER_Elements.Count > 0)
                {
                    cdsewerNode = rootNode.Nodes.Add("CDSEWER", diz.TrMsg("Sisitemi di drenaggio"), 5, 5);
                    var egs = ifcMgd.SEWER_Elements.ToLookup(t => t.NomeRete).ToList();
                    foreach (var eggs in egs)
                    {
                        cdsewerNode.Nodes.Add(eggs.Key, eggs.Key, 5, 5);
                    }
                }

                if (ifcMgd.NET_elements.Count > 0)
                {
                    netNode = rootNode.Nodes.Add("NET", diz.TrMsg("Reti tecnologiche"), 6, 6);
                    var egs = ifcMgd.NET_elements.ToLookup(t => t.NomeRete).ToList();
                    foreach (var eggs in egs)
                    {
                        netNode.Nodes.Add(eggs.Key, eggs.Key, 6, 6);
                    }
                }
            }
            else if (CdObjectsManager.GetIFCVersion() == CdObjectsManager.IFC4X3)
            {

                // per ogni tracciato
                foreach (ALIGNMENT_Single_Element tr in ifcMgd.ALIGNMENT_elements)
                {
                    // Elements are tied to an alignment by NomeInternoTrac, while the node shows
                    // tr.Nome; GetModelList later maps the shown name back to NomeInternoTrac
                    // through the first alignment with that Nome.
                    var baseElems = ifcMgd.OBJ3D_Elements.Where(t => t.NomeInternoTrac == tr.NomeInternoTrac).ToList();
                    var cvElems = ifcMgd.CULVERT_Elements.Where(t => t.NomeInternoTrac == tr.NomeInternoTrac).ToList();
                    var sewer = ifcMgd.SEWER_Elements.Where(t => t.NomeInternoTrac == tr.NomeInternoTrac).ToList();
                    var net = ifcMgd.NET_elements.Where(t => t.NomeInternoTrac == tr.NomeInternoTrac).ToList();

                    var eggss = baseElems.ToLookup(t => t.ObjType);

                    // Every alignment node shares the key ALIGNMENT; nothing looks them up by key,
                    // only by Tag and Text.
                    var trNode = rootNode.Nodes.Add("ALIGNMENT", tr.Nome, 7, 7);
                    trNode.Tag = MACRO_ELEMENT.ALIGNMENT;

                    foreach (var eggs in eggss)
                    {
                        var text = CdObjectsManager.GetObjectName(eggs.Key);
                        var imgKey = eggs.Key + tvIndexes;
                        var a = trNode.Nodes.Add(text, text, imgKey, imgKey);
                        a.Tag = eggs.Key;
                    }

                    if (cvElems.Count > 0)
                    {
                        // The culvert node under an alignment has no children; AfterSelect lists
                        // that alignment's culverts through its Level 2 branch.
                        trNode.Nodes.Add("CULVERT", diz.TrMsg("Tombini idraulici"), 4, 4).Tag = MACRO_ELEMENT.CULVERT;
                    }

                    if (sewer.Count > 0)
                    {
                        // Each network name becomes a Level 3 child of this node, and AfterSelect
                        // recognises it by its parent's SEWER Tag.
                        var f = trNode.Nodes.Add("CDSEWER", diz.TrMsg("Sistemi di drenaggio"), 5, 5);
                        f.Tag = MACRO_ELEMENT.SEWER;
                        var egss = sewer.ToLookup(t => t.NomeRete).ToList();
                        foreach (var eggs in egss)
                        {
                            f.Nodes.Add(eggs.Key, eggs.Key, 5, 5);
                        }
                    }

                    if (net.Count > 0)
                    {
                        var f = trNode.Nodes.Add("NET", diz.TrMsg("Reti tecnologiche"), 6, 6);
                        f.Tag = MACRO_ELEMENT.NET;
                        var egss = net.ToLookup(t => t.NomeRete).ToList();
                        foreach (var eggs in egss)
                        {
                            f.Nodes.Add(eggs.Key, eggs.Key, 6, 6);
                        }
                    }


                }

                // In IFC 4x3 the Bridge and Marine nodes are added even when no element names a
                // space.
                bridgeNode = rootNode.Nodes.Add("BRIDGE", diz.TrMsg("Ponti"), 8, 8);
                bridgeNode.Tag = MACRO_ELEMENT.BRIDGE;
                marineNode = rootNode.Nodes.Add("MARINE", diz.TrMsg("Infr. Marittime"), 9, 9);
                marineNode.Tag = MACRO_ELEMENT.MARINE;
                var eggsAll = new List<SingleElement>();

                // Only OBJ3D, sewer and net elements are gathered by space, so culverts never
                // appear under Bridge or Marine nodes.
                eggsAll.AddRange(ifcMgd.OBJ3D_Elements.Where(t => t.OtherSpaceDecomposition != "").ToList());
                eggsAll.AddRange(ifcMgd.SEWER_Elements.Where(t => t.OtherSpaceDecomposition != "").ToList());
                eggsAll.AddRange(ifcMgd.NET_elements.Where(t => t.OtherSpaceDecomposition != "").ToList());

                // Groups elements by the whole OtherSpaceDecomposition string; several strings can
                // parse to the same SpaceName, which is why the loop below checks ContainsKey
                // before adding a node.
                var dictSpacesElements = eggsAll.ToLookup(t => t.OtherSpaceDecomposition).ToDictionary(t => t.Key, t => t.ToArray());

                // distinct spaces
                foreach (var space in dictSpacesElements.Keys)
                {
                    // First pass: one node per distinct space name, keyed by that name so the
                    // second pass can find it with Find; a space of any other kind gets no node.
                    CDOtherSpace osp = new CDOtherSpace(space);
                    if (osp.Space == CDOtherSpace.BRIDGE && !bridgeNode.Nodes.ContainsKey(osp.SpaceName))
                    {
                        bridgeNode.Nodes.Add(osp.SpaceName, osp.SpaceName, 8, 8).Tag = MACRO_ELEMENT.BRIDGE;
                    }
                    else if (osp.Space == CDOtherSpace.MARINEFACILITY && !marineNode.Nodes.ContainsKey(osp.SpaceName))
                    {
                        marineNode.Nodes.Add(osp.SpaceName, osp.SpaceName, 9, 9).Tag = MACRO_ELEMENT.MARINE;
                    }
                }

                // group elements by type for distinct space
                foreach (var space in dictSpacesElements.Keys)
                {
                    // Second pass: type-group nodes, Tagged with the type id, go under the space
                    // node that matches the parsed kind and name.
                    CDOtherSpace osp = new CDOtherSpace(space);

                    TreeNode[] bg = bridgeNode.Nodes.Find(osp.SpaceName, false);
                    TreeNode[] mg = marineNode.Nodes.Find(osp.SpaceName, false);

                    TreeNode contextNode = null;
                    if (bg.Length > 0 && osp.Space == CDOtherSpace.BRIDGE)
                    {
                        contextNode = bg[0];
                    }
                    else if (mg.Length > 0 && osp.Space == CDOtherSpace.MARINEFACILITY)
                    {
                        contextNode = mg[0];
                    }
                    else
                    {
                        // A space that got no node in the first pass adds nothing here.
                        continue;
                    }

                    var eggss = dictSpacesElements[space].ToLookup(t => t.ObjType);
                    foreach (var eggs in eggss)
                    {
                        var text = CdObjectsManager.GetObjectName(eggs.Key);
                        var imgKey = eggs.Key + tvIndexes;
                        var a = contextNode.Nodes.Add(text, text, imgKey, imgKey);
                        a.Tag = eggs.Key;
                    }
                }

                // NODI ROOT se OTHERSPACE è assente
                var base3dObjectsFree = ifcMgd.OBJ3D_Elements.Where(t => t.NomeInternoTrac == "" && t.OtherSpaceDecomposition == "").ToList();
                var cvElemsFree = ifcMgd.CULVERT_Elements.Where(t => t.NomeInternoTrac == "" && t.OtherSpaceDecomposition == "").ToList();
                var sewerFree = ifcMgd.SEWER_Elements.Where(t => t.NomeInternoTrac == "" && t.OtherSpaceDecomposition == "").ToList();
                var netFree = ifcMgd.NET_elements.Where(t => t.NomeInternoTrac == "" && t.OtherSpaceDecomposition == "").ToList();

                foreach (var eggs in base3dObjectsFree.ToLookup(t => t.ObjType))
                {
                    var text = CdObjectsManager.GetObjectName(eggs.Key);
                    var imgKey = eggs.Key + tvIndexes;
                    rootNode.Nodes.Add(text, text, imgKey, imgKey).Tag = eggs.Key;
                }

                if (cvElemsFree.Count > 0)
                {
                    // This culvertNode has no Tag, so AfterSelect matches it by reference only.
                    culvertNode = rootNode.Nodes.Add("CULVERT", diz.TrMsg("Tombini idraulici"), 4, 4);
                }
                if (sewerFree.Count > 0)
                {
                    // The SEWER Tag lets AfterSelect treat this free group at Level 1 and its
                    // network children at Level 2, which keeps them apart from the alignment
                    // groups whose networks sit at Level 3.
                    cdsewerNode = rootNode.Nodes.Add("CDSEWER2", diz.TrMsg("Sistemi di drenaggio"), 5, 5);
                    cdsewerNode.Tag = MACRO_ELEMENT.SEWER;
                    var egs = sewerFree.ToLookup(t => t.NomeRete).ToList();
                    foreach (var eggs in egs)
                    {
                        cdsewerNode.Nodes.Add(eggs.Key, eggs.Key, 5, 5);
                    }
                }

                if (netFree.Count > 0)
                {
                    netNode = rootNode.Nodes.Add("NET2", diz.TrMsg("Reti tecnologiche"), 6, 6);
                    netNode.Tag = MACRO_ELEMENT.NET;
                    var egs = netFree.ToLookup(t => t.NomeRete).ToList();
                    foreach (var eggs in egs)
                    {
                        netNode.Nodes.Add(eggs.Key, eggs.Key, 6, 6);
                    }
                }

            }

            treeViewEL.SelectedNode = treeViewEL.Nodes[0];
            treeViewEL.ExpandAll();
        }


        /// <summary>
        /// Maps an object type id to its icon in the shared image list, e.g. id 4 gives 14 while
        /// tvIndexes is 10.
        /// </summary>
        private int getImageIndex(int objType)
        {
            return objType + tvIndexes;
        }

        /// <summary>
        /// Forwards to treeViewEl_AfterSelect, whose name differs from this one only in letter
        /// case.
        /// </summary>
        private void treeViewEL_AfterSelect(object sender, TreeViewEventArgs e)
        {
            treeViewEl_AfterSelect(e.Node);
        }

        /// <summary>
        /// Runs while the list still shows the old node's rows: their ticks are first copied into
        /// the elements' IsToExport, then Clear removes rows and columns so AfterSelect can rebuild
        /// both. Calling Clear first would lose the user's ticks.
        /// </summary>
        private void treeViewEL_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            LoadListViewEL_Data();
            listViewEL.Clear();
        }

        /// <summary>
        /// Copies the list's checkboxes into IsToExport. Points and polylines are shown as one row
        /// per layer, and that row's Tag holds only the first element of the layer. So the checked
        /// state is spread to every element with the same Layer. For polylines the match is on
        /// layer and on the 2D or 3D kind of the row.
        /// </summary>
        private void LoadListViewEL_Data()
        {

            foreach (ListViewItem lvi in listViewEL.Items)
            {
                // Every row that GetModelList builds carries a SingleElement in Tag, and this cast
                // depends on that.
                SingleElement ele = (SingleElement)lvi.Tag;

                if (ele is POLYLINE_Single_Element)
                {
                    var pse = (POLYLINE_Single_Element)ele;
                    ifcMgd.POLYLINE_elements.Where(u => u.Layer == pse.Layer && u.Is2D == pse.Is2D).ToList().
                        ForEach(t => t.IsToExport = lvi.Checked);
                }
                else if (ele is POINT_Single_Element)
                {
                    var ptse = ((POINT_Single_Element)ele);
                    ifcMgd.POINT_elements.Where(u => u.Layer == ptse.Layer).ToList().
                        ForEach(t => t.IsToExport = lvi.Checked);
                }
                else
                {
                    // Every other kind maps one row to one element.
                    ele.IsToExport = lvi.Checked;
                }
            }
        }

        /// <summary>
        /// Column 0, the checkbox column, works as select-all: if any row is unchecked all rows get
        /// checked, otherwise all are unchecked. With 2 of 5 ticked one click ticks all 5, and the
        /// next click clears them. Any other column sorts.
        /// </summary>
        private void listViewEL_ColumnClick(object sender, ColumnClickEventArgs e)
        {

            if (e.Column == 0)
            {
                bool unchecked_exists = false;
                foreach (ListViewItem it in listViewEL.Items)
                {
                    if (it.Checked == false)
                    {
                        unchecked_exists = true;
                    }
                }
                if (unchecked_exists == true)
                {
                    foreach (ListViewItem it in listViewEL.Items)
                    {
                        it.Checked = true;
                    }
                }
                else
                {
                    foreach (ListViewItem it in listViewEL.Items)
                    {
                        it.Checked = false;
                    }
                }
            }
            else
            {
                // Determine if clicked column is already the column that is being sorted.
                if (e.Column == lvColumnSorter.ColumnToSort)
                {
                    // Reverse the current sort direction for this column.
                    if (lvColumnSorter.OrderOfSort == SortOrder.Ascending)
                    {
                        lvColumnSorter.OrderOfSort = SortOrder.Descending;
                    }
                    else
                    {
                        lvColumnSorter.OrderOfSort = SortOrder.Ascending;
                    }
                }

                // Set the column number that is to be sorted; default to ascending.
                lvColumnSorter.ColumnToSort = e.Column;

                // Perform the sort with these new sort options.
                listViewEL.Sort();
            }
        }

        /// <summary>
        /// The only way tb_file gets a value, since the text box is read-only. Export asks for a
        /// save target and import for an existing file; cancelling either dialog keeps the previous
        /// path.
        /// </summary>
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            if (write)
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = "IFC file (*.ifc)|*.ifc";
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.Title = diz.TrMsg("Salva file IFC");



                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    tb_file.Text = saveFileDialog1.FileName;

                }
            }
            else
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Filter = "IFC File (*.ifc)|*.ifc";
                openFileDialog1.RestoreDirectory = true;
                openFileDialog1.Title = diz.TrMsg("Apri file IFC");

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    tb_file.Text = openFileDialog1.FileName;
                }

            }
        }

        /// <summary>
        /// OK comes from the Esporta button's DialogResult, and buttonEsporta_Click does nothing,
        /// so all checks happen here; setting e.Cancel keeps the dialog open. Any other result
        /// closes with no checks.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                if (write)
                {
                    // Saves the ticks of the list on screen, which BeforeSelect has not saved
                    // because no new node was selected.
                    LoadListViewEL_Data();
                }

                // Checked in both modes, before the element check.
                if (tb_file.Text == "")
                {
                    MessageBox.Show(this, diz.TrMsg("Selezionare un file IFC!"),
                        "CIVIL Design", MessageBoxButtons.OK);
                    e.Cancel = true;
                    return;
                }

                // Skipped in import mode, which has no element list.
                if (!AreElementsToExport() && write)
                {
                    MessageBox.Show(this, diz.TrMsg("Selezionare almeno un elemento da esportare!"),
                        "CIVIL Design", MessageBoxButtons.OK);
                    e.Cancel = true;
                    return;
                }

            }
        }

        /// <summary>
        /// Returns true at the first element flagged in any collection, and false when every flag
        /// is off or every collection is empty. Bridge and marine rows are OBJ3D, sewer or net
        /// elements, so their flags are checked too.
        /// </summary>
        private bool AreElementsToExport()
        {
            foreach (SEWER_Single_Element t in ifcMgd.SEWER_Elements)
            {
                if (t.IsToExport)
                    return true;
            }
            foreach (CULVERT_Single_Element t in ifcMgd.CULVERT_Elements)
            {
                if (t.IsToExport)
                    return true;
            }
            foreach (OBJ3D_Single_Element t in ifcMgd.OBJ3D_Elements)
            {
                if (t.IsToExport)
                    return true;
            }
            foreach (POLYLINE_Single_Element t in ifcMgd.POLYLINE_elements)
            {
                if (t.IsToExport)
                    return true;
            }
            foreach (POINT_Single_Element t in ifcMgd.POINT_elements)
            {
                if (t.IsToExport)
                    return true;
            }
            foreach (ALIGNMENT_Single_Element t in ifcMgd.ALIGNMENT_elements)
            {
                if (t.IsToExport)
                    return true;
            }
            foreach (NET_Single_Element t in ifcMgd.NET_elements)
            {
                if (t.IsToExport)
                    return true;
            }

            return false;
        }


        /// <summary>
        /// Full path picked in the dialog, or an empty string when none was picked; after an OK
        /// close FormClosing has made sure it is not empty.
        /// </summary>
        internal String GetIFCfile()
        {
            return tb_file.Text;
        }

        /// <summary>
        /// A path ending in model.ifc gives model; an empty path gives an empty string.
        /// </summary>
        internal String GetIFCfileName()
        {
            return Path.GetFileNameWithoutExtension(tb_file.Text);
        }

        /// <summary>
        /// Starts cdhelp.exe from the CD path with one quoted argument of the form path|page, and
        /// picks the import page when write is false. Any failure to start it is swallowed, so the
        /// button then does nothing.
        /// </summary>
        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            string parameters;
            // The CD path goes in front of both the exe name and the page argument, so it needs a
            // trailing separator.
            parameters = "\"" + CADFactory.GetGeneralUtils().GetCDPath() + "|" + "Comando_Esporta_modello_IFC_cdifc_.htm" + "\"";
            if (!write)
            {
                parameters = "\"" + CADFactory.GetGeneralUtils().GetCDPath() + "|" + "Comando_Importa_modello_IFC_cdimpifc_.htm" + "\"";
            }

            try
            {
                ProcessStartInfo start = new ProcessStartInfo();
                start.FileName = CADFactory.GetGeneralUtils().GetCDPath() + "cdhelp.exe";
                start.Arguments = parameters;
                Process.Start(start);
            }
            catch { }
        }

        private void b_settings_Click(object sender, EventArgs e)
        {

            // FormSettings gets the same settings object and, through FormChiamante, this form;
            // only an OK result writes settings to pathSettings.
            var fs = new FormSettings(settings, diz);
            fs.FormChiamante = this;
            var res = fs.ShowDialog();
            if (res == DialogResult.OK)
            {
                ObjectSerializer.WriteXML(settings, pathSettings);
            }
        }

        private void buttonEsporta_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Scopes for GetModelList. They are separate from the MACRO_ELEMENT values stored in node
        /// Tags, and ALL is 0.
        /// </summary>
        enum TREE_ELEMENTS
        {
            ALL = 0,
            OBJ3D,
            ALIGNMENT,
            POINT,
            POLY2D,
            POLY3D,
            SEWER,
            CULVERT,
            NET,
            BRIDGE,
            MARINE,

        }


        /// <summary>
        /// Fills the list that BeforeSelect emptied. The chain tests the root, alignment nodes,
        /// Level 2 children of an alignment, Level 3 networks, the free culvert node, then
        /// Bridge/Marine, the free sewer and net groups and last the type nodes. Order matters:
        /// children of the free SEWER group also have a parent Tagged SEWER, but they sit at Level
        /// 2, so the Level 3 test passes them by. Point and polyline nodes match nothing here and
        /// are handled after the chain.
        /// </summary>
        private void treeViewEl_AfterSelect(TreeNode node)
        {

            splitContainer3.Panel2Collapsed = true;
            List<ListViewItem> list = null;
            // Pairs with EndUpdate at the end; no branch returns early, so every path reaches it.
            listViewEL.BeginUpdate();

            //------------------------------------------------
            if (node == rootNode)   // root
            {
                // The first column holds the checkboxes and shows in its header the icon given as
                // the last argument (0, the model icon); the other widths take fixed amounts off
                // the list width so the columns roughly fill it.
                listViewEL.Columns.Add("CK", "", 50, HorizontalAlignment.Left, 0);
                listViewEL.Columns.Add("LAYER_ID", diz.TrMsg("Layer / Nome"), listViewEL.Width - 205, HorizontalAlignment.Left, -1);
                listViewEL.Columns.Add("TIPO", diz.TrMsg("Oggetto"), 150, HorizontalAlignment.Left, -1);
                list = GetModelList(TREE_ELEMENTS.ALL);
            }
            else if (node.Tag != null && (int)node.Tag == (int)MACRO_ELEMENT.ALIGNMENT)   // tracciato
            {
                listViewEL.Columns.Add("CK", "", 50, HorizontalAlignment.Left, 7);
                listViewEL.Columns.Add("LAYER_ID", diz.TrMsg("Layer / Nome"), listViewEL.Width - 205, HorizontalAlignment.Left, -1);
                listViewEL.Columns.Add("TIPO", diz.TrMsg("Oggetto"), listViewEL.Width - 150, HorizontalAlignment.Left, -1);
                // node.Text is the alignment's Nome, which GetModelList looks up to get its
                // NomeInternoTrac.
                list = GetModelList(TREE_ELEMENTS.ALIGNMENT, node.Text);
            }


            else if (node.Level == 2 && node.Tag != null && (int)node.Parent.Tag == (int)MACRO_ELEMENT.ALIGNMENT)   // nodo tracciato
            {
                // For children of an alignment, the parent's Text names the alignment and the
                // child's own Tag picks the group; a type node's Tag is its object type id.
                if ((int)node.Tag == (int)MACRO_ELEMENT.SEWER)   // nodo CDSewer
                {
                    listViewEL.Columns.Add("CK", "", 50, HorizontalAlignment.Left, 5);
                    listViewEL.Columns.Add("NOME", diz.TrMsg("Nome elemento"), listViewEL.Width - 155, HorizontalAlignment.Left, -1);
                    listViewEL.Columns.Add("RETE", diz.TrMsg("Nome rete"), 100, HorizontalAlignment.Left, -1);
                    list = GetModelList(TREE_ELEMENTS.SEWER, node.Parent.Text);
                }
                else if ((int)node.Tag == (int)MACRO_ELEMENT.NET)   // nodo NET
                {
                    listViewEL.Columns.Add("CK", "", 50, HorizontalAlignment.Left, 6);
                    listViewEL.Columns.Add("NOME", diz.TrMsg("Nome elemento"), listViewEL.Width - 155, HorizontalAlignment.Left, -1);
                    listViewEL.Columns.Add("RETE", diz.TrMsg("Nome rete"), 100, HorizontalAlignment.Left, -1);
                    list = GetModelList(TREE_ELEMENTS.NET, node.Parent.Text);
                }
                else if ((int)node.Tag == (int)MACRO_ELEMENT.CULVERT)   // nodo CULVERT
                {
                    listViewEL.Columns.Add("CK", "", 50, HorizontalAlignment.Left, 4);
                    listViewEL.Columns.Add("CULVERT", diz.TrMsg("Nome tombino"), listViewEL.Width - 55, HorizontalAlignment.Left, -1);
                    list = GetModelList(TREE_ELEMENTS.CULVERT, node.Parent.Text);
                }
                else    // nodo OBJ3D
                {
                    if (node.Tag != null)
                    {
                        int imgIdx = getImageIndex((int)node.Tag);
                        listViewEL.Columns.Add("CK", "", 50, HorizontalAlignment.Left, imgIdx);
                        listViewEL.Columns.Add("Lay", diz.TrMsg("Layer"), listViewEL.Width - 55, HorizontalAlignment.Left, -1);
                        list = GetModelList(TREE_ELEMENTS.OBJ3D, node.Parent.Text, "", (int)node.Tag);
                    }
                }
            }

            else if (node.Level == 3 && node.Parent != null && (int)node.Parent.Tag == (int)MACRO_ELEMENT.SEWER)   // nodi CDSewer specifici nel tracciato
            {
                // Networks under an alignment's sewer group: the grandparent's Text is the
                // alignment and the node's own Text is the NomeRete.
                listViewEL.Columns.Add("CK", "", 50, HorizontalAlignment.Left, 5);
                listViewEL.Columns.Add("NOME", diz.TrMsg("Nome elemento"), listViewEL.Width - 155, HorizontalAlignment.Left, -1);
                listViewEL.Columns.Add("TIPO", diz.TrMsg("Tipo"), 100, HorizontalAlignment.Left, -1);
                list = GetModelList(TREE_ELEMENTS.SEWER, node.Parent.Parent.Text, node.Text);
            }
            else if (node.Level == 3 && node.Parent != null && (int)node.Parent.Tag == (int)MACRO_ELEMENT.NET)   // nodi NET specifici nel tracciato
            {
                listViewEL.Columns.Add("CK", "", 50, HorizontalAlignment.Left, 6);
                listViewEL.Columns.Add("NOME", diz.TrMsg("Nome elemento"), listViewEL.Width - 155, HorizontalAlignment.Left, -1);
                listViewEL.Columns.Add("TIPO", diz.TrMsg("Tipo"), 100, HorizontalAlignment.Left, -1);
                list = GetModelList(TREE_ELEMENTS.NET, node.Parent.Parent.Text, node.Text);
            }

            else if (node == culvertNode)   // nodo CULVERT
            {
                // Only the free culvert group gets here, because culvert nodes under alignments
                // were taken by the Level 2 branch.
                listViewEL.Columns.Add("CK", "", 50, HorizontalAlignment.Left, 4);
                listViewEL.Columns.Add("CULVERT", diz.TrMsg("Nome tombino"), listViewEL.Width - 55, HorizontalAlignment.Left, -1);
                list = GetModelList(TREE_ELEMENTS.CULVERT);
            }

            else
            {


                // The Bridge node (Level 1), a space under it (Level 2) or a type under a space
                // (Level 3). Levels 1 and 2 put the fixed bridge icon 8 in the header, Level 3
                // puts the type icon, and at Level 3 the parent's Text is the SpaceName filter.
                if (node.Tag != null && ((int)node.Tag == (int)MACRO_ELEMENT.BRIDGE || (int)node.Parent.Tag == (int)MACRO_ELEMENT.BRIDGE))
                {
                    int imgIdx = node.Level < 3 ? 8 : getImageIndex((int)node.Tag);
                    listViewEL.Columns.Add("CK", "", 50, HorizontalAlignment.Left, imgIdx);
                    listViewEL.Columns.Add("Lay", diz.TrMsg("Layer"), listViewEL.Width - 55, HorizontalAlignment.Left, -1);
                    if (node.Level == 1)
                        list = GetModelList(TREE_ELEMENTS.BRIDGE);
                    else if (node.Level == 2)
                        list = GetModelList(TREE_ELEMENTS.BRIDGE, "", node.Text);
                    else
                        list = GetModelList(TREE_ELEMENTS.BRIDGE, "", node.Parent.Text, (int)node.Tag);
                }
                else if (node.Tag != null && ((int)node.Tag == (int)MACRO_ELEMENT.MARINE || (int)node.Parent.Tag == (int)MACRO_ELEMENT.MARINE))
                {
                    // Same handling for Marine nodes, with the fixed icon 9.
                    int imgIdx = node.Level < 3 ? 9 : getImageIndex((int)node.Tag);
                    listViewEL.Columns.Add("CK", "", 50, HorizontalAlignment.Left, imgIdx);
                    listViewEL.Columns.Add("Lay", diz.TrMsg("Layer"), listViewEL.Width - 55, HorizontalAlignment.Left, -1);
                    if (node.Level == 1)
                        list = GetModelList(TREE_ELEMENTS.MARINE);
                    else if (node.Level == 2)
                        list = GetModelList(TREE_ELEMENTS.MARINE, "", node.Text);
                    else
                        list = GetModelList(TREE_ELEMENTS.MARINE, "", node.Parent.Text, (int)node.Tag);
                }
                else if (node == cdsewerNode || node.Parent == cdsewerNode)      // nodo FREEFORM CDSewer e nodi specifici
                {
                    // The free sewer group lists all free sewers with their network name; one of
                    // its children lists a single network with each element's type name.
                    listViewEL.Columns.Add("CK", "", 50, HorizontalAlignment.Left, 5);
                    listViewEL.Columns.Add("NOME", diz.TrMsg("Nome elemento"), listViewEL.Width - 155, HorizontalAlignment.Left, -1);
                    if (node == cdsewerNode)    // root CDSEWER
                    {
                        listViewEL.Columns.Add("RETE", diz.TrMsg("Nome rete"), 100, HorizontalAlignment.Left, -1);
                        list = GetModelList(TREE_ELEMENTS.SEWER);
                    }
                    else
                    {
                        listViewEL.Columns.Add("TIPO", diz.TrMsg("Tipo"), 100, HorizontalAlignment.Left, -1);
                        list = GetModelList(TREE_ELEMENTS.SEWER, "", node.Text);
                    }
                }

                else if (node == netNode || node.Parent == netNode)      // nodo NET e nodi specifici
                {
                    // Same layout as the sewer group, applied to the net collection.
                    listViewEL.Columns.Add("CK", "", 50, HorizontalAlignment.Left, 5);
                    listViewEL.Columns.Add("NOME", diz.TrMsg("Nome elemento"), listViewEL.Width - 155, HorizontalAlignment.Left, -1);
                    if (node == netNode)    // root NET
                    {
                        listViewEL.Columns.Add("RETE", diz.TrMsg("Nome rete"), 100, HorizontalAlignment.Left, -1);
                        list = GetModelList(TREE_ELEMENTS.NET);
                    }
                    else
                    {
                        listViewEL.Columns.Add("TIPO", diz.TrMsg("Tipo"), 100, HorizontalAlignment.Left, -1);
                        list = GetModelList(TREE_ELEMENTS.NET, "", node.Text);
                    }
                }
                else    // Nodi oggetti e tracciati
                {
                    if (node.Tag != null)
                    {
                        // Root-level type nodes: an empty filterTrac makes GetModelList keep only
                        // objects with an empty NomeInternoTrac.
                        int imgIdx = getImageIndex((int)node.Tag);
                        listViewEL.Columns.Add("CK", "", 50, HorizontalAlignment.Left, imgIdx);
                        listViewEL.Columns.Add("Lay", diz.TrMsg("Layer"), listViewEL.Width - 55, HorizontalAlignment.Left, -1);
                        list = GetModelList(TREE_ELEMENTS.OBJ3D, "", "", (int)node.Tag);
                    }
                }


            }

            //------------------------------------------------
            if (node == pntNode)    // nodo POINT
            {
                // Point and polyline nodes have no Tag, so the chain above left list null for
                // them; they are matched here by reference.
                listViewEL.Columns.Add("CK", "", 50, HorizontalAlignment.Left, 1);
                listViewEL.Columns.Add("POINT", diz.TrMsg("LAYER"), listViewEL.Width - 155, HorizontalAlignment.Left, -1);
                listViewEL.Columns.Add("NPOINT", diz.TrMsg("N° Elementi"), 100, HorizontalAlignment.Left, -1);
                list = GetModelList(TREE_ELEMENTS.POINT);
            }
            if (node == p2dNode)    // nodo POLILINEE 2D
            {
                listViewEL.Columns.Add("CK", "", 50, HorizontalAlignment.Left, 2);
                listViewEL.Columns.Add("POLY2D", diz.TrMsg("LAYER"), listViewEL.Width - 155, HorizontalAlignment.Left, -1);
                listViewEL.Columns.Add("NPOLY2D", diz.TrMsg("N° Elementi"), 100, HorizontalAlignment.Left, -1);
                list = GetModelList(TREE_ELEMENTS.POLY2D);
            }
            if (node == p3dNode)    // nodo POLILINEE 3D
            {
                listViewEL.Columns.Add("CK", "", 50, HorizontalAlignment.Left, 3);
                listViewEL.Columns.Add("POLY3D", diz.TrMsg("LAYER"), listViewEL.Width - 155, HorizontalAlignment.Left, -1);
                listViewEL.Columns.Add("NPOLY3D", diz.TrMsg("N° Elementi"), 100, HorizontalAlignment.Left, -1);
                list = GetModelList(TREE_ELEMENTS.POLY3D);
            }
            // A node that matches no branch leaves list null, and then only its columns, if any,
            // are shown.
            if (list != null)
            {
                listViewEL.Items.AddRange(list.ToArray());
            }
            // Headers have to be clickable for ColumnClick to fire.
            listViewEL.HeaderStyle = ColumnHeaderStyle.Clickable;
            listViewEL.EndUpdate();
        }

        /// <summary>
        /// Builds rows for one scope and leaves the control untouched. filterTrac is an alignment
        /// Nome, filter a network or space name and filterObjId an object type id, and each one's
        /// default means no filter. Each row's Tag holds its element, or the first element of a
        /// layer group, and its Checked comes from IsToExport.
        /// </summary>
        private List<ListViewItem> GetModelList(TREE_ELEMENTS scope, string filterTrac = "", string filter = "", int filterObjId = -1)
        {
            List<ListViewItem> list = new List<ListViewItem>();

            // nome interno del tracciato corrispondente alla filterTrac 
            string niTrac = "";
            // In IFC 4x3 the unfiltered scopes show only free elements, because elements with an
            // alignment or a space are listed under their own nodes.
            bool freeOnly = CdObjectsManager.GetIFCVersion() == CdObjectsManager.IFC4X3;

            if (filterTrac != "")
            {
                // The first alignment with that Nome wins; if none matches, niTrac becomes null
                // and only elements whose NomeInternoTrac is null could match.
                var tr = ifcMgd.ALIGNMENT_elements.FirstOrDefault(t => t.Nome == filterTrac);
                niTrac = tr?.NomeInternoTrac;
            }

            switch (scope)
            {
                // ALL lists every element of every collection; ALIGNMENT lists only those whose
                // NomeInternoTrac equals niTrac. Each element's row is built either way and added
                // only when its scope test passes.
                case TREE_ELEMENTS.ALL:
                case TREE_ELEMENTS.ALIGNMENT:
                    // OBJ3D | FILTRI PER Nome Interno Tracciato
                    ifcMgd.OBJ3D_Elements.ForEach(t =>
                    {
                        ListViewItem lvi = new ListViewItem("", getImageIndex(t.ObjType));
                        lvi.SubItems.Add(t.Layer);
                        lvi.SubItems.Add(CdObjectsManager.GetObjectName(t.ObjType));
                        lvi.Tag = t;
                        lvi.Checked = t.IsToExport;

                        if (scope == TREE_ELEMENTS.ALIGNMENT && niTrac == t.NomeInternoTrac)
                        {
                            list.Add(lvi);
                        }

                        if (scope == TREE_ELEMENTS.ALL)
                        {
                            list.Add(lvi);
                        }
                    });

                    // SEWER FILTRI PER Nome Interno Tracciato
                    ifcMgd.SEWER_Elements.ForEach(t =>
                    {
                        ListViewItem lvi = new ListViewItem("", getImageIndex(t.ObjType));
                        // Sewer rows show the junction name, or the branch name when the junction
                        // is "-".
                        if (t.NomeJunc == "-")
                            lvi.SubItems.Add(t.NomeRamo);
                        else
                            lvi.SubItems.Add(t.NomeJunc);

                        lvi.SubItems.Add(CdObjectsManager.GetObjectName(t.ObjType));
                        lvi.Tag = t;
                        lvi.Checked = t.IsToExport;
                        if (scope == TREE_ELEMENTS.ALIGNMENT && niTrac == t.NomeInternoTrac)
                        {
                            list.Add(lvi);
                        }

                        if (scope == TREE_ELEMENTS.ALL)
                        {
                            list.Add(lvi);
                        }
                    });

                    // NET FILTRI PER Nome Interno Tracciato
                    ifcMgd.NET_elements.ForEach(t =>
                    {
                        ListViewItem lvi = new ListViewItem("", getImageIndex(t.ObjType));
                        // Net rows here show NomeNodo unless it is empty, else NomeRamo, plus an
                        // extra empty sub-item.
                        if (t.NomeNodo != "")
                            lvi.SubItems.Add(t.NomeNodo);
                        else
                            lvi.SubItems.Add(t.NomeRamo);

                        lvi.SubItems.Add(CdObjectsManager.GetObjectName(t.ObjType));

                        lvi.SubItems.Add("");
                        lvi.Tag = t;
                        lvi.Checked = t.IsToExport;
                        if (scope == TREE_ELEMENTS.ALIGNMENT && niTrac == t.NomeInternoTrac)
                        {
                            list.Add(lvi);
                        }

                        if (scope == TREE_ELEMENTS.ALL)
                        {
                            list.Add(lvi);
                        }
                    });

                    // CULVERT | FILTRI PER Nome Interno Tracciato
                    ifcMgd.CULVERT_Elements.ForEach(t =>
                    {
                        ListViewItem lvi = new ListViewItem("", getImageIndex(t.ObjType));
                        lvi.SubItems.Add(t.Nome);
                        lvi.SubItems.Add(CdObjectsManager.GetObjectName(t.ObjType));
                        lvi.Tag = t;
                        lvi.Checked = t.IsToExport;

                        if (scope == TREE_ELEMENTS.ALIGNMENT && niTrac == t.NomeInternoTrac)
                        {
                            list.Add(lvi);
                        }

                        if (scope == TREE_ELEMENTS.ALL)
                        {
                            list.Add(lvi);
                        }
                    });

                    // additional per ALL
                    if (scope == TREE_ELEMENTS.ALL)
                    {
                        // TRACCIATI
                        ifcMgd.ALIGNMENT_elements.ForEach(t =>
                        {
                            // Uses the final image that CreateImageList appended; SmallImageList
                            // is set in the constructor before any selection can happen.
                            ListViewItem lvi = new ListViewItem("", listViewEL.SmallImageList.Images.Count - 1);
                            lvi.SubItems.Add(t.Nome);
                            lvi.SubItems.Add(diz.TrMsg("Tracciato"));
                            lvi.Tag = t;
                            lvi.Checked = t.IsToExport;
                            list.Add(lvi);
                        });

                        // POINTS
                        var g = ifcMgd.POINT_elements.ToLookup(t => t.Layer).ToList();
                        g.ForEach(t =>
                        {
                            var f = t.FirstOrDefault<POINT_Single_Element>() as POINT_Single_Element;
                            ListViewItem lvi = new ListViewItem("", 1);
                            lvi.SubItems.Add(t.Key);

                            if (f != null)
                            {
                                lvi.SubItems.Add(CdObjectsManager.GetObjectName(f.ObjType));
                                lvi.Tag = f;
                                lvi.Checked = f.IsToExport;
                                list.Add(lvi);
                            }
                        });

                        // POLYLINES 2D - 3D
                        var plines = ifcMgd.POLYLINE_elements;
                        // Splitting by Is2D before grouping turns a layer holding both kinds into
                        // two rows, which matches the 2D/3D test in LoadListViewEL_Data.
                        var p2d = plines.Where(t => t.Is2D).ToList().ToLookup(t => t.Layer).ToList();
                        var p3d = plines.Where(t => !t.Is2D).ToList().ToLookup(t => t.Layer).ToList();
                        p2d.ForEach(t =>
                        {
                            var f = t.FirstOrDefault<POLYLINE_Single_Element>() as POLYLINE_Single_Element;
                            ListViewItem lvi = new ListViewItem("", 2);
                            lvi.SubItems.Add(t.Key);

                            if (f != null)
                            {
                                lvi.SubItems.Add(CdObjectsManager.GetObjectName(f.ObjType));
                                lvi.Tag = f;
                                lvi.Checked = f.IsToExport;
                                list.Add(lvi);
                            }
                        });

                        p3d.ForEach(t =>
                        {
                            var f = t.FirstOrDefault<POLYLINE_Single_Element>() as POLYLINE_Single_Element;
                            ListViewItem lvi = new ListViewItem("", 3);
                            lvi.SubItems.Add(t.Key);

                            if (f != null)
                            {
                                lvi.SubItems.Add(CdObjectsManager.GetObjectName(f.ObjType));
                                lvi.Tag = f;
                                lvi.Checked = f.IsToExport;
                                list.Add(lvi);
                            }
                        });

                    }

                    break;

                case TREE_ELEMENTS.SEWER:
                    {
                        // The four filter cases cover every combination, so _clms is always set
                        // before use. filter alone names a network of the free group; filterTrac
                        // picks one alignment's sewers, optionally limited to one network.
                        List<SEWER_Single_Element> _clms = null;
                        if (filterTrac == "" && filter == "")
                        {
                            _clms = ifcMgd.SEWER_Elements.Where(t => !freeOnly || (t.NomeInternoTrac == "" && t.OtherSpaceDecomposition == "")).ToList();
                        }
                        else if (filterTrac == "" && filter != "")  // nodo CDSewer "rete"
                        {
                            _clms = ifcMgd.SEWER_Elements.Where(t => t.NomeRete == filter && (!freeOnly || (t.NomeInternoTrac == "" && t.OtherSpaceDecomposition == ""))).ToList();
                        }
                        else if (filterTrac != "" && filter == "")  // nodo CDSewer "tracciato"
                        {
                            _clms = ifcMgd.SEWER_Elements.Where(t => t.NomeInternoTrac == niTrac).ToList();
                        }
                        else if (filterTrac != "" && filter != "")  // nodo specifico
                        {
                            _clms = ifcMgd.SEWER_Elements.Where(t => t.NomeInternoTrac == niTrac && t.NomeRete == filter).ToList();
                        }
                        _clms.ForEach(t =>
                        {
                            ListViewItem lvi = new ListViewItem("", getImageIndex(t.ObjType));
                            // Junction name, or branch name when the junction is "-", as in the
                            // ALL scope.
                            if (t.NomeJunc != "-")
                                lvi.SubItems.Add(t.NomeJunc);
                            else
                                lvi.SubItems.Add(t.NomeRamo);

                            // The unfiltered free-group view shows the network name; any filtered
                            // view shows the type name.
                            if (filterTrac == "" && filter == "")
                            {
                                lvi.SubItems.Add(t.NomeRete);
                            }
                            else
                            {
                                lvi.SubItems.Add(CdObjectsManager.GetObjectName(t.ObjType));
                            }

                            lvi.Tag = t;
                            lvi.Checked = t.IsToExport;
                            list.Add(lvi);
                        });
                        break;
                    }
                case TREE_ELEMENTS.NET:
                    {
                        // Same four filter cases as the sewer scope, applied to the net
                        // collection.
                        List<NET_Single_Element> _clms = null;
                        if (filterTrac == "" && filter == "")
                        {
                            _clms = ifcMgd.NET_elements.Where(t => !freeOnly || (t.NomeInternoTrac == "" && t.OtherSpaceDecomposition == "")).ToList();
                        }
                        else if (filterTrac == "" && filter != "")  // nodo NET "rete"
                        {
                            _clms = ifcMgd.NET_elements.Where(t => t.NomeRete == filter && (!freeOnly || (t.NomeInternoTrac == "" && t.OtherSpaceDecomposition == ""))).ToList();
                        }
                        else if (filterTrac != "" && filter == "")  // nodo NET "tracciato"
                        {
                            _clms = ifcMgd.NET_elements.Where(t => t.NomeInternoTrac == niTrac).ToList();
                        }
                        else if (filterTrac != "" && filter != "")  // nodo specifico
                        {
                            _clms = ifcMgd.NET_elements.Where(t => t.NomeInternoTrac == niTrac && t.NomeRete == filter).ToList();
                        }
                        _clms.ForEach(t =>
                        {
                            ListViewItem lvi = new ListViewItem("", getImageIndex(t.ObjType));
                            // Here NomeNodo is shown unless it equals "-".
                            if (t.NomeNodo != "-")
                                lvi.SubItems.Add(t.NomeNodo);
                            else
                                lvi.SubItems.Add(t.NomeRamo);

                            if (filterTrac == "" && filter == "")
                            {
                                lvi.SubItems.Add(t.NomeRete);
                            }
                            else
                            {
                                lvi.SubItems.Add(CdObjectsManager.GetObjectName(t.ObjType));
                            }

                            lvi.Tag = t;
                            lvi.Checked = t.IsToExport;
                            list.Add(lvi);
                        });
                        break;
                    }
                // A non-empty filterTrac keeps the culverts of that alignment. Otherwise IFC 4x3
                // lists only culverts with no alignment and no space. filter is not applied in
                // this scope.
                case TREE_ELEMENTS.CULVERT:
                    ifcMgd.CULVERT_Elements.Where(t => filterTrac != "" ? t.NomeInternoTrac == niTrac : (!freeOnly || (t.NomeInternoTrac == "" && t.OtherSpaceDecomposition == ""))).ToList().ForEach(t =>
                    {
                        ListViewItem lvi = new ListViewItem("", getImageIndex(t.ObjType));
                        lvi.SubItems.Add(t.Nome);
                        lvi.SubItems.Add(CdObjectsManager.GetObjectName(t.ObjType));
                        lvi.Tag = t;
                        lvi.Checked = t.IsToExport;
                        list.Add(lvi);
                    });
                    break;
                case TREE_ELEMENTS.OBJ3D:
                    {
                        // filterObjId picks one object type; the default -1 keeps only objects
                        // whose type id is -1.
                        var wf = ifcMgd.OBJ3D_Elements.Where(t => t.ObjType == filterObjId).ToList();

                        List<OBJ3D_Single_Element> wf1 = null;
                        // An empty filterTrac means elements with no alignment (and, for IFC 4x3,
                        // in no space), not every alignment. That is why root-level type nodes
                        // list only free objects.
                        if (filterTrac == "")
                        {
                            wf1 = wf.Where(t => t.NomeInternoTrac == "" && (!freeOnly || t.OtherSpaceDecomposition == "")).ToList();
                        }
                        else
                        {
                            wf1 = wf.Where(t => t.NomeInternoTrac == niTrac).ToList();
                        }

                        wf1.ForEach(t =>
                        {
                            // Every row uses the selected type's icon and shows only the layer,
                            // matching the two columns AfterSelect set up.
                            ListViewItem lvi = new ListViewItem("", getImageIndex(filterObjId));
                            lvi.SubItems.Add(t.Layer);
                            lvi.Tag = t;
                            lvi.Checked = t.IsToExport;
                            list.Add(lvi);

                        });
                        break;
                    }
                case TREE_ELEMENTS.POINT:
                    // le pline sono già divise, IL POINT NO:
                    var gPnts = ifcMgd.POINT_elements.ToLookup(t => t.Layer).ToList();
                    // One row per layer with its element count, so a layer A holding 3 points
                    // gives the row A, 3; the first point carries the tick state for the whole
                    // layer.
                    gPnts.ForEach(t =>
                    {
                        ListViewItem lvi = new ListViewItem("", 1);
                        lvi.SubItems.Add(t.Key);
                        lvi.SubItems.Add(t.Count().ToString());
                        lvi.Tag = t.FirstOrDefault<POINT_Single_Element>();
                        lvi.Checked = t.FirstOrDefault<POINT_Single_Element>().IsToExport;
                        list.Add(lvi);
                    }
                    );
 
                    break;
                case TREE_ELEMENTS.POLY2D:
                    // Same as points but only for 2D polylines; POLY3D below takes the rest.
                    var g2DPoly = ifcMgd.POLYLINE_elements.Where(t => t.Is2D).ToList(); ;

                    var g2DPolyl = g2DPoly.ToLookup(t => t.Layer).ToList();
                    g2DPolyl.ForEach(t =>
                    {
                        ListViewItem lvi = new ListViewItem("", 2);
                        lvi.SubItems.Add(t.Key);
                        lvi.SubItems.Add(t.Count().ToString());
                        lvi.Tag = t.FirstOrDefault<POLYLINE_Single_Element>();
                        lvi.Checked = t.FirstOrDefault<POLYLINE_Single_Element>().IsToExport;
                        list.Add(lvi);
                    }
                    );
                    break;
                case TREE_ELEMENTS.POLY3D:
                    var g3DPoly = ifcMgd.POLYLINE_elements.Where(t => !t.Is2D).ToList(); ;

                    var g3DPolyl = g3DPoly.ToLookup(t => t.Layer).ToList();
                    g3DPolyl.ForEach(t =>
                    {
                        ListViewItem lvi = new ListViewItem("", 3);
                        lvi.SubItems.Add(t.Key);
                        lvi.SubItems.Add(t.Count().ToString());
                        lvi.Tag = t.FirstOrDefault<POLYLINE_Single_Element>();
                        lvi.Checked = t.FirstOrDefault<POLYLINE_Single_Element>().IsToExport;
                        list.Add(lvi);
                    }
                    );
                    break;

            case TREE_ELEMENTS.BRIDGE:
            case TREE_ELEMENTS.MARINE:
                {
                    // context is the space-kind string that CDOtherSpace.Space is compared with.
                    string context = "";

                    if (scope == TREE_ELEMENTS.BRIDGE)
                    {
                        context = CDOtherSpace.BRIDGE;
                    }
                    else
                    {
                        context = CDOtherSpace.MARINEFACILITY;
                    }

                    // every elements in a bridge/marine node has OtherSpaceDecomposition startswith 
                    var elementsInSpace = new List<SingleElement>();

                    elementsInSpace.AddRange(ifcMgd.OBJ3D_Elements.Where(t => t.OtherSpaceDecomposition != "").ToList());
                    elementsInSpace.AddRange(ifcMgd.SEWER_Elements.Where(t => t.OtherSpaceDecomposition != "").ToList());
                    elementsInSpace.AddRange(ifcMgd.NET_elements.Where(t => t.OtherSpaceDecomposition != "").ToList());

                    // get all elements with the same OtherSpaceDecomposition and split by type
                    // if user chose a single SpaceName, show only those items:
                    var filtered = new List<SingleElement>();
                    // With no space name, every element whose decomposition string starts with the
                    // context string is kept. With a space name, the string is parsed, and both
                    // kind and SpaceName must match, plus the type when filterObjId is set.
                    if (filter == "") // nodoContesto (es. tutti i ponti)
                    {
                        filtered = elementsInSpace.Where(t => t.OtherSpaceDecomposition.StartsWith(context)).ToList();
                    }
                    else if (filter != "" && filterObjId == -1)    // singoloContesto (es. ponte1 lato 1)
                    {
                        elementsInSpace.ForEach(t => {
                            CDOtherSpace cos = new CDOtherSpace(t.OtherSpaceDecomposition);
                            if (cos.Space == context && cos.SpaceName == filter)
                            {
                                filtered.Add(t);
                            }
                        });
                    }
                    else // singoloContesto CON FILTRAGGIO TIPOLOGIA (es. ponte1 lato1 solo muri)
                    {
                        elementsInSpace.ForEach(t => {
                            CDOtherSpace cos = new CDOtherSpace(t.OtherSpaceDecomposition);
                            if (cos.Space == context && cos.SpaceName == filter && t.ObjType == filterObjId)
                            {
                                filtered.Add(t);
                            }
                        });
                    }

                    // Rows show the element's own type icon and its layer, so sewer and net
                    // elements in a space appear next to objects.
                    filtered.ForEach(t =>
                    {
                        ListViewItem lvi = new ListViewItem("", getImageIndex(t.ObjType));
                        lvi.SubItems.Add(t.Layer);
                        lvi.Tag = t;
                        lvi.Checked = t.IsToExport;
                        list.Add(lvi);
                    });

                    break;
                }
            }
            return list;
        }


        /// <summary>
        /// Disposes the designer components only when called with disposing true, then lets the
        /// base form dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads an embedded resource of this assembly by its manifest name, such as
        /// CDIFCApp.Icons.ifc16.png; an empty path returns null. The stream is left open because
        /// Image.FromStream needs it for as long as the image is used.
        /// </summary>
        private static Image GetImage(string path)
        {
            var a = Assembly.GetExecutingAssembly(); //Assign the Callee Assembly
            if (a != null && !String.IsNullOrEmpty(path))
            {
                return Image.FromStream(a.GetManifestResourceStream(path)); ;
            }
            return null;
        }

    }
}
