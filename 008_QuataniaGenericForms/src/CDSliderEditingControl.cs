using System;
using System.Windows.Forms;

namespace Quatania.GenericForms
{
    /// <summary>
    /// Editing control for slider cells. The cell value is kept as the text of textBox1.
    /// </summary>
    class CDSliderEditingControl : CDSliderControl, IDataGridViewEditingControl
    {
        #region Eventi
        /// <summary>
        /// Delegato const evento per Cambio di testo in combo ctrl
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void DataGridViewCDSliderEditingControlEventHandler(Object sender, DataGridViewCDSliderEditingControlEventArgs e);

        /// <summary>
        /// Definizione evento per Cambio di testo in combo ctrl
        /// </summary>
        public event DataGridViewCDSliderEditingControlEventHandler CDSliderEditingControlTextChanged;
        #endregion
        #region Proprietà pubbliche
        /// <summary>
        /// proprietà valore
        /// </summary>
        public string Value
        {
            get
            {
                // Value and the formatted value both read and write the same text box text.
                return textBox1.Text;
            }
            set
            {
                textBox1.Text = value;
            }
        }
        #endregion
        #region Costruttori
        public CDSliderEditingControl()
            : base()
        {
        }

        #endregion
        #region Attributi privati
        private DataGridView dataGridView;
        private bool valueChanged;
        private int rowIndex;
        #endregion
        #region IDataGridViewEditingControl Members
        /// <summary>
        /// Valore cella editabile
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                return textBox1.Text;
            }

            set
            {
                // A value that is not a string clears the text, because the cast yields null.
                textBox1.Text = value as string;
            }
        }
        /// <summary>
        /// Metodo per  restituzione del valore da editare
        /// </summary>
        /// <param name="context">Errori presenti</param>
        /// <returns>valore da editare</returns>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }
        /// <summary>
        /// vuoto per il momento
        /// </summary>
        /// <param name="dataGridViewCellStyle"></param>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        { 
        }
        /// <summary>
        /// attributo editingcontrolrowindex di accesso
        /// </summary>
        public int EditingControlRowIndex
        {
            get
            {
                return rowIndex;
            }
            set
            {
                rowIndex = value;
            }
        }
        /// <summary>
        /// metodo per verificare che il codice inserito sia corretto o di competenza di questa cella
        /// ridefinisce cercca frecce in su o in giù
        /// </summary>
        /// <param name="key"></param>
        /// <param name="dataGridViewWantsInputKey"></param>
        /// <returns>true se vero</returns>
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Vertical, page, Enter, Escape and Tab keys go to the grid. Left and Right stay here so the caret
            // can move in the text.
            switch (key & Keys.KeyCode)
            {
                case Keys.Enter:
                case Keys.Escape:
                case Keys.Tab:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Up:
                case Keys.Down:
                    return false;

                default:
                    return true;
            }
        }
        /// <summary>
        /// preparazione alla modifica
        /// </summary>
        /// <param name="selectAll"></param>
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // prepara la barra slider
            // Si UpdateRange() prima di TextChanged
            UpdateRange();
            // Running the text-change path by hand marks the cell dirty and raises
            // CDSliderEditingControlTextChanged as soon as editing starts, even before any change.
            OnTextChanged(new EventArgs());
            // controllo messo a fuoco il text della textbox
            textBox1.Focus();
        }
        /// <summary>
        /// metodo per la riposizione su cambio di valore
        /// </summary>
        public bool RepositionEditingControlOnValueChange
        {
            // ovviamente no
            get { return false; }
        }
        /// <summary>
        /// proprietà di accesso all'attributo dataGridView
        /// </summary>
        public DataGridView EditingControlDataGridView
        {
            get
            {
                return dataGridView;
            }
            set
            {
                dataGridView = value;
            }
        }
        /// <summary>
        /// proprietà di accesso al cmapo valueChanged
        /// </summary>
        public bool EditingControlValueChanged
        {
            get
            {
                return valueChanged;
            }
            set
            {
                valueChanged = value;
            }
        }
        /// <summary>
        /// proprietà di accesso al cursore
        /// </summary>
        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }
        #endregion
        #region Gestori di eventi
        /// <summary>
        /// gestore dell'evento onTextChanged 
        /// </summary>
        /// <param name="eventargs"></param>
        protected override void OnTextChanged(EventArgs eventargs)
        {
            // notifica il datagridview dei cambiamenti
            valueChanged = true;
            // Needs the grid to be attached first, because every text change notifies it.
            this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
            // procedura base
            base.OnTextChanged(eventargs);
            // esecuzione dell'evento const se lanciato
            if (CDSliderEditingControlTextChanged != null)
            {
                // Handlers get the edited row and the text as it is after the change.
                DataGridViewCDSliderEditingControlEventArgs evt = new DataGridViewCDSliderEditingControlEventArgs(rowIndex, textBox1.Text);
                CDSliderEditingControlTextChanged(this, evt);
            }
        }
        #endregion
    }
}
