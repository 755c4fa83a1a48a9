using System;

namespace Quatania.GenericForms
{
    /// <summary>
    /// Event arguments for a colour text-button cell. They carry the cell position and let a
    /// handler hand back a text value and a byte index.
    /// </summary>
    public class DataGridViewCDColorTextButtonCellEventArgs : EventArgs
    {
        #region Attributi privati
        private int _rowIndex = -1;
        private int _columnIndex = -1;
        private string _inputValue;
        private byte _inputIndex;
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
        public string InputValue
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
        /// <summary>
        /// proprietà di accesso all'attributo _inputIndex
        /// </summary>
        public byte InputIndex
        {
            get
            {
                return _inputIndex;
            }
            set
            {
                _inputIndex = value;
            }
        }
        #endregion
        #region Costruttori
        /// <summary>
        /// costruttore da rowIndex, columnIndex
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="rowIndex"></param>
        public DataGridViewCDColorTextButtonCellEventArgs(int columnIndex, int rowIndex)
        {
            // The constructor takes the column first and the row second. Callers must keep that
            // order or the two indices end up swapped.
            _rowIndex = rowIndex;
            _columnIndex = columnIndex;
            // Starts as the three-part comma-separated text "0,0,0" with index 0, so a handler
            // that sets nothing still returns these.
            _inputValue = "0,0,0";
            _inputIndex = 0;
        }
        #endregion
    }
}
