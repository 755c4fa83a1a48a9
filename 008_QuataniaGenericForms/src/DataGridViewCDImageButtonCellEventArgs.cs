using System;
using System.Drawing;

namespace Quatania.GenericForms
{
    /// <summary>
    /// classe di gestione argomenti eventi per pulsante immagine in cella di un datagridview (derivata da EventArgs)
    /// comprensiva di indici di riga\colonna e immagine in input
    /// </summary>
    public class DataGridViewCDImageButtonCellEventArgs : EventArgs
    {
        #region Attributi privati
        /// <summary>
        /// Read-only after construction. The constructor takes the column first and the row second.
        /// </summary>
        private int _rowIndex = -1;
        private int _columnIndex = -1;
        /// <summary>
        /// The image the handler supplies. Null leaves the cell unchanged, and any image replaces
        /// the picture and marks the cell dirty.
        /// </summary>
        private Image _inputValue;
        #endregion
        #region Proprietà pubbliche
        /// <summary>
        /// proprietà di accesso all'attributo _rowIndex
        /// </summary>
        public int RowIndex
        {
            get
            {
                return _rowIndex;
            }
        }
        /// <summary>
        /// proprietà di accesso all'attributo _columnIndex 
        /// </summary>
        public int ColumnIndex
        {
            get
            {
                return _columnIndex;
            }
        }
        /// <summary>
        /// proprietà di accesso all'attributo _inputValue
        /// </summary>
        public Image InputValue
        {
            get
            {
                return _inputValue;
            }
            set
            {
                _inputValue = value;
            }
        }
        #endregion
        #region Costruttori
        /// <summary>
        /// Costruttore generico con riga e colonna settati
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="rowIndex"></param>
        public DataGridViewCDImageButtonCellEventArgs(int columnIndex, int rowIndex)
        {
            _rowIndex = rowIndex;
            _columnIndex = columnIndex;
            // Starts null, so a handler must assign an image for the click to have any effect.
            InputValue = null;
        }
        #endregion
    }
}
