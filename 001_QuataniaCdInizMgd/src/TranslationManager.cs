/*
 * Holds the interface language and an English lookup table in static fields shared by every
 * instance. CreateDictionary reads the language from Language.set and, for English, loads an
 * embedded '#'-separated table. TrMsg then maps an Italian string to the English one at the same
 * row. Until CreateDictionary sets English, TrMsg returns its input unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace Quatania.CdInizMgd
{
    public class TranslationManager
    {
        //-------------------------------------------------------------
        //campi
        //-------------------------------------------------------------

        enum LANGUAGE
        {
            ITA,
            ENG
        }
        /// <summary>
        /// Static, so setting the language once affects every TranslationManager.
        /// </summary>
        private static LANGUAGE lingua = LANGUAGE.ITA;
        /// <summary>
        /// Keyed by header column name; each list holds one column, so index i of every list
        /// belongs to the same row.
        /// </summary>
        private static Dictionary<string, List<string>> dizionario = new Dictionary<string, List<string>>();

        //-------------------------------------------------------------
        //costruttore
        //-------------------------------------------------------------

        public TranslationManager() { }

        //-------------------------------------------------------------
        //metodi funzionamento
        //-------------------------------------------------------------
        public void CreateDictionary(string cdpath)
        {
            
            // Loads only once. With Italian the table stays empty, so a later call reads
            // Language.set again.
            if (dizionario.Count > 0) return;

            SetLanguage(cdpath);

            if (lingua != LANGUAGE.ITA)
                ReadDictionary();
        }
        private void SetLanguage(string cdpath)
        {
            lingua = LANGUAGE.ITA;
            // The path is concatenated directly, so cdpath must end with a separator; for example
            // "data\" gives "data\Language.set".
            string lanpath = cdpath + "Language.set";
            if (File.Exists(lanpath))
            {
                StreamReader file = new StreamReader(lanpath);
                // Only a first line exactly equal to "ENG" selects English; a missing file or any
                // other line keeps Italian.
                if (file.ReadLine() == "ENG")
                    lingua = LANGUAGE.ENG;
                file.Close();
            }
        }
        private void ReadDictionary()
        {
            Assembly myassembly = Assembly.GetExecutingAssembly();
            List<string> l = myassembly.GetManifestResourceNames().ToList();
            string name = "Quatania.CdinizMgd.Dizionario.txt";
            if (!l.Contains(name))
            {
                MessageBox.Show("Cannot find translation resource!");
                return;
            }
            StreamReader sr = new StreamReader(myassembly.GetManifestResourceStream(name));
            if (sr != null)
            {
                string[] sep = new string[] { "#" };
                // A header such as "ITA#ENG" creates the keys "ITA" and "ENG".
                string[] header = sr.ReadLine().Split(sep, StringSplitOptions.None);
                for (int i = 0; i < header.Length; i++)
                    dizionario.Add(header[i], new List<string>());
                while (!sr.EndOfStream)
                {
                    string[] rTokens = sr.ReadLine().Split(sep, StringSplitOptions.None);
                    // Rows with a different column count are skipped, which keeps every column
                    // list aligned by index.
                    if (rTokens.Length != header.Length) continue;
                    for (int i = 0; i < rTokens.Length; i++)
                        dizionario[header[i]].Add(rTokens[i]);
                }
            }
        }
        public string TrMsg(string val)
        {
            if (lingua == LANGUAGE.ITA)
                return val;
            else if (lingua == LANGUAGE.ENG)
            {
                string ret = val;
                // Both columns must exist; otherwise the text is returned unchanged.
                if (dizionario.Keys.Contains("ITA") && dizionario.Keys.Contains("ENG"))
                {
                    List<string> lang1 = dizionario["ITA"];
                    List<string> lang2 = dizionario["ENG"];
                    // IndexOf finds the first match, so for a duplicated Italian string the first
                    // row wins; unknown text comes back unchanged.
                    int idx = lang1.IndexOf(val);
                    if (idx >= 0) ret = lang2[idx];
                }
                return ret;
            }
            return val;
        }
    }
}
