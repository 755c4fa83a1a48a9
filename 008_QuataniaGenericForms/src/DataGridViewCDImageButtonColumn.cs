using System.Windows.Forms;

namespace Quatania.GenericForms
{
    /// <summary>
    /// Classe che rappresenta una colonna pulsanti a forma di immagine (evoluzione della classica colonna immagini)
    /// </summary>
    public class DataGridViewCDImageButtonColumn : DataGridViewImageColumn
    {
        #region Costruttori
        /// <summary>
        /// Costruttore base che imposta il teplate come DataGridViewCDImageButtonCell
        /// </summary>
        public DataGridViewCDImageButtonColumn()
        {
            // New cells clone this template, so each cell opens the image-button editor instead of
            // plain image display.
            CellTemplate = new DataGridViewCDImageButtonCell();
        }
        #endregion
        /// <summary>Whether the button covers the picture (true) or stands beside it.</summary>
        public bool ButtonOverCell { get; set; }
    }
}
