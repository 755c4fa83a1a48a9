/*
 * Lets the user sort the 3D objects of the open CAD drawing into spaces: longitudinal spaces along
 * road and railway alignments, lateral and vertical space definitions, bridge and marine
 * facilities with their parts, and a site list of objects that belong to no space. The constructor
 * stores the alignments, the object set and the secondary-space definitions, builds tvTrac in
 * InitTree, and only then attaches the event handlers. Selecting a node (AfterSelect) sets
 * tr_current, and every menu, zoom, drag-and-drop and property-set handler reads it to decide what
 * to act on. BeforeSelect writes back any lateral or vertical edits before the selection moves.
 * Object reassignments go to the drawing at once under a document lock, while secondary spaces and
 * interference data are written only when the dialog closes with OK.
 */
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDBIM_Objects;
using Quatania.CDBIM_PQ_Set;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.CDFoundationMix;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CustomListView;

namespace TALVIVIO
{
    /// <summary>
    /// Node depth in tvTrac carries meaning that the handlers test. Level 0 holds the road/railway
    /// root, the bridge root, the marine root and the site root. Under the road/railway root, level
    /// 1 is the longitudinal, lateral and vertical group, level 2 is the road or railway group,
    /// level 3 is an alignment facility (or a lateral or vertical space type), and level 4 is a
    /// longitudinal space. Bridge and marine facilities sit at level 1 with their parts at level 2,
    /// and site objects sit at level 1.
    /// </summary>
    public class FormSpaces : Form
    {
        /// <summary>
        /// Culture used to format chainages with "N3"; under an English culture, 1234.5 is shown as
        /// 1,234.500.
        /// </summary>
        private CultureInfo ci = CultureInfo.CurrentCulture;
        /// <summary>
        /// Stays "ITA" unless FormSpaces_Load finds that the language file starts with "ENG". Only
        /// the ITA branches fetch the CDSpaceDescriptor descriptions; the other branches use the
        /// *_E strings or plain names.
        /// </summary>
        private string lingua = "ITA";
        /// <summary>
        /// Translation dictionary; every caption and message passes through its TrMsg before it is
        /// shown.
        /// </summary>
        private IDizionarioMgd diz;
        /// <summary>
        /// Alignments handed in by the caller. Their internal name is read through datum 22403 and
        /// matched against CDFacility.NomeInternoTrac. FormSpaces_Closing calls liberaPtr on each
        /// of them.
        /// </summary>
        private List<ITracciato> tracciati;
        /// <summary>
        /// Layer names always offered in the layer tree of a lateral or vertical space, even when
        /// unchecked.
        /// </summary>
        private List<string> bimLays;
        /// <summary>
        /// Shared object set; handlers change its Obj3D entries in place and then write each
        /// changed entry back to its entity.
        /// </summary>
        private Objects3D objs;
        /// <summary>
        /// Secondary-space definitions. Lateral and vertical tree nodes are tagged with its
        /// elements, so edits made in the form go straight into it; it is written out on an OK
        /// close.
        /// </summary>
        private CDSecondarySpaces cdss;
        /// <summary>
        /// Element whose objects and layers are currently loaded into uc_obj and tvLay.
        /// </summary>
        private CDSecondaryElement cdse_current;

        /// <summary>
        /// Returns the drawing path captured in FormSpaces_Load; it is empty before loading and
        /// again after closing.
        /// </summary>
        public string GetCurDoc()
        {
            return curDoc;
        }
        /// <summary>
        /// Shared information box; AfterSelect clears it and docks it into the lower panel for
        /// nodes that show text.
        /// </summary>
        private RichTextBox rtb = new RichTextBox();
        /// <summary>
        /// Context menu attached to rtb only for bridge and marine part nodes; its single item
        /// opens the matching documentation page.
        /// </summary>
        private ContextMenuStrip cmsRtb = new ContextMenuStrip();
        /// <summary>
        /// Root node of roads and railways; its caption depends on isFull.
        /// </summary>
        private TreeNode tr_assi;
        private TreeNode tr_longitudinal;
        private TreeNode tr_lateral;
        private TreeNode tr_vertical;
        private TreeNode tr_road_long;
        private TreeNode tr_rail_long;
        private TreeNode tr_road_lat;
        private TreeNode tr_road_vert;
        private TreeNode tr_rail_lat;
        private TreeNode tr_rail_vert;
        /// <summary>
        /// Node last selected in tvTrac, set by AfterSelect (or by InitTree at start-up); almost
        /// every handler branches on it.
        /// </summary>
        private TreeNode tr_current;
        /// <summary>
        /// Bridge root; each child is a bridge facility whose Tag holds its type string.
        /// </summary>
        private TreeNode tr_bridge;
        private TreeNode tr_marine;
        /// <summary>
        /// Site root; its children are unassigned objects tagged with their Obj3D.
        /// </summary>
        private TreeNode tr_site;
        /// <summary>
        /// Root of tvLay; its children are the candidate layers, and their checkboxes define the
        /// layers of the current secondary element.
        /// </summary>
        private TreeNode rootLayers;
        /// <summary>
        /// Object checklist for lateral and vertical spaces, placed in the left panel of spLatVert.
        /// </summary>
        private UC_TreeObj uc_obj;

        /// <summary>
        /// Italian help texts, shown in rtb when a group node is selected.
        /// </summary>
        private string infoLong = " - Per aggiungere o eliminare gli spazi longitudinali va utilizzato il comando \"Assi tracciati -> Planimetria di progetto controllata\\Modello 3D\".\n\n- Per accedere alle funzioni disponibili usare il tasto destro del mouse.\n\n- Per spostare gli oggetti da uno spazio longitudinale ad un altro utilizzare il Drag&Drop.\n\n- Sui nodi STRADE e FERROVIE -> CRTL + Click chiude i nodi, SHIFT + Click li espande.";
        private string infoOtherSpaces = "Per aggiungere, rinominare o eliminare uno spazio usare il tasto destro del mouse.\n\n- Per aggiugere oggetti 3D allo spazio usare il tasto destro sul tipo di spazio desiderato.\n\n- Se allo spazio non vengono aggiunti oggetti, esso sarà automaticamente eliminato all'uscita del comando.";
        private string infoLatVert = "- Gli spazi laterali o verticali vengono definiti in base al tipo di oggetto e ai layer.\n\nEssi vengono definiti come sottoinsiemi degli spazi longitudinali";
        private string infoSite = "Qui vengono riportati gli oggetti 3D che non appartengono ad uno spazio specifico.\n\n- Per accedere alle funzioni disponibili per il singolo oggetto usare tasto destro mouse sull'desiderato.\n\n- Per spostare un oggetto all'interno di un spazio longitudinale utilizzare il Drag&Drop.";

        /// <summary>
        /// English counterparts of the help texts above, used when lingua is not "ITA".
        /// </summary>
        private string infoLong_E = " - To add or delete longitudinal spaces you have to use the command \"Alignments -> Planimetria di progetto controllata\\Modello 3D\".\n\n- To access functions use mouse right button.\n\n- To move objects from a space to another use Drag&Drop.\n\n- On ROADS and RAILWAYS nodes -> CRTL + Click closes nodes, SHIFT + Click expands nodes.";
        private string infoOtherSpaces_E = "To add, raname or delete a space use the mouse right button.\n\n- To add 3D objects to the space use the mouse right butto on the desired space\n\n- A space without 3D objects will be deleted on command closing.";
        private string infoLatVert_E = "- Laterral or verttical spaces are defined based on the kind of object ad layer.\n\nThey are defined as subsets of the longitudinal spaces";
        private string infoSite_E = "Here are shown the 3D objects that do not belong to a specific space.\n\n- To access object function use mouse right butto on deisred object.\n\n- To move an object into a longitudinal space use Drag&Drop.";

        /// <summary>
        /// Documentation pages opened by rtbInfo_Click for bridge parts and marine parts
        /// respectively.
        /// </summary>
        private string infoLinkBridgePart = "https://ifc43-docs.standards.buildingsmart.org/IFC/RELEASE/IFC4x3/HTML/lexical/IfcBridgePartTypeEnum.htm";
        private string infoLinkMarinePart = "https://ifc43-docs.standards.buildingsmart.org/IFC/RELEASE/IFC4x3/HTML/lexical/IfcMarinePartTypeEnum.htm";

        /// <summary>
        /// One CDFacility per alignment, in the order of tracciati. Alignments with no longitudinal
        /// spaces, and railways when isFull is false, are included even though they get no tree
        /// node.
        /// </summary>
        private List<CDFacility> Facilities = new List<CDFacility>();
        /// <summary>
        /// Site nodes picked in multi-select mode, highlighted in yellow; a drop onto a space moves
        /// all of them together with the dragged node.
        /// </summary>
        private List<TreeNode> SiteSelectedNodes = new List<TreeNode>();
        /// <summary>
        /// Full path of the current drawing, set on load and cleared on closing.
        /// </summary>
        private string curDoc = "";

        /// <summary>
        /// Static, so the wide width chosen by the user for lateral and vertical nodes carries over
        /// to later instances of this form. A value of -1 means the default width of 900 is used.
        /// </summary>
        private static int largeWidth = -1;
        /// <summary>
        /// Set by the ReLoad button; FormSpaces_FormClosed then restarts the command.
        /// </summary>
        public bool Reload;
        /// <summary>
        /// When false, only roads are shown: railway group nodes are never created and stay null.
        /// </summary>
        private bool isFull;
        /// <summary>
        /// Marker entity created by ZoomLongitudinalSpace; it is erased on the next mouse press in
        /// the tree or when the dialog closes.
        /// </summary>
        private IEntityIDMgd tempZoomId;
        /// <summary>
        /// A node painted in this colour means its objects are hidden; Tsmi_OnOff_Click reads the
        /// colour back as the visibility state.
        /// </summary>
        private Color colorOff = Color.LightGray;

        private IContainer components;
        private SplitContainer sp_main;
        private SplitContainer sp1;
        private TreeView tvTrac;
        private Button b_close;
        private ContextMenuStrip cms_trac;
        private SplitContainer sp2;
        private GroupBox gbLatVert;
        private SplitContainer spLatVert;
        private ToolStripMenuItem tsmi_addObjs3D;
        private ToolStripMenuItem tsmi_removeObj3D;
        private ToolStripMenuItem tsmi_rename;
        private TreeView tvLay;
        private ContextMenuStrip cms_lay;
        private ToolStripMenuItem tsmi_AddLayer;
        private ContextMenuStrip cms_other;
        private ToolStripMenuItem tsmi_other_add;
        private ToolStripMenuItem tsmi_other_rinomina;
        private ToolStripMenuItem tsmi_other_elimina;
        private ToolStripMenuItem tsmi_zoom3Dobjs;
        private ToolStripMenuItem tsmi_zoom_longSpace;
        private ToolStripMenuItem tsmi_other_zoom;
        private Button b_Reload;
        private ListViewEx lvlong;
        private ContextMenuStrip cms_site;
        private ToolStripMenuItem tsmi_site_zoom;
        private ToolStripMenuItem tsmi_site_multiselect;
        private ToolStripMenuItem tsmi_JoinObj3D;
        private ToolStripMenuItem tsmi_site_selectAll;
        private ToolStripSeparator tss_trac;
        private ToolStripMenuItem tsmi_OnOff;
        private ToolStripMenuItem tsmi_pqset;
        private ToolStripMenuItem tsmi_other_pqset;

        /// <summary>
        /// The order matters. Fields must be set before TraduciStringhe and InitTree use them, and
        /// the tree events are attached only after InitTree has built and selected the nodes.
        /// </summary>
        public FormSpaces(IDizionarioMgd _diz, List<ITracciato> _tracciati, List<string> _bimLays, Objects3D _objs, CDSecondarySpaces _cdss, bool full)
        {
            InitializeComponent();
            diz = _diz;
            tracciati = _tracciati;
            bimLays = _bimLays;
            objs = _objs;
            cdss = _cdss;
            isFull = full;

            // Must follow InitializeComponent, which sets the Italian source captions that this
            // call translates.
            TraduciStringhe();

            this.Height = 650;

            // The value column fills the rest of the list. With the designer width of 300, it is
            // 300 - 105 = 195 pixels; FormSpaces_SizeChanged keeps this rule up to date.
            lvlong.Columns.Add(diz.TrMsg("Dato"), 100, HorizontalAlignment.Left);
            lvlong.Columns.Add(diz.TrMsg("Valore"), lvlong.Width - 105, HorizontalAlignment.Right);
            lvlong.HeaderStyle = ColumnHeaderStyle.None;
            lvlong.FullRowSelect = true;
            // These settings override the designer values (OneClick activation, visible
            // selection); Lvlong_ItemMouseHover switches activation per row afterwards.
            lvlong.HideSelection = true;
            lvlong.Activation = ItemActivation.Standard;

            rtb.ForeColor = Color.Blue;
            rtb.Dock = DockStyle.Fill;
            rtb.ReadOnly = true;
            rtb.Text = "";
            cmsRtb.ShowImageMargin = false;
            // The only item of cmsRtb; it opens the documentation page for the selected part type.
            cmsRtb.Items.Add(diz.TrMsg("Documentazione")).Click += rtbInfo_Click;

           

            // Cleared here; InitSecondarySpace sets the title when a lateral or vertical space is
            // chosen.
            gbLatVert.Text = "";

            tvLay.CheckBoxes = true;
            // The root is added once; InitSecondarySpace only replaces its children.
            rootLayers = tvLay.Nodes.Add("layers", "LAYERS", -1, -1);

            // No AfterSelect handler exists yet, so the selection InitTree makes triggers nothing.
            // InitTree therefore assigns tr_current itself.
            InitTree();


            // Created after InitTree; nothing in the tree set-up touches it.
            uc_obj = new UC_TreeObj("", 3, true, true, true);
            uc_obj.Dock = DockStyle.Fill;
            uc_obj.NodeClickCallBack = UC_tvObj_Click;
            uc_obj.KeyDownCallBack = UC_tvObj_KeyDown;
            spLatVert.Panel1.Controls.Add(uc_obj);

            
            // Load reads the language and drawing path, Closing saves and cleans up, and
            // FormClosed handles the restart requested by ReLoad.
            Load+= FormSpaces_Load;
            FormClosing+= FormSpaces_Closing;
            FormClosed += FormSpaces_FormClosed;
            SizeChanged+= FormSpaces_SizeChanged;

            HelpButtonClicked += b_help_click;

            // BeforeSelect saves the node being left and AfterSelect loads the new one; the pair
            // keeps secondary-space edits from being lost.
            tvTrac.AfterSelect+= TvTrac_AfterSelect;
            tvTrac.BeforeSelect += TvTrac_BeforeSelect;
            tvTrac.MouseDown+= TvTrac_MouseDown;
            tvTrac.NodeMouseClick+= TvTrac_NodeMouseClick;
            tvTrac.NodeMouseDoubleClick += TvTrac_NodeMouseDbClick;
            tvTrac.ItemDrag += TvTrac_ItemDrag;
            tvTrac.DragEnter += TvTrac_DragEnter;
            tvTrac.DragDrop += TvTrac_DragDrop;
            tvTrac.KeyDown += TvTrac_KeyDown;

            tsmi_addObjs3D.Click+= Tsmi_AddObjs3D_Click;
            tsmi_removeObj3D.Click+= Tsmi_RemoveObjs3D_Click;
            tsmi_rename.Click += Tsmi_RanameLongitudinalSpace_Click;
            // Both zoom items share one handler, which tells them apart by sender.
            tsmi_zoom3Dobjs.Click += Tsmi_Zoom_Click;
            tsmi_zoom_longSpace.Click += Tsmi_Zoom_Click;
            tsmi_JoinObj3D.Click += Tsmi_JoinObj3DByLsName_Click;
            tsmi_OnOff.Click+= Tsmi_OnOff_Click;
            tsmi_pqset.Click += Tsmi_Pqset_Click;

            b_close.Click+= B_close_Click;

            tvLay.NodeMouseClick += TvLay_TreeNodeMouseClick;
            tvLay.NodeMouseDoubleClick += TvLay_TreeNodeMouseClick;
            tsmi_AddLayer.Click += Tsmi_AddLayer_Click;

            tsmi_other_add.Click += Tsmi_other_add_click;
            tsmi_other_rinomina.Click += Tsmi_other_rinomina_click;
            tsmi_other_elimina.Click += Tsmi_other_elimina_click;
            tsmi_other_zoom.Click += Tsmi_other_zoom_click;
            // Property sets for bridge and marine nodes use the same handler as longitudinal
            // nodes; Perform_Pqset decides from tr_current.
            tsmi_other_pqset.Click += Tsmi_Pqset_Click;

            tsmi_site_zoom.Click += Tsmi_site_zoom_clik;
            tsmi_site_multiselect.CheckedChanged += Tsmi_site_multiselect_checked;
            tsmi_site_selectAll.Click += Tsmi_site_SelectAll_Click;
            

            b_Reload.Click+=reload_click;
            b_Reload.Visible = true;

            // Together these make only the "Interferenza" row react to a single click.
            lvlong.ItemMouseHover += Lvlong_ItemMouseHover;
            lvlong.ItemActivate+= Lvlong_ItemActivate;


        }

