using System;

namespace Quatania.GenericForms
{
    /// <summary>
    /// Classe di gestione argomenti eventi per combotx in cella di un datagridview (derivata da EventArgs)
    /// comprensiva di indici di riga\colonna\riga nuova e stringa di value in input
    /// </summary>
    public class DataGridViewCDComboBoxCellEventArgs : EventArgs
    {
        #region Attributi privati
        /// <summary>
        /// Read-only after construction. Both constructors overwrite the -1 defaults.
        /// </summary>
        private int _rowIndex = -1;
        private int _columnIndex = -1;
        /// <summary>
        /// This is the handler's answer. Null makes the editing control cancel the edit, and any
        /// other string becomes the selection.
        /// </summary>
        private string _inputValue;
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
        #endregion
        #region Costruttori
        /// <summary>
        /// costruttore da rowIndex, columnIndex
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="rowIndex"></param>
        public DataGridViewCDComboBoxCellEventArgs(int columnIndex, int rowIndex)
        { 
            // Column comes before row in both constructors.
            _rowIndex = rowIndex;
            _columnIndex = columnIndex;
            // A handler that never sets InputValue leaves it null, which the editing control
            // treats as a cancel.
            InputValue = null;
        }
        /// <summary>
        /// inserimento di rowIndex, ColumnIndex, inputValue
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="rowIndex"></param>
        /// <param name="inputValue"></param>
        public DataGridViewCDComboBoxCellEventArgs(int columnIndex, int rowIndex, string inputValue)
        { 
            _rowIndex = rowIndex;
            _columnIndex = columnIndex;
            // Starts as the current selection, so a handler that leaves it alone keeps the chosen
            // item.
            InputValue = inputValue;
        }
        #endregion
    }
}
