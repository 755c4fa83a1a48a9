using System;
using System.Windows.Forms;
using System.Drawing;

namespace Quatania.GenericForms
{
	/// <summary>
	/// classe CDImageButtonCtrl for editing image in cell datagridview
	/// </summary>
    public class DataGridViewCDImageButtonEditingControl : CDImageButtonCtrl, IDataGridViewEditingControl
    {
        #region Delegati
        /// <summary>
        /// definizione del tipo di delegato
        /// </summary>
        /// <param name="sender">oggetto chje chiama il delegato</param>
        /// <param name="e">argomento</param>
        public delegate void DataGridViewCDImageButtonCellEventHandler(Object sender, DataGridViewCDImageButtonCellEventArgs e);
        #endregion
        #region Eventi
        /// <summary>
        /// evento buttonClick di tipo delegato
        /// </summary>
        public event DataGridViewCDImageButtonCellEventHandler ButtonClick;
        #endregion
        #region Metodi pubblici
        /// <summary>
        /// metodo di verifica che gli eventi associati al pulsante interno siano definiti
        /// </summary>
        /// <returns></returns>
        public Boolean IsButtonClickHandled()
        {
            // True when at least one ButtonClick handler is attached. Without one, clicking the
            // button changes nothing.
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
        #region Proprietà pubbliche
        /// <summary>
        /// Set by the grid through the IDataGridViewEditingControl members below.
        /// </summary>
        private DataGridView dataGridView;
        private Boolean valueChanged;
        private int rowIndex;
		/// <summary>
		/// val
		/// </summary>
        public Image Value
        {
            get 
            {
                // The value is the picture box image itself, the same object the formatted value
                // returns.
                return pictureBox1.Image;
            }
            set 
            {
                pictureBox1.Image = value;
            }
        }
        #endregion
        #region IDataGridViewEditingControl Members
        /// <summary>
        /// definizione del valore nella cella editabile
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                return pictureBox1.Image;
            }

            set
            {
                // Anything that is not an Image clears the picture, because the cast yields null.
                pictureBox1.Image = value as Image;
            }
        }
        /// <summary>
        /// metodo usato daa IDataGridViewEditing Control
        /// </summary>
        /// <param name="context">Errori presenti</param>
        /// <returns></returns>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }
        /// <summary>
        /// metodo usato daa IDataGridViewEditing Control
        /// </summary>
        /// <param name="dataGridViewCellStyle"></param>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            // non serve
        }
        /// <summary>
        /// proprietà di accesso di Riga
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
        /// gestione tasti 
        /// </summary>
        /// <param name="key"></param>
        /// <param name="dataGridViewWantsInputKey"></param>
        /// <returns></returns>
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Arrow and page keys are left to the grid for cell navigation. All other keys stay
            // with the control.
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
		/// Prepara la cella per editing
		/// </summary>
		/// <param name="selectAll"></param>
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // Refrein dal premere l'immagine
            button1.PreviewKeyDown += new PreviewKeyDownEventHandler(button1_PreviewKeyDown);
            // Focus goes to the inner button so Space and Enter act on it.
            button1.Focus();
        }

        /// <summary>
        /// Marks arrow and page keys as input keys for the button, so they are not consumed as
        /// dialog navigation before reaching it.
        /// </summary>
        private void button1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys key = e.KeyCode;
            switch (key)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.PageDown:
                case Keys.PageUp:
                    e.IsInputKey = true;
                    break;
            }
        }
        /// <summary>
        /// Verifica reposizione su valore cambiato
        /// </summary>
        public bool RepositionEditingControlOnValueChange
        {
            // The editor keeps its place when the image changes.
            get 
            {
                return false;
            }
        }
        /// <summary>
        /// proprietà di accesso a dataGridViewCDImageButton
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
        /// proprietà di accesso ai valori valueChanged
        /// </summary>
        public bool EditingControlValueChanged
        {
            get
            {
                return valueChanged;
            }
            set
            {
                valueChanged =value;
            }
        }
		/// <summary>
		/// proprietà di accesso al cursore di editing
		/// </summary>
        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }
        #endregion
        #region Gestori di eventi
        /// <summary>
        /// evento onButtonClick ridefinito
        /// </summary>
        protected override void OnButtonClick()
        {
            if (ButtonClick != null)
            {
                // The row and column come from the grid's current cell, which is the cell being
                // edited.
                DataGridViewCDImageButtonCellEventArgs args = new DataGridViewCDImageButtonCellEventArgs(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex);
                ButtonClick(this, args);
                // A null image from the handler leaves both the picture and the dirty flag
                // untouched.
                if (args.InputValue != null)
                {
                    valueChanged = true;
                    // Marking the cell dirty makes the grid commit the new image when editing
                    // ends.
                    this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
                    this.pictureBox1.Image = args.InputValue;
                }
            }
        }
        #endregion
    }
}
