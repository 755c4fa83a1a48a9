using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CadHost;
using Quatania.CDFoundationMix.Group;
using Quatania.CDLabels;
using Quatania.CDLabelsAPP;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;
using Xunit;

namespace Quatania.Tests
{
    /// <summary>
    /// 016 behind the licence gate, on tests/data/016/profilo.xml (alignment ASSE1, its profile title
    /// block C1, the active object, with two labels drawn, L2 past the title block): the editor made
    /// as its entry makes it, the dialogs answered as a user would, on a copy of support/CDLabels.
    /// </summary>
    [Collection("CDPath")]
    public class CDLabelsAPPTests
    {
        static string Dati([System.Runtime.CompilerServices.CallerFilePath] string here = "") => Path.Combine(Path.GetDirectoryName(here), "..", "data", "016");

        /// <summary>A support folder with a copy of support/CDLabels; the drawing opened.</summary>
        static string Apri()
        {
            string sup = Path.Combine(Path.GetTempPath(), "l016_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            foreach (string f in Directory.GetFiles(Path.Combine(Dati(), "..", "..", "..", "support", "CDLabels"), "*", SearchOption.AllDirectories))
            {
                string dest = sup + "CDLabels" + f.Substring(f.LastIndexOf("CDLabels") + 8);
                Directory.CreateDirectory(Path.GetDirectoryName(dest));
                File.Copy(f, dest);
            }
            File.Copy(Path.Combine(Dati(), "profilo.xml"), sup + "profilo.xml");
            Host.Open(sup + "profilo.xml");
            return sup;
        }

        static object Call(object o, string metodo, params object[] args) =>
            o.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Invoke(o is Type ? null : o, args);
        static void Click(object form, string handler) => Call(form, handler, null, EventArgs.Empty);
        static T F<T>(object o, string nome) => (T)o.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        static List<Entity> Etichette() => Host.Drawing.Entities.Where(e => !e.Erased && e.XData.ContainsKey("CD-CIVIL_DESIGN-CD-LABELS")).ToList();
        static string A(Entity e, string tag) => e.Attribs.First(a => a.Key == tag).Value;

        /// <summary>A file dialog's answer: the file name typed, then Open/Save.</summary>
        static (Type, Action<Form>) Scegli(string file) => (typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic), f =>
        {
            var tutti = new List<Control>();
            void Giu(Control c) { foreach (Control x in c.Controls) { tutti.Add(x); Giu(x); } }
            Giu(f);
            tutti.Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = file;
            tutti.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        });

