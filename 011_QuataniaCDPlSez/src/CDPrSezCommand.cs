/*
 * Draws a set of sections into the profile cartiglio of the active object. The command first
 * confirms CD initialization, the profile environment and that an active object exists. It then
 * wraps that object as cartiglioProfilo, builds a CDPrSezForm on it and loads a new sections
 * object into the form with the default sections layer. On OK the sections are drawn in the
 * profile, and both objects are then released.
 */
using Quatania.CADFactoryMgd;
using Quatania.CDTranslatorMgd;
using System.Windows.Forms;
using Quatania.CDFoundationMix;
using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix.GestOggetto;
using Quatania.CDEngineeringMix;
using Quatania.CDEngineeringMix.Sezione;

namespace Quatania.CDPlSez {
    public class CDPrSezCommand {
        private IGestioneOggettoMgd cartiglioProfilo;
        private CDPrSezForm cdForm;


        public static void Start(int activationType) {
            utility.impostaVarStd();
            new CDPrSezCommand(activationType);
            utility.ripristinaVar();
        }

        private IDizionarioMgd _diz = IDizionarioFactoryMgd.getFactory().getDizionario("cdplsez.dll");
        public CDPrSezCommand(int activationType) {
            if (!CADFactory.GetGeneralUtils().IsCDInizializzato()) {
                return;
            }

            // Checked before any allocation, so refusing here needs no cleanup.
            if (!utility.verificaAmbienteProfilo()) {
                MessageBox.Show(_diz.TrMsg("Funzione non abilitata per l'oggetto attivo"));
                return;
            }

            string startingPath = CADFactory.GetGeneralUtils().GetCDPath();

            //recupero il nome del layer
            string strLayer = CDUtilsMgd.getDefaultSettings("LAYER", "SEZIONI", startingPath);

            IEntityIDMgd objId = CADFactory.GetGeneralUtils().GetOggettoAttivo();
            if (objId == null) {
                MessageBox.Show(_diz.TrMsg("Impossibile leggere i dati del cariglio corrente"));
                return;
            }

            cartiglioProfilo = (IGestioneOggettoMgd) CDEngineeringFactory.allocaICDObject(objId, (ICDObjectMgd.CdInterfaceTypes) 5023);

            // The form exists before the sections object is allocated; aggiungiSezioni then binds
            // the two.
            cdForm = new CDPrSezForm(cartiglioProfilo, _diz, startingPath, activationType);

            ISezioniMgd sezioni = (ISezioniMgd) CDEngineeringFactory.allocaICDObject(2535);
            sezioni.Inizializza(4021);
            cdForm.aggiungiSezioni(sezioni, strLayer);
            cdForm.CADWindowHandle = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
            if (cdForm.ShowDialog() == DialogResult.OK) {
                cartiglioProfilo.DisegnaSezioniProfilo(sezioni);
            }

            // Both objects are released whether the dialog was confirmed or cancelled.
            cartiglioProfilo.liberaPtr();
            sezioni.liberaPtr();
        }
    }
}
