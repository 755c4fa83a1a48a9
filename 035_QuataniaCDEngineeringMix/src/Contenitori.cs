using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Quatania.CADInterfaceMgd;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericDatoMgd;

namespace Quatania.CDEngineeringMix.Tracciato
{
	/// <summary>The containers (tables) an alignment keeps besides its geometry.</summary>
	public static class GROUPS
	{
		public const int GE_ROTAZIONI = 1500, GE_ALLARGAMENTI = 1502, GE_SPAZI_LONGITUDINALI = 1532, GE_3D = 1533;
	}

	/// <summary>Codes of an alignment's data, as other parts name them.</summary>
	public static class ITracciatoMgd
	{
		public enum TracciatoSchema { NOME = 22400, NIX = 22403 }
	}

	/// <summary>
	/// A record of a container: values by code (texts and numbers). Rotations (1500): station (1),
	/// cross-fall left (2) and right (3) in %; widenings (1502): station (1), left (2), right (3) in m.
	/// </summary>
	public class RecordContenitore : OggettoCD
	{
		private static readonly Dictionary<int, Dictionary<int, Campo>> schemi = new Dictionary<int, Dictionary<int, Campo>>
		{
			[GROUPS.GE_ROTAZIONI] = new Dictionary<int, Campo> { [1] = new Campo(ITipo.TIPO_REALE, "Progressiva", "m", true), [2] = new Campo(ITipo.TIPO_REALE, "Pendenza sinistra", "%"), [3] = new Campo(ITipo.TIPO_REALE, "Pendenza destra", "%") },
			[GROUPS.GE_ALLARGAMENTI] = new Dictionary<int, Campo> { [1] = new Campo(ITipo.TIPO_REALE, "Progressiva", "m", true), [2] = new Campo(ITipo.TIPO_REALE, "Allargamento sinistro", "m"), [3] = new Campo(ITipo.TIPO_REALE, "Allargamento destro", "m") },
		};
		private readonly Dictionary<int, Campo> campi;
		internal readonly int Tipo;
		internal override Dictionary<int, Campo> Campi => campi;

		public RecordContenitore(int tipo)
		{
			Tipo = tipo;
			campi = schemi.TryGetValue(tipo, out var c) ? c : new Dictionary<int, Campo>();
		}

		public override int getCDIstanceType() => Tipo;

		/// <summary>A code the schema does not list holds text.</summary>
		public override int setDato(DatoMgd dato)
		{
			if (TipoDi(dato.tipo) == 0)
				valori[dato.tipo] = dato.stringa ?? "";
			return base.setDato(dato);
		}
	}

	/// <summary>Containers kept in the alignment's extended data, one application each: a 1070 -1 opens each record, then (1071 code, 1000 value) pairs.</summary>
	internal static class Contenitori
	{
		internal static string App(int tipo) => Disegno.APP_PD + "-G" + tipo;

		internal static CDGroup Nuovo(int tipo)
		{
			CDGroup g = new CDGroup { Factory = new Fabbrica(tipo), Descrizione = tipo.ToString() };
			g.setTipo(tipo);
			return g;
		}

		private class Fabbrica : ICDFactory
		{
			private readonly int tipo;
			public Fabbrica(int tipo) { this.tipo = tipo; }
			public ICDObjectMgd AllocaICDObject(int t) => new RecordContenitore(tipo);
		}

		internal static CDGroup Leggi(IEntityIDMgd id, int tipo)
		{
			CDGroup g = Nuovo(tipo);
			RecordContenitore r = null;
			List<CADDato> x = Disegno.LeggiXData(id, App(tipo));
			for (int i = 0; i < x.Count; i++)
			{
				if (x[i].Tipo == 1070)
					g.addNew(r = new RecordContenitore(tipo));
				else if (r != null && x[i].Tipo == 1071 && i + 1 < x.Count)
				{
					string v = x[++i].GetStringa();
					r.valori[x[i - 1].GetIntero()] = r.TipoDi(x[i - 1].GetIntero()) == ITipo.TIPO_REALE && double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? (object)d : v;
				}
			}
			return g;
		}

		internal static void Scrivi(IEntityIDMgd id, IGroup g)
		{
			var items = new List<(int, object)>();
			foreach (IGroupMember m in g)
			{
				items.Add((1070, -1));
				foreach (var v in ((OggettoCD)m.getContenuto()).valori)
				{
					items.Add((1071, v.Key));
					items.Add((1000, System.Convert.ToString(v.Value, CultureInfo.InvariantCulture)));
				}
			}
			Disegno.ScriviXData(id, App(g.getTipo()), items);
		}
	}
}