        /// <summary>
        /// Translates the form title, both buttons and every item of the four context menus in
        /// place, using their current texts as keys.
        /// </summary>
        private void TraduciStringhe()
        {
            Text = diz.TrMsg(Text);
            b_Reload.Text = diz.TrMsg(b_Reload.Text);
            b_close.Text = diz.TrMsg(b_close.Text);

            foreach (var item in cms_lay.Items)
            {
                // Items enumerates as object, so each entry is cast to ToolStripItem to reach
                // Text.
                var i = (ToolStripItem)item;
                i.Text = diz.TrMsg(i.Text);
            }

            foreach (var item in cms_other.Items)
            {
                var i = (ToolStripItem)item;
                i.Text = diz.TrMsg(i.Text);
            }

            foreach (var item in cms_site.Items)
            {
                var i = (ToolStripItem)item;
                i.Text = diz.TrMsg(i.Text);
            }

            foreach (var item in cms_trac.Items)
            {
                var i = (ToolStripItem)item;
                i.Text = diz.TrMsg(i.Text);
            }
        }


        /// <summary>
        /// Runs after FormSpaces_Closing has saved. When ReLoad was pressed, the form is hidden and
        /// the command starts again with fresh data.
        /// </summary>
        private void FormSpaces_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Reload)
            {
                Hide();
                Program.ReStartCDSpace();
            }
        }

        /// <summary>
        /// Row 5 is the sixth row, "Interferenza", which AfterSelect adds only for a longitudinal
        /// space. Hovering it switches to one-click activation; any other row restores standard
        /// activation.
        /// </summary>
        private void Lvlong_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            if (e.Item.Index == 5) lvlong.Activation = ItemActivation.OneClick;
            else lvlong.Activation = ItemActivation.Standard;
        }

        /// <summary>
        /// Opens the interference dialog for the selected longitudinal space. The choices it offers
        /// depend on Spacetype, and space types with no branch below do nothing.
        /// </summary>
        private void Lvlong_ItemActivate(object sender, EventArgs e)
        {
            if (lvlong.SelectedItems[0].Index == 5)
            {
                // Only reachable while a level 4 node is selected, so the parent's Tag is the
                // facility and the node's Tag is the space.
                CDFacility facDragged = (CDFacility)tr_current.Parent.Tag;
                CDLongitudinalSpace lsTemp = (CDLongitudinalSpace)tr_current.Tag;

                // Places the dialog just to the right of the clicked row: the row origin is
                // converted to screen coordinates and shifted by the row width. A row 300 wide
                // starting at screen x 500 puts the dialog at x 800.
                Point p = lvlong.SelectedItems[0].Position;
                int w = lvlong.SelectedItems[0].Bounds.Width;
                Point ab = lvlong.PointToScreen(p);
                ab.X += w;

                // Intersections and roundabouts may interfere with the other alignments, so the
                // offered names exclude the facility that owns this space.
                if (lsTemp.Spacetype == "INTERSECTION" || lsTemp.Spacetype == "ROUNDABOUT")
                {
                    List<string> facDraggedNames = Facilities.Where(t => t != facDragged).Select(u => u.NomeTrac).ToList();
                    List<string> facDraggedNomiInterni = Facilities.Where(t => t != facDragged).Select(u => u.NomeInternoTrac).ToList();
                    // Both lists get an empty first entry, so display names and internal names
                    // stay aligned index by index.
                    facDraggedNames.Insert(0, "");
                    facDraggedNomiInterni.Insert(0, "");
                    FormSpacesInterfere f = new FormSpacesInterfere(diz, facDraggedNames, facDraggedNomiInterni, lsTemp) { Location = ab, StartPosition=FormStartPosition.Manual };
                    f.ShowDialog();
                    return;
                }

                // Road segments and plain track superstructures are offered the bridge names
                // currently in the tree. These are the names Tsmi_other_elimina clears from
                // SpaceInterfereRelating when a bridge is deleted.
                if (lsTemp.Spacetype == "ROADSEGMENT" || lsTemp.Spacetype == "PLAINTRACKSUPERSTRUCTURE")
                {
                    List<string> bridge = new List<string>();
                    bridge.Add("");
                    foreach (TreeNode n in tr_bridge.Nodes)
                    {
                        bridge.Add(n.Text);
                    }

                    FormSpacesInterfere f = new FormSpacesInterfere(diz, bridge, null, lsTemp) { Location = ab, StartPosition = FormStartPosition.Manual };
                    f.ShowDialog();
                    return;
                }

                if (lsTemp.Spacetype == "RAILWAYCROSSING")
                {
                    // Gathers, from every other facility, the longitudinal spaces of type
                    // LEVELCROSSING. Their names are flattened into one list after an empty first
                    // entry.
                    List<List<CDLongitudinalSpace>> lslist = Facilities.Where(t => t != facDragged).Select(u => u.LongitudinalSpaces.Where(v => v.Spacetype == "LEVELCROSSING").ToList()).ToList();
                    List<string> levelCrossing = new List<string>();
                    levelCrossing.Add("");
                    lslist.ForEach(t => t.ForEach(u => levelCrossing.Add(u.Name)));

                    FormSpacesInterfere f = new FormSpacesInterfere(diz, levelCrossing, null, lsTemp) { Location = ab, StartPosition = FormStartPosition.Manual };
                    f.ShowDialog();
                    return;
                }
            }
        }

        /// <summary>
        /// OK lets FormSpaces_Closing save secondary spaces and interference data.
        /// </summary>
        private void B_close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void FormSpaces_Load(object sender, EventArgs e)
        {
            foreach (TreeNode n in tvTrac.Nodes)
            {
                n.Text = n.Text;
            }

            // Captured here rather than in the constructor; the value is read through GetCurDoc.
            curDoc = CADFactory.GetGeneralUtils().GetCurDocFullFileName();
            // Only the file's leading text is checked. Any content that does not start with "ENG"
            // keeps Italian.
            var ling = System.IO.File.ReadAllText(CADFactory.GetGeneralUtils().GetCDPath() + "Language.set");
            if (ling.StartsWith("ENG"))
            {
                lingua = "ENG";
            }
        }


        /// <summary>
        /// Runs on every close: the OK path saves first, then every path removes the zoom marker,
        /// shows all objects again and resets node colours.
        /// </summary>
        private void FormSpaces_Closing(object sender, CancelEventArgs e)
        {
            if (DialogResult==DialogResult.OK)
            {
                // Moving the selection fires TvTrac_BeforeSelect, which flushes unsaved edits of
                // the current lateral or vertical element into cdss before it is written.
                tvTrac.SelectedNode = tr_lateral;
                CdSpacesManager.WriteSecondarySpaces(cdss);
                // Each alignment is matched to its facility through datum 22403 against
                // NomeInternoTrac. The facility's interference settings are then written to that
                // alignment, stopping at the first match.
                foreach (ITracciato trac in tracciati)
                {
                    DatoMgd ds = new DatoMgd();
                    ((ICDObjectMgd)trac).getDato(22403, ds);
                    foreach (CDFacility f in Facilities)
                    {
                        if (ds.stringa == f.NomeInternoTrac)
                        {
                            CadUtility.UpdateInterferenceData(trac, f);
                            break;
                        }
                    }
                }
            }

            // Removes the last longitudinal-space marker under a document lock, then redraws.
            if (tempZoomId != null && tempZoomId.IsValid())
            {
                CADFactory.GetGeneralUtils().LockCurDoc(true);
                CADFactory.GetEntityUtils().EraseEntity(tempZoomId);
                CADFactory.GetGeneralUtils().LockCurDoc(false);
                CADFactory.GetGeneralUtils().UpdateDisplay();
            }

            // Hidden objects from the on/off command are all made visible again, whatever state
            // the nodes show.
            CadUtility.SetVisibility(objs.Objs3D, true);

            // Facility nodes go back to black and space nodes to red, the colours meaning
            // "visible". The railway group is null when isFull is false, hence the guard on the
            // second loop.
            foreach (TreeNode tt in tr_road_long.Nodes)
            {
                tt.ForeColor = Color.Black;
                foreach (TreeNode ttt in tt.Nodes)
                {
                    ttt.ForeColor = Color.Red;
                }
            }

            if (tr_rail_long != null && tr_rail_long.Nodes != null)
            {
                foreach (TreeNode tt in tr_rail_long.Nodes)
                {
                    tt.ForeColor = Color.Black;
                    foreach (TreeNode ttt in tt.Nodes)
                    {
                        ttt.ForeColor = Color.Red;
                    }
                }
            }

            // Each alignment is released here, the last step that uses the tracciati list.
            tracciati.ForEach(t => ((ICDObjectMgd)t).liberaPtr());

            curDoc = "";
        }

        /// <summary>
        /// Keeps the value column filling the list width. When a lateral or vertical space node is
        /// selected, it also records the form width so that later selections of such nodes reopen
        /// at that width.
        /// </summary>
        private void FormSpaces_SizeChanged(object sender, EventArgs e)
        {
            lvlong.Columns[1].Width = lvlong.Width - 105;
            if (tr_current != null && tr_current.Level==3)
            {
                if (tr_current.Parent.Parent == tr_lateral || tr_current.Parent.Parent == tr_vertical)
                {
                    largeWidth = this.Width;
                }
            }
        }

        private void TvTrac_AfterSelect(object sender, EventArgs e)
        {
            // Refreshes the detail area: the list and the lower panel are emptied, and rtb loses
            // its text and context menu before the branches below refill them.
            tr_current = tvTrac.SelectedNode;
            lvlong.Items.Clear();
            sp2.Panel2.Controls.Clear();
            rtb.Text = "";
            rtb.ContextMenuStrip = null;

            // A level 3 node whose grandparent is the lateral or vertical group is a secondary
            // space type. It gets the wide layout with the object and layer editor on the right.
            if (tr_current.Level == 3 && (tr_current.Parent.Parent == tr_lateral || tr_current.Parent.Parent == tr_vertical))
            {
                // The first time, the width defaults to 900; afterwards the width recorded in
                // FormSpaces_SizeChanged is used.
                if (largeWidth < 0)
                {
                    this.Width = 900;
                }
                else
                {
                    this.Width = largeWidth;
                }

                sp1.Panel2Collapsed = false;

                // The road or railway parent of the node decides which set of descriptions is
                // looked up.
                FacilityType facT = FacilityType.Road;
                if (tr_current.Parent == tr_rail_lat || tr_current.Parent == tr_rail_vert)
                {
                    facT = FacilityType.Railway;
                }

                // This text is passed as the group key to CDSpaceDescriptor, together with the
                // type name shown on the node.
                string lay = tr_current.Parent.Parent == tr_lateral ? "LATERAL" : "VERTICAL";

                if (lingua == "ITA")
                {
                    

                    string rtbText = "";
                    string imagePath = "";
                    CDSpaceDescriptor.GetTypeDescription(facT, lay, tr_current.Text, ref rtbText, ref imagePath);
                    rtb.Text = rtbText + "\n\n" + imagePath;

                    sp2.Panel2.Controls.Add(rtb);
                }
                else
                {
                    // Without Italian, no description is shown and the lower panel is hidden.
                    sp2.Panel2Collapsed = true;
                }

                // Loads the element tagged on this node into the object checklist and the layer
                // tree.
                InitSecondarySpace();

            }
            else
            {
                // Every other node except site objects gets the narrow layout: width 340, no right
                // panel, lower panel shown. The value column becomes 340 - 125 = 215. Site objects
                // keep the current width.
                if (tr_current.Parent != tr_site)
                {
                    Width = 340;
                    sp1.Panel2Collapsed = true;
                    sp2.Panel2Collapsed = false;
                    lvlong.Columns[1].Width = Width - 125;
                }
            }


            // The road/railway root has no details, so the lower panel that was just opened is
            // collapsed again.
            if (tr_current == tr_assi)
            {
                sp2.Panel2Collapsed = true;
            }
            else if (tr_current.Level == 3 && tr_current.Parent.Parent == tr_longitudinal)
            {
                // A facility node (level 3 under the longitudinal group) lists its alignment name,
                // start and end chainage, and the number of objects assigned to the alignment.
                sp2.Panel2.Controls.Add(lvlong);
                CDFacility fac = (CDFacility)tr_current.Tag;
                lvlong.Items.Add(diz.TrMsg("Nome tracciato")).SubItems.Add(fac.NomeTrac);
                lvlong.Items.Add(diz.TrMsg("Prog. iniziale [m]")).SubItems.Add(fac.ProgI.ToString("N3", ci));
                lvlong.Items.Add(diz.TrMsg("Prog. finale [m]")).SubItems.Add(fac.ProgF.ToString("N3", ci));
                // Counts objects by internal alignment name, whatever their space.
                lvlong.Items.Add(diz.TrMsg("N° oggetti 3D")).SubItems.Add(GetAligmentObjectsCount(fac.NomeInternoTrac).ToString());
            }
            else if (tr_current.Level == 4)
            {
                // A longitudinal space node lists six rows in fixed order. The row order matters:
                // Lvlong_ItemMouseHover and Lvlong_ItemActivate rely on "Interferenza" being row
                // 5.
                sp2.Panel2.Controls.Add(lvlong);
                CDFacility fac = (CDFacility)tr_current.Parent.Tag;
                CDLongitudinalSpace ls = (CDLongitudinalSpace)tr_current.Tag;
                lvlong.Items.Add(diz.TrMsg("Nome spazio")).SubItems.Add(ls.Name);
                lvlong.Items.Add(diz.TrMsg("Tipo spazio")).SubItems.Add(ls.Spacetype);
                lvlong.Items.Add(diz.TrMsg("Prog. iniziale [m]")).SubItems.Add(ls.ProgI.ToString("N3", ci));
                lvlong.Items.Add(diz.TrMsg("Prog. finale [m]")).SubItems.Add(ls.ProgF.ToString("N3", ci));
                ListViewItem cc_obM = lvlong.Items.Add(diz.TrMsg("N° oggetti 3D"));
                // Counts objects whose space name and alignment both match, so equal space names
                // on different alignments are counted separately.
                int objCount = GetLongitudinalSpaceObjectsCount(ls, fac.NomeInternoTrac);
                cc_obM.SubItems.Add(objCount.ToString());

                ListViewItem cc_int = lvlong.Items.Add(diz.TrMsg("Interferenza"));
                // The clickable "..." cell gets its own colours; turning off
                // UseItemStyleForSubItems keeps them from being overridden by the row style.
                cc_int.SubItems.Add("...", Color.Blue, Color.LightGray, lvlong.Font);
                cc_int.UseItemStyleForSubItems = false;
            }
            else if (tr_current == tr_longitudinal || tr_current.Parent == tr_longitudinal)
            {
                // Group nodes show the fixed help text in the chosen language.
                rtb.Text = lingua == "ITA" ? infoLong : infoLong_E;
                sp2.Panel2.Controls.Add(rtb);
            }
            else if (tr_current == tr_lateral || tr_current == tr_vertical || tr_current.Parent == tr_lateral || tr_current.Parent == tr_vertical)
            {
                rtb.Text = lingua == "ITA" ? infoLatVert : infoLatVert_E;
                sp2.Panel2.Controls.Add(rtb);
            }
            else if (tr_current == tr_bridge || tr_current == tr_marine)
            {
                rtb.Text = lingua == "ITA" ? infoOtherSpaces : infoOtherSpaces_E;
                sp2.Panel2.Controls.Add(rtb);
            }
            else if (tr_current == tr_site)
            {
                rtb.Text = lingua == "ITA" ? infoSite : infoSite_E;
                sp2.Panel2.Controls.Add(rtb);
            }
            else if (tr_current.Parent == tr_bridge)
            {
                // A bridge facility node shows its type (the node Tag) when one is set, then the
                // number of objects decomposed into that bridge.
                if (tr_current.Tag!=null)
                {
                    // rtb was emptied at the start of this handler, so appending starts from a
                    // blank text.
                    rtb.Text += diz.TrMsg("Tipo ponte = ") + (tr_current.Tag as string) + "\n\n"; 
                }
                // An empty part type counts every object of the bridge, whatever its part.
                rtb.Text += diz.TrMsg("N° Oggetti 3D = ") + GetOtherSpaceObjectsCount(CDOtherSpace.BRIDGE, tr_current.Text, "");
                sp2.Panel2.Controls.Add(rtb);
            }
            else if (tr_current.Parent == tr_marine)
            {
                if (tr_current.Tag != null)
                {
                    rtb.Text += diz.TrMsg("Tipo Infr. marittima = ") + (tr_current.Tag as string) + "\n\n";
                }
                rtb.Text += diz.TrMsg("N° Oggetti 3D = ") + GetOtherSpaceObjectsCount(CDOtherSpace.MARINEFACILITY, tr_current.Text, "");
                sp2.Panel2.Controls.Add(rtb);
            }
            else if (tr_current.Level == 2 && tr_current.Parent.Parent == tr_bridge)
            {
                // For a bridge part in Italian, the description comes from CDSpaceDescriptor and
                // the documentation menu is attached. In English only the part name is shown and
                // no menu is attached.
                if (lingua == "ITA")
                {
                    rtb.ContextMenuStrip = cmsRtb;
                    string rtbText = "";
                    string imagePath = "";
                    CDSpaceDescriptor.GetTypeDescription(FacilityType.Unknow, "", tr_current.Text, ref rtbText, ref imagePath);
                    rtb.Text = rtbText + "\n\n" + diz.TrMsg("Tasto destro mouse per specifiche tecniche") + "\n\n";
                }
                else
                {
                    rtb.Text += tr_current.Text + "\n\nRight mouse click for specifications\n\n";
                }

                rtb.Text += diz.TrMsg("N° Oggetti 3D = ") + GetOtherSpaceObjectsCount(CDOtherSpace.BRIDGE, tr_current.Parent.Text, tr_current.Text);
                sp2.Panel2.Controls.Add(rtb);
            }
            else if (tr_current.Level == 2 && tr_current.Parent.Parent == tr_marine)
            {
                // Marine parts get the description and documentation menu in both languages.
                rtb.ContextMenuStrip = cmsRtb;
                string rtbText = "";
                string imagePath = "";
                CDSpaceDescriptor.GetTypeDescription(FacilityType.Marine, "", tr_current.Text, ref rtbText, ref imagePath);
                rtb.Text = rtbText + "\n\n" + diz.TrMsg("Tasto destro mouse per specifiche tecniche") + "\n\n";

                // Counts objects whose decomposition mentions the marine facility and this part.
                rtb.Text += diz.TrMsg("N° Oggetti 3D = ") + GetOtherSpaceObjectsCount(CDOtherSpace.MARINEFACILITY, tr_current.Parent.Text, tr_current.Text);
                sp2.Panel2.Controls.Add(rtb);
            }
            else if (tr_current.Parent == tr_site)
            {
                // Site objects show no details. In multi-select mode each selection toggles
                // membership: selecting A, then B, then A again leaves A transparent and out of
                // the list while B stays yellow.
                sp2.Panel2Collapsed = true;
                if (tsmi_site_multiselect.Checked)
                {
                    if (!SiteSelectedNodes.Contains(tr_current))
                    {
                        tr_current.BackColor = Color.Yellow;
                        SiteSelectedNodes.Add(tr_current);
                    }
                    else
                    {
                        tr_current.BackColor = Color.Transparent;
                        SiteSelectedNodes.Remove(tr_current);
                    }
                }
            }

        }

        /// <summary>
        /// Chooses the context menu before the click is handled further. The choice depends on
        /// tr_current; depth, parent or exact node picks cms_trac, cms_site or cms_other, and shows
        /// only the items that make sense for that node.
        /// </summary>
        private void TvTrac_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts with no menu, so nodes matched by no branch below show none.
            tvTrac.ContextMenuStrip = null;

            // Any mouse press in the tree removes the marker left by a previous "locate
            // longitudinal space".
            if (tempZoomId != null && tempZoomId.IsValid())
            {
                CADFactory.GetGeneralUtils().LockCurDoc(true);
                CADFactory.GetEntityUtils().EraseEntity(tempZoomId);
                CADFactory.GetGeneralUtils().LockCurDoc(false);
                CADFactory.GetGeneralUtils().UpdateDisplay();
                tempZoomId = null;
            }

            if (e.Button == MouseButtons.Right)
            {
                // cms_trac is shared by several node kinds, so the visibility of every item is set
                // again on each right click.
                tss_trac.Visible = true;
                // On the longitudinal group, only "remove objects from longitudinal spaces" is
                // offered, and the separator is hidden.
                if (tr_current == tr_longitudinal)
                {
                    tvTrac.ContextMenuStrip = cms_trac;
                    tsmi_addObjs3D.Visible = false;
                    tsmi_removeObj3D.Visible = true;
                    tsmi_JoinObj3D.Visible = false;
                    tsmi_rename.Visible = false;
                    tsmi_zoom3Dobjs.Visible = false;
                    tsmi_zoom_longSpace.Visible = false;
                    tsmi_OnOff.Visible = false;
                    tsmi_pqset.Visible = false;

                    tss_trac.Visible = false;
                }
                else if (tr_current.Level == 4)
                {
                    // A longitudinal space offers the full menu. The locate item is retitled and
                    // given the double-click hint that TvTrac_NodeMouseDbClick implements.
                    tvTrac.ContextMenuStrip = cms_trac;
                    tsmi_addObjs3D.Visible = true;
                    tsmi_removeObj3D.Visible = false;
                    tsmi_JoinObj3D.Visible = true;
                    tsmi_rename.Visible = true;
                    tsmi_zoom3Dobjs.Visible = true;
                    tsmi_zoom_longSpace.Visible = true;
                    tsmi_zoom_longSpace.Text = diz.TrMsg("Individua spazio longitudinale");
                    tsmi_zoom_longSpace.ShortcutKeyDisplayString = "Left DB Click";
                    tsmi_OnOff.Visible = true;
                    // The icon shows the current state read from the node colour: grey means off.
                    tsmi_OnOff.Image = (tr_current.ForeColor == colorOff) ? RES.GetImage("CDBIMUTIL.Icons.off.png") : RES.GetImage("CDBIMUTIL.Icons.on.png");
                    tsmi_pqset.Visible = true;

                }

                else if (tr_current == tr_assi || tr_current == tr_lateral || tr_current == tr_vertical || tr_current == tr_site)
                {
                    // Roots and groups without actions keep the null menu set above.
                    return;
                }

                else if (tr_current.Parent == tr_site)
                {
                    // Site objects get zoom, multi-select and select-all.
                    tvTrac.ContextMenuStrip = cms_site;
                }

                else if (tr_current == tr_bridge || tr_current?.Parent == tr_bridge || tr_current?.Parent?.Parent == tr_bridge)
                {
                    // Bridge root, bridge facility and bridge part each get a different subset of
                    // cms_other, with the captions rewritten for the level.
                    tvTrac.ContextMenuStrip = cms_other;
                    if (tr_current == tr_bridge)
                    {
                        tsmi_other_add.Text = diz.TrMsg("Aggiungi ponte");
                        tsmi_other_add.Visible = true;
                        tsmi_other_rinomina.Visible = false;
                        tsmi_other_elimina.Visible = false;
                        tsmi_other_zoom.Visible = false;
                        tsmi_other_pqset.Visible = false;
                    }
                    else if (tr_current.Parent == tr_bridge)
                    {
                        tsmi_other_add.Visible = false;
                        tsmi_other_rinomina.Text = diz.TrMsg("Edita ponte");
                        tsmi_other_rinomina.Visible = true;
                        tsmi_other_elimina.Text = diz.TrMsg("Elimina ponte");
                        tsmi_other_elimina.Visible = true;
                        tsmi_other_zoom.Visible = true;
                        tsmi_other_pqset.Visible = true;
                    }
                    else if (tr_current.Parent.Parent == tr_bridge)
                    {
                        tsmi_other_add.Text = diz.TrMsg("Aggiungi Oggetti 3D a questo sapzio");
                        tsmi_other_add.Visible = true;
                        tsmi_other_rinomina.Visible = false;
                        tsmi_other_elimina.Text = diz.TrMsg("Rimuovi Oggetti 3D da questo spazio");
                        tsmi_other_elimina.Visible = true;
                        tsmi_other_zoom.Visible = true;
                        tsmi_other_pqset.Visible = true;
                    }
                }
                else if (tr_current == tr_marine || tr_current?.Parent == tr_marine || tr_current?.Parent?.Parent == tr_marine)
                {
                    // Same scheme as bridges, for the marine root, facilities and parts.
                    tvTrac.ContextMenuStrip = cms_other;
                    if (tr_current == tr_marine)
                    {
                        tsmi_other_add.Text = diz.TrMsg("Aggiungi Infr. marittima");
                        tsmi_other_add.Visible = true;
                        tsmi_other_rinomina.Visible = false;
                        tsmi_other_elimina.Visible = false;
                        tsmi_other_zoom.Visible = false;
                        tsmi_other_pqset.Visible = false;
                    }
                    else if (tr_current.Parent == tr_marine)
                    {
                        tsmi_other_add.Visible = false;
                        tsmi_other_rinomina.Text = diz.TrMsg("Modifica Infr. marittima");
                        tsmi_other_rinomina.Visible = true;
                        tsmi_other_elimina.Text = diz.TrMsg("Elimina Infr. marittima");
                        tsmi_other_elimina.Visible = true;
                        tsmi_other_zoom.Visible = true;
                        tsmi_other_pqset.Visible = true;
                    }
                    else if (tr_current.Parent.Parent == tr_marine)
                    {
                        tsmi_other_add.Text = diz.TrMsg("Aggiungi Oggetti 3D a questo spazio");
                        tsmi_other_add.Visible = true;
                        tsmi_other_rinomina.Visible = false;
                        tsmi_other_elimina.Text = diz.TrMsg("Rimuovi Oggetti 3D da questo spazio");
                        tsmi_other_elimina.Visible = true;
                        tsmi_other_zoom.Visible = true;
                        tsmi_other_pqset.Visible = true;
                    }
                }
                else if (tr_current.Parent==tr_road_long || tr_current.Parent == tr_rail_long)
                {
                    // A facility node can only be located, toggled in visibility or given property
                    // sets; the locate item loses its shortcut hint because double-click does
                    // nothing on this level.
                    tvTrac.ContextMenuStrip = cms_trac;
                    tsmi_addObjs3D.Visible = false;
                    tsmi_removeObj3D.Visible = false;
                    tsmi_JoinObj3D.Visible = false;
                    tsmi_rename.Visible = false;
                    tsmi_zoom3Dobjs.Visible = false;
                    tsmi_zoom_longSpace.Visible = true;
                    tsmi_zoom_longSpace.Text = diz.TrMsg("Individua tracciato") ;
                    tsmi_zoom_longSpace.ShortcutKeyDisplayString = "";
                    tsmi_OnOff.Visible = true;
                    tsmi_OnOff.Image = (tr_current.ForeColor == colorOff) ? RES.GetImage("CDBIMUTIL.Icons.off.png") : RES.GetImage("CDBIMUTIL.Icons.on.png");
                    tsmi_pqset.Visible = true;
                }
            }
        }

        /// <summary>
        /// Ctrl+click on the STRADE or FERROVIE group collapses each facility below it; Shift+click
        /// fully expands them. The test is for exactly one modifier, so Ctrl+Shift does neither.
        /// </summary>
        private void TvTrac_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Parent==tr_longitudinal && Control.ModifierKeys == Keys.Control)
            {
                foreach (TreeNode n in e.Node.Nodes)
                {
                    n.Collapse(false);
                }
            }
            else if (e.Node.Parent == tr_longitudinal && Control.ModifierKeys == Keys.Shift)
            {
                foreach (TreeNode n in e.Node.Nodes)
                {
                    n.ExpandAll();
                }
            }
        }

        /// <summary>
        /// Double-click shortcuts that reuse the menu handlers, passing the menu item as sender so
        /// Tsmi_Zoom_Click knows which zoom to do.
        /// </summary>
        private void TvTrac_NodeMouseDbClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Level == 4)
            {
                if (e.Button == MouseButtons.Left && ModifierKeys == Keys.None)
                {
                    // A plain left double-click on a longitudinal space draws its marker.
                    Tsmi_Zoom_Click(tsmi_zoom_longSpace, new EventArgs());
                }
                else if (e.Button == MouseButtons.Left && ModifierKeys == Keys.Control)
                {
                    // Ctrl with a left double-click zooms onto the objects of the space instead.
                    Tsmi_Zoom_Click(tsmi_zoom3Dobjs, new EventArgs());
                }
            }
            else if (e.Node.Parent == tr_site && e.Button == MouseButtons.Left)
            {
                Tsmi_site_zoom_clik(tsmi_site_zoom, new EventArgs());
            }
        }

        /// <summary>
        /// Ctrl+P opens the property sets for the selected node, the same as the menu item.
        /// </summary>
        private void TvTrac_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.P)
            {
                Perform_Pqset();
            }

        }

        /// <summary>
        /// Lets the user pick objects in the drawing and assigns them to this longitudinal space of
        /// this alignment. Only meaningful on a level 4 node, where the parent's Tag is the
        /// facility.
        /// </summary>
        private void Tsmi_AddObjs3D_Click(object sender, EventArgs e)
        {
            CDFacility fac = (CDFacility)tr_current.Parent.Tag;
            CDLongitudinalSpace ls = (CDLongitudinalSpace)tr_current.Tag;

            if (fac == null || ls == null)
            {
                return;
            }

            // The CAD main window is enabled, activated and focused so the user can select objects
            // there while this dialog is open.
            CadUtility._EnableMainWindow(true);
            CadUtility._SetActiveMainWindow();
            CadUtility._SetFocusMainWindow();
            CADFactory.GetGeneralUtils().LockCurDoc(true);
            // The picked objects receive the alignment's internal name and the space name; objs is
            // passed by reference and updated.
            CadUtility.DefineObjects3DLongitudinalSpace(diz.TrMsg("\nSelezionare gli oggetti 3D...\n"), fac.NomeInternoTrac, ls.Name, ref objs);
            CADFactory.GetGeneralUtils().LockCurDoc(false);
            // Moving the selection away forces AfterSelect to run again, with fresh counts, when
            // the user returns to the space.
            tvTrac.SelectedNode = tr_longitudinal;

            // Objects just assigned must leave the site list, which is rebuilt from objs.
            LoadSiteElements();
        }

        /// <summary>
        /// Lets the user pick objects and clears their longitudinal assignment.
        /// </summary>
        private void Tsmi_RemoveObjs3D_Click(object sender, EventArgs e)
        {
            CadUtility._EnableMainWindow(true);
            CadUtility._SetActiveMainWindow();
            CadUtility._SetFocusMainWindow();
            CADFactory.GetGeneralUtils().LockCurDoc(true);
            // Empty alignment and space names are what LoadSiteElements treats as unassigned, so
            // the picked objects appear under the site node afterwards.
            CadUtility.DefineObjects3DLongitudinalSpace(diz.TrMsg("\nSelezionare gli oggetti 3D...\n"), "", "", ref objs);
            CADFactory.GetGeneralUtils().LockCurDoc(false);
            LoadSiteElements();
        }

        /// <summary>
        /// Gathers onto this alignment every object that carries this space's name but belongs to a
        /// different alignment.
        /// </summary>
        private void Tsmi_JoinObj3DByLsName_Click(object sender, EventArgs e)
        {
            if (tr_current.Level != 4)
            {
                return;
            }

            if (MessageBox.Show(diz.TrMsg("Procedere allo spostamento?"), "CIVIL Design", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            string name = tr_current.Text;
            // The node text is the space name (see GetLongitudinalTreeName), so it can be compared
            // with Obj3D.LongitudinalSpace.
            string nomeinterno = (tr_current.Parent.Tag as CDFacility).NomeInternoTrac;

            // Example: space "LS_1" on alignment A, with objects tagged "LS_1" on alignment B.
            // Those objects are selected and moved to A.
            List<Obj3D> obj3dToJoin = objs.Objs3D.Where(t => t.LongitudinalSpace == name && t.NomeInteroTrac != nomeinterno).ToList();

            // Entity data is written inside one document lock for the whole batch.
            CADFactory.GetGeneralUtils().LockCurDoc(true);

            foreach (var item in obj3dToJoin)
            {
                item.LongitudinalSpace = name;
                item.NomeInteroTrac = nomeinterno;
                CadUtility.SetEntityObject3DData(item, item.EntId);
            }

            CADFactory.GetGeneralUtils().LockCurDoc(false);

            // Selecting the facility refreshes the details, with its new object count.
            tvTrac.SelectedNode = tr_current.Parent;
        }

        /// <summary>
        /// Renames a longitudinal space in three places: the facility's space list, the tree node,
        /// and every object of that alignment carrying the old name. The property-set entry is then
        /// updated to the new name.
        /// </summary>
        private void Tsmi_RanameLongitudinalSpace_Click(object sender, EventArgs e)
        {
            string oldSpaceName = "";
            FormAsk f = new FormAsk(diz.TrMsg("Rinomina spazio"), diz.TrMsg("Nuovo nome"));
            CDLongitudinalSpace ls = (CDLongitudinalSpace)tr_current.Tag;
            if (ls!=null)
            {
                oldSpaceName = ls.Name;
                f.setAskText(ls.Name);
                if (f.ShowDialog()==DialogResult.OK)
                {
                    string oldName = ls.Name;
                    string newName = f.getAskText();
                    // Keeping the same name does nothing.
                    if (newName!=ls.Name)
                    {
                        // Names must be unique among the spaces of the same alignment. A clash
                        // with a sibling stops with a message before anything is changed.
                        foreach (TreeNode n in tr_current.Parent.Nodes)
                        {
                            if (n != tr_current)
                            {
                                if (((CDLongitudinalSpace)n.Tag).Name == newName)
                                {
                                    MessageBox.Show(diz.TrMsg("Nome già esistente!"), "CIVIL Design");
                                    return;
                                }
                            }
                        }

                        CDFacility fa = (CDFacility)tr_current.Parent.Tag;
                        // Every space in the facility list with the old name is renamed, not only
                        // the one tagged on the node.
                        fa.LongitudinalSpaces.ForEach(t => { if (t.Name == oldName) t.Name = newName; });
                        tr_current.Text = newName;

                        // Finds the alignment by its internal name, renames its objects in memory,
                        // and lets CadUtility update the alignment and the entities.
                        foreach (ITracciato trac in tracciati)
                        {
                            DatoMgd ds = new DatoMgd();
                            ((ICDObjectMgd)trac).getDato(22403, ds);
                            if (ds.stringa == fa.NomeInternoTrac)
                            {
                                List<Obj3D> obj3dToChange = objs.Objs3D.Where(t => t.LongitudinalSpace == oldName && t.NomeInteroTrac == ds.stringa).ToList();
                                obj3dToChange.ForEach(t => t.LongitudinalSpace = newName);
                                CadUtility.ChangeLongitudinalSpaceName(trac, obj3dToChange, newName, oldName);
                                break;
                            }
                        }

                        // tr_current still points to the renamed node, so Perform_Pqset gets the
                        // new space name as spaceName and the old one as oldSpaceName.
                        Perform_Pqset(oldSpaceName);
                    }
                }
            }
        }


        /// <summary>
        /// Toggles visibility; the node colour is the only record of the current state.
        /// </summary>
        private void Tsmi_OnOff_Click(object sender, EventArgs e)
        {
            if (tr_current.ForeColor == colorOff)
            {
                SpaceObj3DVisibility(true);
            }
            else
            {
                SpaceObj3DVisibility(false);
            }
        }

        /// <summary>
        /// On a facility node, shows or hides all objects of its alignment and recolours the node
        /// and its spaces. On a space node, it acts only on objects of that alignment and space
        /// name.
        /// </summary>
        private void SpaceObj3DVisibility(bool on)
        {
            if (tr_current.Parent == tr_road_long || tr_current.Parent == tr_rail_long)
            {
                var cdf = (CDFacility)tr_current.Tag;
                CadUtility.SetVisibility(objs.Objs3D.Where(t => t.NomeInteroTrac == cdf.NomeInternoTrac).ToList(), on);
                tr_current.ForeColor = on ? Color.Black : colorOff;
                foreach (TreeNode n in tr_current.Nodes)
                {
                    // Visible spaces are red and hidden ones grey, matching the colours InitTree
                    // gives and FormSpaces_Closing restores.
                    n.ForeColor = on ? Color.Red : colorOff;
                }
            }
            else
            {
                // Any other node reaching here is a level 4 space, whose parent holds the
                // facility.
                var cdf = (CDFacility)tr_current.Parent.Tag ;
                CadUtility.SetVisibility(objs.Objs3D.Where(t => t.NomeInteroTrac == cdf.NomeInternoTrac && t.LongitudinalSpace == tr_current.Text).ToList(), on);
                tr_current.ForeColor = on ? Color.Red : colorOff;
            }
        }

        /// <summary>
        /// Zooms in the drawing on the objects of a space, or places the range marker for a space
        /// or a whole alignment. The sender tells which zoom was asked for.
        /// </summary>
        private void Tsmi_Zoom_Click(object sender, EventArgs e)
        {
            // For a space node, the alignment is found by internal name (datum 22403), then the
            // zoom acts on that alignment only.
            if (tr_current.Level == 4)
            {
                CDFacility cdf = (CDFacility)tr_current.Parent.Tag;
                CDLongitudinalSpace ls = (CDLongitudinalSpace)tr_current.Tag;
                if (cdf != null && ls != null)
                {
                    foreach (ITracciato trac in tracciati)
                    {
                        DatoMgd ds = new DatoMgd();
                        ((ICDObjectMgd)trac).getDato(22403, ds);
                        if (ds.stringa == cdf.NomeInternoTrac)
                        {
                            if (sender == tsmi_zoom3Dobjs)
                            {
                                // Objects matching both space name and alignment are zoomed as a
                                // box; an empty space only shows a message.
                                List<Obj3D> obj3dToZoom = objs.Objs3D.Where(t => t.LongitudinalSpace == ls.Name && t.NomeInteroTrac == cdf.NomeInternoTrac).ToList();
                                if (obj3dToZoom.Count > 0)
                                {
                                    CadUtility.Zoom3DObjectsBox(obj3dToZoom, "_c", true);
                                }
                                else
                                {
                                    MessageBox.Show(diz.TrMsg("Lo spazio non contiene oggetti!"), "CIVIL Desing");
                                }
                            }
                            else if (sender == tsmi_zoom_longSpace)
                            {
                                // The marker spans the space chainages ProgI to ProgF. Its id is
                                // kept so it can be erased later.
                                tempZoomId = CadUtility.ZoomLongitudinalSpace(trac, ls.ProgI, ls.ProgF);
                            }

                            break;
                        }
                    }
                }
            }
            else if (tr_current.Parent == tr_road_long || tr_current.Parent == tr_rail_long)
            {
                // For a facility node, the marker spans the alignment's own range, read from the
                // alignment as data 22153 and 22154.
                CDFacility cdf = (CDFacility)tr_current.Tag;
                if (cdf != null)
                {
                    foreach (ITracciato t in tracciati)
                    {
                        DatoMgd ds = new DatoMgd();
                        ((ICDObjectMgd)t).getDato(22403, ds);
                        if (ds.stringa == cdf.NomeInternoTrac)
                        {
                            if (sender == tsmi_zoom_longSpace)
                            {
                                DatoMgd pi = new DatoMgd();
                                ((ICDObjectMgd)t).getDato(22153, pi);
                                double pii = pi.reale;

                                pi = new DatoMgd();
                                ((ICDObjectMgd)t).getDato(22154, pi);
                                double pff = pi.reale;

                                tempZoomId = CadUtility.ZoomLongitudinalSpace(t, pii, pff);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Menu entry for property sets; everything is done in Perform_Pqset.
        /// </summary>
        private void Tsmi_Pqset_Click(object sender, EventArgs e)
        {
            Perform_Pqset();
        }

        /// <summary>
        /// Maps the selected node to a facility-type code and names, then asks PQ_Manager to open,
        /// rename or delete the property-set space. Nodes outside the listed kinds return without
        /// action.
        /// </summary>
        private void Perform_Pqset(string oldSpaceName = null, bool deletePQsetSpace = false)
        {
            int facType = -1;
            string treeName = "";
            string nomeInterno = "";
            string spaceName = "";

            // Each node kind gets its own code: alignments (1000 road, 1002 railway), their spaces
            // (1001, 1003), bridges (1004) and parts (1005), marine facilities (1006) and parts
            // (1007). Example: space "LS_1" under road "A1" gives 1001, treeName "A1", spaceName
            // "LS_1".
            if (tr_current.Parent == tr_road_long)
            {
                facType = 1000;
                nomeInterno = (tr_current.Tag as CDFacility).NomeInternoTrac;
                treeName = tr_current.Text;
            }
            else if(tr_current.Parent == tr_rail_long)
            {
                facType = 1002;
                nomeInterno = (tr_current.Tag as CDFacility).NomeInternoTrac;
                treeName = tr_current.Text;
            }
            else if (tr_current.Level == 4)
            {
                // The grandparent tells road from railway. A level 4 node elsewhere keeps -1.
                if (tr_current.Parent.Parent == tr_road_long)
                {
                    facType = 1001;
                }
                else if (tr_current.Parent.Parent == tr_rail_long)
                {
                    facType = 1003;
                }
                nomeInterno = (tr_current.Parent.Tag as CDFacility).NomeInternoTrac;
                treeName = tr_current.Parent.Text;
                spaceName = tr_current.Text;
            }
            else if (tr_current.Parent == tr_bridge)
            {
                // Bridge and marine nodes have no alignment, so nomeInterno stays empty.
                facType = 1004;
                treeName = tr_current.Text;
            }
            else if (tr_current.Parent == tr_marine)
            {
                facType = 1006;
                treeName = tr_current.Text;
            }
            else if (tr_current.Level == 2 && tr_current.Parent.Parent == tr_bridge)
            {
                facType = 1005;
                treeName = tr_current.Parent.Text;
                spaceName = tr_current.Text;
            }
            else if (tr_current.Level == 2 && tr_current.Parent.Parent == tr_marine)
            {
                facType = 1007;
                treeName = tr_current.Parent.Text;
                spaceName = tr_current.Text;
            }

            else
            {
                return;
            }

            PQ_Manager man = new PQ_Manager();
            // Without arguments, the property-set editor opens for this space, using the scenario
            // folder under the program path.
            if (oldSpaceName == null && deletePQsetSpace==false)
            {
                man.RunForSpace(CADFactory.GetGeneralUtils().GetCDPath() + Program.GetScenarioFolder(), facType, treeName, spaceName, nomeInterno);
            }
            else if (oldSpaceName != null && deletePQsetSpace == false)
            {
                // Rename mode: the entry stored under oldSpaceName is moved to the current names.
                man.EditForSpaceChange(facType, oldSpaceName, treeName, spaceName, nomeInterno);
            }
            else if(deletePQsetSpace==true)
            {
                // Delete mode wins over rename when both arguments are given.
                man.RemovePQsetSpace(facType, treeName, spaceName, nomeInterno);
            }
        }

        /// <summary>
        /// Builds the whole tvTrac tree from the constructor's data and fills Facilities. It also
        /// removes property-set entries for longitudinal spaces that no longer exist.
        /// </summary>
        private void InitTree()
        {
            tvTrac.HideSelection = false;
            tvTrac.AllowDrop = true;


            // The root caption reflects whether railways are handled at all.
            if (isFull)
            {
                tr_assi = tvTrac.Nodes.Add("assi", diz.TrMsg("STRADE e FERROVIE"), -1, -1);
            }
            else
            {
                tr_assi = tvTrac.Nodes.Add("assi", diz.TrMsg("STRADE"), -1, -1);
            }
            tr_assi.NodeFont = new Font(Font.FontFamily, 10, FontStyle.Bold);

            // The longitudinal group holds the road and railway groups. The railway group is
            // created only when isFull is true, and every later use of it is guarded by isFull or
            // a null check.
            tr_longitudinal = tr_assi.Nodes.Add("longitudinal", diz.TrMsg("LONGITUDINALE"), -1, -1);
            tr_road_long = tr_longitudinal.Nodes.Add("roads", diz.TrMsg("STRADE"), -1, -1);
            tr_road_long.ForeColor = Color.Blue;

            if (isFull)
            {
                tr_rail_long = tr_longitudinal.Nodes.Add("railways", diz.TrMsg("FERROVIE"), -1, -1);
                tr_rail_long.ForeColor = Color.Blue;
            }

            tr_lateral = tr_assi.Nodes.Add("lateral", diz.TrMsg("LATERALE"), -1, -1);
            
            tr_vertical = tr_assi.Nodes.Add("vertical", diz.TrMsg("VERTICALE"), -1, -1);
            
            // Bridge, marine and site roots sit beside the road/railway root, at level 0.
            tr_bridge = tvTrac.Nodes.Add("bridge", diz.TrMsg("PONTI"), -1, -1);
            tr_bridge.NodeFont = new Font(Font.FontFamily, 10, FontStyle.Bold);
            
            tr_marine = tvTrac.Nodes.Add("marine", diz.TrMsg("INFR. MARITTIME"), -1, -1);
            tr_marine.NodeFont = new Font(Font.FontFamily, 10, FontStyle.Bold);
            
            tr_site = tvTrac.Nodes.Add("site", diz.TrMsg("SITO"), -1, -1);
            tr_site.NodeFont = new Font(Font.FontFamily, 10, FontStyle.Bold);

            // Cleared first so that Facilities matches tracciati exactly, in the same order.
            Facilities.Clear();
            foreach (ITracciato trac in tracciati)
            {
                TreeNode nodeTr;
                // Every alignment gives a facility, even one that gets no node.
                CDFacility cdf = CdSpacesManager.GetFacilityFromAlignment(trac);
                Facilities.Add(cdf);
                if (cdf.LongitudinalSpaces.Count!=0)
                {
                    nodeTr = null;
                    // TipoTrac 2 goes under roads; any other value goes under railways, and only
                    // in full mode.
                    if (cdf.TipoTrac==2)
                    {
                        nodeTr = tr_road_long.Nodes.Add(cdf.NomeTrac, cdf.NomeTrac, -1, -1);
                    }
                    else if(isFull)
                    {
                        nodeTr = tr_rail_long.Nodes.Add(cdf.NomeTrac, cdf.NomeTrac, -1, -1);
                    }

                    // Alignments that get no node are skipped here but stay in Facilities.
                    if (nodeTr == null)
                    {
                        continue;
                    }

                    nodeTr.Tag = cdf;
                    // Node key and Tag come from the space. The text from GetLongitudinalTreeName
                    // is the space name, which other handlers compare with object data.
                    cdf.LongitudinalSpaces.ForEach(t => {
                        TreeNode node = nodeTr.Nodes.Add(t.Name, GetLongitudinalTreeName(t), -1, -1);
                        node.Tag = t;
                        node.ForeColor = Color.Red;
                    });
                }
            }

            // Preselects the first road facility, or else the first railway one. tr_current is
            // assigned directly because AfterSelect is not attached yet.
            if (tr_road_long.Nodes.Count > 0)
            {
                tvTrac.SelectedNode = tr_road_long.Nodes[0];
                tr_current = tvTrac.SelectedNode;
            }
            else if (isFull && tr_rail_long.Nodes.Count > 0)
            {
                tvTrac.SelectedNode = tr_rail_long.Nodes[0];
                tr_current = tvTrac.SelectedNode;
            }

            // Lateral and vertical groups get fixed STRADE and FERROVIE children.
            tr_road_lat = tr_lateral.Nodes.Add("lateral_road", diz.TrMsg("STRADE"), -1, -1);
            tr_road_lat.ForeColor = Color.Blue;

            if (isFull)
            {
                tr_rail_lat = tr_lateral.Nodes.Add("lateral_rail", diz.TrMsg("FERROVIE"), -1, -1);
                tr_rail_lat.ForeColor = Color.Blue;
            }

            tr_road_vert = tr_vertical.Nodes.Add("vert_road", diz.TrMsg("STRADE"), -1, -1);
            tr_road_vert.ForeColor = Color.Blue;

            if (isFull)
            {
                tr_rail_vert = tr_vertical.Nodes.Add("vert_rail", diz.TrMsg("FERROVIE"), -1, -1);
                tr_rail_vert.ForeColor = Color.Blue;
            }

            // Each space-type name becomes a node tagged with its CDSecondaryElement from cdss,
            // looked up by that name in the matching dictionary.
            CDLateralSpaces.GetRoadSpaceTypes().ForEach(t => tr_road_lat.Nodes.Add(t).Tag = cdss.Laterals.RoadSpaces[t]);
            if (isFull)
            {
                CDLateralSpaces.GetRailSpaceTypes().ForEach(t => tr_rail_lat.Nodes.Add(t).Tag = cdss.Laterals.RailSpaces[t]);
            }

            CDVerticalSpaces.GetRoadSpaceTypes().ForEach(t=>tr_road_vert.Nodes.Add(t).Tag = cdss.Verticals.RoadSpaces[t]);
            if (isFull)
            {
                CDVerticalSpaces.GetRailSpaceTypes().ForEach(t => tr_rail_vert.Nodes.Add(t).Tag = cdss.Verticals.RailSpaces[t]);
            }

            // Bridge and marine facilities are rebuilt from object data only, so a facility with
            // no objects left is not shown the next time the tree is built.
            var otherSpaces = GetOtherSpaces();
            foreach (var s in otherSpaces)
            {
                if (s.Space==CDOtherSpace.BRIDGE)
                {
                    // The facility node is tagged with its type string, and each part node with
                    // the usage type at the same index.
                    var st = tr_bridge.Nodes.Add(s.SpaceName);
                    st.Tag = s.SpaceType;
                    List<string> partTypes = s.GetPartTypes();
                    for (int i = 0; i < partTypes.Count; i++)
                    {
                        st.Nodes.Add(partTypes[i]).Tag = s.GetUsageType(i);
                    }
                }
                else if (s.Space == CDOtherSpace.MARINEFACILITY)
                {
                    var st = tr_marine.Nodes.Add(s.SpaceName);
                    st.Tag = s.SpaceType;
                    List<string> partTypes = s.GetPartTypes();
                    for (int i = 0; i < partTypes.Count; i++)
                    {
                        st.Nodes.Add(partTypes[i]).Tag = s.GetUsageType(i);
                    }
                }
            }

            // The site list can be filled only after the site root exists.
            LoadSiteElements();

            //PQsetSpaces
            var man = new PQ_Manager();
            // Collects the property-set key of every longitudinal space of every facility,
            // including those without tree nodes. Keys not in the list are then removed.
            List<string> pqsetNames = new List<string>();
            foreach (var f in Facilities)
            {
                // Road facilities (TipoTrac 2) use code 1001 and all others 1003, as Perform_Pqset
                // does for space nodes.
                int fType = f.TipoTrac == 2 ? 1001 : 1003;
                foreach (var ls in f.LongitudinalSpaces)
                {
                    string spacename = man.GetPQsetSpaceKey(fType, f.NomeTrac, ls.Name, f.NomeInternoTrac);
                    pqsetNames.Add(spacename);
                }
            }
            man.RemoveUnusedPQsetSpaceEnts(pqsetNames);

            // The longitudinal branch is fully expanded; the other groups open one level only.
            tr_longitudinal.ExpandAll();
            tr_lateral.Expand();
            tr_vertical.Expand();
            tr_bridge.Expand();
            tr_marine.Expand();
        }

        /// <summary>
        /// Adds one space named "LS_1" that covers the facility's whole chainage range. Its type
        /// depends on the alignment: a road (TipoTrac 2) gets ROADSEGMENT and any other gets
        /// PLAINTRACKSUPERSTRUCTURE.
        /// </summary>
        private void CreateDefaultFacility(ref CDFacility cdf)
        {
            CDLongitudinalSpace ls = new CDLongitudinalSpace();
            ls.Name = "LS_1";
            ls.ProgI = cdf.ProgI;
            ls.ProgF = cdf.ProgF;
            if (cdf.TipoTrac==2)
            {
                ls.Spacetype = "ROADSEGMENT";
            }
            else
            {
                ls.Spacetype = "PLAINTRACKSUPERSTRUCTURE";
            }
            cdf.LongitudinalSpaces.Add(ls);
        }

        /// <summary>
        /// Tree text for a longitudinal space; it equals the space name, which the rename, join and
        /// on/off handlers rely on.
        /// </summary>
        private string GetLongitudinalTreeName(CDLongitudinalSpace ls)
        {
            string name = "";
            name = ls.Name ;
            return name;
        }

        /// <summary>
        /// Number of objects assigned to an alignment, whatever their space.
        /// </summary>
        private int GetAligmentObjectsCount(string nomeInterno)
        {
            return objs.Objs3D.Where(t => t.NomeInteroTrac == nomeInterno).Count();
        }

        /// <summary>
        /// Number of objects in one space of one alignment; both keys must match.
        /// </summary>
        private int GetLongitudinalSpaceObjectsCount(CDLongitudinalSpace ls, string nomeInternoTrac)
        {
            return objs.Objs3D.Where(t => t.LongitudinalSpace == ls.Name && t.NomeInteroTrac == nomeInternoTrac).Count();
        }

        /// <summary>
        /// Starts a move drag only when the selected node is a longitudinal space or a site object;
        /// other nodes cannot be dragged.
        /// </summary>
        private void TvTrac_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (tr_current.Level==4 && tr_current.Tag is CDLongitudinalSpace)
                {
                    DoDragDrop(e.Item, DragDropEffects.Move);
                }
                else if (tr_current.Parent == tr_site)
                {
                    DoDragDrop(e.Item, DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// Accepts whatever the source allows; the real checks happen on drop.
        /// </summary>
        private void TvTrac_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.AllowedEffect;
        }

        /// <summary>
        /// Handles four kinds of drop: space onto space, space onto the site root, site objects
        /// onto a space, and site objects onto a bridge or marine part. Each asks for confirmation
        /// and writes every changed object to its entity under one document lock.
        /// </summary>
        private void TvTrac_DragDrop(object sender, DragEventArgs e)
        {
            var locationMouse = tvTrac.PointToClient(new Point(e.X, e.Y));
            TreeNode nodeDestination = tvTrac.GetNodeAt(locationMouse);
            // Valid targets are level 4 spaces, level 2 nodes (checked further below) and the site
            // root. Dropping on a facility node, for example, is refused.
            if (nodeDestination == null || (nodeDestination.Level != 4 && nodeDestination.Level != 2 && nodeDestination != tr_site))
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            TreeNode nodeDragged = (TreeNode)e.Data.GetData(typeof(TreeNode));

            // Every object of the dragged space, by name and alignment, moves to the target space,
            // possibly on another alignment. Both tree nodes stay; only the objects change.
            if (nodeDragged.Level == 4 && nodeDestination.Level == 4)
            {
                CDFacility facDragged = (CDFacility)nodeDragged.Parent.Tag;
                CDFacility facDestination = (CDFacility)nodeDestination.Parent.Tag;
                CDLongitudinalSpace lsDestination = (CDLongitudinalSpace)nodeDestination.Tag;
                CDLongitudinalSpace lsDragged = (CDLongitudinalSpace)nodeDragged.Tag;

                if (MessageBox.Show(diz.TrMsg("Spostare gli oggetti in questo spazio?"), "CIVIL Design", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                List<Obj3D> objsToMove = objs.Objs3D.Where(t => t.LongitudinalSpace == lsDragged.Name  && t.NomeInteroTrac == facDragged.NomeInternoTrac).ToList();

                CADFactory.GetGeneralUtils().LockCurDoc(true);

                foreach (Obj3D o in objsToMove)
                {
                    o.NomeInteroTrac = facDestination.NomeInternoTrac;
                    o.LongitudinalSpace = lsDestination.Name;
                    CadUtility.SetEntityObject3DData(o, o.EntId);
                }

                CADFactory.GetGeneralUtils().LockCurDoc(false);

                // Selecting the target refreshes its details with the new count.
                tvTrac.SelectedNode = nodeDestination;
            }
            else if (nodeDestination == tr_site && nodeDragged.Parent.Level == 3)
            {
                // A space dropped on the site root releases all its objects. Both assignment
                // fields are cleared, the state LoadSiteElements lists.
                CDFacility facDragged = (CDFacility)nodeDragged.Parent.Tag;
                CDLongitudinalSpace lsDragged = (CDLongitudinalSpace)nodeDragged.Tag;

                if (MessageBox.Show(diz.TrMsg("Spostare gli oggetti fuori dallo spazio longitudinale?"), "CIVIL Design", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                List<Obj3D> objsToMove = objs.Objs3D.Where(t => t.LongitudinalSpace == lsDragged.Name && t.NomeInteroTrac == facDragged.NomeInternoTrac).ToList();

                CADFactory.GetGeneralUtils().LockCurDoc(true);

                foreach (Obj3D o in objsToMove)
                {
                    o.NomeInteroTrac = "";
                    o.LongitudinalSpace = "";
                    CadUtility.SetEntityObject3DData(o, o.EntId);
                }

                CADFactory.GetGeneralUtils().LockCurDoc(false);

                LoadSiteElements();
                tvTrac.SelectedNode = nodeDestination;
            }
            else if (nodeDragged.Parent == tr_site && nodeDestination.Level == 4)
            {
                // The dragged site object always moves. Any other multi-selected objects move with
                // it, with the plural message when there is a selection.
                CDFacility facDestination = (CDFacility)nodeDestination.Parent.Tag;
                CDLongitudinalSpace lsDestination = (CDLongitudinalSpace)nodeDestination.Tag;

                string messaggeString = diz.TrMsg("Spostare l'oggetto in questo spazio?");
                if (SiteSelectedNodes.Count>0)
                {
                    messaggeString = diz.TrMsg("Spostare gli oggetti selezionati in questo spazio?");
                }

                if (MessageBox.Show(messaggeString, "CIVIL Design", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                Obj3D obj3d = (Obj3D)nodeDragged.Tag;
                obj3d.NomeInteroTrac = facDestination.NomeInternoTrac;
                obj3d.LongitudinalSpace = lsDestination.Name;
                CADFactory.GetGeneralUtils().LockCurDoc(true);
                CadUtility.SetEntityObject3DData(obj3d, obj3d.EntId);
                if (SiteSelectedNodes.Count>0)
                {
                    foreach (var n in SiteSelectedNodes)
                    {
                        // The dragged node is skipped here because it was already written above.
                        if (n!=nodeDragged)
                        {
                            var o = (Obj3D)n.Tag;
                            o.NomeInteroTrac = facDestination.NomeInternoTrac;
                            o.LongitudinalSpace = lsDestination.Name;
                            CadUtility.SetEntityObject3DData(o, o.EntId);
                            tr_site.Nodes.Remove(n);
                        }
                    }
                }
                // Moved nodes are removed one by one instead of rebuilding the site list.
                tr_site.Nodes.Remove(nodeDragged);
                CADFactory.GetGeneralUtils().LockCurDoc(false);

                // After the move, the selection, highlight and multi-select mode are all reset.
                SiteSelectedNodes.Clear();
                foreach (var item in tr_site.Nodes)
                {
                    ((TreeNode)item).BackColor = Color.Transparent;
                }
                tsmi_site_multiselect.Checked = false;
                tvTrac.SelectedNode = nodeDestination;
            }
            else if (nodeDragged.Parent == tr_site && nodeDestination.Level == 2)
            {
                // Level 2 also matches the road and railway groups and the lateral and vertical
                // type groups. Drops there are ignored silently.
                if (nodeDestination.Parent.Parent != tr_bridge && nodeDestination.Parent.Parent != tr_marine)
                {
                    return;
                }

                string messaggeString = diz.TrMsg("Spostare l'oggetto in questo spazio?");
                if (SiteSelectedNodes.Count > 0)
                {
                    messaggeString = diz.TrMsg("Spostare gli oggetti selezionati in questo spazio?");
                }

                if (MessageBox.Show(messaggeString, "CIVIL Design", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                // The target is described by kind, facility name and type (the grandparent's Tag),
                // part name and usage type (the node's Tag); a missing Tag becomes an empty
                // string. Its string form is what GetOtherSpaces parses back when the tree is
                // rebuilt.
                var cdosDest = new CDOtherSpace(nodeDestination.Parent.Parent == tr_bridge ? CDOtherSpace.BRIDGE : CDOtherSpace.MARINEFACILITY, nodeDestination.Parent.Text, nodeDestination.Parent.Tag!=null? nodeDestination.Parent.Tag.ToString():"", nodeDestination.Text, nodeDestination.Tag!=null ?nodeDestination.Tag.ToString() : "");

                Obj3D obj3d = (Obj3D)nodeDragged.Tag;
                // Only the decomposition string is set; the longitudinal fields of a site object
                // are already empty.
                obj3d.OtherSpaceDecomposition = cdosDest.GetStringDefinition();
                CADFactory.GetGeneralUtils().LockCurDoc(true);
                CadUtility.SetEntityObject3DData(obj3d, obj3d.EntId);
                if (SiteSelectedNodes.Count > 0)
                {
                    foreach (var n in SiteSelectedNodes)
                    {
                        if (n != nodeDragged)
                        {
                            var o = (Obj3D)n.Tag;
                            o.OtherSpaceDecomposition = cdosDest.GetStringDefinition();
                            CadUtility.SetEntityObject3DData(o, o.EntId);
                            tr_site.Nodes.Remove(n);
                        }
                    }
                }
                tr_site.Nodes.Remove(nodeDragged);
                CADFactory.GetGeneralUtils().LockCurDoc(false);

                SiteSelectedNodes.Clear();
                foreach (var item in tr_site.Nodes)
                {
                    ((TreeNode)item).BackColor = Color.Transparent;
                }
                tsmi_site_multiselect.Checked = false;
                tvTrac.SelectedNode = nodeDestination;

            }
        }

        /// <summary>
        /// Opens the documentation page for the part kind in the shell's default handler. Nodes
        /// other than bridge or marine parts do nothing.
        /// </summary>
        private void rtbInfo_Click(object sender, EventArgs e)
        {
            ProcessStartInfo info = new ProcessStartInfo();
            info.UseShellExecute = true;
            if (tr_current.Level == 2 && tr_current.Parent.Parent == tr_marine)
            {
                info.FileName = infoLinkMarinePart;
                Process.Start(info);
            }
            else if (tr_current.Level == 2 && tr_current.Parent.Parent == tr_bridge)
            {
                info.FileName = infoLinkBridgePart;
                Process.Start(info);
            }
        }

        /// <summary>
        /// Nodes that carry no object cannot stay checked in the object list.
        /// </summary>
        private void UC_tvObj_Click(object obj, TreeNode node)
        {
            if (obj==null)
            {
                node.Checked = false;
            }
        }

        private void UC_tvObj_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Fills the right-hand editor from the CDSecondaryElement on the selected lateral or
        /// vertical node: the titled group box, the checked objects and the layer tree.
        /// </summary>
        private void InitSecondarySpace()
        {
            // Nodes without an element, or with a Tag of another type, leave the editor as it was.
            if (tr_current.Tag == null)
            {
                return;
            }
            if (!(tr_current.Tag is CDSecondaryElement))
            {
                return;
            }

            if (tr_current.Parent.Parent==tr_lateral)
            {
                gbLatVert.Text = diz.TrMsg("Definizione oggetti 3d e layers dello spazio laterale"); 
            }
            else
            {
               gbLatVert.Text = diz.TrMsg("Definizione oggetti 3D e layers dello spazio verticale"); 
            }
            // The object checks and the layer list are reset before loading, so nothing stays from
            // the previous element.
            uc_obj.UncheckAll();
            
            rootLayers.Nodes.Clear();
            rootLayers.Checked = false;

            cdse_current = (CDSecondaryElement)tr_current.Tag;
            if (cdse_current != null)
            {
                uc_obj.SetCheckedObjects(cdse_current.ObjIds);

                // Candidate layers are listed unchecked. Element layers outside that list are
                // added already checked, so none of the element's layers is lost.
                bimLays.ForEach(t => rootLayers.Nodes.Add(t));
                foreach (string s in cdse_current.Layers)
                {
                    if (!bimLays.Contains(s))
                    {
                        rootLayers.Nodes.Add(s).Checked = true;
                    }
                }
                // Example: candidates BIM_A and BIM_B, element layers BIM_B and BIM_X. The tree
                // shows BIM_A unchecked and BIM_B and BIM_X checked.
                foreach (string s in cdse_current.Layers)
                {
                    foreach (TreeNode n in rootLayers.Nodes)
                    {
                        if (n.Text == s)
                        {
                            n.Checked = true;
                        }
                    }
                }
                rootLayers.Expand();
            }
        }

        /// <summary>
        /// Still sees the node being left as tr_current, because AfterSelect updates it only
        /// afterwards. Any object and layer edits are written back into that element before another
        /// node loads.
        /// </summary>
        private void TvTrac_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (tr_current != null && tr_current.Tag != null && tr_current.Tag is CDSecondaryElement)
            {
                cdse_current = (CDSecondaryElement)tr_current.Tag;
                // The object list is replaced as a whole with the ids currently checked in uc_obj.
                cdse_current.ObjIds = uc_obj.GetCheckedObjectsId();
                // Layers are rebuilt from the checked children of the root; the root itself is
                // never stored.
                cdse_current.Layers.Clear();
                foreach (TreeNode n in rootLayers.Nodes)
                {
                    if (n.Checked)
                    {
                        cdse_current.Layers.Add(n.Text);
                    }
                }
            }
        }

        /// <summary>
        /// The root only groups the layers, so its checkbox is always cleared when clicked.
        /// </summary>
        private void TvLay_TreeNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node==rootLayers)
            {
                e.Node.Checked = false;
            }
        }

        /// <summary>
        /// Adds a layer to the current element's layer tree, checked. It is stored on the next
        /// BeforeSelect.
        /// </summary>
        private void Tsmi_AddLayer_Click(object sender, EventArgs e)
        {
            FormAsk f = new FormAsk(diz.TrMsg("Aggiungi layer BIM_"), diz.TrMsg("Layer BIM_") );
            if (f.ShowDialog()==DialogResult.OK)
            {
                string text = f.getAskText();
                // The prefix is added when missing: "abc" becomes "BIM_abc" and "BIM_abc" stays
                // unchanged. The check is case-sensitive, so "bim_x" becomes "BIM_bim_x".
                if (!text.StartsWith("BIM_"))
                {
                    text = "BIM_" + text;
                }

                // An existing name, whether a candidate or an added layer, is rejected with a
                // message.
                bool isAlready = false;
                foreach (TreeNode n in rootLayers.Nodes)
                {
                    if (n.Text==text)
                    {
                        isAlready = true;
                    }
                }
                if (isAlready)
                {
                    MessageBox.Show(diz.TrMsg("Layer già esistente!"), "CIVIL Design");
                    return;
                }

                //non ci sono due layer uguali
                rootLayers.Nodes.Add(text).Checked = true;
            }
        }

        /// <summary>
        /// On the bridge or marine root, creates a new facility node with its part nodes. On a part
        /// node, lets the user pick objects to decompose into that part.
        /// </summary>
        private void Tsmi_other_add_click(object sender, EventArgs e)
        {
            string space = "";
            List<string> types = new List<string>();
            // The type list starts with an empty entry, so a facility can be created with no type.
            types.Add("");
            if (tr_current == tr_bridge)
            {
                space = diz.TrMsg("ponte");
                types.AddRange(CDOtherSpace.BridgeTypes.ToList());
            }
            else if (tr_current == tr_marine)
            {
                space = diz.TrMsg("Infr. marittima");
                types.AddRange(CDOtherSpace.MarineFacilityTypes.ToList());
            }

            if (space!="")
            {
                FormAsk f = new FormAsk(diz.TrMsg("Aggiungi spazio ") + space, diz.TrMsg("Nome "), diz.TrMsg("Tipo"), types);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    string text = f.getAskText();
                    string type = f.getComboSelectedText();

                    // Names must be unique under the same root.
                    foreach (TreeNode n in tr_current.Nodes)
                    {
                        if (n.Text == text)
                        {
                            MessageBox.Show(diz.TrMsg("Nome già esistente!"), "CIVIL Design");
                            return;
                        }
                    }

                    // The chosen type goes in the Tag, and every part type of the kind becomes a
                    // child. The node exists only in the tree until objects are added.
                    TreeNode node = tr_current.Nodes.Add(text);
                    node.Tag = type;
                    List<string> partTypes = null;
                    if (tr_current == tr_bridge)
                    {
                        partTypes = CDOtherSpace.BridgePartTypes.ToList();
                    }
                    else if (tr_current == tr_marine)
                    {
                        partTypes = CDOtherSpace.MarinePartTypes.ToList();
                    }
                    partTypes.ForEach(t => { node.Nodes.Add(t); });

                    tr_current.Expand();
                    tvTrac.SelectedNode = node;
                }
            }
            else //add object 3D to other space
            {
                // Object branch: the kind comes from the grandparent, and the facility name and
                // type from the parent node.
                string tempSpace = "";
                if (tr_current.Level == 2 && tr_current.Parent.Parent == tr_bridge)
                {
                    tempSpace = CDOtherSpace.BRIDGE;
                }
                else if (tr_current.Level == 2 && tr_current.Parent.Parent == tr_marine)
                {
                    tempSpace = CDOtherSpace.MARINEFACILITY;
                }

                string tempSpaceName = tr_current.Parent.Text;
                string tempPartType = tr_current.Text;
                string tempSpaceType = tr_current.Parent.Tag != null ? tr_current.Parent.Tag.ToString() : "";
                string tempUsageType = tr_current.Tag != null ? tr_current.Tag.ToString() : "";


                // The usage type comes from the part node's Tag; a missing Tag gives an empty
                // string.
                var cdos = new CDOtherSpace(tempSpace, tempSpaceName, tempSpaceType, tempPartType, tempUsageType);

                CadUtility._EnableMainWindow(true);
                CadUtility._SetActiveMainWindow();
                CadUtility._SetFocusMainWindow();
                CADFactory.GetGeneralUtils().LockCurDoc(true);
                // The picked objects get this part's decomposition; false marks adding rather than
                // removing.
                CadUtility.DefineObjects3DOtherSpaces(diz.TrMsg("\nSelezionare gli oggetti 3D...\n"), cdos, ref objs, false);
                CADFactory.GetGeneralUtils().LockCurDoc(false);

                // Selecting the facility refreshes its count, and the added objects leave the site
                // list.
                tvTrac.SelectedNode = tr_current.Parent;
                LoadSiteElements();
            }
        }

        /// <summary>
        /// Changes the name and type of a bridge or marine facility node and rewrites the
        /// decomposition of every matching object. It then moves the facility's property-set entry
        /// to the new name.
        /// </summary>
        private void Tsmi_other_rinomina_click(object sender, EventArgs e)
        {
            TreeNode parent = tr_current.Parent;
            string spaceOld = "";
            FormAsk f = null;
            // Only facility nodes directly under the bridge or marine root are handled.
            if (parent == tr_bridge)
            {
                spaceOld = CDOtherSpace.BRIDGE;
                List<string> types = CDOtherSpace.BridgeTypes.ToList();
                f = new FormAsk(diz.TrMsg("Edita ponte"), diz.TrMsg("Nome"), diz.TrMsg("Tipo"), types);
            }
            else if (parent == tr_marine)
            {
                spaceOld = CDOtherSpace.MARINEFACILITY;
                List<string> types = CDOtherSpace.MarineFacilityTypes.ToList();
                f = new FormAsk(diz.TrMsg("Edita Infr. marittima"), diz.TrMsg("Nome"), diz.TrMsg("Tipo"), types);
            }
            else return;

            // The old name and type are kept to find the objects to rewrite and the property-set
            // entry to move.
            string nameOld = tr_current.Text;
            f.setAskText(tr_current.Text);
            string spaceType = tr_current.Tag != null ? tr_current.Tag.ToString() : "";
            string spaceTypeOld = spaceType;
            f.setComboSelectedText(spaceType);

            if (f.ShowDialog() == DialogResult.OK)
            {
                string name = f.getAskText();
                spaceType = f.getComboSelectedText();
                // Names must stay unique among the facilities under the same root; a clash stops
                // before anything changes.
                foreach (TreeNode n in parent.Nodes)
                {
                    if (n!=tr_current)
                    {
                        if (n.Text==name)
                        {
                            MessageBox.Show(diz.TrMsg("Nome già esistente!"), "CIVIL Design");
                            return;
                        }
                    }
                }
                tr_current.Text = name;
                tr_current.Tag = spaceType;


                CADFactory.GetGeneralUtils().LockCurDoc(true);
                // Objects whose decomposition refers to the old name and type are rewritten to the
                // new ones, under a document lock.
                CadUtility.ChangeOtherSpace(objs.Objs3D, spaceOld, name, spaceType, nameOld, spaceTypeOld);
                CADFactory.GetGeneralUtils().LockCurDoc(false);
                
                // Runs while tr_current still holds the new name, so the entry keyed by nameOld is
                // moved to it.
                Perform_Pqset(nameOld);
                tvTrac.SelectedNode = parent;
            }
        }

        /// <summary>
        /// Removes, after confirmation, a whole bridge or marine facility or only the objects of
        /// one of its parts.
        /// </summary>
        private void Tsmi_other_elimina_click(object sender, EventArgs e)
        {
            if (MessageBox.Show(diz.TrMsg("Si vuole procedere alla rimozione degli oggetti?"), "CIVIL Design", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                return;
            }

            // A facility node: its objects lose their decomposition, the node is removed and its
            // property-set entry is deleted.
            if (tr_current.Parent == tr_bridge || tr_current.Parent == tr_marine)
            {
                var space = CDOtherSpace.BRIDGE;
                if (tr_current.Parent == tr_marine)
                {
                    space = CDOtherSpace.MARINEFACILITY;
                }
                string spaceType = tr_current.Tag != null ? tr_current.Tag.ToString() : "";

                CADFactory.GetGeneralUtils().LockCurDoc(true);
                // true marks removal; the part and usage fields are empty because the whole
                // facility is meant.
                CadUtility.DefineObjects3DOtherSpaces("", new CDOtherSpace (space, tr_current.Text, spaceType, "", "" ), ref objs, true);
                CADFactory.GetGeneralUtils().LockCurDoc(false);

                // Any longitudinal space whose interference points to the deleted facility by name
                // has its interference type and reference cleared.
                foreach (CDFacility c in Facilities)
                {
                    c.LongitudinalSpaces.Where(t => t.SpaceInterfereRelating == tr_current.Text).ToList().ForEach(t => {
                        t.InterferenceType = "";
                        t.SpaceInterfereRelating = "";
                    });
                }

                // Must run before the node is removed, because Perform_Pqset reads
                // tr_current.Parent to find the facility-type code.
                Perform_Pqset(null, deletePQsetSpace: true);
                tr_current.Parent.Nodes.Remove(tr_current);
            }
            else if (tr_current.Level == 2)
            {
                // A part node: only that part's objects are released and shown again in the site
                // list. The part node itself remains.
                if (tr_current.Parent.Parent == tr_bridge || tr_current.Parent.Parent == tr_marine)
                {
                    var space = CDOtherSpace.BRIDGE;
                    if (tr_current.Parent.Parent == tr_marine)
                    {
                        space = CDOtherSpace.MARINEFACILITY;
                    }

                    string spaceType = tr_current.Parent.Tag != null ? tr_current.Parent.Tag.ToString() : "";

                    CADFactory.GetGeneralUtils().LockCurDoc(true);
                    CadUtility.DefineObjects3DOtherSpaces("", new CDOtherSpace (space, tr_current.Parent.Text, spaceType, tr_current.Text, ""), ref objs, true);
                    CADFactory.GetGeneralUtils().LockCurDoc(false);
                    LoadSiteElements();
                }
            }

            tvTrac.SelectedNode = tr_current.Parent;
        }

        /// <summary>
        /// Zooms onto the objects of a bridge or marine facility (level 1) or of one of its parts
        /// (level 2), matching names by substring inside the decomposition string. No match shows a
        /// message.
        /// </summary>
        private void Tsmi_other_zoom_click(object sender, EventArgs e)
        {
            List<Obj3D> objsToZoom = null;
            if (tr_current.Level == 1)
            {
                objsToZoom = objs.Objs3D.Where(t => t.OtherSpaceDecomposition.Contains(tr_current.Text)).ToList();
            }
            else if (tr_current.Level == 2)
            {
                objsToZoom = objs.Objs3D.Where(t => t.OtherSpaceDecomposition.Contains(tr_current.Parent.Text) && t.OtherSpaceDecomposition.Contains(tr_current.Text)).ToList();
            }
            
            if (objsToZoom!=null && objsToZoom.Count > 0)
            {
                CadUtility.Zoom3DObjectsBox(objsToZoom, "_c", true);
            }
            else
            {
                MessageBox.Show(diz.TrMsg("Lo spazio non contiene oggetti!"), "CIVIL Desing");
            }
        }

        /// <summary>
        /// Counts objects for the detail text by substring matching on the decomposition string. It
        /// checks the space kind and facility name, plus the part when one is given, and returns 0
        /// when the kind or facility name is empty.
        /// </summary>
        private int GetOtherSpaceObjectsCount(string space, string spaceName, string partType)
        {
            List<Obj3D> objsToCount = null;
            if (space=="" || spaceName=="")
            {
                return 0;
            }
            if (spaceName!="" && partType=="")
            {
                objsToCount = objs.Objs3D.Where(t => t.OtherSpaceDecomposition.Contains(space) && t.OtherSpaceDecomposition.Contains(spaceName)).ToList();
            }
            
            else if(spaceName != "" && partType != "")
            {
                objsToCount = objs.Objs3D.Where(t => t.OtherSpaceDecomposition.Contains(space) && t.OtherSpaceDecomposition.Contains(spaceName) && t.OtherSpaceDecomposition.Contains(partType)).ToList();
            }

            return objsToCount.Count;
        }

        /// <summary>
        /// Turns the distinct decomposition strings found on objects into one CDOtherSpace per kind
        /// and facility name. Objects with no decomposition are skipped.
        /// </summary>
        private List<CDOtherSpace> GetOtherSpaces()
        {
            List<CDOtherSpace> cdos = new List<CDOtherSpace>();
            foreach (var o in objs.Objs3D.ToLookup(t => t.OtherSpaceDecomposition))
            {
                if (o.Key=="")
                {
                    continue;
                }
                else
                {
                    CDOtherSpace cdo = new CDOtherSpace(o.Key);
                    // Example: strings for bridge "B1" part X and bridge "B1" part Y give a single
                    // B1 entry, the first one met.
                    if (cdos.FirstOrDefault(t => t.Space == cdo.Space && t.SpaceName == cdo.SpaceName) == null)
                    {
                        cdos.Add(cdo);
                    }
                }
            }

            return cdos;
        }

        /// <summary>
        /// Rebuilds the site list: objects with neither a longitudinal space nor a decomposition.
        /// Each node shows the object's type name and carries the Obj3D in its Tag.
        /// </summary>
        private void LoadSiteElements()
        {
            tr_site.Nodes.Clear();
            objs.Objs3D.Where(t => t.LongitudinalSpace == "" && t.OtherSpaceDecomposition =="").ToList().ForEach(t =>
            {
                tr_site.Nodes.Add(CdObjectsManager.GetObjectName(t.ObjType)).Tag = t;
            });
        }

        /// <summary>
        /// Zooms the drawing onto the selected site object, then selects its entity under a
        /// document lock so it is highlighted.
        /// </summary>
        private void Tsmi_site_zoom_clik(object sender, EventArgs e)
        {
            Obj3D ob = (Obj3D)tr_current.Tag ;
            if (ob!=null)
            {
                CadUtility.Zoom3DObjectsBox(new List<Obj3D> { ob }, "_w", false);

                CADFactory.GetGeneralUtils().LockCurDoc(true);
                ob.EntId.Select();
                CADFactory.GetGeneralUtils().LockCurDoc(false);
            }
        }


        /// <summary>
        /// Turning multi-select off drops the selection and removes the yellow highlight; turning
        /// it on changes nothing.
        /// </summary>
        private void Tsmi_site_multiselect_checked(object sender, EventArgs e)
        {
            if (!tsmi_site_multiselect.Checked)
            {
                SiteSelectedNodes.Clear();
                foreach (var item in tr_site.Nodes)
                {
                    ((TreeNode)item).BackColor = Color.Transparent;
                }
            }
        }

        /// <summary>
        /// Switches multi-select on and puts every site object in the selection. The selection is
        /// cleared first so no node is added twice.
        /// </summary>
        private void Tsmi_site_SelectAll_Click(object sender, EventArgs e)
        {
            tsmi_site_multiselect.Checked = true;
            SiteSelectedNodes.Clear();
            foreach (TreeNode n in tr_site.Nodes)
            {
                n.BackColor = Color.Yellow;
                SiteSelectedNodes.Add(n);
            }
        }

        /// <summary>
        /// Closes with OK, so changes are saved first; FormSpaces_FormClosed then restarts the
        /// command because Reload is set.
        /// </summary>
        private void reload_click(object sender, EventArgs e)
        {
            Reload = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Closes without saving: FormSpaces_Closing skips the OK branch but still removes the
        /// marker, shows all objects and releases the alignments.
        /// </summary>
        public void ForceClose()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void b_help_click(object sender, EventArgs e)
        {
            // The topic argument is quoted because it contains the program path followed by
            // "|cdbimspaces".
            string topic = "\"" + CADFactory.GetGeneralUtils().GetCDPath() + "|cdbimspaces\"";
            try
            {
                // Launch errors, such as a missing help program, are swallowed so the dialog keeps
                // working.
                Process.Start(CADFactory.GetGeneralUtils().GetCDPath() + "cdhelp.exe", topic);
            }
            catch { }
        }

        /// <summary>
        /// Disposes the designer container that owns the context menus, then the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout. sp_main puts the tree area above a fixed strip holding ReLoad
        /// and Close. sp1 splits the tree-and-details column (at least 275 pixels) from the
        /// lateral/vertical editor, which AfterSelect collapses for most nodes. sp2 stacks tvTrac
        /// over the details list, and spLatVert puts the layer tree on the right of uc_obj.
        /// Captions are Italian source keys that TraduciStringhe translates afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            sp_main = new SplitContainer();
            sp1 = new SplitContainer();
            sp2 = new SplitContainer();
            tvTrac = new TreeView();
            lvlong = new ListViewEx();
            gbLatVert = new GroupBox();
            spLatVert = new SplitContainer();
            tvLay = new TreeView();
            cms_lay = new ContextMenuStrip(components);
            tsmi_AddLayer = new ToolStripMenuItem();
            b_Reload = new Button();
            b_close = new Button();
            cms_trac = new ContextMenuStrip(components);
            tsmi_addObjs3D = new ToolStripMenuItem();
            tsmi_removeObj3D = new ToolStripMenuItem();
            tsmi_JoinObj3D = new ToolStripMenuItem();
            tsmi_rename = new ToolStripMenuItem();
            tsmi_zoom3Dobjs = new ToolStripMenuItem();
            tsmi_zoom_longSpace = new ToolStripMenuItem();
            tsmi_pqset = new ToolStripMenuItem();
            tss_trac = new ToolStripSeparator();
            tsmi_OnOff = new ToolStripMenuItem();
            cms_other = new ContextMenuStrip(components);
            tsmi_other_add = new ToolStripMenuItem();
            tsmi_other_rinomina = new ToolStripMenuItem();
            tsmi_other_elimina = new ToolStripMenuItem();
            tsmi_other_zoom = new ToolStripMenuItem();
            tsmi_other_pqset = new ToolStripMenuItem();
            cms_site = new ContextMenuStrip(components);
            tsmi_site_zoom = new ToolStripMenuItem();
            tsmi_site_multiselect = new ToolStripMenuItem();
            tsmi_site_selectAll = new ToolStripMenuItem();
            ((ISupportInitialize)sp_main).BeginInit();
            sp_main.Panel1.SuspendLayout();
            sp_main.Panel2.SuspendLayout();
            sp_main.SuspendLayout();
            ((ISupportInitialize)sp1).BeginInit();
            sp1.Panel1.SuspendLayout();
            sp1.Panel2.SuspendLayout();
            sp1.SuspendLayout();
            ((ISupportInitialize)sp2).BeginInit();
            sp2.Panel1.SuspendLayout();
            sp2.Panel2.SuspendLayout();
            sp2.SuspendLayout();
            gbLatVert.SuspendLayout();
            ((ISupportInitialize)spLatVert).BeginInit();
            spLatVert.Panel2.SuspendLayout();
            spLatVert.SuspendLayout();
            cms_lay.SuspendLayout();
            cms_trac.SuspendLayout();
            cms_other.SuspendLayout();
            cms_site.SuspendLayout();
            SuspendLayout();
            // 
            // sp_main
            // 
            sp_main.Dock = DockStyle.Fill;
            sp_main.FixedPanel = FixedPanel.Panel2;
            sp_main.IsSplitterFixed = true;
            sp_main.Location = new Point(0, 0);
            sp_main.Margin = new Padding(2);
            sp_main.Name = "sp_main";
            sp_main.Orientation = Orientation.Horizontal;
            sp_main.Panel1.Controls.Add(sp1);
            sp_main.Panel2.Controls.Add(b_Reload);
            sp_main.Panel2.Controls.Add(b_close);
            sp_main.Size = new Size(720, 418);
            sp_main.SplitterDistance = 376;
            sp_main.SplitterWidth = 3;
            sp_main.TabIndex = 0;
            // 
            // sp1
            // 
            sp1.Dock = DockStyle.Fill;
            sp1.FixedPanel = FixedPanel.Panel1;
            sp1.Location = new Point(0, 0);
            sp1.Margin = new Padding(2);
            sp1.Name = "sp1";
            sp1.Panel1.Controls.Add(sp2);
            sp1.Panel1MinSize = 275;
            sp1.Panel2.Controls.Add(gbLatVert);
            sp1.Panel2MinSize = 0;
            sp1.Size = new Size(720, 376);
            sp1.SplitterDistance = 300;
            sp1.SplitterWidth = 3;
            sp1.TabIndex = 0;
            // 
            // sp2
            // 
            sp2.Dock = DockStyle.Fill;
            sp2.FixedPanel = FixedPanel.Panel2;
            sp2.Location = new Point(0, 0);
            sp2.Margin = new Padding(2);
            sp2.Name = "sp2";
            sp2.Orientation = Orientation.Horizontal;
            sp2.Panel1.Controls.Add(tvTrac);
            sp2.Panel2.Controls.Add(lvlong);
            sp2.Size = new Size(300, 376);
            sp2.SplitterDistance = 256;
            sp2.SplitterWidth = 3;
            sp2.TabIndex = 1;
            // 
            // tvTrac
            // 
            tvTrac.Dock = DockStyle.Fill;
            tvTrac.Location = new Point(0, 0);
            tvTrac.Margin = new Padding(2);
            tvTrac.Name = "tvTrac";
            tvTrac.Size = new Size(300, 256);
            tvTrac.TabIndex = 0;
            // 
            // lvlong
            // 
            lvlong.Activation = ItemActivation.OneClick;
            lvlong.Dock = DockStyle.Fill;
            lvlong.GridLines = true;
            lvlong.HeaderStyle = ColumnHeaderStyle.None;
            lvlong.HideSelection = false;
            lvlong.Location = new Point(0, 0);
            lvlong.Margin = new Padding(2);
            lvlong.Name = "lvlong";
            lvlong.Size = new Size(300, 117);
            lvlong.TabIndex = 0;
            lvlong.UseCompatibleStateImageBehavior = false;
            lvlong.View = View.Details;
            // 
            // gbLatVert
            // 
            gbLatVert.Controls.Add(spLatVert);
            gbLatVert.Dock = DockStyle.Fill;
            gbLatVert.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            gbLatVert.Location = new Point(0, 0);
            gbLatVert.Margin = new Padding(2);
            gbLatVert.Name = "gbLatVert";
            gbLatVert.Padding = new Padding(2);
            gbLatVert.Size = new Size(417, 376);
            gbLatVert.TabIndex = 0;
            gbLatVert.TabStop = false;
            gbLatVert.Text = "title";
            // 
            // spLatVert
            // 
            spLatVert.Dock = DockStyle.Fill;
            spLatVert.Location = new Point(2, 15);
            spLatVert.Margin = new Padding(2);
            spLatVert.Name = "spLatVert";
            spLatVert.Panel2.Controls.Add(tvLay);
            spLatVert.Size = new Size(413, 359);
            spLatVert.SplitterDistance = 202;
            spLatVert.SplitterWidth = 3;
            spLatVert.TabIndex = 3;
            // 
            // tvLay
            // 
            tvLay.ContextMenuStrip = cms_lay;
            tvLay.Dock = DockStyle.Fill;
            tvLay.Location = new Point(0, 0);
            tvLay.Margin = new Padding(2);
            tvLay.Name = "tvLay";
            tvLay.Size = new Size(208, 359);
            tvLay.TabIndex = 0;
            // 
            // cms_lay
            // 
            cms_lay.ImageScalingSize = new Size(20, 20);
            cms_lay.Items.AddRange(new ToolStripItem[] { tsmi_AddLayer });
            cms_lay.Name = "cms_lay";
            cms_lay.ShowImageMargin = false;
            cms_lay.Size = new Size(156, 26);
            // 
            // tsmi_AddLayer
            // 
            tsmi_AddLayer.Name = "tsmi_AddLayer";
            tsmi_AddLayer.Size = new Size(155, 22);
            tsmi_AddLayer.Text = "Aggiungi layer BIM_";
            // 
            // b_Reload
            // 
            b_Reload.Location = new Point(9, 6);
            b_Reload.Margin = new Padding(2);
            b_Reload.Name = "b_Reload";
            b_Reload.Size = new Size(61, 25);
            b_Reload.TabIndex = 1;
            b_Reload.Text = "ReLoad";
            b_Reload.UseVisualStyleBackColor = true;
            // 
            // b_close
            // 
            b_close.DialogResult = DialogResult.OK;
            b_close.Location = new Point(74, 6);
            b_close.Margin = new Padding(2);
            b_close.Name = "b_close";
            b_close.Size = new Size(56, 25);
            b_close.TabIndex = 0;
            b_close.Text = "Chiudi";
            b_close.UseVisualStyleBackColor = true;
            // 
            // cms_trac
            // 
            cms_trac.ImageScalingSize = new Size(20, 20);
            cms_trac.Items.AddRange(new ToolStripItem[] { tsmi_addObjs3D, tsmi_removeObj3D, tsmi_JoinObj3D, tsmi_rename, tsmi_zoom3Dobjs, tsmi_zoom_longSpace, tsmi_pqset, tss_trac, tsmi_OnOff });
            cms_trac.Name = "contextMenuStrip1";
            cms_trac.Size = new Size(369, 218);
            // 
            // tsmi_addObjs3D
            // 
            tsmi_addObjs3D.Image = RES.GetImage("TALVIVIO.Icons.add.png");
            tsmi_addObjs3D.Name = "tsmi_addObjs3D";
            tsmi_addObjs3D.Size = new Size(368, 26);
            tsmi_addObjs3D.Text = "Aggiungi oggetti 3D a questo spazio longitudinale";
            // 
            // tsmi_removeObj3D
            // 
            tsmi_removeObj3D.Image = RES.GetImage("TALVIVIO.Icons.delete.png");
            tsmi_removeObj3D.Name = "tsmi_removeObj3D";
            tsmi_removeObj3D.Size = new Size(368, 26);
            tsmi_removeObj3D.Text = "Rimuovi oggetti 3D dagli spazi longitudinali";
            // 
            // tsmi_JoinObj3D
            // 
            tsmi_JoinObj3D.Image = RES.GetImage("TALVIVIO.Icons.join.png");
            tsmi_JoinObj3D.Name = "tsmi_JoinObj3D";
            tsmi_JoinObj3D.Size = new Size(368, 26);
            tsmi_JoinObj3D.Text = "Sposta qui gli oggetti 3D di altri spazi con questo nome";
            // 
            // tsmi_rename
            // 
            tsmi_rename.Image = RES.GetImage("TALVIVIO.Icons.rename.png");
            tsmi_rename.Name = "tsmi_rename";
            tsmi_rename.Size = new Size(368, 26);
            tsmi_rename.Text = "Rinomina spazio longitudinale";
            // 
            // tsmi_zoom3Dobjs
            // 
            tsmi_zoom3Dobjs.Image = RES.GetImage("TALVIVIO.Icons.find.png");
            tsmi_zoom3Dobjs.Name = "tsmi_zoom3Dobjs";
            tsmi_zoom3Dobjs.ShortcutKeyDisplayString = "Ctrl + Left DB Click";
            tsmi_zoom3Dobjs.Size = new Size(368, 26);
            tsmi_zoom3Dobjs.Text = "Individua oggetti 3D dello spazio";
            // 
            // tsmi_zoom_longSpace
            // 
            tsmi_zoom_longSpace.Image = RES.GetImage("TALVIVIO.Icons.findLS.png");
            tsmi_zoom_longSpace.Name = "tsmi_zoom_longSpace";
            tsmi_zoom_longSpace.ShortcutKeyDisplayString = "Left DB Click";
            tsmi_zoom_longSpace.Size = new Size(368, 26);
            tsmi_zoom_longSpace.Text = "Individua spazio longitudinale";
            // 
            // tsmi_pqset
            // 
            tsmi_pqset.Image = RES.GetImage("TALVIVIO.Icons.cdbimpqset.png");
            tsmi_pqset.Name = "tsmi_pqset";
            tsmi_pqset.ShortcutKeys = Keys.Control | Keys.P;
            tsmi_pqset.Size = new Size(368, 26);
            tsmi_pqset.Text = "Proprietà e Quantità";
            // 
            // tss_trac
            // 
            tss_trac.Name = "tss_trac";
            tss_trac.Size = new Size(365, 6);
            // 
            // tsmi_OnOff
            // 
            tsmi_OnOff.Image = RES.GetImage("TALVIVIO.Icons.on.png");
            tsmi_OnOff.Name = "tsmi_OnOff";
            tsmi_OnOff.Size = new Size(368, 26);
            tsmi_OnOff.Text = "Visibilità Oggetti 3D";
            // 
            // cms_other
            // 
            cms_other.ImageScalingSize = new Size(20, 20);
            cms_other.Items.AddRange(new ToolStripItem[] { tsmi_other_add, tsmi_other_rinomina, tsmi_other_elimina, tsmi_other_zoom, tsmi_other_pqset });
            cms_other.Name = "cms_other";
            cms_other.Size = new Size(234, 134);
            // 
            // tsmi_other_add
            // 
            tsmi_other_add.Image = RES.GetImage("TALVIVIO.Icons.add.png");
            tsmi_other_add.Name = "tsmi_other_add";
            tsmi_other_add.Size = new Size(233, 26);
            tsmi_other_add.Text = "Aggiungi";
            // 
            // tsmi_other_rinomina
            // 
            tsmi_other_rinomina.Image = RES.GetImage("TALVIVIO.Icons.cddef3dobj.png");
            tsmi_other_rinomina.Name = "tsmi_other_rinomina";
            tsmi_other_rinomina.Size = new Size(233, 26);
            tsmi_other_rinomina.Text = "Rinomina spazio";
            // 
            // tsmi_other_elimina
            // 
            tsmi_other_elimina.Image = RES.GetImage("TALVIVIO.Icons.delete.png");
            tsmi_other_elimina.Name = "tsmi_other_elimina";
            tsmi_other_elimina.Size = new Size(233, 26);
            tsmi_other_elimina.Text = "Elimina";
            // 
            // tsmi_other_zoom
            // 
            tsmi_other_zoom.Image = RES.GetImage("TALVIVIO.Icons.find.png");
            tsmi_other_zoom.Name = "tsmi_other_zoom";
            tsmi_other_zoom.Size = new Size(233, 26);
            tsmi_other_zoom.Text = "Individua oggetti dello spazio";
            // 
            // tsmi_other_pqset
            // 
            tsmi_other_pqset.Image = RES.GetImage("TALVIVIO.Icons.cdbimpqset.png");
            tsmi_other_pqset.Name = "tsmi_other_pqset";
            tsmi_other_pqset.ShortcutKeys = Keys.Control | Keys.P;
            tsmi_other_pqset.Size = new Size(233, 26);
            tsmi_other_pqset.Text = "Proprietà e Quantità";
            // 
            // cms_site
            // 
            cms_site.ImageScalingSize = new Size(20, 20);
            cms_site.Items.AddRange(new ToolStripItem[] { tsmi_site_zoom, tsmi_site_multiselect, tsmi_site_selectAll });
            cms_site.Name = "cms_site";
            cms_site.Size = new Size(264, 82);
            // 
            // tsmi_site_zoom
            // 
            tsmi_site_zoom.Image = RES.GetImage("TALVIVIO.Icons.find.png");
            tsmi_site_zoom.Name = "tsmi_site_zoom";
            tsmi_site_zoom.ShortcutKeyDisplayString = "Left DB Click";
            tsmi_site_zoom.Size = new Size(263, 26);
            tsmi_site_zoom.Text = "Individua oggetto 3D";
            // 
            // tsmi_site_multiselect
            // 
            tsmi_site_multiselect.CheckOnClick = true;
            tsmi_site_multiselect.Name = "tsmi_site_multiselect";
            tsmi_site_multiselect.Size = new Size(263, 26);
            tsmi_site_multiselect.Text = "Selezione multipla";
            // 
            // tsmi_site_selectAll
            // 
            tsmi_site_selectAll.Name = "tsmi_site_selectAll";
            tsmi_site_selectAll.Size = new Size(263, 26);
            tsmi_site_selectAll.Text = "Seleziona tutti";
            // 
            // FormSpaces
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(720, 418);
            Controls.Add(sp_main);
            Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            HelpButton = true;
            Margin = new Padding(2);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(258, 455);
            Name = "FormSpaces";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Gestione spaziale";
            sp_main.Panel1.ResumeLayout(false);
            sp_main.Panel2.ResumeLayout(false);
            ((ISupportInitialize)sp_main).EndInit();
            sp_main.ResumeLayout(false);
            sp1.Panel1.ResumeLayout(false);
            sp1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)sp1).EndInit();
            sp1.ResumeLayout(false);
            sp2.Panel1.ResumeLayout(false);
            sp2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)sp2).EndInit();
            sp2.ResumeLayout(false);
            gbLatVert.ResumeLayout(false);
            spLatVert.Panel2.ResumeLayout(false);
            ((ISupportInitialize)spLatVert).EndInit();
            spLatVert.ResumeLayout(false);
            cms_lay.ResumeLayout(false);
            cms_trac.ResumeLayout(false);
            cms_other.ResumeLayout(false);
            cms_site.ResumeLayout(false);
            ResumeLayout(false);
        }

    }
}
