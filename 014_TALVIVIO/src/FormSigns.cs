/*
 * A settings dialog that lets the user pick which horizontal and vertical sign categories to draw,
 * the DTM layers used for projection, the vertical sign support and three numeric parameters for
 * composite pre-warning signs. The constructor builds the controls, translates their captions
 * through the dictionary, fills the tree with per-category counts read from the SignManager, and
 * restores earlier choices from static fields. When the dialog closes with OK, the values are
 * checked and copied into the SignManager and the static fields. Any other close leaves both
 * untouched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Quatania;
using Quatania.CADFactoryMgd;

namespace TALVIVIO
{
	public class FormSigns : Form
	{
		/// <summary>
		/// These static fields are shared by every instance of the dialog. They are written only by
		/// an OK close, so the next dialog opens with the last confirmed choices.
		/// </summary>
		private static string lastDTM_H = "";

		private static string lastDTM_V = "";

		private static int lastSupporto = 0;

		/// <summary>
		/// Until the first OK close, these defaults are what the three text boxes show.
		/// </summary>
		private static double lastHl = 1.6;

		private static double lastWs = 1.2;

		private static double lastIs = 1.0;

		private Quatania.CDTranslatorMgd.IDizionarioMgd diz;

		private SignManager sm;

		private List<string> layers;

		private TreeNode root;

		private TreeNode nodeSignH;

		private TreeNode nodeH_strip;

		private TreeNode nodeH_Iscr;

		private TreeNode nodeH_Simb;

		private TreeNode nodeH_Altro;

		private TreeNode nodeSignV;

		private TreeNode nodeV_Per;

		private TreeNode nodeV_Pre;

		private TreeNode nodeV_Div;

		private TreeNode nodeV_Obb;

		private TreeNode nodeV_Alb;

		private TreeNode nodeV_Uti;

		private TreeNode nodeV_UsoC;

		private TreeNode nodeV_VarC;

		private TreeNode nodeV_Temp;

		private TreeNode nodeV_Comp;

		private TreeNode nodeV_Dir;

		private TreeNode nodeV_Ide;

		private TreeNode nodeV_Int;

		private TreeNode nodeV_Pav;

		private IContainer components;

		private SplitContainer sp1;

		private Button b_cancel;

		private Button button1;

		private Label l_dtm;

		private TreeView tvSign;

		private ImageList imageListSign;

		private ComboBox cb_layersH;

		private ComboBox cb_layersV;

		private Label l_dtmV;

		private Label l_support;

		private ComboBox cb_supporti;

		private GroupBox gbH;

		private GroupBox gbV;

		private GroupBox gbPreav;

		private Label l_2sup;

		private Label l_int2sup;

		private Label l_hlib;

		private TextBox tb_is;

		private TextBox tb_ws;

		private TextBox tb_hl;

		private Button b_help;

		/// <summary>
		/// InitializeComponent must run first, because every later step reads the controls it
		/// creates. The tree event handlers are attached after InitTree, so the Checked values set
		/// while building the tree reach no handler.
		/// </summary>
		public FormSigns(SignManager _sm, Quatania.CDTranslatorMgd.IDizionarioMgd _diz, List<string> _layers)
		{
			InitializeComponent();
			diz = _diz;
			sm = _sm;
			layers = _layers;
			TraduciStringhe();
			InitTree();
			layers.ForEach(delegate(string t)
			{
				cb_layersH.Items.Add(t);
				cb_layersV.Items.Add(t);
			});
			// A remembered layer that is no longer in the list falls back to the first item.
			// Setting SelectedIndex to 0 on an empty combo box throws, so _layers must contain at
			// least one name.
			if (layers.Contains(lastDTM_H))
			{
				cb_layersH.Text = lastDTM_H;
			}
			else
			{
				cb_layersH.SelectedIndex = 0;
			}
			if (layers.Contains(lastDTM_V))
			{
				cb_layersV.Text = lastDTM_V;
			}
			else
			{
				cb_layersV.SelectedIndex = 0;
			}
			foreach (SignSupport supporti in sm.GetSupporti())
			{
				cb_supporti.Items.Add(supporti.GetDescSupport());
			}
			// The remembered support index is reused only while it is still in range. For example,
			// with three supports and lastSupporto 5, index 0 is selected.
			if (cb_supporti.Items.Count > lastSupporto)
			{
				cb_supporti.SelectedIndex = lastSupporto;
			}
			else
			{
				cb_supporti.SelectedIndex = 0;
			}
			// ToString here and TryParse on closing both use the current culture, so a value shown
			// in a text box reads back unchanged.
			tb_hl.Text = lastHl.ToString();
			tb_ws.Text = lastWs.ToString();
			tb_is.Text = lastIs.ToString();
			base.Load += FormSigns_Load;
			base.FormClosing += FormSigns_FormClosing;
			tvSign.AfterSelect += TvSign_AfterSelect;
			tvSign.AfterCheck += TvSign_AfterCheck;
			b_help.Click += b_help_click;
		}

		/// <summary>
		/// The Italian captions set in InitializeComponent serve as the lookup keys for
		/// translation. The OK and help buttons keep their designer text.
		/// </summary>
		private void TraduciStringhe()
		{
			Text = diz.TrMsg(Text);
			gbH.Text = diz.TrMsg(gbH.Text);
			l_dtm.Text = diz.TrMsg(l_dtm.Text);
			gbV.Text = diz.TrMsg(gbV.Text);
			l_dtmV.Text = diz.TrMsg(l_dtmV.Text);
			l_support.Text = diz.TrMsg(l_support.Text);
			gbPreav.Text = diz.TrMsg(gbPreav.Text);
			l_hlib.Text = diz.TrMsg(l_hlib.Text);
			l_2sup.Text = diz.TrMsg(l_2sup.Text);
			l_int2sup.Text = diz.TrMsg(l_int2sup.Text);
			b_cancel.Text = diz.TrMsg(b_cancel.Text);
		}

		/// <summary>
		/// The layers and support are stored before the numbers are parsed. TryParse writes
		/// directly into the static fields, so a text that fails to parse sets its field to 0.
		/// </summary>
		private void FormSigns_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (base.DialogResult != DialogResult.OK)
			{
				return;
			}
			sm.LayerDTM_H = cb_layersH.Text;
			lastDTM_H = sm.LayerDTM_H;
			sm.LayerDTM_V = cb_layersV.Text;
			lastDTM_V = sm.LayerDTM_V;
			int num = cb_supporti.SelectedIndex;
			sm.SetVerticalSupport(num);
			lastSupporto = num;
			bool num2 = double.TryParse(tb_hl.Text, out lastHl);
			bool flag = double.TryParse(tb_ws.Text, out lastWs);
			bool flag2 = double.TryParse(tb_is.Text, out lastIs);
			if (!num2 || !flag || !flag2)
			{
				// Cancelling the close keeps the dialog open so the user can correct the values,
				// and nothing below this point is applied.
				MessageBox.Show(null, diz.TrMsg("Segnali di preavviso: parametri non validi!"), "CIVIL Design");
				e.Cancel = true;
				return;
			}
			sm.Segpav_HL = lastHl;
			sm.Segpav_WS = lastWs;
			sm.Segpav_IS = lastIs;
			sm.DrawH_Strip = nodeH_strip.Checked;
			sm.DrawH_Iscr = nodeH_Iscr.Checked;
			sm.DrawH_Simb = nodeH_Simb.Checked;
			sm.DrawH_Altro = nodeH_Altro.Checked;
			sm.DrawV_Per = nodeV_Per.Checked;
			sm.DrawV_Pre = nodeV_Pre.Checked;
			sm.DrawV_Div = nodeV_Div.Checked;
			sm.DrawV_Obb = nodeV_Obb.Checked;
			sm.DrawV_Alb = nodeV_Alb.Checked;
			sm.DrawV_Uti = nodeV_Uti.Checked;
			sm.DrawV_UsoC = nodeV_UsoC.Checked;
			sm.DrawV_VarC = nodeV_VarC.Checked;
			sm.DrawV_Temp = nodeV_Temp.Checked;
			sm.DrawV_Comp = nodeV_Comp.Checked;
			sm.DrawV_Dir = nodeV_Dir.Checked;
			sm.DrawV_Ide = nodeV_Ide.Checked;
			sm.DrawV_Int = nodeV_Int.Checked;
			sm.DrawV_Pav = nodeV_Pav.Checked;
		}

		/// <summary>
		/// Only user actions cascade. The Checked changes made inside checkNodeChilds raise
		/// AfterCheck with Action Unknown, which stops them from cascading again. Only the root and
		/// the two group nodes push their state down. Toggling a leaf leaves its parent unchanged.
		/// </summary>
		private void TvSign_AfterCheck(object sender, TreeViewEventArgs e)
		{
			if (e.Action != TreeViewAction.Unknown)
			{
				if (e.Node == root)
				{
					checkNodeChilds(e.Node, root.Checked);
				}
				else if (e.Node == nodeSignH)
				{
					checkNodeChilds(e.Node, nodeSignH.Checked);
				}
				else if (e.Node == nodeSignV)
				{
					checkNodeChilds(e.Node, nodeSignV.Checked);
				}
			}
		}

		/// <summary>
		/// Recursively gives every descendant of node the same checked state, not just its direct
		/// children.
		/// </summary>
		private void checkNodeChilds(TreeNode node, bool chk)
		{
			foreach (TreeNode node2 in node.Nodes)
			{
				node2.Checked = chk;
				checkNodeChilds(node2, chk);
			}
		}

		/// <summary>
		/// Formats a vertical category count for a node label; a count of 4 gives " (4)".
		/// </summary>
		private string CountV(SignResources.RES_TYPE resType)
		{
			return " (" + sm.GetVerticalCount(resType) + ")";
		}

		/// <summary>
		/// The horizontal total is the sum of the four horizontal collections. For example, 10
		/// polylines, 2 texts, 3 blocks and 1 solid give 16.
		/// </summary>
		private int CountH()
		{
			return sm.PolyH.Count + sm.TxtH.Count + sm.BlkH.Count + sm.SolidH.Count;
		}

		private void TvSign_AfterSelect(object sender, TreeViewEventArgs e)
		{
		}

		private void FormSigns_Load(object sender, EventArgs e)
		{
			root.Text = root.Text;
		}

		private void InitTree()
		{
			tvSign.CheckBoxes = true;
			tvSign.HideSelection = true;
			tvSign.ItemHeight = 20;
			// The image indices refer to the order in which InitializeComponent fills
			// imageListSign: 0 is the root, 1 to 4 are horizontal images and 5 to 18 are vertical
			// images. RES_TYPE.NONE is passed for the vertical total.
			root = tvSign.Nodes.Add("root", diz.TrMsg("SEGNALETICA (") + sm.GetSignsTotalCount() + ")", 0, 0);
			root.NodeFont = new Font(tvSign.Font.FontFamily, 12f, FontStyle.Bold);
			root.Checked = true;
			nodeSignH = root.Nodes.Add("signH", diz.TrMsg("Segnaletica orizzontale (") + CountH() + ")", 1, 1);
			nodeSignH.Checked = true;
			nodeH_strip = nodeSignH.Nodes.Add("strisce", diz.TrMsg("Strisce longitudinali (") + sm.PolyH.Count + ")", 1, 1);
			nodeH_Iscr = nodeSignH.Nodes.Add("iscr", diz.TrMsg("Iscrizioni (") + sm.TxtH.Count + ")", 2, 2);
			nodeH_Simb = nodeSignH.Nodes.Add("simb", diz.TrMsg("Simboli su pavimentazione (") + sm.BlkH.Count + ")", 3, 3);
			nodeH_Altro = nodeSignH.Nodes.Add("altro", diz.TrMsg("Strisce di arresto, precedenza e zebrature (") + sm.SolidH.Count + ")", 4, 4);
			nodeH_strip.Checked = true;
			nodeH_Iscr.Checked = true;
			nodeH_Simb.Checked = true;
			nodeH_Altro.Checked = true;
			nodeSignV = root.Nodes.Add("signV", diz.TrMsg("Segnaletica verticale (") + sm.GetVerticalCount(SignResources.RES_TYPE.NONE) + ")", 5, 5);
			nodeV_Per = nodeSignV.Nodes.Add("per", diz.TrMsg("Segnali di pericolo") + CountV(SignResources.RES_TYPE.PERICOLO_V), 5, 5);
			nodeV_Pre = nodeSignV.Nodes.Add("pre", diz.TrMsg("Segnali di precedenza") + CountV(SignResources.RES_TYPE.PRECEDENZA_V), 6, 6);
			nodeV_Div = nodeSignV.Nodes.Add("div", diz.TrMsg("Segnali di divieto") + CountV(SignResources.RES_TYPE.DIVIETO_V), 7, 7);
			nodeV_Obb = nodeSignV.Nodes.Add("obb", diz.TrMsg("Segnali di obbligo") + CountV(SignResources.RES_TYPE.OBBLIGO_V), 8, 8);
			nodeV_Alb = nodeSignV.Nodes.Add("alb", diz.TrMsg("Segnaletica alberghiera") + CountV(SignResources.RES_TYPE.ALBERGHIERO_V), 9, 9);
			nodeV_Uti = nodeSignV.Nodes.Add("uti", diz.TrMsg("Segnali utili") + CountV(SignResources.RES_TYPE.UTILI_V), 10, 10);
			nodeV_UsoC = nodeSignV.Nodes.Add("usoc", diz.TrMsg("Segnali di uso corsie") + CountV(SignResources.RES_TYPE.USOCORSIE_V), 11, 11);
			nodeV_VarC = nodeSignV.Nodes.Add("varc", diz.TrMsg("Segnali di variazione corsie") + CountV(SignResources.RES_TYPE.VARCORSIE_V), 12, 12);
			nodeV_Temp = nodeSignV.Nodes.Add("temp", diz.TrMsg("Segnali temporanei") + CountV(SignResources.RES_TYPE.TEMP_V), 13, 13);
			nodeV_Comp = nodeSignV.Nodes.Add("comp", diz.TrMsg("Segnali complementari") + CountV(SignResources.RES_TYPE.COMP_V), 14, 14);
			nodeV_Dir = nodeSignV.Nodes.Add("dir", diz.TrMsg("Segnali di direzione") + CountV(SignResources.RES_TYPE.DIREZIONE_V), 15, 15);
			nodeV_Ide = nodeSignV.Nodes.Add("ide", diz.TrMsg("Segnali di identificazione strada") + CountV(SignResources.RES_TYPE.IDENT_V), 16, 16);
			nodeV_Int = nodeSignV.Nodes.Add("int", diz.TrMsg("Pannelli integrativi") + CountV(SignResources.RES_TYPE.INTEG_V), 17, 17);
			nodeV_Pav = nodeSignV.Nodes.Add("pav", diz.TrMsg("Segnali di preavviso") + CountV(SignResources.RES_TYPE.PREAV_V), 18, 18);
			nodeSignV.Checked = true;
			// The horizontal leaves are checked one by one above, while the vertical leaves are
			// checked in this loop. All leaves start checked either way.
			foreach (TreeNode node in nodeSignV.Nodes)
			{
				node.Checked = true;
			}
			nodeSignH.Expand();
			nodeSignV.Expand();
			root.Expand();
		}

		/// <summary>
		/// Starts cdhelp.exe from the CD path, passing that path and a topic joined by '|' inside
		/// quotes. Any exception from Process.Start is swallowed, so a missing helper does nothing
		/// visible.
		/// </summary>
		private void b_help_click(object sender, EventArgs e)
		{
			string args = "\"" + CADFactory.GetGeneralUtils().GetCDPath() + "|cdbimsign\"";
			try
			{
				System.Diagnostics.Process.Start(CADFactory.GetGeneralUtils().GetCDPath() + "cdhelp.exe", args);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Disposes the designer container, which owns imageListSign.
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
		/// The images are added to imageListSign in a fixed order, and InitTree uses these
		/// positions as node image indices. Inserting or reordering an image shifts every node icon
		/// after it.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSigns));
			sp1 = new System.Windows.Forms.SplitContainer();
			tvSign = new System.Windows.Forms.TreeView();
			imageListSign = new System.Windows.Forms.ImageList(components);
			b_help = new System.Windows.Forms.Button();
			gbV = new System.Windows.Forms.GroupBox();
			gbPreav = new System.Windows.Forms.GroupBox();
			tb_is = new System.Windows.Forms.TextBox();
			tb_ws = new System.Windows.Forms.TextBox();
			tb_hl = new System.Windows.Forms.TextBox();
			l_2sup = new System.Windows.Forms.Label();
			l_int2sup = new System.Windows.Forms.Label();
			l_hlib = new System.Windows.Forms.Label();
			l_dtmV = new System.Windows.Forms.Label();
			cb_layersV = new System.Windows.Forms.ComboBox();
			cb_supporti = new System.Windows.Forms.ComboBox();
			l_support = new System.Windows.Forms.Label();
			gbH = new System.Windows.Forms.GroupBox();
			cb_layersH = new System.Windows.Forms.ComboBox();
			l_dtm = new System.Windows.Forms.Label();
			b_cancel = new System.Windows.Forms.Button();
			button1 = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)sp1).BeginInit();
			sp1.Panel1.SuspendLayout();
			sp1.Panel2.SuspendLayout();
			sp1.SuspendLayout();
			gbV.SuspendLayout();
			gbPreav.SuspendLayout();
			gbH.SuspendLayout();
			SuspendLayout();
			sp1.Dock = System.Windows.Forms.DockStyle.Fill;
			sp1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			sp1.IsSplitterFixed = true;
			sp1.Location = new System.Drawing.Point(0, 0);
			sp1.Name = "sp1";
			sp1.Panel1.Controls.Add(tvSign);
			sp1.Panel2.BackColor = System.Drawing.SystemColors.Window;
			sp1.Panel2.Controls.Add(b_help);
			sp1.Panel2.Controls.Add(gbV);
			sp1.Panel2.Controls.Add(gbH);
			sp1.Panel2.Controls.Add(b_cancel);
			sp1.Panel2.Controls.Add(button1);
			sp1.Size = new System.Drawing.Size(774, 441);
			sp1.SplitterDistance = 380;
			sp1.SplitterWidth = 1;
			sp1.TabIndex = 0;
			tvSign.Dock = System.Windows.Forms.DockStyle.Fill;
			tvSign.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			tvSign.ImageIndex = 0;
			tvSign.ImageList = imageListSign;
			tvSign.Location = new System.Drawing.Point(0, 0);
			tvSign.Name = "tvSign";
			tvSign.SelectedImageIndex = 0;
			tvSign.Size = new System.Drawing.Size(380, 441);
			tvSign.TabIndex = 0;
			imageListSign.Images.Add(RES.GetImage("TALVIVIO.Icons.sign0.png"));
			imageListSign.Images.Add(RES.GetImage("TALVIVIO.Icons.signH.png"));
			imageListSign.Images.Add(RES.GetImage("TALVIVIO.Icons.signH_ISCR.png"));
			imageListSign.Images.Add(RES.GetImage("TALVIVIO.Icons.signH_SIMBOLI.png"));
			imageListSign.Images.Add(RES.GetImage("TALVIVIO.Icons.signH_ZEB.png"));
			imageListSign.Images.Add(RES.GetImage("TALVIVIO.Icons.signV.png"));
			imageListSign.Images.Add(RES.GetImage("TALVIVIO.Icons.signV_pre.png"));
			imageListSign.Images.Add(RES.GetImage("TALVIVIO.Icons.signV_div.png"));
			imageListSign.Images.Add(RES.GetImage("TALVIVIO.Icons.signV_obb.png"));
			imageListSign.Images.Add(RES.GetImage("TALVIVIO.Icons.signV_alb.png"));
			imageListSign.Images.Add(RES.GetImage("TALVIVIO.Icons.signV_util.png"));
			imageListSign.Images.Add(RES.GetImage("TALVIVIO.Icons.signV_ucors.png"));
			imageListSign.Images.Add(RES.GetImage("TALVIVIO.Icons.signV_vcors.png"));
			imageListSign.Images.Add(RES.GetImage("TALVIVIO.Icons.signV_temp.png"));
			imageListSign.Images.Add(RES.GetImage("TALVIVIO.Icons.signV_com.png"));
			imageListSign.Images.Add(RES.GetImage("TALVIVIO.Icons.signV_dir.png"));
			imageListSign.Images.Add(RES.GetImage("TALVIVIO.Icons.signV_ide.png"));
			imageListSign.Images.Add(RES.GetImage("TALVIVIO.Icons.signV_int.png"));
			imageListSign.Images.Add(RES.GetImage("TALVIVIO.Icons.signV_pav.png"));
			imageListSign.TransparentColor = System.Drawing.Color.Transparent;
			imageListSign.Images.SetKeyName(0, "sign0.png");
			imageListSign.Images.SetKeyName(1, "signH.png");
			imageListSign.Images.SetKeyName(2, "signH_ISCR.png");
			imageListSign.Images.SetKeyName(3, "signH_SIMBOLI.png");
			imageListSign.Images.SetKeyName(4, "signH_ZEB.png");
			imageListSign.Images.SetKeyName(5, "signV.png");
			imageListSign.Images.SetKeyName(6, "signV_pre.png");
			imageListSign.Images.SetKeyName(7, "signV_div.png");
			imageListSign.Images.SetKeyName(8, "signV_obb.png");
			imageListSign.Images.SetKeyName(9, "signV_alb.png");
			imageListSign.Images.SetKeyName(10, "signV_util.png");
			imageListSign.Images.SetKeyName(11, "signV_ucors.png");
			imageListSign.Images.SetKeyName(12, "signV_vcors.png");
			imageListSign.Images.SetKeyName(13, "signV_temp.png");
			imageListSign.Images.SetKeyName(14, "signV_com.png");
			imageListSign.Images.SetKeyName(15, "signV_dir.png");
			imageListSign.Images.SetKeyName(16, "signV_ide.png");
			imageListSign.Images.SetKeyName(17, "signV_int.png");
			imageListSign.Images.SetKeyName(18, "signV_pav.png");
			b_help.Location = new System.Drawing.Point(226, 397);
			b_help.Name = "b_help";
			b_help.Size = new System.Drawing.Size(55, 23);
			b_help.TabIndex = 5;
			b_help.Text = "?";
			b_help.UseVisualStyleBackColor = true;
			gbV.Controls.Add(gbPreav);
			gbV.Controls.Add(l_dtmV);
			gbV.Controls.Add(cb_layersV);
			gbV.Controls.Add(cb_supporti);
			gbV.Controls.Add(l_support);
			gbV.Location = new System.Drawing.Point(7, 93);
			gbV.Name = "gbV";
			gbV.Size = new System.Drawing.Size(374, 270);
			gbV.TabIndex = 4;
			gbV.TabStop = false;
			gbV.Text = "Segnaletica VERTICALE";
			gbPreav.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			gbPreav.Controls.Add(tb_is);
			gbPreav.Controls.Add(tb_ws);
			gbPreav.Controls.Add(tb_hl);
			gbPreav.Controls.Add(l_2sup);
			gbPreav.Controls.Add(l_int2sup);
			gbPreav.Controls.Add(l_hlib);
			gbPreav.Location = new System.Drawing.Point(12, 108);
			gbPreav.Name = "gbPreav";
			gbPreav.Size = new System.Drawing.Size(346, 143);
			gbPreav.TabIndex = 3;
			gbPreav.TabStop = false;
			gbPreav.Text = "Segnali di preavviso (componibili)";
			tb_is.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			tb_is.Location = new System.Drawing.Point(254, 105);
			tb_is.Name = "tb_is";
			tb_is.Size = new System.Drawing.Size(86, 20);
			tb_is.TabIndex = 1;
			tb_ws.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			tb_ws.Location = new System.Drawing.Point(254, 66);
			tb_ws.Name = "tb_ws";
			tb_ws.Size = new System.Drawing.Size(86, 20);
			tb_ws.TabIndex = 1;
			tb_hl.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			tb_hl.Location = new System.Drawing.Point(254, 26);
			tb_hl.Name = "tb_hl";
			tb_hl.Size = new System.Drawing.Size(86, 20);
			tb_hl.TabIndex = 1;
			l_2sup.AutoSize = true;
			l_2sup.Location = new System.Drawing.Point(6, 69);
			l_2sup.Name = "l_2sup";
			l_2sup.Size = new System.Drawing.Size(225, 13);
			l_2sup.TabIndex = 0;
			l_2sup.Text = "Uso di 2 supporti se larghezza segnale > di [m]";
			l_int2sup.AutoSize = true;
			l_int2sup.Location = new System.Drawing.Point(6, 108);
			l_int2sup.Name = "l_int2sup";
			l_int2sup.Size = new System.Drawing.Size(216, 13);
			l_int2sup.TabIndex = 0;
			l_int2sup.Text = "Interasse supporti (nel caso di 2 supporti) [m]";
			l_hlib.AutoSize = true;
			l_hlib.Location = new System.Drawing.Point(6, 29);
			l_hlib.Name = "l_hlib";
			l_hlib.Size = new System.Drawing.Size(182, 13);
			l_hlib.TabIndex = 0;
			l_hlib.Text = "Altezza libera da terra dei supporti [m]";
			l_dtmV.AutoSize = true;
			l_dtmV.Location = new System.Drawing.Point(9, 28);
			l_dtmV.Name = "l_dtmV";
			l_dtmV.Size = new System.Drawing.Size(122, 13);
			l_dtmV.TabIndex = 0;
			l_dtmV.Text = "Layer DTM di proiezione";
			cb_layersV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cb_layersV.DropDownWidth = 200;
			cb_layersV.FormattingEnabled = true;
			cb_layersV.Location = new System.Drawing.Point(170, 25);
			cb_layersV.Name = "cb_layersV";
			cb_layersV.Size = new System.Drawing.Size(188, 21);
			cb_layersV.TabIndex = 2;
			cb_supporti.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cb_supporti.DropDownWidth = 250;
			cb_supporti.FormattingEnabled = true;
			cb_supporti.Location = new System.Drawing.Point(170, 61);
			cb_supporti.Name = "cb_supporti";
			cb_supporti.Size = new System.Drawing.Size(188, 21);
			cb_supporti.TabIndex = 2;
			l_support.AutoSize = true;
			l_support.Location = new System.Drawing.Point(9, 64);
			l_support.Name = "l_support";
			l_support.Size = new System.Drawing.Size(90, 13);
			l_support.TabIndex = 0;
			l_support.Text = "Supporto segnale";
			gbH.Controls.Add(cb_layersH);
			gbH.Controls.Add(l_dtm);
			gbH.Location = new System.Drawing.Point(9, 22);
			gbH.Name = "gbH";
			gbH.Size = new System.Drawing.Size(372, 65);
			gbH.TabIndex = 3;
			gbH.TabStop = false;
			gbH.Text = "Segnaletica ORIZZONTALE";
			cb_layersH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cb_layersH.DropDownWidth = 200;
			cb_layersH.FormattingEnabled = true;
			cb_layersH.Location = new System.Drawing.Point(168, 28);
			cb_layersH.Name = "cb_layersH";
			cb_layersH.Size = new System.Drawing.Size(188, 21);
			cb_layersH.TabIndex = 2;
			l_dtm.AutoSize = true;
			l_dtm.Location = new System.Drawing.Point(6, 31);
			l_dtm.Name = "l_dtm";
			l_dtm.Size = new System.Drawing.Size(122, 13);
			l_dtm.TabIndex = 0;
			l_dtm.Text = "Layer DTM di proiezione";
			b_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			b_cancel.Location = new System.Drawing.Point(166, 397);
			b_cancel.Name = "b_cancel";
			b_cancel.Size = new System.Drawing.Size(55, 23);
			b_cancel.TabIndex = 1;
			b_cancel.Text = "Annulla";
			b_cancel.UseVisualStyleBackColor = true;
			button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			button1.Location = new System.Drawing.Point(106, 397);
			button1.Name = "button1";
			button1.Size = new System.Drawing.Size(55, 23);
			button1.TabIndex = 1;
			button1.Text = "OK";
			button1.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(774, 441);
			base.Controls.Add(sp1);
			base.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FormSigns";
			base.ShowIcon = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Segnaletica BIM";
			sp1.Panel1.ResumeLayout(false);
			sp1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)sp1).EndInit();
			sp1.ResumeLayout(false);
			gbV.ResumeLayout(false);
			gbV.PerformLayout();
			gbPreav.ResumeLayout(false);
			gbPreav.PerformLayout();
			gbH.ResumeLayout(false);
			gbH.PerformLayout();
			ResumeLayout(false);
		}
	}
}
