using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix.Sezione;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;

namespace Quatania.CDEngineeringMix
{
	public partial class CDEngineeringFactory
	{
		/// <summary>A new object of an instance kind: CD_SEZIONE_TIPO a section template, with the entity's block as its central element when one is given.</summary>
		public static ICDObjectMgd allocaICDObject(ICDObjectMgd.CdIstanceTypes tipo, IEntityIDMgd id)
		{
			if (tipo != ICDObjectMgd.CdIstanceTypes.CD_SEZIONE_TIPO)
				return null;
			SezioneTipo s = new SezioneTipo();
			if (id != null)
				s.setBlocco(ISezioneTipo.TipoBlocco.BLOCCO_EL_CENTRALE, id);
			return s;
		}
	}
}

namespace Quatania.CDEngineeringMix.Sezione
{
	/// <summary>
	/// The laws of a vertex of a section template, as bits (SEZIONE_LEGGI's intero). In the law
	/// text: X(polyline) CD_LEGGE_XY, XR(vertex;value) CD_LEGGE_X, Y(series[+HS|+HD|-HS|-HD])
	/// CD_LEGGE_Y, YR(vertex;value) CD_LEGGE_Y_FISSA (one X and one Y term may go together);
	/// V(polyline), PAD(vertex;distance;slope), PPAD(vertex1;vertex2;distance;slope),
	/// P2P(vertex1;vertex2;slope1;slope2), POP(vertex1;vertex2;distance;vertex3;slope),
	/// PONP(vertex3;slope;distance;vertex;vertex...), ET(vertex;cut slope;fill slope).
	/// </summary>
	[Flags]
	public enum TipoLegge
	{
		CD_LEGGE_NESSUNA = 0,
		CD_LEGGE_X = 1,
		CD_LEGGE_XY = 2,
		CD_LEGGE_Y = 4,
		CD_LEGGE_Y_FISSA = 8,
		CD_LEGGE_V = 16,
		CD_LEGGE_PAD = 32,
		CD_LEGGE_PPAD = 64,
		CD_LEGGE_P2P = 128,
		CD_LEGGE_POP = 256,
		CD_LEGGE_PONP = 512,
		CD_LEGGE_ET = 1024
	}

	/// <summary>
	/// How a value of a law is given (the intero of its code): a number (reale) in metres, percent
	/// (ADIM) or degrees; one of the environment's slopes, in the order RS, RD, -RS, -RD, CL, CR,
	/// FL, FR (PERCENTUALE_0_1 to RESIDUO_MAGGIORAZIONE_30); a superelevation (+HS, +HD, -HS,
	/// -HD); or a variable (stringa) in metres or degrees (EQU_COMUNALE) or in percent (EQU_PENDENZE).
	/// </summary>
	public enum TipoMisura
	{
		NO_MISURA = 2700,
		METRI = 2701,
		ADIM = 2702,
		GRADI_SESSAGIMALI = 2703,
		PERCENTUALE_0_1 = 2704,
		PERCENTUALE_1_16 = 2705,
		PERCENTUALE_1_11 = 2706,
		PERCENTUALE_6_25 = 2707,
		RESIDUO = 2708,
		RESIDUO_MAGGIORAZIONE_15 = 2709,
		RESIDUO_MAGGIORAZIONE_25 = 2710,
		RESIDUO_MAGGIORAZIONE_30 = 2711,
		SOPRAELEVAZIONE_015 = 2712,
		SOPRAELEVAZIONE_0 = 2713,
		SOPRAELEVAZIONE_MIN = 2714,
		SOPRAELEVAZIONE_MAX = 2715,
		EQU_COMUNALE = 2718,
		EQU_PENDENZE = 2719
	}

	/// <summary>Codes of a section template: its block (2740), vertices (2741-2750), the terms of the laws, the environment (2800 on, custom variables 2900 on).</summary>
	public enum TipoDatoSezione
	{
		SEZIONE_NOME = 2740, SEZIONE_VERTICE, SEZIONE_X, SEZIONE_Y, SEZIONE_X_CALCOLATA, SEZIONE_Y_CALCOLATA,
		SEZIONE_LEGGI = 2750, XY_POLYLINE, X_VERTICE, X_VALORE, Y_QUOTE, Y_SOPRAELEVAZIONE, Y_VERTICE, Y_VALORE, V_POLYLINE,
		PAD_VERTICE, PAD_DISTANZA_MISURA, PAD_PENDENZA, PPAD_VERTICE1, PPAD_VERTICE2, PPAD_DISTANZA_MISURA, PPAD_PENDENZA,
		P2P_VERTICE1, P2P_VERTICE2, P2P_PENDENZA1, P2P_PENDENZA2, POP_VERTICE1, POP_VERTICE2, POP_DISTANZA_MISURA, POP_VERTICE3, POP_PENDENZA,
		PONP_VERTICI, PONP_DISTANZA_MISURA, PONP_VERTICE3, PONP_PENDENZA, ET_VERTICE, ET_PENDENZA1, ET_PENDENZA2,
		AMBIENTE_RS = 2800, AMBIENTE_RD, AMBIENTE_CL, AMBIENTE_CR, AMBIENTE_FL, AMBIENTE_FR, AMBIENTE_HS, AMBIENTE_HD, AMBIENTE_QUOTA_PROGETTO,
		TERRENO_SX_QUOTA, TERRENO_SX_PENDENZA, TERRENO_DX_QUOTA, TERRENO_DX_PENDENZA,
		AMBIENTE_VARIABILE_CUSTOM = 2900
	}

	/// <summary>
	/// A section template: a central element and the left and right marginal ones (blocks whose
	/// polyline vertices carry a name and a law), computed together in a virtual environment: the
	/// laws place each vertex from the vertices they name, the environment's slopes, elevations,
	/// ground and variables.
	/// </summary>
	public interface ISezioneTipo : ICDObjectMgd
	{
		enum TipoBlocco { BLOCCO_EL_CENTRALE, BLOCCO_EL_MARGINALE_SX, BLOCCO_EL_MARGINALE_DX }

