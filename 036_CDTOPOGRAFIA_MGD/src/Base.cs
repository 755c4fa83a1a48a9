using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;

namespace CDTOPOGRAFIA_MGD
{
	/// <summary>One value of an engine object: its code, kind (ITipo; 13 a symbol picture), caption,
	/// unit, decimals, the items of a choice, whether it is read-only or has a button, and its default.</summary>
	internal class Campo
	{
		public const int SIMBOLO = 13;
		public int Codice, Tipo, Decimali;
		public string Descrizione, UM;
		public string[] Lista;
		public bool SoloLettura, Bottone;
		public object Default;

		public Campo(int codice, int tipo, string descrizione, object def = null, string um = "", int decimali = 3)
		{
			Codice = codice; Tipo = tipo; Descrizione = descrizione; UM = um; Decimali = decimali;
			Default = tipo == PUNTO ? new Point3DMgd() : def ?? (tipo == ITipo.TIPO_REALE ? 0.0 : tipo == ITipo.TIPO_INTERO ? 0 : tipo == ITipo.TIPO_BOOLEANO ? (object)false : "");
		}

		public static Campo S(int c, string d, string def = "") => new Campo(c, ITipo.TIPO_STRINGA, d, def);
		public static Campo R(int c, string d, double def = 0, string um = "", int dec = 3) => new Campo(c, ITipo.TIPO_REALE, d, def, um, dec);
		public static Campo I(int c, string d, int def = 0) => new Campo(c, ITipo.TIPO_INTERO, d, def);
		public static Campo B(int c, string d, bool def = false) => new Campo(c, ITipo.TIPO_BOOLEANO, d, def);
		public static Campo L(int c, string d, params string[] lista) => new Campo(c, ITipo.TIPO_STRINGA, d, lista[0]) { Lista = lista };
		public static Campo Sim(int c, string d = "Simbolo") => new Campo(c, SIMBOLO, d, "") { Bottone = true };
		/// <summary>A number kept as typed (coordinates): empty or a number.</summary>
		public static Campo N(int c, string d) => new Campo(c, ITipo.TIPO_STRINGA, d, "") { Numerico = true };
		/// <summary>A point (x, y, z), kept out of the grids.</summary>
		public static Campo P(int c, string d) => new Campo(c, PUNTO, d, "");
		public bool Numerico;
		public const int PUNTO = -1;
		public Campo RO() { SoloLettura = true; return this; }
		public Campo Btn() { Bottone = true; return this; }
	}

	/// <summary>The items of a choice, as the forms read them (getLista); a plain drop-down list.</summary>
	internal class ComboTO : ICombo
	{
		private readonly string[] lista;
		public ComboTO(string[] lista) { this.lista = lista; }
		public int getLista(ArrayList items)
		{
			for (int i = 0; i < lista.Length; i++)
				items.Add(new DatoMgd(i) { stringa = lista[i] });
			return lista.Length;
		}
		public int getDato(int tipo_dato, DatoMgd d) { d.intero = (int)IComboEnum_dropDownStyle.DROPDOWNLIST; return 1; }
		public int setDato(DatoMgd dato) => 0;
	}

	/// <summary>A text value with a button (symbols, file names, vertex names).</summary>
	internal class TestoTO : IText
	{
		public bool HasButton { get; set; } = true;
		public bool TextBoxEditingReadOnly { get; set; }
		public Color ForeColor => Color.Black;
		public Color BackColor => Color.White;
		public bool IsBold { get; set; }
		public bool IsItalic { get; set; }
		public int getDato(int tipo_dato, DatoMgd d)
		{
			d.booleano = tipo_dato == (int)ITextDato.HAS_BUTTON ? HasButton : TextBoxEditingReadOnly;
			return ITipo.SDOItemHasButton;
		}
		public int setDato(DatoMgd dato) => 0;
	}

	/// <summary>
	/// An object of the survey engine: its values by code (Campi), read and written through
	/// getDato/setDato as the grids and property sheets of GenericForms do.
	/// </summary>
	internal abstract class OggettoTO : ICDObjectMgd, IDatiDictionary
	{
		internal static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
		internal static IDizionarioMgd Diz => IDizionarioFactoryMgd.getFactory().getDizionario("CDTOPOGRAFIA_MGD.dll");
		private static readonly Dictionary<Type, Dictionary<int, Campo>> indici = new Dictionary<Type, Dictionary<int, Campo>>();

		protected Dictionary<int, object> valori = new Dictionary<int, object>();
		public event DatoEventHandler DatoChanged;

		/// <summary>The values, in the order files and grids use.</summary>
		public abstract Campo[] Campi { get; }
		public abstract int Classe { get; }
		/// <summary>The codes shown to a requester (grid command or panel); all by default.</summary>
		protected virtual IEnumerable<int> CodiciPer(int richiedente) => Campi.Select(c => c.Codice);
		/// <summary>Another code that stands for one of Campi.</summary>
		protected virtual int Alias(int codice) => codice;

