/*
 * Shows semicolon-separated report lines in an editable grid and exports them to a spreadsheet.
 * Lines reach the grid from fillFromRows (the host path, which also expands heading placeholders
 * and records which rows start a page), from a file picked with Apri, or from one string. Each
 * path builds an untyped DataTable as wide as its widest line and binds it through an editable
 * DataView. The page-start indices in sections, marked valid by sectionsFlag, drive both the grey
 * highlighting and the << and >> buttons. With CreateXLSX set, fillFromRows only fills tableXLSX,
 * which ReportExcel reads page by page to write the workbook.
 */
using Quatania.CDTranslatorMgd;
using SpreadsheetLight;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;

namespace ReportVolumiViewer
{
    public partial class ReportWindow : Form
    {
        /// <summary>
        /// The lines last passed to fillFromRows, kept as given (before heading expansion and unit
        /// symbols) so the CSV save can write them back; entries that aren't strings are skipped
        /// wherever this is read.
        /// </summary>
        protected System.Collections.ArrayList rows;

        /// <summary>
        /// Holds the heading substitutions; they are reloaded at the start of every fillFromRows
        /// call.
        /// </summary>
        protected ManagerIntestazioni managerIntestazioni = new ManagerIntestazioni();

        /// <summary>
        /// Table left by the latest fillFromRows call while CreateXLSX is set; ReportExcel reads it
        /// right after each call, once per page.
        /// </summary>
        private DataTable tableXLSX;

        /// <summary>
        /// Grid row indices of page-start rows; both fillers add them in increasing row order, and
        /// the navigation loops stop at the first index past the current row, so they depend on
        /// that order.
        /// </summary>
        private List<int> sections = new List<int>();

        /// <summary>
        /// True once sections is filled; until then the navigation buttons rebuild it by scanning
        /// the grid, and highlightSections does nothing.
        /// </summary>
        private bool sectionsFlag;

        protected IDizionarioMgd dizionario;

        /// <summary>
        /// When set, fillFromRows leaves the grid untouched and only fills tableXLSX;
        /// ReportViewerInvoker sets it before calling ReportExcel.
        /// </summary>
        public bool CreateXLSX { get; set; }

        #region Inizializzazione e Caricamento;
        public ReportWindow()
        {
            InitializeComponent();
            this.translate();
        }