		/// <summary>The element of the picked block reference; null when it is no section element.</summary>
		ISezioneTipoBlocco setBlocco(TipoBlocco tipo, IEntityIDMgd id);
		ISezioneTipoAmbiente getAmbienteVirtuale();
		/// <summary>Places every vertex by its law: 1 done (problems in getMessaggiErrore), 0 nothing to compute.</summary>
		int CalcolaInAmbienteVirtuale();
		/// <summary>Draws the computed elements as temporary vectors, the vertex of the record marked.</summary>
		int GrDrawInAmbienteVirtuale(IDatiRecord corrente);
		List<string> getMessaggiErrore();
	}

	/// <summary>An element of a section template: its block (SEZIONE_NOME) and the vertices of its polyline.</summary>
	public interface ISezioneTipoBlocco : ICDObjectMgd
	{
		/// <summary>The vertices (SEZIONE_VERTICE, SEZIONE_X/Y, SEZIONE_LEGGI, computed X/Y, the terms of the law).</summary>
		IGroup getICVertexGroup();
		/// <summary>Writes the vertices (as computed) with their names and laws into the block definition: 1 done.</summary>
		int UpdateDefinizioneBloccoInDrawing();
		/// <summary>Writes the block definition as a drawing file: 1 done.</summary>
		int SaveDwg(string fileName);
	}

	/// <summary>The virtual environment as a property sheet: 1 ground left, 2 parameters and custom variables, 3 ground right.</summary>
	public interface ISezioneTipoAmbiente : ICDObjectMgd, IDatiDictionary
	{
		void setVariabiliCustom(ArrayList nomi);
	}

	/// <summary>A law text split into its terms NAME(arg;arg...); null from Leggi when the text is no law.</summary>
	internal class Legge
	{
		static readonly Regex termine = new Regex(@"\G\s*([A-Z0-9]+)\(([^()]*)\)\s*");
		static readonly Dictionary<string, TipoLegge> nomi = new Dictionary<string, TipoLegge>
		{
			["X"] = TipoLegge.CD_LEGGE_XY, ["XR"] = TipoLegge.CD_LEGGE_X, ["Y"] = TipoLegge.CD_LEGGE_Y, ["YR"] = TipoLegge.CD_LEGGE_Y_FISSA,
			["V"] = TipoLegge.CD_LEGGE_V, ["PAD"] = TipoLegge.CD_LEGGE_PAD, ["PPAD"] = TipoLegge.CD_LEGGE_PPAD, ["P2P"] = TipoLegge.CD_LEGGE_P2P,
			["POP"] = TipoLegge.CD_LEGGE_POP, ["PONP"] = TipoLegge.CD_LEGGE_PONP, ["ET"] = TipoLegge.CD_LEGGE_ET,
		};
		internal readonly Dictionary<TipoLegge, string[]> Termini = new Dictionary<TipoLegge, string[]>();
		internal TipoLegge Bits;

		internal static Legge Leggi(string testo)
		{
			Legge l = new Legge();
			testo = (testo ?? "").Trim();
			for (int pos = 0; pos < testo.Length;)
			{
				Match m = termine.Match(testo, pos);
				if (!m.Success || !nomi.TryGetValue(m.Groups[1].Value, out TipoLegge t))
					return null;
				l.Termini[t] = m.Groups[2].Value.Split(';').Select(a => a.Trim()).ToArray();
				l.Bits |= t;
				pos += m.Length;
			}
			return l;
		}

		internal bool Ha(TipoLegge t) => (Bits & t) != 0;

		internal string Arg(TipoLegge t, int i) => Termini.TryGetValue(t, out string[] a) && i < a.Length ? a[i] : "";
	}

	/// <summary>
	/// A vertex of an element: name, position in the block, law, and the position computed in
	/// the virtual environment (read only). The terms of its law read as their own codes.
	/// </summary>
	public class VerticeSezioneTipo : OggettoCD
	{
		internal enum Contesto { Nome, Distanza, Valore, Pendenza }

		static readonly Dictionary<int, Campo> campi = new Dictionary<int, Campo>
		{
			[(int)TipoDatoSezione.SEZIONE_VERTICE] = new Campo(ITipo.TIPO_STRINGA, "Vertice"),
			[(int)TipoDatoSezione.SEZIONE_X] = new Campo(ITipo.TIPO_REALE, "X", "m"),
			[(int)TipoDatoSezione.SEZIONE_Y] = new Campo(ITipo.TIPO_REALE, "Y", "m"),
			[(int)TipoDatoSezione.SEZIONE_LEGGI] = new Campo(ITipo.TIPO_STRINGA, "Leggi"),
			[(int)TipoDatoSezione.SEZIONE_X_CALCOLATA] = new Campo(ITipo.TIPO_REALE, "X calcolata", "m", true),
			[(int)TipoDatoSezione.SEZIONE_Y_CALCOLATA] = new Campo(ITipo.TIPO_REALE, "Y calcolata", "m", true),
		};
		internal override Dictionary<int, Campo> Campi => campi;

