using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericDatoMgd;

namespace Quatania.cdrilievo
{
	/// <summary>Small helpers of the survey dialogs.</summary>
	internal static class utility
	{
		/// <summary>The entry of a list of codes (getCodici) for the code given: caption, kind, choice list.</summary>
		public static bool getLabel(ArrayList codici, int codice, ref DatoMgd cod)
		{
			foreach (DatoMgd d in codici)
				if (d.intero == codice)
				{
					cod = d;
					return true;
				}
			return false;
		}

		public static bool hasBit(int valore, DatoMgd.RES bit) => (valore & (int)bit) == (int)bit;

		public static bool isValidAsDouble(string testo) => double.TryParse(testo, out _);

		/// <summary>The rows of the selected cells (the new row excluded), in grid order.</summary>
		public static void getSelectedRows(DataGridView grid, ref List<DataGridViewRow> righe)
		{
			righe.Clear();
			righe.AddRange(grid.SelectedCells.Cast<DataGridViewCell>().Select(c => c.OwningRow).Concat(grid.SelectedRows.Cast<DataGridViewRow>())
				.Where(r => !r.IsNewRow).Distinct().OrderBy(r => r.Index));
		}

		/// <summary>True when the CAD symbol holds a yes ("1", "S", "SI", "Y", "T", "TRUE").</summary>
		public static bool booleanCDSymIsTrue(string nome)
		{
			var dati = new CADDatoArrayMgd();
			if (CADFactory.GetGeneralUtils().GetSym(nome, dati) <= 0 || dati.GetCount() == 0)
				return false;
			return new[] { "1", "S", "SI", "Y", "T", "TRUE" }.Contains((dati[0].GetStringa() ?? "").Trim().ToUpperInvariant());
		}
	}

}
