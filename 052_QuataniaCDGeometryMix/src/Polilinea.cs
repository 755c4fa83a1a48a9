using System;
using System.Collections.Generic;
using System.Linq;
using Quatania.CADInterfaceMgd;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericDatoMgd;

namespace Quatania.CDGeometryMix
{
	/// <summary>Codes of a 2D geometry's data: its description, its layer (theme), its length.</summary>
	public enum ICdGeometry2DSchema
	{
		DESCRIZIONE = 22500,
		LUSER = 22501,
		LUNGHEZZA = 22502
	}

	/// <summary>Codes and kinds of the polylines.</summary>
	public interface IPolilineaMgd
	{
		public enum CdPolilineaDati { ISHALFIC = 22510 }
		/// <summary>Kinds an engine factory is asked to wrap a polyline entity in (after ICDObjectMgd.CdInterfaceTypes Polilinea, CD_CLPOLINEA).</summary>
		public enum CdPolilineaTipi { pol3D = 5003 }
		/// <summary>Code of a vertex record's 3D point.</summary>
		public enum CdPolilineeVertici_Type { V3DP = 1704 }
	}

	/// <summary>A polyline of the drawing as an engine object: its vertices and the stations along it (in plan, from its first vertex).</summary>
	public interface IPolilinea : ICDObjectMgd, IPolilineaMgd
	{
		/// <summary>The vertices as a group: each record answers CD_PUNTOGRP/V3DP (point), CD_PUNTO (station), CD_ANGPAR (bulge).</summary>
		IGroup getVertexGroup();
		/// <summary>The point at a station and the direction angle there; 0 outside the polyline.</summary>
		int XYdaProgsuPoli(double prog, Point3DMgd punto, out double angolo);
		/// <summary>The nearest point (piede) of the polyline to punto, its distance and its station.</summary>
		int DistPtPoly(Point3DMgd punto, ref double distanza, Point3DMgd piede, ref double prog, int modo);
		int GetEntityId(ref IEntityIDMgd id);
	}

	public class Polilinea : IPolilinea
	{
		private readonly IEntityIDMgd entita;
		private readonly List<Point3DMgd> vertici = new List<Point3DMgd>();
		private readonly List<double> progressive = new List<double>();
		private string descrizione = "";
		private bool halfic;

		public event DatoEventHandler DatoChanged;

		public Polilinea(IEntityIDMgd id)
		{
			entita = id;
			if (id == null || !id.IsValid())
				return;
			CADDatoArrayMgd v = new CADDatoArrayMgd((int)IEntityIDMgd.CdDbCADCostanti.VERTICEPOLILINEA);
			id.GetDato(v);
			foreach (CADDato d in (IEnumerable<CADDato>)v[0].GetArray() ?? new CADDato[0])
				if (d.GetPunto() is Point3DMgd p)
				{
					Point3DMgd q = vertici.LastOrDefault();
					progressive.Add(q == null ? 0 : progressive[progressive.Count - 1] + Math.Sqrt(Math.Pow(p.x - q.x, 2) + Math.Pow(p.y - q.y, 2)));
					vertici.Add(new Point3DMgd(p.x, p.y, p.z));
				}
		}

		private double Lunghezza => progressive.Count == 0 ? 0 : progressive[progressive.Count - 1];

		public int getDato(int tipo_dato, DatoMgd datoMgd)
		{
			datoMgd.tipo = tipo_dato;
			switch (tipo_dato)
			{
				case (int)ICdGeometry2DSchema.DESCRIZIONE: datoMgd.stringa = descrizione; break;
				case (int)ICdGeometry2DSchema.LUSER:
					string layer = "";
					entita?.GetLayer(ref layer);
					datoMgd.stringa = layer;
					break;
				case (int)ICdGeometry2DSchema.LUNGHEZZA: datoMgd.reale = Lunghezza; break;
				case (int)IPolilineaMgd.CdPolilineaDati.ISHALFIC: datoMgd.booleano = halfic; break;
				default: return 0;
			}
			return (int)DatoMgd.RES.DATO_OK;
		}

		public int setDato(DatoMgd dato)
		{
			if (dato.tipo == (int)ICdGeometry2DSchema.DESCRIZIONE)
				descrizione = dato.stringa ?? "";
			else if (dato.tipo == (int)IPolilineaMgd.CdPolilineaDati.ISHALFIC)
				halfic = dato.booleano;
			else
				return 0;
			DatoChanged?.Invoke(this, new DatoEventArgs(dato));
			return 1;
		}

