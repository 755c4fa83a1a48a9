/*
 * A WinForms dialog that shows four read-only limit values from cartiglioProfilo, lets the user
 * pick a layer name for a sections group, and hosts a CDDictionaryControl grid that edits the
 * first section of that group. The caller builds the form and then calls aggiungiSezione, which
 * binds the group and the grid. The layer box's TextChanged handler writes through _ISezioni, so
 * aggiungiSezione must run before that box changes. Grid button clicks hand control to the main
 * window so the user can pick a point, and the result goes back into the clicked datum. Edits
 * raise DatoChanged, which runs OnEdit and reports the error codes -3 and -8.
 */
using Quatania.GenericForms;
using Quatania.GenericDatoMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix.Sezione;
using Quatania.CADFactoryMgd;
using Quatania.CDFoundationMix.Group;
using Quatania.CDFoundationMix;
using Quatania.CDEngineeringMix.GestOggetto;
using Quatania.CDTranslatorMgd;

using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Quatania.CDPlSez
{
	public class CDPrSez1Form : System.Windows.Forms.Form
	{
		#region Variabili

		/// <summary>
		/// Shared buffer: aggiungiSezione fills it with the layer datum, and the polyline branch of
		/// dictionarySezione_CDButtonClick reuses it to read section values, so each use overwrites
		/// the other.
		/// </summary>
		private DatoMgd dato = new DatoMgd();
		IDizionarioMgd _diz;
		IGestioneOggettoMgd cartiglioProfilo;
		ISezioniMgd _ISezioni;
		ISezioneMgd sezione;
		private CDDictionaryControl dictionarySezione = null;
		IGroup tableSezioni;
		string _pathcd = "";
		/// <summary>
		/// Stored only; the constructor tests its parameter directly.
		/// </summary>
		private int _activationType;
		private System.Windows.Forms.GroupBox groupBoxLimitiCartiglio;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox textBoxProgF;
		private System.Windows.Forms.Label labelQrif;
		private System.Windows.Forms.Label labelQmax;
		private System.Windows.Forms.TextBox textBoxProgI;
		private System.Windows.Forms.TextBox textBoxQrif;
		private System.Windows.Forms.Label labelProgF;
		private System.Windows.Forms.Label labelProI;
		private System.Windows.Forms.TextBox textBoxQmax;
		private System.Windows.Forms.Button buttonSelezionaSezioni;
		private System.Windows.Forms.TextBox textBoxLayerSezioni;
		private System.Windows.Forms.Label labelLayerSezioni;
		private System.Windows.Forms.GroupBox groupBoxSezioni;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.Button Aiuto;
		private System.Windows.Forms.Button Ok;
		private System.Windows.Forms.Button Cancel;
        private Panel panelGridControl;
        #endregion
        public CDPrSez1Form(IGestioneOggettoMgd _cartiglio, IDizionarioMgd diz, string pathcd, int activationType)
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            _diz = diz;
            _pathcd = pathcd;
            cartiglioProfilo = _cartiglio;
			_activationType = activationType;

			// A fixed en-US culture keeps the text independent of the machine locale; "N3" gives
			// three decimals with comma grouping, e.g. 1234.5 becomes "1,234.500".
			textBoxQrif.Text = cartiglioProfilo.getQuotaRiferimento().ToString("N3", new CultureInfo("en-US"));
			textBoxQmax.Text = cartiglioProfilo.getQuotaMax().ToString("N3", new CultureInfo("en-US"));
			textBoxProgI.Text = cartiglioProfilo.getProgressivaIniziale().ToString("N3", new CultureInfo("en-US"));
			textBoxProgF.Text = cartiglioProfilo.getProgressivaFinale().ToString("N3", new CultureInfo("en-US"));

			traduciStringhe();

			// With activation type 2 the layer can neither be typed nor chosen from the layer
			// list.
			if (activationType == 2)
			{
				buttonSelezionaSezioni.Visible = false;
				textBoxLayerSezioni.Enabled = false;
			}
			// Upper-case input matches the ToUpper applied to names chosen in SelLayerForm.
			textBoxLayerSezioni.CharacterCasing = CharacterCasing.Upper;
		}

		/// <summary>
		/// Returns 0, with no grid built, when the group is empty (isEmpty returns nonzero);
		/// otherwise returns 1 once the grid shows the first section.
		/// </summary>
		public int aggiungiSezione(ISezioniMgd ISezioni,string layerSezioni)
		{

			_ISezioni = ISezioni;
		
			// The layer is written to ISezioni as datum 4201 before the group is read.
			dato.tipo = 4201;
			dato.stringa = layerSezioni;
			((ICDObjectMgd)ISezioni).setDato(dato);

			tableSezioni = ISezioni.getSezioniGroup();

            if (tableSezioni.isEmpty() != 0)
            {
                return 0;
            }
            // Only the first member is taken; the loop breaks after one pass.
            foreach (IGroupMember elem in tableSezioni)
            {
                sezione = (ISezioneMgd)elem.getContenuto();
                break;
            }
			// Setting Text raises textBoxLayerSezioni_TextChanged, which needs _ISezioni, assigned
			// above.
			textBoxLayerSezioni.Text = layerSezioni;

            dictionarySezione = new CDDictionaryControl();
			dictionarySezione.CDButtonClick += new DatiDictionaryEventHandler(dictionarySezione_CDButtonClick);
			impostaDictionaryGridControl(dictionarySezione);
			dictionarySezione.setDictionaryData((IDatiDictionary)sezione, 4022);
			((ICDObjectMgd)sezione).DatoChanged += new DatoEventHandler(sezione_DatoChanged);

			return 1;
		}

		/// <summary>
		/// Forwards the changed datum type to OnEdit. Only -3 and -8 produce a message; any other
		/// result is silent.
		/// </summary>
		private void sezione_DatoChanged(object sender, DatoEventArgs e)
		{
			int return_;
			return_= _ISezioni.OnEdit(e.Dato.tipo,null);
			if (return_ == -3)
			{
				MessageBox.Show(_diz.TrMsg("La progressiva deve essere compresa fra la minima e la massima!"));
			}
			if (return_ == -8)
			{
				MessageBox.Show(_diz.TrMsg("La quota deve essere compresa tra tra quella di riferimento e quella massima!"));
			}
		}

		private void dictionarySezione_CDButtonClick(object sender, DatiDictionaryEventArgs _args)
		{
			// The main window is enabled and activated and this form hidden, so the CAD point
			// prompt can take input.
			_EnableMainWindow(true);
			_SetActiveMainWindow();
			
			this.Visible=false;

			Point3DMgd P = null;

			// Datum 4002 stores the X offset from the origin in reale, e.g. P.x = 105.5 and origin
			// x = 100 give 5.5.
			if( _args.Dato.tipo == 4002 )//quota sezione
			{

				if( CADFactory.GetGeneralUtils().GetPoint( null, _diz.TrMsg( "Seleziona punto: " ), out P ) > 0 )
				{
					double temp = P.x - cartiglioProfilo.getOrigine().x;
					_args.Dato.reale = temp;
				}
			}
			else if( _args.Dato.tipo >= 4100 && _args.Dato.tipo <= 4199)
			{
				// For types 4100–4199 the Y offset is stored as text in the current culture. If
				// GetPoint returns 0 or less, the values are computed from a polyline instead.
				if ( CADFactory.GetGeneralUtils().GetPoint(null, _diz.TrMsg( "Seleziona punto(ESC per selezione polilinea): " ), out P) >0)
				{
					double temp = P.y - cartiglioProfilo.getOrigine().y;
					_args.Dato.stringa = temp.ToString();
				}
				else
				{
					cartiglioProfilo.CalcolaQuotaSezioniProfiloSuPolilinea(_ISezioni, _args.Dato.tipo,true);

					// Every section overwrites stringa in turn, so the last section in the group
					// supplies the value.
					IEnumerator grpEnumerator = _ISezioni.getSezioniGroup().GetEnumerator();
					while (grpEnumerator.MoveNext())
					{
						ISezioneMgd _sezione = (ISezioneMgd)(((IGroupMember)grpEnumerator.Current).getContenuto());
						((ICDObjectMgd)_sezione).getDato(_args.Dato.tipo, dato);
						_args.Dato.stringa = dato.stringa;
					}
					
				}
			}
			
			// Runs on every path, including when no point was picked, so the main window ends up
			// disabled again.
			this.Visible = true;
			_EnableMainWindow(false);
		}

		private void impostaDictionaryGridControl(CDDictionaryControl dictionarySezione)
		{
			dictionarySezione.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGridControl.Controls.Add(dictionarySezione);
		}

		private void traduciStringhe()
		{
			Aiuto.Text = _diz.TrMsg(Aiuto.Text);
			Cancel.Text = _diz.TrMsg(Cancel.Text);
			Ok.Text = _diz.TrMsg(Ok.Text);
			this.Text = _diz.TrMsg(this.Text);

			groupBoxLimitiCartiglio.Text = _diz.TrMsg(groupBoxLimitiCartiglio.Text);
			buttonSelezionaSezioni.Text = _diz.TrMsg(buttonSelezionaSezioni.Text);
			labelLayerSezioni.Text = _diz.TrMsg(labelLayerSezioni.Text);
			labelProgF.Text = _diz.TrMsg(labelProgF.Text);
			labelQmax.Text = _diz.TrMsg(labelQmax.Text);
			labelProI.Text = _diz.TrMsg(labelProI.Text);
			labelQrif.Text = _diz.TrMsg(labelQrif.Text);

		}

		private void Aiuto_Click(object sender, System.EventArgs e)
		{
			// The help argument is wrapped in double quotes; any exception from Process.Start is
			// swallowed.
			string _path = "\"" + CADFactory.GetGeneralUtils().GetCDPath() + @"|_Comando_Sezione_Singola_cdprsez1_.htm" + "\"";
			try
			{
				System.Diagnostics.Process.Start(CADFactory.GetGeneralUtils().GetCDPath() + @"cdhelp.exe", _path);
			}
			catch{}
		}

		#region "Gestione Codice Mainform modale"
		[DllImport("user32.dll", EntryPoint = "SetActiveWindow")]
		private static extern IntPtr SetActiveWindow(IntPtr hwnd);
		/// <summary>
		/// Gives focus back to the process's main window through user32.
		/// </summary>
		private void _SetActiveMainWindow()
		{
			SetActiveWindow(Process.GetCurrentProcess().MainWindowHandle);
		}

		[DllImport("user32.dll")] 
		public static extern bool EnableWindow ( IntPtr HWnd, bool Enabled );
		/// <summary>
		/// Passing false blocks input to the main window while this form is shown.
		/// </summary>
		private void _EnableMainWindow(bool enable)
		{
			EnableWindow(Process.GetCurrentProcess().MainWindowHandle,enable);

		}

		#endregion "Gestione Codice Mainform modale"

		private void buttonSelezionaSezioni_Click(object sender, System.EventArgs e)
		{
			// The layer list is loaded before the dialog is shown; the chosen name is upper-cased
			// before it is stored.
			SelLayerForm _selLayerForm = new SelLayerForm(_diz);
			_selLayerForm.caricaListaLayer();

			if(_selLayerForm.ShowDialog()==DialogResult.OK)
				this.textBoxLayerSezioni.Text=_selLayerForm.NomeLayer.ToUpper();
		}

		/// <summary>
		/// Uses a fresh DatoMgd rather than the shared dato, so the polyline buffer in
		/// dictionarySezione_CDButtonClick is not touched.
		/// </summary>
		private void textBoxLayerSezioni_TextChanged(object sender, System.EventArgs e)
		{
			DatoMgd _dato = new DatoMgd();
			_dato.tipo = 4201;
			_dato.stringa = this.textBoxLayerSezioni.Text;
			((ICDObjectMgd)_ISezioni).setDato(_dato);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBoxLimitiCartiglio = new System.Windows.Forms.GroupBox();
			this.textBoxProgF = new System.Windows.Forms.TextBox();
			this.labelQrif = new System.Windows.Forms.Label();
			this.labelQmax = new System.Windows.Forms.Label();
			this.textBoxProgI = new System.Windows.Forms.TextBox();
			this.textBoxQrif = new System.Windows.Forms.TextBox();
			this.labelProgF = new System.Windows.Forms.Label();
			this.labelProI = new System.Windows.Forms.Label();
			this.textBoxQmax = new System.Windows.Forms.TextBox();
			this.buttonSelezionaSezioni = new System.Windows.Forms.Button();
			this.textBoxLayerSezioni = new System.Windows.Forms.TextBox();
			this.labelLayerSezioni = new System.Windows.Forms.Label();
			this.groupBoxSezioni = new System.Windows.Forms.GroupBox();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.panelGridControl = new System.Windows.Forms.Panel();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.Aiuto = new System.Windows.Forms.Button();
			this.Ok = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.groupBoxLimitiCartiglio.SuspendLayout();
			this.groupBoxSezioni.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxLimitiCartiglio
			// 
			this.groupBoxLimitiCartiglio.Controls.Add(this.textBoxProgF);
			this.groupBoxLimitiCartiglio.Controls.Add(this.labelQrif);
			this.groupBoxLimitiCartiglio.Controls.Add(this.labelQmax);
			this.groupBoxLimitiCartiglio.Controls.Add(this.textBoxProgI);
			this.groupBoxLimitiCartiglio.Controls.Add(this.textBoxQrif);
			this.groupBoxLimitiCartiglio.Controls.Add(this.labelProgF);
			this.groupBoxLimitiCartiglio.Controls.Add(this.labelProI);
			this.groupBoxLimitiCartiglio.Controls.Add(this.textBoxQmax);
			this.groupBoxLimitiCartiglio.Location = new System.Drawing.Point(5, 3);
			this.groupBoxLimitiCartiglio.Name = "groupBoxLimitiCartiglio";
			this.groupBoxLimitiCartiglio.Size = new System.Drawing.Size(397, 83);
			this.groupBoxLimitiCartiglio.TabIndex = 1;
			this.groupBoxLimitiCartiglio.TabStop = false;
			this.groupBoxLimitiCartiglio.Text = "Limiti cartiglio";
			// 
			// textBoxProgF
			// 
			this.textBoxProgF.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.textBoxProgF.Location = new System.Drawing.Point(306, 53);
			this.textBoxProgF.Name = "textBoxProgF";
			this.textBoxProgF.ReadOnly = true;
			this.textBoxProgF.Size = new System.Drawing.Size(77, 20);
			this.textBoxProgF.TabIndex = 7;
			this.textBoxProgF.TabStop = false;
			this.textBoxProgF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// labelQrif
			// 
			this.labelQrif.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelQrif.AutoSize = true;
			this.labelQrif.Location = new System.Drawing.Point(6, 24);
			this.labelQrif.Name = "labelQrif";
			this.labelQrif.Size = new System.Drawing.Size(98, 13);
			this.labelQrif.TabIndex = 5;
			this.labelQrif.Text = "Quota di riferimento";
			// 
			// labelQmax
			// 
			this.labelQmax.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelQmax.AutoSize = true;
			this.labelQmax.Location = new System.Drawing.Point(206, 24);
			this.labelQmax.Name = "labelQmax";
			this.labelQmax.Size = new System.Drawing.Size(79, 13);
			this.labelQmax.TabIndex = 10;
			this.labelQmax.Text = "Quota massima";
			// 
			// textBoxProgI
			// 
			this.textBoxProgI.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.textBoxProgI.Location = new System.Drawing.Point(111, 53);
			this.textBoxProgI.Name = "textBoxProgI";
			this.textBoxProgI.ReadOnly = true;
			this.textBoxProgI.Size = new System.Drawing.Size(77, 20);
			this.textBoxProgI.TabIndex = 8;
			this.textBoxProgI.TabStop = false;
			this.textBoxProgI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textBoxQrif
			// 
			this.textBoxQrif.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.textBoxQrif.Location = new System.Drawing.Point(111, 21);
			this.textBoxQrif.Name = "textBoxQrif";
			this.textBoxQrif.ReadOnly = true;
			this.textBoxQrif.Size = new System.Drawing.Size(77, 20);
			this.textBoxQrif.TabIndex = 4;
			this.textBoxQrif.TabStop = false;
			this.textBoxQrif.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// labelProgF
			// 
			this.labelProgF.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelProgF.AutoSize = true;
			this.labelProgF.Location = new System.Drawing.Point(206, 56);
			this.labelProgF.Name = "labelProgF";
			this.labelProgF.Size = new System.Drawing.Size(90, 13);
			this.labelProgF.TabIndex = 11;
			this.labelProgF.Text = "Progressiva finale";
			// 
			// labelProI
			// 
			this.labelProI.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelProI.AutoSize = true;
			this.labelProI.Location = new System.Drawing.Point(6, 56);
			this.labelProI.Name = "labelProI";
			this.labelProI.Size = new System.Drawing.Size(96, 13);
			this.labelProI.TabIndex = 9;
			this.labelProI.Text = "Progressiva iniziale";
			// 
			// textBoxQmax
			// 
			this.textBoxQmax.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.textBoxQmax.Location = new System.Drawing.Point(306, 21);
			this.textBoxQmax.Name = "textBoxQmax";
			this.textBoxQmax.ReadOnly = true;
			this.textBoxQmax.Size = new System.Drawing.Size(77, 20);
			this.textBoxQmax.TabIndex = 6;
			this.textBoxQmax.TabStop = false;
			this.textBoxQmax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// buttonSelezionaSezioni
			// 
			this.buttonSelezionaSezioni.Location = new System.Drawing.Point(306, 19);
			this.buttonSelezionaSezioni.Name = "buttonSelezionaSezioni";
			this.buttonSelezionaSezioni.Size = new System.Drawing.Size(77, 23);
			this.buttonSelezionaSezioni.TabIndex = 6;
			this.buttonSelezionaSezioni.Text = "Seleziona ...";
			this.buttonSelezionaSezioni.UseVisualStyleBackColor = true;
			this.buttonSelezionaSezioni.Click += new System.EventHandler(this.buttonSelezionaSezioni_Click);
			// 
			// textBoxLayerSezioni
			// 
			this.textBoxLayerSezioni.Location = new System.Drawing.Point(44, 21);
			this.textBoxLayerSezioni.Name = "textBoxLayerSezioni";
			this.textBoxLayerSezioni.Size = new System.Drawing.Size(251, 20);
			this.textBoxLayerSezioni.TabIndex = 5;
			this.textBoxLayerSezioni.TextChanged += new System.EventHandler(this.textBoxLayerSezioni_TextChanged);
			// 
			// labelLayerSezioni
			// 
			this.labelLayerSezioni.AutoSize = true;
			this.labelLayerSezioni.Location = new System.Drawing.Point(5, 24);
			this.labelLayerSezioni.Name = "labelLayerSezioni";
			this.labelLayerSezioni.Size = new System.Drawing.Size(33, 13);
			this.labelLayerSezioni.TabIndex = 4;
			this.labelLayerSezioni.Text = "Layer";
			// 
			// groupBoxSezioni
			// 
			this.groupBoxSezioni.Controls.Add(this.textBoxLayerSezioni);
			this.groupBoxSezioni.Controls.Add(this.buttonSelezionaSezioni);
			this.groupBoxSezioni.Controls.Add(this.labelLayerSezioni);
			this.groupBoxSezioni.Location = new System.Drawing.Point(5, 92);
			this.groupBoxSezioni.Name = "groupBoxSezioni";
			this.groupBoxSezioni.Size = new System.Drawing.Size(397, 51);
			this.groupBoxSezioni.TabIndex = 7;
			this.groupBoxSezioni.TabStop = false;
			this.groupBoxSezioni.Text = "Sezioni";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.groupBoxLimitiCartiglio);
			this.splitContainer1.Panel1.Controls.Add(this.groupBoxSezioni);
			this.splitContainer1.Panel2.Controls.Add(this.panelGridControl);
			this.splitContainer1.Size = new System.Drawing.Size(408, 344);
			this.splitContainer1.SplitterDistance = 150;
			this.splitContainer1.TabIndex = 8;
			// 
			// panelGridControl
			// 
			this.panelGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGridControl.Location = new System.Drawing.Point(0, 0);
			this.panelGridControl.Name = "panelGridControl";
			this.panelGridControl.Size = new System.Drawing.Size(408, 190);
			this.panelGridControl.TabIndex = 0;
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer2.Panel1.Controls.Add(this.splitContainer1);
			this.splitContainer2.Panel2.Controls.Add(this.Aiuto);
			this.splitContainer2.Panel2.Controls.Add(this.Ok);
			this.splitContainer2.Panel2.Controls.Add(this.Cancel);
			this.splitContainer2.Size = new System.Drawing.Size(408, 397);
			this.splitContainer2.SplitterDistance = 344;
			this.splitContainer2.TabIndex = 9;
			// 
			// Aiuto
			// 
			this.Aiuto.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.Aiuto.Location = new System.Drawing.Point(258, 11);
			this.Aiuto.Name = "Aiuto";
			this.Aiuto.Size = new System.Drawing.Size(95, 23);
			this.Aiuto.TabIndex = 16;
			this.Aiuto.Text = "?";
			this.Aiuto.UseVisualStyleBackColor = true;
			this.Aiuto.Click += new System.EventHandler(this.Aiuto_Click);
			// 
			// Ok
			// 
			this.Ok.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Ok.Location = new System.Drawing.Point(56, 11);
			this.Ok.Name = "Ok";
			this.Ok.Size = new System.Drawing.Size(95, 23);
			this.Ok.TabIndex = 14;
			this.Ok.Text = "Ok";
			this.Ok.UseVisualStyleBackColor = true;
			// 
			// Cancel
			// 
			this.Cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(157, 11);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(95, 23);
			this.Cancel.TabIndex = 15;
			this.Cancel.Text = "Annulla";
			this.Cancel.UseVisualStyleBackColor = true;
			// 
			// CDPrSez1Form
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(408, 397);
			this.Controls.Add(this.splitContainer2);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CDPrSez1Form";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Sezioni";
			this.groupBoxLimitiCartiglio.ResumeLayout(false);
			this.groupBoxLimitiCartiglio.PerformLayout();
			this.groupBoxSezioni.ResumeLayout(false);
			this.groupBoxSezioni.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
