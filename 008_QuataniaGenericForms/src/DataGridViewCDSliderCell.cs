using System;
using System.Windows.Forms;

namespace Quatania.GenericForms
{
    /// <summary>
    /// Classe DataGridViewCDSliderCell che rappresenta gli elementi in cella del datagridView
    /// </summary>
    public class DataGridViewCDSliderCell : DataGridViewTextBoxCell
    {
        #region Attributi privati e relative proprietà pubbliche
        /// <summary>
        /// Defaults are 0 to 1.0 in 10 steps. They are copied to the control at the start of each
        /// edit.
        /// </summary>
        private double _min;
        /// <summary>
        /// proprietà di accesso al campo _min
        /// </summary>
        public double Min
        {
            get
            {
                return _min;
            }
            set
            {
                _min = value;
            }
        }
        private double _max = 1.0;
        /// <summary>
        /// proprietà di accesso al campo _max
        /// </summary>
        public double Max
        {
            get
            {
                return _max;
            }
            set
            {
                _max = value;
            }
        }
        private int _nStep = 10;
        /// <summary>
        /// proprietà di accesso al campo _nStep
        /// </summary>
        public int NStep
        {
            get
            {
                return _nStep;
            }
            set
            {
                _nStep = value;
            }
        }
        #endregion
        #region Costruttori
        /// <summary>
        /// Costruttore base
        /// </summary>
        public DataGridViewCDSliderCell()
            : base()
        {
        }
        /// <summary>
        /// Copia anche i valori di range nella cella clonata
        /// </summary>
        public override object Clone()
        {
            DataGridViewCDSliderCell cell = (DataGridViewCDSliderCell)base.Clone();
            cell._min = _min;
            cell._max = _max;
            cell._nStep = _nStep;
            return cell;
        }
        #endregion
        #region Metodi pubblici
        /// <summary>
        /// Ridefinisce il metodo per inizializzare un controllo per l'edit
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="initialFormattedValue"></param>
        /// <param name="dataGridViewCellStyle"></param>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            CDSliderEditingControl ctl = this.DataGridView.EditingControl as CDSliderEditingControl;
            // The cell value is passed as text; null stays null.
            ctl.Value = this.Value == null ? null : Convert.ToString(this.Value);
            ctl.Min = _min;
            ctl.Max = _max;
            ctl.NStep = _nStep;
            // Restores the row height and clears the selection when editing ends.
            this.DataGridView.CellEndEdit += new DataGridViewCellEventHandler(DataGridView_CellEndEdit);
            // The row grows to the slider's height while the edit is open.
            this.DataGridView.Rows[rowIndex].Height = ctl.Height;

        }
		/// <summary>
		/// Evento EndEdit del Datagridview
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).CellEndEdit -= new DataGridViewCellEventHandler(DataGridView_CellEndEdit);
            // Resets to the template height, so any other height set on this row is lost.
            this.DataGridView.Rows[this.RowIndex].Height = this.DataGridView.RowTemplate.Height;
            // DeSeleziona la cella
            this.DataGridView.ClearSelection();
        }

        public override void DetachEditingControl()
        {
            // recupera i valori
            CDSliderEditingControl ctl = this.DataGridView.EditingControl as CDSliderEditingControl;
            // Reads the range back before the base call detaches the control, so range changes
            // made in the editor stay on the cell.
            _min = ctl.Min;
            _max = ctl.Max;
            _nStep = ctl.NStep;
            base.DetachEditingControl();
        }
        #endregion
        #region Proprietà pubbliche
        /// <summary>
        /// Ridefinizione del tipo di editingcontrol
        /// </summary>
        public override Type EditType
        {
            get
            {
                return typeof(CDSliderEditingControl);
            }
        }
        #endregion
    }
}
