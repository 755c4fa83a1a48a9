using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;

namespace SwmmEngine{
    public partial class SwmmManager {
        /// <summary>
        /// May be null; CloseMainWindow checks it before closing.
        /// </summary>
        private MainForm mainForm;
        /// <summary>
        /// Exposed read-only through StartType, so only code inside this class can change the start
        /// mode.
        /// </summary>
        private START_TYPE startMode;

        private const int defaultPortFirst = 5100;
        private const int defaultPortSecond = 5200;

        /// <summary>
        /// Transform the current simulation into a compare scenario (overview current + scenario).
        /// </summary>
        public bool CompareScenario {
            get {
                // The value is stored in compNodeFlag; the property and the field are the same
                // state.
                return compNodeFlag;
            }
            set {
                compNodeFlag = value;
            }
        }
        private bool compNodeFlag;

        #region[Simulation files]
        public string InpFile {
            get{
                return inpFilePath;
            }
            set {
                inpFilePath = value;
            }
        }
        private string inpFilePath;
        /// <summary>
        /// Filename and extension of the report file.
        /// </summary>
        public string RptFile {
            get {
                return reportFilePath;
            }
            set {
                reportFilePath = value;
            }
        }
        private string reportFilePath;
        /// <summary>
        /// Filename and extension of the output file.
        /// </summary>
        public string OutFile {
            get {
                return outFilePath;
            }
            set {
                outFilePath = value;
            }
        }
        private string outFilePath;
        /// <summary>
        /// Filename and extension of the INP comp file.
        /// </summary>
        public string InpCompFile {
            get {
                // The value is stored in LoadedScenarioPath; code tracing this path must follow
                // that field, not a field named after the property.
                return LoadedScenarioPath;
            }
            set {
                LoadedScenarioPath = value;
            }
        }
        /// <summary>
        /// Holds the value of InpCompFile.
        /// </summary>
        private string LoadedScenarioPath;
        /// <summary>
        /// Filename and extension of the RPT comp file.
        /// </summary>
        public string RptCompFile {
            get {
                // The value is stored in GwFilePath.
                return GwFilePath;
            }
            set {
                GwFilePath = value;
            }
        }
        /// <summary>
        /// Holds the value of RptCompFile.
        /// </summary>
        private string GwFilePath;
        /// <summary>
        /// Filename and extension of the OUT comp file.
        /// </summary>
        public string OutCompFile {
            get {
                // The value is stored in RptFilePath, which backs OutCompFile and not RptFile;
                // RptFile uses reportFilePath.
                return RptFilePath;
            }
            set {
                RptFilePath = value;
            }
        }
        /// <summary>
        /// Holds the value of OutCompFile.
        /// </summary>
        private string RptFilePath;
        /// <summary>
        /// Filename and extension of the file containg backdrop laybry map.
        /// </summary>
        public string MapBackdropPath {
            get {
                return mapBackdropFile;
            }
            set {
                mapBackdropFile = value;
            }
        }
        private string mapBackdropFile;
        #endregion
        #region[Analysis Members]
        private string auxiliaryText;
        private string resultFilePath;
        private string outputFilePath;
        private string compareTempPath;
        private string commandText;
        private string compareBackupPath;
        /// <summary>
        /// Integer status; the engine entry points return int codes.
        /// </summary>
        private int runStatus;
        /// <summary>
        /// Engine time values are held as doubles, like the elapsed time returned by swmm_step and
        /// swmm_stride.
        /// </summary>
        private double simulationStartTime;
        private double StartDateNumber;
        private double reportStepTime;
        /// <summary>
        /// Held as a double, like the other engine time values.
        /// </summary>
        private double endTime;
        /// <summary>
        /// Held as a double, like the other engine time values.
        /// </summary>
        private double currentTime;
        private string ChartSettingsKey;
        private string ProfileSettingsKey;
        /// <summary>
        /// Save Swmm project.
        /// </summary>
        private Swmm activeModel = new Swmm();