		/// <summary>Each term code: its law, the place of its argument, and how the argument reads.</summary>
		static readonly Dictionary<TipoDatoSezione, (TipoLegge legge, int arg, Contesto contesto)> termini = new Dictionary<TipoDatoSezione, (TipoLegge, int, Contesto)>
		{
			[TipoDatoSezione.XY_POLYLINE] = (TipoLegge.CD_LEGGE_XY, 0, Contesto.Nome),
			[TipoDatoSezione.X_VERTICE] = (TipoLegge.CD_LEGGE_X, 0, Contesto.Nome),
			[TipoDatoSezione.X_VALORE] = (TipoLegge.CD_LEGGE_X, 1, Contesto.Valore),
			[TipoDatoSezione.Y_VERTICE] = (TipoLegge.CD_LEGGE_Y_FISSA, 0, Contesto.Nome),
			[TipoDatoSezione.Y_VALORE] = (TipoLegge.CD_LEGGE_Y_FISSA, 1, Contesto.Valore),
			[TipoDatoSezione.V_POLYLINE] = (TipoLegge.CD_LEGGE_V, 0, Contesto.Nome),
			[TipoDatoSezione.PAD_VERTICE] = (TipoLegge.CD_LEGGE_PAD, 0, Contesto.Nome),
			[TipoDatoSezione.PAD_DISTANZA_MISURA] = (TipoLegge.CD_LEGGE_PAD, 1, Contesto.Distanza),
			[TipoDatoSezione.PAD_PENDENZA] = (TipoLegge.CD_LEGGE_PAD, 2, Contesto.Pendenza),
			[TipoDatoSezione.PPAD_VERTICE1] = (TipoLegge.CD_LEGGE_PPAD, 0, Contesto.Nome),
			[TipoDatoSezione.PPAD_VERTICE2] = (TipoLegge.CD_LEGGE_PPAD, 1, Contesto.Nome),
			[TipoDatoSezione.PPAD_DISTANZA_MISURA] = (TipoLegge.CD_LEGGE_PPAD, 2, Contesto.Distanza),
			[TipoDatoSezione.PPAD_PENDENZA] = (TipoLegge.CD_LEGGE_PPAD, 3, Contesto.Pendenza),
			[TipoDatoSezione.P2P_VERTICE1] = (TipoLegge.CD_LEGGE_P2P, 0, Contesto.Nome),
			[TipoDatoSezione.P2P_VERTICE2] = (TipoLegge.CD_LEGGE_P2P, 1, Contesto.Nome),
			[TipoDatoSezione.P2P_PENDENZA1] = (TipoLegge.CD_LEGGE_P2P, 2, Contesto.Pendenza),
			[TipoDatoSezione.P2P_PENDENZA2] = (TipoLegge.CD_LEGGE_P2P, 3, Contesto.Pendenza),
			[TipoDatoSezione.POP_VERTICE1] = (TipoLegge.CD_LEGGE_POP, 0, Contesto.Nome),
			[TipoDatoSezione.POP_VERTICE2] = (TipoLegge.CD_LEGGE_POP, 1, Contesto.Nome),
			[TipoDatoSezione.POP_DISTANZA_MISURA] = (TipoLegge.CD_LEGGE_POP, 2, Contesto.Distanza),
			[TipoDatoSezione.POP_VERTICE3] = (TipoLegge.CD_LEGGE_POP, 3, Contesto.Nome),
			[TipoDatoSezione.POP_PENDENZA] = (TipoLegge.CD_LEGGE_POP, 4, Contesto.Pendenza),
			[TipoDatoSezione.PONP_VERTICE3] = (TipoLegge.CD_LEGGE_PONP, 0, Contesto.Nome),
			[TipoDatoSezione.PONP_PENDENZA] = (TipoLegge.CD_LEGGE_PONP, 1, Contesto.Pendenza),
			[TipoDatoSezione.PONP_DISTANZA_MISURA] = (TipoLegge.CD_LEGGE_PONP, 2, Contesto.Distanza),
			[TipoDatoSezione.ET_VERTICE] = (TipoLegge.CD_LEGGE_ET, 0, Contesto.Nome),
			[TipoDatoSezione.ET_PENDENZA1] = (TipoLegge.CD_LEGGE_ET, 1, Contesto.Pendenza),
			[TipoDatoSezione.ET_PENDENZA2] = (TipoLegge.CD_LEGGE_ET, 2, Contesto.Pendenza),
		};

		/// <summary>The environment's slopes a value may name, in the order of TipoMisura.PERCENTUALE_0_1 on.</summary>
		internal static readonly string[] Preimpostati = { "RS", "RD", "-RS", "-RD", "CL", "CR", "FL", "FR" };
		/// <summary>The superelevations of a Y term, in the order of TipoMisura.SOPRAELEVAZIONE_015 on.</summary>
		internal static readonly string[] Sopraelevazioni = { "+HS", "+HD", "-HS", "-HD" };

		/// <summary>0 not computed, 1 being computed, 2 computed (CalcolaInAmbienteVirtuale).</summary>
		internal int Stato;

		public VerticeSezioneTipo()
		{
			valori[(int)TipoDatoSezione.SEZIONE_VERTICE] = "";
			valori[(int)TipoDatoSezione.SEZIONE_X] = 0.0;
			valori[(int)TipoDatoSezione.SEZIONE_Y] = 0.0;
			valori[(int)TipoDatoSezione.SEZIONE_LEGGI] = "";
		}

		public override int getCDIstanceType() => 2602;

		internal override IEnumerable<int> Codici(int richiedente) => campi.Keys;

		internal string Nome => Stringa((int)TipoDatoSezione.SEZIONE_VERTICE).Trim();
		internal double X => Reale((int)TipoDatoSezione.SEZIONE_X);
		internal double Y => Reale((int)TipoDatoSezione.SEZIONE_Y);
		internal double Xc => Stato == 2 ? Reale((int)TipoDatoSezione.SEZIONE_X_CALCOLATA) : X;
		internal double Yc => Stato == 2 ? Reale((int)TipoDatoSezione.SEZIONE_Y_CALCOLATA) : Y;
		internal Legge Legge => Legge.Leggi(Stringa((int)TipoDatoSezione.SEZIONE_LEGGI)) ?? new Legge();

		internal void Imposta(TipoDatoSezione codice, object valore) { valori[(int)codice] = valore; }

		/// <summary>A law is taken only when it reads as one.</summary>
		internal override bool Accetta(DatoMgd dato) => dato.tipo != (int)TipoDatoSezione.SEZIONE_LEGGI || Legge.Leggi(dato.stringa) != null;

		/// <summary>SEZIONE_LEGGI gives the law's bits in intero; a term code gives its argument (TipoMisura in intero).</summary>
		public override int getDato(int tipo_dato, DatoMgd datoMgd)
		{
			if (Enum.IsDefined(typeof(TipoDatoSezione), tipo_dato) && (termini.ContainsKey((TipoDatoSezione)tipo_dato) || tipo_dato == (int)TipoDatoSezione.Y_QUOTE || tipo_dato == (int)TipoDatoSezione.Y_SOPRAELEVAZIONE || tipo_dato == (int)TipoDatoSezione.PONP_VERTICI))
			{
				DatoMgd d = Termine((TipoDatoSezione)tipo_dato);
				datoMgd.tipo = tipo_dato;
				datoMgd.intero = d.intero;
				datoMgd.reale = d.reale;
				datoMgd.stringa = d.stringa;
				return (int)DatoMgd.RES.DATO_OK;
			}
			int res = base.getDato(tipo_dato, datoMgd);
			if (tipo_dato == (int)TipoDatoSezione.SEZIONE_LEGGI)
				datoMgd.intero = (int)Legge.Bits;
			return res;
		}

