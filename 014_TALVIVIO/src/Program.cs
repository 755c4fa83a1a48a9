/*
 * Runs the command entry points of a CAD add-in that builds, classifies and measures BIM 3D
 * objects, mostly by prompting for CAD selections, showing WinForms dialogs and writing results
 * back through CadUtility and the manager classes. Most commands follow the same gate: fetch the
 * translation dictionary, check that the host is initialised and, for many of them, check the IFC
 * object definitions before doing any work. Static state is shared across calls: a cache of IDS
 * specifications keyed by file path and IFC version, the CAD main window handle, and two lazily
 * created Program instances that keep the modeless aggregation and spaces forms alive between
 * commands. UpdateCDSpaces closes those forms when the document changes. A few native exports are
 * reached through P/Invoke, and volume calculation depends on one of them.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BIM_REGAPPS_MGD;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDBIM_Classifications;
using Quatania.CDBIM_Materials;
using Quatania.CDBIM_Objects;
using Quatania.CDBIM_PQ_Set;
using Quatania.CDEngineeringMix;
using Quatania.CDEngineeringMix.GestOggetto;
using Quatania.CDEngineeringMix.Sezione;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.CDGeometryMix;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;
using QuataniaIng.IDSDomain.Entities;
using WaitWnd;
using WindowWrapper = Quatania.PaletteHyd.CDPaletteCommand.WindowWrapper;

namespace TALVIVIO
{
    /// <summary>
    /// Holds every command as a static method. It is also instantiated for the two modeless
    /// commands, whose instance fields keep the open form reachable between invocations.
    /// </summary>
    public class Program
    {
        //Data Global Variable For post version import in command CDAggregations
        private static Program? _bimAggCommand = null;
        /// <summary>
        /// Modeless form of the aggregation command, held on the singleton in _bimAggCommand.
        /// StartCDAggregations refuses a second start while it is visible, and UpdateCDSpaces
        /// force-closes it on document change.
        /// </summary>
        private FormAggregations? _bimFormAggregations;

        /// <summary>
        /// IDS cache, written only after a successful query in LoadIDS_Specifications. Because the
        /// list starts null, the first call always reads the IDS file even though the path and
        /// version strings start empty.
        /// </summary>
        private static List<Specification>? currentIdsSpecs = null;
        private static string currentIds = "";
        private static string currentIdsIfcVer = "";

        /// <summary>
        /// Main window handle of the host process. The constructor sets it, and it is wrapped as
        /// the owner of the modeless forms so they stay attached to the CAD window.
        /// </summary>
        private static nint _cadHwnd;

        /// <summary>
        /// P/Invoke into a native module. Both strings are marshalled as UTF-16 pointers and the
        /// result comes back as a 32-bit int. CDBimVol passes a mesh handle and the reference layer
        /// name, and it treats -1 as a failed calculation.
        /// </summary>
        [DllImport("pcvolvel.arx", EntryPoint = "CalculateMeshDTMVolume",
                   CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int CalculateMeshDTMVolume([MarshalAs(UnmanagedType.LPWStr)]string handleMesh, 
            [MarshalAs(UnmanagedType.LPWStr)] string layerDTM);
        
        /// <summary>
        /// Native entry with a handle, a layer name and an integer option, all marshalled as wide
        /// strings or a 32-bit int. It returns nothing, so any failure cannot be seen from the
        /// managed side.
        /// </summary>
        [DllImport("cd_pdpro.arx", EntryPoint = "Pol2dMod", CharSet = CharSet.Unicode)]
        public static extern void Pol2dMod([MarshalAs(UnmanagedType.LPWStr)] string _handle,
            [MarshalAs(UnmanagedType.LPWStr)] string _layDTM,
            [MarshalAs(UnmanagedType.I4)] int _noptall);

        /// <summary>
        /// The managed name DtmPoly maps to the exported symbol InternalDtmPoly through EntryPoint,
        /// so a search for the managed name will not find the native export.
        /// </summary>
        [DllImport("cdpbdtmp.arx", EntryPoint = "InternalDtmPoly", CharSet = CharSet.Unicode)]
        public static extern void DtmPoly([MarshalAs(UnmanagedType.LPWStr)] string _handle,
            [MarshalAs(UnmanagedType.LPWStr)] string _layDtm);

        /// <summary>
        /// Builds 3D objects from the model and hydraulic networks, or deletes chosen 3D objects.
        /// activationType 0 sets RPM, which loads hydraulics and uses all alignments. Any other
        /// value skips hydraulics and hands the first alignment to the model as TracNotFull. The
        /// dialog result together with the form's DeleteObj3D flag picks between the create path
        /// and the delete path.
        /// </summary>
        public static void ProjectTo3DObj(int activationType)
        {
            // Every command fetches the dictionary of the same module. Without it no message could
            // be translated, so the command ends silently.
            IDizionarioMgd dizResources = IDizionarioFactoryMgd.getFactory().getDizionario("talvivio.dll");
            if (dizResources == null) { return; }

            // If the host environment is not initialised, the command returns without any message.
            if (!CADFactory.GetGeneralUtils().IsCDInizializzato())
            {
                return;
            }

            bool RPM = (activationType == 0);

            //Load Model3D

            Model3D model3DElements = new Model3D(RPM);
            Hydraulics hydraulicsElements = new Hydraulics();

            string errMsg = "";
            // The wait window covers only the loading calls. It is closed before any message box
            // appears so it never hides a prompt.
            WaitWndFun wait = new WaitWndFun(dizResources.TrMsg("Caricamento oggetti..."), GIF_TYPE.PIRAMIDE, System.Drawing.Color.AliceBlue, System.Drawing.Color.Black);
            wait.Show();
            //Get Alignments
            var alignments = CadUtility.GetAllAlignments(RPM);
            // The guard avoids indexing an empty list when no alignment exists. In that case
            // TracNotFull is simply left unset.
            if (!RPM && alignments.Count > 0)
            {
                model3DElements.TracNotFull = alignments[0];
            }
            int resModel3DLoad = CadUtility.LoadModel3DElements(ref model3DElements, ref errMsg);
            var resHydraulicsLoad = 0;
            if (RPM) { resHydraulicsLoad = CadUtility.LoadHydraulics(ref hydraulicsElements); }
            wait.Close();
            // The command aborts only when both loads return 0. In non-RPM mode resHydraulicsLoad
            // stays 0, so a zero model result alone aborts. Example: RPM false and
            // LoadModel3DElements returns 0 gives 0 && 0, so the command stops. In RPM mode a
            // successful hydraulic load lets it continue even if the model load returned 0.
            if (resModel3DLoad == 0 && resHydraulicsLoad == 0)
            { errMsg += dizResources.TrMsg("\n\nProblemi nella lettura degli elementi idraulici."); MessageBox.Show(null, errMsg, "CIVIL Design", MessageBoxButtons.OK, MessageBoxIcon.Warning);  return; }

            // The form edits both model collections in place, so the IsUsed flags and the
            // BIMObj_Checked selection read afterwards come from what the user set in it.
            FormProject3DObj frmProject = new FormProject3DObj(dizResources, model3DElements, hydraulicsElements);
            DialogResult resDialog = frmProject.ShowDialog();
            //Selezione Rete fognaria
            if (resDialog == DialogResult.OK && !frmProject.DeleteObj3D)
            {
                // Only networks flagged IsUsed build their 3D data. This happens before the
                // creation form opens, because that form receives the same hydraulics object.
                // ToList is needed since ForEach is a List method.
                hydraulicsElements.RetiSewer.Where(t => t.IsUsed).ToList().ForEach(t => t.Create3D());
                hydraulicsElements.RetiAcq.Where(t => t.IsUsed).ToList().ForEach(t => t.Create3D());

                // The creation form also gets the alignments. They are released only after this
                // form returns.
                FormCreating3DObj frmCreating = new FormCreating3DObj(dizResources, model3DElements, hydraulicsElements, alignments);
                frmCreating.ShowDialog();
            }
            //Delete Obj3D
            else if (resDialog == DialogResult.OK && frmProject.DeleteObj3D)
            {
                // Deletion needs an explicit confirmation because the loop below erases the
                // checked objects.
                DialogResult resDelObj3d = MessageBox.Show(null, dizResources.TrMsg("Cancellare gli Ogetti 3D selezionati?"),
                                        "CIVIL Design", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Only "Yes" goes on to the delete loop; "No" and "Cancel" stop deletion.
                if (resDelObj3d != DialogResult.Yes) { return; }
                // Each checked entry carries a key and a value that are passed unchanged to
                // CadUtility.DeleteObj3D, one call per entry.
                foreach (var item in frmProject.BIMObj_Checked)
                {
                    CadUtility.DeleteObj3D(item.Key, item.Value);
                }
            }

            //Liberaptr Alignments
            alignments.ForEach(t => t.liberaPtr());
        }

        /// <summary>
        /// Opens the material manager for the current scenario. The IFC version read after
        /// initialising the objects manager selects which IDS specifications are passed in. idsType
        /// is the IDS file name without extension, and it is null when the IDS could not be read.
        /// </summary>
        public static void ManageMaterials()
        {
            IDizionarioMgd dizResources = IDizionarioFactoryMgd.getFactory().getDizionario("talvivio.dll");
            if (dizResources == null) { return; }

            if (!CADFactory.GetGeneralUtils().IsCDInizializzato())
            {
                return;
            }

            // Inizializzo il gestore degli oggetti
            CdObjectsManager.Init(false);

            // CdObjectsManager.Init must run before this call, since the version comes from the
            // manager's loaded state.
            var ifcVer = CdObjectsManager.GetIFCVersion();
            List<Specification>? specs = null;
            var idsType = LoadIDS_Specifications(out specs, ifcVer);

            CDMaterialManager mm = new CDMaterialManager(GetScenarioFolder(), specs, idsType);
            int _retval = mm.ShowMaterialsDialog();

            // A zero result from the dialog is reported as a generic material handling problem.
            // Any other value ends quietly.
            if (_retval == 0)
                MessageBox.Show(null, dizResources.TrMsg("Problemi nella gestione dei materiali!"), "CIVIL Design");
        }

        /// <summary>
        /// Assigns classification, material and object type to many 3D objects at once. It loads
        /// classifications and materials (either failure aborts), lets the user choose all or
        /// partial selection, loads the objects, reads definition styles, and then either applies a
        /// chosen style by layer or opens the per-object definition form. Both routes finish in
        /// CadUtility.DefineObjects3D.
        /// </summary>
        public static void Define3DObj()
        {
            IDizionarioMgd dizResources = IDizionarioFactoryMgd.getFactory().getDizionario("talvivio.dll");
            if (dizResources == null) { return; }

            if (!CADFactory.GetGeneralUtils().IsCDInizializzato())
            {
                return;
            }

            // This also initialises CdObjectsManager. Commands that skip it must call Init
            // themselves.
            if (!CheckIfcObjDefinition(dizResources)) { return; }

            // The true argument is passed straight to LoadClassifications. A zero result aborts
            // with the manager's own MsgErr text.
            CdClassificationManager cm = new CdClassificationManager(GetScenarioFolder());
            if (cm.LoadClassifications(true) == 0)
            {
                MessageBox.Show(null, cm.MsgErr, "CIVIL Design");
                return;
            }

            // No specifications and an empty IDS name are passed because this manager is only used
            // here to load the material list.
            CDMaterialManager bimMatManager = new CDMaterialManager(GetScenarioFolder(), null, "");
            if (bimMatManager.LoadMaterials() == 0)
            {
                MessageBox.Show(null, bimMatManager.ErrMsg, "CIVIL Design");
                return;
            }

            Objects3D objs = new Objects3D(dizResources);
            string errMsg = "";

            //Fare configurazione progetto
            bool selectPartial = false;
            string strSel = "";
            //Select on objects one - all
            int retStr = CADFactory.GetGeneralUtils().GetString(0, dizResources.TrMsg("\nSelezione oggetti 3D: Tutti(INVIO) / Parziale(P):"), out strSel);
            // A non-positive result ends the command unless it equals 5100. Partial mode needs
            // both 5100 and the text "p" in any case. Example: 5100 with "P" gives partial mode,
            // while 5100 with "" or any positive result selects all objects.
            if (retStr <= 0 && retStr != 5100) { return; }
            if (retStr == 5100 && strSel.ToLower() == "p")
            {
                selectPartial = true;
            }

            AnimatedCursors _sysCursor = new AnimatedCursors();
            // The wait cursor is set only for a full selection, and every reset below is guarded
            // by the same condition.
            if (!selectPartial)
                System.Windows.Forms.Cursor.Current = _sysCursor.Create(AnimatedCursors.CursorType.txtWait);

            // selectPartial is passed to the loader as its partial-selection flag. A zero result
            // shows errMsg but does not return, so the styles step still runs with whatever objs
            // holds.
            int _ret = CadUtility.LoadObjects3D(ref objs, cm, bimMatManager, ref errMsg, false, selectPartial, true);
            if (_ret == 0)
            {
                if (!selectPartial)
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                MessageBox.Show(null, dizResources.TrMsg(errMsg), "CIVIL Design");
            }
            if (!selectPartial)
                System.Windows.Forms.Cursor.Current = Cursors.Default;

            // The style manager is given three layer lists: drawing layers starting with 3D_ or
            // BIM_, the layers of the loaded objects, and the layers of objects that already carry
            // a CAD material.
            DefinitionStyleManager styleManager = new DefinitionStyleManager();
            //Recuperare Layer da Styles file
            styleManager.Layer_3D = CadUtility.GetLayerList(["3D_", "BIM_"], true);
            // LayerList comes from the objects loaded just above, so it reflects the full or
            // partial selection.
            styleManager.DrawLayers = objs.LayerList;
            //Lettura Layers con Materiali Cad
            styleManager.CadMaterialLayers = objs.Objs3D.Where(t => t.HasCADMaterial).Select(t => t.Layer).ToList();
            //Leggere Stili definizione opere
            var retStyle = styleManager.ReadDefinitionStyles(GetScenarioFolder());
            // A failed style read only warns. The global form still opens, with whatever styles
            // were read.
            if (retStyle == 0)
            {
                MessageBox.Show(null, dizResources.TrMsg("Errore nella lettura degli stili di definizione!"), "CIVIL Design");
            }
            //Select IDS generics
            List<Specification>? specs = null;
            // The returned IDS name is not needed here, and specs stays null if the IDS could not
            // be read.
            LoadIDS_Specifications(out specs, CdObjectsManager.GetIFCVersion());
            FormGlobalDefinition frmGlobal = new FormGlobalDefinition(dizResources, styleManager, cm, bimMatManager, specs);
            DialogResult dr = frmGlobal.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // With a style chosen, values are copied by layer without opening the per-object
                // form. Otherwise the user edits each object.
                if (frmGlobal.GetUsaStile())
                {
                    //Recupero classif, material from style
                    string nomeStile = frmGlobal.GetSelectedStyleName();
                    // The style is looked up by exact name. If no style matches, nothing is
                    // written to the drawing.
                    DefinitionStyle? currStyle = styleManager.Styles.FirstOrDefault(t => t.StyleName == nomeStile);
                    if (currStyle == null) { return; }
                    // Each object takes its values from the first style element on the same layer.
                    // Objects on layers that the style does not list keep their current
                    // definition. The material is copied only when the style element has one, so a
                    // null never clears an existing material.
                    foreach (Obj3D objs3D in objs.Objs3D)
                    {
                        Obj3D? obj = currStyle.Elements.FirstOrDefault(t => t.Layer == objs3D.Layer);
                        if (obj != null)
                        {
                            objs3D.ClassificationElement = obj.ClassificationElement;
                            objs3D.ClassificationName = obj.ClassificationName;
                            if (obj.Material != null)
                                objs3D.Material = obj.Material;
                            objs3D.ObjType = obj.ObjType;
                            objs3D.ObjTypeEnum = obj.ObjTypeEnum;
                            objs3D.ObjUserDefType = obj.ObjUserDefType;
                            objs3D.UserStyleName = obj.UserStyleName;
                            objs3D.Name = obj.Name;
                            objs3D.Description = obj.Description;
                        }
                    }
                    // The false argument is passed unchanged to DefineObjects3D. On failure the
                    // collected errMsg is shown and the command ends.
                    if (CadUtility.DefineObjects3D(objs, cm, ref errMsg, false) == 0)
                    {
                        MessageBox.Show(null, dizResources.TrMsg(errMsg), "CIVIL Design");
                        return;
                    }
                }
                else
                {
                    // The form edits objs directly. Data is written to the entities only when it
                    // closes with OK.
                    FormDefine3DObj frmDefine = new FormDefine3DObj(dizResources, objs, cm, bimMatManager, specs);
                    var resDialog = frmDefine.ShowDialog();
                    //Assegna Xdata 3DObj
                    if (resDialog == DialogResult.OK)
                    {
                        if (CadUtility.DefineObjects3D(objs, cm, ref errMsg, false) == 0)
                        {
                            MessageBox.Show(null, dizResources.TrMsg(errMsg), "CIVIL Design");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Defines one picked solid or mesh, and can copy that definition to further selected
        /// entities. The first entity is loaded and edited in FormDefineSingle3DObj. When the form
        /// returns a positive extension option, each extra solid or mesh is loaded and takes the
        /// chosen parts of the reference definition. All objects are then written together while
        /// the document is locked. activationType 0 sets RPM for the alignment lookup.
        /// </summary>
        public static void Define3DObjSingle(int activationType)
        {
            IDizionarioMgd dizResources = IDizionarioFactoryMgd.getFactory().getDizionario("talvivio.dll");
            if (dizResources == null) { return; }

            if (!CADFactory.GetGeneralUtils().IsCDInizializzato())
            {
                return;
            }

            if (!CheckIfcObjDefinition(dizResources)) { return; }

            CdClassificationManager cm = new CdClassificationManager(GetScenarioFolder());
            if (cm.LoadClassifications(true) == 0)
            {
                MessageBox.Show(null, cm.MsgErr, "CIVIL Design");
                return;
            }

            CDMaterialManager bimMatManager = new CDMaterialManager(GetScenarioFolder(), null, "");
            if (bimMatManager.LoadMaterials() == 0)
            {
                MessageBox.Show(null, bimMatManager.ErrMsg, "CIVIL Design");
                return;
            }

            //Selezione tracciato opera
            bool RPM = (activationType == 0);

            IEntityUtilsMgd entityUtils = CADFactory.GetEntityUtils();
            IEntityIDMgd? entityId = null;
            Point3DMgd pt = new Point3DMgd();
            // A non-positive pick result cancels. entityId is checked with IsNull because a pick
            // can succeed without producing a usable entity.
            if (entityUtils.SelEntity(dizResources.TrMsg("Selezionare un solido 3D o una Mesh..."), out entityId, out pt) <= 0)
            { 
                return;
            }
            if (entityId.IsNull()) { return; }

            // Only 3D solids and meshes are accepted. Any other graphical type reaches the default
            // message.
            switch (entityId.GetGraphicalType())
            {
                case (int)IEntityIDMgd.CdGraphicalTypes.Solido3D:
                case (int)IEntityIDMgd.CdGraphicalTypes.Mesh:
                    Objects3D objs = new Objects3D(dizResources);
                    // An empty list of object type names means the type catalogue could not be
                    // read, so nothing can be defined.
                    if (CdObjectsManager.GetObjectsNames().Count == 0)
                    {MessageBox.Show(null, dizResources.TrMsg("Errore nella lettura dei tipi di oggetto 3D!"), "CIVIL Design", MessageBoxButtons.OK, MessageBoxIcon.Error); return;}

                    // The seed object carries only the entity id. LoadObjects3D fills in its
                    // current data from the drawing, with the flags true, false, false.
                    Obj3D obj = new Obj3D();
                    obj.EntId = entityId;
                    objs.Objs3D.Add(obj);

                    string errMsg = "";
                    if (CadUtility.LoadObjects3D(ref objs, cm, bimMatManager, ref errMsg, true, false, false) == 0)
                    {
                        MessageBox.Show(null, dizResources.TrMsg(errMsg), "CIVIL Design");
                        return;
                    }
                    // Alignments are loaded only for a valid entity. They are released on the
                    // cancel path of the second selection and at the end of this case.
                    var alignments = CadUtility.GetAllAlignments(RPM);
                    //Select IDS generics
                    List<Specification>? specs = null;
                    LoadIDS_Specifications(out specs, CdObjectsManager.GetIFCVersion());
                    // The true flag is passed to the form constructor unchanged. The form writes
                    // its edits into objs.Objs3D[0], which is later used as the reference object.
                    FormDefineSingle3DObj frmDefine = new FormDefineSingle3DObj(dizResources, objs, cm, bimMatManager, alignments, true, specs);
                    DialogResult dr = frmDefine.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        // 0 means no extension. Positive values select one of the
                        // EstendiDefinizioneType modes handled in the loop below.
                        int estendiDefinizione = frmDefine.GetEstendiDefinizione();
                        
                        //Other Entities definitions Prompt new entities start
                        if (estendiDefinizione > 0)
                        {
                            // The filter wraps two entity type codes between an opening "<or" and
                            // a closing "or>" marker, so either solids or meshes are accepted.
                            CADDatoArrayMgd selSetConstraint = new CADDatoArrayMgd();
                            selSetConstraint.Add((int)IGeneralUtilsMgd.CdCADCostanti.OPENCURLY, "<or");
                            selSetConstraint.Add((int)IGeneralUtilsMgd.CdCADCostanti.ENTITYTYPECODE, "3DSOLID");
                            selSetConstraint.Add((int)IGeneralUtilsMgd.CdCADCostanti.ENTITYTYPECODE, "MESH");
                            selSetConstraint.Add((int)IGeneralUtilsMgd.CdCADCostanti.OPENCURLY, "or>");
                            CADDatoArrayMgd selSet = new CADDatoArrayMgd();
                            CADFactory.GetGeneralUtils().Prompt(dizResources.TrMsg("\nSelezionare Solidi 3D o Mesh..."));
                            // Only a negative result cancels here. A zero result continues with an
                            // empty selection, and the loop then does nothing.
                            if (entityUtils.SSGetEntity(selSet, null, null, null, selSetConstraint,
                                (int)IEntityUtilsMgd.EdittingMode.EDITTING) < 0)//Direct selection
                            {
                                //Svuoto e liberaptr alignments
                                alignments.ForEach(t => t.liberaPtr());
                                return;
                            }
                            // The reference is the object edited in the dialog, and every extended
                            // entity copies from it.
                            var refObj = objs.Objs3D[0];
                            foreach (CADDatoArrayMgd.CADDato wDato in selSet)
                            {
                                IEntityIDMgd idEntity = wDato.GetEntityID();
                                // The first picked entity is skipped so it is not added a second
                                // time when the user selects it again.
                                if (idEntity != entityId)
                                {
                                    Objects3D objs2 = new Objects3D(dizResources);
                                    Obj3D obj2 = new Obj3D();
                                    obj2.EntId = idEntity;
                                    objs2.Objs3D.Add(obj2);

                                    // The load result is ignored. obj2 is re-read from the list so
                                    // it points at the object the loader filled.
                                    CadUtility.LoadObjects3D(ref objs2, cm, bimMatManager, ref errMsg, true, false, false);
                                    obj2 = objs2.Objs3D[0];

                                    //Tutte le opzioni tranne estendi anche agli elementi dello stesso inserimento
                                    if (estendiDefinizione > 0 && estendiDefinizione < (int)EstendiDefinizioneType.StrictEstendi)
                                    {
                                        // In this branch (modes below StrictEstendi) the modes
                                        // combine as follows: Inserimento and DefaultGlob copy
                                        // classification, material and type; Classifica copies
                                        // only the classification; Materiale copies only the
                                        // material; TipoOggetto copies only the type, name and
                                        // description. The layer is always set to a BIM_ name.
                                        if (estendiDefinizione == (int)EstendiDefinizioneType.EstendiInserimento
                                            || estendiDefinizione == (int)EstendiDefinizioneType.EstendiDefaultGlob
                                            || estendiDefinizione == (int)EstendiDefinizioneType.EstendiClassifica
                                            )
                                        {
                                            obj2.ClassificationElement = refObj.ClassificationElement;
                                            obj2.ClassificationName = refObj.ClassificationName;
                                            obj2.UserStyleName = refObj.UserStyleName;
                                        }
                                        // The layer is read from the entity itself, not from the
                                        // loaded object.
                                        string layerName = "";
                                        idEntity.GetLayer(ref layerName);
                                        // The BIM_ prefix is added once. Example: "PAV" becomes
                                        // "BIM_PAV", while "BIM_PAV" stays unchanged.
                                        if (layerName.StartsWith("BIM_"))
                                        {
                                            obj2.Layer = layerName;
                                        }
                                        else
                                        {
                                            obj2.Layer = "BIM_" + layerName;
                                        }
                                        // The material and the HasCADMaterial flag are copied
                                        // together so the two stay consistent.
                                        if (estendiDefinizione == (int)EstendiDefinizioneType.EstendiInserimento
                                            || estendiDefinizione == (int)EstendiDefinizioneType.EstendiDefaultGlob
                                            || estendiDefinizione == (int)EstendiDefinizioneType.EstendiMateriale
                                            )
                                        {
                                            obj2.HasCADMaterial = refObj.HasCADMaterial;
                                            obj2.Material = refObj.Material;
                                        }
                                        // Type, enum, user-defined type, name and description move
                                        // as one group.
                                        if (estendiDefinizione == (int)EstendiDefinizioneType.EstendiInserimento
                                            || estendiDefinizione == (int)EstendiDefinizioneType.EstendiTipoOggetto
                                            )
                                        {
                                            obj2.ObjType = refObj.ObjType;
                                            obj2.ObjTypeEnum = refObj.ObjTypeEnum;
                                            obj2.ObjUserDefType = refObj.ObjUserDefType;
                                            obj2.Name = refObj.Name;
                                            obj2.Description = refObj.Description;
                                        }
                                    }
                                    //Estendi anche al singolo elemento 
                                    else if (estendiDefinizione == (int)EstendiDefinizioneType.StrictEstendi)
                                    {
                                        //Solo il nome interno viene scritto per gli elementi precedentemente interni ad un tracciato
                                        if (refObj.NomeInteroTrac != "")
                                        {
                                            // StrictEstendi copies only the linear placement data.
                                            // If the reference has a non-empty NomeInteroTrac,
                                            // both that name and ExportLinearPlacement are copied.
                                            obj2.NomeInteroTrac = refObj.NomeInteroTrac;
                                            obj2.ExportLinearPlacement = refObj.ExportLinearPlacement;
                                        }
                                        //Esclude l'opzione di modifica del posizionamento dell'export degli oggetti interni ad un tracciato
                                        else
                                        {
                                            // Without a reference alignment name, linear placement
                                            // export is switched off on the target. Its own
                                            // alignment name is left as it is.
                                            obj2.ExportLinearPlacement = false;
                                        }

                                    } else if (estendiDefinizione == (int)EstendiDefinizioneType.ModificaPosizione) 
                                    {
                                        // ModificaPosizione works only on targets that already
                                        // have an alignment name. It copies ExportLinearPlacement
                                        // only if an alignment whose NIX string equals that name
                                        // is among the loaded ones.
                                        if (obj2.NomeInteroTrac != "") 
                                        {
                                            ITracciato? selTrac = null;
                                            alignments.ForEach(t =>
                                            {
                                                // Every alignment is checked in turn, so if several
                                                // share the name, the last match is kept in selTrac.
                                                DatoMgd tmpDato = new DatoMgd();
                                                t.getDato((int)ITracciatoMgd.TracciatoSchema.NIX, tmpDato);
                                                if (tmpDato.stringa == obj2.NomeInteroTrac)
                                                    selTrac = t;
                                            });
                                            // When no alignment matches, the target keeps its own
                                            // ExportLinearPlacement.
                                            if (selTrac != null) 
                                            {
                                                obj2.ExportLinearPlacement = refObj.ExportLinearPlacement;
                                            }
                                        }
                                    }

                                    //Inserting Esistent Object
                                    objs.Objs3D.Add(obj2);
                                }
                            }

                            //Message for himage copying and rendermaterial
                            if (refObj.HasCADMaterial)
                            {
                                // The message appears once after the loop whenever the reference
                                // uses a CAD material, even if no extra entity was added.
                                MessageBox.Show(null, dizResources.TrMsg("Il materiale CAD dovrà essere assegnato successivamente dall'utente."), "CIVIL Design", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        //Assegna Xdata 3DObj
                        //Disable operations on entities
                        CADFactory.GetGeneralUtils().LockCurDoc(true);
                        // The lock surrounds only the writing call, and the document is unlocked
                        // before the result is checked. The true argument differs from the false
                        // used by the bulk define command.
                        int resObj3d = CadUtility.DefineObjects3D(objs, cm, ref errMsg, true);
                        CADFactory.GetGeneralUtils().LockCurDoc(false);
                        if (resObj3d == 0)
                        {
                            MessageBox.Show(null, dizResources.TrMsg(errMsg), "CIVIL Design");
                        }
                    }
                    //Svuoto e liberaptr alignments
                    alignments.ForEach(t => t.liberaPtr());
                    // This break is reached after the define dialog, whether it closed with OK or
                    // not.
                    break;
                default:
                    // The message names the selection as invalid, and nothing is loaded or
                    // written.
                    MessageBox.Show(null, dizResources.TrMsg("Entità selezionata non valida!"), "CIVIL Design");
                    break;
            }
        }

        /// <summary>
        /// Opens the classification manager dialog for the current scenario folder. A zero result
        /// shows the manager's MsgErr text.
        /// </summary>
        public static void ClassificationManager()
        {
            IDizionarioMgd dizResources = IDizionarioFactoryMgd.getFactory().getDizionario("talvivio.dll");
            if (dizResources == null) { return; }

            if (!CADFactory.GetGeneralUtils().IsCDInizializzato())
            {
                return;
            }

            if (!CheckIfcObjDefinition(dizResources)) { return; }


            CdClassificationManager cm = new CdClassificationManager(GetScenarioFolder());
            if (cm.ShowClassificationManagerDialog() == 0)
            {
                MessageBox.Show(null, cm.MsgErr, "CIVIL Design");
            }

        }

        /// <summary>
        /// Starts the property-set manager in the "CDBIMPQSET" mode. The reference path is the host
        /// path joined to the scenario folder, for example &lt;cdPath&gt;CDBIM or
        /// &lt;cdPath&gt;CDBIM\Scenarios\&lt;name&gt;. The IDS specifications are filtered by the
        /// current IFC version.
        /// </summary>
        public static void PQset()
        {
            IDizionarioMgd dizResources = IDizionarioFactoryMgd.getFactory().getDizionario("talvivio.dll");
            if (dizResources == null) { return; }

            if (!CADFactory.GetGeneralUtils().IsCDInizializzato())
            {
                return;
            }

            if (!CheckIfcObjDefinition(dizResources)) { return; }

            // GetScenarioFolder returns a relative folder. The host path is simply concatenated in
            // front of it, so that path is expected to end with a separator.
            string pqRefPath = CADFactory.GetGeneralUtils().GetCDPath() + GetScenarioFolder();

            var ifcVer = CdObjectsManager.GetIFCVersion();
            List<Specification>? specs = null;
            var idsType = LoadIDS_Specifications(out specs, ifcVer);

            // The manager is created for each call. The mode string is the only difference from
            // PQman.
            PQ_Manager pqManager = new PQ_Manager();
            pqManager.Run(pqRefPath, "CDBIMPQSET", specs, idsType);
        }

        /// <summary>
        /// Same flow as PQset, but it runs the manager in the "CDBIMPQMAN" mode.
        /// </summary>
        public static void PQman()
        {
            IDizionarioMgd dizResources = IDizionarioFactoryMgd.getFactory().getDizionario("talvivio.dll");
            if (dizResources == null) { return; }

            if (!CADFactory.GetGeneralUtils().IsCDInizializzato())
            {
                return;
            }

            if (!CheckIfcObjDefinition(dizResources)) { return; }

            string pqRefPath = CADFactory.GetGeneralUtils().GetCDPath() + GetScenarioFolder();

            var ifcVer = CdObjectsManager.GetIFCVersion();
            List<Specification>? specs = null;
            var idsType = LoadIDS_Specifications(out specs, ifcVer);

            PQ_Manager pqManager = new PQ_Manager();
            pqManager.Run(pqRefPath, "CDBIMPQMAN", specs, idsType);
        }

        /// <summary>
        /// Merges selected 3D faces into one mesh. The layer of the first face decides the target
        /// layer, which gets a BIM_ prefix if it lacks one and the same true colour. It also
        /// decides whether the mesh is marked as terrain (ObjType 1) or as a generic object
        /// (ObjType 0) when its 3D data is written.
        /// </summary>
        public static void CD3dftomesh()
        {
            IDizionarioMgd dizResources = IDizionarioFactoryMgd.getFactory().getDizionario("talvivio.dll");
            if (dizResources == null) { return; }

            if (!CADFactory.GetGeneralUtils().IsCDInizializzato())
            {
                return;
            }

            IEntityUtilsMgd entityUtils = CADFactory.GetEntityUtils();
            IModelingUtilsMgd modUtils = CADFactory.GetModelingUtils();
            ITableUtilsMgd tableUtils = CADFactory.GetTableUtils();

            CADDatoArrayMgd dataFilter = new CADDatoArrayMgd();
            // Only entities of type 3DFACE can be selected, so every later step can assume face
            // input.
            dataFilter.Add((int)IGeneralUtilsMgd.CdCADCostanti.ENTITYTYPECODE, "3DFACE");
            CADDatoArrayMgd dataSel = new CADDatoArrayMgd();
            CADFactory.GetGeneralUtils().Prompt(dizResources.TrMsg("\nSelezionare le 3d facce..."));
            if (entityUtils.SSGetEntity(dataSel, null, null, null, dataFilter,
                (int)IEntityUtilsMgd.EdittingMode.EDITTING) <= 0)//Direct selection
            {
                return;
            }
            // A selection that succeeds but is empty still ends the command, since the first
            // element is read next.
            if (dataSel.GetCount() == 0)
            {
                return;
            }
            string origMeshLayer = "";
            string newMeshLayer = "";
            // Only the first face is used, so faces on other layers still end up on the one target
            // layer.
            var getResLayer = dataSel[0].GetEntityID().GetLayer(ref origMeshLayer);
            if (!origMeshLayer.StartsWith("BIM_"))
            {
                newMeshLayer = "BIM_" + origMeshLayer;
            }
            else
            {
                newMeshLayer = origMeshLayer;
            }

            bool sono3dftopo = false;
            // The test is a case-insensitive substring match. Example: "Terreno_Progetto" contains
            // "terreno", so the mesh is typed as terrain, while "Muro" is not.
            if (origMeshLayer.ToLower().Contains("terreno") || origMeshLayer.ToLower().Contains("ground")
                || origMeshLayer.ToLower().Contains("terrain")
                )
            {
                sono3dftopo = true;
            }

            ILayerIDMgd? origLayerId = null;
            getResLayer = tableUtils.FindLayerByName(out origLayerId, origMeshLayer);
            // The array starts as a request for the TRUECOLOR key. GetDato fills it from the
            // source layer, and the same array is then written to the new layer.
            CADDatoArrayMgd fullColor = new CADDatoArrayMgd();
            fullColor.Add((int)IEntityIDMgd.CdDbCADCostanti.TRUECOLOR);
            origLayerId.GetDato(fullColor);

            ILayerIDMgd? newLayerId = null;
            // AddLayer is given no properties. The colour is applied afterwards, and only if a
            // layer id was returned.
            tableUtils.AddLayer(out newLayerId, newMeshLayer, new CADDatoArrayMgd());
            if (newLayerId != null)
                newLayerId.SetDato(fullColor);

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            IEntityIDMgd meshId;
            // The false argument is passed to CreateMeshFromFaces. A zero result or a null id
            // means no mesh exists, so no object data is written.
            var resSolid = modUtils.CreateMeshFromFaces(out meshId, dataSel, newMeshLayer, false);
            if (resSolid == 0 || meshId == null)
            {
                MessageBox.Show(null, dizResources.TrMsg("Impossibile creare la mesh!"), "CIVIL Design", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Obj3D objData = new Obj3D();
            // ObjType is set to 1 for terrain layers and to 0 otherwise, before the data is
            // attached to the new mesh.
            if (sono3dftopo) { objData.ObjType = 1; } else { objData.ObjType = 0; }
            CadUtility.SetEntityObject3DData(objData, meshId);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Turns selected 3D faces into a mesh or a 3D solid on a BIM_ layer. The choice is read
        /// from the host symbol CDBIMS3DMOD; "MESH" (also the default) builds a mesh and any other
        /// string builds a solid. A result of 2 is reported with a warning that only a mesh could
        /// be built.
        /// </summary>
        public static void CD3dftosolid()
        {
            IDizionarioMgd dizResources = IDizionarioFactoryMgd.getFactory().getDizionario("talvivio.dll");
            if (dizResources == null) { return; }

            if (!CADFactory.GetGeneralUtils().IsCDInizializzato())
            {
                return;
            }

            //Leggere tipo di operazione
            string type = "MESH";
            CADDatoArrayMgd castorCmdReturn = new CADDatoArrayMgd();
            // The symbol is used only when it holds exactly one value. If it is missing or holds
            // several values, the mesh default stays.
            CADFactory.GetGeneralUtils().GetSym("CDBIMS3DMOD", castorCmdReturn);
            if (castorCmdReturn.GetCount() == 1)
            {
                type = castorCmdReturn[0].GetStringa();
            }

            //Operatiti base AutoCAD
            IEntityUtilsMgd entityUtils = CADFactory.GetEntityUtils();
            IModelingUtilsMgd modUtils = CADFactory.GetModelingUtils();
            ITableUtilsMgd tableUtils = CADFactory.GetTableUtils();

            CADDatoArrayMgd dataFilter = new CADDatoArrayMgd();
            dataFilter.Add((int)IGeneralUtilsMgd.CdCADCostanti.ENTITYTYPECODE, "3DFACE");
            CADDatoArrayMgd dataSel = new CADDatoArrayMgd();
            CADFactory.GetGeneralUtils().Prompt(dizResources.TrMsg("\nSelezionare le 3d facce..."));
            int resEnt = entityUtils.SSGetEntity(dataSel, null, null, null, dataFilter,
                (int)IEntityUtilsMgd.EdittingMode.EDITTING);//Direct selection
            if (resEnt <= 0)
            {
                return;
            }
            if (dataSel.GetCount() == 0)
            {
                return;
            }

            string origFaceLayer = "";
            string newFaceLayer = "";
            resEnt = dataSel[0].GetEntityID().GetLayer(ref origFaceLayer);
            // The target layer is named the same way as in CD3dftomesh: a BIM_ prefix is added
            // once.
            if (!origFaceLayer.StartsWith("BIM_"))
            {
                newFaceLayer = "BIM_" + origFaceLayer;
            }
            else
            {
                newFaceLayer = origFaceLayer;
            }

            ILayerIDMgd? origLayerId = null;
            resEnt = tableUtils.FindLayerByName(out origLayerId, origFaceLayer);
            CADDatoArrayMgd fullColor = new CADDatoArrayMgd();
            fullColor.Add((int)IEntityIDMgd.CdDbCADCostanti.TRUECOLOR);
            origLayerId.GetDato(fullColor);

            ILayerIDMgd? newLayerId = null;
            resEnt = tableUtils.AddLayer(out newLayerId, newFaceLayer, new CADDatoArrayMgd());
            if (newLayerId != null)
                newLayerId.SetDato(fullColor);

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            IEntityIDMgd solidId;
            // The comparison is exact and case-sensitive. Example: "mesh" does not equal "MESH",
            // so it builds a solid.
            if (type == "MESH")
            {
                resEnt = modUtils.CreateMeshFromFaces(out solidId, dataSel, newFaceLayer, true);
            }
            else
            {
                resEnt = modUtils.CreateSolid3dFromFaces(out solidId, dataSel, newFaceLayer, true);
            }
            CadUtility.SetEntityObject3DData(new Obj3D(), solidId);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            // A zero result or a missing id is a full failure. Other non-zero results go on to the
            // check for 2.
            if (resEnt == 0 || solidId == null)
            {
                MessageBox.Show(null, dizResources.TrMsg("Impossibile creare il solido 3D e la mesh!"), "CIVIL Design", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A result of 2 keeps the created entity, but the warning says a mesh was made instead
            // of a solid.
            if (resEnt == 2)
            {
                MessageBox.Show(null, dizResources.TrMsg("Impossibile creare il solido 3D.\nE' stata creata una mesh."), "CIVIL Design", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Thickens selected 3D faces into a solid by a thickness the user types in, on the same
        /// BIM_ target layer scheme as the other face commands. Selections of more than 2500 faces
        /// need confirmation, because the message warns that the operation may take a long time.
        /// </summary>
        public static void CD3dftosolidthick()
        {
            IDizionarioMgd dizResources = IDizionarioFactoryMgd.getFactory().getDizionario("talvivio.dll");
            if (dizResources == null) { return; }

            if (!CADFactory.GetGeneralUtils().IsCDInizializzato())
            {
                return;
            }

            //Operatiti base AutoCAD
            IEntityUtilsMgd entityUtils = CADFactory.GetEntityUtils();
            IModelingUtilsMgd modUtils = CADFactory.GetModelingUtils();
            ITableUtilsMgd tableUtils = CADFactory.GetTableUtils();
            IGeneralUtilsMgd genUtils = CADFactory.GetGeneralUtils();

            double thick = 0.0;
            // The thickness is asked for before the selection. A non-positive result from GetReal
            // cancels the command, whatever value thick holds.
            int resThick = genUtils.GetReal(dizResources.TrMsg("\nInserire lo spessore: "), ref thick);
            if (resThick <= 0) { return; }

            CADDatoArrayMgd dataFilter = new CADDatoArrayMgd();
            dataFilter.Add((int)IGeneralUtilsMgd.CdCADCostanti.ENTITYTYPECODE, "3DFACE");
            CADDatoArrayMgd dataSel = new CADDatoArrayMgd();
            CADFactory.GetGeneralUtils().Prompt(dizResources.TrMsg("\nSelezionare le 3d facce..."));
            int resEnt = entityUtils.SSGetEntity(dataSel, null, null, null, dataFilter,
                (int)IEntityUtilsMgd.EdittingMode.EDITTING);//Direct selection
            int nTriangles = 0;
            if (resEnt <= 0)
            {
                return;
            }
            // The count is stored in nTriangles as part of the test, and it is reused for the size
            // check below.
            if ((nTriangles = dataSel.GetCount()) == 0)
            {
                return;
            }
            // The limit is strict: 2500 faces run without asking, 2501 ask first. Only an explicit
            // No stops the command.
            if (nTriangles > 2500)
                if (MessageBox.Show(null, dizResources.TrMsg("L'operazione potrebbe richiedere molto tempo!\nContinuare ugualmente?"), "CIVIL Design", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                { return; }

            string origFaceLayer = "";
            string newFaceLayer = "";
            resEnt = dataSel[0].GetEntityID().GetLayer(ref origFaceLayer);
            if (!origFaceLayer.StartsWith("BIM_"))
            {
                newFaceLayer = "BIM_" + origFaceLayer;
            }
            else
            {
                newFaceLayer = origFaceLayer;
            }

            ILayerIDMgd? origLayerId = null;
            resEnt = tableUtils.FindLayerByName(out origLayerId, origFaceLayer);
            CADDatoArrayMgd fullColor = new CADDatoArrayMgd();
            fullColor.Add((int)IEntityIDMgd.CdDbCADCostanti.TRUECOLOR);
            origLayerId.GetDato(fullColor);

            ILayerIDMgd? newLayerId = null;
            resEnt = tableUtils.AddLayer(out newLayerId, newFaceLayer, new CADDatoArrayMgd());
            if (newLayerId != null)
                newLayerId.SetDato(fullColor);

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            IEntityIDMgd solidId;
            // CreateSurfaceFromFaces is given the thickness. The result and the id are checked
            // after the object data is attached and the cursor is reset.
            resEnt = modUtils.CreateSurfaceFromFaces(out solidId, dataSel, newFaceLayer, thick);
            CadUtility.SetEntityObject3DData(new Obj3D(), solidId);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            if (resEnt == 0 || solidId == null)
            {
                MessageBox.Show(null, dizResources.TrMsg("Impossibile creare il solido 3D!"), "CIVIL Design", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

        }

        /// <summary>
        /// Opens the sweep section form. It is given the host path as its template folder and the
        /// dictionary for its texts.
        /// </summary>
        public static void CDSweepSez()
        {
            IDizionarioMgd dizResources = IDizionarioFactoryMgd.getFactory().getDizionario("talvivio.dll");
            if (dizResources == null) { return; }

            if (!CADFactory.GetGeneralUtils().IsCDInizializzato())
            {
                return;
            }

            if (!CheckIfcObjDefinition(dizResources)) { return; }

            string tmplPath = CADFactory.GetGeneralUtils().GetCDPath();
            FormSweepSection frmSweep = new FormSweepSection(dizResources, tmplPath);
            frmSweep.ShowDialog();
        }

        /// <summary>
        /// Inserts point-based 3D objects chosen in FormInsert3dobj. Import mode 0 places the
        /// chosen object at points clicked in a loop. Mode 1 places it on selected points and
        /// CD-PX-PUNTO blocks. Mode 2 reads CD-PX-PUNTO block attributes to pick the object per
        /// block. Other modes handle special objects: sleepers between two 3D polylines, or
        /// turnouts.
        /// </summary>
        public static void CDInsert3DObj()
        {
            IDizionarioMgd dizResources = IDizionarioFactoryMgd.getFactory().getDizionario("talvivio.dll");
            if (dizResources == null) { return; }

            if (!CADFactory.GetGeneralUtils().IsCDInizializzato())
            {
                return;
            }

            if (!CheckIfcObjDefinition(dizResources)) { return; }

            PointObjects pointObjData = new PointObjects();
            // The catalogue must be initialised before the form reads it.
            pointObjData.Initialize();
            FormInsert3dobj frmInsert = new FormInsert3dobj(dizResources, pointObjData);
            DialogResult resModal = frmInsert.ShowDialog();
            // Only Cancel aborts. Any other result goes on with the mode, search option, object
            // key and special object read from the form.
            if (resModal == DialogResult.Cancel) { return; }
            int resScale = frmInsert.GetImportMode();
            int findHow = frmInsert.GetWhereToFind();
            string selObj = frmInsert.SelectedObjKey;
            SinglePointObject selSpecial = frmInsert.SelectedSpecialObj;
            //Making CAD selections

            IEntityUtilsMgd entityUtils = CADFactory.GetEntityUtils();
            IGeneralUtilsMgd generalUtils = CADFactory.GetGeneralUtils();
            CADDatoArrayMgd conditionFilter = new CADDatoArrayMgd();

            string msgPrompt = "";
            if (resScale == 0)
            {
                string msgPoint = dizResources.TrMsg("\nSelezionare un punto (ESC per uscire)...");
                string msgDir = dizResources.TrMsg("\nSelezionare punto direzione (ESC per rotazione 0)...");
                int resPoint = 0;
                Point3DMgd selPoint = new Point3DMgd();
                Point3DMgd selDir = new Point3DMgd();
                // The object is looked up once by the selected key and reused for every clicked
                // point.
                var objChoose = pointObjData.Objs[selObj];
                // The loop stops only when GetPoint returns -5002. Other non-positive results just
                // prompt again. The rotation is Atan2 of the offset to the direction point, in
                // radians from the X axis. Example: point (0,0) and direction (1,1) give about
                // 0.785. A declined direction gives rotation 0.
                while (resPoint != -5002/*ESC*/)
                {
                    resPoint = generalUtils.GetPoint(null, msgPoint, out selPoint);
                    if (resPoint > 0)
                    {
                        var resDir = generalUtils.GetPoint(selPoint, msgDir, out selDir);
                        var _rot = 0.0;
                        if (resDir > 0)
                            _rot = Math.Atan2(selDir.y - selPoint.y, selDir.x - selPoint.x);
                        CadUtility.InsertObject3DOnPoint(objChoose, selPoint, _rot);
                    }
                }
            }
            else if (resScale == 1)
            {
                // The filter accepts either POINT entities or INSERT entities whose block name is
                // CD-PX-PUNTO. The nested "<and"/"and>" group pairs the type code with the block
                // name.
                conditionFilter.Add((int)IGeneralUtilsMgd.CdCADCostanti.OPENCURLY, "<or");

                conditionFilter.Add((int)IGeneralUtilsMgd.CdCADCostanti.ENTITYTYPECODE, "POINT");
                conditionFilter.Add((int)IGeneralUtilsMgd.CdCADCostanti.OPENCURLY, "<and");
                conditionFilter.Add((int)IGeneralUtilsMgd.CdCADCostanti.ENTITYTYPECODE, "INSERT");
                conditionFilter.Add((int)IGeneralUtilsMgd.CdCADCostanti.BLOCKNAME, "CD-PX-PUNTO");
                conditionFilter.Add((int)IGeneralUtilsMgd.CdCADCostanti.OPENCURLY, "and>");

                conditionFilter.Add((int)IGeneralUtilsMgd.CdCADCostanti.OPENCURLY, "or>");
                msgPrompt = dizResources.TrMsg("\nSelezionare punti o blocchi...");
            }
            else if (resScale == 2)
            {
                // Mode 2 accepts only CD-PX-PUNTO inserts. msgPrompt is filled here and shown
                // before the common selection below.
                conditionFilter.Add((int)IGeneralUtilsMgd.CdCADCostanti.ENTITYTYPECODE, "INSERT");
                conditionFilter.Add((int)IGeneralUtilsMgd.CdCADCostanti.BLOCKNAME, "CD-PX-PUNTO");
                msgPrompt = dizResources.TrMsg("\nSelezionare i punti di piano quotato...");
            }
            else
            {
                //In case of special point require two polylines selection
                if (selSpecial.SpecialType == SinglePointObject.SPECIAL_POINT_OBJ_TYPE.TRAVERSINA)
                {
                    // Sleepers need a left and a right reference polyline. Cancelling either pick
                    // ends the command before anything is inserted.
                    IPolylineIDMgd? polyL = null;
                    IPolylineIDMgd? polyR = null;
                    Point3DMgd polySelPt = new Point3DMgd();
                    //Polilinee csv
                    var resSel = entityUtils.SelPolyline(dizResources.TrMsg("\nSelezionare la polilinea 3D di riferimento SINISTRA..."), out polyL, out polySelPt);
                    if (resSel <= 0) { return; }
                    resSel = entityUtils.SelPolyline(dizResources.TrMsg("\nSelezionare la polilinea 3D di riferimento DESTRA..."), out polyR, out polySelPt);
                    if (resSel <= 0) { return; }

                    WaitWndFun wait = new WaitWndFun(dizResources.TrMsg("Importazione oggetti...\nAttendere..."), GIF_TYPE.DOUBLE_ARROWS);
                    wait.Show();
                    // The helper reports -1 when the polylines are not 3D and -2 when their vertex
                    // counts differ. Each code gets its own message, and any other value shows
                    // none.
                    var resNum = CadUtility.InsertSpecialObject3D_Sleeper(selSpecial, polyL, polyR);
                    if (resNum == -1)
                    {
                        System.Windows.Forms.MessageBox.Show(null, dizResources.TrMsg("Le polilinee devono devono essere 3D!"),
                            dizResources.TrMsg("Attenzione"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    if (resNum == -2)
                    {
                        System.Windows.Forms.MessageBox.Show(null, dizResources.TrMsg("Le polilinee devono avere lo stesso numero di vertici!"),
                            dizResources.TrMsg("Attenzione"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    // The prompt is cleared, the wait window closed and the display refreshed on
                    // every path of the sleeper branch before it returns.
                    CADFactory.GetGeneralUtils().Prompt("");
                    wait.Close();
                    CADFactory.GetGeneralUtils().UpdateDisplay();

                    return;
                }
                else if (selSpecial.SpecialType == SinglePointObject.SPECIAL_POINT_OBJ_TYPE.TURNOUT)
                {
                    // Turnouts are inserted entirely by their manager. The common selection block
                    // below is skipped because the mode is outside 1 to 2.
                    TurnoutPointObjectManager turnoutMng = new TurnoutPointObjectManager();
                    if (turnoutMng.InsertTurnout3DObjects(selSpecial, dizResources) == 0)
                    {
                        MessageBox.Show(null, turnoutMng.ErrorMessage, "CIVIL Design", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            // This covers only modes 1 and 2. Mode 0 and the special modes have already done their
            // work.
            if (resScale > 0 && resScale < 3)
            {
                CADDatoArrayMgd selData = new CADDatoArrayMgd();
                generalUtils.Prompt(msgPrompt);
                // The two EdittingMode flags are combined with a bitwise OR and passed to the
                // selection as one value.
                int resEnt = entityUtils.SSGetEntity(selData, null, null, null, conditionFilter,
                    (int)IEntityUtilsMgd.EdittingMode.ALL_LAYOUT | (int)IEntityUtilsMgd.EdittingMode.CROSSING_WINDOW);//Select all layout or all prsp
                if (resEnt > 0)
                {

                    WaitWndFun wait = new WaitWndFun(dizResources.TrMsg("Importazione oggetti...\nAttendere..."), GIF_TYPE.DOUBLE_ARROWS);
                    wait.Show();
                    foreach (var item in selData)
                    {
                        CADDatoArrayMgd.CADDato data = (CADDatoArrayMgd.CADDato)item;
                        IEntityIDMgd entityId = data.GetEntityID();
                        Point3DMgd pt = new Point3DMgd();
                        //Find entity on drawing
                        if (entityId.GetGraphicalType() == (int)IEntityIDMgd.CdGraphicalTypes.Punto2D)
                        {
                            // Plain points supply only a position, so the object is inserted with
                            // rotation 0.
                            CADDatoArrayMgd datoReturn3 = new CADDatoArrayMgd();
                            datoReturn3.Add((int)IEntityIDMgd.CdDbCADCostanti.VERTICEPUNTO); //10 Point 3D
                            entityId.GetDato(datoReturn3);
                            pt = datoReturn3[0].GetPunto();
                            //Insert Object 
                            CadUtility.InsertObject3DOnPoint(pointObjData.Objs[selObj], pt, 0);
                        }
                        else if (entityId.GetGraphicalType() == (int)IEntityIDMgd.CdGraphicalTypes.Blocco)
                        {
                            // The array is built with VERTICEPUNTO as its first request and the
                            // rotation as its second, so index 0 is the insertion point and index
                            // 1 the angle.
                            CADDatoArrayMgd datoReturn = new CADDatoArrayMgd((int)IEntityIDMgd.CdDbCADCostanti.VERTICEPUNTO); //10 Point 3D
                                                                                                                              //Insert base point
                            datoReturn.Add((int)IEntityIDMgd.CdDbCADCostanti.ROTAZIONEBLOCCO); //50 Rotation Angle
                            entityId.GetDato(datoReturn);
                            pt = datoReturn[0].GetPunto();
                            var rot = datoReturn[1].GetDouble();
                            //Check if block has attributes
                            if (resScale == 1)
                            { //Single insertion
                                CadUtility.InsertObject3DOnPoint(pointObjData.Objs[selObj], pt, rot);
                            }
                            else
                            { //With piano quotato on single one - check attributes
                                //Reading attribute to get OBJECT NAME and CHIAVE
                                var blockRefId = entityId as IBlockRefIDMgd;
                                // In mode 2 the entity is cast to a block reference. If the cast
                                // fails, the block is skipped with nothing inserted.
                                if (blockRefId != null)
                                {
                                    // GetAttributes returns one array per requested key. The tag
                                    // array and the value array are parallel, so iAtt pairs each
                                    // tag with its value.
                                    CADDatoArrayMgd requiredData = new CADDatoArrayMgd();
                                    requiredData.Add((int)IEntityIDMgd.CdDbCADCostanti.TAGATTRIBUTO); //2 Attribute Tag
                                    requiredData.Add((int)IEntityIDMgd.CdDbCADCostanti.VALOREATTRIBUTO); //1 Attribute Value
                                    blockRefId.GetAttributes(requiredData);
                                    CADDatoArrayMgd resDatoArr1 = requiredData[0].GetArray();
                                    CADDatoArrayMgd resDatoArr2 = requiredData[1].GetArray();
                                    if (resDatoArr1 != null)
                                    {
                                        for (int iAtt = 0; iAtt < resDatoArr1.GetCount(); iAtt++)
                                        {
                                            string attTag = resDatoArr1[iAtt].GetStringa();
                                            string attVal = resDatoArr2[iAtt].GetStringa();
                                            // findHow picks which tag (PUNTO0, PUNTO5 or PUNTO6)
                                            // supplies the catalogue key. Values not present in
                                            // Objs are skipped without a message. Example: with
                                            // findHow 5, a block whose PUNTO5 holds a key present
                                            // in Objs places that object at the block point and
                                            // rotation.
                                            if (attTag == "PUNTO0" && findHow == 0)
                                            {
                                                if (pointObjData.Objs.ContainsKey(attVal))
                                                    CadUtility.InsertObject3DOnPoint(pointObjData.Objs[attVal], pt, rot);
                                            }
                                            else if (attTag == "PUNTO5" && findHow == 5)
                                            {
                                                if (pointObjData.Objs.ContainsKey(attVal))
                                                    CadUtility.InsertObject3DOnPoint(pointObjData.Objs[attVal], pt, rot);
                                            }
                                            else if (attTag == "PUNTO6" && findHow == 6)
                                            {
                                                if (pointObjData.Objs.ContainsKey(attVal))
                                                    CadUtility.InsertObject3DOnPoint(pointObjData.Objs[attVal], pt, rot);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The cleanup runs only after a successful selection, since the wait window
                    // exists only in that branch.
                    CADFactory.GetGeneralUtils().Prompt("");
                    wait.Close();
                    CADFactory.GetGeneralUtils().UpdateDisplay();
                }
            }
        }


        /// <summary>
        /// Computes or reports cut and fill volumes of project meshes against a reference model.
        /// Typing "i" gathers the volume xdata from selected meshes and shows totals per reference
        /// model. Enter (an empty string) starts a new calculation. Any other text ends the
        /// command. A new calculation can erase the earlier results, then reads the reference layer
        /// from a picked 3D face and calls the native calculation once per mesh.
        /// </summary>
        public static void CDBimVol()
        {
            IDizionarioMgd dizResources = IDizionarioFactoryMgd.getFactory().getDizionario("talvivio.dll");
            if (dizResources == null) { return; }

            if (!CADFactory.GetGeneralUtils().IsCDInizializzato())
            {
                return;
            }

            IGeneralUtilsMgd genUtils = CADFactory.GetGeneralUtils();
            IEntityUtilsMgd entUtils = CADFactory.GetEntityUtils();
            //Read operation type ask new, interrog all
            string opType = "";
            if (genUtils.GetString(0, dizResources.TrMsg("\nNuovo calcolo (INVIO) / Interroga (i + INVIO): "), out opType) <= 0)
            { return; }
            if (opType.ToLower() == "i")
            {
                CADDatoArrayMgd findingFilter1 = new CADDatoArrayMgd();
                // Only entities that carry xdata under the CD_BIM_VOLUME application name can be
                // selected.
                findingFilter1.Add((int)IEntityIDMgd.CdDbCADCostanti.XDATADESCRIZIONE, BimRegApps.CD_BIM_VOLUME);

                CADDatoArrayMgd dataSel = new CADDatoArrayMgd();
                genUtils.Prompt(dizResources.TrMsg("\nSelezionare le mesh di calcolo dei volumi..."));
                if (entUtils.SSGetEntity(dataSel, null, null, null, findingFilter1,
                    (int)IEntityUtilsMgd.EdittingMode.EDITTING)//Direct selection
                    <= 0)
                {
                    return;
                }
                //Retrieve xdata field for each mesh and retrieve data to model class data structure
                List<VolumeData> volumeDataList = new List<VolumeData>();
                List<string> dtmNames = new List<string>();
                foreach (var item in dataSel)
                {
                    CADDatoArrayMgd.CADDato dato = (CADDatoArrayMgd.CADDato)item;
                    IEntityIDMgd meshId = dato.GetEntityID();
                    CADDatoArrayMgd retData = new CADDatoArrayMgd();
                    meshId.GetXData(BimRegApps.CD_BIM_VOLUME, retData);
                    // Entities with fewer than 11 xdata items are skipped. Items 4, 6, 8 and 10
                    // hold the model name, the type label, the volume and the area. The type is
                    // translated here, so the comparisons below use translated labels too.
                    if (retData.GetCount() >= 11)
                    {
                        VolumeData volumeData = new VolumeData();
                        volumeData.DTM = retData[4].GetStringa();
                        volumeData.Tipo = dizResources.TrMsg(retData[6].GetStringa());
                        volumeData.Volume = retData[8].GetDouble();
                        volumeData.Area = retData[10].GetDouble();
                        // dtmNames keeps the models in the order first seen, so the report rows
                        // follow the selection order.
                        if (!dtmNames.Contains(volumeData.DTM)) { dtmNames.Add(volumeData.DTM); }
                        volumeDataList.Add(volumeData);
                    }
                }
                //Create list for report
                List<VolumeReport> volumeReports = new List<VolumeReport>();
                //Group data by model
                var groupVolumeDataByKey = volumeDataList.ToLookup(t => t.DTM);
                foreach (var item in dtmNames)
                {
                    if (groupVolumeDataByKey.Contains(item))
                    {
                        List<VolumeData> volumeForKey = groupVolumeDataByKey[item].ToList();
                        double totRiVol = 0.0;
                        double totStVol = 0.0;
                        double totStAre = 0.0;
                        double totRiAre = 0.0;
                        double totNeuAre = 0.0;
                        // Sterro adds to cut area and volume, Riporto to fill area and volume, and
                        // Neutro only to neutral area. Other labels are ignored. Example: Sterro
                        // records of 10 m³ / 5 m² and 4 m³ / 2 m² give TotStVolume 14 and
                        // TotStArea 7.
                        foreach (var volItem in volumeForKey)
                        {
                            if (volItem.Tipo == dizResources.TrMsg("Sterro"))
                            {
                                totStAre += volItem.Area;
                                totStVol += volItem.Volume;
                            }
                            else if (volItem.Tipo == dizResources.TrMsg("Riporto"))
                            {
                                totRiAre += volItem.Area;
                                totRiVol += volItem.Volume;
                            }
                            else if (volItem.Tipo == dizResources.TrMsg("Neutro"))
                            {
                                totNeuAre += volItem.Area;
                            }
                        }
                        VolumeReport volRep = new VolumeReport();
                        volRep.Model = item;
                        volRep.TotStArea = totStAre;
                        volRep.TotStVolume = totStVol;
                        volRep.TotRiArea = totRiAre;
                        volRep.TotRiVolume = totRiVol;
                        volRep.TotNeArea = totNeuAre;
                        volumeReports.Add(volRep);
                    }
                }
                // If every selected entity lacked enough xdata, no report rows exist and a warning
                // is shown instead.
                if (volumeReports.Count > 0)
                {
                    FormReportVolumi frmReport = new FormReportVolumi(dizResources, volumeReports);
                    frmReport.ShowDialog();
                }
                else
                {
                    MessageBox.Show(null, dizResources.TrMsg("Nessun volume di calcolo trovato!"), " CIVIL Design", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return;
            }
            //exit
            else if (opType != "")
            {
                // Any non-empty answer other than "i" ends the command, so only Enter continues to
                // a new calculation.
                return;
            }
            //Launch on enter new calculation

            CADDatoArrayMgd findingFilter = new CADDatoArrayMgd();
            findingFilter.Add((int)IEntityIDMgd.CdDbCADCostanti.XDATADESCRIZIONE, BimRegApps.CD_BIM_VOLUME);

            CADDatoArrayMgd dataSelRef = new CADDatoArrayMgd();
            // The "X" mode string and empty data arrays are passed to gather all existing volume
            // entities at once, without prompting the user.
            entUtils.SSGetEntity(dataSelRef, "X", new CADDatoArrayMgd(), null, findingFilter, (int)IEntityUtilsMgd.EdittingMode.EDITTING);
            //Erase all prev volumes
            if (dataSelRef.GetCount() > 0 && MessageBox.Show(null, dizResources.TrMsg("Cancellare tutti i calcoli precedenti?"), "CIVIL Design", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Erasing happens only when earlier results exist and the user answers Yes.
                // Otherwise new results are added beside the old ones.
                foreach (var item in dataSelRef)
                {
                    CADDatoArrayMgd.CADDato dato = (CADDatoArrayMgd.CADDato)item;
                    entUtils.EraseEntity(dato.GetEntityID());
                }
            }

            //CAD selection select reference mesh
            IEntityIDMgd? entityId = null;
            Point3DMgd pt = new Point3DMgd();
            string strHandle = "";
            bool readRefMesh = false;
            CADDatoArrayMgd entityMeshData = new CADDatoArrayMgd();
            // The prompt repeats until a Faccia3D3 entity is picked. A cancelled pick ends the
            // command.
            while (!readRefMesh)
            {
                if (entUtils.SelEntity(dizResources.TrMsg("\nSelezionare una 3D FACCIA del modello di riferimento..."), out entityId, out pt) <= 0)
                {
                    return;
                }

                if (entityId.GetGraphicalType() == (int)IEntityIDMgd.CdGraphicalTypes.Faccia3D3)
                {
                    readRefMesh = true;
                }
                else
                { genUtils.Prompt(dizResources.TrMsg("\nEntità selzionata non valida!")); }
            }
            //Get layer name
            CADDatoArrayMgd dtmLayerData = new CADDatoArrayMgd();
            // strHandle ends up holding the layer name of the picked face, not a handle. It is
            // passed as the reference layer argument of the native call.
            dtmLayerData.Add((int)IEntityIDMgd.CdDbCADCostanti.NOMELAYER);
            entityId.GetDato(dtmLayerData);
            strHandle = dtmLayerData[0].GetStringa();

            //Select entities to be calculate
            //Filter for supported entities
            CADDatoArrayMgd extFilter = new CADDatoArrayMgd();
            // Only MESH entities are offered as project meshes.
            extFilter.Add((int)IGeneralUtilsMgd.CdCADCostanti.ENTITYTYPECODE, "MESH");
            genUtils.Prompt(dizResources.TrMsg("\nSelezionare le MESH di progetto..."));
            if (entUtils.SSGetEntity(entityMeshData, null, new CADDatoArrayMgd(), null, extFilter, (int)IEntityUtilsMgd.EdittingMode.EDITTING) <= 0)
            {
                return;
            }

            bool errOnVol = false;
            //Waiting message for heavy part extract contours
            WaitWndFun wwWait = new WaitWndFun(dizResources.TrMsg("Calcolo volumi in corso..."), GIF_TYPE.WAIT_PULSATING, System.Drawing.Color.AliceBlue, System.Drawing.Color.Black);
            wwWait.Show();
            //Calcolo volumi
            foreach (var item in entityMeshData)
            {
                CADDatoArrayMgd.CADDato dato = (CADDatoArrayMgd.CADDato)item;
                IEntityIDMgd meshId = dato.GetEntityID();
                string meshHandle = "";
                // Meshes whose handle comes back empty are skipped without being marked.
                meshId.GetAsciiHandle(ref meshHandle);
                if (meshHandle.Length > 0)
                {
                    //Invoco funzione c++
                    int volRes = CalculateMeshDTMVolume(meshHandle, strHandle);
                    //Se non riesco a calcolare il volume mettere bollino viola
                    if (volRes == -1)
                    {
                        // Only -1 counts as a failure. The mesh is recoloured dark magenta so it
                        // can be found, and a single warning is shown after the loop.
                        errOnVol = true;
                        meshId.SetColor((int)IEntityIDMgd.CdCADColor.DARKMAGENTA);
                    }
                }
            }
            wwWait.Close();
            if (errOnVol)
            {
                MessageBox.Show(null, dizResources.TrMsg("Problemi nel calcolo delle Mesh evidenziate in colore viola!\n\nControllare il calcolo dei volumi."), "CIVIl Design", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Lofts solids through sections the user selects in order. All layer names are listed in
        /// FormCDLoft, which sets the ruled and normal options and can restrict the selection to
        /// checked layers. With a layer filter the selection is split into one set per checked
        /// layer. Each set is lofted onto a layer named BIM_ plus the layer of its first section,
        /// which gets that layer's colour, linetype and one more display property.
        /// </summary>
        public static void CDLoft()
        {
            IDizionarioMgd dizResources = IDizionarioFactoryMgd.getFactory().getDizionario("talvivio.dll");
            //Read layers
            List<string> cdLayList = new List<string>();

            IEntityUtilsMgd entUtils = CADFactory.GetEntityUtils();
            IModelingUtilsMgd modUtils = CADFactory.GetModelingUtils();
            ITableUtilsMgd tabUtils = CADFactory.GetTableUtils();
            SortedDictionary<string, bool> sdLayers = new SortedDictionary<string, bool>();
            CADDatoArrayMgd tableRecords = new CADDatoArrayMgd();
            // The empty prefix lists all layer names.
            int resTable = tabUtils.FindLayerNamesByNamePrefix("", tableRecords);
            foreach (CADDatoArrayMgd.CADDato item in tableRecords)
            {
                // SortedDictionary.Add throws on a duplicate key. Each name starts unchecked, and
                // the form sets the flags the filter reads.
                sdLayers.Add(item.GetStringa(), false);
            }
            FormCDLoft frmLoft = new FormCDLoft(dizResources, sdLayers);
            if (frmLoft.ShowDialog() == DialogResult.OK)
            {
                CADDatoArrayMgd dataSet = new CADDatoArrayMgd();
                if (frmLoft.GetRuled())
                {
                    // RULED is passed as 1 or 0 from the form's checkbox, and NORMAL as the
                    // integer the form returns.
                    dataSet.Add((int)IModelingUtilsMgd.CdModelingPars.RULED, 1);
                }
                else
                {
                    dataSet.Add((int)IModelingUtilsMgd.CdModelingPars.RULED, 0);
                }
                int resNorm = frmLoft.GetNormal();
                dataSet.Add((int)IModelingUtilsMgd.CdModelingPars.NORMAL, resNorm);

                CADDatoArrayMgd? selConstraint = null;
                List<string> currThemes = new List<string>();
                // Without the filter selConstraint stays null, so any entity can be picked.
                if (frmLoft.FiltroLayer())
                {
                    //Testing Select sections with filter 
                    var lstLay = sdLayers.Where(t => t.Value).ToList();
                    // The checked layers become alternatives inside an "<or" ... "or>" group.
                    // currThemes keeps them in the dictionary's sorted name order.
                    selConstraint = new CADDatoArrayMgd();
                    selConstraint.Add((int)IGeneralUtilsMgd.CdCADCostanti.OPENCURLY, "<or");
                    foreach (var item in lstLay)
                    {
                        selConstraint.Add((int)IGeneralUtilsMgd.CdCADCostanti.LAYERNAME, item.Key);
                        currThemes.Add(item.Key);
                    }
                    selConstraint.Add((int)IGeneralUtilsMgd.CdCADCostanti.OPENCURLY, "or>");
                }
                CADDatoArrayMgd dataSel = new CADDatoArrayMgd();
                CADFactory.GetGeneralUtils().Prompt(dizResources.TrMsg("\nSelezionare le sezioni nel corretto ordine..."));
                // resNorm is reused for several results. From here on the code carries on only
                // when the selection returned exactly 1.
                resNorm = entUtils.SSGetEntity(dataSel, null, null, null, selConstraint,
                    (int)IEntityUtilsMgd.EdittingMode.EDITTING);//Direct selection
                //Divisione tracce uguali
                List<CADDatoArrayMgd> splittedLines = new List<CADDatoArrayMgd>();
                // Without the filter the whole selection is a single loft set, in the order it was
                // picked.
                if (resNorm == 1 && !frmLoft.FiltroLayer()) { splittedLines.Add(dataSel); }
                else if (resNorm == 1 && frmLoft.FiltroLayer()) //Case select more layers
                {
                    // Each checked layer gets its own set, in pick order and keyed 0, 1, 2 and so
                    // on. A layer with no picked sections gives an empty set, which is skipped
                    // later.
                    foreach (var item in currThemes)
                    {
                        CADDatoArrayMgd splittedSec = new CADDatoArrayMgd();
                        int cnt = 0;
                        foreach (var section in dataSel)
                        {
                            IEntityIDMgd idSection = ((CADDatoArrayMgd.CADDato)section).GetEntityID();
                            string slLay = "";
                            idSection.GetLayer(ref slLay);
                            if (slLay == item)
                            {
                                splittedSec.Add(cnt, idSection);
                                cnt++;
                            }
                        }
                        splittedLines.Add(splittedSec);
                    }
                }

                if (resNorm == 1)
                {
                    //For each ids create mesh and pline along line
                    foreach (var item in splittedLines)
                    {
                        string themeLayerName = "";
                        // Each set's layer and display properties come from its first section. An
                        // empty set (a chosen layer with no selected sections) is skipped.
                        if (item.GetCount() == 0) { continue; }
                        // The loft layer and its properties come from the first section of the
                        // set, which under the filter matches the set's layer.
                        IEntityIDMgd slId = item[0].GetEntityID();

                        slId.GetLayer(ref themeLayerName);
                        ILayerIDMgd? idLayDat = null;

                        // Colour, linetype and the ESPANSIONEXTEND value are read from the source
                        // layer and passed to AddLayer for the new layer.
                        resNorm = tabUtils.FindLayerByName(out idLayDat, themeLayerName);
                        CADDatoArrayMgd fullColor = new CADDatoArrayMgd();
                        fullColor.Add((int)IEntityIDMgd.CdDbCADCostanti.COLOREVISIBILITA);
                        fullColor.Add((int)IEntityIDMgd.CdDbCADCostanti.LINETYPE);
                        fullColor.Add((int)IEntityIDMgd.CdDbCADCostanti.ESPANSIONEXTEND);
                        idLayDat.GetDato(fullColor);

                        // The prefix is added without checking for an existing one. Example:
                        // "SEZ_A" becomes "BIM_SEZ_A", and "BIM_X" becomes "BIM_BIM_X".
                        themeLayerName = "BIM_" + themeLayerName;
                        ILayerIDMgd? newLayerId = null;
                        tabUtils.AddLayer(out newLayerId, themeLayerName, fullColor);

                        IEntityIDMgd? resId = null;
                        // The loft uses only the sections with no guide path (null). Its result is
                        // not checked.
                        resNorm = modUtils.CreateLoftedSolid3d(out resId, item, null, dataSet, themeLayerName);
                    }
                }
            }
        }

        /// <summary>
        /// Creates 3D signage from 2D horizontal signs. It loads materials and looks for the white
        /// and yellow road-paint materials by lower-case name (either may be null), initialises the
        /// SignManager, selects and loads signs, and after the FormSigns dialog closes with OK
        /// creates layers before running the creation form.
        /// </summary>
        public static void CDSign()
        {
            IDizionarioMgd dizResources = IDizionarioFactoryMgd.getFactory().getDizionario("talvivio.dll");
            if (dizResources == null) { return; }

            if (!CADFactory.GetGeneralUtils().IsCDInizializzato())
            {
                return;
            }

            if (!CheckIfcObjDefinition(dizResources)) { return; }

            //Leggi materiali dati
            CDMaterialManager bimMatManager = new CDMaterialManager(GetScenarioFolder(), null, "");
            if (bimMatManager.LoadMaterials() == 0)
            {
                MessageBox.Show(null, bimMatManager.ErrMsg, "CIVIL Design");
                return;
            }
            // The names are compared case-insensitively through ToLower. A missing material leaves
            // the default null.
            CDMaterial? defWhiteMat = bimMatManager.Materials.FirstOrDefault(t => t.Name.ToLower() == "vernice segnaletica bianca");
            CDMaterial? defYellowMat = bimMatManager.Materials.FirstOrDefault(t => t.Name.ToLower() == "vernice segnaletica gialla");

            SignManager signManager = new SignManager(dizResources, defWhiteMat, defYellowMat);
            if (signManager.Init() == 0)
            {
                MessageBox.Show(null, dizResources.TrMsg("Problemi nella lettura dei file di supporto dei segnali!"), "CIVIL Design", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // 0 ends the command. -1 warns that the 2D signs must sit on the layer CD-SEGNALI-H,
            // but the command still goes on.
            int readObjs = CadUtility.SelectAndLoadSigns(ref signManager, dizResources);
            if (readObjs == 0) { return; }
            if (readObjs == -1)
            {
                MessageBox.Show(null, dizResources.TrMsg("La segnaletica orizzontale 2D deve stare sul layer \"CD-SEGNALI-H\"!"), "CIVIL Design", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }


            //List layers available, but there is also preset DrawLayers
            List<string> cdLayList = new List<string>();
            ITableUtilsMgd tabUtils = CADFactory.GetTableUtils();
            CADDatoArrayMgd tableRecords = new CADDatoArrayMgd();
            // All layer names are gathered and sorted alphabetically for the form's layer choices.
            int resTable = tabUtils.FindLayerNamesByNamePrefix("", tableRecords);
            foreach (CADDatoArrayMgd.CADDato item in tableRecords)
            {
                cdLayList.Add(item.GetStringa());
            }
            cdLayList.Sort();

            FormSigns frmSigns = new FormSigns(signManager, dizResources, cdLayList);
            if (frmSigns.ShowDialog() == DialogResult.OK)
            {
                // Layers are created before the creation form runs, so the form can place the new
                // signs on them.
                signManager.CreateLayers();
                FormCreatingSigns frmCreatSigns = new FormCreatingSigns(signManager, dizResources);
                frmCreatSigns.ShowDialog();
            }
        }

        /// <summary>
        /// Copies block attributes, block-definition texts and plain texts as new single-line
        /// texts. Each copy is tagged with CD-ATT_TXT xdata and the collected set is handed to
        /// CadUtility.TxtExp. The document stays locked for the whole command and is unlocked on
        /// every exit path. It runs only in plan view.
        /// </summary>
        public static void CDTxtExp()
        {
            IDizionarioMgd dizResources = IDizionarioFactoryMgd.getFactory().getDizionario("talvivio.dll");
            if (dizResources == null) { return; }

            if (!CADFactory.GetGeneralUtils().IsCDInizializzato())
            {
                return;
            }

            IEntityUtilsMgd entUtils = CADFactory.GetEntityUtils();
            IGeneralUtilsMgd genUtils = CADFactory.GetGeneralUtils();
            //Inizialo lock control dell'esplora
            genUtils.LockCurDoc(true);

            //Controllo vista in planimetria solo se si interroga il dwg
            CADDatoArrayMgd viewDir = new CADDatoArrayMgd();
            // VIEWDIR is read to check the view direction before anything is selected.
            genUtils.GetVar("VIEWDIR", viewDir);
            //Controlla
            int checkView = 0;
            Point3DMgd viewDirPt = viewDir[0].GetPunto();
            // The view counts as plan only when X and Y are both within 0.00001 of zero and Z is
            // positive. Example: (0,0,1) passes, (0,0,-1) fails on Z, and (0.001,0,1) fails on X.
            if (Math.Abs(viewDirPt.x) < 0.00001) { checkView++; }
            if (Math.Abs(viewDirPt.y) < 0.00001) { checkView++; }
            if (viewDirPt.z > 0) { checkView++; }
            if (checkView != 3)
            {
                MessageBox.Show(null, dizResources.TrMsg("Impostare la vista piana per utilizzare il comando!"), "CIVIL Design", MessageBoxButtons.OK, MessageBoxIcon.Error);
                genUtils.LockCurDoc(false);
                return;
            }

            CADDatoArrayMgd tmpEntity = new CADDatoArrayMgd();
            CADDatoArrayMgd dataSel = new CADDatoArrayMgd();
            CADDatoArrayMgd selCondition = new CADDatoArrayMgd();

            // The filter accepts INSERT or TEXT entities, grouped by "<OR"/"OR>" markers.
            selCondition.Add((int)IGeneralUtilsMgd.CdCADCostanti.OPENCURLY, "<OR");

            selCondition.Add((int)IGeneralUtilsMgd.CdCADCostanti.ENTITYTYPECODE, "INSERT");
            selCondition.Add((int)IGeneralUtilsMgd.CdCADCostanti.ENTITYTYPECODE, "TEXT");

            selCondition.Add((int)IGeneralUtilsMgd.CdCADCostanti.OPENCURLY, "OR>");
            //Interrogo testi e attributi
            genUtils.Prompt(dizResources.TrMsg("\nSelezionare i blocchi o testi..."));
            int resSel = entUtils.SSGetEntity(dataSel, null, null, null, selCondition,
                (int)IEntityUtilsMgd.EdittingMode.ALL_LAYOUT | (int)IEntityUtilsMgd.EdittingMode.CROSSING_WINDOW);
            if (resSel <= 0)
            {
                genUtils.LockCurDoc(false);
                return;
            }
            // cnt gives each created text a consecutive key in tmpEntity across all selected
            // entities.
            int cnt = 0;
            foreach (CADDatoArrayMgd.CADDato item in dataSel)
            {
                // Blocks are handled in two passes, first their attributes and then the texts
                // inside their definition, before continuing to the next item.
                if (item.GetEntityID().GetGraphicalType() == (int)IEntityIDMgd.CdGraphicalTypes.Blocco)
                {
                    var blockId = item.GetEntityID() as IBlockRefIDMgd;
                    CADDatoArrayMgd datoReturn = new CADDatoArrayMgd();
                    // The insertion point is kept because texts from the block definition are
                    // positioned relative to it.
                    datoReturn.Add((int)IEntityIDMgd.CdDbCADCostanti.VERTICEPUNTO); //10 Point 3D
                    blockId.GetDato(datoReturn);
                    Point3DMgd dPoint = datoReturn[0].GetPunto();
                    // Six keys are requested. Each returns an array over all attributes, and the
                    // same iAtt index reads position, value, height, the YLOCATION value, the X
                    // scale and the style from them.
                    CADDatoArrayMgd getDataArray = new CADDatoArrayMgd();
                    getDataArray.Add((int)IEntityIDMgd.CdDbCADCostanti.VERTICEPUNTO); //10 Attribute position
                    getDataArray.Add((int)IEntityIDMgd.CdDbCADCostanti.STRINGADATO); //1 Attribute Value-Stringa
                    getDataArray.Add((int)IEntityIDMgd.CdDbCADCostanti.FLT); //40 Attribute height
                    getDataArray.Add((int)IEntityIDMgd.CdDbCADCostanti.YLOCATION); //50 Attribute sinistra-destra
                    getDataArray.Add((int)IEntityIDMgd.CdDbCADCostanti.SCALAXBLOCCO); //41 relative xscale
                    getDataArray.Add((int)IEntityIDMgd.CdDbCADCostanti.ANGOLOROTMATVEC); //7 style
                    blockId.GetAttributes(getDataArray);
                    CADDatoArrayMgd resDatoArr1 = getDataArray[0].GetArray();
                    CADDatoArrayMgd resDatoArr2 = getDataArray[1].GetArray();
                    CADDatoArrayMgd resDatoArr3 = getDataArray[2].GetArray();
                    CADDatoArrayMgd resDatoArr4 = getDataArray[3].GetArray();
                    CADDatoArrayMgd resDatoArr5 = getDataArray[4].GetArray();
                    CADDatoArrayMgd resDatoArr6 = getDataArray[5].GetArray();
                    if (resDatoArr1 != null)
                    {
                        for (int iAtt = 0; iAtt < resDatoArr1.GetCount(); iAtt++)
                        {
                            // Attributes with an empty value are skipped, so blank fields produce
                            // no text.
                            if (resDatoArr2[iAtt].GetStringa() == "")
                                continue;
                            CADDatoArrayMgd valDatoArr = new CADDatoArrayMgd();
                            valDatoArr.Add((int)IEntityIDMgd.CdDbCADCostanti.VERTICEPUNTO, resDatoArr1[iAtt].GetPunto());
                            valDatoArr.Add((int)IEntityIDMgd.CdDbCADCostanti.STRINGADATO, resDatoArr2[iAtt].GetStringa());
                            valDatoArr.Add((int)IEntityIDMgd.CdDbCADCostanti.FLT, resDatoArr3[iAtt].GetDouble());
                            valDatoArr.Add((int)IEntityIDMgd.CdDbCADCostanti.YLOCATION, resDatoArr4[iAtt].GetDouble());
                            valDatoArr.Add((int)IEntityIDMgd.CdDbCADCostanti.SCALAXBLOCCO, resDatoArr5[iAtt].GetDouble());
                            valDatoArr.Add((int)IEntityIDMgd.CdDbCADCostanti.ANGOLOROTMATVEC, resDatoArr6[iAtt].GetStringa());
                            IEntityIDMgd? resTxtId = null;
                            // The new text is built from the six collected values. Only texts that
                            // were actually created get the xdata tag and are collected.
                            entUtils.DrawEntity(out resTxtId, (int)IEntityUtilsMgd.CdEntityTypes.DBTEXT, valDatoArr);
                            if (resTxtId != null)
                            {
                                CADDatoArrayMgd xdataGraVol = new CADDatoArrayMgd();
                                // The xdata is the application name CD-ATT_TXT followed by the
                                // string cdtxtexp, which marks the text as created by this
                                // command.
                                xdataGraVol.Add((int)IEntityIDMgd.CdDbCADCostanti.XDATADESCRIZIONE, "CD-ATT_TXT"); //Descrizione XDATA
                                xdataGraVol.Add((int)IGeneralUtilsMgd.CdCADCostanti.DXFSTRINGA, "cdtxtexp");
                                resTxtId.SetXData(xdataGraVol);

                                tmpEntity.Add(cnt++, resTxtId);
                            }
                        }
                    }

                    //Read all other standard text into block
                    IBlockIDMgd? blockDefId = null;
                    // The block definition is searched with the "_X" mode and the definition id as
                    // the last argument, and only TEXT entities are returned.
                    blockId.GetBlockID(out blockDefId);
                    CADDatoArrayMgd selFilter = new CADDatoArrayMgd();
                    selFilter.Add((int)IGeneralUtilsMgd.CdCADCostanti.ENTITYTYPECODE, "TEXT");
                    CADDatoArrayMgd selRetArr = new CADDatoArrayMgd();
                    entUtils.SSGetEntity(selRetArr, "_X", null, null, selFilter,
                        blockDefId);
                    foreach (var selItem in selRetArr)
                    {
                        IEntityIDMgd blkEntId = ((CADDatoArrayMgd.CADDato)selItem).GetEntityID();
                        CADDatoArrayMgd datoTxtReturn = new CADDatoArrayMgd();
                        datoTxtReturn.Add((int)IEntityIDMgd.CdDbCADCostanti.VERTICEPUNTO); //10 Attribute position
                        datoTxtReturn.Add((int)IEntityIDMgd.CdDbCADCostanti.STRINGADATO); //1 Attribute Value-Stringa
                        datoTxtReturn.Add((int)IEntityIDMgd.CdDbCADCostanti.FLT); //40 Attribute height
                        datoTxtReturn.Add((int)IEntityIDMgd.CdDbCADCostanti.YLOCATION); //50 Attribute sinistra-destra
                        datoTxtReturn.Add((int)IEntityIDMgd.CdDbCADCostanti.SCALAXBLOCCO); //41 relative xscale
                        datoTxtReturn.Add((int)IEntityIDMgd.CdDbCADCostanti.ANGOLOROTMATVEC); //7 style
                        blkEntId.GetDato(datoTxtReturn);

                        //do copy
                        IEntityIDMgd? resTxtId = null;
                        CADDatoArrayMgd valDatoArr = new CADDatoArrayMgd();
                        //Text position from block definition to drawing
                        Point3DMgd txtPoint = datoTxtReturn[0].GetPunto();
                        // Only the insertion point offset is added. Example: a text at (1,2,0) in
                        // a block inserted at (100,50,0) is drawn at (101,52,0).
                        txtPoint.x += dPoint.x;
                        txtPoint.y += dPoint.y;
                        txtPoint.z += dPoint.z;
                        valDatoArr.Add((int)IEntityIDMgd.CdDbCADCostanti.VERTICEPUNTO, txtPoint);
                        valDatoArr.Add((int)IEntityIDMgd.CdDbCADCostanti.STRINGADATO, datoTxtReturn[1].GetStringa());
                        valDatoArr.Add((int)IEntityIDMgd.CdDbCADCostanti.FLT, datoTxtReturn[2].GetDouble());
                        valDatoArr.Add((int)IEntityIDMgd.CdDbCADCostanti.YLOCATION, datoTxtReturn[3].GetDouble());
                        valDatoArr.Add((int)IEntityIDMgd.CdDbCADCostanti.SCALAXBLOCCO, datoTxtReturn[4].GetDouble());
                        valDatoArr.Add((int)IEntityIDMgd.CdDbCADCostanti.ANGOLOROTMATVEC, datoTxtReturn[5].GetStringa());
                        entUtils.DrawEntity(out resTxtId, (int)IEntityUtilsMgd.CdEntityTypes.DBTEXT, valDatoArr);
                        if (resTxtId != null)
                        {
                            CADDatoArrayMgd xdataGraVol = new CADDatoArrayMgd();
                            xdataGraVol.Add((int)IEntityIDMgd.CdDbCADCostanti.XDATADESCRIZIONE, "CD-ATT_TXT"); //Descrizione XDATA
                            xdataGraVol.Add((int)IGeneralUtilsMgd.CdCADCostanti.DXFSTRINGA, "cdtxtexp");
                            resTxtId.SetXData(xdataGraVol);

                            tmpEntity.Add(cnt++, resTxtId);
                        }
                    }

                    // continue keeps a block from also reaching the plain-text branch.
                    continue;
                }
                // Plain texts are copied at their own position with no offset, using the same six
                // values and the same tag.
                if (item.GetEntityID().GetGraphicalType() == (int)IEntityUtilsMgd.CdEntityTypes.DBTEXT)
                {
                    IEntityIDMgd txtId = item.GetEntityID();
                    CADDatoArrayMgd datoTxtReturn = new CADDatoArrayMgd();
                    datoTxtReturn.Add((int)IEntityIDMgd.CdDbCADCostanti.VERTICEPUNTO); //10 Attribute position
                    datoTxtReturn.Add((int)IEntityIDMgd.CdDbCADCostanti.STRINGADATO); //1 Attribute Value-Stringa
                    datoTxtReturn.Add((int)IEntityIDMgd.CdDbCADCostanti.FLT); //40 Attribute height
                    datoTxtReturn.Add((int)IEntityIDMgd.CdDbCADCostanti.YLOCATION); //50 Attribute sinistra-destra
                    datoTxtReturn.Add((int)IEntityIDMgd.CdDbCADCostanti.SCALAXBLOCCO); //41 relative xscale
                    datoTxtReturn.Add((int)IEntityIDMgd.CdDbCADCostanti.ANGOLOROTMATVEC); //7 style
                    txtId.GetDato(datoTxtReturn);

                    //do copy
                    IEntityIDMgd? resTxtId = null;
                    CADDatoArrayMgd valDatoArr = new CADDatoArrayMgd();
                    valDatoArr.Add((int)IEntityIDMgd.CdDbCADCostanti.VERTICEPUNTO, datoTxtReturn[0].GetPunto());
                    valDatoArr.Add((int)IEntityIDMgd.CdDbCADCostanti.STRINGADATO, datoTxtReturn[1].GetStringa());
                    valDatoArr.Add((int)IEntityIDMgd.CdDbCADCostanti.FLT, datoTxtReturn[2].GetDouble());
                    valDatoArr.Add((int)IEntityIDMgd.CdDbCADCostanti.YLOCATION, datoTxtReturn[3].GetDouble());
                    valDatoArr.Add((int)IEntityIDMgd.CdDbCADCostanti.SCALAXBLOCCO, datoTxtReturn[4].GetDouble());
                    valDatoArr.Add((int)IEntityIDMgd.CdDbCADCostanti.ANGOLOROTMATVEC, datoTxtReturn[5].GetStringa());
                    entUtils.DrawEntity(out resTxtId, (int)IEntityUtilsMgd.CdEntityTypes.DBTEXT, valDatoArr);
                    if (resTxtId != null)
                    {
                        CADDatoArrayMgd xdataGraVol = new CADDatoArrayMgd();
                        xdataGraVol.Add((int)IEntityIDMgd.CdDbCADCostanti.XDATADESCRIZIONE, "CD-ATT_TXT"); //Descrizione XDATA
                        xdataGraVol.Add((int)IGeneralUtilsMgd.CdCADCostanti.DXFSTRINGA, "cdtxtexp");
                        resTxtId.SetXData(xdataGraVol);

                        tmpEntity.Add(cnt++, resTxtId);
                    }
                }
            }
            // TxtExp runs only if at least one text was created. Otherwise the user is told
            // nothing was found.
            if (tmpEntity.GetCount() > 0)
            {
                //Write document
                CadUtility.TxtExp(tmpEntity);
            }
            else
            {
                genUtils.Prompt(dizResources.TrMsg("\nNessun testo o attributo trovato!"));
            }

            //Rilascio lock control dell'esplora
            genUtils.LockCurDoc(false);

        }

        /// <summary>
        /// Creates the aggregation Program instance on the first call and reuses it afterwards, so
        /// the open form stays reachable from later calls and from UpdateCDSpaces.
        /// </summary>
        public static void CDAggregations()
        {
            if (_bimAggCommand == null)
            {
                _bimAggCommand = new Program();
            }
            _bimAggCommand.StartCDAggregations();
        }

        /// <summary>
        /// Opens the aggregation form as a modeless window. A visible form blocks a second start.
        /// Otherwise it initialises the objects manager, loads the aggregations already stored in
        /// the drawing and all 3D objects, then shows a new FormAggregations owned by the CAD
        /// window. The method returns right away while the form stays open.
        /// </summary>
        public void StartCDAggregations()
        {
            IDizionarioMgd dizResources = IDizionarioFactoryMgd.getFactory().getDizionario("talvivio.dll");
            // The visibility check uses the singleton's field, so a form that was closed but still
            // referenced does not block a new start.
            if (_bimAggCommand._bimFormAggregations != null
                && _bimAggCommand._bimFormAggregations.Visible)
            {
                MessageBox.Show(_bimFormAggregations, dizResources.TrMsg("Comando già attivo!"),
                    "CIVIL Design", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (dizResources == null) { return; }

            if (!CADFactory.GetGeneralUtils().IsCDInizializzato())
            {
                return;
            }

            if (!CheckIfcObjDefinition(dizResources)) { return; }

            //Load Aggregations
            CdObjectsManager.Init(false);
            // Aggregations are read from the drawing before the objects, and both are passed to
            // the form.
            CdAggregationManager aggManager = new CdAggregationManager();
            aggManager.LoadAggregationsFromDrawing();

            //Select Objects
            Objects3D objs = new Objects3D(dizResources);
            AnimatedCursors _sysCursor = new AnimatedCursors();
            System.Windows.Forms.Cursor.Current = _sysCursor.Create(AnimatedCursors.CursorType.txtWait);

            string errMsg = "";
            // Null managers mean no classifications or materials are supplied to the loader for
            // this command.
            int _ret = CadUtility.LoadObjects3D(ref objs, null, null, ref errMsg, false, false, false);
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            if (_ret == 0)
            {
                MessageBox.Show(null, dizResources.TrMsg(errMsg), "CIVIL Design");
                return;
            }


            //Start Form for managing Aggregations
            _bimAggCommand._bimFormAggregations = new FormAggregations(dizResources, aggManager, objs);
            // Show keeps the form modeless, and WindowWrapper makes the host's main window its
            // owner.
            _bimAggCommand._bimFormAggregations.Show(new WindowWrapper(_cadHwnd));

        }

        /// <summary>
        /// Returns the scenario folder relative to the host path. The default is "CDBIM". It reads
        /// the first line of CDBIM\CurrentScenario.set: a missing file, a null line or "default" in
        /// any case keep the default. Another name gives "CDBIM\Scenarios\&lt;name&gt;", but only
        /// if that folder exists. Example: a first line of "Rail" with an existing folder gives
        /// CDBIM\Scenarios\Rail.
        /// </summary>
        public static string GetScenarioFolder()
        {
            string retVal = "CDBIM";
            string cdPath = CADFactory.GetGeneralUtils().GetCDPath();
            string scInfoFile = cdPath + @"CDBIM\CurrentScenario.set";
            if (!File.Exists(scInfoFile))
                return retVal;

            // Only the first line is read, and the reader is closed straight after.
            StreamReader sr = new StreamReader(scInfoFile!);
            string? scName = sr.ReadLine();
            sr.Close();
            if (scName == null || scName.ToLower() == "default")
                return retVal;
            retVal = @"CDBIM\Scenarios\" + scName;
            if (!Directory.Exists(cdPath + retVal))
                retVal = "CDBIM";
            return retVal;
        }

        /// <summary>
        /// Returns the current IDS path from cdifcsettings.xml by scanning it line by line. Any
        /// line containing &lt;CurrentIDS&gt; overwrites the result, so the last one wins. Only
        /// leading spaces are removed, and then both tags. Example: "
        /// &lt;CurrentIDS&gt;a.ids&lt;/CurrentIDS&gt;" gives "a.ids". A missing file or a missing
        /// tag returns "".
        /// </summary>
        internal static string GetIDSPath()
        {
            string retVal = "";
            string cdSetting = CADFactory.GetGeneralUtils().GetCDPath() + @"cdifcsettings.xml";
            if (File.Exists(cdSetting))
            {
                foreach (var strLine in File.ReadAllLines(cdSetting))
                {
                    if (strLine.Contains("<CurrentIDS>"))
                    {
                        retVal = strLine.TrimStart(' ');//Remove whitespace
                        retVal = retVal.Replace("<CurrentIDS>", "");
                        retVal = retVal.Replace("</CurrentIDS>", "");
                    }
                }
            }
            return retVal;
        }



        /// <summary>
        /// Returns the IDS file name without extension and gives out the specifications filtered by
        /// IFC version. The cached list is reused when the path matches case-insensitively, the
        /// version matches exactly and a list exists. If reading or querying throws, specs stays
        /// null, the cache is left as it was and null is returned.
        /// </summary>
        private static string LoadIDS_Specifications(out List<Specification>? specs, string ifcver)
        {
            specs = null;
            string idsPath = GetIDSPath();
            if (idsPath.ToLower() == currentIds.ToLower() && ifcver == currentIdsIfcVer && currentIdsSpecs != null)
            {
                specs = currentIdsSpecs;
                // On a cache hit the same list instance is returned, so callers share it.
                return Path.GetFileNameWithoutExtension(idsPath);
            }

            // Ottengo le specifiche
            QuataniaIng.IDSInfrastructure.Services.XMLToIDSService service = new QuataniaIng.IDSInfrastructure.Services.XMLToIDSService();
            try
            {
                var ids = service.GetIDS(idsPath);
                QuataniaIng.IDSDomain.Services.IDSQueryFilter qfilter = new QuataniaIng.IDSDomain.Services.IDSQueryFilter();
                // Only specifications that match this IFC version are kept in SpecificationList.
                qfilter.IfcVersion = ifcver;
                QuataniaIng.IDSDomain.Services.IDSQueryService queryService = new QuataniaIng.IDSDomain.Services.IDSQueryService(ids);
                specs = queryService.GetSpecifications(qfilter).SpecificationList;

                // The cache is updated only after a successful query, together with the path and
                // version it belongs to.
                currentIdsSpecs = specs;
                currentIds = idsPath;
                currentIdsIfcVer = ifcver;

                return Path.GetFileNameWithoutExtension(idsPath);
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Lazily created instance that keeps the spaces form between calls. It is read by
        /// UpdateCDSpaces and ReStartCDSpace.
        /// </summary>
        private static Program? _bimSpacesCommand = null;
        /// <summary>
        /// The modeless spaces form of the singleton. It is checked for visibility before a new
        /// start, and it is closed on document change.
        /// </summary>
        private FormSpaces? _bimSpacesForm;
        /// <summary>
        /// The last activationType passed to StartCDSpaces, so ReStartCDSpace can reopen the form
        /// in the same mode.
        /// </summary>
        private static int _bimSpaceActivationType = 0;

        /// <summary>
        /// Creates the spaces Program instance once and starts the command on it, passing the
        /// activation type along.
        /// </summary>
        public static void CDSpaces(int activationType)
        {
            if (_bimSpacesCommand == null)
            {
                _bimSpacesCommand = new Program();
            }
            _bimSpacesCommand.StartCDSpaces(activationType);
        }

        /// <summary>
        /// Each construction overwrites the static window handle with the current process's main
        /// window handle, which serves as the owner of later modeless forms.
        /// </summary>
        public Program()
        {
            _cadHwnd = Process.GetCurrentProcess().MainWindowHandle;
        }

        /// <summary>
        /// Called on document changes. Each command instance is checked on its own; a command
        /// that was never started is skipped.
        /// </summary>
        public static void UpdateCDSpaces(int action)
        {
            // Nothing is done unless at least one command instance exists and at least one of them
            // holds a form.
            if (_bimSpacesCommand == null && _bimAggCommand == null) { return; }
            if (_bimSpacesCommand?._bimSpacesForm == null && _bimAggCommand?._bimFormAggregations == null) { return; }
            // The spaces form is closed only when it reports a non-empty current document. A
            // warning is shown only for action 0 or 2, while other action values close it
            // silently.
            if (_bimSpacesCommand != null && _bimSpacesCommand._bimSpacesForm != null && _bimSpacesCommand._bimSpacesForm.GetCurDoc() != "")
            {
                IDizionarioMgd dizResources = IDizionarioFactoryMgd.getFactory().getDizionario("talvivio.dll");
                if (action == 0 || action == 2)
                {
                    MessageBox.Show(null, dizResources.TrMsg("Il comando di gestione degli spazi non può essere usato su più file e verrà chiuso!"),
                        "CIVIL Design", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                _bimSpacesCommand._bimSpacesForm.ForceClose();
            }
            // Same rule for the aggregation form. It is checked on its own, so both forms can be
            // closed in one call.
            if (_bimAggCommand != null && _bimAggCommand._bimFormAggregations != null && _bimAggCommand._bimFormAggregations.GetCurDoc() != "")
            {
                IDizionarioMgd dizResources = IDizionarioFactoryMgd.getFactory().getDizionario("talvivio.dll");
                if (action == 0 || action == 2)
                {
                    MessageBox.Show(null, dizResources.TrMsg("Il comando di aggregazine degli oggetti non può essere usato su più file e verrà chiuso!"),
                        "CIVIL Design", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                _bimAggCommand._bimFormAggregations.ForceClose();
            }
        }
        /// <summary>
        /// Disposes the current spaces form and starts the command again with the saved activation
        /// type. It relies on StartCDSpaces having run before, since it reads the saved instance
        /// and its form.
        /// </summary>
        public static void ReStartCDSpace()
        {
            _bimSpacesCommand._bimSpacesForm.Dispose();
            _bimSpacesCommand.StartCDSpaces(_bimSpaceActivationType);
        }

        /// <summary>
        /// Opens the spaces form as a modeless window. It loads alignments, all 3D objects, the
        /// BIM_ layer names and the secondary spaces, then shows FormSpaces owned by the CAD
        /// window. The activation type is saved first, even when the method returns early.
        /// </summary>
        public void StartCDSpaces(int activationType)
        {
            IDizionarioMgd dizResources = IDizionarioFactoryMgd.getFactory().getDizionario("talvivio.dll");
            _bimSpaceActivationType = activationType;
            if (_bimSpacesCommand._bimSpacesForm != null && _bimSpacesCommand._bimSpacesForm.Visible)
            {
                MessageBox.Show(_bimSpacesCommand._bimSpacesForm, dizResources.TrMsg("Comando già attivo!"),
                    "CIVIL Design", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (!CADFactory.GetGeneralUtils().IsCDInizializzato())
            {
                return;
            }

            if (!CheckIfcObjDefinition(dizResources)) { return; }

            bool RPM = true;
            // Here only a positive type clears RPM. Example: -1 keeps RPM true, unlike commands
            // that test for equality with 0.
            if (activationType > 0) { RPM = false; }//Activate into tracciato

            WaitWndFun wait = new WaitWndFun(dizResources.TrMsg("Caricamento oggetti..."), GIF_TYPE.PIRAMIDE, System.Drawing.Color.AliceBlue, System.Drawing.Color.Black);
            wait.Show();

            //Select all tracciati
            IEntityUtilsMgd entUtils = CADFactory.GetEntityUtils();
            ITracciatoFactoryMgd tr = ITracciatoFactoryMgd.getFactory((int)ITracciatoFactoryMgd.CdTracciatoTypes.MIX);

            var alignments = CadUtility.GetAllAlignments(RPM);
            //Select all objects 3d
            Objects3D objs = new Objects3D(dizResources);
            string errMsg = "";
            // On failure the wait window is closed before the message so it does not cover it.
            int _ret = CadUtility.LoadObjects3D(ref objs, null, null, ref errMsg, false, false, false);
            if (_ret == 0)
            {
                wait.Close();
                MessageBox.Show(null, dizResources.TrMsg(errMsg), "CIVIL Design");
                return;
            }
            wait.Close();
            //LOAD SPACES, SECONDARY SPACES from drawing properties
            //Layers for filter
            ITableUtilsMgd tableUtils = CADFactory.GetTableUtils();
            CADDatoArrayMgd retLayerBim = new CADDatoArrayMgd();
            // Only layers whose names start with BIM_ are offered to the form.
            tableUtils.FindLayerNamesByNamePrefix("BIM_", retLayerBim);
            List<string> bimLayers = new List<string>();
            foreach (CADDatoArrayMgd.CADDato item in retLayerBim)
            {
                bimLayers.Add(item.GetStringa());
            }

            //Secondary spaces, FILO, POST, GAB
            CDSecondarySpaces secondSpaces = CdSpacesManager.ReadSecondarySpaces();
            // A null result means the secondary spaces could not be read. The alignments are
            // released before returning, because the form that would take them is never created.
            if (secondSpaces == null)
            {
                MessageBox.Show(null, dizResources.TrMsg("Problemi nella lettura degli spazi laterali e verticali"),
                    "CIVIL Design", MessageBoxButtons.OK, MessageBoxIcon.Error);
                alignments.ForEach(t => t.liberaPtr());
                return;
            }

            // The form takes ownership of the alignment list. This method releases it only on the
            // error path above.
            _bimSpacesCommand._bimSpacesForm = new FormSpaces(dizResources, alignments, bimLayers, objs, secondSpaces, RPM);
            _bimSpacesCommand._bimSpacesForm.Show(new WindowWrapper(_cadHwnd));
        }

        /// <summary>
        /// Builds lofted solids along an alignment from section title blocks. It selects CD-SE*
        /// inserts, loads their sections, and lets the user pick CD-SE layers. For each section,
        /// ordered by starting progressive, it redraws the chosen polylines in 3D on -PS layers and
        /// tags them CDLOFT with an order index and a side. Then, per layer and side, it lofts runs
        /// of consecutive sections along a longitudinal polyline. The document stays locked
        /// throughout.
        /// </summary>
        public static void CDLoftSections(int activationType)
        {
            IDizionarioMgd dizResources = IDizionarioFactoryMgd.getFactory().getDizionario("talvivio.dll");
            IEntityUtilsMgd entUtils = CADFactory.GetEntityUtils();
            IGeneralUtilsMgd genUtils = CADFactory.GetGeneralUtils();
            ITableUtilsMgd tableUtils = CADFactory.GetTableUtils();
            //Read layers
            IGestioneOggettoFactoryMgd ggFactory = IGestioneOggettoFactoryMgd.getFactory(4/*Planimetria Civile DDS*/);
            List<IGestioneOggettoMgd> ggsez = new List<IGestioneOggettoMgd>();
            List<ISezioneMgd> sezList = new List<ISezioneMgd>();
            List<Tuple<string, bool>> selGgList = new List<Tuple<string, bool>>();
            List<string> layPolList = new List<string>();

            //Select cartigli from drawing, and get master section
            CADDatoArrayMgd dataSelect = new CADDatoArrayMgd();
            CADDatoArrayMgd filterObjsSel = new CADDatoArrayMgd();
            // The wildcard matches every block name starting with CD-SE, and the type code limits
            // the selection to inserts.
            filterObjsSel.Add((int)IGeneralUtilsMgd.CdCADCostanti.BLOCKNAME, "CD-SE*");
            filterObjsSel.Add((int)IEntityIDMgd.CdDbCADCostanti.ENTITYTYPECODE, "INSERT");
            genUtils.LockCurDoc(true);
            // If nothing is selected, the whole body is skipped and the document lock taken above
            // is released in the else branch.
            if (entUtils.SSGetEntity(dataSelect, null, null, null, filterObjsSel, (int)IEntityUtilsMgd.EdittingMode.CROSSING_WINDOW) > 0)
            {
                foreach (var item in dataSelect)
                {
                    IEntityIDMgd idEntity = ((CADDatoArrayMgd.CADDato)item).GetEntityID();
                    // A fresh section object is made for each insert. Only those that load from
                    // the entity are kept.
                    IGestioneOggettoMgd gg = (IGestioneOggettoMgd)ggFactory.getGestioneOggetto((int)IGestioneOggettoFactoryMgd.CdCivilGgTypes.GG_SEZIONE);
                    if (gg.caricaDaId(idEntity) > 0)
                    {
                        ggsez.Add(gg);
                    }
                }
                if (ggsez.Count == 0)
                { genUtils.LockCurDoc(false); MessageBox.Show(null, dizResources.TrMsg("Nessun cartiglio sezione selezionato!"), "CIVIL Design"); return; }

                //Tracciato
                ITracciato tr = ggsez[0].getTracciatoAssociato();
                // The alignment comes from the first loaded section only. All later lookups and
                // the longitudinal paths use it.
                if (tr == null) { genUtils.LockCurDoc(false); MessageBox.Show(null, dizResources.TrMsg("Nessuna tracciato associato alle sezioni!"), "CIVIL Design"); return; }
                //Section Manager
                ISezioniMgd sezioni = (ISezioniMgd)CDEngineeringFactory.allocaICDObject(2535/*sezioni_DDS*/);
                sezioni.Inizializza((int)ISezioniMgd.InizializzaType.BIMBUTILS);
                tr.caricaSezioniPlanimetriche(sezioni);
                // Each title block is matched to the first section with the same name. Blocks with
                // no match add nothing, so sezList can be shorter than ggsez.
                foreach (var gg in ggsez)
                {
                    foreach (IGroupMember item in sezioni.getSezioniGroup())
                    {
                        ISezioneMgd sezione = (ISezioneMgd)item.getContenuto();
                        DatoMgd datoOut = new DatoMgd();
                        sezione.getDato((int)ISezioneMgd.SezioneSchema.NOME, datoOut);
                        if (gg.getNome() == datoOut.stringa)
                        {
                            sezList.Add(sezione);
                            break;
                        }
                    }
                }

                //Read layer polylines
                CADDatoArrayMgd dataLayerPol = new CADDatoArrayMgd();
                // Layers starting with CD-SE are offered, all unchecked. The form marks the chosen
                // ones with true.
                tableUtils.FindLayerNamesByNamePrefix("CD-SE", dataLayerPol);
                foreach (CADDatoArrayMgd.CADDato item in dataLayerPol)
                {
                    selGgList.Add(new Tuple<string, bool>(item.GetStringa(), false));
                }
                TestFormLoftSections frmLoftSections = new TestFormLoftSections(sezList, selGgList, dizResources);
                // Cancelling releases the alignment, the sections and the lock before returning.
                if (frmLoftSections.ShowDialog() == DialogResult.Cancel)
                {
                    tr.liberaPtr();
                    sezioni.liberaPtr();
                    genUtils.LockCurDoc(false);
                    return;
                }
                // Order ggs for progressive
                SortedDictionary<double, IGestioneOggettoMgd> sortSec = new SortedDictionary<double, IGestioneOggettoMgd>();
                // Sections are sorted by starting progressive, and only the first one at each
                // progressive is kept. Example: progressives 0, 25, 25, 50 give three entries.
                foreach (IGestioneOggettoMgd gg in ggsez)
                {
                    var drPr = gg.getProgressivaIniziale();
                    if (!sortSec.ContainsKey(drPr))
                        sortSec.Add(drPr, gg);
                }

                // objCnt grows by one per section, even when nothing is drawn for it. That leaves
                // gaps in the order index, which later split lofts into separate runs.
                int objCnt = 0;
                foreach (IGestioneOggettoMgd gg in sortSec.Values)
                {
                    //Tutte le gg hanno sezioni
                    string name = gg.getNome();
                    // sideElement is set per section, not per polyline. A later polyline in the
                    // same section that does not set it keeps the last value; -1 means no side was
                    // decided.
                    int sideElement = -1;
                    var polyGroup = gg.GetGruppoICPolilinee();
                    foreach (var sezione in sezList)
                    {
                        DatoMgd dsezName = new DatoMgd();
                        DatoMgd dDefTalviVio = new DatoMgd();
                        sezione.getDato((int)ISezioneMgd.SezioneSchema.NOME, dsezName);
                        if (name == dsezName.stringa)
                        {
                            double[,] matrix = new double[4, 4];
                            sezione.GetMatrix3DSezTr(out matrix);
                            foreach (var pol in polyGroup)
                            {
                                IPolilinea poly = (IPolilinea)((IGroupMember)pol).getContenuto();
                                DatoMgd dTheme = new DatoMgd();
                                DatoMgd dDef = new DatoMgd();
                                poly.getDato((int)ICdGeometry2DSchema.LUSER, dTheme);
                                poly.getDato((int)IPolilineaMgd.CdPolilineaDati.ISHALFIC, dDef);
                                // Tuples compare by value, so this is true only for polylines on a
                                // layer the user checked.
                                if (selGgList.Contains(new Tuple<string, bool>(dTheme.stringa, true)))
                                {
                                    ILayerIDMgd? idLayerPol = null;
                                    // Every "-SE" in the name becomes "-PS". Example: "CD-SE-MURO"
                                    // becomes "CD-PS-MURO".
                                    string polyThemeName = dTheme.stringa.Replace("-SE", "-PS");
                                    //Load properties of layer
                                    IEntityIDMgd? idPoly = null;
                                    poly.GetEntityId(ref idPoly);
                                    ILayerIDMgd? idMainLay = null;
                                    //Property from layer or color of theme
                                    if (tableUtils.FindLayerByName(out idMainLay, dTheme.stringa) == 1)
                                    {
                                        // If the source layer exists, its colour, linetype and
                                        // ESPANSIONEXTEND value are copied to the new layer.
                                        // layPolList makes sure each target layer is created only
                                        // once.
                                        CADDatoArrayMgd dataFullColor = new CADDatoArrayMgd();
                                        dataFullColor.Add((int)IEntityIDMgd.CdDbCADCostanti.COLOREVISIBILITA);
                                        dataFullColor.Add((int)IEntityIDMgd.CdDbCADCostanti.LINETYPE);
                                        dataFullColor.Add((int)IEntityIDMgd.CdDbCADCostanti.ESPANSIONEXTEND);
                                        idMainLay.GetDato(dataFullColor);
                                        //Add layer for culling task (from layer or color of theme)
                                        if (!layPolList.Contains(polyThemeName))
                                        { tableUtils.AddLayer(out idLayerPol, polyThemeName, dataFullColor); layPolList.Add(polyThemeName); }
                                    }
                                    else
                                    {
                                        // Without a source layer the target layer is created with
                                        // default properties, still only once.
                                        if (!layPolList.Contains(polyThemeName))
                                        { tableUtils.AddLayer(out idLayerPol, polyThemeName); layPolList.Add(polyThemeName); }
                                    }

                                    //Derotate section line to section box by section true coordinates off truecoords
                                    var polyPlVertexData = ((IPolilinea)CDEngineeringFactory.allocaICDObject(idPoly, (ICDObjectMgd.CdInterfaceTypes)IPolilineaMgd.CdPolilineaTipi.pol3D)).getVertexGroup();
                                    // The vertices are shifted by the section origin in X and Y.
                                    // polxpt sums the raw X values and, after the loop, becomes
                                    // their average.
                                    CADDatoArrayMgd arrPoints = new CADDatoArrayMgd();
                                    var mtdStep = new List<Point3DMgd>();
                                    int cnt = 0;
                                    double polxpt = 0.0;
                                    bool isVertical = false;
                                    // Example: vertices at x 102, 104 and 106 with origin x 100
                                    // give local x 2, 4 and 6, and polxpt becomes 104.
                                    foreach (var vertex in polyPlVertexData)
                                    {
                                        DatoMgd wdato = new DatoMgd();
                                        DatoMgd wdato2 = new DatoMgd();
                                        ((ICDObjectMgd)vertex).getDato((int)IPolilineaMgd.CdPolilineeVertici_Type.V3DP, wdato2);
                                        wdato.tipo = ((int)IPolilineaMgd.CdPolilineeVertici_Type.V3DP);
                                        wdato.punto.x = wdato2.punto.x - gg.getOrigine().x; //X mirrored inverting punto.x must be added to get derot pol
                                        wdato.punto.y = wdato2.punto.y - gg.getOrigine().y;
                                        polxpt += wdato2.punto.x;
                                        mtdStep.Add(wdato.punto);
                                        arrPoints.Add(cnt++, wdato.punto);
                                    }
                                    polxpt /= cnt;
                                    var firstP = mtdStep.First();
                                    var lastP = mtdStep.Last();
                                    // A polyline whose first and last vertices coincide within
                                    // 0.0001 in X and Y is treated as vertical.
                                    if (Math.Abs(firstP.x - lastP.x) < 0.0001 && Math.Abs(firstP.y - lastP.y) < 0.0001)
                                    { isVertical = true; }

                                    //Inverting measurement axis mirroring divide by -1 or conditional left right
                                    if (dDef.booleano || isVertical)
                                    {
                                        // The side is decided only for half polylines or vertical
                                        // ones: 0 when the origin lies right of the average X,
                                        // otherwise 1. Example: origin 100 and average 104 give 1.
                                        if (gg.getOrigine().x > polxpt)
                                        { sideElement = 0; }
                                        else
                                        { sideElement = 1; }
                                    }

                                    IPolylineIDMgd? idPolyline = null;

                                    CADDatoArrayMgd polyData = new CADDatoArrayMgd();
                                    polyData.Add((int)IModelingUtilsMgd.CdModelingPars.VERTICESLIST, arrPoints);//Vertexes
                                    polyData.Add((int)IEntityIDMgd.CdDbCADCostanti.NOMELAYER, polyThemeName);

                                    // The polyline is drawn from the shifted points on the -PS
                                    // layer, then moved into the section's 3D position by its
                                    // matrix.
                                    entUtils.DrawPolyline(out idPolyline, (int)IEntityUtilsMgd.CdEntityTypes.DBPOLYLINE, polyData);
                                    //Transform original to derotate
                                    idPolyline.TransformBy(matrix);

                                    CADDatoArrayMgd xData = new CADDatoArrayMgd();
                                    // The xdata order matters: after the CDLOFT name come the
                                    // order index, the layer and the side. The read-back below
                                    // takes the index from item 1 and the side from item 3.
                                    xData.Add((int)IGeneralUtilsMgd.CdCADCostanti.XDATA, "CDLOFT"); //Adding xdata to mark your entity
                                    xData.Add((int)IModelingUtilsMgd.CdModelingPars.ELEMENTID, objCnt); //Elementid for loft order
                                    xData.Add((int)IGeneralUtilsMgd.CdCADCostanti.DXFSTRINGA, polyThemeName); //Lay for commands
                                    xData.Add((int)IModelingUtilsMgd.CdModelingPars.ELEMENTSIDE, sideElement); //Side for loft
                                    idPolyline.SetXData(xData);
                                }
                            }
                            // Once the matching section is processed, the other sections are not
                            // checked.
                            break;
                        }
                    }
                    objCnt++;

                    // The polyline group is released for every section, whether or not it was
                    // drawn.
                    polyGroup.liberaPtr();
                }

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                //Read layers loop and create Loft on selection
                IModelingUtilsMgd modUtils = CADFactory.GetModelingUtils();
                // Only layers created above are visited, each at most once.
                foreach (string layName in layPolList)
                {
                    CADDatoArrayMgd retPolyData = new CADDatoArrayMgd();
                    filterObjsSel = new CADDatoArrayMgd();
                    filterObjsSel.Add((int)IEntityIDMgd.CdDbCADCostanti.XDATADESCRIZIONE, "CDLOFT");
                    filterObjsSel.Add((int)IEntityIDMgd.CdDbCADCostanti.NOMELAYER, layName);
                    // The "_X" mode with ALL_LAYOUT finds every CDLOFT polyline on the layer. Any
                    // result other than 1 skips the layer.
                    if (entUtils.SSGetEntity(retPolyData, "_X", null, null, filterObjsSel, (int)IEntityUtilsMgd.EdittingMode.ALL_LAYOUT) != 1)
                    { continue; }


                    //Reading and sorting 
                    List<PolySection> polySections = new List<PolySection>();
                    for (int i = 0; i < retPolyData.GetCount(); i++)
                    {
                        IPolylineIDMgd polyEnt = retPolyData[i].GetEntityID() as IPolylineIDMgd;
                        CADDatoArrayMgd polyData = new CADDatoArrayMgd();
                        polyEnt.GetXData("CDLOFT", polyData);
                        int sectionSide = polyData[3].GetIntero();
                        int sectionOrder = polyData[1].GetIntero();
                        PolySection data = new PolySection();
                        data.ElementSide = sectionSide;
                        data.SectionIndex = sectionOrder;
                        data.id = polyEnt;
                        polySections.Add(data);
                    }
                    // Sorting by order index restores the progressive order, whatever order the
                    // selection returned.
                    polySections = polySections.OrderBy(t => t.SectionIndex).ToList();

                    // Left, right and undecided (-1) polylines form separate groups, so each side
                    // is lofted on its own.
                    var polyGroupSides = polySections.ToLookup(t => t.ElementSide);
                    foreach (var item in polyGroupSides)
                    {
                        var polyIds = polyGroupSides[item.Key].Select(t => t.id).ToList();
                        var indexSect = polyGroupSides[item.Key].Select(t => t.SectionIndex).ToList();

                        List<List<IPolylineIDMgd>> splitSectionPoly = new List<List<IPolylineIDMgd>>();
                        List<IPolylineIDMgd> polyTmp = new List<IPolylineIDMgd>();
                        List<List<Point3DMgd>> splitSectionPt = new List<List<Point3DMgd>>();
                        List<Point3DMgd> polyPtTmp = new List<Point3DMgd>();
                        for (int i = 0; i < polyIds.Count(); i++)
                        {
                            var id = polyIds[i];
                            CADDatoArrayMgd vertexOut = new CADDatoArrayMgd();
                            vertexOut.Add((int)IEntityIDMgd.CdDbCADCostanti.VERTICEPOLILINEA);
                            id.GetVertexes(vertexOut);
                            // The first vertex of each section polyline becomes a point of the
                            // longitudinal path.
                            var pt = vertexOut[0].GetArray()[0].GetPunto();
                            // Sections stay in one run while indexes are consecutive; a gap closes
                            // the run so a loft is not stretched over missing sections. Example:
                            // indexes 0,1,2,5,6 give runs [0,1,2] and [5,6]. A side group with a
                            // single section goes to the break case.
                            if ((i != polyIds.Count() - 1 && indexSect[i] == indexSect[i + 1] - 1))
                            {
                                polyPtTmp.Add(pt); polyTmp.Add(id);
                            }
                            else if ((i == polyIds.Count() - 1 && i > 0 && indexSect[i] == indexSect[i - 1] + 1))
                            {
                                polyPtTmp.Add(pt); polyTmp.Add(id);
                            }
                            //Break case
                            else
                            {
                                polyPtTmp.Add(pt); polyTmp.Add(id);
                                splitSectionPt.Add(polyPtTmp); splitSectionPoly.Add(polyTmp);
                                polyPtTmp = new List<Point3DMgd>();
                                polyTmp = new List<IPolylineIDMgd>();
                            }
                        }
                        // A run that reaches the last element is not closed inside the loop, so it
                        // is added here.
                        if (polyPtTmp.Count > 0)
                            splitSectionPt.Add(polyPtTmp);

                        if (polyTmp.Count > 0)
                            splitSectionPoly.Add(polyTmp);

                        // Each run gives a path from GetPol3Interpolata over the alignment with
                        // step 1.0. A polyline with DXFSTRINGA 1 is drawn on the layer, and a
                        // ruled loft is made through the run's sections along that path.
                        for (int i = 0; i < splitSectionPt.Count; i++)
                        {
                            var polySecPts = splitSectionPt[i];
                            var pollinesSecId = splitSectionPoly[i];
                            //Create polyline long side
                            var longSectionPts = CadUtility.GetPol3Interpolata(polySecPts, tr, 1.0);
                            CADDatoArrayMgd verticiLong = new CADDatoArrayMgd();
                            CADDatoArrayMgd polsIds = new CADDatoArrayMgd();

                            int j = 0;
                            // j supplies consecutive keys for the path vertices and is reset
                            // before it keys the section ids.
                            longSectionPts.ForEach(t => verticiLong.Add(j++, t));
                            j = 0;
                            pollinesSecId.ForEach(t => polsIds.Add(j++, t));

                            IPolylineIDMgd? longPolyId = null;
                            CADDatoArrayMgd polyDat = new CADDatoArrayMgd();
                            polyDat.Add((int)IModelingUtilsMgd.CdModelingPars.VERTICESLIST, verticiLong);
                            polyDat.Add((int)IEntityIDMgd.CdDbCADCostanti.NOMELAYER, layName);
                            polyDat.Add((int)IGeneralUtilsMgd.CdCADCostanti.DXFSTRINGA, 1);
                            entUtils.DrawPolyline(out longPolyId, (int)IEntityUtilsMgd.CdEntityTypes.DBPOLYLINE, polyDat);

                            //Loft
                            CADDatoArrayMgd dataSet = new CADDatoArrayMgd();
                            dataSet.Add((int)IModelingUtilsMgd.CdModelingPars.RULED, 1);
                            IEntityIDMgd? res = null;
                            modUtils.CreateLoftedSolid3d(out res, polsIds, longPolyId, dataSet, layName);
                        }
                    }
                }

                // On the successful path the alignment and the sections are released before the
                // lock is lifted.
                tr.liberaPtr();
                sezioni.liberaPtr();
                // The document lock and cursor are reset here, at the end of the successful
                // path; the early returns above release the lock themselves.
                genUtils.LockCurDoc(false);
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
            else
            {
                genUtils.LockCurDoc(false);
            }
        }

        /// <summary>
        /// Shared gate for the definition commands. It initialises the objects manager and checks
        /// its status. If the check fails, it shows an internal error asking to reinstall and
        /// returns false, and callers then stop.
        /// </summary>
        public static bool CheckIfcObjDefinition(IDizionarioMgd diz)
        {
            // Inizializzo il gestore degli oggetti
            CdObjectsManager.Init(false);

            if (!CdObjectsManager.CheckObjectsStatus())
            {
                MessageBox.Show(null, diz.TrMsg("ERRORE INTERNO!\n\nREINSTALLARE IL PRODOTTO!"), "CIVIL Design",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            return true;
        }
    }


}
