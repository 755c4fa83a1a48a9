using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using PropertyGridEx;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDPalette;
using Quatania.PaletteHyd;
using SwmmEngine;
using Xunit;
using Document = Autodesk.AutoCAD.ApplicationServices.Document;
using Host = CadHost.Host;

namespace Quatania.Tests
{
    public class PaletteHydTests
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        static void SetStatic(string name, object v) => typeof(CDPaletteCommand).GetField(name, Any).SetValue(null, v);

        static void Click(Control b) => typeof(Control).GetMethod("OnClick", Any).Invoke(b, new object[] { EventArgs.Empty });

        // The commands queued on the host and not yet run.
        static List<string> Queued()
        {
            var q = (Queue<string>)typeof(Host).GetField("commands", Any).GetValue(null);
            var l = q.ToList();
            q.Clear();
            return l;
        }

        // A copy of the water network drawing (layer ACQ-R1: reservoir S1, junction J1, pipes T1 and T2).
        static Document OpenNetwork()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Quatania.sln"))) dir = Path.GetDirectoryName(dir);
            string copy = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            File.Copy(Path.Combine(dir, "tests", "data", "002", "rete.xml"), copy);
            Host.Open(copy);
            return Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
        }

        static IEntityIDMgd Id(string handle)
        {
            CADFactory.GetGeneralUtils().GetCurDb(out IDatabaseMgd db);
            db.GetEntityID(out IEntityIDMgd id, handle);
            return id;
        }

        static string XValue(string handle, string name)
        {
            var d = Host.Drawing.Find(handle).XData["CD-EPANET"];
            int i = d.FindIndex(x => x.Valore as string == name);
            return Convert.ToString(d[i + 1].Valore, System.Globalization.CultureInfo.InvariantCulture);
        }

        static PaletteCivil.TranslationManager Diz()
        {
            var tm = new PaletteCivil.TranslationManager();
            tm.CreateDictionary();
            return tm;
        }

        class Row : GridItem
        {
            readonly PropertyDescriptor pd;
            public Row(CustomProperty p) { pd = new CustomProperty.CustomPropertyDescriptor(p, null); }
            public override GridItemCollection GridItems => null;
            public override GridItemType GridItemType => GridItemType.Property;
            public override string Label => pd.Name;
            public override GridItem Parent => null;
            public override PropertyDescriptor PropertyDescriptor => pd;
            public override object Value => pd.GetValue(null);
            public override bool Select() => false;
        }

        // Edits a grid row as the grid does and raises the palette's change handler.
        static void Edit(CDPaletteAcq plt, string label, object value)
        {
            CustomProperty p = Field<PropertyGridEx.PropertyGridEx>(plt, "pGrid").Item.First(x => x.Name == label);
            object old = p.Value;
            var row = new Row(p);
            row.PropertyDescriptor.SetValue(null, value);
            plt.GetType().GetMethod("pGrid_PropertyValue_Changed", Any).Invoke(plt, new object[] { null, new PropertyValueChangedEventArgs(row, old) });
        }

        [Fact]
        public void PalettesAndTheirButtonsStayBehindTheLicenceGate()
        {
            Document doc = OpenNetwork();
            object before = typeof(CDPaletteCommand).GetField("_plt_Acq", Any).GetValue(null);
            CDPaletteCommand.StartAcq(0);
            CDPaletteCommand.StartWatershed(0);
            CDPaletteCommand.StartSewer(0);
            Assert.Same(before, typeof(CDPaletteCommand).GetField("_plt_Acq", Any).GetValue(null));
            // The water-supply and watershed buttons check the licence on each click: nothing is queued.
            using (var acq = new CDPaletteAcq(Diz(), doc))
            using (var ws = new CDPaletteWatershed(Diz(), doc))
            {
                Click(Field<Button>(acq, "b_Mat"));
                Click(Field<Button>(ws, "b_gumbel"));
                acq.GetType().GetMethod("Calc_Click", Any).Invoke(acq, new object[] { null, EventArgs.Empty });
            }
            Assert.Empty(Queued());
        }

        [Fact]
        public void StartLinesStopAtTheGate_BehindItEachPaletteOpensInItsSet()
        {
            Document doc = OpenNetwork();
            // Each line is found and started (else "Unknown command") and stops at the licence gate.
            Assert.Equal("", Comando.Digita("startacq", "startwatershed", "startsewer"));
            Assert.Null(typeof(CDPaletteCommand).GetField("_pltSet", Any).GetValue(null));
            // Behind the gate, as each start does: its palette in a new set, shown and active.
            foreach (ICDPaletteSet plt in new ICDPaletteSet[] { new CDPaletteAcq(Diz(), doc), new CDPaletteWatershed(Diz(), doc), new CDPaletteSewer(Diz(), doc) })
                using (CDPaletteSet set = CDPaletteSetInitializer.CreateCDPaletteSet(plt))
                {
                    set.Visible = true;
                    Assert.True(set.ActivatePalette(plt.PaletteName));
                }
        }

        [Fact]
        public void HostSelectShowsTheJunction_ItsEditReachesTheXData_AnotherLayerIsRefused()
        {
            Document doc = OpenNetwork();
            var acq = new CDPaletteAcq(Diz(), doc);
            // As StartAcq does after the licence check.
            CDPaletteSet set = CDPaletteSetInitializer.CreateCDPaletteSet(acq);
            set.Visible = true;
            set.ActivatePalette(acq.PaletteName);
            SetStatic("_pltSet", set);
            SetStatic("_plt_Acq", acq);
            try
            {
                Host.Run("SELECT 21");
                var grid = Field<PropertyGridEx.PropertyGridEx>(acq, "pGrid");
                Assert.Equal(new object[] { "J1", 10.0, 2.5 }, new[] { "Nome", "Quota [m]", "Domanda [l/s]" }.Select(n => grid.Item.First(p => p.Name == n).Value));
                Edit(acq, "Quota [m]", 12.0);
                Assert.Equal("12", XValue("21", "Quota"));
                CadHost.Entity altro = Host.Drawing.Add(new CadHost.Entity { Type = "POINT", Layer = "0" });
                Assert.Equal(new[] { "L'oggetto non appartiene alla rete selezionata!" }, Strada.Dialoghi(() => Host.Run("SELECT " + altro.Handle)));
                // The grid still shows J1, so its next edit goes to J1, not to the refused object.
                Edit(acq, "Domanda [l/s]", 3.0);
                Assert.Equal("3", XValue("21", "Domanda"));
                Assert.False(altro.XData.ContainsKey("CD-EPANET"));
            }
            finally
            {
                SetStatic("_pltSet", null);
                SetStatic("_plt_Acq", null);
                set.Dispose();
            }
        }

        [Fact]
        public void SewerPanelsQueueTheirCommandsAndDropTheCachedLists()
        {
            Document doc = OpenNetwork();
            using (var plt = new CDPaletteSewer(Diz(), doc))
            {
                var add = Field<UC_AddSewer>(plt, "ucAdd");
                Field<List<Curve>>(plt, "curves").Add(new Curve());
                Field<List<CurveTransects>>(plt, "transects").Add(new CurveTransects());
                Field<List<TimeSerie>>(plt, "timeSeries").Add(new TimeSerie());
                Click(Field<Button>(add, "b_curve"));
                Assert.Equal(new[] { "cdcurve" }, Queued());
                Assert.Empty(Field<List<Curve>>(plt, "curves"));
                Assert.Empty(Field<List<CurveTransects>>(plt, "transects"));
                Assert.Single(Field<List<TimeSerie>>(plt, "timeSeries"));
                Click(Field<Button>(add, "b_tserie"));
                Assert.Empty(Field<List<TimeSerie>>(plt, "timeSeries"));
                Queued();

                string[] expected =
                {
                    "cdscond cdtrattasew cdcf cdcurve cdtserie cdssubc cdsgage cdsjunc cdsstor cdsdiv cdspump cdsweir cdsorif cdsoutl",
                    "cdviewversew cdlamina cdvsmu cdnerasew cdbiancasew cdcs2 cdcs",
                    "lognorm gumb cdsewutils cdiosew cdcomputosew cdtablesew cdscalasew cdppsew cdprofsew disprof quotapro",
                };
                string[] panels = { "ucAdd", "ucCalc", "ucManager" };
                for (int i = 0; i < 3; i++)
                {
                    var tlp = Field<TableLayoutPanel>(Field<UserControl>(plt, panels[i]), "tlp");
                    foreach (Button b in tlp.Controls.OfType<Button>())
                        Click(b);
                    Assert.Equal(expected[i], string.Join(" ", Queued()));
                }
            }
        }

        [Fact]
        public void PropertyGridShowsAPickedElementAndWritesEditsBack()
        {
            Document doc = OpenNetwork();
            using (var plt = new CDPaletteAcq(Diz(), doc))
            {
                Assert.Equal("Rete corrente:  R1", Field<ToolStripLabel>(plt, "l_rete").Text);
                var grid = Field<PropertyGridEx.PropertyGridEx>(plt, "pGrid");
                plt.ManageSelect(0, Id("22"));
                Assert.Equal(new[] { "Nome", "Nodo iniziale", "Nodo finale", "Lunghezza [m]", "Diametro [mm]", "Scabrezza", "Materiale", "Stato" },
                    grid.Item.Select(p => p.Name));
                Assert.Equal("S1", grid.Item[1].Value);
                Assert.True(grid.Item[1].ReadOnly);
                Assert.Equal(new object[] { "", "ACCIAIO", "GHISA", "PVC", "PEAD" }, grid.Item[6].Choices);

                // Under Darcy-Weisbach the material brings its roughness.
                Edit(plt, "Materiale", "GHISA");
                Assert.Equal("GHISA", XValue("22", "Materiale"));
                Assert.Equal("0.25", XValue("22", "Scab"));
                Edit(plt, "Diametro [mm]", 250.0);
                Assert.Equal("250", XValue("22", "Diametro"));
                // A name another link has is refused and the row goes back.
                Edit(plt, "Nome", "T2");
                Assert.Equal("T1", XValue("22", "Nome"));
                Assert.Equal("T1", grid.Item[0].Value);
                Edit(plt, "Nome", "T3");
                Assert.Equal("T3", XValue("22", "Nome"));

                plt.ManageSelect(0, Id("21"));
                Assert.Equal(new object[] { "", "GIORNO" }, grid.Item.First(p => p.Name == "Pattern").Choices);
                Edit(plt, "Nome", "S1");
                Assert.Equal("J1", XValue("21", "Nome"));
                Edit(plt, "Domanda [l/s]", 4.0);
                Assert.Equal("4", XValue("21", "Domanda"));
            }
        }

        [Fact]
        public void UpdateRefreshesTheVisiblePalette()
        {
            Document doc = OpenNetwork();
            var acq = new CDPaletteAcq(Diz(), doc);
            var sewer = new CDPaletteSewer(Diz(), doc);
            // As StartSewer and StartAcq do after the licence check: both palettes in the set, the water one active.
            CDPaletteSet set = CDPaletteSetInitializer.CreateCDPaletteSet(sewer);
            CDPaletteSetInitializer.CreateCDPaletteSet(acq);
            set.Visible = true;
            Assert.True(set.ActivatePalette(acq.PaletteName));
            SetStatic("_pltSet", set);
            SetStatic("_plt_Sewer", sewer);
            SetStatic("_plt_Acq", acq);
            try
            {
                var grid = Field<PropertyGridEx.PropertyGridEx>(acq, "pGrid");
                CDPaletteCommand.Update(Id("20"), 0, "SELECT");
                Assert.Equal("S1", grid.Item[0].Value);
                CDPaletteCommand.Update(null, 0, "RESET");
                Assert.Null(Field<IEntityIDMgd>(acq, "currentId"));

                var rete = new CADDatoArrayMgd();
                rete.Add(1000, "R2");
                CADFactory.GetGeneralUtils().PutSym("CDRETEACQ", rete);
                CDPaletteCommand.Update(null, 0, "CDADDEPA");
                Assert.Equal("Rete corrente:  R1", Field<ToolStripLabel>(acq, "l_rete").Text);
                acq.CanUpdate = true;
                CDPaletteCommand.Update(null, 0, "cdaddepa");
                Assert.Equal("Rete corrente:  R2", Field<ToolStripLabel>(acq, "l_rete").Text);
                Assert.False(acq.CanUpdate);

                var fogna = new CADDatoArrayMgd();
                fogna.Add(1000, "F2");
                CADFactory.GetGeneralUtils().PutSym("CDRETESEW", fogna);
                Field<List<string>>(sewer, "gages").Add("G1");
                CDPaletteCommand.Update(null, 0, "cdsetsew");
                Assert.Equal("Rete corrente:  F2", Field<ToolStripLabel>(sewer, "l_rete").Text);
                Assert.Empty(Field<List<string>>(sewer, "gages"));

                sewer.SetSimulationStatus(true);
                CDPaletteCommand.Update(null, 0, "CDSJUNC");
                Assert.Equal("Simulazione aggiornata", Field<Label>(sewer, "l_sim").Text);
                CDPaletteCommand.Update(Id("21"), 0, "CDSJUNC");
                Assert.Equal("Simulazione da eseguire", Field<Label>(sewer, "l_sim").Text);

                // Closing the last palette hides the set, and Update then does nothing.
                acq.Close();
                sewer.Close();
                Assert.False(set.Visible);
                CDPaletteCommand.Update(Id("20"), 0, "SELECT");
                Assert.Null(Field<IEntityIDMgd>(acq, "currentId"));
            }
            finally
            {
                SetStatic("_pltSet", null);
                SetStatic("_plt_Sewer", null);
                SetStatic("_plt_Acq", null);
                set.Dispose();
            }
        }

        [Fact]
        public void ThreeDDialogHandsTheTypedSizesOn()
        {
            Document doc = OpenNetwork();
            using (var plt = new CDPaletteAcq(Diz(), doc))
            {
                double[] sizes = null;
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    FormAcq3D f = System.Windows.Forms.Application.OpenForms.OfType<FormAcq3D>().FirstOrDefault();
                    if (f == null || !f.Visible) return;
                    timer.Stop();
                    Field<TextBox>(f, "tb_x").Text = "2,5";
                    Field<TextBox>(f, "tb_sp").Text = "0.2";
                    Field<CheckBox>(f, "cb_interf").Checked = true;
                    sizes = new[] { f.GetX(), f.GetY(), f.GetH(), f.Getsp(), f.GetResolveInterfere() ? 1 : 0 };
                    Field<Button>(f, "b_ok").PerformClick();
                };
                timer.Start();
                plt.GetType().GetMethod("acq3D", Any).Invoke(plt, null);
                timer.Dispose();
                Assert.Equal(new[] { 2.5, 1, 1, 0.2, 1 }, sizes);
            }
        }
    }
}