        /// <summary>
        /// Each lookup uses the designer's text as its key; if the translator can't be obtained or
        /// a lookup throws, a message is shown and the remaining labels keep their designer text.
        /// </summary>
        private void translate()
        {
            try
            {
                dizionario = IDizionarioFactoryMgd.getFactory().getDizionario("ReportVolumiViewer.dll");
                copiaSelezioneToolStripMenuItem.Text = dizionario.TrMsg("Copia selezione");
                copiaTuttoToolStripMenuItem.Text = dizionario.TrMsg("Copia tutto");
                editStripDropDownButton.Text = dizionario.TrMsg("Modifica");
                intestazioniToolStripMenuItem.Text = dizionario.TrMsg("Intestazioni");
                salvaComputoInCSVToolStripMenuItem.Text = dizionario.TrMsg("Salva computo in CSV");
                apriToolStripMenuItem.Text = dizionario.TrMsg("Apri");
                selezionaTuttoToolStripMenuItem.Text = dizionario.TrMsg("Seleziona tutto");
                toolStrip1.Text = dizionario.TrMsg("toolStrip1");
                toolStripButton4.Text = dizionario.TrMsg("Evidenzia inizio sezioni");
                toolStripButton4.ToolTipText = dizionario.TrMsg("Evidenzia inizio sezioni");
                toolStripDropDownButtonOptions.Text = dizionario.TrMsg("Opzioni");
                this.Text = dizionario.TrMsg("Civil Design - report calcolo volumi");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        public void testFill()
        {
            var table = new DataTable();
            DataColumn co1 = new DataColumn();
            DataColumn co2 = new DataColumn();
            table.Columns.Add(co1);
            table.Columns.Add(co2);
            DataRow r1 = table.NewRow();
            DataRow r2 = table.NewRow();
            var objs = new List<object>();
            objs.Add("test");
            objs.Add(1.0);
            r1.ItemArray = objs.ToArray();
            r2.ItemArray = objs.ToArray();
            table.Rows.Add(r1);
            table.Rows.Add(r2);
            DataView view = new DataView(table);
            view.AllowDelete=true;
            view.AllowEdit =true;
            view.AllowNew=true;
            dataGridView1.AutoGenerateColumns = true;
            dataGridView1.DataSource = view;
        }

        /// <summary>
        /// Loads a semicolon-separated file picked by the user into the grid, one row per line;
        /// cancelling leaves the grid as it was. It sets neither rows nor sections, so the CSV save
        /// and the page list still refer to data from fillFromRows.
        /// </summary>
        public void fillFromFile()
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.RestoreDirectory = true;
            openFile.ShowReadOnly = true;

            if (openFile.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string fileName = openFile.FileName;
            List<string> lines = new List<string>();

            StreamReader reader = new StreamReader(fileName);
            while (!reader.EndOfStream)
            {
                string line = reader.ReadLine();
                lines.Add(line);
            }
            reader.Close();

            // StringSplitOptions.None keeps empty fields, so "a;;c" counts as three columns;
            // shorter lines leave their trailing columns empty.
            int maxCols = 1;
            string[] sep = new string[] { ";" };

            foreach (string s in lines)
            {
                string[] elem = s.Split(sep, StringSplitOptions.None);
                if (elem.Length > maxCols)
                {
                    maxCols = elem.Length;
                }
            }

            var table = new DataTable();

            for (int i = 0; i < maxCols; i++)
            {
                DataColumn column = new DataColumn();
                table.Columns.Add(column);
            }
            foreach (string s in lines)
            {
                string[] elem = s.Split(sep, StringSplitOptions.None);
                DataRow r = table.NewRow();
                r.ItemArray = elem;
                table.Rows.Add(r);
            }
            DataView view = new DataView(table);
            view.AllowDelete = true;
            view.AllowEdit = true;
            view.AllowNew = true;
            dataGridView1.AutoGenerateColumns = true;
            // Mono's grid fails when it autosizes while binding adds the columns: autosize after.
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dataGridView1.DataSource = view;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
        }

        /// <summary>
        /// Loads heading substitutions, expands each line and builds the table in two passes: first
        /// sizing columns from the raw lines, then adding the expanded rows.
        /// </summary>
        public void fillFromRows(ArrayList rows)
        {
            managerIntestazioni.load();
            this.rows = rows;
            string[] sep = new string[] { ";" };
            // Measured before expansion; columns are added below when an expanded sub-row is
            // wider than any original line.
            int maxCols = 1;
            foreach (var el in rows)
            {
                var row = el as string;
                if (row != null)
                {
                    string[] elem = row.Split(sep, StringSplitOptions.None);
                    if (elem.Length > maxCols)
                    {
                        maxCols = elem.Length;
                    }
                }
            }

            var table = new DataTable();

            for (int i = 0; i < maxCols; i++)
            {
                DataColumn column = new DataColumn();
                table.Columns.Add(column);
            }
            int currentRow = 0;
            foreach (var el in rows)
            {
                var row = el as string;
                if (row != null)
                {
                    // A line whose expansion holds line breaks becomes several grid rows;
                    // RemoveEmptyEntries drops blank pieces, so "a;b\n\nc" gives two rows.
                    string newrow = expandIntestazioni(row);
                    var newrows = newrow.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var r in newrows)
                    {
                        string[] elem = r.Split(sep, StringSplitOptions.None);
                        while (table.Columns.Count < elem.Length)
                        {
                            table.Columns.Add(new DataColumn());
                        }
                        DataRow dr = table.NewRow();
                        // Only whole fields are converted: "mq" becomes "m²", but "mq totali"
                        // stays as it is.
                        for (int i = 0; i < elem.Length; i++)
                        {
                            if (elem[i] == "mq") elem[i] = "m²";
                            if (elem[i] == "mc") elem[i] = "m³";
                        }
                        dr.ItemArray = elem;
                        table.Rows.Add(dr);
                        // A row starts a page when its first field contains "pagina" in any case,
                        // e.g. "Pagina 3"; currentRow counts expanded rows, so the stored index is
                        // the grid row index.
                        if (elem.Length > 0)
                        {
                            if (elem[0].ToLower().Contains("pagina"))
                            {
                                sections.Add(currentRow);
                            }
                        }
                        currentRow++;
                    }
                }
            }
            // The Excel path stops here with a copy of the table, skipping the grid binding,
            // sectionsFlag and highlighting.
            if (CreateXLSX)
            {
                tableXLSX = table.Copy();
                return;
            }
            var view = new DataView(table);
            view.AllowDelete = true;
            view.AllowEdit = true;
            view.AllowNew = true;
            dataGridView1.AutoGenerateColumns = true;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dataGridView1.DataSource = view;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            dataGridView1.AllowUserToResizeColumns = true;
            dataGridView1.AllowUserToResizeRows = true;
            // The page rows were gathered above, so the flag keeps the buttons from rescanning the
            // grid.
            sectionsFlag = true;

            // Cell styles can be set only once the grid holds its rows, hence the call after
            // binding.
            highlightSections();
        }

        /// <summary>
        /// Replaces every occurrence of the first key of Properties (in enumeration order) that the
        /// line contains and whose value isn't null. It then turns the markers \n (two literal
        /// characters), &lt;acapo&gt; and &lt;newline&gt; anywhere in the result into real line
        /// breaks. Only one key is applied; a line with no matching key comes back unchanged,
        /// markers included, and null returns null. Example: key "TIT" with value
        /// "Sezione;A&lt;acapo&gt;Volume;B" turns "TIT;1" into "Sezione;A\nVolume;B;1", which
        /// fillFromRows splits into two rows.
        /// </summary>
        private string expandIntestazioni(string line)
        {
            string res = null;
            if (line == null)
            {
                return res;
            }
            bool found = false;
            foreach(string el in managerIntestazioni.Properties.Keys)
            {
                if(line.Contains(el) && managerIntestazioni.Properties[el] != null)
                {
                    res = line.Replace(el, managerIntestazioni.Properties[el]);
                    if(res.Contains(@"\n"))
                    {
                        res = res.Replace(@"\n", "\n");
                    }
                    if (res.Contains("<acapo>"))
                    {
                        res = res.Replace("<acapo>", "\n");
                    }
                    if (res.Contains("<newline>"))
                    {
                        res = res.Replace("<newline>", "\n");
                    }

                    found = true;
                    break;

                }
            }
            if(found)
            {
                return res;
            }
            return line;
        }

        //variante che riceve tutto il CSV in una stringa
        public void fillFromString(string csvString)
        {
            
            List<string> lines = new List<string>();
            // Splitting on '\n' alone keeps every piece, so a trailing newline adds a final row
            // holding one empty field.
            lines.AddRange(csvString.Split(new char[] { '\n' }));
            int maxCols = 1;
            string[] sep = new string[] { ";" };

            foreach (string s in lines)
            {
                string[] elem = s.Split(sep, StringSplitOptions.None);
                if (elem.Length > maxCols)
                {
                    maxCols = elem.Length;
                }
            }

            var table = new DataTable();

            for (int i = 0; i < maxCols; i++)
            {
                DataColumn column = new DataColumn();
                table.Columns.Add(column);
            }
            foreach (string s in lines)
            {
                string[] elem = s.Split(sep, StringSplitOptions.None);
                DataRow r = table.NewRow();
                r.ItemArray = elem;
                table.Rows.Add(r);
            }
            DataView view = new DataView(table);
            view.AllowDelete = true;
            view.AllowEdit = true;
            view.AllowNew = true;
            dataGridView1.AutoGenerateColumns = true;
            dataGridView1.DataSource = view;
        }

        #endregion

        #region Eventi

        public void test0()
        {
            dataGridView1.SelectAll();
            var cells = dataGridView1.SelectedCells;
            Clipboard.SetDataObject(dataGridView1.GetClipboardContent());
        }
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                bool isSection = false;
                foreach (DataGridViewCell c in dataGridView1.Rows[i].Cells)
                {
                    if(c!=null)
                    {
                        if(c.Value!=null)
                        {
                            if (c.Value.ToString().ToLower().Contains("pagina"))
                            {
                                isSection = true;
                            }
                        }
                    }
                }
                if(isSection)
                {
                    foreach(object o in dataGridView1.Rows[i].Cells)
                    {
                        (o as DataGridViewCell).Style.BackColor = Color.Gainsboro;
                    }
                }
                
            }

        }

        

