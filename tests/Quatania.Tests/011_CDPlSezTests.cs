using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CadHost;
using Quatania.CDEngineeringMix;
using Quatania.CDEngineeringMix.GestOggetto;
using Quatania.CDEngineeringMix.Sezione;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.CDPlSez;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;
using Xunit;

namespace Quatania.Tests
{
    /// <summary>
    /// 011 behind the licence gate, on tests/data/011/strada.xml: the commands' code after the gate
    /// runs as the command would, its dialogs answered as a user would.
    /// </summary>
    public class CDPlSezTests
    {
        static readonly IDizionarioMgd diz = IDizionarioFactoryMgd.getFactory().getDizionario("cdplsez.dll");

        static Drawing Apri()
        {
            string file = Path.Combine(Path.GetTempPath(), "strada011.xml");
            File.Copy(Path.Combine(Dati(), "strada.xml"), file, true);
            return Host.Open(file);
        }

        static string Dati([System.Runtime.CompilerServices.CallerFilePath] string here = "") => Path.Combine(Path.GetDirectoryName(here), "..", "data", "011");

        static void Click(object form, string handler) =>
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

        static T F<T>(object o, string nome) => (T)o.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Runs act while answering its dialogs: each form of a type in passi gets its step (in
        /// order), message boxes are noted and answered Yes when they offer it.
        /// </summary>
        static List<string> Dialoghi(Action act, params (Type tipo, Action<Form> passo)[] passi)
        {
            var testi = new List<string>();
            var coda = passi.ToList();
            var fatti = new HashSet<Form>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            testi.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                            Button si = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Yes");
                            if (si != null) si.PerformClick(); else f.Close();
                        }
                        else if (f.Visible && !fatti.Contains(f) && coda.FindIndex(p => p.tipo == f.GetType()) is int i && i >= 0)
                        {
                            fatti.Add(f);
                            var passo = coda[i].passo;
                            coda.RemoveAt(i);
                            f.BeginInvoke((Action)(() => passo(f)));
                        }
                    }
                };
                timer.Start();
                act();
            }
            Assert.Empty(coda);
            return testi;
        }

        static List<IGroupMember> Righe(ISezioniMgd s) => s.getSezioniGroup().Cast<IGroupMember>().ToList();
        static double R(IDatiComplex o, int codice) { var d = new DatoMgd(); o.getDato(codice, d); return d.reale; }
        static string S(IDatiComplex o, int codice) { var d = new DatoMgd(); o.getDato(codice, d); return d.stringa; }
        static List<Entity> Sezioni(Drawing d) => d.Entities.Where(e => !e.Erased && e.Type == "LINE" && e.XData.ContainsKey("CD-CIVIL_DESIGN-CD-PD")).ToList();

        /// <summary>CDPlSezCommand after the gate, up to the form: the picked alignment and its sections.</summary>
        static (ITracciato, ISezioniMgd, CDPlSezForm) PlSez()
        {
            Host.Answer("A1");
            ITracciato t = ITracciatoFactoryMgd.getFactory(0).selezionaTracciato(diz.TrMsg("Seleziona tracciato: "), 1, 1);
            var form = new CDPlSezForm(t, diz, "", true);
            ISezioniMgd sezioni = (ISezioniMgd)CDEngineeringFactory.allocaICDObject(2535);
            sezioni.Inizializza(4017);
            form.aggiungiSezioni(sezioni, "SEZIONI");
            return (t, sezioni, form);
        }

        [Fact]
        public void CDPlSez_EditStation_OutOfRangeRefused_OkDrawsTheSections()
        {
            Drawing d = Apri();
            var (t, sezioni, form) = PlSez();
            Assert.Equal("341.421", form.Controls.Find("textBoxLunghezza", true)[0].Text);
            IGroupMember s1 = Righe(sezioni).Single();
            Assert.Equal("1", S(s1, 4000));
            DialogResult esito = DialogResult.None;
            var testi = Dialoghi(() => esito = form.ShowDialog(), (typeof(CDPlSezForm), f =>
            {
                // The station typed in the grid: 150 lies on the second (45°) element, 50 m along it.
                s1.setDato(new DatoMgd(4002) { reale = 150 });
                s1.setDato(new DatoMgd(4002) { reale = 500 });
                ((Button)f.Controls.Find("Ok", true)[0]).PerformClick();
            }));
            Assert.Equal(new[] { "La progressiva deve essere compresa fra la minima e la massima!" }, testi);
            Assert.Equal(DialogResult.OK, esito);
            Assert.Equal(150, R(s1, 4002), 6);
            Assert.Equal(135.355, R(s1, 4004), 3);
            Assert.Equal(35.355, R(s1, 4005), 3);
            Assert.Equal("2", S(s1, 4016));
            // Ground profile 112 at station 100, 105 at 341.421.
            Assert.Equal("110.550", S(s1, 4025));
            Assert.Equal(1, t.DisegnaSezioniPlanimetriche(sezioni, 0));
            Entity linea = Sezioni(d).Single();
            // 20 m each side across the 45° element: from (121.213, 49.497) to (149.497, 21.213).
            Assert.Equal(121.213, linea.Points[0].x, 3);
            Assert.Equal(21.213, linea.Points[1].y, 3);
            Assert.Equal(150.0, linea.XData["CD-CIVIL_DESIGN-CD-PD"][2].Valore);
            Assert.Null(d.Find("S1"));
        }

        static double[] Progressive(ISezioniMgd s) => Righe(s).Select(r => Math.Round(R(r, 4002), 3)).ToArray();

        [Theory]
        // Parts: 4 of 341.421 m; step 100 from station zero, the end added; notable points: the element ends.
        [InlineData("radioButtonParti", "textBoxParti", "4", new[] { 0, 85.355, 170.711, 256.066, 341.421 })]
        [InlineData("radioButtonPasso", "textBoxPasso", "100", new[] { 0, 100, 200, 300, 341.421 })]
        [InlineData("radioButtonPunti", "textBoxParti", "", new[] { 0, 100, 241.421, 341.421 })]
        public void CDPlSez_AutomaticInsertion_ReplacesTheSections(string modo, string casella, string valore, double[] attese)
        {
            Apri();
            var (t, sezioni, form) = PlSez();
            var testi = Dialoghi(() => Click(form, "buttonInserimentoAutomatico_Click"), (typeof(InserimentoAutomaticoForm), f =>
            {
                F<RadioButton>(f, modo).PerformClick();
                F<TextBox>(f, casella).Text = valore;
                F<Button>(f, "buttonOk").PerformClick();
            }));
            Assert.Equal(new[] { "Eliminare le sezioni esistenti?" }, testi);
            Assert.Equal(attese, Progressive(sezioni));
            Assert.Equal("1", S(Righe(sezioni)[0], 4000));
            form.Dispose();
        }

        [Fact]
        public void CDPlSez_SurveyPointsAndTurnouts_AddSections()
        {
            Apri();
            var (t, sezioni, form) = PlSez();
            // The survey points picked: P7 lies beside the second element, P8 before the start.
            Host.Answer("P1 P2");
            Dialoghi(() => Click(form, "buttonInserimentoAutomatico_Click"), (typeof(InserimentoAutomaticoForm), f =>
            {
                F<RadioButton>(f, "radioButtonCDpunto").PerformClick();
                F<Button>(f, "buttonOk").PerformClick();
            }));
            Assert.Equal(new[] { "1", "P7" }, Righe(sezioni).Select(r => S(r, 4000)));
            Assert.Equal(new[] { 50, 176.777 }, Progressive(sezioni));
            Dialoghi(() => Click(form, "buttonInserimentoAutomatico_Click"), (typeof(InserimentoAutomaticoForm), f =>
            {
                F<RadioButton>(f, "radioButtonScambi").PerformClick();
                F<TextBox>(f, "tb_prefissoInizio").Text = "I";
                F<TextBox>(f, "tb_prefissoFine").Text = "F";
                F<Button>(f, "buttonOk").PerformClick();
            }));
            // The turnout at station 120, 30 m long, right-hand: from 120 to 150.
            Assert.Equal(new[] { "1", "IS1", "FS1", "P7" }, Righe(sezioni).Select(r => S(r, 4000)));
            Assert.Equal(new[] { 50, 120, 150, 176.777 }, Progressive(sezioni));
            form.Dispose();
        }

        [Fact]
        public void CDPlSez_ImportFromProfileRename_NamesDrawnOnOk()
        {
            Drawing d = Apri();
            var (t, sezioni, form) = PlSez();
            string file = Path.Combine(Path.GetTempPath(), "sezioni011.txt");
            File.WriteAllLines(file, new[] { "A;20", "B;x", "C;300" });
            var testi = Dialoghi(() => Click(form, "buttonImporta_Click"), (typeof(ImportaSezioniForm), f =>
            {
                f.Controls.Find("", true).OfType<TextBox>().Last().Text = file;
                f.AcceptButton.PerformClick();
            }));
            Assert.Equal(new[] { "Eliminare le sezioni esistenti?" }, testi);
            // The line with no station is skipped.
            Assert.Equal(new[] { "A", "C" }, Righe(sezioni).Select(r => S(r, 4000)));
            Assert.Equal(300, R(Righe(sezioni)[1], 4004), 3);
            // The profile holds section 1 at station 50.
            Click(form, "buttonSezioniDaProfilo_Click");
            Assert.Equal(new[] { "A", "1", "C" }, Righe(sezioni).Select(r => S(r, 4000)));
            Dialoghi(() => Click(form, "rinominaSezioniAll_Click"), (typeof(RinominaSezioniForm), f =>
            {
                f.Controls.Find("", true).OfType<TextBox>().First().Text = "S";
                f.AcceptButton.PerformClick();
            }));
            Assert.Equal(new[] { "S1", "S2", "S3" }, Righe(sezioni).Select(r => S(r, 4000)));
            // Names off, then on again.
            F<ToolStripButton>(form, "toolStripButtonDisegnaNomi").PerformClick();
            Assert.False(F<ToolStripButton>(form, "toolStripButtonImpostaNomi").Enabled);
            F<ToolStripButton>(form, "toolStripButtonDisegnaNomi").PerformClick();
            Assert.True(F<ToolStripButton>(form, "toolStripButtonImpostaNomi").Enabled);
            form.Dispose();
            Assert.Equal(1, t.DisegnaSezioniPlanimetriche(sezioni, 0));
            // Names and stations as texts, on the names layer.
            var testiDisegnati = d.Entities.Where(e => !e.Erased && e.Type == "TEXT").Select(e => (string)e.Props[1]).ToList();
            Assert.Equal(new[] { "S1", "20.00", "S2", "50.00", "S3", "300.00" }, testiDisegnati);
        }
    }
}