		internal DatoMgd Termine(TipoDatoSezione codice)
		{
			Legge l = Legge;
			DatoMgd d = new DatoMgd((int)codice);
			switch (codice)
			{
				case TipoDatoSezione.Y_QUOTE:
				case TipoDatoSezione.Y_SOPRAELEVAZIONE:
					string quota = l.Arg(TipoLegge.CD_LEGGE_Y, 0);
					int s = Array.FindIndex(Sopraelevazioni, x => quota.EndsWith(x));
					d.stringa = s < 0 ? quota : quota.Substring(0, quota.Length - Sopraelevazioni[s].Length);
					d.intero = codice == TipoDatoSezione.Y_QUOTE ? 0 : s < 0 ? (int)TipoMisura.NO_MISURA : (int)TipoMisura.SOPRAELEVAZIONE_015 + s;
					return d;
				case TipoDatoSezione.PONP_VERTICI:
					d.stringa = string.Join(";", (l.Termini.TryGetValue(TipoLegge.CD_LEGGE_PONP, out string[] a) ? a : new string[0]).Skip(3));
					return d;
			}
			var (legge, arg, contesto) = termini[codice];
			Misura(l.Arg(legge, arg), contesto, d);
			return d;
		}

		/// <summary>
		/// Reads a value: a number (percent with "%", degrees with "g" where a slope is asked, else
		/// metres; a slope without unit is in percent), one of the environment's slopes, or a
		/// variable, in the unit its suffix gives.
		/// </summary>
		internal static void Misura(string testo, Contesto contesto, DatoMgd d)
		{
			d.stringa = testo;
			d.intero = (int)TipoMisura.NO_MISURA;
			if (contesto == Contesto.Nome || testo == "")
				return;
			int p = Array.IndexOf(Preimpostati, testo);
			if (p >= 0 && contesto != Contesto.Distanza)
			{
				d.intero = (int)TipoMisura.PERCENTUALE_0_1 + p;
				return;
			}
			TipoMisura numero = TipoMisura.METRI, variabile = TipoMisura.EQU_COMUNALE;
			if (contesto != Contesto.Distanza && testo.EndsWith("%"))
			{
				testo = testo.Substring(0, testo.Length - 1);
				numero = TipoMisura.ADIM;
				variabile = TipoMisura.EQU_PENDENZE;
			}
			else if (contesto == Contesto.Pendenza && testo.EndsWith("g"))
			{
				testo = testo.Substring(0, testo.Length - 1);
				numero = TipoMisura.GRADI_SESSAGIMALI;
			}
			else if (contesto == Contesto.Pendenza)
			{
				numero = TipoMisura.ADIM;
				variabile = TipoMisura.EQU_PENDENZE;
			}
			d.stringa = testo;
			d.intero = (int)(double.TryParse(testo, NumberStyles.Float, CultureInfo.InvariantCulture, out d.reale) ? numero : variabile);
		}
	}

	/// <summary>
	/// An element of a section template: a block reference whose definition holds a polyline; its
	/// vertices' names and laws are the polyline's extended data (CD-SE: name, law, for each vertex).
	/// </summary>
	public class SezioneTipoBlocco : OggettoCD, ISezioneTipoBlocco, ICDFactory
	{
		internal const string APP_SE = "CD-CIVIL_DESIGN-CD-SE";

		static readonly Dictionary<int, Campo> campi = new Dictionary<int, Campo>
		{
			[(int)TipoDatoSezione.SEZIONE_NOME] = new Campo(ITipo.TIPO_STRINGA, "Nome", "", true),
		};
		internal override Dictionary<int, Campo> Campi => campi;

		internal IBlockIDMgd Blocco;
		internal IEntityIDMgd Polilinea;
		internal readonly CDGroup Vertici;

		public SezioneTipoBlocco()
		{
			Vertici = new CDGroup { Factory = this, Descrizione = "Vertici" };
			Vertici.setTipo(2602);
		}

		public override int getCDIstanceType() => 2601;

		/// <summary>A new vertex (the grid's new rows).</summary>
		public ICDObjectMgd AllocaICDObject(int tipo) => new VerticeSezioneTipo();

		internal List<VerticeSezioneTipo> Elenco => Vertici.Cast<IGroupMember>().Select(m => (VerticeSezioneTipo)m.getContenuto()).ToList();

		/// <summary>The element a block reference holds; null when it is no block or its definition has no polyline.</summary>
		internal static SezioneTipoBlocco DaEntita(IEntityIDMgd id)
		{
			if (!(id is IBlockRefIDMgd rif) || rif.GetBlockID(out IBlockIDMgd blocco) == 0)
				return null;
			CADDatoArrayMgd ris = new CADDatoArrayMgd(), filtro = new CADDatoArrayMgd();
			filtro.Add(0, "LWPOLYLINE,POLYLINE");
			CADFactory.GetEntityUtils().SSGetEntity(ris, "_X", null, null, filtro, blocco);
			IEntityIDMgd pol = ris.Select(d => d.GetEntityID()).FirstOrDefault(e => e != null && e.IsValid());
			if (pol == null)
				return null;
			CADDatoArrayMgd nome = new CADDatoArrayMgd(2);
			blocco.GetDato(nome);
			SezioneTipoBlocco s = new SezioneTipoBlocco { Blocco = blocco, Polilinea = pol };
			s.valori[(int)TipoDatoSezione.SEZIONE_NOME] = nome[0].GetStringa() ?? "";
			List<CADDato> x = Disegno.LeggiXData(pol, APP_SE);
			List<Point3DMgd> punti = Disegno.Vertici(pol);
			for (int i = 0; i < punti.Count; i++)
			{
				VerticeSezioneTipo v = new VerticeSezioneTipo();
				v.Imposta(TipoDatoSezione.SEZIONE_VERTICE, 2 * i < x.Count ? x[2 * i].GetStringa() ?? "" : "");
				v.Imposta(TipoDatoSezione.SEZIONE_LEGGI, 2 * i + 1 < x.Count ? x[2 * i + 1].GetStringa() ?? "" : "");
				v.Imposta(TipoDatoSezione.SEZIONE_X, punti[i].x);
				v.Imposta(TipoDatoSezione.SEZIONE_Y, punti[i].y);
				s.Vertici.addNew(v);
			}
			return s;
		}

