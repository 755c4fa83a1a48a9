/*
 * Offers a choice between two leveling types as a pair of radio buttons and, for the chosen type,
 * shows and edits three numeric values held in one of two data dictionaries. setData must run
 * first: it stores the dictionaries and code lists, captions the group and radio buttons from the
 * list behind code 25508, and clicks the button that matches the stored choice. Each radio Click
 * handler writes the choice back under 25508, then fills and shows its own three labels and text
 * boxes while hiding the other set, which sits at the same positions. Each text box is checked as
 * a double on Validating and written to its dictionary on Validated. The fields dato and cod are
 * scratch records reused by every method, so each call overwrites what the previous one left in
 * them.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;

namespace Quatania.cdrilievo
{
	/// <summary>
	/// Descrizione di riepilogo per CalcoloTipoCalcoloLiv.
	/// </summary>
	public class CalcoloTipoCalcoloLiv : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Holds the leveling choice under 25508 and the three values shown for the second radio
		/// button (25529, 25531, 25532).
		/// </summary>
		private Quatania.GenericForms.IDatiDictionary _datiDictParCalc;
		/// <summary>
		/// Holds the three values shown for the first radio button (25121, 25120, 25126) and is
		/// handed to the dialog opened by buttonCalcolaRaggio.
		/// </summary>
		private Quatania.GenericForms.IDatiDictionary _datiDictDatiAmbGeo;
		/// <summary>
		/// Code lists passed to utility.getLabel to look up captions; setData must assign them
		/// before any handler runs.
		/// </summary>
		private ArrayList _codiciParCalc;
		private ArrayList _codiciDatiAmbGeo;
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxTipoLivellazione;
        private System.Windows.Forms.Label labelAltimetrica3;
        private System.Windows.Forms.Label labelAltimetrica2;
        private System.Windows.Forms.Label labelAltimetrica;
        private System.Windows.Forms.RadioButton radioButtonTipoLivellazione1;
        private System.Windows.Forms.RadioButton radioButtonTipoLivellazione0;
        private System.Windows.Forms.Label labelQuota;
		private System.Windows.Forms.Label labelRifrazione;
		private System.Windows.Forms.Label labelRaggio;
		private System.Windows.Forms.TextBox textBoxAltimetrica3;
		private System.Windows.Forms.TextBox textBoxAltimetrica2;
		private System.Windows.Forms.TextBox textBoxAltimetrica;
		private System.Windows.Forms.TextBox textBoxQuota;
		private System.Windows.Forms.TextBox textBoxRaggio;
		private System.Windows.Forms.TextBox textBoxRifrazione;
		private System.Windows.Forms.Button buttonCalcolaRaggio;
        /// <summary>
        /// Scratch record for every getDato and setDato call; handlers set tipo and stringa or
        /// reale just before each write.
        /// </summary>
        private DatoMgd dato = new DatoMgd();
        /// <summary>
        /// Scratch record filled by utility.getLabel: stringa supplies captions, and in setData
        /// intero and cdObj also supply the lookup key and the list source.
        /// </summary>
        private DatoMgd cod = new DatoMgd();

        public CalcoloTipoCalcoloLiv()
		{
			// Chiamata richiesta da Progettazione Windows Form.
			InitializeComponent();
		}

		/// <summary>
		/// Stores the dictionaries and code lists, then captions and selects the radio buttons; the
		/// result is always true.
		/// </summary>
		public bool setData(IDatiDictionary datiDictParCalc, ArrayList codiciParCalc, IDatiDictionary datiDictDatiAmbGeo, ArrayList codiciDatiAmbGeo)
		{
			_datiDictParCalc = datiDictParCalc;
			_datiDictDatiAmbGeo = datiDictDatiAmbGeo;
			_codiciParCalc = codiciParCalc;
			_codiciDatiAmbGeo = codiciDatiAmbGeo;

            if (utility.getLabel(_codiciParCalc, 25508, ref cod))
            {
                groupBoxTipoLivellazione.Text = cod.stringa;
                // Captions and a selection are applied only when the RES2 bit is reported for the
                // stored value; otherwise both radio buttons keep their designer text and none is
                // selected.
                if (utility.hasBit(_datiDictParCalc.getDato(cod.intero, dato), DatoMgd.RES.RES2))
                {
                    if (cod.cdObj != null)
                    {
                        // The cast throws if cdObj is not an ICombo.
                        ICombo cmb = (ICombo)cod.cdObj;
                        ArrayList codici = new ArrayList();
                        cmb.getLista(codici);
                        int i = 0;
                        // Only the first two list entries are used: with three entries the third
                        // is ignored, and with one entry radioButtonTipoLivellazione1 keeps its
                        // designer text.
                        foreach (DatoMgd pd in codici)
                        {
                            switch (i)
                            {
                                case 0:
                                    radioButtonTipoLivellazione0.Text = pd.stringa;
                                    break;
                                case 1:
                                    radioButtonTipoLivellazione1.Text = pd.stringa;
                                    break;
                            }
                            i++;
                        }
                        // setto poi il radioButton checked se esiste
                        if (dato.stringa == radioButtonTipoLivellazione0.Text)
                        {
                            radioButtonTipoLivellazione0.PerformClick();
                        }
                        else if (dato.stringa == radioButtonTipoLivellazione1.Text)
                        {
                            radioButtonTipoLivellazione1.PerformClick();
                        }
                        else
                        {
                            // A stored string that matches neither caption falls back to the first
                            // button, so the control never opens with no field set shown.
                            radioButtonTipoLivellazione0.PerformClick();
                        }
                    }
                }
            }
			return true;
		}

		/// <summary>
		/// Records the first leveling type, then loads and shows the three values from
		/// _datiDictDatiAmbGeo along with the calculate button.
		/// </summary>
		private void radioButtonTipoLivellazione0_Click(object sender, System.EventArgs e)
		{
            dato.tipo = 25508;
            dato.stringa = radioButtonTipoLivellazione0.Text;
			// Written before the reads below because getDato reuses dato and would replace the
			// choice just stored.
			_datiDictParCalc.setDato(dato);

            if (utility.getLabel(_codiciDatiAmbGeo, 25121, ref cod))
            {
                labelRaggio.Text = cod.stringa;
            }
            _datiDictDatiAmbGeo.getDato(25121, dato);
			textBoxRaggio.Text = dato.reale.ToString();

            if (utility.getLabel(_codiciDatiAmbGeo, 25120, ref cod))
            {
                labelRifrazione.Text = cod.stringa;
            }
            _datiDictDatiAmbGeo.getDato(25120, dato);
			textBoxRifrazione.Text = dato.reale.ToString();

            if (utility.getLabel(_codiciDatiAmbGeo, 25126, ref cod))
            {
                labelQuota.Text = cod.stringa;
            }
            _datiDictDatiAmbGeo.getDato(25126, dato);
			textBoxQuota.Text = dato.reale.ToString();

			// These controls share positions with the raggio, rifrazione and quota set, so only
			// one set can be visible without the two overlapping.
			labelAltimetrica.Visible = false;
			labelAltimetrica2.Visible = false;
			labelAltimetrica3.Visible = false;

			textBoxAltimetrica.Visible = false;
			textBoxAltimetrica2.Visible = false;
			textBoxAltimetrica3.Visible = false;

			labelRaggio.Visible = true;
			buttonCalcolaRaggio.Visible = true;
			labelRifrazione.Visible = true;
			labelQuota.Visible = true;
			textBoxRaggio.Visible = true;
			textBoxRifrazione.Visible = true;
			textBoxQuota.Visible = true;
		}

		/// <summary>
		/// Records the second leveling type, then loads and shows the three values from
		/// _datiDictParCalc and hides the first set.
		/// </summary>
		private void radioButtonTipoLivellazione1_Click(object sender, System.EventArgs e)
		{
            dato.tipo = 25508;
            dato.stringa = radioButtonTipoLivellazione1.Text;
			_datiDictParCalc.setDato(dato);

            if (utility.getLabel(_codiciParCalc, 25529, ref cod))
            {
                labelAltimetrica.Text = cod.stringa;
            }
            _datiDictParCalc.getDato(25529, dato);
			textBoxAltimetrica.Text = dato.reale.ToString();

            if (utility.getLabel(_codiciParCalc, 25531, ref cod))
            {
                labelAltimetrica2.Text = cod.stringa;
            }
            _datiDictParCalc.getDato(25531, dato);
			textBoxAltimetrica2.Text = dato.reale.ToString();
            if (utility.getLabel(_codiciParCalc, 25532, ref cod))
            {
                labelAltimetrica3.Text = cod.stringa;
            }
            _datiDictParCalc.getDato(25532, dato);
			textBoxAltimetrica3.Text = dato.reale.ToString();

			labelAltimetrica.Visible = true;
			labelAltimetrica2.Visible = true;
			labelAltimetrica3.Visible = true;

			textBoxAltimetrica.Visible = true;
			textBoxAltimetrica2.Visible = true;
			textBoxAltimetrica3.Visible = true;

			labelRaggio.Visible = false;
			buttonCalcolaRaggio.Visible = false;
			labelRifrazione.Visible = false;
			labelQuota.Visible = false;
			textBoxRaggio.Visible = false;
			textBoxRifrazione.Visible = false;
			textBoxQuota.Visible = false;
		}

		/// <summary>
		/// Setting Cancel on text that does not parse keeps focus in the box, so Validated is not
		/// raised and the dictionary keeps its old value; the other boxes follow the same pattern.
		/// </summary>
		private void textBoxAltimetrica_Validating(object sender, CancelEventArgs e)
		{
			double x;
			if (!double.TryParse(textBoxAltimetrica.Text, out x))
			{
				e.Cancel = true;
				return;
			}
		}

		private void textBoxAltimetrica_Validated(object sender, System.EventArgs e)
		{
            dato.tipo = 25529;
            // The parse result is ignored because Validating has already rejected text that does
            // not parse.
            double.TryParse(textBoxAltimetrica.Text, out dato.reale);
			_datiDictParCalc.setDato(dato);
		}

		private void textBoxAltimetrica2_Validating(object sender, CancelEventArgs e)
		{
			double x;
			if (!double.TryParse(textBoxAltimetrica2.Text, out x))
			{
				e.Cancel = true;
				return;
			}
		}

		private void textBoxAltimetrica2_Validated(object sender, System.EventArgs e)
		{
            dato.tipo = 25531;
            double.TryParse(textBoxAltimetrica2.Text, out dato.reale);
			_datiDictParCalc.setDato(dato);
		}

		private void textBoxAltimetrica3_Validating(object sender, CancelEventArgs e)
		{
			double x;
			if (!double.TryParse(textBoxAltimetrica3.Text, out x))
			{
				e.Cancel = true;
				return;
			}
		}

		private void textBoxAltimetrica3_Validated(object sender, System.EventArgs e)
		{
            dato.tipo = 25532;
            double.TryParse(textBoxAltimetrica3.Text, out dato.reale);
			_datiDictParCalc.setDato(dato);
		}

		private void textBoxRaggio_Validating(object sender, CancelEventArgs e)
		{
			double x;
			if (!double.TryParse(textBoxRaggio.Text, out x))
			{
				e.Cancel = true;
				return;
			}
		}

		private void textBoxRaggio_Validated(object sender, System.EventArgs e)
		{
            dato.tipo = 25121;
            double.TryParse(textBoxRaggio.Text, out dato.reale);
			_datiDictDatiAmbGeo.setDato(dato);
		}

		/// <summary>
		/// Opens a modal dialog that shows _datiDictDatiAmbGeo for key 26186, titled with the 25121
		/// caption when one is found.
		/// </summary>
		private void buttonCalcolaRaggio_Click(object sender, System.EventArgs e)
		{
			FormOk formOk = new FormOk();
            if (utility.getLabel(_codiciDatiAmbGeo, 25121, ref cod))
            {
                formOk.Text = cod.stringa;
            }

			CDDictionaryControl control = new CDDictionaryControl();
			control.Dock = System.Windows.Forms.DockStyle.Fill;
			control.setDictionaryData(_datiDictDatiAmbGeo, 26186);
			formOk.panel.Controls.Add(control);
			formOk.ShowDialog();

            // Once ShowDialog returns, 25121 is read again so the text box shows whatever value
            // the dictionary now holds.
            _datiDictDatiAmbGeo.getDato(25121, dato);
			textBoxRaggio.Text = dato.reale.ToString();
		}

		private void textBoxRifrazione_Validating(object sender, CancelEventArgs e)
		{
			double x;
			if (!double.TryParse(textBoxRifrazione.Text, out x))
			{
				e.Cancel = true;
				return;
			}
		}

		private void textBoxRifrazione_Validated(object sender, System.EventArgs e)
		{
            dato.tipo = 25120;
            double.TryParse(textBoxRifrazione.Text, out dato.reale);
			_datiDictDatiAmbGeo.setDato(dato);
		}

		private void textBoxQuota_Validating(object sender, CancelEventArgs e)
		{
			double x;
			if (!double.TryParse(textBoxQuota.Text, out x))
			{
				e.Cancel = true;
				return;
			}
		}

		private void textBoxQuota_Validated(object sender, System.EventArgs e)
		{
            dato.tipo = 25126;
            double.TryParse(textBoxQuota.Text, out dato.reale);
			_datiDictDatiAmbGeo.setDato(dato);
		}
		/// <summary>
		/// Pulire le risorse in uso.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on an explicit Dispose, not during finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Codice generato da Progettazione Windows Form
		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBoxTipoLivellazione = new System.Windows.Forms.GroupBox();
            this.textBoxAltimetrica3 = new System.Windows.Forms.TextBox();
            this.textBoxAltimetrica2 = new System.Windows.Forms.TextBox();
            this.textBoxAltimetrica = new System.Windows.Forms.TextBox();
            this.labelAltimetrica3 = new System.Windows.Forms.Label();
            this.labelAltimetrica2 = new System.Windows.Forms.Label();
            this.labelAltimetrica = new System.Windows.Forms.Label();
            this.radioButtonTipoLivellazione1 = new System.Windows.Forms.RadioButton();
            this.radioButtonTipoLivellazione0 = new System.Windows.Forms.RadioButton();
            this.labelQuota = new System.Windows.Forms.Label();
            this.labelRifrazione = new System.Windows.Forms.Label();
            this.labelRaggio = new System.Windows.Forms.Label();
            this.textBoxQuota = new System.Windows.Forms.TextBox();
            this.textBoxRaggio = new System.Windows.Forms.TextBox();
            this.textBoxRifrazione = new System.Windows.Forms.TextBox();
            this.buttonCalcolaRaggio = new System.Windows.Forms.Button();
            this.groupBoxTipoLivellazione.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTipoLivellazione
            // 
            this.groupBoxTipoLivellazione.Controls.Add(this.buttonCalcolaRaggio);
            this.groupBoxTipoLivellazione.Controls.Add(this.textBoxRifrazione);
            this.groupBoxTipoLivellazione.Controls.Add(this.textBoxQuota);
            this.groupBoxTipoLivellazione.Controls.Add(this.labelQuota);
            this.groupBoxTipoLivellazione.Controls.Add(this.textBoxAltimetrica3);
            this.groupBoxTipoLivellazione.Controls.Add(this.textBoxRaggio);
            this.groupBoxTipoLivellazione.Controls.Add(this.textBoxAltimetrica2);
            this.groupBoxTipoLivellazione.Controls.Add(this.textBoxAltimetrica);
            this.groupBoxTipoLivellazione.Controls.Add(this.labelAltimetrica3);
            this.groupBoxTipoLivellazione.Controls.Add(this.labelRifrazione);
            this.groupBoxTipoLivellazione.Controls.Add(this.labelAltimetrica2);
            this.groupBoxTipoLivellazione.Controls.Add(this.labelRaggio);
            this.groupBoxTipoLivellazione.Controls.Add(this.labelAltimetrica);
            this.groupBoxTipoLivellazione.Controls.Add(this.radioButtonTipoLivellazione1);
            this.groupBoxTipoLivellazione.Controls.Add(this.radioButtonTipoLivellazione0);
            this.groupBoxTipoLivellazione.Location = new System.Drawing.Point(4, 4);
            this.groupBoxTipoLivellazione.Name = "groupBoxTipoLivellazione";
            this.groupBoxTipoLivellazione.Size = new System.Drawing.Size(432, 119);
            this.groupBoxTipoLivellazione.TabIndex = 0;
            this.groupBoxTipoLivellazione.TabStop = false;
            this.groupBoxTipoLivellazione.Text = "groupBox1";
            // 
            // textBoxAltimetrica3
            // 
            this.textBoxAltimetrica3.Location = new System.Drawing.Point(273, 92);
            this.textBoxAltimetrica3.Name = "textBoxAltimetrica3";
            this.textBoxAltimetrica3.Size = new System.Drawing.Size(80, 20);
            this.textBoxAltimetrica3.TabIndex = 10;
            this.textBoxAltimetrica3.Validated += new System.EventHandler(this.textBoxAltimetrica3_Validated);
            this.textBoxAltimetrica3.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxAltimetrica3_Validating);
            // 
            // textBoxAltimetrica2
            // 
            this.textBoxAltimetrica2.Location = new System.Drawing.Point(273, 68);
            this.textBoxAltimetrica2.Name = "textBoxAltimetrica2";
            this.textBoxAltimetrica2.Size = new System.Drawing.Size(80, 20);
            this.textBoxAltimetrica2.TabIndex = 8;
            this.textBoxAltimetrica2.Validated += new System.EventHandler(this.textBoxAltimetrica2_Validated);
            this.textBoxAltimetrica2.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxAltimetrica2_Validating);
            // 
            // textBoxAltimetrica
            // 
            this.textBoxAltimetrica.Location = new System.Drawing.Point(273, 45);
            this.textBoxAltimetrica.Name = "textBoxAltimetrica";
            this.textBoxAltimetrica.Size = new System.Drawing.Size(80, 20);
            this.textBoxAltimetrica.TabIndex = 7;
            this.textBoxAltimetrica.Validated += new System.EventHandler(this.textBoxAltimetrica_Validated);
            this.textBoxAltimetrica.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxAltimetrica_Validating);
            // 
            // labelAltimetrica3
            // 
            this.labelAltimetrica3.AutoSize = true;
            this.labelAltimetrica3.Location = new System.Drawing.Point(7, 95);
            this.labelAltimetrica3.Name = "labelAltimetrica3";
            this.labelAltimetrica3.Size = new System.Drawing.Size(35, 13);
            this.labelAltimetrica3.TabIndex = 5;
            this.labelAltimetrica3.Text = "label3";
            // 
            // labelAltimetrica2
            // 
            this.labelAltimetrica2.AutoSize = true;
            this.labelAltimetrica2.Location = new System.Drawing.Point(7, 71);
            this.labelAltimetrica2.Name = "labelAltimetrica2";
            this.labelAltimetrica2.Size = new System.Drawing.Size(35, 13);
            this.labelAltimetrica2.TabIndex = 4;
            this.labelAltimetrica2.Text = "label2";
            // 
            // labelAltimetrica
            // 
            this.labelAltimetrica.AutoSize = true;
            this.labelAltimetrica.Location = new System.Drawing.Point(7, 48);
            this.labelAltimetrica.Name = "labelAltimetrica";
            this.labelAltimetrica.Size = new System.Drawing.Size(35, 13);
            this.labelAltimetrica.TabIndex = 3;
            this.labelAltimetrica.Text = "label1";
            // 
            // radioButtonTipoLivellazione1
            // 
            this.radioButtonTipoLivellazione1.AutoSize = true;
            this.radioButtonTipoLivellazione1.Location = new System.Drawing.Point(220, 20);
            this.radioButtonTipoLivellazione1.Name = "radioButtonTipoLivellazione1";
            this.radioButtonTipoLivellazione1.Size = new System.Drawing.Size(85, 17);
            this.radioButtonTipoLivellazione1.TabIndex = 1;
            this.radioButtonTipoLivellazione1.TabStop = true;
            this.radioButtonTipoLivellazione1.Text = "radioButton2";
            this.radioButtonTipoLivellazione1.UseVisualStyleBackColor = true;
            this.radioButtonTipoLivellazione1.Click += new System.EventHandler(this.radioButtonTipoLivellazione1_Click);
            // 
            // radioButtonTipoLivellazione0
            // 
            this.radioButtonTipoLivellazione0.AutoSize = true;
            this.radioButtonTipoLivellazione0.Location = new System.Drawing.Point(10, 20);
            this.radioButtonTipoLivellazione0.Name = "radioButtonTipoLivellazione0";
            this.radioButtonTipoLivellazione0.Size = new System.Drawing.Size(85, 17);
            this.radioButtonTipoLivellazione0.TabIndex = 0;
            this.radioButtonTipoLivellazione0.TabStop = true;
            this.radioButtonTipoLivellazione0.Text = "radioButton1";
            this.radioButtonTipoLivellazione0.UseVisualStyleBackColor = true;
            this.radioButtonTipoLivellazione0.Click += new System.EventHandler(this.radioButtonTipoLivellazione0_Click);
            // 
            // labelQuota
            // 
            this.labelQuota.AutoSize = true;
            this.labelQuota.Location = new System.Drawing.Point(7, 95);
            this.labelQuota.Name = "labelQuota";
            this.labelQuota.Size = new System.Drawing.Size(35, 13);
            this.labelQuota.TabIndex = 8;
            this.labelQuota.Text = "label4";
            // 
            // labelRifrazione
            // 
            this.labelRifrazione.AutoSize = true;
            this.labelRifrazione.Location = new System.Drawing.Point(7, 71);
            this.labelRifrazione.Name = "labelRifrazione";
            this.labelRifrazione.Size = new System.Drawing.Size(35, 13);
            this.labelRifrazione.TabIndex = 7;
            this.labelRifrazione.Text = "label5";
            // 
            // labelRaggio
            // 
            this.labelRaggio.AutoSize = true;
            this.labelRaggio.Location = new System.Drawing.Point(7, 48);
            this.labelRaggio.Name = "labelRaggio";
            this.labelRaggio.Size = new System.Drawing.Size(35, 13);
            this.labelRaggio.TabIndex = 6;
            this.labelRaggio.Text = "label6";
            // 
            // textBoxQuota
            // 
            this.textBoxQuota.Location = new System.Drawing.Point(273, 92);
            this.textBoxQuota.Name = "textBoxQuota";
            this.textBoxQuota.Size = new System.Drawing.Size(80, 20);
            this.textBoxQuota.TabIndex = 6;
            this.textBoxQuota.Validated += new System.EventHandler(this.textBoxQuota_Validated);
            this.textBoxQuota.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxQuota_Validating);
            // 
            // textBoxRaggio
            // 
            this.textBoxRaggio.Location = new System.Drawing.Point(273, 45);
            this.textBoxRaggio.Name = "textBoxRaggio";
            this.textBoxRaggio.Size = new System.Drawing.Size(80, 20);
            this.textBoxRaggio.TabIndex = 9;
            this.textBoxRaggio.Validated += new System.EventHandler(this.textBoxRaggio_Validated);
            this.textBoxRaggio.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxRaggio_Validating);
            // 
            // textBoxRifrazione
            // 
            this.textBoxRifrazione.Location = new System.Drawing.Point(273, 68);
            this.textBoxRifrazione.Name = "textBoxRifrazione";
            this.textBoxRifrazione.Size = new System.Drawing.Size(80, 20);
            this.textBoxRifrazione.TabIndex = 11;
            this.textBoxRifrazione.Validated += new System.EventHandler(this.textBoxRifrazione_Validated);
            this.textBoxRifrazione.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxRifrazione_Validating);
            // 
            // buttonCalcolaRaggio
            // 
            this.buttonCalcolaRaggio.Location = new System.Drawing.Point(358, 45);
            this.buttonCalcolaRaggio.Name = "buttonCalcolaRaggio";
            this.buttonCalcolaRaggio.Size = new System.Drawing.Size(68, 23);
            this.buttonCalcolaRaggio.TabIndex = 14;
            this.buttonCalcolaRaggio.Text = "Calcola...";
            this.buttonCalcolaRaggio.UseVisualStyleBackColor = true;
            this.buttonCalcolaRaggio.Visible = false;
            this.buttonCalcolaRaggio.Click += new System.EventHandler(this.buttonCalcolaRaggio_Click);
            // 
            // CalcoloTipoCalcoloLiv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxTipoLivellazione);
            this.Name = "CalcoloTipoCalcoloLiv";
            this.Size = new System.Drawing.Size(443, 131);
            this.groupBoxTipoLivellazione.ResumeLayout(false);
            this.groupBoxTipoLivellazione.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
