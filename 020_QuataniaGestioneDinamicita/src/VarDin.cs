/*
 * Reads a settings file from the CD path and turns it into integer totals per variable, optionally
 * mirrored as a checkbox tree. The constructor fixes the message dictionary and the file path.
 * leggiFile opens the file and lets parseFile read it record by record, filling the caller's
 * dictionary and TreeView. SetVarValues then writes the totals through PutSym. Failures show a
 * translated warning box and return 0.
 */
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDTranslatorMgd;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;


namespace Quatania.GestioneDinamicita
{
    public class VarDin
    {
        /// <summary>
        /// TrMsg on this dictionary translates every warning text the class shows.
        /// </summary>
        private IDizionarioMgd _diz;

        private string _fullPath;
        public string FullPath { get { return _fullPath; } set { _fullPath = value; } }
        public VarDin()
        {
            _diz = IDizionarioFactoryMgd.getFactory().getDizionario("GestioneDinamicita.dll");
            // GetCDPath is joined to the file name with no separator added, so it must already end
            // in one.
            _fullPath = CADFactory.GetGeneralUtils().GetCDPath() + "VARDINCD.SET";

        }

        /// <summary>
        /// Returns 1 on a full parse and 0 when the file is missing or a record is malformed. A
        /// missing file leaves varValues and treeView untouched. After a partial parse, entries
        /// added before the bad record stay in both.
        /// </summary>
        public int leggiFile(Dictionary<string, int> varValues, TreeView treeView)
        {
            if (!File.Exists(_fullPath))
            {
                MessageBox.Show(_diz.TrMsg("File non trovato: ") + _fullPath, "Civil Design", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }

            StreamReader file = new StreamReader(_fullPath);
            int success = parseFile(file, varValues, treeView);
            if (success != 1)
            {
                MessageBox.Show(_diz.TrMsg("Errore durante la lettura del file ") + _fullPath, "Civil Design", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            file.Close();

            return success;
        }

        /// <summary>
        /// Each record takes three lines. The header's text between '&lt;' and '&gt;' names the
        /// variable. The label line's text after its first '&lt;' or '&gt;' becomes the node text.
        /// The third line is "checkExplode,checked,active". A missing line or a header with no
        /// delimiter ends the parse with 0.
        /// </summary>
        private int parseFile(StreamReader file, Dictionary <string, int> varValues, TreeView treeView)
        {    //GESTIBILE SOLO tracciato ^profilo^ - 2 livelli max
            string line = null;
            string line1 = null;
            char[] delimiterChars = { '<', '>' };
            while ((line1 = file.ReadLine()) != null)
            {
                string[] header = line1.Split(delimiterChars);
                if (header.Length < 2)
                    return 0;
                string parentVar = header[1];
                
                if ((line = file.ReadLine()) == null)
                    return 0;
                string[] arr = line.Split(delimiterChars); //linea testo
                
               
                if ((line = file.ReadLine()) == null)
                    return 0;
                string[] arr1 = line.Split(','); //valori var:checkexplode,checked,active

                // Non-numeric text or fewer than three values throws here, and neither this method
                // nor leggiFile catches it.
                int checkExplode = Convert.ToInt32(arr1[0]);
                int checked1 = Convert.ToInt32(arr1[1]);
                int active = Convert.ToInt32(arr1[2]);
                // Example: header "<V>" with values "4,1,0" gives key "<V>4" and a root node. A
                // later record with the same header and values "2,0,4" builds parentKey "<V>4" and
                // is added under that node. A child's active value must match the checkExplode of
                // exactly one earlier node with the same header line, or the parse returns 0.
                string key = line1 + checkExplode.ToString();   //chiave univoca
                string parentKey = line1 + active.ToString(); //chiave univoca del parent

                //Aggiornamento dictionary delle var presenti nel file
                if (!varValues.ContainsKey(parentVar))
                    varValues.Add(parentVar, 0);
                // Only checked records add to the total, so checked records 4 and 2 under V give V
                // = 6. A variable with no checked record still gets an entry of 0.
                if (checked1 == 1)
                    varValues[parentVar] += Convert.ToInt32(checkExplode);

                if (treeView != null)
                {
                        if (active > 0)
                        {
                            TreeNode[] nodes = treeView.Nodes.Find(parentKey, true);
                            if (nodes.Length != 1)
                                return 0;
                            TreeNode tn = nodes[0].Nodes.Add(key, arr[1]);
                            if (checked1 == 1)
                                tn.Checked = true;
                        }
                        else
                        {
                            TreeNode tn = treeView.Nodes.Add(key, arr[1]);
                            if (checked1 == 1)
                                tn.Checked = true;
                        }
                 }
            }
            return 1;
        }

        /// <summary>
        /// Writes each pair as a one-element list under code 1 and stops at the first PutSym result
        /// other than 1. An empty dictionary leaves success at 0, so the warning is shown and 0 is
        /// returned.
        /// </summary>
        public int SetVarValues(Dictionary<string, int> varValues)
        {
            int success = 0;
            foreach(KeyValuePair <string,int> pair in varValues)
            {
                CADDatoArrayMgd intList = new CADDatoArrayMgd();
                intList.Add(1, pair.Value);
                success = CADFactory.GetGeneralUtils().PutSym(pair.Key, intList);
                if (success != 1)
                    break;
            }
            if (success != 1)
                MessageBox.Show(_diz.TrMsg("Errore durante l'aggiornamento delle variabili"), "Civil Design", MessageBoxButtons.OK, MessageBoxIcon.Warning);   
            return success;
        }
    }
}
