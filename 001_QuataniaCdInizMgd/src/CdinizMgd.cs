/*
 * Adds three AutoCAD commands for CIVIL Design. CDQAT puts a button on the Quick Access Toolbar
 * that sends "cdinit" to the active drawing. CDENTMENU hooks selection changes, so that picking
 * one recognised block reference or plan polyline opens a CdEntityMenu for it. CDCMELOAD registers
 * a right-click context menu whose items run drawing commands through a shared CdEntityMenu. The
 * static TranslationManager diz is created by whichever command runs first and then reused by all
 * of them. The static dwg field holds the drawing whose selection handler is attached and whose
 * editor is asked for the picked object.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using Autodesk.Windows;
using Autodesk.Windows.ToolBars;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CdInizMgd;
using Quatania.CdinizMgd.Properties;
using System;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Quatania.CdinizMgd
{
    /// <summary>
    /// Initialize and Terminate are empty, so loading the assembly attaches nothing; every
    /// behaviour starts from one of the commands below.
    /// </summary>
    public class CdinizMgd : IExtensionApplication
    {
        /// <summary>
        /// Stays null until CDENTMENU runs; after that it is moved to each drawing that becomes
        /// current.
        /// </summary>
        static Document dwg;
        /// <summary>
        /// Built once and shared; the command that creates it decides which folder its dictionary
        /// is read from.
        /// </summary>
        static TranslationManager diz;

        public void Initialize()
        {
        }

        public void Terminate()
        {
        }

        [CommandMethod("CDQAT")]
        public void AddQuickAccessToolbarItem()
        {
            // The folder comes from the location of the running assembly, while CDENTMENU and
            // CDCMELOAD use GetCDPath instead.
            string cdpath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\";
            // If CDENTMENU or CDCMELOAD ran first, the dictionary they built is kept and cdpath is
            // used only for the icon.
            if (diz == null)
            {
                diz = new TranslationManager();
                diz.CreateDictionary(cdpath);
            }
            // Riferimento al QAT (standard)
            QuickAccessToolBarSource qat = ComponentManager.QuickAccessToolBar;

            // Any exception while building the button or reading the icon is discarded, so the
            // command then ends with no button and no message.
            try
            {
                // Without a toolbar source the command does nothing; the Id check just below makes
                // repeated runs add no second button.
                if (qat != null)
                {
                    // Evita duplicati
                    if (qat.Items.FirstOrDefault(t => t.Id == "CDINIT") != null)
                        return;

                    // Crea il pulsante e lo aggiunge al QAT standard
                    var qatBtn = new RibbonButton
                    {
                        Text = "CIVIL Design 15",
                        Description = diz.TrMsg("Inizializza"),
                        Id = "CDINIT"
                    };
                    string icon = cdpath + "\\civil_d.ico";
                    // The button, including its command handler, is added only when the icon file
                    // exists; without it CDQAT leaves the toolbar unchanged.
                    if (File.Exists(icon))
                    {
                        var iconDecoder = new IconBitmapDecoder(
                              new FileStream(icon, FileMode.Open, FileAccess.Read, FileShare.Read),
                              BitmapCreateOptions.PreservePixelFormat,
                              BitmapCacheOption.Default);
                        // A multi-size icon yields several frames, and only the first is shown on
                        // the button.
                        qatBtn.Image = iconDecoder.Frames[0];
                        // A click runs the text "cdinit" in whichever drawing is active at that
                        // moment.
                        qatBtn.CommandHandler = new AutoCADCommandHandler("cdinit");

                        // Aggiunta pura al QAT standard
                        qat.AddStandardItem(qatBtn);
                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// UsePickSet gives the command access to the objects already selected; the command itself
        /// only hooks the events that later open the entity menu.
        /// </summary>
        [CommandMethod("CDENTMENU", CommandFlags.Modal | CommandFlags.UsePickSet)]
        public static void ContestualAction()
        {
            if (diz == null)
            {
                string cdpath = CADFactory.GetGeneralUtils().GetCDPath();
                diz = new TranslationManager();
                diz.CreateDictionary(cdpath);
            }
            // The active drawing at this moment receives the selection handler below.
            dwg = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // Each handler is removed before it is added, so running CDENTMENU again does not make
            // a single selection change open the menu twice.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.DocumentBecameCurrent -= DocumentManager_DocumentBecameCurrent;
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.DocumentBecameCurrent += new DocumentCollectionEventHandler(DocumentManager_DocumentBecameCurrent);


            // The selection handler is attached to the document active at this moment;
            // DocumentManager_DocumentBecameCurrent attaches it to each drawing made current later.
            dwg.ImpliedSelectionChanged -= Dwg_ImpliedSelectionChanged;
            dwg.ImpliedSelectionChanged += Dwg_ImpliedSelectionChanged;
        }

        /// <summary>
        /// Attach builds the context menu only on its first call, so running CDCMELOAD again adds
        /// no second copy.
        /// </summary>
        [CommandMethod("CDCMELOAD")]
        public static void CDContextMenuExtLoad()
        {
            if (diz == null)
            {
                string cdpath = CADFactory.GetGeneralUtils().GetCDPath();
                diz = new TranslationManager();
                diz.CreateDictionary(cdpath);
            }
            ContextCadMenu.Attach(diz);
        }

        /// <summary>
        /// Bridges a WPF ICommand, as a ribbon button needs, to a command string typed into
        /// AutoCAD.
        /// </summary>
        public class AutoCADCommandHandler : ICommand
        {
            /// <summary>
            /// With an empty string Execute does nothing.
            /// </summary>
            string _command = "";

            public AutoCADCommandHandler(string cmd)
            { _command = cmd; }

            /// <summary>
            /// The event is never raised, and CanExecute always returns true, so a button using
            /// this handler stays enabled.
            /// </summary>
            public event EventHandler CanExecuteChanged;

            public bool CanExecute(object parameter)
            { return true; }


            /// <summary>
            /// The trailing space acts as Enter and ends the command name; the three false
            /// arguments ask AutoCAD not to activate the document, not to wrap up an inactive one,
            /// and not to echo the text.
            /// </summary>
            public void Execute(object parameter)
            {
                if (!string.IsNullOrEmpty(_command))
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.SendStringToExecute(_command + " ", false, false, false);
                }
            }
        }


        /// <summary>
        /// Raised on every change of implied selection. It first checks the CDENTMNU value read
        /// through GetSym, then asks the editor for the selection, takes its one object, and looks
        /// that object up by handle through the CAD interface layer. Block references are sorted by
        /// block name or XData into a menu type; polylines need a matching plan XData entry. Any
        /// other case returns without a menu.
        /// </summary>
        private static void Dwg_ImpliedSelectionChanged(object sender, System.EventArgs e)
        {
            var dati = new CADDatoArrayMgd();
            CADFactory.GetGeneralUtils().GetSym("CDENTMNU", dati);
            var test = dati[0].GetStringa();
            // Any value other than "S" stops here, so the menu can be turned off without removing
            // the handler.
            if (test != "S") return;

            // This uses dwg, which DocumentManager_DocumentBecameCurrent keeps equal to the
            // current drawing.
            PromptSelectionResult res = dwg.Editor.SelectImplied();

            if (res.Status == PromptStatus.OK)
            {
                // The menu acts on a single entity, so selecting two or more objects opens
                // nothing.
                if (res.Value.Count > 1)
                {
                    return;
                }

                ObjectId id;
                id = res.Value[0].ObjectId;


                // The handle string links the AutoCAD ObjectId to the IEntityIDMgd objects used by
                // the rest of the interface layer.
                string handle = id.Handle.ToString();

                IDatabaseMgd db = null;
                IEntityIDMgd ent = null;
                CADFactory.GetGeneralUtils().GetCurDb(out db);
                db.GetEntityID(out ent, handle);
                if (ent.GetGraphicalType() == (int)GraphicalType.BLKREF)
                {
                    var tipent = CdEntityMenu.TIPO_ENT.NONE;
                    IBlockRefIDMgd blckentl = null;
                    // The same handle is looked up again, this time as a block reference, so its
                    // block definition can be read.
                    db.GetEntityID(ref blckentl, handle);
                    IBlockIDMgd blk = null;
                    blckentl.GetBlockID(out blk);
                    var buff = new CADDatoArrayMgd();
                    // The array gets one entry before GetDato fills it; only the first entry is
                    // read afterwards, as the block name.
                    buff.Add(2);
                    blk.GetDato(buff);// informazioni sul blocco

                    // The order is name prefix "CD-SE" giving CDSE, then "CD-RR" giving CDRR, then
                    // any XData under "CD-CIVIL_DESIGN-CD-RR" giving SEZ_PROF. A block named
                    // "CD-SE01" stops at the first test, and a block with neither prefix and no
                    // such XData gets no menu.
                    if (buff[0].GetStringa().StartsWith(@"CD-SE"))
                    {
                        tipent = CdEntityMenu.TIPO_ENT.CDSE;
                    }
                    else if (buff[0].GetStringa().StartsWith(@"CD-RR"))
                    {
                        tipent = CdEntityMenu.TIPO_ENT.CDRR;
                    }
                    else
                    {
                        var dati2 = new CADDatoArrayMgd();
                        blckentl.GetXData("CD-CIVIL_DESIGN-CD-RR", dati2);
                        if (dati2.GetCount() > 0)
                        {
                            tipent = CdEntityMenu.TIPO_ENT.SEZ_PROF;
                        }
                        else
                        {
                            return;
                        }
                    }
                    if (blckentl != null)
                    {
                        // A new menu is built for each selection, tied to that block reference and
                        // the shared translations.
                        var men = new CdEntityMenu(tipent, blckentl, diz);
                        men.ShowEntityMenu();
                    }
                }
                else

                if (ent.GetGraphicalType() == (int)GraphicalType.POLYLINE)
                {
                    var dati2 = new CADDatoArrayMgd();
                    //VERIFICO SE POLILINEA SEZ PLAN
                    var nrDati2 = ent.GetXData("CD-CIVIL_DESIGN-CD-PD", dati2);
                    if (nrDati2 != 0)
                    {
                        // When XData is present, the second value is read as an integer, so at
                        // least two values are expected; only the PRESET_PLL plan type opens the
                        // SEZ_PLAN menu.
                        if (dati2[1].GetIntero() == (int)PlanType.PRESET_PLL)// 200 preset CDPLSEZ CDPL
                        {
                            var men = new CdEntityMenu(CdEntityMenu.TIPO_ENT.SEZ_PLAN, ent, diz);
                            men.ShowEntityMenu();
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Subscribed by CDENTMENU, which removes it before adding it, so each switch of drawing
        /// runs it once.
        /// </summary>
        private static void DocumentManager_DocumentBecameCurrent(object sender, DocumentCollectionEventArgs e)
        {
            // This keeps dwg pointing at the current drawing, and the selection handler attached to
            // it, so that drawing's selection raises the handler and its editor is asked for it.
            if (dwg != e.Document)
            {
                dwg = e.Document;
                // With no drawing open there is none to attach it to.
                if (dwg != null)
                {
                    dwg.ImpliedSelectionChanged -= Dwg_ImpliedSelectionChanged;
                    dwg.ImpliedSelectionChanged += Dwg_ImpliedSelectionChanged;
                }
            }
        }

    }

    /// <summary>
    /// Holds one default context menu for the whole session. Every item routes through the same
    /// CdEntityMenu, which has no entity, so the items act as launchers for drawing commands.
    /// </summary>
    public class ContextCadMenu
    {

        /// <summary>
        /// Null until the first Attach; its state is what makes later calls do nothing.
        /// </summary>
        static ContextMenuExtension cme;
        /// <summary>
        /// Created with NONE and a null entity, because the menu items only need it to dispatch
        /// commands or run the plan activation handler.
        /// </summary>
        static CdEntityMenu cdEntMenu;


        public static void Attach(TranslationManager diz)
        {
            // A later call with a different TranslationManager keeps the texts already built,
            // since the menu is never rebuilt.
            if (cme == null)
            {

            // Creating this first means every Click handler below finds it ready.
            cdEntMenu = new CdEntityMenu(CdEntityMenu.TIPO_ENT.NONE,null, diz);
            cme = new ContextMenuExtension();
            cme.Title = "CIVIL Design";
            MenuItem item;

            // This item is bound to its own handler on CdEntityMenu rather than to CME_Command
            // with a command name.
            item = new MenuItem(diz.TrMsg("Attiva Planimetria"));
                item.Icon = System.Drawing.Icon.FromHandle(Resources.SELEZOBJ.GetHicon());
                item.Click += cdEntMenu.CME_AttivaPlanimetria_Click;
            cme.MenuItems.Add(item);

                item = new MenuItem(diz.TrMsg("Editor"));
                item.Icon = System.Drawing.Icon.FromHandle(Resources.CDEDIT.GetHicon());
                // Each lambda captures its command name, and CME_Command receives it together with
                // the sender and event arguments.
                item.Click += (s, e) => { cdEntMenu.CME_Command(s, e, "cdedit"); };
            cme.MenuItems.Add(item);

                item = new MenuItem(diz.TrMsg("Manager"));
                item.Icon = System.Drawing.Icon.FromHandle(Resources.CDMANAGER.GetHicon());
                item.Click += (s, e) => { cdEntMenu.CME_Command(s, e, "cdmanager"); };
            cme.MenuItems.Add(item);

                // Empty-text items are placed between groups of commands, both here and inside the
                // submenus.
                item = new MenuItem(@"");
                cme.MenuItems.Add(item);

            // The submenu is attached to the top menu first and then filled; its items are added
            // to subItem, not to cme.
            MenuItem subItem = new MenuItem(diz.TrMsg("Elementi Base"));
            cme.MenuItems.Add(subItem);
                item = new MenuItem(diz.TrMsg("Rettifili"));
                // The underscore prefix asks AutoCAD for its built-in LINE command by its English
                // name, so the item works in any language version.
                item.Click += (s, e) => { cdEntMenu.CME_Command(s, e, "_line"); };
            subItem.MenuItems.Add(item);

                item = new MenuItem(diz.TrMsg("Clotoide Cerchio Clotoide"));
                item.Icon = System.Drawing.Icon.FromHandle(Resources.CLOCC.GetHicon());
                item.Click += (s, e) => { cdEntMenu.CME_Command(s, e, "clocc"); };
            subItem.MenuItems.Add(item);

                item = new MenuItem(diz.TrMsg("Clotoide Cerchio Rettifilo"));
                item.Click += (s, e) => { cdEntMenu.CME_Command(s, e, "clocr"); };
            subItem.MenuItems.Add(item);

                item = new MenuItem(diz.TrMsg("Clotoide di Continuità"));
                item.Click += (s, e) => { cdEntMenu.CME_Command(s, e, "clocont"); };
            subItem.MenuItems.Add(item);

                item = new MenuItem(diz.TrMsg("Clotoide di Flesso"));
                item.Icon = System.Drawing.Icon.FromHandle(Resources.CLOFLES.GetHicon());
                item.Click += (s, e) => { cdEntMenu.CME_Command(s, e, "clofles"); };
            subItem.MenuItems.Add(item);

                item = new MenuItem(diz.TrMsg("Policentrica Stradale"));
                item.Icon = System.Drawing.Icon.FromHandle(Resources.POLICS.GetHicon());
                item.Click += (s, e) => { cdEntMenu.CME_Command(s, e, "polics"); };
            subItem.MenuItems.Add(item);

            item = new MenuItem(diz.TrMsg(""));
            subItem.MenuItems.Add(item);

                item = new MenuItem(diz.TrMsg("Parabola Cerchio Parabola"));
                item.Icon = System.Drawing.Icon.FromHandle(Resources.PARCP.GetHicon());
                item.Click += (s, e) => { cdEntMenu.CME_Command(s, e, "parcp"); };
            subItem.MenuItems.Add(item);

                item = new MenuItem(diz.TrMsg("Parabola Cerchio Rettifilo"));
                item.Click += (s, e) => { cdEntMenu.CME_Command(s, e, "parcr"); };
            subItem.MenuItems.Add(item);

                item = new MenuItem(diz.TrMsg("Parabola di Flesso"));
                item.Click += (s, e) => { cdEntMenu.CME_Command(s, e, "parfles");  };
            subItem.MenuItems.Add(item);

                item = new MenuItem(diz.TrMsg("Policentrica Feroviaria"));
                item.Icon = System.Drawing.Icon.FromHandle(Resources.POLICFS.GetHicon());
                item.Click += (s, e) => { cdEntMenu.CME_Command(s, e, "policfs"); };
            subItem.MenuItems.Add(item);

            item = new MenuItem(@"");
            subItem.MenuItems.Add(item);

                item = new MenuItem(diz.TrMsg("Modifica Clotoide Cerchio Clotoide"));
                item.Click += (s, e) => { cdEntMenu.CME_Command(s, e, "mclocc"); };
            subItem.MenuItems.Add(item);

                item = new MenuItem(diz.TrMsg("Modifica Parabola Cerchio Parabola"));
                item.Click += (s, e) => { cdEntMenu.CME_Command(s, e, "mparcp"); };
            subItem.MenuItems.Add(item);

                item = new MenuItem(diz.TrMsg("Modifica Policentrica"));
                item.Click += (s, e) => { cdEntMenu.CME_Command(s, e, "mpolic"); };
            subItem.MenuItems.Add(item);


                // Groups the commands that build an alignment, either from single elements or from
                // a polyline.
                MenuItem trSubItem = new MenuItem(diz.TrMsg("Tracciato"));
            cme.MenuItems.Add(trSubItem);

                item = new MenuItem(diz.TrMsg("da elementi"));
                item.Icon = System.Drawing.Icon.FromHandle(Resources.TRSEL.GetHicon());
                item.Click += (s, e) => { cdEntMenu.CME_Command(s, e, "trsel"); };
            trSubItem.MenuItems.Add(item);

                item = new MenuItem(diz.TrMsg("da polilinea"));
                item.Click += (s, e) => { cdEntMenu.CME_Command(s, e, "trselpoly"); };
            trSubItem.MenuItems.Add(item);

            item = new MenuItem(@"");
            cme.MenuItems.Add(item);

                // Groups the cross-section commands: dimensioning, item definition, volume
                // calculation, automatic sections and editing of the section block.
                MenuItem seSubItem = new MenuItem(diz.TrMsg("Sezioni"));
            cme.MenuItems.Add(seSubItem);

                item = new MenuItem(diz.TrMsg("Quota Sezioni"));
                item.Icon = System.Drawing.Icon.FromHandle(Resources.COMPSE.GetHicon());
                item.Click += (s, e) => { cdEntMenu.CME_Command(s, e, "compse"); };
            seSubItem.MenuItems.Add(item);
            item = new MenuItem("");
            seSubItem.MenuItems.Add(item);

                item = new MenuItem(diz.TrMsg("Definizione Articoli"));
                item.Icon = System.Drawing.Icon.FromHandle(Resources.DART.GetHicon());
                item.Click += (s, e) => { cdEntMenu.CME_Command(s, e, "dart"); };
            seSubItem.MenuItems.Add(item);

                item = new MenuItem(diz.TrMsg("Calcola Volumi"));
                item.Icon = System.Drawing.Icon.FromHandle(Resources.CALCVOL.GetHicon());
                item.Click += (s, e) => { cdEntMenu.CME_Command(s, e, "calcvol"); };
            seSubItem.MenuItems.Add(item);

            item = new MenuItem(@"");
            seSubItem.MenuItems.Add(item);

                item = new MenuItem(diz.TrMsg("Sezioni automatiche"));
                item.Icon = System.Drawing.Icon.FromHandle(Resources.SEZAUT.GetHicon());
                item.Click += (s, e) => { cdEntMenu.CME_Command(s, e, "sezaut"); };
            seSubItem.MenuItems.Add(item);

                item = new MenuItem(diz.TrMsg("Edita blocco sezione tipo"));
                item.Icon = System.Drawing.Icon.FromHandle(Resources.cdsezpedit.GetHicon());
                item.Click += (s, e) => { cdEntMenu.CME_Command(s, e, "cdsezpedit"); };
            seSubItem.MenuItems.Add(item);

            item = new MenuItem(@"");
            cme.MenuItems.Add(item);

            // This submenu holds a single command, the profile dimensioning.
            MenuItem prSubItem = new MenuItem(diz.TrMsg("Profilo"));
            cme.MenuItems.Add(prSubItem);

                item = new MenuItem(diz.TrMsg("Quota profilo"));
                item.Icon = System.Drawing.Icon.FromHandle(Resources.QUOTAPRO.GetHicon());
                item.Click += (s, e) => { cdEntMenu.CME_Command(s, e, "quotapro"); };
            prSubItem.MenuItems.Add(item);

            item = new MenuItem(@"");
            cme.MenuItems.Add(item);

            // This submenu holds a single command, the survey.
            MenuItem msSubItem = new MenuItem(diz.TrMsg("Topografia"));
            cme.MenuItems.Add(msSubItem);

                item = new MenuItem(diz.TrMsg("Rilievo"));
                item.Icon = System.Drawing.Icon.FromHandle(Resources.cdrilievo.GetHicon());
                item.Click += (s, e) => { cdEntMenu.CME_Command(s, e, "cdrilievo"); };
            msSubItem.MenuItems.Add(item);

            // The extension is registered as a default context menu extension, the one AutoCAD
            // shows on a right-click with nothing selected.
            Autodesk.AutoCAD.ApplicationServices.Application.AddDefaultContextMenuExtension(cme);

            }
        }
    }
}
