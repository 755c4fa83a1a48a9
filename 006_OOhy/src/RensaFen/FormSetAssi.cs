/*
 * Dialog for editing the major and minor intervals of the X and Y axes, or for asking for
 * automatic axis scaling. A caller fills the four text boxes through setXmaj, setXmin, setYmaj and
 * setYmin, shows the dialog, then reads Autoscale and, after OK, Xmaj, Xmin, Ymaj and Ymin. Only
 * the OK button copies values into the backing fields. The title, button and label texts are
 * translated once, in the constructor.
 */
using System;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace RensaFen
{
    public partial class FormSetAssi : Form
    {
        /// <summary>
        /// Dictionary obtained from the factory under "RensaFen.dll"; traduciStringhe uses its
        /// TrMsg to translate the form's texts.
        /// </summary>
        IDizionarioMgd _diz = IDizionarioFactoryMgd.getFactory().getDizionario("RensaFen.dll");

        
        /// <summary>
        /// Set to 1 by the autoscale button and to 0 by OK and cancel; before any button is pressed
        /// it keeps whatever the caller assigned.
        /// </summary>
        private int autoscale;

        public int Autoscale
        {
          get { return autoscale; }
          set { autoscale = value; }

        }

        private double xmaj;

        public double Xmaj
        {
          get { return xmaj; }
          set { xmaj = value; }

        }
        private double xmin;

        public double Xmin
        {
          get { return xmin; }
          set { xmin = value; }

        }
        private double ymaj;

        public double Ymaj
        {
          get { return ymaj; }
          set { ymaj = value; }

        }
        private double ymin;

        public double Ymin
        {
          get { return ymin; }
          set { ymin = value; }

        }


        public FormSetAssi()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the designer-assigned texts are what get
            // passed to TrMsg.
            this.traduciStringhe();
        }

        private void traduciStringhe()
        {

            this.Text = _diz.TrMsg("Assi");

            buttonAutoscale.Text = _diz.TrMsg(this.buttonAutoscale.Text);

            buttonCancelASP.Text = _diz.TrMsg(this.buttonCancelASP.Text);
            buttonOkASP.Text = _diz.TrMsg(this.buttonOkASP.Text);
            label1.Text = _diz.TrMsg(label1.Text);
            label2.Text = _diz.TrMsg(label2.Text);
            label3.Text = _diz.TrMsg(label3.Text);
            label4.Text = _diz.TrMsg(label4.Text);
           
        }//fine traduciStringhe
        private void buttonAutoscale_Click(object sender, EventArgs e)
        {
            autoscale = 1;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonOkASP_Click(object sender, EventArgs e)
        {
            autoscale = 0;

            double vXmaj, vXmin, vYmaj, vYmin;
            // Parsing uses the current culture and stops at the first failure, so no field changes
            // unless all four boxes parse, and OK commits either all four values or none.
            if (!double.TryParse(this.textBoxXmaj.Text, out vXmaj) ||
                !double.TryParse(this.textBoxXmin.Text, out vXmin) ||
                !double.TryParse(this.textBoxYmaj.Text, out vYmaj) ||
                !double.TryParse(this.textBoxYmin.Text, out vYmin))
            {
                // None keeps the modal dialog open so the user can correct the input.
                this.DialogResult = DialogResult.None;
                return;
            }

            xmaj = vXmaj;
            xmin = vXmin;
            ymaj = vYmaj;
            ymin = vYmin;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancelASP_Click(object sender, EventArgs e)
        {
            autoscale = 0;  
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Writes only the text box; the xmaj field changes only when OK succeeds.
        /// </summary>
        public void setXmaj(double xmaj)
        {
            this.textBoxXmaj.Text = Convert.ToString(xmaj);
        }
        public void setXmin(double xmin)
        {
            this.textBoxXmin.Text = Convert.ToString(xmin);
        }
        public void setYmaj(double ymaj)
        {
            this.textBoxYmaj.Text = Convert.ToString(ymaj);
        }
        public void setYmin(double ymin)
        {
            this.textBoxYmin.Text = Convert.ToString(ymin);
        }

    }//fine Classe
}
