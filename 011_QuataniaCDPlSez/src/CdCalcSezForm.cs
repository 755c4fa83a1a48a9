/*
 * Shows a two-tab dialog that edits a CalcSezSettings object (csset) and a list of SezData
 * sections. The caller builds it with a translator, the section list and two layer lists, then
 * sets csset, ActType, NomeTrac and ScosMax and calls Init before showing it. Init copies csset
 * into the controls, which raises their change handlers. While the user edits, those handlers
 * write most changes back into csset at once. Form_Closing copies the remaining options only when
 * the dialog closes with OK, and it can refuse the close. Checking or unchecking a row in the list
 * writes the Flag of the SezData object stored in that row's Tag, and those objects are the
 * elements of the caller's list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Quatania.CADFactoryMgd;
using Quatania.CDTranslatorMgd;

namespace Quatania.CDPlSez
{
	public class CdCalcSezForm : Form
	{
		#region Attributi 
		// MULTILINGUA
		private IDizionarioMgd diz;
		/// <summary>
		/// This is the caller's list itself, not a copy. The section-layer handler clears and
		/// refills it in place, and the check handler changes its elements.
		/// </summary>
		private List<SezData> sezioni;
		private List<string> layers;
		private List<string> layers_sezioni;
		/// <summary>
		/// It is true while initSections fills cb_laysez, so that laysez_SelectedIndexChenged does
		/// not reload the sections during setup.
		/// </summary>
		private bool blockEvent;
		/// <summary>
		/// Init reads this and the handlers write it, so it must be assigned before Init is called.
		/// </summary>
		public CalcSezSettings csset;

		// NUOVI COMPONENTI E ATTRIBUTI
		private Dictionary<string, string> cartigli = new Dictionary<string, string>();
		/// <summary>
		/// Numbers are formatted and parsed with en-US, so the text boxes use a dot whatever the
		/// system locale. For example, 1234.5 shown with "N4" is "1,234.5000", and TryParse with
		/// AllowThousands reads that back.
		/// </summary>
		private CultureInfo ci = new CultureInfo("en-US");
		#endregion // Attributi

		#region Componenti
		private IContainer components;
		private SplitContainer sc1;
		private ToolStripLabel toolStripLabel1;
		private TabControl tabc;
		private TabPage tp_sezioni;
		private Button b_help;
		private Button b_cancel;
		private Button b_ok;
		private TabPage tp_opzioni;
		private ComboBox cb_cart;
		private Label l_cart;
		private CheckBox ck_sezcart;
		private CheckBox ck_sezmod;
		private CheckBox ck_punti_all;
		private TextBox tb_qrif;
		private ComboBox cb_qrif;
		private NumericUpDown nud_ndec;
		private Label l_dec;
		private GroupBox gb_mod;
		private ComboBox cb_laymod;
		private Label l_laymod;
		private ComboBox cb_tipomod;
		private Label l_tipomod;
		private CheckBox ck_1;
		private TextBox t_2;
		private TextBox t_1;
		private Label l_2;
		private Label l_1;
		private GroupBox gb_qrif;
		private Label l_sezioni;
		private ListView lvSez;
		private ComboBox cb_laysez;
		private GroupBox gb_vista;
		private RadioButton rb_indietro;
		private RadioButton rb_avanti;
		private Label l_trac;
		#endregion // Componenti

		#region Proprieta
		/// <summary>
		/// When this is 2, the model-layer combo is hidden and the layer is fixed. Any value above
		/// 0 hides the section-layer combo.
		/// </summary>
		public int ActType { get; set; }
		/// <summary>
		/// This is edited through t_1 only when tipo_mod is 5.
		/// </summary>
		public double ScosMax { get; set; } = 0.01;
		public string NomeTrac { get; set; } = "";
		#endregion // Proprieta

		#region Costruttore
		/// <summary>
		/// The constructor only attaches handlers and translates the designer texts. The combos and
		/// the list stay empty until Init runs.
		/// </summary>
		public CdCalcSezForm(IDizionarioMgd _diz, List<SezData> _sez, List<string> _lays, List<string> _lays_sez)
		{
			InitializeComponent();
			diz = _diz;
			sezioni = _sez;
			layers = _lays;
			layers_sezioni = _lays_sez;

			tabc.DrawItem += Tabc_DrawItem;
			FormClosing += Form_Closing;

			ck_punti_all.CheckedChanged += puntiAll_checkChanged;
			cb_qrif.SelectedIndexChanged += qrifChanged;

			cb_laymod.SelectedIndexChanged += layerModChanged;
			cb_tipomod.SelectedIndexChanged += tipoModChanged;

			tb_qrif.Validating += textBox_Validating;
			t_1.Validating += textBox_Validating;
			t_2.Validating += textBox_Validating;
			ck_1.CheckedChanged += ck1_checkChanged;

			lvSez.ColumnClick += ListView_ColumnClick;
			cb_laysez.SelectedIndexChanged += laysez_SelectedIndexChenged;
			lvSez.ItemCheck += ListView_ItemCheckChanged;

			b_help.Click += B_help_Click;

			TranslateForm();
		}
		#endregion // Costruttore

		#region Metodi
		private void B_help_Click(object sender, EventArgs e)
		{
			// The topic argument is quoted and joins the install path and the page name with a
			// bar. The help program lives in the same folder, and any failure to start it is
			// ignored.
			string tpc = "\"" + CADFactory.GetGeneralUtils().GetCDPath() + "|Comando_Estrai_Sezioni_calcsez_.htm\"";
			try
			{
				System.Diagnostics.Process.Start(CADFactory.GetGeneralUtils().GetCDPath() + "cdhelp.exe", tpc);
			}
			catch
			{

			}
		}

		/// <summary>
		/// Traduzione della finestra di dialogo
		/// </summary>
		private void TranslateForm()
		{
			// Of the bottom buttons, only b_cancel is translated. Texts are reached through the
			// tab pages, their direct children and one level inside each GroupBox.
			this.Text = diz.TrMsg(this.Text);
			b_cancel.Text = diz.TrMsg(b_cancel.Text);
			foreach (TabPage tp in tabc.TabPages)
			{
				tp.Text = diz.TrMsg(tp.Text);
				foreach (Control ctr in tp.Controls)
				{
					ctr.Text = diz.TrMsg(ctr.Text);
					if (ctr is GroupBox)
						foreach (Control c2 in (ctr as GroupBox).Controls)
						{
							c2.Text = diz.TrMsg(c2.Text);
						}
				}
			}
		}
		#endregion // Metodi

		#region Metodi inizializzazione
		/// <summary>
		/// Call this once: each call adds items to the combos and the list again.
		/// </summary>
		public void Init()
		{
			// TABCONTROL
			tabc.DrawMode = TabDrawMode.OwnerDrawFixed;
			tabc.SizeMode = TabSizeMode.Fixed;
			// Each tab gets an equal share of the control width minus 5. With width 308 and two
			// tabs, that is 308/2 - 5 = 149.
			tabc.ItemSize = new Size(tabc.Width / tabc.TabCount - 5, 0);

			// OPZIONI
			tp_opzioni.Text = diz.TrMsg("IMPOSTAZIONI");
			tp_sezioni.Text = diz.TrMsg("SEZIONI");

			l_trac.ForeColor = gb_qrif.ForeColor = gb_mod.ForeColor = l_cart.ForeColor = Color.Blue;
			l_trac.Text = diz.TrMsg("Tracciato: ") + NomeTrac;

			ck_sezmod.Checked = csset.sezsu_mod == 1;
			ck_sezcart.Checked = csset.sezsu_cart == 1;
			ck_punti_all.Checked = csset.eliminaz_punti == 1;

			if (csset.vista_sez == 1)
			{
				rb_avanti.Checked = true;
				rb_indietro.Checked = false;
			}
			else
			{
				rb_avanti.Checked = false;
				rb_indietro.Checked = true;
			}

			caricaCartigliSezione();
			// The name match ignores case. If no file matches, i stays -1, the combo has no
			// selection, and Form_Closing reads an empty frame name.
			int cnt = 0;
			int i = -1;
			foreach (var k in cartigli.Keys)
			{
				cb_cart.Items.Add(k);
				if (k.ToLower() == csset.cartiglio.ToLower())
				{
					i = cnt;
				}
				cnt++;
			}
			// Solo se il cartiglio è NULLO è IMPOSSIBILE AVVIARE IL COMANDO
			cb_cart.SelectedIndex = i;

			cb_qrif.Items.Add(diz.TrMsg("Centrata"));
			cb_qrif.Items.Add(diz.TrMsg("Dal fondo cartiglio a [m]"));
			cb_qrif.Items.Add(diz.TrMsg("Fissa a [m]"));
			// A stored value outside 0..2 falls back to 0. Setting SelectedIndex raises
			// qrifChanged, which stores the index back and fills tb_qrif.
			if (csset.qrif >= 0 && csset.qrif < 3)
				cb_qrif.SelectedIndex = csset.qrif;
			else
				cb_qrif.SelectedIndex = 0;

			if (cb_qrif.SelectedIndex == 0)
			{
				tb_qrif.Enabled = false;
				tb_qrif.Text = "";
			}

			// This must lie within 0..6, the designer's Minimum and Maximum, or setting Value
			// throws.
			nud_ndec.Value = csset.ndecqrif;

			// CARICAMENTO LAYER. SOLO se è un normale calcolo sezioni, altrimenti no
			if (ActType != 2)
			{
				cb_laymod.Items.Add(diz.TrMsg("Tutti"));
				layers.ForEach(t =>
				{
					cb_laymod.Items.Add(t);
				});

				// The combo index is the layer index plus 1, because "Tutti" is at 0. For example,
				// with layers {A, B}, laymod B and l_mod 2, the index is 2. If the layer is
				// missing or l_mod is 1, "Tutti" is chosen. Either way, layerModChanged writes
				// l_mod back.
				int layMod = layers.IndexOf(csset.laymod);

				if (layMod >= 0 && csset.l_mod != 1)
					cb_laymod.SelectedIndex = layMod + 1;
				else
					cb_laymod.SelectedIndex = 0;
			}
			else
			{
				cb_laymod.Visible = false;
				// cb_laymod stays empty and hidden here, so layerModChanged never runs and l_mod
				// keeps its stored value.
				csset.laymod = diz.TrMsg("TERRENO-DTM");
				l_laymod.Text = diz.TrMsg("Layer del modello: TERRENO-DTM");
			}

			cb_tipomod.Items.Add(diz.TrMsg("DTM 3DFACCIA (Modello a triangoli)"));
			cb_tipomod.Items.Add(diz.TrMsg("POLILINEE 2D/3D (Curve di livello)"));
			cb_tipomod.Items.Add(diz.TrMsg("SOLIDI 3D (Modello a solidi CAD)"));
			cb_tipomod.Items.Add(diz.TrMsg("NUVOLA PUNTI - Galleria"));
			cb_tipomod.Items.Add(diz.TrMsg("NUVOLA PUNTI - Generica"));
			cb_tipomod.Items.Add(diz.TrMsg("NUVOLA PUNTI - Generica in visualizzatore"));

			// The combo order differs from the tipo_mod codes: indices 0..5 hold codes 1, 2, 5, 3,
			// 4, 6. tipoModChanged applies the inverse mapping, so both must change together. An
			// unknown code selects index 0, and the handler then rewrites tipo_mod to 1.
			if (csset.tipo_mod == 1)
				cb_tipomod.SelectedIndex = 0;
			else if (csset.tipo_mod == 2)
				cb_tipomod.SelectedIndex = 1;
			else if (csset.tipo_mod == 3)
				cb_tipomod.SelectedIndex = 3;
			else if (csset.tipo_mod == 4)
				cb_tipomod.SelectedIndex = 4;
			else if (csset.tipo_mod == 5)
				cb_tipomod.SelectedIndex = 2;
			else if (csset.tipo_mod == 6)
				cb_tipomod.SelectedIndex = 5;
			else
				cb_tipomod.SelectedIndex = 0;

			aggiornaFormTipoMod();

			initSections();
		}

		private void initSections()
		{
			// The single image is shown on the Nome column header, which uses image index 0.
			ImageList smallImage = new ImageList();
			smallImage.Images.Add(Properties.Resources.sez);
			lvSez.SmallImageList = smallImage;

			// Set before cb_laysez gets its items and text: if the text matches an item, the combo
			// may select it and raise SelectedIndexChanged.
			blockEvent = true;

			// layers sezioni
			layers_sezioni.ForEach(t =>
					{
						cb_laysez.Items.Add(t);
					});
			cb_laysez.Text = diz.TrMsg("SEZIONI");
			if (ActType > 0)
			{
				cb_laysez.Visible = false;
				l_sezioni.Text = diz.TrMsg("Layer sezioni: SEZIONI");
			}

			// list
			lvSez.Columns.Add("Nome", diz.TrMsg("Nome"), 150, HorizontalAlignment.Center, 0);
			// This column takes the width left after the 150-pixel Nome column and 30 pixels more.
			// With the designer width of 294, that is 114.
			lvSez.Columns.Add(diz.TrMsg("Progressiva"), lvSez.Width - 150 - 30, HorizontalAlignment.Center);
			foreach (SezData s in sezioni)
			{
				ListViewItem item = lvSez.Items.Add(s.Nome);
				// For example, 1234.567 shows as "1,234.57".
				item.SubItems.Add(s.Progressiva.ToString("N2", ci));
				// The tag first: setting Checked raises ItemCheck (under Mono even before the window exists), whose handler reads it.
				item.Tag = s;
				item.Checked = s.Flag;
			}

			blockEvent = false;
		}

		/// <summary>
		/// Aggiorna IMPOSTAZIONI in base al tipo di modello scelto
		/// </summary>
		private void aggiornaFormTipoMod()
		{
			// Every optional field is hidden first, and each branch shows only what its model type
			// uses. Code 1 shows none.
			l_1.Visible = l_2.Visible = t_1.Visible = t_2.Visible = ck_1.Visible = false;

			// DTM3DFACCIA
			if (csset.tipo_mod == 1)
			{

			}
			// CURVE O PUNTI 
			else if (csset.tipo_mod == 2)
			{
				l_1.Text = diz.TrMsg("Fattore amplificazione distanza\ndi ricerca laterale");
				// Code 2 edits toll_pnt_allineati through t_1, while codes 3, 4 and 6 edit it
				// through t_2. textBox_Validating follows the same split.
				t_1.Text = csset.toll_pnt_allineati.ToString("N4", ci);
				t_1.Visible = l_1.Visible = true;
			}
			// SOLIDI 3D e NUVOLA PUNTI (3 TIPI)
			else if (csset.tipo_mod == 3 || csset.tipo_mod == 4 || csset.tipo_mod == 6)
			{
				l_1.Text = diz.TrMsg("Distanza media fra punti rilevati");
				l_2.Text = diz.TrMsg("Tolleranza per eliminazione punti");
				t_1.Text = csset.dist_media_punti.ToString("N4", ci);
				t_2.Text = csset.toll_pnt_allineati.ToString("N4", ci);
				t_2.Visible = ck_1.Visible = l_1.Visible = l_2.Visible = t_1.Visible = true;

				// The enabled state of t_2 follows eliminaz_punti. puntiAll_checkChanged keeps the
				// two in step.
				if (csset.eliminaz_punti == 0)
					l_2.Enabled = t_2.Enabled = false;
				else
					l_2.Enabled = t_2.Enabled = true;

				ck_1.Checked = csset.int_disponibile1 == 1;
			}
			else if (csset.tipo_mod == 5)
			{
				l_1.Text = diz.TrMsg("Scostamento massimo per la\ndiscretizzazione delle curve");
				t_1.Text = ScosMax.ToString("N2", ci);
				t_1.Visible = l_1.Visible = true;
			}
		}

		/// <summary>
		/// Caricamento di tutti i cartigli nella cartella di cui in CdCalcSezForm
		/// </summary>
		private void caricaCartigliSezione()
		{
			// The dictionary is cleared first so that a reload does not add duplicate keys. Only
			// the section_frames folder under the install path is searched, not its subfolders.
			// Directory.GetFiles throws if that folder does not exist.
			cartigli.Clear();
			string[] fnames = Directory.GetFiles(CADFactory.GetGeneralUtils().GetCDPath() + "section_frames\\", "*.dwg");
			foreach (string s in fnames)
			{
				cartigli.Add(Path.GetFileNameWithoutExtension(s), s);
			}
		}
		#endregion // Metodi inizializzazione

		#region Metodi eventi
		private void Tabc_DrawItem(object sender, DrawItemEventArgs e)
		{
			// The tab text is bold and blue. It is shifted 1 pixel right, and 2 pixels up for the
			// selected tab or 1 pixel down otherwise.
			TabPage currentTab = tabc.TabPages[e.Index];
			Rectangle fillRect = e.Bounds;
			fillRect.Offset(1, (e.State == DrawItemState.Selected) ? -2 : 1);
			Font f2 = new Font(e.Font, FontStyle.Bold);
			TextRenderer.DrawText(e.Graphics, currentTab.Text, f2, fillRect, Color.Blue);
		}

		/// <summary>
		/// Funzione di controllo in chiusura della form principale
		/// </summary>
		private void Form_Closing(object sender, FormClosingEventArgs e)
		{
			// Only an OK close writes these values. After a Cancel, csset still holds whatever the
			// handlers stored during editing.
			if (this.DialogResult == DialogResult.OK)
			{
				// Aggiorno opzioni!!!
				csset.sezsu_mod = ck_sezmod.Checked ? 1 : 0;
				csset.sezsu_cart = ck_sezcart.Checked ? 1 : 0;
				csset.eliminaz_punti = ck_punti_all.Checked ? 1 : 0;
				csset.vista_sez = rb_avanti.Checked ? 1 : 0;
				csset.cartiglio = cb_cart.Text;
				// The path is looked up by the combo text, and its last four characters, the
				// extension, are dropped. For example, "...\A3.dwg" becomes "...\A3".
				csset.path_cart = cartigli.ContainsKey(cb_cart.Text) ? cartigli[cb_cart.Text] : "";
				if (csset.path_cart.Length >= 4)
					csset.path_cart = csset.path_cart.Substring(0, csset.path_cart.Length - 4);

				// When extraction on a frame is asked for but no frame is selected, the close is
				// cancelled and the dialog stays open. The fields above are already written, but
				// ndecqrif and int_disponibile1 are not.
				if (csset.sezsu_cart == 1 && csset.cartiglio == "")
				{
					MessageBox.Show(diz.TrMsg("Selezionare un cartglio!"), "CIVIL Design");
					e.Cancel = true;
					return;
				}

				csset.ndecqrif = (int)nud_ndec.Value;
				csset.int_disponibile1 = ck_1.Checked ? 1 : 0;
			}
		}

		private void puntiAll_checkChanged(object sender, EventArgs e)
		{
			// Only model codes 3, 4 and 6 use t_2.
			if (csset.tipo_mod == 3 || csset.tipo_mod == 4 || csset.tipo_mod == 6)
				l_2.Enabled = t_2.Enabled = ck_punti_all.Checked;

			csset.eliminaz_punti = ck_punti_all.Checked ? 1 : 0;
		}

		private void ck1_checkChanged(object sender, EventArgs e)
		{
			csset.int_disponibile1 = ck_1.Checked ? 1 : 0;
		}

		private void qrifChanged(object sender, EventArgs e)
		{
			// Mode 1 shows cddisqr and mode 2 shows qrfissa, so each mode keeps its own value
			// across switches. Mode 0 disables and clears the box.
			int i = cb_qrif.SelectedIndex;
			csset.qrif = i;
			if (i == 0)
			{
				tb_qrif.Enabled = false;
			}
			else
			{
				tb_qrif.Enabled = true;
			}

			if (i == 1)
				tb_qrif.Text = csset.cddisqr.ToString("N4", ci);
			else if (i == 2)
				tb_qrif.Text = csset.qrfissa.ToString("N4", ci);
			else
				tb_qrif.Text = "";
		}

		private void layerModChanged(object sender, EventArgs e)
		{
			// l_mod is 1 for all layers and 2 for the single layer named in laymod. Choosing
			// "Tutti" leaves laymod at its previous name.
			if (cb_laymod.SelectedIndex == 0)
			{
				csset.l_mod = 1;	// Tutti
			}
			else
			{
				csset.l_mod = 2;
				csset.laymod = cb_laymod.Text;
			}
		}

		private void tipoModChanged(object sender, EventArgs e)
		{
			// This is the inverse of the mapping in Init. With no selection (-1), tipo_mod is left
			// unchanged.
			int si = cb_tipomod.SelectedIndex;
			if (si == 0)
				csset.tipo_mod = 1;
			else if (si == 1)
				csset.tipo_mod = 2;
			else if (si == 2)
				csset.tipo_mod = 5;
			else if (si == 3)
				csset.tipo_mod = 3;
			else if (si == 4)
				csset.tipo_mod = 4;
			else if (si == 5)
				csset.tipo_mod = 6;

			aggiornaFormTipoMod();
		}

		/// <summary>
		/// Text that does not parse, including an empty box, cancels validation and keeps focus in
		/// that box until a number is entered.
		/// </summary>
		private void textBox_Validating(object sender, CancelEventArgs e)
		{
			double v = 0.0;

			if (sender == tb_qrif)
			{
				if (double.TryParse(tb_qrif.Text, NumberStyles.Float | NumberStyles.AllowThousands, ci, out v))
				{
					// The value goes to the field of the current reference mode.
					if (csset.qrif == 1)
						csset.cddisqr = v;
					else if (csset.qrif == 2)
						csset.qrfissa = v;
				}
				else
					e.Cancel = true;
			}
			// Box1
			else if (sender == t_1)
			{
				if (double.TryParse(t_1.Text, NumberStyles.Float | NumberStyles.AllowThousands, ci, out v))
				{
					if (csset.tipo_mod == 2)
						csset.toll_pnt_allineati = v;
					else if (csset.tipo_mod == 3 || csset.tipo_mod == 4 || csset.tipo_mod == 6)
						csset.dist_media_punti = v;
					else if (csset.tipo_mod == 5)
						ScosMax = v;
				}
				else
					e.Cancel = true;
			}
			// Box 2
			else if (sender == t_2)
			{
				if (double.TryParse(t_2.Text, NumberStyles.Float | NumberStyles.AllowThousands, ci, out v))
					csset.toll_pnt_allineati = v;
				else
					e.Cancel = true;
			}
		}

		/// <summary>
		/// Gestione selezione-deselezione elementi nella list delle sezioni
		/// </summary>
		private void ListView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Clicking any header checks every row if at least one is unchecked, and unchecks all
			// only when all are checked. Each change raises ItemCheck, which updates the Flags.
			bool check = false;

			foreach (ListViewItem item in lvSez.Items)
			{
				if (!item.Checked)
				{
					check = true;
					break;
				}
			}

			if (check)
			{
				foreach (ListViewItem item in lvSez.Items)
				{
					item.Checked = true;
				}
			}
			else
			{
				foreach (ListViewItem item in lvSez.Items)
				{
					item.Checked = false;
				}
			}
		}

		/// <summary>
		/// Gestisce il cambiamento dei layers per l'inserimento del blocco delle sezioni
		/// </summary>
		private void laysez_SelectedIndexChenged(object sender, EventArgs e)
		{
			if (blockEvent)
				return;

			// The sections are loaded for the typed or selected layer. A result of 0 leaves the
			// list and layer_sez as they were. Otherwise the sections are read back by index, each
			// with Flag on, and they replace the contents of the caller's list.
			int r = CdCalcSez.CaricaSezioni(cb_laysez.Text);
			if (r == 0)
				return;
			csset.layer_sez = cb_laysez.Text;

			sezioni.Clear();

			int sezcnt = CdCalcSez.GetSezCount();
			for (int i = 0; i < sezcnt; i++)
			{
				StringBuilder sb = new StringBuilder();
				double d = 0.0;
				CdCalcSez.GetDatiSez(i, sb, ref d);

				SezData sl = new SezData { Nome = sb.ToString(), Progressiva = d, Flag = true };
				sezioni.Add(sl);
			}

			// Init lista
			lvSez.Items.Clear();
			foreach (SezData s in sezioni)
			{
				ListViewItem item = lvSez.Items.Add(s.Nome);
				item.SubItems.Add(s.Progressiva.ToString("N2", ci));
				// The Tag must be set before Checked, because setting Checked raises ItemCheck,
				// whose handler reads the Tag.
				item.Tag = s;
				item.Checked = s.Flag;
			}
		}

		/// <summary>
		/// Gestisce il cambio di valore nel Flag
		/// </summary>
		private void ListView_ItemCheckChanged(object sender, ItemCheckEventArgs e)
		{
			// ItemCheck fires before the state changes, so the new state comes from e.NewValue
			// rather than from the item. Indeterminate counts as unchecked.
			ListViewItem itm = lvSez.Items[e.Index];

			bool f = e.NewValue == CheckState.Checked ? true : false;

			(itm.Tag as SezData).Flag = f;
		}
		#endregion // Metodi eventi

		#region Designer
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// b_ok and b_cancel carry DialogResult OK and Cancel, so clicking one closes a modal
		/// dialog with that result, which Form_Closing then tests.
		/// </summary>
		private void InitializeComponent()
		{
			this.sc1 = new SplitContainer();
			this.tabc = new TabControl();
			this.tp_opzioni = new TabPage();
			this.l_trac = new Label();
			this.gb_mod = new GroupBox();
			this.ck_1 = new CheckBox();
			this.t_2 = new TextBox();
			this.t_1 = new TextBox();
			this.l_2 = new Label();
			this.l_1 = new Label();
			this.cb_laymod = new ComboBox();
			this.l_laymod = new Label();
			this.cb_tipomod = new ComboBox();
			this.l_tipomod = new Label();
			this.gb_qrif = new GroupBox();
			this.l_dec = new Label();
			this.cb_qrif = new ComboBox();
			this.tb_qrif = new TextBox();
			this.nud_ndec = new NumericUpDown();
			this.gb_vista = new GroupBox();
			this.rb_indietro = new RadioButton();
			this.rb_avanti = new RadioButton();
			this.cb_cart = new ComboBox();
			this.l_cart = new Label();
			this.ck_sezcart = new CheckBox();
			this.ck_sezmod = new CheckBox();
			this.ck_punti_all = new CheckBox();
			this.tp_sezioni = new TabPage();
			this.lvSez = new ListView();
			this.cb_laysez = new ComboBox();
			this.l_sezioni = new Label();
			this.b_help = new Button();
			this.b_cancel = new Button();
			this.b_ok = new Button();
			this.toolStripLabel1 = new ToolStripLabel();
			((ISupportInitialize)(this.sc1)).BeginInit();
			this.sc1.Panel1.SuspendLayout();
			this.sc1.Panel2.SuspendLayout();
			this.sc1.SuspendLayout();
			this.tabc.SuspendLayout();
			this.tp_opzioni.SuspendLayout();
			this.gb_mod.SuspendLayout();
			this.gb_qrif.SuspendLayout();
			((ISupportInitialize)(this.nud_ndec)).BeginInit();
			this.gb_vista.SuspendLayout();
			this.tp_sezioni.SuspendLayout();
			this.SuspendLayout();
			// 
			// sc1
			// 
			this.sc1.BackColor = SystemColors.Control;
			this.sc1.Dock = DockStyle.Fill;
			this.sc1.FixedPanel = FixedPanel.Panel2;
			this.sc1.IsSplitterFixed = true;
			this.sc1.Location = new Point(0, 0);
			this.sc1.Name = "sc1";
			this.sc1.Orientation = Orientation.Horizontal;
			this.sc1.Panel1.Controls.Add(this.tabc);
			this.sc1.Panel2.BackColor = SystemColors.Control;
			this.sc1.Panel2.Controls.Add(this.b_help);
			this.sc1.Panel2.Controls.Add(this.b_cancel);
			this.sc1.Panel2.Controls.Add(this.b_ok);
			this.sc1.Size = new Size(308, 461);
			this.sc1.SplitterDistance = 428;
			this.sc1.SplitterWidth = 1;
			this.sc1.TabIndex = 0;
			// 
			// tabc
			// 
			this.tabc.Controls.Add(this.tp_opzioni);
			this.tabc.Controls.Add(this.tp_sezioni);
			this.tabc.Dock = DockStyle.Fill;
			this.tabc.Location = new Point(0, 0);
			this.tabc.Name = "tabc";
			this.tabc.SelectedIndex = 0;
			this.tabc.Size = new Size(308, 428);
			this.tabc.SizeMode = TabSizeMode.Fixed;
			this.tabc.TabIndex = 0;
			// 
			// tp_opzioni
			// 
			this.tp_opzioni.BackColor = SystemColors.Control;
			this.tp_opzioni.Controls.Add(this.l_trac);
			this.tp_opzioni.Controls.Add(this.gb_mod);
			this.tp_opzioni.Controls.Add(this.gb_qrif);
			this.tp_opzioni.Controls.Add(this.gb_vista);
			this.tp_opzioni.Controls.Add(this.cb_cart);
			this.tp_opzioni.Controls.Add(this.l_cart);
			this.tp_opzioni.Controls.Add(this.ck_sezcart);
			this.tp_opzioni.Controls.Add(this.ck_sezmod);
			this.tp_opzioni.Controls.Add(this.ck_punti_all);
			this.tp_opzioni.ForeColor = SystemColors.ControlText;
			this.tp_opzioni.Location = new Point(4, 22);
			this.tp_opzioni.Name = "tp_opzioni";
			this.tp_opzioni.Padding = new Padding(3);
			this.tp_opzioni.Size = new Size(300, 402);
			this.tp_opzioni.TabIndex = 0;
			this.tp_opzioni.Text = "Impostazioni";
			// 
			// l_trac
			// 
			this.l_trac.AutoSize = true;
			this.l_trac.ForeColor = Color.Blue;
			this.l_trac.Location = new Point(6, 8);
			this.l_trac.Name = "l_trac";
			this.l_trac.Size = new Size(55, 13);
			this.l_trac.TabIndex = 9;
			this.l_trac.Text = "Tracciato:";
			// 
			// gb_mod
			// 
			this.gb_mod.Controls.Add(this.ck_1);
			this.gb_mod.Controls.Add(this.t_2);
			this.gb_mod.Controls.Add(this.t_1);
			this.gb_mod.Controls.Add(this.l_2);
			this.gb_mod.Controls.Add(this.l_1);
			this.gb_mod.Controls.Add(this.cb_laymod);
			this.gb_mod.Controls.Add(this.l_laymod);
			this.gb_mod.Controls.Add(this.cb_tipomod);
			this.gb_mod.Controls.Add(this.l_tipomod);
			this.gb_mod.ForeColor = Color.Blue;
			this.gb_mod.Location = new Point(7, 234);
			this.gb_mod.Name = "gb_mod";
			this.gb_mod.Size = new Size(284, 160);
			this.gb_mod.TabIndex = 8;
			this.gb_mod.TabStop = false;
			this.gb_mod.Text = "Modello";
			// 
			// ck_1
			// 
			this.ck_1.AutoSize = true;
			this.ck_1.ForeColor = SystemColors.ControlText;
			this.ck_1.Location = new Point(9, 136);
			this.ck_1.Name = "ck_1";
			this.ck_1.Size = new Size(203, 17);
			this.ck_1.TabIndex = 6;
			this.ck_1.Text = "Sezione unica su nuvole sovrapposte";
			this.ck_1.UseVisualStyleBackColor = true;
			// 
			// t_2
			// 
			this.t_2.ForeColor = SystemColors.ControlText;
			this.t_2.Location = new Point(204, 104);
			this.t_2.Name = "t_2";
			this.t_2.Size = new Size(74, 20);
			this.t_2.TabIndex = 5;
			this.t_2.TextAlign = HorizontalAlignment.Center;
			// 
			// t_1
			// 
			this.t_1.ForeColor = SystemColors.ControlText;
			this.t_1.Location = new Point(204, 78);
			this.t_1.Name = "t_1";
			this.t_1.Size = new Size(74, 20);
			this.t_1.TabIndex = 5;
			this.t_1.TextAlign = HorizontalAlignment.Center;
			// 
			// l_2
			// 
			this.l_2.AutoSize = true;
			this.l_2.ForeColor = SystemColors.ControlText;
			this.l_2.Location = new Point(6, 107);
			this.l_2.Name = "l_2";
			this.l_2.Size = new Size(21, 13);
			this.l_2.TabIndex = 4;
			this.l_2.Text = "l_2";
			// 
			// l_1
			// 
			this.l_1.AutoSize = true;
			this.l_1.ForeColor = SystemColors.ControlText;
			this.l_1.Location = new Point(6, 81);
			this.l_1.Name = "l_1";
			this.l_1.Size = new Size(21, 13);
			this.l_1.TabIndex = 4;
			this.l_1.Text = "l_1";
			// 
			// cb_laymod
			// 
			this.cb_laymod.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_laymod.ForeColor = SystemColors.ControlText;
			this.cb_laymod.FormattingEnabled = true;
			this.cb_laymod.Location = new Point(50, 20);
			this.cb_laymod.Name = "cb_laymod";
			this.cb_laymod.Size = new Size(228, 21);
			this.cb_laymod.TabIndex = 3;
			// 
			// l_laymod
			// 
			this.l_laymod.AutoSize = true;
			this.l_laymod.ForeColor = SystemColors.ControlText;
			this.l_laymod.Location = new Point(3, 23);
			this.l_laymod.Name = "l_laymod";
			this.l_laymod.Size = new Size(33, 13);
			this.l_laymod.TabIndex = 2;
			this.l_laymod.Text = "Layer";
			// 
			// cb_tipomod
			// 
			this.cb_tipomod.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_tipomod.ForeColor = SystemColors.ControlText;
			this.cb_tipomod.FormattingEnabled = true;
			this.cb_tipomod.Location = new Point(50, 47);
			this.cb_tipomod.Name = "cb_tipomod";
			this.cb_tipomod.Size = new Size(228, 21);
			this.cb_tipomod.TabIndex = 3;
			// 
			// l_tipomod
			// 
			this.l_tipomod.AutoSize = true;
			this.l_tipomod.ForeColor = SystemColors.ControlText;
			this.l_tipomod.Location = new Point(3, 50);
			this.l_tipomod.Name = "l_tipomod";
			this.l_tipomod.Size = new Size(28, 13);
			this.l_tipomod.TabIndex = 2;
			this.l_tipomod.Text = "Tipo";
			// 
			// gb_qrif
			// 
			this.gb_qrif.Controls.Add(this.l_dec);
			this.gb_qrif.Controls.Add(this.cb_qrif);
			this.gb_qrif.Controls.Add(this.tb_qrif);
			this.gb_qrif.Controls.Add(this.nud_ndec);
			this.gb_qrif.ForeColor = Color.Blue;
			this.gb_qrif.Location = new Point(6, 130);
			this.gb_qrif.Name = "gb_qrif";
			this.gb_qrif.Size = new Size(286, 92);
			this.gb_qrif.TabIndex = 7;
			this.gb_qrif.TabStop = false;
			this.gb_qrif.Text = "Quota di riferimento";
			// 
			// l_dec
			// 
			this.l_dec.AutoSize = true;
			this.l_dec.ForeColor = SystemColors.ControlText;
			this.l_dec.Location = new Point(4, 63);
			this.l_dec.Name = "l_dec";
			this.l_dec.Size = new Size(96, 13);
			this.l_dec.TabIndex = 6;
			this.l_dec.Text = "Numero di decimali";
			// 
			// cb_qrif
			// 
			this.cb_qrif.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_qrif.ForeColor = SystemColors.ControlText;
			this.cb_qrif.FormattingEnabled = true;
			this.cb_qrif.Location = new Point(7, 29);
			this.cb_qrif.Name = "cb_qrif";
			this.cb_qrif.Size = new Size(176, 21);
			this.cb_qrif.TabIndex = 3;
			// 
			// tb_qrif
			// 
			this.tb_qrif.ForeColor = SystemColors.ControlText;
			this.tb_qrif.Location = new Point(205, 30);
			this.tb_qrif.Name = "tb_qrif";
			this.tb_qrif.Size = new Size(75, 20);
			this.tb_qrif.TabIndex = 4;
			this.tb_qrif.TextAlign = HorizontalAlignment.Center;
			// 
			// nud_ndec
			// 
			this.nud_ndec.ForeColor = SystemColors.ControlText;
			this.nud_ndec.Location = new Point(205, 61);
			this.nud_ndec.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
			this.nud_ndec.Name = "nud_ndec";
			this.nud_ndec.Size = new Size(74, 20);
			this.nud_ndec.TabIndex = 5;
			this.nud_ndec.TextAlign = HorizontalAlignment.Center;
			// 
			// gb_vista
			// 
			this.gb_vista.Controls.Add(this.rb_indietro);
			this.gb_vista.Controls.Add(this.rb_avanti);
			this.gb_vista.Location = new Point(211, 8);
			this.gb_vista.Name = "gb_vista";
			this.gb_vista.Size = new Size(83, 70);
			this.gb_vista.TabIndex = 6;
			this.gb_vista.TabStop = false;
			this.gb_vista.Text = "Vista sezioni";
			// 
			// rb_indietro
			// 
			this.rb_indietro.AutoSize = true;
			this.rb_indietro.Location = new Point(6, 45);
			this.rb_indietro.Name = "rb_indietro";
			this.rb_indietro.Size = new Size(60, 17);
			this.rb_indietro.TabIndex = 0;
			this.rb_indietro.TabStop = true;
			this.rb_indietro.Text = "Indietro";
			this.rb_indietro.UseVisualStyleBackColor = true;
			// 
			// rb_avanti
			// 
			this.rb_avanti.AutoSize = true;
			this.rb_avanti.Location = new Point(6, 22);
			this.rb_avanti.Name = "rb_avanti";
			this.rb_avanti.Size = new Size(55, 17);
			this.rb_avanti.TabIndex = 0;
			this.rb_avanti.TabStop = true;
			this.rb_avanti.Text = "Avanti";
			this.rb_avanti.UseVisualStyleBackColor = true;
			// 
			// cb_cart
			// 
			this.cb_cart.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_cart.FormattingEnabled = true;
			this.cb_cart.Location = new Point(137, 94);
			this.cb_cart.Name = "cb_cart";
			this.cb_cart.Size = new Size(155, 21);
			this.cb_cart.TabIndex = 3;
			// 
			// l_cart
			// 
			this.l_cart.AutoSize = true;
			this.l_cart.ForeColor = Color.Blue;
			this.l_cart.Location = new Point(13, 97);
			this.l_cart.Name = "l_cart";
			this.l_cart.Size = new Size(83, 13);
			this.l_cart.TabIndex = 2;
			this.l_cart.Text = "Cartiglio sezione";
			// 
			// ck_sezcart
			// 
			this.ck_sezcart.AutoSize = true;
			this.ck_sezcart.Location = new Point(96, 35);
			this.ck_sezcart.Name = "ck_sezcart";
			this.ck_sezcart.Size = new Size(105, 17);
			this.ck_sezcart.TabIndex = 0;
			this.ck_sezcart.Text = "Estrai su cartiglio";
			this.ck_sezcart.UseVisualStyleBackColor = true;
			// 
			// ck_sezmod
			// 
			this.ck_sezmod.AutoSize = true;
			this.ck_sezmod.Location = new Point(8, 35);
			this.ck_sezmod.Name = "ck_sezmod";
			this.ck_sezmod.Size = new Size(80, 17);
			this.ck_sezmod.TabIndex = 0;
			this.ck_sezmod.Text = "Estrai in 3D";
			this.ck_sezmod.UseVisualStyleBackColor = true;
			// 
			// ck_punti_all
			// 
			this.ck_punti_all.AutoSize = true;
			this.ck_punti_all.Location = new Point(8, 61);
			this.ck_punti_all.Name = "ck_punti_all";
			this.ck_punti_all.Size = new Size(123, 17);
			this.ck_punti_all.TabIndex = 0;
			this.ck_punti_all.Text = "Elimina punti allineati";
			this.ck_punti_all.UseVisualStyleBackColor = true;
			// 
			// tp_sezioni
			// 
			this.tp_sezioni.BackColor = SystemColors.Control;
			this.tp_sezioni.Controls.Add(this.lvSez);
			this.tp_sezioni.Controls.Add(this.cb_laysez);
			this.tp_sezioni.Controls.Add(this.l_sezioni);
			this.tp_sezioni.Location = new Point(4, 22);
			this.tp_sezioni.Name = "tp_sezioni";
			this.tp_sezioni.Padding = new Padding(3);
			this.tp_sezioni.Size = new Size(300, 402);
			this.tp_sezioni.TabIndex = 2;
			this.tp_sezioni.Text = "Sezioni";
			// 
			// lvSez
			// 
			this.lvSez.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lvSez.CheckBoxes = true;
			this.lvSez.FullRowSelect = true;
			this.lvSez.GridLines = true;
			this.lvSez.HideSelection = false;
			this.lvSez.Location = new Point(3, 37);
			this.lvSez.Name = "lvSez";
			this.lvSez.Size = new Size(294, 353);
			this.lvSez.TabIndex = 2;
			this.lvSez.UseCompatibleStateImageBehavior = false;
			this.lvSez.View = View.Details;
			// 
			// cb_laysez
			// 
			this.cb_laysez.FormattingEnabled = true;
			this.cb_laysez.Location = new Point(93, 10);
			this.cb_laysez.Name = "cb_laysez";
			this.cb_laysez.Size = new Size(204, 21);
			this.cb_laysez.TabIndex = 1;
			// 
			// l_sezioni
			// 
			this.l_sezioni.AutoSize = true;
			this.l_sezioni.Location = new Point(6, 13);
			this.l_sezioni.Name = "l_sezioni";
			this.l_sezioni.Size = new Size(68, 13);
			this.l_sezioni.TabIndex = 0;
			this.l_sezioni.Text = "Layer sezioni";
			// 
			// b_help
			// 
			this.b_help.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.b_help.FlatStyle = FlatStyle.Flat;
			this.b_help.Location = new Point(224, 4);
			this.b_help.Name = "b_help";
			this.b_help.Size = new Size(75, 23);
			this.b_help.TabIndex = 0;
			this.b_help.Text = "?";
			this.b_help.UseVisualStyleBackColor = true;
			// 
			// b_cancel
			// 
			this.b_cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.b_cancel.DialogResult = DialogResult.Cancel;
			this.b_cancel.FlatStyle = FlatStyle.Flat;
			this.b_cancel.Location = new Point(143, 4);
			this.b_cancel.Name = "b_cancel";
			this.b_cancel.Size = new Size(75, 23);
			this.b_cancel.TabIndex = 0;
			this.b_cancel.Text = "Annulla";
			this.b_cancel.UseVisualStyleBackColor = true;
			// 
			// b_ok
			// 
			this.b_ok.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.b_ok.DialogResult = DialogResult.OK;
			this.b_ok.FlatStyle = FlatStyle.Flat;
			this.b_ok.Location = new Point(62, 4);
			this.b_ok.Name = "b_ok";
			this.b_ok.Size = new Size(75, 23);
			this.b_ok.TabIndex = 0;
			this.b_ok.Text = "OK";
			this.b_ok.UseVisualStyleBackColor = true;
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Alignment = ToolStripItemAlignment.Right;
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new Size(23, 23);
			this.toolStripLabel1.Text = "toolStripLabel1";
			// 
			// CdCalcSezForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(308, 461);
			this.Controls.Add(this.sc1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new Size(324, 500);
			this.Name = "CdCalcSezForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Estrai Sezioni";
			this.sc1.Panel1.ResumeLayout(false);
			this.sc1.Panel2.ResumeLayout(false);
			((ISupportInitialize)(this.sc1)).EndInit();
			this.sc1.ResumeLayout(false);
			this.tabc.ResumeLayout(false);
			this.tp_opzioni.ResumeLayout(false);
			this.tp_opzioni.PerformLayout();
			this.gb_mod.ResumeLayout(false);
			this.gb_mod.PerformLayout();
			this.gb_qrif.ResumeLayout(false);
			this.gb_qrif.PerformLayout();
			((ISupportInitialize)(this.nud_ndec)).EndInit();
			this.gb_vista.ResumeLayout(false);
			this.gb_vista.PerformLayout();
			this.tp_sezioni.ResumeLayout(false);
			this.tp_sezioni.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion // Designer
	}
}
