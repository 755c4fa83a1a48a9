using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;

namespace Quatania.CDEngineeringMix.Sezione
{
	/// <summary>The laws that place a vertex of a typical section (flags: a vertex may follow one for x and one for y).</summary>
	[Flags]
	public enum TipoLegge
	{
		CD_LEGGE_XY = 1, CD_LEGGE_X = 2, CD_LEGGE_Y = 4, CD_LEGGE_Y_FISSA = 8, CD_LEGGE_V = 16, CD_LEGGE_PAD = 32,
		CD_LEGGE_PPAD = 64, CD_LEGGE_P2P = 128, CD_LEGGE_POP = 256, CD_LEGGE_PONP = 512, CD_LEGGE_ET = 1024
	}

	/// <summary>How a law's value is measured.</summary>
	public enum TipoMisura
	{
		NO_MISURA = 2700, METRI, ADIM, PERCENTUALE_0_1, PERCENTUALE_1_11, PERCENTUALE_1_16, PERCENTUALE_6_25, RESIDUO,
		RESIDUO_MAGGIORAZIONE_15, RESIDUO_MAGGIORAZIONE_25, RESIDUO_MAGGIORAZIONE_30, SOPRAELEVAZIONE_0, SOPRAELEVAZIONE_015,
		SOPRAELEVAZIONE_MIN, SOPRAELEVAZIONE_MAX, EQU_COMUNALE, EQU_PENDENZE, GRADI_SESSAGIMALI = 2718
	}

	/// <summary>The data of a typical section's vertex record (and the block's name).</summary>
	public enum TipoDatoSezione
	{
		SEZIONE_LEGGI = 2750, SEZIONE_NOME, SEZIONE_VERTICE, SEZIONE_X, SEZIONE_Y,
		XY_POLYLINE, X_VERTICE, X_VALORE, Y_VERTICE, Y_VALORE, Y_QUOTE, Y_SOPRAELEVAZIONE, V_POLYLINE,
		PAD_VERTICE, PAD_DISTANZA_MISURA, PAD_PENDENZA, PPAD_VERTICE1, PPAD_VERTICE2, PPAD_DISTANZA_MISURA, PPAD_PENDENZA,
		P2P_VERTICE1, P2P_VERTICE2, P2P_PENDENZA1, P2P_PENDENZA2, POP_VERTICE1, POP_VERTICE2, POP_VERTICE3, POP_DISTANZA_MISURA, POP_PENDENZA,
		PONP_VERTICI, PONP_VERTICE3, PONP_DISTANZA_MISURA, PONP_PENDENZA, ET_VERTICE, ET_PENDENZA1, ET_PENDENZA2
	}

	/// <summary>A typical section: its blocks (centre, margins) in a virtual environment where their vertices are placed by their laws.</summary>
	public interface ISezioneTipo : ICDObjectMgd
	{
		public enum TipoBlocco { BLOCCO_EL_CENTRALE, BLOCCO_EL_MARGINALE_SX, BLOCCO_EL_MARGINALE_DX }

		/// <summary>The block of the picked reference as the section's element of that kind; null when it is no block.</summary>
		ISezioneTipoBlocco setBlocco(TipoBlocco tipo, IEntityIDMgd riferimento);
		/// <summary>Places every vertex by its law; 1 when all were placed, else the messages tell which not.</summary>
		int CalcolaInAmbienteVirtuale();
		/// <summary>Shows the placed section as temporary vectors, the record's vertex highlighted.</summary>
		int GrDrawInAmbienteVirtuale(IDatiRecord evidenziato);
		ISezioneTipoAmbiente getAmbienteVirtuale();
		List<string> getMessaggiErrore();
	}

	/// <summary>An element of a typical section: a block definition whose polyline vertices are records.</summary>
	public interface ISezioneTipoBlocco : ICDObjectMgd
	{
		IGroup getICVertexGroup();
		/// <summary>Writes the placed vertices into the block definition.</summary>
		int UpdateDefinizioneBloccoInDrawing();
		/// <summary>Writes the block's entities to a drawing file.</summary>
		int SaveDwg(string path);
	}

