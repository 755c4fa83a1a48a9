/*
 * Drives a dialog that loads the sections on a given layer of a route, edits the first one found
 * through a dictionary grid, and collects settings for drawing section names. The caller builds
 * the form with the route, translator and name settings, then calls aggiungiSezione with the
 * sections container. That call fills the shared fields ISezioni, sezione and tableSezioni, which
 * the event handlers later use. When the section's progressive changes, AggiornaDatiSezione
 * recomputes position and angle at that progressive and writes them back to the section. On
 * closing with OK, the name settings are validated, copied into datiNomiSez and pushed to both the
 * container and the section, along with the layer text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quatania.CDPlSez
{	
	/// <summary>Gestione del form di creazione e regolazione Sezioni</summary>
	public class CDPlSez1Form : System.Windows.Forms.Form
	{
		/// <summary>
		/// Translator used for every visible caption and message box text.
		/// </summary>
		Quatania.CDTranslatorMgd.IDizionarioMgd _diz;

		/// <summary>
		/// Route that supplies axis descriptions, data at a given progressive, and the progressive
		/// of a picked point.
		/// </summary>
		Quatania.CDEngineeringMix.Tracciato.ITracciato tracciato;
		/// <summary>
		/// Set only by aggiungiSezione; the closing handler and sezione_DatoChanged dereference it,
		/// so they rely on that call having run.
		/// </summary>
		private Quatania.CDEngineeringMix.Sezione.ISezioniMgd ISezioni;	
		/// <summary>
		/// First member of tableSezioni; stays null if the layer had no sections, in which case
		/// AggiornaDatiSezione does nothing.
		/// </summary>
		private Quatania.CDEngineeringMix.Sezione.ISezioneMgd sezione;	
		Quatania.CDFoundationMix.Group.IGroup tableSezioni;
      
        /// <summary>
        /// Reused scratch value: aggiungiSezione overwrites its tipo and payload before each
        /// setDato.
        /// </summary>
        Quatania.GenericDatoMgd.DatoMgd dato = new Quatania.GenericDatoMgd.DatoMgd();
      

	
		/// <summary>
		/// Only a default until the constructor assigns the caller's object; the closing handler
		/// writes validated name settings into it.
		/// </summary>
		Quatania.CDEngineeringMix.Sezione.DatiNomiSez datiNomiSez = new Quatania.CDEngineeringMix.Sezione.DatiNomiSez();

		/// <summary>
		/// Grid editor bound to sezione, created in aggiungiSezione and docked into
		/// panelGridControl.
		/// </summary>
		Quatania.GenericForms.CDDictionaryControl dictionarySezione;

		private string _pathcd = "";
		/// <summary>
		/// When false, the layer cannot be changed: the select button is hidden and the text box
		/// disabled.
		/// </summary>
		private bool _isFull;

		/// <summary>
		/// User control hosted in groupBoxNomi that edits the name-drawing settings read back on
		/// close.
		/// </summary>
		private ImpostaNomiUC impNomiUC;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button Ok;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Button Aiuto;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.GroupBox groupBoxLayerSezioni;
		private System.Windows.Forms.Button buttonSelezionaSezioni;
		private System.Windows.Forms.TextBox textBoxLayerSezioni;
		private System.Windows.Forms.Label labelLayerSezioni;
		private System.Windows.Forms.GroupBox groupBoxAsse;
		private System.Windows.Forms.TextBox textBoxProgF;
		private System.Windows.Forms.TextBox textBoxProgI;
		private System.Windows.Forms.TextBox textBoxLunghezza;
		private System.Windows.Forms.TextBox textBoxAsse;
		private System.Windows.Forms.Label labelProgF;
		private System.Windows.Forms.Label labelLunghezza;
		private System.Windows.Forms.Label labelProI;
		private System.Windows.Forms.Label labelAsse;
		private System.Windows.Forms.CheckBox checkBoxDisegnaNomi;
		private System.Windows.Forms.Button buttonDisNomi;

		/// <summary>
		/// Tracks whether the names panel is collapsed (form 411 wide) or expanded (883 wide).
		/// </summary>
		private bool isSmall = true;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.Panel panelGridControl;
		private System.Windows.Forms.SplitContainer splitContainer3;
		private System.Windows.Forms.GroupBox groupBoxNomi;
	
		public CDPlSez1Form(Quatania.CDEngineeringMix.Tracciato.ITracciato _tracciato, 
							Quatania.CDTranslatorMgd.IDizionarioMgd diz, 
							string pathcd, 
							bool isFull,
							Quatania.CDEngineeringMix.Sezione.DatiNomiSez _datiNomiSez)
		{                                                                            

			// Required for Windows Form Designer support
			InitializeComponent();

			_diz = diz;  

			_pathcd = pathcd; 

			tracciato = _tracciato;			
			_isFull = isFull;

			// Runs after InitializeComponent because it reads the designer captions as lookup
			// keys.
			traduciStringhe();

			datiNomiSez = _datiNomiSez;

			// The control receives the caller's settings object directly, the same instance stored
			// in datiNomiSez.
			impNomiUC = new ImpostaNomiUC(_datiNomiSez, diz);
			impNomiUC.Dock = DockStyle.Fill;
			groupBoxNomi.Controls.Add(impNomiUC);

			// The designer leaves this unchecked and wires CheckedChanged, so this change sets
			// disnomesez to 1 and enables buttonDisNomi.
			checkBoxDisegnaNomi.Checked = true;

			// Each axis text box is filled from the route's description of a data code, with 5 as
			// the second argument.
			textBoxAsse.Text = tracciato.getDescrizioneDato(22400, 5);

			textBoxProgI.Text = tracciato.getDescrizioneDato(22153, 5);
			textBoxProgF.Text = tracciato.getDescrizioneDato(22154, 5);

			// per visualizzare la lunghezza
			textBoxLunghezza.Text = tracciato.getDescrizioneDato(22155, 5);

			if (!_isFull)
			{
				buttonSelezionaSezioni.Visible = false;
				textBoxLayerSezioni.Enabled = false;          
			}

			// Typed layer names are forced to upper case.
			textBoxLayerSezioni.CharacterCasing = CharacterCasing.Upper;

			// Start collapsed: only the left 402-pixel pane of splitContainer3 fits, hiding the
			// names group on its right.
			this.splitContainer1.Size = new System.Drawing.Size(402, 528);
			this.Size = new System.Drawing.Size(411, 560);
			buttonDisNomi.Text = ">>>>>>";
			isSmall = true;
		}

		/// <summary>
		/// Aggiunge al database la sezione di layer passato e la crea nella progressiva desiderata.
		/// Nel caso in cui la sezione sia nuova (bool nuova = true) si imposta al valore passato il campo corrispondente alla progressiva.
		/// Nel caso in cui la sezione sia preesistente si impostano i valori della progressiva letti dalla sezione.
		/// </summary>
		/// <param name="_ISezioni"> Variabile di tipo ISezioni</param>
		/// <param name="layerSezioni"> Codice del layer della sezione</param>
		/// <param name="nuova"> Bool </param>
		/// <param name="prog"> Progressiva nella quale viene creata la sezione</param>
		/// <returns> Intero che indica il numero di sezioni sul layer passato: 0 se non ci sono sezioni, 1 se sono presenti sezioni</returns>
		public int aggiungiSezione(Quatania.CDEngineeringMix.Sezione.ISezioniMgd _ISezioni, string layerSezioni, bool nuova, double prog)
		{

			// Saves the container for later handlers, then selects the layer with data code 4201
			// before the route loads the planimetric sections into it.
			ISezioni = _ISezioni;

			//Imposto il campo relativo al layer delle sezioni ed effettuo il caricamento dei dati relativi.
			dato.tipo = 4201;  // codice dato 
			dato.stringa = layerSezioni;
			ISezioni.setDato(dato);

			tableSezioni = ISezioni.getSezioniGroup();

			tracciato.caricaSezioniPlanimetriche(ISezioni);


			//Controllo la presenza della sezione.
			if (tableSezioni.isEmpty() != 0)
			{
				return 0;
			}

			// Only the first group member is taken; the loop breaks after one cast.
			foreach(Quatania.CDFoundationMix.Group.IGroupMember objectMember in tableSezioni)
			{
				sezione = (Quatania.CDEngineeringMix.Sezione.ISezioneMgd)objectMember.getContenuto();

				break;
			}

			//Aggiorno la label relativa al layer delle sezioni presente.
			textBoxLayerSezioni.Text = layerSezioni;

			// For a new section the progressive is written under code 4002 unless prog equals
			// -999999999.9, in which case the section keeps its own value. Example: nuova true and
			// prog 120.5 set 4002 to 120.5.
			if (nuova && prog != -999999999.9)
			{ 
				//IN CASO DI NUOVA SEZIONE IMPOSTO LA PROGRESSIVA 
				dato.tipo = 4002;
				dato.reale = prog;
				sezione.setDato(dato);
			}

			// An existing section supplies its own name settings, which overwrite the shared
			// settings object before the control loads them.
			if (!nuova)
			{
				sezione.GetDatiNomeSezione(impNomiUC.DatiNomiSez);
			}

			impNomiUC.LoadForm();

			// Called after the progressive is set so the derived coordinates match it.
			AggiornaDatiSezione();

			dictionarySezione = new Quatania.GenericForms.CDDictionaryControl();
			dictionarySezione.CDButtonClick += new Quatania.GenericForms.DatiDictionaryEventHandler(this.dictionarySezione_CDButtonClick);
			impostaDictionaryGridControl(dictionarySezione);
			// Binds the grid to the section with 4018 as second argument; the section must
			// implement IDatiDictionary for this cast.
			dictionarySezione.setDictionaryData((Quatania.GenericForms.IDatiDictionary)sezione, 4018);

			// Subscribed last, so the setDato calls above do not reach sezione_DatoChanged.
			sezione.DatoChanged += new Quatania.CDFoundationMix.DatoEventHandler(sezione_DatoChanged);
			
			return 1;
		}

		private void sezione_DatoChanged(object sender, Quatania.CDFoundationMix.DatoEventArgs e)
		{
			if (e.Dato.tipo == 4002) //campo progressiva
			{
				// The container validates the edit; a -3 result shows the range message and skips
				// recomputing the derived data.
				if (ISezioni.OnEdit(e.Dato.tipo, null) == -3)
				{
					System.Windows.Forms.MessageBox.Show(_diz.TrMsg("La progressiva deve essere compresa fra la minima e la massima!"));
					return;
				}

				AggiornaDatiSezione();
			}
		}

      
		/// <summary>
		/// Lets the user pick a drawing point to fill a grid value: the main window is enabled and
		/// activated and this form hidden so the CAD pick can take input. A positive GetPoint
		/// result means a point was chosen, and its progressive along the route is written into the
		/// event's data. The form is shown again and the main window disabled whether or not a
		/// point was picked.
		/// </summary>
		private void dictionarySezione_CDButtonClick(object sender, Quatania.GenericForms.DatiDictionaryEventArgs _args)
		{
			_EnableMainWindow(true);
			_SetActiveMainWindow();

			this.Visible = false;
            Quatania.GenericDatoMgd.Point3DMgd p = null;
			if (Quatania.CADFactoryMgd.CADFactory.GetGeneralUtils().GetPoint(null,
				_diz.TrMsg("Seleziona punto: "), out p)
				> 0)
			{
				double prog = 0;
				tracciato.getDatiSuPunto(p, ref prog);
				_args.Dato.reale = prog;
			}
			this.Visible = true;

			_EnableMainWindow(false);
		}
      
		/// <summary>
		/// Recomputes derived fields from the section's progressive (code 4002): the route gives
		/// the plan point and tangent angle there, stored as 4004 (x), 4005 (y) and 4014, then
		/// route code 22452 at that progressive is stored under 4016.
		/// </summary>
		private void AggiornaDatiSezione()
		{
			if (sezione != null)
			{
                Quatania.GenericDatoMgd.Point3DMgd xyPnt = new Quatania.GenericDatoMgd.Point3DMgd();
                Quatania.GenericDatoMgd.Point3DMgd verPnt = new Quatania.GenericDatoMgd.Point3DMgd();
                Quatania.GenericDatoMgd.DatoMgd tempDato = new Quatania.GenericDatoMgd.DatoMgd();

				sezione.getDato(4002, tempDato);
				double angCurva = 0;
				double angTan = 0;
				double prog = 0;
				prog = tempDato.reale;
				tracciato.getDatiAProg(tempDato.reale, xyPnt, ref angTan, verPnt, ref angCurva);

				tempDato.tipo = 4004;
				tempDato.reale = xyPnt.x;
				sezione.setDato(tempDato);

				tempDato.tipo = 4005;
				tempDato.reale = xyPnt.y;
				sezione.setDato(tempDato);

				tempDato.tipo = 4014;
				tempDato.reale = angTan;
				sezione.setDato(tempDato);

				int err = 0;
				// tempDato is replaced by the route's returned object, and only its type is
				// changed to 4016 before storing.
				tempDato = tracciato.getDato(22452, prog, ref err);

				tempDato.tipo = 4016;
				sezione.setDato(tempDato);

			}
		}

		/// <summary>
		/// Public so a caller can dock any dictionary control into the grid panel, where it fills
		/// the whole panel.
		/// </summary>
		public void impostaDictionaryGridControl(Quatania.GenericForms.CDDictionaryControl dictionaryControl) 
		{ 
			dictionaryControl.Dock = DockStyle.Fill;
			panelGridControl.Controls.Add(dictionaryControl); 
		}

		/// <summary>
		/// Lets the user choose an existing layer; the text box changes only when the dialog
		/// returns OK.
		/// </summary>
		private void buttonSelezionaSezioni_Click(object sender, System.EventArgs e)
		{
			SelLayerForm dialog = new SelLayerForm(_diz);
			dialog.caricaListaLayer();

			if (dialog.ShowDialog() == DialogResult.OK)
			{
				textBoxLayerSezioni.Text = dialog.NomeLayer;
			}
		}

		/// <summary>
		/// Each designer caption serves as the lookup key for its own translation.
		/// </summary>
		private void traduciStringhe()
		{
			Aiuto.Text = _diz.TrMsg(Aiuto.Text);
			Cancel.Text = _diz.TrMsg(Cancel.Text);
			Ok.Text = _diz.TrMsg(Ok.Text);
			this.Text = _diz.TrMsg(this.Text);
			this.groupBoxLayerSezioni.Text = _diz.TrMsg(this.groupBoxLayerSezioni.Text);
			this.buttonSelezionaSezioni.Text = _diz.TrMsg(this.buttonSelezionaSezioni.Text);
			this.labelLayerSezioni.Text = _diz.TrMsg(this.labelLayerSezioni.Text);
			this.groupBoxAsse.Text = _diz.TrMsg(this.groupBoxAsse.Text);
			this.labelProgF.Text = _diz.TrMsg(this.labelProgF.Text);
			this.labelLunghezza.Text = _diz.TrMsg(this.labelLunghezza.Text);
			this.labelProI.Text = _diz.TrMsg(this.labelProI.Text);
			this.labelAsse.Text = _diz.TrMsg(this.labelAsse.Text);
			this.checkBoxDisegnaNomi.Text = _diz.TrMsg(this.checkBoxDisegnaNomi.Text);
			this.groupBoxNomi.Text = _diz.TrMsg(this.groupBoxNomi.Text);
		}
		
		/// <summary>
		/// Opens the help viewer from the CD path with a quoted argument joining that path and a
		/// topic page; any failure to start it is silently ignored.
		/// </summary>
		private void Aiuto_Click(object sender, System.EventArgs e)
		{
			string argument = "\"" + Quatania.CADFactoryMgd.CADFactory.GetGeneralUtils().GetCDPath() + "|_Comando_Sezione_Singola_cdplsez1_.htm\"";
			try
			{
				System.Diagnostics.Process.Start(Quatania.CADFactoryMgd.CADFactory.GetGeneralUtils().GetCDPath() + "cdhelp.exe", argument);
			}
			catch
			{
			}
		}

		[System.Runtime.InteropServices.DllImport("USER32.DLL")]
		static extern IntPtr SetActiveWindow(IntPtr hwnd);

		/// <summary>
		/// Gives activation back to the process main window, used before a drawing pick.
		/// </summary>
		void _SetActiveMainWindow()
		{
			SetActiveWindow(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle);
		}

		[System.Runtime.InteropServices.DllImport("USER32.DLL")]
		public static extern bool EnableWindow(IntPtr HWnd, bool Enabled);

		/// <summary>
		/// Enables or disables input to the process main window around the point pick.
		/// </summary>
		void _EnableMainWindow(bool enable)
		{
			EnableWindow(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle, enable);
		}

		/// <summary>
		/// Only an OK close is checked. Each failed check shows a message and sets e.Cancel,
		/// keeping the dialog open while fields copied before it stay in datiNomiSez. Numbers go
		/// through double.TryParse with the current culture, so the decimal separator follows
		/// regional settings.
		/// </summary>
		private void CDPlsez1Form_FormClosing(object sender, FormClosingEventArgs e)
		{
			double tDouble = 0;

			if (this.DialogResult == DialogResult.OK)
			{
				if (textBoxLayerSezioni.Text == "")
				{
					System.Windows.Forms.MessageBox.Show(_diz.TrMsg("Inserire un nome per il layer!"));
					e.Cancel = true;
					return;
				}

				// Both layer names must be non-empty, and both checks show the same message.
				if (impNomiUC.Layer == "")
				{
					System.Windows.Forms.MessageBox.Show(_diz.TrMsg("Inserire un nome per il layer!"));
					e.Cancel = true;
					return;
				}

				datiNomiSez.layer_dis = impNomiUC.Layer;

				if (double.TryParse(impNomiUC.HTesto, out tDouble) == false)
				{
					System.Windows.Forms.MessageBox.Show(_diz.TrMsg("Altezza testo: valore non valido!"));
					e.Cancel = true;
					return;
				}
				datiNomiSez.h_testo = tDouble;

				if (double.TryParse(impNomiUC.Scostamento, out tDouble) == false)
				{
					System.Windows.Forms.MessageBox.Show(_diz.TrMsg("Scostamento: valore non valido!"));
					e.Cancel = true;
					return;
				}
				datiNomiSez.sco = tDouble;

				if (double.TryParse(impNomiUC.Lung, out tDouble) == false)
				{
					System.Windows.Forms.MessageBox.Show(_diz.TrMsg("Lunghezza: valore non valido!"));
					e.Cancel = true;
					return;
				}
				datiNomiSez.lunglinea = tDouble;

				if (double.TryParse(impNomiUC.Spessore, out tDouble) == false)
				{
					System.Windows.Forms.MessageBox.Show(_diz.TrMsg("Spessore: valore non valido!"));
					e.Cancel = true;
					return;
				}
				datiNomiSez.speslinea = tDouble;

				datiNomiSez.tipo = impNomiUC.Tipo;

				// Booleans are stored as 1 or 0.
				if (impNomiUC.Linea)
					datiNomiSez.dislinea = 1;
				else
					datiNomiSez.dislinea = 0;

				if (impNomiUC.DisNome)
					datiNomiSez.disnome = 1;
				else
					datiNomiSez.disnome = 0;

				datiNomiSez.prefnome = impNomiUC.PrefissoNome;

				if (impNomiUC.DisProg)
					datiNomiSez.disprog = 1;
				else
					datiNomiSez.disprog = 0;

				datiNomiSez.prefprog = impNomiUC.PrefissoProg;

				datiNomiSez.decprog = impNomiUC.Decimali;

				datiNomiSez.tipoprog = impNomiUC.TipoProg;

				datiNomiSez.@or = impNomiUC.Orient;

				datiNomiSez.pos = impNomiUC.Posiz;

				datiNomiSez.posizione = impNomiUC.PosNomeProg;
				
				// The same settings go to the container and the selected section, so sezione must
				// have been set by aggiungiSezione.
				ISezioni.SetDatiNomeSezione(datiNomiSez);
				sezione.SetDatiNomeSezione(datiNomiSez);

                Quatania.GenericDatoMgd.DatoMgd tempDato2 = new Quatania.GenericDatoMgd.DatoMgd();

				// The layer is written last, in a new object, from the text box, which may differ
				// from the loaded layer if the user picked or typed another.
				tempDato2.tipo = 4201;
				tempDato2.stringa = textBoxLayerSezioni.Text;
				ISezioni.setDato(tempDato2);
			}
		}

		/// <summary>
		/// Unchecking turns off name drawing (disnomesez 0) and collapses an expanded form so the
		/// names panel is hidden.
		/// </summary>
		private void checkBoxDisegnaNomi_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBoxDisegnaNomi.Checked == true)
			{
				datiNomiSez.disnomesez = 1;
				buttonDisNomi.Enabled = true;
			}
			else
			{
				datiNomiSez.disnomesez = 0;
				buttonDisNomi.Enabled = false;

				if (isSmall == false)
				{
					this.splitContainer1.Size = new System.Drawing.Size(402, 528);
					this.Size = new System.Drawing.Size(411, 560);
					buttonDisNomi.Text = ">>>>>>";
					isSmall = true;
				}
			}
		}

		/// <summary>
		/// Toggles the width: expanded at 883 by 560 shows the names group, collapsed at 411 by 560
		/// shows only the left pane; the arrows point in the direction of the next toggle.
		/// </summary>
		private void buttonDisNomi_Click(object sender, System.EventArgs e)
		{
			if (isSmall == true)
			{
				this.splitContainer1.Size = new System.Drawing.Size(874, 528);
				this.Size = new System.Drawing.Size(883, 560);
				buttonDisNomi.Text = "<<<<<<";
				isSmall = false;
			}
			else
			{
				this.splitContainer1.Size = new System.Drawing.Size(402, 528);
				this.Size = new System.Drawing.Size(411, 560);
				buttonDisNomi.Text = ">>>>>>";
				isSmall = true;
			}
		}

		/// <summary>
		/// Releases the resources used by the Form.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to releases only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here before the base release.
			if( disposing )
			{
				if (components != null) 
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
			this.Cancel = new System.Windows.Forms.Button();
			this.Aiuto = new System.Windows.Forms.Button();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer3 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.groupBoxLayerSezioni = new System.Windows.Forms.GroupBox();
			this.buttonDisNomi = new System.Windows.Forms.Button();
			this.checkBoxDisegnaNomi = new System.Windows.Forms.CheckBox();
			this.buttonSelezionaSezioni = new System.Windows.Forms.Button();
			this.textBoxLayerSezioni = new System.Windows.Forms.TextBox();
			this.labelLayerSezioni = new System.Windows.Forms.Label();
			this.groupBoxAsse = new System.Windows.Forms.GroupBox();
			this.textBoxProgF = new System.Windows.Forms.TextBox();
			this.textBoxProgI = new System.Windows.Forms.TextBox();
			this.textBoxLunghezza = new System.Windows.Forms.TextBox();
			this.textBoxAsse = new System.Windows.Forms.TextBox();
			this.labelProgF = new System.Windows.Forms.Label();
			this.labelLunghezza = new System.Windows.Forms.Label();
			this.labelProI = new System.Windows.Forms.Label();
			this.labelAsse = new System.Windows.Forms.Label();
			this.panelGridControl = new System.Windows.Forms.Panel();
			this.groupBoxNomi = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
			this.splitContainer3.Panel1.SuspendLayout();
			this.splitContainer3.Panel2.SuspendLayout();
			this.splitContainer3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.groupBoxLayerSezioni.SuspendLayout();
			this.groupBoxAsse.SuspendLayout();
			this.SuspendLayout();
			// 
			// Ok
			// 
			this.Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
			this.Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Ok.Location = new System.Drawing.Point(290, 19);
			this.Ok.Name = "Ok";
			this.Ok.Size = new System.Drawing.Size(95, 23);
			this.Ok.TabIndex = 11;
			this.Ok.Text = "Ok";
			this.Ok.UseVisualStyleBackColor = true;
			// 
			// Cancel
			// 
			this.Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(391, 19);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(95, 23);
			this.Cancel.TabIndex = 12;
			this.Cancel.Text = "Annulla";
			this.Cancel.UseVisualStyleBackColor = true;
			// 
			// Aiuto
			// 
			this.Aiuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
			this.Aiuto.Location = new System.Drawing.Point(492, 19);
			this.Aiuto.Name = "Aiuto";
			this.Aiuto.Size = new System.Drawing.Size(95, 23);
			this.Aiuto.TabIndex = 13;
			this.Aiuto.Text = "?";
			this.Aiuto.UseVisualStyleBackColor = true;
			this.Aiuto.Click += new System.EventHandler(this.Aiuto_Click);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.IsSplitterFixed = false;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
			this.splitContainer1.Panel1MinSize = 470;
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.Aiuto);
			this.splitContainer1.Panel2.Controls.Add(this.Ok);
			this.splitContainer1.Panel2.Controls.Add(this.Cancel);
			this.splitContainer1.Size = new System.Drawing.Size(877, 532);
			this.splitContainer1.SplitterDistance = 471;
			this.splitContainer1.TabIndex = 9;
			// 
			// splitContainer3
			// 
			this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.None;
			this.splitContainer3.Location = new System.Drawing.Point(0, 0);
			this.splitContainer3.Name = "splitContainer3";
			// 
			// splitContainer3.Panel1
			// 
			this.splitContainer3.Panel1.Controls.Add(this.splitContainer2);
			this.splitContainer3.Panel1MinSize = 402;
			// 
			// splitContainer3.Panel2
			// 
			this.splitContainer3.Panel2.Controls.Add(this.groupBoxNomi);
			this.splitContainer3.Size = new System.Drawing.Size(877, 471);
			this.splitContainer3.SplitterDistance = 402;
			this.splitContainer3.TabIndex = 0;
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.groupBoxLayerSezioni);
			this.splitContainer2.Panel1.Controls.Add(this.groupBoxAsse);
			this.splitContainer2.Panel1MinSize = 153;
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.panelGridControl);
			this.splitContainer2.Size = new System.Drawing.Size(402, 471);
			this.splitContainer2.SplitterDistance = 153;
			this.splitContainer2.TabIndex = 2;
			// 
			// groupBoxLayerSezioni
			// 
			this.groupBoxLayerSezioni.Controls.Add(this.buttonDisNomi);
			this.groupBoxLayerSezioni.Controls.Add(this.checkBoxDisegnaNomi);
			this.groupBoxLayerSezioni.Controls.Add(this.buttonSelezionaSezioni);
			this.groupBoxLayerSezioni.Controls.Add(this.textBoxLayerSezioni);
			this.groupBoxLayerSezioni.Controls.Add(this.labelLayerSezioni);
			this.groupBoxLayerSezioni.Location = new System.Drawing.Point(214, 3);
			this.groupBoxLayerSezioni.Name = "groupBoxLayerSezioni";
			this.groupBoxLayerSezioni.Size = new System.Drawing.Size(183, 147);
			this.groupBoxLayerSezioni.TabIndex = 1;
			this.groupBoxLayerSezioni.TabStop = false;
			this.groupBoxLayerSezioni.Text = "Sezioni";
			// 
			// buttonDisNomi
			// 
			this.buttonDisNomi.Location = new System.Drawing.Point(5, 110);
			this.buttonDisNomi.Name = "buttonDisNomi";
			this.buttonDisNomi.Size = new System.Drawing.Size(171, 23);
			this.buttonDisNomi.TabIndex = 5;
			this.buttonDisNomi.Text = ">>>>>>";
			this.buttonDisNomi.UseVisualStyleBackColor = true;
			this.buttonDisNomi.Click += new System.EventHandler(this.buttonDisNomi_Click);
			// 
			// checkBoxDisegnaNomi
			// 
			this.checkBoxDisegnaNomi.AutoSize = true;
			this.checkBoxDisegnaNomi.Location = new System.Drawing.Point(7, 87);
			this.checkBoxDisegnaNomi.Name = "checkBoxDisegnaNomi";
			this.checkBoxDisegnaNomi.Size = new System.Drawing.Size(139, 17);
			this.checkBoxDisegnaNomi.TabIndex = 4;
			this.checkBoxDisegnaNomi.Text = "Disegna/Aggiorna Nomi";
			this.checkBoxDisegnaNomi.UseVisualStyleBackColor = true;
			this.checkBoxDisegnaNomi.CheckedChanged += new System.EventHandler(this.checkBoxDisegnaNomi_CheckedChanged);
			// 
			// buttonSelezionaSezioni
			// 
			this.buttonSelezionaSezioni.Location = new System.Drawing.Point(6, 45);
			this.buttonSelezionaSezioni.Name = "buttonSelezionaSezioni";
			this.buttonSelezionaSezioni.Size = new System.Drawing.Size(171, 23);
			this.buttonSelezionaSezioni.TabIndex = 3;
			this.buttonSelezionaSezioni.Text = "Seleziona ...";
			this.buttonSelezionaSezioni.UseVisualStyleBackColor = true;
			this.buttonSelezionaSezioni.Click += new System.EventHandler(this.buttonSelezionaSezioni_Click);
			// 
			// textBoxLayerSezioni
			// 
			this.textBoxLayerSezioni.Location = new System.Drawing.Point(41, 19);
			this.textBoxLayerSezioni.Name = "textBoxLayerSezioni";
			this.textBoxLayerSezioni.Size = new System.Drawing.Size(136, 20);
			this.textBoxLayerSezioni.TabIndex = 1;
			// 
			// labelLayerSezioni
			// 
			this.labelLayerSezioni.AutoSize = true;
			this.labelLayerSezioni.Location = new System.Drawing.Point(4, 22);
			this.labelLayerSezioni.Name = "labelLayerSezioni";
			this.labelLayerSezioni.Size = new System.Drawing.Size(33, 13);
			this.labelLayerSezioni.TabIndex = 0;
			this.labelLayerSezioni.Text = "Layer";
			// 
			// groupBoxAsse
			// 
			this.groupBoxAsse.Controls.Add(this.textBoxProgF);
			this.groupBoxAsse.Controls.Add(this.textBoxProgI);
			this.groupBoxAsse.Controls.Add(this.textBoxLunghezza);
			this.groupBoxAsse.Controls.Add(this.textBoxAsse);
			this.groupBoxAsse.Controls.Add(this.labelProgF);
			this.groupBoxAsse.Controls.Add(this.labelLunghezza);
			this.groupBoxAsse.Controls.Add(this.labelProI);
			this.groupBoxAsse.Controls.Add(this.labelAsse);
			this.groupBoxAsse.Location = new System.Drawing.Point(3, 3);
			this.groupBoxAsse.Name = "groupBoxAsse";
			this.groupBoxAsse.Size = new System.Drawing.Size(205, 147);
			this.groupBoxAsse.TabIndex = 0;
			this.groupBoxAsse.TabStop = false;
			this.groupBoxAsse.Text = "Asse / Elementi asse";
			// 
			// textBoxProgF
			// 
			this.textBoxProgF.Location = new System.Drawing.Point(119, 113);
			this.textBoxProgF.Name = "textBoxProgF";
			this.textBoxProgF.ReadOnly = true;
			this.textBoxProgF.Size = new System.Drawing.Size(75, 20);
			this.textBoxProgF.TabIndex = 0;
			this.textBoxProgF.TabStop = false;
			this.textBoxProgF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textBoxProgI
			// 
			this.textBoxProgI.Location = new System.Drawing.Point(119, 81);
			this.textBoxProgI.Name = "textBoxProgI";
			this.textBoxProgI.ReadOnly = true;
			this.textBoxProgI.Size = new System.Drawing.Size(75, 20);
			this.textBoxProgI.TabIndex = 0;
			this.textBoxProgI.TabStop = false;
			this.textBoxProgI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textBoxLunghezza
			// 
			this.textBoxLunghezza.Location = new System.Drawing.Point(119, 49);
			this.textBoxLunghezza.Name = "textBoxLunghezza";
			this.textBoxLunghezza.ReadOnly = true;
			this.textBoxLunghezza.Size = new System.Drawing.Size(75, 20);
			this.textBoxLunghezza.TabIndex = 0;
			this.textBoxLunghezza.TabStop = false;
			this.textBoxLunghezza.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textBoxAsse
			// 
			this.textBoxAsse.Location = new System.Drawing.Point(119, 17);
			this.textBoxAsse.Name = "textBoxAsse";
			this.textBoxAsse.ReadOnly = true;
			this.textBoxAsse.Size = new System.Drawing.Size(75, 20);
			this.textBoxAsse.TabIndex = 0;
			this.textBoxAsse.TabStop = false;
			this.textBoxAsse.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// labelProgF
			// 
			this.labelProgF.AutoSize = true;
			this.labelProgF.Location = new System.Drawing.Point(8, 116);
			this.labelProgF.Name = "labelProgF";
			this.labelProgF.Size = new System.Drawing.Size(90, 13);
			this.labelProgF.TabIndex = 3;
			this.labelProgF.Text = "Progressiva finale";
			// 
			// labelLunghezza
			// 
			this.labelLunghezza.AutoSize = true;
			this.labelLunghezza.Location = new System.Drawing.Point(8, 52);
			this.labelLunghezza.Name = "labelLunghezza";
			this.labelLunghezza.Size = new System.Drawing.Size(59, 13);
			this.labelLunghezza.TabIndex = 2;
			this.labelLunghezza.Text = "Lunghezza";
			// 
			// labelProI
			// 
			this.labelProI.AutoSize = true;
			this.labelProI.Location = new System.Drawing.Point(8, 84);
			this.labelProI.Name = "labelProI";
			this.labelProI.Size = new System.Drawing.Size(96, 13);
			this.labelProI.TabIndex = 1;
			this.labelProI.Text = "Progressiva iniziale";
			// 
			// labelAsse
			// 
			this.labelAsse.AutoSize = true;
			this.labelAsse.Location = new System.Drawing.Point(8, 20);
			this.labelAsse.Name = "labelAsse";
			this.labelAsse.Size = new System.Drawing.Size(30, 13);
			this.labelAsse.TabIndex = 0;
			this.labelAsse.Text = "Asse";
			// 
			// panelGridControl
			// 
			this.panelGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGridControl.Location = new System.Drawing.Point(0, 0);
			this.panelGridControl.Name = "panelGridControl";
			this.panelGridControl.Size = new System.Drawing.Size(402, 314);
			this.panelGridControl.TabIndex = 3;
			// 
			// groupBoxNomi
			// 
			this.groupBoxNomi.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxNomi.Location = new System.Drawing.Point(0, 0);
			this.groupBoxNomi.Name = "groupBoxNomi";
			this.groupBoxNomi.Size = new System.Drawing.Size(471, 471);
			this.groupBoxNomi.TabIndex = 0;
			this.groupBoxNomi.TabStop = false;
			this.groupBoxNomi.Text = "Disegno Nome";
			// 
			// CDPlSez1Form
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(877, 532);
			this.Controls.Add(this.splitContainer1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(411, 560);
			this.Name = "CDPlSez1Form";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Sezioni";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CDPlsez1Form_FormClosing);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer3.Panel1.ResumeLayout(false);
			this.splitContainer3.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
			this.splitContainer3.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.groupBoxLayerSezioni.ResumeLayout(false);
			this.groupBoxLayerSezioni.PerformLayout();
			this.groupBoxAsse.ResumeLayout(false);
			this.groupBoxAsse.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
