/*
 * Event handlers for two channel-section checks: one section built from twelve Gola text boxes
 * (HydraulicSection) and one built from six Trapezoidal text boxes (TrapezoidalChannel). Every
 * handler first sets the decimal digits of the shared numberFormat from settings.Steps, then
 * passes a Module1 value to ValidateInputs; if that fails, it writes fixed Module1 strings into
 * its output boxes and stops. The Gola handlers read all inputs into a new section and reject,
 * with a translated message, any depth that is not strictly above both bounds. They then call
 * UpdateSectionState and format the section's results into their output boxes. OnRefreshClicked
 * also starts the two series calculations whenever their input boxes differ from a fixed string.
 */
using System;
using System.Windows.Forms;
using App.Core;

namespace VerificheMotoUniforme
{
    public partial class FormVerificheMotoUniforme : Form
    {
        /// <summary>
        /// Fills GolaQmaxBox and GolaVmaxBox with the MaxFlow and MaxVelocity that
        /// UpdateSectionState computes at the depth from GolaHBox. The method takes no event
        /// arguments, so it is reached only by a direct call.
        /// </summary>
        private void ShowGolaMaxima()
        {
            // The digit count is set again on every call, so a change to settings.Steps shows up
            // in the next result that is formatted.
            Calls.SetNumberDecimalDigits.Invoke(numberFormat, settings.Steps);
            if (!ValidateInputs(Module1.qj<int>(1617529628)))
            {
                Calls.SetText.Invoke(GolaQmaxBox, Module1.qg<string>(-1777907521));
                Calls.SetText.Invoke(GolaVmaxBox, Module1.qj<string>(-1380835633));
                return;
            }

            // Each call builds a new section, so no computed state is kept between handlers or
            // between calls.
            HydraulicSection section = new HydraulicSection();
            // Abs removes the sign from every input except Roughness and BedSlope, which are
            // parsed without it. For example, "-3" in GolaHBox becomes a Depth of 3 before the
            // bound checks run.
            section.Flow = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaBBox)));
            section.BaseLevel = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaG1Box)));
            section.StartLevel = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaG2Box)));
            section.Depth = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaHBox)));
            section.StartBound = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaH1Box)));
            section.EndBound = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaH2Box)));
            section.SlopeTerm = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaM1Box)));
            section.ShapeTerm = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaM2Box)));
            section.StartSlope = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaMg1Box)));
            section.EndSlope = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaMg2Box)));
            section.Roughness = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaKsBox));
            section.BedSlope = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaPendBox));

            // Depth must be strictly greater than both StartBound and EndBound. With Depth 2,
            // StartBound 1.5 and EndBound 2, the first check passes, the second one rejects, and
            // no output box is changed.
            if (section.Depth <= section.StartBound)
            {
                Calls.ShowMessageBox.Invoke(translator.TrMsg(Module1.qh<string>(-549863257)));
                return;
            }
            if (section.Depth <= section.EndBound)
            {
                Calls.ShowMessageBox.Invoke(translator.TrMsg(Module1.qh<string>(-549863257)));
                return;
            }

            // The section is evaluated at its own full Depth. MaxFlow and MaxVelocity are read
            // only after this call.
            section.UpdateSectionState(section.Depth);
            Calls.SetText.Invoke(GolaQmaxBox, section.MaxFlow.ToString(Module1.qf<string>(-761260906), numberFormat));
            Calls.SetText.Invoke(GolaVmaxBox, section.MaxVelocity.ToString(Module1.qj<string>(2104671519), numberFormat));
        }

        /// <summary>
        /// Solves for the depth and velocity that carry the flow typed in GolaQesBox. The section
        /// is first validated against its bounds, exactly as in ShowGolaMaxima.
        /// </summary>
        private void RefreshSummaryBoxes(object sender, EventArgs e)
        {
            Calls.SetNumberDecimalDigits.Invoke(numberFormat, settings.Steps);
            if (!ValidateInputs(Module1.qg<int>(1021609640)))
            {
                Calls.SetText.Invoke(GolaYqesBox, Module1.qi<string>(-926893655));
                Calls.SetText.Invoke(GolaVqesBox, Module1.qf<string>(1299822502));
                return;
            }

            // The inputs are read exactly as in ShowGolaMaxima. The bound-failure message comes
            // from a different Module1 key.
            HydraulicSection section = new HydraulicSection();
            section.Flow = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaBBox)));
            section.BaseLevel = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaG1Box)));
            section.StartLevel = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaG2Box)));
            section.Depth = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaHBox)));
            section.StartBound = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaH1Box)));
            section.EndBound = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaH2Box)));
            section.SlopeTerm = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaM1Box)));
            section.ShapeTerm = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaM2Box)));
            section.StartSlope = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaMg1Box)));
            section.EndSlope = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaMg2Box)));
            section.Roughness = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaKsBox));
            section.BedSlope = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaPendBox));

            if (section.Depth <= section.StartBound)
            {
                Calls.ShowMessageBox.Invoke(translator.TrMsg(Module1.qg<string>(-304762699)));
                return;
            }
            if (section.Depth <= section.EndBound)
            {
                Calls.ShowMessageBox.Invoke(translator.TrMsg(Module1.qg<string>(-304762699)));
                return;
            }

            // The section state is computed before GolaQesBox is examined. As a result, bound
            // errors are reported even when no design flow has been entered.
            section.UpdateSectionState(section.Depth);

            // When GolaQesBox holds this fixed string, both result boxes are reset and no
            // iteration runs.
            if (Calls.StringsEqual.Invoke(Calls.GetText.Invoke(GolaQesBox), Module1.qg<string>(-1777907521)))
            {
                Calls.SetText.Invoke(GolaYqesBox, Module1.qi<string>(-926893655));
                Calls.SetText.Invoke(GolaVqesBox, Module1.qg<string>(-1777907521));
                return;
            }

            double designFlow = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaQesBox));
            // CalculateIterations gets settings by reference, so any change it makes to settings
            // is seen by later handlers, including the digit count they read on entry. A return
            // value of zero is treated as failure.
            if (section.CalculateIterations(designFlow, ref settings) != 0)
            {
                // ResultDepth and ResultVelocity are read only on the nonzero path, after
                // CalculateIterations has run.
                Calls.SetText.Invoke(GolaYqesBox, section.ResultDepth.ToString(Module1.qj<string>(2104671519), numberFormat));
                Calls.SetText.Invoke(GolaVqesBox, section.ResultVelocity.ToString(Module1.qg<string>(1920605135), numberFormat));
            }
            else
            {
                // On a zero result the user sees a translated message, and both boxes are reset
                // instead of showing partial values.
                Calls.ShowMessageBox.Invoke(translator.TrMsg(Module1.qf<string>(2128919843)));
                Calls.SetText.Invoke(GolaYqesBox, Module1.qf<string>(1299822502));
                Calls.SetText.Invoke(GolaVqesBox, Module1.qh<string>(841324237));
            }
        }

        /// <summary>
        /// Computes flow and velocity at the depth typed in GolaYesBox. The bound checks are
        /// written as negated "greater than" tests. They reject the same values as the "less than
        /// or equal" checks in the other handlers.
        /// </summary>
        private void RefreshDetailBoxes(object sender, EventArgs e)
        {
            Calls.SetNumberDecimalDigits.Invoke(numberFormat, settings.Steps);
            if (!ValidateInputs(Module1.qi<int>(585501942)))
            {
                Calls.SetText.Invoke(GolaQyesBox, Module1.qf<string>(1299822502));
                Calls.SetText.Invoke(GolaVyesBox, Module1.qf<string>(1299822502));
                return;
            }

            HydraulicSection section = new HydraulicSection();
            section.Flow = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaBBox)));
            section.BaseLevel = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaG1Box)));
            section.StartLevel = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaG2Box)));
            section.Depth = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaHBox)));
            section.StartBound = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaH1Box)));
            section.EndBound = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaH2Box)));
            section.SlopeTerm = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaM1Box)));
            section.ShapeTerm = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaM2Box)));
            section.StartSlope = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaMg1Box)));
            section.EndSlope = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaMg2Box)));
            section.Roughness = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaKsBox));
            section.BedSlope = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaPendBox));

            if (!(section.Depth > section.StartBound))
            {
                Calls.ShowMessageBox.Invoke(translator.TrMsg(Module1.qg<string>(-304762699)));
                return;
            }
            if (!(section.Depth > section.EndBound))
            {
                Calls.ShowMessageBox.Invoke(translator.TrMsg(Module1.qg<string>(-304762699)));
                return;
            }

            // This first evaluation at the full Depth does not affect what is displayed later,
            // because the later call on the same object sets the results that are read.
            section.UpdateSectionState(section.Depth);

            // If GolaYesBox matches this fixed string, the outputs are cleared before any depth is
            // parsed from it.
            if (Calls.StringsEqual.Invoke(Calls.GetText.Invoke(GolaYesBox), Module1.qf<string>(1299822502)))
            {
                Calls.SetText.Invoke(GolaQyesBox, Module1.qj<string>(-1380835633));
                Calls.SetText.Invoke(GolaVyesBox, Module1.qj<string>(-1380835633));
                return;
            }

            double designDepth = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaYesBox));
            // The same section is evaluated again at the typed depth. ResultFlow and
            // ResultVelocity come from this second call, not from the one at the full Depth.
            section.UpdateSectionState(designDepth);
            Calls.SetText.Invoke(GolaQyesBox, section.ResultFlow.ToString(Module1.qi<string>(1483491321), numberFormat));
            Calls.SetText.Invoke(GolaVyesBox, section.ResultVelocity.ToString(Module1.qj<string>(2104671519), numberFormat));
        }

        /// <summary>
        /// Recomputes the trapezoidal full-section discharge and velocity. It then runs each series
        /// calculation whose input box differs from its fixed string.
        /// </summary>
        private void OnRefreshClicked(object sender, EventArgs e)
        {
            Calls.SetNumberDecimalDigits.Invoke(numberFormat, settings.Steps);
            if (ValidateInputs(Module1.qi<int>(677072376)))
            {
                // TrapezoidalChannel is built from fewer inputs than HydraulicSection, and no value
                // passes through NormalStyle. The depth is also not checked against any bound
                // before calculating.
                TrapezoidalChannel section = new TrapezoidalChannel();
                section.Depth = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalHBox));
                section.Flow = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalBBox));
                section.Roughness = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalKsBox));
                section.BedSlope = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalPendBox));
                section.SlopeTerm = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalM1Box));
                section.ShapeTerm = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalM2Box));
                // ComputeCoefficients runs before ComputeFullFlow. Both trapezoidal paths keep
                // this order before reading FullDischarge and FullVelocity.
                section.ComputeCoefficients();
                section.ComputeFullFlow();
                Calls.SetText.Invoke(TrapezoidalQmaxBox, section.FullDischarge.ToString(Module1.qg<string>(1920605135), numberFormat));
                Calls.SetText.Invoke(TrapezoidalVmaxBox, section.FullVelocity.ToString(Module1.qg<string>(1920605135), numberFormat));
            }
            else
            {
                Calls.SetText.Invoke(TrapezoidalQmaxBox, Module1.qh<string>(841324237));
                Calls.SetText.Invoke(TrapezoidalVmaxBox, Module1.qi<string>(-926893655));
            }

            // The two series checks sit outside the validation branch. They run even when
            // ValidateInputs failed and the maximum boxes were reset.
            if (Calls.StringsDiffer.Invoke(Calls.GetText.Invoke(TrapezoidalQesBox), Module1.qf<string>(1299822502)))
            {
                CalculateFirstSeries(sender, e);
            }
            // The two checks are independent, so both series can run in the same click, first one
            // and then two.
            if (Calls.StringsDiffer.Invoke(Calls.GetText.Invoke(TrapezoidalYesBox), Module1.qg<string>(-1777907521)))
            {
                CalculateSecondSeries(sender, e);
            }
        }

        /// <summary>
        /// Does the same validation and full-flow calculation as the first part of
        /// OnRefreshClicked, with the same ValidateInputs argument. It does not start either
        /// series, and its maximum-flow text uses a different Module1 format key.
        /// </summary>
        private void ShowCurrentValues()
        {
            Calls.SetNumberDecimalDigits.Invoke(numberFormat, settings.Steps);
            if (!ValidateInputs(Module1.qi<int>(677072376)))
            {
                Calls.SetText.Invoke(TrapezoidalQmaxBox, Module1.qg<string>(-1777907521));
                Calls.SetText.Invoke(TrapezoidalVmaxBox, Module1.qj<string>(-1380835633));
                return;
            }

            // Unlike the Gola inputs, the trapezoidal values are parsed without Abs, so negative
            // text keeps its sign.
            TrapezoidalChannel section = new TrapezoidalChannel();
            section.Depth = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalHBox));
            section.Flow = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalBBox));
            section.Roughness = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalKsBox));
            section.BedSlope = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalPendBox));
            section.SlopeTerm = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalM1Box));
            section.ShapeTerm = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalM2Box));
            section.ComputeCoefficients();
            section.ComputeFullFlow();
            Calls.SetText.Invoke(TrapezoidalQmaxBox, section.FullDischarge.ToString(Module1.qj<string>(2104671519), numberFormat));
            Calls.SetText.Invoke(TrapezoidalVmaxBox, section.FullVelocity.ToString(Module1.qg<string>(1920605135), numberFormat));
        }
    }
}
