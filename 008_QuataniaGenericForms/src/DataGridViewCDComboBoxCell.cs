using Quatania.GenericDatoMgd;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

namespace Quatania.GenericForms
{
    /// <summary>
    /// classe derivata di DataGridViewComboBoxCell
    /// </summary>
    
    public class DataGridViewCDComboBoxCell : DataGridViewComboBoxCell
    {
        #region Attributi privati
        /// <summary>
        /// DropDownList accepts only listed values. This style is copied to the editing control on
        /// every edit, so set DropDown to allow typed entries.
        /// </summary>
        private ComboBoxStyle _comboBoxStyle = ComboBoxStyle.DropDownList;
        private int _newItemIndex = -1;
        #endregion
        #region Attributi privati e relative proprietà pubbliche
        /// <summary>
        /// proprietà di accesso all'attributo _comboBoxStyle
        /// </summary>
        public ComboBoxStyle DropDownStyle
        {
            get
            {
                return _comboBoxStyle;
            }
            set
            {
                _comboBoxStyle = value;
            }
        }
        /// <summary>
        /// proprietà di accesso all'attributo _newItemIndex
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
        #region Metodi pubblici
        /// <summary>
        /// Ridefinisce il metodo di inizializzazione del controllo per l'editing della combotx
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="initialFormattedValue"></param>
        /// <param name="dataGridViewCellStyle"></param>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Colours and font are reset to the ComboBox defaults before the base applies the
            // style. The editor therefore ignores the cell's own style.
            dataGridViewCellStyle.ForeColor = ComboBox.DefaultForeColor;
            dataGridViewCellStyle.BackColor = ComboBox.DefaultBackColor;
            dataGridViewCellStyle.Font = new Font(ComboBox.DefaultFont, ComboBox.DefaultFont.Style);
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DataGridViewCDComboBoxEditingControl ctl = this.DataGridView.EditingControl as DataGridViewCDComboBoxEditingControl;
            // Passes on the index of an entry added in an earlier edit, so a new value overwrites
            // that entry instead of adding another.
            ctl.NewItemIndex = NewItemIndex;
            ctl.DropDownStyle = DropDownStyle;
            // Attached on every edit and removed inside the handler once validation runs.
            ctl.Validating += new System.ComponentModel.CancelEventHandler(ctl_Validating);
        }
        /// <summary>
        /// Copia lo stile della combobox nelle celle clonate
        /// </summary>
        /// <returns>cella clonata</returns>
        public override object Clone()
        {
            DataGridViewCDComboBoxCell cell = (DataGridViewCDComboBoxCell)base.Clone();
            cell.DropDownStyle = this.DropDownStyle;
            return cell;
        }
        #endregion
        #region Gestori di eventi
        /// <summary>
        /// evento di validazione
        /// </summary>
        /// <param name="sender">oggetto di editing</param>
        /// <param name="e">Argomenti</param>
        private void ctl_Validating(object sender, CancelEventArgs e)
        {
            if (sender is DataGridViewCDComboBoxEditingControl)
            {
                DataGridViewCDComboBoxEditingControl ctl = sender as DataGridViewCDComboBoxEditingControl;
                // Typed text that is not in the cell's own list is added there, so the committed
                // value is one of the cell's items.
                if (!this.Items.Contains(ctl.Text)) // se non esiste
                {
                    string txt = ctl.Text;
                    this.Items.Add(txt); // da aggiungere
                    // Writes the typed text back so the control still shows it after the list has
                    // changed.
                    ctl.Text = txt; // ripristiniamo il valore
                    // Keeps the control's appended-entry index on the cell, so the next edit
                    // starts from it.
                    this._newItemIndex = ctl.NewItemIndex; // impostiamo il valore
                }
                ctl.Validating -= new CancelEventHandler(ctl_Validating);
            }
        }
        /// <summary>
        /// Ridefinisce il tipo di controllo per l'editing
        /// </summary>
        public override Type EditType
        {
            get
            {
                return typeof(DataGridViewCDComboBoxEditingControl);
            }
        }
        #endregion
    }
}
