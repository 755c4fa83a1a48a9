/*
 * Shows the sections of one profile in an editable grid and lets the user generate, import,
 * rename, pick and recompute them in the CAD drawing. The constructor reads the limits from the
 * profile object into read-only boxes and hides controls according to the activation type.
 * aggiungiSezioni must then be called before any other handler runs, since it sets ISezioni, the
 * section group and the grid that every later method uses. Grid edits reach ISezioni.OnEdit
 * through the group's events, and its return codes become messages. Actions that need drawing
 * input enable the CAD window, hide the dialog, run the CAD call, then show the dialog and disable
 * the CAD window again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;using Quatania.CADFactoryMgd;using Quatania.CADInterfaceMgd;using Quatania.CDTranslatorMgd;using Quatania.CDEngineeringMix.GestOggetto;using Quatania.CDFoundationMix.Group;using Quatania.CDEngineeringMix.Sezione;using Quatania.GenericForms;using Quatania.GenericDatoMgd;
using Quatania.CDFoundationMix;

namespace Quatania.CDPlSez
{
	public class CDPrSezForm : System.Windows.Forms.Form
	{
#region variabili
		/// <summary>
		/// Dictionary used to translate every user-visible string through TrMsg, including message
		/// box texts and the grid's context menu captions.
		/// </summary>
		IDizionarioMgd _diz;
        /// <summary>
        /// Re-entrancy guard for tableSezioni_RecordChanged. Because it is static, it is shared by
        /// every instance of this form, not just the current one.
        /// </summary>
        static bool isRecordChanged = false;
        /// <summary>
        /// Profile object that supplies the limits and origin and runs the operations that load,
        /// generate and recompute sections.
        /// </summary>
        IGestioneOggettoMgd cartiglioProfilo;
        /// <summary>
        /// Set by aggiungiSezioni; the handlers dereference it without a null check, so they must
        /// not run before that call.
        /// </summary>
        ISezioniMgd ISezioni;
        /// <summary>
        /// The group returned by ISezioni.getSezioniGroup(); aggiornaSezioni replaces it with a
        /// freshly loaded one.
        /// </summary>
        IGroup tableSezioni;
        CDGridControl gridControl;
        /// <summary>
        /// Reused only by aggiungiSezioni and aggiornaSezioni to pass the layer name; every other
        /// method builds its own local DatoMgd.
        /// </summary>
        DatoMgd dato = new DatoMgd();
        string _pathcd = "";
        /// <summary>
        /// These three flags are raised by tableSezioni_RecordChanged during a bulk grid change and
        /// reported once by gridControl_CDGridControlEndChange.
        /// </summary>
        bool massiveWorkOnPartial;
        bool massiveWorkOnProgIniziale;
        bool massiveWorkOnProgFinale;
        /// <summary>
        /// Compared against CDCreateProfileType values and passed unchanged to the profile and
        /// section calls that load, generate or import sections.
        /// </summary>
        int _activationType;
        /// <summary>
        /// Handle of the CAD main window. It stays zero until the CADWindowHandle property is set,
        /// and all three Win32 helpers act on it.
        /// </summary>
        IntPtr _CADWindowHandle = (IntPtr)0;
        /// <summary>
        /// Win32 imports from user32.dll used to activate, enable or disable, and focus the CAD
        /// window around drawing interactions.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]static extern IntPtr SetActiveWindow(IntPtr hwnd);
        [System.Runtime.InteropServices.DllImport("user32.dll")]public static extern bool EnableWindow(IntPtr HWnd, bool Enabled);
        [System.Runtime.InteropServices.DllImport("user32.dll")]static extern IntPtr SetFocus(IntPtr hwnd);
			
#endregion variabili

#region proprietà
		/// <summary>
		/// Set this before any pick action; otherwise the Win32 helpers receive a zero handle.
		/// </summary>
		public IntPtr CADWindowHandle 
		{
			get { return _CADWindowHandle; }
			set	{ _CADWindowHandle = value; }

		}


#endregion proprietà

		#region form generato da winforms designer
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button Ok;
        private System.Windows.Forms.CheckBox checkBoxDuplicaSezioni;
        private System.Windows.Forms.Button buttonSelezionaSezioni;
        private System.Windows.Forms.TextBox textBoxLayerSezioni;
        private System.Windows.Forms.GroupBox groupBoxCartiglio;
        private System.Windows.Forms.TextBox textBoxProgF;
        private System.Windows.Forms.TextBox textBoxProgI;
        private System.Windows.Forms.TextBox textBoxQmax;
        private System.Windows.Forms.TextBox textBoxQrif;
        private System.Windows.Forms.Label labelProgF;
        private System.Windows.Forms.Label labelQmax;
        private System.Windows.Forms.Label labelProI;
        private System.Windows.Forms.Label labelQrif;
        private System.Windows.Forms.Panel panelGridControl;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.GroupBox groupBoxLayerSezioni;
        private System.Windows.Forms.Label labelLayerSezioni;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button Aiuto;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.ToolStrip toolStripTab;
        private System.Windows.Forms.ToolStripButton Copia;
        private System.Windows.Forms.ToolStripButton Incolla;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton ImpostaPagina;
        private System.Windows.Forms.ToolStripButton AnteprimaDiStampa;
        private System.Windows.Forms.ToolStripButton Stampa;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonNuovaSerieQuote;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButtonSezDaTracciato;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolStripButtonSezioniSuPolilinea;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton importaToolStripMenuItem;
#endregion form generato da win form designer

		#region metodi

		#region costruttori/distruttori
        /// <summary>
        /// Translation runs after InitializeComponent because it reads the designer texts as lookup
        /// keys. Sections are not loaded here; that is left to aggiungiSezioni.
        /// </summary>
        public CDPrSezForm(IGestioneOggettoMgd _cartiglio, IDizionarioMgd diz, string pathcd, int activationType)
		{
			
			InitializeComponent();
			_diz = diz;
            _pathcd = pathcd;
            cartiglioProfilo = _cartiglio;
            _activationType = activationType;

			traduciStringhe();

			// "N3" with en-US gives a comma group separator and three decimals with a dot; for
			// example, 1234.5 is shown as "1,234.500", whatever the user's locale.
			textBoxQrif.Text = cartiglioProfilo.getQuotaRiferimento().ToString("N3", new CultureInfo("en-US"));
            textBoxQmax.Text = cartiglioProfilo.getQuotaMax().ToString("N3", new CultureInfo("en-US"));
            textBoxProgI.Text = cartiglioProfilo.getProgressivaIniziale().ToString("N3", new CultureInfo("en-US"));
            textBoxProgF.Text = cartiglioProfilo.getProgressivaFinale().ToString("N3", new CultureInfo("en-US"));

            // For any type other than polyline, the duplicate checkbox and the select button are
            // hidden. The layer label and box move up into the freed space, and the box is
            // disabled, so the layer can only change through code.
            if (_activationType != (int)CDCreateProfileType.CREATE_TYPE_PLINE)
            {
                checkBoxDuplicaSezioni.Visible = false;
                buttonSelezionaSezioni.Visible = false;
                labelLayerSezioni.Location = new System.Drawing.Point(6, 36);
                textBoxLayerSezioni.Location = new System.Drawing.Point(67, 33);
                textBoxLayerSezioni.Enabled = false;
            }
            // For ground profiles, the new-series button and its separator are hidden.
            // impostaCDGridControl also skips the delete-series menu item for this type.
            if (_activationType == (int)CDCreateProfileType.CREATE_TYPE_GROUND)
            {
                toolStripButtonNuovaSerieQuote.Visible = false;
                toolStripSeparator4.Visible = false;
            }
            // Typed characters are turned to upper case; text assigned from code is also shown in
            // upper case by this setting.
            textBoxLayerSezioni.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;

		}
		#endregion costruttori/distruttori
			
		#region Traduzione stringhe
		
		/// <summary>
		/// Replaces each designer text with its translation, using the Italian text itself as the
		/// key. The loop visits every toolStripTab item, separators included.
		/// </summary>
		private void traduciStringhe()
		{
			this.Aiuto.Text							= _diz.TrMsg(this.Aiuto.Text);
			this.AnteprimaDiStampa.Text				= _diz.TrMsg(this.AnteprimaDiStampa.Text);
			this.Cancel.Text						= _diz.TrMsg(this.Cancel.Text);
			this.Copia.Text							= _diz.TrMsg(this.Copia.Text);
			this.ImpostaPagina.Text					= _diz.TrMsg(this.ImpostaPagina.Text);
			this.Incolla.Text						= _diz.TrMsg(this.Incolla.Text);
			this.Ok.Text							= _diz.TrMsg(this.Ok.Text);
			this.Stampa.Text						= _diz.TrMsg(this.Stampa.Text);
			this.toolStripTab.Text					= _diz.TrMsg(this.toolStripTab.Text);
			foreach(ToolStripItem tsi in this.toolStripTab.Items)
			{
				tsi.Text = _diz.TrMsg(tsi.Text);
			}
			this.Text								= _diz.TrMsg(this.Text);
			this.groupBoxLayerSezioni.Text			= _diz.TrMsg(this.groupBoxLayerSezioni.Text);
			this.checkBoxDuplicaSezioni.Text		= _diz.TrMsg(this.checkBoxDuplicaSezioni.Text);
			this.buttonSelezionaSezioni.Text		= _diz.TrMsg(this.buttonSelezionaSezioni.Text);
			this.labelLayerSezioni.Text				= _diz.TrMsg(this.labelLayerSezioni.Text);
			this.groupBoxCartiglio.Text				= _diz.TrMsg(this.groupBoxCartiglio.Text);
			this.labelProgF.Text					= _diz.TrMsg(this.labelProgF.Text);
			this.labelQmax.Text						= _diz.TrMsg(this.labelQmax.Text);
			this.labelProI.Text						= _diz.TrMsg(this.labelProI.Text);
			this.labelQrif.Text						= _diz.TrMsg(this.labelQrif.Text);
			this.toolStripButtonNuovaSerieQuote.Text= _diz.TrMsg(this.toolStripButtonNuovaSerieQuote.Text);
            this.toolStripButtonSezDaTracciato.Text = _diz.TrMsg(this.toolStripButtonSezDaTracciato.Text);
			this.toolStripButtonSezioniSuPolilinea.Text = _diz.TrMsg(this.toolStripButtonSezioniSuPolilinea.Text);
			this.importaToolStripMenuItem.Text      = _diz.TrMsg(this.importaToolStripMenuItem.Text);
		}		

		#endregion Traduzione stringhe

        #region CDGrid
        /// <summary>
        /// Stores the section manager and writes the layer as a dato of type 4201 before
        /// caricaSezioniProfilo loads the sections. It then subscribes to the group's add, change
        /// and remove events. Next it creates the grid, binds it to the group with code 4021 and
        /// wires the toolbar and context menu. Call it once, before the form is used.
        /// </summary>
        public void aggiungiSezioni(ISezioniMgd _ISezioni, string layerSezioni)
        {
            ISezioni = _ISezioni;
            //imposto il layer
            dato.tipo = 4201;
            dato.stringa = layerSezioni;
            ((ICDObjectMgd)ISezioni).setDato(dato);
			
			//carico le sezioni
			cartiglioProfilo.caricaSezioniProfilo(ISezioni, _activationType);
            tableSezioni = ISezioni.getSezioniGroup();

            tableSezioni.RecordRemoved += new DatiTableEventHandler(tableSezioni_RecordRemoved);
            tableSezioni.RecordChanged += new DatiTableEventHandler(tableSezioni_RecordChanged);
            tableSezioni.RecordAdded += new DatiTableEventHandler(tableSezioni_RecordAdded);

            textBoxLayerSezioni.Text = layerSezioni;

            // The grid exists only from here on; aggiornaSezioni and all toolbar handlers depend
            // on it.
            gridControl = new CDGridControl();
            gridControl.CDButtonClick += new DatiTableEventHandler(gridControl_CDButtonClick);
            gridControl.setDatiTable((IDatiTable)tableSezioni, 4021);
            impostaCDGridControl(gridControl);
            gridControl.CDGridControlUserDeletingRow += new DatiTableEventHandler(CDGridControlUserDeletingRow);

            gridControl.CDGridControlInitChange += new DatiTableEventHandler(gridControl_CDGridControlInitChange);
            gridControl.CDGridControlEndChange += new DatiTableEventHandler(gridControl_CDGridControlEndChange);   
        }

        /// <summary>
        /// Reloads the sections for a new layer in the same order as aggiungiSezioni but keeps the
        /// existing grid. It requires aggiungiSezioni to have run first, and it hooks the events of
        /// the group returned by this load.
        /// </summary>
        public void aggiornaSezioni(string layerSezioni)
        {
            //imposto il layer 
            dato.tipo = 4201;
            dato.stringa = layerSezioni;
            ((ICDObjectMgd)ISezioni).setDato(dato);
        
            //carico le sezioni
            cartiglioProfilo.caricaSezioniProfilo(ISezioni, _activationType);
            tableSezioni = ISezioni.getSezioniGroup();

            tableSezioni.RecordRemoved += new DatiTableEventHandler(tableSezioni_RecordRemoved);
            tableSezioni.RecordChanged += new DatiTableEventHandler(tableSezioni_RecordChanged);
            tableSezioni.RecordAdded += new DatiTableEventHandler(tableSezioni_RecordAdded);

            textBoxLayerSezioni.Text = layerSezioni;

            gridControl.setDatiTable((IDatiTable)tableSezioni, 4021);
        }

        /// <summary>
        /// Start of a grid change: the flags are cleared, and bulk mode is opened with
        /// MassiveWork(1) unless the change is a new row being added.
        /// gridControl_CDGridControlEndChange always closes it with MassiveWork(0).
        /// </summary>
        private void gridControl_CDGridControlInitChange(object sender, DatiTableEventArgs e)
        {
            massiveWorkOnPartial = false;
            massiveWorkOnProgFinale = false;
            massiveWorkOnProgIniziale = false;
            if (!gridControl.NewRowAdding) ISezioni.MassiveWork(1);  
            return;
        }
        /// <summary>
        /// Each raised flag produces one message for the whole batch. For example, pasting 10 rows
        /// where 3 fall below the initial progressive gives one message, not three.
        /// </summary>
        private void gridControl_CDGridControlEndChange(object sender, DatiTableEventArgs e)
        {
            if (massiveWorkOnPartial)
            {
                MessageBox.Show("Non è consentito incollare i valori di parziale!");
                massiveWorkOnPartial = false;
            }
            if (massiveWorkOnProgIniziale)
            {
                MessageBox.Show("Ci sono righe con progressiva minore di quella iniziale: viene impostata la progressiva iniziale!");
                massiveWorkOnProgIniziale = false;
            }
            if (massiveWorkOnProgFinale)
            {
                MessageBox.Show("Ci sono righe con progressiva maggiore di quella finale: viene impostata la progressiva finale!");
                massiveWorkOnProgFinale = false;
            }
            ISezioni.MassiveWork(0);
            return;
        }
        /// <summary>
        /// Docks the grid in its panel, sends the toolbar copy, paste, page setup, preview and
        /// print clicks to the grid's own handlers, and adds the translated context menu items.
        /// </summary>
        public void impostaCDGridControl(CDGridControl gridControl)
		{
            gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			
            this.panelGridControl.Controls.Add((System.Windows.Forms.Control)gridControl);
            Copia.Click += new System.EventHandler(gridControl.DataGridView1Copia);
            Incolla.Click += new System.EventHandler(gridControl.DataGridView1Incolla);
            ImpostaPagina.Click += new System.EventHandler(gridControl.DataGridView1ImpostaPagina);
            AnteprimaDiStampa.Click += new System.EventHandler(gridControl.DataGridView1AnteprimaDiStampa);
            Stampa.Click += new System.EventHandler(gridControl.DataGridView1Stampa);

            gridControl.aggiungiMenuItem("rinomina", _diz.TrMsg("Rinomina tutte le sezioni"), "").Click += new System.EventHandler(rinominaSezioniAll_Click);
            gridControl.aggiungiMenuItem("rinomina", _diz.TrMsg("Rinomina sezioni selezionate"), "").Click += new System.EventHandler(rinominaSezioni_Click);
            gridControl.aggiungiMenuItem("calquotesupolilinea", _diz.TrMsg("Calcola quote su polilinea"), "").Click += new System.EventHandler(CalcQsuPolilinea_Click);
            gridControl.aggiungiMenuItem("calquoteselsupolilinea", _diz.TrMsg("Calcola quote selezionate su polilinea"), "").Click += new System.EventHandler(CalcQSELsuPolilinea_Click);
            // The delete-series item is added only for non-ground types, which matches the hidden
            // new-series button for ground profiles.
            if(_activationType != (int)CDCreateProfileType.CREATE_TYPE_GROUND)
                gridControl.aggiungiMenuItem("eliminaseriequote", _diz.TrMsg("Elimina serie quote"), "").Click += new System.EventHandler(eliminaSerieQuote_Click);
      }
        /// <summary>
        /// Works on the column of the first selected cell, or column 0 if nothing is selected. It
        /// acts only when that column's ArrayCols entry has intero between 4102 and 4199. Otherwise
        /// it returns without a message. The user must confirm before the series is deleted and the
        /// grid refreshed.
        /// </summary>
        private void eliminaSerieQuote_Click(object sender, EventArgs e)
        {
            // A non-zero isEmpty() is treated as empty.
            if(ISezioni.getSezioniGroup().isEmpty()!=0)
            {
                MessageBox.Show(_diz.TrMsg("Inserire almeno una sezione, prima di eliminare una serie di quote!"));
                return;
            }
            int columndIndex = 0;
            List<DataGridViewRow> selRows = new List<DataGridViewRow>();
            utility.getSelectedRows(gridControl.DataGridView1, ref selRows);

            DataGridViewSelectedCellCollection selCells = gridControl.DataGridView1.SelectedCells;
            if (selCells.Count != 0)
                columndIndex = selCells[0].ColumnIndex;
            // For example, if the first selected cell is in column 5 and ArrayCols[5].intero is
            // 4105, that series is the one deleted.
            DatoMgd dato = (DatoMgd)gridControl.ArrayCols[columndIndex];
            if (dato.intero < 4102 || dato.intero > 4199)
                return;
            if (MessageBox.Show(_diz.TrMsg("Vuoi davvero eliminare la serie di quote?"), _diz.TrMsg("Attenzione"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                ISezioni.EliminaSerieQuoteProfilo(dato.intero);
                gridControl.aggiorna();
            }
        }

        /// <summary>
        /// Both menu handlers recompute and then refresh the rows with aggiornaRighe(false, 9999).
        /// </summary>
        private void CalcQSELsuPolilinea_Click(object sender, System.EventArgs e)
        {
            CalcolaQuoteSuPolilinea(false);
            gridControl.aggiornaRighe(false, 9999);
        }

        private void CalcQsuPolilinea_Click(object sender, System.EventArgs e)
        {
            CalcolaQuoteSuPolilinea(true);
            gridControl.aggiornaRighe(false, 9999);
        }

        /// <summary>
        /// The target column comes from the first selected cell, falling back to column 0, and must
        /// have intero between 4100 and 4199. When all is false, each selected row's section is
        /// marked with a true dato of type 4020 before the CAD call. Rows whose record cell is null
        /// are skipped, but if only one cell is selected and its row has no record, the method
        /// returns before touching the CAD window.
        /// </summary>
        private void CalcolaQuoteSuPolilinea(bool all)
		{
            int columndIndex = 0;
			List<DataGridViewRow> selRows = new List<DataGridViewRow>();
            utility.getSelectedRows(gridControl.DataGridView1, ref selRows);

            DataGridViewSelectedCellCollection selCells = gridControl.DataGridView1.SelectedCells;
            if (selCells.Count != 0)
                columndIndex = selCells[0].ColumnIndex;
            DatoMgd dato = (DatoMgd)gridControl.ArrayCols[columndIndex];
            if (dato.intero < 4100 || dato.intero > 4199)
                return;
            if (!all)
            {
                IEnumerator enumerator = (IEnumerator)selRows.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    DataGridViewRow dgr = (DataGridViewRow)enumerator.Current;
                    int index = dgr.Index;
                    IGroupMember gM = (IGroupMember)gridControl.DataGridView1["record", index].Value;
                    if (gM != null)
                    {
                        ISezioneMgd sez = (ISezioneMgd)gM.getContenuto();
                        DatoMgd dato1 = new DatoMgd();
                        dato1.tipo = 4020;
                        dato1.booleano = true;
                        ((ICDObjectMgd)sez).setDato(dato1);
                    }
                    else
                    {
                        if (selCells.Count == 1)
                            return;
                    }
                }
            }

			// The CAD window is enabled and activated and the dialog hidden so the user can work
			// in the drawing. After the call the dialog is shown again and the CAD window
			// disabled. gridControl_CDButtonClick, buttonSelezionaSezioni_Click and
			// toolStripButtonSezioniSuPolilinea_Click follow the same sequence.
			_EnableMainWindow(true);
			_SetActiveMainWindow();
			Visible = false;
			cartiglioProfilo.CalcolaQuotaSezioniProfiloSuPolilinea(ISezioni, dato.intero, all);
			Visible = true;
			_EnableMainWindow(false);
		}
        /// <summary>
        /// Forwards the new record to OnEdit as REC_ADDED; the return value is not checked.
        /// </summary>
        private void tableSezioni_RecordAdded(object sender, DatiTableEventArgs args)
        {
            ISezioni.OnEdit((int)CDEngineeringMixCostanti.REC_ADDED, args.Record);
        }
        /// <summary>
        /// Only members whose content is a section are validated. OnEdit gets the changed dato type
        /// and the record. Codes 0, -1 to -4 and -8 show a message at once. Codes -5 to -7 only
        /// raise a flag reported at the end of the bulk change. Any other code, such as a positive
        /// one, shows nothing.
        /// </summary>
        private void tableSezioni_RecordChanged(object sender, DatiTableEventArgs args)
        {
            // Stops a change raised while OnEdit runs from re-entering this handler; the flag is
            // cleared again at the end.
            if (isRecordChanged) return;
            isRecordChanged = true;

            if (((IGroupMember)args.Record).getContenuto().getCDIstanceType() == (int)CDEngineeringMixCostanti.Sezione)
            {

                int ret = ISezioni.OnEdit(args.Dato.tipo, args.Record);

                if (ret == 0)
                {
                    MessageBox.Show(_diz.TrMsg("La prog. deve essere compresa fra la prec. e la succ. e fra la min e la max!"));
                }
                else if (ret == -1)
                {
                    MessageBox.Show(_diz.TrMsg("La parziale della prima sezione deve essere zero!"));
                }
                else if (ret == -2)
                {
                    MessageBox.Show(_diz.TrMsg("La parziale deve essere minore di quella corrente!"));
                }
                else if (ret == -3)
                {
                    MessageBox.Show(_diz.TrMsg("La progressiva deve essere compresa fra la minima e la massima!"));
                }
                else if (ret == -4)
                {
                    MessageBox.Show(_diz.TrMsg("Valore non valido!"));
                }
                else if (ret == -5)
                {
                    massiveWorkOnPartial = true;
                }
                else if (ret == -6)
                {
                    massiveWorkOnProgIniziale = true;
                }
                else if (ret == -7)
                {
                    massiveWorkOnProgFinale = true;
                }
                else if (ret == -8)
                {
                    MessageBox.Show(_diz.TrMsg("La quota deve essere compresa tra tra quella di riferimento e quella massima!"));
                }
            }
            isRecordChanged = false;
        }
        /// <summary>
        /// User deletions reach OnEdit as REC_DELETED from the grid's deleting-row event.
        /// </summary>
        private void CDGridControlUserDeletingRow(object sender, DatiTableEventArgs args)
        {
            ISezioni.OnEdit((int)CDEngineeringMixCostanti.REC_DELETED, args.Record);
        }

        /// <summary>
        /// Removal events from the group take no action; deletions are handled through
        /// CDGridControlUserDeletingRow.
        /// </summary>
        private void tableSezioni_RecordRemoved(object sender, DatiTableEventArgs e)
        {

        }

         /// <summary>
         /// After the rename dialog is confirmed, every member of the group is flagged with
         /// ActiveFlagRename. A single Rename call then applies number, prefix, suffix and the four
         /// bis options to the flagged sections.
         /// </summary>
         private void rinominaSezioniAll_Click(object sender, System.EventArgs e)
        {
            RinominaSezioniForm dlg = new RinominaSezioniForm(_diz);
            
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                IEnumerator enumerator = ((IEnumerable)ISezioni.getSezioniGroup()).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    IGroupMember gM = (IGroupMember)enumerator.Current;
                    ISezioni.ActiveFlagRename((IDatiRecord)gM);
                }
                
                ISezioni.Rename(dlg.num, dlg.prefisso, dlg.suffisso, dlg.bis0, dlg.bis1, dlg.bis2, dlg.bis3);
                gridControl.aggiornaRighe(false, 9999);
            }
            
        }

        /// <summary>
        /// Same as the rename-all handler, but only the sections in the selected rows' record cells
        /// are flagged before Rename.
        /// </summary>
        private void rinominaSezioni_Click(object sender, System.EventArgs e)
        {
            RinominaSezioniForm dlg = new RinominaSezioniForm(_diz);
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                
                List<DataGridViewRow> selRows = new List<DataGridViewRow>();
                utility.getSelectedRows(gridControl.DataGridView1, ref selRows);

                IEnumerator enumerator = (IEnumerator)selRows.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    DataGridViewRow dgr = (DataGridViewRow)enumerator.Current;
                    int index = dgr.Index;
                    IGroupMember gM = (IGroupMember)gridControl.DataGridView1["record", index].Value;
                    ISezioni.ActiveFlagRename((IDatiRecord)gM);
                }
                
                ISezioni.Rename(dlg.num, dlg.prefisso, dlg.suffisso, dlg.bis0, dlg.bis1, dlg.bis2, dlg.bis3);
                gridControl.aggiornaRighe(false, 9999);
            }
        }
        /// <summary>
        /// For the progressive type, the picked point's x minus the profile origin's x goes into
        /// reale; for example, origin x 100 and pick x 350.25 store 250.25. For types 4100 to 4199,
        /// y minus origin y is stored as text instead. If GetPoint returns 0 or less, the dato is
        /// left unchanged.
        /// </summary>
        private void gridControl_CDButtonClick(object sender, DatiTableEventArgs _args)
		{
			_EnableMainWindow(true);
			_SetActiveMainWindow();
			Visible = false;
			Point3DMgd pres=null;
            if (_args.Dato.tipo == (int)CDEngineeringMixCostanti.PROGRESSIVA)
			{
				if (CADFactory.GetGeneralUtils().GetPoint(null, _diz.TrMsg("Seleziona punto: "), out pres) > 0)
				{
					double valore;
					valore = pres.x - cartiglioProfilo.getOrigine().x;
					_args.Dato.reale = valore;

				}
			}
            //profili trasv
			else if (_args.Dato.tipo >= 4100 && _args.Dato.tipo <= 4199)
			{
				//cursore mouse
				if (CADFactory.GetGeneralUtils().GetPoint(null, _diz.TrMsg("Seleziona punto: "), out pres)>0)
				{
					double d = pres.y - cartiglioProfilo.getOrigine().y;
					// ToString() here uses the current culture, unlike the en-US format used in
					// the constructor.
					_args.Dato.stringa = d.ToString();
				}
			}
			Visible = true;
			_EnableMainWindow(false);
		}
#endregion CDGrid
		/// <summary>
		/// Starts cdhelp.exe from the CD path with a quoted "path|topic" argument. Any exception
		/// from Process.Start is swallowed, so a missing helper stays silent.
		/// </summary>
		private void Aiuto_Click(object sender, System.EventArgs e)
		{
			string paramHelp="\"" + CADFactory.GetGeneralUtils().GetCDPath() + @"|_Comando_Sezioni_su_Profilo_cdprsez_.htm" + "\"";
			try
			{
				System.Diagnostics.Process.Start(CADFactory.GetGeneralUtils().GetCDPath() + "cdhelp.exe",paramHelp);
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Keeps prompting until a usable entity is picked or the prompt is cancelled. A polyline
		/// copies its layer into the text box and returns without reloading. An arc with the
		/// expected extended data sets the layer, ends the loop and triggers aggiornaSezioni. Any
		/// other entity, or an arc without that data, prompts again.
		/// </summary>
		private void buttonSelezionaSezioni_Click(object sender, System.EventArgs e)
		{
			_EnableMainWindow(true);
			_SetActiveMainWindow();
			Visible = false;
			string layer="";
			IEntityIDMgd selezione=null;
			Point3DMgd pInit=null;
			bool esci=false;
			IEntityUtilsMgd e1 = CADFactory.GetEntityUtils();
			do{
				if(e1.SelEntity(_diz.TrMsg("\nSelezionare la sezione"), out selezione, out pInit) == 1)
				{
					int grafType = selezione.GetGraphicalType();
					if((int)CADEntityTypeMgd.ENTITY_ARC == grafType)//se è un arco controllo se è un cerchio
					{
						CADDatoArrayMgd xDatoMgd = new CADDatoArrayMgd();
						int nxdati = selezione.GetXData(xDatoMgd);
						if(nxdati == 1 && xDatoMgd.GetCount() != 0)
						{
							for(int i = 0; i < xDatoMgd.GetCount();i++)
							{
								// Matches a string element equal to the fixed marker immediately
								// followed by the integer 210.
								if(xDatoMgd[i].GetStringa()== "CD-CIVIL_DESIGN-CD-RR" && xDatoMgd[i+1].GetIntero() == 210)
								{
									CADDatoArrayMgd cadDato = new CADDatoArrayMgd();
									// Requesting group code 8, the DXF layer-name code, makes
									// GetDato fill element 0 with the entity's layer.
									cadDato.Add(8);
									selezione.GetDato(cadDato);
									layer = cadDato[0].GetStringa();
									esci=true;
									break;
								}
							}
						}
					}
					else if((int)CADEntityTypeMgd.ENTITY_POLYLINE == grafType)
					{
						CADDatoArrayMgd cadDato = new CADDatoArrayMgd();
						cadDato.Add(8);
						selezione.GetDato(cadDato);
						layer = cadDato[0].GetStringa();

						//imposto il layer di default
						textBoxLayerSezioni.Text = layer;

						Visible = true;
						_EnableMainWindow(false);
						return;
					}
				}
				else
				{
					esci=true;
				}
					
			}while(esci == false);
			// Layer stays empty when the user cancels, so sections are reloaded only after a
			// matching arc was found.
			if(layer != "")
			{
				aggiornaSezioni(layer);
			}
			Visible = true;
			_EnableMainWindow(false);
		}

        /// <summary>
        /// Each time the box is toggled, its state is written to the section manager as a boolean
        /// dato of type 4202.
        /// </summary>
        private void checkBoxDuplicaSezioni_CheckedChanged(object sender, System.EventArgs e)
        {
            DatoMgd dato = new DatoMgd();
            dato.tipo = 4202;
            dato.booleano = checkBoxDuplicaSezioni.Checked ;
            ((ICDObjectMgd)ISezioni).setDato(dato);
        }

        /// <summary>
        /// Requires at least one section, since a non-zero isEmpty() blocks the action. The name
        /// entered is upper-cased before NuovaSerieQuoteProfilo is called. A return of 0 means
        /// creation failed and -1 means the name already exists; both stop without a refresh, and
        /// any other value refreshes the grid.
        /// </summary>
        private void toolStripButtonNuovaSerieQuote_Click(object sender, System.EventArgs e)
        {
            if (ISezioni.getSezioniGroup().isEmpty() != 0)
            {
                MessageBox.Show(_diz.TrMsg("Inserire almeno una sezione, prima di aggiungere una nuova serie di quote!"));
                return;
            }
            FormRequest fr = new FormRequest();
            fr.Inizializza(_diz.TrMsg("Nuova serie di quote"), "", _diz, (int)CDEngineeringMixCostanti.CD_STRINGA);
            if (fr.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string stringa; ;
                stringa = fr.getTextBoxString().ToUpper();

                int ret = ISezioni.NuovaSerieQuoteProfilo(stringa);
                if (ret == 0)
                {
                    MessageBox.Show(_diz.TrMsg("Problemi nella creazione della serie di quote!"));
                    return;
                }
                else if (ret == -1)
                {
                    MessageBox.Show(stringa + _diz.TrMsg(": serie di quote già esistente!"));
                    return;
                }
                gridControl.aggiorna();
            }
        }

        /// <summary>
        /// The current text box layer is written as type 4201 before generating, so the sections
        /// use whatever the user typed there.
        /// </summary>
        private void toolStripButtonSezDaTracciato_Click(object sender, System.EventArgs e)
        {
            DatoMgd dato = new DatoMgd();
            dato.tipo = 4201;
            dato.stringa = textBoxLayerSezioni.Text;
            ((ICDObjectMgd)ISezioni).setDato(dato);
            cartiglioProfilo.SezioniProfiloDaTracciato(ISezioni, _activationType);
            gridControl.aggiorna();
        }

        /// <summary>
        /// Mouse capture on the toolbar is released before the dialog hides and focus moves to the
        /// CAD window, and restored after the sections are placed on the polyline.
        /// </summary>
        private void toolStripButtonSezioniSuPolilinea_Click(object sender, System.EventArgs e)
        {
            toolStripTab.Capture = false;
	        _EnableMainWindow(true);
            _SetActiveMainWindow();
            Visible = false;
            _SetFocusMainWindow();
            cartiglioProfilo.SezioniProfiloSuPolilinea(ISezioni, _activationType);
            Visible = true;
            _EnableMainWindow(false);
            toolStripTab.Capture = true;
            gridControl.aggiorna();
        }

        /// <summary>
        /// The separator starts as ";" and takes the dialog's value. When sections already exist,
        /// Yes passes overwrite 1 and No passes 0. An empty group always uses 0. A return of 0 from
        /// ImportaSezioniProfilo shows a read error, and the grid is refreshed in either case.
        /// </summary>
        private void importaToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            string separatore=";";
            ImportaSezioniForm dlg = new ImportaSezioniForm(_diz,"",separatore,true,_activationType);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (separatore != dlg.Separatore)
                {
                    separatore = dlg.Separatore;
                }
                int overwrite = 0;
                if (ISezioni.getSezioniGroup().isEmpty() == 0)
                {
                    if (MessageBox.Show(_diz.TrMsg("Eliminare le sezioni esistenti?"), _diz.TrMsg("Attenzione!"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                        overwrite = 1;
                    else overwrite = 0;
                }
                if (ISezioni.ImportaSezioniProfilo(separatore, dlg.Path,overwrite,_activationType) == 0)
                {
                    MessageBox.Show(_diz.TrMsg("Problemi nella lettura del file!"));
                }
                gridControl.aggiorna();
            }

        }


        /// <summary>
        /// Thin wrappers around the Win32 calls, all acting on _CADWindowHandle.
        /// </summary>
        private void _SetActiveMainWindow()
		{
			SetActiveWindow(_CADWindowHandle);

		}
		private void _EnableMainWindow(bool enable)
		{
			EnableWindow(_CADWindowHandle, enable);
		}
        private void _SetFocusMainWindow()
        {
            SetFocus(_CADWindowHandle);
        }
        

        /// <summary>
        /// Checks only when the dialog closes with OK, which the Ok button sets. An empty layer
        /// cancels the close so the dialog stays open. Otherwise the typed layer is written as type
        /// 4201, so a layer typed without reloading is still stored.
        /// </summary>
        private void CDPrSezForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                if (textBoxLayerSezioni.Text == "")
                {
                    MessageBox.Show(_diz.TrMsg("Inserire un nome per il layer!"));
                    e.Cancel = true;
                    return;
                }
                DatoMgd dato = new DatoMgd();
                dato.tipo = 4201;
                dato.stringa = textBoxLayerSezioni.Text;
                ((ICDObjectMgd)ISezioni).setDato(dato);
            }
        }
#endregion metodi

		/// <summary>
		/// Releases designer components before the base form disposes its own resources.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.Ok = new System.Windows.Forms.Button();
            this.checkBoxDuplicaSezioni = new System.Windows.Forms.CheckBox();
            this.buttonSelezionaSezioni = new System.Windows.Forms.Button();
            this.textBoxLayerSezioni = new System.Windows.Forms.TextBox();
            this.groupBoxCartiglio = new System.Windows.Forms.GroupBox();
            this.textBoxProgF = new System.Windows.Forms.TextBox();
            this.textBoxProgI = new System.Windows.Forms.TextBox();
            this.textBoxQmax = new System.Windows.Forms.TextBox();
            this.textBoxQrif = new System.Windows.Forms.TextBox();
            this.labelProgF = new System.Windows.Forms.Label();
            this.labelQmax = new System.Windows.Forms.Label();
            this.labelProI = new System.Windows.Forms.Label();
            this.labelQrif = new System.Windows.Forms.Label();
            this.panelGridControl = new System.Windows.Forms.Panel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.groupBoxLayerSezioni = new System.Windows.Forms.GroupBox();
            this.labelLayerSezioni = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.toolStripTab = new System.Windows.Forms.ToolStrip();
            this.Copia = new System.Windows.Forms.ToolStripButton();
            this.Incolla = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ImpostaPagina = new System.Windows.Forms.ToolStripButton();
            this.AnteprimaDiStampa = new System.Windows.Forms.ToolStripButton();
            this.Stampa = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonNuovaSerieQuote = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSezDaTracciato = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSezioniSuPolilinea = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.importaToolStripMenuItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.Aiuto = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.groupBoxCartiglio.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.groupBoxLayerSezioni.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.toolStripTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Ok
            // 
            this.Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Ok.Location = new System.Drawing.Point(127, 11);
            this.Ok.Name = "Ok";
            this.Ok.Size = new System.Drawing.Size(121, 23);
            this.Ok.TabIndex = 11;
            this.Ok.Text = "Ok";
            this.Ok.UseVisualStyleBackColor = true;
            // 
            // checkBoxDuplicaSezioni
            // 
            this.checkBoxDuplicaSezioni.AutoSize = true;
            this.checkBoxDuplicaSezioni.Location = new System.Drawing.Point(10, 52);
            this.checkBoxDuplicaSezioni.Name = "checkBoxDuplicaSezioni";
            this.checkBoxDuplicaSezioni.Size = new System.Drawing.Size(97, 17);
            this.checkBoxDuplicaSezioni.TabIndex = 2;
            this.checkBoxDuplicaSezioni.Text = "Duplica sezioni";
            this.checkBoxDuplicaSezioni.UseVisualStyleBackColor = true;
            this.checkBoxDuplicaSezioni.CheckedChanged += new System.EventHandler(this.checkBoxDuplicaSezioni_CheckedChanged);
            // 
            // buttonSelezionaSezioni
            // 
            this.buttonSelezionaSezioni.Location = new System.Drawing.Point(149, 48);
            this.buttonSelezionaSezioni.Name = "buttonSelezionaSezioni";
            this.buttonSelezionaSezioni.Size = new System.Drawing.Size(75, 23);
            this.buttonSelezionaSezioni.TabIndex = 3;
            this.buttonSelezionaSezioni.Text = "Seleziona ...";
            this.buttonSelezionaSezioni.UseVisualStyleBackColor = true;
            this.buttonSelezionaSezioni.Click += new System.EventHandler(this.buttonSelezionaSezioni_Click);
            // 
            // textBoxLayerSezioni
            // 
            this.textBoxLayerSezioni.Location = new System.Drawing.Point(67, 17);
            this.textBoxLayerSezioni.Name = "textBoxLayerSezioni";
            this.textBoxLayerSezioni.Size = new System.Drawing.Size(157, 20);
            this.textBoxLayerSezioni.TabIndex = 1;
            // 
            // groupBoxCartiglio
            // 
            this.groupBoxCartiglio.Controls.Add(this.textBoxProgF);
            this.groupBoxCartiglio.Controls.Add(this.textBoxProgI);
            this.groupBoxCartiglio.Controls.Add(this.textBoxQmax);
            this.groupBoxCartiglio.Controls.Add(this.textBoxQrif);
            this.groupBoxCartiglio.Controls.Add(this.labelProgF);
            this.groupBoxCartiglio.Controls.Add(this.labelQmax);
            this.groupBoxCartiglio.Controls.Add(this.labelProI);
            this.groupBoxCartiglio.Controls.Add(this.labelQrif);
            this.groupBoxCartiglio.Location = new System.Drawing.Point(3, 3);
            this.groupBoxCartiglio.Name = "groupBoxCartiglio";
            this.groupBoxCartiglio.Size = new System.Drawing.Size(440, 83);
            this.groupBoxCartiglio.TabIndex = 0;
            this.groupBoxCartiglio.TabStop = false;
            this.groupBoxCartiglio.Text = "Limiti cartiglio";
            // 
            // textBoxProgF
            // 
            this.textBoxProgF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxProgF.Location = new System.Drawing.Point(334, 50);
            this.textBoxProgF.Name = "textBoxProgF";
            this.textBoxProgF.ReadOnly = true;
            this.textBoxProgF.Size = new System.Drawing.Size(100, 20);
            this.textBoxProgF.TabIndex = 0;
            this.textBoxProgF.TabStop = false;
            this.textBoxProgF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxProgI
            // 
            this.textBoxProgI.Location = new System.Drawing.Point(109, 50);
            this.textBoxProgI.Name = "textBoxProgI";
            this.textBoxProgI.ReadOnly = true;
            this.textBoxProgI.Size = new System.Drawing.Size(100, 20);
            this.textBoxProgI.TabIndex = 0;
            this.textBoxProgI.TabStop = false;
            this.textBoxProgI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxQmax
            // 
            this.textBoxQmax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxQmax.Location = new System.Drawing.Point(334, 17);
            this.textBoxQmax.Name = "textBoxQmax";
            this.textBoxQmax.ReadOnly = true;
            this.textBoxQmax.Size = new System.Drawing.Size(100, 20);
            this.textBoxQmax.TabIndex = 0;
            this.textBoxQmax.TabStop = false;
            this.textBoxQmax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxQrif
            // 
            this.textBoxQrif.Location = new System.Drawing.Point(109, 17);
            this.textBoxQrif.Name = "textBoxQrif";
            this.textBoxQrif.ReadOnly = true;
            this.textBoxQrif.Size = new System.Drawing.Size(100, 20);
            this.textBoxQrif.TabIndex = 0;
            this.textBoxQrif.TabStop = false;
            this.textBoxQrif.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelProgF
            // 
            this.labelProgF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelProgF.AutoSize = true;
            this.labelProgF.Location = new System.Drawing.Point(238, 53);
            this.labelProgF.Name = "labelProgF";
            this.labelProgF.Size = new System.Drawing.Size(90, 13);
            this.labelProgF.TabIndex = 3;
            this.labelProgF.Text = "Progressiva finale";
            // 
            // labelQmax
            // 
            this.labelQmax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelQmax.AutoSize = true;
            this.labelQmax.Location = new System.Drawing.Point(238, 20);
            this.labelQmax.Name = "labelQmax";
            this.labelQmax.Size = new System.Drawing.Size(79, 13);
            this.labelQmax.TabIndex = 2;
            this.labelQmax.Text = "Quota massima";
            // 
            // labelProI
            // 
            this.labelProI.AutoSize = true;
            this.labelProI.Location = new System.Drawing.Point(6, 53);
            this.labelProI.Name = "labelProI";
            this.labelProI.Size = new System.Drawing.Size(96, 13);
            this.labelProI.TabIndex = 1;
            this.labelProI.Text = "Progressiva iniziale";
            // 
            // labelQrif
            // 
            this.labelQrif.AutoSize = true;
            this.labelQrif.Location = new System.Drawing.Point(6, 20);
            this.labelQrif.Name = "labelQrif";
            this.labelQrif.Size = new System.Drawing.Size(98, 13);
            this.labelQrif.TabIndex = 0;
            this.labelQrif.Text = "Quota di riferimento";
            // 
            // panelGridControl
            // 
            this.panelGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGridControl.Location = new System.Drawing.Point(0, 25);
            this.panelGridControl.Name = "panelGridControl";
            this.panelGridControl.Size = new System.Drawing.Size(684, 387);
            this.panelGridControl.TabIndex = 0;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.groupBoxCartiglio);
            this.panelTop.Controls.Add(this.groupBoxLayerSezioni);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(684, 94);
            this.panelTop.TabIndex = 0;
            // 
            // groupBoxLayerSezioni
            // 
            this.groupBoxLayerSezioni.Controls.Add(this.checkBoxDuplicaSezioni);
            this.groupBoxLayerSezioni.Controls.Add(this.buttonSelezionaSezioni);
            this.groupBoxLayerSezioni.Controls.Add(this.textBoxLayerSezioni);
            this.groupBoxLayerSezioni.Controls.Add(this.labelLayerSezioni);
            this.groupBoxLayerSezioni.Location = new System.Drawing.Point(449, 3);
            this.groupBoxLayerSezioni.Name = "groupBoxLayerSezioni";
            this.groupBoxLayerSezioni.Size = new System.Drawing.Size(230, 83);
            this.groupBoxLayerSezioni.TabIndex = 1;
            this.groupBoxLayerSezioni.TabStop = false;
            this.groupBoxLayerSezioni.Text = "Sezioni";
            // 
            // labelLayerSezioni
            // 
            this.labelLayerSezioni.AutoSize = true;
            this.labelLayerSezioni.Location = new System.Drawing.Point(7, 19);
            this.labelLayerSezioni.Name = "labelLayerSezioni";
            this.labelLayerSezioni.Size = new System.Drawing.Size(33, 13);
            this.labelLayerSezioni.TabIndex = 0;
            this.labelLayerSezioni.Text = "Layer";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.None;
            this.splitContainer2.IsSplitterFixed = false;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.panelTop);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.panelGridControl);
            this.splitContainer2.Panel2.Controls.Add(this.toolStripTab);
            this.splitContainer2.Size = new System.Drawing.Size(684, 510);
            this.splitContainer2.SplitterDistance = 94;
            this.splitContainer2.TabIndex = 0;
            // 
            // toolStripTab
            // 
            this.toolStripTab.AutoSize = false;
            this.toolStripTab.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Copia,
            this.Incolla,
            this.toolStripSeparator1,
            this.ImpostaPagina,
            this.AnteprimaDiStampa,
            this.Stampa,
            this.toolStripSeparator2,
            this.toolStripButtonNuovaSerieQuote,
            this.toolStripSeparator4,
            this.toolStripButtonSezDaTracciato,
            this.toolStripSeparator7,
            this.toolStripButtonSezioniSuPolilinea,
            this.toolStripSeparator3,
            this.importaToolStripMenuItem,
            this.toolStripSeparator6});
            this.toolStripTab.Location = new System.Drawing.Point(0, 0);
            this.toolStripTab.Name = "toolStripTab";
            this.toolStripTab.Size = new System.Drawing.Size(684, 25);
            this.toolStripTab.TabIndex = 0;
            this.toolStripTab.Text = "toolStrip1";
            // 
            // Copia
            // 
            this.Copia.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Copia.Image = global::Quatania.CDPlSez.Properties.Resources.Copia_Image;
            this.Copia.ImageTransparentColor = System.Drawing.Color.Black;
            this.Copia.Name = "Copia";
            this.Copia.Size = new System.Drawing.Size(23, 22);
            this.Copia.Text = "Copia";
            // 
            // Incolla
            // 
            this.Incolla.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Incolla.Image = global::Quatania.CDPlSez.Properties.Resources.Incolla_Image;
            this.Incolla.ImageTransparentColor = System.Drawing.Color.Black;
            this.Incolla.Name = "Incolla";
            this.Incolla.Size = new System.Drawing.Size(23, 22);
            this.Incolla.Text = "Incolla";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // ImpostaPagina
            // 
            this.ImpostaPagina.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ImpostaPagina.Image = global::Quatania.CDPlSez.Properties.Resources.ImpostaPagina_Image;
            this.ImpostaPagina.ImageTransparentColor = System.Drawing.Color.Black;
            this.ImpostaPagina.Name = "ImpostaPagina";
            this.ImpostaPagina.Size = new System.Drawing.Size(23, 22);
            this.ImpostaPagina.Text = "Imposta pagina";
            // 
            // AnteprimaDiStampa
            // 
            this.AnteprimaDiStampa.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.AnteprimaDiStampa.Image = global::Quatania.CDPlSez.Properties.Resources.AnteprimaDiStampa_Image;
            this.AnteprimaDiStampa.ImageTransparentColor = System.Drawing.Color.Black;
            this.AnteprimaDiStampa.Name = "AnteprimaDiStampa";
            this.AnteprimaDiStampa.Size = new System.Drawing.Size(23, 22);
            this.AnteprimaDiStampa.Text = "Anteprima di stampa";
            // 
            // Stampa
            // 
            this.Stampa.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Stampa.Image = global::Quatania.CDPlSez.Properties.Resources.Stampa_Image;
            this.Stampa.ImageTransparentColor = System.Drawing.Color.Black;
            this.Stampa.Name = "Stampa";
            this.Stampa.Size = new System.Drawing.Size(23, 22);
            this.Stampa.Text = "Stampa";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonNuovaSerieQuote
            // 
            this.toolStripButtonNuovaSerieQuote.Image = global::Quatania.CDPlSez.Properties.Resources.addAutomatic;
            this.toolStripButtonNuovaSerieQuote.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNuovaSerieQuote.Name = "toolStripButtonNuovaSerieQuote";
            this.toolStripButtonNuovaSerieQuote.Size = new System.Drawing.Size(126, 22);
            this.toolStripButtonNuovaSerieQuote.Text = "Nuova Serie Quote";
            this.toolStripButtonNuovaSerieQuote.Click += new System.EventHandler(this.toolStripButtonNuovaSerieQuote_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonSezDaTracciato
            // 
            this.toolStripButtonSezDaTracciato.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripButtonSezDaTracciato.Image = global::Quatania.CDPlSez.Properties.Resources.from;
            this.toolStripButtonSezDaTracciato.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSezDaTracciato.Name = "toolStripButtonSezDaTracciato";
            this.toolStripButtonSezDaTracciato.Size = new System.Drawing.Size(129, 22);
            this.toolStripButtonSezDaTracciato.Text = "Sezioni da tracciato";
            this.toolStripButtonSezDaTracciato.Click += new System.EventHandler(this.toolStripButtonSezDaTracciato_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonSezioniSuPolilinea
            // 
            this.toolStripButtonSezioniSuPolilinea.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripButtonSezioniSuPolilinea.Image = global::Quatania.CDPlSez.Properties.Resources.sezpoli;
            this.toolStripButtonSezioniSuPolilinea.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSezioniSuPolilinea.Name = "toolStripButtonSezioniSuPolilinea";
            this.toolStripButtonSezioniSuPolilinea.Size = new System.Drawing.Size(130, 22);
            this.toolStripButtonSezioniSuPolilinea.Text = "Sezioni  su polilinea";
            this.toolStripButtonSezioniSuPolilinea.Click += new System.EventHandler(this.toolStripButtonSezioniSuPolilinea_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // importaToolStripMenuItem
            // 
            this.importaToolStripMenuItem.Image = global::Quatania.CDPlSez.Properties.Resources.import;
            this.importaToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.importaToolStripMenuItem.Name = "importaToolStripMenuItem";
            this.importaToolStripMenuItem.Size = new System.Drawing.Size(69, 22);
            this.importaToolStripMenuItem.Text = "Importa";
            this.importaToolStripMenuItem.Click += new System.EventHandler(this.importaToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.None;
            this.splitContainer1.IsSplitterFixed = false;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.Aiuto);
            this.splitContainer1.Panel2.Controls.Add(this.Ok);
            this.splitContainer1.Panel2.Controls.Add(this.Cancel);
            this.splitContainer1.Size = new System.Drawing.Size(684, 562);
            this.splitContainer1.SplitterDistance = 510;
            this.splitContainer1.TabIndex = 10;
            // 
            // Aiuto
            // 
            this.Aiuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Aiuto.Location = new System.Drawing.Point(389, 11);
            this.Aiuto.Name = "Aiuto";
            this.Aiuto.Size = new System.Drawing.Size(121, 23);
            this.Aiuto.TabIndex = 13;
            this.Aiuto.Text = "?";
            this.Aiuto.UseVisualStyleBackColor = true;
            this.Aiuto.Click += new System.EventHandler(this.Aiuto_Click);
            // 
            // Cancel
            // 
            this.Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(258, 11);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(121, 23);
            this.Cancel.TabIndex = 12;
            this.Cancel.Text = "Annulla";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // CDPrSezForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(684, 562);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(700, 600);
            this.Name = "CDPrSezForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sezioni";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CDPrSezForm_FormClosing);
            this.groupBoxCartiglio.ResumeLayout(false);
            this.groupBoxCartiglio.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.groupBoxLayerSezioni.ResumeLayout(false);
            this.groupBoxLayerSezioni.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.toolStripTab.ResumeLayout(false);
            this.toolStripTab.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion Windows Form Designer generated code
	}
}