        /// <summary>
        /// Save a simulation compare with the current simulation.
        /// </summary>
        private Swmm compModel = new Swmm();
        #endregion
        #region[Analysis Options Members]
        /// <summary>
        /// Contains the extracted options found in the inp document.
        /// </summary>
        public Options Opt {
            get {
                return optionsStore;
            }
            set {
                optionsStore = value;
            }
        }
        private Options optionsStore;
        #endregion
        #region[Inp file Members]
        /// <summary>
        /// Raingages dictionary read from INP file in the on screen INP file.
        /// </summary>
        public Dictionary<string, SwmmRaingage> Raingages {
            get {
                // Null until a dictionary is assigned. The setter replaces the whole dictionary,
                // so callers holding the previous reference keep seeing the old contents.
                return raingageMap;
            }
            set {
                raingageMap = value;
            }
        }
        /// <summary>
        /// Keyed by raingage name; a Dictionary rejects duplicate keys on Add.
        /// </summary>
        private Dictionary<string, SwmmRaingage> raingageMap = new Dictionary<string, SwmmRaingage>();
        /// <summary>
        /// Nodes dictionary read from INP file in the on screen INP file.
        /// </summary>
        public Dictionary<string, SwmmNode> Nodes {
            get {
                return nodeMap;
            }
            set {
                nodeMap = value;
            }
        }
        /// <summary>
        /// Keyed by node name; names must be unique within the dictionary.
        /// </summary>
        private Dictionary<string, SwmmNode> nodeMap = new Dictionary<string, SwmmNode>();
        /// <summary>
        /// Links dictionary read from INP file in the on screen INP file.
        /// </summary>
        public Dictionary<string, SwmmLink> Links {
            get {
                return linkMap;
            }
            set {
                linkMap = value;
            }
        }
        /// <summary>
        /// Keyed by link name; names must be unique within the dictionary.
        /// </summary>
        private Dictionary<string, SwmmLink> linkMap = new Dictionary<string, SwmmLink>();
        /// <summary>
        /// Subcatchments dictionary read from INP file in the on screen INP file.
        /// </summary>
        public Dictionary<string, SwmmSubc> Subcs {
            get {
                return subcMap;
            }
            set {
                subcMap = value;
            }
        }
        /// <summary>
        /// Keyed by subcatchment name; names must be unique within the dictionary.
        /// </summary>
        private Dictionary<string, SwmmSubc> subcMap = new Dictionary<string, SwmmSubc>();
        /// <summary>
        /// Timeseries dictionary read from INP file in the on screen INP file.
        /// </summary>
        public Dictionary<string, SwmmTimeSerie> Timeseries {
            get {
                return timeSeriesMap;
            }
            set {
                timeSeriesMap = value;
            }
        }
        /// <summary>
        /// Keyed by timeseries name.
        /// </summary>
        private Dictionary<string, SwmmTimeSerie> timeSeriesMap = new Dictionary<string, SwmmTimeSerie>();
        /// <summary>
        /// Curves dictionary read from INP file in the on screen INP file.
        /// </summary>
        public Dictionary<string, SwmmCurve> Curves {
            get {
                return curveMap;
            }
            set {
                curveMap = value;
            }
        }
        /// <summary>
        /// Keyed by curve name.
        /// </summary>
        private Dictionary<string, SwmmCurve> curveMap = new Dictionary<string, SwmmCurve>();
        /// <summary>
        /// Transects dictionary read from INP file in the on screen INP file.
        /// </summary>
        public Dictionary<string, SwmmTransect> Transects {
            get {
                return transectMap;
            }
            set {
                transectMap = value;
            }
        }
        /// <summary>
        /// Keyed by transect name.
        /// </summary>
        private Dictionary<string, SwmmTransect> transectMap = new Dictionary<string, SwmmTransect>();
        #endregion
        #region[Inp file Comp Members]
        /// <summary>
        /// Nodes in INP comp to be added on screen.
        /// </summary>
        public Dictionary<string, SwmmNode> CompNodes {
            get {
                // Null until assigned. Node names may also appear in Nodes, because this is a
                // separate dictionary.
                return compNodeMap;
            }
            set {
                compNodeMap = value;
            }
        }
        /// <summary>
        /// Comparison nodes are kept apart from Nodes, so the same name can exist in both.
        /// </summary>
        private Dictionary<string, SwmmNode> compNodeMap = new Dictionary<string, SwmmNode>();

        /// <summary>
        /// Links in INP comp to be added on screen.
        /// </summary>
        public Dictionary<string, SwmmLink> CompLinks {
            get {
                return compLinkMap;
            }
            set {
                compLinkMap = value;
            }
        }
        /// <summary>
        /// Comparison links are kept apart from Links, so the same name can exist in both.
        /// </summary>
        private Dictionary<string, SwmmLink> compLinkMap = new Dictionary<string, SwmmLink>();

