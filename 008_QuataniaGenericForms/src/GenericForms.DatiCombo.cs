/*
 * Declares ICombo, which fills an ArrayList with its items, and enums naming a combo property and
 * its three drop-down styles.
 */
using System.Collections;
using Quatania.GenericDatoMgd;

namespace Quatania.GenericForms
{
	public interface ICombo : IDatiComplex
	{
		int getLista(ArrayList items);
	}
	public enum IComboDato
	{
		DROPDOWNSTYLE
	}
	public enum IComboEnum_dropDownStyle
	{
		SIMPLE = 1,
		DROPDOWN = 2,
		DROPDOWNLIST = 3
	}
}
