using System.Drawing;
using System.Windows.Forms;
using Quatania.GenericDatoMgd;

namespace Quatania.GenericForms
{
	/// <summary>
	/// Classe derivata da DataGridViewCDTextButtonEditingControl
	/// </summary>
    public class DataGridViewCDCheckBoxsEditingControl : DataGridViewCDTextButtonEditingControl
    {
        #region Gestori di eventi
        /// <summary>
        /// Ridefinisce OnButtonClick derivato da CDTextButtonCtrl
        /// </summary>
        protected override void OnButtonClick()
        {
            // Opens a dialog with one checkbox per bit flag. The text box holds the combined flags
            // as an integer.
            CellDetailsForm cdf = new CellDetailsForm();
            CDCheckedListBox control = new CDCheckedListBox();
            // predeterminiamo ogni bit a 0
            control.CDCheckListBoxValue = 0;
            // Text that does not parse as an integer leaves every bit cleared.
            int inputValue;
            // The row needs a cell named "record". Its value must be an IDatiRecord or null,
            // otherwise the cast fails.
            DataGridViewRow rowa = EditingControlDataGridView.CurrentRow;
            DataGridViewCDCheckBoxsCell cell = (DataGridViewCDCheckBoxsCell)EditingControlDataGridView.CurrentCell;
            // verifica dei valori
            DatoMgd dato = cell.CDCheckBoxsValues;
            // controlla che la tipologia sia settata da quella dellla colonna
            if(cell.OwningColumn != null && cell.OwningColumn is DataGridViewCDCheckBoxsColumn)
            {
                // The column's value takes precedence over the cell's own.
                DataGridViewCDCheckBoxsColumn column = (cell.OwningColumn as DataGridViewCDCheckBoxsColumn);
                // controlla che il dato sia settato da un dato a livello colonna
                if (column.CDCheckBoxsValues != null)
                {
                    dato = column.CDCheckBoxsValues;
                }
            }
            // predeterminiamo la tipologia
            if (dato != null)
            {
                // valore attuale da textTx
                if (int.TryParse(textBox1.Text, out inputValue))
                {
                    // Imposto visualizzazione dei bit
                    control.CDCheckListBoxValue = inputValue;
                }
                // impostiamo  i bits dal record e dalla tipologia colonna come datoMgd
                if (control.setBits((IDatiRecord)rowa.Cells["record"].Value, dato))
                {
                    // se la colonna è R/O
                    if(EditingControlDataGridView.Columns[cell.ColumnIndex].ReadOnly)
                    {
                        // On a read-only column the list is shown disabled. Flags can be seen but
                        // not changed, and the value is still written back.
                        control.Enabled = false;
                    }
                    // associamo il controllo
                    cdf.Controls.Add(control);
                    // impostiamo location e grandezza del dialogo
                    Rectangle rect = EditingControlDataGridView.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false);
                    // The dialog opens with its corner at the cell's top-left corner, in screen
                    // coordinates.
                    Point pt = new Point(rect.X, rect.Y);
                    cdf.Location = EditingControlDataGridView.PointToScreen(pt);
                    cdf.Width = control.Width;
                    // Height is the list's height plus the dialog's button height.
                    cdf.Height = control.Height + cdf.Button1.Height;
                    // visualizziamo
                    cdf.ShowDialog();
                    // Written back after every close, even when nothing was changed.
                    this.textBox1.Text = control.CDCheckListBoxValue.ToString();
                }
            }
        }
        #endregion
    }
}
