/*
 * Builds a catalog of point objects from the DWG files in the subfolders of two library folders
 * under the CD path, and applies saved IDs to them from a settings file with one "id|name" pair
 * per line. Initialize has to run first, because it sets the folder and settings paths that
 * ReadSettings, LoadObjects and WriteSettings use. Regular objects are kept in a dictionary keyed
 * by ID, which isValidId can rename and WriteSettings saves. Special objects (sleepers and
 * turnouts) go into a separate list. SinglePointObject carries the file, folder, block name,
 * thumbnail and special type, and is matched to settings by its folder and block name joined with
 * an underscore.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows;
using System.Drawing;
using Quatania.CDFoundationMix;
using Quatania.CDBIM_PQ_Set;
using Quatania.CADFactoryMgd;

namespace TALVIVIO
{
    public class PointObjects
    {
        /// <summary>
        /// Prefix for placeholder keys: LoadObjects appends a running index, isValidId appends the
        /// counter, and WriteSettings renumbers by position.
        /// </summary>
        public const string DefaultIdPrefix = "UnassignedID_";
        /// <summary>
        /// Seed for the IDs isValidId generates from an empty id, giving UnassignedID_1000000,
        /// UnassignedID_1000001 and so on, well above LoadObjects' index-based placeholders.
        /// </summary>
        int counter = 1000000;
        private string settingFile = "";
        Dictionary<string, SinglePointObject> objs = new Dictionary<string, SinglePointObject>();
        /// <summary>
        /// Maps saved ID to the GetUniqueName value it was written with; filled by ReadSettings and
        /// consumed by LoadObjects.
        /// </summary>
        Dictionary<string, string> settings = new Dictionary<string, string>();
        List<string> subFolders = new List<string>();
        List<string> specialSubFolders = new List<string>();
        List<SinglePointObject> specialObjs = new List<SinglePointObject>();

        public Dictionary<string, SinglePointObject> Objs
        {
            get { return objs; }
            set { objs = value; }
        }
        public List<string> SubFolders
        {
            get { return subFolders; }
            set { subFolders = value; }
        }
        public List<string> SpecialSubFolders
        {
            get { return specialSubFolders; }
            set { specialSubFolders = value; }
        }
        public List<SinglePointObject> SpecialObjs
        {
            get { return specialObjs; }
            set { specialObjs = value; }
        }

        string pathCD = "";
        string pointObjectsFolder = "";
        string specialPointObjectsFolder = "";
        /// <summary>
        /// Missing library folders are created first so that the Directory.GetDirectories calls
        /// cannot fail; subfolder names go through GetFileNameWithoutExtension, so a folder "A.B"
        /// is recorded as "A". Returns LoadObjects' result.
        /// </summary>
        public int Initialize()
        {
            objs.Clear();
            pathCD = CADFactory.GetGeneralUtils().GetCDPath();
            settingFile = pathCD + "CDBIM\\PointObjects.set";
            pointObjectsFolder = pathCD + "CDBIM\\PointObjects\\";
            specialPointObjectsFolder = pathCD + "CDBIM\\SpecialPointObjects\\";

            if(!Directory.Exists(pointObjectsFolder))
            {
                Directory.CreateDirectory(pointObjectsFolder);
            }
            foreach (var subFolderPath in Directory.GetDirectories(pointObjectsFolder))
            {
                string subFolderName = Path.GetFileNameWithoutExtension(subFolderPath);
                subFolders.Add(subFolderName);
            }
            if (!Directory.Exists(specialPointObjectsFolder))
            {
                Directory.CreateDirectory(specialPointObjectsFolder);
            }
            foreach (var subFolderPath in Directory.GetDirectories(specialPointObjectsFolder))
            {
                specialSubFolders.Add(Path.GetFileNameWithoutExtension(subFolderPath));
            }

            if (File.Exists(settingFile))
            {
                ReadSettings();
            }
            return LoadObjects();
        }

        /// <summary>
        /// Splits each line on '|' and keeps only lines with exactly two parts, so
        /// "P1|Signals_Lamp" is kept while "a|b|c" is skipped; for a repeated key the first line
        /// wins. Returns 1 once the whole file has been read.
        /// </summary>
        public int ReadSettings()
        {
            int ret = 0;
            settings.Clear();

            StreamReader sr = new StreamReader(settingFile);
            if (sr != null)
            {
                char[] splits = { '|' };
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();
                    string[] keyValue = line.Split(splits);
                    if (keyValue.Count() == 2)
                    {
                        if(!settings.ContainsKey(keyValue[0]))
                            settings.Add(keyValue[0], keyValue[1]);
                    }
                }
                sr.Close();
                ret = 1;
            }
            return ret;
        }

        /// <summary>
        /// Scans only the direct subfolders of each library folder, and only their top-level .dwg
        /// files.
        /// </summary>
        public int LoadObjects()
        {
            List<string> filenames = new List<string>();
            // Ricerco punti singoli
            foreach (var subFolderPath in Directory.GetDirectories(pointObjectsFolder))
            {
                var dwgs = Directory.GetFiles(subFolderPath, "*.dwg", SearchOption.TopDirectoryOnly).ToList();
                filenames.AddRange(dwgs);
            }
            // carico punti singoli senza nome nel set
            int index = 0;
            // First pass keys every file as UnassignedID_0, UnassignedID_1, … in enumeration
            // order, so the later settings pass can find files by unique name.
            foreach (var dwg in filenames)
            {
                SinglePointObject spo = new SinglePointObject();
                spo.DwgFileName = dwg;
                // recupera anteprima
                spo.Thumbnail = DwgThumbnailReader.GetBitmap(dwg);
                var dwgFolder = Path.GetDirectoryName(dwg);
                spo.DwgFolderName = Path.GetFileNameWithoutExtension(dwgFolder);
                spo.BlkName = Path.GetFileNameWithoutExtension(dwg);
                objs.Add(DefaultIdPrefix + index++, spo);
            }
            // carico punti singoli derivati dal set
            foreach (var el_set in settings)
            {
                // FirstOrDefault yields a pair with a null Value when nothing matches, hence the
                // check below. It also searches keys already renamed, so with settings "P1|A_b"
                // and "P2|A_b" the object first becomes P1 and then moves to P2.
                KeyValuePair<string, SinglePointObject> elFound = objs.FirstOrDefault(t => t.Value.GetUniqueName() == el_set.Value);
                if (elFound.Value != null)
                {
                    SinglePointObject spo = new SinglePointObject();
                    spo = elFound.Value;
                    // Rimuovo la chiave dal dictionary
                    objs.Remove(elFound.Key);
                    // reinserisco il valore con la nuova chiave
                    if (objs.ContainsKey(el_set.Key))
                    {
                        objs.Add(el_set.Key + "_1", spo);
                    }
                    else
                        objs.Add(el_set.Key, spo);
                }
            }
            // The same list is reused to collect special-folder files.
            filenames.Clear();
            // Ricerco punti speciali (traversini, scambi)
            foreach (var subFolderPath in Directory.GetDirectories(specialPointObjectsFolder))
            {
                var dwgs = Directory.GetFiles(subFolderPath, "*.dwg", SearchOption.TopDirectoryOnly).ToList();
                filenames.AddRange(dwgs);
                // Trattamento cartella scambi
                if (subFolderPath.ToLower().EndsWith("turnouts"))
                {
                    foreach (var subturnoutPath in Directory.GetDirectories(subFolderPath))
                    {
                        SinglePointObject spo = new SinglePointObject();
                        spo.DwgFileName = subturnoutPath;
                        spo.DwgFolderName = Path.GetFileNameWithoutExtension(subFolderPath);
                        spo.BlkName = "";
                        spo.Thumbnail = null;
                        spo.SpecialType = SinglePointObject.SPECIAL_POINT_OBJ_TYPE.TURNOUT;
                        SpecialObjs.Add(spo);
                    }
                }
            }
            // carico punti speciali senza nome nel set
            foreach (var dwg in filenames)
            {
                SinglePointObject spo = new SinglePointObject();
                spo.DwgFileName = dwg;
                // recupera anteprima
                spo.Thumbnail = DwgThumbnailReader.GetBitmap(dwg);
                var dwgFolder = Path.GetDirectoryName(dwg);
                spo.DwgFolderName = Path.GetFileNameWithoutExtension(dwgFolder);
                spo.BlkName = Path.GetFileNameWithoutExtension(dwg);
                // Case-insensitive match, so "Sleepers" also becomes TRAVERSINA; other folders
                // keep NONE.
                if(spo.DwgFolderName.ToLower()== "sleepers")
                    spo.SpecialType = SinglePointObject.SPECIAL_POINT_OBJ_TYPE.TRAVERSINA;
                SpecialObjs.Add(spo);
            }
            return 1;
        }

        /// <summary>
        /// Folder names are compared exactly and case-sensitively; an empty folder name returns
        /// every object.
        /// </summary>
        public List<KeyValuePair<string, SinglePointObject>> GetFolderElements(string folder)
        {
            List<KeyValuePair<string, SinglePointObject>> objsIn = objs.Where(t => t.Value.DwgFolderName == folder).ToList();
            if (folder == "")
                objsIn = objs.ToList();
            return objsIn;
        }

        /// <summary>
        /// Unlike GetFolderElements, an empty name only matches objects whose folder name is empty.
        /// </summary>
        public List<SinglePointObject> GetSpecialFolderElements(string folder)
        {
            return specialObjs.Where(t => t.DwgFolderName == folder).ToList();
        }

        /// <summary>
        /// Renames the entry keyed previous to id and reports whether id was free. With id equal to
        /// previous it returns false, because the key exists. An unknown previous still returns
        /// true with nothing moved. An empty id uses the counter, which advances even when the
        /// result is false.
        /// </summary>
        public bool isValidId(string id, string previous)
        {
            if (id == "")
                id = DefaultIdPrefix + counter++;
            if (objs.Keys.Contains(id))
                return false;
            KeyValuePair<string,SinglePointObject> elFound = objs.FirstOrDefault(t => t.Key == previous);
            if (elFound.Value != null)
            {
                SinglePointObject spo = new SinglePointObject();
                spo = elFound.Value;
                // Rimuovo la chiave dal dictionary
                objs.Remove(previous);
                // reinserisco il valore con la nuova chiave
                objs.Add(id, spo);
            }
            return true;
        }
        /// <summary>
        /// Overwrites the settings file with one "Id|folder_block" line per entry. Any key starting
        /// with "UnassignedID" is written as UnassignedID_ plus its enumeration position, so a key
        /// UnassignedID_1000000 at position 2 is saved as UnassignedID_2.
        /// </summary>
        public int WriteSettings()
        {
            int ret = 0;

            StreamWriter sw = new StreamWriter(settingFile);
            if (sw != null)
            {
                int outVal = 0;
                foreach(string key in objs.Keys)
                {
                    string Id = key;
                    if (key.StartsWith("UnassignedID") || key == "")
                        Id = DefaultIdPrefix + outVal;
                    string line = Id + "|" + objs[key].GetUniqueName();
                    sw.WriteLine(line);
                    outVal++;
                }
                sw.Close();
                ret = 1;
            }
            return ret;
        }
    }

    public class SinglePointObject
    {
        /// <summary>
        /// NONE covers every regular object, plus special ones that are neither in a sleepers
        /// folder nor turnout subdirectories.
        /// </summary>
        public enum SPECIAL_POINT_OBJ_TYPE
        {
            NONE = 0,
            TRAVERSINA,
            TURNOUT
        }
        string dwgFolderName = "";
        string dwgFileName = "";
        string blkName = "";
        Bitmap thumbnail = null;
        SPECIAL_POINT_OBJ_TYPE specialType = SPECIAL_POINT_OBJ_TYPE.NONE;
        public string DwgFileName
        {
            get { return dwgFileName; }
            set { dwgFileName = value; }
        }
        public string BlkName
        {
            get { return blkName; }
            set { blkName = value; }
        }
        public string DwgFolderName
        {
            get { return dwgFolderName; }
            set { dwgFolderName = value; }
        }
        public SPECIAL_POINT_OBJ_TYPE SpecialType
        {
            get { return specialType; }
            set { specialType = value; }
        }
        public Bitmap Thumbnail
        {
            get { return thumbnail; }
            set { thumbnail = value; }
        }

        /// <summary>
        /// This is the value written to and matched against settings: folder "Signals" with block
        /// "Lamp" gives "Signals_Lamp".
        /// </summary>
        public string GetUniqueName()
        {
            return DwgFolderName + "_" + BlkName;
        }
    }
}
