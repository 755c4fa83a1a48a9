/*
 * Replaces the text of controls and menu items with whatever the TranslationManager returns for
 * their current text.
 */
using System.Windows.Forms;

namespace Quatania.PaletteCivil
{
    public static class TranslateForm
    {
        /// <summary>
        /// Recurses into each control's child controls, so passing a form's Controls translates the
        /// whole form.
        /// </summary>
        public static void Translate(Control.ControlCollection controls,
            TranslationManager diz)
        {
            foreach (Control item in controls)
            {
                item.Text = diz.TrMsg(item.Text);
                Translate(item.Controls, diz);
            }
        }

        /// <summary>
        /// Only top-level items are translated; submenus are not visited.
        /// </summary>
        public static void Translate(ContextMenuStrip cms, TranslationManager diz)
        {
            foreach (ToolStripItem item in cms.Items)
            {
                item.Text = diz.TrMsg(item.Text);
            }
        }

        public static void Translate(ToolStrip ts, TranslationManager diz)
        {
            foreach (ToolStripItem item in ts.Items)
            {
                item.Text = diz.TrMsg(item.Text);
                // Descends one level, and only into drop-down buttons' items.
                if (item is ToolStripDropDownButton)
                {
                    foreach (ToolStripItem subitem in 
                        (item as ToolStripDropDownButton).DropDownItems)
                    {
                        subitem.Text = diz.TrMsg(subitem.Text);
                    }
                }
            }
        }
    }
}
