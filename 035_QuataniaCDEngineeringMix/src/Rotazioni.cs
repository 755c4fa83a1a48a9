using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix.GestOggetto;
using Quatania.CDEngineeringMix.Norma;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;

namespace Quatania.CDEngineeringMix.Tracciato
{
	public partial interface ITracciato
	{
		/// <summary>The alignment's table of kind codice: 1500 rotations, 1501 elements, 1502 widenings and edges.</summary>
		IGroup getContainer(int codice);
		/// <summary>Computes the table anew (1502 from the rotations); 1 when done.</summary>
		int CalcolaContainer(int codice, object parametri);
		/// <summary>Event 7000 (subtype 2: a table recomputed): the table's date of change; 1 when handled.</summary>
		int gestisciEvento(int evento, int sottotipo, DatiTableEventArgs args);
		/// <summary>Writes the rotations into the drawing.</summary>
		int salvaRotazioni();
	}

	/// <summary>
	/// The rotation tables of an alignment: the cross slopes (%) at the ends of each element, roof
	/// 2.5% on a straight, on a curve ic = V²/(127 R) - ft between 2.5% and 7% towards its inside;
	/// the widenings 45/R per lane on a curve and the lane edge elevations over the project profile.
	/// The rotations are kept in the alignment's CD-ROT extended data (station, slope left, slope right).
	/// </summary>
	internal partial class Tracciato
	{
		internal const string APP_ROT = "CD-CIVIL_DESIGN-CD-ROT";
		private Dictionary<int, CDGroup> containers = new Dictionary<int, CDGroup>();
		internal ParametriCigli parametriCigli = new ParametriCigli();

		public IGroup getContainer(int codice)
		{
			if (!containers.TryGetValue(codice, out CDGroup g))
			{
				containers[codice] = g = new CDGroup { Descrizione = codice == 1500 ? "Rotazioni" : codice == 1501 ? "Elementi" : "Allargamenti" };
				g.setTipo(codice);
				List<CADDato> x = Disegno.LeggiXData(getEntityID(), APP_ROT);
				if (codice == 1500 && x.Count >= 3)
					for (int i = 0; i + 2 < x.Count; i += 3)
						g.addNew(new RigaCalcRot(1500, this) { valori = { [1510] = x[i].GetDouble(), [1511] = Elemento(x[i].GetDouble()) + 1, [1512] = Raggio(x[i].GetDouble()), [1513] = x[i + 1].GetDouble(), [1514] = x[i + 2].GetDouble() } });
				else
					CalcolaContainer(codice, null);
			}
			return g;
		}

		/// <summary>The radius at a station (0 on a straight) and the side of the curve (1 left, -1 right).</summary>
		private double Raggio(double prog) => Raggio(prog, out int lato);
		private double Raggio(double prog, out int lato)
		{
			double a = 0, c = 0;
			getDatiAProg(prog, new Point3DMgd(), ref a, new Point3DMgd(), ref c);
			lato = Math.Sign(c);
			return c == 0 ? 0 : 1 / Math.Abs(c);
		}

		/// <summary>Stations of the table rows: each element's start and end.</summary>
		private IEnumerable<(double prog, int elemento)> Stazioni()
		{
			for (int i = 0; i + 1 < progressive.Count; i++)
			{
				yield return (progressive[i], i);
				yield return (progressive[i + 1], i);
			}
		}

