/*
 * Builds an "XR(vertex;value suffix)" token from three combo boxes: vertex name, value, and a unit
 * box holding "m" and "%". The value list has fixed designer entries plus custom variables added
 * at construction. Picking a fixed entry forces the unit to "%", and going back to "m" clears a
 * fixed entry. The unit also swaps the picture.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Quatania.SezioniParametriche
{
    public partial class XRControl : UserControl, ILeggeControl
    {
        public XRControl()
        {
            InitializeComponent();

            // Selecting "m" here fires the unit handlers, which load the XRd image and raise
            // LeggeChanged while nothing is subscribed yet.
            comboBoxMisura.SelectedIndex = 0;
            List<string> variabili = LeggiParametricheControl.getVariabiliCustom();
            // Custom variables come after the fixed entries, so the Items.Contains checks below
            // match both kinds and need the variabili list to tell them apart.
            comboBoxValore.Items.AddRange(variabili.ToArray()); 
            traduciStringhe();
        }

        void traduciStringhe()
        {
            CDTranslatorMgd.IDizionarioMgd _diz = CDTranslatorMgd.IDizionarioFactoryMgd.getFactory().getDizionario("SezioniParametriche.dll");
            label1.Text = _diz.TrMsg(label1.Text);
        }

        #region impostazione simboli
        private void comboBoxMisura_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBoxMisura.SelectedIndex)
            {
                case (0):

                    this.pictureBoxXR.Image = GetImage("Quatania.SezioniParametriche.Images.XRdBitmap.bmp");
                    break;

                case (1):
                    this.pictureBoxXR.Image = GetImage("Quatania.SezioniParametriche.Images.XRpBitmap.bmp");
                    break;
            }
        }
        #endregion

        #region interfaccia ILeggeControl

        public event LeggeControlEventHandler LeggeChanged;

        private void OnLeggeChanged()
        {
            LeggeControlEventArgs e = new LeggeControlEventArgs(getStringa());
            if (LeggeChanged != null)
                LeggeChanged(this, e); //alert 
        }

        public string getStringa()
        {
            string percSimb = GestioneComboBox.percSimbol(this.comboBoxMisura, this.comboBoxValore);
            // Example: vertex "CDX" and value "1.5" with an empty suffix give "XR(CDX;1.5)". The
            // suffix comes from percSimbol and depends on both the unit box and the value box.
            return "XR(" + comboBoxVertice.Text + ";" + comboBoxValore.Text + percSimb + ")";
        }
        #endregion

        private void comboBoxValore_TextChanged(object sender, EventArgs e)
        {
            //questa funzione controlla che la stringa digitata non appartenga alle variabili
            List<string> variabili = LeggiParametricheControl.getVariabiliCustom();

            // A fixed entry such as "RS" moves the unit to "%". Setting SelectedIndex raises the
            // unit handlers (new image, LeggeChanged) before the switch below reads index 1.
            if (comboBoxValore.Items.Contains(this.comboBoxValore.Text) && !variabili.Contains(this.comboBoxValore.Text))
            { this.comboBoxMisura.SelectedIndex = 1; }

            // LeggeChanged is raised only when the matching GestioneComboBox check returns true;
            // otherwise this handler raises nothing.
            switch (comboBoxMisura.SelectedIndex)
            {

                case 0:
                    //gestione distanze e variabili
                    if (GestioneComboBox.distanzaChanged(comboBoxValore))
                        OnLeggeChanged();
                    break;
                case 1:
                    //aggiorno per le pendenze
                    if (GestioneComboBox.pendenzaChanged(comboBoxValore))
                        OnLeggeChanged();
                    break;
            }
        }

        private void comboBoxMisura_TextChanged(object sender, EventArgs e)
        {
            if (comboBoxMisura.SelectedIndex == 0)
            {
                List<string> variabili = LeggiParametricheControl.getVariabiliCustom();
                // Going back to "m" with a fixed entry still in the value box empties it, so fixed
                // entries stay paired with "%". Clearing the text re-enters
                // comboBoxValore_TextChanged.
                if (comboBoxValore.Items.Contains(this.comboBoxValore.Text) && !variabili.Contains(this.comboBoxValore.Text))
                    this.comboBoxValore.Text = "";
            }
            OnLeggeChanged();
        }

        private void comboBoxVertice_TextChanged(object sender, EventArgs e)
        {
            // Trimmed before the token is built, so " CDX " yields "XR(CDX;...)".
            comboBoxVertice.Text = comboBoxVertice.Text.Trim();
            OnLeggeChanged();
        }
    }
}
