/*
 * Rewrites the visible text of WinForms controls, context menus and tool strips in place, passing
 * each current string through TrMsg and storing the result. Control trees are walked recursively,
 * while strip items go one level deep, plus one level under drop-down buttons.
 */
#nullable disable

#region Using Directives
using System.Windows.Forms;
using System.Windows.Forms.Layout;
#endregion

namespace Quatania.PaletteHyd
{
    public static class TranslateForm
    {
        public static void Translate(Control.ControlCollection controls, TranslationManager diz)
        {
            // Each control is translated before its children, so every descendant is reached; an
            // empty Controls collection ends that branch.
            foreach (Control control in (ArrangedElementCollection)controls)
            {
                control.Text = diz.TrMsg(control.Text);
                Translate(control.Controls, diz);
            }
        }

        public static void Translate(
            ContextMenuStrip cms,
            TranslationManager diz)
        {
            // Only top-level items change here; items nested under them keep their text.
            foreach (ToolStripItem toolStripItem1 in cms.Items)
                toolStripItem1.Text = diz.TrMsg(toolStripItem1.Text);
        }

        public static void Translate(ToolStrip ts, TranslationManager diz)
        {
            foreach (ToolStripItem toolStripItem1 in ts.Items)
            {
                toolStripItem1.Text = diz.TrMsg(toolStripItem1.Text);
                // The tooltip is taken from Text after the line above has already replaced it.
                toolStripItem1.ToolTipText = diz.TrMsg(toolStripItem1.Text);
                if (toolStripItem1 is ToolStripDropDownButton)
                {
                    foreach (ToolStripItem toolStripItem2 in ((ToolStripDropDownButton)toolStripItem1 as ToolStripDropDownButton).DropDownItems)
                        toolStripItem2.Text = diz.TrMsg(toolStripItem2.Text);
                }
            }
        }
    }
}
