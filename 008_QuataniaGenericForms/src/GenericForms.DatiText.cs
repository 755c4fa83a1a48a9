/*
 * Declares IText, a complex data item exposing button, read-only editing, colour and bold/italic
 * settings, one property per ITextDato member; the two colours can only be read, the other four
 * can also be set.
 */
using System.Drawing;
using Quatania.GenericDatoMgd;

namespace Quatania.GenericForms
{
	/// <summary>
	/// The members take implicit values 0 to 5 in this order.
	/// </summary>
	public enum ITextDato
	{
		HAS_BUTTON,
		TEXTBOX_EDITING_READONLY,
		FORE_COLOR,
		BACK_COLOR,
		IS_BOLD,
		IS_ITALIC
	}
	public interface IText : IDatiComplex
	{
		bool HasButton { get; set; }                           // ITextDato.HAS_BUTTON
		bool TextBoxEditingReadOnly { get; set; }              // ITextDato.TEXTBOX_EDITING_READONLY

		Color ForeColor { get; }                               // ITextDato.FORE_COLOR
		Color BackColor { get; }                               // ITextDato.BACK_COLOR
		bool IsBold { get; set; }                              // ITextDato.IS_BOLD
		bool IsItalic { get; set; }                            // ITextDato.IS_ITALIC
	}
}