        /// <summary>
        /// Subcatchements in INP comp to be added on screen.
        /// </summary>
        public Dictionary<string, SwmmSubc> CompSubcs {
            get {
                return compSubcMap;
            }
            set {
                compSubcMap = value;
            }
        }
        /// <summary>
        /// Comparison subcatchments are kept apart from Subcs, so the same name can exist in both.
        /// </summary>
        private Dictionary<string, SwmmSubc> compSubcMap = new Dictionary<string, SwmmSubc>();
        #endregion
        #region[Profiles Members]
        /// <summary>
        /// List of profiles. The key is a string corresponding to the list comprising the profile elements. 
        /// </summary>
        public Dictionary<string, List<string>> Profiles {
            get {
                return profileMap;
            }
            set {
                profileMap = value;
            }
        }
        /// <summary>
        /// Each value is the ordered list of element names making up the profile; the key names the
        /// profile.
        /// </summary>
        private Dictionary<string, List<string>> profileMap = new Dictionary<string, List<string>>();

        /// <summary>
        /// Average datas for the main simulation profile.
        /// </summary>
        public ProfilePlotData ProfilePlot {
            get {
                return profilePlotPrimary;
            }
            set {
                profilePlotPrimary = value;
            }
        }
        /// <summary>
        /// Averages for the main run; ProfilePlot2 holds the min and max values of the same run.
        /// </summary>
        private ProfilePlotData profilePlotPrimary = new ProfilePlotData();
        /// <summary>
        /// Average datas for the comparison simulation profile.
        /// </summary>
        public ProfilePlotData CompProfilePlot {
            get {
                return compProfilePlotPrimary;
            }
            set {
                compProfilePlotPrimary = value;
            }
        }
        /// <summary>
        /// Averages for the comparison run; CompProfilePlot2 holds its min and max values.
        /// </summary>
        private ProfilePlotData compProfilePlotPrimary = new ProfilePlotData();
        /// <summary>
        /// Min and Max datas for the main simulation profile.
        /// </summary>
        public ProfilePlotData ProfilePlot2 {
            get {
                return profilePlotSecondary;
            }
            set {
                profilePlotSecondary = value;
            }
        }
        /// <summary>
        /// Min and max for the main run, paired with ProfilePlot.
        /// </summary>
        private ProfilePlotData profilePlotSecondary = new ProfilePlotData();
        /// <summary>
        /// Min and Max datas for the comparison simulation profile.
        /// </summary>
        public ProfilePlotData CompProfilePlot2 {
            get {
                return compProfilePlotSecondary;
            }
            set {
                compProfilePlotSecondary = value;
            }
        }
        /// <summary>
        /// Min and max for the comparison run, paired with CompProfilePlot.
        /// </summary>
        private ProfilePlotData compProfilePlotSecondary = new ProfilePlotData();

        /// <summary>
        /// Members to store profiles already exported
        /// </summary>
        public List<string> AddedProfiles {
            get {
                return addedProfileList;
            }
            set {
                addedProfileList = value;
            }
        }
        /// <summary>
        /// Names of profiles already exported. A List allows duplicates, so callers must check
        /// before adding.
        /// </summary>
        private List<string> addedProfileList = new List<string>();

