/*
 * Works like the V control but emits "X(name)": the polyline combo box text is trimmed on each
 * change, and LeggeChanged is raised with the rebuilt token.
 */
using System;
using System.Windows.Forms;

namespace Quatania.SezioniParametriche
{
    public partial class XControl : UserControl, ILeggeControl
    {
        public XControl()
        {
            InitializeComponent();
            traduciStringhe();
        }

        void traduciStringhe()
        {
            CDTranslatorMgd.IDizionarioMgd _diz = CDTranslatorMgd.IDizionarioFactoryMgd.getFactory().getDizionario("SezioniParametriche.dll");
            // The designer text of label1 is the translation key, so this must run after
            // InitializeComponent.
            label1.Text = _diz.TrMsg(label1.Text);
        }

        #region interfaccia ILeggeControl

        public event LeggeControlEventHandler LeggeChanged;

        public string getStringa()
        {
            // Example: "MSX" gives "X(MSX)"; an empty box gives "X()".
            return "X(" + comboBoxPolilinea.Text + ")";
        }

        private void OnLeggeChanged()
        {
            LeggeControlEventArgs e = new LeggeControlEventArgs(getStringa());

            if (LeggeChanged != null)
                LeggeChanged(this, e); //alert 
        }

        #endregion

        private void comboBoxPolilinea_TextChanged(object sender, EventArgs e)
        {
            comboBoxPolilinea.Text = comboBoxPolilinea.Text.Trim();
            OnLeggeChanged();
        }

    }
}
