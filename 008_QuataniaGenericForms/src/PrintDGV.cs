using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Quatania.GenericForms
{
	/// <summary>Prints the shown columns of a grid, a title on top, as many pages as the rows need.</summary>
	public static class PrintDGV
	{
		private static PageSettings pageSettings = new PageSettings();

		public static void Page_Setup_DataGridView()
		{
			using (PageSetupDialog d = new PageSetupDialog { PageSettings = pageSettings })
				d.ShowDialog();
		}

		public static void Print_Preview_DataGridView(DataGridView dgv, string title)
		{
			using (PrintPreviewDialog d = new PrintPreviewDialog { Document = creaDocumento(dgv, title) })
				d.ShowDialog();
		}

		public static void Print_DataGridView(DataGridView dgv, string title)
		{
			PrintDocument doc = creaDocumento(dgv, title);
			using (PrintDialog d = new PrintDialog { Document = doc })
				if (d.ShowDialog() == DialogResult.OK)
					doc.Print();
		}

		/// <summary>The document that draws the grid; each page goes on from the row the last one stopped at.</summary>
		public static PrintDocument creaDocumento(DataGridView dgv, string title)
		{
			PrintDocument doc = new PrintDocument { DefaultPageSettings = pageSettings, DocumentName = title };
			int riga = 0;
			doc.BeginPrint += (s, e) => riga = 0;
			doc.PrintPage += (s, e) =>
			{
				Font f = dgv.Font;
				float h = f.GetHeight(e.Graphics) + 4, y = e.MarginBounds.Top;
				e.Graphics.DrawString(title, new Font(f, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left, y);
				y += 2 * h;
				y = scriviRiga(e, dgv, -1, y, h);
				while (riga < dgv.Rows.Count && y + h <= e.MarginBounds.Bottom)
				{
					if (!dgv.Rows[riga].IsNewRow && dgv.Rows[riga].Visible)
						y = scriviRiga(e, dgv, riga, y, h);
					riga++;
				}
				e.HasMorePages = riga < dgv.Rows.Count;
			};
			return doc;
		}

		private static float scriviRiga(PrintPageEventArgs e, DataGridView dgv, int riga, float y, float h)
		{
			float x = e.MarginBounds.Left;
			foreach (DataGridViewColumn c in dgv.Columns)
			{
				if (!c.Visible)
					continue;
				object v = riga < 0 ? c.HeaderText : dgv[c.Index, riga].FormattedValue;
				RectangleF r = new RectangleF(x, y, c.Width, h);
				e.Graphics.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
				if (!(v is Image))
					e.Graphics.DrawString(Convert.ToString(v), dgv.Font, Brushes.Black, r);
				x += c.Width;
			}
			return y + h;
		}
	}
}
