using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Quatania.CDFoundationMix;
using Quatania.CDEngineeringMix.Sezione;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Quatania.CDLabels")]

namespace Quatania.CDEngineeringMix
{
	/// <summary>What a code of an object holds: its kind (ITipo), description, unit, and whether a form
	/// may edit it and offers a pick button or a list for it.</summary>
	internal class Campo
	{
		public int Tipo;
		public string Descrizione, Unita;
		public bool SoloLettura, Bottone;
		public ICombo Lista;

		public Campo(int tipo, string descrizione, string unita = "", bool soloLettura = false, bool bottone = false, ICombo lista = null)
		{
			Tipo = tipo; Descrizione = descrizione; Unita = unita; SoloLettura = soloLettura; Bottone = bottone; Lista = lista;
		}
	}

	/// <summary>A text column with a pick button (CDGridControl asks it through IText).</summary>
	internal class TestoBottone : IText
	{
		public bool HasButton { get; set; } = true;
		public bool TextBoxEditingReadOnly { get; set; }
		public System.Drawing.Color ForeColor => System.Drawing.Color.Black;
		public System.Drawing.Color BackColor => System.Drawing.Color.White;
		public bool IsBold { get; set; }
		public bool IsItalic { get; set; }

		public int getDato(int tipo_dato, DatoMgd datoMgd)
		{
			datoMgd.booleano = tipo_dato == 0 ? HasButton : TextBoxEditingReadOnly;
			return ITipo.SDOItemHasButton;
		}

		public int setDato(DatoMgd dato) => 0;
	}

	/// <summary>What a grid or sheet of objects may do: everything, columns in the order of the codes.</summary>
	internal class Parametri : IParametri
	{
		private readonly bool modifica;
		public Parametri(bool modifica) { this.modifica = modifica; }
		public int isAllowed(int enumallowed) => enumallowed == 7 ? 0 : modifica ? 1 : 0;
		public int getCodici(ArrayList arrayCodici, out IParametri parametri) { parametri = this; return 0; }
		public int getAllCodici(ArrayList arrayCodiciMgd, out IParametri parametri) { parametri = this; return 0; }
		public int setDatoAt(int index, DatoMgd datoMgd) => 0;
		public int getDato(int tipo_dato, DatoMgd datoMgd) => 0;
		public int setDato(DatoMgd dato) => 0;
	}

	/// <summary>
	/// An engine object whose data are values by code: getDato fills the field of the code's kind,
	/// setDato takes it and raises DatoChanged; forms list the codes (getCodici) and show them
	/// (getDescrizioneDato).
	/// </summary>
	public abstract class OggettoCD : ICDObjectMgd, IDatiDictionary
	{
		internal Dictionary<int, object> valori = new Dictionary<int, object>();
		internal abstract Dictionary<int, Campo> Campi { get; }

		public event DatoEventHandler DatoChanged;

		internal double Reale(int codice) => valori.TryGetValue(codice, out object v) && v is double d ? d : 0;
		internal string Stringa(int codice) => valori.TryGetValue(codice, out object v) && v != null ? Convert.ToString(v, CultureInfo.InvariantCulture) : "";
		internal int Intero(int codice) => valori.TryGetValue(codice, out object v) && v is int i ? i : 0;
		internal bool Booleano(int codice) => valori.TryGetValue(codice, out object v) && v is bool b && b;

		/// <summary>The kind of a code: its field's, else that of the value held.</summary>
		internal int TipoDi(int codice) =>
			Campi.TryGetValue(codice, out Campo c) ? c.Tipo
			: valori.TryGetValue(codice, out object v) ? (v is double ? ITipo.TIPO_REALE : v is int ? ITipo.TIPO_INTERO : v is bool ? ITipo.TIPO_BOOLEANO : ITipo.TIPO_STRINGA)
			: 0;

		public virtual int getDato(int tipo_dato, DatoMgd datoMgd)
		{
			int tipo = TipoDi(tipo_dato);
			if (tipo == 0)
				return 0;
			datoMgd.tipo = tipo_dato;
			datoMgd.reale = Reale(tipo_dato);
			datoMgd.intero = Intero(tipo_dato);
			datoMgd.booleano = Booleano(tipo_dato);
			datoMgd.stringa = Testo(tipo_dato);
			int res = (int)DatoMgd.RES.DATO_OK;
			if (Campi.TryGetValue(tipo_dato, out Campo c))
			{
				if (c.SoloLettura) res |= (int)DatoMgd.RES.READ_ONLY;
				if (c.Bottone) res |= (int)DatoMgd.RES.WINDOWTEXTBUTTON;
				if (c.Tipo == ITipo.TIPO_BOOLEANO) res |= (int)DatoMgd.RES.LOGICO;
				if (c.Lista != null) res |= (int)DatoMgd.RES.SELEZIONE;
			}
			return res;
		}

