/*
 * Builds a "Y(...)" law string from a quote combo and an optional elevation suffix, and shows a
 * diagram that is hidden or mirrored to match the chosen side. The constructor fills the quote
 * list from the INI layer setting and translates the labels. A text change in either combo raises
 * LeggeChanged, carrying the current getStringa result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Quatania.CADFactoryMgd;
using Quatania.SettingsIO;

namespace Quatania.SezioniParametriche
{
    public partial class YControl : UserControl, ILeggeControl
    {
        /* Private fields */
        private int _selectedIndex;

        /*  Constructor */
        public YControl()
        {
            InitializeComponent();

            // _selectedIndex is still 0 here, so "-" is selected and the diagram is hidden. It
            // also means the first HS or HD choice shows the bitmap without flipping it.
            comboBoxSopraelevazione.SelectedIndex = _selectedIndex;
            
            // The path is the CD path with the INI file name appended directly, so the CD path
            // must already end with a separator.
            var path = CADFactory.GetGeneralUtils().GetCDPath() + "DEFAULTSETTINGS.INI";
            IReadOnlyProfile ini = new Ini(path);
            string layer = (string)ini.GetValue("LAYER", "PROGETTO");

            // The INI layer becomes the only preset item, and the user can still type any other
            // quote.
            comboBoxQuote.Items.Add(layer);

            traduciStringhe();
        }

        /* Private methods */
        private void traduciStringhe()
        {
            // The labels' Italian design-time texts are the lookup keys, so this must run after
            // InitializeComponent has set them.
            var dizionario = CDTranslatorMgd.IDizionarioFactoryMgd.getFactory().getDizionario("SezioniParametriche.dll");

            label1.Text = dizionario.TrMsg(label1.Text);
            label2.Text = dizionario.TrMsg(label2.Text);
        }

        /* Events */
        private void comboBoxSopraelevazione_SelectedIndexChanged(object sender, EventArgs e)
        {
            // _selectedIndex is 1 after an HS item and 2 after an HD item, and keeps that side
            // while the diagram is hidden. RotateFlip mirrors the shared bitmap in place, so it is
            // flipped only when switching between sides, and Invalidate forces a repaint.
            switch (comboBoxSopraelevazione.SelectedIndex)
            {
                case 0:
                    pictureBoxYH.Visible = false;
                    break;

                case 1:
                case 3:
                    if (_selectedIndex == 2)
                    {
                        pictureBoxYH.Image.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        pictureBoxYH.Invalidate();
                    }
                    pictureBoxYH.Visible = true;
                    _selectedIndex = 1;
                    break;

                case 2:
                case 4:
                    if (_selectedIndex == 1)
                    {
                        pictureBoxYH.Image.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        pictureBoxYH.Invalidate();
                    }
                    pictureBoxYH.Visible = true;
                    _selectedIndex = 2;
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
            // "-" means no elevation, so it adds nothing. For example, quote "L1" with "+HD" gives
            // "Y(L1+HD)", and with "-" gives "Y(L1)".
            string sopr = "";
            if (comboBoxSopraelevazione.Text != "-")
                sopr = comboBoxSopraelevazione.Text;

            return "Y(" + comboBoxQuote.Text + sopr + ")";
        }

        private void comboBoxQuote_TextChanged(object sender, EventArgs e)
        {
            // When trimming changes the text, this assignment enters the handler again, so
            // listeners may get LeggeChanged more than once for one edit.
            comboBoxQuote.Text = comboBoxQuote.Text.Trim();
            OnLeggeChanged();
        }

        private void comboBoxSopraelevazione_TextChanged(object sender, EventArgs e)
        {
            OnLeggeChanged();
        }
    }
}
