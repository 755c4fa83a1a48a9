/*
 * A trackbar that sends a Windows message to its own handle whenever it gains focus, after base
 * focus handling.
 */
namespace SwmmEngine
{
    using System;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;

    class NoFocusTrackBar : TrackBar
    {
        #region Imports

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, uint msg, int wParam, int lParam);

        #endregion

        private static int MakeParam(int loWord, int hiWord)
        {
            // Packs two words into one int; MakeParam(1, 1) gives 0x10001.
            return (hiWord << 16) | (loWord & 0xffff);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            SendMessage(this.Handle, 0x128, MakeParam(1, 1), 0);
        }
    }
}
