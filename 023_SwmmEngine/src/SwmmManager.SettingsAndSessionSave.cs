/*
 * Saves and restores user preferences and session state for the manager. LoadSettings and
 * SaveSettings mirror each other. Chart plot settings go to an XML file beside the executing
 * assembly, and two tool paths go to a two-line text file. The display flags of the node, link and
 * subcatchment result classes are stored in the application settings. The date helpers turn an
 * engine date number into a DateTime and a display string. LoadScenario switches the active
 * scenario and reloads the structure, and SaveSWA writes favorites, map settings, scenarios and
 * profiles to a sectioned text file next to the input file.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace SwmmEngine
{
    public partial class SwmmManager
    {
        private void LoadSettings()
        {
            StreamReader sr;
            string appDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string configFile;

            ChartManager.ChartSettings = 
                (PlotSettings)ObjectSerializer.ReadXML(
                    new PlotSettings(), appDir + "//" + ChartSettingsKey);
            // When ReadXML returns null, a default PlotSettings takes its place, so ChartSettings
            // is never left null after loading.
            if (ChartManager.ChartSettings == null)
                ChartManager.ChartSettings = new PlotSettings();

            configFile = appDir + "//" + ProfileSettingsKey;
            // If the file is absent, SWMM_Path and Notepad_Path keep their current values. The
            // read order here must match the write order in SaveSettings.
            if (File.Exists(configFile))
            {
                sr = new StreamReader(File.OpenRead(configFile));
                SWMM_Path = sr.ReadLine();
                Notepad_Path = sr.ReadLine();
                sr.Close();
            }

            // These static flags are copied one to one. SaveSettings writes the same set back, so
            // a new flag has to be added in both methods.
            SwmmNodeResult.showDepth = Properties.Settings.Default.gn_depth;
            SwmmNodeResult.showHead = Properties.Settings.Default.gn_head;
            SwmmNodeResult.showVolume = Properties.Settings.Default.gn_volume;
            SwmmNodeResult.showTotFlow = Properties.Settings.Default.gn_totflow;
            SwmmNodeResult.showLatFlow = Properties.Settings.Default.gn_latflow;
            SwmmNodeResult.showOverFlow = Properties.Settings.Default.gn_flooding;
            SwmmLinkResult.showFlow = Properties.Settings.Default.gl_flow;
            SwmmLinkResult.showDepth = Properties.Settings.Default.gl_depth;
            SwmmLinkResult.showVelocity = Properties.Settings.Default.gl_velocity;
            SwmmLinkResult.showVolume = Properties.Settings.Default.gl_volume;
            SwmmLinkResult.showCapacity = Properties.Settings.Default.gl_capacity;
            SwmmSubcResult.showRainfall = Properties.Settings.Default.gs_rainfall;
            SwmmSubcResult.showEvap = Properties.Settings.Default.gs_evap;
            SwmmSubcResult.showRunoff = Properties.Settings.Default.gs_runoff;
            SwmmSubcResult.showSnow = Properties.Settings.Default.gs_snow;
            SwmmSubcResult.showInfil = Properties.Settings.Default.gs_infil;
            SwmmSubcResult.showGWFlow = Properties.Settings.Default.ShowSubcatchGroundwaterFlow;
            SwmmSubcResult.showGWTable = Properties.Settings.Default.gs_gwtable;
        }

        private void SaveSettings()
        {
            Properties.Settings.Default.gn_depth = SwmmNodeResult.showDepth;
            Properties.Settings.Default.gn_head = SwmmNodeResult.showHead;
            Properties.Settings.Default.gn_volume = SwmmNodeResult.showVolume;
            Properties.Settings.Default.gn_totflow = SwmmNodeResult.showTotFlow;
            Properties.Settings.Default.gn_latflow = SwmmNodeResult.showLatFlow;
            Properties.Settings.Default.gn_flooding = SwmmNodeResult.showOverFlow;
            Properties.Settings.Default.gl_flow = SwmmLinkResult.showFlow;
            Properties.Settings.Default.gl_depth = SwmmLinkResult.showDepth;
            Properties.Settings.Default.gl_velocity = SwmmLinkResult.showVelocity;
            Properties.Settings.Default.gl_volume = SwmmLinkResult.showVolume;
            Properties.Settings.Default.gl_capacity = SwmmLinkResult.showCapacity;
            Properties.Settings.Default.gs_rainfall = SwmmSubcResult.showRainfall;
            Properties.Settings.Default.gs_evap = SwmmSubcResult.showEvap;
            Properties.Settings.Default.gs_runoff = SwmmSubcResult.showRunoff;
            Properties.Settings.Default.gs_snow = SwmmSubcResult.showSnow;
            Properties.Settings.Default.gs_infil = SwmmSubcResult.showInfil;
            Properties.Settings.Default.ShowSubcatchGroundwaterFlow = SwmmSubcResult.showGWFlow;
            Properties.Settings.Default.gs_gwtable = SwmmSubcResult.showGWTable;
            // Save persists the settings store and has to come after every assignment above, or
            // the later values are lost.
            Properties.Settings.Default.Save();

            string appDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string fileName = appDir + "//" + ChartSettingsKey;
            ObjectSerializer.WriteXML(ChartManager.ChartSettings, fileName);

            // saving fixed location of SWMM and Notepad++
            StreamWriter sw = new StreamWriter(File.Open(appDir + "//" + ProfileSettingsKey, FileMode.Create));
            // FileMode.Create truncates any existing file. The SWMM path is written first and the
            // Notepad path second, which is the order LoadSettings reads them in.
            sw.WriteLine(SWMM_Path);
            sw.WriteLine(Notepad_Path);
            sw.Close();
        }

        public static string GetFormattedDateTime(double dt, out DateTime result)
        {
            string strResult;

            // The engine date number is split into calendar parts. The day of the week is
            // discarded.
            swmm_decodeDate(dt, out int iYear, out int iMonth, out int iDay,
                out int iHour, out int iMinute, out int iSecond, out int iDayOfweek);

            DateTime baseDate = new DateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond);
            // The three spaces separate the date from the time. For example, 5 March 2020 at
            // 14:07:09 renders as "3/5/2020   2:07:09 PM" in an English culture.
            strResult = baseDate.ToString("M/d/yyyy   h:mm:ss tt");
            result = baseDate;            
            return strResult;
        }

        public DateTime GetStartDate()
        {
            DateTime result;
            // Only the DateTime is kept here; the formatted string is ignored.
            GetFormattedDateTime(StartDateNumber, out result);
            return result;
        }

        public int LoadScenario(string path)
        {           
            int length;

            // Reloading the path that is already loaded is skipped. Both branches return 1, so a
            // caller cannot tell them apart.
            if (path == LoadedScenarioPath)
                return 1;

            length = path.Length;

            LoadedScenarioPath = path;
            // The last four characters are dropped before a new extension is added, so the path
            // must be at least four characters long. For example, "run1.out" yields "run1.map" and
            // "run1.rpt".
            GwFilePath = path.Substring(0, length - 4) + ".map";
            RptFilePath = path.Substring(0, length - 4) + ".rpt";

            // The comparison collections are emptied so that items from the previous scenario do
            // not carry over into the reload.
            CompNodes.Clear();
            CompLinks.Clear();
            CompSubcs.Clear();

            ManageTemporaryFiles(FILE_ACTION.FILE_OPEN);
            LoadSwmmStructure(true);
            return 1;
        }
        
        public void SaveSWA()
        {
            StreamWriter sw;
            string scenTime;

            // Nothing is written when the input file does not exist.
            if (!File.Exists(InpFile))
                return;

            // The last four characters of inpFilePath are replaced with ".swa". CreateText
            // overwrites an existing file.
            sw = File.CreateText(
                inpFilePath.Substring(0, inpFilePath.Length - 4) + ".swa");

            sw.WriteLine("[FAVORITES]");
            foreach (string fav in Favorites)
                sw.WriteLine(fav);

            sw.WriteLine("[MAPSETTINGS]");

            sw.WriteLine(MapBackdropPath);

            sw.WriteLine("");

            // The five layer values sit on one line, separated by spaces, in the order shown.
            sw.WriteLine(MapLayGages.ToString() + " " + MapLayNodes.ToString() + " " +
                MapLayLinks.ToString() + " " + MapLaySubcs.ToString() + " " +
                MapLayBks.ToString());

            sw.WriteLine("");

            // The extent line is written only when both corners are set. Otherwise only the blank
            // separator follows, so anything reading this file must allow the line to be missing.
            if (MapBottomLeft != null && MapUpperRight != null)
                sw.WriteLine(MapBottomLeft.X.ToString() + " " + MapBottomLeft.Y.ToString() + " " +
                    MapUpperRight.X.ToString() + " " + MapUpperRight.Y.ToString());

            sw.WriteLine("");

            sw.WriteLine("[SCENARIOS]");

            foreach (Scenario s in Scenarios)
            {
                scenTime = "";
                // A scenario with Use set gets "  // " after the "::" marker. For example,
                // "a.out::  // " marks it in use, while "a.out::" does not.
                if (s.Use)
                    scenTime = "  // ";

                sw.WriteLine(s.Path + "::" + scenTime);
            }

            sw.WriteLine("[PROFILES]");

            foreach (string p in AddedProfiles)
            {
                // Names in AddedProfiles that have no entry in Profiles are skipped.
                if (!Profiles.ContainsKey(p))
                    continue;

                ProfileBundle bundle = new ProfileBundle();
                // Each block starts with the profile name and a CRLF. Every element of that
                // profile's list is then passed to Append in order, and the accumulated text is
                // written as one block.
                bundle.accumulated = p + "\r\n";

                Profiles[p].ForEach(bundle.Append);

                sw.WriteLine(bundle.accumulated);
            }

            sw.Close();
        }
    }
}
