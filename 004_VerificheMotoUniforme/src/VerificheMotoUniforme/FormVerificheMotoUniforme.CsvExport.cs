/*
 * Writes the verification results held under each top-level node of the navigation tree to a
 * semicolon-separated text file that the user picks in a save dialog. Each node's Tag is cast to a
 * DataSet, and the first row of one of three tables, indexed by enuVerificationType, supplies the
 * values. The tree is walked three times, once per verification kind, so the file holds all area
 * lines, then all flow lines, then all network lines. A single writer is shared by the three
 * passes and closed at the end.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CDTranslatorMix;

namespace VerificheMotoUniforme
{
    public partial class FormVerificheMotoUniforme : Form
    {
        /// <summary>
        /// Has the EventHandler signature, and neither argument is read; cancelling the dialog
        /// writes no file.
        /// </summary>
        private void ExportVerificheToCsv(object b, EventArgs x)
        {

            StreamWriter saveDataBase = null;
            SaveFileDialog sfdSaveResults = new SaveFileDialog();
            sfdSaveResults.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            // The filter text goes through translator.TrMsg, and the result must keep the
            // bar-separated description and pattern pairs for SaveFileDialog to accept it.
            sfdSaveResults.Filter = translator.TrMsg("File di testo (*.txt)|*.txt|Tutti i file (*.*)|*.*");
            if (sfdSaveResults.ShowDialog() == DialogResult.OK)
            {
                // File.CreateText creates the file or truncates an existing one, writing UTF-8
                // text.
                saveDataBase = File.CreateText(sfdSaveResults.FileName);
                #region AREE RPR
                // SALVATAGGIO RISULTATI VERIFICHE TIPO 1

                IEnumerator enumeratorRPRArea = navigationTree.Nodes.GetEnumerator();
                
                try
                {
                    // Only top-level nodes are visited, in tree order; child nodes are not
                    // exported.
                    while (enumeratorRPRArea.MoveNext())
                    {
                        // Each node's Tag must be a DataSet whose AreaRPR table has at least one
                        // row; a different Tag type or an empty table throws here, and only
                        // Rows[0] is exported.
                        DataRow verificationRow = ((DataSet)((TreeNode)enumeratorRPRArea.Current).Tag).Tables[(int)enuVerificationType.AreaRPR].Rows[0];
                        // Eleven fields joined by ';' with no trailing separator; each column name
                        // must match the DataTable column exactly.
                        saveDataBase.WriteLine(
                            ConvertToString(verificationRow["N. Wire"]) + ";" +
                            ConvertToString(verificationRow["Superficie Cavo (cmq)"]) + ";" +
                            ConvertToString(verificationRow["Area RPR (cmq)"]) + ";" +
                            ConvertToString(verificationRow["Fattore Profondità"]) + ";" +

                            ConvertToString(verificationRow["Intercapedine (in)"]) + ";" +
                            ConvertToString(verificationRow["Diametro Max (mm)"]) + ";"+
                            ConvertToString(verificationRow["Diametro Min (mm)"]) + ";" +
                            ConvertToString(verificationRow["Cajon (mm)"]) + ";" +
                            ConvertToString(verificationRow["Nome File1"]) + ";" +
                            ConvertToString(verificationRow["Nome File2"]) + ";" +
                            ConvertToString(verificationRow["Nome File3"])
                            );
                    }
                }
                finally
                {
                    // Disposes the enumerator when it supports IDisposable, as a foreach loop
                    // would.
                    if (enumeratorRPRArea is IDisposable) (enumeratorRPRArea as IDisposable).Dispose();
                }


                #endregion

                #region PORTATE RPR
                // SALVATAGGIO RISULTATI VERIFICHE TIPO 2 
                
                enumeratorRPRArea = navigationTree.Nodes.GetEnumerator();
                try
                {
                    while (enumeratorRPRArea.MoveNext())
                    {
                        // Same rule as the area pass: the PortataRPR table of every node needs a
                        // first row.
                        DataRow verificationRow = ((DataSet)((TreeNode)enumeratorRPRArea.Current).Tag).Tables[(int)enuVerificationType.PortataRPR].Rows[0];

                        saveDataBase.WriteLine(
                            ConvertToString(verificationRow["N. Wire"]) + ";" +
                            ConvertToString(verificationRow["Portata Acqua (l/s)"]) + ";" +
                            ConvertToString(verificationRow["Portata RPR (l/s)"]) + ";" +
                            ConvertToString(verificationRow["Labbro (cm)"]) + ";" +
                            ConvertToString(verificationRow["Larghezza Intercapedine (cm)"]) + ";" +
                            ConvertToString(verificationRow["Altezza Intercapedine (cm)"]) + ";" +
                            ConvertToString(verificationRow["Braccio Inclinato (m)"]) + ";" +
                            ConvertToString(verificationRow["Fattore Fondo"]) + ";" +
                            ConvertToString(verificationRow["Braccio Retto (cm)"]) + ";" +

                            ConvertToString(verificationRow["Fattore Profondità"]) + ";" +
                            ConvertToString(verificationRow["Intercapedine (in)"]) + ";" +
                            ConvertToString(verificationRow["Adim"]) + ";" +

                            ConvertToString(verificationRow["Nome File1"]) + ";" +
                            ConvertToString(verificationRow["Nome File2"]) + ";" +
                            ConvertToString(verificationRow["Nome File3"]) + ";" +

                            ConvertToString(verificationRow["h acqua Calcolato (cm)"])
                            );
                    }
                }
                finally
                {
                    if (enumeratorRPRArea is IDisposable) (enumeratorRPRArea as IDisposable).Dispose();
                }
                #endregion

                #region RETI CAPAC
                // SALVATAGGIO RISULTATI VERIFICHE TIPO 3

                enumeratorRPRArea = navigationTree.Nodes.GetEnumerator();            
                try
                {
                    while (enumeratorRPRArea.MoveNext())
                    {
                        // The ReteCapac table is read the same way, one line per node.
                        DataRow verificationRow = ((DataSet)((TreeNode)enumeratorRPRArea.Current).Tag).Tables[(int)enuVerificationType.ReteCapac].Rows[0];
                        // Only three fields, the wire number, water height and gap part.
                        saveDataBase.WriteLine(
                            ConvertToString(verificationRow["N. Wire"]) + ";" +
                            ConvertToString(verificationRow["H Acqua (cm)"]) + ";" +
                            ConvertToString(verificationRow["Intercapedine Parte (in)"])
                            );
                    }

                }
                finally
                {
                    if (enumeratorRPRArea is IDisposable) (enumeratorRPRArea as IDisposable).Dispose();
                }
                #endregion

                // Closing flushes the buffered text to disk; lines written before it may not reach
                // the file without this call.
                saveDataBase.Close();
            }

        }
    }
}
