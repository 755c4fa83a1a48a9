using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Singletons;

namespace Lamina
{
	public partial class MainForm : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FilterNumericKeyPress(object sender, KeyPressEventArgs e)
		{
			if (KeyCharReader.ReadKeyChar.Invoke(e) == Module1.op<int>(-1654131125))
			{
				FormValidator.Validate.Invoke(ParentFormFinder.FindForm.Invoke(sender as TextBox));
			}
			if (KeyCharReader.ReadKeyChar.Invoke(e) == Module1.ot<int>(-1424211879))
			{
				// This key also writes into PressureBox before the sender's text is passed on, so
				// PressureBox changes whichever field was typed in.
				ControlTextSetter.SetText.Invoke(PressureBox, Module1.op<string>(195013765));
				FormValidator.Validate.Invoke(ParentFormFinder.FindForm.Invoke(sender as TextBox));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FilterDecimalKeyPress(object sender, KeyPressEventArgs e)
		{
			if (KeyCharReader.ReadKeyChar.Invoke(e) == Module1.os<int>(1982618183))
			{
				FormValidator.Validate.Invoke(ParentFormFinder.FindForm.Invoke(sender as TextBox));
			}
			if (KeyCharReader.ReadKeyChar.Invoke(e) == Module1.os<int>(-2073361013))
			{
				// As in the numeric filter, this key also overwrites ScaleMaxBox regardless of
				// which box raised the event.
				ControlTextSetter.SetText.Invoke(ScaleMaxBox, Module1.op<string>(195013765));
				FormValidator.Validate.Invoke(ParentFormFinder.FindForm.Invoke(sender as TextBox));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RefreshFormState(object sender, EventArgs e)
		{
			double scaleValue = Module1.ot<double>(1032387559);
			double pressureValue = Module1.oq<double>(-1919174192);

			// Branches are keyed on the selected tab page by reference, and each branch returns,
			// so only one tab's layout is applied per call.
			if (ReferenceEquals(SelectedTabReader.ReadSelectedTab.Invoke(mainTabs), InputTab))
			{
				ControlTextSetter.SetText.Invoke(StatusGroup, translator.TrMsg(Module1.op<string>(-995164405)));
				ControlEnabler.SetEnabled.Invoke(TempBox, Module1.ou<int>(906525532) != 0);
				ControlEnabler.SetEnabled.Invoke(LimitMaxBox, Module1.ot<int>(658159384) != 0);
				ControlEnabler.SetEnabled.Invoke(LimitMinBox, Module1.ot<int>(658159384) != 0);
				ControlEnabler.SetEnabled.Invoke(PressureBox, Module1.ot<int>(658159384) != 0);
				ToolStripItemEnabler.SetEnabled.Invoke(ShowCurvesMenu, Module1.op<int>(-265236942) != 0);
				ToolStripItemEnabler.SetEnabled.Invoke(ShowInletDrawMenu, Module1.ou<int>(-1833624479) != 0);
				ToolStripItemEnabler.SetEnabled.Invoke(ShowOutletDrawMenu, Module1.ou<int>(-1833624479) != 0);
				// When a result already exists it is redrawn; otherwise an empty graph replaces
				// any stale one.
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

			if (ReferenceEquals(SelectedTabReader.ReadSelectedTab.Invoke(mainTabs), firstTabPage))
			{
				ControlTextSetter.SetText.Invoke(StatusGroup, translator.TrMsg(Module1.os<string>(-1088161763)));
				ToolStripItemEnabler.SetEnabled.Invoke(ShowInletDrawMenu, Module1.oq<int>(1943859111) != 0);
				ToolStripItemEnabler.SetEnabled.Invoke(ShowOutletDrawMenu, Module1.os<int>(-856476994) != 0);
				ControlEnabler.SetEnabled.Invoke(TempBox, Module1.ot<int>(-1785701617) != 0);
				ControlEnabler.SetEnabled.Invoke(LimitMaxBox, Module1.op<int>(943872737) != 0);
				ControlEnabler.SetEnabled.Invoke(LimitMinBox, Module1.os<int>(1593184557) != 0);
				ControlEnabler.SetEnabled.Invoke(PressureBox, Module1.op<int>(943872737) != 0);
				// Both fields must parse with the form's culture before the stored result is
				// shown; a parse failure clears the inputs instead of showing outputs from values
				// no longer on screen.
				if (!DoubleParser.TryParse.Invoke(ControlTextReader.ReadText.Invoke(ScaleMinBox), (NumberStyles)Module1.ou<int>(-1767395920), culture, ref scaleValue)
					|| !DoubleParser.TryParse.Invoke(ControlTextReader.ReadText.Invoke(PressureBox), (NumberStyles)Module1.ou<int>(-1767395920), culture, ref pressureValue))
				{
					ClearInputFields();
					return;
				}
				// A valid parse alone is not enough: without a finished calculation the fields are
				// cleared, so the tab never shows results that were not computed.
				if (!invasoCalc.IsCalculated)
				{
					ClearInputFields();
					return;
				}
				UpdateReservoirDisplay();
				RefreshTabContent();
				return;
			}

			if (ReferenceEquals(SelectedTabReader.ReadSelectedTab.Invoke(mainTabs), secondTabPage))
			{
				ControlTextSetter.SetText.Invoke(StatusGroup, translator.TrMsg(Module1.op<string>(-888988029)));
				ToolStripItemEnabler.SetEnabled.Invoke(ShowInletDrawMenu, Module1.oq<int>(1943859111) != 0);
				ToolStripItemEnabler.SetEnabled.Invoke(ShowOutletDrawMenu, Module1.oq<int>(1943859111) != 0);
				ControlEnabler.SetEnabled.Invoke(TempBox, Module1.os<int>(1593184557) != 0);
				ControlEnabler.SetEnabled.Invoke(LimitMaxBox, Module1.ou<int>(-1833624479) != 0);
				ControlEnabler.SetEnabled.Invoke(LimitMinBox, Module1.oq<int>(431177704) != 0);
				ControlEnabler.SetEnabled.Invoke(PressureBox, Module1.oq<int>(431177704) != 0);
				// The parse checks and the calculation flag share one condition, so any single
				// failure clears all result fields and the graph.
				if (!DoubleParser.TryParse.Invoke(ControlTextReader.ReadText.Invoke(ScaleMaxBox), (NumberStyles)Module1.ou<int>(-1767395920), culture, ref scaleValue)
					|| !DoubleParser.TryParse.Invoke(ControlTextReader.ReadText.Invoke(PressureBox), (NumberStyles)Module1.op<int>(419214918), culture, ref pressureValue)
					|| !cinematicCalc.IsCalculated)
				{
					ClearResultFields();
					return;
				}
				UpdateKinematicDisplay();
				RefreshTabContent();
				return;
			}

			if (ReferenceEquals(SelectedTabReader.ReadSelectedTab.Invoke(mainTabs), GraphTab))
			{
				ControlTextSetter.SetText.Invoke(StatusGroup, translator.TrMsg(Module1.ot<string>(-929342575)));
				ToolStripItemEnabler.SetEnabled.Invoke(ShowInletDrawMenu, Module1.os<int>(-856476994) != 0);
				ToolStripItemEnabler.SetEnabled.Invoke(ShowOutletDrawMenu, Module1.op<int>(-265236942) != 0);
				ControlEnabler.SetEnabled.Invoke(TempBox, Module1.ou<int>(-1833624479) != 0);
				ControlEnabler.SetEnabled.Invoke(LimitMaxBox, Module1.oq<int>(431177704) != 0);
				ControlEnabler.SetEnabled.Invoke(LimitMinBox, Module1.ot<int>(-1785701617) != 0);
				ControlEnabler.SetEnabled.Invoke(PressureBox, Module1.op<int>(943872737) != 0);
				if (!DoubleParser.TryParse.Invoke(ControlTextReader.ReadText.Invoke(PressureBox), (NumberStyles)Module1.ot<int>(1301000540), culture, ref pressureValue))
				{
					ResetCalculators();
					return;
				}
				// When no result exists the summary is loaded first; the second test then reads
				// the flag again, because loading may have set it.
				if (!solePioggeCalc.IsCalculated)
				{
					LoadSummary();
					UpdateSunRainDisplay();
					RefreshTabContent();
				}
				if (solePioggeCalc.IsCalculated)
				{
					UpdateSunRainDisplay();
					RefreshTabContent();
				}
				else
				{
					// Reached when the flag is still unset after loading, which clears the detail
					// boxes and the graph.
					ResetCalculators();
				}
			}
		}

		private void ResetGraph()
		{
			CreateVoidGraph();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ClearInputFields()
		{
			ControlTextSetter.SetText.Invoke(headerTextBox, Module1.os<string>(-419329303));
			ControlTextSetter.SetText.Invoke(inputBox7, Module1.ou<string>(-907250459));
			ControlTextSetter.SetText.Invoke(inputBox8, Module1.ou<string>(-907250459));
			ControlTextSetter.SetText.Invoke(inputBox5, Module1.ou<string>(-907250459));
			ControlTextSetter.SetText.Invoke(inputBox10, Module1.ou<string>(-907250459));
			ControlTextSetter.SetText.Invoke(inputBox9, Module1.ou<string>(-907250459));
			ControlTextSetter.SetText.Invoke(inputBox6, Module1.ou<string>(-907250459));
			ControlTextSetter.SetText.Invoke(inputBox15, Module1.oq<string>(1606353652));
			ControlTextSetter.SetText.Invoke(inputBox14, Module1.os<string>(-419329303));
			// The graph is emptied together with the fields so no curve remains without its
			// inputs.
			CreateVoidGraph();
			// Resetting the flag keeps a later tab switch from redrawing results after their
			// fields were emptied.
			invasoCalc.IsCalculated = Module1.ou<int>(906525532) != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ClearResultFields()
		{
			ControlTextSetter.SetText.Invoke(kinematicQcBox, Module1.ot<string>(1100221091));
			ControlTextSetter.SetText.Invoke(outputBox5, Module1.os<string>(-419329303));
			ControlTextSetter.SetText.Invoke(kinematicW0Box, Module1.oq<string>(1606353652));
			ControlTextSetter.SetText.Invoke(kinematicThetawBox, Module1.oq<string>(1606353652));
			ControlTextSetter.SetText.Invoke(kinematicWpBox, Module1.ou<string>(-907250459));
			ControlTextSetter.SetText.Invoke(kinematicWmaroneBox, Module1.ot<string>(1100221091));
			CreateVoidGraph();
			// The flag is reset alongside the cleared fields so the next visit to this tab does
			// not report a stale result.
			cinematicCalc.IsCalculated = Module1.os<int>(-856476994) != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ResetCalculators()
		{
			ControlTextSetter.SetText.Invoke(detailBox2, Module1.op<string>(195013765));
			ControlTextSetter.SetText.Invoke(detailBox1, Module1.op<string>(195013765));
			CreateVoidGraph();
			// The flag is reset here as well, so the graph tab retries loading the summary on its
			// next visit.
			solePioggeCalc.IsCalculated = Module1.op<int>(-265236942) != 0;
		}
	}
}
