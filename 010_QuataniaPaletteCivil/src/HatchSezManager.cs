/*
 * Holds, for each article style, the list of hatch settings per code and moves them between disk
 * and the drawing. LoadHatchData reads every .art file in the items folder under the project path,
 * taking code and description pairs that follow a VOLUME line, then merges them with the matching
 * .htc file of saved settings or, without one, with built-in defaults chosen by file name.
 * SaveHatchData writes each list back to its .htc file. Once the dialog sets selectedHs,
 * SelectHatches changes pattern, scale and angle of picked hatches and SetLayers sets layer
 * colours, both matching layers named CD-SA- plus a code suffix.
 */
using Quatania.CADInterfaceMgd;
using Quatania.CADFactoryMgd;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Quatania.GenericDatoMgd;
using Quatania.ProjectManager;


namespace Quatania.PaletteCivil
{
    /// <summary>
    /// Settings for one code of an article: pattern name, scale, angle in degrees and colour
    /// components used by Color.FromArgb. A fresh entry is white DOTS at scale 1 and angle 0.
    /// </summary>
    public class HatchSez
    {
        public string Code { get; set; }
        public string Desc { get; set; }
        public string Pattern { get; set; } = "DOTS";
        public double Scale { get; set; } = 1;
        public double Angle { get; set; }
        public int R { get; set; } = 255;
        public int G { get; set; } = 255;
        public int B { get; set; } = 255;

        /// <summary>
        /// Overwrites all six settings at once; omitted arguments give white, scale 1 and angle 0.
        /// For example SetDefaults("SOLID", 153, 153, 153) gives grey SOLID at scale 1, angle 0.
        /// </summary>
        public void SetDefaults(string pattern, int r = 255, 
            int g = 255, int b = 255,
            double scale = 1, double angle = 0)
        {
            Pattern = pattern;
            R = r;
            G = g;
            B = b;
            Scale = scale;
            Angle = angle;
        }
    }

    public class HatchManager
    {
        TranslationManager diz;

        /// <summary>
        /// Keyed by .art file name without extension; each list keeps the order used when writing
        /// and reading its .htc file.
        /// </summary>
        public Dictionary<string, List<HatchSez>> Hs { get; set; } = 
            new Dictionary<string, List<HatchSez>>();

        /// <summary>
        /// List of the article confirmed in the dialog; while null, SelectHatches and SetLayers do
        /// nothing.
        /// </summary>
        public List<HatchSez> selectedHs { get; set; }

        string cdpath = "";

        public HatchManager(TranslationManager _diz)
        {
            diz = _diz;
            // The items folder name is appended to this path with no separator, so the path is
            // used as if it ends with one.
            cdpath = CDProjectManager.Utils().GetCDPath();
        }

        /// <summary>
        /// Adds to Hs without clearing it, and Dictionary.Add throws on a key already present, so
        /// one manager can load only once.
        /// </summary>
        public void LoadHatchData()
        {
            List<string> artNames = Directory.GetFiles(cdpath + "items", "*.art")
                .ToList();

            foreach (string artName in artNames)
            {
                List<HatchSez> temp = ReadHatchFile(artName);
                // An .art file that fails to read yields null and is left out of the dictionary.
                if (temp != null)
                {
                    Hs.Add(Path.GetFileNameWithoutExtension(artName), temp);
                }
            }
        }

        private List<HatchSez> ReadHatchFile(string art)
        {
            List<HatchSez> list = new List<HatchSez>();
            StreamReader sr = new StreamReader(art);

            try
            {
                // Each VOLUME line is taken as followed by a code line and a description line; all
                // other lines are skipped.
                while (!sr.EndOfStream)
                {
                    if (sr.ReadLine() == "VOLUME")
                    {
                        HatchSez t = new HatchSez();
                        t.Code = sr.ReadLine();
                        t.Desc = sr.ReadLine();
                        list.Add(t);
                    }
                }
                sr.Close();
            }
            catch
            {
                if (sr != null)
                {
                    sr.Close();
                }
                return null;
            }

            List<HatchSez> listHtc = new List<HatchSez>();
            #region Legge dati preesistenti
            // Saved settings sit beside the .art file in the items folder, same name with the .htc
            // extension.
            string htc = cdpath + "items\\" + Path.GetFileNameWithoutExtension(art) + 
                ".htc";
            // With no saved file, the built-in defaults for this article name are applied and the
            // .art order is kept.
            if (!File.Exists(htc))
            {
                this.DefaultPattern(list, art);
                return list;
            }
            StreamReader sr2 = new StreamReader(htc);
            while (!sr2.EndOfStream)
            {
                string[] parti = sr2.ReadLine().Split(';');
                // Each saved line is code;description;pattern;scale;angle;R;G;B, the format
                // SaveHatchData writes; lines without exactly eight fields are skipped. Numbers
                // are parsed with the current culture, as they were written.
                if (parti.Length == 8)
                {
                    HatchSez t = new HatchSez();
                    t.Code = parti[0];
                    t.Desc = parti[1];
                    t.Pattern = parti[2];
                    t.Scale = Convert.ToDouble(parti[3]);
                    t.Angle = Convert.ToDouble(parti[4]);
                    t.R = Convert.ToInt32(parti[5]);
                    t.G = Convert.ToInt32(parti[6]);
                    t.B = Convert.ToInt32(parti[7]);
                    listHtc.Add(t);
                }
            }
            sr2.Close();

            List<string> listCodes = listHtc.Select(t => t.Code).ToList();
            List<string> artCodes = list.Select(t => t.Code).ToList();
            #endregion

            // Merge: saved entries keep their settings and order, codes new in the .art file are
            // appended with plain HatchSez defaults, and saved codes missing from the .art file
            // are dropped. Example: .art codes A, B, C and saved A, D give A (saved), B, C
            // (defaults), with D removed.
            foreach (HatchSez t in list)
            {
                if (!listCodes.Contains(t.Code))
                {
                    listHtc.Add(t);
                }
            }

            // The ToList copy lets entries be removed from listHtc while the filtered set is
            // walked.
            listHtc.Where(t => !artCodes.Contains(t.Code)).ToList().ForEach(t =>
            {
                listHtc.Remove(t);
            });

            return listHtc;
        }

