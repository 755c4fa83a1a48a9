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
            RecordStore.Instance.Invoke(numberFormat, settings.Steps);

            // When this check fails, no calculator is built: both result boxes get placeholder
            // text and the handler ends.
            if (!ValidateInputs(Module1.qj<int>(280368362)))
            {
                ItemHolderBT.DefaultItemBTA.Invoke(TicketYqesBox, Module1.qh<string>(841324237));
                ItemHolderBT.DefaultItemBTA.Invoke(TicketVqesBox, Module1.qf<string>(1299822502));
                return;
            }

            // A new calculator on each call, so no state carries over between clicks; every input
            // is read again from its box.
            calc = new TrapezoidalChannel();
            calc.Flow = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketBBox));
            calc.Depth = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketHBox));
            calc.bit = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketKsBox));
            calc.biu = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketPendBox));
            calc.SlopeTerm = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketM1Box));
            calc.ShapeTerm = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketM2Box));
            // These two calls must run after all six inputs are assigned and before the solve,
            // since the solve at the end relies on their results.
            calc.ComputeCoefficients();
            calc.b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn();

            // An entry matching this string gets placeholder results. The return comes before the
            // parse on the next step, so such an entry is never converted to a number.
            if (ItemHolderCA.DefaultItemCAA.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketQesBox), Module1.qh<string>(841324237)))
            {
                ItemHolderBT.DefaultItemBTA.Invoke(TicketYqesBox, Module1.qg<string>(-1777907521));
                ItemHolderBT.DefaultItemBTA.Invoke(TicketVqesBox, Module1.qg<string>(-1777907521));
                return;
            }

            valore = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketQesBox));
            // Here a nonzero return means the depth solution succeeded. Note this is the opposite
            // test from Step in ValidateAndShowMeasures, where zero marks failure.
            if (calc.SolveDepthIteratively(valore, ref settings) != 0)
            {
                ItemHolderBT.DefaultItemBTA.Invoke(TicketYqesBox, calc.SUWUAwKh3_ddQGqrAVowkNQ.ToString(Module1.qi<string>(1483491321), numberFormat));
                ItemHolderBT.DefaultItemBTA.Invoke(TicketVqesBox, calc.Y_iObN3iAHOGRPNiueGkhgY.ToString(Module1.qh<string>(-647059395), numberFormat));
                return;
            }

            // Reached only when the iterative solution fails: the translated warning is shown
            // before the result boxes are reset to placeholders.
            ItemHolderBX.DefaultItemBX.Invoke(translator.TrMsg(Module1.qi<string>(814514298)));
            ItemHolderBT.DefaultItemBTA.Invoke(TicketYqesBox, Module1.qf<string>(1299822502));
            ItemHolderBT.DefaultItemBTA.Invoke(TicketVqesBox, Module1.qj<string>(-1380835633));
        }

        private void CalculateSecondSeries(object sender, EventArgs e)
        {
            TrapezoidalChannel calc;
            double valore;

            RecordStore.Instance.Invoke(numberFormat, settings.Steps);

            if (!ValidateInputs(Module1.qj<int>(280368362)))
            {
                ItemHolderBT.DefaultItemBTA.Invoke(TicketQyesBox, Module1.qh<string>(841324237));
                ItemHolderBT.DefaultItemBTA.Invoke(TicketVyesBox, Module1.qh<string>(841324237));
                return;
            }

            // Same six inputs as the first series. Unlike it, no coefficient or solve calls
            // follow; AdvanceStep works directly from the given value.
            calc = new TrapezoidalChannel();
            calc.Flow = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketBBox));
            calc.Depth = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketHBox));
            calc.bit = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketKsBox));
            calc.biu = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketPendBox));
            calc.SlopeTerm = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketM1Box));
            calc.ShapeTerm = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketM2Box));

            // Entries matching this string skip the calculation and show placeholders, so the
            // parse below runs only on other text.
            if (ItemHolderCA.DefaultItemCAA.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketYesBox), Module1.qf<string>(1299822502)))
            {
                ItemHolderBT.DefaultItemBTA.Invoke(TicketQyesBox, Module1.qf<string>(1299822502));
                ItemHolderBT.DefaultItemBTA.Invoke(TicketVyesBox, Module1.qj<string>(-1380835633));
                return;
            }

            valore = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketYesBox));
            calc.AdvanceStep(valore);
            ItemHolderBT.DefaultItemBTA.Invoke(TicketQyesBox, calc.H9cLBn0QNq95vn6j9lHqXHU.ToString(Module1.qf<string>(-761260906), numberFormat));
            ItemHolderBT.DefaultItemBTA.Invoke(TicketVyesBox, calc.Y_iObN3iAHOGRPNiueGkhgY.ToString(Module1.qj<string>(2104671519), numberFormat));
        }

        /// <summary>
        /// Shows the maximum values when the check passes, otherwise placeholders. Then it reruns
        /// the dependent checks for any entry box that passes the CAB test. Each of those handlers
        /// rebuilds its own calculator from the boxes.
        /// </summary>
        private void RunDisplayPass(object sender, EventArgs e)
        {
            FlowReach calc;

            RecordStore.Instance.Invoke(numberFormat, settings.Steps);

            if (ValidateInputs(Module1.qg<int>(1942910448)))
            {
                calc = new FlowReach();
                calc.Position = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(ContactDBox));
                calc.bit = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(ContactKsBox));
                calc.biu = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(ContactPendBox));
                calc.UpdateState();
                calc.b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn();
                ItemHolderBT.DefaultItemBTA.Invoke(ContactQmaxBox, calc.dmB4bzHSrxGEGUgvIrzKQQM.ToString(Module1.qg<string>(1920605135), numberFormat));
                ItemHolderBT.DefaultItemBTA.Invoke(ContactVmaxBox, calc.NRNF7s5Kim0dr2emceomec4.ToString(Module1.qi<string>(1483491321), numberFormat));
            }
            else
            {
                ItemHolderBT.DefaultItemBTA.Invoke(ContactQmaxBox, Module1.qj<string>(-1380835633));
                ItemHolderBT.DefaultItemBTA.Invoke(ContactVmaxBox, Module1.qi<string>(-926893655));
            }

            // ValidateAndShowMeasures and ShowAverageResults are separate tests, so both, one or
            // neither may run after the maxima are refreshed.
            if (ItemHolderCA.DefaultItemCAB.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(ContactQesBox), Module1.qh<string>(841324237)))
            {
                ValidateAndShowMeasures(sender, e);
            }
            if (ItemHolderCA.DefaultItemCAB.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(ContactYesBox), Module1.qh<string>(841324237)))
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

            RecordStore.Instance.Invoke(numberFormat, settings.Steps);

            if (ValidateInputs(Module1.qg<int>(1942910448)))
            {
                calc = new FlowReach();
                calc.Position = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(ContactDBox));
                calc.bit = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(ContactKsBox));
                calc.biu = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(ContactPendBox));
                calc.UpdateState();
                calc.b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn();
                ItemHolderBT.DefaultItemBTA.Invoke(ContactQmaxBox, calc.dmB4bzHSrxGEGUgvIrzKQQM.ToString(Module1.qh<string>(-647059395), numberFormat));
                ItemHolderBT.DefaultItemBTA.Invoke(ContactVmaxBox, calc.NRNF7s5Kim0dr2emceomec4.ToString(Module1.qj<string>(2104671519), numberFormat));
                return;
            }

            ItemHolderBT.DefaultItemBTA.Invoke(ContactQmaxBox, Module1.qj<string>(-1380835633));
            ItemHolderBT.DefaultItemBTA.Invoke(ContactVmaxBox, Module1.qh<string>(841324237));
        }

        /// <summary>
        /// Fills the result boxes for the entered value. It runs either from its own event or from
        /// RunDisplayPass after the maxima have been recomputed.
        /// </summary>
        private void ValidateAndShowMeasures(object sender, EventArgs e)
        {
            FlowReach calc;
            double valore;

            RecordStore.Instance.Invoke(numberFormat, settings.Steps);

            if (!ValidateInputs(Module1.qf<int>(1517678951)))
            {
                ItemHolderBT.DefaultItemBTA.Invoke(ContactYqesBox, Module1.qi<string>(-926893655));
                ItemHolderBT.DefaultItemBTA.Invoke(ContactVqesBox, Module1.qg<string>(-1777907521));
                return;
            }

            calc = new FlowReach();
            calc.Position = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(ContactDBox));
            calc.bit = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(ContactKsBox));
            calc.biu = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(ContactPendBox));
            // UpdateState and the next call must follow the three assignments, as Step below uses
            // the state they build.
            calc.UpdateState();
            calc.b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn();

            if (ItemHolderCA.DefaultItemCAA.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(ContactQesBox), Module1.qi<string>(-926893655)))
            {
                ItemHolderBT.DefaultItemBTA.Invoke(ContactYqesBox, Module1.qh<string>(841324237));
                ItemHolderBT.DefaultItemBTA.Invoke(ContactVqesBox, Module1.qf<string>(1299822502));
                return;
            }

            valore = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(ContactQesBox));
            // A zero return means Step did not converge. The user gets the translated message, and
            // both boxes fall back to placeholders instead of partial results.
            if (calc.Step(valore, ref settings) == 0)
            {
                ItemHolderBX.DefaultItemBX.Invoke(translator.TrMsg(Module1.qf<string>(2128919843)));
                ItemHolderBT.DefaultItemBTA.Invoke(ContactYqesBox, Module1.qi<string>(-926893655));
                ItemHolderBT.DefaultItemBTA.Invoke(ContactVqesBox, Module1.qh<string>(841324237));
                return;
            }

            ItemHolderBT.DefaultItemBTA.Invoke(ContactYqesBox, calc.SUWUAwKh3_ddQGqrAVowkNQ.ToString(Module1.qg<string>(1920605135), numberFormat));
            ItemHolderBT.DefaultItemBTA.Invoke(ContactVqesBox, calc.Y_iObN3iAHOGRPNiueGkhgY.ToString(Module1.qg<string>(1920605135), numberFormat));
        }

        /// <summary>
        /// Unlike ValidateAndShowMeasures, this path does not call UpdateState before Advance; only
        /// the three inputs and the entered value are set.
        /// </summary>
        private void ShowAverageResults(object sender, EventArgs e)
        {
            FlowReach calc;
            double valore;

            RecordStore.Instance.Invoke(numberFormat, settings.Steps);

            if (!ValidateInputs(Module1.qh<int>(-534642476)))
            {
                ItemHolderBT.DefaultItemBTA.Invoke(ContactQyesBox, Module1.qg<string>(-1777907521));
                ItemHolderBT.DefaultItemBTA.Invoke(ContactVyesBox, Module1.qg<string>(-1777907521));
                return;
            }

            calc = new FlowReach();
            calc.Position = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(ContactDBox));
            calc.bit = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(ContactKsBox));
            calc.biu = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(ContactPendBox));

            // This match returns before parsing, leaving placeholder text in both boxes.
            if (ItemHolderCA.DefaultItemCAA.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(ContactYesBox), Module1.qj<string>(-1380835633)))
            {
                ItemHolderBT.DefaultItemBTA.Invoke(ContactQyesBox, Module1.qf<string>(1299822502));
                ItemHolderBT.DefaultItemBTA.Invoke(ContactVyesBox, Module1.qi<string>(-926893655));
                return;
            }

            valore = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(ContactYesBox));
            calc.Advance(valore);
            ItemHolderBT.DefaultItemBTA.Invoke(ContactQyesBox, calc.H9cLBn0QNq95vn6j9lHqXHU.ToString(Module1.qh<string>(-647059395), numberFormat));
            ItemHolderBT.DefaultItemBTA.Invoke(ContactVyesBox, calc.Y_iObN3iAHOGRPNiueGkhgY.ToString(Module1.qf<string>(-761260906), numberFormat));
        }

        /// <summary>
        /// Computes the maxima for the section, then, as RunDisplayPass does, reruns the follow-up
        /// checks whose entry boxes pass the CAB test.
        /// </summary>
        private void CalculateFinalSummary(object sender, EventArgs e)
        {
            ChannelSection calc;

            RecordStore.Instance.Invoke(numberFormat, settings.Steps);

            if (ValidateInputs(Module1.qg<int>(-1969290630)))
            {
                // The section is built from three fixed constants before the box values are
                // assigned. Only Slope and the two roughness/slope fields come from user input.
                calc = new ChannelSection(Module1.qi<double>(-1771709394), Module1.qg<double>(-1716411574), Module1.qg<double>(-2099177792));
                calc.Slope = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OrderDBox));
                calc.bit = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OrderKsBox));
                calc.biu = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OrderPendBox));
                // Both calls must come after the three assignments, since the maxima read next
                // rely on them.
                calc.UpdateGeometry();
                calc.b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn();
                ItemHolderBT.DefaultItemBTA.Invoke(OrderQmaxBox, calc.dmB4bzHSrxGEGUgvIrzKQQM.ToString(Module1.qf<string>(-761260906), numberFormat));
                ItemHolderBT.DefaultItemBTA.Invoke(OrderVmaxBox, calc.NRNF7s5Kim0dr2emceomec4.ToString(Module1.qj<string>(2104671519), numberFormat));
            }
            else
            {
                ItemHolderBT.DefaultItemBTA.Invoke(OrderQmaxBox, Module1.qf<string>(1299822502));
                ItemHolderBT.DefaultItemBTA.Invoke(OrderVmaxBox, Module1.qj<string>(-1380835633));
            }

            // Each follow-up runs independently after the maxima are written, so it sees the
            // freshly entered section data.
            if (ItemHolderCA.DefaultItemCAB.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OrderQesBox), Module1.qh<string>(841324237)))
            {
                RunFirstCheck(sender, e);
            }
            if (ItemHolderCA.DefaultItemCAB.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(OrderYesBox), Module1.qh<string>(841324237)))
            {
                RunDepthCheck(sender, e);
            }
        }
    }
}
