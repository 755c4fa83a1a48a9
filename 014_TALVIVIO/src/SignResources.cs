using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace TALVIVIO
{
    /// <summary>
    /// The road-sign library of the "Road signs" folder: a folder per kind holding the 3D drawing
    /// (and picture) of each sign, the catalogue Signs.set ("KIND|name|height|has text 0/1|text
    /// colour|bracket height share") with the data of the vertical signs, Iscrizioni.set (the
    /// pavement inscriptions, one a line) and Supporti.set ("type|description|height|diameter|
    /// spacing|pole drawing|bracket drawing", drawings of the Supporti folder).
    /// </summary>
    public class SignResources
    {
        public enum RES_TYPE
        {
            NONE,
            SIMBOLI_H,
            PERICOLO_V,
            PRECEDENZA_V,
            DIVIETO_V,
            OBBLIGO_V,
            ALBERGHIERO_V,
            UTILI_V,
            USOCORSIE_V,
            VARCORSIE_V,
            TEMP_V,
            COMP_V,
            DIREZIONE_V,
            IDENT_V,
            IDENT_DIR_V,
            INTEG_V,
            PREAV_V,
            PREAV_FRECCE_V
        }

        public enum RES_EXT { DWG, BMP }

        /// <summary>Scale of the inner signs of an advance panel (arrows excepted).</summary>
        public static double Scale_N_P = 1.0;

        /// <summary>The name of a kind of vertical sign, as the sign dialog shows it.</summary>
        public static string GetResTypeDescription(RES_TYPE t)
        {
            switch (t)
            {
                case RES_TYPE.PERICOLO_V: return "Segnali di pericolo";
                case RES_TYPE.PRECEDENZA_V: return "Segnali di precedenza";
                case RES_TYPE.DIVIETO_V: return "Segnali di divieto";
                case RES_TYPE.OBBLIGO_V: return "Segnali di obbligo";
                case RES_TYPE.ALBERGHIERO_V: return "Segnaletica alberghiera";
                case RES_TYPE.UTILI_V: return "Segnali utili";
                case RES_TYPE.USOCORSIE_V: return "Segnali di uso corsie";
                case RES_TYPE.VARCORSIE_V: return "Segnali di variazione corsie";
                case RES_TYPE.TEMP_V: return "Segnali temporanei";
                case RES_TYPE.COMP_V: return "Segnali complementari";
                case RES_TYPE.DIREZIONE_V: return "Segnali di direzione";
                case RES_TYPE.IDENT_V: return "Segnali di identificazione strada";
                case RES_TYPE.INTEG_V: return "Pannelli integrativi";
                case RES_TYPE.PREAV_V: return "Segnali di preavviso";
                default: return t.ToString();
            }
        }

        private string folder;
        private Dictionary<string, string[]> catalogue = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);

        public List<string> Iscrizioni { get; } = new List<string>();
        public List<SignSupport> Supporti { get; } = new List<SignSupport>();
        public string Supporti3DFolder { get; }

        public SignResources(string signsFolder)
        {
            folder = signsFolder;
            Supporti3DFolder = folder + "Supporti\\";
        }

        /// <summary>Reads the catalogues; returns the number of sign drawings of the library.</summary>
        public int Load()
        {
            foreach (string[] f in Lines("Signs.set").Where(f => f.Length >= 6))
                catalogue[f[0] + "|" + f[1]] = f;
            Iscrizioni.AddRange(Lines("Iscrizioni.set").Select(f => f[0].ToLower()));
            foreach (string[] f in Lines("Supporti.set").Where(f => f.Length >= 7))
                Supporti.Add(new SignSupport
                {
                    Tipo = f[0], Descrizione = f[1], Heigth = Num(f[2]), Diameter = Num(f[3]), Interasse = Num(f[4]),
                    PathPalo = Supporti3DFolder + f[5], PathZanca = f[6] == "" ? "" : Supporti3DFolder + f[6]
                });
            return Enum.GetNames(typeof(RES_TYPE)).Where(t => Directory.Exists(folder + t)).Sum(t => Directory.GetFiles(folder + t, "*.dwg").Length);
        }

        private IEnumerable<string[]> Lines(string file) =>
            File.Exists(folder + file) ? File.ReadAllLines(folder + file).Where(l => l.Trim() != "").Select(l => l.Split('|').Select(x => x.Trim()).ToArray()) : new string[0][];

        private static double Num(string s) => double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : 0;

        public bool Find(string blockName, RES_TYPE resType) => GetResourcePath(blockName, resType, RES_EXT.DWG) != "";

        /// <summary>The file of the sign, or "" when the library has none.</summary>
        public string GetResourcePath(string name, RES_TYPE resType, RES_EXT ext)
        {
            string path = folder + resType + "\\" + name + "." + ext.ToString().ToLower();
            return File.Exists(path) ? path : "";
        }

        /// <summary>The first kind whose folder holds the sign.</summary>
        public RES_TYPE GetResType(string name)
        {
            foreach (RES_TYPE t in Enum.GetValues(typeof(RES_TYPE)))
                if (t != RES_TYPE.NONE && t != RES_TYPE.SIMBOLI_H && Find(name, t))
                    return t;
            return RES_TYPE.NONE;
        }

        private string[] Data(string name, RES_TYPE resType) => catalogue.TryGetValue(resType + "|" + name, out string[] f) ? f : null;

        public double GetSignHeight(string name, RES_TYPE resType) => Data(name, resType) is string[] f ? Num(f[2]) : 0;
        public bool GetSignHasText(string name, RES_TYPE resType) => Data(name, resType) is string[] f && f[3] == "1";
        public int GetSignTextColor(string name, RES_TYPE resType) => Data(name, resType) is string[] f ? (int)Num(f[4]) : 256;
        public double GetSignHzPct(string name, RES_TYPE resType) => Data(name, resType) is string[] f ? Num(f[5]) : 0;

        /// <summary>The colour of the texts drawn on a vertical-sign layer.</summary>
        public int GetVerticalColorFromLayer(string layer)
        {
            switch (layer.ToUpper())
            {
                case "GIALLO": return 2;
                case "VERDE": return 3;
                case "BLUE": return 5;
                case "MARRONE": return 30;
                default: return 7;
            }
        }
    }

    /// <summary>A sign support: one pole (type P1) or two at the spacing given, with its brackets.</summary>
    public class SignSupport
    {
        public string Tipo { get; set; } = "";
        public string Descrizione { get; set; } = "";
        public double Heigth { get; set; }
        public double Diameter { get; set; }
        public double Interasse { get; set; }
        public string PathPalo { get; set; } = "";
        public string PathZanca { get; set; } = "";

        public string GetDescSupport() => Tipo + " - " + Descrizione;
    }

    /// <summary>The signs stacked on one 2D pole: how many there are and the height still free.</summary>
    public class SupportStory
    {
        public string HandlePalo2d { get; }
        public int SignNumber { get; set; }
        public double FreeHeigth { get; set; }

        public SupportStory(string handlePalo2d)
        {
            HandlePalo2d = handlePalo2d;
        }
    }
}
