using System;
using System.Windows.Forms;

namespace Quatania.GenericForms
{
    /// <summary>
    /// classe(Control) che sovrasccrve il CDTextButtonControl e il IDataGridViewEditingControl per editing in cella
    /// </summary>
    public class DataGridViewCDTextButtonEditingControl : CDTextButtonCtrl, IDataGridViewEditingControl
    {
        #region Delegati
        /// <summary>
        /// delegato per l'evento per doppio valore const
        /// </summary>
        /// <param name="sender">controllo che chiama il delegato</param>
        /// <param name="e">argomento</param>
        public delegate void DataGridViewCDTextButtonCellEventHandler(Object sender, DataGridViewCDTextButtonCellEventArgs e);
        #endregion
        #region Eventi
        /// <summary>
        /// evento per doppio value const
        /// </summary>
        public event DataGridViewCDTextButtonCellEventHandler ButtonClick;
        #endregion
        #region Metodo pubblico
        /// <summary>
        /// metodo che verifica che non esistono gestori hanlder per Evento buttonclick
        /// </summary>
        /// <returns></returns>
        public Boolean IsButtonClickHandled()
        {
            // True when at least one ButtonClick handler is attached. Without one, the button does
            // nothing here.
            if (ButtonClick == null)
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
        private DataGridView _dataGridView;
        private Boolean _valueChanged;
        private Boolean _textBoxReadOnly;
        /// <summary>
        /// -1 until the grid assigns the row being edited.
        /// </summary>
        private int _rowIndex = -1;
        /// <summary>
        /// proprietà di accesso all'attributo _textBoxReadOnly
        /// </summary>
        public Boolean TextBoxReadOnly
        {
			get => _textBoxReadOnly; 
			set => _textBoxReadOnly = value; 
		}
        /// <summary>
        /// proprietà di accesso all'attributo _val
        /// </summary>
        public string Value
        {
			get => textBox1.Text; 
			set => textBox1.Text = value; 
		}
        #endregion
        #region IDataGridViewEditingControl Members
        /// <summary>
        /// proprietà di accesso al valore da editare
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
				return textBox1.Text;
            }

            set
            {
				textBox1.Text = value as string;
            }
        }

        /// <summary>
        /// metodo per l'accesso al valore formattato per l'editing
        /// </summary>
        /// <param name="context">erro contesto</param>
        /// <returns></returns>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }
        /// <summary>
        /// applica lo stile da datagridview
        /// </summary>
        /// <param name="dataGridViewCellStyle"></param>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
        }
        /// <summary>
        /// accesso all'indice di riga
        /// </summary>
        public int EditingControlRowIndex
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
        /// ridefinizione del gestore evento onkeypress
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // se non è readonly
            if (!this._textBoxReadOnly)
            {
                // aggiorno il valore prima dell'evento onkeypress poichè contiene il tasto premuto
                Value = e.KeyChar.ToString();
                // The text now holds only the pressed character, replacing what was there. Marking
                // the cell dirty lets the grid commit it.
                _valueChanged = true;
                this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
                // deseleziona il testo spostando il cursore alla fine
                textBox1.SelectionStart = textBox1.Text.Length;
                // Moves the caret to the end so the next typed character follows the first instead
                // of replacing a selection.
                textBox1.ScrollToCaret();
            }
        }

        /// <summary>
        /// Metodo da DataGridviewControl per gestione tasti premuti
        /// </summary>
        /// <param name="key">key premuto</param>
        /// <param name="dataGridViewWantsInputKey"></param>
        /// <returns></returns>
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Keys permessi in basse tipolgia textBox/OnlyRead
            if (this._textBoxReadOnly)
            {
                // In read-only mode Escape, arrows and page keys all go to the grid, so arrows
                // leave the cell.
                switch (key & Keys.KeyCode)
                {
                    case Keys.Escape:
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
            else
            {
                // When editable, Left and Right stay here to move the caret, while Escape still
                // goes to the grid to cancel.
                switch (key & Keys.KeyCode)
                {
                    case Keys.Escape:
                    case Keys.PageUp:
                    case Keys.PageDown:
                    case Keys.Up:
                    case Keys.Down:
                        return false;

                    default:
                        return true;
                }
            }
        }
	/// <summary>
	/// prepare la cella in datagridview per l'editing
	/// </summary>
	/// <param name="selectAll"></param>
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // Verifica se _textBoxReadOnly
            if (this._textBoxReadOnly)
            {
                textBox1.ReadOnly = true;
                // Returns without focusing the text box, so focus stays wherever the grid placed
                // it.
                return;
            }
            else
            {
                textBox1.ReadOnly = false;
            }
            // Mette il focus nel testo
            textBox1.Focus();
        }
	/// <summary>
	/// Funzione boleana per la verifica posizionamento su valore modificato
	/// </summary>
        public bool RepositionEditingControlOnValueChange
        {
            // The editor keeps its place when the text changes.
            get { return false; }
        }
	/// <summary>
	/// proprietà di accesso al datagridview per l'editing
	/// </summary>
        public DataGridView EditingControlDataGridView
        {
            get
            {
                return _dataGridView;
            }
            set
            {
                _dataGridView = value;
            }
        }
	/// <summary>
	/// proprietà di accesso al valore modificato
	/// </summary>
        public bool EditingControlValueChanged
        {
            get
            {
                return _valueChanged;
            }
            set
            {
                _valueChanged = value;
            }
        }
	/// <summary>
	/// proprietà di accesso al cursore di editing
	/// </summary>
        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }
	/// <summary>
	/// onTextChanged ridefinito per notificare al datagridview che il valore è cambiato
	/// </summary>
	/// <param name="eventargs"></param>
        protected override void OnTextChanged(EventArgs eventargs)
        {
            this._valueChanged = true;
            // Every text change marks the cell dirty, so the grid must be attached before text is
            // set.
            this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnTextChanged(eventargs);
        }
        /// <summary>
        /// onButtonClinck ridefinito insieme al Gestore Evento12
        /// </summary>
        protected override void OnButtonClick()
        {
            if (ButtonClick != null)
            {
                // The row and column come from the grid's current cell.
                DataGridViewCDTextButtonCellEventArgs args = new DataGridViewCDTextButtonCellEventArgs(this._dataGridView.CurrentCell.ColumnIndex, this._dataGridView.CurrentCell.RowIndex);
                ButtonClick(this, args);
                // A null InputValue from the handler keeps the current text.
                if (args.InputValue != null)
                {
                    textBox1.Text = args.InputValue;
                }
            }
        }
        #endregion
    }
}
