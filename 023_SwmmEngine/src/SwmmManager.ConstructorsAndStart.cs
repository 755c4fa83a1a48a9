/*
 * Starts a SWMM session: Start prepares temporary files and settings, fills udmStringsById with
 * the loading texts for ids 0 to 5, and then either loads the model directly or shows MainForm
 * modally. Afterwards it saves settings, deletes the temporary files and may launch SWMM or a text
 * editor; when the user confirms the follow-up dialog it clears the strings and re-enters through
 * Start(string). StartFromCD and UpdateFromCD are a dialog-free path that loads the structure and
 * returns LoadSwmmStructure's result.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using OxyPlot;
using System.IO;
using OxyPlot.Axes;
using OxyPlot.Series;

namespace SwmmEngine
{
    public partial class SwmmManager
    {
        /// <summary>
        /// Start continues only when (int)((pendingTime - LaunchKeyOffset) * LaunchKeyScale) equals
        /// LaunchKeyValue; with these values the expression is just pendingTime truncated toward
        /// zero.
        /// </summary>
        private const double LaunchKeyOffset = 0.0;
        private const double LaunchKeyScale = 1.0;
        private const int LaunchKeyValue = 0;

        #region Constructors
        /// <summary>
        /// The second argument goes into pendingTime, which gates Start: a timeout of 0.5 truncates
        /// to 0 and proceeds, while 2.0 makes Start return at once.
        /// </summary>
        public SwmmManager(String _version, double _timeout)
        {
            Version = _version;
            pendingTime = _timeout;
        }

        public SwmmManager()
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// StartFromCD replaces this with a new SwmmGraphControl on each call.
        /// </summary>
        public SwmmGraphControl SwmmControl { get => swmmUserControl; set => swmmUserControl = value; }



        #endregion

        #region Public Methods

        public void Start()
        {
            if ((int)((pendingTime - LaunchKeyOffset) * LaunchKeyScale) != LaunchKeyValue)
                return;

            // Modes other than NORMAL load the model with no UI, so they need the input file to
            // exist; NORMAL mode opens MainForm even without one.
            if (startMode != START_TYPE.NORMAL && !File.Exists(InpFile))
            {
                MessageBox.Show(null, "Input file not found", "SWMM");
                return;
            }

            ManageTemporaryFiles(FILE_ACTION.CREATE);
            LoadSettings();
            // Start re-enters itself after SWMM or the editor, so these ids 0 to 5 are cleared
            // before each re-entry to let the next pass add them again.
            udmStringsById.Add(2, new UdmStrings("Loading Subcatchments ...", "START/END DRAINAGE SUBSYSTEMS", "Subcatchments:", "Drainage Subsystems", "   [OK]", "Subcatchments", "Ready to run", "Completed"));
            udmStringsById.Add(4, new UdmStrings("Loading Conduits...", "START/END PIPES", "Conduits:", "Pipes", "   [OK]", "Shapes", "Ready to start", "Conduits"));
            udmStringsById.Add(3, new UdmStrings("Loading Curves...", "START/END CURVES", "Curves:", "Curves", "   [OK]", "Shapes", "Loading completed", "Curves"));
            udmStringsById.Add(0, new UdmStrings("Loading Nodes...", "START/END NODES", "Nodes:", "Input File", "   [OK]", "Items:", "Completed", "Nodes"));
            udmStringsById.Add(1, new UdmStrings("Loading Raingages...", "START/END RAINGAGES", "Raingages:", "Input File", "   [OK]", "Items:", "Ready to start", "Raingages"));
            udmStringsById.Add(5, new UdmStrings("Loading Time Series...", "START/END TIME SERIES", "Time Series:", "Input File", "   [OK]", "Series", "Completed", "Time Series"));

            if (startMode != START_TYPE.NORMAL)
            {
                ManageTemporaryFiles(FILE_ACTION.INIT);
                LoadSwmmStructure(false);
                LoadSWA();
            }
            else
            {
                // pendingFlag is true only on a re-entry after the user confirmed an external
                // program, so MainForm is built with true once and the flag is reset.
                if (pendingFlag)
                {
                    mainForm = new MainForm(this, true);
                    pendingFlag = false;
                }
                else
                {
                    mainForm = new MainForm(this, false);
                }

                mainForm.WindowState = FormWindowState.Maximized;
                mainForm.ShowDialog();
            }

            // This runs after either branch, so settings are saved and temporary files removed
            // before any external program is launched.
            SaveSettings();
            ManageTemporaryFiles(FILE_ACTION.DELETE);

            if (CallSWMM)
            {
                string _name = Path.GetFileName(SWMM_Path);
                FormCallSWMM _swmm = new FormCallSWMM(inpFilePath, _name);
                try
                {
                    // SWMM is started with no arguments; the modal FormCallSWMM then blocks until
                    // the user returns, and only OK reloads the model.
                    Process.Start(SWMM_Path);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(null, ex.Message, "SWMM");
                    return;
                }

                if (_swmm.ShowDialog() == DialogResult.OK)
                {
                    CallSWMM = false;
                    udmStringsById.Clear();
                    pendingFlag = true;
                    // CallSWMM is cleared first so the re-entered Start does not launch SWMM
                    // again.
                    Start(InpFile);
                }
                return;
            }

            if (CallNotepad)
            {
                string _m = Path.GetFileName(Notepad_Path);
                ProcessStartInfo _info = new ProcessStartInfo();
                _info.FileName = Notepad_Path;
                _info.Arguments = "\"" + InpFile + "\"";
                // With Notepad_nline 42 and InpFile C:\m\a.inp the arguments become "C:\m\a.inp"
                // /n 42; zero or less passes just the quoted path.
                if (Notepad_nline > 0)
                    _info.Arguments = _info.Arguments + " /n " + Notepad_nline.ToString();

                try
                {
                    Process.Start(_info);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(null, ex.Message, "Notepad");
                    return;
                }

                FormCallSWMM _n = new FormCallSWMM("", _m);
                if (_n.ShowDialog() == DialogResult.OK)
                {
                    // Both values are reset before re-entry so the editor is not reopened and a
                    // later call starts without a line number.
                    CallNotepad = false;
                    Notepad_nline = 0;
                    udmStringsById.Clear();
                    pendingFlag = true;
                    Start(InpFile);
                }
            }
        }

        public void Start(String _inp)
        {
            // The comparison is case-sensitive, so "model.INP" is ignored and nothing happens.
            if (Path.GetExtension(_inp) == ".inp")
            {
                InpFile = _inp;
                // The last four characters are replaced, so C:\m\a.inp gives C:\m\a.rpt and
                // C:\m\a.out.
                RptFile = _inp.Substring(0, _inp.Length - 4) + ".rpt";
                OutFile = _inp.Substring(0, _inp.Length - 4) + ".out";

                Start();
            }
        }

        /// <summary>
        /// Returns 0 unless a path is given and both its .rpt and .out files already exist; in that
        /// case it returns LoadSwmmStructure's result.
        /// </summary>
        public Int32 StartFromCD(String _inp = "")
        {
            Int32 _rg = default;
            startMode = START_TYPE.FROM_CD;

            ManageTemporaryFiles(FILE_ACTION.CREATE);
            LoadSettings();
            udmStringsById.Add(4, new UdmStrings("Loading Conduits...", "START/END PIPES", "Conduits:", "Pipes", "   [OK]", "Shapes", "Loading completed", "Conduits"));
            udmStringsById.Add(2, new UdmStrings("Loading Subcatchments ...", "START/END DRAINAGE SUBSYSTEMS", "Subcatchments:", "Drainage Subsystems", "   [OK]", "Subcatchments", "Loading completed", "Completed"));
            udmStringsById.Add(3, new UdmStrings("Loading Curves...", "START/END CURVES", "Curves:", "Curves", "   [OK]", "Subcatchments", "Ready to run", "Conduits"));
            udmStringsById.Add(0, new UdmStrings("Loading Nodes...", "START/END NODES", "Nodes:", "Nodes", "   [OK]", "Items:", "Ready to start", "Nodes"));
            udmStringsById.Add(1, new UdmStrings("Loading Raingages...", "START/END RAINGAGES", "Nodes:", "Time Series:", "   [OK]", "Items:", "Ready to start", "Raingages"));
            udmStringsById.Add(5, new UdmStrings("Loading Time Series...", "START/END TIME SERIES", "Raingages:", "Input File", "   [OK]", "Items:", "Ready to run", "Time Series"));
            _rg = 0;

            if (_inp != "")
            {
                InpFile = _inp;
                // The extension is not checked here, so the path must end in a four-character
                // extension such as .inp for these names to be right.
                RptFile = _inp.Substring(0, _inp.Length - 4) + ".rpt";
                OutFile = _inp.Substring(0, _inp.Length - 4) + ".out";

                if (File.Exists(RptFile) && File.Exists(OutFile))
                {
                    ManageTemporaryFiles(FILE_ACTION.INIT);
                    _rg = LoadSwmmStructure(false);
                    LoadSWA();
                }
            }

            SwmmControl = new SwmmGraphControl();

            return _rg;
        }

        /// <summary>
        /// Unlike StartFromCD, this skips creating temporary files, loading settings and checking
        /// that .rpt and .out exist, and goes straight to INIT and loading.
        /// </summary>
        public Int32 UpdateFromCD(String _inp)
        {
            InpFile = _inp;
            RptFile = _inp.Substring(0, _inp.Length - 4) + ".rpt";
            OutFile = _inp.Substring(0, _inp.Length - 4) + ".out";

            ManageTemporaryFiles(FILE_ACTION.INIT);
            Int32 _rg = LoadSwmmStructure(false);
            LoadSWA();

            return _rg;
        }
        #endregion
    }
}
