namespace Lamina
{
	public partial class ResultsGridForm
	{
		/// <summary>
		/// One row per step of the routing: time, inflow, outflow, level and stored volume, formatted
		/// with the number format the form was given.
		/// </summary>
		private void FillGrid()
		{
			grid.Columns.Add("t", "t");
			grid.Columns.Add(nameof(Laminazione.IdrogrammaIN), dictionary.TrMsg(nameof(Laminazione.IdrogrammaIN)));
			grid.Columns.Add(nameof(Laminazione.IdrogrammaOUT), dictionary.TrMsg(nameof(Laminazione.IdrogrammaOUT)));
			grid.Columns.Add(nameof(Laminazione.Altezze), dictionary.TrMsg(nameof(Laminazione.Altezze)));
			grid.Columns.Add(nameof(Laminazione.Volumi), dictionary.TrMsg(nameof(Laminazione.Volumi)));
			for (int i = 0; i < laminazione.IdrogrammaIN.Count; i++)
			{
				grid.Rows.Add(laminazione.IdrogrammaIN[i].X.ToString(numberFormat, culture), laminazione.IdrogrammaIN[i].Y.ToString(numberFormat, culture),
					laminazione.IdrogrammaOUT[i].Y.ToString(numberFormat, culture), laminazione.Altezze[i].Y.ToString(numberFormat, culture),
					laminazione.Volumi[i].Y.ToString(numberFormat, culture));
			}
		}
	}
}
