/*
 * Lets the user pick a tracciato, fills a CDNsezForm with a newly initialized sections object and,
 * when the dialog is confirmed, draws the plan sections for that tracciato. Start maps activation
 * type 2 to the reduced menu mode and 0 to the full mode, between setting and restoring the
 * standard variables. Any other value only sets and restores them. The tracciato and the sections
 * object are released with liberaPtr after the dialog, whatever its result.
 */
using Quatania.CADFactoryMgd;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;
using Quatania.CDFoundationMix;
using Quatania.CDEngineeringMix;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.CDEngineeringMix.Sezione;

namespace Quatania.CDPlSez {
    public class CDNsezCommand {
        private ITracciato tracciato;
        private CDNsezForm cdForm;

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetProcessDPIAware")]
        static extern bool SetProcessDPIAware();


        public static void Start(int activationType) {
            utility.impostaVarStd();
            if (activationType == 2) {
                new CDNsezCommand(false);
            } else if (activationType == 0) {
                new CDNsezCommand(true);
            }
            utility.ripristinaVar();
        }

        /// <summary>
        /// This is a field initializer, so the dictionary is fetched before the constructor body
        /// runs, even when CD is not initialized.
        /// </summary>
        private IDizionarioMgd _diz = IDizionarioFactoryMgd.getFactory().getDizionario("cdplsez.dll");
        public CDNsezCommand(bool isFull) {

            if (!CADFactory.GetGeneralUtils().IsCDInizializzato()) {
                return;
            }

            string startingPath = CADFactory.GetGeneralUtils().GetCDPath();

            int iCategoria = 1;
            ITracciatoFactoryMgd factory_t = ITracciatoFactoryMgd.getFactory(0);
            // Menu mode raises the category from 1 to 3 and selects with an empty prompt; full
            // mode keeps category 1 and shows the select prompt.
            if (!isFull) {
                iCategoria += 2;
                tracciato = factory_t.selezionaTracciato("", iCategoria, 1);
            } else {
                tracciato = factory_t.selezionaTracciato(_diz.TrMsg("Seleziona tracciato: "), iCategoria, 1);
            }

            // Nothing has been allocated yet, so returning here leaves nothing to free.
            if (tracciato == null) {
                return;
            }

            //recupero il nome del layer
            string strLayer = CDUtilsMgd.getDefaultSettings("LAYER", "SEZIONI", startingPath);

            ISezioniMgd sezioni = (ISezioniMgd)CDEngineeringFactory.allocaICDObject(2535);
            sezioni.Inizializza(4019);

            DatiNomiSez datiNomiSez = new DatiNomiSez();
            // The name data are read before the form is built, because the form receives
            // datiNomiSez in its constructor.
            sezioni.GetDatiNomeSezione(datiNomiSez, 1);
            cdForm = new CDNsezForm(tracciato, _diz, startingPath, isFull, datiNomiSez);
            cdForm.aggiungiSezioni(sezioni, strLayer);

            if (cdForm.ShowDialog() == DialogResult.OK) {
                // The second argument is 1 here, while CDPlSezCommand passes 0 to the same call.
                tracciato.DisegnaSezioniPlanimetriche(sezioni, 1);
            }

            ((ICDObjectMgd) tracciato).liberaPtr();
            sezioni.liberaPtr();
        }
    }
}
