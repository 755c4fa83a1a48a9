/*
 * A dialog that collects options for sorting the survey book. Eight check boxes are exposed as 0/1
 * properties, which the caller reads after the dialog closes. A group of layer-position settings
 * behaves differently: setData loads those values from a parameter dictionary, and the click and
 * validation handlers write each change back at once through setDato. setData must run before the
 * user touches that group, because every handler calls into _datiDictParCalc, which starts as
 * null. One scratch DatoMgd, dato, is reused for every read and write.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;
using Quatania.CDFoundationMix;

using CDTOPOGRAFIA_MGD;
using Quatania;



namespace Quatania.cdrilievo {
	/// <summary>
	/// Dialog box di ordinamento del Libretto
	/// </summary>
	public class OrdinaLibretto : Form{

		private ITO_Parametri_Calcolo _datiDictParCalc = null;
		/// <summary>
		/// Filled by getCodici in setData, then searched by utility.getLabel for the mode-list
		/// entry.
		/// </summary>
		private ArrayList _codiciParCalc = new ArrayList();
		private int resDato;

		/// <summary>
		/// Looked up when the instance is created; traduciStringhe uses it to replace the
		/// designer's literal texts.
		/// </summary>
		private IDizionarioMgd _diz1 = (IDizionarioMgd)IDizionarioFactoryMgd.getFactory().getDizionario("cdrilievo.dll");
		/// <summary>
		/// Shared buffer. Each getDato call overwrites it, and each handler sets tipo and one value
		/// field before calling setDato.
		/// </summary>
		private DatoMgd dato = new DatoMgd();
		/// <summary>
		/// Receives the label found by getLabel: intero is the dato type to query and cdObj holds
		/// the combo whose entries name the two modes.
		/// </summary>
		private DatoMgd cod = new DatoMgd();


        /// <summary>
        /// Each property returns 1 when its box is checked and 0 otherwise. The designer checks the
        /// first six boxes by default, so sttesta and pftesta start at 0.
        /// </summary>
        public int ordpnoti
        {
            get { return checkBoxPuntiNoti.Checked ? 1 : 0; }
        }
        public int ordcoord
        {
            get { return checkBoxCoordinate.Checked ? 1 : 0; }
        }
        public int ordstaz
        {
            get { return checkBoxStazioni.Checked ? 1 : 0; }
        }
        public int ordlet
        {
            get { return checkBoxLetture.Checked ? 1 : 0; }
        }
        public int ordstazGps
        {
            get { return checkBoxStazioniGPS.Checked ? 1 : 0; }
        }
        public int ordpletGps
        {
            get { return checkBoxLettureGPS.Checked ? 1 : 0; }
        }
        public int sttesta
        {
            get { return checkBoxLettureVersoStazioni.Checked ? 1 : 0; }
        }
        public int pftesta
        {
            get { return checkBoxLettureVersoPF.Checked ? 1 : 0; }
        }

		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.CheckBox checkBoxPuntiNoti;
		private System.Windows.Forms.CheckBox checkBoxCoordinate;
		private System.Windows.Forms.CheckBox checkBoxStazioni;
		private System.Windows.Forms.CheckBox checkBoxLetture;
		private System.Windows.Forms.CheckBox checkBoxStazioniGPS;
		private System.Windows.Forms.CheckBox checkBoxLettureGPS;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox checkBoxLettureVersoPF;
		private System.Windows.Forms.CheckBox checkBoxLettureVersoStazioni;
		private System.Windows.Forms.RadioButton radioButtonInCodice;
		private System.Windows.Forms.RadioButton radioButtonInNote;
		private System.Windows.Forms.TextBox textBoxCodiceStrato;
		private System.Windows.Forms.Label labelCodiceStato;
		private System.Windows.Forms.CheckBox checkBoxPosStrati;

		private System.ComponentModel.IContainer components;



        public OrdinaLibretto()
        {
			InitializeComponent();
			// Must follow InitializeComponent, since the controls have to exist before their texts
			// are replaced.
			traduciStringhe();		
		}


		/// <summary>
		/// Traduzione stringhe.
		/// </summary>
		private void traduciStringhe() 
		{
			this.buttonCancel.Text = _diz1.TrMsg("Annulla");
			this.checkBoxCoordinate.Text = _diz1.TrMsg("Ordina Coordinate");
			this.checkBoxLetture.Text = _diz1.TrMsg("Ordina Letture nel libretto");
			this.checkBoxLettureGPS.Text = _diz1.TrMsg("Ordina Letture GPS");
			this.checkBoxLettureVersoPF.Text = _diz1.TrMsg("Letture verso PF catastali in test (dopo letture a stazioni)");
			this.checkBoxLettureVersoStazioni.Text = _diz1.TrMsg("Letture verso stazioni in testa");
			this.checkBoxPosStrati.Text = _diz1.TrMsg("Mantenere la posizione degli strati");
			this.checkBoxPuntiNoti.Text = _diz1.TrMsg("Ordina Punti Noti");
			this.checkBoxStazioni.Text = _diz1.TrMsg("Ordina Elenco Stazioni");
			this.checkBoxStazioniGPS.Text = _diz1.TrMsg("Ordina Elenco Stazioni GPS");
			this.labelCodiceStato.Text = _diz1.TrMsg("Codice di identificazione strato XXX = ");
			this.radioButtonInCodice.Text = _diz1.TrMsg("in codice");
			this.radioButtonInNote.Text = _diz1.TrMsg("in note");
			this.Text = _diz1.TrMsg("Ordina libretto");
		}


		public void setData(ITO_Parametri_Calcolo datiDictParCalc) {

			_datiDictParCalc = datiDictParCalc;

			// If the code list can't be loaded (any result other than 1), nothing below runs and
			// the whole layer group keeps its designer state.
			if (_datiDictParCalc.getCodici(_codiciParCalc, out IParametri pAux, (int)TiDato_Enum.TD_LISTA_CODICI_PARCALC) != 1)
			{
				return;
			}


			resDato = _datiDictParCalc.getDato((int)TiDato_Enum.TD_CODICE_IDENTIFICAZIONE_STRATI_IN_NOTE, dato);

			// Copied now because the getDato call below reuses dato and overwrites this string.
			this.textBoxCodiceStrato.Text = dato.stringa;
			if (utility.getLabel(_codiciParCalc, (int)TiDato_Enum.TD_LISTA_MODALITA_IDENTIFICAZIONE_STRATI_IN_NOTE, ref cod))
			{
				resDato = _datiDictParCalc.getDato(cod.intero, dato);

				// resDato is a bit set; the combo is used only when the DATO_OK bit is present and
				// cdObj is non-null.
				if (utility.hasBit(resDato, DatoMgd.RES.DATO_OK) && cod.cdObj != null)
				{
					ICombo combo = (ICombo)cod.cdObj;


					ArrayList lista = new ArrayList();
					combo.getLista(lista);

					// The first list entry relabels the "in note" button and the second relabels
					// "in codice". With entries A, B, C the buttons read A and B, and C is
					// ignored. With fewer than two entries, the translated text stays on the
					// remaining button.
					var i = 0;

					foreach (DatoMgd dto in lista)
					{
						switch (i) {
						case 0:
							this.radioButtonInNote.Text = dto.stringa;
							break;
						case 1:
							this.radioButtonInCodice.Text = dto.stringa;
							break;
						}
						i++;
					}

					// An exact string match against the relabelled buttons picks the checked one;
					// if neither matches, neither button is checked.
					if (dato.stringa == this.radioButtonInNote.Text)
					{
						this.radioButtonInNote.Checked = true;
					}
					else if (dato.stringa == this.radioButtonInCodice.Text)
					{
						this.radioButtonInCodice.Checked = true;
					}
				}
			}

            // Overwrites dato a third time, now with the fixed-position flag.
            resDato = _datiDictParCalc.getDato((int)TiDato_Enum.TD_STATI_POSIZIONE_FISSA, dato);

            // The box takes the stored value. In the false case the layer-code controls are disabled, as
            // they are when the box is cleared.
            this.checkBoxPosStrati.Checked = dato.booleano;
            if (!dato.booleano)
            {
                this.checkBoxPosStrati.Checked = false;
                this.labelCodiceStato.Enabled = false;
                this.textBoxCodiceStrato.Enabled = false;
                this.radioButtonInNote.Enabled = false;
                this.radioButtonInCodice.Enabled = false;
            }
        }

		private void checkBoxLetture_Click(object sender, EventArgs e) {
			// The two ordering sub-options stay enabled while at least one of the two reading
			// boxes is checked. checkBoxLettureGPS_Click applies the same rule, so either box can
			// re-enable them.
			if (!checkBoxLetture.Checked && !checkBoxLettureGPS.Checked)
			{
				checkBoxLettureVersoStazioni.Enabled = false;
				checkBoxLettureVersoPF.Enabled = false;
			}
			else 
			{
				checkBoxLettureVersoStazioni.Enabled = true;
				checkBoxLettureVersoPF.Enabled = true;
			}
		}

		private void checkBoxPosStrati_Click(object sender, EventArgs e) {
			// The flag is written to the dictionary on every click rather than on Ok; nothing here
			// reverts it on Cancel.
			this.dato.tipo = (int)TiDato_Enum.TD_STATI_POSIZIONE_FISSA;
			this.dato.booleano = this.checkBoxPosStrati.Checked;
			_datiDictParCalc.setDato(dato);
			if (!this.checkBoxPosStrati.Checked)
			{
				this.labelCodiceStato.Enabled = false;
				this.textBoxCodiceStrato.Enabled = false;
				this.radioButtonInNote.Enabled = false;
				this.radioButtonInCodice.Enabled = false;
			}
			else 
			{
				this.labelCodiceStato.Enabled = true;
				this.textBoxCodiceStrato.Enabled = true;
				this.radioButtonInNote.Enabled = true;
				this.radioButtonInCodice.Enabled = true;
			}
		}

		private void checkBoxLettureGPS_Click(object sender, EventArgs e) {
			if (!checkBoxLettureGPS.Checked && !checkBoxLetture.Checked)
			{
				checkBoxLettureVersoStazioni.Enabled = false;
				checkBoxLettureVersoPF.Enabled = false;
			}
			else 
			{
				checkBoxLettureVersoStazioni.Enabled = true;
				checkBoxLettureVersoPF.Enabled = true;
			}
		}

		private void textBoxCodiceStrato_Validated(object sender, EventArgs e) {
			// Runs once the text box passes validation as focus leaves, storing its text as the
			// layer identification code.
			this.dato.tipo = (int)TiDato_Enum.TD_CODICE_IDENTIFICAZIONE_STRATI_IN_NOTE;
			this.dato.stringa = this.textBoxCodiceStrato.Text;
			_datiDictParCalc.setDato(dato);
		}

		private void radioButtonInNote_Click(object sender, EventArgs e) {
			this.dato.tipo = (int)TiDato_Enum.TD_LISTA_MODALITA_IDENTIFICAZIONE_STRATI_IN_NOTE;
			// Stores the button's displayed text, which setData took from the combo list, so the
			// value saved is the same string setData compares on the next load.
			this.dato.stringa = this.radioButtonInNote.Text;
			_datiDictParCalc.setDato(dato);
		}

		private void radioButtonInCodice_Click(object sender, EventArgs e) {
			this.dato.tipo = (int)TiDato_Enum.TD_LISTA_MODALITA_IDENTIFICAZIONE_STRATI_IN_NOTE;
			this.dato.stringa = this.radioButtonInCodice.Text;
			_datiDictParCalc.setDato(dato);
		}










		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// The designer components are released only on an explicit dispose, not during
			// finalization.
			if ( disposing )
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
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrdinaLibretto));
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.checkBoxPuntiNoti = new System.Windows.Forms.CheckBox();
			this.checkBoxCoordinate = new System.Windows.Forms.CheckBox();
			this.checkBoxStazioni = new System.Windows.Forms.CheckBox();
			this.checkBoxLetture = new System.Windows.Forms.CheckBox();
			this.checkBoxStazioniGPS = new System.Windows.Forms.CheckBox();
			this.checkBoxLettureGPS = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButtonInCodice = new System.Windows.Forms.RadioButton();
			this.radioButtonInNote = new System.Windows.Forms.RadioButton();
			this.textBoxCodiceStrato = new System.Windows.Forms.TextBox();
			this.labelCodiceStato = new System.Windows.Forms.Label();
			this.checkBoxPosStrati = new System.Windows.Forms.CheckBox();
			this.checkBoxLettureVersoPF = new System.Windows.Forms.CheckBox();
			this.checkBoxLettureVersoStazioni = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(102, 243);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 0;
			this.buttonOk.Text = "Ok";
			this.buttonOk.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(183, 243);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Annulla";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// checkBoxPuntiNoti
			// 
			this.checkBoxPuntiNoti.AutoSize = true;
			this.checkBoxPuntiNoti.Checked = true;
			this.checkBoxPuntiNoti.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxPuntiNoti.Location = new System.Drawing.Point(15, 13);
			this.checkBoxPuntiNoti.Name = "checkBoxPuntiNoti";
			this.checkBoxPuntiNoti.Size = new System.Drawing.Size(106, 17);
			this.checkBoxPuntiNoti.TabIndex = 2;
			this.checkBoxPuntiNoti.Text = "Ordina Punti Noti";
			this.checkBoxPuntiNoti.UseVisualStyleBackColor = true;
			// 
			// checkBoxCoordinate
			// 
			this.checkBoxCoordinate.AutoSize = true;
			this.checkBoxCoordinate.Checked = true;
			this.checkBoxCoordinate.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxCoordinate.Location = new System.Drawing.Point(14, 36);
			this.checkBoxCoordinate.Name = "checkBoxCoordinate";
			this.checkBoxCoordinate.Size = new System.Drawing.Size(111, 17);
			this.checkBoxCoordinate.TabIndex = 3;
			this.checkBoxCoordinate.Text = "Ordina Coordinate";
			this.checkBoxCoordinate.UseVisualStyleBackColor = true;
			// 
			// checkBoxStazioni
			// 
			this.checkBoxStazioni.AutoSize = true;
			this.checkBoxStazioni.Checked = true;
			this.checkBoxStazioni.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxStazioni.Location = new System.Drawing.Point(189, 12);
			this.checkBoxStazioni.Name = "checkBoxStazioni";
			this.checkBoxStazioni.Size = new System.Drawing.Size(133, 17);
			this.checkBoxStazioni.TabIndex = 4;
			this.checkBoxStazioni.Text = "Ordina Elenco Stazioni";
			this.checkBoxStazioni.UseVisualStyleBackColor = true;
			// 
			// checkBoxLetture
			// 
			this.checkBoxLetture.AutoSize = true;
			this.checkBoxLetture.Checked = true;
			this.checkBoxLetture.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxLetture.Location = new System.Drawing.Point(14, 59);
			this.checkBoxLetture.Name = "checkBoxLetture";
			this.checkBoxLetture.Size = new System.Drawing.Size(144, 17);
			this.checkBoxLetture.TabIndex = 5;
			this.checkBoxLetture.Text = "Ordina Letture nel libretto";
			this.checkBoxLetture.UseVisualStyleBackColor = true;
			this.checkBoxLetture.Click += new System.EventHandler(this.checkBoxLetture_Click);
			// 
			// checkBoxStazioniGPS
			// 
			this.checkBoxStazioniGPS.AutoSize = true;
			this.checkBoxStazioniGPS.Checked = true;
			this.checkBoxStazioniGPS.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxStazioniGPS.Location = new System.Drawing.Point(189, 36);
			this.checkBoxStazioniGPS.Name = "checkBoxStazioniGPS";
			this.checkBoxStazioniGPS.Size = new System.Drawing.Size(158, 17);
			this.checkBoxStazioniGPS.TabIndex = 6;
			this.checkBoxStazioniGPS.Text = "Ordina Elenco Stazioni GPS";
			this.checkBoxStazioniGPS.UseVisualStyleBackColor = true;
			// 
			// checkBoxLettureGPS
			// 
			this.checkBoxLettureGPS.AutoSize = true;
			this.checkBoxLettureGPS.Checked = true;
			this.checkBoxLettureGPS.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxLettureGPS.Location = new System.Drawing.Point(189, 59);
			this.checkBoxLettureGPS.Name = "checkBoxLettureGPS";
			this.checkBoxLettureGPS.Size = new System.Drawing.Size(118, 17);
			this.checkBoxLettureGPS.TabIndex = 7;
			this.checkBoxLettureGPS.Text = "Ordina Letture GPS";
			this.checkBoxLettureGPS.UseVisualStyleBackColor = true;
			this.checkBoxLettureGPS.Click += new System.EventHandler(this.checkBoxLettureGPS_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButtonInCodice);
			this.groupBox1.Controls.Add(this.radioButtonInNote);
			this.groupBox1.Controls.Add(this.textBoxCodiceStrato);
			this.groupBox1.Controls.Add(this.labelCodiceStato);
			this.groupBox1.Controls.Add(this.checkBoxPosStrati);
			this.groupBox1.Location = new System.Drawing.Point(14, 126);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(333, 100);
			this.groupBox1.TabIndex = 8;
			this.groupBox1.TabStop = false;
			// 
			// radioButtonInCodice
			// 
			this.radioButtonInCodice.AutoSize = true;
			this.radioButtonInCodice.Location = new System.Drawing.Point(104, 77);
			this.radioButtonInCodice.Name = "radioButtonInCodice";
			this.radioButtonInCodice.Size = new System.Drawing.Size(68, 17);
			this.radioButtonInCodice.TabIndex = 4;
			this.radioButtonInCodice.TabStop = true;
			this.radioButtonInCodice.Text = "in codice";
			this.radioButtonInCodice.UseVisualStyleBackColor = true;
			this.radioButtonInCodice.Click += new System.EventHandler(this.radioButtonInCodice_Click);
			// 
			// radioButtonInNote
			// 
			this.radioButtonInNote.AutoSize = true;
			this.radioButtonInNote.Location = new System.Drawing.Point(23, 77);
			this.radioButtonInNote.Name = "radioButtonInNote";
			this.radioButtonInNote.Size = new System.Drawing.Size(57, 17);
			this.radioButtonInNote.TabIndex = 3;
			this.radioButtonInNote.TabStop = true;
			this.radioButtonInNote.Text = "in note";
			this.radioButtonInNote.UseVisualStyleBackColor = true;
			this.radioButtonInNote.Click += new System.EventHandler(this.radioButtonInNote_Click);
			// 
			// textBoxCodiceStrato
			// 
			this.textBoxCodiceStrato.Location = new System.Drawing.Point(241, 42);
			this.textBoxCodiceStrato.Name = "textBoxCodiceStrato";
			this.textBoxCodiceStrato.Size = new System.Drawing.Size(68, 20);
			this.textBoxCodiceStrato.TabIndex = 2;
			this.textBoxCodiceStrato.Validated += new System.EventHandler(this.textBoxCodiceStrato_Validated);
			// 
			// labelCodiceStato
			// 
			this.labelCodiceStato.AutoSize = true;
			this.labelCodiceStato.Location = new System.Drawing.Point(20, 45);
			this.labelCodiceStato.Name = "labelCodiceStato";
			this.labelCodiceStato.Size = new System.Drawing.Size(186, 13);
			this.labelCodiceStato.TabIndex = 1;
			this.labelCodiceStato.Text = "Codice di identificazione strato XXX = ";
			// 
			// checkBoxPosStrati
			// 
			this.checkBoxPosStrati.AutoSize = true;
			this.checkBoxPosStrati.Location = new System.Drawing.Point(23, 17);
			this.checkBoxPosStrati.Name = "checkBoxPosStrati";
			this.checkBoxPosStrati.Size = new System.Drawing.Size(185, 17);
			this.checkBoxPosStrati.TabIndex = 0;
			this.checkBoxPosStrati.Text = "Mantenere la posizione degli strati";
			this.checkBoxPosStrati.UseVisualStyleBackColor = true;
			this.checkBoxPosStrati.Click += new System.EventHandler(this.checkBoxPosStrati_Click);
			// 
			// checkBoxLettureVersoPF
			// 
			this.checkBoxLettureVersoPF.AutoSize = true;
			this.checkBoxLettureVersoPF.Location = new System.Drawing.Point(37, 103);
			this.checkBoxLettureVersoPF.Name = "checkBoxLettureVersoPF";
			this.checkBoxLettureVersoPF.Size = new System.Drawing.Size(289, 17);
			this.checkBoxLettureVersoPF.TabIndex = 9;
			this.checkBoxLettureVersoPF.Text = "Letture verso PF catastali in test (dopo letture a stazioni)";
			this.checkBoxLettureVersoPF.UseVisualStyleBackColor = true;
			// 
			// checkBoxLettureVersoStazioni
			// 
			this.checkBoxLettureVersoStazioni.AutoSize = true;
			this.checkBoxLettureVersoStazioni.Location = new System.Drawing.Point(37, 82);
			this.checkBoxLettureVersoStazioni.Name = "checkBoxLettureVersoStazioni";
			this.checkBoxLettureVersoStazioni.Size = new System.Drawing.Size(163, 17);
			this.checkBoxLettureVersoStazioni.TabIndex = 10;
			this.checkBoxLettureVersoStazioni.Text = "Letture verso stazioni in testa";
			this.checkBoxLettureVersoStazioni.UseVisualStyleBackColor = true;
			// 
			// OrdinaLibretto
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(360, 273);
			this.Controls.Add(this.checkBoxLettureVersoStazioni);
			this.Controls.Add(this.checkBoxLettureVersoPF);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.checkBoxLettureGPS);
			this.Controls.Add(this.checkBoxStazioniGPS);
			this.Controls.Add(this.checkBoxLetture);
			this.Controls.Add(this.checkBoxStazioni);
			this.Controls.Add(this.checkBoxCoordinate);
			this.Controls.Add(this.checkBoxPuntiNoti);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "OrdinaLibretto";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Ordina libretto";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
