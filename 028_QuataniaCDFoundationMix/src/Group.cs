using System;
using System.Collections;
using System.Collections.Generic;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;

namespace Quatania.CDFoundationMix.Group
{
	public enum ORDINAMENTO
	{
		NESSUNO,
		CRESCENTE,
		DECRESCENTE
	}

	/// <summary>
	/// A table of records (IGroupMember), each holding an engine object. A grid shows it through
	/// IDatiTable; adding, changing and removing records raise RecordAdded/Changed/Removed.
	/// </summary>
	public partial interface IGroup : IDatiTable, ICDObjectMgd
	{
		event DatiTableEventHandler RecordAdded;
		event DatiTableEventHandler RecordChanged;
		event DatiTableEventHandler RecordRemoved;
		IDatiRecord addNew(ICDObjectMgd oggetto, IDatiRecord beforeThis = null);
		IDatiRecord addRiferimento(ICDObjectMgd oggetto, IDatiRecord beforeThis);
		void setTipo(int tipo);
		void setOrdinato(int codice, ORDINAMENTO ordinamento);
		int isEmpty();
		DateTime getDataCreazione();
		DateTime getDataModifica();
	}

	/// <summary>The group. New records the grid asks for are made by Factory as objects of kind getTipo().</summary>
	public partial class CDGroup : IGroup
	{
		private readonly List<IGroupMember> membri = new List<IGroupMember>();
		private int tipo;
		private int codiceOrdine;
		private ORDINAMENTO ordine = ORDINAMENTO.NESSUNO;
		private DateTime creazione = DateTime.Now;
		private DateTime modifica = DateTime.Now;

		public ICDFactory Factory;
		public string Descrizione = "";

		public event DatiTableEventHandler RecordAdded;
		public event DatiTableEventHandler RecordChanged;
		public event DatiTableEventHandler RecordRemoved;
		public event DatoEventHandler DatoChanged;
		internal DatiTableEventHandler RecordChangedHandler => RecordChanged;

		internal List<IGroupMember> Membri => membri;

		public int getTipo() => tipo;
		public void setTipo(int tipo) { this.tipo = tipo; }
		public string getDescrizioneTable() => Descrizione;
		public int isEmpty() => membri.Count == 0 ? IsEmptyRet.True : IsEmptyRet.False;
		public DateTime getDataCreazione() => creazione;
		public DateTime getDataModifica() => modifica;

		public IDatiRecord addNew(IDatiRecord beforeThis = null)
		{
			ICDObjectMgd nuovo = Factory?.AllocaICDObject(tipo);
			return nuovo == null ? null : addNew(nuovo, beforeThis);
		}

		public IDatiRecord addNew(ICDObjectMgd oggetto, IDatiRecord beforeThis = null)
		{
			IGroupMember m = new IGroupMember(this, oggetto);
			int i = membri.IndexOf(beforeThis as IGroupMember);
			membri.Insert(i < 0 ? membri.Count : i, m);
			ordina();
			modificato(RecordAdded, m, null);
			return m;
		}

		public IDatiRecord addRiferimento(ICDObjectMgd oggetto, IDatiRecord beforeThis) => addNew(oggetto, beforeThis);

		public int Remove(IDatiRecord record)
		{
			if (!membri.Remove(record as IGroupMember))
				return 0;
			modificato(RecordRemoved, record, null);
			return 1;
		}

		/// <summary>The columns: the codes of the records' kind, asked of a record's object (or a new one).</summary>
		public int getCodiciRecord(ArrayList arrayCodiciMgd, out IParametri parametriMgd, int cmd)
		{
			parametriMgd = null;
			IDatiDictionary prototipo = (membri.Count > 0 ? membri[0].getContenuto() : Factory?.AllocaICDObject(tipo)) as IDatiDictionary;
			return prototipo == null ? 0 : prototipo.getCodici(arrayCodiciMgd, out parametriMgd, cmd);
		}

		/// <summary>Keeps the records sorted by the value of a code (NESSUNO: as added).</summary>
		public void setOrdinato(int codice, ORDINAMENTO ordinamento)
		{
			codiceOrdine = codice;
			ordine = ordinamento;
			ordina();
		}

		private void ordina()
		{
			if (ordine == ORDINAMENTO.NESSUNO)
				return;
			List<IGroupMember> ordinati = new List<IGroupMember>(membri);
			ordinati.Sort((a, b) => confronta(a, b) * (ordine == ORDINAMENTO.DECRESCENTE ? -1 : 1));
			// stable: equal values keep the order they had
			for (int i = 1; i < ordinati.Count; i++)
				for (int j = i; j > 0 && confronta(ordinati[j - 1], ordinati[j]) == 0 && membri.IndexOf(ordinati[j - 1]) > membri.IndexOf(ordinati[j]); j--)
					(ordinati[j - 1], ordinati[j]) = (ordinati[j], ordinati[j - 1]);
			membri.Clear();
			membri.AddRange(ordinati);
		}

