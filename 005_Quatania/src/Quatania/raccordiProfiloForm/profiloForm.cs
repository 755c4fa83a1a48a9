/*
 * Shows a longitudinal profile as two linked grids, one row per vertex and one per fillet
 * (raccordo) at each interior vertex, and writes cell edits back into the IProfilo held in
 * profilo. The caller must set profilo and tracciatoAssociato before the form loads, because
 * profiloForm_Load and popolaDataGrids read them without null checks. Every edit goes through a
 * ColumnChanged method: it writes the value with setDato and runs verifica, then either reruns
 * verificaNormativa and aggiornaDataGrids or restores the old value and rejects the table changes.
 * The counters dataGridsInPopolamento and dgvPopulate keep handlers quiet while the code fills
 * cells itself. Other actions copy rows as tab-separated text, export both tables to a
 * spreadsheet, import a vertex table and edit the standard (normativa).
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Quatania.CADInterfaceMgd;
using Quatania.CADFactoryMgd;
using System.Diagnostics;
using Quatania.CDTranslatorMgd;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.CDEngineeringMix.Profilo;
using Quatania.CDEngineeringMix.Norma;
using Quatania.GenericDatoMgd;
using Quatania.PaletteNormativaTracciato;
using Quatania.ProjectManager;
using System.IO;
using Quatania.CDFoundationMix;

namespace Quatania.raccordiProfiloForm
{
	public partial class profiloForm : Form
	{
		/// <summary>
		/// Translator for this module's strings. Visible texts and headers pass through TrMsg, so
		/// text comparisons such as the labelDiagVel check in profiloForm_Load compare translated
		/// strings.
		/// </summary>
		public IDizionarioMgd diz = CDTranslatorMgd.IDizionarioFactoryMgd.getFactory().getDizionario("raccordiProfiloForm.dll");

		private Container components;

		private DataGridView dataGridVertici;

		private DataSet DataSetVertici;

		private DataTable dataTableVertici;

		private DataTable dataTableVerticiVerifiche;

		private ContextMenuStrip ContextMenuVertici;

		private Label label1;

		private Button buttonSeleziona;

		private DataColumn dataColumn34;

		private DataColumn dataColumn35;

		private DataColumn dataColumn36;

		/// <summary>
		/// Only button1_Click sets this to true, and profiloForm_Load clears it, so after the
		/// dialog closes it shows whether the Seleziona button closed the form.
		/// </summary>
		private bool seleziona;

		private DataView dataViewRaccordiVerifiche;

		private GroupBox groupBoxCartiglio;

		private Label label6;

		private ComboBox comboBoxTipo;

		private ContextMenuStrip contextMenuRaccordi;

		private DataColumn dataColumnTipo;

		private ToolStripMenuItem menuItemImpostaRaccordi;

		private ToolStripMenuItem menuItemAggiungiVertice;

		private ToolStripMenuItem menuItemInserisciVertice;

		private ToolStripMenuItem menuItemEliminaVertice;

		private ToolStripMenuItem menuItemSelezionaTuttoVertici;

		private ToolStripMenuItem menuItemSelezionaTuttoRaccordi;

		private ToolStripSeparator menuItemSeparaVertici;

		private ToolStripSeparator menuItemSeparaRaccordi;

		private ToolStripMenuItem menuItemCopia;

		private ToolStripMenuItem menuItemCopiaRaccordi;

		private Button buttonImporta;

		private Button buttonExcel;

		private SplitContainer sc_datagrid;

		private TextBox TextBoxLayer;

		private CheckBox checkBoxMantieniOriginale;

		private DataGridView dataGridRaccordi;

		private GroupBox groupBoxPolilinea;

		private Button buttonOk;

		private Button buttonHelp;

		private Label label2;

		private GroupBox groupBox2;

		private Label label3;

		private Label labelDiagrammaVelocita;

		private Button buttonImpostaNormativa;

		private Label label4;

		private Label label5;

		private Label labelProgI;

		private Label labelQuotaRif;

		private Label labelProgF;

		private Label labelQuotaMax;

		private Label labelDiagVel;

		private DataColumn dataColumn7;

		private DataColumn dataColumn8;

		private DataColumn dataColumn9;

		private DataColumn dataColumn1;

		private DataColumn dataColumn2;

		private DataColumn dataColumn3;

		private DataColumn dataColumn4;

		private DataColumn dataColumn5;

		private DataColumn dataColumn6;

		private DataColumn dataColumn10;

		private DataColumn dataColumn11;

		private DataColumn dataColumn12;

		private DataColumn dataColumn13;

		private DataColumn dataColumn14;

		private DataGridViewTextBoxColumn verticiN;

		private DataGridViewTextBoxColumn verticiProgressiva;

		private DataGridViewTextBoxColumn verticiQuota;

		private DataGridViewTextBoxColumn verticiParziale;

		private DataGridViewTextBoxColumn verticiParzialeR;

		private DataGridViewTextBoxColumn verticiI;

		private DataGridViewTextBoxColumn verticiDislivello;

		private DataGridViewTextBoxColumn verticiLunghezza;

		private DataGridViewTextBoxColumn verticiLunghezzaR;

		private DataView dataViewVertici;

		private DataColumn dataColumn15;

		/// <summary>
		/// Re-entrancy guard. While it is above zero, both ColumnChanged methods and
		/// comboBoxTipo_SelectedIndexChanged return at once. Code that refreshes the tables raises
		/// it and then resets it to 0 rather than decrementing it, so nested raises are not
		/// counted.
		/// </summary>
		private int dataGridsInPopolamento;

		private DataColumn dataColumn16;

		private DataView dataViewVerticiVerifiche;

		private DataColumn dataColumn17;

		private DataTable dataTableRaccordi;

		private DataTable dataTableRaccordiVerifiche;

		private DataColumn dataColumn18;

		private DataColumn dataColumn20;

		private DataColumn dataColumn21;

		private DataColumn dataColumn22;

		private DataColumn dataColumn23;

		private DataColumn dataColumn24;

		private DataColumn dataColumn25;

		private DataColumn dataColumn26;

		private DataColumn dataColumn27;

		private DataColumn dataColumn28;

		private DataColumn dataColumn29;

		private DataColumn dataColumn30;

		private DataColumn dataColumn31;

		private DataColumn dataColumn32;

		private DataColumn dataColumn33;

		private DataView dataViewRaccordi;

		private DataGridViewTextBoxColumn N;

		private DataGridViewComboBoxColumn tipoRaccordo;

		private DataGridViewTextBoxColumn RaggioVer;

		private DataGridViewTextBoxColumn DeltaI;

		private DataGridViewTextBoxColumn Sviluppo;

		private DataGridViewTextBoxColumn progI;

		private DataGridViewTextBoxColumn progF;

		private DataGridViewTextBoxColumn ParzialeR;

		private DataGridViewCheckBoxColumn SorpDc;

		private DataGridViewTextBoxColumn Vel;

		private DataGridViewCheckBoxColumn VelDaTrac;

		private DataGridViewTextBoxColumn RaggioMin;

		/// <summary>
		/// Profile being edited. menuItemImpostaRaccordi_Click and buttonImporta_Click can replace
		/// it with a different object, so whoever opened the form has to read this field again
		/// after the dialog closes.
		/// </summary>
		public IProfilo profilo;

		/// <summary>
		/// Alignment linked to the profile; it may be invalid. When valid it fixes the profile
		/// type, supplies the speed diagram and gives the standard at each progressive.
		/// buttonImpostaNormativa_Click can swap it for an edited copy.
		/// </summary>
		public ITracciato tracciatoAssociato;

		/// <summary>
		/// Becomes true only when an edited copy of the alignment is accepted in
		/// buttonImpostaNormativa_Click, signalling that tracciatoAssociato now refers to a new
		/// object.
		/// </summary>
		public bool _normativaTracciatoModificata;

		/// <summary>
		/// Set to 1 while popolaDataGrids or the bad-number path in
		/// dataGridViewVertici_CellValueChanged write grid cells, so that handler ignores those
		/// writes.
		/// </summary>
		private int dgvPopulate;

		/// <summary>
		/// Linear precision of the current drawing, kept as text; a negative value from the
		/// database is replaced by 6.
		/// </summary>
		private string nDecFormat = "";

		private System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");

		/// <summary>
		/// Returns the layer name currently in the text box; profiloForm_Load fills it from the
		/// profile or from the project default.
		/// </summary>
		public string Layer()
		{
			return TextBoxLayer.Text;
		}

		public bool MantieniOriginale()
		{
			return checkBoxMantieniOriginale.Checked;
		}

		public bool Seleziona => seleziona;

		/// <summary>
		/// Creates the controls, then sets the window icon only when Civil_d.ico exists under the
		/// CD path, so a missing file never reaches the Icon constructor. ColonneCustom has to run
		/// after InitializeComponent because it adds the column objects created there to the grids.
		/// </summary>
		public profiloForm()
		{
			InitializeComponent();
			string cDPath = CDProjectManager.Utils().GetCDPath();
			cDPath += "Civil_d.ico";
			FileInfo fileInfo = new FileInfo(cDPath);
			if (fileInfo.Exists)
			{
				Icon icon = new Icon(cDPath);
				Icon = icon;
			}
			ColonneCustom();
			trForm();
		}

		/// <summary>
		/// Creates the columns the designer code lacks: a type combo whose values "Circ" and "Par"
		/// are the strings aggiornaRigaRaccordi writes to Tipo and dataTableRaccordi_ColumnChanged
		/// compares, plus an outcome image column and a "..." button column for each grid. The
		/// AddRange order fixes the grid indexes: vertex grid columns 0 to 8 match the first nine
		/// Vertici table columns, which dataGridViewVertici_CellValueChanged uses to map an index
		/// to a column name. The combo, image and button columns get no Tag, so TableToString skips
		/// them.
		/// </summary>
		private void ColonneCustom()
		{
			DataGridViewImageColumn dataGridViewImageColumn = new DataGridViewImageColumn(false);
			dataGridViewImageColumn.HeaderText = diz.TrMsg("Esito");
			dataGridViewImageColumn.Width = 33;
			dataGridViewImageColumn.Image = raccordiProfiloForm17.Resources.grey;
			DataGridViewButtonColumn dataGridViewButtonColumn = new DataGridViewButtonColumn();
			dataGridViewButtonColumn.HeaderText = diz.TrMsg("Verifiche");
			dataGridViewButtonColumn.Text = "...";
			dataGridViewButtonColumn.Width = 50;
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add(new DataColumn("Number"));
			dataTable.Columns.Add(new DataColumn("Name"));
			dataTable.Rows.Add("Circ", diz.TrMsg("Circolare"));
			dataTable.Rows.Add("Par", diz.TrMsg("Parabolico"));
			tipoRaccordo = new DataGridViewComboBoxColumn();
			tipoRaccordo.HeaderText = "Tipo";
			tipoRaccordo.DataSource = dataTable;
			tipoRaccordo.DisplayMember = "Name";
			tipoRaccordo.ValueMember = "Number";
			DataGridViewImageColumn dataGridViewImageColumn2 = new DataGridViewImageColumn(false);
			dataGridViewImageColumn2.HeaderText = diz.TrMsg("Esito");
			dataGridViewImageColumn2.Width = 33;
			dataGridViewImageColumn2.Image = raccordiProfiloForm17.Resources.grey;
			DataGridViewButtonColumn dataGridViewButtonColumn2 = new DataGridViewButtonColumn();
			dataGridViewButtonColumn2.HeaderText = diz.TrMsg("Verifiche");
			dataGridViewButtonColumn2.Text = "...";
			dataGridViewButtonColumn2.Width = 50;
			dataGridVertici.Columns.AddRange(verticiN, verticiProgressiva, verticiQuota, verticiParziale, verticiParzialeR, verticiI, verticiDislivello, verticiLunghezza, verticiLunghezzaR, dataGridViewImageColumn, dataGridViewButtonColumn);
			dataGridRaccordi.Columns.AddRange(N, tipoRaccordo, RaggioVer, DeltaI, Sviluppo, progI, progF, ParzialeR, SorpDc, Vel, VelDaTrac, RaggioMin, dataGridViewImageColumn2, dataGridViewButtonColumn2);
		}

		public void SetTextBox1(string txt)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets up the controls and the four DataTables of DataSetVertici. Each text grid column's
		/// Tag holds the exact DataTable column name it shows, which TableToString matches. Vertici
		/// has a unique constraint on N, while SorpDc and "Vel da Trac" reject null and default to
		/// false. IdVert and IdVertPrec are object columns that hold vertex cursors. Neither grid
		/// lets the user add or delete rows, so rows change only through the context menu actions
		/// and the reloads.
		/// </summary>
		private void InitializeComponent()
		{
			buttonSeleziona = new System.Windows.Forms.Button();
			TextBoxLayer = new System.Windows.Forms.TextBox();
			dataGridVertici = new System.Windows.Forms.DataGridView();
			ContextMenuVertici = new System.Windows.Forms.ContextMenuStrip();
			menuItemSelezionaTuttoVertici = new System.Windows.Forms.ToolStripMenuItem();
			menuItemCopia = new System.Windows.Forms.ToolStripMenuItem();
			menuItemSeparaVertici = new System.Windows.Forms.ToolStripSeparator();
			menuItemAggiungiVertice = new System.Windows.Forms.ToolStripMenuItem();
			menuItemInserisciVertice = new System.Windows.Forms.ToolStripMenuItem();
			menuItemEliminaVertice = new System.Windows.Forms.ToolStripMenuItem();
			dataViewVertici = new System.Data.DataView();
			dataTableVertici = new System.Data.DataTable();
			dataColumn1 = new System.Data.DataColumn();
			dataColumn2 = new System.Data.DataColumn();
			dataColumn3 = new System.Data.DataColumn();
			dataColumn4 = new System.Data.DataColumn();
			dataColumn5 = new System.Data.DataColumn();
			dataColumn6 = new System.Data.DataColumn();
			dataColumn10 = new System.Data.DataColumn();
			dataColumn11 = new System.Data.DataColumn();
			dataColumn12 = new System.Data.DataColumn();
			dataColumn13 = new System.Data.DataColumn();
			dataColumn15 = new System.Data.DataColumn();
			dataColumn16 = new System.Data.DataColumn();
			dataColumn17 = new System.Data.DataColumn();
			verticiN = new System.Windows.Forms.DataGridViewTextBoxColumn();
			verticiProgressiva = new System.Windows.Forms.DataGridViewTextBoxColumn();
			verticiQuota = new System.Windows.Forms.DataGridViewTextBoxColumn();
			verticiParziale = new System.Windows.Forms.DataGridViewTextBoxColumn();
			verticiParzialeR = new System.Windows.Forms.DataGridViewTextBoxColumn();
			verticiI = new System.Windows.Forms.DataGridViewTextBoxColumn();
			verticiDislivello = new System.Windows.Forms.DataGridViewTextBoxColumn();
			verticiLunghezza = new System.Windows.Forms.DataGridViewTextBoxColumn();
			verticiLunghezzaR = new System.Windows.Forms.DataGridViewTextBoxColumn();
			DataSetVertici = new System.Data.DataSet();
			dataTableVerticiVerifiche = new System.Data.DataTable();
			dataColumn7 = new System.Data.DataColumn();
			dataColumn8 = new System.Data.DataColumn();
			dataColumn9 = new System.Data.DataColumn();
			dataColumn14 = new System.Data.DataColumn();
			dataTableRaccordi = new System.Data.DataTable();
			dataColumn18 = new System.Data.DataColumn();
			dataColumnTipo = new System.Data.DataColumn();
			dataColumn20 = new System.Data.DataColumn();
			dataColumn21 = new System.Data.DataColumn();
			dataColumn22 = new System.Data.DataColumn();
			dataColumn23 = new System.Data.DataColumn();
			dataColumn24 = new System.Data.DataColumn();
			dataColumn25 = new System.Data.DataColumn();
			dataColumn26 = new System.Data.DataColumn();
			dataColumn27 = new System.Data.DataColumn();
			dataColumn28 = new System.Data.DataColumn();
			dataColumn29 = new System.Data.DataColumn();
			dataColumn30 = new System.Data.DataColumn();
			dataColumn34 = new System.Data.DataColumn();
			dataColumn35 = new System.Data.DataColumn();
			dataTableRaccordiVerifiche = new System.Data.DataTable();
			dataColumn31 = new System.Data.DataColumn();
			dataColumn32 = new System.Data.DataColumn();
			dataColumn33 = new System.Data.DataColumn();
			dataColumn36 = new System.Data.DataColumn();
			dataGridRaccordi = new System.Windows.Forms.DataGridView();
			contextMenuRaccordi = new System.Windows.Forms.ContextMenuStrip();
			menuItemSelezionaTuttoRaccordi = new System.Windows.Forms.ToolStripMenuItem();
			menuItemCopiaRaccordi = new System.Windows.Forms.ToolStripMenuItem();
			menuItemSeparaRaccordi = new System.Windows.Forms.ToolStripSeparator();
			menuItemImpostaRaccordi = new System.Windows.Forms.ToolStripMenuItem();
			dataViewRaccordi = new System.Data.DataView();
			N = new System.Windows.Forms.DataGridViewTextBoxColumn();
			RaggioVer = new System.Windows.Forms.DataGridViewTextBoxColumn();
			DeltaI = new System.Windows.Forms.DataGridViewTextBoxColumn();
			Sviluppo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			progI = new System.Windows.Forms.DataGridViewTextBoxColumn();
			progF = new System.Windows.Forms.DataGridViewTextBoxColumn();
			ParzialeR = new System.Windows.Forms.DataGridViewTextBoxColumn();
			SorpDc = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			Vel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			VelDaTrac = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			RaggioMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
			checkBoxMantieniOriginale = new System.Windows.Forms.CheckBox();
			label1 = new System.Windows.Forms.Label();
			groupBoxPolilinea = new System.Windows.Forms.GroupBox();
			buttonOk = new System.Windows.Forms.Button();
			buttonHelp = new System.Windows.Forms.Button();
			label2 = new System.Windows.Forms.Label();
			groupBoxCartiglio = new System.Windows.Forms.GroupBox();
			labelQuotaRif = new System.Windows.Forms.Label();
			labelProgI = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			labelProgF = new System.Windows.Forms.Label();
			labelQuotaMax = new System.Windows.Forms.Label();
			groupBox2 = new System.Windows.Forms.GroupBox();
			comboBoxTipo = new System.Windows.Forms.ComboBox();
			label6 = new System.Windows.Forms.Label();
			labelDiagVel = new System.Windows.Forms.Label();
			labelDiagrammaVelocita = new System.Windows.Forms.Label();
			buttonImpostaNormativa = new System.Windows.Forms.Button();
			dataViewVerticiVerifiche = new System.Data.DataView();
			dataViewRaccordiVerifiche = new System.Data.DataView();
			buttonImporta = new System.Windows.Forms.Button();
			buttonExcel = new System.Windows.Forms.Button();
			sc_datagrid = new System.Windows.Forms.SplitContainer();
			((System.ComponentModel.ISupportInitialize)dataGridVertici).BeginInit();
			((System.ComponentModel.ISupportInitialize)dataViewVertici).BeginInit();
			((System.ComponentModel.ISupportInitialize)dataTableVertici).BeginInit();
			((System.ComponentModel.ISupportInitialize)DataSetVertici).BeginInit();
			((System.ComponentModel.ISupportInitialize)dataTableVerticiVerifiche).BeginInit();
			((System.ComponentModel.ISupportInitialize)dataTableRaccordi).BeginInit();
			((System.ComponentModel.ISupportInitialize)dataTableRaccordiVerifiche).BeginInit();
			((System.ComponentModel.ISupportInitialize)dataGridRaccordi).BeginInit();
			((System.ComponentModel.ISupportInitialize)dataViewRaccordi).BeginInit();
			groupBoxCartiglio.SuspendLayout();
			groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dataViewVerticiVerifiche).BeginInit();
			((System.ComponentModel.ISupportInitialize)dataViewRaccordiVerifiche).BeginInit();
			((System.ComponentModel.ISupportInitialize)sc_datagrid).BeginInit();
			sc_datagrid.Panel1.SuspendLayout();
			sc_datagrid.Panel2.SuspendLayout();
			sc_datagrid.SuspendLayout();
			SuspendLayout();
			buttonSeleziona.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			buttonSeleziona.Location = new System.Drawing.Point(184, 80);
			buttonSeleziona.Name = "buttonSeleziona";
			buttonSeleziona.Size = new System.Drawing.Size(88, 23);
			buttonSeleziona.TabIndex = 0;
			buttonSeleziona.Text = "Seleziona <";
			buttonSeleziona.Click += new System.EventHandler(button1_Click);
			TextBoxLayer.Location = new System.Drawing.Point(80, 40);
			TextBoxLayer.Name = "TextBoxLayer";
			TextBoxLayer.Size = new System.Drawing.Size(192, 20);
			TextBoxLayer.TabIndex = 1;
			TextBoxLayer.Text = "textBox1";
			dataGridVertici.AllowUserToOrderColumns = false;
			dataGridVertici.AllowUserToAddRows = false;
			dataGridVertici.AllowUserToDeleteRows = false;
			dataGridVertici.ContextMenuStrip = ContextMenuVertici;
			dataGridVertici.DataMember = "";
			dataGridVertici.Dock = System.Windows.Forms.DockStyle.Fill;
			dataGridVertici.Location = new System.Drawing.Point(0, 0);
			dataGridVertici.Name = "dataGridVertici";
			dataGridVertici.Size = new System.Drawing.Size(962, 205);
			dataGridVertici.TabIndex = 2;
			dataGridVertici.CellContentClick += new DataGridViewCellEventHandler(dataGridViewVertici_CellContentClick);
			dataGridVertici.CellValueChanged += new DataGridViewCellEventHandler(dataGridViewVertici_CellValueChanged);
			ContextMenuVertici.Items.AddRange(new System.Windows.Forms.ToolStripItem[6] { menuItemSelezionaTuttoVertici, menuItemCopia, menuItemSeparaVertici, menuItemAggiungiVertice, menuItemInserisciVertice, menuItemEliminaVertice });
			menuItemSelezionaTuttoVertici.Text = "Seleziona Tutto";
			menuItemSelezionaTuttoVertici.Click += new System.EventHandler(menuItemSelezionaTuttoVertici_Click);
			menuItemCopia.Text = "Copia Selezione";
			menuItemCopia.Click += new System.EventHandler(menuItemCopia_Click);
			menuItemSeparaVertici.Text = "-";
			menuItemAggiungiVertice.Text = "Aggiungi Vertice";
			menuItemAggiungiVertice.Click += new System.EventHandler(menuItemAggiungiVertice_Click);
			menuItemInserisciVertice.Text = "Inserisci Vertice";
			menuItemInserisciVertice.Click += new System.EventHandler(menuItemInserisciVertice_Click);
			menuItemEliminaVertice.Text = "Elimina Vertice";
			menuItemEliminaVertice.Click += new System.EventHandler(menuItemEliminaVertice_Click);
			dataViewVertici.AllowDelete = false;
			dataViewVertici.AllowNew = false;
			dataViewVertici.Table = dataTableVertici;
			dataTableVertici.Columns.AddRange(new System.Data.DataColumn[13]
			{
				dataColumn1, dataColumn2, dataColumn3, dataColumn4, dataColumn5, dataColumn6, dataColumn10, dataColumn11, dataColumn12, dataColumn13,
				dataColumn15, dataColumn16, dataColumn17
			});
			dataTableVertici.Constraints.AddRange(new System.Data.Constraint[1] { new System.Data.UniqueConstraint("Constraint1", new string[1] { "N" }, isPrimaryKey: false) });
			dataTableVertici.TableName = "Vertici";
			dataColumn1.Caption = "N";
			dataColumn1.ColumnName = "N";
			dataColumn2.ColumnName = "Progressiva";
			dataColumn2.DataType = typeof(double);
			dataColumn3.ColumnName = "Quota";
			dataColumn3.DataType = typeof(double);
			dataColumn4.ColumnName = "Parziale";
			dataColumn4.DataType = typeof(double);
			dataColumn5.ColumnName = "ParzialeR";
			dataColumn5.DataType = typeof(double);
			dataColumn6.ColumnName = "i [x100]";
			dataColumn6.DataType = typeof(double);
			dataColumn10.ColumnName = "Dislivello";
			dataColumn10.DataType = typeof(double);
			dataColumn11.ColumnName = "Lunghezza";
			dataColumn11.DataType = typeof(double);
			dataColumn12.Caption = "LunghezzaR";
			dataColumn12.ColumnName = "LunghezzaR";
			dataColumn12.DataType = typeof(double);
			dataColumn13.ColumnName = "VerticiVerifiche";
			dataColumn13.DefaultValue = "";
			dataColumn15.ColumnName = "IdVert";
			dataColumn15.DataType = typeof(object);
			dataColumn16.ColumnName = "IdVertPrec";
			dataColumn16.DataType = typeof(object);
			dataColumn17.ColumnName = "Esito";
			dataColumn17.DefaultValue = "";
			verticiN.HeaderText = "N.";
			verticiN.Tag = "N";
			verticiN.ReadOnly = true;
			verticiN.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			verticiProgressiva.HeaderText = "Progressiva";
			verticiProgressiva.Tag = "Progressiva";
			verticiProgressiva.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			verticiQuota.HeaderText = "Quota";
			verticiQuota.Tag = "Quota";
			verticiQuota.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			verticiParziale.HeaderText = "Parziale";
			verticiParziale.Tag = "Parziale";
			verticiParziale.ReadOnly = true;
			verticiParziale.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			verticiParzialeR.HeaderText = "Parziale Res.";
			verticiParzialeR.Tag = "ParzialeR";
			verticiParzialeR.ReadOnly = true;
			verticiParzialeR.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			verticiI.HeaderText = "i [%]";
			verticiI.Tag = "i [x100]";
			verticiI.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			verticiDislivello.HeaderText = "Dislivello";
			verticiDislivello.Tag = "Dislivello";
			verticiDislivello.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			verticiLunghezza.HeaderText = "Lunghezza";
			verticiLunghezza.Tag = "Lunghezza";
			verticiLunghezza.ReadOnly = true;
			verticiLunghezza.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			verticiLunghezzaR.HeaderText = "Lunghezza R.";
			verticiLunghezzaR.Tag = "LunghezzaR";
			verticiLunghezzaR.ReadOnly = true;
			verticiLunghezzaR.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			DataSetVertici.DataSetName = "DataSetVertici";
			DataSetVertici.Locale = new System.Globalization.CultureInfo("it-IT");
			DataSetVertici.Tables.AddRange(new System.Data.DataTable[4] { dataTableVertici, dataTableVerticiVerifiche, dataTableRaccordi, dataTableRaccordiVerifiche });
			DataSetVertici.Disposed += new System.EventHandler(profiloForm_Load);
			dataTableVerticiVerifiche.Columns.AddRange(new System.Data.DataColumn[4] { dataColumn7, dataColumn8, dataColumn9, dataColumn14 });
			dataTableVerticiVerifiche.TableName = "VerticiVerifiche";
			dataColumn7.ColumnName = "Descrizione";
			dataColumn7.ReadOnly = true;
			dataColumn8.ColumnName = "Verifica";
			dataColumn8.ReadOnly = true;
			dataColumn9.ColumnName = "Esito";
			dataColumn9.DefaultValue = "";
			dataColumn14.ColumnName = "N";
			dataColumn14.ReadOnly = true;
			dataTableRaccordi.Columns.AddRange(new System.Data.DataColumn[15]
			{
				dataColumn18, dataColumnTipo, dataColumn20, dataColumn21, dataColumn22, dataColumn23, dataColumn24, dataColumn25, dataColumn26, dataColumn27,
				dataColumn28, dataColumn29, dataColumn30, dataColumn34, dataColumn35
			});
			dataTableRaccordi.TableName = "Raccordi";
			dataColumn18.ColumnName = "N";
			dataColumnTipo.ColumnName = "Tipo";
			dataColumn20.ColumnName = "Raggio Ver";
			dataColumn20.DataType = typeof(double);
			dataColumn21.ColumnName = "Delta i";
			dataColumn21.DataType = typeof(double);
			dataColumn22.ColumnName = "Sviluppo";
			dataColumn22.DataType = typeof(double);
			dataColumn23.ColumnName = "Prog Iniziale";
			dataColumn23.DataType = typeof(double);
			dataColumn24.ColumnName = "Prog Finale";
			dataColumn24.DataType = typeof(double);
			dataColumn25.ColumnName = "Parziale R";
			dataColumn25.DataType = typeof(double);
			dataColumn26.AllowDBNull = false;
			dataColumn26.ColumnName = "SorpDc";
			dataColumn26.DataType = typeof(bool);
			dataColumn26.DefaultValue = false;
			dataColumn27.ColumnName = "Vel";
			dataColumn27.DataType = typeof(double);
			dataColumn28.AllowDBNull = false;
			dataColumn28.ColumnName = "Vel da Trac";
			dataColumn28.DataType = typeof(bool);
			dataColumn28.DefaultValue = false;
			dataColumn29.ColumnName = "Raggio Min";
			dataColumn29.DataType = typeof(double);
			dataColumn30.ColumnName = "IdVert";
			dataColumn30.DataType = typeof(object);
			dataColumn34.ColumnName = "Esito";
			dataColumn34.DefaultValue = "";
			dataColumn35.ColumnName = "RaccordiVerifiche";
			dataColumn35.DefaultValue = "";
			dataColumn35.ReadOnly = true;
			dataTableRaccordiVerifiche.Columns.AddRange(new System.Data.DataColumn[4] { dataColumn31, dataColumn32, dataColumn33, dataColumn36 });
			dataTableRaccordiVerifiche.TableName = "RaccordiVerifiche";
			dataColumn31.ColumnName = "N";
			dataColumn32.ColumnName = "Descrizione";
			dataColumn33.ColumnName = "Verifica";
			dataColumn36.ColumnName = "Esito";
			dataColumn36.DefaultValue = "";
			dataGridRaccordi.AllowUserToOrderColumns = false;
			dataGridRaccordi.AllowUserToAddRows = false;
			dataGridRaccordi.AllowUserToDeleteRows = false;
			dataGridRaccordi.ContextMenuStrip = contextMenuRaccordi;
			dataGridRaccordi.DataMember = "";
			dataGridRaccordi.Dock = System.Windows.Forms.DockStyle.Fill;
			dataGridRaccordi.Location = new System.Drawing.Point(0, 0);
			dataGridRaccordi.Name = "dataGridRaccordi";
			dataGridRaccordi.Size = new System.Drawing.Size(962, 203);
			dataGridRaccordi.TabIndex = 3;
			dataGridRaccordi.CellContentClick += new DataGridViewCellEventHandler(dataGridViewRaccordi_CellContentClick);
			dataGridRaccordi.CellValueChanged += new DataGridViewCellEventHandler(dataGridViewRaccordi_CellValueChanged);
			contextMenuRaccordi.Items.AddRange(new System.Windows.Forms.ToolStripItem[4] { menuItemSelezionaTuttoRaccordi, menuItemCopiaRaccordi, menuItemSeparaRaccordi, menuItemImpostaRaccordi });
			menuItemSelezionaTuttoRaccordi.Text = "Seleziona Tutto";
			menuItemSelezionaTuttoRaccordi.Click += new System.EventHandler(menuItemSelezionaTuttoRaccordi_Click);
			menuItemCopiaRaccordi.Text = "Copia Selezione";
			menuItemCopiaRaccordi.Click += new System.EventHandler(menuItemCopiaRaccordi_Click);
			menuItemSeparaRaccordi.Text = "-";
			menuItemImpostaRaccordi.Text = "Imposta Raccordi";
			menuItemImpostaRaccordi.Click += new System.EventHandler(menuItemImpostaRaccordi_Click);
			dataViewRaccordi.AllowDelete = false;
			dataViewRaccordi.AllowNew = false;
			dataViewRaccordi.Table = dataTableRaccordi;
			N.HeaderText = "N.";
			N.Tag = "N";
			N.ReadOnly = true;
			N.Width = 25;
			RaggioVer.HeaderText = "Raggio Vert.";
			RaggioVer.Tag = "Raggio Ver";
			RaggioVer.Width = 75;
			DeltaI.HeaderText = "Delta i";
			DeltaI.Tag = "Delta i";
			DeltaI.ReadOnly = true;
			DeltaI.Width = 75;
			Sviluppo.HeaderText = "Sviluppo";
			Sviluppo.Tag = "Sviluppo";
			Sviluppo.ReadOnly = true;
			Sviluppo.Width = 75;
			progI.HeaderText = "Prog. Iniziale";
			progI.Tag = "Prog Iniziale";
			progI.Width = 75;
			progF.HeaderText = "Prog. Finale";
			progF.Tag = "Prog Finale";
			progF.Width = 75;
			ParzialeR.HeaderText = "Parziale Rac.";
			ParzialeR.Tag = "Parziale R";
			ParzialeR.Width = 75;
			SorpDc.HeaderText = "Sorp/Dc";
			SorpDc.Tag = "SorpDc";
			SorpDc.Width = 50;
			Vel.HeaderText = "Vp (km/h)";
			Vel.Tag = "Vel";
			Vel.Width = 75;
			VelDaTrac.HeaderText = "Diag. Vel.";
			VelDaTrac.Tag = "Vel da Trac";
			VelDaTrac.Width = 50;
			RaggioMin.HeaderText = "Raggio Min.";
			RaggioMin.Tag = "Raggio Min";
			RaggioMin.ReadOnly = true;
			RaggioMin.Width = 75;
			checkBoxMantieniOriginale.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			checkBoxMantieniOriginale.Location = new System.Drawing.Point(24, 80);
			checkBoxMantieniOriginale.Name = "checkBoxMantieniOriginale";
			checkBoxMantieniOriginale.Size = new System.Drawing.Size(120, 24);
			checkBoxMantieniOriginale.TabIndex = 4;
			checkBoxMantieniOriginale.Text = "Mantieni Originale";
			checkBoxMantieniOriginale.CheckedChanged += new System.EventHandler(checkBoxMantieniOriginale_CheckedChanged);
			label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			label1.Location = new System.Drawing.Point(24, 40);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(40, 20);
			label1.TabIndex = 5;
			label1.Text = "Layer:";
			label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			groupBoxPolilinea.Location = new System.Drawing.Point(8, 8);
			groupBoxPolilinea.Name = "groupBoxPolilinea";
			groupBoxPolilinea.Size = new System.Drawing.Size(280, 120);
			groupBoxPolilinea.TabIndex = 6;
			groupBoxPolilinea.TabStop = false;
			groupBoxPolilinea.Text = "Polilinea";
			buttonOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			buttonOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			buttonOk.Location = new System.Drawing.Point(708, 564);
			buttonOk.Name = "buttonOk";
			buttonOk.Size = new System.Drawing.Size(130, 22);
			buttonOk.TabIndex = 7;
			buttonOk.Text = "OK";
			buttonOk.Click += new System.EventHandler(buttonOk_Click);
			buttonHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			buttonHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			buttonHelp.Location = new System.Drawing.Point(844, 564);
			buttonHelp.Name = "buttonHelp";
			buttonHelp.Size = new System.Drawing.Size(130, 22);
			buttonHelp.TabIndex = 8;
			buttonHelp.Text = "?";
			buttonHelp.Click += new System.EventHandler(buttonHelp_Click);
			buttonHelp.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonHelp_MouseUp);
			label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			label2.Location = new System.Drawing.Point(8, 24);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(122, 16);
			label2.TabIndex = 9;
			label2.Text = "Prog. iniziale:";
			label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			groupBoxCartiglio.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			groupBoxCartiglio.Controls.Add(labelQuotaRif);
			groupBoxCartiglio.Controls.Add(labelProgI);
			groupBoxCartiglio.Controls.Add(label5);
			groupBoxCartiglio.Controls.Add(label4);
			groupBoxCartiglio.Controls.Add(label3);
			groupBoxCartiglio.Controls.Add(label2);
			groupBoxCartiglio.Controls.Add(labelProgF);
			groupBoxCartiglio.Controls.Add(labelQuotaMax);
			groupBoxCartiglio.Location = new System.Drawing.Point(296, 8);
			groupBoxCartiglio.Name = "groupBoxCartiglio";
			groupBoxCartiglio.Size = new System.Drawing.Size(372, 120);
			groupBoxCartiglio.TabIndex = 10;
			groupBoxCartiglio.TabStop = false;
			groupBoxCartiglio.Text = "Limiti Cartiglio";
			labelQuotaRif.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelQuotaRif.Location = new System.Drawing.Point(149, 72);
			labelQuotaRif.Name = "labelQuotaRif";
			labelQuotaRif.Size = new System.Drawing.Size(128, 16);
			labelQuotaRif.TabIndex = 14;
			labelQuotaRif.Text = "labelQuotaRif";
			labelProgI.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelProgI.Location = new System.Drawing.Point(149, 24);
			labelProgI.Name = "labelProgI";
			labelProgI.Size = new System.Drawing.Size(128, 16);
			labelProgI.TabIndex = 13;
			labelProgI.Text = "labelProgI";
			label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			label5.Location = new System.Drawing.Point(8, 96);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(122, 16);
			label5.TabIndex = 12;
			label5.Text = "Quota max.:";
			label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			label4.Location = new System.Drawing.Point(8, 48);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(122, 16);
			label4.TabIndex = 11;
			label4.Text = "Prog. finale:";
			label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			label3.Location = new System.Drawing.Point(8, 72);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(122, 16);
			label3.TabIndex = 10;
			label3.Text = "Quota rif.:";
			label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			labelProgF.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelProgF.Location = new System.Drawing.Point(149, 48);
			labelProgF.Name = "labelProgF";
			labelProgF.Size = new System.Drawing.Size(128, 16);
			labelProgF.TabIndex = 15;
			labelProgF.Text = "labelProgF";
			labelQuotaMax.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelQuotaMax.Location = new System.Drawing.Point(149, 96);
			labelQuotaMax.Name = "labelQuotaMax";
			labelQuotaMax.Size = new System.Drawing.Size(128, 16);
			labelQuotaMax.TabIndex = 16;
			labelQuotaMax.Text = "labelQuotaMax";
			groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			groupBox2.Controls.Add(comboBoxTipo);
			groupBox2.Controls.Add(label6);
			groupBox2.Controls.Add(labelDiagVel);
			groupBox2.Controls.Add(labelDiagrammaVelocita);
			groupBox2.Location = new System.Drawing.Point(675, 8);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(295, 80);
			groupBox2.TabIndex = 11;
			groupBox2.TabStop = false;
			groupBox2.Text = "Verifica";
			comboBoxTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxTipo.ItemHeight = 13;
			comboBoxTipo.Items.AddRange(new object[2] { "Stradale", "Ferroviario" });
			comboBoxTipo.Location = new System.Drawing.Point(128, 48);
			comboBoxTipo.Name = "comboBoxTipo";
			comboBoxTipo.Size = new System.Drawing.Size(136, 21);
			comboBoxTipo.TabIndex = 3;
			comboBoxTipo.SelectedIndexChanged += new System.EventHandler(comboBoxTipo_SelectedIndexChanged);
			label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			label6.Location = new System.Drawing.Point(8, 48);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(100, 16);
			label6.TabIndex = 2;
			label6.Text = "Tipo Profilo:";
			label6.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			labelDiagVel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelDiagVel.Location = new System.Drawing.Point(128, 24);
			labelDiagVel.Name = "labelDiagVel";
			labelDiagVel.Size = new System.Drawing.Size(136, 16);
			labelDiagVel.TabIndex = 1;
			labelDiagVel.Text = "labelDiagVel";
			labelDiagrammaVelocita.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelDiagrammaVelocita.Location = new System.Drawing.Point(8, 24);
			labelDiagrammaVelocita.Name = "labelDiagrammaVelocita";
			labelDiagrammaVelocita.Size = new System.Drawing.Size(112, 16);
			labelDiagrammaVelocita.TabIndex = 0;
			labelDiagrammaVelocita.Text = "Diagramma Velocità";
			buttonImpostaNormativa.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			buttonImpostaNormativa.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			buttonImpostaNormativa.Location = new System.Drawing.Point(844, 104);
			buttonImpostaNormativa.Name = "buttonImpostaNormativa";
			buttonImpostaNormativa.Size = new System.Drawing.Size(126, 23);
			buttonImpostaNormativa.TabIndex = 12;
			buttonImpostaNormativa.Text = "Imposta Normativa";
			buttonImpostaNormativa.Click += new System.EventHandler(buttonImpostaNormativa_Click);
			buttonImpostaNormativa.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonImpostaNormativa_MouseUp);
			dataViewVerticiVerifiche.AllowDelete = false;
			dataViewVerticiVerifiche.AllowEdit = false;
			dataViewVerticiVerifiche.AllowNew = false;
			dataViewVerticiVerifiche.Table = dataTableVerticiVerifiche;
			dataViewRaccordiVerifiche.AllowDelete = false;
			dataViewRaccordiVerifiche.AllowEdit = false;
			dataViewRaccordiVerifiche.AllowNew = false;
			dataViewRaccordiVerifiche.Table = dataTableRaccordiVerifiche;
			buttonImporta.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			buttonImporta.Location = new System.Drawing.Point(570, 564);
			buttonImporta.Name = "buttonImporta";
			buttonImporta.Size = new System.Drawing.Size(130, 22);
			buttonImporta.TabIndex = 13;
			buttonImporta.Text = "Importa/esporta profilo";
			buttonImporta.UseVisualStyleBackColor = true;
			buttonImporta.Click += new System.EventHandler(buttonImporta_Click);
			buttonExcel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			buttonExcel.Location = new System.Drawing.Point(8, 564);
			buttonExcel.Name = "buttonExcel";
			buttonExcel.Size = new System.Drawing.Size(136, 22);
			buttonExcel.TabIndex = 14;
			buttonExcel.Text = "Esporta tabelle in Excel";
			buttonExcel.UseVisualStyleBackColor = true;
			buttonExcel.Click += new System.EventHandler(buttonExcel_Click);
			sc_datagrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			sc_datagrid.Location = new System.Drawing.Point(8, 134);
			sc_datagrid.Name = "sc_datagrid";
			sc_datagrid.Orientation = System.Windows.Forms.Orientation.Horizontal;
			sc_datagrid.Panel1.Controls.Add(dataGridVertici);
			sc_datagrid.Panel2.Controls.Add(dataGridRaccordi);
			sc_datagrid.Size = new System.Drawing.Size(962, 412);
			sc_datagrid.SplitterDistance = 205;
			sc_datagrid.TabIndex = 15;
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			base.ClientSize = new System.Drawing.Size(980, 598);
			base.Controls.Add(sc_datagrid);
			base.Controls.Add(buttonExcel);
			base.Controls.Add(buttonImporta);
			base.Controls.Add(buttonImpostaNormativa);
			base.Controls.Add(buttonHelp);
			base.Controls.Add(buttonOk);
			base.Controls.Add(label1);
			base.Controls.Add(checkBoxMantieniOriginale);
			base.Controls.Add(TextBoxLayer);
			base.Controls.Add(buttonSeleziona);
			base.Controls.Add(groupBoxPolilinea);
			base.Controls.Add(groupBoxCartiglio);
			base.Controls.Add(groupBox2);
			base.Name = "profiloForm";
			Text = "Raccordi Profilo Longitudinale";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			base.Load += new System.EventHandler(profiloForm_Load);
			((System.ComponentModel.ISupportInitialize)dataGridVertici).EndInit();
			((System.ComponentModel.ISupportInitialize)dataViewVertici).EndInit();
			((System.ComponentModel.ISupportInitialize)dataTableVertici).EndInit();
			((System.ComponentModel.ISupportInitialize)DataSetVertici).EndInit();
			((System.ComponentModel.ISupportInitialize)dataTableVerticiVerifiche).EndInit();
			((System.ComponentModel.ISupportInitialize)dataTableRaccordi).EndInit();
			((System.ComponentModel.ISupportInitialize)dataTableRaccordiVerifiche).EndInit();
			((System.ComponentModel.ISupportInitialize)dataGridRaccordi).EndInit();
			((System.ComponentModel.ISupportInitialize)dataViewRaccordi).EndInit();
			groupBoxCartiglio.ResumeLayout(false);
			groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dataViewVerticiVerifiche).EndInit();
			((System.ComponentModel.ISupportInitialize)dataViewRaccordiVerifiche).EndInit();
			sc_datagrid.Panel1.ResumeLayout(false);
			sc_datagrid.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)sc_datagrid).EndInit();
			sc_datagrid.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// Records that the form was closed through Seleziona and closes it. No DialogResult is
		/// assigned for this button, so the Seleziona property is what tells this close apart from
		/// the others.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			seleziona = true;
			base.Close();
		}

		/// <summary>
		/// Raises the guard first, so that setting comboBoxTipo.SelectedItem below does not run
		/// comboBoxTipo_SelectedIndexChanged or its confirmation prompt.
		/// </summary>
		private void profiloForm_Load(object sender, EventArgs e)
		{
			dataGridsInPopolamento++;
			seleziona = false;
			// Uses the profile's own layer when it has one, otherwise the LAYER setting from the
			// project defaults under the CD path.
			if (profilo.getLayer() != "")
			{
				TextBoxLayer.Text = profilo.getLayer();
			}
			else
			{
				string cDPath = CDProjectManager.Utils().GetCDPath();
				TextBoxLayer.Text = CDFoundationMix.CDUtilsMgd.getDefaultSettings("LAYER", "PROGETTO", cDPath);
			}
			checkBoxMantieniOriginale.Checked = false;
			// With a valid cartiglio its limits are shown with six decimals; otherwise the group
			// is titled "Nessun Cartiglio" and the labels are blanked.
			if (profilo.getCartiglio().isValido())
			{
				groupBoxCartiglio.Text = diz.TrMsg("Limiti Cartiglio ") + profilo.getCartiglio().getNome();
				labelProgI.Text = profilo.getCartiglio().getProgressivaIniziale().ToString("F6");
				labelQuotaRif.Text = profilo.getCartiglio().getQuotaRiferimento().ToString("F6");
				labelProgF.Text = profilo.getCartiglio().getProgressivaFinale().ToString("F6");
				labelQuotaMax.Text = profilo.getCartiglio().getQuotaMax().ToString("F6");
			}
			else
			{
				groupBoxCartiglio.Text = diz.TrMsg("Nessun Cartiglio");
				labelProgI.Text = "";
				labelQuotaRif.Text = "";
				labelProgF.Text = "";
				labelQuotaMax.Text = "";
			}
			// A valid alignment decides the profile type: getTipoTracciato 0 selects Ferroviario
			// with code 3105, any other value selects Stradale with 3103. cambiaTipoProfilo
			// changes the profile only when this differs from the stored 3144 value, and the combo
			// is then locked.
			if (tracciatoAssociato.isValido())
			{
				DatoMgd datoMgd = new DatoMgd();
				datoMgd.tipo = 3144;
				profilo.getDato(null, datoMgd);
				DatoMgd datoMgd2 = new DatoMgd();
				datoMgd2.tipo = 3144;
				if (tracciatoAssociato.hasDiagrammaVelocita() == 1)
				{
					labelDiagVel.Text = diz.TrMsg("Presente");
				}
				else
				{
					labelDiagVel.Text = diz.TrMsg("Assente");
				}
				if (tracciatoAssociato.getTipoTracciato() == 0)
				{
					comboBoxTipo.SelectedItem = diz.TrMsg("Ferroviario");
					datoMgd2.intero = 3105;
				}
				else
				{
					comboBoxTipo.SelectedItem = diz.TrMsg("Stradale");
					datoMgd2.intero = 3103;
				}
				cambiaTipoProfilo(datoMgd2, datoMgd);
				comboBoxTipo.Enabled = false;
			}
			else
			{
				// Without an alignment the user may choose the type. The stored 3144 value picks
				// the item, and 3105 disables the Imposta Raccordi menu as
				// comboBoxTipo_SelectedIndexChanged does.
				comboBoxTipo.Enabled = true;
				labelDiagVel.Text = diz.TrMsg("Assente");
				DatoMgd datoMgd3 = new DatoMgd();
				datoMgd3.tipo = 3144;
				profilo.getDato(null, datoMgd3);
				if (datoMgd3.intero == 3105)
				{
					comboBoxTipo.SelectedItem = diz.TrMsg("Ferroviario");
					menuItemImpostaRaccordi.Enabled = false;
				}
				else
				{
					comboBoxTipo.SelectedItem = diz.TrMsg("Stradale");
					menuItemImpostaRaccordi.Enabled = true;
				}
			}
			// The 1003 flag read from the profile decides whether the SorpDc column is shown;
			// cambiaTipoProfilo repeats this check after a type change.
			DatoMgd datoMgd4 = new DatoMgd();
			datoMgd4.tipo = 1003;
			profilo.getDato(null, datoMgd4);
			if (datoMgd4.booleano)
			{
				SorpDc.Visible = true;
			}
			else
			{
				SorpDc.Visible = false;
			}
			// Without a speed diagram the "Diag. Vel." checkbox cannot be edited, so the user can
			// only enter constant speeds.
			if (labelDiagVel.Text == diz.TrMsg("Assente"))
			{
				VelDaTrac.ReadOnly = true;
			}
			IGeneralUtilsMgd generalUtils = CADFactory.GetGeneralUtils();
			IDatabaseMgd db = null;
			generalUtils.GetCurDb(out db);
			int luprec = 0;
			// GetLuprec fills luprec by reference; a negative result falls back to 6 decimals.
			db.GetLuprec(ref luprec);
			if (luprec < 0)
			{
				luprec = 6;
			}
			nDecFormat = luprec.ToString();
			dataGridsInPopolamento = 0;
		}

		private void dataGridVertici_MouseDown(object sender, MouseEventArgs e)
		{
		}

		private void checkBoxMantieniOriginale_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void buttonImpostaNormativa_MouseUp(object sender, MouseEventArgs e)
		{
			profilo.getNorma();
		}

		private void buttonHelp_MouseUp(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Rebuilds both tables and grids from the profile and returns 1. Grid headers switch
		/// between per mille and percent first, and the same choice scales the values written by
		/// aggiornaRigaVertici and aggiornaRigaRaccordi.
		/// </summary>
		public int popolaDataGrids()
		{
			dgvPopulate = 1;
			dataTableVertici.Clear();
			dataTableVerticiVerifiche.Clear();
			dataTableRaccordi.Clear();
			dataTableRaccordiVerifiche.Clear();
			dataGridVertici.Rows.Clear();
			dataGridRaccordi.Rows.Clear();
			if (comboBoxTipo.SelectedIndex == 1)
			{
				DeltaI.HeaderText = diz.TrMsg("Delta i (‰)");
				verticiI.HeaderText = diz.TrMsg("i (‰)");
			}
			else
			{
				DeltaI.HeaderText = diz.TrMsg("Delta i (%)");
				verticiI.HeaderText = diz.TrMsg("i (%)");
			}
			string cDPath = CDProjectManager.Utils().GetCDPath();
			// Normative checks run before the walk, so every vertex already carries the results
			// that popolaVerificheLivellette and popolaVerificheRaccordi read.
			profilo.verificaNormativa(cDPath.ToString(), tracciatoAssociato);
			// num is the vertex index. i holds the combined outcome of the previous vertex's
			// following-segment checks. primoVertice is the walking cursor, vert trails one vertex
			// behind and is null on the first pass, and iVerticeMgd is a copy one step ahead used
			// only to detect the last vertex.
			int num = 0;
			int i = -1;
			int num2 = -1;
			IVerticeMgd vert = null;
			IVerticeMgd iVerticeMgd = null;
			IVerticeMgd primoVertice = profilo.getPrimoVertice();
			while (primoVertice.IsValido())
			{
				iVerticeMgd = primoVertice.getCopia();
				iVerticeMgd.Next();
				DataRow dataRow = dataTableVertici.NewRow();
				dataRow["N"] = num;
				if (vert != null)
				{
					dataRow["IdVertPrec"] = vert.getCopia();
				}
				else
				{
					dataRow["IdVertPrec"] = DBNull.Value;
				}
				// A copy is stored so that the row keeps its own cursor while primoVertice moves
				// on; later edits and refreshes cast this cell back to IVerticeMgd.
				dataRow["IdVert"] = primoVertice.getCopia();
				// The row's outcome is the i computed on the previous pass, that is, the checks of
				// the segment ending at this vertex. The first row has no previous vertex, so it
				// gets zeros and no outcome.
				aggiornaRigaVertici(dataRow, i);
				i = popolaVerificheLivellette(primoVertice, num);
				dataTableVertici.Rows.Add(dataRow);
				AddDataGridRowVertici(dataRow);
				// Only interior vertices get a fillet row. With 4 vertices, vertex rows N 0 to 3
				// are created and fillet rows N 1 and 2, so there are two fewer fillet rows than
				// vertex rows; buttonExcel_Click checks for exactly this.
				if (vert != null && iVerticeMgd.IsValido())
				{
					DataRow dataRow2 = dataTableRaccordi.NewRow();
					dataRow2["N"] = num;
					dataRow2["IdVert"] = primoVertice.getCopia();
					double valoreMinimo;
					num2 = popolaVerificheRaccordi(primoVertice, num, out valoreMinimo);
					aggiornaRigaRaccordi(dataRow2, num2, valoreMinimo);
					dataTableRaccordi.Rows.Add(dataRow2);
					AddaDataGridRowRaccordi(dataRow2);
				}
				// After the first pass vert becomes a new cursor on the first vertex. From then on
				// it advances in step with primoVertice, one vertex behind it.
				if (vert != null)
				{
					vert.Next();
				}
				else
				{
					vert = profilo.getPrimoVertice();
				}
				num++;
				primoVertice.Next();
			}
			// AcceptChanges leaves every row Unchanged, which both ColumnChanged methods require
			// before they accept an edit.
			dataTableVertici.AcceptChanges();
			dataTableRaccordi.AcceptChanges();
			dataGridsInPopolamento = 0;
			dgvPopulate = 0;
			return 1;
		}

		/// <summary>
		/// Adds one VerticiVerifiche row for each check of the segment that follows vert. N is set
		/// to i + 1, so the checks appear under the vertex that ends the segment. The return value
		/// combines the outcomes: it starts at -1, grey (-1) results are skipped, a 0 sets it to 0
		/// for good, a 1 keeps -1 or 1 at 1, and a 2 or 3 turns -1 or 1 into 2. For example, [1,
		/// -1, 3, 1] gives 1, 1, 2, 2.
		/// </summary>
		private int popolaVerificheLivellette(IVerticeMgd vert, int i)
		{
			int num = -1;
			ArrayList arrayList = new ArrayList();
			vert.getVerificheLivSucc(arrayList);
			int num2 = 0;
			for (num2 = 0; num2 < arrayList.Count; num2++)
			{
				VerificaMgd verificaMgd = (VerificaMgd)arrayList[num2];
				DataRow dataRow = dataTableVerticiVerifiche.NewRow();
				dataRow["N"] = i + 1;
				dataRow["Descrizione"] = verificaMgd.descVerifica;
				dataRow["Verifica"] = verificaMgd.stringaRisultato;
				// Outcome codes become image names: 1 green, 0 red, -1 grey, 2 and 3 yellow. Any
				// other code leaves Esito at its empty default.
				if (verificaMgd.risVerifica == 1)
				{
					dataRow["Esito"] = "green.bmp";
				}
				else if (verificaMgd.risVerifica == 0)
				{
					dataRow["Esito"] = "red.bmp";
				}
				else if (verificaMgd.risVerifica == -1)
				{
					dataRow["Esito"] = "grey.bmp";
				}
				else if (verificaMgd.risVerifica == 2)
				{
					dataRow["Esito"] = "yellow.bmp";
				}
				else if (verificaMgd.risVerifica == 3)
				{
					dataRow["Esito"] = "yellow.bmp";
				}
				if (num != 0 && verificaMgd.risVerifica != -1)
				{
					if (verificaMgd.risVerifica == 0)
					{
						num = 0;
					}
					else if (num == -1 || num == 1)
					{
						if (verificaMgd.risVerifica == 1)
						{
							num = 1;
						}
						else
						{
							num = 2;
						}
					}
				}
				dataTableVerticiVerifiche.Rows.Add(dataRow);
			}
			dataTableVerticiVerifiche.AcceptChanges();
			return num;
		}

		/// <summary>
		/// Same as popolaVerificheLivellette for the fillet at vert, but keyed N = i. valoreMinimo
		/// becomes the largest valLimite among checks whose tipoValore is 1, or 0 if there are
		/// none; limits 2500 and 4000 give 4000, which is shown as Raggio Min.
		/// </summary>
		private int popolaVerificheRaccordi(IVerticeMgd vert, int i, out double valoreMinimo)
		{
			int num = -1;
			ArrayList arrayList = new ArrayList();
			vert.getVerificheRaccordo(arrayList);
			valoreMinimo = 0.0;
			int num2 = 0;
			for (num2 = 0; num2 < arrayList.Count; num2++)
			{
				VerificaMgd verificaMgd = (VerificaMgd)arrayList[num2];
				DataRow dataRow = dataTableRaccordiVerifiche.NewRow();
				dataRow["N"] = i;
				dataRow["Descrizione"] = verificaMgd.descVerifica;
				dataRow["Verifica"] = verificaMgd.stringaRisultato;
				if (verificaMgd.risVerifica == 1)
				{
					dataRow["Esito"] = "green.bmp";
				}
				else if (verificaMgd.risVerifica == 0)
				{
					dataRow["Esito"] = "red.bmp";
				}
				else if (verificaMgd.risVerifica == -1)
				{
					dataRow["Esito"] = "grey.bmp";
				}
				else if (verificaMgd.risVerifica == 2)
				{
					dataRow["Esito"] = "yellow.bmp";
				}
				else if (verificaMgd.risVerifica == 3)
				{
					dataRow["Esito"] = "yellow.bmp";
				}
				if (num != 0 && verificaMgd.risVerifica != -1)
				{
					if (verificaMgd.risVerifica == 0)
					{
						num = 0;
					}
					else if (num == -1 || num == 1)
					{
						if (verificaMgd.risVerifica == 1)
						{
							num = 1;
						}
						else
						{
							num = 2;
						}
					}
				}
				// Only tipoValore 1 checks contribute to the value and retitle the Raggio Min
				// header.
				if (verificaMgd.tipoValore == 1)
				{
					RaggioMin.HeaderText = diz.TrMsg("Raggio Min.");
					if (verificaMgd.valLimite > valoreMinimo)
					{
						valoreMinimo = verificaMgd.valLimite;
					}
				}
				dataTableRaccordiVerifiche.Rows.Add(dataRow);
			}
			dataTableRaccordiVerifiche.AcceptChanges();
			return num;
		}

		/// <summary>
		/// Recomputes values in the existing rows without rebuilding them, so it fits only changes
		/// that keep the number and order of vertices; after adding or removing vertices
		/// popolaDataGrids is used. Both check tables are cleared and filled again.
		/// </summary>
		public int aggiornaDataGrids()
		{
			dataTableVerticiVerifiche.Clear();
			if (comboBoxTipo.SelectedIndex == 1)
			{
				DeltaI.HeaderText = diz.TrMsg("Delta i (‰)");
				verticiI.HeaderText = diz.TrMsg("i (‰)");
			}
			else
			{
				DeltaI.HeaderText = diz.TrMsg("Delta i (%)");
				verticiI.HeaderText = diz.TrMsg("i (%)");
			}
			int count = dataTableVertici.Rows.Count;
			int num = 0;
			int num2 = -1;
			for (num = 0; num < count; num++)
			{
				DataRow row = dataTableVertici.Rows[num];
				// As in popolaDataGrids, a row receives the outcome from the previous iteration
				// before this vertex's segment checks are collected.
				aggiornaRigaVertici(row, num2);
				UpdateDataGridRowVertici(row, num);
				num2 = popolaVerificheLivellette((IVerticeMgd)row["IdVert"], num);
			}
			dataTableRaccordiVerifiche.Clear();
			count = dataTableRaccordi.Rows.Count;
			num2 = -1;
			double valoreMinimo = 0.0;
			num = 0;
			for (; num < count; num++)
			{
				DataRow dataRow = dataTableRaccordi.Rows[num];
				// Fillet row k belongs to vertex k + 1, hence num + 1 as the check key, matching
				// the N that popolaDataGrids gave the row.
				num2 = popolaVerificheRaccordi((IVerticeMgd)dataRow["IdVert"], num + 1, out valoreMinimo);
				aggiornaRigaRaccordi(dataRow, num2, valoreMinimo);
				UpdateDataGridRowRaccordi(dataRow, num);
			}
			return 1;
		}

		/// <summary>
		/// Fills the derived columns of one vertex row from the profile and returns 1. It returns 0
		/// and leaves the row unchanged when no 3107 point can be read for this vertex or the
		/// previous one.
		/// </summary>
		public int aggiornaRigaVertici(DataRow Row, int esitoTotale)
		{
			DatoMgd datoMgd = new DatoMgd();
			datoMgd.tipo = 3107;
			if (profilo.getDato((IVerticeMgd)Row["IdVert"], datoMgd) == 0)
			{
				return 0;
			}
			Row["Progressiva"] = datoMgd.punto.x;
			Row["Quota"] = datoMgd.punto.y;
			if (Row["IdVertPrec"] != DBNull.Value)
			{
				DatoMgd datoMgd2 = new DatoMgd();
				datoMgd2.tipo = 3107;
				if (profilo.getDato((IVerticeMgd)Row["IdVertPrec"], datoMgd2) == 0)
				{
					return 0;
				}
				DatoMgd datoMgd3 = new DatoMgd();
				datoMgd3.tipo = 3120;
				if (profilo.getDato((IVerticeMgd)Row["IdVertPrec"], datoMgd3) == 0)
				{
					datoMgd3.punto = datoMgd2.punto;
				}
				DatoMgd datoMgd4 = new DatoMgd();
				datoMgd4.tipo = 3119;
				if (profilo.getDato((IVerticeMgd)Row["IdVert"], datoMgd4) == 0)
				{
					datoMgd4.punto = datoMgd.punto;
				}
				Row["Parziale"] = datoMgd.punto.x - datoMgd2.punto.x;
				Row["ParzialeR"] = datoMgd4.punto.x - datoMgd3.punto.x;
				if (comboBoxTipo.SelectedIndex == 1)
				{
					// Example: previous vertex (100, 50) and this vertex (300, 54) give Parziale
					// 200, Dislivello 4, i = 4/200*100 = 2 % or 20 per mille, and Lunghezza =
					// sqrt(200² + 4²) ≈ 200.04. Two vertices at the same progressive make this a
					// double division by zero, so i becomes infinite or NaN without an exception.
					Row["i [x100]"] = (datoMgd.punto.y - datoMgd2.punto.y) / (datoMgd.punto.x - datoMgd2.punto.x) * 1000.0;
				}
				else
				{
					Row["i [x100]"] = (datoMgd.punto.y - datoMgd2.punto.y) / (datoMgd.punto.x - datoMgd2.punto.x) * 100.0;
				}
				Row["Dislivello"] = datoMgd.punto.y - datoMgd2.punto.y;
				Row["Lunghezza"] = Math.Sqrt(Math.Pow(datoMgd.punto.x - datoMgd2.punto.x, 2.0) + Math.Pow(datoMgd.punto.y - datoMgd2.punto.y, 2.0));
				Row["LunghezzaR"] = Math.Sqrt(Math.Pow(datoMgd4.punto.x - datoMgd3.punto.x, 2.0) + Math.Pow(datoMgd4.punto.y - datoMgd3.punto.y, 2.0));
				if (esitoTotale == -1)
				{
					Row["Esito"] = "grey.bmp";
				}
				else if (esitoTotale == 0)
				{
					Row["Esito"] = "red.bmp";
				}
				else if (esitoTotale == 1)
				{
					Row["Esito"] = "green.bmp";
				}
				else if (esitoTotale == 2)
				{
					Row["Esito"] = "yellow.bmp";
				}
				else if (esitoTotale == 3)
				{
					Row["Esito"] = "yellow.bmp";
				}
			}
			else
			{
				// The first vertex has no previous vertex, so the segment values are zero and
				// Esito keeps whatever it held.
				Row["Parziale"] = 0.0;
				Row["ParzialeR"] = 0.0;
				Row["i [x100]"] = 0.0;
				Row["Dislivello"] = 0.0;
				Row["Lunghezza"] = 0.0;
				Row["LunghezzaR"] = 0.0;
			}
			return 1;
		}

		/// <summary>
		/// Handles three cases and returns 1 in all of them. A vertex with a fillet (3109) is read
		/// from the profile. A valid vertex without one gets zeros plus defaults proposed from
		/// inizializzaImpostaRaccordiForm. A row whose cursor is no longer valid is left as it is.
		/// </summary>
		public int aggiornaRigaRaccordi(DataRow Row, int esitoTotale, double valoreMinimo)
		{
			IVerticeMgd iVertice = (IVerticeMgd)Row["IdVert"];
			if (iVertice.IsValido() && iVertice.hasRaccordo(3109))
			{
				DatoMgd datoMgd = new DatoMgd();
				// 3111 means a circular fillet with radius code 3117, and 3112 a parabolic one
				// with 3118; if neither holds, Tipo is unchanged and the radius query uses the
				// default tipo.
				if (iVertice.hasRaccordo(3111))
				{
					Row["Tipo"] = "Circ";
					datoMgd.tipo = 3117;
				}
				else if (iVertice.hasRaccordo(3112))
				{
					Row["Tipo"] = "Par";
					datoMgd.tipo = 3118;
				}
				profilo.getDato(iVertice, datoMgd);
				DatoMgd datoMgd2 = new DatoMgd();
				datoMgd2.tipo = 3119;
				profilo.getDato(iVertice, datoMgd2);
				DatoMgd datoMgd3 = new DatoMgd();
				datoMgd3.tipo = 3120;
				profilo.getDato(iVertice, datoMgd3);
				DatoMgd datoMgd4 = new DatoMgd();
				datoMgd4.tipo = 3129;
				profilo.getDato(iVertice, datoMgd4);
				DatoMgd datoMgd5 = new DatoMgd();
				datoMgd5.tipo = 3142;
				profilo.getDato(iVertice, datoMgd5);
				DatoMgd datoMgd6 = new DatoMgd();
				datoMgd6.tipo = 1001;
				profilo.getDato(iVertice, datoMgd6);
				DatoMgd datoMgd7 = new DatoMgd();
				datoMgd7.tipo = 1000;
				profilo.getDato(iVertice, datoMgd7);
				DatoMgd datoMgd8 = new DatoMgd();
				datoMgd8.tipo = 1002;
				profilo.getDato(iVertice, datoMgd8);
				Row["Raggio Ver"] = datoMgd.reale;
				if (comboBoxTipo.SelectedIndex == 1)
				{
					Row["Delta i"] = datoMgd4.reale * 1000.0;
				}
				else
				{
					Row["Delta i"] = datoMgd4.reale * 100.0;
				}
				Row["Sviluppo"] = datoMgd5.reale;
				Row["Prog Iniziale"] = datoMgd2.punto.x;
				Row["Prog Finale"] = datoMgd3.punto.x;
				Row["Parziale R"] = datoMgd3.punto.x - datoMgd2.punto.x;
				// SorpDc is written only for the integers 0 and 1; any other value keeps the
				// previous cell value.
				if (datoMgd6.intero == 0)
				{
					Row["SorpDc"] = false;
				}
				else if (datoMgd6.intero == 1)
				{
					Row["SorpDc"] = true;
				}
				Row["Vel"] = datoMgd7.reale;
				Row["Vel da Trac"] = false;
				// "Vel da Trac" is ticked only when the alignment is valid, has a speed diagram
				// and the 1002 integer is 0. dataTableRaccordi_ColumnChanged applies the inverse
				// mapping when it writes the tick back.
				if (tracciatoAssociato.isValido() && tracciatoAssociato.hasDiagrammaVelocita() == 1 && datoMgd8.intero == 0)
				{
					Row["Vel da Trac"] = true;
				}
				Row["Raggio Min"] = valoreMinimo;
				if (esitoTotale == -1)
				{
					Row["Esito"] = "grey.bmp";
				}
				else if (esitoTotale == 0)
				{
					Row["Esito"] = "red.bmp";
				}
				else if (esitoTotale == 1)
				{
					Row["Esito"] = "green.bmp";
				}
				else if (esitoTotale == 2)
				{
					Row["Esito"] = "yellow.bmp";
				}
				else if (esitoTotale == 3)
				{
					Row["Esito"] = "yellow.bmp";
				}
			}
			else if (iVertice.IsValido())
			{
				Row["Tipo"] = "Circ";
				Row["Raggio Ver"] = 0.0;
				Row["Delta i"] = 0.0;
				Row["Sviluppo"] = 0.0;
				Row["Prog Iniziale"] = 0.0;
				Row["Prog Finale"] = 0.0;
				Row["Parziale R"] = 0.0;
				Row["SorpDc"] = false;
				Row["Vel"] = 0.0;
				Row["Vel da Trac"] = false;
				Row["Raggio Min"] = 0.0;
				Row["Esito"] = "grey.bmp";
				// The impostaRaccordiForm is only a holder for the defaults filled by
				// inizializzaImpostaRaccordiForm and is not displayed here; if that method returns
				// false the row keeps the zeros above.
				impostaRaccordiForm impostaRaccordiForm = new impostaRaccordiForm();
				if (inizializzaImpostaRaccordiForm(ref impostaRaccordiForm))
				{
					if (impostaRaccordiForm.tipoRaccordo == 3111)
					{
						Row["Tipo"] = "Circ";
					}
					else if (impostaRaccordiForm.tipoRaccordo == 3112)
					{
						Row["Tipo"] = "Par";
					}
					DatoMgd datoMgd9 = new DatoMgd();
					datoMgd9.tipo = 3129;
					profilo.getDato(iVertice, datoMgd9);
					if (comboBoxTipo.SelectedIndex == 1)
					{
						Row["Delta i"] = datoMgd9.reale * 1000.0;
					}
					else
					{
						Row["Delta i"] = datoMgd9.reale * 100.0;
					}
					DatoMgd datoMgd10 = new DatoMgd();
					datoMgd10.tipo = 3107;
					profilo.getDato(iVertice, datoMgd10);
					Row["Prog Iniziale"] = datoMgd10.punto.x;
					Row["Prog Finale"] = datoMgd10.punto.x;
					Row["SorpDc"] = false;
					// With diagram speed, the speed is taken from the alignment at the vertex
					// progressive when calcolaVelDaProg returns nonzero. Otherwise Vel keeps the
					// 0.0 set above, which keeps the (double) cast below valid.
					if (impostaRaccordiForm.vpDiag)
					{
						if (tracciatoAssociato.isValido())
						{
							double val = 0.0;
							if (tracciatoAssociato.calcolaVelDaProg(ref val, datoMgd10.punto.x) != 0)
							{
								Row["Vel"] = val;
							}
						}
					}
					else
					{
						Row["Vel"] = impostaRaccordiForm.vpCost;
					}
					Row["Vel da Trac"] = impostaRaccordiForm.vpDiag;
					// calcolaDato 13 reads these inputs in this order: the speed, the 3126 flag
					// turned into an integer under tipo 100, a zero tipo 100 entry, and the 3128
					// values of the previous vertex and of this vertex, both relabelled 1000.
					// Changing the order changes what the standard receives.
					ArrayList arrayList = new ArrayList();
					ArrayList arrayList2 = new ArrayList();
					DatoMgd datoMgd11 = new DatoMgd();
					datoMgd11.tipo = 1000;
					datoMgd11.reale = (double)Row["Vel"];
					arrayList.Add(datoMgd11);
					DatoMgd datoMgd12 = new DatoMgd();
					datoMgd12.tipo = 3126;
					profilo.getDato(iVertice, datoMgd12);
					datoMgd12.tipo = 100;
					if (datoMgd12.booleano)
					{
						datoMgd12.intero = 1;
					}
					else
					{
						datoMgd12.intero = 0;
					}
					arrayList.Add(datoMgd12);
					DatoMgd datoMgd13 = new DatoMgd();
					datoMgd13.tipo = 100;
					datoMgd13.intero = 0;
					arrayList.Add(datoMgd13);
					IVerticeMgd vert = iVertice.getCopia();
					vert.Prec();
					DatoMgd datoMgd14 = new DatoMgd();
					datoMgd14.tipo = 3128;
					profilo.getDato(vert, datoMgd14);
					datoMgd14.tipo = 1000;
					arrayList.Add(datoMgd14);
					DatoMgd datoMgd15 = new DatoMgd();
					datoMgd15.tipo = 3128;
					profilo.getDato(iVertice, datoMgd15);
					datoMgd15.tipo = 1000;
					arrayList.Add(datoMgd15);
					// The standard comes from the alignment at this vertex's progressive when the
					// alignment is valid, otherwise from the profile itself.
					INormaMgd iNormaMgd;
					if (tracciatoAssociato.isValido())
					{
						DatoMgd datoMgd16 = new DatoMgd();
						datoMgd16.tipo = 3107;
						profilo.getDato(iVertice, datoMgd16);
						iNormaMgd = tracciatoAssociato.getNormativa(datoMgd16.punto.x);
					}
					else
					{
						iNormaMgd = profilo.getNorma();
					}
					if (((ICDObjectMgd)iNormaMgd).isValido())
					{
						iNormaMgd.calcolaDato(13, arrayList, arrayList2);
						// The first output's reale becomes Raggio Min; an empty output list leaves
						// the 0.0 set earlier.
						if (arrayList2.Count > 0)
						{
							DatoMgd datoMgd17 = new DatoMgd();
							datoMgd17 = (DatoMgd)arrayList2[0];
							Row["Raggio Min"] = datoMgd17.reale;
						}
					}
				}
			}
			return 1;
		}

		/// <summary>
		/// Applies one edited vertex value. It returns 0 when the edit is ignored or refused, 1
		/// when it is applied, and -1 when the geometric check failed and the old point was
		/// restored, in which case the caller redraws the grid row. Edits are ignored while the
		/// guard is raised or when the row is not Unchanged.
		/// </summary>
		private int dataTableVertici_ColumnChanged(double proposedValue, DataRow row, string columnName)
		{
			if (dataGridsInPopolamento > 0)
			{
				return 0;
			}
			if (row.RowState != DataRowState.Unchanged)
			{
				return 0;
			}
			dataGridsInPopolamento++;
			// datoMgd receives the new 3107 point and datoMgd2 the current one, which is written
			// back if verifica fails.
			DatoMgd datoMgd = new DatoMgd();
			DatoMgd datoMgd2 = new DatoMgd();
			if (columnName == "Progressiva")
			{
				datoMgd2.tipo = 3107;
				profilo.getDato((IVerticeMgd)row["IdVert"], datoMgd2);
				datoMgd.tipo = 3107;
				datoMgd.punto.x = proposedValue;
				datoMgd.punto.y = (double)row["Quota"];
			}
			else if (columnName == "Quota")
			{
				datoMgd2.tipo = 3107;
				profilo.getDato((IVerticeMgd)row["IdVert"], datoMgd2);
				datoMgd.tipo = 3107;
				datoMgd.punto.x = (double)row["Progressiva"];
				datoMgd.punto.y = proposedValue;
			}
			else if (columnName == "i [x100]")
			{
				datoMgd2.tipo = 3107;
				profilo.getDato((IVerticeMgd)row["IdVert"], datoMgd2);
				IVerticeMgd iVerticeMgd = ((IVerticeMgd)row["IdVert"]).getCopia();
				iVerticeMgd.Prec();
				if (iVerticeMgd.IsValido())
				{
					DatoMgd datoMgd3 = new DatoMgd();
					datoMgd3.tipo = 3107;
					profilo.getDato(iVerticeMgd, datoMgd3);
					datoMgd.tipo = 3107;
					datoMgd.punto.x = (double)row["Progressiva"];
					if (comboBoxTipo.SelectedIndex == 1)
					{
						datoMgd.punto.y = datoMgd3.punto.y + proposedValue * (datoMgd.punto.x - datoMgd3.punto.x) / 1000.0;
					}
					else
					{
						datoMgd.punto.y = datoMgd3.punto.y + proposedValue * (datoMgd.punto.x - datoMgd3.punto.x) / 100.0;
					}
				}
			}
			else if (columnName == "Dislivello")
			{
				datoMgd2.tipo = 3107;
				profilo.getDato((IVerticeMgd)row["IdVert"], datoMgd2);
				IVerticeMgd iVerticeMgd2 = ((IVerticeMgd)row["IdVert"]).getCopia();
				iVerticeMgd2.Prec();
				if (iVerticeMgd2.IsValido())
				{
					DatoMgd datoMgd4 = new DatoMgd();
					datoMgd4.tipo = 3107;
					profilo.getDato(iVerticeMgd2, datoMgd4);
					datoMgd.tipo = 3107;
					datoMgd.punto.x = (double)row["Progressiva"];
					datoMgd.punto.y = datoMgd4.punto.y + proposedValue;
				}
			}
			int num = 0;
			num = profilo.setDato((IVerticeMgd)row["IdVert"], datoMgd);
			// A successful write is kept only if the profile geometry still verifies; then
			// normative checks and all rows are refreshed and the tables accepted.
			if (num == 1)
			{
				if (profilo.verifica())
				{
					string cDPath = CDProjectManager.Utils().GetCDPath();
					profilo.verificaNormativa(cDPath, tracciatoAssociato);
					aggiornaDataGrids();
					dataTableVertici.AcceptChanges();
					dataTableRaccordi.AcceptChanges();
				}
				else
				{
					// The old point goes back into the profile and both tables revert to their
					// accepted values.
					profilo.setDato((IVerticeMgd)row["IdVert"], datoMgd2);
					dataTableVertici.RejectChanges();
					dataTableRaccordi.RejectChanges();
					num = -1;
				}
			}
			else if (num == 0)
			{
				dataTableVertici.RejectChanges();
				dataTableRaccordi.RejectChanges();
			}
			dataGridsInPopolamento = 0;
			return num;
		}

		/// <summary>
		/// Applies one edited fillet value under the same rules and return codes as
		/// dataTableVertici_ColumnChanged. The difference is that editing a vertex without a fillet
		/// can first create one, which is removed again if verification fails.
		/// </summary>
		private int dataTableRaccordi_ColumnChanged(object proposedValue, DataRow row, string columnName)
		{
			if (dataGridsInPopolamento > 0)
			{
				return 0;
			}
			if (row.RowState != DataRowState.Unchanged)
			{
				return 0;
			}
			dataGridsInPopolamento++;
			IVerticeMgd iVertice = (IVerticeMgd)row["IdVert"];
			if (!iVertice.IsValido())
			{
				return 0;
			}
			int num = 0;
			// Editing the radius, either progressive or Parziale R on a vertex without a fillet
			// first inserts one of the row's Tipo with radius 0.001, and num = 1 records that. Any
			// other column edit on such a row, or a failed insertion, rejects the changes.
			if (!iVertice.hasRaccordo(3109))
			{
				if (columnName == "Raggio Ver" || columnName == "Prog Iniziale" || columnName == "Prog Finale" || columnName == "Parziale R")
				{
					double raggio = 0.001;
					string text = row["Tipo"].ToString();
					if (text == "Circ")
					{
						num = inserisciRaccordo(iVertice, 3113, raggio);
					}
					else if (text == "Par")
					{
						num = inserisciRaccordo(iVertice, 3114, raggio);
					}
				}
				if (num != 1)
				{
					dataGridsInPopolamento = 0;
					dataTableVertici.RejectChanges();
					dataTableRaccordi.RejectChanges();
					return 0;
				}
			}
			DatoMgd datoMgd = new DatoMgd();
			DatoMgd datoMgd2 = new DatoMgd();
			if (columnName == "Tipo")
			{
				datoMgd2.tipo = 3143;
				profilo.getDato(iVertice, datoMgd2);
				datoMgd.tipo = 3143;
				if (proposedValue.ToString() == "Circ")
				{
					datoMgd.intero = 3113;
				}
				else if (proposedValue.ToString() == "Par")
				{
					datoMgd.intero = 3114;
				}
			}
			else if (columnName == "Raggio Ver")
			{
				// A radius of zero or less removes the fillet instead of setting a radius.
				if ((double)proposedValue <= 0.0)
				{
					eliminaRaccordo(iVertice);
					dataGridsInPopolamento = 0;
					return 0;
				}
				DatoMgd datoMgd3 = new DatoMgd();
				datoMgd3.tipo = 3143;
				profilo.getDato(iVertice, datoMgd3);
				// The 3143 value picks the radius code: 3113 uses 3117 and 3114 uses 3118, the
				// same pairing aggiornaRigaRaccordi reads.
				if (datoMgd3.intero == 3113)
				{
					datoMgd2.tipo = 3117;
					datoMgd.tipo = 3117;
				}
				if (datoMgd3.intero == 3114)
				{
					datoMgd2.tipo = 3118;
					datoMgd.tipo = 3118;
				}
				profilo.getDato(iVertice, datoMgd2);
				datoMgd.reale = (double)proposedValue;
			}
			else if (columnName == "Prog Iniziale")
			{
				datoMgd2.tipo = 3136;
				profilo.getDato(iVertice, datoMgd2);
				IVerticeMgd iVerticeMgd = iVertice.getCopia();
				DatoMgd datoMgd4 = new DatoMgd(3107);
				profilo.getDato(iVerticeMgd, datoMgd4);
				iVerticeMgd.Prec();
				DatoMgd datoMgd5 = new DatoMgd(3128);
				profilo.getDato(iVerticeMgd, datoMgd5);
				// The new start point stays on the incoming segment. The 3128 value of the
				// previous vertex is the slope: vertex (500, 120), slope 0.02 and new x 480 give y
				// = 120 - 0.02*20 = 119.6.
				double x = (double)proposedValue;
				datoMgd.tipo = 3136;
				datoMgd.punto.x = x;
				datoMgd.punto.y = datoMgd4.punto.y - datoMgd5.reale * (datoMgd4.punto.x - x);
			}
			else if (columnName == "Prog Finale")
			{
				datoMgd2.tipo = 3136;
				profilo.getDato(iVertice, datoMgd2);
				DatoMgd datoMgd6 = new DatoMgd(3107);
				profilo.getDato(iVertice, datoMgd6);
				DatoMgd datoMgd7 = new DatoMgd(3128);
				profilo.getDato(iVertice, datoMgd7);
				// The end point stays on the outgoing segment, using this vertex's 3128 value:
				// vertex (500, 120), slope 0.03 and x 530 give y = 120 + 0.03*30 = 120.9.
				double x2 = (double)proposedValue;
				datoMgd.tipo = 3136;
				datoMgd.punto.x = x2;
				datoMgd.punto.y = datoMgd6.punto.y + datoMgd7.reale * (x2 - datoMgd6.punto.x);
			}
			else if (columnName == "Parziale R")
			{
				datoMgd2.tipo = 3147;
				profilo.getDato(iVertice, datoMgd2);
				datoMgd.tipo = 3147;
				datoMgd.reale = (double)proposedValue;
			}
			else if (columnName == "SorpDc")
			{
				datoMgd2.tipo = 1001;
				profilo.getDato(iVertice, datoMgd2);
				datoMgd.tipo = 1001;
				if ((bool)proposedValue)
				{
					datoMgd.intero = 1;
				}
				else
				{
					datoMgd.intero = 0;
				}
			}
			else if (columnName == "Vel")
			{
				datoMgd2.tipo = 1000;
				profilo.getDato(iVertice, datoMgd2);
				datoMgd.tipo = 1000;
				datoMgd.reale = (double)proposedValue;
				// Entering a speed also stores 1002 = 1, so the next refresh shows "Vel da Trac"
				// unticked.
				DatoMgd datoMgd8 = new DatoMgd();
				datoMgd8.tipo = 1002;
				datoMgd8.intero = 1;
				profilo.setDato((IVerticeMgd)row["IdVert"], datoMgd8);
			}
			else if (columnName == "Vel da Trac")
			{
				datoMgd2.tipo = 1002;
				profilo.getDato(iVertice, datoMgd2);
				datoMgd.tipo = 1002;
				// Inverted mapping: ticked stores 0 and unticked stores 1, matching how
				// aggiornaRigaRaccordi reads the value.
				if ((bool)proposedValue)
				{
					datoMgd.intero = 0;
				}
				else
				{
					datoMgd.intero = 1;
				}
			}
			int num2 = 0;
			num2 = profilo.setDato((IVerticeMgd)row["IdVert"], datoMgd);
			if (num2 == 1)
			{
				if (profilo.verifica())
				{
					string cDPath = CDProjectManager.Utils().GetCDPath();
					profilo.verificaNormativa(cDPath, tracciatoAssociato);
					aggiornaDataGrids();
					dataTableVertici.AcceptChanges();
					dataTableRaccordi.AcceptChanges();
				}
				else
				{
					// If this edit created the fillet, the rollback deletes it; otherwise the
					// previous value is written back.
					if (num == 1)
					{
						eliminaRaccordo(iVertice);
					}
					else
					{
						profilo.setDato((IVerticeMgd)row["IdVert"], datoMgd2);
					}
					dataTableVertici.RejectChanges();
					dataTableRaccordi.RejectChanges();
					num2 = -1;
				}
			}
			else if (num2 == 0)
			{
				dataTableVertici.RejectChanges();
				dataTableRaccordi.RejectChanges();
			}
			dataGridsInPopolamento = 0;
			return num2;
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Index 0 maps to 3103 and enables Imposta Raccordi; index 1 maps to 3105 and disables it.
		/// A change from the stored type needs confirmation because cambiaTipoProfilo replaces the
		/// standard. Choosing No sets the old index back, which runs this handler again, but then
		/// the two codes match and no prompt appears.
		/// </summary>
		private void comboBoxTipo_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (dataGridsInPopolamento > 0)
			{
				return;
			}
			DatoMgd datoMgd = new DatoMgd();
			datoMgd.tipo = 3144;
			profilo.getDato(null, datoMgd);
			DatoMgd datoMgd2 = new DatoMgd();
			datoMgd2.tipo = 3144;
			if (comboBoxTipo.SelectedIndex == 0)
			{
				datoMgd2.intero = 3103;
				menuItemImpostaRaccordi.Enabled = true;
			}
			else if (comboBoxTipo.SelectedIndex == 1)
			{
				datoMgd2.intero = 3105;
				menuItemImpostaRaccordi.Enabled = false;
			}
			if (datoMgd2.intero != datoMgd.intero)
			{
				string text = diz.TrMsg("I dati della normativa corrente verranno perduti. Continuare?");
				string caption = diz.TrMsg("Attenzione");
				MessageBoxButtons buttons = MessageBoxButtons.YesNo;
				if (MessageBox.Show(text, caption, buttons) == DialogResult.Yes)
				{
					cambiaTipoProfilo(datoMgd2, datoMgd);
				}
				else if (datoMgd.intero == 3103)
				{
					comboBoxTipo.SelectedIndex = 0;
				}
				else if (datoMgd.intero == 3105)
				{
					comboBoxTipo.SelectedIndex = 1;
				}
			}
		}

		/// <summary>
		/// When the type really changes, it stores the new type, reverifies and installs the
		/// factory standard for that type (999 for 3103, -1 for 3105), then refreshes the rows with
		/// the guard raised. SorpDc visibility and the menu state are updated in every case, and
		/// the method returns 1.
		/// </summary>
		private int cambiaTipoProfilo(DatoMgd tipoProfilo, DatoMgd tipoProfiloPrec)
		{
			if (tipoProfilo.intero != tipoProfiloPrec.intero)
			{
				profilo.setDato(null, tipoProfilo);
				profilo.verifica();
				INormaFactoryMgd factory = INormaFactoryMgd.getFactory(0);
				if (tipoProfilo.intero == 3103)
				{
					INormaMgd iNormaMgd = (INormaMgd)factory.getNorma(999);
					if (((ICDObjectMgd)iNormaMgd).isValido())
					{
						profilo.setNorma(iNormaMgd);
					}
				}
				else if (tipoProfilo.intero == 3105)
				{
					INormaMgd iNormaMgd2 = (INormaMgd)factory.getNorma(-1);
					if (((ICDObjectMgd)iNormaMgd2).isValido())
					{
						profilo.setNorma(iNormaMgd2);
					}
				}
				string cDPath = CDProjectManager.Utils().GetCDPath();
				profilo.verificaNormativa(cDPath, tracciatoAssociato);
				dataGridsInPopolamento++;
				aggiornaDataGrids();
				dataTableVertici.AcceptChanges();
				dataTableRaccordi.AcceptChanges();
				dataGridsInPopolamento = 0;
			}
			DatoMgd datoMgd = new DatoMgd();
			datoMgd.tipo = 1003;
			profilo.getDato(null, datoMgd);
			if (datoMgd.booleano)
			{
				SorpDc.Visible = true;
			}
			else
			{
				SorpDc.Visible = false;
			}
			if (tipoProfilo.intero == 3103)
			{
				menuItemImpostaRaccordi.Enabled = true;
			}
			else if (tipoProfilo.intero == 3105)
			{
				menuItemImpostaRaccordi.Enabled = false;
			}
			return 1;
		}

		/// <summary>
		/// Appends a vertex 100 beyond the last row's progressive at the same quota; with an empty
		/// table it starts at (0, 0). Example: last row at 1200 with quota 35 gives (1300, 35).
		/// Rows are rebuilt only when the profile accepts the insertion.
		/// </summary>
		private void menuItemAggiungiVertice_Click(object sender, EventArgs e)
		{
			Point3DMgd point3DMgd = new Point3DMgd();
			point3DMgd.x = (point3DMgd.y = (point3DMgd.z = 0.0));
			if (dataTableVertici.Rows.Count > 0)
			{
				point3DMgd.x = (double)dataTableVertici.Rows[dataTableVertici.Rows.Count - 1]["Progressiva"] + 100.0;
				point3DMgd.y = (double)dataTableVertici.Rows[dataTableVertici.Rows.Count - 1]["Quota"];
			}
			if (profilo.inserisciVertice(null, point3DMgd) == 1)
			{
				popolaDataGrids();
			}
		}

		/// <summary>
		/// Inserts a vertex at the first selected row's vertex, placed halfway between it and the
		/// row above. Rows at (200, 50) and (400, 60) with the second one selected give (300, 55).
		/// When the first row is selected, the point goes 100 before it at the same quota.
		/// </summary>
		private void menuItemInserisciVertice_Click(object sender, EventArgs e)
		{
			if (dataTableVertici.Rows.Count == 0)
			{
				return;
			}
			if (dataGridVertici.SelectedRows.Count == 0)
			{
				return;
			}
			IVerticeMgd vert = (IVerticeMgd)dataTableVertici.Rows[dataGridVertici.SelectedRows[0].Index]["IdVert"];
			Point3DMgd point3DMgd = new Point3DMgd();
			point3DMgd.z = 0.0;
			if (dataGridVertici.SelectedRows[0].Index > 0)
			{
				point3DMgd.x = ((double)dataTableVertici.Rows[dataGridVertici.SelectedRows[0].Index - 1]["Progressiva"] + (double)dataTableVertici.Rows[dataGridVertici.SelectedRows[0].Index]["Progressiva"]) / 2.0;
				point3DMgd.y = ((double)dataTableVertici.Rows[dataGridVertici.SelectedRows[0].Index - 1]["Quota"] + (double)dataTableVertici.Rows[dataGridVertici.SelectedRows[0].Index]["Quota"]) / 2.0;
			}
			else
			{
				point3DMgd.x = (double)dataTableVertici.Rows[dataGridVertici.SelectedRows[0].Index]["Progressiva"] - 100.0;
				point3DMgd.y = (double)dataTableVertici.Rows[dataGridVertici.SelectedRows[0].Index]["Quota"];
			}
			if (profilo.inserisciVertice(vert, point3DMgd) == 1)
			{
				popolaDataGrids();
			}
		}

		/// <summary>
		/// Deletes the vertex of the first selected row and rebuilds the grids when the profile
		/// reports success.
		/// </summary>
		private void menuItemEliminaVertice_Click(object sender, EventArgs e)
		{
			if (dataTableVertici.Rows.Count == 0)
			{
				return;
			}
			if (dataGridVertici.SelectedRows.Count == 0)
			{
				return;
			}
			IVerticeMgd vert = (IVerticeMgd)dataTableVertici.Rows[dataGridVertici.SelectedRows[0].Index]["IdVert"];
			if (profilo.eliminaVertice(vert) == 1)
			{
				popolaDataGrids();
			}
		}

		/// <summary>
		/// Fills the fillet-settings form with defaults and returns true, taking them from the
		/// alignment when it is valid or else from the profile's standard. It returns false and
		/// leaves the form untouched when neither exists. The speed range text reads like "40 &lt;=
		/// Vp &lt;= 100", built from the 22302 and 22301 values.
		/// </summary>
		private bool inizializzaImpostaRaccordiForm(ref impostaRaccordiForm impRacForm)
		{
			if (tracciatoAssociato.isValido())
			{
				if (tracciatoAssociato.hasDiagrammaVelocita() == 1)
				{
					// vpDiag is set only when a diagram exists; otherwise the form's own initial
					// value is kept.
					impRacForm.vpDiag = true;
				}
				DatoMgd datoMgd = new DatoMgd();
				datoMgd.tipo = 22302;
				tracciatoAssociato.getDato(datoMgd);
				DatoMgd datoMgd2 = new DatoMgd();
				datoMgd2.tipo = 22301;
				tracciatoAssociato.getDato(datoMgd2);
				impRacForm.vpCost = datoMgd2.reale;
				impRacForm.intervalloVelocita = datoMgd.reale.ToString();
				impostaRaccordiForm obj = impRacForm;
				obj.intervalloVelocita = obj.intervalloVelocita + " <= Vp <= " + datoMgd2.reale.ToString();
				DatoMgd datoMgd3 = new DatoMgd();
				datoMgd3.tipo = 22185;
				tracciatoAssociato.getDato(datoMgd3);
				impRacForm.tipoRaccordo = datoMgd3.intero;
				DatoMgd datoMgd4 = new DatoMgd();
				datoMgd4.tipo = 2004;
				tracciatoAssociato.getDato(datoMgd4);
				impRacForm.sorpasso = datoMgd4.intero == 1;
				DatoMgd datoMgd5 = new DatoMgd();
				datoMgd5.tipo = 2002;
				tracciatoAssociato.getDato(datoMgd5);
				impRacForm.cambiamentoCorsia = datoMgd5.intero == 1;
				return true;
			}
			if (((ICDObjectMgd)profilo.getNorma()).isValido())
			{
				INormaMgd norma = profilo.getNorma();
				DatoMgd datoMgd6 = new DatoMgd();
				((ICDObjectMgd)norma).getDato(22302, datoMgd6);
				DatoMgd datoMgd7 = new DatoMgd();
				((ICDObjectMgd)norma).getDato(22301, datoMgd7);
				impRacForm.vpDiag = false;
				impRacForm.vpCost = datoMgd7.reale;
				impRacForm.intervalloVelocita = datoMgd6.reale.ToString();
				impostaRaccordiForm obj2 = impRacForm;
				obj2.intervalloVelocita = obj2.intervalloVelocita + " <= Vp <= " + datoMgd7.reale.ToString();
				DatoMgd datoMgd8 = new DatoMgd();
				((ICDObjectMgd)norma).getDato(22185, datoMgd8);
				impRacForm.tipoRaccordo = datoMgd8.intero;
				// Without an alignment the overtaking and lane-change flags come from whether the
				// standard isA 2004 or 2002.
				if (((ICDObjectMgd)norma).isA(2004) == 1)
				{
					impRacForm.sorpasso = true;
				}
				else
				{
					impRacForm.sorpasso = false;
				}
				if (((ICDObjectMgd)norma).isA(2002) == 1)
				{
					impRacForm.cambiamentoCorsia = true;
				}
				else
				{
					impRacForm.cambiamentoCorsia = false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Applies the dialog's choices to every fillet on a copy of the profile, so a failed
		/// geometric check leaves profilo untouched. On success each fillet gets the speed-source
		/// flag, the constant speed when the diagram is not used, and a 1001 value from the
		/// lane-change option if its standard isA 2002, or the overtaking option if it isA 2004.
		/// </summary>
		private void menuItemImpostaRaccordi_Click(object sender, EventArgs e)
		{
			impostaRaccordiForm impostaRaccordiForm = new impostaRaccordiForm();
			inizializzaImpostaRaccordiForm(ref impostaRaccordiForm);
			impostaRaccordiForm.ShowDialog();
			if (impostaRaccordiForm.DialogResult != DialogResult.OK)
			{
				return;
			}
			IProfilo profilo = this.profilo.getCopia();
			profilo.cambiaTipoTuttiRaccordi(impostaRaccordiForm.tipoRaccordo);
			if (!profilo.verifica())
			{
				MessageBox.Show(diz.TrMsg("Verifica geometrica del profilo fallita!"));
				return;
			}
			DatoMgd datoMgd = new DatoMgd();
			datoMgd.tipo = 1002;
			if (impostaRaccordiForm.vpDiag)
			{
				datoMgd.intero = 0;
			}
			else
			{
				datoMgd.intero = 1;
			}
			DatoMgd datoMgd2 = new DatoMgd();
			datoMgd2.tipo = 1000;
			datoMgd2.reale = impostaRaccordiForm.vpCost;
			DatoMgd datoMgd3 = new DatoMgd();
			datoMgd3.tipo = 1001;
			DatoMgd datoMgd4 = new DatoMgd();
			datoMgd4.tipo = 3107;
			IVerticeMgd primoVertice = profilo.getPrimoVertice();
			while (primoVertice.IsValido())
			{
				if (primoVertice.hasRaccordo(3109))
				{
					profilo.setDato(primoVertice, datoMgd);
					if (!impostaRaccordiForm.vpDiag)
					{
						profilo.setDato(primoVertice, datoMgd2);
					}
					profilo.getDato(primoVertice, datoMgd4);
					INormaMgd iNormaMgd;
					if (tracciatoAssociato.isValido())
					{
						iNormaMgd = tracciatoAssociato.getNormativa(datoMgd4.punto.x);
					}
					else
					{
						iNormaMgd = this.profilo.getNorma();
					}
					if (((ICDObjectMgd)iNormaMgd).isValido())
					{
						int num = ((ICDObjectMgd)iNormaMgd).isA(2002);
						int num2 = ((ICDObjectMgd)iNormaMgd).isA(2004);
						if (num == 1)
						{
							if (impostaRaccordiForm.cambiamentoCorsia)
							{
								datoMgd3.intero = 1;
							}
							else
							{
								datoMgd3.intero = 0;
							}
						}
						else if (num2 == 1)
						{
							if (impostaRaccordiForm.sorpasso)
							{
								datoMgd3.intero = 1;
							}
							else
							{
								datoMgd3.intero = 0;
							}
						}
						profilo.setDato(primoVertice, datoMgd3);
					}
				}
				primoVertice.Next();
			}
			// Swap order: release the old profile, adopt a copy of the edited one, then release
			// the local copy. Taking the copy before liberaPtr keeps the data available.
			this.profilo.liberaPtr();
			this.profilo = profilo.getCopia();
			profilo.liberaPtr();
			string cDPath = CDProjectManager.Utils().GetCDPath();
			this.profilo.verificaNormativa(cDPath, tracciatoAssociato);
			popolaDataGrids();
		}

		private void menuItemSelezionaTuttoVertici_Click(object sender, EventArgs e)
		{
			dataGridVertici.SelectAll();
		}

		private void menuItemSelezionaTuttoRaccordi_Click(object sender, EventArgs e)
		{
			dataGridRaccordi.SelectAll();
		}

		/// <summary>
		/// Removes the fillet only if the vertex has one, then refreshes the rows and accepts the
		/// tables so later edits see Unchanged rows.
		/// </summary>
		private void eliminaRaccordo(IVerticeMgd iVert)
		{
			if (iVert.hasRaccordo(3109))
			{
				profilo.eliminaRaccordo(iVert);
				aggiornaDataGrids();
				dataTableVertici.AcceptChanges();
				dataTableRaccordi.AcceptChanges();
			}
		}

		/// <summary>
		/// Inserts a fillet and, if the profile still verifies, gives it speed defaults from
		/// inizializzaImpostaRaccordiForm: 1001 = 0, the constant speed, and 1002 set to 0 when the
		/// diagram is used or 1 otherwise. A nonzero-but-not-1 insertion result is returned at
		/// once.
		/// </summary>
		private int inserisciRaccordo(IVerticeMgd iVert, int tipo, double raggio)
		{
			int num = profilo.inserisciRaccordo(iVert, tipo, raggio);
			if (num != 1)
			{
				return num;
			}
			if (!profilo.verifica())
			{
				profilo.eliminaRaccordo(iVert);
				dataTableVertici.RejectChanges();
				dataTableRaccordi.RejectChanges();
				return num;
			}
			impostaRaccordiForm impRacForm = new impostaRaccordiForm();
			inizializzaImpostaRaccordiForm(ref impRacForm);
			DatoMgd datoMgd = new DatoMgd();
			datoMgd.tipo = 1001;
			datoMgd.intero = 0;
			profilo.setDato(iVert, datoMgd);
			datoMgd.tipo = 1000;
			datoMgd.reale = impRacForm.vpCost;
			profilo.setDato(iVert, datoMgd);
			datoMgd.tipo = 1002;
			if (impRacForm.vpDiag)
			{
				datoMgd.intero = 0;
			}
			else
			{
				datoMgd.intero = 1;
			}
			profilo.setDato(iVert, datoMgd);
			string cDPath = CDProjectManager.Utils().GetCDPath();
			profilo.verificaNormativa(cDPath, tracciatoAssociato);
			aggiornaDataGrids();
			dataTableVertici.AcceptChanges();
			dataTableRaccordi.AcceptChanges();
			return num;
		}

		/// <summary>
		/// With a valid alignment, the standard is edited on a copy of it inside
		/// NormativaTracciatoForm. OK releases the old alignment, adopts the copy, rechecks and
		/// flags _normativaTracciatoModificata; Cancel releases the copy. Without an alignment, the
		/// profile's standard, or a factory default chosen from the combo index, is edited by
		/// reference and set back only on OK.
		/// </summary>
		private void buttonImpostaNormativa_Click(object sender, EventArgs e)
		{
			if (tracciatoAssociato.isValido())
			{
				ITracciato tracciato = tracciatoAssociato.getCopia();
				PanelNormativa panelNormativa = new PanelNormativa(tracciato.getTipoTracciato());
				NormativaTracciatoForm normativaTracciatoForm = new NormativaTracciatoForm();
				normativaTracciatoForm.panel1.Controls.Add(panelNormativa);
				panelNormativa.ReadOnlyDato = 516;
				panelNormativa.AddPiattaformaAllowed = 1;
				panelNormativa.RemovePiattaformaAllowed = 2;
				panelNormativa.ChangeNormaAllowed = 6;
				panelNormativa.aggiorna(tracciato);
				normativaTracciatoForm.Text = panelNormativa.Name;
				DialogResult dialogResult = normativaTracciatoForm.ShowDialog();
				if (dialogResult == DialogResult.OK)
				{
					((ICDObjectMgd)tracciatoAssociato).liberaPtr();
					tracciatoAssociato = tracciato;
					string cDPath = CDProjectManager.Utils().GetCDPath();
					profilo.verificaNormativa(cDPath, tracciatoAssociato);
					dataGridsInPopolamento++;
					aggiornaDataGrids();
					dataTableVertici.AcceptChanges();
					dataTableRaccordi.AcceptChanges();
					_normativaTracciatoModificata = true;
					dataGridsInPopolamento = 0;
				}
				else if (dialogResult == DialogResult.Cancel)
				{
					((ICDObjectMgd)tracciato).liberaPtr();
				}
			}
			else
			{
				INormaMgd norma = profilo.getNorma();
				if (!((ICDObjectMgd)norma).isValido())
				{
					INormaFactoryMgd factory = INormaFactoryMgd.getFactory(0);
					if (comboBoxTipo.SelectedIndex == 0)
					{
						norma = (INormaMgd)factory.getNorma(999);
					}
					else if (comboBoxTipo.SelectedIndex == 1)
					{
						norma = (INormaMgd)factory.getNorma(-1);
					}
				}
				if (Quatania.Normative.ImpostaNormative.ImpostaNormativaFactory(ref norma) == DialogResult.OK && norma != null && ((ICDObjectMgd)norma).isValido())
				{
					profilo.setNorma(norma);
					string cDPath = CDProjectManager.Utils().GetCDPath();
					profilo.verificaNormativa(cDPath, tracciatoAssociato);
					dataGridsInPopolamento++;
					aggiornaDataGrids();
					dataTableVertici.AcceptChanges();
					dataTableRaccordi.AcceptChanges();
					dataGridsInPopolamento = 0;
				}
			}
			GC.Collect();
		}

		/// <summary>
		/// Starts cdhelp.exe from the CD path with one quoted argument "&lt;CD
		/// path&gt;|Comando_Profilo_di_Progetto_profs_.htm". A failed start is swallowed, so the
		/// button then does nothing.
		/// </summary>
		private void buttonHelp_Click(object sender, EventArgs e)
		{
			string empty = string.Empty;
			string cDPath = CDProjectManager.Utils().GetCDPath();
			empty = "\"" + cDPath + "|Comando_Profilo_di_Progetto_profs_.htm\"";
			try
			{
				Process.Start(CDProjectManager.Utils().GetCDPath() + "cdhelp.exe", empty);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Builds tab-separated text from the selected grid rows, in reverse of the SelectedRows
		/// order, ending each row with CRLF. A cell is copied only when its grid column's Tag names
		/// a DataTable column, so the Tag-less type, outcome and button columns are left out; Guid
		/// and byte[] columns are skipped and null values give empty fields. The grid row index is
		/// used as the table row index. Example: a vertex row gives "0\t100\t50\t...".
		/// </summary>
		private string TableToString(DataGridView dg, DataTable dt)
		{
			string text = "";
			string text2 = string.Empty;
			List<DataGridViewRow> list = new List<DataGridViewRow>();
			foreach (DataGridViewRow selectedRow in dg.SelectedRows)
			{
				list.Add(selectedRow);
			}
			list.Reverse();
			foreach (DataGridViewRow item in list)
			{
				DataRow dataRow = dt.Rows[item.Index];
				for (int i = 0; i < item.Cells.Count; i++)
				{
					if (dg.Columns[i].Tag == null)
					{
						continue;
					}
					string text3 = dg.Columns[i].Tag as string;
					foreach (DataColumn column in dt.Columns)
					{
						if (text3 != column.ColumnName || column.DataType == typeof(Guid) || column.DataType == typeof(byte[]))
						{
							continue;
						}
						if (!Convert.IsDBNull(dataRow[column.ColumnName]))
						{
							text = text + text2 + dataRow[column.ColumnName];
						}
						else
						{
							text += text2;
						}
						text2 = "\t";
					}
				}
				text += "\r\n";
				text2 = string.Empty;
			}
			return text;
		}

		/// <summary>
		/// Copies the selected vertex rows to the clipboard; with nothing selected the user gets a
		/// message instead.
		/// </summary>
		private void menuItemCopia_Click(object sender, EventArgs e)
		{
			if (dataGridVertici.SelectedRows.Count == 0)
			{
				MessageBox.Show(diz.TrMsg("Selezionare le righe dei vertici!"), "CIVIL Design");
			}
			else
			{
				Clipboard.SetDataObject(TableToString(dataGridVertici, dataTableVertici), copy: true);
			}
		}

		private void menuItemCopiaRaccordi_Click(object sender, EventArgs e)
		{
			if (dataGridRaccordi.SelectedRows.Count == 0)
			{
				MessageBox.Show(diz.TrMsg("Selezionare le righe dei raccordi!"), "CIVIL Design");
			}
			else
			{
				Clipboard.SetDataObject(TableToString(dataGridRaccordi, dataTableRaccordi), copy: true);
			}
		}

		/// <summary>
		/// Replaces each caption with its TrMsg translation. It runs once from the constructor, so
		/// values set later, such as the headers switched in popolaDataGrids, are translated where
		/// they are assigned.
		/// </summary>
		private void trForm()
		{
			Text = diz.TrMsg(Text);
			buttonHelp.Text = diz.TrMsg(buttonHelp.Text);
			buttonImpostaNormativa.Text = diz.TrMsg(buttonImpostaNormativa.Text);
			buttonOk.Text = diz.TrMsg(buttonOk.Text);
			buttonSeleziona.Text = diz.TrMsg(buttonSeleziona.Text);
			checkBoxMantieniOriginale.Text = diz.TrMsg(checkBoxMantieniOriginale.Text);
			DeltaI.HeaderText = diz.TrMsg(DeltaI.HeaderText);
			groupBox2.Text = diz.TrMsg(groupBox2.Text);
			groupBoxCartiglio.Text = diz.TrMsg(groupBoxCartiglio.Text);
			groupBoxPolilinea.Text = diz.TrMsg(groupBoxPolilinea.Text);
			label1.Text = diz.TrMsg(label1.Text);
			label2.Text = diz.TrMsg(label2.Text);
			label3.Text = diz.TrMsg(label3.Text);
			label4.Text = diz.TrMsg(label4.Text);
			label5.Text = diz.TrMsg(label5.Text);
			label6.Text = diz.TrMsg(label6.Text);
			labelDiagrammaVelocita.Text = diz.TrMsg(labelDiagrammaVelocita.Text);
			labelDiagVel.Text = diz.TrMsg(labelDiagVel.Text);
			labelProgF.Text = diz.TrMsg(labelProgF.Text);
			labelProgI.Text = diz.TrMsg(labelProgI.Text);
			labelQuotaMax.Text = diz.TrMsg(labelQuotaMax.Text);
			labelQuotaRif.Text = diz.TrMsg(labelQuotaRif.Text);
			menuItemAggiungiVertice.Text = diz.TrMsg(menuItemAggiungiVertice.Text);
			menuItemCopia.Text = diz.TrMsg(menuItemCopia.Text);
			menuItemCopiaRaccordi.Text = diz.TrMsg(menuItemCopiaRaccordi.Text);
			menuItemEliminaVertice.Text = diz.TrMsg(menuItemEliminaVertice.Text);
			menuItemImpostaRaccordi.Text = diz.TrMsg(menuItemImpostaRaccordi.Text);
			menuItemInserisciVertice.Text = diz.TrMsg(menuItemInserisciVertice.Text);
			menuItemSelezionaTuttoRaccordi.Text = diz.TrMsg(menuItemSelezionaTuttoRaccordi.Text);
			menuItemSelezionaTuttoVertici.Text = diz.TrMsg(menuItemSelezionaTuttoVertici.Text);
			menuItemSeparaRaccordi.Text = diz.TrMsg(menuItemSeparaRaccordi.Text);
			menuItemSeparaVertici.Text = diz.TrMsg(menuItemSeparaVertici.Text);
			N.HeaderText = diz.TrMsg(N.HeaderText);
			ParzialeR.HeaderText = diz.TrMsg(ParzialeR.HeaderText);
			progF.HeaderText = diz.TrMsg(progF.HeaderText);
			progI.HeaderText = diz.TrMsg(progI.HeaderText);
			RaggioMin.HeaderText = diz.TrMsg(RaggioMin.HeaderText);
			RaggioVer.HeaderText = diz.TrMsg(RaggioVer.HeaderText);
			SorpDc.HeaderText = diz.TrMsg(SorpDc.HeaderText);
			Sviluppo.HeaderText = diz.TrMsg(Sviluppo.HeaderText);
			TextBoxLayer.Text = diz.TrMsg(TextBoxLayer.Text);
			Vel.HeaderText = diz.TrMsg(Vel.HeaderText);
			VelDaTrac.HeaderText = diz.TrMsg(VelDaTrac.HeaderText);
			verticiDislivello.HeaderText = diz.TrMsg(verticiDislivello.HeaderText);
			verticiI.HeaderText = diz.TrMsg(verticiI.HeaderText);
			verticiLunghezza.HeaderText = diz.TrMsg(verticiLunghezza.HeaderText);
			verticiLunghezzaR.HeaderText = diz.TrMsg(verticiLunghezzaR.HeaderText);
			verticiN.HeaderText = diz.TrMsg(verticiN.HeaderText);
			verticiParziale.HeaderText = diz.TrMsg(verticiParziale.HeaderText);
			verticiParzialeR.HeaderText = diz.TrMsg(verticiParzialeR.HeaderText);
			verticiProgressiva.HeaderText = diz.TrMsg(verticiProgressiva.HeaderText);
			verticiQuota.HeaderText = diz.TrMsg(verticiQuota.HeaderText);
			buttonImporta.Text = diz.TrMsg(buttonImporta.Text);
		}

		/// <summary>
		/// Loads the current vertices, with fillet type and radius, into ProfiloTableForm, and on
		/// OK builds a profile from the edited table. A profile without an entity ID is replaced by
		/// a new factory profile; otherwise a copy is cleared with eliminaVertice(null) and
		/// refilled. Fillets are added only where Raggio &gt; 0, walking vertices in table order.
		/// The result replaces profilo only if it verifies, and gets the 999 standard when it has
		/// none.
		/// </summary>
		private void buttonImporta_Click(object sender, EventArgs e)
		{
			ProfiloTableForm profiloTableForm = new ProfiloTableForm();
			for (IVerticeMgd primoVertice = this.profilo.getPrimoVertice(); primoVertice.IsValido(); primoVertice.Next())
			{
				VerticeRecord verticeRecord = profiloTableForm.ProfTable.addNew(null) as VerticeRecord;
				DatoMgd datoMgd = new DatoMgd();
				datoMgd.tipo = 3107;
				this.profilo.getDato(primoVertice, datoMgd);
				verticeRecord.Prog = datoMgd.punto.x;
				verticeRecord.Quota = datoMgd.punto.y;
				if (primoVertice.IsValido() && primoVertice.hasRaccordo(3109))
				{
					DatoMgd datoMgd2 = new DatoMgd();
					if (primoVertice.hasRaccordo(3111))
					{
						verticeRecord.TipoRacc = 3113;
						datoMgd2.tipo = 3117;
					}
					else if (primoVertice.hasRaccordo(3112))
					{
						verticeRecord.TipoRacc = 3114;
						datoMgd2.tipo = 3118;
					}
					this.profilo.getDato(primoVertice, datoMgd2);
					verticeRecord.Raggio = datoMgd2.reale;
				}
			}
			if (profiloTableForm.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			IProfilo profilo = null;
			IEntityIDMgd entityID = this.profilo.getEntityID();
			if (entityID == null || entityID.IsNull())
			{
				profilo = (IProfilo)IProfiloFactoryMgd.getFactory(3102).getProfilo(3103);
			}
			else
			{
				profilo = this.profilo.getCopia();
				profilo.eliminaVertice(null);
			}
			foreach (VerticeRecord vertice in profiloTableForm.ProfTable.Vertici)
			{
				Point3DMgd point3DMgd = new Point3DMgd();
				point3DMgd.x = vertice.Prog;
				point3DMgd.y = vertice.Quota;
				point3DMgd.z = 0.0;
				profilo.inserisciVertice(null, point3DMgd);
			}
			IVerticeMgd iVertice = profilo.getPrimoVertice();
			foreach (VerticeRecord vertice2 in profiloTableForm.ProfTable.Vertici)
			{
				if (vertice2.Raggio > 0.0)
				{
					profilo.inserisciRaccordo(iVertice, vertice2.TipoRacc, vertice2.Raggio);
				}
				iVertice.Next();
			}
			if (profilo.verifica())
			{
				if (this.profilo.isValido())
				{
					this.profilo.liberaPtr();
				}
				this.profilo = profilo;
				INormaMgd norma = this.profilo.getNorma();
				if (norma == null || !((ICDObjectMgd)norma).isValido())
				{
					INormaMgd norma2 = (INormaMgd)INormaFactoryMgd.getFactory(0).getNorma(999);
					this.profilo.setNorma(norma2);
				}
				popolaDataGrids();
			}
			else
			{
				MessageBox.Show(diz.TrMsg("Impossibile creare il profilo"), "Civil Design", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Exports both tables to CdRaccordiProfilo.xlsx in the temp folder, overwriting it, then
		/// opens it through the shell. It runs only when there are at least 2 vertex rows and
		/// exactly two fewer fillet rows, the shape popolaDataGrids produces.
		/// </summary>
		private void buttonExcel_Click(object sender, EventArgs e)
		{
			if (dataTableVertici.Rows.Count < 2 || dataTableVertici.Rows.Count != dataTableRaccordi.Rows.Count + 2)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			List<string> list = new List<string>();
			List<string> list2 = new List<string>();
			string path = System.IO.Path.GetTempPath() + "CdRaccordiProfilo.xlsx";
			SpreadsheetLight.SLDocument sLDocument = new SpreadsheetLight.SLDocument();
			string nome = profilo.getCartiglio().getNome();
			sLDocument.RenameWorksheet(SpreadsheetLight.SLDocument.DefaultFirstSheetName, nome);
			SpreadsheetLight.SLStyle sLStyle = sLDocument.CreateStyle();
			sLStyle.Border.TopBorder.BorderStyle = DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Thin;
			sLStyle.Border.RightBorder.BorderStyle = DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Thin;
			sLStyle.Border.BottomBorder.BorderStyle = DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Thin;
			sLStyle.Border.LeftBorder.BorderStyle = DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Thin;
			sLStyle.Fill.SetPatternType(DocumentFormat.OpenXml.Spreadsheet.PatternValues.Solid);
			sLStyle.Fill.SetPatternForegroundColor(Color.Transparent);
			sLStyle.FormatCode = "0.000";
			SpreadsheetLight.SLStyle sLStyle2 = sLStyle.Clone();
			sLStyle2.FormatCode = "0";
			SpreadsheetLight.SLStyle sLStyle3 = sLStyle.Clone();
			sLStyle3.Fill.SetPatternForegroundColor(Color.Yellow);
			sLStyle3.Font.Bold = true;
			SpreadsheetLight.SLStyle sLStyle4 = sLStyle.Clone();
			sLStyle4.Fill.SetPatternForegroundColor(Color.Orange);
			sLStyle4.Font.Bold = true;
			// Column layout: 1 to 10 hold vertex data, then one column per distinct vertex check
			// description, then 13 fillet columns, then one per distinct fillet check description.
			// With 3 vertex and 2 fillet descriptions, fillet data sits in 14 to 26, fillet checks
			// in 27 and 28, and num4 is 28. Fixed headers are yellow and check headers orange.
			int num = 10;
			sLDocument.SetCellValue(1, 1, diz.TrMsg("N. Vert."));
			sLDocument.SetCellValue(1, 2, diz.TrMsg("Prog."));
			sLDocument.SetCellValue(1, 3, diz.TrMsg("Quota"));
			sLDocument.SetCellValue(1, 4, diz.TrMsg("Parz."));
			sLDocument.SetCellValue(1, 5, diz.TrMsg("Parz. R"));
			sLDocument.SetCellValue(1, 6, diz.TrMsg("i [%]"));
			sLDocument.SetCellValue(1, 7, diz.TrMsg("Dislivello"));
			sLDocument.SetCellValue(1, 8, diz.TrMsg("Lung."));
			sLDocument.SetCellValue(1, 9, diz.TrMsg("Lung. R"));
			sLDocument.SetCellValue(1, 10, diz.TrMsg("Verifica"));
			for (int i = 0; i < dataTableVerticiVerifiche.Rows.Count; i++)
			{
				string text = dataTableVerticiVerifiche.Rows[i]["Descrizione"].ToString();
				if (!list.Contains(text))
				{
					list.Add(text);
					sLDocument.SetCellValue(1, num + list.Count, text);
				}
			}
			int count = list.Count;
			int num2 = 13;
			sLDocument.SetCellValue(1, num + count + 1, diz.TrMsg("N. Racc."));
			sLDocument.SetCellValue(1, num + count + 2, diz.TrMsg("Tipo"));
			sLDocument.SetCellValue(1, num + count + 3, diz.TrMsg("Raggio V."));
			sLDocument.SetCellValue(1, num + count + 4, diz.TrMsg("Δi"));
			sLDocument.SetCellValue(1, num + count + 5, diz.TrMsg("Svil."));
			sLDocument.SetCellValue(1, num + count + 6, diz.TrMsg("Prog. I"));
			sLDocument.SetCellValue(1, num + count + 7, diz.TrMsg("Prog. F"));
			sLDocument.SetCellValue(1, num + count + 8, diz.TrMsg("Parz. R"));
			sLDocument.SetCellValue(1, num + count + 9, diz.TrMsg("SorpDc"));
			sLDocument.SetCellValue(1, num + count + 10, diz.TrMsg("Vel."));
			sLDocument.SetCellValue(1, num + count + 11, diz.TrMsg("Vel. da Trac."));
			sLDocument.SetCellValue(1, num + count + 12, diz.TrMsg("Raggio Min."));
			sLDocument.SetCellValue(1, num + count + 13, diz.TrMsg("Verifica"));
			int num3 = 0;
			for (int j = 0; j < dataTableRaccordiVerifiche.Rows.Count; j++)
			{
				string text2 = dataTableRaccordiVerifiche.Rows[j]["Descrizione"].ToString();
				if (!list2.Contains(text2))
				{
					list2.Add(text2);
					sLDocument.SetCellValue(1, num + count + num2 + num3 + 1, text2);
					num3++;
				}
			}
			int count2 = list2.Count;
			int num4 = num + count + num2 + count2;
			for (int k = 1; k <= num4; k++)
			{
				if (k <= num || (k > num + count && k <= num4 - count2))
				{
					sLDocument.SetCellStyle(1, k, sLStyle3);
				}
				else
				{
					sLDocument.SetCellStyle(1, k, sLStyle4);
				}
			}
			int count3 = dataTableVertici.Rows.Count;
			IVerticeMgd iVertice = profilo.getPrimoVertice();
			// Vertex m goes on sheet row m + 2, and the profile cursor iVertice advances in step
			// with it. A null cursor stops the export with a message.
			for (int m = 0; m < count3; m++)
			{
				int num5 = m + 2;
				DataRow dataRow = dataTableVertici.Rows[m];
				sLDocument.SetCellValueNumeric(num5, 1, dataRow["N"].ToString());
				sLDocument.SetCellStyle(num5, 1, sLStyle2);
				sLDocument.SetCellValueNumeric(num5, 2, dataRow["Progressiva"].ToString());
				sLDocument.SetCellStyle(num5, 2, sLStyle);
				sLDocument.SetCellValueNumeric(num5, 3, dataRow["Quota"].ToString());
				sLDocument.SetCellStyle(num5, 3, sLStyle);
				sLDocument.SetCellValueNumeric(num5, 4, dataRow["Parziale"].ToString());
				sLDocument.SetCellStyle(num5, 4, sLStyle);
				sLDocument.SetCellValueNumeric(num5, 5, dataRow["ParzialeR"].ToString());
				sLDocument.SetCellStyle(num5, 5, sLStyle);
				sLDocument.SetCellValueNumeric(num5, 6, dataRow["i [x100]"].ToString());
				sLDocument.SetCellStyle(num5, 6, sLStyle);
				sLDocument.SetCellValueNumeric(num5, 7, dataRow["Dislivello"].ToString());
				sLDocument.SetCellStyle(num5, 7, sLStyle);
				sLDocument.SetCellValueNumeric(num5, 8, dataRow["Lunghezza"].ToString());
				sLDocument.SetCellStyle(num5, 8, sLStyle);
				sLDocument.SetCellValueNumeric(num5, 9, dataRow["LunghezzaR"].ToString());
				sLDocument.SetCellStyle(num5, 9, sLStyle);
				string esito = dataRow["Esito"].ToString();
				SetVerificaExcel(sLDocument, num5, 10, sLStyle, esito);
				if (iVertice == null)
				{
					MessageBox.Show((IWin32Window)null, diz.TrMsg("Problemi durante la lettura dei vertici!"), "CIVIL Design");
					Cursor.Current = Cursors.Default;
					return;
				}
				ArrayList arrayList = new ArrayList();
				if (iVertice.getVerificheLivSucc(arrayList) > 0)
				{
					for (int n = 0; n < arrayList.Count; n++)
					{
						VerificaMgd verificaMgd = (VerificaMgd)arrayList[n];
						int num6 = list.IndexOf(verificaMgd.descVerifica);
						if (num6 >= 0)
						{
							// A vertex's following-segment checks go on the next sheet row,
							// matching the grid's convention; the first row's check cells are
							// filled as blank grey cells.
							if (m == 0)
							{
								SetVerificaExcel(sLDocument, num5, num + num6 + 1, sLStyle, "");
							}
							SpreadsheetLight.SLDocument sLDocument2 = sLDocument;
							int iRowIndex = num5 + 1;
							int num7 = num + num6 + 1;
							SpreadsheetLight.SLStyle style = sLStyle;
							int risVerifica = verificaMgd.risVerifica;
							SetVerificaExcel(sLDocument2, iRowIndex, num7, style, risVerifica.ToString(), verificaMgd.stringaRisultato);
						}
					}
				}
				for (int num8 = 0; num8 < num2; num8++)
				{
					int num9 = num + count + num8 + 1;
					// The first and last vertices have no fillet, so their fillet cells are "-".
					// Interior vertex m reads fillet row m - 1.
					if (m == 0 || m == count3 - 1)
					{
						if (num8 != 12)
						{
							sLDocument.SetCellStyle(num5, num9, sLStyle);
						}
						else
						{
							SetVerificaExcel(sLDocument, num5, num9, sLStyle, "");
						}
						sLDocument.SetCellValue(num5, num9, "-");
						continue;
					}
					DataRow dataRow2 = dataTableRaccordi.Rows[m - 1];
					sLDocument.SetCellStyle(num5, num9, sLStyle);
					switch (num8)
					{
					case 0:
						sLDocument.SetCellValueNumeric(num5, num9, dataRow2["N"].ToString());
						sLDocument.SetCellStyle(num5, num9, sLStyle2);
						break;
					case 1:
						sLDocument.SetCellValue(num5, num9, dataRow2["Tipo"].ToString());
						break;
					case 2:
						sLDocument.SetCellValueNumeric(num5, num9, dataRow2["Raggio Ver"].ToString());
						break;
					case 3:
						sLDocument.SetCellValueNumeric(num5, num9, dataRow2["Delta i"].ToString());
						break;
					case 4:
						sLDocument.SetCellValueNumeric(num5, num9, dataRow2["Sviluppo"].ToString());
						break;
					case 5:
						sLDocument.SetCellValueNumeric(num5, num9, dataRow2["Prog Iniziale"].ToString());
						break;
					case 6:
						sLDocument.SetCellValueNumeric(num5, num9, dataRow2["Prog Finale"].ToString());
						break;
					case 7:
						sLDocument.SetCellValueNumeric(num5, num9, dataRow2["Parziale R"].ToString());
						break;
					case 8:
						sLDocument.SetCellValue(num5, num9, dataRow2["SorpDc"].ToString());
						break;
					case 9:
						sLDocument.SetCellValueNumeric(num5, num9, dataRow2["Vel"].ToString());
						break;
					case 10:
						sLDocument.SetCellValue(num5, num9, dataRow2["Vel da Trac"].ToString());
						break;
					case 11:
						sLDocument.SetCellValueNumeric(num5, num9, dataRow2["Raggio Min"].ToString());
						break;
					case 12:
						esito = dataRow2["Esito"].ToString();
						SetVerificaExcel(sLDocument, num5, num9, sLStyle, esito);
						break;
					}
				}
				// Fillet check cells are first painted as blank grey, then overwritten for each
				// check this vertex reports.
				for (int num10 = num + count + num2 + 1; num10 <= num4; num10++)
				{
					SetVerificaExcel(sLDocument, num5, num10, sLStyle, "");
				}
				arrayList = new ArrayList();
				if (iVertice.getVerificheRaccordo(arrayList) > 0)
				{
					for (int num11 = 0; num11 < arrayList.Count; num11++)
					{
						VerificaMgd verificaMgd2 = (VerificaMgd)arrayList[num11];
						int num12 = list2.IndexOf(verificaMgd2.descVerifica);
						if (num12 >= 0)
						{
							SpreadsheetLight.SLDocument sLDocument2 = sLDocument;
							int iRowIndex = num5;
							int num7 = num + count + num2 + num12 + 1;
							SpreadsheetLight.SLStyle style = sLStyle;
							int risVerifica = verificaMgd2.risVerifica;
							SetVerificaExcel(sLDocument2, iRowIndex, num7, style, risVerifica.ToString(), verificaMgd2.stringaRisultato);
						}
					}
				}
				iVertice.Next();
			}
			sLDocument.AutoFitColumn(0, num4);
			// A save failure, for example when the file is open elsewhere, shows the exception
			// message and stops. An opening failure shows the saved path instead.
			try
			{
				sLDocument.SaveAs(path);
			}
			catch (Exception exception)
			{
				MessageBox.Show((IWin32Window)null, exception.Message, "CIVIL Design");
				Cursor.Current = Cursors.Default;
				return;
			}
			try
			{
				Process.Start(new ProcessStartInfo
				{
					FileName = path,
					UseShellExecute = true
				});
			}
			catch (Exception ex)
			{
				MessageBox.Show((IWin32Window)null, ex.Message, "CIVIL Design");
				MessageBox.Show((IWin32Window)null, diz.TrMsg("File salvato in: ") + path, "CIVIL Design");
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Accepts either an image name (prefix red, green or yellow) or a numeric outcome as text,
		/// and styles a copy of style. 0 or red gives a red "NO", 1 or green a green "OK", 2, 3 or
		/// yellow a yellow "LI_SC", and anything else a light grey "-". A non-empty alternativeTxt
		/// replaces the text but not the colour: outcome "2" with "R=3000" gives a yellow cell
		/// reading R=3000.
		/// </summary>
		private void SetVerificaExcel(SpreadsheetLight.SLDocument doc, int row, int col, SpreadsheetLight.SLStyle style, string esito, string alternativeTxt = "")
		{
			Color patternForegroundColor = Color.LightGray;
			string text = "-";
			if (esito.StartsWith("red") || esito == 0.ToString())
			{
				patternForegroundColor = Color.Red;
				text = "NO";
			}
			else if (esito.StartsWith("green") || esito == 1.ToString())
			{
				patternForegroundColor = Color.FromArgb(255, 0, 255, 0);
				text = "OK";
			}
			else if (esito.StartsWith("yellow") || (esito == 2.ToString() || esito == 3.ToString()))
			{
				patternForegroundColor = Color.Yellow;
				text = "LI_SC";
			}
			if (alternativeTxt != "")
			{
				text = alternativeTxt;
			}
			SpreadsheetLight.SLStyle sLStyle = style.Clone();
			sLStyle.Fill.SetPatternForegroundColor(patternForegroundColor);
			doc.SetCellStyle(row, col, sLStyle);
			doc.SetCellValue(row, col, text);
		}

		/// <summary>
		/// The "..." button opens VerificheForm on the vertex checks for this row index, which
		/// equals the N that popolaVerificheLivellette gave the checks ending at that vertex.
		/// </summary>
		private void dataGridViewVertici_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex > 0 && dataGridVertici[e.ColumnIndex, e.RowIndex] is DataGridViewButtonCell)
			{
				_ = dataGridVertici[e.ColumnIndex, e.RowIndex];
				Point loc = dataGridVertici.PointToScreen(dataGridVertici.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location);
				new VerificheForm(dataViewVerticiVerifiche, e.RowIndex)
				{
					Location = loc
				}.ShowDialog();
			}
		}

		/// <summary>
		/// Only grid columns 0 to 7 can start an edit, and their indexes equal the Vertici table
		/// indexes set up by ColonneCustom. Read-only cells are skipped, so the effective inputs
		/// are Progressiva, Quota, i and Dislivello.
		/// </summary>
		private void dataGridViewVertici_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (dgvPopulate > 0 || e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex > 7)
			{
				return;
			}
			DataGridViewCell dataGridViewCell = dataGridVertici[e.ColumnIndex, e.RowIndex];
			if (dataGridViewCell != null && dataGridViewCell is DataGridViewTextBoxCell && !dataGridViewCell.ReadOnly)
			{
				DataRow dataRow = dataTableVertici.Rows[e.RowIndex];
				string columnName = dataTableVertici.Columns[e.ColumnIndex].ColumnName;
				double proposedValue;
				try
				{
					proposedValue = Convert.ToDouble(dataGridVertici[e.ColumnIndex, e.RowIndex].Value);
				}
				catch (FormatException)
				{
					// Text that is not a number is discarded and the row shows the table values again.
					dgvPopulate = 1;
					UpdateDataGridRowVertici(dataRow, e.RowIndex);
					dgvPopulate = 0;
					return;
				}
				// A result of -1 means the change was rolled back, so the grid row is redrawn from
				// the restored table values.
				if (dataTableVertici_ColumnChanged(proposedValue, dataRow, columnName) == -1)
				{
					UpdateDataGridRowVertici(dataRow, e.RowIndex);
				}
			}
		}

		/// <summary>
		/// Adds an empty grid row and fills it from the DataRow, keeping grid row indexes equal to
		/// table row indexes as TableToString and the edit handlers require.
		/// </summary>
		private void AddDataGridRowVertici(DataRow row)
		{
			int index = dataGridVertici.Rows.Add(new DataGridViewRow());
			UpdateDataGridRowVertici(row, index);
		}

		/// <summary>
		/// Fillet grid row k shows the fillet of vertex k + 1, so the checks are filtered with
		/// e.RowIndex + 1.
		/// </summary>
		private void dataGridViewRaccordi_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0 && dataGridRaccordi[e.ColumnIndex, e.RowIndex] is DataGridViewButtonCell)
			{
				_ = dataGridRaccordi[e.ColumnIndex, e.RowIndex];
				Point loc = dataGridRaccordi.PointToScreen(dataGridRaccordi.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location);
				new VerificheForm(dataViewRaccordiVerifiche, e.RowIndex + 1)
				{
					Location = loc
				}.ShowDialog();
			}
		}

		/// <summary>
		/// Same pattern as AddDataGridRowVertici, for the fillet grid.
		/// </summary>
		private void AddaDataGridRowRaccordi(DataRow row)
		{
			int index = dataGridRaccordi.Rows.Add(new DataGridViewRow());
			UpdateDataGridRowRaccordi(row, index);
		}
	}
}
