/*
 * Implements a WinForms control for editing the three blocks of a section (central, left marginal,
 * right marginal). Each block is picked in the CAD drawing and its vertex group is shown in a
 * grid. The selected grid row becomes the current record, and its law flags decide which of eight
 * law editors is shown in panelDisegnoLegge and how its fields are filled. Edits made in an editor
 * are written back to the record as a law string. The table's RecordChanged handler then reloads
 * the editors, refreshes the parameter tabs and recomputes and redraws the section.
 * changeCurrentTabSezione and the grid row handlers keep the shared "current" fields in step, and
 * _isSetting stops the write-back while the editors are being filled.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;

using System.Reflection;
using System.Globalization;


using Quatania.CADInterfaceMgd;
using Quatania.CADFactoryMgd;

using Quatania.GenericForms;

using Quatania.CDTranslatorMgd;
using Quatania.CDEngineeringMix;
using Quatania.CDEngineeringMix.Sezione;

using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;

using Quatania.CDEngineeringMix.GestOggetto;

using Quatania.GenericDatoMgd;
using Quatania.CD_SE_3Mgd;

namespace Quatania.SezioniParametriche
{
	/// <summary>
	/// Interfaccia di editazione dei blocchi sezione.
	/// </summary>
	public class LeggiParametricheControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Custom variable names, static and so shared by every instance. LoadVariabiliCustom
		/// clears and refills it. getVariabiliCustom returns this same list, so callers that must
		/// not affect it copy it first, as caricaTabParametri does.
		/// </summary>
		static List<string> _variabiliCustom = new List<string>();

		private System.Windows.Forms.Panel panelLeggi;
		private ToolStripEx toolStripLeggi;
		private System.Windows.Forms.ToolStripComboBox toolStripComboBoxLeggi;
		private System.Windows.Forms.ToolStripButton toolStripButtonHelp;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.Panel panelDisegnoLegge;

		/// <summary>
		/// Translation dictionary loaded in the constructor. It translates every interface text and
		/// message, and liberaUnmanagedPtr unloads it.
		/// </summary>
		IDizionarioMgd _diz = null;

		/// <summary>
		/// Section object allocated in the constructor; it owns the blocks and the virtual
		/// environment. liberaUnmanagedPtr releases it and sets it to null, and the other methods
		/// dereference it without checking, so that release must come after all other use.
		/// </summary>
		ISezioneTipo _sezioneTipo = null;
		/// <summary>
		/// The three blocks stay null until the user selects a block while the matching tab is
		/// active (see caricaBloccoSezione).
		/// </summary>
		ISezioneTipoBlocco _elCentrale = null;
		ISezioneTipoBlocco _elMarginaleSx = null;
		ISezioneTipoBlocco _elMarginaleDx = null;
		/// <summary>
		/// Block of the active section tab, set by changeCurrentTabSezione. The save button uses it
		/// and does nothing while it is null.
		/// </summary>
		ISezioneTipoBlocco _currentBlocco = null;
		/// <summary>
		/// Environment returned by the section in caricaTabParametri; all three parameter
		/// dictionary controls show it.
		/// </summary>
		ISezioneTipoAmbiente _ambienteSezioneTipo = null;

		/// <summary>
		/// Three dictionary views over the same environment, told apart by the index passed to
		/// setDictionaryData in caricaTabParametri (2, 1 and 3).
		/// </summary>
		CDDictionaryControl _ambienteParametriCtrl = null;
		CDDictionaryControl _ambienteTerrSxCtrl = null;
		CDDictionaryControl _ambienteTerrDxCtrl = null;
		/// <summary>
		/// Follows the parameter tab the user selects; it is set only in
		/// tabControlParametri_SelectedIndexChanged.
		/// </summary>
		CDDictionaryControl _currentAmbienteCtrl = null;

		private System.Windows.Forms.ContextMenuStrip contextMenuStripParametri;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMin;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMax;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripParametroMin;
		private System.Windows.Forms.ToolStripTextBox toolStripTextBoxMin;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripParametroMax;
		private System.Windows.Forms.ToolStripTextBox toolStripTextBoxMax;
		private System.Windows.Forms.TabControl tabControlParametri;
		private System.Windows.Forms.TabPage tabPageTerrSx;
		private System.Windows.Forms.TabPage tabPageParametri;
		private System.Windows.Forms.TabPage tabPageTerrDx;

		/// <summary>
		/// Vertex groups of the three blocks, filled by caricaBloccoSezione. getListaVertici skips
		/// any that are still null.
		/// </summary>
		IGroup _elCentraleTable = null;
		IGroup _elMarginaleSxTable = null;
		IGroup _elMarginaleDxTable = null;
		IGroup _currentTable = null;
		/// <summary>
		/// One grid per section tab page. Each grid's CurrentRowChanged event makes its row the
		/// current record.
		/// </summary>
		CDGridControl _elMarginaleSxCtrl = null;
		CDGridControl _elCentraleCtrl = null;
		CDGridControl _elMarginaleDxCtrl = null;
		CDGridControl _currentGridBlocco = null;
		/// <summary>
		/// The eight law editors are created once and docked to fill their parent.
		/// toolStripComboBoxLeggi_SelectedIndexChanged swaps them in and out of panelDisegnoLegge
		/// by combo index.
		/// </summary>
		XYControl _xyCtrl= null;
		PADControl _padCtrl = null;
		PPADControl _ppadCtrl = null;
		P2PControl _p2pCtrl = null;
		POPControl _popCtrl = null;
		PONPControl _ponpCtrl = null;
		ETControl _etCtrl = null;
		VControl _vCtrl = null;

		/// <summary>
		/// Record of the selected vertex row. setLeggeCtrl reads the law from it and
		/// tabControlSezione_aggiornaLegge writes the law back into it; both need it to be
		/// non-null.
		/// </summary>
		IDatiRecord _currentRecord = null;
		private System.Windows.Forms.TabControl tabControlSezione;
		private System.Windows.Forms.TabPage elMargSx;
		private System.Windows.Forms.TabPage elCent;
		private System.Windows.Forms.TabPage elMargDx;
		private System.Windows.Forms.ToolStripButton toolStripButtonSeleziona;
		private System.Windows.Forms.ToolStripButton toolStripButtonDisegna;
		private System.Windows.Forms.TextBox textBoxMessaggi;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		
		/// <summary>
		/// True only while setLeggeCtrl fills the editors. Setting
		/// toolStripComboBoxLeggi.SelectedIndex during the fill reaches
		/// tabControlSezione_aggiornaLegge, and this flag makes that call return so the record
		/// being read is not overwritten with half-filled editor values.
		/// </summary>
		bool _isSetting = false;
		/// <summary>
		/// Set when the select button is clicked and cleared once the pick in the drawing ends.
		/// </summary>
		bool _selectButtonPressed = false;
		/// <summary>
		/// Guard against re-entering caricaBloccoSezione while a pick in the drawing is still
		/// pending.
		/// </summary>
		bool _isWaitingForSelection = false;
		private System.Windows.Forms.ToolStripButton toolStripButtonSalva;

		System.ComponentModel.IContainer components;

		/// <summary>
		/// Form that hosts this control. caricaBloccoSezione hides it during the pick and shows it
		/// again afterwards, so it must be assigned before a block is selected.
		/// </summary>
		public System.Windows.Forms.Form MyParentForm
		{
			get
			{
				return _myParentForm;
			}
			set
			{
				_myParentForm = value;
			}
		}

		System.Windows.Forms.Form _myParentForm = null;

		private System.Data.DataSet dataSetVariabiliCustom;
		private System.Data.DataTable dataTable1;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.ToolStripButton toolStripButtonVarCustom;
		/// <summary>
		/// Loads an image embedded in this assembly by its manifest resource name, such as
		/// "Quatania.SezioniParametriche.Images.save.png". It returns null for a null or empty
		/// name.
		/// </summary>
		private static System.Drawing.Image GetImage(string path)
		{
			Assembly assem = Assembly.GetExecutingAssembly();
			if (assem != null
				&& !String.IsNullOrEmpty(path))
			{
				System.IO.Stream str = assem.GetManifestResourceStream(path);
				Image img = Image.FromStream(str);
				return img;
			}
			return null;
		}

		public event EventHandler SetFocusToMainWindow;
		public event EventHandler UpdateScreen;

		/// <summary>
		/// The order matters here: InitializeComponent creates the tabs, buttons and the dataset;
		/// the dictionary must exist before traduciStringhe; and LoadVariabiliCustom fills the
		/// dataset made by InitializeComponent.
		/// </summary>
		public LeggiParametricheControl()
		{

			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

			// The dictionary is looked up by the name of the module whose strings it translates.
			_diz = IDizionarioFactoryMgd.getFactory().getDizionario("SezioniParametriche.dll") as IDizionarioMgd;

			traduciStringhe();
			LoadVariabiliCustom();

			// The grids are created here and placed on the tab pages further down.
			// caricaBloccoSezione later finds them again as the first control of each page.
			_elMarginaleSxCtrl = new CDGridControl();
			_elCentraleCtrl = new CDGridControl();
			_elMarginaleDxCtrl = new CDGridControl();
			_elMarginaleSxCtrl.CDGridControlCurrentRowChanged += new DatiTableEventHandler(_elMarginaleSxCtrl_CDGridControlCurrentRowChanged);
			_elCentraleCtrl.CDGridControlCurrentRowChanged += new DatiTableEventHandler(_elCentraleCtrl_CDGridControlCurrentRowChanged);
			_elMarginaleDxCtrl.CDGridControlCurrentRowChanged += new DatiTableEventHandler(_elMarginaleDxCtrl_CDGridControlCurrentRowChanged);

			_ambienteParametriCtrl = new CDDictionaryControl();
			_ambienteTerrSxCtrl = new CDDictionaryControl();
			_ambienteTerrDxCtrl = new CDDictionaryControl();

			_xyCtrl = new XYControl();
			_padCtrl = new PADControl();
			_ppadCtrl = new PPADControl();
			_p2pCtrl = new P2PControl();
			_popCtrl = new POPControl(); 
			_ponpCtrl = new PONPControl(); 
			_etCtrl = new ETControl();
			_vCtrl = new VControl();

			_selectButtonPressed = false;
			// Selecting index 0 runs toolStripComboBoxLeggi_SelectedIndexChanged, which puts the
			// XY editor in the panel. No record exists yet, so nothing is written back.
			toolStripComboBoxLeggi.SelectedIndex = 0;

			_xyCtrl.Dock = DockStyle.Fill;
			_padCtrl.Dock = DockStyle.Fill;
			_ppadCtrl.Dock = DockStyle.Fill;
			_p2pCtrl.Dock = DockStyle.Fill;
			_popCtrl.Dock = DockStyle.Fill;
			_ponpCtrl.Dock = DockStyle.Fill;
			_etCtrl.Dock = DockStyle.Fill;
			_vCtrl.Dock = DockStyle.Fill;

			// All eight editors report through the same handler. Whichever editor is shown, its
			// law string goes into the current record.
			_xyCtrl.LeggeChanged += new LeggeControlEventHandler(leggeChanged);
			_padCtrl.LeggeChanged += new LeggeControlEventHandler(leggeChanged);
			_ppadCtrl.LeggeChanged += new LeggeControlEventHandler(leggeChanged);
			_p2pCtrl.LeggeChanged += new LeggeControlEventHandler(leggeChanged);
			_popCtrl.LeggeChanged += new LeggeControlEventHandler(leggeChanged);
			_ponpCtrl.LeggeChanged += new LeggeControlEventHandler(leggeChanged);
			_etCtrl.LeggeChanged += new LeggeControlEventHandler(leggeChanged);
			_vCtrl.LeggeChanged += new LeggeControlEventHandler(leggeChanged);

			

			// Allocated before any block is picked, so selecting a block only attaches it to this
			// existing section through setBlocco.
			_sezioneTipo = CDEngineeringFactory.allocaICDObject(ICDObjectMgd.CdIstanceTypes.CD_SEZIONE_TIPO,null) as ISezioneTipo;

			this._elCentraleCtrl.Dock = DockStyle.Fill;
			this._elMarginaleSxCtrl.Dock = DockStyle.Fill;
			this._elMarginaleDxCtrl.Dock = DockStyle.Fill;
			this._ambienteParametriCtrl.Dock = DockStyle.Fill;
			this._ambienteTerrSxCtrl.Dock = DockStyle.Fill;
			this._ambienteTerrDxCtrl.Dock = DockStyle.Fill;

			// Each grid must stay the first control of its page, because caricaBloccoSezione reads
			// it back through Controls[0].
			this.tabControlSezione.TabPages["elCent"].Controls.Add(_elCentraleCtrl);
			this.tabControlSezione.TabPages["elMargSx"].Controls.Add(_elMarginaleSxCtrl);
			this.tabControlSezione.TabPages["elMargDx"].Controls.Add(_elMarginaleDxCtrl);

			// The central tab becomes the starting tab, although the designer lists the left
			// marginal page first.
			tabControlSezione.SelectedTab = tabControlSezione.TabPages["elCent"];

			this.tabControlParametri.TabPages["tabPageParametri"].Controls.Add(this._ambienteParametriCtrl);
			this.tabControlParametri.TabPages["tabPageTerrSx"].Controls.Add(this._ambienteTerrSxCtrl);
			this.tabControlParametri.TabPages["tabPageTerrDx"].Controls.Add(this._ambienteTerrDxCtrl);

			// Parameters is the starting parameter tab; the designer lists the left terrain page
			// first.
			tabControlParametri.SelectedTab = tabControlParametri.TabPages["tabPageParametri"];
		}

		/// <summary>
		/// Translates each designer text by using that text itself as the dictionary key, so it
		/// must run on the untranslated designer strings, once.
		/// </summary>
		private void traduciStringhe()
		{
			elCent.Text = _diz.TrMsg(elCent.Text);
			elMargDx.Text = _diz.TrMsg(elMargDx.Text);
			elMargSx.Text = _diz.TrMsg(elMargSx.Text);

			
			tabPageParametri.Text = _diz.TrMsg(tabPageParametri.Text);
			tabPageTerrDx.Text = _diz.TrMsg(tabPageTerrDx.Text);
			tabPageTerrSx.Text = _diz.TrMsg(tabPageTerrSx.Text);

			toolStripButtonDisegna.Text = _diz.TrMsg(toolStripButtonDisegna.Text);
			toolStripButtonDisegna.ToolTipText  = _diz.TrMsg(toolStripButtonDisegna.ToolTipText);
			toolStripButtonHelp.Text = _diz.TrMsg(toolStripButtonHelp.Text);
			toolStripButtonHelp.ToolTipText = _diz.TrMsg(toolStripButtonHelp.ToolTipText);
			toolStripButtonSalva.Text = _diz.TrMsg(toolStripButtonSalva.Text);
			toolStripButtonSalva.ToolTipText = _diz.TrMsg(toolStripButtonSalva.ToolTipText);
			toolStripButtonSeleziona.Text = _diz.TrMsg(toolStripButtonSeleziona.Text);
			toolStripButtonSeleziona.ToolTipText = _diz.TrMsg(toolStripButtonSeleziona.ToolTipText);
			toolStripLabel1.Text = _diz.TrMsg(toolStripLabel1.Text);
			toolStripLeggi.Text = _diz.TrMsg(toolStripLeggi.Text);

			toolStripMenuItemMax.Text =  _diz.TrMsg(toolStripMenuItemMax.Text);
			toolStripMenuItemMin.Text = _diz.TrMsg(toolStripMenuItemMin.Text);
		}
		/// <summary>
		/// Each grid's row change makes that row the current record and refills the law editors
		/// from it.
		/// </summary>
		private void _elMarginaleDxCtrl_CDGridControlCurrentRowChanged(object sender, DatiTableEventArgs e)
		{
			
			_currentRecord = e.Record;
			setLeggeCtrl();
		}
		private void _elCentraleCtrl_CDGridControlCurrentRowChanged(object sender, DatiTableEventArgs e)
		{
			_currentRecord = e.Record;
			setLeggeCtrl();
		}
		private void _elMarginaleSxCtrl_CDGridControlCurrentRowChanged(object sender, DatiTableEventArgs e)
		{
			_currentRecord = e.Record;
			setLeggeCtrl();
		}

		/// <summary>
		/// Points the current fields at the newly active tab. Editors are refilled only when that
		/// tab's grid has a row, because setLeggeCtrl dereferences the record without checking.
		/// </summary>
		private void tabControlSezione_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			changeCurrentTabSezione();
			if(_currentRecord != null )
				setLeggeCtrl();
		}

		/// <summary>
		/// Chooses the block, grid, vertex group and current row of the active section tab by its
		/// designer name. The block and group are still null for a tab where no block has been
		/// picked. A name that matches no case leaves all four fields as they were.
		/// </summary>
		private void changeCurrentTabSezione()
		{
			
			switch(tabControlSezione.SelectedTab.Name)
			{
				case "elCent":
					this._currentBlocco = _elCentrale;
					_currentGridBlocco = _elCentraleCtrl;
					_currentTable = _elCentraleTable;
					_currentRecord = _elCentraleCtrl.CurrentRecord as IDatiRecord;
					break;
				case "elMargSx":
					this._currentBlocco = _elMarginaleSx;
					_currentGridBlocco = _elMarginaleSxCtrl;
					_currentTable = _elMarginaleSxTable;
					_currentRecord = _elMarginaleSxCtrl.CurrentRecord as IDatiRecord;
					break;
				case "elMargDx":
					this._currentBlocco = _elMarginaleDx;
					_currentGridBlocco = _elMarginaleDxCtrl;
					_currentTable = _elMarginaleDxTable;
					_currentRecord = _elMarginaleDxCtrl.CurrentRecord as IDatiRecord;

					break;
			}
		}
	
		/// <summary>
		/// Returns 0 and draws nothing when there is no current record. Otherwise it redraws the
		/// section in the virtual environment around that record and returns 1.
		/// </summary>
		private int evidenziaVerticeCorrente()
		{
			if(_currentRecord == null)
				return 0;
			_sezioneTipo.GrDrawInAmbienteVirtuale(_currentRecord);
			return 1;
		}

		/// <summary>
		/// Fills the law editors from _currentRecord, which must be non-null. The flag tests run in
		/// a fixed order and the first match wins: the XY family, then V, PAD, PPAD, P2P, POP,
		/// PONP, ET. Each branch selects its editor through toolStripComboBoxLeggi, whose item
		/// order (XY, V, PAD, PPAD, P2P, POP, ET, PONP) gives the index. For example, PONP is index
		/// 7 and ET is index 6. One output datum is reused for every read, so each getDato
		/// overwrites the one before it.
		/// </summary>
		private void setLeggeCtrl()
		{
			_isSetting = true;
			DatoMgd leggeDato = new DatoMgd();
			DatoMgd outDato = new DatoMgd();
			// The law flags are an integer bitmask stored in the record under datum 2750;
			// MyBitEnum tests single flags in it.
			_currentRecord.getDato(2750,leggeDato);
			MyBitEnum bitLegge = new MyBitEnum(leggeDato.intero);
			
			// Any of these four flags selects the XY editor. Its X half and Y half are then set on
			// their own from separate flags.
			if(bitLegge.has(TipoLegge.CD_LEGGE_XY) 
				|| bitLegge.has(TipoLegge.CD_LEGGE_X) 
				|| bitLegge.has(TipoLegge.CD_LEGGE_Y)
				|| bitLegge.has(TipoLegge.CD_LEGGE_Y_FISSA))
			{
				// X half: comboBoxX index 1 means polyline, 2 means vertex plus value, and 0 means
				// none. A polyline takes precedence over a vertex.
				if(bitLegge.has(TipoLegge.CD_LEGGE_XY))
				{
					this._currentRecord.getDato((int)TipoDatoSezione.XY_POLYLINE,outDato);
					this._xyCtrl._xControl.comboBoxPolilinea.Text = outDato.stringa;
					this._xyCtrl.comboBoxX.SelectedIndex = 1;
				}
				else if(bitLegge.has(TipoLegge.CD_LEGGE_X))
				{
					this._currentRecord.getDato((int)TipoDatoSezione.X_VERTICE,outDato);
					this._xyCtrl._xrControl.comboBoxVertice.Text = outDato.stringa;
					this._currentRecord.getDato((int)TipoDatoSezione.X_VALORE,outDato);
					// The value list is cleared first, so cases that only set Text do not leave an
					// old list item selected. METRI and ADIM pick the unit and show the real
					// number. The preset cases pick list items 0 to 7, so RESIDUO_MAGGIORAZIONE_25
					// selects item 6. The EQU cases show the stored expression text. Any other
					// measure type leaves the list cleared.
					this._xyCtrl._xrControl.comboBoxValore.SelectedIndex = -1;
					switch(outDato.intero)
					{
						case (int)TipoMisura.NO_MISURA:
							this._xyCtrl._xrControl.comboBoxValore.Text = "";
							break;
						case (int)TipoMisura.METRI:
							this._xyCtrl._xrControl.comboBoxMisura.SelectedIndex = 0;
							GestioneComboBox.changeText(this._xyCtrl._xrControl.comboBoxValore , outDato.reale);
							break;
						case (int)TipoMisura.ADIM:
							this._xyCtrl._xrControl.comboBoxMisura.SelectedIndex = 1;
							GestioneComboBox.changeText(this._xyCtrl._xrControl.comboBoxValore , outDato.reale);
							break;
						case (int)TipoMisura.PERCENTUALE_0_1:
							this._xyCtrl._xrControl.comboBoxValore.SelectedIndex = 0;
							break;
						case (int)TipoMisura.PERCENTUALE_1_16:
							this._xyCtrl._xrControl.comboBoxValore.SelectedIndex = 1;
							break;
						case (int)TipoMisura.PERCENTUALE_1_11:
							this._xyCtrl._xrControl.comboBoxValore.SelectedIndex = 2;
							break;
						case (int)TipoMisura.PERCENTUALE_6_25:
							this._xyCtrl._xrControl.comboBoxValore.SelectedIndex = 3;
							break;
						case (int)TipoMisura.RESIDUO:
							this._xyCtrl._xrControl.comboBoxValore.SelectedIndex = 4;
							break;
						case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_15:
							this._xyCtrl._xrControl.comboBoxValore.SelectedIndex = 5;
							break;
						case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_25:
							this._xyCtrl._xrControl.comboBoxValore.SelectedIndex = 6;
							break;
						case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_30:
							this._xyCtrl._xrControl.comboBoxValore.SelectedIndex = 7;
							break;
						case (int)TipoMisura.EQU_COMUNALE:
							this._xyCtrl._xrControl.comboBoxMisura.SelectedIndex = 0;
							this._xyCtrl._xrControl.comboBoxValore.Text = outDato.stringa;
							break;
						case (int)TipoMisura.EQU_PENDENZE:
							this._xyCtrl._xrControl.comboBoxMisura.SelectedIndex = 1;
							this._xyCtrl._xrControl.comboBoxValore.Text = outDato.stringa;
							break;
					}
					this._xyCtrl.comboBoxX.SelectedIndex = 2;
				}
				else
				{
					this._xyCtrl.comboBoxX.SelectedIndex = 0;
				}

				// Y half: comboBoxY index 1 means elevations, 2 means fixed vertex plus value, and
				// 0 means none.
				if(bitLegge.has(TipoLegge.CD_LEGGE_Y))
				{
					this._currentRecord.getDato((int)TipoDatoSezione.Y_QUOTE,outDato);
					this._xyCtrl._yControl.comboBoxQuote.Text = outDato.stringa;
					this._currentRecord.getDato((int)TipoDatoSezione.Y_SOPRAELEVAZIONE,outDato);
					// The list order differs from the enum order: NO_MISURA is 0,
					// SOPRAELEVAZIONE_015 is 1, SOPRAELEVAZIONE_0 is 2, MIN is 3 and MAX is 4. The
					// list is not cleared first, so a type not listed here keeps the previous
					// selection.
					switch(outDato.intero)
					{
						case (int)TipoMisura.NO_MISURA:
							this._xyCtrl._yControl.comboBoxSopraelevazione.SelectedIndex = 0;
							break;
						case (int)TipoMisura.SOPRAELEVAZIONE_0:
							this._xyCtrl._yControl.comboBoxSopraelevazione.SelectedIndex = 2;
							break;
						case (int)TipoMisura.SOPRAELEVAZIONE_015:
							this._xyCtrl._yControl.comboBoxSopraelevazione.SelectedIndex = 1;
							break;
						case (int)TipoMisura.SOPRAELEVAZIONE_MAX:
							this._xyCtrl._yControl.comboBoxSopraelevazione.SelectedIndex = 4;
							break;
						case (int)TipoMisura.SOPRAELEVAZIONE_MIN:
							this._xyCtrl._yControl.comboBoxSopraelevazione.SelectedIndex = 3;
							break;
					}
					this._xyCtrl.comboBoxY.SelectedIndex = 1;
				}
				else if(bitLegge.has(TipoLegge.CD_LEGGE_Y_FISSA))
				{
					this._currentRecord.getDato((int)TipoDatoSezione.Y_VERTICE,outDato);
					this._xyCtrl._yrControl.comboBoxVertice.Text = outDato.stringa;
					this._currentRecord.getDato((int)TipoDatoSezione.Y_VALORE,outDato);
					this._xyCtrl._yrControl.comboBoxValore.SelectedIndex = -1;

					switch(outDato.intero)
					{
						case (int)TipoMisura.NO_MISURA:
							this._xyCtrl._yrControl.comboBoxValore.Text = "";
							break;
						case (int)TipoMisura.METRI:
							this._xyCtrl._yrControl.comboBoxMisura.SelectedIndex = 0;
							GestioneComboBox.changeText(this._xyCtrl._yrControl.comboBoxValore , outDato.reale);
							break;
						case (int)TipoMisura.ADIM:
							this._xyCtrl._yrControl.comboBoxMisura.SelectedIndex = 1;
							GestioneComboBox.changeText(this._xyCtrl._yrControl.comboBoxValore , outDato.reale);
							break;
						case (int)TipoMisura.PERCENTUALE_0_1:
							this._xyCtrl._yrControl.comboBoxValore.SelectedIndex = 0;
							break;
						case (int)TipoMisura.PERCENTUALE_1_16:
							this._xyCtrl._yrControl.comboBoxValore.SelectedIndex = 1;
							break;
						case (int)TipoMisura.PERCENTUALE_1_11:
							this._xyCtrl._yrControl.comboBoxValore.SelectedIndex = 2;
							break;
						case (int)TipoMisura.PERCENTUALE_6_25:
							this._xyCtrl._yrControl.comboBoxValore.SelectedIndex = 3;
							break;
						case (int)TipoMisura.RESIDUO:
							this._xyCtrl._yrControl.comboBoxValore.SelectedIndex = 4;
							break;
						case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_15:
							this._xyCtrl._yrControl.comboBoxValore.SelectedIndex = 5;
							break;
						case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_25:
							this._xyCtrl._yrControl.comboBoxValore.SelectedIndex = 6;
							break;
						case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_30:
							this._xyCtrl._yrControl.comboBoxValore.SelectedIndex = 7;
							break;
						case (int)TipoMisura.EQU_COMUNALE:
							this._xyCtrl._yrControl.comboBoxMisura.SelectedIndex = 0;
							this._xyCtrl._yrControl.comboBoxValore.Text = outDato.stringa;
							break;
						case (int)TipoMisura.EQU_PENDENZE:
							this._xyCtrl._yrControl.comboBoxMisura.SelectedIndex = 1;
							this._xyCtrl._yrControl.comboBoxValore.Text = outDato.stringa;
							break;
					}
					this._xyCtrl.comboBoxY.SelectedIndex = 2;
				}
				else
				{
					this._xyCtrl.comboBoxY.SelectedIndex = 0;
				}

				this.toolStripComboBoxLeggi.SelectedIndex = 0;
			}
			else if(bitLegge.has(TipoLegge.CD_LEGGE_V))
			{
				this._currentRecord.getDato((int)TipoDatoSezione.V_POLYLINE,outDato);
				this._vCtrl.comboBoxPolilinea.Text = outDato.stringa;
				this.toolStripComboBoxLeggi.SelectedIndex = 1;
			}
			else if(bitLegge.has(TipoLegge.CD_LEGGE_PAD))
			{
				this._currentRecord.getDato((int)TipoDatoSezione.PAD_VERTICE,outDato);
				this._padCtrl.comboBoxVertice.Text = outDato.stringa;
				this._currentRecord.getDato((int)TipoDatoSezione.PAD_DISTANZA_MISURA,outDato);
				// Distance: NO_MISURA clears the text, EQU_COMUNALE shows the expression, and
				// every other measure type is shown as its real number.
				switch(outDato.intero)
				{
					case (int)TipoMisura.NO_MISURA:
					this._padCtrl.comboBoxDistanza.Text = "";
					break;
					case (int)TipoMisura.EQU_COMUNALE:
					this._padCtrl.comboBoxDistanza.Text = outDato.stringa;
					break;
					default:
					GestioneComboBox.changeText(this._padCtrl.comboBoxDistanza , outDato.reale);
					break;
				}
				this._currentRecord.getDato((int)TipoDatoSezione.PAD_PENDENZA,outDato);
				// Slope: degrees select unit 0 and ADIM selects unit 1, each with its number. The
				// presets pick items 0 to 7. Code 2718 selects unit 0 with an expression text, and
				// EQU_PENDENZE selects unit 1 with an expression text. This same slope decoding is
				// repeated for PPAD, P2P, POP, PONP and ET.
				this._padCtrl.comboBoxPendenza.SelectedIndex = -1;
				switch(outDato.intero)
				{
					case (int)TipoMisura.NO_MISURA:
						this._padCtrl.comboBoxPendenza.Text = "";
						break;
					case (int)TipoMisura.GRADI_SESSAGIMALI:
						this._padCtrl.comboBoxPendenzaUnita.SelectedIndex = 0;
						GestioneComboBox.changeText(this._padCtrl.comboBoxPendenza , outDato.reale);
						break;
					case (int)TipoMisura.ADIM:
						this._padCtrl.comboBoxPendenzaUnita.SelectedIndex = 1;
						GestioneComboBox.changeText(this._padCtrl.comboBoxPendenza , outDato.reale);
						break;
					case (int)TipoMisura.PERCENTUALE_0_1:
						this._padCtrl.comboBoxPendenza.SelectedIndex = 0;
						break;
					case (int)TipoMisura.PERCENTUALE_1_16:
						this._padCtrl.comboBoxPendenza.SelectedIndex = 1;
						break;
					case (int)TipoMisura.PERCENTUALE_1_11:
						this._padCtrl.comboBoxPendenza.SelectedIndex = 2;
						break;
					case (int)TipoMisura.PERCENTUALE_6_25:
						this._padCtrl.comboBoxPendenza.SelectedIndex = 3;
						break;
					case (int)TipoMisura.RESIDUO:
						this._padCtrl.comboBoxPendenza.SelectedIndex = 4;
						break;
					case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_15:
						this._padCtrl.comboBoxPendenza.SelectedIndex = 5;
						break;
					case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_25:
						this._padCtrl.comboBoxPendenza.SelectedIndex = 6;
						break;
					case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_30:
						this._padCtrl.comboBoxPendenza.SelectedIndex = 7;
						break;
					case 2718:
						this._padCtrl.comboBoxPendenzaUnita.SelectedIndex = 0;
						this._padCtrl.comboBoxPendenza.Text = outDato.stringa;
						break;
					case (int)TipoMisura.EQU_PENDENZE:
						this._padCtrl.comboBoxPendenzaUnita.SelectedIndex = 1;
						this._padCtrl.comboBoxPendenza.Text = outDato.stringa;
						break;
				}
				this.toolStripComboBoxLeggi.SelectedIndex = 2;
			}
			else if(bitLegge.has(TipoLegge.CD_LEGGE_PPAD))
			{
				// PPAD takes two vertices, then a distance and a slope decoded exactly as for PAD.
				this._currentRecord.getDato((int)TipoDatoSezione.PPAD_VERTICE1,outDato);
				this._ppadCtrl.comboBoxVertice1.Text = outDato.stringa;
				this._currentRecord.getDato((int)TipoDatoSezione.PPAD_VERTICE2,outDato);
				this._ppadCtrl.comboBoxVertice2.Text = outDato.stringa;
				this._currentRecord.getDato((int)TipoDatoSezione.PPAD_DISTANZA_MISURA,outDato);
				switch(outDato.intero)
				{
					case (int)TipoMisura.NO_MISURA:
						this._ppadCtrl.comboBoxDistanza.Text = "";
						break;
					case (int)TipoMisura.EQU_COMUNALE:
						this._ppadCtrl.comboBoxDistanza.Text = outDato.stringa;
						break;
					default:
						GestioneComboBox.changeText(this._ppadCtrl.comboBoxDistanza , outDato.reale);
						break;
				}
				this._currentRecord.getDato((int)TipoDatoSezione.PPAD_PENDENZA,outDato);
				this._ppadCtrl.comboBoxPendenza.SelectedIndex = -1;
				switch(outDato.intero)
				{
					case (int)TipoMisura.NO_MISURA:
						this._ppadCtrl.comboBoxPendenza.Text = "";
						break;
					case (int)TipoMisura.GRADI_SESSAGIMALI:
						this._ppadCtrl.comboBoxPendenzaUnita.SelectedIndex = 0;
						GestioneComboBox.changeText(this._ppadCtrl.comboBoxPendenza , outDato.reale);
						break;
					case (int)TipoMisura.ADIM:
						this._ppadCtrl.comboBoxPendenzaUnita.SelectedIndex = 1;
						GestioneComboBox.changeText(this._ppadCtrl.comboBoxPendenza , outDato.reale);
						break;
					case (int)TipoMisura.PERCENTUALE_0_1:
						this._ppadCtrl.comboBoxPendenza.SelectedIndex = 0;
						break;
					case (int)TipoMisura.PERCENTUALE_1_16:
						this._ppadCtrl.comboBoxPendenza.SelectedIndex = 1;
						break;
					case (int)TipoMisura.PERCENTUALE_1_11:
						this._ppadCtrl.comboBoxPendenza.SelectedIndex = 2;
						break;
					case (int)TipoMisura.PERCENTUALE_6_25:
						this._ppadCtrl.comboBoxPendenza.SelectedIndex = 3;
						break;
					case (int)TipoMisura.RESIDUO:
						this._ppadCtrl.comboBoxPendenza.SelectedIndex = 4;
						break;
					case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_15:
						this._ppadCtrl.comboBoxPendenza.SelectedIndex = 5;
						break;
					case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_25:
						this._ppadCtrl.comboBoxPendenza.SelectedIndex = 6;
						break;
					case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_30:
						this._ppadCtrl.comboBoxPendenza.SelectedIndex = 7;
						break;
					case 2718:
						this._ppadCtrl.comboBoxPendenzaUnita.SelectedIndex = 0;
						this._ppadCtrl.comboBoxPendenza.Text = outDato.stringa;
						break;
					case (int)TipoMisura.EQU_PENDENZE:
						this._ppadCtrl.comboBoxPendenzaUnita.SelectedIndex = 1;
						this._ppadCtrl.comboBoxPendenza.Text = outDato.stringa;
						break;
				}
				this.toolStripComboBoxLeggi.SelectedIndex = 3;
			}
			else if(bitLegge.has(TipoLegge.CD_LEGGE_P2P))
			{
				// P2P has no distance. Each of its two slopes has its own value list and unit
				// list.
				this._currentRecord.getDato((int)TipoDatoSezione.P2P_VERTICE1,outDato);
				this._p2pCtrl.comboBoxVertice1.Text = outDato.stringa;
				this._currentRecord.getDato((int)TipoDatoSezione.P2P_VERTICE2,outDato);
				this._p2pCtrl.comboBoxVertice2.Text = outDato.stringa;
				this._currentRecord.getDato((int)TipoDatoSezione.P2P_PENDENZA1,outDato);
				this._p2pCtrl.comboBoxPendenza1.SelectedIndex = -1;
				switch(outDato.intero)
				{
					case (int)TipoMisura.NO_MISURA:
						this._p2pCtrl.comboBoxPendenza1.Text = "";
						break;
					case (int)TipoMisura.GRADI_SESSAGIMALI:
						this._p2pCtrl.comboBoxPendenzaUnita1.SelectedIndex = 0;
						GestioneComboBox.changeText(this._p2pCtrl.comboBoxPendenza1 , outDato.reale);
						break;
					case (int)TipoMisura.ADIM:
						this._p2pCtrl.comboBoxPendenzaUnita1.SelectedIndex = 1;
						GestioneComboBox.changeText(this._p2pCtrl.comboBoxPendenza1 , outDato.reale);
						break;
					case (int)TipoMisura.PERCENTUALE_0_1:
						this._p2pCtrl.comboBoxPendenza1.SelectedIndex = 0;
						break;
					case (int)TipoMisura.PERCENTUALE_1_16:
						this._p2pCtrl.comboBoxPendenza1.SelectedIndex = 1;
						break;
					case (int)TipoMisura.PERCENTUALE_1_11:
						this._p2pCtrl.comboBoxPendenza1.SelectedIndex = 2;
						break;
					case (int)TipoMisura.PERCENTUALE_6_25:
						this._p2pCtrl.comboBoxPendenza1.SelectedIndex = 3;
						break;
					case (int)TipoMisura.RESIDUO:
						this._p2pCtrl.comboBoxPendenza1.SelectedIndex = 4;
						break;
					case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_15:
						this._p2pCtrl.comboBoxPendenza1.SelectedIndex = 5;
						break;
					case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_25:
						this._p2pCtrl.comboBoxPendenza1.SelectedIndex = 6;
						break;
					case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_30:
						this._p2pCtrl.comboBoxPendenza1.SelectedIndex = 7;
						break;
					case 2718:
						this._p2pCtrl.comboBoxPendenzaUnita1.SelectedIndex = 0;
						this._p2pCtrl.comboBoxPendenza1.Text = outDato.stringa;
						break;
					case (int)TipoMisura.EQU_PENDENZE:
						this._p2pCtrl.comboBoxPendenzaUnita1.SelectedIndex = 1;
						this._p2pCtrl.comboBoxPendenza1.Text = outDato.stringa;
						break;
				}
				this._currentRecord.getDato((int)TipoDatoSezione.P2P_PENDENZA2,outDato);
				this._p2pCtrl.comboBoxPendenza2.SelectedIndex = -1;
				switch(outDato.intero)
				{
					case (int)TipoMisura.NO_MISURA:
						this._p2pCtrl.comboBoxPendenza2.Text = "";
						break;
					case (int)TipoMisura.GRADI_SESSAGIMALI:
						this._p2pCtrl.comboBoxPendenzaUnita2.SelectedIndex = 0;
						GestioneComboBox.changeText(this._p2pCtrl.comboBoxPendenza2 , outDato.reale);
						break;
					case (int)TipoMisura.ADIM:
						this._p2pCtrl.comboBoxPendenzaUnita2.SelectedIndex = 1;
						GestioneComboBox.changeText(this._p2pCtrl.comboBoxPendenza2 , outDato.reale);
						break;
					case (int)TipoMisura.PERCENTUALE_0_1:
						this._p2pCtrl.comboBoxPendenza2.SelectedIndex = 0;
						break;
					case (int)TipoMisura.PERCENTUALE_1_16:
						this._p2pCtrl.comboBoxPendenza2.SelectedIndex = 1;
						break;
					case (int)TipoMisura.PERCENTUALE_1_11:
						this._p2pCtrl.comboBoxPendenza2.SelectedIndex = 2;
						break;
					case (int)TipoMisura.PERCENTUALE_6_25:
						this._p2pCtrl.comboBoxPendenza2.SelectedIndex = 3;
						break;
					case (int)TipoMisura.RESIDUO:
						this._p2pCtrl.comboBoxPendenza2.SelectedIndex = 4;
						break;
					case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_15:
						this._p2pCtrl.comboBoxPendenza2.SelectedIndex = 5;
						break;
					case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_25:
						this._p2pCtrl.comboBoxPendenza2.SelectedIndex = 6;
						break;
					case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_30:
						this._p2pCtrl.comboBoxPendenza2.SelectedIndex = 7;
						break;
					case 2718:
						this._p2pCtrl.comboBoxPendenzaUnita2.SelectedIndex = 0;
						this._p2pCtrl.comboBoxPendenza2.Text = outDato.stringa;
						break;
					case (int)TipoMisura.EQU_PENDENZE:
						this._p2pCtrl.comboBoxPendenzaUnita2.SelectedIndex = 1;
						this._p2pCtrl.comboBoxPendenza2.Text = outDato.stringa;
						break;
				}
				this.toolStripComboBoxLeggi.SelectedIndex = 4;
			}
			else if(bitLegge.has(TipoLegge.CD_LEGGE_POP))
			{
				// POP uses two vertices for the distance and a third vertex together with the
				// slope.
				this._currentRecord.getDato((int)TipoDatoSezione.POP_VERTICE1,outDato);
				this._popCtrl.comboBoxVertice1.Text = outDato.stringa;
				this._currentRecord.getDato((int)TipoDatoSezione.POP_VERTICE2,outDato);
				this._popCtrl.comboBoxVertice2.Text = outDato.stringa;
				this._currentRecord.getDato((int)TipoDatoSezione.POP_DISTANZA_MISURA,outDato);
				switch(outDato.intero)
				{
					case (int)TipoMisura.NO_MISURA:
						this._popCtrl.comboBoxDistanza.Text  = "";
						break;
					case (int)TipoMisura.EQU_COMUNALE:
						this._popCtrl.comboBoxDistanza.Text = outDato.stringa;
						break;
					default:
						GestioneComboBox.changeText(this._popCtrl.comboBoxDistanza , outDato.reale);
						break;
				}
				this._currentRecord.getDato((int)TipoDatoSezione.POP_VERTICE3,outDato);
				this._popCtrl.comboBoxVertice3.Text = outDato.stringa;
				this._currentRecord.getDato((int)TipoDatoSezione.POP_PENDENZA,outDato);
				this._popCtrl.comboBoxPendenza.SelectedIndex = -1;
				switch(outDato.intero)
				{
					case (int)TipoMisura.NO_MISURA:
						this._popCtrl.comboBoxPendenza.Text = "";
						break;
					case (int)TipoMisura.GRADI_SESSAGIMALI:
						this._popCtrl.comboBoxPendenzaUnita.SelectedIndex = 0;
						GestioneComboBox.changeText(this._popCtrl.comboBoxPendenza , outDato.reale);
						break;
					case (int)TipoMisura.ADIM:
						this._popCtrl.comboBoxPendenzaUnita.SelectedIndex = 1;
						GestioneComboBox.changeText(this._popCtrl.comboBoxPendenza , outDato.reale);
						break;
					case (int)TipoMisura.PERCENTUALE_0_1:
						this._popCtrl.comboBoxPendenza.SelectedIndex = 0;
						break;
					case (int)TipoMisura.PERCENTUALE_1_16:
						this._popCtrl.comboBoxPendenza.SelectedIndex = 1;
						break;
					case (int)TipoMisura.PERCENTUALE_1_11:
						this._popCtrl.comboBoxPendenza.SelectedIndex = 2;
						break;
					case (int)TipoMisura.PERCENTUALE_6_25:
						this._popCtrl.comboBoxPendenza.SelectedIndex = 3;
						break;
					case (int)TipoMisura.RESIDUO:
						this._popCtrl.comboBoxPendenza.SelectedIndex = 4;
						break;
					case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_15:
						this._popCtrl.comboBoxPendenza.SelectedIndex = 5;
						break;
					case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_25:
						this._popCtrl.comboBoxPendenza.SelectedIndex = 6;
						break;
					case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_30:
						this._popCtrl.comboBoxPendenza.SelectedIndex = 7;
						break;
					case 2718:
						this._popCtrl.comboBoxPendenzaUnita.SelectedIndex = 0;
						this._popCtrl.comboBoxPendenza.Text = outDato.stringa;
						break;
					case (int)TipoMisura.EQU_PENDENZE:
						this._popCtrl.comboBoxPendenzaUnita.SelectedIndex = 1;
						this._popCtrl.comboBoxPendenza.Text = outDato.stringa;
						break;
				}
				this.toolStripComboBoxLeggi.SelectedIndex = 5;
			}
			else if(bitLegge.has(TipoLegge.CD_LEGGE_PONP))
			{
				// The PONP vertices are stored as a single ';'-separated string. num counts only
				// the non-empty names, which fill the grid rows from the top.
				int i = 0, num = 0, numVertici = 0;
				this._currentRecord.getDato((int)TipoDatoSezione.PONP_VERTICI,outDato);
				String[] parole = outDato.stringa.Split(';');
				numVertici = 0;
				// Only the first element decides whether the list counts as empty. "" and ";A"
				// both give zero vertices, while "A;;B" gives three elements.
				if(parole[0].Length > 0 )
					numVertici = parole.GetLength(0);

				// One extra row beyond the elements. For "A;;B" the grid gets 4 rows; the empty
				// element is skipped, so rows 0 and 1 receive A and B.
				this._ponpCtrl.dataGridViewPunti.RowCount =  numVertici + 1;

				for(i=0; i< numVertici; i++)
				{
					if(parole[i].Length > 0)
					{
						//Seleziona di default la prima voce
						if(!this._ponpCtrl.ColumnPunti.Items.Contains(parole[i]))
						{
							// A name missing from the column's choices is shown as the first
							// choice. This relies on caricaComboVertici having put at least one
							// vertex into ColumnPunti.
							this._ponpCtrl.dataGridViewPunti[0,num].Value = this._ponpCtrl.ColumnPunti.Items[0].ToString();
						}
						else
						{
							this._ponpCtrl.dataGridViewPunti[0,num].Value = parole[i];
						}

						num++;
					}
				}

				this._currentRecord.getDato((int)TipoDatoSezione.PONP_DISTANZA_MISURA,outDato);
				switch(outDato.intero)
				{
					case (int)TipoMisura.NO_MISURA:
						this._ponpCtrl.comboBoxDistanza.Text  = "";
						break;
					case (int)TipoMisura.EQU_COMUNALE:
						this._ponpCtrl.comboBoxDistanza.Text = outDato.stringa;
						break;
					default:
						GestioneComboBox.changeText(this._ponpCtrl.comboBoxDistanza , outDato.reale);
						break;
				}
				this._currentRecord.getDato((int)TipoDatoSezione.PONP_VERTICE3,outDato);
				this._ponpCtrl.comboBoxVertice3.Text = outDato.stringa;
				this._currentRecord.getDato((int)TipoDatoSezione.PONP_PENDENZA,outDato);
				this._ponpCtrl.comboBoxPendenza.SelectedIndex = -1;
				switch(outDato.intero)
				{
					case (int)TipoMisura.NO_MISURA:
						this._ponpCtrl.comboBoxPendenza.Text = "";
						break;
					case (int)TipoMisura.GRADI_SESSAGIMALI:
						this._ponpCtrl.comboBoxPendenzaUnita.SelectedIndex = 0;
						GestioneComboBox.changeText(this._ponpCtrl.comboBoxPendenza , outDato.reale);
						break;
					case (int)TipoMisura.ADIM:
						this._ponpCtrl.comboBoxPendenzaUnita.SelectedIndex = 1;
						GestioneComboBox.changeText(this._ponpCtrl.comboBoxPendenza , outDato.reale);
						break;
					case (int)TipoMisura.PERCENTUALE_0_1:
						this._ponpCtrl.comboBoxPendenza.SelectedIndex = 0;
						break;
					case (int)TipoMisura.PERCENTUALE_1_16:
						this._ponpCtrl.comboBoxPendenza.SelectedIndex = 1;
						break;
					case (int)TipoMisura.PERCENTUALE_1_11:
						this._ponpCtrl.comboBoxPendenza.SelectedIndex = 2;
						break;
					case (int)TipoMisura.PERCENTUALE_6_25:
						this._ponpCtrl.comboBoxPendenza.SelectedIndex = 3;
						break;
					case (int)TipoMisura.RESIDUO:
						this._ponpCtrl.comboBoxPendenza.SelectedIndex = 4;
						break;
					case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_15:
						this._ponpCtrl.comboBoxPendenza.SelectedIndex = 5;
						break;
					case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_25:
						this._ponpCtrl.comboBoxPendenza.SelectedIndex = 6;
						break;
					case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_30:
						this._ponpCtrl.comboBoxPendenza.SelectedIndex = 7;
						break;
					case 2718:
						this._ponpCtrl.comboBoxPendenzaUnita.SelectedIndex = 0;
						this._ponpCtrl.comboBoxPendenza.Text = outDato.stringa;
						break;
					case (int)TipoMisura.EQU_PENDENZE:
						this._ponpCtrl.comboBoxPendenzaUnita.SelectedIndex = 1;
						this._ponpCtrl.comboBoxPendenza.Text = outDato.stringa;
						break;
				}
				this.toolStripComboBoxLeggi.SelectedIndex = 7;
			}
			else if(bitLegge.has(TipoLegge.CD_LEGGE_ET))
			{
				this._currentRecord.getDato((int)TipoDatoSezione.ET_VERTICE,outDato);
				this._etCtrl.comboBoxVertice.Text = outDato.stringa;
				// ET has one vertex and two slopes, each with its own value and unit lists.
				this._currentRecord.getDato((int)TipoDatoSezione.ET_PENDENZA1,outDato);
				this._etCtrl.comboBoxPendenza.SelectedIndex = -1;
				switch(outDato.intero)
				{
					case (int)TipoMisura.NO_MISURA:
						this._etCtrl.comboBoxPendenza.Text = "";
						break;
					case (int)TipoMisura.GRADI_SESSAGIMALI:
						this._etCtrl.comboBoxPendenzaUnita.SelectedIndex = 0;
						GestioneComboBox.changeText(this._etCtrl.comboBoxPendenza , outDato.reale);
						break;
					case (int)TipoMisura.ADIM:
						this._etCtrl.comboBoxPendenzaUnita.SelectedIndex = 1;
						GestioneComboBox.changeText(this._etCtrl.comboBoxPendenza , outDato.reale);
						break;
					case (int)TipoMisura.PERCENTUALE_0_1:
						this._etCtrl.comboBoxPendenza.SelectedIndex = 0;
						break;
					case (int)TipoMisura.PERCENTUALE_1_16:
						this._etCtrl.comboBoxPendenza.SelectedIndex = 1;
						break;
					case (int)TipoMisura.PERCENTUALE_1_11:
						this._etCtrl.comboBoxPendenza.SelectedIndex = 2;
						break;
					case (int)TipoMisura.PERCENTUALE_6_25:
						this._etCtrl.comboBoxPendenza.SelectedIndex = 3;
						break;
					case (int)TipoMisura.RESIDUO:
						this._etCtrl.comboBoxPendenza.SelectedIndex = 4;
						break;
					case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_15:
						this._etCtrl.comboBoxPendenza.SelectedIndex = 5;
						break;
					case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_25:
						this._etCtrl.comboBoxPendenza.SelectedIndex = 6;
						break;
					case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_30:
						this._etCtrl.comboBoxPendenza.SelectedIndex = 7;
						break;
					case 2718:
						this._etCtrl.comboBoxPendenzaUnita.SelectedIndex = 0;
						this._etCtrl.comboBoxPendenza.Text = outDato.stringa;
						break;
					case (int)TipoMisura.EQU_PENDENZE:
						this._etCtrl.comboBoxPendenzaUnita.SelectedIndex = 1;
						this._etCtrl.comboBoxPendenza.Text = outDato.stringa;
						break;
				}
				this._currentRecord.getDato((int)TipoDatoSezione.ET_PENDENZA2,outDato);
				this._etCtrl.comboBoxPendenza2.SelectedIndex = -1;
				switch(outDato.intero)
				{
					case (int)TipoMisura.NO_MISURA:
						this._etCtrl.comboBoxPendenza2.Text = "";
						break;
					case (int)TipoMisura.GRADI_SESSAGIMALI:
						this._etCtrl.comboBoxPendenzaUnita2.SelectedIndex = 0;
						GestioneComboBox.changeText(this._etCtrl.comboBoxPendenza2 , outDato.reale);
						break;
					case (int)TipoMisura.ADIM:
						this._etCtrl.comboBoxPendenzaUnita2.SelectedIndex = 1;
						GestioneComboBox.changeText(this._etCtrl.comboBoxPendenza2 , outDato.reale);
						break;
					case (int)TipoMisura.PERCENTUALE_0_1:
						this._etCtrl.comboBoxPendenza2.SelectedIndex = 0;
						break;
					case (int)TipoMisura.PERCENTUALE_1_16:
						this._etCtrl.comboBoxPendenza2.SelectedIndex = 1;
						break;
					case (int)TipoMisura.PERCENTUALE_1_11:
						this._etCtrl.comboBoxPendenza2.SelectedIndex = 2;
						break;
					case (int)TipoMisura.PERCENTUALE_6_25:
						this._etCtrl.comboBoxPendenza2.SelectedIndex = 3;
						break;
					case (int)TipoMisura.RESIDUO:
						this._etCtrl.comboBoxPendenza2.SelectedIndex = 4;
						break;
					case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_15:
						this._etCtrl.comboBoxPendenza2.SelectedIndex = 5;
						break;
					case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_25:
						this._etCtrl.comboBoxPendenza2.SelectedIndex = 6;
						break;
					case (int)TipoMisura.RESIDUO_MAGGIORAZIONE_30:
						this._etCtrl.comboBoxPendenza2.SelectedIndex = 7;
						break;
					case 2718:
						this._etCtrl.comboBoxPendenzaUnita2.SelectedIndex = 0;
						this._etCtrl.comboBoxPendenza2.Text = outDato.stringa;
						break;
					case (int)TipoMisura.EQU_PENDENZE:
						this._etCtrl.comboBoxPendenzaUnita2.SelectedIndex = 1;
						this._etCtrl.comboBoxPendenza2.Text = outDato.stringa;
						break;
				}
				this.toolStripComboBoxLeggi.SelectedIndex = 6;
			}
			else
			{
				// With no recognised flag, the editor falls back to XY with both halves set to
				// none. _isSetting is still true, so this fallback is not written into the record.
				this.toolStripComboBoxLeggi.SelectedIndex = 0; //XY di default
				this._xyCtrl.comboBoxX.SelectedIndex = 0; //None
				this._xyCtrl.comboBoxY.SelectedIndex = 0;//None
			}
			// The highlight is drawn after the fill. The flag is cleared last, so every combo
			// change made during the fill was ignored.
			evidenziaVerticeCorrente();
			_isSetting = false;
		}

		/// <summary>
		/// Binds a vertex group to its grid with layout code 7001 and returns the grid's result.
		/// The vertex pickers are then rebuilt in every case, because the new block adds its own
		/// vertex names.
		/// </summary>
		bool caricaGridSezione(IDatiTable elTable , CDGridControl grid)
		{		



			bool retVal = grid.setDatiTable(elTable, 7001);
			
			caricaComboVertici();

			return retVal;
		}

		/// <summary>
		/// Reacts to a change in a block's vertex group by the type of the datum that changed. X
		/// changes are ignored and a vertex rename rebuilds the vertex pickers. A law change
		/// refills the editors, refreshes the grid row, rebinds the parameter tabs and recomputes
		/// the section. All other datum types do nothing. The law case works on _currentRecord and
		/// _currentGridBlocco, not on the record carried by the event.
		/// </summary>
		private void tabSezione_OnRecordChanged(object sender, DatiTableEventArgs args)
		{
			if (args.Dato == null)
				return;
			switch (args.Dato.tipo)
			{
				case (int)TipoDatoSezione.SEZIONE_X:
				{

					return;
					}					
				case (int)TipoDatoSezione.SEZIONE_VERTICE:
				{
					caricaComboVertici();

					
					return;
					}

				case (int)TipoDatoSezione.SEZIONE_LEGGI:
				{
					setLeggeCtrl();
					_currentGridBlocco.updateCurrentRecord();
					caricaTabParametri();
					calcolaSezione();

					return;
					}
			}

		}

		/// <summary>
		/// Collects the non-blank vertex names from the central, left and right groups, skipping
		/// any group that is still null, and sorts them with the default comparer. Duplicates are
		/// kept: central {B, A} plus left {A} gives [A, A, B].
		/// </summary>
		private System.Collections.ArrayList  getListaVertici()
		{
			ArrayList listaVertici = new ArrayList();
			DatoMgd vDato= new DatoMgd();
			if(_elCentraleTable != null)
			{
				foreach(IDatiRecord r in this._elCentraleTable)
				{
					r.getDato((int)TipoDatoSezione.SEZIONE_VERTICE ,vDato);
					if(vDato.stringa.Trim() != "")
					{
						listaVertici.Add(vDato.stringa);
					}
				}

			}
			if(_elMarginaleSxTable != null)
			{
				foreach(IDatiRecord r in this._elMarginaleSxTable)
				{
					r.getDato((int)TipoDatoSezione.SEZIONE_VERTICE ,vDato);
					if(vDato.stringa.Trim() != "")
					{
						listaVertici.Add(vDato.stringa);
					}
				}

			}
			if(_elMarginaleDxTable != null)
			{
				foreach(IDatiRecord r in this._elMarginaleDxTable)
				{
					r.getDato((int)TipoDatoSezione.SEZIONE_VERTICE ,vDato);
					if(vDato.stringa.Trim() != "")
					{
						listaVertici.Add(vDato.stringa);
					}
				}

			}
			listaVertici.Sort();
			return listaVertici;
		}

		/// <summary>
		/// Shared handler for all eight editors. It forwards the law string the editor built.
		/// </summary>
		private void leggeChanged(object sender, LeggeControlEventArgs e)
		{
			tabControlSezione_aggiornaLegge(e.Legge);
		}

		/// <summary>
		/// Stores the law string in the current record as its SEZIONE_LEGGI datum. It does nothing
		/// without a record or while setLeggeCtrl is filling the editors. When the group reports
		/// this datum as changed, tabSezione_OnRecordChanged recomputes the section.
		/// </summary>
		private void tabControlSezione_aggiornaLegge( string legge)
		{
			if(_currentRecord == null )
				return;
			if(_isSetting)
				return;

			DatoMgd leggeDato = new DatoMgd();
			leggeDato.tipo = (int)TipoDatoSezione.SEZIONE_LEGGI;
			leggeDato.stringa = legge;
			_currentRecord.setDato(leggeDato);

			return;

		}

		/// <summary>
		/// Recomputes the section. The drawing, the vertex grids (read again from their records,
		/// for the computed X and Y; a grid whose cell is being edited reloads itself after the
		/// edit) and the message box are refreshed only when the computation returns 1; otherwise
		/// the previous messages stay.
		/// </summary>
		private void calcolaSezione()
		{
			if(_sezioneTipo.CalcolaInAmbienteVirtuale() == 1)
			{
				_sezioneTipo.GrDrawInAmbienteVirtuale(_currentRecord);
				foreach(CDGridControl griglia in new[] { _elCentraleCtrl, _elMarginaleSxCtrl, _elMarginaleDxCtrl })
					if(!griglia.DataGridView1.IsCurrentCellInEditMode)
						griglia.aggiornaRighe();
				textBoxMessaggi.Clear();
				// Error messages are appended as they are, with no separator added between them.
				foreach(string messaggio in _sezioneTipo.getMessaggiErrore())
				{
					textBoxMessaggi.AppendText(messaggio);
				}
			}
		}

		/// <summary>
		/// Gives every vertex picker of every editor, and the PONP grid column, the same sorted
		/// list from getListaVertici. Each list is cleared before it is refilled, so vertices of a
		/// replaced block do not remain.
		/// </summary>
		private void caricaComboVertici()
		{ 
			object[] variabili;
			ArrayList lista;

			lista = getListaVertici();
			variabili = lista.ToArray();
			
			this._xyCtrl._xrControl.comboBoxVertice.Items.Clear();
			this._xyCtrl._xrControl.comboBoxVertice.Items.AddRange(variabili);

			this._xyCtrl._yrControl.comboBoxVertice.Items.Clear();
			this._xyCtrl._yrControl.comboBoxVertice.Items.AddRange(variabili);

			this._padCtrl.comboBoxVertice.Items.Clear();
			this._padCtrl.comboBoxVertice.Items.AddRange(variabili);

			this._ppadCtrl.comboBoxVertice1.Items.Clear();
			this._ppadCtrl.comboBoxVertice1.Items.AddRange(variabili);

			this._ppadCtrl.comboBoxVertice2.Items.Clear();
			this._ppadCtrl.comboBoxVertice2.Items.AddRange(variabili);
			
			this._p2pCtrl.comboBoxVertice1.Items.Clear();
			this._p2pCtrl.comboBoxVertice1.Items.AddRange(variabili);

			this._p2pCtrl.comboBoxVertice2.Items.Clear();
			this._p2pCtrl.comboBoxVertice2.Items.AddRange(variabili);

			this._popCtrl.comboBoxVertice1.Items.Clear();
			this._popCtrl.comboBoxVertice1.Items.AddRange(variabili);

			this._popCtrl.comboBoxVertice2.Items.Clear();
			this._popCtrl.comboBoxVertice2.Items.AddRange(variabili);

			this._popCtrl.comboBoxVertice3.Items.Clear();
			this._popCtrl.comboBoxVertice3.Items.AddRange(variabili);

			this._etCtrl.comboBoxVertice.Items.Clear();
			this._etCtrl.comboBoxVertice.Items.AddRange(variabili);

			this._ponpCtrl.comboBoxVertice0.Items.Clear();
			this._ponpCtrl.comboBoxVertice0.Items.AddRange(variabili);

			this._ponpCtrl.comboBoxVertice1.Items.Clear();
			this._ponpCtrl.comboBoxVertice1.Items.AddRange(variabili);

			this._ponpCtrl.comboBoxVertice2.Items.Clear();
			this._ponpCtrl.comboBoxVertice2.Items.AddRange(variabili);

			this._ponpCtrl.comboBoxVertice3.Items.Clear();
			this._ponpCtrl.comboBoxVertice3.Items.AddRange(variabili);

			this._ponpCtrl.ColumnPunti.Items.Clear();
			this._ponpCtrl.ColumnPunti.Items.AddRange(variabili);
		}

		/// <summary>
		/// Shows the editor at the chosen index, in the same order as the combo items, and writes
		/// that editor's current law string into the record. A change made by the user therefore
		/// switches the record's law type at once. During setLeggeCtrl the write is skipped.
		/// </summary>
		private void toolStripComboBoxLeggi_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			panelDisegnoLegge.Controls.Clear();
			switch(toolStripComboBoxLeggi.SelectedIndex)
			{
				case 0:
					panelDisegnoLegge.Controls.Add(_xyCtrl);
					_xyCtrl.Refresh();
					tabControlSezione_aggiornaLegge(_xyCtrl.getStringa());
					break;
				case 1:
					panelDisegnoLegge.Controls.Add(_vCtrl);
					tabControlSezione_aggiornaLegge(_vCtrl.getStringa());
					break;
				case 2:
					panelDisegnoLegge.Controls.Add(_padCtrl);
					tabControlSezione_aggiornaLegge(_padCtrl.getStringa());
					break;
				case 3:
					panelDisegnoLegge.Controls.Add(_ppadCtrl);
					tabControlSezione_aggiornaLegge(_ppadCtrl.getStringa());
					break;
				case 4:
					panelDisegnoLegge.Controls.Add(_p2pCtrl);
					tabControlSezione_aggiornaLegge(_p2pCtrl.getStringa());
					break;
				case 5:
					panelDisegnoLegge.Controls.Add(_popCtrl);
					tabControlSezione_aggiornaLegge(_popCtrl.getStringa());
					break;
				case 6:
					panelDisegnoLegge.Controls.Add(_etCtrl);
					tabControlSezione_aggiornaLegge(_etCtrl.getStringa());
					break;
				case 7:
					panelDisegnoLegge.Controls.Add(_ponpCtrl);
					tabControlSezione_aggiornaLegge(_ponpCtrl.getStringa());
					break;

			}
		}

		private void toolStripButtonSeleziona_Click(object sender, System.EventArgs e)
		{
			// Forces "." as the decimal separator on this thread before the pick. The culture is
			// cloned because the current culture object can be read-only. For example, a culture
			// using "," gets "." instead, and the change stays in place for the thread after the
			// click.
			if (System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator != ".")
			{
				CultureInfo culture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
				culture.NumberFormat.NumberDecimalSeparator = ".";
				Thread.CurrentThread.CurrentCulture = culture;
			}
			_selectButtonPressed = true;
			toolStripButtonSeleziona.Checked = true;
			caricaBloccoSezione();

		}

		/// <summary>
		/// Lets the user pick a block in the drawing and attaches it to the section as the block of
		/// the active tab. The parent form is hidden and focus moves to the main window; SelEntity
		/// then waits for the pick, after which the form and flags are restored. A cancelled or
		/// invalid pick leaves every block unchanged.
		/// </summary>
		public void caricaBloccoSezione()
		{
			if (_isWaitingForSelection)
			{
				return;
			}
			
			this._isWaitingForSelection = true;
			IEntityUtilsMgd utilsObj = CADFactory.GetEntityUtils();
			String prompt = _diz.TrMsg("Selezionare il blocco elemento sezione:");
			Cursor.Current = Cursors.WaitCursor;
			System.Windows.Forms.Cursor.Show();
			// Toolbar mouse capture is released for the pick and taken back once the pick is done.
			toolStripLeggi.Capture = false;
		

			SezioniParametricheClass.EnableMainWindow(true);
			SezioniParametricheClass.SetActiveMainWindow();
			MyParentForm.Visible = false;
			
			SezioniParametricheClass.SetFocusMainWindow();  
			IEntityIDMgd entityID = null;
			Point3DMgd p = null;
			utilsObj.SelEntity(prompt,out entityID, out p);
			
			MyParentForm.Visible = true;
			toolStripLeggi.Capture = true;
			this._isWaitingForSelection = false;

			toolStripButtonSeleziona.Checked = false;
			this._selectButtonPressed = false;
			// The flags and the button state are already reset above, so returning early here
			// leaves the control ready for another pick.
			if(entityID == null || entityID.IsValid() == false)
			{
				return;
			}

		
			switch (tabControlSezione.SelectedTab.Name)
			{
				case "elCent":
					// setBlocco replaces the central block of the section. A null result leaves
					// the old group and grid binding in place.
					_elCentrale = _sezioneTipo.setBlocco(ISezioneTipo.TipoBlocco.BLOCCO_EL_CENTRALE, entityID);
					if (_elCentrale != null)
					{
						_elCentraleTable = _elCentrale.getICVertexGroup();
						// The group's changes are routed to tabSezione_OnRecordChanged; each
						// successful pick subscribes on the group it returns.
						_elCentraleTable.RecordChanged += new DatiTableEventHandler(tabSezione_OnRecordChanged);
						_elCentraleCtrl = tabControlSezione.TabPages["elCent"].Controls[0] as CDGridControl;
						caricaGridSezione(_elCentraleTable, _elCentraleCtrl);
					}
					break;
				case "elMargSx":
					_elMarginaleSx = _sezioneTipo.setBlocco(ISezioneTipo.TipoBlocco.BLOCCO_EL_MARGINALE_SX, entityID);
					if (_elMarginaleSx != null)
					{
						_elMarginaleSxTable = _elMarginaleSx.getICVertexGroup();
						_elMarginaleSxTable.RecordChanged += new DatiTableEventHandler(tabSezione_OnRecordChanged);
						_elMarginaleSxCtrl = tabControlSezione.TabPages["elMargSx"].Controls[0] as CDGridControl;
						caricaGridSezione(_elMarginaleSxTable, _elMarginaleSxCtrl);
					}
					break;
				case "elMargDx":
					_elMarginaleDx = _sezioneTipo.setBlocco(ISezioneTipo.TipoBlocco.BLOCCO_EL_MARGINALE_DX, entityID);
					if (_elMarginaleDx != null)
					{
						_elMarginaleDxTable = _elMarginaleDx.getICVertexGroup();
						_elMarginaleDxTable.RecordChanged += new DatiTableEventHandler(tabSezione_OnRecordChanged);
						_elMarginaleDxCtrl = tabControlSezione.TabPages["elMargDx"].Controls[0] as CDGridControl;
						caricaGridSezione(_elMarginaleDxTable, _elMarginaleDxCtrl);
					}
					break;
			}
			// Runs after loading so the current block, group and row point at the block just
			// picked. The parameter tabs are then rebound and the section recomputed.
			changeCurrentTabSezione();

			caricaTabParametri();
			calcolaSezione();

		}

		/// <summary>
		/// Updates each loaded block's definition in the drawing, in the order central, left,
		/// right. retVal keeps only the result of the last block updated. With no block loaded it
		/// stays 0, and the error message is shown.
		/// </summary>
		private void toolStripButtonDisegna_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			int retVal = 0;
			if (_elCentrale != null)
				retVal = _elCentrale.UpdateDefinizioneBloccoInDrawing();
			if (_elMarginaleSx != null)
				retVal = _elMarginaleSx.UpdateDefinizioneBloccoInDrawing();
			if (_elMarginaleDx != null)
				retVal = _elMarginaleDx.UpdateDefinizioneBloccoInDrawing();
			textBoxMessaggi.Clear();
			if(retVal  == 0)
			{
				textBoxMessaggi.AppendText(_diz.TrMsg("Errore nell'aggiornamento dei blocchi selezionati."));
			}
			else
			{
				textBoxMessaggi.AppendText(_diz.TrMsg("I blocchi selezionati sono stati aggiornati correttamente."));
			}
		}

		/// <summary>
		/// Saves the active tab's block as a DWG file, suggesting the block name as the file name.
		/// The save runs only after the dialog returns OK and the block definition update returns
		/// 1.
		/// </summary>
		private void toolStripButtonSalva_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			if (_currentBlocco == null)
				return;
			DatoMgd dato = new DatoMgd();
			_currentBlocco.getDato((int)TipoDatoSezione.SEZIONE_NOME, dato);
			System.Windows.Forms.SaveFileDialog  saveDwgDialog= new SaveFileDialog();
			saveDwgDialog.FileName = dato.stringa;
			// The filter lists only files whose names begin with CD-T; saveDwgDialog_FileOk
			// enforces that prefix on the name typed by the user.
			saveDwgDialog.Filter = "DWG files (*.dwg)|CD-T*.dwg";
			saveDwgDialog.RestoreDirectory = true;
			// The program path is joined without a separator, so it must already end with one; the
			// same holds for the help file and the custom-variables file.
			saveDwgDialog.InitialDirectory = CADFactory.GetGeneralUtils().GetCDPath() + "Section_templates";
			saveDwgDialog.FileOk += new System.ComponentModel.CancelEventHandler(saveDwgDialog_FileOk);
			saveDwgDialog.ValidateNames = true;   
			if(saveDwgDialog.ShowDialog() == DialogResult.OK)
			{
				if (_currentBlocco.UpdateDefinizioneBloccoInDrawing() == 1)
				{
					_currentBlocco.SaveDwg(saveDwgDialog.FileName);
				}
			}

		}

		/// <summary>
		/// Keeps the dialog open with a warning when the chosen file name does not start with
		/// "CD-T". The check is case-sensitive, so "cd-t1.dwg" is rejected and "CD-T1.dwg" is
		/// accepted.
		/// </summary>
		private void saveDwgDialog_FileOk(object sender, CancelEventArgs e)
		{
			SaveFileDialog sfd = sender as SaveFileDialog;
			String f = System.IO.Path.GetFileName(sfd.FileName);
			if (!f.StartsWith("CD-T"))
			{
				MessageBox.Show(_diz.TrMsg("Il nome del blocco deve iniziare con CD-T"), _diz.TrMsg("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				e.Cancel = true;
			}
		}
		/// <summary>
		/// Fetches the virtual environment and passes it a copy of the custom variable list. It
		/// then binds the three dictionary views, where index 2 is the parameters tab, 1 the left
		/// terrain tab and 3 the right terrain tab. Any datum change in the environment recomputes
		/// the section. It always returns 1.
		/// </summary>
		private int caricaTabParametri()
		{
			this._ambienteSezioneTipo = this._sezioneTipo.getAmbienteVirtuale();

			_ambienteSezioneTipo.setVariabiliCustom(new ArrayList(getVariabiliCustom()));
			this._ambienteParametriCtrl.setDictionaryData(this._ambienteSezioneTipo,2);
			this._ambienteTerrSxCtrl.setDictionaryData(this._ambienteSezioneTipo,1);
			this._ambienteTerrDxCtrl.setDictionaryData(this._ambienteSezioneTipo,3);
			_ambienteSezioneTipo.DatoChanged += new DatoEventHandler(_ambienteSezioneTipo_DatoChanged);
			return 1;
		}

		void _ambienteSezioneTipo_DatoChanged(object sender, DatoEventArgs e)
		{
			calcolaSezione();
		}

		/// <summary>
		/// Records which dictionary view belongs to the selected parameter tab, matched by the
		/// designer page name.
		/// </summary>
		private void tabControlParametri_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(this.tabControlParametri.SelectedTab.Name)
			{
				case "tabPageParametri":
					this._currentAmbienteCtrl = _ambienteParametriCtrl;
					break;
				case "tabPageTerrSx":
					this._currentAmbienteCtrl = _ambienteTerrSxCtrl;
					break;
				case "tabPageTerrDx":
					this._currentAmbienteCtrl = _ambienteTerrDxCtrl;
					break;
			}
		}

		/// <summary>
		/// Releases the native section and sets it to null, then unloads the dictionary. Nothing
		/// else in this control may use either one afterwards.
		/// </summary>
		public void liberaUnmanagedPtr()
		{
			if (_sezioneTipo != null)
			{
				_sezioneTipo.liberaPtr();
				_sezioneTipo = null;
			}
			_diz.scarica();
		}

		/// <summary>
		/// Moves focus to this control whenever the pointer enters the toolbar.
		/// </summary>
		private void toolStripLeggi_MouseEnter(object sender, System.EventArgs e)
		{
			this.Focus();
			
		}

		private void toolStripButtonHelp_Click(object sender, System.EventArgs e)
		{
			// The argument is one quoted string of the form "path|topic page". The help program
			// reads it to open the topic for this command.
			string estensioni = "\"" + CADFactory.GetGeneralUtils().GetCDPath() + "|Comando_Disegno_Materiali_e_Manufatti_gt_Edita_Blocco_Sezione_Tipo_cdsezpedit_.htm\"";
		
			// Any failure to start the help program, such as a missing executable, is swallowed,
			// so the button then simply does nothing.
			try
			{
				System.Diagnostics.Process.Start(CADFactory.GetGeneralUtils().GetCDPath() + "cdhelp.exe",estensioni);
			}
			catch
			{
			}
		}
		/// <summary>
		/// Clears the shared list and, when the XML file exists, reads it into the designer
		/// dataset. It takes column 0 of every row in "Table1". A missing file leaves the list
		/// empty. The method always returns 1, and since the list is static, reloading it affects
		/// every instance.
		/// </summary>
		public int LoadVariabiliCustom()
		{
			_variabiliCustom.Clear();
			string RelativePath = "SectionCustomVariables.xml";
			string xmlPath = CADFactoryMgd.CADFactory.GetGeneralUtils().GetCDPath() + RelativePath;
			if (System.IO.File.Exists(xmlPath))
			{
				dataSetVariabiliCustom.ReadXml(xmlPath);
				foreach (DataRow row in dataSetVariabiliCustom.Tables["Table1"].Rows)
				{
					string variabile = row[0].ToString();
					_variabiliCustom.Add(variabile);
				}
			}
			return 1;
		}
		/// <summary>
		/// Returns the shared list itself, not a copy.
		/// </summary>
		public static List<string> getVariabiliCustom()
		{
			return _variabiliCustom;
		}
		private void toolStripButtonVarCustom_Click(object sender, EventArgs e)
		{
			// The list is read only in the constructor, so when the dialog returns 1 the user is
			// told to restart the command for the changes to take effect.
			if (CD_SE_3.VariabiliCustomDialog(null, false, 0) == 1)
			{
				MessageBox.Show(_diz.TrMsg("Riavviare il comando per rendere effettive le modifiche"), "Civil Design", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

#region Windows Form Designer generated code

		/// <summary>
		/// Disposes the designer component container and then the base control.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.contextMenuStripParametri = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemMin = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStripParametroMin = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripTextBoxMin = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripMenuItemMax = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStripParametroMax = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripTextBoxMax = new System.Windows.Forms.ToolStripTextBox();
			this.panelLeggi = new System.Windows.Forms.Panel();
			this.panelDisegnoLegge = new System.Windows.Forms.Panel();
			this.toolStripLeggi = new Quatania.SezioniParametriche.ToolStripEx();
			this.toolStripButtonSeleziona = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDisegna = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonSalva = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonVarCustom = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripComboBoxLeggi = new System.Windows.Forms.ToolStripComboBox();
			this.tabControlParametri = new System.Windows.Forms.TabControl();
			this.tabPageTerrSx = new System.Windows.Forms.TabPage();
			this.tabPageParametri = new System.Windows.Forms.TabPage();
			this.tabPageTerrDx = new System.Windows.Forms.TabPage();
			this.tabControlSezione = new System.Windows.Forms.TabControl();
			this.elMargSx = new System.Windows.Forms.TabPage();
			this.elCent = new System.Windows.Forms.TabPage();
			this.elMargDx = new System.Windows.Forms.TabPage();
			this.textBoxMessaggi = new System.Windows.Forms.TextBox();
			this.dataSetVariabiliCustom = new System.Data.DataSet();
			this.dataTable1 = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.contextMenuStripParametri.SuspendLayout();
			this.contextMenuStripParametroMin.SuspendLayout();
			this.contextMenuStripParametroMax.SuspendLayout();
			this.panelLeggi.SuspendLayout();
			this.toolStripLeggi.SuspendLayout();
			this.tabControlParametri.SuspendLayout();
			this.tabControlSezione.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataSetVariabiliCustom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStripParametri
			// 
			this.contextMenuStripParametri.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemMin,
            this.toolStripMenuItemMax});
			this.contextMenuStripParametri.Name = "contextMenuStripParametri";
			this.contextMenuStripParametri.ShowImageMargin = false;
			this.contextMenuStripParametri.Size = new System.Drawing.Size(72, 48);
			// 
			// toolStripMenuItemMin
			// 
			this.toolStripMenuItemMin.DropDown = this.contextMenuStripParametroMin;
			this.toolStripMenuItemMin.Name = "toolStripMenuItemMin";
			this.toolStripMenuItemMin.Size = new System.Drawing.Size(71, 22);
			this.toolStripMenuItemMin.Text = "Min";
			// 
			// contextMenuStripParametroMin
			// 
			this.contextMenuStripParametroMin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBoxMin});
			this.contextMenuStripParametroMin.Name = "contextMenuStripMin";
			this.contextMenuStripParametroMin.OwnerItem = this.toolStripMenuItemMin;
			this.contextMenuStripParametroMin.ShowImageMargin = false;
			this.contextMenuStripParametroMin.Size = new System.Drawing.Size(96, 29);
			// 
			// toolStripTextBoxMin
			// 
			this.toolStripTextBoxMin.Name = "toolStripTextBoxMin";
			this.toolStripTextBoxMin.Size = new System.Drawing.Size(60, 23);
			// 
			// toolStripMenuItemMax
			// 
			this.toolStripMenuItemMax.DropDown = this.contextMenuStripParametroMax;
			this.toolStripMenuItemMax.Name = "toolStripMenuItemMax";
			this.toolStripMenuItemMax.Size = new System.Drawing.Size(71, 22);
			this.toolStripMenuItemMax.Text = "Max";
			// 
			// contextMenuStripParametroMax
			// 
			this.contextMenuStripParametroMax.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBoxMax});
			this.contextMenuStripParametroMax.Name = "contextMenuStripParametroMax";
			this.contextMenuStripParametroMax.OwnerItem = this.toolStripMenuItemMax;
			this.contextMenuStripParametroMax.ShowImageMargin = false;
			this.contextMenuStripParametroMax.Size = new System.Drawing.Size(96, 29);
			// 
			// toolStripTextBoxMax
			// 
			this.toolStripTextBoxMax.Name = "toolStripTextBoxMax";
			this.toolStripTextBoxMax.Size = new System.Drawing.Size(60, 23);
			// 
			// panelLeggi
			// 
			this.panelLeggi.BackColor = System.Drawing.SystemColors.Control;
			this.panelLeggi.Controls.Add(this.panelDisegnoLegge);
			this.panelLeggi.Controls.Add(this.toolStripLeggi);
			this.panelLeggi.Location = new System.Drawing.Point(2, 0);
			this.panelLeggi.Name = "panelLeggi";
			this.panelLeggi.Size = new System.Drawing.Size(290, 213);
			this.panelLeggi.TabIndex = 2;
			// 
			// panelDisegnoLegge
			// 
			this.panelDisegnoLegge.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelDisegnoLegge.BackColor = System.Drawing.SystemColors.Control;
			this.panelDisegnoLegge.Location = new System.Drawing.Point(0, 27);
			this.panelDisegnoLegge.Name = "panelDisegnoLegge";
			this.panelDisegnoLegge.Size = new System.Drawing.Size(290, 182);
			this.panelDisegnoLegge.TabIndex = 1;
			// 
			// toolStripLeggi
			// 
			this.toolStripLeggi.ClickThrough = true;
			this.toolStripLeggi.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripLeggi.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSeleziona,
            this.toolStripButtonDisegna,
            this.toolStripButtonSalva,
            this.toolStripButtonVarCustom,
            this.toolStripButtonHelp,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.toolStripComboBoxLeggi});
			this.toolStripLeggi.Location = new System.Drawing.Point(0, 0);
			this.toolStripLeggi.Name = "toolStripLeggi";
			this.toolStripLeggi.Size = new System.Drawing.Size(290, 25);
			this.toolStripLeggi.TabIndex = 0;
			this.toolStripLeggi.Text = "toolStrip1";
			this.toolStripLeggi.MouseEnter += new System.EventHandler(this.toolStripLeggi_MouseEnter);
			// 
			// toolStripButtonSeleziona
			// 
			this.toolStripButtonSeleziona.CheckOnClick = true;
			this.toolStripButtonSeleziona.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonSeleziona.Image = GetImage("Quatania.SezioniParametriche.Images.select.bmp");
			this.toolStripButtonSeleziona.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonSeleziona.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.toolStripButtonSeleziona.Name = "toolStripButtonSeleziona";
			this.toolStripButtonSeleziona.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonSeleziona.Text = "< Sel. Blocco";
			this.toolStripButtonSeleziona.ToolTipText = "Seleziona un blocco sezione";
			this.toolStripButtonSeleziona.Click += new System.EventHandler(this.toolStripButtonSeleziona_Click);
			// 
			// toolStripButtonDisegna
			// 
			this.toolStripButtonDisegna.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonDisegna.Image = GetImage("Quatania.SezioniParametriche.Images.disegna.gif");
			this.toolStripButtonDisegna.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.toolStripButtonDisegna.Name = "toolStripButtonDisegna";
			this.toolStripButtonDisegna.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonDisegna.Text = "toolStripButton1";
			this.toolStripButtonDisegna.ToolTipText = "Aggiorna nel disegno i blocchi sezione selezionati";
			this.toolStripButtonDisegna.Click += new System.EventHandler(this.toolStripButtonDisegna_Click);
			// 
			// toolStripButtonSalva
			// 
			this.toolStripButtonSalva.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonSalva.Image = GetImage("Quatania.SezioniParametriche.Images.save.png");
			this.toolStripButtonSalva.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSalva.Name = "toolStripButtonSalva";
			this.toolStripButtonSalva.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonSalva.Text = "toolStripButtonSalva";
			this.toolStripButtonSalva.ToolTipText = "Salva i blocchi sezione come DWG";
			this.toolStripButtonSalva.Click += new System.EventHandler(this.toolStripButtonSalva_Click);
			// 
			// toolStripButtonVarCustom
			// 
			this.toolStripButtonVarCustom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonVarCustom.Image = GetImage("Quatania.SezioniParametriche.Images.Letter-V-dg-icon.png");
			this.toolStripButtonVarCustom.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonVarCustom.Name = "toolStripButtonVarCustom";
			this.toolStripButtonVarCustom.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonVarCustom.Text = "toolStripButtonVarCustom";
			this.toolStripButtonVarCustom.ToolTipText = "Variabili Personalizzate";
			this.toolStripButtonVarCustom.Click += new System.EventHandler(this.toolStripButtonVarCustom_Click);
			// 
			// toolStripButtonHelp
			// 
			this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonHelp.Image = GetImage("Quatania.SezioniParametriche.Images.aiuto.bmp");
			this.toolStripButtonHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonHelp.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.toolStripButtonHelp.Name = "toolStripButtonHelp";
			this.toolStripButtonHelp.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonHelp.Text = "toolStripButton1";
			this.toolStripButtonHelp.ToolTipText = "Aiuto";
			this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(42, 22);
			this.toolStripLabel1.Text = "Legge:";
			// 
			// toolStripComboBoxLeggi
			// 
			this.toolStripComboBoxLeggi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripComboBoxLeggi.Items.AddRange(new object[] {
            "XY",
            "V",
            "PAD",
            "PPAD",
            "P2P",
            "POP",
            "ET",
            "PONP"});
			this.toolStripComboBoxLeggi.Name = "toolStripComboBoxLeggi";
			this.toolStripComboBoxLeggi.Size = new System.Drawing.Size(80, 25);
			this.toolStripComboBoxLeggi.ToolTipText = "Legge corrente";
			this.toolStripComboBoxLeggi.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxLeggi_SelectedIndexChanged);
			// 
			// tabControlParametri
			// 
			this.tabControlParametri.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControlParametri.Controls.Add(this.tabPageTerrSx);
			this.tabControlParametri.Controls.Add(this.tabPageParametri);
			this.tabControlParametri.Controls.Add(this.tabPageTerrDx);
			this.tabControlParametri.Location = new System.Drawing.Point(296, 0);
			this.tabControlParametri.Margin = new System.Windows.Forms.Padding(0);
			this.tabControlParametri.Name = "tabControlParametri";
			this.tabControlParametri.Padding = new System.Drawing.Point(0, 0);
			this.tabControlParametri.SelectedIndex = 0;
			this.tabControlParametri.Size = new System.Drawing.Size(237, 312);
			this.tabControlParametri.TabIndex = 3;
			this.tabControlParametri.SelectedIndexChanged += new System.EventHandler(this.tabControlParametri_SelectedIndexChanged);
			// 
			// tabPageTerrSx
			// 
			this.tabPageTerrSx.Location = new System.Drawing.Point(4, 22);
			this.tabPageTerrSx.Name = "tabPageTerrSx";
			this.tabPageTerrSx.Size = new System.Drawing.Size(229, 286);
			this.tabPageTerrSx.TabIndex = 0;
			this.tabPageTerrSx.Text = "Terreno Sx";
			this.tabPageTerrSx.UseVisualStyleBackColor = true;
			// 
			// tabPageParametri
			// 
			this.tabPageParametri.Location = new System.Drawing.Point(4, 22);
			this.tabPageParametri.Name = "tabPageParametri";
			this.tabPageParametri.Size = new System.Drawing.Size(229, 286);
			this.tabPageParametri.TabIndex = 1;
			this.tabPageParametri.Text = "Parametri";
			this.tabPageParametri.UseVisualStyleBackColor = true;
			// 
			// tabPageTerrDx
			// 
			this.tabPageTerrDx.Location = new System.Drawing.Point(4, 22);
			this.tabPageTerrDx.Name = "tabPageTerrDx";
			this.tabPageTerrDx.Size = new System.Drawing.Size(229, 286);
			this.tabPageTerrDx.TabIndex = 2;
			this.tabPageTerrDx.Text = "Terreno Dx";
			this.tabPageTerrDx.UseVisualStyleBackColor = true;
			// 
			// tabControlSezione
			// 
			this.tabControlSezione.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControlSezione.Controls.Add(this.elMargSx);
			this.tabControlSezione.Controls.Add(this.elCent);
			this.tabControlSezione.Controls.Add(this.elMargDx);
			this.tabControlSezione.ItemSize = new System.Drawing.Size(90, 21);
			this.tabControlSezione.Location = new System.Drawing.Point(0, 0);
			this.tabControlSezione.Name = "tabControlSezione";
			this.tabControlSezione.SelectedIndex = 0;
			this.tabControlSezione.Size = new System.Drawing.Size(305, 315);
			this.tabControlSezione.TabIndex = 4;
			this.tabControlSezione.SelectedIndexChanged += new System.EventHandler(this.tabControlSezione_SelectedIndexChanged);
			// 
			// elMargSx
			// 
			this.elMargSx.Location = new System.Drawing.Point(4, 25);
			this.elMargSx.Name = "elMargSx";
			this.elMargSx.Size = new System.Drawing.Size(297, 286);
			this.elMargSx.TabIndex = 0;
			this.elMargSx.Text = "Elem. Marginale Sx";
			this.elMargSx.UseVisualStyleBackColor = true;
			// 
			// elCent
			// 
			this.elCent.Location = new System.Drawing.Point(4, 25);
			this.elCent.Name = "elCent";
			this.elCent.Size = new System.Drawing.Size(297, 286);
			this.elCent.TabIndex = 1;
			this.elCent.Text = "Sez. Centrale";
			this.elCent.UseVisualStyleBackColor = true;
			// 
			// elMargDx
			// 
			this.elMargDx.Location = new System.Drawing.Point(4, 25);
			this.elMargDx.Name = "elMargDx";
			this.elMargDx.Size = new System.Drawing.Size(297, 286);
			this.elMargDx.TabIndex = 2;
			this.elMargDx.Text = "Elem. Marginale Dx";
			this.elMargDx.UseVisualStyleBackColor = true;
			// 
			// textBoxMessaggi
			// 
			this.textBoxMessaggi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.textBoxMessaggi.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxMessaggi.Location = new System.Drawing.Point(3, 215);
			this.textBoxMessaggi.Multiline = true;
			this.textBoxMessaggi.Name = "textBoxMessaggi";
			this.textBoxMessaggi.ReadOnly = true;
			this.textBoxMessaggi.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxMessaggi.Size = new System.Drawing.Size(289, 97);
			this.textBoxMessaggi.TabIndex = 5;
			// 
			// dataSetVariabiliCustom
			// 
			this.dataSetVariabiliCustom.DataSetName = "NewDataSet";
			this.dataSetVariabiliCustom.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
			// 
			// dataTable1
			// 
			this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2});
			this.dataTable1.TableName = "Table1";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "Column1";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "Column2";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.tabControlSezione);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.tabControlParametri);
			this.splitContainer1.Panel2.Controls.Add(this.panelLeggi);
			this.splitContainer1.Panel2.Controls.Add(this.textBoxMessaggi);
			this.splitContainer1.Size = new System.Drawing.Size(838, 315);
			this.splitContainer1.SplitterDistance = 301;
			this.splitContainer1.TabIndex = 6;
			// 
			// LeggiParametricheControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.splitContainer1);
			this.Name = "LeggiParametricheControl";
			this.Size = new System.Drawing.Size(838, 320);
			this.contextMenuStripParametri.ResumeLayout(false);
			this.contextMenuStripParametroMin.ResumeLayout(false);
			this.contextMenuStripParametroMin.PerformLayout();
			this.contextMenuStripParametroMax.ResumeLayout(false);
			this.contextMenuStripParametroMax.PerformLayout();
			this.panelLeggi.ResumeLayout(false);
			this.panelLeggi.PerformLayout();
			this.toolStripLeggi.ResumeLayout(false);
			this.toolStripLeggi.PerformLayout();
			this.tabControlParametri.ResumeLayout(false);
			this.tabControlSezione.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataSetVariabiliCustom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
#endregion

    }
}