        /// <summary>
        /// Favorite nodes name
        /// </summary>
        public List<string> Favorites {
            get {
                return favoriteList;
            }
            set {
                favoriteList = value;
            }
        }
        /// <summary>
        /// Favourite names. A List allows duplicates and keeps insertion order.
        /// </summary>
        private List<string> favoriteList = new List<string>();
        #endregion
        /// <summary>
        /// Absolute path of swmm executable  from swmm installation.
        /// </summary>
        public string SWMM_Path {
            get {
                return swmmExePath ;
            }
            set {
                swmmExePath = value;
            }
        }
        /// <summary>
        /// Absolute path to the engine executable, separate from the swmm5.dll that the imported
        /// entry points use.
        /// </summary>
        private string swmmExePath;
        /// <summary>
        /// Absolute path of exe of notepad to display rpt file.
        /// </summary>
        public string Notepad_Path {
            get {
                return notepadExePath;
            }
            set {
                notepadExePath = value;
            }
        }
        /// <summary>
        /// Absolute path of the editor used to display the report file.
        /// </summary>
        private string notepadExePath;
        /// <summary>
        /// nline to edit when opening the rpt file in notepad
        /// </summary>
        public int Notepad_nline {
            get {
                return notepadLineCount;
            }
            set {
                notepadLineCount = value;
            }
        }
        /// <summary>
        /// Line number passed when the report opens in the editor.
        /// </summary>
        private int notepadLineCount;
        /// <summary>
        /// Indicates if the simulation has been run.
        /// </summary>
        public bool IsSimulationRun {
            get {
                // The value is stored in keepTempFiles, so reading or writing that field is the
                // same as reading or writing IsSimulationRun.
                return keepTempFiles;
            }
            set {
                keepTempFiles = value;
            }
        }
        /// <summary>
        /// Holds the value of IsSimulationRun.
        /// </summary>
        private bool keepTempFiles;
        /// <summary>
        /// Indicates if the Inp Ccode has been already run.
        /// </summary>
        public bool IsInpSimulated {
            get {
                return inpSimulated;
            }
            set {
                inpSimulated = value;
            }
        }
        private bool inpSimulated;
        /// <summary>
        /// Indicates if the InpComp Code has been already run.
        /// </summary>
        public bool IsInpCompSimulated {
            get {
                // The value is stored in hasCompareFiles.
                return hasCompareFiles;
            }
            set {
                hasCompareFiles = value;
            }
        }
        /// <summary>
        /// Holds the value of IsInpCompSimulated.
        /// </summary>
        private bool hasCompareFiles;
        /// <summary>
        /// The number of timestep to execute the INP main simulation.
        /// </summary>
        public double PeriodsFromInp {
            // Read-only from outside; inpPeriodCount is assigned only within this class. It is a
            // double even though it counts timesteps.
            get {
                return inpPeriodCount;
            }
        }
        /// <summary>
        /// Number of reporting periods of the main run, kept as a double.
        /// </summary>
        private double inpPeriodCount;
        /// <summary>
        /// The number of timestep to execute the comparative main simulation.
        /// </summary>
        public double PeriodsScenarioFromInp {
            // Read-only from outside; scenarioPeriodCount is assigned only within this class.
            get {
                return scenarioPeriodCount;
            }
        }
        /// <summary>
        /// Number of reporting periods of the comparison run, kept as a double.
        /// </summary>
        private double scenarioPeriodCount;
        /// <summary>
        /// The start type simulation.
        /// </summary>
        public START_TYPE StartType {
            // No setter; the value changes only through startMode inside this partial class.
            get {
                return startMode;
            }
        }
        #region[TextBox]
        public string Txt_INP {
            get {
                return inpTextContent;
            }
            set {
                inpTextContent = value;
            }
        }
        private string inpTextContent;
        public string Txt_RPT {
            get {
                // The value is stored in compareLabel.
                return compareLabel;
            }
            set {
                compareLabel = value;
            }
        }
        /// <summary>
        /// Holds the value of Txt_RPT.
        /// </summary>
        private string compareLabel;
        #endregion
        /// <summary>
        /// Close the SWMM manager window.
        /// </summary>
        public void CloseMainWindow() {
            // The form reference is only present once a window has been attached, so closing is
            // skipped when none exists; the close itself goes through FormCloser rather than
            // calling the form directly.
            if (mainForm != null) {
                Services.FormCloser.Close(mainForm);
            }
        }
        // ###########################################################################################
        #region[Swmm Code]
        #region[Swmm Lib]
        /// <summary>
        /// get version of this library.
        /// </summary>
        /// <returns></returns>
        [DllImport("swmm5.dll")]
        public static extern int swmm_getVersion();

        /// <summary>
        /// Run the full simulation using the files passed to the dll.
        /// </summary>
        /// <param name="f1">The input file</param>
        /// <param name="f2">The report file.</param>
        /// <param name="f3">The output file.</param>
        /// <returns>Error code if any.</returns>
        [DllImport("swmm5.dll", CharSet = CharSet.Ansi)]
        public static extern int swmm_run([MarshalAs(UnmanagedType.LPStr)]string f1, [MarshalAs(UnmanagedType.LPStr)]string f2, [MarshalAs(UnmanagedType.LPStr)]string f3);

