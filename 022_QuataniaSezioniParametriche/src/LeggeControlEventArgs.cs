using System;

namespace Quatania.SezioniParametriche
{
    /// <summary>The law a control now reads, as text.</summary>
    public class LeggeControlEventArgs : EventArgs
    {
        public string Legge;

        public LeggeControlEventArgs(string legge)
        {
            Legge = legge;
        }
    }
}
