/*
 * Builds a "YR(vertex;value)" law string from three combos, where the value is a distance in
 * metres or a slope in percent. A bitmap for the chosen unit is shown behind them. Text changes
 * are checked by GestioneComboBox before LeggeChanged is raised. Picking one of the predefined
 * value items forces the unit to percent, and switching back to metres clears such an item.
 */
using System;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace Quatania.SezioniParametriche
{
    public partial class YRControl : UserControl, ILeggeControl
    {
        /*  Constructor */

        public YRControl()
        {

            InitializeComponent();

            // Selecting "m" loads the metres bitmap through SelectedIndexChanged. The picture box
            // has no image from the designer.
            comboBoxMisura.SelectedIndex = 0;

            // Custom variables are appended after the designer's fixed items (RS, RD, CL ...),
            // which lets the handlers below tell the two kinds apart.
            var variabiliSistem = LeggiParametricheControl.getVariabiliCustom();
            comboBoxValore.Items.AddRange(variabiliSistem.ToArray());

            traduciStringhe();

        }

        /* Private methods */
        private void traduciStringhe()
        {
            var dizionario = IDizionarioFactoryMgd.getFactory().getDizionario("SezioniParametriche.dll");

            label1.Text = dizionario.TrMsg(label1.Text);
        }

        /* Events */

        private void comboBoxMisura_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each switch loads a fresh image from the embedded resource stream and replaces the
            // previous one.
            switch (comboBoxMisura.SelectedIndex)
            {
                case 0:
                    pictureBoxYR.Image = GetImage("Quatania.SezioniParametriche.Images.YRdBitmap.bmp");
                    break;

                case 1:
                    pictureBoxYR.Image = GetImage("Quatania.SezioniParametriche.Images.YRpBitmap.bmp");
                    break;
            }

        }

        /* Event handling */
        public event LeggeControlEventHandler LeggeChanged;
        private void OnLeggeChanged()
        {
            LeggeControlEventArgs args = new LeggeControlEventArgs(getStringa());
            LeggeChanged?.Invoke(this, args);
        }

        /* Methods */
        public string getStringa()
        {
            // GestioneComboBox.percSimbol gets both combos and returns the suffix appended after
            // the value text.
            var perc = GestioneComboBox.percSimbol(comboBoxMisura, comboBoxValore);

            return "YR(" +
                   comboBoxVertice.Text + ";" +
                   comboBoxValore.Text + perc + ")";

        }

        private void comboBoxValore_TextUpdate(object sender, EventArgs e)
        {
           
        }

        protected void comboBoxValore_TextChanged(object sender, EventArgs e)
        {
            var variabiliSistem = LeggiParametricheControl.getVariabiliCustom();
            // A value that is in the list but is not a custom variable is one of the fixed items
            // such as RS. Those force the unit to "%", which in turn fires the unit combo's own
            // handlers.
            if (comboBoxValore.Items.Contains(comboBoxValore.Text) && !variabiliSistem.Contains(comboBoxValore.Text))
            {
                comboBoxMisura.SelectedIndex = 1;
            }

            // LeggeChanged is raised only when GestioneComboBox accepts the text as a distance
            // (metres) or a slope (percent).
            switch (comboBoxMisura.SelectedIndex)
            {
                case 0:
                    if (GestioneComboBox.distanzaChanged(comboBoxValore))
                        OnLeggeChanged();
                    break;

                case 1:
                    if (GestioneComboBox.pendenzaChanged(comboBoxValore))
                        OnLeggeChanged();
                    break;
            }
        }

        private void comboBoxMisura_TextChanged(object sender, EventArgs e)
        {
            if (comboBoxMisura.SelectedIndex == 0)
            {
                var variabiliSistem = LeggiParametricheControl.getVariabiliCustom();
                // Clearing the text fires comboBoxValore_TextChanged, which runs its own check
                // before this handler raises the event.
                if (comboBoxValore.Items.Contains(comboBoxValore.Text) && !variabiliSistem.Contains(comboBoxValore.Text))
                {
                    comboBoxValore.Text = "";
                }
            }
            
            OnLeggeChanged();
        }

        private void comboBoxVertice_TextChanged(object sender, EventArgs e)
        {
            comboBoxValore.Text = comboBoxValore.Text.Trim();
            OnLeggeChanged();
        }
    }
}
