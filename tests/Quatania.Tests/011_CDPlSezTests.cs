using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CadHost;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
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

        /// <summary>Runs act while answering its dialogs (005's helper: steps in order, message boxes noted and answered Yes when they offer it).</summary>
        static List<string> Dialoghi(Action act, params (Type tipo, Action<Form> passo)[] passi) => Strada.Dialoghi(act, passi);

        static IEnumerable<Control> Tutti(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Tutti(x)));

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
        public void Commands_LicenceGateRefuses_NothingOpensOrChanges()
        {
            Drawing d = Apri();
            int n = d.Entities.Count;
            // Each command is found and started, and stops at the gate before any prompt.
            Assert.Equal("", Comando.Digita("cdplsez", "cdplsez1", "cdnsez", "cdprsez", "cdprsez1", "cdcalcsez", "cdcalcprof"));
            Assert.Equal(n, d.Entities.Count);
            Assert.Empty(Application.OpenForms.Cast<Form>());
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

        // Passes once the CAD stand-in's selection filter reads code 5020 (the entity type) as it
        // reads code 0: the code selects the survey points and turnouts with it.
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
            Assert.Equal(new[] { 50, 177.782 }, Progressive(sezioni));
            Dialoghi(() => Click(form, "buttonInserimentoAutomatico_Click"), (typeof(InserimentoAutomaticoForm), f =>
            {
                F<RadioButton>(f, "radioButtonScambi").PerformClick();
                F<TextBox>(f, "tb_prefissoInizio").Text = "I";
                F<TextBox>(f, "tb_prefissoFine").Text = "F";
                F<Button>(f, "buttonOk").PerformClick();
            }));
            // The turnout at station 120, 30 m long, right-hand: from 120 to 150.
            Assert.Equal(new[] { "1", "IS1", "FS1", "P7" }, Righe(sezioni).Select(r => S(r, 4000)));
            Assert.Equal(new[] { 50, 120, 150, 177.782 }, Progressive(sezioni));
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
                Tutti(f).OfType<TextBox>().Last().Text = file;
                f.AcceptButton.PerformClick();
            }));
            Assert.Equal(new[] { "Eliminare le sezioni esistenti?" }, testi);
            // The line with no station is skipped.
            Assert.Equal(new[] { "A", "C" }, Righe(sezioni).Select(r => S(r, 4000)));
            // Station 300 lies 58.579 m along the third element.
            Assert.Equal(258.579, R(Righe(sezioni)[1], 4004), 3);
            // The profile holds section P1 at station 50.
            Click(form, "buttonSezioniDaProfilo_Click");
            Assert.Equal(new[] { "A", "P1", "C" }, Righe(sezioni).Select(r => S(r, 4000)));
            Dialoghi(() => Click(form, "rinominaSezioniAll_Click"), (typeof(RinominaSezioniForm), f =>
            {
                Tutti(f).OfType<TextBox>().First(x => !(x.Parent is UpDownBase)).Text = "S";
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

        /// <summary>CDPlSez1Command after the gate, from the section (or line) found: its form, edited, OK, the section drawn.</summary>
        static void PlSez1(ISezioniMgd sezioni, ITracciato t, bool nuova, double prog, Action<ISezioneMgd> modifica = null)
        {
            var dn = new DatiNomiSez();
            sezioni.GetDatiNomeSezione(dn, 1);
            var form = new CDPlSez1Form(t, diz, "", true, dn);
            Assert.Equal(1, form.aggiungiSezione(sezioni, "SEZIONI", nuova, prog));
            var sez = (ISezioneMgd)Righe(sezioni)[0].getContenuto();
            modifica?.Invoke(sez);
            Assert.Equal(DialogResult.OK, Ok(form));
            Assert.Equal(1, t.DisegnaSezionePlanimetrica(sez));
        }

        static DialogResult Ok(Form form, Action<Form> prima = null)
        {
            DialogResult esito = DialogResult.None;
            Dialoghi(() => esito = form.ShowDialog(), (form.GetType(), f => { prima?.Invoke(f); ((Button)f.Controls.Find("Ok", true)[0]).PerformClick(); }));
            return esito;
        }

        static ISezioniMgd Nuove(int richiedente)
        {
            var s = (ISezioniMgd)CDEngineeringFactory.allocaICDObject(2535);
            s.Inizializza(richiedente);
            return s;
        }

        [Fact]
        public void CDPlSez1_EditOneSection_RedrawnWithItsName()
        {
            Drawing d = Apri();
            ISezioniMgd sezioni = Nuove(4018);
            ITracciato t = sezioni.CercaAsseECaricaSezione(EntityOf("S1"), 0);
            // The station typed in the section's sheet: the position follows.
            PlSez1(sezioni, t, false, -9.999999999e+08, sez =>
            {
                sez.setDato(new DatoMgd(4002) { reale = 80 });
                Assert.Equal(80, R(sez, 4004), 6);
            });
            Assert.Null(d.Find("S1"));
            Assert.Equal(80, Sezioni(d).Single().Points[0].x, 6);
            Assert.Equal(new[] { "1", "80.00" }, d.Entities.Where(e => !e.Erased && e.Type == "TEXT").Select(e => (string)e.Props[1]));
        }

        static IEntityIDMgd EntityOf(string handle)
        {
            CADFactory.GetGeneralUtils().GetCurDb(out var db);
            db.GetEntityID(out IEntityIDMgd id, handle);
            return id;
        }

        [Fact]
        public void CDPlSez1_ConvertLineAndInsertAtPoint()
        {
            Drawing d = Apri();
            // The plain line L9 across the third element becomes a section: 20 m left, 15 m right.
            ISezioniMgd sezioni = Nuove(4018);
            ITracciato t = sezioni.CercaAsseECaricaSezione(EntityOf("L9"), 1);
            PlSez1(sezioni, t, true, -9.999999999e+08);
            Assert.Null(d.Find("L9"));
            Entity convertita = Sezioni(d).Single(e => e.Points[0].x == 250);
            Assert.Equal(291.421, (double)convertita.XData["CD-CIVIL_DESIGN-CD-PD"][2].Valore, 3);
            Assert.Equal(15.0, (double)convertita.XData["CD-CIVIL_DESIGN-CD-PD"][5].Valore, 6);
            // A new single section at a picked point beside the first element.
            sezioni = Nuove(4018);
            sezioni.SingolaSezione();
            double prog = 0;
            t.getDatiSuPunto(new Point3DMgd(30, -5, 0), ref prog);
            PlSez1(sezioni, t, true, prog);
            Assert.Contains(Sezioni(d), e => e.Points[0].x == 30 && e.Points[0].y == 20);
        }

        [Fact]
        public void CDNsez_NamesPrefixed_RedrawnForAllSections()
        {
            Drawing d = Apri();
            Host.Answer("A1");
            ITracciato t = ITracciatoFactoryMgd.getFactory(0).selezionaTracciato("", 1, 1);
            ISezioniMgd sezioni = Nuove(4019);
            var dn = new DatiNomiSez();
            sezioni.GetDatiNomeSezione(dn, 1);
            var form = new CDNsezForm(t, diz, "", true, dn);
            form.aggiungiSezioni(sezioni, "SEZIONI");
            Assert.Equal(DialogResult.OK, Ok(form, f =>
            {
                ImpostaNomiUC uc = F<ImpostaNomiUC>(f, "impNomiUC");
                F<TextBox>(uc, "textBoxPrefissoNome").Text = "Sez. ";
                F<CheckBox>(uc, "checkBoxDisProgressiva").Checked = false;
            }));
            t.DisegnaSezioniPlanimetriche(sezioni, 1);
            Assert.Equal(new[] { "Sez. 1" }, d.Entities.Where(e => !e.Erased && e.Type == "TEXT").Select(e => (string)e.Props[1]));
            Assert.Equal(new[] { "S1" }, Sezioni(d).Select(e => e.Handle));
        }

        /// <summary>CDPrSezCommand after the gate: the active profile title block and its sections' form.</summary>
        static (IGestioneOggettoMgd, ISezioniMgd, CDPrSezForm) PrSez()
        {
            IGestioneOggettoMgd attivo = IGestioneOggettoFactoryMgd.getFactory(4).getGestioneOggetto(0);
            attivo.caricaDaId(EntityOf("C1"));
            attivo.Attiva();
            Assert.True(utility.verificaAmbienteProfilo());
            var id = CADFactory.GetGeneralUtils().GetOggettoAttivo();
            var cartiglio = (IGestioneOggettoMgd)CDEngineeringFactory.allocaICDObject(id, (ICDObjectMgd.CdInterfaceTypes)5023);
            var form = new CDPrSezForm(cartiglio, diz, "", 0);
            ISezioniMgd sezioni = Nuove(4021);
            form.aggiungiSezioni(sezioni, "SEZIONI");
            form.Show();
            return (cartiglio, sezioni, form);
        }

        static DataGridView Griglia(Form f) => F<GenericForms.CDGridControl>(f, "gridControl").DataGridView1;

        static void Colonna(Form f, int colonna)
        {
            DataGridView g = Griglia(f);
            g.ClearSelection();
            g[colonna, 0].Selected = true;
        }

        [Fact]
        public void CDPrSez_SeriesSectionsAndElevations_OkDrawsThemOnTheProfile()
        {
            Drawing d = Apri();
            var (cartiglio, sezioni, form) = PrSez();
            Assert.Equal("100.000", form.Controls.Find("textBoxQrif", true)[0].Text);
            Click(form, "toolStripButtonSezDaTracciato_Click");
            // Plan section 1 at station 50: ground 111 (110 at 0, 112 at 100), project 111.
            Assert.Equal(new[] { "P1", "1" }, Righe(sezioni).Select(r => S(r, 4000)));
            Assert.Equal("111.000", S(Righe(sezioni)[1], 4100));
            // On the ground profile's vertices.
            Host.Answer("G1");
            Click(form, "toolStripButtonSezioniSuPolilinea_Click");
            Assert.Equal(new[] { 0, 50, 50, 100, 341.421 }, Progressive(sezioni));
            Assert.Equal("105.000", S(Righe(sezioni)[4], 4100));
            Dialoghi(() => Click(form, "toolStripButtonNuovaSerieQuote_Click"), (typeof(FormRequest), f =>
            {
                f.Controls.OfType<TextBox>().Single().Text = "rilievo";
                f.AcceptButton.PerformClick();
            }));
            Assert.Equal("RILIEVO", Griglia(form).Columns[5].HeaderText);
            // Elevations of the new series from the polyline Q1 (408, elevation 108).
            Colonna(form, 5);
            Host.Answer("Q1");
            Click(form, "CalcQsuPolilinea_Click");
            Assert.All(Righe(sezioni), r => Assert.Equal("108.000", S(r, 4102)));
            // The project series cannot be deleted; the new one can.
            Colonna(form, 4);
            Click(form, "eliminaSerieQuote_Click");
            Colonna(form, 5);
            var testi = Dialoghi(() => Click(form, "eliminaSerieQuote_Click"));
            Assert.Equal(new[] { "Vuoi davvero eliminare la serie di quote?" }, testi);
            Assert.Equal(6, Griglia(form).Columns.Count);
            Dialoghi(() => Click(form, "rinominaSezioniAll_Click"), (typeof(RinominaSezioniForm), f => f.AcceptButton.PerformClick()));
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, Righe(sezioni).Select(r => S(r, 4000)));
            form.Close();
            Assert.Equal(1, cartiglio.DisegnaSezioniProfilo(sezioni));
            var disegnate = d.Entities.Where(e => !e.Erased && e.Type == "INSERT" && e.Block == "CDSEZPROF").ToList();
            Assert.Equal(new[] { 0, 50, 50, 100, 341.421 }, disegnate.Select(e => Math.Round(e.Points[0].x, 3)).OrderBy(x => x));
            Assert.All(disegnate, e => Assert.Equal(400, e.Points[0].y, 6));
            Assert.Null(d.Find("R1"));
        }

        [Fact]
        public void CDPrSez_ImportAndElevationOutOfFrameRefused()
        {
            Apri();
            var (cartiglio, sezioni, form) = PrSez();
            string file = Path.Combine(Path.GetTempPath(), "profilo011.txt");
            File.WriteAllLines(file, new[] { "X;25;107;109", "Y;75;108.5" });
            var testi = Dialoghi(() => Click(form, "importaToolStripMenuItem_Click"), (typeof(ImportaSezioniForm), f =>
            {
                Tutti(f).OfType<TextBox>().Last().Text = file;
                f.AcceptButton.PerformClick();
            }));
            Assert.Equal(new[] { "Eliminare le sezioni esistenti?" }, testi);
            Assert.Equal(new[] { "X", "Y" }, Righe(sezioni).Select(r => S(r, 4000)));
            Assert.Equal(new[] { "109.000", "" }, Righe(sezioni).Select(r => S(r, 4101)));
            // An elevation above the frame's top (130) is refused and cleared.
            testi = Dialoghi(() => Righe(sezioni)[1].setDato(new DatoMgd(4101) { stringa = "140" }));
            Assert.Equal(new[] { "La quota deve essere compresa tra tra quella di riferimento e quella massima!" }, testi);
            Assert.Equal("", S(Righe(sezioni)[1], 4101));
            form.Close();
        }

        [Fact]
        public void CDPrSez1_EditOneAndInsertInsideTheFrame()
        {
            Drawing d = Apri();
            IGestioneOggettoMgd attivo = IGestioneOggettoFactoryMgd.getFactory(4).getGestioneOggetto(0);
            attivo.caricaDaId(EntityOf("C1"));
            var cartiglio = (IGestioneOggettoMgd)CDEngineeringFactory.allocaICDObject(EntityOf("C1"), (ICDObjectMgd.CdInterfaceTypes)5023);
            // The section the entity menu hands on (LastSelectedId).
            ISezioniMgd sezioni = Nuove(4022);
            cartiglio.caricaSezioneProfilo(sezioni, EntityOf("R1"), 0, 0);
            var form = new CDPrSez1Form(cartiglio, diz, "", 0);
            Assert.Equal(1, form.aggiungiSezione(sezioni, "SEZIONI"));
            Assert.Equal(DialogResult.OK, Ok(form, f => Righe(sezioni)[0].setDato(new DatoMgd(4002) { reale = 60 })));
            Assert.Equal(1, cartiglio.DisegnaSezioniProfilo(sezioni));
            Assert.Null(d.Find("R1"));
            // A point outside the frame is refused; one inside gives a section there.
            sezioni = Nuove(4022);
            Assert.Equal(0, cartiglio.caricaSezioneProfilo(sezioni, null, 120, 450));
            Assert.Equal(1, cartiglio.caricaSezioneProfilo(sezioni, null, 120, 415));
            Assert.Equal("115.000", S(Righe(sezioni)[0], 4100));
            form = new CDPrSez1Form(cartiglio, diz, "", 0);
            form.aggiungiSezione(sezioni, "SEZIONI");
            Assert.Equal(DialogResult.OK, Ok(form));
            cartiglio.DisegnaSezioniProfilo(sezioni);
            Assert.Equal(new[] { 60.0, 120.0 }, d.Entities.Where(e => !e.Erased && e.Block == "CDSEZPROF").Select(e => e.Points[0].x).OrderBy(x => x));
        }

        [Fact]
        public void CDCalcSez_NativePickGivesNone_SettingsFormSavesCalcsezpnt()
        {
            string dir = Path.Combine(Path.GetTempPath(), "support011");
            Directory.CreateDirectory(Path.Combine(dir, "section_frames"));
            string repo = Path.Combine(Dati(), "..", "..", "..", "support");
            foreach (string f in new[] { "Calcsezpnt.set", "DefaultSettings.set", Path.Combine("section_frames", "A3.dwg") })
                File.Copy(Path.Combine(repo, f), Path.Combine(dir, f), true);
            using (new CDPathSetting(dir + Path.DirectorySeparatorChar))
            {
                Apri();
                // The native module picks no alignment: the command ends before its dialog.
                var calc = new CdCalcSez(diz, 0);
                var layers = new List<string>();
                CdCalcSez.GetNoXrifLayers(ref layers);
                var frm = new CdCalcSezForm(diz, new List<SezData> { new SezData { Nome = "1", Progressiva = 50 } }, layers, new List<string> { "SEZIONI" })
                { ActType = 0, csset = F<CalcSezSettings>(calc, "settings"), NomeTrac = "ASSE1" };
                frm.Init();
                DialogResult esito = DialogResult.None;
                // OK with sections on a sheet but no sheet frame chosen is refused; then the A3 frame,
                // contour polylines on layer TERRENO, elevation fixed.
                var testi = Dialoghi(() => esito = frm.ShowDialog(), (typeof(CdCalcSezForm), f =>
                {
                    F<Button>(f, "b_ok").PerformClick();
                    F<ComboBox>(f, "cb_cart").SelectedItem = "A3";
                    F<ComboBox>(f, "cb_tipomod").SelectedIndex = 1;
                    F<ComboBox>(f, "cb_laymod").SelectedItem = "PROFILO";
                    F<ComboBox>(f, "cb_qrif").SelectedIndex = 2;
                    F<Button>(f, "b_ok").PerformClick();
                }));
                Assert.Equal(new[] { "Selezionare un cartglio!" }, testi);
                Assert.Equal(DialogResult.OK, esito);
                // What calcSez does after OK, around the native extraction: keep and save the settings.
                typeof(CdCalcSez).GetField("settings", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(calc, frm.csset);
                typeof(CdCalcSez).GetMethod("ScriviImpostazioni", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(calc, new object[] { 0.01 });
                string[] righe = File.ReadAllLines(Path.Combine(dir, "Calcsezpnt.set"));
                Assert.Equal(new[] { "2,2,1,1,0,1,", "<A3>", "2" }, righe.Take(3));
                Assert.Equal("<PROFILO>", righe[6]);
            }
        }

        [Fact]
        public void CDCalcProf_ProfileAndPolylinesToModel_FormsGiveTheNativeCallItsData()
        {
            Apri();
            Host.Answer("A1");
            CdCalcProf calc = null;
            Dialoghi(() => calc = new CdCalcProf(diz, 0), (typeof(CdCalcProfForm), f =>
            {
                Assert.Contains("SEZIONI", F<ComboBox>(f, "cb_laysez").Items.Cast<string>());
                // The arc step, shown as en-US "10.000", reads back as 10 on a comma-decimal locale too.
                var cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("it-IT");
                try { f.GetType().GetMethod("TextBoxValidating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { F<TextBox>(f, "tb_val"), new System.ComponentModel.CancelEventArgs() }); }
                finally { System.Threading.Thread.CurrentThread.CurrentCulture = cultura; }
                F<CheckBox>(f, "ck_profsez").Checked = true;
                F<Button>(f, "button1").PerformClick();
            }));
            DatiCalcProf dati = F<DatiCalcProf>(calc, "dati");
            Assert.Equal(1, dati.profsez);
            Assert.Equal("SEZIONI", dati.laysez);
            Assert.Equal(10, dati.passolarco);
            // pol2dmod (Start2) stops at the licence gate; behind it, polylines to model.
            Assert.Equal("", Comando.Digita("pol2dmod"));
            Dialoghi(() => calc = new CdCalcProf(diz, -1), (typeof(CdCalcProfForm), f =>
            {
                Assert.Equal("Polilinee 2D -> Modello", f.Text);
                F<Button>(f, "button1").PerformClick();
            }));
            dati = F<DatiCalcProf>(calc, "dati");
            Assert.Equal(new[] { 1, 0 }, new[] { dati.profmod, dati.profcart });
        }
    }
}
