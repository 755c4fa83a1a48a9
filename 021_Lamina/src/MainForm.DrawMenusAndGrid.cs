/*
 * Serves a form that shows layer data and a routing graph. Its menu handlers keep the heights and
 * volumes options exclusive in both the settings and the menu checks, and they redraw the graph
 * only once a calculation exists. One handler copies a sheet data file through a save dialog. Grid
 * code builds the two columns, fills the starting rows and handles copy, paste and delete keys,
 * and every change to the grid ends by renumbering the rows through AutoNumberRowsForGridView.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ZedGraph;

namespace Lamina
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Checking Heights clears the volume, inlet and outlet flags and their menu checks, so
        /// only one series stays selected. Unchecking it only clears its own flag and does not
        /// redraw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnHeightsDrawChanged(object b, System.EventArgs k)
        {
            settings.IsH_draw = ShowHeightsMenu.Checked;
            if (ShowHeightsMenu.Checked)
            {
                settings.IsW_draw = false;
                settings.IsQIN_draw = false;
                settings.IsQOUT_draw = false;
                ShowVolumesMenu.Checked = false;
                ShowInletMenu.Checked = false;
                ShowOutletMenu.Checked = false;
                // Drawing before a calculation exists has no data to draw, so the redraw is
                // skipped. The new flags still take effect on the next draw.
                if (laminationCalc.IsCalculated)
                {
                    DrawRoutingGraph();
                }
            }
        }

        /// <summary>
        /// Mirrors OnHeightsDrawChanged with volumes as the selected series: heights, inlet and
        /// outlet are cleared when Volumes is checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnVolumesDrawChanged(object b, System.EventArgs k)
        {
            settings.IsW_draw = ShowVolumesMenu.Checked;
            if (ShowVolumesMenu.Checked)
            {
                settings.IsH_draw = false;
                settings.IsQIN_draw = false;
                settings.IsQOUT_draw = false;
                ShowHeightsMenu.Checked = false;
                ShowInletMenu.Checked = false;
                ShowOutletMenu.Checked = false;
                if (laminationCalc.IsCalculated)
                {
                    DrawRoutingGraph();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportSheetDataFile(object b, System.EventArgs k)
        {
            // The source path is formatted from the My Documents folder and "Sheet". This runs
            // outside the try, so a failure here still reaches the caller.
            string sourceFile = App.Singletons.TextFormatter.Format.Invoke("{0}/{1}Data/Projects/{2}/{0}{1}{2}_pSHEET_DATA.mdb", App.Singletons.FolderPathReader.GetFolderPath.Invoke(App.Singletons.MyDocumentsFolder.Get.Invoke()), "Sheet");
            try
            {
                // The save dialog starts in My Documents with an .mdb filter, and the chosen path
                // and the source path go to the overwriting copy. The empty catch below means any
                // failure while choosing or copying ends the handler with no message.
                App.Singletons.FileCopier.CopyOverwriting.Invoke(App.Singletons.SaveFileChooser.ChooseFile.Invoke(App.Singletons.FolderPathReader.GetFolderPath.Invoke(App.Singletons.MyDocumentsFolder.Get.Invoke()), "Sheets (*.mdb)|*.mdb|All (*.*)|*.*"), sourceFile);
            }
            catch
            {
            }
        }

        private void HandleNoOpEvent(object b, EventArgs k)
        {

        }

        /// <summary>
        /// Does nothing for a null grid. Otherwise each row header gets its 1-based position, so
        /// row index 0 shows "1". Every row also gets the same height from Module1 and
        /// right-aligned cells. Running it after each edit keeps the numbers matching the current
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AutoNumberRowsForGridView(DataGridView dataGridView)
        {
            if (dataGridView != null)
            {
                for (int i = 0; i <= dataGridView.Rows.Count - 1; i++)
                {
                    dataGridView.Rows[i].HeaderCell.Value = $"{i + 1}";
                    App.Singletons.GridRowHeightSetter.SetHeight.Invoke(dataGridView.Rows[i], Module1.os<int>(-241375079));
                    dataGridView.Rows[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PopulateGrid(int b)
        {
            // Mode 0 builds the Name and Thickness columns as string-typed and right-aligned.
            // Nothing checks for existing columns, so each call in this mode adds two more.
            if (b == 0)
            {
                dataGrid.Columns.Add(Module1.os<string>(1946937078), translator.TrMsg("Name"));
                dataGrid.Columns.Add(Module1.op<string>(1059250129), translator.TrMsg("Thickness"));
                dataGrid.Columns[0].ValueType = typeof(string);
                dataGrid.Columns[1].ValueType = typeof(string);
                App.Singletons.ColumnHeaderStyleReader.ReadStyle.Invoke(dataGrid).Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGrid.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGrid.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            // Rows are cleared in every mode, so any mode other than 1 leaves an empty grid with
            // its columns.
            dataGrid.Rows.Clear();
            if (b == 1)
            {
                // Adds the row count given by Module1. The indexer takes the column first, then
                // the row, so [1, 0] is Thickness in the first row, and that row is set to zeros.
                dataGrid.Rows.Add(Module1.ou<int>(-1976732087));
                dataGrid[0, 0].Value = 0;
                dataGrid[1, 0].Value = 0;
                dataGrid[0, 1].Value = 1;
                dataGrid[1, 1].Value = Module1.oq<int>(2138190768);
                dataGrid[0, 1].Value = 1;
                dataGrid[1, Module1.os<int>(-2108173042)].Value = Module1.op<int>(-716286633);
                dataGrid[0, Module1.ot<int>(-225964030)].Value = Module1.ou<int>(314924218);
                dataGrid[1, Module1.ou<int>(314924218)].Value = Module1.ot<int>(-1185650768);
                dataGrid[0, Module1.ou<int>(-1092525263)].Value = Module1.oq<int>(1998078968);
                dataGrid[1, Module1.op<int>(1377049873)].Value = Module1.ou<int>(-816960537);
                dataGrid[0, Module1.ot<int>(1625142265)].Value = Module1.ot<int>(1625142265);
                dataGrid[1, Module1.ou<int>(92807463)].Value = Module1.os<int>(1563519932);
                dataGrid[0, Module1.ot<int>(-454507851)].Value = Module1.oq<int>(-1810734478);
                dataGrid[1, Module1.op<int>(-1041169485)].Value = Module1.ou<int>(-372727027);
                dataGrid[0, Module1.os<int>(352234618)].Value = Module1.oq<int>(971551411);
                dataGrid[1, Module1.ot<int>(1396598444)].Value = Module1.os<int>(-1501243534);
                dataGrid[0, Module1.ot<int>(-1640017263)].Value = Module1.ot<int>(-1640017263);
                dataGrid[1, Module1.ou<int>(1869741503)].Value = Module1.os<int>(-1383036335);
                dataGrid[0, Module1.op<int>(-1853906092)].Value = Module1.ou<int>(-1466270018);
                dataGrid[1, Module1.os<int>(-810918856)].Value = Module1.ot<int>(-228685177);
                dataGrid[0, Module1.ou<int>(541301169)].Value = Module1.oq<int>(-1947196552);
                dataGrid[1, Module1.ou<int>(541301169)].Value = Module1.ot<int>(-1851247651);
                dataGrid[0, Module1.ot<int>(1416633024)].Value = Module1.ot<int>(1416633024);
                dataGrid[1, Module1.op<int>(-445021446)].Value = Module1.ot<int>(658159384);
            }
            // Row numbers, heights and alignment are applied after filling, so they cover whatever
            // rows exist now.
            AutoNumberRowsForGridView(dataGrid);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGridKeyDown(object b, KeyEventArgs k)
        {
            if (k.Control && k.KeyCode == Keys.C)
            {
                // Copies the selection in the grid's own clipboard format. SuppressKeyPress keeps
                // the grid from handling the same keystroke again.
                Clipboard.SetDataObject(dataGrid.GetClipboardContent());
                k.SuppressKeyPress = true;
                return;
            }
            if (k.Control && k.KeyCode == Keys.V)
            {
                // Text is split on '\n' alone, so a trailing newline leaves an empty final line,
                // which stops the loop below.
                var lines = Clipboard.GetText().Split(new[] { '\n' });
                // With no current cell (no columns, or none selected) there is no place to paste to.
                if (dataGrid.CurrentCell == null)
                {
                    return;
                }
                int currentRow = dataGrid.CurrentCell.RowIndex;
                int currentColumn = dataGrid.CurrentCell.ColumnIndex;
                // When the paste runs past the last row, empty rows are added at the end so every
                // line from the current row index on has a row. Existing rows are kept.
                if (currentRow + lines.Length > dataGrid.Rows.Count)
                {
                    // Example: pasting 3 lines at row 5 of a 6-row grid gives 5 + 3 > 6, so 2 rows
                    // are added.
                    dataGrid.Rows.Add(currentRow + lines.Length - dataGrid.Rows.Count);
                }
                foreach (var line in lines)
                {
                    // The loop stops at the first empty line even if later lines have text, and
                    // rows already added for it stay.
                    if (currentRow >= dataGrid.RowCount || line.Length <= 0)
                    {
                        break;
                    }
                    var cells = line.Split(new[] { '\t' });
                    for (int i = 0; i < cells.Length; i++)
                    {
                        // Tab-separated values past the last column are dropped.
                        if (currentColumn + i >= dataGrid.ColumnCount)
                        {
                            break;
                        }
                        var cell = dataGrid[currentColumn + i, currentRow];
                        // Each text value is converted to the column's ValueType. A conversion
                        // exception leaves the handler with earlier cells already changed.
                        cell.Value = Convert.ChangeType(cells[i], cell.ValueType);
                    }
                    currentRow++;
                }
                AutoNumberRowsForGridView(dataGrid);
                return;
            }
            if (k.KeyCode != Keys.Delete)
            {
                return;
            }
            // With no whole row selected, Delete blanks the selected cells. Otherwise the selected
            // rows are removed and their cells are not blanked first.
            if (dataGrid.SelectedRows.Count == 0)
            {
                foreach (DataGridViewCell d in dataGrid.SelectedCells)
                {
                    d.Value = "";
                }
            }
            else
            {
                foreach (DataGridViewRow row in dataGrid.SelectedRows)
                {
                    dataGrid.Rows.RemoveAt(row.Index);
                }
            }
            AutoNumberRowsForGridView(dataGrid);
        }
    }
}