        /// <summary>
        /// Open the project files.
        /// To do before any calculations with the code.
        /// </summary>
        /// <param name="f1">The input file</param>
        /// <param name="f2">The report file.</param>
        /// <param name="f3">The output file.</param>
        /// <returns>Error code if any.</returns>
        [DllImport("swmm5.dll")]
        public static extern int swmm_open([MarshalAs(UnmanagedType.LPStr)] string f1, [MarshalAs(UnmanagedType.LPStr)] string f2, [MarshalAs(UnmanagedType.LPStr)] string f3);
        /// <summary>
        /// Start the data calculation.
        /// Must be run before any call of swmm_stride or swmm_step.
        /// </summary>
        /// <param name="saveFlag">0 to 3, please refere to SWMM manual.</param>
        /// <returns>Error code if any.</returns>
        [DllImport("swmm5.dll")]
        public static extern int swmm_start([MarshalAs(UnmanagedType.I4)] int saveFlag);
        /// <summary>
        /// Execute a step in the model.
        /// </summary>
        /// <param name="elapsedTime"></param>
        /// <returns></returns>
        [DllImport("swmm5.dll")]
        public static extern int swmm_step(out double elapsedTime);
        /// <summary>
        /// Execute number of steps in the model.
        /// </summary>
        /// <param name="strideStep">Number of timesteps.</param>
        /// <param name="elapsedTime">Duration of the simulation in days.</param>
        /// <returns></returns>
        [DllImport("swmm5.dll")]
        public static extern int swmm_stride(int strideStep, out double elapsedTime);
        /// <summary>
        /// Close model.
        /// </summary>
        /// <returns></returns>
        [DllImport("swmm5.dll")]
        public static extern int swmm_end();
        /// <summary>
        /// Finalyse model file.
        /// </summary>
        /// <returns></returns>
        [DllImport("swmm5.dll")]
        public static extern int swmm_report();
        /// <summary>
        /// Close model file.
        /// </summary>
        /// <returns></returns>
        [DllImport("swmm5.dll")]
        public static extern int swmm_close();

        //--------------------------
        //  project entry points
        //--------------------------


        /// <summary>
        /// Get the error message when runing swmm code wtith dll.
        /// </summary>
        /// <param name="errMsg"></param>
        /// <param name="msgLen"></param>
        /// <returns></returns>
        [DllImport("swmm5.dll")]
        public static extern int swmm_getError(StringBuilder errMsg, [MarshalAs(UnmanagedType.I4)] int msgLen);
        
        /// <summary>
        /// Get the mass balance error.
        /// </summary>
        /// <param name="runoff">Runoff in</param>
        /// <param name="flow">Flor routing error</param>
        /// <param name="qual">Mass balane error in quality routing.</param>
        /// <returns></returns>
        [DllImport("swmm5.dll")]
        public static extern int swmm_getMassBalErr(out float runoff, out float flow, out float qual);
        
        //--------------------------
        //  network entry points
        //--------------------------

        /// <summary>
        /// Get item count for the selected type.
        /// </summary>
        /// <param name="objType">Type of object to consider.</param>
        /// <returns></returns>
        [DllImport("swmm5.dll")]
        public static extern int swmm_getCount([MarshalAs(UnmanagedType.I4)] int objType);

        /// <summary>
        /// Get the name of the element by type and index.
        /// </summary>
        /// <param name="objType">Object type.</param>
        /// <param name="index">Index to get.</param>
        /// <param name="name">Name of the element obtain from swmm.</param>
        /// <param name="size">The length of the string.</param>
        /// <returns></returns>
        [DllImport("swmm5.dll")]
        public static extern int swmm_getName([MarshalAs(UnmanagedType.I4)] int objType, [MarshalAs(UnmanagedType.I4)] int index, StringBuilder name, [MarshalAs(UnmanagedType.I4)] int size);

        /// <summary>
        /// Get the index of an element given it name.
        /// </summary>
        /// <param name="objType">Type of object to consider.</param>
        /// <param name="name">Name of the object to consider.</param>
        /// <returns></returns>
        [DllImport("swmm5.dll")]
        public static extern int swmm_getIndex([MarshalAs(UnmanagedType.I4)] int objType, [MarshalAs(UnmanagedType.LPStr)] string name);

        //--------------------------
        //     time entry points
        //--------------------------

        /// <summary>
        /// Get the value at a given time step during a simulation.
        /// </summary>
        /// <param name="property"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        [DllImport("swmm5.dll")]
        public static extern double swmm_getValue([MarshalAs(UnmanagedType.I4)] int property, [MarshalAs(UnmanagedType.I4)] int index);

