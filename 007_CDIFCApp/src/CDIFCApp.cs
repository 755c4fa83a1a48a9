using System;
using System.Windows.Forms;
using WaitWnd;
using Quatania.CADInterfaceMgd;
using Quatania.CDBIM_Objects;
using Quatania.CDTranslatorMgd;
using Quatania.CADFactoryMgd;
using Quatania.CDEngineeringMix;
using Quatania.CDEngineeringMix.Tracciato;
using System.Collections.Generic;
using Quatania.GenericDatoMgd;
using Quatania.CDFoundationMix;
using System.Runtime.InteropServices;
using System.Text;
using BIM_REGAPPS_MGD;
using System.Drawing;
using System.IO;
using System.Linq;

namespace CDIFCApp
{
    /// <summary>
    /// Entry point class for the IFC commands. The static methods only pick the mode, and the
    /// constructor does the whole import or export inside a single call. Nothing is kept on the
    /// instance afterwards.
    /// </summary>
    public class CDIFCApp
    {
        #region Accesso alle funzioni unmanaged

        // Inizializzazione nuovo modello IFC
        // Torna 1 se Ok e 0 se errore di inizializzazione
        [DllImport("cdifcrepository.arx", EntryPoint = "unmanagedInitIFCModel", CharSet = CharSet.Unicode)]
        public static extern Int32 unmanagedInitIFCModel(string name, Settings settings);

        // Aggiunta di un elemento di qualsiasi tipo al modello unmanaged 
        // Ritorna true se ha successo
        // Ritorna false se non ha successo
        [DllImport("cdifcrepository.arx", EntryPoint = "unmanagedAddElementToIFCModel", CharSet = CharSet.Unicode)]
        public static extern bool unmanagedAddElementToIFCModel([MarshalAs(UnmanagedType.I4)] Int32 elementType, [MarshalAs(UnmanagedType.LPWStr)] string value, Settings settings,
                                                                      [MarshalAs(UnmanagedType.LPWStr)] string LVSpaceName = "");

        // Finalizza il modello IFC dopo aver aggiunto gli elementi a seconda del tipo passato come parametro 
        // Ritorna true se ha successo
        // Ritorna false se ha non successo
        [DllImport("cdifcrepository.arx", EntryPoint = "unmanagedFinalizeIFCModel", CharSet = CharSet.Unicode)]
        public static extern bool unmanagedFinalizeIFCModel(Int32 elementType);

        // Scrive il file ifc. Al posto di filename si potrebbere passare tutto il model per essere unmanaged
        [DllImport("cdifcrepository.arx", EntryPoint = "unmanagedWriteIFC", CharSet = CharSet.Unicode)]
        public static extern bool unmanagedWriteIFC([MarshalAs(UnmanagedType.LPWStr)] string filename);

        // Import del file ifc.
        [DllImport("cdifcrepository.arx", EntryPoint = "unmanagedReadIFC", CharSet = CharSet.Unicode)]
        public static extern bool unmanagedReadIFC([MarshalAs(UnmanagedType.LPWStr)] string filename, Settings settings, ref int elementTypeNumber);

