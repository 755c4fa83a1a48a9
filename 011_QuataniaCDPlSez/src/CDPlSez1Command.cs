/*
 * Inserts or edits a single plan section on a tracciato. With a stored LastSelectedId the
 * constructor edits that entity directly. Otherwise SelezionaSezione lets the user pick an
 * existing section, convert a plain line, or press ESC to place a new single section at a picked
 * point. Each path loads a tracciato and a CDPlSez1Form through aggiungiSezione, and a zero result
 * stops the command. On OK the first section in the group is drawn, then the objects are released
 * and LastSelectedId is cleared.
 */
using Quatania.CADFactoryMgd;
using Quatania.GenericDatoMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix.Tracciato;
using System.Windows.Forms;
using Quatania.CDEngineeringMix;
using Quatania.CDTranslatorMgd;
using Quatania.CDFoundationMix.Group;
using Quatania.CDFoundationMix;
using Quatania.CDEngineeringMix.Sezione;

namespace Quatania.CDPlSez {
    public class CDPlSez1Command {
        private ITracciato tracciato;
        private CDPlSez1Form cdForm;
        /// <summary>
        /// SelezionaSezione reads this to decide whether a differing entity layer is adopted or
        /// only warned about.
        /// </summary>
        private bool _isFull;

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetProcessDPIAware")]
        static extern bool SetProcessDPIAware();
        
        
        public static void Start(int activationType) {
            utility.impostaVarStd();
            // Activation 2 (menu) runs the reduced mode and 0 (window) the full mode; other values
            // create no command but still set and restore the standard variables.
            if (activationType == 2) {          // menu
                new CDPlSez1Command(false);
            } else if (activationType == 0)     // finestra
            {
                new CDPlSez1Command(true);
            }
            utility.ripristinaVar();
        }


        public CDPlSez1Command(bool isFull) {
            // _diz is set before the initialization check, so SelezionaSezione and every later
            // message can use it.
            _diz = IDizionarioFactoryMgd.getFactory().getDizionario("cdplsez.dll");
            _isFull = isFull;

            if (!CADFactory.GetGeneralUtils().IsCDInizializzato()) {
                return;
            }

            int ret_val = 0;

            string startingPath = CADFactory.GetGeneralUtils().GetCDPath();

            //recupero il nome del layer
            string strLayer = CDUtilsMgd.getDefaultSettings("LAYER", "SEZIONI", startingPath);
            ISezioniMgd sezioni = (ISezioniMgd)CDEngineeringFactory.allocaICDObject(2535);
            sezioni.Inizializza(4018);

            DatiNomiSez datiNomiSez = new DatiNomiSez();
            // The name data are read before any form exists, since each CDPlSez1Form receives
            // datiNomiSez in its constructor.
            sezioni.GetDatiNomeSezione(datiNomiSez, 1);
            IEntityIDMgd sectionId = null;
            int mode_sec = 0;      //0 = inserisce nuova sezione; 1 = modifica sezione esistente; 2 = sezione singola.
            
            // A stored LastSelectedId skips interactive selection and counts as mode 1; in full
            // mode the section keeps its own layer, otherwise the default sections layer from
            // settings stays.
            if (LastSelectedId == null) {
                mode_sec = SelezionaSezione(ref strLayer, out sectionId);
            }
            else {
                sectionId = LastSelectedId;
                if (isFull)
                    sectionId.GetLayer(ref strLayer);
                mode_sec = 1;
            }
            
            // Modes 1 and 3 both locate the axis from the entity. Mode 1, an existing section,
            // passes 0 to CercaAsseECaricaSezione; mode 3, a line to convert, passes 1. The same
            // split later sets the third aggiungiSezione argument to false or true.
            if (mode_sec == 1 || mode_sec == 3) {
                if (mode_sec == 1) {
                    tracciato = sezioni.CercaAsseECaricaSezione(sectionId, 0);
                }
                else {
                    tracciato = sezioni.CercaAsseECaricaSezione(sectionId, 1);
                }
                
                // When no axis is found, the sections object is released and LastSelectedId is
                // cleared, so the next run prompts again.
                if (tracciato == null) {
                    MessageBox.Show(_diz.TrMsg("Entità non valida!"));
                    sezioni.liberaPtr();
                    LastSelectedId = null;
                    return;
                }
                cdForm = new CDPlSez1Form(tracciato, _diz, startingPath, isFull, datiNomiSez);
                if (mode_sec == 1) {
                    ret_val = cdForm.aggiungiSezione(sezioni, strLayer, false, -9.999999999e+08); 
                }
                else {
                    ret_val = cdForm.aggiungiSezione(sezioni, strLayer, true, -9.999999999e+08);
                }
                // A zero result from aggiungiSezione ends the command without showing the form.
                if (ret_val == 0) {
                    sezioni.liberaPtr();
                    LastSelectedId = null;
                    return;
                }
            }
            else if (mode_sec == 2) {
                // Mode 2 comes from ESC at selection: a tracciato is selected as in the other
                // commands, with category 3 and an empty prompt in menu mode, or category 1 and a
                // prompt in full mode.
                int iCategoria = 1;
                ITracciatoFactoryMgd factory_t = ITracciatoFactoryMgd.getFactory(0);
                if (!isFull) {
                    iCategoria += 2;
                    tracciato = factory_t.selezionaTracciato("", iCategoria, 1);
                } else {
                    tracciato = factory_t.selezionaTracciato(_diz.TrMsg("Seleziona tracciato: "), iCategoria, 1);
                }

                if (tracciato == null) {
                    return;
                }

                // It starts with the same value that modes 1 and 3 pass to aggiungiSezione, and
                // getDatiSuPunto overwrites it through ref with the value for the picked point.
                double dStaz_prog = -9.999999999e+08;
                bool ok = false;
                Point3DMgd pIns = null;
                // Either a point is picked and the loop ends, or the pick is cancelled and both
                // the tracciato and the sections are released before returning.
                while (!ok) {
                    if (CADFactory.GetGeneralUtils().GetPoint((Point3DMgd) null, _diz.TrMsg("Punto di inserimento sezione singola: "), out pIns) > 0) {
                        tracciato.getDatiSuPunto(pIns, ref dStaz_prog);
                        ok = true;
                    } else {
                        ((ICDObjectMgd) tracciato).liberaPtr();
                        sezioni.liberaPtr();
                        return;
                    }
                }

                // Called before the form is built; aggiungiSezione then receives true and the
                // value read at the picked point.
                sezioni.SingolaSezione();
                cdForm = new CDPlSez1Form(tracciato, _diz, startingPath, isFull, datiNomiSez);
                ret_val = cdForm.aggiungiSezione(sezioni, strLayer, true, dStaz_prog);
                if (ret_val == 0) {
                    sezioni.liberaPtr();
                    return;
                }

            }
            else {
                // Mode 0 means the user declined to convert the line; only the sections object
                // exists here, so only it is released.
                sezioni.liberaPtr();
                return;
            }

            //attiva il form per lo sviluppo della sezione
            if (cdForm != null) {
                if (cdForm.ShowDialog() == DialogResult.OK) {
                    IGroup sezioni_gruop = sezioni.getSezioniGroup();
                    ISezioneMgd pSez = null;
                    // Only the first group member is taken because the loop breaks after one cast;
                    // an empty group leaves pSez null, so nothing is drawn.
                    foreach (object obj in sezioni_gruop) {
                        pSez = (ISezioneMgd) (((IGroupMember) obj).getContenuto());
                        break;
                    }
                    if (pSez != null) {
                        tracciato.DisegnaSezionePlanimetrica(pSez);
                    }
                }
            }

            ((ICDObjectMgd) tracciato).liberaPtr();
            sezioni.liberaPtr();
            // Cleared at the end of a run, so the next invocation selects interactively unless a
            // caller sets it again.
            LastSelectedId = null;
        }

