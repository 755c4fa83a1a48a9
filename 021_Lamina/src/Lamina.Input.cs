/*
 * Handles the main form's input events. Two key-press filters compare the typed character with key
 * codes from Module1 and, on a match, run validation on the text box's parent form.
 * RefreshFormState runs on tab or input changes: it relabels SharedInputsGroup, enables or
 * disables the input boxes and menu items for the selected tab, and then either redraws that tab's
 * results or clears them. Each clearing method blanks one tab's boxes, draws the empty graph and
 * sets that tab's calculator flag from a Module1 value, so the next refresh decides again whether
 * results exist.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Singletons;

namespace Lamina
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Compares the key char with two Module1 codes. The tests are separate ifs rather than
		/// else-if, and each reads the char again through KeyCharReader.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FilterNumericKeyPress(object sender, KeyPressEventArgs e)
		{
			if (KeyCharReader.ReadKeyChar.Invoke(e) == Module1.op<int>(-1654131125))
			{
				// sender as TextBox gives null for any sender that is not a TextBox, and that null
				// goes straight to FindForm.
				FormValidator.Validate.Invoke(ParentFormFinder.FindForm.Invoke(sender as TextBox));
			}
			if (KeyCharReader.ReadKeyChar.Invoke(e) == Module1.ot<int>(-1424211879))
			{
				// This key also writes into QuMaxBox before the sender's text is passed on, so
				// QuMaxBox changes whichever field was typed in.
				ControlTextSetter.SetText.Invoke(QuMaxBox, Module1.op<string>(195013765));
				// Validation runs after the SetText call, so it sees the new QuMaxBox text.
				FormValidator.Validate.Invoke(ParentFormFinder.FindForm.Invoke(sender as TextBox));
			}
		}

		/// <summary>
		/// Has the same shape as FilterNumericKeyPress but uses its own key codes and writes to
		/// TcBox instead of QuMaxBox.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FilterDecimalKeyPress(object sender, KeyPressEventArgs e)
		{
			if (KeyCharReader.ReadKeyChar.Invoke(e) == Module1.os<int>(1982618183))
			{
				FormValidator.Validate.Invoke(ParentFormFinder.FindForm.Invoke(sender as TextBox));
			}
			if (KeyCharReader.ReadKeyChar.Invoke(e) == Module1.os<int>(-2073361013))
			{
				// As in the numeric filter, this key also overwrites TcBox regardless of
				// which box raised the event.
				ControlTextSetter.SetText.Invoke(TcBox, Module1.op<string>(195013765));
				FormValidator.Validate.Invoke(ParentFormFinder.FindForm.Invoke(sender as TextBox));
			}
		}

		/// <summary>
		/// Finds the selected tab by reference comparison against four tab pages. If none of them
		/// matches, the method returns without changing anything.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RefreshFormState(object sender, EventArgs e)
		{
			// These start values come from Module1 and are overwritten only when a TryParse
			// succeeds. The branches use only the success result of each parse, as a gate.
			double kOrTcValue = Module1.ot<double>(1032387559);
			double quMaxValue = Module1.oq<double>(-1919174192);

			// The routing branch parses nothing. laminationCalc.IsCalculated alone decides whether
			// tab content is refreshed or the empty graph is drawn.
			if (ReferenceEquals(SelectedTabReader.ReadSelectedTab.Invoke(mainTabs), RoutingTab))
			{
				ControlTextSetter.SetText.Invoke(SharedInputsGroup, translator.TrMsg(Module1.op<string>(-995164405)));
				ControlEnabler.SetEnabled.Invoke(RainABox, Module1.ou<int>(906525532) != 0);
				ControlEnabler.SetEnabled.Invoke(RainNBox, Module1.ot<int>(658159384) != 0);
				ControlEnabler.SetEnabled.Invoke(FiBox, Module1.ot<int>(658159384) != 0);
				ControlEnabler.SetEnabled.Invoke(QuMaxBox, Module1.ot<int>(658159384) != 0);
				ToolStripItemEnabler.SetEnabled.Invoke(ShowQuMenu, Module1.op<int>(-265236942) != 0);
				ToolStripItemEnabler.SetEnabled.Invoke(ShowHeightsMenu, Module1.ou<int>(-1833624479) != 0);
				ToolStripItemEnabler.SetEnabled.Invoke(ShowVolumesMenu, Module1.ou<int>(-1833624479) != 0);
				if (laminationCalc.IsCalculated)
				{
					RefreshTabContent();
				}
				else
				{
					CreateVoidGraph();
				}
				return;
			}

			if (ReferenceEquals(SelectedTabReader.ReadSelectedTab.Invoke(mainTabs), InvasoTab))
			{
				ControlTextSetter.SetText.Invoke(SharedInputsGroup, translator.TrMsg(Module1.os<string>(-1088161763)));
				ToolStripItemEnabler.SetEnabled.Invoke(ShowHeightsMenu, Module1.oq<int>(1943859111) != 0);
				ToolStripItemEnabler.SetEnabled.Invoke(ShowVolumesMenu, Module1.os<int>(-856476994) != 0);
				ControlEnabler.SetEnabled.Invoke(RainABox, Module1.ot<int>(-1785701617) != 0);
				ControlEnabler.SetEnabled.Invoke(RainNBox, Module1.op<int>(943872737) != 0);
				ControlEnabler.SetEnabled.Invoke(FiBox, Module1.os<int>(1593184557) != 0);
				ControlEnabler.SetEnabled.Invoke(QuMaxBox, Module1.op<int>(943872737) != 0);
				// Both KBox and QuMaxBox must parse with the form's culture. Because ||
				// short-circuits, QuMaxBox is not read when KBox fails.
				if (!DoubleParser.TryParse.Invoke(ControlTextReader.ReadText.Invoke(KBox), (NumberStyles)Module1.ou<int>(-1767395920), culture, ref kOrTcValue)
					|| !DoubleParser.TryParse.Invoke(ControlTextReader.ReadText.Invoke(QuMaxBox), (NumberStyles)Module1.ou<int>(-1767395920), culture, ref quMaxValue))
				{
					// A parse failure and a missing result take the same path: ClearInputFields
					// blanks the invaso boxes and also sets invasoCalc.IsCalculated.
					ClearInputFields();
					return;
				}
				if (!invasoCalc.IsCalculated)
				{
					ClearInputFields();
					return;
				}
				// The reservoir display is updated before the tab content is refreshed.
				UpdateReservoirDisplay();
				RefreshTabContent();
				return;
			}

			if (ReferenceEquals(SelectedTabReader.ReadSelectedTab.Invoke(mainTabs), CinematicoTab))
			{
				ControlTextSetter.SetText.Invoke(SharedInputsGroup, translator.TrMsg(Module1.op<string>(-888988029)));
				ToolStripItemEnabler.SetEnabled.Invoke(ShowHeightsMenu, Module1.oq<int>(1943859111) != 0);
				ToolStripItemEnabler.SetEnabled.Invoke(ShowVolumesMenu, Module1.oq<int>(1943859111) != 0);
				ControlEnabler.SetEnabled.Invoke(RainABox, Module1.os<int>(1593184557) != 0);
				ControlEnabler.SetEnabled.Invoke(RainNBox, Module1.ou<int>(-1833624479) != 0);
				ControlEnabler.SetEnabled.Invoke(FiBox, Module1.oq<int>(431177704) != 0);
				ControlEnabler.SetEnabled.Invoke(QuMaxBox, Module1.oq<int>(431177704) != 0);
				// The three conditions are tested left to right, so cinematicCalc.IsCalculated is
				// read only after TcBox and QuMaxBox have both parsed. The NumberStyles for the
				// two parses come from different Module1 calls.
				if (!DoubleParser.TryParse.Invoke(ControlTextReader.ReadText.Invoke(TcBox), (NumberStyles)Module1.ou<int>(-1767395920), culture, ref kOrTcValue)
					|| !DoubleParser.TryParse.Invoke(ControlTextReader.ReadText.Invoke(QuMaxBox), (NumberStyles)Module1.op<int>(419214918), culture, ref quMaxValue)
					|| !cinematicCalc.IsCalculated)
				{
					// Any failure clears the kinematic boxes and sets cinematicCalc's flag.
					ClearResultFields();
					return;
				}
				UpdateKinematicDisplay();
				RefreshTabContent();
				return;
			}

			if (ReferenceEquals(SelectedTabReader.ReadSelectedTab.Invoke(mainTabs), SolePioggeTab))
			{
				ControlTextSetter.SetText.Invoke(SharedInputsGroup, translator.TrMsg(Module1.ot<string>(-929342575)));
				ToolStripItemEnabler.SetEnabled.Invoke(ShowHeightsMenu, Module1.os<int>(-856476994) != 0);
				ToolStripItemEnabler.SetEnabled.Invoke(ShowVolumesMenu, Module1.op<int>(-265236942) != 0);
				ControlEnabler.SetEnabled.Invoke(RainABox, Module1.ou<int>(-1833624479) != 0);
				ControlEnabler.SetEnabled.Invoke(RainNBox, Module1.oq<int>(431177704) != 0);
				ControlEnabler.SetEnabled.Invoke(FiBox, Module1.ot<int>(-1785701617) != 0);
				ControlEnabler.SetEnabled.Invoke(QuMaxBox, Module1.op<int>(943872737) != 0);
				// Only QuMaxBox is parsed in this branch, with its own NumberStyles value.
				if (!DoubleParser.TryParse.Invoke(ControlTextReader.ReadText.Invoke(QuMaxBox), (NumberStyles)Module1.ot<int>(1301000540), culture, ref quMaxValue))
				{
					ResetCalculators();
					return;
				}
				// When no result exists the sole piogge method is calculated first; the second test then reads
				// the flag again, because calculating may have set it.
				if (!solePioggeCalc.IsCalculated)
				{
					CalculateSolePiogge();
					UpdateSolePioggeDisplay();
					RefreshTabContent();
				}
				// If the calculation above succeeded, UpdateSolePioggeDisplay and
				// RefreshTabContent run a second time here.
				if (solePioggeCalc.IsCalculated)
				{
					UpdateSolePioggeDisplay();
					RefreshTabContent();
				}
				else
				{
					ResetCalculators();
				}
			}
		}

		/// <summary>
		/// Only draws the empty graph and leaves every calculator flag untouched, unlike the three
		/// clearing methods below.
		/// </summary>
		private void ResetGraph()
		{
			CreateVoidGraph();
		}

		/// <summary>
		/// Writes Module1 strings into headerTextBox, the invaso boxes and several inputBox fields,
		/// then empties the graph. RefreshFormState calls it from the invaso branch.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ClearInputFields()
		{
			ControlTextSetter.SetText.Invoke(headerTextBox, Module1.os<string>(-419329303));
			ControlTextSetter.SetText.Invoke(inputBox7, Module1.ou<string>(-907250459));
			ControlTextSetter.SetText.Invoke(invasoThetaCBox, Module1.ou<string>(-907250459));
			ControlTextSetter.SetText.Invoke(invasoQcBox, Module1.ou<string>(-907250459));
			ControlTextSetter.SetText.Invoke(inputBox10, Module1.ou<string>(-907250459));
			ControlTextSetter.SetText.Invoke(inputBox9, Module1.ou<string>(-907250459));
			ControlTextSetter.SetText.Invoke(inputBox6, Module1.ou<string>(-907250459));
			ControlTextSetter.SetText.Invoke(invasoW0Box, Module1.oq<string>(1606353652));
			ControlTextSetter.SetText.Invoke(invasoThetawBox, Module1.os<string>(-419329303));
			CreateVoidGraph();
			// The flag is set last, after the graph has been emptied.
			invasoCalc.IsCalculated = Module1.ou<int>(906525532) != 0;
		}

		/// <summary>
		/// Called from the cinematico branch. It blanks the six kinematic boxes, empties the graph
		/// and then sets cinematicCalc's flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ClearResultFields()
		{
			ControlTextSetter.SetText.Invoke(kinematicQcBox, Module1.ot<string>(1100221091));
			ControlTextSetter.SetText.Invoke(kinematicMBox, Module1.os<string>(-419329303));
			ControlTextSetter.SetText.Invoke(kinematicW0Box, Module1.oq<string>(1606353652));
			ControlTextSetter.SetText.Invoke(kinematicThetawBox, Module1.oq<string>(1606353652));
			ControlTextSetter.SetText.Invoke(kinematicWpBox, Module1.ou<string>(-907250459));
			ControlTextSetter.SetText.Invoke(kinematicWmaroneBox, Module1.ot<string>(1100221091));
			CreateVoidGraph();
			cinematicCalc.IsCalculated = Module1.os<int>(-856476994) != 0;
		}

		/// <summary>
		/// Called from the sole piogge branch. It touches only the two sole piogge boxes, the graph
		/// and solePioggeCalc's flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ResetCalculators()
		{
			ControlTextSetter.SetText.Invoke(solePioggeW0Box, Module1.op<string>(195013765));
			ControlTextSetter.SetText.Invoke(solePioggeThetawBox, Module1.op<string>(195013765));
			CreateVoidGraph();
			// The flag is reset here as well, so the sole piogge tab recalculates on its
			// next visit.
			solePioggeCalc.IsCalculated = Module1.op<int>(-265236942) != 0;
		}
	}
}
