/*
 * Inserts or edits one section inside the profile cartiglio of the active object. After CD
 * initialization and the profile environment are checked, the active object is wrapped as
 * cartiglioProfilo and a sections object is created. A stored LastSelectedId or an interactive
 * pick gives mode 1, which loads that section. ESC gives mode 2, which asks for a point until one
 * inside the cartiglio is accepted. CDPrSez1Form then edits the section, and both objects are
 * released before every return that follows their allocation.
 */
using Quatania.CADFactoryMgd;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;
using Quatania.CDFoundationMix;
using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix.GestOggetto;
using Quatania.CDEngineeringMix.Sezione;
using Quatania.CDEngineeringMix;
using Quatania.GenericDatoMgd;
using Quatania.CDFoundationMix.Group;

namespace Quatania.CDPlSez {
    public class CDPrSez1Command {
        /// <summary>
        /// Wraps the active object returned by GetOggettoAttivo; it is created once per run and
        /// released before each later return.
        /// </summary>
        private IGestioneOggettoMgd cartiglioProfilo;
        private CDPrSez1Form cdForm;

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetProcessDPIAware")]
        static extern bool SetProcessDPIAware();

        /// <summary>
        /// If set before the command runs, this entity is edited directly as mode 1 without
        /// interactive selection.
        /// </summary>
        public static IEntityIDMgd LastSelectedId { get; set; }

        public static void Start(int activationType) {
            utility.impostaVarStd();
            // The activation type passes through unchanged; the layer logic below treats 0 as the
            // full mode.
            new CDPrSez1Command(activationType);
            utility.ripristinaVar();
        }


        private IDizionarioMgd _diz = IDizionarioFactoryMgd.getFactory().getDizionario("cdplsez.dll");
        public CDPrSez1Command(int activationType) {
            if (!CADFactory.GetGeneralUtils().IsCDInizializzato()) {
                return;
            }

            // Stops with a message unless utility.verificaAmbienteProfilo accepts the active
            // object; nothing has been allocated yet.
            if (!utility.verificaAmbienteProfilo()) {
                MessageBox.Show(_diz.TrMsg("Funzione non abilitata per l'oggetto attivo"));
                return;
            }
            string startingPath = CADFactory.GetGeneralUtils().GetCDPath();

            //recupero il nome del layer
            string strLayer = CDUtilsMgd.getDefaultSettings("LAYER", "SEZIONI", startingPath);

            IEntityIDMgd objId = CADFactory.GetGeneralUtils().GetOggettoAttivo();
            // Nothing has been allocated yet, so only a message is shown.
            if (objId == null) {
                MessageBox.Show(_diz.TrMsg("Impossibile leggere i dati del cariglio corrente"));
                return;
            }

            cartiglioProfilo = (IGestioneOggettoMgd)CDEngineeringFactory.allocaICDObject(objId, (ICDObjectMgd.CdInterfaceTypes) 5023);
            ISezioniMgd sezioni = (ISezioniMgd) CDEngineeringFactory.allocaICDObject(2535);
            sezioni.Inizializza(4022);

            
            IEntityIDMgd sectionId = null;
            int mode_sec = 0;      //0 = inserisce nuova sezione; 1 = modifica sezione stadale esistente; 2 = sezione singola.
            // With a stored id, only activation 0 reads the entity's layer from item 8; other
            // activation types keep the default sections layer.
            if (LastSelectedId == null) {
                mode_sec = SelezionaSezione(ref strLayer, out sectionId, activationType);
            }
            else {
                sectionId = LastSelectedId;
                if (activationType == 0) {
                    CADDatoArrayMgd dato = new CADDatoArrayMgd();
                    dato.Add(8);
                    sectionId.GetDato(dato);
                    strLayer = dato[0].GetStringa();
                }
                mode_sec = 1;
            }
            

            if (mode_sec == 1) {
                // Mode 1 loads the chosen section by its entity id, passing 0, 0 for the
                // coordinates that mode 2 supplies from the picked point.
                cartiglioProfilo.caricaSezioneProfilo(sezioni, sectionId, 0, 0);
                cdForm = new CDPrSez1Form(cartiglioProfilo, _diz, startingPath, activationType);
                cdForm.aggiungiSezione(sezioni, strLayer);
            } else if (mode_sec == 2) {
                bool ok = false;
                Point3DMgd pIns = null;
                // Repeats until caricaSezioneProfilo returns nonzero for the picked point. A point
                // outside the cartiglio shows a message and asks again, while a cancelled pick
                // releases both objects and returns.
                while (!ok) {
                    if (CADFactory.GetGeneralUtils().GetPoint((Point3DMgd) null, _diz.TrMsg("Punto di inserimento sezione singola: "), out pIns) > 0) {
                        if (cartiglioProfilo.caricaSezioneProfilo(sezioni, (IEntityIDMgd) null, pIns.x, pIns.y) != 0)
                            ok = true;
                        else
                            MessageBox.Show(_diz.TrMsg("Il punto deve essere interno al cartiglio!"));
                    } else {
                        cartiglioProfilo.liberaPtr();
                        sezioni.liberaPtr();
                        return;
                    }
                }
                cdForm = new CDPrSez1Form(cartiglioProfilo, _diz, startingPath, activationType);
                cdForm.aggiungiSezione(sezioni, strLayer);
            } else {
                // Any other mode releases both objects and clears LastSelectedId before returning.
                cartiglioProfilo.liberaPtr();
                sezioni.liberaPtr();
                LastSelectedId = null;
                return;
            }

            if (cdForm != null) {
                if (cdForm.ShowDialog() == DialogResult.OK) {
                    // Only the first group member is checked. An empty group leaves pSez null and
                    // nothing is drawn; otherwise the whole sezioni object goes to
                    // DisegnaSezioniProfilo.
                    IGroup sezioni_gruop = sezioni.getSezioniGroup();
                    ISezioneMgd pSez = null;
                    foreach (object obj in sezioni_gruop) {
                        pSez = (ISezioneMgd)(((IGroupMember)obj).getContenuto());
                        break;
                    }
                    if (pSez != null) {
                        cartiglioProfilo.DisegnaSezioniProfilo(sezioni);
                    }
                }
            }

            cartiglioProfilo.liberaPtr();
            sezioni.liberaPtr();
            LastSelectedId = null;
        }

