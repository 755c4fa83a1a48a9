using App.Core;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace VerificheMotoUniforme
{
	public partial class FormVerificheMotoUniforme : Form
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowPrimaryResults(object sender, EventArgs e)
		{
            Calls.SetNumberDecimalDigits(numberFormat, settings.Steps);
            if (ValidateInputs(Module1.qi<int>(-1031757499)))
            {
                RectangularChannel channel = new RectangularChannel();
                channel.Width = Calls.ParseDouble(Calls.GetText(ReceiptBBox));
                channel.Slope = Calls.ParseDouble(Calls.GetText(ReceiptHBox));
                channel.Roughness = Calls.ParseDouble(Calls.GetText(ReceiptKsBox));
                channel.BedSlope = Calls.ParseDouble(Calls.GetText(ReceiptPendBox));
                channel.ComputeRatio();
                channel.ComputeFullFlow();
                Calls.SetText(ReceiptQmaxBox, channel.FullDischarge.ToString(Module1.qh<string>(-647059395), numberFormat));
                Calls.SetText(ReceiptVmaxBox, channel.FullVelocity.ToString(Module1.qg<string>(1920605135), numberFormat));
            }
            else
            {
                Calls.SetText(ReceiptQmaxBox, Module1.qi<string>(-926893655));
                Calls.SetText(ReceiptVmaxBox, Module1.qi<string>(-926893655));
            }
            if (Calls.StringsDiffer(Calls.GetText(ReceiptQesBox), Module1.qj<string>(-1380835633)))
            {
                ShowDifferenceResults(sender, e);
            }
            if (Calls.StringsDiffer(Calls.GetText(ReceiptYesBox), Module1.qh<string>(841324237)))
            {
                ShowReadingResults(sender, e);
            }
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowSecondaryResults()
		{
            Calls.SetNumberDecimalDigits(numberFormat, settings.Steps);
            if (ValidateInputs(Module1.qf<int>(2128048178)))
            {
                RectangularChannel channel = new RectangularChannel();
                channel.Width = Calls.ParseDouble(Calls.GetText(ReceiptBBox));
                channel.Slope = Calls.ParseDouble(Calls.GetText(ReceiptHBox));
                channel.Roughness = Calls.ParseDouble(Calls.GetText(ReceiptKsBox));
                channel.BedSlope = Calls.ParseDouble(Calls.GetText(ReceiptPendBox));
                channel.ComputeRatio();
                channel.ComputeFullFlow();
                Calls.SetText(ReceiptQmaxBox, channel.FullDischarge.ToString(Module1.qg<string>(1920605135), numberFormat));
                Calls.SetText(ReceiptVmaxBox, channel.FullVelocity.ToString(Module1.qg<string>(1920605135), numberFormat));
            }
            else
            {
                Calls.SetText(ReceiptQmaxBox, Module1.qj<string>(-1380835633));
                Calls.SetText(ReceiptVmaxBox, Module1.qg<string>(-1777907521));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowDifferenceResults(object sender, EventArgs e)
        {
            Calls.SetNumberDecimalDigits(numberFormat, settings.Steps);
            if (!ValidateInputs(Module1.qg<int>(-395956309)))
            {
                Calls.SetText(ReceiptYqesBox, Module1.qi<string>(-926893655));
                Calls.SetText(ReceiptVqesBox, Module1.qj<string>(-1380835633));
                return;
            }
            RectangularChannel channel = new RectangularChannel();
            channel.Width = Calls.ParseDouble(Calls.GetText(ReceiptBBox));
            channel.Slope = Calls.ParseDouble(Calls.GetText(ReceiptHBox));
            channel.Roughness = Calls.ParseDouble(Calls.GetText(ReceiptKsBox));
            channel.BedSlope = Calls.ParseDouble(Calls.GetText(ReceiptPendBox));
            channel.ComputeRatio();
            channel.ComputeFullFlow();
            if (Calls.StringsEqual(Calls.GetText(ReceiptQesBox), Module1.qj<string>(-1380835633)))
            {
                Calls.SetText(ReceiptYqesBox, Module1.qh<string>(841324237));
                Calls.SetText(ReceiptVqesBox, Module1.qg<string>(-1777907521));
                return;
            }
            double discharge = Calls.ParseDouble(Calls.GetText(ReceiptQesBox));
            if (channel.SolveDepthIteratively(discharge, ref settings) != 0)
            {
                Calls.SetText(ReceiptYqesBox, channel.Depth.ToString(Module1.qf<string>(-761260906), numberFormat));
                Calls.SetText(ReceiptVqesBox, channel.PartialVelocity.ToString(Module1.qi<string>(1483491321), numberFormat));
            }
            else
            {
                Calls.ShowMessageBox(translator.TrMsg(Module1.qg<string>(-717226580)));
                Calls.SetText(ReceiptYqesBox, Module1.qi<string>(-926893655));
                Calls.SetText(ReceiptVqesBox, Module1.qi<string>(-926893655));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowReadingResults(object sender, EventArgs e)
        {
            Calls.SetNumberDecimalDigits(numberFormat, settings.Steps);
            if (ValidateInputs(Module1.qg<int>(-395956309)))
            {
                RectangularChannel channel = new RectangularChannel();
                channel.Width = Calls.ParseDouble(Calls.GetText(ReceiptBBox));
                channel.Slope = Calls.ParseDouble(Calls.GetText(ReceiptHBox));
                channel.Roughness = Calls.ParseDouble(Calls.GetText(ReceiptKsBox));
                channel.BedSlope = Calls.ParseDouble(Calls.GetText(ReceiptPendBox));
                if (Calls.StringsEqual(Calls.GetText(ReceiptYesBox), Module1.qj<string>(-1380835633)))
                {
                    Calls.SetText(ReceiptQyesBox, Module1.qh<string>(841324237));
                    Calls.SetText(ReceiptVyesBox, Module1.qg<string>(-1777907521));
                }
                else
                {
                    double depth = Calls.ParseDouble(Calls.GetText(ReceiptYesBox));
                    channel.AdvanceStep(depth);
                    Calls.SetText(ReceiptQyesBox, channel.Discharge.ToString(Module1.qh<string>(-647059395), numberFormat));
                    Calls.SetText(ReceiptVyesBox, channel.PartialVelocity.ToString(Module1.qj<string>(2104671519), numberFormat));
                }
            }
            else
            {
                Calls.SetText(ReceiptQyesBox, Module1.qf<string>(1299822502));
                Calls.SetText(ReceiptVyesBox, Module1.qg<string>(-1777907521));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowFinalResults(object sender, EventArgs e)
		{
            Calls.SetNumberDecimalDigits(numberFormat, settings.Steps);
            if (ValidateInputs(Module1.qf<int>(-2016501345)))
            {
                HydraulicSection section = new HydraulicSection();
                section.Flow = Calls.Abs(Calls.ParseDouble(Calls.GetText(GoalBBox)));
                section.BaseLevel = Calls.Abs(Calls.ParseDouble(Calls.GetText(GoalG1Box)));
                section.SlopeTerm = Calls.Abs(Calls.ParseDouble(Calls.GetText(GoalM1Box)));
                section.ShapeTerm = Calls.Abs(Calls.ParseDouble(Calls.GetText(GoalM2Box)));
                section.StartSlope = Calls.Abs(Calls.ParseDouble(Calls.GetText(GoalMg1Box)));
                section.EndSlope = Calls.Abs(Calls.ParseDouble(Calls.GetText(GoalMg2Box)));
                section.Roughness = Calls.ParseDouble(Calls.GetText(GoalKsBox));
                section.BedSlope = Calls.ParseDouble(Calls.GetText(GoalPendBox));
                section.StartLevel = Calls.Abs(Calls.ParseDouble(Calls.GetText(GoalG2Box)));
                section.StartBound = Calls.Abs(Calls.ParseDouble(Calls.GetText(GoalH1Box)));
                section.EndBound = Calls.Abs(Calls.ParseDouble(Calls.GetText(GoalH2Box)));
                section.Depth = Calls.Abs(Calls.ParseDouble(Calls.GetText(GoalHBox)));
                if (section.Depth <= section.StartBound || section.Depth <= section.EndBound)
                {
                    Calls.ShowMessageBox(translator.TrMsg(Module1.qj<string>(-690897587)));
                    return;
                }
                section.UpdateSectionState(section.Depth);
                Calls.SetText(GoalQmaxBox, section.MaxFlow.ToString(Module1.qf<string>(-761260906), numberFormat));
                Calls.SetText(GoalVmaxBox, section.MaxVelocity.ToString(Module1.qj<string>(2104671519), numberFormat));
            }
            else
            {
                Calls.SetText(GoalQmaxBox, Module1.qh<string>(841324237));
                Calls.SetText(GoalVmaxBox, Module1.qi<string>(-926893655));
            }
            if (Calls.StringsDiffer(Calls.GetText(GoalQesBox), Module1.qf<string>(1299822502)))
            {
                RefreshSummaryBoxes(sender, e);
            }
            if (Calls.StringsDiffer(Calls.GetText(GoalYesBox), Module1.qi<string>(-926893655)))
            {
                RefreshDetailBoxes(sender, e);
            }
		}
	}
}
