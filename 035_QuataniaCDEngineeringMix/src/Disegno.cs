using System;
using System.Collections.Generic;
using System.Linq;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.GenericDatoMgd;

namespace Quatania.CDEngineeringMix
{
	/// <summary>
	/// How the engine's objects are kept in the drawing: entities tagged with the product's extended
	/// data. Application CD-PD: an alignment (polyline, item 1 = 100), a plan section (line, 200),
	/// a section name (text, 201). Application CD-RR: a profile title block (block reference
	/// CD-RR*, item 1 = 3), a profile section (block reference, 210). Application CD-POLRR: a
	/// profile polyline (item 1 = its elevation series, item 2 the alignment).
	/// </summary>
	internal static class Disegno
	{
		public const string APP_PD = "CD-CIVIL_DESIGN-CD-PD";
		public const string APP_RR = "CD-CIVIL_DESIGN-CD-RR";
		public const string APP_POLRR = "CD-CIVIL_DESIGN-CD-POLRR";
		public const int TRACCIATO = 100, SEZIONE_PLAN = 200, NOME_SEZIONE = 201, CARTIGLIO_PROFILO = 3, SEZIONE_PROF = 210;
		public const string BLOCCO_SEZIONE_PROF = "CDSEZPROF";

		/// <summary>The items of the application's extended data after its name (empty when it has none).</summary>
		public static List<CADDato> LeggiXData(IEntityIDMgd id, string app)
		{
			CADDatoArrayMgd dati = new CADDatoArrayMgd();
			if (id == null || id.GetXData(app, dati) == 0)
				return new List<CADDato>();
			return dati.Skip(1).Cast<CADDato>().ToList();
		}

		public static void ScriviXData(IEntityIDMgd id, string app, IEnumerable<(int, object)> items)
		{
			CADDatoArrayMgd dati = new CADDatoArrayMgd();
			dati.Add(1001, app);
			foreach (var (codice, valore) in items)
				dati.Add(new CADDatoArrayMgd.CADDato(codice, valore));
			id.SetXData(dati);
		}

		/// <summary>The entities of the whole drawing that match the filter.</summary>
		public static List<IEntityIDMgd> Seleziona(params (int, string)[] filtro)
		{
			CADDatoArrayMgd f = new CADDatoArrayMgd(), ris = new CADDatoArrayMgd();
			foreach (var (codice, valore) in filtro)
				f.Add(codice, valore);
			CADFactory.GetEntityUtils().SSGetEntity(ris, "_X", null, null, f);
			return ris.Select(d => d.GetEntityID()).Where(id => id != null && id.IsValid()).ToList();
		}

		public static List<Point3DMgd> Vertici(IEntityIDMgd id)
		{
			CADDatoArrayMgd v = new CADDatoArrayMgd((int)IEntityIDMgd.CdDbCADCostanti.VERTICEPOLILINEA);
			id.GetDato(v);
			return v[0].GetArray()?.Select(d => d.GetPunto()).Where(p => p != null).ToList() ?? new List<Point3DMgd>();
		}

		public static string Layer(IEntityIDMgd id)
		{
			string layer = "";
			id.GetLayer(ref layer);
			return layer;
		}

		public static IEntityIDMgd Linea(Point3DMgd a, Point3DMgd b, string layer)
		{
			CADDatoArrayMgd dati = new CADDatoArrayMgd();
			dati.Add(8, layer);
			dati.Add(10, a);
			dati.Add(11, b);
			CADFactory.GetEntityUtils().DrawEntity(out IEntityIDMgd id, EntFactory.LineEnum, dati);
			return id;
		}

		public static IEntityIDMgd Testo(string testo, Point3DMgd p, double altezza, double angolo, string layer)
		{
			CADDatoArrayMgd dati = new CADDatoArrayMgd();
			dati.Add(8, layer);
			dati.Add(10, p);
			dati.Add(1, testo);
			dati.Add(40, altezza);
			dati.Add(50, angolo);
			CADFactory.GetEntityUtils().DrawEntity(out IEntityIDMgd id, (int)CADGraphicalTypes.TEXT, dati);
			return id;
		}

		/// <summary>The y of a polyline at x (vertical line through the vertices); false outside it.</summary>
		public static bool YSuX(List<Point3DMgd> vertici, double x, out double y)
		{
			y = 0;
			for (int i = 1; i < vertici.Count; i++)
			{
				Point3DMgd a = vertici[i - 1], b = vertici[i];
				if (x >= Math.Min(a.x, b.x) - 1e-9 && x <= Math.Max(a.x, b.x) + 1e-9)
				{
					y = b.x == a.x ? Math.Max(a.y, b.y) : a.y + (b.y - a.y) * (x - a.x) / (b.x - a.x);
					return true;
				}
			}
			return false;
		}
	}
}