	/// <summary>The virtual environment's parameters and the user's custom variables.</summary>
	public interface ISezioneTipoAmbiente : ICDObjectMgd
	{
		void setVariabiliCustom(ArrayList variabili);
	}

	/// <summary>A vertex record: name, position, law (as written, and as TipoLegge flags under SEZIONE_LEGGI's intero) and the laws' data as texts.</summary>
	internal class VerticeTipo : OggettoCD
	{
		private static readonly Dictionary<int, Campo> campi = new Dictionary<int, Campo>
		{
			[(int)TipoDatoSezione.SEZIONE_VERTICE] = new Campo(ITipo.TIPO_STRINGA, "Vertice"),
			[(int)TipoDatoSezione.SEZIONE_X] = new Campo(ITipo.TIPO_REALE, "X", "m"),
			[(int)TipoDatoSezione.SEZIONE_Y] = new Campo(ITipo.TIPO_REALE, "Y", "m"),
			[(int)TipoDatoSezione.SEZIONE_LEGGI] = new Campo(ITipo.TIPO_STRINGA, "Legge"),
		};
		internal override Dictionary<int, Campo> Campi => campi;
		public override int getCDIstanceType() => 2601;

		public override int getDato(int tipo_dato, DatoMgd datoMgd)
		{
			int res = base.getDato(tipo_dato, datoMgd);
			if (res == 0 && Enum.IsDefined(typeof(TipoDatoSezione), tipo_dato))
			{
				datoMgd.tipo = tipo_dato;
				datoMgd.stringa = "";
				datoMgd.intero = (int)TipoMisura.NO_MISURA;
				return (int)DatoMgd.RES.DATO_OK;
			}
			if (tipo_dato == (int)TipoDatoSezione.SEZIONE_LEGGI)
				datoMgd.intero = Leggi(Stringa(tipo_dato));
			return res;
		}

		/// <summary>A law's data keep their text, their value and how it is measured.</summary>
		public override int setDato(DatoMgd dato)
		{
			if (!campi.ContainsKey(dato.tipo) && Enum.IsDefined(typeof(TipoDatoSezione), dato.tipo))
				valori[dato.tipo] = dato.stringa ?? "";
			return base.setDato(dato);
		}

		/// <summary>The laws named in a law text ("XY", "PAD V1 2% 3"...): the flags of its words.</summary>
		internal static int Leggi(string testo) =>
			(testo ?? "").Split(new[] { ' ', ';', ',', '(', ')' }, StringSplitOptions.RemoveEmptyEntries)
				.Select(p => Enum.TryParse("CD_LEGGE_" + p.ToUpperInvariant(), out TipoLegge l) ? (int)l : 0).Aggregate(0, (a, b) => a | b);
	}

	internal class BloccoTipo : OggettoCD, ISezioneTipoBlocco
	{
		private static readonly Dictionary<int, Campo> campi = new Dictionary<int, Campo> { [(int)TipoDatoSezione.SEZIONE_NOME] = new Campo(ITipo.TIPO_STRINGA, "Nome") };
		internal override Dictionary<int, Campo> Campi => campi;
		internal readonly CDGroup Vertici = new CDGroup { Descrizione = "Vertici" };
		internal IBlockIDMgd Blocco;
		internal IPolylineIDMgd Polilinea;
		public override int getCDIstanceType() => 2602;
		public IGroup getICVertexGroup() => Vertici;

		internal IEnumerable<VerticeTipo> Elenco => Vertici.Cast<IGroupMember>().Select(m => (VerticeTipo)m.getContenuto());

		public int UpdateDefinizioneBloccoInDrawing()
		{
			if (Polilinea == null)
				return 0;
			CADDatoArrayMgd punti = new CADDatoArrayMgd(), dati = new CADDatoArrayMgd();
			foreach (VerticeTipo v in Elenco)
				punti.Add(10, new Point3DMgd(v.Reale((int)TipoDatoSezione.SEZIONE_X), v.Reale((int)TipoDatoSezione.SEZIONE_Y), 0));
			dati.Add((int)CdInterfaceTypes.iPArray, punti);
			return Polilinea.SetDato(dati);
		}

