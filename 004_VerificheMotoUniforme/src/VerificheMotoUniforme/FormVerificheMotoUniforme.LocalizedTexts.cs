/*
 * Translates the form's visible text at runtime. The window title comes from a string fetched by a
 * fixed numeric key. Each of the 178 listed controls, and each toolbar item's text or tooltip, is
 * read back, passed through translator.TrMsg and written again. Because the current text is used
 * as input to TrMsg, this relies on the controls already holding their designer-set text.
 */
using System.Windows.Forms;
using App.Core;

namespace VerificheMotoUniforme
{
	public partial class FormVerificheMotoUniforme : Form
	{
		private void ApplyLocalizedTexts()
		{
			// Unlike the other texts, the title is not read back from the form. It is fetched from
			// Module1.GetText with a numeric key and only then translated.
			Calls.SetText(this, translator.TrMsg(Module1.GetText<string>(-964557381)));

			// Each entry is translated on its own, so order does not matter. A control left out of
			// this array keeps whatever text it already has.
			Control[] controls =
			{
				control1, control2, control3, control4, control5, control6, control7, control8, control9, control10,
				control11, control12, control13, control14, control15, control16, control17, control18, control19, control20,
				control21, control22, control23, control24, control25, control26, control27, control28, control29, control30,
				control31, control32, control33, control34, control35, control36, control37, control38, control39, control40,
				control41, control42, control43, control44, control45, control46, control47, control48, control49, control50,
				control51, control52, control53, control54, control55, control56, control57, control58, control59, control60,
				control61, control62, control63, control64, control65, control66, control67, control68, control69, control70,
				control71, control72, control73, control74, control75, control76, control77, control78, control79, control80,
				control81, control82, control83, control84, control85, control86, control87, control88, control89, control90,
				control91, control92, control93, control94, control95, control96, control97, control98, control99, control100,
				control101, control102, control103, control104, control105, control106, control107, control108, control109, control110,
				control111, control112, control113, control114, control115, control116, control117, control118, control119, control120,
				control121, control122, control123, control124, control125, control126, control127, control128, control129, control130,
				control131, control132, control133, control134, control135, control136, control137, control138, control139, control140,
				control141, control142, control143, control144, control145, control146, control147, control148, control149, control150,
				control151, control152, control153, control154, control155, control156, control157, control158, control159, control160,
				control161, control162, control163, control164, control165, control166, control167, control168, control169, control170,
				control171, control172, control173, control174, control175, control176, control177, control178
			};
			foreach (Control control in controls)
			{
				// Each caption goes through the same read, translate and write cycle in
				// TranslateCaption.
				TranslateCaption(control);
			}

			// The toolbar items go through Calls.SetToolTipText and Calls.SetItemText rather than
			// SetText. Each property is handled by its own call, so one item may have its tooltip
			// translated, its item text translated, or both.
			Calls.SetToolTipText(toolItem1, translator.TrMsg(Calls.GetToolTipText(toolItem1)));
			Calls.SetToolTipText(toolItem2, translator.TrMsg(Calls.GetToolTipText(toolItem2)));
			Calls.SetToolTipText(toolComboBox, translator.TrMsg(Calls.GetToolTipText(toolComboBox)));
			Calls.SetToolTipText(toolItem3, translator.TrMsg(Calls.GetToolTipText(toolItem3)));
			Calls.SetItemText(toolItem4, translator.TrMsg(Calls.GetItemText(toolItem4)));
			// verifyButton and toolComboBox appear twice in this block, once for item text and
			// once for tooltip. Removing either call leaves that property untranslated.
			Calls.SetItemText(verifyButton, translator.TrMsg(Calls.GetItemText(verifyButton)));
			Calls.SetItemText(toolItem5, translator.TrMsg(Calls.GetItemText(toolItem5)));
			Calls.SetToolTipText(verifyButton, translator.TrMsg(Calls.GetToolTipText(verifyButton)));
			Calls.SetToolTipText(toolItem6, translator.TrMsg(Calls.GetToolTipText(toolItem6)));
			Calls.SetToolTipText(toolItem7, translator.TrMsg(Calls.GetToolTipText(toolItem7)));
			Calls.SetItemText(toolItem8, translator.TrMsg(Calls.GetItemText(toolItem8)));
			Calls.SetItemText(toolComboBox, translator.TrMsg(Calls.GetItemText(toolComboBox)));
			Calls.SetToolTipText(toolItem9, translator.TrMsg(Calls.GetToolTipText(toolItem9)));
			Calls.SetItemText(toolItem10, translator.TrMsg(Calls.GetItemText(toolItem10)));
			Calls.SetItemText(toolItem11, translator.TrMsg(Calls.GetItemText(toolItem11)));
		}

		/// <summary>
		/// The text currently on the control is the value passed to TrMsg, and the result
		/// overwrites it through Calls.SetText.
		/// </summary>
		private void TranslateCaption(Control control)
		{
			Calls.SetText(control, translator.TrMsg(Calls.GetText(control)));
		}
	}
}
