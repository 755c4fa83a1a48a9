using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CadHost;
using Quatania.CADInterfaceMgd;
using Quatania.CDPlSez;
using Xunit;

namespace Quatania.Tests
{
    /// <summary>
    /// 001 from the host's command line on tests/data/001/cartigli.xml: CDENTMENU, then the user's
    /// selection (host command SELECT) opens the entity menu, whose items are clicked; CDCMELOAD.
    /// </summary>
    public class CdinizMgdTests
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        static void Apri([System.Runtime.CompilerServices.CallerFilePath] string here = "")
        {
            string file = Path.Combine(Path.GetTempPath(), "cartigli001.xml");
            File.Copy(Path.Combine(Path.GetDirectoryName(here), "..", "data", "001", "cartigli.xml"), file, true);
            Host.Open(file);
            Host.Run("CDENTMENU");
        }

        static List<string> Queued()
        {
            var q = (Queue<string>)typeof(Host).GetField("commands", Any).GetValue(null);
            var l = q.ToList();
            q.Clear();
            return l;
        }

        /// <summary>The entity menus the selection opened (Mono keeps every tool strip in ToolStripManager.toolstrips); each is closed here.</summary>
        static List<ContextMenuStrip> Menus()
        {
            var l = ((List<WeakReference>)typeof(ToolStripManager).GetField("toolstrips", Any).GetValue(null))
                .Select(w => w.Target).OfType<ContextMenuStrip>().Where(c => c.Visible).ToList();
            l.ForEach(c => c.Hide());
            return l;
        }