		private int confronta(IGroupMember a, IGroupMember b)
		{
			DatoMgd da = new DatoMgd(), db = new DatoMgd();
			a.getDato(codiceOrdine, da);
			b.getDato(codiceOrdine, db);
			int c = da.reale.CompareTo(db.reale);
			if (c == 0) c = da.intero.CompareTo(db.intero);
			if (c == 0) c = string.Compare(da.stringa, db.stringa, StringComparison.CurrentCultureIgnoreCase);
			return c;
		}

		/// <summary>Moves record after target (null: to the top).</summary>
		internal int moveAfter(IGroupMember record, IDatiRecord target)
		{
			if (!membri.Remove(record))
				return 0;
			membri.Insert(membri.IndexOf(target as IGroupMember) + 1, record);
			modificato(RecordChanged, record, null);
			return 1;
		}

		internal void modificato(DatiTableEventHandler evento, IDatiRecord record, DatoMgd dato)
		{
			modifica = DateTime.Now;
			if (dato != null)
				ordina();
			evento?.Invoke(this, new DatiTableEventArgs(tipo, record, dato));
		}

		public IEnumerator GetEnumerator() => new List<IGroupMember>(membri).GetEnumerator();

		public int getDato(int tipo_dato, DatoMgd datoMgd) => 0;

		public int setDato(DatoMgd dato) => 0;

		public int setDato(DatoMgd dato, int ricalcola_tutto) => setDato(dato);

		public bool isValido() => true;

		public int isA(int tipo) => tipo == (int)WFoundationFactoryID.Group_CDFactory_NET ? 1 : 0;

		public int getCDIstanceType() => (int)WFoundationFactoryID.Group_CDFactory_NET;

		/// <summary>A new group with a copy of each record's object.</summary>
		public ICDObjectMgd getCopia()
		{
			CDGroup copia = new CDGroup { Factory = Factory, Descrizione = Descrizione, tipo = tipo, codiceOrdine = codiceOrdine, ordine = ordine };
			foreach (IGroupMember m in membri)
				copia.membri.Add(new IGroupMember(copia, m.getContenuto().getCopia()));
			return copia;
		}

		public void liberaPtr()
		{
			membri.Clear();
		}
	}

	/// <summary>
	/// A record of a group: its object's values, as a record and as a dictionary; as a cursor
	/// (IEnumerator) it walks its group; as an object (014 reads a vertex record so) it is its object.
	/// </summary>
	public class IGroupMember : IDatiRecord, IDatiDictionary, ICDObjectMgd
	{
		/// <summary>Codes of a polyline vertex record: its group point, point, parameter angle.</summary>
		public const int CD_PUNTOGRP = 1701;
		public const int CD_PUNTO = 1702;
		public const int CD_ANGPAR = 1703;

		private readonly CDGroup gruppo;
		private readonly ICDObjectMgd contenuto;
		private int cursore = -1;

		public IGroupMember(CDGroup gruppo, ICDObjectMgd contenuto)
		{
			this.gruppo = gruppo;
			this.contenuto = contenuto;
		}

		public ICDObjectMgd getContenuto() => contenuto;

		public int getTipo() => contenuto.getCDIstanceType();

		public string getDescrizioneRecord() => gruppo.getDescrizioneTable();

		public string getDescrizioneDato(int tipo_dato, int tipo_descrizione) => (contenuto as IDatiDictionary)?.getDescrizioneDato(tipo_dato, tipo_descrizione) ?? "";

		public int getCodici(ArrayList arrayCodici, out IParametri parametri, int richiedente)
		{
			parametri = null;
			return (contenuto as IDatiDictionary)?.getCodici(arrayCodici, out parametri, richiedente) ?? 0;
		}

		public int moveAfter(IDatiRecord target) => gruppo.moveAfter(this, target);

		event DatoEventHandler ICDObjectMgd.DatoChanged { add => contenuto.DatoChanged += value; remove => contenuto.DatoChanged -= value; }
		int ICDObjectMgd.setDato(DatoMgd dato, int ricalcola_tutto) => setDato(dato);
		bool ICDObjectMgd.isValido() => contenuto.isValido();
		int ICDObjectMgd.isA(int tipo) => contenuto.isA(tipo);
		int ICDObjectMgd.getCDIstanceType() => getTipo();
		ICDObjectMgd ICDObjectMgd.getCopia() => contenuto.getCopia();
		void ICDObjectMgd.liberaPtr() => contenuto.liberaPtr();

		public int getDato(int tipo_dato, DatoMgd datoMgd) => contenuto.getDato(tipo_dato, datoMgd);

		/// <summary>Sets the object's value; an accepted value (DATO_OK) is the group's RecordChanged.</summary>
		public int setDato(DatoMgd dato)
		{
			int res = contenuto.setDato(dato);
			if ((res & (int)DatoMgd.RES.DATO_OK) != 0)
				gruppo.modificato(gruppo.RecordChangedHandler, this, dato);
			return res;
		}

		public object Current => cursore >= 0 && cursore < gruppo.Membri.Count ? gruppo.Membri[cursore] : null;
		public bool MoveNext() => ++cursore < gruppo.Membri.Count;
		public void Reset() { cursore = -1; }
	}
}