		public IGroup getICVertexGroup() => Vertici;

		/// <summary>The computed positions become the vertices' own; the polyline and its data are rewritten.</summary>
		public int UpdateDefinizioneBloccoInDrawing()
		{
			if (Polilinea == null || !Polilinea.IsValid())
				return 0;
			CADDatoArrayMgd punti = new CADDatoArrayMgd();
			foreach (VerticeSezioneTipo v in Elenco)
			{
				double x = v.Xc, y = v.Yc;
				v.Imposta(TipoDatoSezione.SEZIONE_X, x);
				v.Imposta(TipoDatoSezione.SEZIONE_Y, y);
				punti.Add(10, new Point3DMgd(x, y, 0));
			}
			CADDatoArrayMgd dati = new CADDatoArrayMgd();
			dati.Add((int)IEntityIDMgd.CdDbCADCostanti.VERTICEPOLILINEA, punti);
			if (Polilinea.SetDato(dati) == 0)
				return 0;
			Disegno.ScriviXData(Polilinea, APP_SE, Elenco.SelectMany(v => new (int, object)[] { (1000, v.Nome), (1000, v.Stringa((int)TipoDatoSezione.SEZIONE_LEGGI)) }));
			return 1;
		}

		public int SaveDwg(string fileName) => Blocco == null ? 0 : Blocco.WBlock(fileName);
	}

	/// <summary>
	/// The virtual environment: the slopes RS, RD, CL, CR, FL, FR (%), the superelevations HS, HD
	/// and the project elevation (m), the ground each side (elevation at the axis, slope), and the
	/// custom variables. As a property sheet the READ_ONLY bit of getDato/setDato says "may be written".
	/// </summary>
	public class SezioneTipoAmbiente : OggettoCD, ISezioneTipoAmbiente
	{
		static readonly string[] nomiFissi = { "RS", "RD", "CL", "CR", "FL", "FR", "HS", "HD", "QP" };
		readonly Dictionary<int, Campo> campi = new Dictionary<int, Campo>
		{
			[(int)TipoDatoSezione.AMBIENTE_RS] = new Campo(ITipo.TIPO_REALE, "Pendenza trasversale sinistra RS", "%"),
			[(int)TipoDatoSezione.AMBIENTE_RD] = new Campo(ITipo.TIPO_REALE, "Pendenza trasversale destra RD", "%"),
			[(int)TipoDatoSezione.AMBIENTE_CL] = new Campo(ITipo.TIPO_REALE, "Pendenza ciglio sinistro CL", "%"),
			[(int)TipoDatoSezione.AMBIENTE_CR] = new Campo(ITipo.TIPO_REALE, "Pendenza ciglio destro CR", "%"),
			[(int)TipoDatoSezione.AMBIENTE_FL] = new Campo(ITipo.TIPO_REALE, "Pendenza fosso sinistro FL", "%"),
			[(int)TipoDatoSezione.AMBIENTE_FR] = new Campo(ITipo.TIPO_REALE, "Pendenza fosso destro FR", "%"),
			[(int)TipoDatoSezione.AMBIENTE_HS] = new Campo(ITipo.TIPO_REALE, "Sopraelevazione sinistra HS", "m"),
			[(int)TipoDatoSezione.AMBIENTE_HD] = new Campo(ITipo.TIPO_REALE, "Sopraelevazione destra HD", "m"),
			[(int)TipoDatoSezione.AMBIENTE_QUOTA_PROGETTO] = new Campo(ITipo.TIPO_REALE, "Quota di progetto", "m"),
			[(int)TipoDatoSezione.TERRENO_SX_QUOTA] = new Campo(ITipo.TIPO_REALE, "Quota terreno all'asse", "m"),
			[(int)TipoDatoSezione.TERRENO_SX_PENDENZA] = new Campo(ITipo.TIPO_REALE, "Pendenza terreno", "%"),
			[(int)TipoDatoSezione.TERRENO_DX_QUOTA] = new Campo(ITipo.TIPO_REALE, "Quota terreno all'asse", "m"),
			[(int)TipoDatoSezione.TERRENO_DX_PENDENZA] = new Campo(ITipo.TIPO_REALE, "Pendenza terreno", "%"),
		};
		internal override Dictionary<int, Campo> Campi => campi;
		readonly List<string> variabili = new List<string>();

		public SezioneTipoAmbiente()
		{
			foreach (int codice in campi.Keys)
				valori[codice] = 0.0;
			valori[(int)TipoDatoSezione.AMBIENTE_RS] = valori[(int)TipoDatoSezione.AMBIENTE_RD] = -2.5;
			valori[(int)TipoDatoSezione.TERRENO_SX_QUOTA] = valori[(int)TipoDatoSezione.TERRENO_DX_QUOTA] = -1.0;
		}

		public override int getCDIstanceType() => 2603;

		internal override IEnumerable<int> Codici(int richiedente)
		{
			switch (richiedente)
			{
				case 1: return new[] { (int)TipoDatoSezione.TERRENO_SX_QUOTA, (int)TipoDatoSezione.TERRENO_SX_PENDENZA };
				case 3: return new[] { (int)TipoDatoSezione.TERRENO_DX_QUOTA, (int)TipoDatoSezione.TERRENO_DX_PENDENZA };
				default: return Enumerable.Range((int)TipoDatoSezione.AMBIENTE_RS, nomiFissi.Length).Concat(Enumerable.Range((int)TipoDatoSezione.AMBIENTE_VARIABILE_CUSTOM, variabili.Count));
			}
		}

		public override int getDato(int tipo_dato, DatoMgd datoMgd)
		{
			int res = base.getDato(tipo_dato, datoMgd);
			return res == 0 ? 0 : res | (int)DatoMgd.RES.READ_ONLY;
		}

		public override int setDato(DatoMgd dato)
		{
			int res = base.setDato(dato);
			return res == 0 ? 0 : res | (int)DatoMgd.RES.READ_ONLY;
		}