		internal Campo campo(int codice)
		{
			Dictionary<int, Campo> ix;
			lock (indici)
				if (!indici.TryGetValue(GetType(), out ix))
					indici[GetType()] = ix = Campi.ToDictionary(c => c.Codice);
			ix.TryGetValue(Alias(codice), out Campo c);
			return c;
		}

		internal object this[int codice]
		{
			get { Campo c = campo(codice); return c == null ? null : valori.TryGetValue(c.Codice, out object v) ? v : c.Default; }
			set { Campo c = campo(codice); if (c != null) valori[c.Codice] = value; }
		}
		internal string S(int c) => Convert.ToString(this[c] ?? "", Inv);
		internal double R(int c) => this[c] is double d ? d : Num(S(c));
		internal bool B(int c) => this[c] is bool b && b;
		internal int I(int c) => this[c] is int i ? i : (int)R(c);

		/// <summary>A number typed in either culture ("12,5" or "12.5"); 0 when it is no number.</summary>
		internal static double Num(string s)
		{
			s = (s ?? "").Trim();
			return double.TryParse(s.Replace(',', '.'), NumberStyles.Float, Inv, out double d) ? d : 0;
		}
		internal static bool IsNum(string s) => double.TryParse((s ?? "").Trim().Replace(',', '.'), NumberStyles.Float, Inv, out _);

		public virtual int getDato(int tipo_dato, DatoMgd d)
		{
			Campo c = campo(tipo_dato);
			if (c == null)
				return 0;
			object v = this[tipo_dato];
			if (v is Point3DMgd p)
				d.punto = new Point3DMgd(p.x, p.y, p.z);
			d.stringa = Testo(c, v);
			d.reale = v is double r ? r : v is int n ? n : Num(d.stringa);
			d.intero = v is int i ? i : v is bool b ? (b ? 1 : 0) : (int)d.reale;
			d.booleano = v is bool bb && bb;
			d.cdObj = c.Lista != null ? new ComboTO(c.Lista) : c.Bottone ? new TestoTO { TextBoxEditingReadOnly = c.Tipo == Campo.SIMBOLO } : null;
			int res = (int)DatoMgd.RES.DATO_OK;
			if (!c.SoloLettura)
				res |= (int)DatoMgd.RES.READ_ONLY;   // GenericForms reads this bit as "may be changed"
			if (c.Lista != null)
				res |= (int)(DatoMgd.RES.COMBO | DatoMgd.RES.RES_CDOBJECT | DatoMgd.RES.PER_DATO_VALIDO_CD | DatoMgd.RES.RES2);
			else if (c.Tipo == ITipo.TIPO_BOOLEANO)
				res |= (int)DatoMgd.RES.LOGICO;
			else if (c.Bottone && c.Tipo != Campo.SIMBOLO)
				res |= (int)DatoMgd.RES.WINDOWTEXTBUTTON;
			return res;
		}

		/// <summary>Sets a value: a real or integer from its field, or from the text when the field is a text
		/// or the text is the only thing given; accepted values answer DATO_OK plus "may be changed".</summary>
		public virtual int setDato(DatoMgd d)
		{
			Campo c = campo(d.tipo);
			if (c == null || c.SoloLettura)
				return 0;
			object v;
			switch (c.Tipo)
			{
				case ITipo.TIPO_REALE: v = d.reale; break;
				case ITipo.TIPO_INTERO: v = d.intero; break;
				case ITipo.TIPO_BOOLEANO: v = d.booleano; break;
				case Campo.PUNTO: v = new Point3DMgd(d.punto.x, d.punto.y, d.punto.z); break;
				default:
					if (c.Numerico && (d.stringa ?? "").Trim() != "" && !IsNum(d.stringa))
						return 0; v = d.stringa ?? ""; break;
			}
			this[c.Codice] = v;
			Modificato(c.Codice);
			DatoChanged?.Invoke(this, new DatoEventArgs(d));
			return Accettato;
		}

		/// <summary>
		/// What an accepted setDato answers: a table row's record exactly DATO_OK (CDGridControl), a
		/// property sheet's object DATO_OK plus the bit CDDictionaryControl reads as "written".
		/// </summary>
		protected virtual int Accettato => (int)DatoMgd.RES.DATO_OK;
		protected const int ACCETTATO_SCHEDA = (int)(DatoMgd.RES.DATO_OK | DatoMgd.RES.READ_ONLY);

		public int setDato(DatoMgd dato, int ricalcola_tutto) => setDato(dato);

		protected virtual void Modificato(int codice) { }

		internal static string Testo(Campo c, object v)
		{
			if (v is Point3DMgd p)
				return Scrivi(p.x) + ";" + Scrivi(p.y) + ";" + Scrivi(p.z);
			if (v is double r)
				return r.ToString("F" + c.Decimali, CultureInfo.CurrentCulture);
			if (v is bool b)
				return b ? ITipo.SDOStringaTRUE : ITipo.SDOStringaFALSE;
			return Convert.ToString(v ?? "", CultureInfo.CurrentCulture);
		}

