/*
 * Declares IDatiDictionary, which returns codes and parameters for a requester and a text
 * description of a data type, plus a handler delegate and the Desc kinds.
 */
using Quatania.GenericDatoMgd;
using System.Collections;

namespace Quatania.GenericForms
{
	public delegate void DatiDictionaryEventHandler(object sender, DatiDictionaryEventArgs e);
	public enum Desc : int
	{   // l'ordine è importante (indovina perché) non cambiarlo
		ESTESA_U_MISURA,
		ESTESA,
		BREVE,
		BREVE_U_MISURA,
		U_MISURA,
		STRINGA_VALORE,
		STRINGA_FORMATO,
		STRINGA_FORMATO_U_MISURA,
		STRINGA_DECIMALI
	}
	public interface IDatiDictionary : IDatiComplex
	{
		int getCodici(ArrayList arrayCodici, out IParametri parametri, int richiedente);
		string getDescrizioneDato(int tipo_dato, int tipo_descrizione);
	}
}
