/*
 * Implements a WinForms user control that shows BIM objects in a tree, optionally with checkboxes.
 * The constructor loads every object from CdObjectsManager and gathers their categories, then
 * InitTreeView builds the image list and nodes. The context value decides which extra roots
 * (project, spaces, aggregations) appear next to the object root. Node clicks and key presses are
 * forwarded to delegates that the host assigns. GetCheckedObjectsId and SetCheckedObjects
 * translate between checked nodes and object type ids, looking at the object root and its category
 * folders only.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Quatania.CDBIM_Objects
{
    static class NativeWinAPI
    {
        /// <summary>
        /// GWL_EXSTYLE selects the extended window style. WS_EX_COMPOSITE makes Windows paint the
        /// window and its children bottom-to-top with double buffering.
        /// </summary>
        internal static readonly int GWL_EXSTYLE = -20;
        internal static readonly int WS_EX_COMPOSITE = 0x02000000;

        [System.Runtime.InteropServices.DllImport("user32")]
        internal static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [System.Runtime.InteropServices.DllImport("user32")]
        internal static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
    }

    public partial class UC_TreeObj : UserControl
    {
        public void SetTreeBGColor(Color val)
        {
            tvObj.BackColor = val;
        }
        public void SetTreeFGColor(Color val)
        {
            tvObj.ForeColor = val;
        }

        /// <summary>
        /// Distinct category names in the order they are first met while enumerating the object
        /// dictionary.
        /// </summary>
        List<string> categories = new List<string>();

        string sendingName = "";
        private TreeNode rootObj, rootProj, rootSpaces, rootAggregation;

        /// <summary>
        /// Object id to object map from CdObjectsManager. InitTreeView indexes key 0 directly when
        /// the "not defined" node is shown.
        /// </summary>
        Dictionary<int, BimObj> objs;

        bool hideND = false, checkbox = false, expandAll = false;

        string spaceCategory = "", aggCategory = "";

        bool viewSpace = false, viewAggregation = false, viewProject = false;

        public delegate void NodeClickDelegate(object selectedObj, TreeNode node);
        /// <summary>
        /// Invoked without a null check on every node click and double click, so the host must
        /// assign it before the tree is used. The same applies to KeyDownCallBack on key presses.
        /// </summary>
        public NodeClickDelegate NodeClickCallBack;

        public delegate void KeyDownDelegate(object sender, KeyEventArgs e);
        public KeyDownDelegate KeyDownCallBack;

        public UC_TreeObj(string _sending, int _context, bool _hideNotDefined = false, bool _checkbox = false, bool _expandAll = false)
        {
            InitializeComponent();

            sendingName = _sending;
            hideND = _hideNotDefined;

            checkbox = _checkbox;
            expandAll = _expandAll;

            // Context 1 shows spaces, aggregations and the project root. Context 2 shows only the
            // project root, and any other value shows just the object root.
            viewSpace = viewAggregation = _context == 1;
            if (_context == 2 || _context == 1)
                viewProject = true;

            objs = CdObjectsManager.GetObjects("");
            List<string> newcats = new List<string>();
            foreach (var category in objs)
                foreach (string cat in category.Value.Categories)
                    if (!newcats.Contains(cat))
                        newcats.Add(cat);
            categories = newcats;

            // The translated category names must be set before InitTreeView, which compares each
            // category with them to route nodes.
            spaceCategory = CdObjectsManager.Diz.TrMsg("SPAZI");
            aggCategory = CdObjectsManager.Diz.TrMsg("AGGREGAZIONI");

            InitTreeView();

            tvObj.KeyDown += TvObj_KeyDown;
            this.KeyDown += TvObj_KeyDown;
            tvObj.NodeMouseDoubleClick += TvObj_NodeMouseDoubleClick;
            // A single click is routed to the same handler as a double click, so NodeClickCallBack
            // also fires on plain clicks.
            tvObj.NodeMouseClick += TvObj_NodeMouseDoubleClick;

            Load += Uc_TreeObj_Load;
        }

        /// <summary>
        /// Returns null rather than an empty list when checkboxes are off. Only direct object nodes
        /// under the object root and object nodes one level down in category folders are checked;
        /// the space, aggregation and project roots are skipped. Ids are deduplicated, because an
        /// object can sit in several folders.
        /// </summary>
        public List<int> GetCheckedObjectsId()
        {
            if (!checkbox)
                return null;

            List<int> ids = new List<int>();
            foreach (TreeNode tn in rootObj.Nodes)
            {
                if (tn.Tag != null)
                {
                    if (tn.Checked)
                    {
                        BimObj bo = (BimObj)tn.Tag;
                        int objid = CdObjectsManager.GetObjectType(bo.Name);
                        if (!ids.Contains(objid))
                            ids.Add(objid);
                    }
                }
                else
                {
                    foreach (TreeNode tno in tn.Nodes)
                   
                        if (tno.Tag != null)
                        {
                            if (tno.Checked)
                            {
                                BimObj bo = (BimObj)tno.Tag;
                                int objid = CdObjectsManager.GetObjectType(bo.Name);
                                if (!ids.Contains(objid))
                                    ids.Add(objid);
                            }
                        }
                }
            }
            return ids;
        }
        /// <summary>
        /// Only sets nodes to checked and never clears others, so callers replacing a selection
        /// call UncheckAll first. Each id scans every object node, and a folder's children are cast
        /// without a null check, which holds because InitTreeView tags every node it adds to a
        /// folder.
        /// </summary>
        public void SetCheckedObjects(List<int> ids)
        {
            foreach (int oid in ids)
            {
                foreach (TreeNode tn in rootObj.Nodes)
                {
                    if (tn.Tag == null)
                    {
                        foreach (TreeNode tno in tn.Nodes)
                        {
                            BimObj bo = (BimObj)tno.Tag;
                            int objid = CdObjectsManager.GetObjectType(bo.Name);
                            if (oid == objid)
                            {
                                tno.Checked = true;
                            }
                        }
                    }
                    else
                    {
                        BimObj bo = (BimObj)tn.Tag;
                        int objid = CdObjectsManager.GetObjectType(bo.Name);
                        if (oid == objid)
                        {
                            tn.Checked = true;
                        }
                    }
                }
            }
        }
        public void UncheckAll()
        {
            // Clears the object root and, recursively, every node beneath it. The space and
            // aggregation roots are separate top-level nodes and are not touched.
            rootObj.Checked = false;
            foreach (TreeNode tn in rootObj.Nodes)
                UncheckNode(tn);
        }
        private void UncheckNode(TreeNode node)
        {
            node.Checked = false;
            foreach (TreeNode tn in node.Nodes)
                UncheckNode(tn);
        }

        private void Uc_TreeObj_Load(object sender, EventArgs e)
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // Reads the current extended style and ORs in the composite bit, so existing style
            // bits are kept.
            int styles = NativeWinAPI.GetWindowLong(Handle, NativeWinAPI.GWL_EXSTYLE);
            styles = styles | NativeWinAPI.WS_EX_COMPOSITE;
            NativeWinAPI.SetWindowLong(Handle, NativeWinAPI.GWL_EXSTYLE, styles);
        }
        private void TvObj_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            NodeClickCallBack(e.Node.Tag, e.Node);
        }
        private void TvObj_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownCallBack(sender, e);
        }

        /// <summary>
        /// Object images are added in ascending type-id order and missing files are skipped; the
        /// four fixed images go last. Object nodes use their type id as image index, so image
        /// positions match ids only while ids start at 0 without gaps and every png is found.
        /// </summary>
        private void CreateImageList()
        {
            ImageList imgList = new ImageList();
            List<int> ids = CdObjectsManager.GetObjectsNames().Keys.ToList();
            ids.Sort();
            foreach (int objType in ids)
            {
                Image img = CdObjectsManager.GetImageResource(objType.ToString() + ".png");
                if (img != null)
                    imgList.Images.Add(img);
            }

            imgList.Images.Add(CdObjectsManager.GetImageResource("folder.png"));
            imgList.Images.Add(CdObjectsManager.GetImageResource("space.png"));
            imgList.Images.Add(CdObjectsManager.GetImageResource("aggregation.png"));
            imgList.Images.Add(CdObjectsManager.GetImageResource("project.png"));

            tvObj.ImageList = imgList;
        }
        private void InitTreeView()
        {
            CreateImageList();
            tvObj.CheckBoxes = checkbox;
            tvObj.HideSelection = false;

            // Derived from the end of the list because the four fixed images are always appended
            // last. For example, with 12 images the folder, space, aggregation and project images
            // are at 8, 9, 10 and 11.
            int idFolderImage = (tvObj.ImageList.Images.Count - 4);
            int spaceIdx = tvObj.ImageList.Images.Count - 3;
            int aggIdx = tvObj.ImageList.Images.Count - 2;
            int projectImg = tvObj.ImageList.Images.Count - 1;

            if (viewProject)
                rootProj = tvObj.Nodes.Add("PROGETTO", CdObjectsManager.Diz.TrMsg("PROGETTO"), projectImg, projectImg);

            rootObj = tvObj.Nodes.Add("OGGETTI", CdObjectsManager.Diz.TrMsg("OGGETTI"), idFolderImage, idFolderImage);

            if (viewSpace)
                rootSpaces = tvObj.Nodes.Add(spaceCategory, spaceCategory, spaceIdx, spaceIdx);
            if (viewAggregation)
                rootAggregation = tvObj.Nodes.Add(aggCategory, aggCategory, aggIdx, aggIdx);

            // The space and aggregation categories fill their own roots when those roots exist and
            // are otherwise skipped, because dtn stays null. Every other category becomes a folder
            // under the object root.
            foreach (string cat in categories)
            {
                TreeNode dtn = null;

                if (rootSpaces != null && cat == spaceCategory)
                    dtn = rootSpaces;
                else if (rootAggregation != null && cat == aggCategory)
                    dtn = rootAggregation;
                else if (cat != spaceCategory && cat != aggCategory)
                    dtn = rootObj.Nodes.Add(cat, cat, idFolderImage, idFolderImage);

                List<BimObj> filtered = objs.Where(t => t.Value.Categories.Contains(cat)).Select(t => t.Value).ToList();
                List<BimObj> items;
                // Items in the space category keep dictionary order; all other categories are
                // sorted by name.
                if (cat != spaceCategory)
                    items = filtered.OrderBy(t => t.Name).ToList();
                else
                    items = filtered;

                items.ForEach(t =>
                {
                    var idx = CdObjectsManager.GetObjectType(t.Name);
                    // Type id 0 is never placed in a category. Space and aggregation objects get
                    // their shared image instead of a per-type one.
                    if (idx != 0 && dtn != null)
                    {
                        /* SPACE/AGGREGATION CATEGORIES */
                        if (t.IsSpaceObj == true)
                            idx = spaceIdx;
                        else if (t.IsAggregationObj == true)
                            idx = aggIdx;

                        var ntn = dtn.Nodes.Add(t.Name, t.Name, idx, idx);
                        ntn.Tag = t;
                    }
                });
            }

            // Objects with no category are added straight under a root. A space or aggregation
            // object whose root is hidden falls through to the object root, but a BimProject never
            // does.
            objs.Values.Where(t => t.Categories.Count == 0).Select(t => t).OrderBy(t => t.Name).ToList().ForEach(
            t =>
            {//RIMOZIONE IDX-0 (Not Defined)
                var idx = CdObjectsManager.GetObjectType(t.Name);
                if (idx != 0)
                {
                    //CATEGORY AGGIUNTA
                    if (t.IsSpaceObj == true && viewSpace)
                    {
                        var ntn = rootSpaces.Nodes.Add(t.Name, t.Name, spaceIdx, spaceIdx);
                        ntn.Tag = t;
                    }
                    else if (t.IsAggregationObj == true && viewAggregation)
                    {
                        var ntn = rootAggregation.Nodes.Add(t.Name, t.Name, aggIdx, aggIdx);
                        ntn.Tag = t;
                    }
                    else if (!(t is BimProject))/* GESTIONE NON AGGIUNTA BIMPROJECT */
                        rootObj.Nodes.Add(t.Name, t.Name, idx, idx).Tag = t;
                }
            });

            if (viewProject)
            {
                // FirstOrDefault returns a default pair whose Value is null when no project
                // exists, which leaves rootProj untagged.
                var proj = objs.FirstOrDefault(t => t.Value is BimProject);
                if (proj.Value != null)
                    rootProj.Tag = proj.Value;
            }

            // The "not defined" object (id 0) is appended last under the object root with image 0,
            // which requires objs to contain key 0.
            if (!hideND)
            {
                //IMPOSTAZIONE NODO
                int idx = 0;
                string name = CdObjectsManager.GetObjectName(idx);
                rootObj.Nodes.Add(name, name, idx, idx).Tag = objs[idx];
            }

            if (!expandAll)
            {
                // Without expandAll only the visible roots are opened; the project root is left
                // collapsed.
                rootObj.Expand();

                if (viewSpace)
                    rootSpaces.Expand();
                if (viewAggregation)
                    rootAggregation.Expand();
            }
            else
                tvObj.ExpandAll();

            // Node keys are object names, so Find searches the whole tree for sendingName and
            // selects the first match. The name of id 0 instead expands everything, and an empty
            // name selects the object root.
            if (sendingName != "" && sendingName != CdObjectsManager.GetObjectName(0))
            {
                var arr = tvObj.Nodes.Find(sendingName, true);
                if (arr.Count() > 0)
                {
                    tvObj.SelectedNode = arr[0];
                    tvObj.SelectedNode.EnsureVisible();
                }
            }
            else
                if (sendingName == CdObjectsManager.GetObjectName(0))
            {
                tvObj.ExpandAll();
            }
            else
                tvObj.SelectedNode = rootObj;
        }
    }
}