		public int getCodici(ArrayList arrayCodici, out IParametri parametri, int richiedente)
		{
			parametri = null;
			foreach (int codice in CodiciPer(richiedente))
			{
				Campo c = campo(codice);
				if (c == null || c.Tipo == Campo.PUNTO)
					continue;
				arrayCodici.Add(new DatoMgd(c.Tipo == ITipo.TIPO_BOOLEANO ? ITipo.TIPO_BOOLEANO : c.Tipo)
				{
					intero = codice, stringa = Diz.TrMsg(c.Descrizione), booleano = c.SoloLettura,
					cdObj = c.Lista != null ? new ComboTO(c.Lista.Select(Diz.TrMsg).ToArray()) : c.Bottone ? new TestoTO { TextBoxEditingReadOnly = c.Tipo == Campo.SIMBOLO } : null
				});
			}
			return 1;
		}

		public string getDescrizioneDato(int tipo_dato, int tipo_descrizione)
		{
			Campo c = campo(tipo_dato);
			if (c == null)
				return "";
			switch ((Desc)tipo_descrizione)
			{
				case Desc.U_MISURA: return c.UM;
				case Desc.STRINGA_VALORE: case Desc.STRINGA_FORMATO: return Testo(c, this[tipo_dato]);
				case Desc.STRINGA_FORMATO_U_MISURA: return Testo(c, this[tipo_dato]) + " " + c.UM;
				case Desc.STRINGA_DECIMALI: return c.Decimali.ToString();
				case Desc.ESTESA_U_MISURA: case Desc.BREVE_U_MISURA: return Diz.TrMsg(c.Descrizione) + (c.UM != "" ? " [" + c.UM + "]" : "");
				default: return Diz.TrMsg(c.Descrizione);
			}
		}

		public bool isValido() => true;
		public int isA(int tipo) => tipo == Classe ? 1 : 0;
		public int getCDIstanceType() => Classe;
		public bool isPtrEqual(object altro) => ReferenceEquals(this, altro);

		/// <summary>A copy with its own values and copies of its child tables.</summary>
		public virtual ICDObjectMgd getCopia()
		{
			OggettoTO copia = (OggettoTO)MemberwiseClone();
			copia.valori = new Dictionary<int, object>(valori);
			copia.DatoChanged = null;
			copia.CopiaFigli();
			return copia;
		}
		protected virtual void CopiaFigli() { }

		public virtual void liberaPtr() { }

		// --- child tables ---

		internal static CDGroup Gruppo(int tipo, string descrizione)
		{
			CDGroup g = new CDGroup { Factory = new CDRilievoFactory(), Descrizione = descrizione };
			g.setTipo(tipo);
			return g;
		}

		internal static CDGroup CopiaGruppo(IGroup g) => (CDGroup)g.getCopia();

		internal static IEnumerable<T> Membri<T>(IGroup g) where T : class
		{
			foreach (IGroupMember m in g)
				if (m.getContenuto() is T t)
					yield return t;
		}

		// --- one line of a field book: the values of Campi separated by '|' ---

		internal virtual string Riga() => string.Join("|", Campi.Select(c => Scrivi(this[c.Codice]).Replace("|", "/")));

		internal virtual void LeggiRiga(string[] campi, int da)
		{
			for (int i = 0; i < Campi.Length && da + i < campi.Length; i++)
				valori[Campi[i].Codice] = Leggi(Campi[i], campi[da + i]);
		}

		internal static string Scrivi(object v) => v is Point3DMgd p ? Scrivi(p.x) + ";" + Scrivi(p.y) + ";" + Scrivi(p.z) : v is double d ? d.ToString("R", Inv) : v is bool b ? (b ? "1" : "0") : Convert.ToString(v ?? "", Inv);

		internal static object Leggi(Campo c, string s)
		{
			switch (c.Tipo)
			{
				case ITipo.TIPO_REALE: return Num(s);
				case ITipo.TIPO_INTERO: return (int)Num(s);
				case ITipo.TIPO_BOOLEANO: return s.Trim() == "1" || s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase);
				case Campo.PUNTO:
					string[] xyz = (s + ";;").Split(';');
					return new Point3DMgd(Num(xyz[0]), Num(xyz[1]), Num(xyz[2]));
				default: return s;
			}
		}
	}

	/// <summary>Angles in gon (400 a circle) and the small geometry the computations share.</summary>
	internal static class Geo
	{
		public const double GON = Math.PI / 200.0;
		public static double Norm(double g) { g %= 400; return g < 0 ? g + 400 : g; }
		/// <summary>Azimuth from north, clockwise, in gon.</summary>
		public static double Azimut(double e1, double n1, double e2, double n2) => Norm(Math.Atan2(e2 - e1, n2 - n1) / GON);
		/// <summary>Difference of two directions, in -200..200 gon.</summary>
		public static double Diff(double a, double b) { double d = Norm(a - b); return d > 200 ? d - 400 : d; }
	}
}
