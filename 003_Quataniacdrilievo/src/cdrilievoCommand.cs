/*
 * Runs the survey command in two modes. In the modal mode, the constructor does all the work and
 * shows a dialog. In the palette mode, a host calls CdSurveyInit, then the CdSurvey* methods, then
 * CdSurveyDispose. Both modes allocate the instruments and global-tables objects through a
 * CDRilievoFactory, load their lists and hand them to a cdrilievoForm, which does the real
 * processing. The two static flags keep the modes apart: the modal command refuses to run while
 * the palette is open unless the palette launched it, and afterwards it sends "cdsurvey" back.
 */
using System;

using Quatania.CADInterfaceMgd;
using Quatania.CADFactoryMgd;
using System.Windows.Forms;
using Quatania.GenericDatoMgd;
using Quatania.CDTranslatorMgd;
using CDTOPOGRAFIA_MGD;
using System.IO;
using Quatania.CDFoundationMix.Group;
using Quatania.CDFoundationMix;


namespace Quatania.cdrilievo
{
    public class cdrilievoCommand
    {
        // cdForm gestisce l'elaborazione e le variabili del comando
        // (dati, creazione polilinea, ecc.), NON lascia mai il controllo
        // all'AutoCAD!        
        private cdrilievoForm cdForm;
        private ITO_Strumenti _strumenti;
        private ITO_TabelleGlobali _tabelleGlobali;
        private CDRilievoFactory _rilievoFactory;
        /// <summary>
        /// Static, so it is shared by every instance and replaced by each CdSurveyInit. Every
        /// palette method dereferences it, so CdSurveyInit must run first.
        /// </summary>
        private static cdrilievoForm _paletteRilievoForm;
        /// <summary>
        /// Set only by CdSurveyImport and read by CdSurveyDisegnaRilievo, so drawing before an
        /// import dereferences null.
        /// </summary>
        private Rilievo ril;

        /// <summary>
        /// Read by the constructor: when true and the next flag is false, the modal command stops
        /// at once.
        /// </summary>
        public static bool FromCdPalette { get; set; }
        /// <summary>
        /// True when the palette itself launched the modal command. It also forces loading of the
        /// last survey path and is reset to false after the dialog closes.
        /// </summary>
        public static bool CDRilievoCallFromCdPalette { get; set; }

        /// <summary>
        /// Only 0 gives the full command; any other value, such as 1 or -1, gives the reduced one.
        /// The new instance is discarded because the constructor already did everything.
        /// </summary>
        public static void Start(int activationType)
        {
            //if the cdSurvey is a FULL command
            if (activationType == 0)
            {
                new cdrilievoCommand(true);
            }
            else
                new cdrilievoCommand(false);
        }

