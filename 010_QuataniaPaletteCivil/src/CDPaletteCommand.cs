/*
 * Opens and refreshes the road and rail palettes inside the CAD host, and exposes user32 calls on
 * its main window. StartRoad and StartRail each build a CDPaletteRoad, where the last constructor
 * flag selects rail. They pass it to CDPaletteSetInitializer, store the returned set in the shared
 * _pltSet, then show and activate it. The palette is recorded in its field only after that
 * succeeds. UpdateRoad runs on command events and either refreshes the road palette or closes it.
 * The public colours are also read by ButtonHelper.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Windows;
using Quatania.CDPalette;
using Quatania.CADInterfaceMgd;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace Quatania.PaletteCivil {
    public class CDPaletteCommand
    {
        /// <summary>
        /// Main window handle of the current process, captured again by each Start call.
        /// </summary>
        static IntPtr _cadHwnd;

        /// <summary>
        /// Palette theme colours. ButtonHelper uses BgColor2 as the button border and FgColor as
        /// the hover text.
        /// </summary>
        public static Color BgColor = Color.FromArgb(59, 68, 83);

        public static Color BgColor2 = Color.FromArgb(46, 52, 64);

        public static Color BgColor3 = Color.FromArgb(140, 149, 164);

        public static Color FgColor = Color.White;
      
        /// <summary>
        /// Shared by road and rail: both palettes are pages of the one set, so its visibility alone
        /// does not tell whether either palette is still open.
        /// </summary>
        static CDPaletteSet _pltSet = null;

        /// <summary>
        /// Presents a raw window handle as an IWin32Window, the type WinForms accepts as an owner,
        /// for example in MessageBox.Show or Form.ShowDialog.
        /// </summary>
        public class WindowWrapper : IWin32Window
        {
            private IntPtr _hwnd;
            public WindowWrapper(IntPtr handle)
            {
                _hwnd = handle;
            }
            public IntPtr Handle { get { return _hwnd; } }
        }

        /// <summary>
        /// These imports act on the host main window through the three static helpers at the end of
        /// the class.
        /// </summary>
        [DllImport("user32.dll")]
        static extern IntPtr SetActiveWindow(IntPtr hwnd);
        [DllImport("user32.dll")]
        public static extern bool EnableWindow(IntPtr HWnd, bool Enabled);
        [DllImport("user32.dll")]
        static extern IntPtr SetFocus(IntPtr hwnd);

        /// <summary>
        /// Both fields are typed CDPaletteRoad. Rail is the same class built with the rail flag
        /// set.
        /// </summary>
        static CDPaletteRoad _plt_Road = null;
        static CDPaletteRoad _plt_Rail = null;
        
        public static void StartRoad(int activationType)
        {
            // A second start while the palette is showing does nothing; once the palette is closed
            // or the set is hidden a new palette is built.
            if (_plt_Road != null && !_plt_Road.IsClosed && _pltSet.Visible) return;

            _cadHwnd = Process.GetCurrentProcess().MainWindowHandle;
            // A new translation dictionary is built on every start and handed to the palette.
            TranslationManager tm = new TranslationManager();
            tm.CreateDictionary();
          
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
          
            try
            {
                bool lastVersion = true;
                // Any positive activation type gives lastVersion false. Zero or negative keeps
                // true, so 0 gives true and 1 gives false.
                if (activationType > 0) lastVersion = false;   
                               
                CDPaletteRoad plt_ = new CDPaletteRoad(tm, doc, lastVersion, false);
                plt_.AutoScroll = true;
                // Overwrites the shared _pltSet. Both Start guards and UpdateRoad read whichever
                // set was stored last.
                _pltSet = CDPaletteSetInitializer.CreateCDPaletteSet(plt_);

                _pltSet.Visible = true;
                _pltSet.ActivatePalette(plt_.PaletteName);
               
                // Assigned only after showing succeeds, so if an exception is thrown the field
                // keeps its earlier value.
                _plt_Road = plt_;
            }
            catch (Exception ex)
            {
                // Failures are written to the active document's command line, not rethrown.
                doc.Editor.WriteMessage("\nError: " + ex.Message);
            }
        }

        public static void StartRail(int activationType)
        {
            // Unlike the road guard, this does not check IsClosed. Once a rail palette exists, a
            // new one is built only while the set is hidden.
            if (_plt_Rail != null && _pltSet.Visible) return;

            _cadHwnd = Process.GetCurrentProcess().MainWindowHandle;
            TranslationManager tm = new TranslationManager();
            tm.CreateDictionary();

            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            try
            {
                bool lastVersion = true;
                if (activationType > 0) lastVersion = false;

                // The final true builds the rail variant of the palette.
                CDPaletteRoad plt_ = new CDPaletteRoad(tm, doc, lastVersion, true);
                plt_.AutoScroll = true;
               
                _pltSet = CDPaletteSetInitializer.CreateCDPaletteSet(plt_);

                _pltSet.Visible = true;
                _pltSet.ActivatePalette(plt_.PaletteName);
                
                _plt_Rail = plt_;
            }
            catch (Exception ex)
            {
                doc.Editor.WriteMessage("\nError: " + ex.Message);
            }
        }

        public static void UpdateRoad(IEntityIDMgd idMgd, int evento, string cmdStr)
        {
            // Does nothing while no road palette is open or the set is hidden.
            if (_pltSet == null || _plt_Road == null || _plt_Road.IsClosed) return;
            if (!_pltSet.Visible) return;
          
            // For these two commands the user gets a message box, the road palette is closed, and
            // no refresh follows.
            if (cmdStr == "CDINTERSRASO" || cmdStr == "CDROTAT")
            {
                MessageBox.Show(@"Per utilizzare questo comando la TOOLBOX STRADE deve essere chiusa!", "CIVIL Design", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _plt_Road.Close();               
                return;
            }

            // Refreshes only for a valid entity and an event code below 2; a command with no
            // entity refreshes nothing.
            if (idMgd != null && idMgd.IsValid() && evento < 2) _plt_Road.UpdatePalletteRoad();
        }

        /// <summary>
        /// Reads the main window handle fresh on each call rather than using _cadHwnd.
        /// </summary>
        public static void SetActiveMainWindow()
        {
            SetActiveWindow(Process.GetCurrentProcess().MainWindowHandle);
        }

        public static void EnableMainWindow(bool enable)
        {
            EnableWindow(Process.GetCurrentProcess().MainWindowHandle, enable);
        }

        public static void SetFocusMainWindow()
        {
            SetFocus(Process.GetCurrentProcess().MainWindowHandle);
        }

    }
}