        private void selezionaTuttoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dataGridView1.SelectAll();
        }

        private void copiaTuttoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Selects every cell first, so the copy covers the whole grid and all cells stay
            // selected afterward.
            dataGridView1.SelectAll();
            Clipboard.SetDataObject(dataGridView1.GetClipboardContent());
        }

        private void copiaSelezioneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(dataGridView1.GetClipboardContent());
        }
        #endregion

        /// <summary>
        /// Writes the lines last given to fillFromRows, one per line and as received, so heading
        /// expansion, unit symbols and grid edits are left out. With no such lines it returns
        /// before the dialog opens.
        /// </summary>
        private void salvaComputoInCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(rows == null)
            {
                return;
            }
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Filter = "File CSV  (*.csv)|*.csv|Tutti i file (*.*)|*.*";
            saveFile.AddExtension = true;
            saveFile.RestoreDirectory = true;
            if (saveFile.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                var writer = new StreamWriter(saveFile.FileName);
                if (rows == null)
                {
                    return;
                }
                foreach (var el in rows)
                {
                    var row = el as string;
                    if (row != null)
                    {
                        writer.WriteLine(row);
                    }
                }
                writer.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                MessageBox.Show(ex.Message, "Errore durante il salvataggio del report", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void apriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fillFromFile();
        }

        private void ReportWindow_Load(object sender, EventArgs e)
        {

        }

        private void flowLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Moves to the first page row strictly after the current row; with sections [0, 40, 85]
        /// and the cursor on row 40 it goes to 85, and on row 85 nothing happens.
        /// </summary>
        private void nextSectionToolStripButton_Click(object sender, EventArgs e)
        {
            if (!sectionsFlag)
            {
                figureOutSections();
            }
            if (sections.Count < 1)
            {
                return;
            }
            int currentRow = dataGridView1.CurrentRow.Index;
            // Starts negative so the check below means no later page row was found.
            int nextSection = -27;
            foreach (int i in sections)
            {
                if (i > currentRow)
                {
                    nextSection = i;
                    break;
                }
            }
            if (nextSection < 0)
            {
                return;
            }
            // The target is used only when below RowCount - 1; scrolling first puts the page row
            // at the top of the view instead of just bringing it into view.
            if (nextSection < dataGridView1.RowCount - 1)
            {
                dataGridView1.FirstDisplayedScrollingRowIndex = nextSection;
                dataGridView1.CurrentCell = dataGridView1[0, nextSection];
            }

        }

        /// <summary>
        /// Rebuilds sections from the grid, marking a row when any of its cells contains "pagina"
        /// in any case, a wider test than the first-field check in fillFromRows. The flag then
        /// stays set, so later clicks reuse the list without rescanning.
        /// </summary>
        private void figureOutSections()
        {
            sections.Clear();
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                bool isSection = false;
                foreach (DataGridViewCell c in dataGridView1.Rows[i].Cells)
                {
                    if (c != null)
                    {
                        if (c.Value != null)
                        {
                            if (c.Value.ToString().ToLower().Contains("pagina"))
                            {
                                isSection = true;
                            }
                        }
                    }
                }
                if (isSection)
                {
                    sections.Add(i);
                }
            }
            sectionsFlag = true;
        }

        /// <summary>
        /// Paints every cell of each listed row grey; the indices match grid rows because the
        /// unsorted DataView shows rows in table order.
        /// </summary>
        protected void highlightSections()
        {
            if (!sectionsFlag)
            {
                return;
            }
            foreach (int i in sections)
            {
                {
                    foreach (object o in dataGridView1.Rows[i].Cells)
                    {
                        (o as DataGridViewCell).Style.BackColor = Color.Gainsboro;
                    }
                }
            }
        }

        protected void undo_under_dev()
        {
        }

        /// <summary>
        /// Moves to the last page row strictly before the current row: with sections [0, 40, 85],
        /// row 60 goes to 40, row 40 to 0, and row 0 stays. Setting CurrentCell only brings the row
        /// into view, without the top scroll the &gt;&gt; button does.
        /// </summary>
        private void previousSectionToolStripButton_Click(object sender, EventArgs e)
        {
            if (!sectionsFlag)
            {
                figureOutSections();
            }
            if (sections.Count < 1)
            {
                return;
            }
            int currentRow = dataGridView1.CurrentRow.Index;
            int nextSection = -27;
            foreach (int i in sections)
            {
                if (i >= currentRow)
                {
                    break;
                }
                nextSection = i;
            }
            if (nextSection < 0)
            {
                return;
            }
            dataGridView1.CurrentCell = dataGridView1.Rows[nextSection].Cells[0];
        }



        /// <summary>
        /// Opens the heading editor; the grid already shown is not refilled, and new values apply
        /// on the next fillFromRows call, which reloads them.
        /// </summary>
        private void intestazioniToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (managerIntestazioni != null)
            {
                managerIntestazioni.bringUpUI();
            }
        }

        #region Excel
		/// <summary>
		/// Writes one worksheet per buffered page to a fixed file in the temp folder, overwriting
		/// any earlier export, then opens it with the program the shell associates with .xlsx. Each
		/// page goes through fillFromRows, which leaves its table in tableXLSX only when CreateXLSX
		/// is set, so it must be set before calling.
		/// </summary>
		public void ReportExcel(List<ArrayList> report)
		{
			string path=Path.GetTempPath()+"\\"+"calcvol"+".xlsx";
			SLDocument sl=new SLDocument ();
			
			// Thin borders and a white solid fill, applied only to non-empty cells so blank cells
			// keep the sheet's default look.
			SLStyle style=new SLStyle();
			style.Border.BottomBorder.BorderStyle=DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Thin;//set bordo inferiore cella
			style.Border.LeftBorder.BorderStyle=DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Thin;//set bordo sx cella
			style.Border.TopBorder.BorderStyle=DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Thin;//set bordo superiore cella
			style.Border.RightBorder.BorderStyle=DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Thin;//set bordo dx cella
			style.Fill.SetPatternType (DocumentFormat.OpenXml.Spreadsheet.PatternValues.Solid);//sfondo bianco
			style.Fill.SetPatternForegroundColor (System.Drawing.Color.White);//sfondo bianco
			
			//crea una nuova pagina per ogni classe di report
			//pagina iniziale
			sl.RenameWorksheet (SLDocument.DefaultFirstSheetName, "Calcolo Volumi "+(1).ToString());	
			
			//crea/rinomina nuove worksheet
			for (int c = 1; c<report.Count; c++)
			{
				// Sheets are named Calcolo Volumi 1 to n; with one page or none, only the renamed
				// default sheet exists.
				sl.AddWorksheet("Calcolo Volumi "+(c+1).ToString());
				
			}
			//cicla le pagine: ogni pagina e' un lista di righe di testo; le righe contengono campi compresi tra "; "
			for (int i = 0;i <report.Count; i++)
			{
				sl.SelectWorksheet(sl.GetWorksheetNames()[i]);
				// Each call replaces tableXLSX, so this page's table is read in full before the
				// next call.
				fillFromRows(report[i]);// dataTable nella main window
				int columnCount = tableXLSX.Columns.Count;
				int rowCount=tableXLSX.Rows.Count;
				
				string str_value;
				double val_value;
				for (int row = 0; row<rowCount; row++)
				{	
					for (int column = 0; column<columnCount; column++)
					{	
						str_value=tableXLSX.Rows[row][column].ToString();
						val_value=0;
						// Numeric-looking text is stored as a number, all else as text. Text that
						// reads as an invariant number keeps that value; otherwise TryParse follows
						// the current culture, so "1,5" counts as 1.5 under an Italian locale.
						if(Double.TryParse(str_value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out val_value) || Double.TryParse(str_value,out val_value  ))
						{
							// SpreadsheetLight rows and columns start at 1, hence the +1 on the
							// table's zero-based indices.
							sl.SetCellValue(row+1, column+1, val_value);
						}
						else
						{
							sl.SetCellValue(row+1, column+1, str_value);
						}
						
						if(str_value!="")
						{
							sl.SetCellStyle(row+1, column+1, style);
						}
					}

				}
				sl.AutoFitColumn(0, columnCount);
			}
			// Reselects the first sheet so the saved workbook has page one active.
			sl.SelectWorksheet(sl.GetWorksheetNames()[0]);
			try
			{
				sl.SaveAs (path);
			}
			catch (Exception e)
			{
				// On a failed save the message is shown and no program is started.
				MessageBox.Show(e.Message,"CIVIL Design");
				return;
			}
			
			try
			{
				ProcessStartInfo info = new ProcessStartInfo(path);
				// Shell execution opens the path with the associated program; if that fails, the
				// translated message tells the user where the file was saved.
				info.UseShellExecute=true;
				Process.Start(info);
			} 
			catch
			{
				MessageBox.Show(dizionario.TrMsg("Nessun programma trovato per aprire il file.\nFile salvato in "+path), "CIVIL Design");	
			}			
		}
		
        #endregion
    }
}