        [DllImport("cdifcrepository.arx", EntryPoint = "unmanagedGetIfcImpElementName", CharSet = CharSet.Unicode)]
        public static extern bool unmanagedGetIfcImpElName(Int32 index, [In, Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder elName);

        [DllImport("cdifcrepository.arx", EntryPoint = "unmanagedRemoveIfcImpElementName")]
        public static extern bool unmanagedRemoveIfcImpElementName(Int32 index);

        [DllImport("cdifcrepository.arx", EntryPoint = "unmanagedSetIfcImpElementName")]
        public static extern bool unmanagedSetIfcImpElementName(Int32 index, [MarshalAs(UnmanagedType.LPWStr)] string elName);

        [DllImport("cdifcrepository.arx", EntryPoint = "unmanagedImportIfcModel")]
        public static extern bool unmangedImportIfcModel(Settings settings);

        [DllImport("cdifcrepository.arx", EntryPoint = "unmanagedFreeModel", CharSet = CharSet.Unicode)]
        public static extern bool unmanagedFreeModel();

        [DllImport("cdifcrepository.arx", EntryPoint = "unmanagedGetIfcElementsCount", CharSet = CharSet.Unicode)]
        public static extern bool unmanagedGetIfcElementsCount(ref int exists, ref int news);

        // Aggiunta di un facility ad un modello IFC  
        // Ritorna true se ha successo, false altrimenti
        [DllImport("cdifcrepository.arx", EntryPoint = "unmanagedAddFacility")]
        public static extern bool unmanagedAddFacility(Int32 facilityType, [MarshalAs(UnmanagedType.LPWStr)] string nome, [MarshalAs(UnmanagedType.LPWStr)] string nomeinterno, [MarshalAs(UnmanagedType.LPWStr)] string type);

        // Aggiunta di un facility part ad un modello IFC  
        // Ritorna true se ha successo, false altrimenti
        [DllImport("cdifcrepository.arx", EntryPoint = "unmanagedAddFacilityPart")]
        public static extern bool unmanagedAddFacilityPart(Int32 facilityType, [MarshalAs(UnmanagedType.LPWStr)] string usageType, [MarshalAs(UnmanagedType.LPWStr)] string partType,
                [MarshalAs(UnmanagedType.LPWStr)] string id, [MarshalAs(UnmanagedType.LPWStr)] string destId, [MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string description);

        // L'interferenza relata è usata per questioni di navigazione.  
        // Ritorna true se ha successo, false altrimenti
        [DllImport("cdifcrepository.arx", EntryPoint = "unmanagedSetInterference")]
        public static extern bool unmanagedSetInterference([MarshalAs(UnmanagedType.LPWStr)] string relatedId, [MarshalAs(UnmanagedType.LPWStr)] string relatingId, [MarshalAs(UnmanagedType.LPWStr)] string interferenceType);

        // Serve per aggiungere aggregazioni esplicite di sistema legate agli oggetti 3D
        // aggName descrive la composizione + elementi (es: NET-NODI+RAMI+BLOCCHI)
        // aggType descrive la composizione + elementi 3D originali (es: NET-NODES+LINKS+BLOCKS)
        [DllImport("cdifcrepository.arx", EntryPoint = "unmanagedAddAggregation")]
        public static extern bool unamangedAddAggregation([MarshalAs(UnmanagedType.LPWStr)] string aggName, [MarshalAs(UnmanagedType.LPWStr)] string aggType,
            [MarshalAs(UnmanagedType.LPWStr)] string guid, [MarshalAs(UnmanagedType.LPWStr)] string nomeInternoTrac, [MarshalAs(UnmanagedType.LPWStr)] string spaceName);


        #endregion //Accesso alle funzioni unmanaged
        #region BIM_Set
        static public void BIMSet()
        {
            // Every command returns silently until the host application reports itself
            // initialised. The CD path and the dictionary read below rely on that state.
            if (!CADFactory.GetGeneralUtils().IsCDInizializzato())
                return;

            // The same dictionary serves the settings dialog and the translated messages.
            IDizionarioMgd dic = IDizionarioFactoryMgd.getFactory().getDizionario("CDIFCApp.dll");

            // Both files sit in the CD installation folder, as given by GetCDPath.
            string file_settings = CADFactory.GetGeneralUtils().GetCDPath() + "cdifcsettings.xml";
            string lang_file = CADFactory.GetGeneralUtils().GetCDPath() + "language.set";
            string lang = "it-IT";
            // If the settings file is missing or cannot be read, ReadXML can give null. In that
            // case the dialog opens on a default IfcSettings instead.
            IfcSettings ifc_exp_settings = (IfcSettings)ObjectSerializer.ReadXML(new IfcSettings(), file_settings);
            if (ifc_exp_settings == null)
                ifc_exp_settings = new IfcSettings();

            // The objects manager must be initialised before the dialog opens, because the dialog
            // and WriteIFCGeneralData work through it.
            CdObjectsManager.Init(false);

            
            // The dialog language is English only when language.set exists and its text starts
            // with "ENG". Any other content, or no file at all, keeps Italian.
            if (System.IO.File.Exists(lang_file) && System.IO.File.ReadAllText(lang_file).StartsWith("ENG"))
            {
                lang = "en-US";
            }

            // The dialog edits ifc_exp_settings in place. That same object is what gets serialized
            // after OK.
            FormBimSettings form = new FormBimSettings(dic,ifc_exp_settings,lang);
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Both writes happen only on OK, so Cancel leaves the general data and the XML
                // file untouched.
                CdObjectsManager.WriteIFCGeneralData();
                ObjectSerializer.WriteXML(ifc_exp_settings, file_settings);
            }

        }
        #endregion
        #region IFCWrite

        /// <summary>
        /// Value 2 runs a partial export (isFull false) and 0 runs a full export. Any other value
        /// does nothing.
        /// </summary>
        public static void WriteIFC(int activationType)
        {
            if (activationType == 2)
            {
                new CDIFCApp(false, true);
                return;
            }
            if (activationType == 0)
            {
                new CDIFCApp(true, true);
            }
        }

        /// <summary>
        /// Runs the whole command. write=false runs the IFC import and returns, and write=true runs
        /// the export. isFull goes to the dialogs and settings, and during export it also limits
        /// which alignments are collected.
        /// </summary>
        public CDIFCApp(bool isFull, bool write)
        {

            if (!CADFactory.GetGeneralUtils().IsCDInizializzato())
                return;

            // Gestione Traduttore
            IDizionarioMgd dic = IDizionarioFactoryMgd.getFactory().getDizionario("CDIFCApp.dll");
            // Init must run before CheckObjectsStatus, which reports on the state that Init sets
            // up.
            CdObjectsManager.Init(false);

            // If the object status check fails, no dialog opens and nothing is read or written.
            if (!CdObjectsManager.CheckObjectsStatus())
            {
                MessageBox.Show(null, dic.TrMsg("ERRORE INTERNO!\n\n REINSTALLARE IL PRODOTTO."),
                        "CIVIL Design", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Read file
            
            if (!write)
            {

                // The false argument opens FormMain in import mode, with an empty manager because
                // no drawing objects are collected here.
                FormMain formImp = new FormMain(new IFCManagerMgd(), dic, CADFactory.GetGeneralUtils().GetCDPath(),false, isFull);
                if (formImp.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Import settings take only the representation type and isFull from the first
                    // dialog. The import flags are filled after the filter dialog.
                    Settings impostazioni = new Settings();
                    impostazioni.isFull = isFull;
                    impostazioni.representationType = formImp.getSettings().RepresentationType;
                    int elementTypeNumber =0;
                    WaitWndFun waitForm = new WaitWndFun(dic.TrMsg("Caricamento file IFC in corso..."),
                        GIF_TYPE.AnimatedGif, Color.AliceBlue, Color.Black);
                    waitForm.Show();
                    // The native reader loads the file and returns through elementTypeNumber how
                    // many element types it can import. A false result is reported as an
                    // unsupported IFC version.
                    bool result = unmanagedReadIFC(formImp.GetIFCfile(), impostazioni, ref elementTypeNumber);

                    waitForm.Close();
                    if (!result)
                    {
                        MessageBox.Show(null, dic.TrMsg("Versione file IFC non supportata!"), "CIVIL Design", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    List<Tuple<bool, string>> elements = new List<Tuple<bool, string>>();
                    // Names are fetched by index from 0 to elementTypeNumber-1. Each one starts
                    // out selected (true) in the filter list.
                    for (int i = 0; i < elementTypeNumber; ++i)
                    {
                        // The native call writes the name into this buffer, which has a capacity
                        // of 256 characters.
                        StringBuilder ifcRap = new StringBuilder(256);
                        unmanagedGetIfcImpElName(i, ifcRap);
                        string nomeRap = ifcRap.ToString();
                        Tuple<bool, string> element = new Tuple<bool, string>(true, nomeRap);
                        elements.Add(element);
                    }
                    // When zero element types come back, the user gets a warning and the import
                    // stops before the filter dialog.
                    if (elements.Count == 0)
                    {
                        MessageBox.Show(null, dic.TrMsg("Il file IFC non contiene elementi importabili!"),
                            "CIVIL Design", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    FormIfcElementImportFilter form2 = new FormIfcElementImportFilter(elements, dic);
                    if (form2.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // These flags, read from the filter dialog, decide what the native import
                        // applies: properties of existing elements, geometry of existing elements,
                        // and new elements.
                        impostazioni.importExistProp = form2.IsExistProp;
                        impostazioni.importExistGeom = form2.IsExistGeom;
                        impostazioni.importNew = form2.IsNew;
                        impostazioni.import3DRepresentionType = form2._3DRepresentationType;

                        try
                        {
                            // The native import writes its log next to the source file. The log
                            // name is the full IFC path plus ".log", for example "model.ifc" gives
                            // "model.ifc.log".
                            string ifcLog = formImp.GetIFCfile() + ".log";
                            unmangedImportIfcModel(impostazioni);

                            // The log window appears only when the log file exists and is not
                            // empty.
                            if (File.Exists(ifcLog))
                            {
                                var reader = new StreamReader(ifcLog);
                                String log = reader.ReadToEnd();
                                reader.Close();
                                if (log.Length > 0)
                                {
                                    FormLog formLog = new FormLog(dic.TrMsg("Informazioni importazione IFC"), ifcLog, log);
                                    formLog.ShowDialog();
                                }
                            }

                        }
                        catch
                        {
                        }
                    }
                    
                }
                // The import branch always ends here and never reaches the export code.
                return;
            }

            // This instance is not passed anywhere below. The export settings come from FormMain.
            IfcSettings ifc_exp_settings = new IfcSettings();

            // The manager collects, one list per kind, every element found in the drawing.
            // FormMain uses it to let the user choose what to export.
            IFCManagerMgd ifcMgd = new IFCManagerMgd();
                      
            //Selezione degli oggetti: a video o tutto il documento
            IEntityUtilsMgd entUt = CADFactory.GetEntityUtils();
            IGeneralUtilsMgd genU = CADFactory.GetGeneralUtils();
            string selCh = "";
            // A result of 0 or less means the prompt was cancelled, and the command ends.
            int ris = genU.GetString(0, dic.TrMsg("\nSelezione: Intero Modello(I) / Parziale(P) <I>:"), out selCh);
            if (ris <= 0)
                return;

            // A 5100 result with empty text takes the default "I" shown in the prompt.
            if (ris == 5100 && selCh == "")
                selCh = "i";

            // Only "I" or "P" are accepted, in either case.
            if (selCh.ToLower() != "i" && selCh.ToLower() != "p")
            {
                MessageBox.Show(null, dic.TrMsg("Selezione non valida!"), "CIVIL Design");
                return;
            }

            // The busy cursor is set only for the whole-model selection, where no user picking
            // happens. It is reset after the selection.
            if (selCh.ToLower() == "i")
                System.Windows.Forms.Cursor.Current = new WaitWnd.AnimatedCursors().Create(WaitWnd.AnimatedCursors.CursorType.DamocleSwordAnimated);

            List<CDFacility> facilities = new List<CDFacility>();
            ITracciatoFactoryMgd ifm = ITracciatoFactoryMgd.getFactory(0);
            // Gestione allineamenti

            if (CdObjectsManager.GetIFCVersion() == CdObjectsManager.IFC4X3)
            {
                // The filter matches polylines that carry "CD-CIVIL_DESIGN-CD-PD" application
                // data, or any CDTRACCIATO entity. The "_X" mode scans the whole drawing whatever
                // the I/P choice, and returns at most 10000 entities.
                CADDatoArrayMgd f1 = new CADDatoArrayMgd();
                f1.Add(-4, "<or");
                f1.Add(-4, "<and");
                f1.Add(1001, "CD-CIVIL_DESIGN-CD-PD");
                f1.Add(5020, "POLYLINE");
                f1.Add(-4, "and>");
                f1.Add(5020, "CDTRACCIATO");
                f1.Add(-4, "or>");
                CADDatoArrayMgd out_ss = new CADDatoArrayMgd();
                entUt.SSGetEntity(out_ss, "_X", new CADDatoArrayMgd(), null, f1, 10000);
                foreach (CADDatoArrayMgd.CADDato item in out_ss)
                {
                    IEntityIDMgd id_temp = item.GetEntityID();
                    ITracciato trac = ifm.getTracciato(0);
                    trac.caricaDaId(id_temp);
                    ALIGNMENT_Single_Element ase = new ALIGNMENT_Single_Element();
                    // Dato 22400 gives the shown alignment name and dato 22403 the internal name.
                    // Other objects match alignments through the internal name.
                    DatoMgd dm1 = new DatoMgd(22400);
                    trac.getDato(dm1);
                    ase.Nome = dm1.stringa;
                    DatoMgd dm2 = new DatoMgd(22403);
                    trac.getDato(dm2);
                    ase.NomeInternoTrac = dm2.stringa;

                    // A facility is kept only when the alignment has at least one longitudinal
                    // space.
                    CDFacility el = CdSpacesManager.GetFacilityFromAlignment(trac);
                    if (el.LongitudinalSpaces.Count > 0)
                        facilities.Add(el);


                    string handle = "";
                    id_temp.GetAsciiHandle(ref handle);
                    ase.Handle = handle;
                    ase.ObjType = (int)IFCEXP_CDOBJ.Type.ALIGNMENT;
                    // Alignments start out not selected. Only FormMain can set IsToExport, and
                    // only selected ones are added to the model.
                    ase.IsToExport = false;
                    // Full mode keeps every alignment. Otherwise only the first alignment whose
                    // type is 2 is kept, and the loop stops there.
                    if (isFull)
                    {
                        ifcMgd.ALIGNMENT_elements.Add(ase);
                    }
                    else
                    {
                        if (trac.getTipoTracciato() == 2)
                        {
                            ifcMgd.ALIGNMENT_elements.Add(ase);
                            break;
                        }
                    }
                    trac.liberaPtr();
                }
            }
            // Gestione spaziali

            CADDatoArrayMgd f = new CADDatoArrayMgd();
            CADDatoArrayMgd out_2 = new CADDatoArrayMgd();
            f.Add(-4, "<or");
            f.Add(1001, BimRegApps.CD_BIM);
            f.Add(-4, "<or");
            f.Add(5020, "POLYLINE");
            f.Add(5020, "POINT");
            f.Add(5020, "INSERT");
            f.Add(-4, "or>");
            f.Add(-4, "or>");
            int res = 0;

            if (selCh.ToLower() == "i")
            {
                // In whole-model mode the selection uses "_X" over the full drawing. In partial
                // mode the user picks the entities. Both return at most 10000 entities.
                res = entUt.SSGetEntity(out_2, "_X", new CADDatoArrayMgd(), null, f, 10000);
                
            }
            else
            {
                res = entUt.SSGetEntity(out_2, null, null, null, f, 10000);
            }

            System.Windows.Forms.Cursor.Current = Cursors.Default;
            // If no entity is selected, the command ends before FormMain opens.
            if (res <= 0)
                return;

            CADDatoArrayMgd out_3 = new CADDatoArrayMgd();
            // The request asks for group 8, the layer name. Every branch below is chosen by the
            // layer prefix.
            out_3.Add(8);

            foreach (CADDatoArrayMgd.CADDato item in out_2)
            {
                // These values are reset for each entity, so nothing read from one entity carries
                // over to the next.
                int object_type = -1,
                    split_flag = 0;
                string layernamestring_temp = "",
                    tracStrInt_temp = "",
                    locSpaceDecomposition = "",
                    otherSpaceDecomposition = "",
                    aggregationName = "",
                    aggregationType = "";
                IEntityIDMgd id_temp = item.GetEntityID();
                res = id_temp.GetDato(out_3);
                layernamestring_temp = out_3[0].GetStringa();
                int type = id_temp.GetGraphicalType();
                
                // The branch order matters. Sewer, culvert and network layers also start with
                // "BIM_", so they must be tested before the generic 3D branch. Sewer and network
                // branches always continue, even when nothing is added.
                if (layernamestring_temp.StartsWith("BIM_SEWER3D"))
                {
                    // Gestione Fognature 
                    if (type == 10042 || type == 10044)
                    {

                        CADDatoArrayMgd dat_xdata_CDBIM = new CADDatoArrayMgd();

                        res = id_temp.GetXData(BimRegApps.CD_BIM, dat_xdata_CDBIM);
                        // Layout of the CD_BIM xdata as used here: [1] object type, [3] split
                        // flag, [6] internal alignment name, [9] longitudinal space, [10] other
                        // space decomposition. With fewer than 7 items these values keep their
                        // defaults.
                        if (dat_xdata_CDBIM.GetCount() >= 7)
                        {
                            split_flag = dat_xdata_CDBIM[3].GetIntero();
                            object_type = dat_xdata_CDBIM[1].GetIntero();

                            tracStrInt_temp = dat_xdata_CDBIM[6].GetStringa();
                            if (dat_xdata_CDBIM.GetCount() > 9)
                                locSpaceDecomposition = dat_xdata_CDBIM[9].GetStringa();
                            if (dat_xdata_CDBIM.GetCount() > 10)
                                otherSpaceDecomposition = dat_xdata_CDBIM[10].GetStringa();
                           
                        }
                        dat_xdata_CDBIM = new CADDatoArrayMgd();
                        // Node xdata is checked first. An entity that has it becomes a sewer node,
                        // and its pipe xdata is never read.
                        res = id_temp.GetXData("CD-C_SEWER_DATI_NODI", dat_xdata_CDBIM);
                        if (dat_xdata_CDBIM.GetCount() > 0)
                        {
                            SEWER_Single_Element juncs = new SEWER_Single_Element(dat_xdata_CDBIM[2].GetStringa(), IFCEXP_CDOBJ.Type.SEWER_JUNC);
                            juncs.EntID = id_temp;
                            juncs.ObjType = object_type;

                            juncs.NomeJunc = dat_xdata_CDBIM[1].GetStringa();
                            juncs.NomeInternoTrac = tracStrInt_temp;

                            juncs.Layer = layernamestring_temp;
                            juncs.LongitudinalSpaceName = locSpaceDecomposition;
                            juncs.OtherSpaceDecomposition = otherSpaceDecomposition;
                            if (dat_xdata_CDBIM.GetCount() >= 6)
                                juncs.Handled_TR = dat_xdata_CDBIM[5].GetStringa();

                            // An element is added only when the split flag is 0. Entities with any
                            // other flag are skipped.
                            if (split_flag == 0)
                                ifcMgd.SEWER_Elements.Add(juncs);
                            continue;
                        }

                        dat_xdata_CDBIM = new CADDatoArrayMgd();
                        res = id_temp.GetXData("CD-C_SEWER_DATI_RAMI", dat_xdata_CDBIM);
                        if (dat_xdata_CDBIM.GetCount() > 0)
                        {
                            SEWER_Single_Element pipes = new SEWER_Single_Element(dat_xdata_CDBIM[1].GetStringa(), IFCEXP_CDOBJ.Type.SEWER_COND);
                            pipes.EntID = id_temp;
                            pipes.ObjType = object_type;
                            pipes.NomeRamo = dat_xdata_CDBIM[2].GetStringa();
                            pipes.NomeInternoTrac = tracStrInt_temp;
                            pipes.Layer = layernamestring_temp;
                            pipes.LongitudinalSpaceName = locSpaceDecomposition;
                            pipes.OtherSpaceDecomposition = otherSpaceDecomposition;
                            // The pipe alignment name is at index 6. For nodes it is at index 5,
                            // so the count checks differ.
                            if (dat_xdata_CDBIM.GetCount() >= 7)
                                pipes.Handled_TR = dat_xdata_CDBIM[6].GetStringa();

                            if (split_flag == 0)
                                ifcMgd.SEWER_Elements.Add(pipes);
                            continue;
                        }



                        
                    }
                    continue;
                }

                #region Culverts
                // Culverts are taken only from graphical type 10042. Any other type on a culvert
                // layer is skipped.
                if (layernamestring_temp.StartsWith("BIM_CULVERT3D") && type == 10042)
                {
                    CADDatoArrayMgd dat_xdata_CDBIM = new CADDatoArrayMgd();

                    res = id_temp.GetXData(BimRegApps.CD_BIM, dat_xdata_CDBIM);
                    if (dat_xdata_CDBIM.GetCount() >= 7)
                    {
                        split_flag = dat_xdata_CDBIM[3].GetIntero();
                        object_type = dat_xdata_CDBIM[1].GetIntero();
                        if (dat_xdata_CDBIM.GetCount() > 9)
                            locSpaceDecomposition = dat_xdata_CDBIM[9].GetStringa();
                        if (dat_xdata_CDBIM.GetCount() > 10)
                            otherSpaceDecomposition = dat_xdata_CDBIM[10].GetStringa();
                    }

                    dat_xdata_CDBIM = new CADDatoArrayMgd();
                    res = id_temp.GetXData("CD-C_CULVERTHY8", dat_xdata_CDBIM);
                    // Index 1 holds the culvert name and index 2 the attractor entity name. The
                    // internal alignment name is read from that attractor's own xdata.
                    if (dat_xdata_CDBIM.GetCount() >= 3)
                    {
                        CULVERT_Single_Element cv = new CULVERT_Single_Element(dat_xdata_CDBIM[1].GetStringa());
                        string attractor_name_str = dat_xdata_CDBIM[2].GetStringa();
                        IDatabaseMgd db = null;
                        CADFactory.GetGeneralUtils().GetCurDb(out db);

                        string nomeInterno_trac = "";
                        if (db != null)
                        {
                            IEntityIDMgd attractor = null;
                            db.GetEntityID(out attractor, attractor_name_str);
                            dat_xdata_CDBIM = new CADDatoArrayMgd();
                            res = attractor.GetXData("CD-C_CULVERTHY8", dat_xdata_CDBIM);
                            if (dat_xdata_CDBIM.GetCount() >= 3)
                                nomeInterno_trac = dat_xdata_CDBIM[2].GetStringa();
                        }

                        // The culvert is linked to an alignment by internal name. If several
                        // alignments match, the last one wins. Only alignments collected above can
                        // match.
                        foreach (ALIGNMENT_Single_Element item2 in ifcMgd.ALIGNMENT_elements)
                        {
                            if (nomeInterno_trac == item2.NomeInternoTrac)
                            {
                                cv.Handled_TR = item2.Nome;
                                cv.NomeInternoTrac = item2.NomeInternoTrac;
                            }
                        }
                        string handle = "";
                        id_temp.GetAsciiHandle(ref handle);
                        cv.Handle = handle;
                        cv.ObjType = object_type;
                        cv.Layer = layernamestring_temp;
                        cv.LongitudinalSpaceName = locSpaceDecomposition;
                        cv.OtherSpaceDecomposition = otherSpaceDecomposition;
                        if (split_flag == 0)
                            ifcMgd.CULVERT_Elements.Add(cv);
                    }
                    continue;
                }
                #endregion
                // Gestione Reti 
                
                if (layernamestring_temp.StartsWith("BIM_NET-"))
                {
                    if (type == 10042 || type == 10044)
                    {
                        CADDatoArrayMgd dat_xdata_CDBIM = new CADDatoArrayMgd();

                        res = id_temp.GetXData(BimRegApps.CD_BIM, dat_xdata_CDBIM);
                        if (dat_xdata_CDBIM.GetCount() >= 7)
                        {
                            split_flag = dat_xdata_CDBIM[3].GetIntero();
                            object_type = dat_xdata_CDBIM[1].GetIntero();

                            tracStrInt_temp = dat_xdata_CDBIM[6].GetStringa();
                            if (dat_xdata_CDBIM.GetCount() > 9)
                                locSpaceDecomposition = dat_xdata_CDBIM[9].GetStringa();
                            if (dat_xdata_CDBIM.GetCount() > 10)
                                otherSpaceDecomposition = dat_xdata_CDBIM[10].GetStringa();
                        }

                        dat_xdata_CDBIM = new CADDatoArrayMgd();
                        res = id_temp.GetXData("CD-C_NETWORKS", dat_xdata_CDBIM);
                        // Network xdata with fewer than 5 items cannot be read and the entity is
                        // skipped. Index 4 equal to "LINK" makes a link, and any other value makes
                        // a node.
                        if (dat_xdata_CDBIM.GetCount() < 5)
                            continue; // Bad Format
                        
                        IFCEXP_CDOBJ.Type netType = IFCEXP_CDOBJ.Type.NET_JUNC;
                        if (dat_xdata_CDBIM[4].GetStringa() == "LINK")
                            netType = IFCEXP_CDOBJ.Type.NET_LINK;
                        
                        NET_Single_Element net = new NET_Single_Element(dat_xdata_CDBIM[3].GetStringa(),netType);
                        net.EntID = id_temp;
                        if (netType == IFCEXP_CDOBJ.Type.NET_JUNC)
                        {
                            net.NomeNodo = dat_xdata_CDBIM[1].GetStringa();
                        }
                        else
                        {
                            net.NomeRamo = dat_xdata_CDBIM[1].GetStringa();
                        }
                        string handle = "";
                        id_temp.GetAsciiHandle(ref handle);
                        net.Handle = handle;
                        net.ObjType = object_type;
                        net.Layer = layernamestring_temp;
                        net.LongitudinalSpaceName = locSpaceDecomposition;
                        net.OtherSpaceDecomposition = otherSpaceDecomposition;
                        if (split_flag == 0)
                            ifcMgd.NET_elements.Add(net);
                        continue;
                    }
                    continue;
                }

                // Gestione 3D_OBJ_Elements
                if (layernamestring_temp.StartsWith("BIM_"))
                {
                    if (type == 10042 || type == 10044)
                    {

                        CADDatoArrayMgd dat_xdata_CDBIM = new CADDatoArrayMgd();

                        res = id_temp.GetXData(BimRegApps.CD_BIM, dat_xdata_CDBIM);
                        int itemNumber = dat_xdata_CDBIM.GetCount();
                        // More than 4 items are required because index 3, the split flag, is read
                        // below.
                        if (itemNumber <= 4)
                            continue;
                        object_type = dat_xdata_CDBIM[1].GetIntero();
                        // Object type 0 marks an entity that is not to be exported.
                        if (object_type == 0)
                            continue; // NON DEVE ESSERE IMPORTATO

                        string nomeInterno_trac = "";
                        
                        if (itemNumber >= 7)
                            nomeInterno_trac = dat_xdata_CDBIM[6].GetStringa();
                        if (itemNumber > 9)
                            locSpaceDecomposition = dat_xdata_CDBIM[9].GetStringa();
                        if (itemNumber > 10)
                            otherSpaceDecomposition = dat_xdata_CDBIM[10].GetStringa();
                        // Indexes 11 and 12 hold the aggregation name and type, later grouped by
                        // GetAggregations.
                        if (itemNumber > 11)
                            aggregationName = dat_xdata_CDBIM[11].GetStringa();
                        if (itemNumber > 12)
                            aggregationType = dat_xdata_CDBIM[12].GetStringa();

                        OBJ3D_Single_Element threeD = new OBJ3D_Single_Element(layernamestring_temp);
                        threeD.ObjType = object_type;
                        foreach (ALIGNMENT_Single_Element item2 in ifcMgd.ALIGNMENT_elements)
                        {
                            if (nomeInterno_trac == item2.NomeInternoTrac)
                            {
                                threeD.Handled_TR = item2.Nome;
                                threeD.NomeInternoTrac = item2.NomeInternoTrac;
                            }
                        }
                        string handle = "";
                        id_temp.GetAsciiHandle(ref handle);
                        threeD.Handle = handle;
                        threeD.LongitudinalSpaceName = locSpaceDecomposition;
                        threeD.OtherSpaceDecomposition = otherSpaceDecomposition;
                        threeD.AggregationName = aggregationName;
                        threeD.AggregationType = aggregationType;
                        // As in the other branches, the object is kept only when the split flag at
                        // index 3 is 0.
                        if (dat_xdata_CDBIM[3].GetIntero() == 0)
                            ifcMgd.OBJ3D_Elements.Add(threeD);
                        continue;
                    }
                }

                // Gestione Punti
                if ((layernamestring_temp.StartsWith("BIM_PNT_") &&
                    type == 10029) ||
                    (layernamestring_temp.StartsWith("CD-PX-BIM_") &&
                    layernamestring_temp.EndsWith(dic.TrMsg("PUNTO")) &&
                    type == 10032))
                {
                    object_type = (int)IFCEXP_CDOBJ.Type.POINT;
                    POINT_Single_Element pnts = new POINT_Single_Element(layernamestring_temp);
                    pnts.ObjType = object_type;
                    string handle = "";
                    id_temp.GetAsciiHandle(ref handle);
                    pnts.Handle = handle;
                    // Type 10032 marks the point as a CD point.
                    if (type == 10032)
                        pnts.IsCDPunto = true;
                    ifcMgd.POINT_elements.Add(pnts);
                    continue;
                }

                // Gestione POLYLINES

                if ((layernamestring_temp.StartsWith("BIM_2DP_") ||
                    layernamestring_temp.StartsWith("BIM_3DP")) &&
                    (type == 10022 || type == 10023))
                {
                    object_type = (int)IFCEXP_CDOBJ.Type.POINT;
                    POLYLINE_Single_Element pls = new POLYLINE_Single_Element(layernamestring_temp);
                    pls.ObjType = object_type;
                    string handle = "";
                    id_temp.GetAsciiHandle(ref handle);
                    pls.Handle = handle;
                    // Type 10022 is exported as 2D and 10023 as 3D.
                    if (type == 10022)
                        pls.Is2D = true;
                    else
                        pls.Is2D = false;

                    ifcMgd.POLYLINE_elements.Add(pls);

                    continue;
                }
            }

            string pathExec = CADFactory.GetGeneralUtils().GetCDPath();
            // The true argument opens FormMain in export mode. There the user picks the elements
            // and the settings read below.
            FormMain form = new FormMain(ifcMgd, dic, pathExec, true, isFull);
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Settings impostazioni = new Settings();
                impostazioni.representationType = form.getSettings().RepresentationType;
                impostazioni.isFull = isFull;
                impostazioni.isCDPunto = false;
                impostazioni.pointThick = form.getSettings().PointThick;
                impostazioni.polyThick = form.getSettings().PolyThick;
                impostazioni.isPolyPntSolid = form.getSettings().IsPolyPntSolid;
                impostazioni.givenName = form.getSettings().GivenName;
                impostazioni.familyName = form.getSettings().FamilyName;
                impostazioni.organization = form.getSettings().Organization;
                impostazioni.ifcVer = CdObjectsManager.GetIFCVersion();
                impostazioni.importExistGeom = impostazioni.importExistProp = impostazioni.importNew = false;
                impostazioni.alignment_exports = 0;
                // alignment_exports is a bit mask: rot=1, vertical=2, plsez=4. For example, rot
                // plus plsez gives 5.
                if (form.getSettings().Alignment_rot)
                    impostazioni.alignment_exports++;
                if (form.getSettings().Alignment_plsez)
                    impostazioni.alignment_exports += 4;
                if (form.getSettings().Alignment_vertical)
                    impostazioni.alignment_exports += 2;
                impostazioni.isTraslazione = form.getSettings().IsModelTraslation;
                Point3DMgd PntFrom = form.getSettings().PntFrom;
                Point3DMgd PntTo = form.getSettings().PntTo;
                // The translation vector is PntTo minus PntFrom. For example, from (10,0,0) to
                // (15,2,1) gives (5,2,1). Without translation it is zero.
                if (impostazioni.isTraslazione)
                {
                    impostazioni.X_vect = PntTo.x - PntFrom.x;
                    impostazioni.Y_vect = PntTo.y - PntFrom.y;
                    impostazioni.Z_vect = PntTo.z - PntFrom.z;
                }
                else
                {
                    impostazioni.X_vect = 0;
                    impostazioni.Y_vect = 0;
                    impostazioni.Z_vect = 0;
                }

                impostazioni.spaceDecomposition = form.getSettings().SpaceDecomposition;
                impostazioni.splitLV_ByLayer = form.getSettings().SplitLV_ByLayer;
                // Inizializzazione
                
                if (unmanagedInitIFCModel(Path.GetFileNameWithoutExtension(form.GetIFCfile()), impostazioni) == 0)
                {
                    MessageBox.Show(null, dic.TrMsg("ERRORE INTERNO!\n\nREINSTALLARE IL PRODOTTO!"), "CIVIL Design", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Alignments, facilities, spaces and interferences are written only for IFC4X3.
                if (impostazioni.ifcVer == CdObjectsManager.IFC4X3)
                {
                    foreach (ALIGNMENT_Single_Element ase in ifcMgd.ALIGNMENT_elements)
                    {
                        if (ase.IsToExport)
                        {
                            unmanagedAddElementToIFCModel((int)ase.ElementType, ase.Handle, impostazioni);
                        }
                    }
                    // spaceDecomposition 0 adds no facilities. At 1 or more, longitudinal spaces
                    // are added. Above 1, lateral (at 2) or vertical (otherwise) spaces are nested
                    // under each longitudinal one.
                    if (impostazioni.spaceDecomposition > 0)
                    {
                        List<Tuple<string, string, string>> interference = new List<Tuple<string, string, string>> ();
                        foreach (CDFacility cdf in facilities)
                        {
                            // A facility is added only if its alignment was selected for export.
                            if (ifcMgd.IsAlignmentToExport(cdf.NomeInternoTrac))
                            {
                                // Facility type 0 is used for alignments of type 2, and 1 for all
                                // others.
                                int ftype = (cdf.TipoTrac == 2) ? 0 : 1;
                                unmanagedAddFacility(ftype, cdf.NomeTrac, cdf.NomeInternoTrac, "NOTDEFINED");

                                cdf.LongitudinalSpaces.ForEach(t =>
                                {
                                        // The part id is "internalName|spaceName". Lateral and
                                        // vertical parts use it as their parent id. The
                                        // description gives the chainages with two decimals, for
                                        // example "Chainage: 0.00 - 125.50".
                                        string idlong = $"{cdf.NomeInternoTrac}|{t.Name}", desc = $"Chainage: {t.ProgI.ToString("0.00")} - {t.ProgF.ToString("0.00")}";
                                    unmanagedAddFacilityPart(ftype, CDLongitudinalSpace.GlobalType, t.Spacetype, idlong, cdf.NomeInternoTrac,
                                        t.Name, desc);
                                    // An interference is recorded only when both the relating
                                    // space and the type are set. It is applied after all parts
                                    // exist.
                                    if (t.SpaceInterfereRelating != "" && t.InterferenceType != "")
                                    {
                                        interference.Add(new Tuple<string, string, string>(idlong, t.SpaceInterfereRelating, t.InterferenceType));
                                    }

                                    if (impostazioni.spaceDecomposition > 1)
                                    {
                                        List<LVSpace> lvSpaces = ifcMgd.GetLVSpaces(impostazioni.spaceDecomposition,
                                            ftype, cdf.NomeInternoTrac, t.Name, impostazioni.splitLV_ByLayer);

                                        string usage = (impostazioni.spaceDecomposition == 2) ?
                                            CDLateralSpaces.GlobalType :
                                            CDVerticalSpaces.GlobalType;

                                        lvSpaces.ForEach(u => { unmanagedAddFacilityPart(ftype, usage, u.SpaceType, u.Id, idlong, u.Name, u.Description); });
                                    }
                                });
                            }
                        }

                        List<string> spaces = new List<string>();
                        List<string> spaces_fp = new List<string>();
                        // Only selected elements whose other-space string starts with BRIDGE or
                        // MARINEFACILITY create facilities here. Bridges use type 2 and marine
                        // facilities type 3.
                        List<SingleElement> others = new List<SingleElement>();
                        others.AddRange(ifcMgd.CULVERT_Elements);
                        others.AddRange(ifcMgd.SEWER_Elements);
                        others.AddRange(ifcMgd.NET_elements);
                        others.AddRange(ifcMgd.OBJ3D_Elements);
                        others.ForEach(t =>
                        {
                            if (t.OtherSpaceDecomposition.StartsWith(CDOtherSpace.BRIDGE) || t.OtherSpaceDecomposition.StartsWith(CDOtherSpace.MARINEFACILITY))
                            {
                                if (t.IsToExport)
                                {
                                    int nType = (t.OtherSpaceDecomposition.StartsWith(CDOtherSpace.BRIDGE) ? 2 : 3);
                                    CDOtherSpace cdo = new CDOtherSpace(t.OtherSpaceDecomposition);
                                    // Each facility is added once per space name. Its internal
                                    // name is Space + "_" + SpaceName, and the parts use that as
                                    // their parent.
                                    if (!spaces.Contains(cdo.SpaceName))
                                    {
                                        spaces.Add(cdo.SpaceName);
                                        unmanagedAddFacility(nType, cdo.SpaceName, cdo.Space + "_" + cdo.SpaceName, cdo.SpaceType);
                                    }

                                    string identifier = t.OtherSpaceDecomposition;
                                    // Each part is added once per full decomposition string, which
                                    // is also its id.
                                    if (!spaces_fp.Contains(identifier))
                                    {
                                        spaces_fp.Add(identifier);
                                        unmanagedAddFacilityPart(nType, cdo.UsageType, cdo.PartType, identifier, cdo.Space + "_" + cdo.SpaceName, cdo.PartType, "");
                                    }
                                }
                            }
                        });

                        // Interferences are set last, so that both referenced parts are already in
                        // the model.
                        foreach (Tuple<string,string, string> interferenceItem in interference)
                            {
                                unmanagedSetInterference(interferenceItem.Item1, interferenceItem.Item2, interferenceItem.Item3);
                            }
                    }
                }
                // Aggregations are added for every IFC version. IFC4 gets an empty space name
                // because IFC4 adds no spaces above.
                Dictionary<string, AggregationElement> agregation = ifcMgd.GetAggregations(impostazioni.spaceDecomposition);
                foreach (string item in agregation.Keys )
                {
                    AggregationElement item2 = agregation[item];

                    if (impostazioni.ifcVer == CdObjectsManager.IFC4)
                        item2.SpaceName = "";
                 
                    unamangedAddAggregation(item2.Name, item2.Type, item2.Guid, item2.NI_trac, item2.SpaceName);
                }

                // Esportazione nel file
                WaitControl wait = new WaitControl(dic, ifcMgd, form.GetIFCfile(),impostazioni);
                wait.ShowDialog();



            }
            
            return;
        }
        #endregion //IFCWrite

        #region IFCImport

        /// <summary>
        /// Import uses the same mapping as WriteIFC: 2 is partial and 0 is full, while other values
        /// do nothing.
        /// </summary>
        public static void ImpIFC(int activationType)
        {
            if (activationType == 2)
            {
                new CDIFCApp(false, false);
                return;
            }
            if (activationType == 0)
            {
                new CDIFCApp(true, false);
                return;
            }

        }
        #endregion  // IFCImport
        #region Testing
        /// <summary>
        /// Creates an anonymous "*X" block with its base point at the origin and two lines inside
        /// it. It then places two references of that block at (1000,1000) and (2000,2000). The
        /// drawing stays locked between the two LockCurDoc calls.
        /// </summary>
        public static void TestCreateBlock()
        {

            CADFactory.GetGeneralUtils().LockCurDoc(true);
            IEntityUtilsMgd entUt = CADFactory.GetEntityUtils();
            ITableUtilsMgd tabUt = CADFactory.GetTableUtils();

            ITableRecordIDMgd blkId = null;
            CADDatoArrayMgd dt = new CADDatoArrayMgd();
            dt.Add(10, new Point3DMgd(0, 0, 0));
            tabUt.AddTableRecord(out blkId, 10053, "*X", dt);

            CADDatoArrayMgd dt1 = new CADDatoArrayMgd();
            dt1.Add(10, new Point3DMgd(100, 100, 100));
            dt1.Add(11, new Point3DMgd(200, 200, 200));

            CADDatoArrayMgd dt2 = new CADDatoArrayMgd();
            dt2.Add(10, new Point3DMgd(50, 100, 100));
            dt2.Add(11, new Point3DMgd(80, 200, 200));


            IEntityIDMgd id = null;
            IEntityIDMgd id2 = null;
            entUt.DrawEntity(out id, 10020, dt1, blkId);
            entUt.DrawEntity(out id2, 10020, dt2, blkId);

            IBlockRefIDMgd blockref = null;
            CADDatoArrayMgd dt_blockref = new CADDatoArrayMgd();
            dt_blockref.Add(10, new Point3DMgd(1000, 1000, 0));
            entUt.DrawBlockRef(out blockref, blkId, dt_blockref);

            dt_blockref = new CADDatoArrayMgd();
            dt_blockref.Add(10, new Point3DMgd(2000, 2000, 0));
            entUt.DrawBlockRef(out blockref, blkId, dt_blockref);

            CADFactory.GetGeneralUtils().LockCurDoc(false);
        }
        #endregion  // Testing

    }
}
