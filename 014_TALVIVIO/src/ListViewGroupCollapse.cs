using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TALVIVIO
{
    /// <summary>
    /// Sets the collapse state of a list view's groups (LVM_SETGROUPINFO): of the group with the
    /// given header, or of all groups when the header is "".
    /// </summary>
    public static class ListViewGroupCollapse
    {
        [Flags]
        public enum ListViewGroupState { Normal = 0, Collapsed = 1, Hidden = 2, NoHeader = 4, Collapsible = 8 }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct LVGROUP
        {
            public int cbSize, mask;
            public IntPtr pszHeader;
            public int cchHeader;
            public IntPtr pszFooter;
            public int cchFooter, iGroupId, stateMask, state, uAlign;
        }

        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, ref LVGROUP lParam);

        public static void SetGroupState(this ListView lv, ListViewGroupState state, string header)
        {
            for (int i = 0; i < lv.Groups.Count; i++)
            {
                if (header != "" && lv.Groups[i].Header != header)
                    continue;
                LVGROUP g = new LVGROUP { cbSize = Marshal.SizeOf(typeof(LVGROUP)), mask = 4 /*LVGF_STATE*/, stateMask = (int)state, state = (int)state, iGroupId = i };
                SendMessage(lv.Handle, 0x1000 + 147 /*LVM_SETGROUPINFO*/, i, ref g);
            }
        }
    }
}
