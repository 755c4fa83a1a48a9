using System;
using Quatania.GenericDatoMgd;

namespace Quatania.GenericForms
{
	/// <summary>What a table event is about: the table's kind, the record and the value (any may be null).</summary>
	public class DatiTableEventArgs : EventArgs
	{
		public int Tipo;
		public IDatiRecord Record;
		public DatoMgd Dato;
		public int SubType = -1;

		public DatiTableEventArgs(int tipo, IDatiRecord record, DatoMgd dato)
		{
			Tipo = tipo;
			Record = record;
			Dato = dato;
		}
	}

	/// <summary>A value of a dictionary about to change; the handler may fill Dato, Cancel, or ask a reload.</summary>
	public class DatiDictionaryEventArgs : EventArgs
	{
		public DatoMgd Dato;
		public int SubType = -1;
		public bool Cancel;
		public bool ForceUpdate;

		public DatiDictionaryEventArgs(DatoMgd dato)
		{
			Dato = dato;
		}
	}

	public class DataGridViewCDTextButtonCellEventArgs : EventArgs
	{
		public int RowIndex { get; }
		public int ColumnIndex { get; }
		public string InputValue { get; set; }

		public DataGridViewCDTextButtonCellEventArgs(int columnIndex, int rowIndex)
		{
			ColumnIndex = columnIndex;
			RowIndex = rowIndex;
		}
	}

	/// <summary>A value kept in a range: getDato/setDato with IRangeDato MIN, MAX, DIVISIONI.</summary>
	public interface IRange : IDatiComplex { }

	/// <summary>A picture column: getDato(IImageDato.HAS_BUTTON) flags the button.</summary>
	public interface IImage : IDatiComplex { }
}
