using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CadHost;
using Xunit;

namespace Quatania.Tests
{
    /// <summary>The road drawing of 005, 013 and 020 (tests/data/005/strada.xml) and the dialog driver their tests share.</summary>
    internal static class Strada
    {
        public static Drawing Apri([System.Runtime.CompilerServices.CallerFilePath] string here = "")
        {
            string file = Path.Combine(Path.GetTempPath(), "strada005.xml");
            File.Copy(Path.Combine(Path.GetDirectoryName(here), "..", "data", "005", "strada.xml"), file, true);
            return Host.Open(file);
        }

        public static T F<T>(object o, string nome) => (T)o.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

        public static object Call(object o, string metodo, params object[] args) =>
            o.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);

        /// <summary>Runs act; each showing of a form of a type in passi gets its step (in order); message boxes are noted and answered Yes/OK.</summary>
        public static List<string> Dialoghi(Action act, params (Type tipo, Action<Form> passo)[] passi)
        {
            var testi = new List<string>();
            var coda = passi.ToList();
            var fatti = new HashSet<Form>();
            Exception errore = null;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.GetType().Name == "MessageBoxForm" && fatti.Add(f))
                        {
                            testi.Add(F<string>(f, "msgbox_text"));
                            Button si = f.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.Text.Replace("&", "") == "Yes");
                            f.BeginInvoke((Action)(() => { if (si != null) si.PerformClick(); else f.Close(); }));
                        }
                        else if (f.Visible && !fatti.Contains(f) && coda.FindIndex(p => p.tipo == f.GetType()) is int i && i >= 0)
                        {
                            fatti.Add(f);
                            // Shown again later, it gets the next step.
                            f.VisibleChanged += (o, a) => { if (!f.Visible) fatti.Remove(f); };
                            var passo = coda[i].passo;
                            coda.RemoveAt(i);
                            f.BeginInvoke((Action)(() =>
                            {
                                try { passo(f); }
                                catch (Exception x) { errore = errore ?? x; foreach (Form a in Application.OpenForms.Cast<Form>().ToList()) a.Close(); }
                            }));
                        }
                };
                timer.Start();
                act();
            }
            if (errore != null)
                throw new Exception("step", errore);
            Assert.Empty(coda);
            return testi;
        }
    }
}

namespace Quatania.Tests
{
    using System.Data;
    using Quatania.CADInterfaceMgd;
    using Quatania.CDEngineeringMix.GestOggetto;
    using Quatania.CDEngineeringMix.Norma;
    using Quatania.CDEngineeringMix.Profilo;
    using Quatania.CDEngineeringMix.Tracciato;
    using Quatania.GenericDatoMgd;
    using Quatania.GenericForms;
    using Quatania.Normative;
    using Quatania.PaletteNormativaTracciato;
    using Quatania.ProjectManager;
    using Quatania.raccordiProfiloForm;

    /// <summary>005 (profs) behind the licence gate on tests/data/005/strada.xml, its dialogs answered as a user would.</summary>
    public class raccordiProfiloFormTests
    {
        static List<string> testi;

        /// <summary>raccordiProfilo's constructor after the licence gate, with the active object given; each showing of the form gets the next step.</summary>
        static profiloForm Profs(string attivo, params (Type, Action<Form>)[] passi)
        {
            Host.Drawing.Vars["CDOGGETTOATTIVO"] = attivo;
            var pf = new profiloForm();
            IGestioneOggettoMgd cart = IGestioneOggettoFactoryMgd.getFactory(4).getGestioneOggetto(4);
            cart.caricaDaId(CDProjectManager.Utils().GetOggettoAttivo());
            Point3DMgd o = cart.isValido() ? cart.getOrigine() : new Point3DMgd();
            IProfiloFactoryMgd provider = IProfiloFactoryMgd.getFactory(3102);
            pf.profilo = (IProfilo)provider.getProfilo(3103);
            pf.profilo.setCartiglio(cart);
            pf.profilo.setNorma((INormaMgd)INormaFactoryMgd.getFactory(0).getNorma(999));
            pf.tracciatoAssociato = cart.getTracciatoAssociato() ?? ITracciatoFactoryMgd.getFactory(0).getTracciato();
            pf.profilo.setFlagCoordinateLocali(1);
            IEntityIDMgd sel = null;
            testi = Strada.Dialoghi(() =>
            {
                pf.ShowDialog();
                while (pf.Seleziona)
                {
                    pf.profilo.seleziona(out sel, "Selezionare la polilinea di profilo [ESC per nessuna]:");
                    if (sel != null)
                    {
                        IProfilo pr = (IProfilo)provider.getProfilo(3103);
                        if (pr.caricaDaId(sel) > 0)
                        {
                            pf.profilo = pr;
                            pr.setNorma((INormaMgd)INormaFactoryMgd.getFactory(0).getNorma(999));
                            o = pr.getCartiglio().getOrigine();
                            pr.trasla(new Point3DMgd(-o.x, -o.y, -o.z));
                            pr.setFlagCoordinateLocali(1);
                            pf.tracciatoAssociato = pr.getCartiglio().getTracciatoAssociato();
                        }
                        else
                            MessageBox.Show("Profilo selezionato non valido");
                        pf.popolaDataGrids();
                    }
                    pf.ShowDialog();
                }
            }, passi);
            if (pf.DialogResult == DialogResult.OK)
            {
                pf.profilo.trasla(o);
                pf.profilo.setFlagCoordinateLocali(0);
                if (!pf.MantieniOriginale() && sel != null)
                {
                    pf.profilo.setDato(null, new DatoMgd(3145) { stringa = pf.Layer() });
                    Assert.Equal(1, pf.profilo.aggiornaDisegno());
                    pf.profilo.aggiornaDisegnoAltro(-1, -1, 6999);
                }
                else
                    Assert.NotNull(pf.profilo.disegna(pf.Layer()));
                if (pf._normativaTracciatoModificata)
                    pf.tracciatoAssociato.aggiornaDisegno();
            }
            return pf;
        }

