/*
 * Gives WinForms buttons a flat, textured look in the palette colours, and swaps to a hover
 * texture with a thicker border and white text while the mouse is over them. Define sets the
 * resting style and attaches both handlers. MouseLeave restores the values Define set, so the two
 * must change together.
 */
using Quatania.PaletteCivil.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quatania.PaletteCivil
{
    public static class ButtonHelper
    {
        /// <summary>
        /// Resting text colour, shared by Define and the leave handler so both restore the same
        /// value.
        /// </summary>
        private static Color foreColor = Color.Black;

        public static void Define(Button button)
        {
            
            button.BackgroundImage = Resources.texture;
            button.BackgroundImageLayout = ImageLayout.Stretch;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderColor = CDPaletteCommand.BgColor2;
            button.ForeColor = ButtonHelper.foreColor;
            // Handlers are added on every call, so calling Define twice on one button attaches
            // each handler twice.
            button.MouseMove += Button_MouseMove;
            button.MouseLeave += Button_MouseLeave;
        }

        public static void Button_MouseMove(object sender, EventArgs e)
        {
            Button b = sender as Button;
            // The border grows from 1 to 2 while hovered. MouseMove fires repeatedly, so these
            // values are simply reassigned each time.
            b.FlatAppearance.BorderSize = 2;
            b.FlatAppearance.BorderColor = CDPaletteCommand.BgColor2;
            b.BackgroundImage = Properties.Resources.texture_hover;
            b.ForeColor = CDPaletteCommand.FgColor;
        }

        public static void Button_MouseLeave(object sender, EventArgs e)
        {
            Button b = sender as Button;
            b.FlatAppearance.BorderSize = 1;
            b.FlatAppearance.BorderColor = CDPaletteCommand.BgColor2;
            b.BackgroundImage = Properties.Resources.texture;
            b.ForeColor = foreColor;
        }
    }

}
