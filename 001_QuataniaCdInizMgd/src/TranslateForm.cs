/*
 * Replaces, in place, the Text of WinForms controls and tool strip items with the result of
 * TranslationManager.TrMsg, so forms and menus built with Italian labels can show the loaded
 * language.
 */
using System.Windows.Forms;


namespace Quatania.CdInizMgd
{
    public static class TranslateForm
    {
        public static void Translate(Control.ControlCollection controls, TranslationManager diz)
        {
            foreach (Control control in controls)
            {
                control.Text = diz.TrMsg(control.Text);
                // Recursion reaches controls nested in containers at any depth.
                Translate(control.Controls, diz);
            }
        }
        /// <summary>
        /// Only top-level items are translated; submenu entries keep their text.
        /// </summary>
        public static void Translate(ContextMenuStrip cms, TranslationManager diz)
        {
            foreach (ToolStripItem tsi in cms.Items)
            {
                tsi.Text = diz.TrMsg(tsi.Text);
            }
        }
        public static void Translate(ToolStrip ts, TranslationManager diz)
        {
            foreach (ToolStripItem tsi in ts.Items)
            {
                tsi.Text = diz.TrMsg(tsi.Text);
                // Only drop-down buttons get one extra level; deeper nested items are left
                // unchanged.
                if (tsi is ToolStripDropDownButton)
                {
                    ToolStripDropDownButton tsddb = (tsi as ToolStripDropDownButton);
                    foreach (ToolStripItem tsddi in tsddb.DropDownItems)
                    {
                        tsddi.Text = diz.TrMsg(tsddi.Text);
                    }
                }
            }
        }
    }
}
