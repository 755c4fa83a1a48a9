/*
 * Declares IRangeDato, numbering a range's maximum, minimum and divisions from 1.
 */
using Quatania.GenericDatoMgd;

namespace Quatania.GenericForms
{
	public enum IRangeDato
	{
		MAX = 1,
		MIN = 2,
		DIVISIONI = 3
	}
}