		/// <summary>Stores the value of the code dato.tipo (from the field of its kind); 1 when taken.</summary>
		public virtual int setDato(DatoMgd dato)
		{
			int tipo = TipoDi(dato.tipo);
			if (tipo == 0 || !Accetta(dato))
				return 0;
			switch (tipo)
			{
				case ITipo.TIPO_REALE: valori[dato.tipo] = dato.reale; break;
				case ITipo.TIPO_INTERO: valori[dato.tipo] = dato.intero; break;
				case ITipo.TIPO_BOOLEANO: valori[dato.tipo] = dato.booleano; break;
				default: valori[dato.tipo] = dato.stringa ?? ""; break;
			}
			Cambiato(dato);
			return 1;
		}

		internal void Cambiato(DatoMgd dato) => DatoChanged?.Invoke(this, new DatoEventArgs(dato));

		/// <summary>A value the object takes (a derived class checks its own).</summary>
		internal virtual bool Accetta(DatoMgd dato) => true;

		public int setDato(DatoMgd dato, int ricalcola_tutto) => setDato(dato);

		/// <summary>The codes a form shows for the requester: kind in tipo, code in intero, name in stringa, read-only in booleano.</summary>
		public virtual int getCodici(ArrayList arrayCodici, out IParametri parametri, int richiedente)
		{
			parametri = ParametriPer(richiedente);
			foreach (int codice in Codici(richiedente))
			{
				Campo c = Campi.TryGetValue(codice, out Campo x) ? x : new Campo(TipoDi(codice), codice.ToString());
				arrayCodici.Add(new DatoMgd(c.Tipo) { intero = codice, stringa = c.Descrizione, booleano = c.SoloLettura, cdObj = (object)c.Lista ?? (c.Bottone ? Bottone(c) : null) });
			}
			return 1;
		}

		internal virtual IEnumerable<int> Codici(int richiedente) => Campi.Keys;

		/// <summary>What a grid of the requester may do.</summary>
		internal virtual IParametri ParametriPer(int richiedente) => new Parametri(true);

		/// <summary>The pick button of a field.</summary>
		internal virtual TestoBottone Bottone(Campo c) => new TestoBottone();

		/// <summary>The value as text (reals with three decimals).</summary>
		internal virtual string Testo(int codice) => TipoDi(codice) == ITipo.TIPO_REALE ? Formatta(Reale(codice)) : Stringa(codice);

		public virtual string getDescrizioneDato(int tipo_dato, int tipo_descrizione)
		{
			Campi.TryGetValue(tipo_dato, out Campo c);
			switch ((Desc)tipo_descrizione)
			{
				case Desc.STRINGA_VALORE:
				case Desc.STRINGA_FORMATO:
					return Testo(tipo_dato);
				case Desc.STRINGA_FORMATO_U_MISURA:
					return Testo(tipo_dato) + (c != null && c.Unita != "" ? " " + c.Unita : "");
				case Desc.U_MISURA:
					return c?.Unita ?? "";
				case Desc.ESTESA_U_MISURA:
				case Desc.BREVE_U_MISURA:
					return (c?.Descrizione ?? "") + (c != null && c.Unita != "" ? " [" + c.Unita + "]" : "");
				case Desc.STRINGA_DECIMALI:
					return "3";
				default:
					return c?.Descrizione ?? "";
			}
		}

		internal static string Formatta(double v) => v.ToString("F3", CultureInfo.CurrentCulture);

		public virtual bool isValido() => true;
		public int isA(int tipo) => tipo == getCDIstanceType() ? 1 : 0;
		public abstract int getCDIstanceType();

		public virtual ICDObjectMgd getCopia()
		{
			OggettoCD copia = (OggettoCD)MemberwiseClone();
			copia.valori = new Dictionary<int, object>(valori);
			copia.DatoChanged = null;
			return copia;
		}

		public virtual void liberaPtr() { }
	}
}
