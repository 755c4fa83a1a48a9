using System.Globalization;
using System.Windows.Forms;

namespace Quatania.SezioniParametriche
{
    /// <summary>The value and slope combos of the law controls: what they show, what they accept, their unit.</summary>
    public static class GestioneComboBox
    {
        /// <summary>Shows a number; a text that already reads as that number is left as typed.</summary>
        public static void changeText(ComboBox combo, double valore)
        {
            double attuale;
            if (double.TryParse(combo.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out attuale) && attuale == valore)
                return;
            combo.Text = valore.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The unit suffix of a value in the law: the chosen unit ("%" or "g"; metres have none),
        /// none for an empty value or one of the list's slopes (RS, RD...), which carry their own.
        /// </summary>
        public static string percSimbol(ComboBox unita, ComboBox valore)
        {
            string testo = valore.Text.Trim();
            if (testo == "" || (valore.Items.Contains(testo) && !LeggiParametricheControl.getVariabiliCustom().Contains(testo)))
                return "";
            return unita.Text == "m" ? "" : unita.Text;
        }

        /// <summary>A slope: empty, a number, one of the list's slopes or a custom variable; other text is refused (false).</summary>
        public static bool pendenzaChanged(ComboBox combo)
        {
            return combo.Items.Contains(combo.Text.Trim()) || distanzaChanged(combo);
        }

        /// <summary>A distance: empty, a number or a custom variable (either signed); other text is refused (false).</summary>
        public static bool distanzaChanged(ComboBox combo)
        {
            string testo = combo.Text.Trim();
            double valore;
            return testo == ""
                || double.TryParse(testo, NumberStyles.Float, CultureInfo.InvariantCulture, out valore)
                || LeggiParametricheControl.getVariabiliCustom().Contains(testo.TrimStart('-'));
        }
    }
}
