using System;

namespace Quatania.GenericForms
{
    /// <summary>
    /// argomenti per lo slider in cella
    /// </summary>
    class DataGridViewCDSliderEditingControlEventArgs : EventArgs
    {
        #region Attributi privati
        /// <summary>
        /// The row of the edited cell and its text at the moment of the change. The control never
        /// reads these back, so changes a handler makes have no effect.
        /// </summary>
        private int _rowIndex;
        private string _text;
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
            set
            {
                _rowIndex = value;
            }
        }
        /// <summary>
        /// proprietà di accesso all'attributo _text
        /// </summary>
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }

        #endregion
        #region Costruttori
        /// <summary>
        /// costruttore base
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="text"></param>
        public DataGridViewCDSliderEditingControlEventArgs(int rowIndex, string text)
        {
            _rowIndex = rowIndex;
            _text = text;
        }
        #endregion
    }
}