		/// <summary>The custom variables by name; a variable kept keeps its value, a new one is 0.</summary>
		public void setVariabiliCustom(ArrayList nomi)
		{
			Dictionary<string, double> prima = variabili.Select((n, i) => (n, v: Reale((int)TipoDatoSezione.AMBIENTE_VARIABILE_CUSTOM + i))).GroupBy(x => x.n).ToDictionary(g => g.Key, g => g.First().v);
			for (int i = 0; i < variabili.Count; i++)
			{
				campi.Remove((int)TipoDatoSezione.AMBIENTE_VARIABILE_CUSTOM + i);
				valori.Remove((int)TipoDatoSezione.AMBIENTE_VARIABILE_CUSTOM + i);
			}
			variabili.Clear();
			foreach (object o in nomi)
			{
				string nome = o.ToString();
				int codice = (int)TipoDatoSezione.AMBIENTE_VARIABILE_CUSTOM + variabili.Count;
				variabili.Add(nome);
				campi[codice] = new Campo(ITipo.TIPO_REALE, nome);
				valori[codice] = prima.TryGetValue(nome, out double v) ? v : 0.0;
			}
		}

		/// <summary>A parameter (RS ... QP) or custom variable by name; null when there is none.</summary>
		internal double? Valore(string nome)
		{
			int i = Array.IndexOf(nomiFissi, nome);
			if (i >= 0)
				return Reale((int)TipoDatoSezione.AMBIENTE_RS + i);
			i = variabili.FindIndex(n => string.Equals(n, nome, StringComparison.OrdinalIgnoreCase));
			return i >= 0 ? Reale((int)TipoDatoSezione.AMBIENTE_VARIABILE_CUSTOM + i) : (double?)null;
		}

		/// <summary>The ground elevation at x (left of the axis for lato &lt; 0).</summary>
		internal void Terreno(int lato, out double quota, out double pendenza)
		{
			quota = Reale((int)(lato < 0 ? TipoDatoSezione.TERRENO_SX_QUOTA : TipoDatoSezione.TERRENO_DX_QUOTA));
			pendenza = Reale((int)(lato < 0 ? TipoDatoSezione.TERRENO_SX_PENDENZA : TipoDatoSezione.TERRENO_DX_PENDENZA)) / 100;
		}
	}

	/// <summary>The section template (see ISezioneTipo).</summary>
	public class SezioneTipo : OggettoCD, ISezioneTipo
	{
		/// <summary>A law that cannot place its vertex; the vertex keeps its position in the block.</summary>
		class ErroreLegge : Exception
		{
			public ErroreLegge(string messaggio) : base(messaggio) { }
		}

		static readonly Dictionary<int, Campo> campi = new Dictionary<int, Campo>();
		internal override Dictionary<int, Campo> Campi => campi;

		readonly SezioneTipoBlocco[] blocchi = new SezioneTipoBlocco[3];
		readonly SezioneTipoAmbiente ambiente = new SezioneTipoAmbiente();
		readonly List<string> messaggi = new List<string>();
		readonly List<string> avvisi = new List<string>();
		Dictionary<string, VerticeSezioneTipo> perNome;

		public override int getCDIstanceType() => (int)ICDObjectMgd.CdIstanceTypes.CD_SEZIONE_TIPO;

		public ISezioneTipoBlocco setBlocco(ISezioneTipo.TipoBlocco tipo, IEntityIDMgd id)
		{
			SezioneTipoBlocco b = SezioneTipoBlocco.DaEntita(id);
			if (b == null)
				avvisi.Add("L'oggetto selezionato non è un blocco elemento sezione.\r\n");
			blocchi[(int)tipo] = b;
			return b;
		}

		public ISezioneTipoAmbiente getAmbienteVirtuale() => ambiente;

		public List<string> getMessaggiErrore() => messaggi;

		public int CalcolaInAmbienteVirtuale()
		{
			messaggi.Clear();
			messaggi.AddRange(avvisi);
			avvisi.Clear();
			List<VerticeSezioneTipo> vertici = blocchi.Where(b => b != null).SelectMany(b => b.Elenco).ToList();
			if (vertici.Count == 0)
				return messaggi.Count > 0 ? 1 : 0;
			perNome = new Dictionary<string, VerticeSezioneTipo>();
			foreach (VerticeSezioneTipo v in vertici)
			{
				v.Stato = 0;
				if (v.Nome == "")
					continue;
				if (perNome.ContainsKey(v.Nome))
					messaggi.Add(string.Format("Il vertice {0} compare più volte: vale il primo.\r\n", v.Nome));
				else
					perNome[v.Nome] = v;
			}
			foreach (VerticeSezioneTipo v in vertici)
				Calcola(v);
			messaggi.Insert(0, string.Format("Sezione calcolata nell'ambiente virtuale: {0} vertici, {1} avvisi.\r\n", vertici.Count, messaggi.Count));
			return 1;
		}

		void Calcola(VerticeSezioneTipo v)
		{
			if (v.Stato == 2)
				return;
			if (v.Stato == 1)
				throw new ErroreLegge(string.Format("riferimento circolare al vertice {0}", v.Nome));
			v.Stato = 1;
			double x = v.X, y = v.Y;
			try
			{
				Risolvi(v, ref x, ref y);
			}
			catch (ErroreLegge e)
			{
				messaggi.Add(string.Format("Vertice {0}: {1}.\r\n", v.Nome, e.Message));
				x = v.X;
				y = v.Y;
			}
			v.Imposta(TipoDatoSezione.SEZIONE_X_CALCOLATA, x);
			v.Imposta(TipoDatoSezione.SEZIONE_Y_CALCOLATA, y);
			v.Stato = 2;
		}

		/// <summary>The vertex a law names, computed.</summary>
		VerticeSezioneTipo Punto(VerticeSezioneTipo v, TipoDatoSezione codice) => Punto(v.Termine(codice).stringa);

		VerticeSezioneTipo Punto(string nome)
		{
			if (!perNome.TryGetValue(nome ?? "", out VerticeSezioneTipo p))
				throw new ErroreLegge(string.Format("il vertice {0} non esiste", nome));
			Calcola(p);
			return p;
		}

