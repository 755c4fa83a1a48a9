using System;
using System.Windows.Forms;

namespace Quatania.GenericForms
{
    /// <summary>
    /// Classe derivata da DataGridViewComboBoxEditingControl
    /// </summary>
    public class DataGridViewCDComboBoxEditingControl : DataGridViewComboBoxEditingControl
    {
        #region Delegati
        /// <summary>
        /// delegato per la gestione dell'evento SelectionChangeCommitted
        /// </summary>
        /// <param name="sender">oggetto che scatena l'evento</param>
        /// <param name="e">argomento</param>
        public delegate void DataGridViewCDComboBoxCellEventHandler(Object sender, DataGridViewCDComboBoxCellEventArgs e);
        #endregion
        #region Eventi
        /// <summary>
        /// evento SelectionChangeCommitted
        /// </summary>
        public event DataGridViewCDComboBoxCellEventHandler SelectionChangeCommitted;
        #endregion
        #region Metodi pubblici
        /// <summary>
        /// verifica se l'evento SelectionChangeCommitted ha dei gestori
        /// </summary>
        /// <returns></returns>
        public bool IsSelectionChangeCommittedHandled()
        {
            if (SelectionChangeCommitted == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion
        #region Attributi privati e relative proprietà pubbliche
        /// <summary>
        /// -1 means this control has not appended an entry yet. Otherwise it holds the index of the
        /// entry added for a value missing from the list.
        /// </summary>
        private int _newItemIndex = -1;
        /// <summary>
        /// proprietà di accesso al campo _newItemIndex
        /// </summary>
        public int NewItemIndex
        {
            get
            {
                return _newItemIndex;
            }
            set
            {
                _newItemIndex = value;
            }
        }
        #endregion
        #region Gestori di eventi
        /// <summary>
        /// sovrascrive l'evento con il metodo della classe base DataGridViewComboBoxEditingControl
        /// richiamando un delegato associto e definendo la combotx in cella secondo quanto restituito dal delegato
        /// </summary>
        /// <param name="args"></param>
        protected override void OnSelectionChangeCommitted(EventArgs args)
        {
            // With no handler attached, a committed selection does nothing here, and the base
            // method is not called either.
            if (SelectionChangeCommitted != null)
            {
                // The handler starts from the selected item's text, at the grid's current column
                // and row.
                DataGridViewCDComboBoxCellEventArgs e = new DataGridViewCDComboBoxCellEventArgs(EditingControlDataGridView.CurrentCell.ColumnIndex, EditingControlDataGridView.CurrentCell.RowIndex, SelectedItem.ToString());
                SelectionChangeCommitted(this, e);
                // A null InputValue from the handler cancels the whole edit. Any other string
                // becomes the selection, and is added to the list first if it is missing.
                if (e.InputValue != null)
                {
                    int index = Items.IndexOf(e.InputValue);
                    if (index < 0)
                    {
                        // non trovato value nell'elenco
                        if (_newItemIndex >= 0 && _newItemIndex < Items.Count)
                        {
                            //abbiamo gia inserito, allora lo aggiorniamo
                            Items[_newItemIndex] = e.InputValue;
                        }
                        else
                        {
                            // lo aggiungiamo alla fine
                            _newItemIndex = Items.Add(e.InputValue);
                            // Rebuilds the shown list so the appended entry is there before it is
                            // selected.
                            RefreshItems();
                        }
                        SelectedIndex = _newItemIndex;
                    }
                    else
                    {
                        // semplactemente lo trovato e lo utilizzo
                        SelectedIndex = index;
                    }
                }
                else
                {
                    // se non è impostato il valore allora annulliamo
                    EditingControlDataGridView.CancelEdit();
                }
            }
        }
        /// <summary>
        /// Ridefinisce il metodo di validazione delle chiavi
        /// </summary>
        /// <param name="key"></param>
        /// <param name="dataGridViewWantsInputKey"></param>
        /// <returns></returns>
        public override bool EditingControlWantsInputKey(Keys key,
                                                        bool dataGridViewWantsInputKey)
        {
            // Arrow and page keys go back to the grid for moving between cells. Every other key
            // stays with the combo box.
            switch (key & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.PageDown:
                case Keys.PageUp:
                    return false;

                default:
                    return true;
            }
        }
        /// <summary>
        /// Ridefinisce il metodo di preparazione al edit per il controllo
        /// </summary>
        /// <param name="selectAll"></param>
        public override void PrepareEditingControlForEdit(bool selectAll)
        {
            // NOn fa nulla
        }
        /// <summary>
        /// Ridefinisce il metodo per ottenere il valore formattato per il controllo di editing cella
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            // Does nothing, so selectAll has no effect and no text is selected when editing
            // starts.
            return base.GetEditingControlFormattedValue(context);
        }
        #endregion
    }
}
