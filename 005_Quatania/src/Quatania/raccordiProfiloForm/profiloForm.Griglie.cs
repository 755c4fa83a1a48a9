using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Quatania.raccordiProfiloForm
{
	/// <summary>The grids' rows written from the tables, and the edits of the curves grid sent to the profile.</summary>
	public partial class profiloForm
	{
		/// <summary>The outcome picture of an Esito value ("green.bmp"...), grey for any other.</summary>
		private static Image Esito(object esito)
		{
			string s = esito?.ToString() ?? "";
			return s.StartsWith("red") ? raccordiProfiloForm17.Resources.red : s.StartsWith("green") ? raccordiProfiloForm17.Resources.green
				: s.StartsWith("yellow") ? raccordiProfiloForm17.Resources.yellow : raccordiProfiloForm17.Resources.grey;
		}

		/// <summary>The cell value of a table value: reals rounded to the drawing's precision.</summary>
		private object Cella(object valore) =>
			valore is double d ? Math.Round(d, int.TryParse(nDecFormat, out int n) ? n : 6) : valore == DBNull.Value ? null : valore;

		/// <summary>Writes the grid row index from the table row: its data columns in table order, then the outcome.</summary>
		private void UpdateDataGridRow(DataGridView griglia, DataTable tabella, DataRow row, int index, int colonne)
		{
			int prima = dgvPopulate;
			dgvPopulate = 1;
			DataGridViewRow riga = griglia.Rows[index];
			for (int i = 0; i < colonne; i++)
				riga.Cells[i].Value = Cella(row[i]);
			riga.Cells[colonne].Value = Esito(row["Esito"]);
			dgvPopulate = prima;
		}

		private void UpdateDataGridRowVertici(DataRow row, int index)
		{
			UpdateDataGridRow(dataGridVertici, dataTableVertici, row, index, 9);
		}

		private void UpdateDataGridRowRaccordi(DataRow row, int index)
		{
			UpdateDataGridRow(dataGridRaccordi, dataTableRaccordi, row, index, 12);
		}

		private void dataGridViewRaccordi_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// The first twelve grid columns are those of dataTableRaccordi, in its order.
			if (dgvPopulate > 0 || e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex > 11)
			{
				return;
			}
			DataGridViewCell cella = dataGridRaccordi[e.ColumnIndex, e.RowIndex];
			if (cella == null || cella.ReadOnly)
			{
				return;
			}
			DataRow dataRow = dataTableRaccordi.Rows[e.RowIndex];
			DataColumn colonna = dataTableRaccordi.Columns[e.ColumnIndex];
			object proposedValue;
			try
			{
				proposedValue = colonna.DataType == typeof(double) ? Convert.ToDouble(cella.Value) : colonna.DataType == typeof(bool) ? Convert.ToBoolean(cella.Value) : cella.Value;
			}
			catch (FormatException)
			{
				// Text that is not a number is discarded and the row shows the table values again.
				UpdateDataGridRowRaccordi(dataRow, e.RowIndex);
				return;
			}
			if (dataTableRaccordi_ColumnChanged(proposedValue, dataRow, colonna.ColumnName) == -1)
			{
				UpdateDataGridRowRaccordi(dataRow, e.RowIndex);
			}
		}
	}
}