        /// <summary>
        /// Get value at simulation from result file.
        /// </summary>
        /// <param name="property">Objecy property type.</param>
        /// <param name="index">index of the object to consider.</param>
        /// <param name="period">time step to locate the data.</param>
        /// <returns></returns>
        [DllImport("swmm5.dll")]
        public static extern double swmm_getSavedValue([MarshalAs(UnmanagedType.I4)] int property, [MarshalAs(UnmanagedType.I4)] int index, [MarshalAs(UnmanagedType.I4)] int period);

        //--------------------------
        //   date entry points
        //--------------------------
        /// <summary>
        /// Get date from swmm stored date value.
        /// </summary>
        /// <param name="date">The swmm date value.</param>
        /// <param name="year">Out parameter.</param>
        /// <param name="month">Out parameter.</param>
        /// <param name="day">Out parameter.</param>
        /// <param name="hour">Out parameter.</param>
        /// <param name="minute">Out parameter.</param>
        /// <param name="second">Out parameter.</param>
        /// <param name="dayOfweek">Out parameter.</param>
        [DllImport("swmm5.dll")]
        public static extern void swmm_decodeDate(double date, out int year, out int month, out int day, out int hour, out int minute, out int second, out int dayOfweek);

        //--------------------------
        //  output entry points
        //--------------------------

        /// <summary>
        /// Opens a simulation results file.
        /// </summary>
        /// <param name="outFile"></param>
        /// <returns></returns>
        [DllImport("swmm5.dll")]
        public static extern int OpenSwmmOutFile([MarshalAs(UnmanagedType.LPStr)] string outFile);
        /// <summary>
        /// Retrieves a result from a simulation
        /// </summary>
        /// <param name="iType">Object type (link, node, subcatch, system)</param>
        /// <param name="iIndex">Object index (ignored for system object)</param>
        /// <param name="vIndex">variable type</param>
        /// <param name="period">Reporting period index (from 1 to N, where N is the total number of reporting periods)</param>
        /// <param name="value">Variable value</param>
        /// <returns></returns>
        [DllImport("swmm5.dll")]
        public static extern int GetSwmmResult(int iType, int iIndex, int vIndex, int period, out float value);

        /// <summary>
        /// Retrieves a parameter from a simulation found in its .out file.
        /// </summary>
        /// <param name="param">Parameter index according to SWMM code.</param>
        /// <param name="value">Parameter value.</param>
        /// <returns></returns>
        [DllImport("swmm5.dll")]
        public static extern int GetOutParameter(int param, out double value);

        /// <summary>
        /// Closes a simulation results file opened with OpenSwmmOutFile.
        /// </summary>
        [DllImport("swmm5.dll")]
        public static extern void CloseSwmmOutFile();
#endregion
#endregion

        #region[Battered Member]
        /// <summary>
        /// UDM strings by id.
        /// </summary>
        private Dictionary<int, UdmStrings> udmStringsById = new Dictionary<int, UdmStrings>();