        /// <summary>
        /// Field initializer, so the translation dictionary is ready before the constructor body
        /// shows any message.
        /// </summary>
        IDizionarioMgd _diz =
            IDizionarioFactoryMgd.getFactory().getDizionario("cdrilievo.dll");
        //Costruttore di comodo per cdrilievoCommand da cdSurvey
        public cdrilievoCommand(bool isFull)
        {
            // With the palette open but not the caller, the user is told to close it, "cdsurvey"
            // is resent to go back to the palette, and nothing is allocated.
            if ((FromCdPalette == true) && (CDRilievoCallFromCdPalette == false))
            {
                MessageBox.Show(null, _diz.TrMsg("Chiudere la scheda \"Rilievo\" per utilizzare questo comando!"), "CIVIL Design", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                CADFactory.GetGeneralUtils().SendToExecute("cdsurvey\n");
                return;
            }

            //verifica se CD è inizializzato
            if (!CADFactory.GetGeneralUtils().IsCDInizializzato())
                return;

            //prendo il percorso di cd
            String cdDir = CADFactory.GetGeneralUtils().GetCDPath();

            CDRilievoFactory ft = new CDRilievoFactory();
            cdForm = new cdrilievoForm(this,isFull);

            ITO_Strumenti strumenti = null;
            ITO_TabelleGlobali tabGlob = null;
            // These objects are released with liberaPtr only after the dialog closes.
            strumenti = (CDTOPOGRAFIA_MGD.ITO_Strumenti)ft.AllocaICDObject(CD_CLASS_MGD.CD_CLS_STRUMENTI);
            strumenti.LeggiStrumentiOld();
            tabGlob = (CDTOPOGRAFIA_MGD.ITO_TabelleGlobali)ft.AllocaICDObject(CD_CLASS_MGD.CD_CLS_TABELLE_GLOBALI);
            tabGlob.LeggiListaCodici("");
            tabGlob.LeggiListaGPS();
            
            String pathLast = "";            
            //se l'opzione è attiva e nella directory di cd è presente il file "RilievoLast.set"
            if (utility.booleanCDSymIsTrue("CDRILLASTPATH") || CDRilievoCallFromCdPalette)
            {
                if (System.IO.File.Exists(cdDir + "RilievoLast.set"))
                {
                    StreamReader sr = new StreamReader(cdDir + "RilievoLast.set");
                    if (sr != null)
                    {
                        pathLast = sr.ReadLine();
                        if (pathLast != null)
                        {
                            //se l'ultimo file rilievo è presente allora imposto nel path del dialogo
                            if (System.IO.File.Exists(pathLast) == false)
                                pathLast = "";
                        }
                        else
                        {
                            pathLast = "";
                        }
                    }
                    sr.Close();
                }
            }
            //prendo l'attuale documento
            if (utility.booleanCDSymIsTrue("CDRILSAVEONDIS") && !FromCdPalette)
            {
                string fileDwg = "";
                IGeneralUtilsMgd iGU = CADFactory.GetGeneralUtils();
                
                IDatabaseMgd iCurDB = null;

                if (iGU.GetCurDb(out iCurDB) == CADMgdReturnValue.RetSuccess)
                {
                    //prendo il percorso del documento
                    if (iCurDB.GetFileName(ref fileDwg) == 0)
                    {
                        MessageBox.Show(_diz.TrMsg("Impossibile recuperare il disegno"));
                        return;
                    }
                    // ToUpper makes the comparison case-insensitive, so ".dwg" passes.
                    if (Path.GetExtension(fileDwg).ToUpper() != ".DWG")
                    {
                        MessageBox.Show(_diz.TrMsg("Per utilizzare il comando di \"Rilievo\" con salvataggio del libretto su disegno\n") +
                            _diz.TrMsg("è necessario salvare il disegno in formato \"dwg\"!"), "CIVIL Design");
                        return;
                    }
                }

            }


            cdForm.setRilievo(ft,strumenti,tabGlob,pathLast);
            if(FromCdPalette && CDRilievoCallFromCdPalette)
            {
                cdForm.SetCdRilievoForm_CalledByCdPalette();
            }

            // Modal, so the code below runs only after the user closes the form.
            cdForm.ShowDialog();

            //elimino i puntatori alle classi
            strumenti.liberaPtr();
            tabGlob.liberaPtr();

            CADFactory.GetGeneralUtils().UpdateDisplay();
            // The flag is cleared before resending "cdsurvey", so the next run is not taken as
            // palette-called.
            if (CDRilievoCallFromCdPalette)
            {
                CDRilievoCallFromCdPalette = false;
                CADFactory.GetGeneralUtils().SendToExecute("cdsurvey\n");
            }
        }

        /// <summary>
        /// Used for palette mode; it does nothing, and CdSurveyInit must follow.
        /// </summary>
        public cdrilievoCommand() { }

        /// <summary>
        /// Does the same loading as the modal constructor but keeps the objects in fields, always
        /// uses full mode and no last path, and shows no dialog.
        /// </summary>
        public void CdSurveyInit()
        {
            
            String cdDir = CADFactory.GetGeneralUtils().GetCDPath();
            _rilievoFactory = new CDRilievoFactory();
            _paletteRilievoForm = new cdrilievoForm(this, true);

            _strumenti = null;
            _tabelleGlobali = null;
            _strumenti = (CDTOPOGRAFIA_MGD.ITO_Strumenti)_rilievoFactory.AllocaICDObject(CD_CLASS_MGD.CD_CLS_STRUMENTI);
            _strumenti.LeggiStrumentiOld();
            _tabelleGlobali = (CDTOPOGRAFIA_MGD.ITO_TabelleGlobali)_rilievoFactory.AllocaICDObject(CD_CLASS_MGD.CD_CLS_TABELLE_GLOBALI);
            _tabelleGlobali.LeggiListaCodici("");
            _tabelleGlobali.LeggiListaGPS();

            _paletteRilievoForm.setRilievo(_rilievoFactory, _strumenti, _tabelleGlobali, "");
        }

        /// <summary>
        /// The save flag goes to the form. The pointers are null-checked because CdSurveyInit may
        /// not have allocated them.
        /// </summary>
        public void CdSurveyDispose(bool save)
        {
            _paletteRilievoForm.liberaPaletteRilievo(save);

            ril = null;


            if (_strumenti != null)
                _strumenti.liberaPtr();

            if (_tabelleGlobali != null)
                _tabelleGlobali.liberaPtr();

        }


        /// <summary>
        /// 0 calls paletteImport and 1 calls paletteOpen; any other value, such as 2, opens file
        /// directly, which is the only branch that uses file. The result is kept in ril for
        /// drawing.
        /// </summary>
        public Rilievo CdSurveyImport(int tipoImportazione, String file = "")
        {
            if (tipoImportazione == 0)
                ril = _paletteRilievoForm.paletteImport();
            else if (tipoImportazione == 1)
                ril = _paletteRilievoForm.paletteOpen();
            else
                ril = _paletteRilievoForm.paletteOpenDirectly(file);

            return ril;

        }

        public int CdSurveyCalcolaRilievo()
        {
            return _paletteRilievoForm.paletteCalcolaRilievo();

        }

        /// <summary>
        /// When salvaRil is true, the survey is first written to ril.fileName with mode 1. The
        /// boolean setting 26034 is then set to true on impGen just before drawing.
        /// </summary>
        public void CdSurveyDisegnaRilievo(bool salvaRil)
        {
            if (salvaRil)
                ril.rilievo.ScriviFileRilievoLLL(ril.fileName, 1);

            DatoMgd booleanoDato = new DatoMgd(26034);
            booleanoDato.booleano = true;
            ril.impGen.setDato(booleanoDato);

            ril.rilievo.DisegnaRilievo();
        }


        /// <summary>
        /// This and the following methods forward straight to the static palette form with no
        /// checks of their own.
        /// </summary>
        public void CdSurveyAddPNotiDis()
        {
            _paletteRilievoForm.paletteAddPnotiDis();
        }

        public void CdSurveyAddPnotiTAF()
        {
            _paletteRilievoForm.paletteAddPnotiTAF();
        }

        public void CdSurveyAddPuntiDis(bool seleziona)
        {
            _paletteRilievoForm.paletteAddPuntiDis(seleziona);
        }

        public void CdSurveyAggiornaDaDisegno()
        {
            _paletteRilievoForm.paletteAggiornaDaDisegno();
        }

        /// <summary>
        /// where is passed unchanged to the form, which builds the message text.
        /// </summary>
        public String CdSurveyGetMessaggi(int where)
        {
            return _paletteRilievoForm.paletteGetMessaggi(where);
        }

        public void CdSurveySlavaRilievo()
        {
            _paletteRilievoForm.paletteSalvaRilievo();
        }

        public void CdSurveyEsportaRilievo()
        {
            _paletteRilievoForm.paletteEsportaRilievo();
        }

        public void CdSurveyReportRilievo()
        {
            _paletteRilievoForm.paletteReportRilievo();
        }
        public void CdSurveyGoogleEarth()
        {
            _paletteRilievoForm.paletteGoogleEarth();
        }
        public void CdSurveyStrumenti()
        {
            _paletteRilievoForm.paletteStrumenti();
        }
        public void CdSurveyCodici()
        {
            _paletteRilievoForm.paletteCodici();
        }

        public void CdSurveyArchivioGPS()
        {
            _paletteRilievoForm.paletteArchivioGPS();
        }

        public void CdSurveyAssociaCNS()
        {
            _paletteRilievoForm.paletteAssociaCNS();
        }

        public void CdSurveyRinominaCatastale()
        {
            _paletteRilievoForm.paletteRinominaCatastale();
        }

        public void CdSurveyOrdinaLibretto()
        {
            _paletteRilievoForm.paletteOrdinaLibretto();
        }

        public void CdSurveyMutueDistanze()
        {
            _paletteRilievoForm.paletteMutueDistanze();
        }

        /// <summary>
        /// The GPS reading is handed as-is to the form's archive.
        /// </summary>
        public void CdSurveyAddToArcGPS(ITO_LetturaGps lett)
        {
            _paletteRilievoForm.paletteAddToArcGPS(lett);
        }
        
        /// <summary>
        /// The group member is passed through for the form to build a station reading from it.
        /// </summary>
        public void CdSurveyCreaStazLett(IGroupMember memLett)
        {
            _paletteRilievoForm.paletteCreaStazLett(memLett);
        }

    }
}