        /// <summary>Selects the entity and clicks the menu items named (in submenus too); the commands they queued.</summary>
        static List<string> Clicca(string handle, params string[] voci)
        {
            Host.Run("SELECT " + handle);
            ContextMenuStrip cms = Menus().Single();
            var tutte = cms.Items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat((i as ToolStripMenuItem)?.DropDownItems.Cast<ToolStripItem>() ?? new ToolStripItem[0])).ToList();
            foreach (string v in voci)
                tutte.First(i => i.Text == v).PerformClick();
            return Queued();
        }

        static string Attivo => (string)Host.Drawing.Vars["CDOGGETTOATTIVO"];
        static List<object> XData(string h) => Host.Drawing.Find(h).XData["CD-CIVIL_DESIGN-CD-RR"].Select(d => d.Valore).ToList();
        static string Handle(IEntityIDMgd id) { string h = null; id.GetAsciiHandle(ref h); return h; }

        [Fact]
        public void EntityMenu_OpensOnOneTitleBlockOrSection_NotOnOthersOrTwoOrWhenSwitchedOff()
        {
            Apri();
            foreach (var (h, titolo) in new[] { ("C1", "CIVIL Design - Sezione"), ("R1", "CIVIL Design - Profilo"), ("P1", "Sezione profilo"), ("S1", "Sezione planimetrica") })
            {
                Host.Run("SELECT " + h);
                Assert.Equal(titolo, Menus().Single().Items[0].Text);
            }
            foreach (string h in new[] { "C1 R1", "L1", "A1" })
            {
                Host.Run("SELECT " + h);
                Assert.Empty(Menus());
            }
            // Run again, it still opens one menu.
            Host.Run("CDENTMENU");
            Host.Run("SELECT C1");
            Assert.Single(Menus());
            Host.Drawing.Symbols["CDENTMNU"][0] = new CADDato(1, "N");
            Host.Run("SELECT C1");
            Assert.Empty(Menus());
        }

        [Fact]
        public void EntityMenu_OpensOnADrawingOpenedAndMadeCurrentAfterTheCommand()
        {
            Apri();
            string altro = Path.Combine(Path.GetTempPath(), "cartigli001b.xml");
            File.Copy(Host.Drawing.FileName, altro, true);
            Host.Open(altro);
            // The CAD program tells this add-in (earlier tests' palettes, since disposed, are left out)
            // that the new drawing became current.
            var dm = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager;
            foreach (Delegate h in ((Delegate)dm.GetType().GetField("DocumentBecameCurrent", Any).GetValue(dm)).GetInvocationList()
                .Where(h => h.Method.DeclaringType == typeof(Quatania.CdinizMgd.CdinizMgd)))
                h.DynamicInvoke(dm, new Autodesk.AutoCAD.ApplicationServices.DocumentCollectionEventArgs(dm.MdiActiveDocument));
            Host.Run("SELECT C1");
            Assert.Equal("CIVIL Design - Sezione", Menus().Single().Items[0].Text);
        }

        [Fact]
        public void TitleBlockItems_ActivateShowAndEditTheTitleBlock()
        {
            Apri();
            Assert.Empty(Clicca("C1", "Attiva Sezione"));
            Assert.Equal("C1", Attivo);
            Assert.Equal(new[] { "_zoom", "_w", "-20,-10", "220,110" }, Clicca("C1", "Attiva Planimetria"));
            Assert.Equal("A1", Attivo);
            Assert.Equal(new[] { "_zoom", "_w", "-5,-202", "55,-178" }, Clicca("C1", "Vista deformata"));
            Assert.Equal("C1", Attivo);
            Assert.Equal(new[] { "_zoom", "_w", "-20,-10", "220,110", "_zoom", "_w", "50,-24", "50,24" }, Clicca("C1", "Cerca sezione planimetrica"));
            Assert.Equal("A1", Attivo);
            Assert.Empty(Clicca("R1", "Attiva Profilo"));
            Assert.Equal("R1", Attivo);

            Host.Answer("95");
            Clicca("R1", "Quota di riferimento");
            Assert.Equal(95.0, XData("R1")[2]);
            Host.Answer("500", "50");
            Clicca("C1", "Scale cartiglio");
            Assert.Equal(new object[] { 2, "VIA B", 100.0, 120.0, -20.0, 20.0, 500.0, 50.0 }, XData("C1"));
            Host.Answer("");
            Clicca("C1", "Quota di riferimento");
            Assert.Equal(100.0, XData("C1")[2]);
        }

        [Fact]
        public void MenuItems_QueueTheirCommands_AfterActivatingTheTitleBlock()
        {
            Apri();
            Assert.Equal(new[] { "qs1", "cd-pline", "bonifica", "gradonatura", "dart", "areasez", "lineasez", "areaglob", "elsimid", "calcvol", "cdsesize", "_p" },
                Clicca("C1", "Quota singola", "Polilinea CD-SE", "Bonifica", "Gradonatura", "Definizione articoli", "Calcola Area singola", "Calcola Linea singola",
                    "Calcola Aree e Lunghezze", "Tabelle Aree su disegno", "Calcola volumi", "Ridimensiona cartiglio"));
            Assert.Equal("C1", Attivo);
            Assert.Equal(new[] { "cdprsez", "disprof" }, Clicca("R1", "Sezioni profilo", "Impagina profilo"));
            Assert.Equal("R1", Attivo);
        }

        [Fact]
        public void SectionMenus_HandTheSectionTo011_OrFindItsTitleBlock()
        {
            Apri();
            Assert.Equal(new[] { "cdplsez1" }, Clicca("S1", "Modifica sezione"));
            Assert.Equal("S1", Handle(CDPlSez1Command.LastSelectedId));
            Assert.Equal(new[] { "cdprsez1" }, Clicca("P1", "Modifica sezione"));
            Assert.Equal("P1", Handle(CDPrSez1Command.LastSelectedId));
            Assert.Equal(new[] { "cdplsez1", "cdprsez1" }, Clicca("S1", "Nuova sezione").Concat(Clicca("P1", "Nuova sezione")));
            Assert.Equal(new[] { "_zoom", "_w", "-5,-202", "55,-178" }, Clicca("S1", "Cerca cartiglio sezione"));
            CDPlSez1Command.LastSelectedId = CDPrSez1Command.LastSelectedId = null;
        }

        [Fact]
        public void ContextMenu_IsRegisteredOnce_ItsItemsQueueTheirCommands()
        {
            Apri();
            Host.Run("CDCMELOAD");
            Host.Run("CDCMELOAD");
            var menus = (System.Collections.IList)typeof(Autodesk.AutoCAD.ApplicationServices.Application).GetField("DefaultContextMenus", Any).GetValue(null);
            var cme = (Autodesk.AutoCAD.Windows.ContextMenuExtension)menus.Cast<object>().Single();
            Assert.Equal("CIVIL Design", cme.Title);
            var voci = cme.MenuItems.SelectMany(i => i.MenuItems.Count > 0 ? i.MenuItems : new List<Autodesk.AutoCAD.Windows.MenuItem> { i }).Where(i => i.Text != "").ToList();
            foreach (var v in voci.Skip(1))
                typeof(Autodesk.AutoCAD.Windows.MenuItem).GetMethod("OnClick", Any).Invoke(v, new object[] { EventArgs.Empty });
            Assert.Equal("cdedit cdmanager _line clocc clocr clocont clofles polics parcp parcr parfles policfs mclocc mparcp mpolic trsel trselpoly compse dart calcvol sezaut cdsezpedit quotapro cdrilievo",
                string.Join(" ", Queued()));
            Host.Drawing.Vars["CDOGGETTOATTIVO"] = "R1";
            typeof(Autodesk.AutoCAD.Windows.MenuItem).GetMethod("OnClick", Any).Invoke(voci[0], new object[] { EventArgs.Empty });
            Assert.Equal("A1", Attivo);
        }

        /// <summary>CDQAT's button (built with WPF imaging, which Mono lacks) sends cdinit through its command handler.</summary>
        [Fact]
        public void QatButton_SendsCdinit()
        {
            Apri();
            new Quatania.CdinizMgd.CdinizMgd.AutoCADCommandHandler("cdinit").Execute(null);
            Assert.Equal(new[] { "cdinit" }, Queued());
        }
    }
}
