/*
 * Declares a contract for controls that return a string and raise a change event.
 */
using System.Windows.Forms;

namespace Quatania.SezioniParametriche
{
    public interface ILeggeControl
    {
        string getStringa();
        event LeggeControlEventHandler LeggeChanged;
    }

    public delegate void LeggeControlEventHandler(object sender, LeggeControlEventArgs e);
}
