using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using ReportVolumiViewer;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace Quatania.Tests
{
    [Collection("CDPath")]
    public class ReportVolumiViewerTests : IDisposable
    {
        // The Word export needs the font "Consolas": before any drawing starts, a fontconfig setting
        // lists DejaVu Sans Mono under that name too.
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void ConsolasFont()
        {
            if (Environment.GetEnvironmentVariable("FONTCONFIG_FILE") != null) return;
            string dir = Path.Combine(Path.GetTempPath(), "quatania-fc");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "fonts.conf"), "<fontconfig><dir>/usr/share/fonts</dir><cachedir>" + dir +
                "</cachedir><match target=\"scan\"><test name=\"family\"><string>DejaVu Sans Mono</string></test>" +
                "<edit name=\"family\" mode=\"prepend\"><string>Consolas</string></edit></match></fontconfig>");
            Environment.SetEnvironmentVariable("FONTCONFIG_FILE", Path.Combine(dir, "fonts.conf"));
        }

        static readonly ArrayList Page1 = new ArrayList { "Pagina 1", "#INTSEZ#", "S1;0.00;12.5;3.0", "S2;20.00;10.0;8.0" };
        static readonly ArrayList Page2 = new ArrayList { "Pagina 2", "#INTVOL#", "S1;S2;225.0;110.0", 42 };

        readonly string cd = Path.Combine(Path.GetTempPath(), "q018-" + Guid.NewGuid().ToString("N")) + "/";
        readonly CDPathSetting setting;

        public ReportVolumiViewerTests()
        {
            string support = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(support, "support"))) support = Path.GetDirectoryName(support.TrimEnd('/'));
            Directory.CreateDirectory(cd);
            foreach (string f in Directory.GetFiles(Path.Combine(support, "support")))
                File.Copy(f, cd + Path.GetFileName(f));
            setting = new CDPathSetting(cd);
        }

        public void Dispose()
        {
            setting.Dispose();
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is ReportWindow || f is FormIntestazioni).ToList()) f.Close();
        }

        // Runs act while answering its dialogs as a user would: message boxes are read and closed,
        // a file dialog gets fileName and its OK button.
        internal static List<string> Answer(Action act, string fileName = null)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.Close();
                    }
                    else if (f.AcceptButton != null && fileName != null)
                    {
                        All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                        f.AcceptButton.PerformClick();
                    }
                }
            };
            timer.Start();
            try { act(); } finally { timer.Stop(); }
            return texts;
        }

        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        static T Find<T>(Form f, string name) where T : class =>
            f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f) as T;

        static string[] Texts(DataGridView g) =>
            g.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();

        static ReportWindow Viewer()
        {
            var rows = new ArrayList(Page1);
            rows.AddRange(Page2);
            ReportViewerInvoker.startViewer(rows, 0);
            Application.DoEvents();
            return Application.OpenForms.OfType<ReportWindow>().Last();
        }

        [Fact]
        public void Main_OpensReportWindow()
        {
            string title = null;
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) => { var w = Application.OpenForms.OfType<ReportWindow>().FirstOrDefault(); if (w != null) { title = w.Text; w.Close(); } };
            timer.Start();
            typeof(ReportWindow).Assembly.EntryPoint.Invoke(null, null);
            timer.Stop();
            Assert.Equal("Civil Design - report calcolo volumi", title);
        }

        [Fact]
        public void StartViewer_ExpandsHeaderCodes_MarksPages_SkipsNonText()
        {
            var grid = Find<DataGridView>(Viewer(), "dataGridView1");
            Assert.Equal(new[] {
                "Pagina 1|||", "Sezione|Progressiva|Area sterro|Area riporto", "|m|m²|m²", "S1|0.00|12.5|3.0", "S2|20.00|10.0|8.0",
                "Pagina 2|||", "Da sezione|A sezione|Volume sterro|Volume riporto", "||m³|m³", "S1|S2|225.0|110.0" }, Texts(grid));
            Assert.Equal(new[] { 0, 5 }, grid.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[3].Style.BackColor == Color.Gainsboro).Select(r => r.Index));
        }

        [Fact]
        public void Menus_SelectCopySaveOpenAndSectionNavigation()
        {
            var w = Viewer();
            var grid = Find<DataGridView>(w, "dataGridView1");
            Find<ToolStripMenuItem>(w, "selezionaTuttoToolStripMenuItem").PerformClick();
            Assert.Equal(40, grid.SelectedCells.Count);
            Find<ToolStripMenuItem>(w, "copiaTuttoToolStripMenuItem").PerformClick();
            Assert.Contains("Sezione\tProgressiva\tArea sterro\tArea riporto", Clipboard.GetText());
            grid.ClearSelection();
            grid[0, 3].Selected = true;
            Find<ToolStripMenuItem>(w, "copiaSelezioneToolStripMenuItem").PerformClick();
            Assert.Equal("S1", Clipboard.GetText().Trim());

            grid.CurrentCell = grid[0, 2];
            Find<ToolStripButton>(w, "nextSectionToolStripButton").PerformClick();
            Assert.Equal(5, grid.CurrentCell.RowIndex);
            Find<ToolStripButton>(w, "previousSectionToolStripButton").PerformClick();
            Assert.Equal(0, grid.CurrentCell.RowIndex);

            // The CSV holds the rows as handed in, text rows only.
            string csv = cd + "computo.csv";
            Answer(() => Find<ToolStripMenuItem>(w, "salvaComputoInCSVToolStripMenuItem").PerformClick(), csv);
            Assert.Equal(new[] { "Pagina 1", "#INTSEZ#", "S1;0.00;12.5;3.0", "S2;20.00;10.0;8.0", "Pagina 2", "#INTVOL#", "S1;S2;225.0;110.0" }, File.ReadAllLines(csv));

            // File > Apri shows a saved CSV as it is.
            Answer(() => Find<ToolStripMenuItem>(w, "apriToolStripMenuItem").PerformClick(), csv);
            Assert.Equal("#INTSEZ#|||", Texts(grid)[1]);
        }

        [Fact]
        public void Intestazioni_EditSaveFactoryPresetsCancel()
        {
            // A line without a title is a mistake the reader skips.
            File.AppendAllText(cd + "CalcVolReport.properties", "#NOTITLE#=\n");
            var w = Viewer();
            Find<ToolStripMenuItem>(w, "intestazioniToolStripMenuItem").PerformClick();
            Application.DoEvents();
            var fi = Application.OpenForms.OfType<FormIntestazioni>().Last();
            var grid = Find<DataGridView>(fi, "dataGridView1");
            Assert.Equal(new[] { "#INTSEZ#", "#INTVOL#" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value));

            Action<string> edit = t => { grid.CurrentCell = grid[1, 1]; grid.BeginEdit(true); grid.EditingControl.Text = t; grid.EndEdit(); };
            edit("Non salvato");
            Find<Button>(fi, "buttonCancel").PerformClick();
            Assert.StartsWith("Da sezione;", (string)grid[1, 1].Value);

            edit("Volumi");
            Find<Button>(fi, "buttonConfirm").PerformClick();
            Assert.Contains("#INTVOL#=Volumi", File.ReadAllLines(cd + "CalcVolReport.properties"));

            Find<Button>(fi, "buttonFactoryPresets").PerformClick();
            Assert.StartsWith("Da sezione;", (string)grid[1, 1].Value);
            Assert.True(Find<Button>(fi, "buttonConfirm").Enabled);
        }

        [Fact]
        public void CreateReport_Excel_OneSheetPerBufferedPage()
        {
            ReportViewerInvoker.CreateReport(true, 0);
            ReportViewerInvoker.startViewer(Page1, 1);
            ReportViewerInvoker.startViewer(Page2, 1);
            string path = Path.GetTempPath() + "\\" + "calcvol" + ".xlsx";
            File.Delete(path);
            Answer(() => ReportViewerInvoker.CreateReport(false, (int)TIPO_EXPORT.EXCEL_CALCVOL));
            using (var doc = SpreadsheetDocument.Open(path, false))
            {
                var wb = doc.WorkbookPart;
                var sheets = wb.Workbook.Descendants<DocumentFormat.OpenXml.Spreadsheet.Sheet>().ToList();
                Assert.Equal(new[] { "Calcolo Volumi 1", "Calcolo Volumi 2" }, sheets.Select(s => s.Name.Value));
                var cells = ((WorksheetPart)wb.GetPartById(sheets[1].Id)).Worksheet.Descendants<DocumentFormat.OpenXml.Spreadsheet.Cell>().ToList();
                Assert.Equal("Volume sterro", cells.First(c => c.CellReference == "C2").InnerText);
                Assert.Equal("225", cells.First(c => c.CellReference == "C4").CellValue.Text);
                Assert.Equal("m³", cells.First(c => c.CellReference == "D3").InnerText);
            }
        }

        [Fact]
        public void HeaderWiderThanTheLines_AndItalianNumbersInExcel()
        {
            // The header expands into four fields while every line has one.
            Assert.Empty(Answer(() => ReportViewerInvoker.startViewer(new ArrayList { "Pagina 1", "#INTVOL#" }, 0)));
            Assert.Equal(new[] { "Pagina 1|||", "Da sezione|A sezione|Volume sterro|Volume riporto", "||m³|m³" },
                Texts(Find<DataGridView>(Application.OpenForms.OfType<ReportWindow>().Last(), "dataGridView1")));

            // Under an Italian locale a decimal comma and a decimal point both give the number meant.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            string path = Path.GetTempPath() + "\\" + "calcvol" + ".xlsx";
            File.Delete(path);
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("it-IT");
                ReportViewerInvoker.CreateReport(true, 0);
                ReportViewerInvoker.startViewer(new ArrayList { "S1;1,5;225.0" }, 1);
                Answer(() => ReportViewerInvoker.CreateReport(false, (int)TIPO_EXPORT.EXCEL_CALCVOL));
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
            using (var doc = SpreadsheetDocument.Open(path, false))
            {
                var cells = doc.WorkbookPart.WorksheetParts.Single().Worksheet.Descendants<DocumentFormat.OpenXml.Spreadsheet.Cell>().ToList();
                Assert.Equal(new[] { "1.5", "225" }, new[] { "B1", "C1" }.Select(r => cells.First(c => c.CellReference == r).CellValue.Text));
            }
        }

        [Theory]
        [InlineData(TIPO_EXPORT.WORD_CALCVOL, "CalcVolReport.txt", "calcvol.docx", "Sez 1|2  100.5")]
        [InlineData(TIPO_EXPORT.WORD_SRMOD, "SRModReport.txt", "srmod.docx", "│ 2 │ ──1.5 ────")]
        public void CreateReport_Word_FromTextReport(TIPO_EXPORT tipo, string txt, string docx, string line)
        {
            File.WriteAllText(cd + txt, "Pagina 1\r\nSez 1?2  100.5\r\nPag. 1\r\n\f\r\n| 2 | --1.5 ----\r\n");
            Answer(() => ReportViewerInvoker.CreateReport(false, (int)tipo));
            using (var doc = WordprocessingDocument.Open(cd + docx, false))
            {
                var body = doc.MainDocumentPart.Document.Body;
                Assert.Contains(line, body.Descendants<W.Text>().Select(t => t.Text));
                Assert.Single(body.Descendants<W.Break>());
                Assert.Equal(2, body.Elements<W.Paragraph>().Count());
            }
        }

        [Fact]
        public void CreateReport_Word_WithoutTextReport_SaysSoAndWritesNothing()
        {
            var texts = Answer(() => ReportViewerInvoker.CreateReport(false, (int)TIPO_EXPORT.WORD_CALCVOL));
            Assert.Equal(new[] { "Impossibile creare il report!" }, texts);
            Assert.False(File.Exists(cd + "calcvol.docx"));
        }

        [Fact]
        public void DocxManager_ReplacesTagsAppendsRunsAndPageBreak()
        {
            string file = cd + "tag.docx", png = cd + "logo.png";
            using (var bmp = new Bitmap(4, 3)) bmp.Save(png);
            using (var d = WordprocessingDocument.Create(file, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
                d.AddMainDocumentPart().Document = new W.Document(new W.Body(
                    new W.Paragraph(new W.Run(new W.Text("titolo: <#TIT")), new W.Run(new W.Text("OLO#>"))),
                    new W.Table(new W.TableRow(new W.TableCell(new W.Paragraph(new W.Run(new W.Text("<#LOGO#>"))))))));
            var m = new Quatania.DocxManager.CDDocxManager();
            Assert.Equal(1, m.OpenDocx(file, true));
            m.ReplaceText("<#TITOLO#>", "Computo");
            m.ReplaceTextWithImage("<#LOGO#>", png);
            m.AppendParagraph();
            m.AddRun("riga", true);
            m.AddPageBreak();
            Assert.Equal(1, m.CloseDocx(true));
            using (var d = WordprocessingDocument.Open(file, false))
            {
                var body = d.MainDocumentPart.Document.Body;
                Assert.Equal("titolo: Computo", body.Elements<W.Paragraph>().First().InnerText);
                Assert.Equal(3, (long)body.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent>().Single().Cy / 9525);
                Assert.Single(d.MainDocumentPart.ImageParts);
                Assert.Equal("riga", body.Elements<W.Paragraph>().Last().InnerText);
                Assert.Single(body.Descendants<W.Break>());
            }
        }

        [Fact]
        public void DocxManager_ReplacesOnlyTheTag_KeepsTheTextAndOtherTagsAround()
        {
            string file = cd + "tag2.docx";
            using (var d = WordprocessingDocument.Create(file, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
                d.AddMainDocumentPart().Document = new W.Document(new W.Body(
                    new W.Paragraph(new W.Run(new W.Text("Opera: <#TITOLO#> del <#DATA#>")))));
            var m = new Quatania.DocxManager.CDDocxManager();
            Assert.Equal(1, m.OpenDocx(file, true));
            m.ReplaceText("<#TITOLO#>", "Computo");
            m.ReplaceText("<#DATA#>", "2024");
            Assert.Equal(1, m.CloseDocx(true));
            using (var d = WordprocessingDocument.Open(file, false))
                Assert.Equal("Opera: Computo del 2024", d.MainDocumentPart.Document.Body.InnerText);
        }
    }
}
