/*
 * Declares IImageDato, whose single member names an image's button flag.
 */
using Quatania.GenericDatoMgd;

namespace Quatania.GenericForms
{
	public enum IImageDato
	{
		HAS_BUTTON
	}
}
