// Stand-in for the product's fork of DgvFilterPopup: a filter per column, picked from a popup on
// the column header. The grid control (CDGridControl) filters its records itself by the list it is
// given (FilterExpressionList) when it rebuilds its rows (aggiornaRighe); the manager keeps that list.
using System.Collections.Generic;
using System.Windows.Forms;

namespace DgvFilterPopup
{
	/// <summary>One column's filter: operation ("=", "<>", ">", "<", ">=", "<=", "[...]", "..xxx..", "xxx..", "..xxx", "= Ø", "<> Ø") and values.</summary>
	public class CFilterExpression
	{
		public string ColumnName = "";
		public string ColumnOperation = "";
		public string ColumnValue = "";
		public string ColumnValue1 = "";
	}

	public class DgvFilterManager
	{
		public static readonly string[] Operazioni = { "=", "<>", ">", "<", ">=", "<=", "[...]", "..xxx..", "xxx..", "..xxx", "= Ø", "<> Ø" };
		private readonly dynamic grid;
		private readonly DataGridView dgv;
		private readonly List<CFilterExpression> filtri = new List<CFilterExpression>();

		/// <summary>grid: a control with FilterExpressionList, aggiornaRighe(bool, int) and DataGridView1.</summary>
		public DgvFilterManager(Control gridControl, bool autoCreateFilters)
		{
			grid = gridControl;
			dgv = grid.DataGridView1;
			if (autoCreateFilters && dgv != null)
				dgv.ColumnHeaderMouseClick += (s, e) => { if (e.Button == MouseButtons.Right) Popup(dgv.Columns[e.ColumnIndex]); };
		}

		/// <summary>Sets (or with a null operation removes) the filter of a column and rebuilds the rows.</summary>
		public void SetFilter(string columnName, string operation, string value, string value1)
		{
			filtri.RemoveAll(f => f.ColumnName == columnName);
			if (operation != null)
				filtri.Add(new CFilterExpression { ColumnName = columnName, ColumnOperation = operation, ColumnValue = value ?? "", ColumnValue1 = value1 ?? "" });
			grid.FilterExpressionList = filtri;
			grid.aggiornaRighe(false, 0);
		}

		private void Popup(DataGridViewColumn column)
		{
			using (Form f = new Form { Text = column.HeaderText, FormBorderStyle = FormBorderStyle.FixedToolWindow, StartPosition = FormStartPosition.Manual, Location = Cursor.Position, Width = 260, Height = 130 })
			{
				ComboBox op = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 5, Top = 5, Width = 70 };
				op.Items.AddRange(Operazioni);
				op.SelectedIndex = 0;
				TextBox v = new TextBox { Left = 80, Top = 5, Width = 75 }, v1 = new TextBox { Left = 160, Top = 5, Width = 75 };
				Button ok = new Button { Text = "OK", Left = 5, Top = 40, DialogResult = DialogResult.OK };
				Button tutti = new Button { Text = "(Tutti)", Left = 85, Top = 40, DialogResult = DialogResult.Ignore };
				f.Controls.AddRange(new Control[] { op, v, v1, ok, tutti });
				DialogResult r = f.ShowDialog(dgv);
				if (r == DialogResult.OK)
					SetFilter(column.DataPropertyName, (string)op.SelectedItem, v.Text, v1.Text);
				else if (r == DialogResult.Ignore)
					SetFilter(column.DataPropertyName, null, null, null);
			}
		}
	}
}