		public int CalcolaContainer(int codice, object parametri)
		{
			CDGroup g = containers.TryGetValue(codice, out CDGroup c) ? c : (CDGroup)getContainer(codice);
			g.liberaPtr();
			double v = Normativa.Reale(NormaCD.VP_MAX);
			foreach (var (prog, e) in Stazioni())
			{
				double mezzo = Stazioni().Where(s => s.elemento == e).Average(s => s.prog);
				double r = Raggio(mezzo, out int lato);
				RigaCalcRot riga = new RigaCalcRot(codice, this);
				if (codice == 1501)
				{
					if (prog > mezzo) continue;
					double fine = Stazioni().Last(s => s.elemento == e).prog;
					riga.valori[1515] = e + 1; riga.valori[1516] = prog; riga.valori[1517] = fine; riga.valori[1518] = fine - prog; riga.valori[1512] = r;
				}
				else if (codice == 1500)
				{
					double ft = v <= 25 ? 0.22 : v <= 40 ? 0.21 : v <= 60 ? 0.17 : v <= 80 ? 0.13 : v <= 100 ? 0.11 : v <= 120 ? 0.10 : 0.09;
					double ic = r == 0 ? 2.5 : Math.Min(7, Math.Max(2.5, (v * v / (127 * r) - ft) * 100));
					riga.valori[1510] = prog; riga.valori[1511] = e + 1; riga.valori[1512] = r;
					riga.valori[1513] = r == 0 ? -ic : -lato * ic;
					riga.valori[1514] = r == 0 ? -ic : lato * ic;
				}
				else if (codice == 1502)
				{
					RigaCalcRot rot = ((IEnumerable)getContainer(1500)).Cast<IGroupMember>().Select(m => (RigaCalcRot)m.getContenuto()).OrderBy(x => Math.Abs(x.Reale(1510) - prog)).FirstOrDefault();
					int err = 0;
					double quota = getDato(QUOTA_PROGETTO, prog, ref err).reale, allarg = r == 0 ? 0 : 45 / r;
					riga.valori[1520] = prog; riga.valori[1521] = quota; riga.valori[1522] = allarg * parametriCigli.nSx; riga.valori[1523] = allarg * parametriCigli.nDx;
					for (int k = 1; k <= parametriCigli.nSx; k++)
						riga.valori[1530 + k] = quota + (rot?.Reale(1513) ?? -2.5) / 100 * k * (Reale(LARG_SX_STRADA) / parametriCigli.nSx + allarg);
					for (int k = 1; k <= parametriCigli.nDx; k++)
						riga.valori[1540 + k] = quota + (rot?.Reale(1514) ?? -2.5) / 100 * k * (Reale(LARG_DX_STRADA) / parametriCigli.nDx + allarg);
				}
				else
					return 0;
				g.addNew(riga);
			}
			return 1;
		}

		public int gestisciEvento(int evento, int sottotipo, DatiTableEventArgs args)
		{
			if (evento != 7000 || args == null || !containers.TryGetValue(args.Tipo, out CDGroup g))
				return 0;
			g.Ricalcolata();
			return 1;
		}

		public int salvaRotazioni()
		{
			if (getEntityID() == null)
				return 0;
			Disegno.ScriviXData(getEntityID(), APP_ROT, ((IEnumerable)getContainer(1500)).Cast<IGroupMember>().Select(m => (RigaCalcRot)m.getContenuto())
				.SelectMany(r => new (int, object)[] { (1040, r.Reale(1510)), (1040, r.Reale(1513)), (1040, r.Reale(1514)) }));
			return 1;
		}
	}

	/// <summary>
	/// The parameters of the widenings table: lanes left (22001) and right (22002), as the alignment's
	/// section holds them (2 where nothing is set), custom edge codes (21301); its column list holds
	/// them after the record's columns.
	/// </summary>
	internal class ParametriCigli : IParametri
	{
		internal int nSx = 2, nDx = 2;
		internal bool codici;

		public int isAllowed(int enumallowed) => 0;
		public int getAllCodici(ArrayList arrayCodiciMgd, out IParametri parametri) { parametri = this; return 0; }
		public int setDatoAt(int index, DatoMgd datoMgd) => 1;

		public int getCodici(ArrayList arrayCodici, out IParametri parametri)
		{
			parametri = this;
			arrayCodici.Clear();
			new RigaCalcRot(1502, null) { cigli = this }.getCodici(arrayCodici, out IParametri p, 7000);
			arrayCodici.Add(new DatoMgd(ITipo.TIPO_INTERO) { intero = 22001, stringa = "N. corsie sinistra" });
			arrayCodici.Add(new DatoMgd(ITipo.TIPO_INTERO) { intero = 22002, stringa = "N. corsie destra" });
			arrayCodici.Add(new DatoMgd(ITipo.TIPO_BOOLEANO) { intero = 21301, stringa = "Codici personalizzati" });
			return 1;
		}

		public int getDato(int tipo_dato, DatoMgd datoMgd)
		{
			datoMgd.intero = tipo_dato == 22001 ? nSx : tipo_dato == 22002 ? nDx : 0;
			datoMgd.booleano = tipo_dato == 21301 && codici;
			return tipo_dato == 22001 || tipo_dato == 22002 || tipo_dato == 21301 ? 1 : 0;
		}

