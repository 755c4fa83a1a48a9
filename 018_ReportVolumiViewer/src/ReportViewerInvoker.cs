/*
 * Sends report rows down one of two paths: shown at once in a new ReportWindow, or collected page
 * by page in a static buffer for a later export. An export needs this call order:
 * CreateReport(true, ...) to empty the buffer, one startViewer call with a positive mode per page,
 * then CreateReport(false, type). Type 2 gives the buffer to a hidden ReportWindow that writes an
 * Excel workbook. Types 1 and 3 both call ReportWord.Write with the type, and any other type does
 * nothing.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

namespace ReportVolumiViewer
{
    public class ReportViewerInvoker
    {
        /// <summary>
        /// Shared by every caller in the process; each entry is one page's rows in the order
        /// received, and it is emptied only by CreateReport with init set.
        /// </summary>
        private static List<ArrayList> report = new List<ArrayList>();

        public static void startViewer(ArrayList rows, int mode)
        {
            // A mode of zero or less shows the rows now and leaves the buffer alone.
            if (mode > 0)
            {
                report.Add(rows);
                return; //bufferizza righe e non fa il report subito
            }
            else
            {
                try
                {
                    ReportWindow rw = new ReportWindow();
                    rw.Show();
                    rw.fillFromRows(rows);
                }

                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "Errore durante l'attivazione dell'editor del computo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public static void CreateReport(bool init, int tipo_export)//tipo_export:1=word,2=excel
        {
            if (init) //inizia raccolta
            {
                report.Clear();
                return;
            }

            //costruisce il computo excel
            if (tipo_export == 2) //excel
            {
                ReportWindow rw = new ReportWindow();
                rw.CreateXLSX = true;
                Cursor.Current = Cursors.WaitCursor;
                rw.ReportExcel(report);//in openxml
                Cursor.Current = Cursors.Default;
                return;
            }

            //salvataggio HTML
            if (tipo_export == 1) //word
            {
                Cursor.Current = Cursors.WaitCursor;
                ReportWord rw = new ReportWord(); //in html
                rw.Write(tipo_export);
                Cursor.Current = Cursors.Default;
                return;
            }

            //USCITA HTML/MHT VIA BROWSER
            if (tipo_export == 3)
            {
                Cursor.Current = Cursors.WaitCursor;
                ReportWord rw = new ReportWord(); //in html
                rw.Write(tipo_export);
                Cursor.Current = Cursors.Default;
                return;
            }
        }
    }
}