        static DataGridView G(Form f, string nome) => Strada.F<DataGridView>(f, nome);
        static void Click(Form f, string nome) => Strada.F<Button>(f, nome).PerformClick();
        static bool Rosso(object esito) => ((System.Drawing.Bitmap)esito).GetPixel(1, 1).ToArgb() == System.Drawing.Color.Red.ToArgb();
        static void Menu(Form f, string nome) => Strada.F<ToolStripMenuItem>(f, nome).PerformClick();
        static void Riga(DataGridView g, int r) { g.ClearSelection(); g.Rows[r].Selected = true; }
        static object C(DataGridView g, int col, int r) => g[col, r].Value;

        [Fact]
        public void Profs_PickProfile_EditVerticesAndCurves_Checks_OkRedraws()
        {
            Drawing d = Strada.Apri();
            Host.Run("profs");
            Assert.Empty(Application.OpenForms.Cast<Form>());
            // The ground profile G1 is no project profile; then P1.
            Host.Answer("G1", "P1");
            string copia = null, xlsx = Path.Combine(Path.GetTempPath(), "CdRaccordiProfilo.xlsx");
            File.Delete(xlsx);
            List<string> verifiche = null;
            profiloForm pf = Profs("C1",
                (typeof(profiloForm), f =>
                {
                    Assert.Equal(("Limiti Cartiglio ASSE1", false, "PROGETTO"), (Strada.F<GroupBox>(f, "groupBoxCartiglio").Text, Strada.F<ComboBox>(f, "comboBoxTipo").Enabled, ((profiloForm)f).Layer()));
                    Click(f, "buttonSeleziona");
                }),
                (typeof(profiloForm), f => Click(f, "buttonSeleziona")),
                (typeof(profiloForm), f =>
                {
                    DataGridView v = G(f, "dataGridVertici"), r = G(f, "dataGridRaccordi");
                    Assert.Equal((4, 2), (v.Rows.Count, r.Rows.Count));
                    Assert.Equal((150.0, 116.0, 4.0), (C(v, 1, 1), C(v, 2, 1), C(v, 5, 1)));
                    v[2, 1].Value = 117.0;
                    Assert.Equal(4.6667, C(v, 5, 1));
                    // Text that is no number is dropped, in both grids.
                    v[2, 1].Value = "x";
                    Assert.Equal(117.0, C(v, 2, 1));
                    // A curve too long for its grades is refused; 1500 fits, below the least radius 11551 for 100 km/h.
                    r[2, 0].Value = 5000.0;
                    Assert.Equal(0.0, C(r, 2, 0));
                    r[2, 0].Value = "x";
                    Assert.Equal(0.0, C(r, 2, 0));
                    r[2, 0].Value = 1500.0;
                    Assert.Equal(("Par", 1500.0, 81.25, 218.75, 11551.4154), (C(r, 1, 0), C(r, 2, 0), C(r, 5, 0), C(r, 6, 0), C(r, 11, 0)));
                    Strada.Call(f, "dataGridViewRaccordi_CellContentClick", r, new DataGridViewCellEventArgs(13, 0));
                    Menu(f, "menuItemAggiungiVertice");
                    Assert.Equal(723.607, C(v, 1, 4));
                    Riga(v, 1);
                    Menu(f, "menuItemInserisciVertice");
                    Assert.Equal((6, 75.0, 113.5), (v.Rows.Count, C(v, 1, 1), C(v, 2, 1)));
                    Riga(v, 1);
                    Menu(f, "menuItemEliminaVertice");
                    Riga(v, 4);
                    Menu(f, "menuItemEliminaVertice");
                    Assert.Equal((4, 2), (v.Rows.Count, r.Rows.Count));
                    Riga(v, 1);
                    Menu(f, "menuItemCopia");
                    copia = Clipboard.GetText();
                    Menu(f, "menuItemImpostaRaccordi");
                    Assert.Equal("Circ", C(r, 1, 0));
                    // The alignment's norm: greatest grade 4%, so the grade of 4.67% fails.
                    Click(f, "buttonImpostaNormativa");
                    Assert.True(Rosso(C(v, 9, 1)));
                    Click(f, "buttonExcel");
                    Click(f, "buttonOk");
                }),
                (typeof(VerificheForm), f => { verifiche = G(f, "dataGridVerifiche").Rows.Cast<DataGridViewRow>().Select(x => x.Cells[1].Value + " " + x.Cells[2].Value).ToList(); f.Close(); }),
                (typeof(impostaRaccordiForm), f => { var i = (impostaRaccordiForm)f; i.comboBoxTipo.SelectedIndex = 0; i.buttonOk.PerformClick(); }),
                (typeof(NormativaTracciatoForm), f =>
                {
                    var foglio = ((NormativaTracciatoForm)f).panel1.Controls.OfType<PanelNormativa>().Single().Controls.OfType<CDDictionaryControl>().Single();
                    Assert.Equal(1, foglio.getCurrentDictionaryData().setDato(new DatoMgd(22303) { reale = 4 }));
                    ((NormativaTracciatoForm)f).buttonOk.PerformClick();
                }));
            Assert.Equal("Profilo selezionato non valido", testi[0]);
            Assert.Equal(new[] { "Raggio minimo 1500 >= 11551" }, verifiche);
            Assert.Contains("150\t117", copia);
            // One field a copied column.
            Assert.Equal(9, copia.TrimEnd().Split('\t').Length);
            Assert.True(File.Exists(xlsx));
            // The profile polyline: the vertices' data in its CD-POLRR data, the curve drawn point by point.
            Entity p1 = d.Find("P1");
            Assert.Equal(117 + 300, ((Point3DMgd)p1.XData["CD-CIVIL_DESIGN-CD-POLRR"].Where(x => x.Tipo == 1010).ElementAt(1).Valore).y);
            Assert.True(p1.Points.Count > 20);
            // The profile section at station 300 takes the new project elevation; the alignment keeps its norm.
            Assert.Equal("110.250", d.Find("R1").XData["CD-CIVIL_DESIGN-CD-RR"].Last().Valore);
            Assert.Equal(4.0, d.Find("A1").XData["CD-CIVIL_DESIGN-CD-NORMA"][3].Valore);
        }

