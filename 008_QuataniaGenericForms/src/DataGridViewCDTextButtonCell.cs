using System;
using System.Windows.Forms;

namespace Quatania.GenericForms
{
	/// <summary>A text cell edited with a text box and a button (DataGridViewCDTextButtonEditingControl).</summary>
	public class DataGridViewCDTextButtonCell : DataGridViewTextBoxCell
	{
		/// <summary>The editor's text box is read-only (also when the column says so).</summary>
		public Boolean TextBoxEditingReadOnly { get; set; }

		public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
		{
			base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
			DataGridViewCDTextButtonEditingControl ctl = DataGridView.EditingControl as DataGridViewCDTextButtonEditingControl;
			ctl.EditingControlDataGridView = DataGridView;
			ctl.Value = Value == null ? "" : Value.ToString();
			ctl.TextBoxReadOnly = TextBoxEditingReadOnly || (OwningColumn as DataGridViewCDTextButtonColumn)?.TextBoxEditingReadOnly == true;
		}

		public override object Clone()
		{
			DataGridViewCDTextButtonCell c = (DataGridViewCDTextButtonCell)base.Clone();
			c.TextBoxEditingReadOnly = TextBoxEditingReadOnly;
			return c;
		}

		public override Type EditType => typeof(DataGridViewCDTextButtonEditingControl);
	}

	/// <summary>A colour cell ("(index),r,g,b") edited with CDColorTextButtonCtrl.</summary>
	public class DataGridViewCDColorTextButtonCell : DataGridViewTextBoxCell
	{
		public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
		{
			base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
			DataGridViewCDColorTextButtonEditingControl ctl = DataGridView.EditingControl as DataGridViewCDColorTextButtonEditingControl;
			ctl.EditingControlDataGridView = DataGridView;
			if (Value != null)
				ctl.Value = Value.ToString();
		}

		public override Type EditType => typeof(DataGridViewCDColorTextButtonEditingControl);
	}

	public class DataGridViewCDColorTextButtonEditingControl : CDColorTextButtonCtrl, IDataGridViewEditingControl
	{
		public delegate void DataGridViewCDColorTextButtonCellEventHandler(Object sender, DataGridViewCDColorTextButtonCellEventArgs e);
		public event DataGridViewCDColorTextButtonCellEventHandler ButtonClick;

		public Boolean IsButtonClickHandled() => ButtonClick != null;

		public string Value
		{
			get => ColorSchema;
			set => ColorSchema = value;
		}

		public DataGridView EditingControlDataGridView { get; set; }
		public int EditingControlRowIndex { get; set; }
		public bool EditingControlValueChanged { get; set; }
		public object EditingControlFormattedValue { get => Value; set => Value = value as string ?? ""; }
		public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) => EditingControlFormattedValue;
		public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle) { }
		public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey) => (key & Keys.KeyCode) == Keys.Space || (key & Keys.KeyCode) == Keys.Enter;
		public void PrepareEditingControlForEdit(bool selectAll) => buttonColor.Focus();
		public bool RepositionEditingControlOnValueChange => false;
		public Cursor EditingPanelCursor => base.Cursor;

		/// <summary>The colour dialog, then the handler may change the picked value ("(index),r,g,b").</summary>
		protected override void OnButtonClick()
		{
			base.OnButtonClick();
			if (ButtonClick != null)
			{
				DataGridViewCDColorTextButtonCellEventArgs args = new DataGridViewCDColorTextButtonCellEventArgs(EditingControlDataGridView.CurrentCell.ColumnIndex, EditingControlDataGridView.CurrentCell.RowIndex);
				args.InputValue = Value;
				ButtonClick(this, args);
				if (args.InputValue != null)
					Value = args.InputValue;
			}
			EditingControlValueChanged = true;
			EditingControlDataGridView.NotifyCurrentCellDirty(true);
		}
	}
}
