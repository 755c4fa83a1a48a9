/*
 * Lets the user pick or type a polyline name and turns it into a "V(name)" token. Every change of
 * the combo box text raises LeggeChanged carrying that token, so a container can rebuild its own
 * string.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;


namespace Quatania.SezioniParametriche
{
    public partial class VControl : UserControl, ILeggeControl
    {
        public VControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it reads label1's designer text, uses it as
            // the lookup key for the translation, and overwrites it.
            traduciStringhe();
        }

        void traduciStringhe()
        {
            CDTranslatorMgd.IDizionarioMgd _diz = CDTranslatorMgd.IDizionarioFactoryMgd.getFactory().getDizionario("SezioniParametriche.dll");
            label1.Text = _diz.TrMsg(label1.Text);
        }

        #region Gestione Eventi Drag & Drop

        private void comboBoxVertice_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.StringFormat))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void comboBoxVertice_DragDrop(object sender, DragEventArgs e)
        {
            string testo = (string)e.Data.GetData(DataFormats.StringFormat);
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
            // Example: text "CDX" gives "V(CDX)"; an empty box still gives "V()".
            return "V(" + comboBoxPolilinea.Text + ")";
        }

        #endregion

        private void comboBoxPolilinea_TextChanged(object sender, EventArgs e)
        {
            // Trimming before raising the event means the token built next has no surrounding
            // spaces, so " CDX " yields "V(CDX)".
            comboBoxPolilinea.Text = comboBoxPolilinea.Text.Trim();
            OnLeggeChanged();
        }

    }
}
