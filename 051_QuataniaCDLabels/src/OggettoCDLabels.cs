using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Quatania.CDFoundationMix;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;

namespace Quatania.CDLabels
{
	/// <summary>What a code of an object holds: its kind (ITipo), name, and whether a form may edit it, offers a pick button or a list for it.</summary>
	internal class Campo
	{
		public int Tipo;
		public string Descrizione;
		public bool SoloLettura, Bottone;
		public ICombo Lista;

		public Campo(int tipo, string descrizione, bool soloLettura = false, bool bottone = false, ICombo lista = null)
		{
			Tipo = tipo; Descrizione = descrizione; SoloLettura = soloLettura; Bottone = bottone; Lista = lista;
		}
	}

	/// <summary>A text column with a pick button (the grids ask it through IText); its text may be read-only.</summary>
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

	/// <summary>A fixed list of choices (code in tipo, text in stringa).</summary>
	internal class Lista : ICombo
	{
		private readonly Func<IEnumerable<string>> voci;
		public Lista(Func<IEnumerable<string>> voci) { this.voci = voci; }

		public int getLista(ArrayList items)
		{
			int i = 0;
			foreach (string v in voci())
				items.Add(new DatoMgd(i++) { stringa = v });
			return items.Count;
		}

		public int getDato(int tipo_dato, DatoMgd datoMgd)
		{
			datoMgd.intero = (int)IComboEnum_dropDownStyle.DROPDOWNLIST;
			return 1;
		}

		public int setDato(DatoMgd dato) => 0;
	}

	/// <summary>What a grid of the objects may do: insert (0), add rows (3), delete (4), edit (5), never drag (7).</summary>
	internal class Parametri : IParametri
	{
		private readonly bool righe;
		public Parametri(bool righe) { this.righe = righe; }
		public int isAllowed(int enumallowed) => enumallowed == 7 || (!righe && enumallowed != 5) ? 0 : 1;
		public int getCodici(ArrayList arrayCodici, out IParametri parametri) { parametri = this; return 0; }
		public int getAllCodici(ArrayList arrayCodiciMgd, out IParametri parametri) { parametri = this; return 0; }
		public int setDatoAt(int index, DatoMgd datoMgd) => 0;
		public int getDato(int tipo_dato, DatoMgd datoMgd) => 0;
		public int setDato(DatoMgd dato) => 0;
	}

	/// <summary>
	/// An object of the labels whose data are values by code: getDato fills the field of the
	/// code's kind, setDato takes it and raises DatoChanged; forms list the codes of a requester
	/// (getCodici) and show them (getDescrizioneDato).
	/// </summary>
	public abstract class OggettoCDLabels : ICDObjectMgd, IDatiDictionary
	{
		internal Dictionary<int, object> valori = new Dictionary<int, object>();
		internal abstract Dictionary<int, Campo> Campi { get; }

		public event DatoEventHandler DatoChanged;

		internal double Reale(int codice) => valori.TryGetValue(codice, out object v) && v is double d ? d : 0;
		internal string Stringa(int codice) => valori.TryGetValue(codice, out object v) && v != null ? Convert.ToString(v, CultureInfo.InvariantCulture) : "";
		internal int Intero(int codice) => valori.TryGetValue(codice, out object v) && v is int i ? i : 0;

		public virtual int getDato(int tipo_dato, DatoMgd datoMgd)
		{
			if (!Campi.TryGetValue(tipo_dato, out Campo c))
				return 0;
			datoMgd.tipo = tipo_dato;
			datoMgd.reale = Reale(tipo_dato);
			datoMgd.intero = Intero(tipo_dato);
			datoMgd.stringa = Testo(tipo_dato);
			int res = (int)DatoMgd.RES.DATO_OK;
			if (c.SoloLettura) res |= (int)DatoMgd.RES.READ_ONLY;
			if (c.Bottone) res |= (int)DatoMgd.RES.WINDOWTEXTBUTTON;
			if (c.Lista != null) res |= (int)DatoMgd.RES.SELEZIONE;
			return res;
		}

		/// <summary>Stores the value of the code dato.tipo from the field of its kind (a real also from its text); 1 when taken.</summary>
		public virtual int setDato(DatoMgd dato)
		{
			if (!Campi.TryGetValue(dato.tipo, out Campo c))
				return 0;
			switch (c.Tipo)
			{
				case ITipo.TIPO_REALE: valori[dato.tipo] = dato.reale; break;
				case ITipo.TIPO_INTERO: valori[dato.tipo] = dato.intero; break;
				default: valori[dato.tipo] = dato.stringa ?? ""; break;
			}
			Cambiato(dato);
			return 1;
		}

		internal void Cambiato(DatoMgd dato) => DatoChanged?.Invoke(this, new DatoEventArgs(dato));

		public int setDato(DatoMgd dato, int ricalcola_tutto) => setDato(dato);

		/// <summary>The codes a form shows for the requester: kind in tipo, code in intero, name in stringa, read-only in booleano.</summary>
		public int getCodici(ArrayList arrayCodici, out IParametri parametri, int richiedente)
		{
			parametri = new Parametri(richiedente == 0);
			foreach (int codice in Codici(richiedente))
			{
				Campo c = Campi[codice];
				arrayCodici.Add(new DatoMgd(c.Tipo) { intero = codice, stringa = c.Descrizione, booleano = c.SoloLettura, cdObj = (object)c.Lista ?? (c.Bottone ? new TestoBottone { TextBoxEditingReadOnly = c.Tipo != ITipo.TIPO_REALE } : null) });
			}
			return 1;
		}

		internal abstract IEnumerable<int> Codici(int richiedente);

		/// <summary>The value as text (reals with three decimals).</summary>
		internal virtual string Testo(int codice) =>
			Campi.TryGetValue(codice, out Campo c) && c.Tipo == ITipo.TIPO_REALE ? Reale(codice).ToString("F3", CultureInfo.CurrentCulture) : Stringa(codice);

		public string getDescrizioneDato(int tipo_dato, int tipo_descrizione)
		{
			switch ((Desc)tipo_descrizione)
			{
				case Desc.STRINGA_VALORE:
				case Desc.STRINGA_FORMATO:
				case Desc.STRINGA_FORMATO_U_MISURA:
					return Testo(tipo_dato);
				case Desc.STRINGA_DECIMALI:
					return "3";
				case Desc.U_MISURA:
					return "";
				default:
					return Campi.TryGetValue(tipo_dato, out Campo c) ? c.Descrizione : "";
			}
		}

		public virtual bool isValido() => true;
		public int isA(int tipo) => tipo == getCDIstanceType() ? 1 : 0;
		public abstract int getCDIstanceType();

		public virtual ICDObjectMgd getCopia()
		{
			OggettoCDLabels copia = (OggettoCDLabels)MemberwiseClone();
			copia.valori = new Dictionary<int, object>(valori);
			copia.DatoChanged = null;
			return copia;
		}

		public virtual void liberaPtr() { }
	}
}
