using System;
using System.Windows.Forms;
using System.Drawing;

namespace Quatania.GenericForms
{
    /// <summary>
    /// classe DataGridViewCDImageButtonCell for editing image in cell DataGridview
    /// </summary>
    public class DataGridViewCDImageButtonCell : DataGridViewImageCell
    {
        #region Costruttori
        /// <summary>
        /// Stabilisce il costruttore della cella da DataGridViewimageCell viene impostata a true per il click
        /// </summary>
        public DataGridViewCDImageButtonCell()
            : base()
        {
        }
        #endregion
        #region Metodi pubblici
        /// <summary>
        /// overrides della proprietà defaultNewRowValue = new Bitmap
        /// </summary>
        public override object DefaultNewRowValue
        {
            get
            {
                // A fresh 1x1 bitmap on every read, so new rows never share one image instance.
                return new Bitmap(1,1);
            }
        }

        /// <summary>
        /// metodo per INizializzare il controllo per l'editing della cella immagine del datagridview
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="initialFormattedValue"></param>
        /// <param name="dataGridViewCellStyle"></param>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DataGridViewCDImageButtonEditingControl cont = this.DataGridView.EditingControl as DataGridViewCDImageButtonEditingControl;
            // A null cell value leaves the control's picture as it was.
            if (this.Value != null)
            {
                cont.Value = this.Value as Image;
            }
        }
		/// <summary>
		/// Evento onEnter che inizia l'editing in corso
		/// </summary>
		/// <param name="rowIndex"></param>
		/// <param name="throughMouseClick"></param>
        protected override void OnEnter(int rowIndex, bool throughMouseClick)
        {
            // ridefinito per iniziare l'editing
            base.OnEnter(rowIndex, throughMouseClick);
            // Editing starts as soon as the cell is entered, so the button is live without a
            // separate edit gesture.
            this.DataGridView.BeginEdit(false);
        }
		/// <summary>
		/// distacco dell'editing control
		/// </summary>
        public override void DetachEditingControl()
        {
            base.DetachEditingControl();
        }
        #endregion
        #region Proprietà pubbliche
        /// <summary>
        /// proprietà di accesso al tipo di editing (sovrascritto per usare il tipo della classe di derivazione)
        /// </summary>
        public override Type EditType
        {
            get
            {
                return typeof(DataGridViewCDImageButtonEditingControl);
            }
        }
        #endregion
    }
}