        /// <summary>
        /// Picks a table by the end of the .art file name, compared in lower case; codes not listed
        /// keep white DOTS at scale 1. For example code E in a file ending stradale.art becomes
        /// NET3, colour 0,124,165, scale 0.025, angle 0. A name matching none of the four suffixes
        /// keeps the defaults for every code.
        /// </summary>
        private void DefaultPattern(List<HatchSez> list, string art)
        {
            if (art.ToLower().EndsWith("stradale.art"))
            {
                foreach (HatchSez t in list)
                {
                    if (t.Code == "A")
                    {
                        t.SetDefaults("GRAVEL", 127, 0, 3, 0.1);
                    }
                    else if (t.Code == "B")
                    {
                        t.SetDefaults("GOST_GROUND", 255, 0, 0, 0.01);
                    }
                    else if (t.Code == "C" || t.Code == "D")
                    {
                        t.SetDefaults("SOLID", 153, 153, 153);
                    }
                    else if (t.Code == "E")
                    {
                        t.SetDefaults("NET3", 0, 124, 165, 0.025);
                    }
                    else if (t.Code == "F")
                    {
                        t.SetDefaults("STEEL", 0, 0, 255, 0.1);
                    }
                    else if (t.Code == "H")
                    {
                        t.SetDefaults("AR-CONC", 128, 128, 128);
                    }
                }
            }
            else if (art.ToLower().EndsWith("default.art"))
            {
                foreach (HatchSez t in list)
                {
                    if (t.Code == "A")
                    {
                        t.SetDefaults("GRAVEL", 127, 0, 3, 0.1);
                    }
                    else if (t.Code == "B")
                    {
                        t.SetDefaults("GOST_GROUND", 255, 0, 0, 0.01);
                    }
                    else if (t.Code == "F" || t.Code=="G")
                    {
                        t.SetDefaults("SOLID", 153, 153, 153);
                    }
                    else if (t.Code == "C")
                    {
                        t.SetDefaults("NET3", 0, 124, 165, 0.025);
                    }
                    else if (t.Code == "D")
                    {
                        t.SetDefaults("STEEL", 0, 0, 255, 0.1);
                    }
                    else if (t.Code == "E")
                    {
                        t.SetDefaults("TRIANG", 255, 191, 0, 0.01);
                    }
                }
            }
            else if (art.ToLower().EndsWith("stlt.art"))
            {
                foreach (HatchSez t in list)
                {
                    if (t.Code == "A")
                    {
                        t.SetDefaults("NET", 0, 124, 165, 0.025);
                    }
                    else if (t.Code == "B")
                    {
                        t.SetDefaults("GRAVEL", 127, 0, 3, 0.1);
                    }
                    else if (t.Code == "C")
                    {
                        t.SetDefaults("SOLID", 153, 153, 153);
                    }
                    else if (t.Code == "D")
                    {
                        t.SetDefaults("STEEL", 0, 0, 255, 0.1);
                    }
                    else if (t.Code == "F")
                    {
                        t.SetDefaults("JIS_STN_1E", 255, 128, 64, 0.1);
                    }
                    else if (t.Code == "G")
                    {
                        t.SetDefaults("GOST_GROUND", 255, 0, 0, 0.01);
                    }
                    else if (t.Code == "H")
                    {
                        t.SetDefaults("AR-PARQ1", 0, 64, 0, 0.1);
                    }
                    else if (t.Code == "I")
                    {
                        t.SetDefaults("DOTS", 128, 0, 0, 0.1);
                    }
                    else if (t.Code == "L")
                    {
                        t.SetDefaults("SOLID", 128, 128, 128, 0.1);
                    }
                    else if (t.Code == "M")
                    {
                        t.SetDefaults("TRIANG", 255, 191, 0, 0.01);
                    }
                }
            }
            else if (art.ToLower().EndsWith("surf.art"))
            {
                foreach (HatchSez t in list)
                {
                    if (t.Code == "A")
                    {
                        t.SetDefaults("ANSI31", 255, 255, 0, 1);
                    }
                    else if (t.Code == "B")
                    {
                        t.SetDefaults("ANSI37", 255, 0, 0, 1);
                    }
                }
            }
        }



