using System;
using System.Collections.Generic;
using System.IO;

namespace Quatania.CDTranslatorMgd
{
    /// <summary>
    /// Hands out the dictionary of a module ("cdrilievo.dll"). The language is the first line of
    /// &lt;CDPath&gt;Language.set (ITA when absent); the translations are in
    /// &lt;CDPath&gt;Dizionari\&lt;module&gt;.txt, a header line naming the languages ("ITA#ENG")
    /// and one text a line in the same order, fields separated by "#".
    /// </summary>
    public class IDizionarioFactoryMgd
    {
        private static IDizionarioFactoryMgd factory;
        private readonly Dictionary<string, DizionarioMgd> dizionari = new Dictionary<string, DizionarioMgd>(StringComparer.OrdinalIgnoreCase);

        public static IDizionarioFactoryMgd getFactory()
        {
            if (factory == null)
                factory = new IDizionarioFactoryMgd();
            return factory;
        }

        public IDizionarioMgd getDizionario(string nomeModulo)
        {
            DizionarioMgd diz;
            if (!dizionari.TryGetValue(nomeModulo, out diz))
            {
                diz = new DizionarioMgd(nomeModulo, CDPath());
                dizionari[nomeModulo] = diz;
            }
            return diz;
        }

        /// <summary>The product's support folder: the setting QUATANIA_CDPATH, else the nearest
        /// folder "support" above the assemblies. Ends with the separator.</summary>
        public static string CDPath()
        {
            string path = Environment.GetEnvironmentVariable("QUATANIA_CDPATH");
            if (string.IsNullOrEmpty(path))
            {
                DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (dir != null && !File.Exists(Path.Combine(dir.FullName, "support", "Language.set")))
                    dir = dir.Parent;
                path = dir == null ? AppDomain.CurrentDomain.BaseDirectory : Path.Combine(dir.FullName, "support");
            }
            if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()) && !path.EndsWith("\\"))
                path += Path.DirectorySeparatorChar;
            return path;
        }
    }

    internal class DizionarioMgd : IDizionarioMgd
    {
        private readonly string modulo;
        private readonly string cdpath;
        private Dictionary<string, string> traduzioni;

        public DizionarioMgd(string modulo, string cdpath)
        {
            this.modulo = modulo;
            this.cdpath = cdpath;
        }

        public string TrMsg(string testo)
        {
            if (testo == null)
                return testo;
            if (traduzioni == null)
                carica();
            string tradotto;
            return traduzioni.TryGetValue(testo, out tradotto) && tradotto.Length > 0 ? tradotto : testo;
        }

        public void scarica()
        {
            traduzioni = null;
        }

        private void carica()
        {
            traduzioni = new Dictionary<string, string>();
            string lingua = "ITA";
            string lanpath = cdpath + "Language.set";
            if (File.Exists(lanpath))
            {
                using (StreamReader file = new StreamReader(lanpath))
                    lingua = (file.ReadLine() ?? "ITA").Trim().ToUpperInvariant();
            }
            // The texts in code are Italian: nothing to read.
            string file_diz = Path.Combine(cdpath + "Dizionari", Path.GetFileNameWithoutExtension(modulo) + ".txt");
            if (lingua == "ITA" || !File.Exists(file_diz))
                return;
            string[] righe = File.ReadAllLines(file_diz);
            if (righe.Length == 0)
                return;
            string[] intestazione = righe[0].Split('#');
            int ita = Array.IndexOf(intestazione, "ITA");
            int col = Array.IndexOf(intestazione, lingua);
            if (ita < 0 || col < 0)
                return;
            for (int i = 1; i < righe.Length; i++)
            {
                string[] campi = righe[i].Split('#');
                if (campi.Length > Math.Max(ita, col) && !traduzioni.ContainsKey(campi[ita]))
                    traduzioni.Add(campi[ita], campi[col]);
            }
        }
    }
}
