/*
 * Chooses the calculation type among 3D, planimetric and levelling, each with its own settings
 * sub-control. setData loads code lists from three data dictionaries and passes them to the three
 * sub-controls. It stacks the sub-controls at one spot in the group box. It then captions the
 * group box and buttons from a combo tied to code 0x63a0 and selects the button whose caption
 * equals the stored value. Each click stores that caption under 0x63a0 in the parameter dictionary
 * and shows only the matching sub-control. The shared dato and cod buffers carry values between
 * setData and the handlers.
 */
namespace Quatania.cdrilievo
{
    using Quatania.GenericDatoMgd;
    using Quatania.GenericForms;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class CalcoloTipoCalcolo : UserControl
    {
        private IDatiDictionary _datiDictParCalc;
        private IDatiDictionary _datiDictDatiAmbGeo;
        private IDatiDictionary _datiDictDatiPregeo;
        private CalcoloTipoCalcolo3D userControl3D;
        private CalcoloTipoCalcolo2D userControl2D;
        private CalcoloTipoCalcoloLiv userControlLiv;
        private IContainer components;
        private GroupBox groupBoxTipoCalcoloQuote;
        private RadioButton radioButtonLivellazioni;
        private RadioButton radioButtonPlanimetrico;
        private RadioButton radioButton3D;
        /// <summary>
        /// Filled by the getCodici calls in setData and handed unchanged to the sub-controls.
        /// </summary>
        private ArrayList _codiciParCalc = new ArrayList();
        private ArrayList _codiciDatiAmbGeo = new ArrayList();
        private ArrayList _codiciDatiPregeo = new ArrayList();
        /// <summary>
        /// Reused buffer: setData fills it with the current value through getDato, and the click
        /// handlers overwrite tipo and stringa before passing it to setDato.
        /// </summary>
        private DatoMgd dato = new DatoMgd();
        /// <summary>
        /// Filled by getLabel: intero is the lookup key, stringa the group box caption, cdObj the
        /// combo holding the option list.
        /// </summary>
        private DatoMgd cod = new DatoMgd();

        public CalcoloTipoCalcolo()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Hides all three sub-controls, then shows one: 1 → 3D, 2 → planimetric, 3 → levelling;
        /// any other value leaves all hidden. The sub-controls exist only after setData has built
        /// them.
        /// </summary>
        private void abilitaGroupBox(int tipo)
        {
            this.userControl3D.Visible = false;
            this.userControl2D.Visible = false;
            this.userControlLiv.Visible = false;
            switch (tipo)
            {
                case 1:
                    this.userControl3D.Visible = true;
                    break;

                case 2:
                    this.userControl2D.Visible = true;
                    break;

                case 3:
                    this.userControlLiv.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Returns false as soon as a getCodici call does not return 1 or a sub-control's setData
        /// fails; the sub-controls built so far are then never added to the group box. A missing
        /// label or combo still returns true, and the default designer captions stay.
        /// </summary>
        public bool setData(CDTOPOGRAFIA_MGD.ITO_Rilievo rilievo, IDatiDictionary datiDictParCalc, IDatiDictionary datiDictDatiAmbGeo, IDatiDictionary datiDictDatiPregeo)
        {
            this._datiDictParCalc = datiDictParCalc;
            this._datiDictDatiAmbGeo = datiDictDatiAmbGeo;
            this._datiDictDatiPregeo = datiDictDatiPregeo;
            IParametri par = null;
            if (this._datiDictParCalc.getCodici(this._codiciParCalc, ref par, 0x6640) != 1)
            {
                return false;
            }
            if (this._datiDictDatiAmbGeo.getCodici(this._codiciDatiAmbGeo, ref par, 0x6640) != 1)
            {
                return false;
            }
            if (this._datiDictDatiPregeo.getCodici(this._codiciDatiPregeo, ref par, 0x6640) != 1)
            {
                return false;
            }
            this.userControl3D = new CalcoloTipoCalcolo3D();
            if (!this.userControl3D.setData(this._datiDictParCalc, this._codiciParCalc, this._datiDictDatiAmbGeo, this._codiciDatiAmbGeo))
            {
                return false;
            }
            this.userControl2D = new CalcoloTipoCalcolo2D();
            if (!this.userControl2D.setData(rilievo, this._datiDictParCalc, this._codiciParCalc, this._datiDictDatiAmbGeo, this._codiciDatiAmbGeo, this._datiDictDatiPregeo, this._codiciDatiPregeo))
            {
                return false;
            }
            this.userControlLiv = new CalcoloTipoCalcoloLiv();
            if (!this.userControlLiv.setData(this._datiDictParCalc, this._codiciParCalc, this._datiDictDatiAmbGeo, this._codiciDatiAmbGeo))
            {
                return false;
            }
            // All three sit at (5, 45), under the radio buttons at y 20, so visibility alone
            // decides which one is seen.
            this.userControl3D.Left = this.userControl2D.Left = this.userControlLiv.Left = 5;
            this.userControl3D.Top = this.userControl2D.Top = this.userControlLiv.Top = 0x2d;
            this.userControl3D.Visible = this.userControl2D.Visible = this.userControlLiv.Visible = false;
            this.groupBoxTipoCalcoloQuote.Controls.Add(this.userControl2D);
            this.groupBoxTipoCalcoloQuote.Controls.Add(this.userControl3D);
            this.groupBoxTipoCalcoloQuote.Controls.Add(this.userControlLiv);
            if (!utility.getLabel(this._codiciParCalc, 0x63a0, ref this.cod))
            {
                return true;
            }
            this.groupBoxTipoCalcoloQuote.Text = this.cod.stringa;
            // getDato both fills dato with the stored value and returns flags; the list is read
            // only when the COMBO bit is set and a combo object is present.
            if (!utility.hasBit(this._datiDictParCalc.getDato(this.cod.intero, this.dato), DatoMgd.RES.COMBO) || (this.cod.cdObj == null))
            {
                return true;
            }
            ICombo cdObj = (ICombo)this.cod.cdObj;
            ArrayList lista = new ArrayList();
            cdObj.getLista(lista);
            int num = 0;
            // Combo items map by position: first → 3D, second → planimetric, third → levelling.
            // Extra items are ignored; with fewer items the remaining buttons keep their designer
            // text.
            foreach (DatoMgd mgd3 in lista)
            {
                switch (num)
                {
                    case 0:
                        this.radioButton3D.Text = mgd3.stringa;
                        break;

                    case 1:
                        this.radioButtonPlanimetrico.Text = mgd3.stringa;
                        break;

                    case 2:
                        this.radioButtonLivellazioni.Text = mgd3.stringa;
                        break;
                }
                num++;
            }
            // Matching is by exact string. A stored value equal to no caption leaves every button
            // unselected and every sub-control hidden.
            if (this.dato.stringa == this.radioButton3D.Text)
            {
                this.radioButton3D.PerformClick();
            }
            else if (this.dato.stringa == this.radioButtonPlanimetrico.Text)
            {
                this.radioButtonPlanimetrico.PerformClick();
            }
            else if (this.dato.stringa == this.radioButtonLivellazioni.Text)
            {
                this.radioButtonLivellazioni.PerformClick();
            }
            return true;
        }

        private void radioButton3D_Click(object sender, EventArgs e)
        {
            // Only tipo and stringa are set; dato's other fields keep what the last getDato put
            // there when it is passed to setDato.
            this.dato.tipo = 0x63a0;
            this.dato.stringa = this.radioButton3D.Text;
            this._datiDictParCalc.setDato(this.dato);
            this.abilitaGroupBox(1);
        }

        private void radioButtonLivellazioni_Click(object sender, EventArgs e)
        {
            this.dato.tipo = 0x63a0;
            this.dato.stringa = this.radioButtonLivellazioni.Text;
            this._datiDictParCalc.setDato(this.dato);
            this.abilitaGroupBox(3);
        }

        private void radioButtonPlanimetrico_Click(object sender, EventArgs e)
        {
            this.dato.tipo = 0x63a0;
            this.dato.stringa = this.radioButtonPlanimetrico.Text;
            this._datiDictParCalc.setDato(this.dato);
            this.abilitaGroupBox(2);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBoxTipoCalcoloQuote = new GroupBox();
            this.radioButtonLivellazioni = new RadioButton();
            this.radioButtonPlanimetrico = new RadioButton();
            this.radioButton3D = new RadioButton();
            this.groupBoxTipoCalcoloQuote.SuspendLayout();
            base.SuspendLayout();
            this.groupBoxTipoCalcoloQuote.Controls.Add(this.radioButtonLivellazioni);
            this.groupBoxTipoCalcoloQuote.Controls.Add(this.radioButtonPlanimetrico);
            this.groupBoxTipoCalcoloQuote.Controls.Add(this.radioButton3D);
            this.groupBoxTipoCalcoloQuote.Dock = DockStyle.Fill;
            this.groupBoxTipoCalcoloQuote.Location = new Point(0, 0);
            this.groupBoxTipoCalcoloQuote.Name = "groupBoxTipoCalcoloQuote";
            this.groupBoxTipoCalcoloQuote.Size = new Size(457, 376);
            this.groupBoxTipoCalcoloQuote.TabIndex = 0;
            this.groupBoxTipoCalcoloQuote.TabStop = false;
            this.groupBoxTipoCalcoloQuote.Text = "groupBox1";
            this.radioButtonLivellazioni.AutoSize = true;
            this.radioButtonLivellazioni.Location = new Point(284, 20);
            this.radioButtonLivellazioni.Name = "radioButtonLivellazioni";
            this.radioButtonLivellazioni.Size = new Size(85, 17);
            this.radioButtonLivellazioni.TabIndex = 2;
            this.radioButtonLivellazioni.TabStop = true;
            this.radioButtonLivellazioni.Text = "radioButton3";
            this.radioButtonLivellazioni.UseVisualStyleBackColor = true;
            this.radioButtonLivellazioni.Click += new EventHandler(this.radioButtonLivellazioni_Click);
            this.radioButtonPlanimetrico.AutoSize = true;
            this.radioButtonPlanimetrico.Location = new Point(147, 20);
            this.radioButtonPlanimetrico.Name = "radioButtonPlanimetrico";
            this.radioButtonPlanimetrico.Size = new Size(85, 17);
            this.radioButtonPlanimetrico.TabIndex = 1;
            this.radioButtonPlanimetrico.TabStop = true;
            this.radioButtonPlanimetrico.Text = "radioButton2";
            this.radioButtonPlanimetrico.UseVisualStyleBackColor = true;
            this.radioButtonPlanimetrico.Click += new EventHandler(this.radioButtonPlanimetrico_Click);
            this.radioButton3D.AutoSize = true;
            this.radioButton3D.Location = new Point(10, 20);
            this.radioButton3D.Name = "radioButton3D";
            this.radioButton3D.Size = new Size(85, 17);
            this.radioButton3D.TabIndex = 0;
            this.radioButton3D.TabStop = true;
            this.radioButton3D.Text = "radioButton1";
            this.radioButton3D.UseVisualStyleBackColor = true;
            this.radioButton3D.Click += new EventHandler(this.radioButton3D_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.groupBoxTipoCalcoloQuote);
            base.Name = "CalcoloTipoCalcolo";
            base.Size = new Size(457, 376);
            this.groupBoxTipoCalcoloQuote.ResumeLayout(false);
            this.groupBoxTipoCalcoloQuote.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
