using System.Collections;
using Quatania.GenericDatoMgd;

namespace Quatania.GenericForms
{
	public delegate void DatiTableEventHandler(object sender, DatiTableEventArgs e);
	/// <summary>
	/// Implements IEnumerable, so a table can be walked with foreach.
	/// </summary>
	public interface IDatiTable : IDatiComplex, IEnumerable
	{
		int getTipo();
		IDatiRecord addNew(IDatiRecord beforeThis);
		int Remove(IDatiRecord record);
		int getCodiciRecord(ArrayList arrayCodiciMgd, out IParametri parametriMgd, int cmd);
		string getDescrizioneTable();
	}
}