        /// <summary>Runs act answering its dialogs: forms of the steps' types get their step in order; message boxes are noted and closed.</summary>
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
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            testi.Add(F<string>(f, "msgbox_text"));
                            f.Close();
                        }
                        else if (f.Visible && fatti.Add(f) && coda.FindIndex(p => p.tipo == f.GetType()) is int i && i >= 0)
                        {
                            var passo = coda[i].passo;
                            coda.RemoveAt(i);
                            f.BeginInvoke((Action)(() => passo(f)));
                        }
                };
                timer.Start();
                act();
            }
            Assert.Empty(coda);
            return testi;
        }

        [Fact]
        public void Griglia_PickPointAndProject_OkRefusesTheLabelPastTheTitleBlock_ThenErasesTheDeletedAndDrawsAll()
        {
            using (new CDPathSetting(Apri()))
            {
                // cdlabel (mode 1) stops at the licence gate; behind it, on the title block C1, the profile's labels.
                Assert.Equal("", Comando.Digita("cdlabel"));
                CDLabelsApp_Form f = null;
                Assert.Empty(Dialoghi(() => f = CDLabelsCommand.Crea(ICDLabels.GERARCHIA_TRACCIATI)));
                f.Show();
                var righe = F<IGroup>(f, "gruppoEtichette").Cast<IGroupMember>().ToList();
                Assert.Equal(new[] { 50.0, 400.0 }, righe.Select(r => double.Parse(r.getDescrizioneDato(10, 5))));
                Host.Answer("75,420");
                var e = new DatiTableEventArgs(0, righe[0], new DatoMgd(10));
                Call(f, "listaEtichette_CDButtonClick", null, e);
                Assert.Equal(75, e.Dato.reale, 6);
                // A plain polyline is no profile of the title block: asked again, the ground profile taken.
                Host.Answer("Q1", "G1");
                e = new DatiTableEventArgs(0, righe[0], new DatoMgd(22));
                Call(f, "listaEtichette_CDButtonClick", null, e);
                Assert.Equal("TERRENO", e.Dato.stringa);
                righe[0].setDato(new DatoMgd(10) { reale = 75 });

                Click(f, "buttonOK_Click");
                Assert.Equal(DialogResult.None, f.DialogResult);
                Assert.Contains("Etichetta non valida alla progressiva 400", F<TextBox>(f, "textBox_Report").Text);
                Call(f, "listaEtichette_CDGridControlUserDeletingRow", null, new DatiTableEventArgs(0, righe[1], null));
                F<IGroup>(f, "gruppoEtichette").Remove(righe[1]);
                Click(f, "buttonOK_Click");
                Assert.Equal(DialogResult.OK, f.DialogResult);
                f.Close();
                // L1 drawn anew at 75 (block, and leader from the ground profile at 111.5), L2 erased.
                Assert.Null(Host.Drawing.Find("L2"));
                Assert.Null(Host.Drawing.Find("L3"));
                Entity blocco = Etichette().Single(x => x.Type == "INSERT");
                Assert.Equal(2, Etichette().Count);
                Assert.Equal($"Pr. {75.0:F2}", A(blocco, "PROGRESSIVA"));
                Assert.Equal($"Q. {111.5:F2}", A(blocco, "QUOTA"));
                Assert.Equal(new[] { 75.0, 411.5, 75.0, 420.0 }, Etichette().Single(x => x.Type == "LINE").Points.SelectMany(p => new[] { p.x, p.y }));
                Assert.Equal("ponte", A(blocco, "TESTO"));
            }
        }

        [Fact]
        public void Griglia_OnTheAlignment_NewRowIsBoundToIt_DrawnAtItsOffset_LoadedAgain()
        {
            using (new CDPathSetting(Apri()))
            {
                Host.Drawing.Vars["CDOGGETTOATTIVO"] = "A1";
                CDLabelsApp_Form f = CDLabelsCommand.Crea(ICDLabels.GERARCHIA_TRACCIATI);
                IGroup gruppo = F<IGroup>(f, "gruppoEtichette");
                f.Show();
                // Mono's grid makes a record for an empty table's new row as it builds it (before the
                // form listens): dropped here, then the user's new row.
                foreach (IDatiRecord fantasma in gruppo.Cast<IDatiRecord>().ToList())
                    gruppo.Remove(fantasma);
                IDatiRecord r = gruppo.addNew();
                r.setDato(new DatoMgd(10) { reale = 150 });
                r.setDato(new DatoMgd(14) { reale = 5 });
                Assert.Equal("ASSE1", r.getDescrizioneDato(22, 5));
                Click(f, "buttonOK_Click");
                Assert.Equal(DialogResult.OK, f.DialogResult);
                f.Close();
                // Station 150 lies 50 m along the 45° element; the label 5 m to its left.
                Entity blocco = Etichette().Single(x => x.Type == "INSERT" && x.Handle.Length > 2);
                Assert.Equal(131.820, blocco.Points[0].x, 3);
                Assert.Equal(38.891, blocco.Points[0].y, 3);
                Assert.Equal("ASSE1", blocco.XData["CD-CIVIL_DESIGN-CD-LABELS"][1].Valore);
                CDLabelsApp_Form g = CDLabelsCommand.Crea(ICDLabels.GERARCHIA_TRACCIATI);
                Assert.Equal(150, double.Parse(F<IGroup>(g, "gruppoEtichette").Cast<IGroupMember>().Single().getDescrizioneDato(10, 5)));
                g.Dispose();
            }
        }

        [Fact]
        public void Importa_NineTabSeparatedFields_StopsAtABadLine_Esporta_WritesTheGrid()
        {
            string sup = Apri();
            using (new CDPathSetting(sup))
            {
                CDLabelsApp_Form f = CDLabelsCommand.Crea(ICDLabels.ALBERO_PROGETTO);
                f.Show();
                var testi = Dialoghi(() => Click(f, "buttonImporta_Click"), Scegli(Path.Combine(Dati(), "etichette.txt")));
                Assert.Equal("Formato file non valido:\n" + Path.Combine(Dati(), "etichette.txt"), testi.Single());
                var righe = F<IGroup>(f, "gruppoEtichette").Cast<IGroupMember>().ToList();
                Assert.Equal(4, righe.Count);
                IGroupMember nuova = righe.Single(r => r.getDescrizioneDato(15, 5) == "curva");
                Assert.Equal(new[] { "TERRENO", "P", "1" }, new[] { 22, 13, 18 }.Select(c => nuova.getDescrizioneDato(c, 5)));
                var x = new DatoMgd();
                nuova.getDato(16, x);
                Assert.Equal(1, x.reale);

                string esportato = sup + "esportate.txt";
                Dialoghi(() => Click(f, "buttonEsporta_Click"), Scegli(esportato));
                string[] linee = File.ReadAllLines(esportato).Where(l => l.Trim() != "").ToArray();
                Assert.Equal(4, linee.Length);
                // The grid's cells as text (under Mono the hidden record column comes last, a tenth field).
                Assert.Contains(string.Join("\t", 120.5.ToString("F3"), 115.0.ToString("F3"), "TERRENO", "P", "curva", 1.0.ToString("F3"), 2.0.ToString("F3"), "Base", "1"),
                    linee.Select(l => string.Join("\t", l.Split('\t').Take(9))));
                f.Close();
            }
        }

        [Fact]
        public void CorruptDialogSettings_TheDialogsOpenAtTheirDefaultSize()
        {
            string sup = Apri();
            using (new CDPathSetting(sup))
            {
                foreach (string nome in new[] { "MainDialog", "SmallDialog", "StylesDialog" })
                    File.WriteAllText(sup + "CDLabels/CDLabels_" + nome + ".xml", "<CDLabelsDialogSettings><DialogSize>");
                CDLabelsApp_Form f = CDLabelsCommand.Crea(ICDLabels.ALBERO_PROGETTO);
                Assert.Equal(new System.Drawing.Size(850, 540), f.Size);
                f.Show();
                var dimensioni = new List<System.Drawing.Size>();
                Dialoghi(() => Click(f, "button_Passa_A_Disegno_Click"), (typeof(Small_App), s => { dimensioni.Add(s.Size); s.DialogResult = DialogResult.Cancel; }));
                Dialoghi(() => Click(f, "buttonSTILI_Click"), (typeof(GestioneStili_Form), g => { dimensioni.Add(g.Size); g.DialogResult = DialogResult.Cancel; }));
                Assert.Equal(new[] { new System.Drawing.Size(262, 290), new System.Drawing.Size(792, 415) }, dimensioni);
                f.Close();
            }
        }

        [Fact]
        public void PassaADisegno_InsertsByOneAndTwoPoints_Annulla_ErasesWhatItDrew()
        {
            using (new CDPathSetting(Apri()))
            {
                CDLabelsApp_Form f = CDLabelsCommand.Crea(ICDLabels.ALBERO_PROGETTO);
                f.Show();
                Dialoghi(() => Click(f, "button_Passa_A_Disegno_Click"), (typeof(Small_App), s =>
                {
                    Host.Answer("G2");
                    Call(s, "cdDictionaryControl_Dati_CDButtonClick", null, new DatiDictionaryEventArgs(new DatoMgd(22)));
                    Host.Answer("100,415", "");
                    Click(s, "buttonInsert_Click");
                    // A two-point style: the same point twice is refused, the end point asked again.
                    F<ICDEtichetta>(s, "etichettaTemp").setDato(new DatoMgd(12) { stringa = "Tratto" });
                    Host.Answer("150,425", "150,425", "200,425", "");
                    Click(s, "buttonInsert_Click");
                    F<Button>(s, "buttonOK").PerformClick();
                }));
                Assert.Equal(4, F<IGroup>(f, "gruppoEtichette").Cast<object>().Count());
                List<Entity> nuove = Etichette().Where(x => x.Handle != "L1" && x.Handle != "L2" && x.Handle != "L3").ToList();
                Assert.Equal(new[] { $"Pr. {100.0:F2}", $"Pr. {150.0:F2}" }, nuove.Where(x => x.Type == "INSERT").Select(x => A(x, "PROGRESSIVA")));
                // The second label: its leader from the project profile (411) and its line to station 200.
                Assert.Contains(nuove, x => x.Type == "LINE" && x.Points[0].x == 150 && x.Points[1].x == 200);

                int prima = Etichette().Count;
                Dialoghi(() => Click(f, "button_Passa_A_Disegno_Click"), (typeof(Small_App), s =>
                {
                    Host.Answer("G2");
                    Call(s, "cdDictionaryControl_Dati_CDButtonClick", null, new DatiDictionaryEventArgs(new DatoMgd(22)));
                    Host.Answer("250,415", "");
                    Click(s, "buttonInsert_Click");
                    Assert.True(Etichette().Count > prima);
                    // As on Windows: the click's handler, then the dialog closes (Mono closes it on DialogResult first).
                    Click(s, "buttonUndo_Click");
                    s.DialogResult = DialogResult.Cancel;
                }));
                Assert.Equal(prima, Etichette().Count);
                Assert.Equal(4, F<IGroup>(f, "gruppoEtichette").Cast<object>().Count());
                f.Close();
            }
        }

        [Fact]
        public void GestioneStili_CopyPickBlockEditFormat_OkSavesEachStyle()
        {
            string sup = Apri();
            using (new CDPathSetting(sup))
            {
                CDLabelsApp_Form f = CDLabelsCommand.Crea(ICDLabels.ALBERO_PROGETTO);
                f.Show();
                string blocchi = sup + "CDLabels" + Path.DirectorySeparatorChar + "Blocks" + Path.DirectorySeparatorChar;
                var testi = Dialoghi(() => Click(f, "buttonSTILI_Click"), (typeof(GestioneStili_Form), g =>
                {
                    IGroupMember basePrimo = F<IGroup>(g, "gruppoStili").Cast<IGroupMember>().First();
                    Call(g, "listaStili_CDGridControlCurrentRowChanged", null, new DatiTableEventArgs(0, basePrimo, null));
                    Click(g, "creaNuovoDaCorrente_Click");
                    // The text slot wants a block with a TESTO attribute: the first file lacks it.
                    Call(g, "datiStile_CDButtonClick", null, new DatiDictionaryEventArgs(new DatoMgd((int)datitipo.STILE_SELEZIONA_MTEXT)));
                    Call(g, "datiStile_CDButtonClick", null, new DatiDictionaryEventArgs(new DatoMgd((int)datitipo.STILE_SELEZIONA_MTEXT)));
                    Call(g, "datiStile_CDButtonClick", null, new DatiDictionaryEventArgs(new DatoMgd(1001)));
                    Click(g, "buttonOK_Click");
                }),
                Scegli(Path.Combine(Dati(), "Simbolo.dwg")), Scegli(blocchi + "Etichetta.dwg"),
                (typeof(FormatoDato_Form), d =>
                {
                    ((CDDictionaryControl)d.Controls[0]).getCurrentDictionaryData().setDato(new DatoMgd(1) { intero = 3 });
                    ((Button)d.AcceptButton).PerformClick();
                }));
                Assert.Equal(new[] { "Il file selezionato non contiene gli attributi attesi." }, testi);
                string styles = sup + "CDLabels" + Path.DirectorySeparatorChar + "Styles" + Path.DirectorySeparatorChar;
                Assert.Equal(new[] { "Base [Copia].xml", "Base.xml", "Tratto.xml" }, Directory.GetFiles(styles).Select(Path.GetFileName).OrderBy(n => n));
                var copia = System.Xml.Linq.XElement.Load(styles + "Base [Copia].xml");
                Assert.Equal(blocchi + "Etichetta.dwg", (string)copia.Elements("Blocco").Single(b => (int)b.Attribute("codice") == 321).Attribute("file"));
                Assert.Equal(3, (int)copia.Elements("Formato").Single(b => (int)b.Attribute("codice") == 1001).Attribute("decimali"));
                Assert.True(F<bool>(f, "stiliModificati"));
                f.Close();
            }
        }

        [Fact]
        public void StyleCheck_MissingBlockFile_ReportedOnLoad()
        {
            string sup = Apri();
            File.WriteAllText(sup + "CDLabels/Styles/Rotto.xml", "<Stile nome=\"Rotto\" riferimento=\"303\"><Blocco codice=\"320\" file=\"CDLabels/Blocks/Manca.dwg\" /></Stile>");
            using (new CDPathSetting(sup))
            {
                CDLabelsApp_Form f = CDLabelsCommand.Crea(ICDLabels.ALBERO_PROGETTO);
                var testi = Dialoghi(() => f.Show());
                Assert.Equal("Sono stati riscontrati alcuni problemi nei file di stile.\r\nPrima di proseguire, si consiglia di aprire l'editor degli stili.", testi.Single());
                Assert.Equal("> \"Rotto\": Stile non valido.\r\n   - File modello non trovato:\r\n     CDLabels/Blocks/Manca.dwg\r\n     Impossibile selezionare il file modello predefinito: file non trovato.\r\n"
                    + "   --------------------------------------------------------------------------------------------------------------------------------------\r\n",
                    F<TextBox>(f, "textBox_Report").Text);
                f.Close();
            }
        }
    }
}
