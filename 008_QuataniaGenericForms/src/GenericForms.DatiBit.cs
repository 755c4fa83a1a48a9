/*
 * Declares IBitDato, a complex data item that fills a caller-supplied ArrayList with its bits.
 */
using System.Collections;
using Quatania.GenericDatoMgd;

namespace Quatania.GenericForms
{
	public interface IBitDato : IDatiComplex
	{
		int getListaBit(ArrayList bits);
	}
}