        #endregion
        #region[List scenarios]
        /// <summary>
        /// List of scenario loaded from file.
        /// </summary>
        public List<Scenario> Scenarios {
            get {
                return scenarioList;
            }
            set {
                scenarioList = value;
            }
        }
        /// <summary>
        /// Null until assigned; the setter replaces the whole list.
        /// </summary>
        private List<Scenario> scenarioList = new List<Scenario>();
        #endregion
        #region[Map layer backdrop]
        /// <summary>
        /// Gages backdrop layer on previous instance.
        /// </summary>
        public int MapLayGages {
            get {
                return mapGageLayerIndex;
            }
            set {
                mapGageLayerIndex = value;
            }
        }
        /// <summary>
        /// Layer index kept from the previous instance so the map layout can be restored.
        /// </summary>
        private int mapGageLayerIndex;
        /// <summary>
        /// Nodes backdrop layer on previous instance.
        /// </summary>
        public int MapLayNodes {
            get {
                return mapNodeLayerIndex;
            }
            set {
                mapNodeLayerIndex = value;
            }
        }
        /// <summary>
        /// Layer index kept from the previous instance.
        /// </summary>
        private int mapNodeLayerIndex;
        /// <summary>
        /// Link backdrop layer on previous instance.
        /// </summary>
        public int MapLayLinks {
            get {
                return mapLinkLayerIndex;
            }
            set {
                mapLinkLayerIndex = value;
            }
        }
        /// <summary>
        /// Layer index kept from the previous instance.
        /// </summary>
        private int mapLinkLayerIndex;
        /// <summary>
        /// Subcatch backdrop layer on previous instance.
        /// </summary>
        public int MapLaySubcs {
            get {
                return mapSubcLayerIndex;
            }
            set {
                mapSubcLayerIndex = value;
            }
        }
        /// <summary>
        /// Layer index kept from the previous instance.
        /// </summary>
        private int mapSubcLayerIndex;
        /// <summary>
        /// Background layer on previous instance.
        /// </summary>
        public int MapLayBks {
            get {
                return mapBkLayerIndex;
            }
            set {
                mapBkLayerIndex = value;
            }
        }
        /// <summary>
        /// Layer index kept from the previous instance.
        /// </summary>
        private int mapBkLayerIndex;
        /// <summary>
        /// MapBottomLeft on previous instance.
        /// </summary>
        public Coord MapBottomLeft {
            get {
                return mapBottomLeftCoord;
            }
            set {
                mapBottomLeftCoord = value;
            }
        }
        /// <summary>
        /// Together with MapUpperRight, this defines the map extent kept from the previous
        /// instance.
        /// </summary>
        private Coord mapBottomLeftCoord;
        /// <summary>
        /// MapUpperRight on previous instance.
        /// </summary>
        public Coord MapUpperRight {
            get {
                return mapUpperRightCoord;
            }
            set {
                mapUpperRightCoord = value;
            }
        }
        /// <summary>
        /// Opposite corner to MapBottomLeft of the saved map extent.
        /// </summary>
        private Coord mapUpperRightCoord;
        #endregion
        #region[Datas importing control]
        /// <summary>
        /// Exposed through CallSWMM.
        /// </summary>
        private bool callSwmmEnabled;

        /// <summary>
        /// Exposed through CallNotepad.
        /// </summary>
        private bool callNotepadEnabled;
        #region[Favorites ids]
        /// <summary>
        /// Key to identify favorites nodes.
        /// </summary>
        public string FavoriteNodeKey {
            // No setter, and the field is readonly, so the key can only be set in a constructor or
            // field initializer of this class.
            get {
                return favoriteNodeKeyValue;
            }
        }
        /// <summary>
        /// Readonly: assigned once when the instance is built and fixed afterwards.
        /// </summary>
        private readonly string favoriteNodeKeyValue;

        /// <summary>
        /// Key to identify favorites links.
        /// </summary>
        public string FavoriteLinkKey {
            get {
                return favoriteLinkKeyValue;
            }
        }
        /// <summary>
        /// Readonly: assigned once when the instance is built and fixed afterwards.
        /// </summary>
        private readonly string favoriteLinkKeyValue;

        /// <summary>
        /// Key to identify favorites subcatchments.
        /// </summary>
        public string FavoriteSubcKey {
            get {
                return favoriteSubcKeyValue;
            }
        }
        /// <summary>
        /// Readonly: assigned once when the instance is built and fixed afterwards.
        /// </summary>
        private readonly string favoriteSubcKeyValue;
        #endregion

        /// <summary>
        /// Used together with pendingTime.
        /// </summary>
        private bool pendingFlag;
        /// <summary>
        /// Used together with pendingFlag.
        /// </summary>
        private double pendingTime;
        #endregion
        #region[Swmm simulation Error]
        /// <summary>
        /// Plain flag; setting it has no side effect here.
        /// </summary>
        public bool CallSWMM {
            get {
                return callSwmmEnabled;
            }
            set {
                callSwmmEnabled = value;
            }
        }
        /// <summary>
        /// Plain flag; setting it has no side effect here.
        /// </summary>
        public bool CallNotepad {
            get {
                return callNotepadEnabled;
            }
            set {
                callNotepadEnabled = value;
            }
        }
        #endregion

        #region[Version control]
        /// <summary>
        /// Get the library version id. In a string formalism.
        /// </summary>
        public string Version {
            // Settable text, not read from swmm_getVersion by this property.
            get {
                return versionText;
            }
            set {
                versionText = value;
            }
        }
        private string versionText;
        #endregion
        #region[starts]
        private SwmmGraphControl swmmUserControl;
        #endregion
    }
}
