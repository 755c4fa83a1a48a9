/*
 * Options dialog for turning GPS data into stations and readings; the caller reads the two check
 * box states through the getters after OK or Annulla closes it with their DialogResult.
 */
using System.Windows.Forms;

using Quatania.CDTranslatorMgd;

namespace Quatania.cdrilievo
{
    public partial class FormGpsToStazLett : Form
    {
        /// <summary>
        /// Created at field initialisation, before the constructor body, so traduciStringhe can use
        /// it.
        /// </summary>
        private IDizionarioMgd _diz1 = CDTranslatorMgd.IDizionarioFactoryMgd.getFactory().getDizionario("cdrilievo.dll");
        public FormGpsToStazLett()
        {
            InitializeComponent();
            traduciStringhe();
        }

        /// <summary>
        /// Replaces the designer's Italian texts with translations, so it must run after
        /// InitializeComponent creates the controls.
        /// </summary>
        private void traduciStringhe()
        {
            b_Annulla.Text = _diz1.TrMsg("Annulla");
            b_OK.Text = _diz1.TrMsg("OK");
            ck_noCancel.Text = _diz1.TrMsg("Non cancellare i dati GPS");
            ck_stazCorr.Text = _diz1.TrMsg("Trasformare solo la stazione GPS corrente");
            groupBox1.Text = _diz1.TrMsg("Trasformazione dati GPS in Stazioni e Letture");
            this.Text = _diz1.TrMsg("GPS->Stazioni e Letture");
        }
        public bool getSoloStazioneCorrente()
        {
            return ck_stazCorr.Checked;
        }
        public bool getNonCancelloDatiGPS()
        {
            return ck_noCancel.Checked;
        }
    }
}
