using System;
using System.Windows.Forms;

namespace Quatania.SezioniParametriche
{
    /// <summary>
    /// A tool strip whose buttons answer the click that activates their window (ClickThrough),
    /// so the first click on the modeless window after working in CAD is not lost.
    /// </summary>
    public class ToolStripEx : ToolStrip
    {
        const int WM_MOUSEACTIVATE = 0x21;
        const int MA_ACTIVATE = 1;
        const int MA_ACTIVATEANDEAT = 2;

        public bool ClickThrough { get; set; }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (ClickThrough && m.Msg == WM_MOUSEACTIVATE && m.Result == (IntPtr)MA_ACTIVATEANDEAT)
                m.Result = (IntPtr)MA_ACTIVATE;
        }
    }
}