		/// <summary>At least one lane a side.</summary>
		public int setDato(DatoMgd dato)
		{
			if ((dato.tipo == 22001 || dato.tipo == 22002) && dato.intero < 1)
				return 0;
			if (dato.tipo == 22001) nSx = dato.intero;
			else if (dato.tipo == 22002) nDx = dato.intero;
			else if (dato.tipo == 21301) codici = dato.booleano;
			else return 0;
			return 1;
		}
	}

	/// <summary>
	/// A row of a rotation table. 1500: 1510 station, 1511 element, 1512 radius, 1513/1514 slope left/right
	/// (%, editable). 1501: 1515 element, 1516/1517 start/end, 1518 length, 1512 radius. 1502: 1520 station,
	/// 1521 axis elevation, 1522/1523 widening left/right, 1531.../1541... the lanes' edge elevations.
	/// </summary>
	internal class RigaCalcRot : OggettoCD
	{
		private readonly int tabella;
		internal ParametriCigli cigli;

		public RigaCalcRot(int tabella, Tracciato t)
		{
			this.tabella = tabella;
			cigli = t?.parametriCigli;
		}

		internal override Dictionary<int, Campo> Campi
		{
			get
			{
				Dictionary<int, Campo> c = new Dictionary<int, Campo>();
				if (tabella == 1500)
				{
					c[1510] = new Campo(ITipo.TIPO_REALE, "Progressiva", "m", true);
					c[1511] = new Campo(ITipo.TIPO_INTERO, "Elemento", "", true);
					c[1512] = new Campo(ITipo.TIPO_REALE, "Raggio", "m", true);
					c[1513] = new Campo(ITipo.TIPO_REALE, "Pendenza sinistra", "%");
					c[1514] = new Campo(ITipo.TIPO_REALE, "Pendenza destra", "%");
				}
				else if (tabella == 1501)
				{
					c[1515] = new Campo(ITipo.TIPO_INTERO, "Elemento", "", true);
					c[1516] = new Campo(ITipo.TIPO_REALE, "Progressiva iniziale", "m", true);
					c[1517] = new Campo(ITipo.TIPO_REALE, "Progressiva finale", "m", true);
					c[1518] = new Campo(ITipo.TIPO_REALE, "Lunghezza", "m", true);
					c[1512] = new Campo(ITipo.TIPO_REALE, "Raggio", "m", true);
				}
				else
				{
					c[1520] = new Campo(ITipo.TIPO_REALE, "Progressiva", "m", true);
					c[1521] = new Campo(ITipo.TIPO_REALE, "Quota asse", "m", true);
					c[1522] = new Campo(ITipo.TIPO_REALE, "Allargamento sinistra", "m", true);
					c[1523] = new Campo(ITipo.TIPO_REALE, "Allargamento destra", "m", true);
					for (int k = 1; k <= cigli.nSx; k++)
						c[1530 + k] = new Campo(ITipo.TIPO_REALE, "Ciglio sinistro corsia " + k, "m", true);
					for (int k = 1; k <= cigli.nDx; k++)
						c[1540 + k] = new Campo(ITipo.TIPO_REALE, "Ciglio destro corsia " + k, "m", true);
				}
				return c;
			}
		}

		public override int getCDIstanceType() => tabella;

		public override int getCodici(ArrayList arrayCodici, out IParametri parametri, int richiedente)
		{
			base.getCodici(arrayCodici, out parametri, richiedente);
			parametri = tabella == 1502 ? cigli : new ParametriTabella(tabella == 1500);
			return 1;
		}
	}

	/// <summary>The rows of a computed table are neither added nor removed; the rotations may be edited.</summary>
	internal class ParametriTabella : IParametri
	{
		private readonly bool modifica;
		public ParametriTabella(bool modifica) { this.modifica = modifica; }
		public int isAllowed(int enumallowed) => enumallowed == 5 && modifica ? 1 : 0;
		public int getCodici(ArrayList arrayCodici, out IParametri parametri) { parametri = this; return 0; }
		public int getAllCodici(ArrayList arrayCodiciMgd, out IParametri parametri) { parametri = this; return 0; }
		public int setDatoAt(int index, DatoMgd datoMgd) => 0;
		public int getDato(int tipo_dato, DatoMgd datoMgd) => 0;
		public int setDato(DatoMgd dato) => 0;
	}
}