		public int SaveDwg(string path)
		{
			if (Polilinea == null)
				return 0;
			var righe = Elenco.Select(v => string.Format(System.Globalization.CultureInfo.InvariantCulture, "<pt x=\"{0}\" y=\"{1}\" />", v.Reale((int)TipoDatoSezione.SEZIONE_X), v.Reale((int)TipoDatoSezione.SEZIONE_Y)));
			System.IO.File.WriteAllText(path, "<drawing>\n  <entity handle=\"10\" type=\"LWPOLYLINE\" layer=\"0\">" + string.Concat(righe) + "</entity>\n</drawing>\n");
			return 1;
		}
	}

	internal class AmbienteTipo : OggettoCD, ISezioneTipoAmbiente
	{
		private readonly Dictionary<int, Campo> campi = new Dictionary<int, Campo>();
		internal override Dictionary<int, Campo> Campi => campi;
		internal ArrayList Variabili = new ArrayList();
		public override int getCDIstanceType() => 2603;
		public void setVariabiliCustom(ArrayList variabili) { Variabili = variabili; }
	}

	/// <summary>
	/// The typical section. Its vertices keep the positions of the block's polyline; a vertex
	/// whose law is XY (or none) keeps its coordinates, X and Y take the values their data give,
	/// PAD goes from a vertex by a distance at a grade. The other laws are not placed here and
	/// are reported.
	/// </summary>
	internal class SezioneTipo : OggettoCD, ISezioneTipo
	{
		private readonly Dictionary<int, Campo> campi = new Dictionary<int, Campo>();
		internal override Dictionary<int, Campo> Campi => campi;
		private readonly Dictionary<ISezioneTipo.TipoBlocco, BloccoTipo> blocchi = new Dictionary<ISezioneTipo.TipoBlocco, BloccoTipo>();
		private readonly AmbienteTipo ambiente = new AmbienteTipo();
		private readonly List<string> messaggi = new List<string>();
		public override int getCDIstanceType() => (int)ICDObjectMgd.CdIstanceTypes.CD_SEZIONE_TIPO;
		public ISezioneTipoAmbiente getAmbienteVirtuale() => ambiente;
		public List<string> getMessaggiErrore() => messaggi;

		public ISezioneTipoBlocco setBlocco(ISezioneTipo.TipoBlocco tipo, IEntityIDMgd riferimento)
		{
			if (!(riferimento is IBlockRefIDMgd r) || r.GetBlockID(out IBlockIDMgd blocco) == 0)
				return null;
			CADDatoArrayMgd nome = new CADDatoArrayMgd(2), pol = new CADDatoArrayMgd();
			blocco.GetDato(nome);
			BloccoTipo b = new BloccoTipo { Blocco = blocco };
			b.valori[(int)TipoDatoSezione.SEZIONE_NOME] = nome[0].GetStringa();
			CADFactory.GetEntityUtils().SSGetEntity(pol, "_X", null, null, null, blocco);
			b.Polilinea = pol.Select(d => d.GetEntityID()).OfType<IPolylineIDMgd>().FirstOrDefault();
			int n = 0;
			foreach (Point3DMgd p in b.Polilinea == null ? new List<Point3DMgd>() : Disegno.Vertici(b.Polilinea))
			{
				VerticeTipo v = new VerticeTipo();
				v.valori[(int)TipoDatoSezione.SEZIONE_VERTICE] = "V" + (++n);
				v.valori[(int)TipoDatoSezione.SEZIONE_X] = p.x;
				v.valori[(int)TipoDatoSezione.SEZIONE_Y] = p.y;
				v.valori[(int)TipoDatoSezione.SEZIONE_LEGGI] = "XY";
				b.Vertici.addNew(v);
			}
			blocchi[tipo] = b;
			return b;
		}

