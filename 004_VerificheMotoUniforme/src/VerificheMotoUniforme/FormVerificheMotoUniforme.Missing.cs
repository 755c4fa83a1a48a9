using System;
using System.Collections.Generic;
using System.Windows.Forms;
using App.Core;
using Idraulica;
using Quatania.CADInterfaceMgd;

namespace VerificheMotoUniforme
{
	public partial class FormVerificheMotoUniforme : Form
	{
		/// <summary>True when every data box of the tab holds a number.</summary>
		private bool ValidateInputs(int tab)
		{
			if (tab < 0 || tab >= mainTabs.TabPages.Count)
				return false;
			double value;
			foreach (Control control in mainTabs.TabPages[tab].Controls)
			{
				TextBox box = control as TextBox;
				if (box != null && box.ReadOnly == false && IsDataBox(box.Name) && !double.TryParse(box.Text, out value))
					return false;
			}
			return true;
		}

		private static bool IsDataBox(string name)
		{
			return name.EndsWith("BBox") || name.EndsWith("HBox") || name.EndsWith("DBox") || name.EndsWith("KsBox") || name.EndsWith("PendBox");
		}

		/// <summary>Numbers the grid's row headers 1, 2, 3, ...</summary>
		public void AutoNumberRowsForGridView(DataGridView dataGridView)
		{
			if (dataGridView != null)
			{
				for (int i = 0; i <= dataGridView.Rows.Count - 1; i++)
				{
					dataGridView.Rows[i].HeaderCell.Value = $"{i + 1}";
					dataGridView.Rows[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				}
			}
		}

		/// <summary>Draws the section outline and, when given, the water area as polylines in the drawing.</summary>
		private void CreatePolylineEntities(List<sp_coords> outline, List<sp_coords> water)
		{
			IEntityUtilsMgd entityUtils = Calls.GetEntityUtils();
			foreach (List<sp_coords> points in new[] { outline, water })
			{
				if (points == null)
					continue;
				CADDatoArrayMgd vertices = Calls.NewCADDatoArray();
				foreach (sp_coords point in points)
					Calls.AddPoint(vertices, 10, new Quatania.GenericDatoMgd.Point3DMgd { x = point.X, y = point.Y });
				entityUtils.DrawPolyline(out IPolylineIDMgd id, (int)Cad_Objects.CAD_NT_POLYLINE_LWQ, vertices);
			}
		}

		// Drawing of the ovoid (3), modified ovoid (4) and reinforced-cement (5) sections: their outline
		// geometry is not in the code and is not written yet.
		private void CalculateAlternateProfileClick(object b, EventArgs x) { }
		private void CalculateProfileClick(object b, EventArgs x) { }
		private void DrawSectionProfile(object b, EventArgs x) { }
	}
}
