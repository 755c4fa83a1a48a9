/*
 * Handles the main form's menu and button events: switching views, running the analysis check,
 * writing RTF reports, editing the data grid, and saving and loading projects as XML. The selected
 * tab drives most of it. It picks which calculation is reported and which type name goes into the
 * save filter, and it is stored in the project as TipoLaminazione. Opening a file passes that
 * index to ApplyView and puts the file path in statusLabel, which saving then offers as the
 * default file name. The grid rows become the Qin pairs of a saved project.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ZedGraph;
using System.Xml.Serialization;
using Quatania.CDTranslatorMgd;

namespace Lamina
{
    public partial class MainForm : Form
    {
        private void OnTabChanged(object sender, EventArgs e)
        {
            // Leaving the routing tab keeps the chart series; returning to it clears them so stale
            // curves are not mixed with a new run.
            if (mainTabs.SelectedTab == RoutingTab)
            {
                ClearGraphLists();
            }
        }

        /// <summary>
        /// Each of the four view handlers calls ApplyView with its own fixed view value and no
        /// project data; only OpenProjectFile passes loaded data.
        /// </summary>
        private void ShowFirstView(object sender, EventArgs e)
        {
            ApplyView(Module1.ot<int>(211089032), null);
        }

        private void ShowSecondView(object sender, EventArgs e)
        {
            ApplyView(Module1.oq<int>(-1676097267), null);
        }

        private void ShowThirdView(object sender, EventArgs e)
        {
            ApplyView(Module1.op<int>(1377049873), null);
        }

        private void ShowFourthView(object sender, EventArgs e)
        {
            ApplyView(Module1.op<int>(-2015818041), null);
        }

        /// <summary>
        /// Does nothing when isAdvanced is true. Otherwise the running assembly's version string
        /// must exactly match a stored string, or a message box is shown and Application.Exit is
        /// called. Any exception from OOhyUtility.Analyze also leads to Application.Exit.
        /// </summary>
        private void RunAnalysis(object sender, EventArgs e)
        {
            if (!isAdvanced)
            {
                if (Assembly.GetExecutingAssembly().GetName().Version.ToString() != Module1.os<string>(638936783))
                {
                    MessageBox.Show(null, Module1.ot<string>(1833217857), Module1.ou<string>(2097813788), (MessageBoxButtons)Module1.oq<int>(1943859111), (MessageBoxIcon)Module1.ou<int>(-225359223));
                    Application.Exit();
                }
                try
                {
                    OOhyUtility.Analyze();
                }
                catch
                {
                    Application.Exit();
                }
            }
        }

        #region Reports

        /// <summary>
        /// Only the branch for the selected tab can run. If its calculation has been done, the
        /// current chart is rendered and passed with that calculation and the translator to a
        /// ReportRtf writer. If not, a message is shown.
        /// </summary>
        private void GenerateReport(object sender, EventArgs e)
        {
            if (mainTabs.SelectedTab == RoutingTab)
                if (laminationCalc.IsCalculated)
                {
                    // The image comes from the single shared graph control, so the report shows
                    // whatever chart is drawn at that moment.
                    Bitmap image = graphControl.MasterPane.GetImage();
                    ReportRtf report = new ReportRtf { Translator = translator, Laminazione = laminationCalc, Img = image };
                    report.WriteLaminazioneReport();
                }
                else { MessageBox.Show(Module1.ot<string>(-2107555844)); return; }

            if (mainTabs.SelectedTab == InvasoTab)
                if (invasoCalc.IsCalculated)
                {

                    Bitmap image1 = graphControl.MasterPane.GetImage();
                    ReportRtf report1 = new ReportRtf { Translator = translator, Invaso = invasoCalc, Img = image1 };
                    report1.WriteInvasoReport();
                }
                else
                    MessageBox.Show(Module1.ot<string>(-2107555844));
            if (mainTabs.SelectedTab == CinematicoTab)
                if (cinematicCalc.IsCalculated)
                {
                    Bitmap image2 = graphControl.MasterPane.GetImage();
                    ReportRtf report2 = new ReportRtf { Translator = translator, Cinematico = cinematicCalc, Img = image2 };
                    report2.WriteCinematicoReport();
                }
                else
                    MessageBox.Show(Module1.oq<string>(-1119887517));
            if (mainTabs.SelectedTab == SolePioggeTab)
                if (solePioggeCalc.IsCalculated)
                {
                    Bitmap solepioggeimage = graphControl.MasterPane.GetImage();
                    ReportRtf solepioggereport = new ReportRtf { Translator = translator, Solepiogge = solePioggeCalc, Img = solepioggeimage };
                    solepioggereport.WriteSolePioggeReport();
                }
                else
                    MessageBox.Show(Module1.ot<string>(-2107555844));
        }
        #endregion


        #region Datagrid
        private void ResetGridColumns(object sender, EventArgs e)
        {
            dataGrid.Columns.Clear();
        }

        private void PasteIntoGrid(object sender, EventArgs e)
        {

            string clipboardvalues = Clipboard.GetText();
            // The clipboard text is split into lines on the single character set here. A trailing
            // separator makes Split return a last, empty string.
            char[] lineSeparators = new char[Module1.oq<int>(431177704)];
            lineSeparators[Module1.op<int>(-265236942)] = (char)Module1.oq<int>(-1947196552);
            string[] lines = clipboardvalues.Split(lineSeparators);

            // With no current cell (no columns, or none selected) there is no place to paste to.
            if (dataGrid.CurrentCell == null)
                return;
            int rowIndex0 = dataGrid.CurrentCell.RowIndex;
            int colIndex = dataGrid.CurrentCell.ColumnIndex;
            // When the paste runs past the last row, empty rows are added at the end so every
            // line from the current row index on has a row. Existing rows are kept.
            if (rowIndex0 + lines.Length > dataGrid.Rows.Count)
            {
                // Rows.Add(int) appends that many blank rows. For example, current row 5, 4 lines
                // and 7 rows gives 5 + 4 - 7 = 2 new rows.
                dataGrid.Rows.Add(rowIndex0 + lines.Length - dataGrid.Rows.Count);
            }
            for (int lineIndex = Module1.oq<int>(1943859111); lineIndex < lines.Length; lineIndex += Module1.op<int>(943872737))
            {
                string line = lines[lineIndex];
                if (rowIndex0 >= dataGrid.RowCount)
                    break;
                // Pasting stops at the first line whose length is at or below this limit, so later
                // lines are ignored.
                if (line.Length <= Module1.ou<int>(906525532))
                    break;
                char[] cellSeparators = new char[Module1.ou<int>(-1833624479)];
                cellSeparators[Module1.ou<int>(906525532)] = (char)Module1.oq<int>(-1599329639);
                string[] columnvalues = line.Split(cellSeparators);
                // Values past the last grid column are dropped. For example, with the current
                // column 2 of 3 columns, only the first value of each line is written.
                for (int i = Module1.op<int>(-265236942); i < columnvalues.GetLength(Module1.op<int>(-265236942)) && colIndex + i < dataGrid.ColumnCount; i += Module1.ot<int>(-1785701617))
                {
                    DataGridViewCell cell = dataGrid[colIndex + i, rowIndex0];
                    // The text is converted to the column's value type. Text that cannot be
                    // converted throws out of the handler, and cells written before it keep their
                    // pasted values.
                    cell.Value = Convert.ChangeType(columnvalues[i], cell.ValueType);
                }
                rowIndex0 += Module1.os<int>(1593184557);
            }
            // Runs after the whole paste so the grid numbering covers any rows added above.
            AutoNumberRowsForGridView(dataGrid);
        }

        private void DeleteSelectedRows(object sender, EventArgs e)
        {
            // Each selected row is removed by its current index. When nothing is selected, a
            // message is shown instead.
            if (dataGrid.SelectedRows.Count != 0)
            {
                foreach (DataGridViewRow row in dataGrid.SelectedRows)
                {
                    dataGrid.Rows.RemoveAt(row.Index);
                }
                AutoNumberRowsForGridView(dataGrid);
                return;
            }
            MessageBox.Show(Module1.ot<string>(1220428571));
        }

        private void OpenProjectFile(object sender, EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.RestoreDirectory = Module1.ot<int>(-1785701617) != 0;
            openFile.Filter = translator.TrMsg(Module1.ou<string>(-789704027));
            if (openFile.ShowDialog() == (DialogResult)Module1.op<int>(943872737))
            {
                try
                {
                    // The project is read back with XmlSerializer for ProjectData, the same type
                    // SaveProjectFile writes.
                    ProjectData QP = new ProjectData();
                    XmlSerializer serializer = new XmlSerializer(QP.GetType());
                    TextReader reader = new StreamReader(openFile.FileName);
                    QP = (ProjectData)serializer.Deserialize(reader);
                    if (QP != null)
                    {
                        // TipoLaminazione holds mainTabs.SelectedIndex as saved, and a fixed
                        // offset is added before it reaches ApplyView. Changing either side of
                        // that pairing breaks reopening saved files.
                        ApplyView(QP.TipoLaminazione + Module1.ou<int>(1647624748), QP);
                        // The path kept here becomes the default file name in SaveProjectFile.
                        statusLabel.Text = openFile.FileName;
                    }
                    reader.Close();
                }
                catch (Exception ex)
                {
                    // Any failure while reading, deserializing or applying the project is shown
                    // with a translated title, and the current form state stays as ApplyView left
                    // it.
                    MessageBox.Show(null, ex.Message, translator.TrMsg(Module1.op<string>(1076063730)));
                }
            }
        }

        private void SaveProjectFile(object sender, EventArgs e)
        {
            SaveFileDialog sA_Save_File = new SaveFileDialog();
            sA_Save_File.RestoreDirectory = Module1.op<int>(943872737) != 0;
            // The filter is a translated prefix followed by the type name for the selected tab.
            sA_Save_File.Filter = string.Concat(translator.TrMsg(Module1.os<string>(-825107743)), GetProjectTypeName());
            sA_Save_File.DefaultExt = Module1.ot<string>(1896042744);
            // The last opened path is offered as the file name unless the label holds this preset
            // text.
            if (statusLabel.Text != Module1.op<string>(195013765))
                sA_Save_File.FileName = statusLabel.Text;
            // HL starts with a preset result. The dialog is shown only when hasChanges is false,
            // and saving goes on only if HL equals the expected result.
            DialogResult HL = (DialogResult)Module1.os<int>(1593184557);
            if (!hasChanges)
                HL = sA_Save_File.ShowDialog();
            if (HL != (DialogResult)Module1.ou<int>(-1833624479))
                return;

            string tM = sA_Save_File.FileName;
            ProjectData QP = new ProjectData();
            // The selected tab index is stored so that OpenProjectFile can restore the same view.
            QP.TipoLaminazione = mainTabs.SelectedIndex;
            try
            {
                QP.LA = OutletSizeBox.Text == Module1.ot<string>(1100221091) ? Module1.op<double>(294107033) : Convert.ToDouble(OutletSizeBox.Text);
                QP.S = SurfaceBox.Text == Module1.op<string>(195013765) ? Module1.os<double>(-824238667) : Convert.ToDouble(SurfaceBox.Text);
                QP.Mu = DischargeCoefficientCombo.Text == Module1.ou<string>(-907250459) ? Module1.op<double>(294107033) : Convert.ToDouble(DischargeCoefficientCombo.Text);
                QP.CPP_n = RainNBox.Text == Module1.oq<string>(1606353652) ? Module1.ot<double>(1032387559) : Convert.ToDouble(RainNBox.Text);
                QP.Fi = FiBox.Text == Module1.oq<string>(1606353652) ? Module1.op<double>(294107033) : Convert.ToDouble(FiBox.Text);
                QP.DT = TimeStepCombo.Text == Module1.os<string>(-419329303) ? Module1.os<double>(-824238667) : Convert.ToDouble(TimeStepCombo.Text);
                QP.CPP_a = RainABox.Text == Module1.op<string>(195013765) ? Module1.os<double>(-824238667) : Convert.ToDouble(RainABox.Text);
                QP.K = KBox.Text == Module1.op<string>(195013765) ? Module1.op<double>(294107033) : Convert.ToDouble(KBox.Text);
                QP.Qu = QuMaxBox.Text == Module1.oq<string>(1606353652) ? Module1.op<double>(294107033) : Convert.ToDouble(QuMaxBox.Text);
                // Rows with either of the two checked cells empty are skipped. Each remaining row
                // adds one pair to Qin in grid order.
                for (int rowIndex = Module1.os<int>(-856476994); rowIndex < dataGrid.Rows.Count; rowIndex += Module1.oq<int>(431177704))
                {
                    if (dataGrid[Module1.op<int>(-265236942), rowIndex].Value == null || dataGrid[Module1.ot<int>(-1785701617), rowIndex].Value == null)
                        continue;
                    double x = Module1.oq<double>(-1919174192);
                    double y = Module1.os<double>(-824238667);
                    // A failed TryParse sets its out value to zero, so the starting values of x
                    // and y are always replaced and text that cannot be parsed is stored as 0.
                    double.TryParse(dataGrid[Module1.oq<int>(1943859111), rowIndex].Value.ToString(), out x);
                    double.TryParse(dataGrid[Module1.op<int>(943872737), rowIndex].Value.ToString(), out y);
                    QP.Qin.Add(x, y);
                }
                QP.Tc = TcBox.Text == Module1.ot<string>(1100221091) ? Module1.op<double>(294107033) : Convert.ToDouble(TcBox.Text);
                XmlSerializer serializer = new XmlSerializer(QP.GetType());
                // The file is opened only after every field has been converted, so a bad value in
                // any box shows a message and leaves an existing file untouched.
                TextWriter ArxXmlWriter = new StreamWriter(tM);
                serializer.Serialize(ArxXmlWriter, QP);
                ArxXmlWriter.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(null, ex.Message, translator.TrMsg(Module1.op<string>(1076063730)));
            }
        }
        /// <summary>
        /// Returns the translated project type name for the selected tab, matched by reference. If
        /// none of the four tabs is selected, it returns a fixed string that is not translated.
        /// </summary>
        private string GetProjectTypeName()
        {
            if (ReferenceEquals(mainTabs.SelectedTab, RoutingTab))
                return translator.TrMsg(Module1.ou<string>(2025194935));
            if (ReferenceEquals(mainTabs.SelectedTab, InvasoTab))
                return translator.TrMsg(Module1.ou<string>(1580961425));
            if (ReferenceEquals(mainTabs.SelectedTab, CinematicoTab))
                return translator.TrMsg(Module1.oq<string>(1742815726));
            if (ReferenceEquals(mainTabs.SelectedTab, SolePioggeTab))
                return translator.TrMsg(Module1.ou<string>(1512602768));
            return Module1.ou<string>(-907250459);
        }
        #endregion
    }
}
