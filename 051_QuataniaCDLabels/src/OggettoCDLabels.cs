using System;
using System.Collections;
using System.Collections.Generic;
using Quatania.CDEngineeringMix;
using Quatania.CDFoundationMix;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;

namespace Quatania.CDLabels
{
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
	/// An object of the labels: the engine's object by codes (OggettoCD), answering only the codes of
	/// its fields; a grid of them adds rows for requester 0 only; a picked non-real text is read-only.
	/// </summary>
	public abstract class OggettoCDLabels : OggettoCD
	{
		public override int getDato(int tipo_dato, DatoMgd datoMgd) => Campi.ContainsKey(tipo_dato) ? base.getDato(tipo_dato, datoMgd) : 0;

		public override int setDato(DatoMgd dato) => Campi.ContainsKey(dato.tipo) ? base.setDato(dato) : 0;

		internal override IParametri ParametriPer(int richiedente) => new Parametri(richiedente == 0);

		internal override TestoBottone Bottone(Campo c) => new TestoBottone { TextBoxEditingReadOnly = c.Tipo != ITipo.TIPO_REALE };
	}
}