        /// <summary>
        /// Rewrites the .htc file of every article in Hs, not only the one edited, one line per
        /// entry in list order; scale and angle use the current culture's number format.
        /// </summary>
        public void SaveHatchData()
        {
            string htc = cdpath + "items\\";
            foreach (KeyValuePair<string,List<HatchSez>> item in Hs)
            {
                StreamWriter sw = new StreamWriter(htc + item.Key + ".htc");
                item.Value.ForEach(t =>
                {
                    sw.WriteLine(t.Code + ";" + t.Desc + ";" +
                        t.Pattern + ";" + t.Scale + ";" + t.Angle + ";" + 
                        t.R + ";" + t.G + ";" + t.B);
                });
                sw.Close();
            }
        }

        public void SetLayers()
        {
            if (selectedHs == null)
            {
                return;
            }
            ITableUtilsMgd tu = CADFactory.GetTableUtils();
            CADDatoArrayMgd layers = new CADDatoArrayMgd();
            // Only layers whose names start with CD-SA- are considered.
            tu.FindLayerNamesByNamePrefix("CD-SA-", layers, null);
            // The current document is locked while layer data changes and unlocked afterwards.
            CADFactory.GetGeneralUtils().LockCurDoc(true);
            foreach (CADDatoArrayMgd.CADDato s in layers)
            {
                // A layer takes the first entry, in list order, whose code ends its name, compared
                // with case; for example CD-SA-B takes the entry with code B.
                HatchSez t = selectedHs.FirstOrDefault(x => s.GetStringa().EndsWith(x.Code));
                if (t != null)
                {
                    ILayerIDMgd lay = null;
                    tu.FindLayerByName(out lay, s.GetStringa(), null);
                    if (lay!=null)
                    {
                        CADDatoArrayMgd d = new CADDatoArrayMgd();
                        // Only the colour goes to the layer, as R, G and B under keys 10201 to
                        // 10203; pattern, scale and angle are set on the hatches by SelectHatches.
                        d.Add(10201, t.R);
                        d.Add(10202, t.G);
                        d.Add(10203, t.B);
                        ((ITableRecordIDMgd)lay).SetDato(d);
                    }
                }
            }
            CADFactory.GetGeneralUtils().LockCurDoc(false);
        }

        /// <summary>
        /// Returns 0 when no article was confirmed or nothing was selected, 1 after processing a
        /// selection, even if no hatch matched.
        /// </summary>
        public int SelectHatches()
        {
            if (selectedHs==null)
            {
                return 0;
            }
            IEntityUtilsMgd eu = CADFactory.GetEntityUtils();
            IGeneralUtilsMgd gu = CADFactory.GetGeneralUtils();

            CADDatoArrayMgd entities = new CADDatoArrayMgd();
            CADDatoArrayMgd d4 = new CADDatoArrayMgd();
            // Selection filter limiting picks to HATCH entities.
            d4.Add(5020, "HATCH");

            gu.Prompt(diz.TrMsg("\nSelezionare i retini dei cartigli sezioni..."));

            if (eu.SSGetEntity(entities, null, null, null, d4, 10000) <= 0)
            {
                return 0;
            }
            gu.LockCurDoc(true);
            foreach (CADDatoArrayMgd.CADDato entity in entities)
            {
                IEntityIDMgd en = entity.GetEntityID();

                string lay = "";
                en.GetLayer(ref lay);

                #region cerca tra cartigli Sezioni e modifica i retini
                // The layer name is upper-cased for both the prefix check and the suffix match,
                // while codes are compared as stored.
                if (lay.ToUpper().StartsWith("CD-SA-"))
                {
                    HatchSez t = selectedHs.FirstOrDefault(x => lay.ToUpper()
                        .EndsWith(x.Code));
                    if(t != null)
                    {
                        CADDatoArrayMgd d = new CADDatoArrayMgd();
                        d.Add(10213, t.Scale);
                        // Angles are kept in degrees in the grid and files but set on the hatch in
                        // radians: 90 becomes π/2, about 1.5708.
                        d.Add(10214, t.Angle * Math.PI / 180);
                        d.Add(10212, t.Pattern);
                        en.SetDato(d);
                    }
                }
                #endregion
            }
            gu.LockCurDoc(false);
            return 1;
        }
    }
}
