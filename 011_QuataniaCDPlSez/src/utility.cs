using System.Collections.Generic;
using System.Windows.Forms;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix;
using Quatania.CDEngineeringMix.GestOggetto;
using Quatania.CDFoundationMix;

namespace Quatania.CDPlSez
{
	/// <summary>What the commands share: the CAD variables they work with, the active profile, the grids' selected rows.</summary>
	public static class utility
	{
		/// <summary>The variables the commands set while they run, and their standard values.</summary>
		private static readonly string[] variabili = { "OSMODE", "CMDECHO" };
		private static readonly Dictionary<string, object> salvate = new Dictionary<string, object>();

		public static void impostaVarStd()
		{
			IGeneralUtilsMgd gu = CADFactory.GetGeneralUtils();
			salvate.Clear();
			foreach (string v in variabili)
			{
				CADDatoArrayMgd dati = new CADDatoArrayMgd();
				if (gu.GetVar(v, dati) > 0)
					salvate[v] = dati[0].Valore;
				dati = new CADDatoArrayMgd();
				dati.Add(0, 0);
				gu.SetVar(v, dati);
			}
		}

		public static void ripristinaVar()
		{
			foreach (var v in salvate)
			{
				CADDatoArrayMgd dati = new CADDatoArrayMgd();
				dati.Add(new CADDatoArrayMgd.CADDato(0, v.Value));
				CADFactory.GetGeneralUtils().SetVar(v.Key, dati);
			}
			salvate.Clear();
		}

		/// <summary>True when the active object is a profile title block.</summary>
		public static bool verificaAmbienteProfilo()
		{
			IEntityIDMgd id = CADFactory.GetGeneralUtils().GetOggettoAttivo();
			if (id == null)
				return false;
			IGestioneOggettoMgd cartiglio = (IGestioneOggettoMgd)CDEngineeringFactory.allocaICDObject(id, ICDObjectMgd.CdInterfaceTypes.CDIT_CARTIGLIO);
			bool profilo = cartiglio.isValido() && cartiglio.getTipoCartiglio() == 3;
			cartiglio.liberaPtr();
			return profilo;
		}

		/// <summary>The rows with a selected cell (the new row left out), in order.</summary>
		public static void getSelectedRows(DataGridView grid, ref List<DataGridViewRow> righe)
		{
			righe.Clear();
			SortedSet<int> indici = new SortedSet<int>();
			foreach (DataGridViewCell c in grid.SelectedCells)
				indici.Add(c.RowIndex);
			foreach (DataGridViewRow r in grid.SelectedRows)
				indici.Add(r.Index);
			foreach (int i in indici)
				if (!grid.Rows[i].IsNewRow)
					righe.Add(grid.Rows[i]);
		}
	}
}
