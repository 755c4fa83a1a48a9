/*
 * Grid cell that edits through DataGridViewCDCheckBoxsEditingControl and keeps a DatoMgd that the
 * control's button uses to list the bits when the column has none. On edit start it copies its
 * value as text and its read-only setting into that control.
 */
using Quatania.GenericDatoMgd;
using System;

namespace Quatania.GenericForms
{
	/// <summary>
	/// classe derivata da DataGridViewCDTextButtonCell (che a sua volta deriva da DataGridviewTextBoxCell
	/// </summary>
    public class DataGridViewCDCheckBoxsCell : DataGridViewCDTextButtonCell
    {
        private DatoMgd cdCheckBoxsValues;

        public DatoMgd CDCheckBoxsValues
        {
            get => cdCheckBoxsValues;

            set
            {
                cdCheckBoxsValues = value;
            }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // The grid builds its editing control from EditType below, so this cast finds the type
            // it needs.
            DataGridViewCDCheckBoxsEditingControl ctl = this.DataGridView.EditingControl as DataGridViewCDCheckBoxsEditingControl;
            // visualizza valore solo se è diverso da null
            if (Value != null)
            {
                ctl.Value = Value.ToString();
            }
            else
            {
                // A null cell value is shown as empty text, not null.
                ctl.Value = "";
            }
            ctl.TextBoxReadOnly = this.TextBoxEditingReadOnly;
        }
        public override Type EditType
        {
            get
            {
                return typeof(DataGridViewCDCheckBoxsEditingControl);
            }
        }
    }
}