		/// <summary>Outwards from p: the side of v from p in the block (from the axis when they are level).</summary>
		static int Verso(VerticeSezioneTipo v, VerticeSezioneTipo p) => v.X > p.X ? 1 : v.X < p.X ? -1 : v.X < 0 ? -1 : 1;

		static bool InPendenza(DatoMgd d) =>
			d.intero == (int)TipoMisura.ADIM || d.intero == (int)TipoMisura.EQU_PENDENZE || (d.intero >= (int)TipoMisura.PERCENTUALE_0_1 && d.intero <= (int)TipoMisura.RESIDUO_MAGGIORAZIONE_30);

		double Variabile(string nome)
		{
			bool meno = nome.StartsWith("-");
			string n = meno ? nome.Substring(1) : nome;
			double? v = double.TryParse(n, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : ambiente.Valore(n);
			if (v == null)
				throw new ErroreLegge(string.Format("la variabile {0} non esiste", n));
			return meno ? -v.Value : v.Value;
		}

		/// <summary>A length in metres.</summary>
		double Distanza(VerticeSezioneTipo v, TipoDatoSezione codice)
		{
			DatoMgd d = v.Termine(codice);
			switch ((TipoMisura)d.intero)
			{
				case TipoMisura.METRI: return d.reale;
				case TipoMisura.EQU_COMUNALE: return Variabile(d.stringa);
				default: throw new ErroreLegge("manca la distanza");
			}
		}

		/// <summary>A slope as a ratio (rise over run).</summary>
		double Pendenza(VerticeSezioneTipo v, TipoDatoSezione codice)
		{
			DatoMgd d = v.Termine(codice);
			switch ((TipoMisura)d.intero)
			{
				case TipoMisura.ADIM: return d.reale / 100;
				case TipoMisura.GRADI_SESSAGIMALI: return Math.Tan(d.reale * Math.PI / 180);
				case TipoMisura.EQU_PENDENZE: return Variabile(d.stringa) / 100;
				case TipoMisura.EQU_COMUNALE: return Math.Tan(Variabile(d.stringa) * Math.PI / 180);
				case TipoMisura.NO_MISURA: throw new ErroreLegge("manca la pendenza");
				default: return Variabile(VerticeSezioneTipo.Preimpostati[d.intero - (int)TipoMisura.PERCENTUALE_0_1]) / 100;
			}
		}

		void Risolvi(VerticeSezioneTipo v, ref double x, ref double y)
		{
			Legge l = v.Legge;
			if (l.Ha(TipoLegge.CD_LEGGE_XY | TipoLegge.CD_LEGGE_X | TipoLegge.CD_LEGGE_Y | TipoLegge.CD_LEGGE_Y_FISSA))
			{
				bool xp = l.Ha(TipoLegge.CD_LEGGE_X) && InPendenza(v.Termine(TipoDatoSezione.X_VALORE));
				bool yp = l.Ha(TipoLegge.CD_LEGGE_Y_FISSA) && InPendenza(v.Termine(TipoDatoSezione.Y_VALORE));
				if (xp && yp)
					throw new ErroreLegge("XR e YR in pendenza non bastano a porre il vertice");
				if (xp)
				{
					y = LeggeY(v, l, x, y);
					x = LeggeX(v, l, x, y);
				}
				else
				{
					x = LeggeX(v, l, x, y);
					y = LeggeY(v, l, x, y);
				}
			}
			else if (l.Ha(TipoLegge.CD_LEGGE_PAD))
			{
				VerticeSezioneTipo p = Punto(v, TipoDatoSezione.PAD_VERTICE);
				double d = Distanza(v, TipoDatoSezione.PAD_DISTANZA_MISURA);
				x = p.Xc + Verso(v, p) * d;
				y = p.Yc + d * Pendenza(v, TipoDatoSezione.PAD_PENDENZA);
			}
			else if (l.Ha(TipoLegge.CD_LEGGE_PPAD))
			{
				VerticeSezioneTipo p1 = Punto(v, TipoDatoSezione.PPAD_VERTICE1), p2 = Punto(v, TipoDatoSezione.PPAD_VERTICE2);
				x = p2.Xc + Verso(v, p2) * Distanza(v, TipoDatoSezione.PPAD_DISTANZA_MISURA);
				y = p1.Yc + Math.Abs(x - p1.Xc) * Pendenza(v, TipoDatoSezione.PPAD_PENDENZA);
			}
			else if (l.Ha(TipoLegge.CD_LEGGE_P2P))
			{
				VerticeSezioneTipo p1 = Punto(v, TipoDatoSezione.P2P_VERTICE1), p2 = Punto(v, TipoDatoSezione.P2P_VERTICE2);
				double a1 = Verso(v, p1) * Pendenza(v, TipoDatoSezione.P2P_PENDENZA1), a2 = Verso(v, p2) * Pendenza(v, TipoDatoSezione.P2P_PENDENZA2);
				if (Math.Abs(a1 - a2) < 1e-12)
					throw new ErroreLegge("le due pendenze sono parallele");
				x = (p2.Yc - p1.Yc + a1 * p1.Xc - a2 * p2.Xc) / (a1 - a2);
				y = p1.Yc + a1 * (x - p1.Xc);
			}
			else if (l.Ha(TipoLegge.CD_LEGGE_POP))
			{
				List<VerticeSezioneTipo> linea = new List<VerticeSezioneTipo> { Punto(v, TipoDatoSezione.POP_VERTICE1), Punto(v, TipoDatoSezione.POP_VERTICE2) };
				Scostamento(v, linea, Distanza(v, TipoDatoSezione.POP_DISTANZA_MISURA), Punto(v, TipoDatoSezione.POP_VERTICE3), Pendenza(v, TipoDatoSezione.POP_PENDENZA), false, out x, out y);
			}
			else if (l.Ha(TipoLegge.CD_LEGGE_PONP))
			{
				List<VerticeSezioneTipo> linea = v.Termine(TipoDatoSezione.PONP_VERTICI).stringa.Split(';').Where(n => n != "").Select(Punto).ToList();
				if (linea.Count < 2)
					throw new ErroreLegge("servono almeno due punti");
				Scostamento(v, linea, Distanza(v, TipoDatoSezione.PONP_DISTANZA_MISURA), Punto(v, TipoDatoSezione.PONP_VERTICE3), Pendenza(v, TipoDatoSezione.PONP_PENDENZA), true, out x, out y);
			}
			else if (l.Ha(TipoLegge.CD_LEGGE_ET))
			{
				VerticeSezioneTipo p = Punto(v, TipoDatoSezione.ET_VERTICE);
				int verso = Verso(v, p);
				ambiente.Terreno(verso, out double q, out double pt);
				// fill (riporto) downwards when the vertex is above the ground, else cut (sterro) upwards
				double a = p.Yc >= q + pt * Math.Abs(p.Xc) ? -Math.Abs(Pendenza(v, TipoDatoSezione.ET_PENDENZA2)) : Math.Abs(Pendenza(v, TipoDatoSezione.ET_PENDENZA1));
				double t = Math.Abs(a - pt) < 1e-12 ? -1 : (q + pt * verso * p.Xc - p.Yc) / (a - pt);
				if (t < 0)
					throw new ErroreLegge("la scarpata non incontra il terreno");
				x = p.Xc + verso * t;
				y = p.Yc + a * t;
			}
			// X(polyline) and V(polyline): the plan polylines are not in the virtual environment,
			// so the vertex keeps its position in the block.
		}

		double LeggeX(VerticeSezioneTipo v, Legge l, double x, double y)
		{
			if (!l.Ha(TipoLegge.CD_LEGGE_X))
				return x;
			VerticeSezioneTipo p = Punto(v, TipoDatoSezione.X_VERTICE);
			if (!InPendenza(v.Termine(TipoDatoSezione.X_VALORE)))
				return p.Xc + Verso(v, p) * Distanza(v, TipoDatoSezione.X_VALORE);
			double s = Pendenza(v, TipoDatoSezione.X_VALORE);
			if (Math.Abs(s) < 1e-12)
				throw new ErroreLegge("una pendenza nulla non dà la X");
			return p.Xc + Verso(v, p) * (y - p.Yc) / s;
		}

		double LeggeY(VerticeSezioneTipo v, Legge l, double x, double y)
		{
			if (l.Ha(TipoLegge.CD_LEGGE_Y))
			{
				int s = v.Termine(TipoDatoSezione.Y_SOPRAELEVAZIONE).intero - (int)TipoMisura.SOPRAELEVAZIONE_015;
				double h = s < 0 || s > 3 ? 0 : (s % 2 == 0 ? ambiente.Valore("HS").Value : ambiente.Valore("HD").Value) * (s < 2 ? 1 : -1);
				return ambiente.Valore("QP").Value + h;
			}
			if (!l.Ha(TipoLegge.CD_LEGGE_Y_FISSA))
				return y;
			VerticeSezioneTipo p = Punto(v, TipoDatoSezione.Y_VERTICE);
			if (!InPendenza(v.Termine(TipoDatoSezione.Y_VALORE)))
				return p.Yc + Distanza(v, TipoDatoSezione.Y_VALORE);
			return p.Yc + Math.Abs(x - p.Xc) * Pendenza(v, TipoDatoSezione.Y_VALORE);
		}

		/// <summary>
		/// Where the line from p3 with slope s (outwards) meets the line through the vertices moved
		/// by d towards the vertex's side in the block: the whole first segment's line (POP), or a
		/// segment of the polyline, the meeting nearest p3 (PONP).
		/// </summary>
		void Scostamento(VerticeSezioneTipo v, List<VerticeSezioneTipo> linea, double d, VerticeSezioneTipo p3, double s, bool segmenti, out double x, out double y)
		{
			VerticeSezioneTipo a0 = linea[0], b0 = linea[1];
			double lato = (b0.X - a0.X) * (v.Y - a0.Y) - (b0.Y - a0.Y) * (v.X - a0.X) >= 0 ? 1 : -1;
			double rx = Verso(v, p3), ry = s * rx, migliore = double.MaxValue;
			x = y = 0;
			for (int i = 1; i < linea.Count; i++)
			{
				double wx = linea[i].Xc - linea[i - 1].Xc, wy = linea[i].Yc - linea[i - 1].Yc, lung = Math.Sqrt(wx * wx + wy * wy);
				if (lung < 1e-12)
					continue;
				double cx = linea[i - 1].Xc - wy / lung * d * lato - p3.Xc, cy = linea[i - 1].Yc + wx / lung * d * lato - p3.Yc;
				double den = rx * wy - ry * wx;
				if (Math.Abs(den) < 1e-12)
					continue;
				double t = (cx * wy - cy * wx) / den, u = (cx * ry - cy * rx) / den;
				if (segmenti && (u < -1e-9 || u > 1 + 1e-9) || Math.Abs(t) >= migliore)
					continue;
				migliore = Math.Abs(t);
				x = p3.Xc + rx * t;
				y = p3.Yc + ry * t;
				if (!segmenti)
					break;
			}
			if (migliore == double.MaxValue)
				throw new ErroreLegge("la pendenza non incontra la linea scostata");
		}

		public int GrDrawInAmbienteVirtuale(IDatiRecord corrente)
		{
			VerticeSezioneTipo attivo = (corrente as IGroupMember)?.getContenuto() as VerticeSezioneTipo;
			int colore = 1;
			foreach (SezioneTipoBlocco b in blocchi)
			{
				colore++;
				if (b == null)
					continue;
				CADDatoArrayMgd vettori = new CADDatoArrayMgd();
				foreach (VerticeSezioneTipo v in b.Elenco)
					vettori.Add(10, new Point3DMgd(v.Xc, v.Yc, 0));
				CADFactory.GetGeneralUtils().GrDraw(vettori, colore, 0);
				if (attivo != null && b.Elenco.Contains(attivo))
				{
					CADDatoArrayMgd croce = new CADDatoArrayMgd();
					croce.Add(10, new Point3DMgd(attivo.Xc - 0.2, attivo.Yc - 0.2, 0));
					croce.Add(10, new Point3DMgd(attivo.Xc + 0.2, attivo.Yc + 0.2, 0));
					CADFactory.GetGeneralUtils().GrDraw(croce, 1, 1);
				}
			}
			return 1;
		}

		public override void liberaPtr()
		{
			for (int i = 0; i < blocchi.Length; i++)
				blocchi[i] = null;
		}
	}
}
