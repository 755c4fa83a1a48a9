/*
 * Selects a tracciato, lets the user configure its plan sections in CDPlSezForm and draws them on
 * OK. Start maps activation 2 to menu mode and 0 to full mode, between setting and restoring the
 * standard variables. The form is created before the sections object, and aggiungiSezioni then
 * loads that object into it with the default sections layer. After the dialog both the tracciato
 * and the sections are released, whatever the result.
 */
using Quatania.CADFactoryMgd;
using Quatania.GenericDatoMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix.Tracciato;
using System.Windows.Forms;
using Quatania.CDEngineeringMix;
using Quatania.CDTranslatorMgd;
using Quatania.CDFoundationMix;
using Quatania.CDEngineeringMix.Sezione;

namespace Quatania.CDPlSez {
    public class CDPlSezCommand {
        private ITracciato tracciato;
        private CDPlSezForm cdForm;

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetProcessDPIAware")]
        static extern bool SetProcessDPIAware();

        public static void Start(int activationType) {
            utility.impostaVarStd();
            if (activationType == 2) {          // menu
                new CDPlSezCommand(false);
            } else if (activationType == 0)     // finestra
            {
                new CDPlSezCommand(true);
            }
            utility.ripristinaVar();
        }


        /// <summary>
        /// This is a field initializer, so the dictionary is fetched before the constructor's
        /// initialization check runs.
        /// </summary>
        private IDizionarioMgd _diz = IDizionarioFactoryMgd.getFactory().getDizionario("cdplsez.dll");
        public CDPlSezCommand(bool isFull) {
            if (!CADFactory.GetGeneralUtils().IsCDInizializzato()) {
                return;
            }

            string startingPath = CADFactory.GetGeneralUtils().GetCDPath();

            int iCategoria = 1;
            ITracciatoFactoryMgd factory_t = ITracciatoFactoryMgd.getFactory(0);
            // Menu mode uses category 3 (1 + 2) and an empty prompt; full mode uses category 1
            // with a prompt.
            if (!isFull) {
                iCategoria += 2;
                tracciato = factory_t.selezionaTracciato("", iCategoria, 1);
            } else {
                tracciato = factory_t.selezionaTracciato(_diz.TrMsg("Seleziona tracciato: "), iCategoria, 1);
            }

            // Without a tracciato no form or sections object exists yet, so returning leaves
            // nothing to free.
            if (tracciato == null) {
                return;
            }
            cdForm = new CDPlSezForm(tracciato, _diz, startingPath, isFull);
            //recupero il nome del layer


            string strLayer = CDUtilsMgd.getDefaultSettings("LAYER", "SEZIONI", startingPath);

            ISezioniMgd sezioni = (ISezioniMgd) CDEngineeringFactory.allocaICDObject(2535);
            sezioni.Inizializza(4017);
            cdForm.aggiungiSezioni(sezioni, strLayer);

            if (cdForm.ShowDialog() == DialogResult.OK) {
                // A zero return from the drawing call is reported to the user with a message.
                if (tracciato.DisegnaSezioniPlanimetriche(sezioni, 0) == 0) {
                    MessageBox.Show(_diz.TrMsg("Problemi riscontrati nel disegno delle sezioni"));
                }
            }

            ((ICDObjectMgd) tracciato).liberaPtr();
            sezioni.liberaPtr();
        }
    }


}