        /// <summary>
        /// Returns 1 when an entity of graphical type 10032 carries the XData CD-CIVIL_DESIGN-CD-RR
        /// followed by 210, and 2 when the pick is cancelled. Any other entity is reported and the
        /// prompt repeats; the loop ends only by returning.
        /// </summary>
        private int SelezionaSezione(ref string layerSezioni, out IEntityIDMgd sezioneId, int activationType) {
            Point3DMgd selectionPoint = null;
            bool ok = false;
            bool ok2 = false;
            IEntityUtilsMgd IeUtils = CADFactory.GetEntityUtils();
            do {
                int ret = IeUtils.SelEntity(_diz.TrMsg("\nSelezionare una sezione da modificare(ESC per inserire una nuova sezione)..."), out sezioneId, out selectionPoint);
                if (ret == 1) {
                    if (sezioneId.GetGraphicalType() == 10032) {
                        CADDatoArrayMgd EntXData = new CADDatoArrayMgd();
                        // An entity without XData is refused here, where CDPlSez1Command offers to
                        // convert it.
                        if (sezioneId.GetXData(EntXData) == 1 && EntXData.GetCount() != 0) {
                            for (int n = 0; n < EntXData.GetCount(); n++) {
                                if (EntXData[n].GetStringa() == "CD-CIVIL_DESIGN-CD-RR" && EntXData[n + 1].GetIntero() == 210) {
                                    //verificato che l'entita è una sezione
                                    CADDatoArrayMgd dato = new CADDatoArrayMgd();
                                    dato.Add(8);
                                    sezioneId.GetDato(dato);
                                    string strLayer = dato[0].GetStringa();
                                    ok = true;
                                    // Outside activation 0 a differing layer only triggers a
                                    // warning and the default layer stays; with activation 0 the
                                    // section's own layer is adopted.
                                    if (strLayer != layerSezioni && activationType != 0) {
                                        MessageBox.Show(_diz.TrMsg("Attenzione! La sezione verrà portate sul layer ") + layerSezioni);
                                    } else {
                                        layerSezioni = strLayer;
                                    }
                                    return 1;
                                }
                            }
                            if (!ok) {
                                MessageBox.Show(_diz.TrMsg("Tipo di sezione non valido!"));
                                ok2 = false;
                            }
                        } else {
                            MessageBox.Show(_diz.TrMsg("Entità non valida!"));
                            ok2 = false;
                        }
                    } else {
                        MessageBox.Show(_diz.TrMsg("Entità non valida!"));
                        ok = false;
                        ok2 = false;
                    }
                } else {
                    return 2;
                }
            } while (!ok2);

            return 1;
        }
    }
}
