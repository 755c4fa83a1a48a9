/*
 * Event handlers that read the text of three groups of form boxes (Trapezoidal*, Circular* and
 * Ovoid*), run a calculator object and write formatted results back. Each handler first sets the
 * decimal digits of the shared numberFormat from settings.Steps. It then checks its inputs through
 * ValidateInputs with a Module1-supplied code, and on failure it fills its output boxes with
 * Module1 text and stops. Each run builds a fresh TrapezoidalChannel, FlowReach or ChannelSection,
 * so no calculator state survives between events. Only settings, numberFormat and the text boxes
 * are shared. The circular and ovoid max-value handlers end by invoking the dependent handlers
 * whose input box holds a value.
 */
using System;
using System.Windows.Forms;
using App.Core;

namespace VerificheMotoUniforme
{
    /// <summary>
    /// Form per le verifiche di moto Uniforme
    /// </summary>
    public partial class FormVerificheMotoUniforme : Form
    {
        /// <summary>
        /// Reads six trapezoidal inputs into a new TrapezoidalChannel and prepares it with
        /// ComputeCoefficients and then b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn. It then
        /// solves for the value typed in TrapezoidalQesBox and writes the results to
        /// TrapezoidalYqesBox and TrapezoidalVqesBox.
        /// </summary>
        private void CalculateFirstSeries(object sender, EventArgs e)
        {
            TrapezoidalChannel calc;
            double valore;

            // Done first so every ToString below uses the digit count currently in settings.Steps;
            // the solver receives settings by ref, so later handlers may see a changed value.
            Calls.SetNumberDecimalDigits.Invoke(numberFormat, settings.Steps);

            // On failed validation both outputs are overwritten, so a result from an earlier run
            // does not stay visible next to inputs that no longer validate.
            if (!ValidateInputs(Module1.qj<int>(280368362)))
            {
                Calls.SetText.Invoke(TrapezoidalYqesBox, Module1.qh<string>(841324237));
                Calls.SetText.Invoke(TrapezoidalVqesBox, Module1.qf<string>(1299822502));
                return;
            }

            calc = new TrapezoidalChannel();
            // Parsing is reached only after ValidateInputs has accepted the inputs, which the
            // early return above guarantees.
            calc.Flow = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalBBox));
            calc.Depth = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalHBox));
            calc.bit = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalKsBox));
            calc.biu = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalPendBox));
            calc.SlopeTerm = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalM1Box));
            calc.ShapeTerm = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalM2Box));
            // Both preparation calls run before the TrapezoidalQesBox check, so they execute even
            // when no target value has been entered.
            calc.ComputeCoefficients();
            calc.b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn();

            // If TrapezoidalQesBox holds the same Module1 text this handler writes on validation
            // failure, there is no target to solve for, so the outputs are set and the solver is
            // skipped.
            if (Calls.StringsEqual.Invoke(Calls.GetText.Invoke(TrapezoidalQesBox), Module1.qh<string>(841324237)))
            {
                Calls.SetText.Invoke(TrapezoidalYqesBox, Module1.qg<string>(-1777907521));
                Calls.SetText.Invoke(TrapezoidalVqesBox, Module1.qg<string>(-1777907521));
                return;
            }

            valore = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalQesBox));
            // A nonzero return is the success path, and settings is passed by ref so the solver
            // can replace or modify the form's shared settings.
            if (calc.SolveDepthIteratively(valore, ref settings) != 0)
            {
                Calls.SetText.Invoke(TrapezoidalYqesBox, calc.SUWUAwKh3_ddQGqrAVowkNQ.ToString(Module1.qi<string>(1483491321), numberFormat));
                Calls.SetText.Invoke(TrapezoidalVqesBox, calc.Y_iObN3iAHOGRPNiueGkhgY.ToString(Module1.qh<string>(-647059395), numberFormat));
                return;
            }

            // A zero return leads here: the message key goes through translator.TrMsg before
            // display, and both outputs are then reset.
            Calls.ShowMessageBox.Invoke(translator.TrMsg(Module1.qi<string>(814514298)));
            Calls.SetText.Invoke(TrapezoidalYqesBox, Module1.qf<string>(1299822502));
            Calls.SetText.Invoke(TrapezoidalVqesBox, Module1.qj<string>(-1380835633));
        }

        /// <summary>
        /// Uses the same six inputs as CalculateFirstSeries, but takes its value from
        /// TrapezoidalYesBox and applies it with AdvanceStep without calling ComputeCoefficients
        /// first. Nothing is returned to test, so there is no message path.
        /// </summary>
        private void CalculateSecondSeries(object sender, EventArgs e)
        {
            TrapezoidalChannel calc;
            double valore;

            Calls.SetNumberDecimalDigits.Invoke(numberFormat, settings.Steps);

            if (!ValidateInputs(Module1.qj<int>(280368362)))
            {
                Calls.SetText.Invoke(TrapezoidalQyesBox, Module1.qh<string>(841324237));
                Calls.SetText.Invoke(TrapezoidalVyesBox, Module1.qh<string>(841324237));
                return;
            }

            calc = new TrapezoidalChannel();
            calc.Flow = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalBBox));
            calc.Depth = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalHBox));
            calc.bit = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalKsBox));
            calc.biu = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalPendBox));
            calc.SlopeTerm = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalM1Box));
            calc.ShapeTerm = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalM2Box));

            if (Calls.StringsEqual.Invoke(Calls.GetText.Invoke(TrapezoidalYesBox), Module1.qf<string>(1299822502)))
            {
                Calls.SetText.Invoke(TrapezoidalQyesBox, Module1.qf<string>(1299822502));
                Calls.SetText.Invoke(TrapezoidalVyesBox, Module1.qj<string>(-1380835633));
                return;
            }

            valore = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TrapezoidalYesBox));
            // The two outputs are read from calc immediately after AdvanceStep, so they reflect
            // whatever state that call leaves in H9cLBn0QNq95vn6j9lHqXHU and
            // Y_iObN3iAHOGRPNiueGkhgY.
            calc.AdvanceStep(valore);
            Calls.SetText.Invoke(TrapezoidalQyesBox, calc.H9cLBn0QNq95vn6j9lHqXHU.ToString(Module1.qf<string>(-761260906), numberFormat));
            Calls.SetText.Invoke(TrapezoidalVyesBox, calc.Y_iObN3iAHOGRPNiueGkhgY.ToString(Module1.qj<string>(2104671519), numberFormat));
        }

        /// <summary>
        /// Computes the circular maximum outputs, then refreshes the two dependent circular checks,
        /// so one event updates every circular output whose input box is filled.
        /// </summary>
        private void RunDisplayPass(object sender, EventArgs e)
        {
            FlowReach calc;

            Calls.SetNumberDecimalDigits.Invoke(numberFormat, settings.Steps);

            // A failed validation here does not stop the chained calls below; each chained handler
            // runs its own ValidateInputs with its own code.
            if (ValidateInputs(Module1.qg<int>(1942910448)))
            {
                calc = new FlowReach();
                calc.Position = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(CircularDBox));
                calc.bit = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(CircularKsBox));
                calc.biu = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(CircularPendBox));
                calc.UpdateState();
                calc.b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn();
                // Results are read only after UpdateState and
                // b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn, the same preparation order used in
                // ShowDerivedValues and ValidateAndShowMeasures.
                Calls.SetText.Invoke(CircularQmaxBox, calc.dmB4bzHSrxGEGUgvIrzKQQM.ToString(Module1.qg<string>(1920605135), numberFormat));
                Calls.SetText.Invoke(CircularVmaxBox, calc.NRNF7s5Kim0dr2emceomec4.ToString(Module1.qi<string>(1483491321), numberFormat));
            }
            else
            {
                Calls.SetText.Invoke(CircularQmaxBox, Module1.qj<string>(-1380835633));
                Calls.SetText.Invoke(CircularVmaxBox, Module1.qi<string>(-926893655));
            }

            // StringsDiffer against the Module1 text tells whether the box holds a value; the
            // chained handlers receive the same sender and e.
            if (Calls.StringsDiffer.Invoke(Calls.GetText.Invoke(CircularQesBox), Module1.qh<string>(841324237)))
            {
                ValidateAndShowMeasures(sender, e);
            }
            if (Calls.StringsDiffer.Invoke(Calls.GetText.Invoke(CircularYesBox), Module1.qh<string>(841324237)))
            {
                ShowAverageResults(sender, e);
            }
        }

        /// <summary>
        /// Parameterless counterpart of the first half of RunDisplayPass: it fills CircularQmaxBox
        /// and CircularVmaxBox but triggers no dependent checks. The early return keeps the
        /// fallback writes below for the failure path only.
        /// </summary>
        private void ShowDerivedValues()
        {
            FlowReach calc;

            Calls.SetNumberDecimalDigits.Invoke(numberFormat, settings.Steps);

            if (ValidateInputs(Module1.qg<int>(1942910448)))
            {
                calc = new FlowReach();
                calc.Position = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(CircularDBox));
                calc.bit = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(CircularKsBox));
                calc.biu = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(CircularPendBox));
                calc.UpdateState();
                calc.b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn();
                Calls.SetText.Invoke(CircularQmaxBox, calc.dmB4bzHSrxGEGUgvIrzKQQM.ToString(Module1.qh<string>(-647059395), numberFormat));
                Calls.SetText.Invoke(CircularVmaxBox, calc.NRNF7s5Kim0dr2emceomec4.ToString(Module1.qj<string>(2104671519), numberFormat));
                return;
            }

            Calls.SetText.Invoke(CircularQmaxBox, Module1.qj<string>(-1380835633));
            Calls.SetText.Invoke(CircularVmaxBox, Module1.qh<string>(841324237));
        }

        /// <summary>
        /// Solves the circular section for the value in CircularQesBox using FlowReach.Step. Its
        /// ValidateInputs code differs from RunDisplayPass's, so when chained its own check decides
        /// whether it computes.
        /// </summary>
        private void ValidateAndShowMeasures(object sender, EventArgs e)
        {
            FlowReach calc;
            double valore;

            Calls.SetNumberDecimalDigits.Invoke(numberFormat, settings.Steps);

            if (!ValidateInputs(Module1.qf<int>(1517678951)))
            {
                Calls.SetText.Invoke(CircularYqesBox, Module1.qi<string>(-926893655));
                Calls.SetText.Invoke(CircularVqesBox, Module1.qg<string>(-1777907521));
                return;
            }

            calc = new FlowReach();
            calc.Position = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(CircularDBox));
            calc.bit = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(CircularKsBox));
            calc.biu = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(CircularPendBox));
            calc.UpdateState();
            calc.b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn();

            if (Calls.StringsEqual.Invoke(Calls.GetText.Invoke(CircularQesBox), Module1.qi<string>(-926893655)))
            {
                Calls.SetText.Invoke(CircularYqesBox, Module1.qh<string>(841324237));
                Calls.SetText.Invoke(CircularVqesBox, Module1.qf<string>(1299822502));
                return;
            }

            valore = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(CircularQesBox));
            // Here a zero return from Step is the failure test, the reverse of the trapezoidal
            // branch. The message is translated and both outputs are reset; settings travels by
            // ref as in the trapezoidal solve.
            if (calc.Step(valore, ref settings) == 0)
            {
                Calls.ShowMessageBox.Invoke(translator.TrMsg(Module1.qf<string>(2128919843)));
                Calls.SetText.Invoke(CircularYqesBox, Module1.qi<string>(-926893655));
                Calls.SetText.Invoke(CircularVqesBox, Module1.qh<string>(841324237));
                return;
            }

            // Both values use the same Module1 format text together with numberFormat's digit
            // count.
            Calls.SetText.Invoke(CircularYqesBox, calc.SUWUAwKh3_ddQGqrAVowkNQ.ToString(Module1.qg<string>(1920605135), numberFormat));
            Calls.SetText.Invoke(CircularVqesBox, calc.Y_iObN3iAHOGRPNiueGkhgY.ToString(Module1.qg<string>(1920605135), numberFormat));
        }

        /// <summary>
        /// Fills CircularQyesBox and CircularVyesBox from the value in CircularYesBox via
        /// FlowReach.Advance. Unlike the other FlowReach handlers here, it calls neither
        /// UpdateState nor b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn first.
        /// </summary>
        private void ShowAverageResults(object sender, EventArgs e)
        {
            FlowReach calc;
            double valore;

            Calls.SetNumberDecimalDigits.Invoke(numberFormat, settings.Steps);

            if (!ValidateInputs(Module1.qh<int>(-534642476)))
            {
                Calls.SetText.Invoke(CircularQyesBox, Module1.qg<string>(-1777907521));
                Calls.SetText.Invoke(CircularVyesBox, Module1.qg<string>(-1777907521));
                return;
            }

            calc = new FlowReach();
            calc.Position = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(CircularDBox));
            calc.bit = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(CircularKsBox));
            calc.biu = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(CircularPendBox));

            // This check follows the filling of calc, so the three section inputs are parsed even
            // when CircularYesBox holds no value.
            if (Calls.StringsEqual.Invoke(Calls.GetText.Invoke(CircularYesBox), Module1.qj<string>(-1380835633)))
            {
                Calls.SetText.Invoke(CircularQyesBox, Module1.qf<string>(1299822502));
                Calls.SetText.Invoke(CircularVyesBox, Module1.qi<string>(-926893655));
                return;
            }

            valore = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(CircularYesBox));
            calc.Advance(valore);
            Calls.SetText.Invoke(CircularQyesBox, calc.H9cLBn0QNq95vn6j9lHqXHU.ToString(Module1.qh<string>(-647059395), numberFormat));
            Calls.SetText.Invoke(CircularVyesBox, calc.Y_iObN3iAHOGRPNiueGkhgY.ToString(Module1.qf<string>(-761260906), numberFormat));
        }

        /// <summary>
        /// Computes the ovoid maximum outputs with a ChannelSection and then chains RunFirstCheck
        /// and RunDepthCheck, following the same pattern RunDisplayPass uses for the circular
        /// boxes.
        /// </summary>
        private void CalculateFinalSummary(object sender, EventArgs e)
        {
            ChannelSection calc;

            Calls.SetNumberDecimalDigits.Invoke(numberFormat, settings.Steps);

            if (ValidateInputs(Module1.qg<int>(-1969290630)))
            {
                // The three constructor arguments are fixed Module1 values, not form inputs. Only
                // Slope, bit and biu come from the Ovoid boxes, and UpdateGeometry runs after all
                // three are set.
                calc = new ChannelSection(Module1.qi<double>(-1771709394), Module1.qg<double>(-1716411574), Module1.qg<double>(-2099177792));
                calc.Slope = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(OvoidDBox));
                calc.bit = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(OvoidKsBox));
                calc.biu = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(OvoidPendBox));
                calc.UpdateGeometry();
                calc.b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn();
                Calls.SetText.Invoke(OvoidQmaxBox, calc.dmB4bzHSrxGEGUgvIrzKQQM.ToString(Module1.qf<string>(-761260906), numberFormat));
                Calls.SetText.Invoke(OvoidVmaxBox, calc.NRNF7s5Kim0dr2emceomec4.ToString(Module1.qj<string>(2104671519), numberFormat));
            }
            else
            {
                Calls.SetText.Invoke(OvoidQmaxBox, Module1.qf<string>(1299822502));
                Calls.SetText.Invoke(OvoidVmaxBox, Module1.qj<string>(-1380835633));
            }

            // Each dependent check runs only when its input box text differs from the Module1
            // text, and it runs even if validation above failed.
            if (Calls.StringsDiffer.Invoke(Calls.GetText.Invoke(OvoidQesBox), Module1.qh<string>(841324237)))
            {
                RunFirstCheck(sender, e);
            }
            if (Calls.StringsDiffer.Invoke(Calls.GetText.Invoke(OvoidYesBox), Module1.qh<string>(841324237)))
            {
                RunDepthCheck(sender, e);
            }
        }
    }
}
