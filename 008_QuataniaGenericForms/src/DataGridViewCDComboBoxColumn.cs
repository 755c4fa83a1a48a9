using Quatania.GenericDatoMgd;
using System.Windows.Forms;

namespace Quatania.GenericForms
{
    /// <summary>
    /// Classe che contiene solo delle ComboTx derivata da DataGridViewColumn
    /// </summary>
    public class DataGridViewCDComboBoxColumn : DataGridViewComboBoxColumn
    {
        #region Costruttori
        /// <summary>
        /// Costruttore base
        /// </summary>
        public DataGridViewCDComboBoxColumn()
        {
            // New cells are cloned from this template, so every cell in the column edits through
            // the custom combo box control.
            CellTemplate = new DataGridViewCDComboBoxCell();
        }
        #endregion
    }
}