		public int setDato(DatoMgd dato, int ricalcola_tutto) => setDato(dato);

		public IGroup getVertexGroup()
		{
			IGroup g = (IGroup)CDFoundationFactory.allocaICDObject((int)WFoundationFactoryID.Group_CDFactory_NET);
			for (int i = 0; i < vertici.Count; i++)
				g.addNew(new VerticePolilinea(vertici[i], progressive[i]));
			return g;
		}

		public int XYdaProgsuPoli(double prog, Point3DMgd punto, out double angolo)
		{
			angolo = 0;
			if (vertici.Count < 2)
				return 0;
			int i = 1;
			while (i < vertici.Count - 1 && prog > progressive[i])
				i++;
			Point3DMgd a = vertici[i - 1], b = vertici[i];
			double l = progressive[i] - progressive[i - 1], t = l == 0 ? 0 : (prog - progressive[i - 1]) / l;
			punto.x = a.x + (b.x - a.x) * t;
			punto.y = a.y + (b.y - a.y) * t;
			punto.z = a.z + (b.z - a.z) * t;
			angolo = Math.Atan2(b.y - a.y, b.x - a.x);
			return prog < -1e-9 || prog > Lunghezza + 1e-9 ? 0 : 1;
		}

		public int DistPtPoly(Point3DMgd punto, ref double distanza, Point3DMgd piede, ref double prog, int modo)
		{
			if (vertici.Count < 2 || punto == null)
				return 0;
			distanza = double.MaxValue;
			for (int i = 1; i < vertici.Count; i++)
			{
				Point3DMgd a = vertici[i - 1], b = vertici[i];
				double l = progressive[i] - progressive[i - 1];
				double s = l == 0 ? 0 : Math.Max(0, Math.Min(l, ((punto.x - a.x) * (b.x - a.x) + (punto.y - a.y) * (b.y - a.y)) / l));
				double t = l == 0 ? 0 : s / l;
				double fx = a.x + (b.x - a.x) * t, fy = a.y + (b.y - a.y) * t;
				double d = Math.Sqrt(Math.Pow(punto.x - fx, 2) + Math.Pow(punto.y - fy, 2));
				if (d < distanza)
				{
					distanza = d;
					prog = progressive[i - 1] + s;
					piede.x = fx; piede.y = fy; piede.z = a.z + (b.z - a.z) * t;
				}
			}
			return 1;
		}

		public int GetEntityId(ref IEntityIDMgd id)
		{
			id = entita;
			return id == null ? 0 : 1;
		}

		public bool isValido() => entita != null && entita.IsValid() && vertici.Count > 1;
		public int isA(int tipo) => tipo == getCDIstanceType() ? 1 : 0;
		public int getCDIstanceType() => (int)ICDObjectMgd.CdInterfaceTypes.Polilinea;

		public ICDObjectMgd getCopia()
		{
			Polilinea copia = new Polilinea(entita);
			copia.descrizione = descrizione;
			copia.halfic = halfic;
			return copia;
		}

		public void liberaPtr() { }
	}

	/// <summary>A vertex of a polyline: its point and station, bulge 0 (straight segments).</summary>
	public class VerticePolilinea : ICDObjectMgd
	{
		private readonly Point3DMgd punto;
		private readonly double prog;

		public event DatoEventHandler DatoChanged;

		public VerticePolilinea(Point3DMgd punto, double prog)
		{
			this.punto = punto;
			this.prog = prog;
		}

		public int getDato(int tipo_dato, DatoMgd datoMgd)
		{
			switch (tipo_dato)
			{
				case IGroupMember.CD_PUNTOGRP:
				case (int)IPolilineaMgd.CdPolilineeVertici_Type.V3DP:
					datoMgd.punto = new Point3DMgd(punto.x, punto.y, punto.z);
					break;
				case IGroupMember.CD_PUNTO: datoMgd.reale = prog; break;
				case IGroupMember.CD_ANGPAR: datoMgd.reale = 0; break;
				default: return 0;
			}
			datoMgd.tipo = tipo_dato;
			return (int)DatoMgd.RES.DATO_OK;
		}

		public int setDato(DatoMgd dato) => 0;
		public int setDato(DatoMgd dato, int ricalcola_tutto) => 0;
		public bool isValido() => true;
		public int isA(int tipo) => 0;
		public int getCDIstanceType() => 0;
		public ICDObjectMgd getCopia() => new VerticePolilinea(new Point3DMgd(punto.x, punto.y, punto.z), prog);
		public void liberaPtr() { }
	}
}
