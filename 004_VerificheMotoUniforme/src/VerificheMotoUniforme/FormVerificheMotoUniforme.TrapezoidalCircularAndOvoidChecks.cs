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
        private void CalculateFirstSeries(object sender, EventArgs e)
        {
            TrapezoidalChannel calc;
            double valore;

            // Applies settings.Steps to numberFormat first, so every ToString below in this
            // handler formats with the current step setting.
            Calls.SetNumberDecimalDigits.Invoke(numberFormat, settings.Steps);

            // When this check fails, no calculator is built: both result boxes get placeholder
            // text and the handler ends.
            if (!ValidateInputs(Module1.qj<int>(280368362)))
            {
                Calls.SetText.Invoke(TicketYqesBox, Module1.qh<string>(841324237));
                Calls.SetText.Invoke(TicketVqesBox, Module1.qf<string>(1299822502));
                return;
            }

            // A new calculator on each call, so no state carries over between clicks; every input
            // is read again from its box.
            calc = new TrapezoidalChannel();
            calc.Flow = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TicketBBox));
            calc.Depth = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TicketHBox));
            calc.bit = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TicketKsBox));
            calc.biu = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TicketPendBox));
            calc.SlopeTerm = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TicketM1Box));
            calc.ShapeTerm = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TicketM2Box));
            // These two calls must run after all six inputs are assigned and before the solve,
            // since the solve at the end relies on their results.
            calc.ComputeCoefficients();
            calc.b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn();

            // An entry matching this string gets placeholder results. The return comes before the
            // parse on the next step, so such an entry is never converted to a number.
            if (Calls.StringsEqual.Invoke(Calls.GetText.Invoke(TicketQesBox), Module1.qh<string>(841324237)))
            {
                Calls.SetText.Invoke(TicketYqesBox, Module1.qg<string>(-1777907521));
                Calls.SetText.Invoke(TicketVqesBox, Module1.qg<string>(-1777907521));
                return;
            }

            valore = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TicketQesBox));
            // Here a nonzero return means the depth solution succeeded. Note this is the opposite
            // test from Step in ValidateAndShowMeasures, where zero marks failure.
            if (calc.SolveDepthIteratively(valore, ref settings) != 0)
            {
                Calls.SetText.Invoke(TicketYqesBox, calc.SUWUAwKh3_ddQGqrAVowkNQ.ToString(Module1.qi<string>(1483491321), numberFormat));
                Calls.SetText.Invoke(TicketVqesBox, calc.Y_iObN3iAHOGRPNiueGkhgY.ToString(Module1.qh<string>(-647059395), numberFormat));
                return;
            }

            // Reached only when the iterative solution fails: the translated warning is shown
            // before the result boxes are reset to placeholders.
            Calls.ShowMessageBox.Invoke(translator.TrMsg(Module1.qi<string>(814514298)));
            Calls.SetText.Invoke(TicketYqesBox, Module1.qf<string>(1299822502));
            Calls.SetText.Invoke(TicketVqesBox, Module1.qj<string>(-1380835633));
        }

        private void CalculateSecondSeries(object sender, EventArgs e)
        {
            TrapezoidalChannel calc;
            double valore;

            Calls.SetNumberDecimalDigits.Invoke(numberFormat, settings.Steps);

            if (!ValidateInputs(Module1.qj<int>(280368362)))
            {
                Calls.SetText.Invoke(TicketQyesBox, Module1.qh<string>(841324237));
                Calls.SetText.Invoke(TicketVyesBox, Module1.qh<string>(841324237));
                return;
            }

            // Same six inputs as the first series. Unlike it, no coefficient or solve calls
            // follow; AdvanceStep works directly from the given value.
            calc = new TrapezoidalChannel();
            calc.Flow = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TicketBBox));
            calc.Depth = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TicketHBox));
            calc.bit = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TicketKsBox));
            calc.biu = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TicketPendBox));
            calc.SlopeTerm = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TicketM1Box));
            calc.ShapeTerm = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TicketM2Box));

            // Entries matching this string skip the calculation and show placeholders, so the
            // parse below runs only on other text.
            if (Calls.StringsEqual.Invoke(Calls.GetText.Invoke(TicketYesBox), Module1.qf<string>(1299822502)))
            {
                Calls.SetText.Invoke(TicketQyesBox, Module1.qf<string>(1299822502));
                Calls.SetText.Invoke(TicketVyesBox, Module1.qj<string>(-1380835633));
                return;
            }

            valore = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(TicketYesBox));
            calc.AdvanceStep(valore);
            Calls.SetText.Invoke(TicketQyesBox, calc.H9cLBn0QNq95vn6j9lHqXHU.ToString(Module1.qf<string>(-761260906), numberFormat));
            Calls.SetText.Invoke(TicketVyesBox, calc.Y_iObN3iAHOGRPNiueGkhgY.ToString(Module1.qj<string>(2104671519), numberFormat));
        }

        /// <summary>
        /// Shows the maximum values when the check passes, otherwise placeholders. Then it reruns
        /// the dependent checks for any entry box that passes the CAB test. Each of those handlers
        /// rebuilds its own calculator from the boxes.
        /// </summary>
        private void RunDisplayPass(object sender, EventArgs e)
        {
            FlowReach calc;

            Calls.SetNumberDecimalDigits.Invoke(numberFormat, settings.Steps);

            if (ValidateInputs(Module1.qg<int>(1942910448)))
            {
                calc = new FlowReach();
                calc.Position = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ContactDBox));
                calc.bit = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ContactKsBox));
                calc.biu = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ContactPendBox));
                calc.UpdateState();
                calc.b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn();
                Calls.SetText.Invoke(ContactQmaxBox, calc.dmB4bzHSrxGEGUgvIrzKQQM.ToString(Module1.qg<string>(1920605135), numberFormat));
                Calls.SetText.Invoke(ContactVmaxBox, calc.NRNF7s5Kim0dr2emceomec4.ToString(Module1.qi<string>(1483491321), numberFormat));
            }
            else
            {
                Calls.SetText.Invoke(ContactQmaxBox, Module1.qj<string>(-1380835633));
                Calls.SetText.Invoke(ContactVmaxBox, Module1.qi<string>(-926893655));
            }

            // ValidateAndShowMeasures and ShowAverageResults are separate tests, so both, one or
            // neither may run after the maxima are refreshed.
            if (Calls.StringsDiffer.Invoke(Calls.GetText.Invoke(ContactQesBox), Module1.qh<string>(841324237)))
            {
                ValidateAndShowMeasures(sender, e);
            }
            if (Calls.StringsDiffer.Invoke(Calls.GetText.Invoke(ContactYesBox), Module1.qh<string>(841324237)))
            {
                ShowAverageResults(sender, e);
            }
        }

        /// <summary>
        /// Same maximum-value calculation as RunDisplayPass, but with other format strings and
        /// without triggering the dependent checks.
        /// </summary>
        private void ShowDerivedValues()
        {
            FlowReach calc;

            Calls.SetNumberDecimalDigits.Invoke(numberFormat, settings.Steps);

            if (ValidateInputs(Module1.qg<int>(1942910448)))
            {
                calc = new FlowReach();
                calc.Position = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ContactDBox));
                calc.bit = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ContactKsBox));
                calc.biu = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ContactPendBox));
                calc.UpdateState();
                calc.b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn();
                Calls.SetText.Invoke(ContactQmaxBox, calc.dmB4bzHSrxGEGUgvIrzKQQM.ToString(Module1.qh<string>(-647059395), numberFormat));
                Calls.SetText.Invoke(ContactVmaxBox, calc.NRNF7s5Kim0dr2emceomec4.ToString(Module1.qj<string>(2104671519), numberFormat));
                return;
            }

            Calls.SetText.Invoke(ContactQmaxBox, Module1.qj<string>(-1380835633));
            Calls.SetText.Invoke(ContactVmaxBox, Module1.qh<string>(841324237));
        }

        /// <summary>
        /// Fills the result boxes for the entered value. It runs either from its own event or from
        /// RunDisplayPass after the maxima have been recomputed.
        /// </summary>
        private void ValidateAndShowMeasures(object sender, EventArgs e)
        {
            FlowReach calc;
            double valore;

            Calls.SetNumberDecimalDigits.Invoke(numberFormat, settings.Steps);

            if (!ValidateInputs(Module1.qf<int>(1517678951)))
            {
                Calls.SetText.Invoke(ContactYqesBox, Module1.qi<string>(-926893655));
                Calls.SetText.Invoke(ContactVqesBox, Module1.qg<string>(-1777907521));
                return;
            }

            calc = new FlowReach();
            calc.Position = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ContactDBox));
            calc.bit = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ContactKsBox));
            calc.biu = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ContactPendBox));
            // UpdateState and the next call must follow the three assignments, as Step below uses
            // the state they build.
            calc.UpdateState();
            calc.b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn();

            if (Calls.StringsEqual.Invoke(Calls.GetText.Invoke(ContactQesBox), Module1.qi<string>(-926893655)))
            {
                Calls.SetText.Invoke(ContactYqesBox, Module1.qh<string>(841324237));
                Calls.SetText.Invoke(ContactVqesBox, Module1.qf<string>(1299822502));
                return;
            }

            valore = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ContactQesBox));
            // A zero return means Step did not converge. The user gets the translated message, and
            // both boxes fall back to placeholders instead of partial results.
            if (calc.Step(valore, ref settings) == 0)
            {
                Calls.ShowMessageBox.Invoke(translator.TrMsg(Module1.qf<string>(2128919843)));
                Calls.SetText.Invoke(ContactYqesBox, Module1.qi<string>(-926893655));
                Calls.SetText.Invoke(ContactVqesBox, Module1.qh<string>(841324237));
                return;
            }

            Calls.SetText.Invoke(ContactYqesBox, calc.SUWUAwKh3_ddQGqrAVowkNQ.ToString(Module1.qg<string>(1920605135), numberFormat));
            Calls.SetText.Invoke(ContactVqesBox, calc.Y_iObN3iAHOGRPNiueGkhgY.ToString(Module1.qg<string>(1920605135), numberFormat));
        }

        /// <summary>
        /// Unlike ValidateAndShowMeasures, this path does not call UpdateState before Advance; only
        /// the three inputs and the entered value are set.
        /// </summary>
        private void ShowAverageResults(object sender, EventArgs e)
        {
            FlowReach calc;
            double valore;

            Calls.SetNumberDecimalDigits.Invoke(numberFormat, settings.Steps);

            if (!ValidateInputs(Module1.qh<int>(-534642476)))
            {
                Calls.SetText.Invoke(ContactQyesBox, Module1.qg<string>(-1777907521));
                Calls.SetText.Invoke(ContactVyesBox, Module1.qg<string>(-1777907521));
                return;
            }

            calc = new FlowReach();
            calc.Position = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ContactDBox));
            calc.bit = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ContactKsBox));
            calc.biu = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ContactPendBox));

            // This match returns before parsing, leaving placeholder text in both boxes.
            if (Calls.StringsEqual.Invoke(Calls.GetText.Invoke(ContactYesBox), Module1.qj<string>(-1380835633)))
            {
                Calls.SetText.Invoke(ContactQyesBox, Module1.qf<string>(1299822502));
                Calls.SetText.Invoke(ContactVyesBox, Module1.qi<string>(-926893655));
                return;
            }

            valore = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(ContactYesBox));
            calc.Advance(valore);
            Calls.SetText.Invoke(ContactQyesBox, calc.H9cLBn0QNq95vn6j9lHqXHU.ToString(Module1.qh<string>(-647059395), numberFormat));
            Calls.SetText.Invoke(ContactVyesBox, calc.Y_iObN3iAHOGRPNiueGkhgY.ToString(Module1.qf<string>(-761260906), numberFormat));
        }

        /// <summary>
        /// Computes the maxima for the section, then, as RunDisplayPass does, reruns the follow-up
        /// checks whose entry boxes pass the CAB test.
        /// </summary>
        private void CalculateFinalSummary(object sender, EventArgs e)
        {
            ChannelSection calc;

            Calls.SetNumberDecimalDigits.Invoke(numberFormat, settings.Steps);

            if (ValidateInputs(Module1.qg<int>(-1969290630)))
            {
                // The section is built from three fixed constants before the box values are
                // assigned. Only Slope and the two roughness/slope fields come from user input.
                calc = new ChannelSection(Module1.qi<double>(-1771709394), Module1.qg<double>(-1716411574), Module1.qg<double>(-2099177792));
                calc.Slope = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(OrderDBox));
                calc.bit = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(OrderKsBox));
                calc.biu = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(OrderPendBox));
                // Both calls must come after the three assignments, since the maxima read next
                // rely on them.
                calc.UpdateGeometry();
                calc.b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn();
                Calls.SetText.Invoke(OrderQmaxBox, calc.dmB4bzHSrxGEGUgvIrzKQQM.ToString(Module1.qf<string>(-761260906), numberFormat));
                Calls.SetText.Invoke(OrderVmaxBox, calc.NRNF7s5Kim0dr2emceomec4.ToString(Module1.qj<string>(2104671519), numberFormat));
            }
            else
            {
                Calls.SetText.Invoke(OrderQmaxBox, Module1.qf<string>(1299822502));
                Calls.SetText.Invoke(OrderVmaxBox, Module1.qj<string>(-1380835633));
            }

            // Each follow-up runs independently after the maxima are written, so it sees the
            // freshly entered section data.
            if (Calls.StringsDiffer.Invoke(Calls.GetText.Invoke(OrderQesBox), Module1.qh<string>(841324237)))
            {
                RunFirstCheck(sender, e);
            }
            if (Calls.StringsDiffer.Invoke(Calls.GetText.Invoke(OrderYesBox), Module1.qh<string>(841324237)))
            {
                RunDepthCheck(sender, e);
            }
        }
    }
}
