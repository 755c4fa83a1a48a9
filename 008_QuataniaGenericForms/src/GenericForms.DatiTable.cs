/*
 * Declares IDatiTable, an enumerable collection of IDatiRecord items that can add, remove and
 * describe records and return their codes, plus a handler delegate and ref-style wrappers for the
 * two code queries.
 */
using System.Collections;
using Quatania.GenericDatoMgd;

namespace Quatania.GenericForms
{
	public delegate void DatiTableEventHandler(object sender, DatiTableEventArgs e);
	public interface IDatiTable : IDatiComplex, IEnumerable
	{
		int getTipo();
		/// <summary>
		/// With no argument, beforeThis is null; where a null argument places the new record is up
		/// to the implementation.
		/// </summary>
		IDatiRecord addNew(IDatiRecord beforeThis = null);
		int Remove(IDatiRecord record);
		int getCodiciRecord(ArrayList arrayCodiciMgd, out IParametri parametriMgd, int cmd);
		string getDescrizioneTable();
	}

	/// <summary>The calls that hand the parameters in with ref rather than out.</summary>
	public static class DatiRefExtensions
	{
		/// <summary>
		/// The ref parameter is forwarded as the out argument, so the callee must assign it and
		/// whatever the caller stored there on entry is overwritten.
		/// </summary>
		public static int getCodiciRecord(this IDatiTable t, ArrayList arrayCodiciMgd, ref IParametri parametriMgd, int cmd) => t.getCodiciRecord(arrayCodiciMgd, out parametriMgd, cmd);
		public static int getCodici(this IDatiDictionary d, ArrayList arrayCodici, ref IParametri parametri, int richiedente) => d.getCodici(arrayCodici, out parametri, richiedente);
	}
}
