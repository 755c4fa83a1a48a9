/*
 * Opens the sewer, Acq and watershed palettes inside AutoCAD and routes command notifications to
 * whichever of them exists. Each Start method returns early unless the project manager reports it
 * is initialised. It then builds a translation dictionary, creates the palette for the active
 * document, wraps it in a palette set, shows and activates it, and keeps both in static fields.
 * Update reads those static fields to decide, from the command string, which palette reloads,
 * resets or handles a selection. The last three helpers call user32 functions on the AutoCAD main
 * window handle.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;

using Quatania.CADInterfaceMgd;
using Quatania.CDPalette;
using Quatania.ProjectManager;

using System;
using System.Runtime.InteropServices;
using Acad = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Exception = System.Exception;
using Color = System.Drawing.Color;
using System.Diagnostics;


namespace Quatania.PaletteHyd
{
    public class CDPaletteCommand
    {
        public static Color BgColor = Color.FromArgb(59, 68, 83);
        public static Color BgColor2 = Color.FromArgb(46, 52, 64);
        public static Color BgColor3 = Color.FromArgb(140, 149, 164);
        public static Color BgButtonColor = Color.FromArgb(195, 238, 252);
        public static Color FgColor = Color.White;

        private static nint _cadHwnd = IntPtr.Zero;

        #region Palette

        /// <summary>
        /// Holds only the most recently created palette set, since every Start call overwrites it;
        /// Update checks just this set's visibility.
        /// </summary>
        static private CDPaletteSet _pltSet = null;

        /// <summary>
        /// Each field keeps the last palette of its kind, and a Start call of another kind does not
        /// clear it, so Update can still reach an older palette.
        /// </summary>
        static private CDPaletteSewer _plt_Sewer = null;
        static private CDPaletteAcq _plt_Acq = null;
        static private CDPaletteWatershed _plt_Watershed = null;
        #endregion Palette

        #region Import API function

        //the API functions you are going to use
        [DllImport("user32.dll", EntryPoint = "SetActiveWindow")]
        static extern nint SetActiveWindow(nint hwnd);

        [DllImport("user32.dll", EntryPoint = "EnableWindow")]
        public static extern bool EnableWindow(nint HWnd, bool Enabled);

        [DllImport("user32.dll", EntryPoint = "SetFocus")]
        private static extern nint SetFocus(nint hwnd);

        #endregion Import API function

        #region Win32Handle
        /// <summary>
        /// Adapts a raw window handle to IWin32Window, so that a native window can be passed where
        /// WinForms expects an owner window.
        /// </summary>
        public class WindowWrapper : System.Windows.Forms.IWin32Window
        {
            private nint _hwnd;

            public WindowWrapper(nint handle)
            {
                _hwnd = handle;
            }

            public nint Handle
            {
                get { return _hwnd; }
            }
        }
        #endregion Win32 Handle

        /// <summary>
        /// The activationType argument is not read. Exceptions are written to the command line
        /// instead of being thrown. If the failure comes after the set is created, _pltSet already
        /// points to the new set while _plt_Sewer keeps its previous value.
        /// </summary>
        static public void StartSewer(int activationType)
        {
            if (CDProjectManager.IsCDInizializzato() == false)
                return;

            _cadHwnd = Process.GetCurrentProcess().MainWindowHandle;
            TranslationManager tm = new TranslationManager();
            // The dictionary must be filled before the palette is built, because the palette
            // receives tm in its constructor.
            tm.CreateDictionary();

            var doc = Acad.DocumentManager.MdiActiveDocument;


            try
            {
                CDPaletteSewer plfSewer = new CDPaletteSewer(tm, doc);
                _pltSet = CDPaletteSetInitializer.CreateCDPaletteSet(plfSewer);

                _pltSet.Visible = true;
                _pltSet.ActivatePalette(plfSewer.PaletteName);

                // The back-reference to the set is assigned only after the set is shown and the
                // palette activated.
                plfSewer.PaletteSet = _pltSet;
                _plt_Sewer = plfSewer;
            }
            catch (Exception ex)
            {
                doc.Editor.WriteMessage("\nError: " + ex.Message);
            }
        }

        /// <summary>
        /// Same sequence as StartSewer, but it creates the Acq palette and stores it in _plt_Acq.
        /// </summary>
        static public void StartAcq(int activationType)
        {
            if (CDProjectManager.IsCDInizializzato() == false)
                return;

            _cadHwnd = Process.GetCurrentProcess().MainWindowHandle;
            TranslationManager tm = new TranslationManager();
            tm.CreateDictionary();

            var doc = Acad.DocumentManager.MdiActiveDocument;


            try
            {
                CDPaletteAcq plfAcq = new CDPaletteAcq(tm, doc);
                _pltSet = CDPaletteSetInitializer.CreateCDPaletteSet(plfAcq);

                _pltSet.Visible = true;
                _pltSet.ActivatePalette(plfAcq.PaletteName);

                plfAcq.PaletteSet = _pltSet;
                _plt_Acq = plfAcq;
            }
            catch (Exception ex)
            {
                doc.Editor.WriteMessage("\nError: " + ex.Message);
            }
        }

        /// <summary>
        /// Same sequence again, storing the result in _plt_Watershed.
        /// </summary>
        static public void StartWatershed(int activationType)
        {
            if (CDProjectManager.IsCDInizializzato() == false)
                return;

            _cadHwnd = Process.GetCurrentProcess().MainWindowHandle;
            TranslationManager tm = new TranslationManager();
            tm.CreateDictionary();

            var doc = Acad.DocumentManager.MdiActiveDocument;

            try
            {
                CDPaletteWatershed plfWatershed = new CDPaletteWatershed(tm, doc);
                _pltSet = CDPaletteSetInitializer.CreateCDPaletteSet(plfWatershed);

                _pltSet.Visible = true;
                _pltSet.ActivatePalette(plfWatershed.PaletteName);

                plfWatershed.PaletteSet = _pltSet;
                _plt_Watershed = plfWatershed;
            }
            catch (Exception ex)
            {
                doc.Editor.WriteMessage("\nError: " + ex.Message);
            }
        }

        /// <summary>
        /// The branches are tested in order and the first matching one returns, so their order
        /// decides priority. Matching is case-insensitive through ToUpper, so a null cmdStr would
        /// throw. For example, "cdimpinp" with an Acq palette whose CanUpdate is true calls
        /// LoadRete(true) and then clears CanUpdate.
        /// </summary>
        static public void Update(IEntityIDMgd idMgd, int evento, string cmdStr)
        {
            if (_pltSet is null) return;

            if (_pltSet.Visible == false) return;

            if (cmdStr.ToUpper() == "CDSETSEW" || cmdStr.ToUpper() == "CDIOSEW")
            {
                if (_plt_Sewer is not null)
                {
                    _plt_Sewer.LoadReti();
                    return;
                }
            }

            if (cmdStr.ToUpper() == "CDADDEPA" || cmdStr.ToUpper() == "CDIMPINP")
            {
                if (_plt_Acq is not null)
                {
                    // CanUpdate makes the reload one-shot: after a load, further CDADDEPA or
                    // CDIMPINP notifications do nothing until something sets the flag again.
                    if (_plt_Acq.CanUpdate == true)
                    {
                        bool fromFile = false;
                        if (cmdStr.ToUpper() == "CDIMPINP")
                            fromFile = true;
                        _plt_Acq.LoadRete(fromFile);
                        _plt_Acq.CanUpdate = false;
                    }
                    return;
                }
            }
            if (cmdStr.ToUpper() == "EPACALC")
            {
                if (_plt_Acq is not null)
                {
                    _plt_Acq.ReloadSettings();
                    return;
                }
            }

            // When both palettes are visible, RESET goes only to the sewer palette; the Acq
            // palette is reset only if the sewer palette is missing or hidden.
            if (cmdStr.ToUpper() == "RESET" && _plt_Sewer is not null && _plt_Sewer.Visible == true)
            {
                _plt_Sewer.ManageReset();
                return;
            }

            if (cmdStr.ToUpper() == "RESET" && _plt_Acq is not null && _plt_Acq.Visible == true)
            {
                _plt_Acq.ManageReset();
                return;
            }

            // A SELECT with a null idMgd still returns here, so it never reaches the simulation
            // status change below.
            if (cmdStr.ToUpper() == "SELECT" && _plt_Sewer is not null && _plt_Sewer.Visible == true)
            {
                if (idMgd is not null)
                {
                    _plt_Sewer.ManageSelect(evento: evento, idmgd: idMgd);
                }

                return;
            }

            if (cmdStr.ToUpper() == "SELECT" && _plt_Acq is not null && _plt_Acq.Visible == true)
            {
                if (idMgd is not null)
                {
                    _plt_Acq.ManageSelect(evento, idMgd);
                }

                return;
            }

            // This line is reached by any command not handled above, including CDADDEPA when no
            // Acq palette exists. In those cases a non-null id marks the sewer simulation as not
            // valid.
            if (idMgd is not null) // se modifico oggetti non di CD ma idMgd empty allora non faccio niente
                _plt_Sewer?.SetSimulationStatus(simOk: false);

            return;
        }

        /// <summary>
        /// These helpers look up the main window handle from the current process on each call
        /// instead of using _cadHwnd.
        /// </summary>
        static public void SetActiveMainWindow()
        {
            SetActiveWindow(Process.GetCurrentProcess().MainWindowHandle);
        }

        static public void EnableMainWindow(bool enable)
        {
            EnableWindow(Process.GetCurrentProcess().MainWindowHandle, enable);
        }

        static public void SetFocusMainWindow()
        {
            SetFocus(Process.GetCurrentProcess().MainWindowHandle);
        }
    }
}
