/*
 * A window lists the aggregations (assemblies or pavements) held by a CdAggregationManager in a
 * tree, shows details of the selected one, and lets the user create, edit and delete aggregations
 * and attach or detach 3D objects in the CAD drawing. An aggregation does not store its members:
 * getObj3DAggregated finds them by matching each Obj3D's AggregationName and AggregationType
 * against the aggregation's name and kind. Renaming or deleting an aggregation must therefore
 * rewrite those fields on its objects. The tree has one root with a child per aggregation, whose
 * Tag holds the CdAggregation, and most handlers act on curNode, the last selected node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;
using Quatania.CDBIM_Objects;
using Quatania.CADInterfaceMgd;
using Quatania.CADFactoryMgd;

namespace TALVIVIO
{
	/// <summary>
	/// Shown over the CAD session; o3d.Objs3D is the in-memory object list that every membership
	/// query and visibility change reads.
	/// </summary>
	public class FormAggregations : System.Windows.Forms.Form
	{
		private IDizionarioMgd diz;
		private ImageList il = new ImageList();
		/// <summary>
		/// Holds the AggregationType enum names; these double as tree node keys and as the
		/// ddb_agg.Text value that tells b_AddClick which kind to create.
		/// </summary>
		private string ASSEMBLY = "";
		private string PAVEMENT = "";

		private CdAggregationManager cdam;
		/// <summary>
		/// Set to the active document's full file name on Load and emptied on closing, so GetCurDoc
		/// returns "" while the form is not open on a document.
		/// </summary>
		private string curDoc = "";

		public string GetCurDoc()
		{
			return curDoc;
		}

		private Objects3D o3d;
		#region TreeView Init

		private TreeNode root;
		private TreeNode curNode;
		/// <summary>
		/// Set to true only by the isolate command and never reset here; once set, every later
		/// ViewAllObjects call shows all objects again.
		/// </summary>
		bool unisolateOnExit;
		#endregion

		public FormAggregations(IDizionarioMgd _diz, CdAggregationManager _cdam, Objects3D _o3d)
		{
			this.InitializeComponent();
			diz = _diz;
			cdam = _cdam;
			o3d = _o3d;

			// The insertion order fixes the image indices used by the tree: 0 for the root, 1 for
			// assemblies, 2 for pavements.
			il.Images.Add(RES.GetImage("TALVIVIO.Icons.cdbimagg.png"));
			il.Images.Add(RES.GetImage("TALVIVIO.Icons.assembly.png"));
			il.Images.Add(RES.GetImage("TALVIVIO.Icons.pavement.png"));
			tv_agg.ImageList = il;

			ASSEMBLY = Enum.GetName(typeof(BIM_OBJ.AggregationType), BIM_OBJ.AggregationType.COMP_AGGREGATE);
			PAVEMENT = Enum.GetName(typeof(BIM_OBJ.AggregationType), BIM_OBJ.AggregationType.COMP_PAVEMENT);
			// The form starts in assembly mode; ddb_agg.Text is the only record of the current
			// mode.
			ddb_agg.Text = ASSEMBLY;
			InitTree(ASSEMBLY);

			// The designer texts are Italian keys, passed through the dictionary to get the
			// displayed language.
			Text = diz.TrMsg(Text);
			toolStripLabel1.Text = diz.TrMsg(toolStripLabel1.Text);
			b_add.Text = diz.TrMsg(b_add.Text);
			b_edit.Text = diz.TrMsg(b_edit.Text);
			b_delete.Text = diz.TrMsg(b_delete.Text);
			b_unisolate.Text = diz.TrMsg(b_unisolate.Text);
			tsmi_add.Text = diz.TrMsg(tsmi_add.Text);
			tsmi_isola.Text = diz.TrMsg(tsmi_isola.Text);
			tsmi_pq.Text = diz.TrMsg(tsmi_pq.Text);
			tsmi_remove.Text = diz.TrMsg(tsmi_remove.Text);
			tsmi_zoom.Text = diz.TrMsg(tsmi_zoom.Text);

			this.b_assembly.Click += new EventHandler(this.b_AssemblyClick);
			this.b_pavement.Click += new EventHandler(this.b_PavementClick);
			this.b_add.Click += new EventHandler(this.b_AddClick);
			this.b_edit.Click += new EventHandler(this.b_EditClick);
			this.b_delete.Click += new EventHandler(this.b_DeleteClick);
			this.tv_agg.AfterSelect += new TreeViewEventHandler(this.Tv_agg_AfterSelect);
			this.tv_agg.MouseDown += new MouseEventHandler(this.Tv_agg_MouseDown);
			this.tsmi_add.Click += new EventHandler(this.tsmi_addObj3D_Click);
			this.tsmi_remove.Click += new EventHandler(this.tsmi_remove_Click);
			this.tsmi_pq.Click += new EventHandler(this.tsmi_pq_Click);
			// Zoom and isolate share one handler, which tells them apart by sender.
			this.tsmi_zoom.Click += new EventHandler(tsmi_individua_Click);
			this.tsmi_isola.Click += new EventHandler(tsmi_individua_Click);
			this.b_unisolate.Click += new EventHandler(b_unisolate_Click);
			this.FormClosing += new FormClosingEventHandler(this.FormAggregations_FormClosing);
			this.Load += new EventHandler(FormAggregation_Load);
		}

		public void ForceClose()
        {
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}


		private void FormAggregation_Load(object sender, EventArgs e)
		{
			curDoc = CADFactory.GetGeneralUtils().GetCurDocFullFileName();
		}

		private void ViewAllObjects()
		{
			// Visibility is restored only if isolation happened, so closing the form without
			// isolating leaves the drawing untouched.
			if (unisolateOnExit)
			{
				CadUtility.SetVisibility(o3d.Objs3D, true);
			}
		}

		private void b_unisolate_Click(object sender, EventArgs e)
		{
			ViewAllObjects();
		}

		private void FormAggregations_FormClosing(object sender, FormClosingEventArgs e)
		{
			ViewAllObjects();
			curDoc = "";
		}


		private void Tv_agg_MouseDown(object sender, MouseEventArgs e)
		{
			this.tv_agg.ContextMenuStrip = null;
			// The menu is attached only for a right click while the selected aggregation node has
			// a CAD entity; otherwise it stays null and no menu appears. The menu acts on curNode,
			// the selected node, not the node under the pointer.
			if (e.Button == System.Windows.Forms.MouseButtons.Right && curNode != null && (curNode).Level == 1 && (curNode.Tag as CdAggregation).GetEntityID() != null)
			{
				this.tv_agg.ContextMenuStrip = this.tvnode_cms;
			}
		}

		/// <summary>
		/// Rebuilds the tree from scratch for the given kind, with children sorted by Name.
		/// </summary>
		private void InitTree(string context)
		{
			this.tv_agg.Nodes.Clear();
			if (context == ASSEMBLY)
			{
				root = tv_agg.Nodes.Add("root", diz.TrMsg("Elenco Assembly"), 0, 0);
				foreach(var a in cdam.AssemblyList.OrderBy(t => t.Name).ToList()) {
					TreeNode n = root.Nodes.Add(ASSEMBLY, a.Name, 1, 1);
					n.Tag = a;
					// Aggregations without a CAD entity are shown in italics; such nodes never get
					// the context menu.
					if (n.Tag != null && (n.Tag as CdAssembly).GetEntityID() == null)
					{
						n.NodeFont = new System.Drawing.Font(tv_agg.Font, FontStyle.Italic);
					}
				}
			}
			else
			{
				root = tv_agg.Nodes.Add("root", diz.TrMsg("Elenco Pavimentazioni"), 0, 0);
				foreach (var p in cdam.PavementList.OrderBy(t => t.Name).ToList()) {
					TreeNode n = root.Nodes.Add(PAVEMENT, p.Name, 2, 2);
					n.Tag = p;
					if (n.Tag != null && (n.Tag as CdPavement).GetEntityID() == null)
					{
						n.NodeFont = new System.Drawing.Font(tv_agg.Font, FontStyle.Italic);
					}
				}
			}
			root.Expand();
		}

		/// <summary>
		/// For the root the detail pane is just cleared. For an aggregation it shows name,
		/// description, type, member count and distinct member layers; e.g. three members on layers
		/// A, A and B give count 3 and the layers A and B.
		/// </summary>
		private void Tv_agg_AfterSelect(object sender, TreeViewEventArgs e)
		{
			curNode = tv_agg.SelectedNode;
			if (curNode == root) {
				rtb.Clear();
				return;
			}
			CdAggregation current = curNode.Tag as CdAggregation;
			var objsagg = getObj3DAggregated(current);
			var layers = objsagg.Select(t => t.Layer).Distinct().ToList();

			rtb.Clear();
			rtb.AppendText(diz.TrMsg("Nome: ") + current.Name + "\n");
			rtb.AppendText(diz.TrMsg("Descrizione: ") + current.Description + "\n");
			rtb.AppendText(diz.TrMsg("Tipo: ") + current.TypeEnum + "\n");
			rtb.AppendText(diz.TrMsg("Numero oggetti aggregati: ") + objsagg.Count.ToString() + "\n");
			rtb.AppendText(diz.TrMsg("Layers oggetti:") + "\n");
			foreach (var l in layers)
			{
				rtb.AppendText(l + "\n");
			}
		}

		private void b_AssemblyClick(object sender, EventArgs e)
		{
			ddb_agg.Text = ASSEMBLY;
			ddb_agg.Image = RES.GetImage("TALVIVIO.Icons.assembly.png");
			InitTree(ASSEMBLY);
		}
		private void b_PavementClick(object sender, EventArgs args)
		{
			ddb_agg.Text = PAVEMENT;
			ddb_agg.Image = RES.GetImage("TALVIVIO.Icons.pavement.png");
			InitTree(PAVEMENT);
		}


		/// <summary>
		/// A new aggregation is saved only if the dialog returns OK. Its node is appended at the
		/// end of the list rather than in sorted order, and keeps the default font.
		/// </summary>
		private void b_AddClick(object sender, EventArgs args)
		{
			if (ddb_agg.Text == ASSEMBLY)
			{
				CdAssembly cdcurAssembly = new CdAssembly();
				FormAddAggregation fm = new FormAddAggregation(diz, cdcurAssembly, cdam, false);
				if (fm.ShowDialog() == DialogResult.OK) {
					// Create assembly it self:
					cdam.SaveAggregation(cdcurAssembly);
					root.Nodes.Add(ASSEMBLY, cdcurAssembly.Name, 1, 1).Tag = cdcurAssembly;
					root.Expand();
				}
			}
			else
			{
				CdPavement cdcurPavement = new CdPavement();
				FormAddAggregation fm = new FormAddAggregation(diz, cdcurPavement, cdam, false);
				if (fm.ShowDialog() == DialogResult.OK) {
					// Create pavement it self:
					cdam.SaveAggregation(cdcurPavement);
					root.Nodes.Add(PAVEMENT, cdcurPavement.Name, 2, 2).Tag = cdcurPavement;
					root.Expand();
				}
			}
		}

		private void b_EditClick(object sender, EventArgs args)
		{
			if (curNode == null || curNode == root)
				return;

			CdAggregation cda = curNode.Tag as CdAggregation;
			string oldname = cda.Name;
			// Members are collected before the dialog runs, because they are matched by name and
			// would no longer be found once the name changes.
			List<Obj3D> aggobjlist = getObj3DAggregated(cda);

			FormAddAggregation fm = new FormAddAggregation(diz, cda, cdam, true);
			if (fm.ShowDialog() == DialogResult.OK) {
				curNode.Text = cda.Name;
				if (oldname != cda.Name)
				{
					CADDatoArrayMgd entids = new CADDatoArrayMgd();
					int cnt = 0;
					// Each member gets the new name in memory, and its entity ID is added to the
					// array under keys 0, 1, 2 and so on.
					aggobjlist.ForEach(t => { t.AggregationName = cda.Name; entids.Add(cnt++, t.EntId); });

					// Writes the new name and kind onto the CAD entities so that the drawing
					// matches the in-memory objects.
					CadUtility.SetObjects3DAggregation(entids, cda.Name, (cda as CdAssembly != null ? BIM_OBJ.AggregationType.COMP_AGGREGATE.ToString() : BIM_OBJ.AggregationType.COMP_PAVEMENT.ToString()));
				}
				cdam.SaveAggregation(cda);
			}
			tv_agg.SelectedNode = curNode;
		}

		private void b_DeleteClick(object sender, EventArgs args)
		{
			if (curNode == null || curNode == root)
				return;

			if (MessageBox.Show(diz.TrMsg("Eliminare l'aggregazione selezionata?"), "CIVIL Design", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// Members are detached silently first, while curNode still refers to the
				// aggregation; otherwise they would keep the deleted name.
				removeObj3D(true);
				CdAggregation cda = curNode.Tag as CdAggregation;
				cdam.DeleteAggregation(cda);
				root.Nodes.Remove(curNode);
			}
		}
		private void tsmi_pq_Click(object sender, EventArgs e)
		{
			if (curNode.Level == 0)
				return;

			CdAggregation agg = curNode.Tag as CdAggregation;
			// Runs the properties and quantities tool on the aggregation, rooted at the CDBIM
			// folder under the CAD path.
			new Quatania.CDBIM_PQ_Set.PQ_Manager().RunForAggregation(CADFactory.GetGeneralUtils().GetCDPath() + "CDBIM\\", agg);
		}


		/// <summary>
		/// Brings the CAD main window forward so the user can pick entities there.
		/// AssignObject3DAggregation returns how many it assigned, along with their IDs.
		/// </summary>
		private void tsmi_addObj3D_Click(object sender, EventArgs e)
		{
			if (curNode.Level == 0)
				return;

			CdAggregation agg = curNode.Tag as CdAggregation;
			string aggType = agg as CdAssembly != null ? BIM_OBJ.AggregationType.COMP_AGGREGATE.ToString() : BIM_OBJ.AggregationType.COMP_PAVEMENT.ToString();
			CadUtility._EnableMainWindow(true);
			CadUtility._SetActiveMainWindow();
			CadUtility._SetFocusMainWindow();
			CADDatoArrayMgd entlist = null;
			if (CadUtility.AssignObject3DAggregation(agg.Name, aggType, out entlist) > 0)
			{
				// Each returned entity is mapped to its Obj3D by comparing ASCII handles across
				// the whole object list. Entities with no match are skipped, and matches get the
				// aggregation's name and kind in memory.
				foreach (var dato in entlist)
				{
					IEntityIDMgd x = (dato as CADDatoArrayMgd.CADDato).GetEntityID();
					string h = "";
					x.GetAsciiHandle(ref h);
					Obj3D rrefound = null;
					foreach (var t in o3d.Objs3D)
					{
						string ht = "";
						t.EntId.GetAsciiHandle(ref ht);
						if (h == ht) { rrefound = t; break; }
					}
					if (rrefound != null)
					{
						rrefound.AggregationName = agg.Name;
						rrefound.AggregationType = aggType;
					}
				}
				// Selecting the root and then the node again forces AfterSelect to run, so the
				// count and layers are refreshed.
				TreeNode w = curNode;
				tv_agg.SelectedNode = root;
				tv_agg.SelectedNode = w;
			}
		}
		private void tsmi_remove_Click(object sender, EventArgs e)
		{
			removeObj3D();
		}
		/// <summary>
		/// Does nothing when the aggregation has no members. When silent is true, the confirmation
		/// prompt is skipped.
		/// </summary>
		private void removeObj3D(bool silent = false)
		{
			CdAggregation agg = curNode.Tag as CdAggregation;
			List<Obj3D> objsagg = getObj3DAggregated(agg);
			if (objsagg.Count == 0)
				return;

			DialogResult ret = DialogResult.Yes;
			if (!silent)
				ret = MessageBox.Show(diz.TrMsg("Rimuovere tutti gli oggetti dall'aggregazione?"), "CIVIL Design", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			if (ret == DialogResult.Yes)
			{
				// The document is locked while the cleared name and type are written back to each
				// entity, then unlocked.
				CADFactory.GetGeneralUtils().LockCurDoc(true);
				objsagg.ForEach(t => { t.AggregationName = t.AggregationType = ""; CadUtility.SetEntityObject3DData(t, t.EntId); });
				CADFactory.GetGeneralUtils().LockCurDoc(false);
				TreeNode w = curNode;
				tv_agg.SelectedNode = root;
				tv_agg.SelectedNode = w;
			}
		}

		/// <summary>
		/// Does nothing when there are no members. Isolate shows the members, hides every other
		/// object and arms unisolateOnExit.
		/// </summary>
		private void tsmi_individua_Click(object sender, EventArgs e)
		{
			CdAggregation agg = curNode.Tag as CdAggregation;
			List<Obj3D> objsagg = getObj3DAggregated(agg);
			List<Obj3D> objnotin = o3d.Objs3D.Except(objsagg).ToList();
			if (objsagg.Count > 0)
			{
				if (sender == tsmi_zoom)
				{
					CadUtility.Zoom3DObjectsBox(objsagg, "_c", true);
				}
				else
				{
					unisolateOnExit = true;
					CadUtility.SetVisibility(objsagg, true);
					CadUtility.SetVisibility(objnotin, false);
				}
			}
		}

		/// <summary>
		/// Membership requires both the name and the kind to match; a pavement named X does not
		/// pick up objects in an assembly named X. Enum ToString yields the same names as ASSEMBLY
		/// and PAVEMENT.
		/// </summary>
		private List<Obj3D> getObj3DAggregated(CdAggregation cda)
		{
			string aggtype = cda as CdAssembly != null ? BIM_OBJ.AggregationType.COMP_AGGREGATE.ToString() : BIM_OBJ.AggregationType.COMP_PAVEMENT.ToString();
			return o3d.Objs3D.Where(t => t.AggregationName == cda.Name && t.AggregationType == aggtype).ToList();
		}

		/// <summary>
		/// Pulire le risorse in uso.
		/// </summary>
		/// <param name="disposing">ture se le risorse gestite devono essere eliminate.</param>
		protected override void Dispose(bool disposing)
		{
			// Standard designer disposal of the components container, which owns the context menu.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Codice generato da Progettazione Windows Form

		/// <summary>
		/// Variabile di progettazione necessaria.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.SplitContainer sc_main;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripDropDownButton ddb_agg;
		private System.Windows.Forms.ToolStripMenuItem b_assembly;
		private System.Windows.Forms.ToolStripMenuItem b_pavement;
		private System.Windows.Forms.SplitContainer splitContainer1;
		/// <summary>
		/// Shows the aggregation tree; its selection drives curNode and the detail pane.
		/// </summary>
		private System.Windows.Forms.TreeView tv_agg;
		private System.Windows.Forms.RichTextBox rtb;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripButton b_add;
		private System.Windows.Forms.ToolStripButton b_edit;
		private System.Windows.Forms.ToolStripButton b_delete;
		/// <summary>
		/// Node context menu, attached only on demand by Tv_agg_MouseDown.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip tvnode_cms;
		private System.Windows.Forms.ToolStripMenuItem tsmi_add;
		private System.Windows.Forms.ToolStripMenuItem tsmi_pq;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem tsmi_remove;
		private System.Windows.Forms.ToolStripMenuItem tsmi_zoom;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem tsmi_isola;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton b_unisolate;

		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
				this.components = new System.ComponentModel.Container();
				this.sc_main = new System.Windows.Forms.SplitContainer();
				this.toolStrip1 = new System.Windows.Forms.ToolStrip();
				this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
				this.ddb_agg = new System.Windows.Forms.ToolStripDropDownButton();
				this.b_assembly = new System.Windows.Forms.ToolStripMenuItem();
				this.b_pavement = new System.Windows.Forms.ToolStripMenuItem();
				this.b_add = new System.Windows.Forms.ToolStripButton();
				this.b_edit = new System.Windows.Forms.ToolStripButton();
				this.b_delete = new System.Windows.Forms.ToolStripButton();
				this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
				this.b_unisolate = new System.Windows.Forms.ToolStripButton();
				this.splitContainer1 = new System.Windows.Forms.SplitContainer();
				this.tv_agg = new System.Windows.Forms.TreeView();
				this.rtb = new System.Windows.Forms.RichTextBox();
				this.tvnode_cms = new System.Windows.Forms.ContextMenuStrip(this.components);
				this.tsmi_add = new System.Windows.Forms.ToolStripMenuItem();
				this.tsmi_remove = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
				this.tsmi_zoom = new System.Windows.Forms.ToolStripMenuItem();
				this.tsmi_isola = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
				this.tsmi_pq = new System.Windows.Forms.ToolStripMenuItem();
				((System.ComponentModel.ISupportInitialize)(this.sc_main)).BeginInit();
				this.sc_main.Panel1.SuspendLayout();
				this.sc_main.Panel2.SuspendLayout();
				this.sc_main.SuspendLayout();
				this.toolStrip1.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
				this.splitContainer1.Panel1.SuspendLayout();
				this.splitContainer1.Panel2.SuspendLayout();
				this.splitContainer1.SuspendLayout();
				this.tvnode_cms.SuspendLayout();
				this.SuspendLayout();
				// 
				// sc_main
				// 
				this.sc_main.Dock = System.Windows.Forms.DockStyle.Fill;
				this.sc_main.Location = new System.Drawing.Point(0, 0);
				this.sc_main.Margin = new System.Windows.Forms.Padding(4);
				this.sc_main.Name = "sc_main";
				this.sc_main.Orientation = System.Windows.Forms.Orientation.Horizontal;
				// 
				// sc_main.Panel1
				// 
				this.sc_main.Panel1.Controls.Add(this.toolStrip1);
				// 
				// sc_main.Panel2
				// 
				this.sc_main.Panel2.Controls.Add(this.splitContainer1);
				this.sc_main.Size = new System.Drawing.Size(445, 440);
				this.sc_main.SplitterDistance = 37;
				this.sc_main.SplitterWidth = 5;
				this.sc_main.TabIndex = 0;
				// 
				// toolStrip1
				// 
				this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
				this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
				this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
				this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.ddb_agg,
            this.b_add,
            this.b_edit,
            this.b_delete,
            this.toolStripSeparator3,
            this.b_unisolate});
				this.toolStrip1.Location = new System.Drawing.Point(0, 0);
				this.toolStrip1.Name = "toolStrip1";
				this.toolStrip1.Size = new System.Drawing.Size(445, 37);
				this.toolStrip1.TabIndex = 0;
				this.toolStrip1.Text = "toolStrip1";
				// 
				// toolStripLabel1
				// 
				this.toolStripLabel1.Name = "toolStripLabel1";
				this.toolStripLabel1.Size = new System.Drawing.Size(159, 34);
				this.toolStripLabel1.Text = "Tipo di aggregazione :";
				// 
				// ddb_agg
				// 
				this.ddb_agg.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.b_assembly,
            this.b_pavement});
				this.ddb_agg.Image = global::TALVIVIO.RES.GetImage("TALVIVIO.Icons.assembly.png");
				this.ddb_agg.ImageTransparentColor = System.Drawing.Color.Magenta;
				this.ddb_agg.Name = "ddb_agg";
				this.ddb_agg.Size = new System.Drawing.Size(113, 34);
				this.ddb_agg.Text = "ASSEMBLY";
				// 
				// b_assembly
				// 
				this.b_assembly.Image = global::TALVIVIO.RES.GetImage("TALVIVIO.Icons.assembly.png");
				this.b_assembly.Name = "b_assembly";
				this.b_assembly.Size = new System.Drawing.Size(165, 26);
				this.b_assembly.Text = "ASSEMBLY";
				// 
				// b_pavement
				// 
				this.b_pavement.Image = global::TALVIVIO.RES.GetImage("TALVIVIO.Icons.pavement.png");
				this.b_pavement.Name = "b_pavement";
				this.b_pavement.Size = new System.Drawing.Size(165, 26);
				this.b_pavement.Text = "PAVEMENT";
				// 
				// b_add
				// 
				this.b_add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				this.b_add.Image = global::TALVIVIO.RES.GetImage("TALVIVIO.Icons.add.png");
				this.b_add.ImageTransparentColor = System.Drawing.Color.Magenta;
				this.b_add.Name = "b_add";
				this.b_add.Size = new System.Drawing.Size(29, 34);
				this.b_add.Text = "Aggiungi";
				// 
				// b_edit
				// 
				this.b_edit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				this.b_edit.Image = global::TALVIVIO.RES.GetImage("TALVIVIO.Icons.cddef3dobj.png");
				this.b_edit.ImageTransparentColor = System.Drawing.Color.Magenta;
				this.b_edit.Name = "b_edit";
				this.b_edit.Size = new System.Drawing.Size(29, 34);
				this.b_edit.Text = "Modifica";
				// 
				// b_delete
				// 
				this.b_delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				this.b_delete.Image = global::TALVIVIO.RES.GetImage("TALVIVIO.Icons.delete.png");
				this.b_delete.ImageTransparentColor = System.Drawing.Color.Magenta;
				this.b_delete.Name = "b_delete";
				this.b_delete.Size = new System.Drawing.Size(29, 34);
				this.b_delete.Text = "Elimina";
				// 
				// toolStripSeparator3
				// 
				this.toolStripSeparator3.Name = "toolStripSeparator3";
				this.toolStripSeparator3.Size = new System.Drawing.Size(6, 37);
				// 
				// b_unisolate
				// 
				this.b_unisolate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				this.b_unisolate.Image = global::TALVIVIO.RES.GetImage("TALVIVIO.Icons.on.png");
				this.b_unisolate.ImageTransparentColor = System.Drawing.Color.Magenta;
				this.b_unisolate.Name = "b_unisolate";
				this.b_unisolate.Size = new System.Drawing.Size(29, 34);
				this.b_unisolate.Text = "Rimuovi isolamento oggetti";
				// 
				// splitContainer1
				// 
				this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
				this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
				this.splitContainer1.Location = new System.Drawing.Point(0, 0);
				this.splitContainer1.Margin = new System.Windows.Forms.Padding(4);
				this.splitContainer1.Name = "splitContainer1";
				this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
				// 
				// splitContainer1.Panel1
				// 
				this.splitContainer1.Panel1.Controls.Add(this.tv_agg);
				// 
				// splitContainer1.Panel2
				// 
				this.splitContainer1.Panel2.Controls.Add(this.rtb);
				this.splitContainer1.Panel2MinSize = 50;
				this.splitContainer1.Size = new System.Drawing.Size(445, 398);
				this.splitContainer1.SplitterDistance = 316;
				this.splitContainer1.SplitterWidth = 1;
				this.splitContainer1.TabIndex = 0;
				// 
				// tv_agg
				// 
				this.tv_agg.Dock = System.Windows.Forms.DockStyle.Fill;
				this.tv_agg.Location = new System.Drawing.Point(0, 0);
				this.tv_agg.Margin = new System.Windows.Forms.Padding(4);
				this.tv_agg.Name = "tv_agg";
				this.tv_agg.Size = new System.Drawing.Size(445, 316);
				this.tv_agg.TabIndex = 0;
				// 
				// rtb
				// 
				this.rtb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				this.rtb.Dock = System.Windows.Forms.DockStyle.Fill;
				this.rtb.Location = new System.Drawing.Point(0, 0);
				this.rtb.Margin = new System.Windows.Forms.Padding(4);
				this.rtb.Name = "rtb";
				this.rtb.ReadOnly = true;
				this.rtb.Size = new System.Drawing.Size(445, 81);
				this.rtb.TabIndex = 0;
				this.rtb.Text = "";
				// 
				// tvnode_cms
				// 
				this.tvnode_cms.ImageScalingSize = new System.Drawing.Size(20, 20);
				this.tvnode_cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_add,
            this.tsmi_remove,
            this.toolStripSeparator2,
            this.tsmi_zoom,
            this.tsmi_isola,
            this.toolStripSeparator1,
            this.tsmi_pq});
				this.tvnode_cms.Name = "tvnode_cms";
				this.tvnode_cms.Size = new System.Drawing.Size(222, 146);
				// 
				// tsmi_add
				// 
				this.tsmi_add.Image = global::TALVIVIO.RES.GetImage("TALVIVIO.Icons.add.png");
				this.tsmi_add.Name = "tsmi_add";
				this.tsmi_add.Size = new System.Drawing.Size(221, 26);
				this.tsmi_add.Text = "Aggiungi Oggetti 3D";
				// 
				// tsmi_remove
				// 
				this.tsmi_remove.Image = global::TALVIVIO.RES.GetImage("TALVIVIO.Icons.delete.png");
				this.tsmi_remove.Name = "tsmi_remove";
				this.tsmi_remove.Size = new System.Drawing.Size(221, 26);
				this.tsmi_remove.Text = "Rimuovi Oggetti 3D";
				// 
				// toolStripSeparator2
				// 
				this.toolStripSeparator2.Name = "toolStripSeparator2";
				this.toolStripSeparator2.Size = new System.Drawing.Size(218, 6);
				// 
				// tsmi_zoom
				// 
				this.tsmi_zoom.Image = global::TALVIVIO.RES.GetImage("TALVIVIO.Icons.find.png");
				this.tsmi_zoom.Name = "tsmi_zoom";
				this.tsmi_zoom.Size = new System.Drawing.Size(221, 26);
				this.tsmi_zoom.Text = "Individua Oggetti 3D";
				// 
				// tsmi_isola
				// 
				this.tsmi_isola.Name = "tsmi_isola";
				this.tsmi_isola.Size = new System.Drawing.Size(221, 26);
				this.tsmi_isola.Text = "Isola Oggetti 3D";
				// 
				// toolStripSeparator1
				// 
				this.toolStripSeparator1.Name = "toolStripSeparator1";
				this.toolStripSeparator1.Size = new System.Drawing.Size(218, 6);
				// 
				// tsmi_pq
				// 
				this.tsmi_pq.Image = global::TALVIVIO.RES.GetImage("TALVIVIO.Icons.cdbimpqset.png");
				this.tsmi_pq.Name = "tsmi_pq";
				this.tsmi_pq.Size = new System.Drawing.Size(221, 26);
				this.tsmi_pq.Text = "Proprietà e Quantità";
				// 
				// FormAggregations
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.ClientSize = new System.Drawing.Size(445, 440);
				this.Controls.Add(this.sc_main);
				this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.Margin = new System.Windows.Forms.Padding(4);
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.MinimumSize = new System.Drawing.Size(461, 476);
				this.Name = "FormAggregations";
				this.ShowIcon = false;
				this.ShowInTaskbar = false;
				this.Text = "Aggregazione Oggetti 3D";
				this.sc_main.Panel1.ResumeLayout(false);
				this.sc_main.Panel1.PerformLayout();
				this.sc_main.Panel2.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)(this.sc_main)).EndInit();
				this.sc_main.ResumeLayout(false);
				this.toolStrip1.ResumeLayout(false);
				this.toolStrip1.PerformLayout();
				this.splitContainer1.Panel1.ResumeLayout(false);
				this.splitContainer1.Panel2.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
				this.splitContainer1.ResumeLayout(false);
				this.tvnode_cms.ResumeLayout(false);
				this.ResumeLayout(false);

		}
		#endregion
	}
}