        [Fact]
        public void Profs_NoAlignment_ImportTable_RailNorm_OkDrawsANewProfile()
        {
            Drawing d = Strada.Apri();
            Action<Form, double[]> tabella = (f, punti) =>
            {
                ((ProfiloTableForm)f).ProfTable.Vertici = Enumerable.Range(0, punti.Length / 2).Select(i => new VerticeRecord { Prog = punti[2 * i], Quota = punti[2 * i + 1], Raggio = i == 1 ? 4000 : 0 }).ToList();
                Strada.F<Button>(f, "buttonOK").PerformClick();
            };
            profiloForm pf = Profs("L9",
                (typeof(profiloForm), f =>
                {
                    Assert.True(Strada.F<ComboBox>(f, "comboBoxTipo").Enabled);
                    Click(f, "buttonImporta");
                    // The table shows the profile; stations that go back cannot make a profile.
                    Click(f, "buttonImporta");
                    DataGridView v = G(f, "dataGridVertici");
                    Assert.Equal((3, 100.0, 1.0), (v.Rows.Count, C(v, 1, 1), C(v, 5, 1)));
                    Strada.F<ComboBox>(f, "comboBoxTipo").SelectedIndex = 1;
                    Assert.Equal((10.0, "i (‰)"), (C(v, 5, 1), Strada.F<DataGridViewColumn>(f, "verticiI").HeaderText));
                    // Rail: greatest grade 1.2%, the 2% of the second grade fails.
                    Assert.True(Rosso(C(v, 9, 2)));
                    Click(f, "buttonImpostaNormativa");
                    Click(f, "buttonOk");
                }),
                (typeof(ProfiloTableForm), f => tabella(f, new double[] { 0, 100, 100, 101, 200, 99 })),
                (typeof(ProfiloTableForm), f =>
                {
                    Assert.Equal((200.0, 4000.0), (((ProfiloTableForm)f).ProfTable.Vertici[2].Prog, ((ProfiloTableForm)f).ProfTable.Vertici[1].Raggio));
                    tabella(f, new double[] { 0, 100, 100, 101, 50, 99 });
                }),
                (typeof(ImpostaNormative), f =>
                {
                    var n = (ImpostaNormative)f;
                    n.foglio.getCurrentDictionaryData().setDato(new DatoMgd(22301) { reale = 120 });
                    n.buttonOk.PerformClick();
                }));
            Assert.Equal(new[] { "Impossibile creare il profilo", "I dati della normativa corrente verranno perduti. Continuare?" }, testi);
            var vp = new DatoMgd();
            ((NormaCD)pf.profilo.getNorma()).getDato(22301, vp);
            Assert.Equal(120.0, vp.reale);
            Entity nuovo = d.Entities.Last();
            Assert.Equal(("PROGETTO", 3105), (nuovo.Layer, nuovo.XData["CD-CIVIL_DESIGN-CD-POLRR"][2].Valore));
            Assert.Equal(99.0, nuovo.Points.Last().y);
        }
    }
}