        /// <summary>
        /// When set before the command starts, the constructor edits this entity directly instead
        /// of prompting.
        /// </summary>
        public static IEntityIDMgd LastSelectedId { get; set; }

        private IDizionarioMgd _diz;

        /// <summary>
        /// Returns 1 for a valid section, 3 when the user agrees to turn a line without XData into
        /// a section, 0 when they decline, and 2 when the pick is cancelled. Rejected entities are
        /// reported and the prompt repeats; the loop ends only by returning.
        /// </summary>
        private int SelezionaSezione(ref string layerSezioni, out IEntityIDMgd sezioneId) {
            Point3DMgd selectionPoint = null;
            bool ok = false;
            bool ok2 = false;
            IEntityUtilsMgd IeUtils = CADFactory.GetEntityUtils();
            do {
                int ret = IeUtils.SelEntity(_diz.TrMsg("\nSelezionare una sezione da modificare(ESC per inserire una nuova sezione)..."), out sezioneId, out selectionPoint);
                if (ret == 1) {
                    // Only entities of graphical type 10020 are examined further; others show an
                    // invalid-entity message and the prompt repeats.
                    if (sezioneId.GetGraphicalType() == 10020) {
                        CADDatoArrayMgd EntXData = new CADDatoArrayMgd();
                        // A section is recognized by an XData entry equal to CD-CIVIL_DESIGN-CD-PD
                        // followed by the integer 200; entities with no XData are offered for
                        // conversion instead.
                        if (sezioneId.GetXData(EntXData) == 1 && EntXData.GetCount() != 0) {
                            for (int n = 0; n < EntXData.GetCount(); n++) {
                                if (EntXData[n].GetStringa() == "CD-CIVIL_DESIGN-CD-PD" && EntXData[n + 1].GetIntero() == 200) {
                                    //verificato che l'entita è una sezione
                                    CADDatoArrayMgd dato = new CADDatoArrayMgd();
                                    // Asks the entity for item 8 and uses the returned string as
                                    // its layer name.
                                    dato.Add(8);
                                    sezioneId.GetDato(dato);
                                    string strLayer = dato[0].GetStringa();
                                    ok = true;
                                    // In menu mode a differing layer is only warned about and the
                                    // default layer is kept; in full mode the section's own layer
                                    // replaces it.
                                    if (strLayer != layerSezioni && !_isFull) {
                                        MessageBox.Show(_diz.TrMsg("Attenzione! La sezione verrà portate sul layer ") + layerSezioni);
                                    } else {
                                        layerSezioni = strLayer;
                                    }
                                    return 1;
                                }
                            }
                            // The XData is present but lacks the marker pair, so the entity is
                            // refused and selection restarts.
                            if (!ok) {
                                MessageBox.Show(_diz.TrMsg("Tipo di sezione non valido!"));
                                ok2 = false;
                            }
                        } else {
                            DialogResult res = MessageBox.Show(_diz.TrMsg("La linea non e' una sezione! La trasformo in sezione?"), _diz.TrMsg("Attenzione!"), MessageBoxButtons.YesNo);
                            if (res == DialogResult.Yes) {
                                return 3;
                            }
                            return 0;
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
