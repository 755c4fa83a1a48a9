using System;
using System.Windows.Forms;
using App.Core;

namespace VerificheMotoUniforme
{
    public partial class FormVerificheMotoUniforme : Form
    {
        /// <summary>
        /// Fills the two maximum boxes from the section inputs. If validation fails, both boxes are
        /// set to fixed strings instead of a result. If the depth is not above both bounds, a
        /// message is shown and the boxes keep their previous contents.
        /// </summary>
        private void LoadSettingsView()
        {
            // The number format is refreshed from the settings before every calculation, so a
            // change to the settings shows up in the next refresh without reopening the form.
            RecordStore.Instance.Invoke(numberFormat, settings.Steps);
            // CheckInputs comes first because the conversions below read the text boxes directly.
            // Input that has not passed the check must not reach them.
            if (!ValidateInputs(Module1.qj<int>(1617529628)))
            {
                ItemHolderBT.DefaultItemBTA.Invoke(GoalQmaxBox, Module1.qg<string>(-1777907521));
                ItemHolderBT.DefaultItemBTA.Invoke(GoalVmaxBox, Module1.qj<string>(-1380835633));
                return;
            }

            // Every field is read again from the boxes on each call, so no state from an earlier
            // calculation carries over between handlers.
            HydraulicSection section = new HydraulicSection();
            // Most geometry values go through NormalStyle after conversion. Roughness and slope
            // below skip that step, so keep this asymmetry if the reading is refactored.
            section.Flow = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalBBox)));
            section.BaseLevel = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalG1Box)));
            section.StartLevel = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalG2Box)));
            section.Depth = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalHBox)));
            section.StartBound = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalH1Box)));
            section.EndBound = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalH2Box)));
            section.SlopeTerm = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalM1Box)));
            section.ShapeTerm = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalM2Box)));
            section.StartSlope = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalMg1Box)));
            section.EndSlope = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalMg2Box)));
            section.Roughness = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalKsBox));
            section.BedSlope = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalPendBox));

            // The depth must be strictly greater than both StartBound and EndBound. A depth equal
            // to either bound is rejected.
            if (section.Depth <= section.StartBound)
            {
                ItemHolderBX.DefaultItemBX.Invoke(translator.TrMsg(Module1.qh<string>(-549863257)));
                return;
            }
            // The same message is used for both bounds, so the user is not told which limit
            // failed.
            if (section.Depth <= section.EndBound)
            {
                ItemHolderBX.DefaultItemBX.Invoke(translator.TrMsg(Module1.qh<string>(-549863257)));
                return;
            }

            // Section state has to be computed from the entered depth before MaxFlow and
            // MaxVelocity are read, since both are taken from it.
            section.UpdateSectionState(section.Depth);
            ItemHolderBT.DefaultItemBTA.Invoke(GoalQmaxBox, section.MaxFlow.ToString(Module1.qf<string>(-761260906), numberFormat));
            ItemHolderBT.DefaultItemBTA.Invoke(GoalVmaxBox, section.MaxVelocity.ToString(Module1.qj<string>(2104671519), numberFormat));
        }

        /// <summary>
        /// Solves for the depth and velocity that carry the flow typed in GoalQesBox. The section
        /// is first validated against its bounds, exactly as in LoadSettingsView.
        /// </summary>
        private void RefreshSummaryBoxes(object sender, EventArgs e)
        {
            RecordStore.Instance.Invoke(numberFormat, settings.Steps);
            if (!ValidateInputs(Module1.qg<int>(1021609640)))
            {
                ItemHolderBT.DefaultItemBTA.Invoke(GoalYqesBox, Module1.qi<string>(-926893655));
                ItemHolderBT.DefaultItemBTA.Invoke(GoalVqesBox, Module1.qf<string>(1299822502));
                return;
            }

            HydraulicSection section = new HydraulicSection();
            section.Flow = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalBBox)));
            section.BaseLevel = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalG1Box)));
            section.StartLevel = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalG2Box)));
            section.Depth = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalHBox)));
            section.StartBound = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalH1Box)));
            section.EndBound = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalH2Box)));
            section.SlopeTerm = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalM1Box)));
            section.ShapeTerm = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalM2Box)));
            section.StartSlope = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalMg1Box)));
            section.EndSlope = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalMg2Box)));
            section.Roughness = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalKsBox));
            section.BedSlope = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalPendBox));

            if (section.Depth <= section.StartBound)
            {
                ItemHolderBX.DefaultItemBX.Invoke(translator.TrMsg(Module1.qg<string>(-304762699)));
                return;
            }
            if (section.Depth <= section.EndBound)
            {
                ItemHolderBX.DefaultItemBX.Invoke(translator.TrMsg(Module1.qg<string>(-304762699)));
                return;
            }

            // The state is computed at the full depth before the design flow is handled, so the
            // section is fully set up before the iteration runs.
            section.UpdateSectionState(section.Depth);

            // When the design flow box matches the fixed placeholder string, the result boxes are
            // reset and no iteration is attempted.
            if (ItemHolderCA.DefaultItemCAA.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalQesBox), Module1.qg<string>(-1777907521)))
            {
                ItemHolderBT.DefaultItemBTA.Invoke(GoalYqesBox, Module1.qi<string>(-926893655));
                ItemHolderBT.DefaultItemBTA.Invoke(GoalVqesBox, Module1.qg<string>(-1777907521));
                return;
            }

            double designFlow = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalQesBox));
            // settings is passed by ref, so CalculateIterations may change it, and the caller sees
            // those changes. A zero return means no result. In that case a message is shown and
            // both result boxes are reset.
            if (section.CalculateIterations(designFlow, ref settings) != 0)
            {
                // ResultDepth and ResultVelocity are read only on the nonzero branch, so they are
                // never shown after an iteration that returned zero.
                ItemHolderBT.DefaultItemBTA.Invoke(GoalYqesBox, section.ResultDepth.ToString(Module1.qj<string>(2104671519), numberFormat));
                ItemHolderBT.DefaultItemBTA.Invoke(GoalVqesBox, section.ResultVelocity.ToString(Module1.qg<string>(1920605135), numberFormat));
            }
            else
            {
                ItemHolderBX.DefaultItemBX.Invoke(translator.TrMsg(Module1.qf<string>(2128919843)));
                ItemHolderBT.DefaultItemBTA.Invoke(GoalYqesBox, Module1.qf<string>(1299822502));
                ItemHolderBT.DefaultItemBTA.Invoke(GoalVqesBox, Module1.qh<string>(841324237));
            }
        }

        /// <summary>
        /// Computes flow and velocity at the depth typed in GoalYesBox. The bound checks are
        /// written as negated "greater than" tests. They reject the same values as the "less than
        /// or equal" checks in the other handlers.
        /// </summary>
        private void RefreshDetailBoxes(object sender, EventArgs e)
        {
            RecordStore.Instance.Invoke(numberFormat, settings.Steps);
            if (!ValidateInputs(Module1.qi<int>(585501942)))
            {
                ItemHolderBT.DefaultItemBTA.Invoke(GoalQyesBox, Module1.qf<string>(1299822502));
                ItemHolderBT.DefaultItemBTA.Invoke(GoalVyesBox, Module1.qf<string>(1299822502));
                return;
            }

            HydraulicSection section = new HydraulicSection();
            section.Flow = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalBBox)));
            section.BaseLevel = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalG1Box)));
            section.StartLevel = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalG2Box)));
            section.Depth = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalHBox)));
            section.StartBound = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalH1Box)));
            section.EndBound = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalH2Box)));
            section.SlopeTerm = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalM1Box)));
            section.ShapeTerm = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalM2Box)));
            section.StartSlope = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalMg1Box)));
            section.EndSlope = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalMg2Box)));
            section.Roughness = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalKsBox));
            section.BedSlope = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalPendBox));

            if (!(section.Depth > section.StartBound))
            {
                ItemHolderBX.DefaultItemBX.Invoke(translator.TrMsg(Module1.qg<string>(-304762699)));
                return;
            }
            if (!(section.Depth > section.EndBound))
            {
                ItemHolderBX.DefaultItemBX.Invoke(translator.TrMsg(Module1.qg<string>(-304762699)));
                return;
            }

            // The first update uses the entered depth and sets up the full section before the
            // design depth is applied.
            section.UpdateSectionState(section.Depth);

            if (ItemHolderCA.DefaultItemCAA.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalYesBox), Module1.qf<string>(1299822502)))
            {
                ItemHolderBT.DefaultItemBTA.Invoke(GoalQyesBox, Module1.qj<string>(-1380835633));
                ItemHolderBT.DefaultItemBTA.Invoke(GoalVyesBox, Module1.qj<string>(-1380835633));
                return;
            }

            double designDepth = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalYesBox));
            // The second update recomputes the state at the design depth. ResultFlow and
            // ResultVelocity therefore describe the design depth, not the section depth.
            section.UpdateSectionState(designDepth);
            ItemHolderBT.DefaultItemBTA.Invoke(GoalQyesBox, section.ResultFlow.ToString(Module1.qi<string>(1483491321), numberFormat));
            ItemHolderBT.DefaultItemBTA.Invoke(GoalVyesBox, section.ResultVelocity.ToString(Module1.qj<string>(2104671519), numberFormat));
        }

        /// <summary>
        /// Handles the second section type. It recomputes the maximum values, then runs either
        /// series whose input box passes its check. If validation fails, only the maximum boxes are
        /// reset, and the series checks still run.
        /// </summary>
        private void OnRefreshClicked(object sender, EventArgs e)
        {
            RecordStore.Instance.Invoke(numberFormat, settings.Steps);
            if (ValidateInputs(Module1.qi<int>(677072376)))
            {
                // TrapezoidalChannel is built from fewer inputs than HydraulicSection, and no value
                // passes through NormalStyle. The depth is also not checked against any bound
                // before calculating.
                TrapezoidalChannel section = new TrapezoidalChannel();
                section.Depth = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketHBox));
                section.Flow = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketBBox));
                section.Roughness = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketKsBox));
                section.BedSlope = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketPendBox));
                section.SlopeTerm = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketM1Box));
                section.ShapeTerm = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketM2Box));
                // ComputeCoefficients must run before ComputeResults, because the results are
                // derived from the coefficients.
                section.ComputeCoefficients();
                section.ComputeFullFlow();
                ItemHolderBT.DefaultItemBTA.Invoke(TicketQmaxBox, section.FullDischarge.ToString(Module1.qg<string>(1920605135), numberFormat));
                ItemHolderBT.DefaultItemBTA.Invoke(TicketVmaxBox, section.FullVelocity.ToString(Module1.qg<string>(1920605135), numberFormat));
            }
            else
            {
                ItemHolderBT.DefaultItemBTA.Invoke(TicketQmaxBox, Module1.qh<string>(841324237));
                ItemHolderBT.DefaultItemBTA.Invoke(TicketVmaxBox, Module1.qi<string>(-926893655));
            }

            // These checks use CAB, while the other handlers use CAA. Both series can run on the
            // same click, first and then second.
            if (ItemHolderCA.DefaultItemCAB.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketQesBox), Module1.qf<string>(1299822502)))
            {
                CalculateFirstSeries(sender, e);
            }
            if (ItemHolderCA.DefaultItemCAB.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketYesBox), Module1.qg<string>(-1777907521)))
            {
                CalculateSecondSeries(sender, e);
            }
        }

        /// <summary>
        /// Same maximum calculation as the first branch of OnRefreshClicked, without running the
        /// series. If the logic changes, keep the two copies in step.
        /// </summary>
        private void ShowCurrentValues()
        {
            RecordStore.Instance.Invoke(numberFormat, settings.Steps);
            if (!ValidateInputs(Module1.qi<int>(677072376)))
            {
                ItemHolderBT.DefaultItemBTA.Invoke(TicketQmaxBox, Module1.qg<string>(-1777907521));
                ItemHolderBT.DefaultItemBTA.Invoke(TicketVmaxBox, Module1.qj<string>(-1380835633));
                return;
            }

            TrapezoidalChannel section = new TrapezoidalChannel();
            section.Depth = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketHBox));
            section.Flow = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketBBox));
            section.Roughness = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketKsBox));
            section.BedSlope = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketPendBox));
            section.SlopeTerm = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketM1Box));
            section.ShapeTerm = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(TicketM2Box));
            section.ComputeCoefficients();
            section.ComputeFullFlow();
            ItemHolderBT.DefaultItemBTA.Invoke(TicketQmaxBox, section.FullDischarge.ToString(Module1.qj<string>(2104671519), numberFormat));
            ItemHolderBT.DefaultItemBTA.Invoke(TicketVmaxBox, section.FullVelocity.ToString(Module1.qg<string>(1920605135), numberFormat));
        }
    }
}
