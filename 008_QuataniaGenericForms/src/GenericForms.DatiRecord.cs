/*
 * Declares IDatiRecord, an enumerable record with a type, descriptions and a moveAfter operation
 * returning an int.
 */
using System.Collections;
using Quatania.GenericDatoMgd;

namespace Quatania.GenericForms
{
	public interface IDatiRecord : IDatiComplex, IEnumerator
	{
		int getTipo();
		string getDescrizioneRecord();
		string getDescrizioneDato(int tipo_dato, int tipo_descrizione);
		int moveAfter(IDatiRecord target);
	}
}