		private static double Numero(VerticeTipo v, TipoDatoSezione codice, double unita = 1) =>
			double.TryParse(v.Stringa((int)codice).TrimEnd('%'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double d) ? d / unita : 0;

		public int CalcolaInAmbienteVirtuale()
		{
			messaggi.Clear();
			var tutti = blocchi.Values.SelectMany(b => b.Elenco).ToList();
			Func<string, VerticeTipo> vertice = nome => tutti.FirstOrDefault(x => x.Stringa((int)TipoDatoSezione.SEZIONE_VERTICE) == nome);
			foreach (VerticeTipo v in tutti)
			{
				int leggi = VerticeTipo.Leggi(v.Stringa((int)TipoDatoSezione.SEZIONE_LEGGI));
				string nome = v.Stringa((int)TipoDatoSezione.SEZIONE_VERTICE);
				if ((leggi & (int)TipoLegge.CD_LEGGE_X) != 0)
					v.valori[(int)TipoDatoSezione.SEZIONE_X] = (vertice(v.Stringa((int)TipoDatoSezione.X_VERTICE))?.Reale((int)TipoDatoSezione.SEZIONE_X) ?? 0) + Numero(v, TipoDatoSezione.X_VALORE);
				if ((leggi & ((int)TipoLegge.CD_LEGGE_Y | (int)TipoLegge.CD_LEGGE_Y_FISSA)) != 0)
					v.valori[(int)TipoDatoSezione.SEZIONE_Y] = (vertice(v.Stringa((int)TipoDatoSezione.Y_VERTICE))?.Reale((int)TipoDatoSezione.SEZIONE_Y) ?? 0) + Numero(v, TipoDatoSezione.Y_VALORE);
				if ((leggi & (int)TipoLegge.CD_LEGGE_PAD) != 0)
				{
					VerticeTipo da = vertice(v.Stringa((int)TipoDatoSezione.PAD_VERTICE));
					if (da == null)
						messaggi.Add(nome + ": vertice di riferimento mancante");
					else
					{
						double d = Numero(v, TipoDatoSezione.PAD_DISTANZA_MISURA), i = Numero(v, TipoDatoSezione.PAD_PENDENZA, 100);
						v.valori[(int)TipoDatoSezione.SEZIONE_X] = da.Reale((int)TipoDatoSezione.SEZIONE_X) + d;
						v.valori[(int)TipoDatoSezione.SEZIONE_Y] = da.Reale((int)TipoDatoSezione.SEZIONE_Y) + d * i;
					}
				}
				int altre = leggi & ~((int)TipoLegge.CD_LEGGE_XY | (int)TipoLegge.CD_LEGGE_X | (int)TipoLegge.CD_LEGGE_Y | (int)TipoLegge.CD_LEGGE_Y_FISSA | (int)TipoLegge.CD_LEGGE_PAD);
				if (altre != 0)
					messaggi.Add(nome + ": legge " + (TipoLegge)altre + " non calcolata");
			}
			return messaggi.Count == 0 ? 1 : 0;
		}

		public int GrDrawInAmbienteVirtuale(IDatiRecord evidenziato)
		{
			foreach (BloccoTipo b in blocchi.Values)
			{
				CADDatoArrayMgd punti = new CADDatoArrayMgd();
				foreach (VerticeTipo v in b.Elenco)
					punti.Add(10, new Point3DMgd(v.Reale((int)TipoDatoSezione.SEZIONE_X), v.Reale((int)TipoDatoSezione.SEZIONE_Y), 0));
				CADFactory.GetGeneralUtils().GrDraw(punti, 3, 0);
			}
			if ((evidenziato as IGroupMember)?.getContenuto() is VerticeTipo e)
			{
				CADDatoArrayMgd p = new CADDatoArrayMgd();
				p.Add(10, new Point3DMgd(e.Reale((int)TipoDatoSezione.SEZIONE_X), e.Reale((int)TipoDatoSezione.SEZIONE_Y), 0));
				CADFactory.GetGeneralUtils().GrDraw(p, 1, 1);
			}
			return 1;
		}
	}
}
