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
                channel.Width = Calls.ParseDouble(Calls.GetText(RectangularBBox));
                channel.Slope = Calls.ParseDouble(Calls.GetText(RectangularHBox));
                channel.Roughness = Calls.ParseDouble(Calls.GetText(RectangularKsBox));
                channel.BedSlope = Calls.ParseDouble(Calls.GetText(RectangularPendBox));
                channel.ComputeRatio();
                channel.ComputeFullFlow();
                Calls.SetText(RectangularQmaxBox, channel.FullDischarge.ToString(Module1.qh<string>(-647059395), numberFormat));
                Calls.SetText(RectangularVmaxBox, channel.FullVelocity.ToString(Module1.qg<string>(1920605135), numberFormat));
            }
            else
            {
                Calls.SetText(RectangularQmaxBox, Module1.qi<string>(-926893655));
                Calls.SetText(RectangularVmaxBox, Module1.qi<string>(-926893655));
            }
            if (Calls.StringsDiffer(Calls.GetText(RectangularQesBox), Module1.qj<string>(-1380835633)))
            {
                ShowDifferenceResults(sender, e);
            }
            if (Calls.StringsDiffer(Calls.GetText(RectangularYesBox), Module1.qh<string>(841324237)))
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
                channel.Width = Calls.ParseDouble(Calls.GetText(RectangularBBox));
                channel.Slope = Calls.ParseDouble(Calls.GetText(RectangularHBox));
                channel.Roughness = Calls.ParseDouble(Calls.GetText(RectangularKsBox));
                channel.BedSlope = Calls.ParseDouble(Calls.GetText(RectangularPendBox));
                channel.ComputeRatio();
                channel.ComputeFullFlow();
                Calls.SetText(RectangularQmaxBox, channel.FullDischarge.ToString(Module1.qg<string>(1920605135), numberFormat));
                Calls.SetText(RectangularVmaxBox, channel.FullVelocity.ToString(Module1.qg<string>(1920605135), numberFormat));
            }
            else
            {
                Calls.SetText(RectangularQmaxBox, Module1.qj<string>(-1380835633));
                Calls.SetText(RectangularVmaxBox, Module1.qg<string>(-1777907521));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowDifferenceResults(object sender, EventArgs e)
        {
            Calls.SetNumberDecimalDigits(numberFormat, settings.Steps);
            if (!ValidateInputs(Module1.qg<int>(-395956309)))
            {
                Calls.SetText(RectangularYqesBox, Module1.qi<string>(-926893655));
                Calls.SetText(RectangularVqesBox, Module1.qj<string>(-1380835633));
                return;
            }
            RectangularChannel channel = new RectangularChannel();
            channel.Width = Calls.ParseDouble(Calls.GetText(RectangularBBox));
            channel.Slope = Calls.ParseDouble(Calls.GetText(RectangularHBox));
            channel.Roughness = Calls.ParseDouble(Calls.GetText(RectangularKsBox));
            channel.BedSlope = Calls.ParseDouble(Calls.GetText(RectangularPendBox));
            channel.ComputeRatio();
            channel.ComputeFullFlow();
            if (Calls.StringsEqual(Calls.GetText(RectangularQesBox), Module1.qj<string>(-1380835633)))
            {
                Calls.SetText(RectangularYqesBox, Module1.qh<string>(841324237));
                Calls.SetText(RectangularVqesBox, Module1.qg<string>(-1777907521));
                return;
            }
            double discharge = Calls.ParseDouble(Calls.GetText(RectangularQesBox));
            if (channel.SolveDepthIteratively(discharge, ref settings) != 0)
            {
                Calls.SetText(RectangularYqesBox, channel.Depth.ToString(Module1.qf<string>(-761260906), numberFormat));
                Calls.SetText(RectangularVqesBox, channel.PartialVelocity.ToString(Module1.qi<string>(1483491321), numberFormat));
            }
            else
            {
                Calls.ShowMessageBox(translator.TrMsg(Module1.qg<string>(-717226580)));
                Calls.SetText(RectangularYqesBox, Module1.qi<string>(-926893655));
                Calls.SetText(RectangularVqesBox, Module1.qi<string>(-926893655));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowReadingResults(object sender, EventArgs e)
        {
            Calls.SetNumberDecimalDigits(numberFormat, settings.Steps);
            if (ValidateInputs(Module1.qg<int>(-395956309)))
            {
                RectangularChannel channel = new RectangularChannel();
                channel.Width = Calls.ParseDouble(Calls.GetText(RectangularBBox));
                channel.Slope = Calls.ParseDouble(Calls.GetText(RectangularHBox));
                channel.Roughness = Calls.ParseDouble(Calls.GetText(RectangularKsBox));
                channel.BedSlope = Calls.ParseDouble(Calls.GetText(RectangularPendBox));
                if (Calls.StringsEqual(Calls.GetText(RectangularYesBox), Module1.qj<string>(-1380835633)))
                {
                    Calls.SetText(RectangularQyesBox, Module1.qh<string>(841324237));
                    Calls.SetText(RectangularVyesBox, Module1.qg<string>(-1777907521));
                }
                else
                {
                    double depth = Calls.ParseDouble(Calls.GetText(RectangularYesBox));
                    channel.AdvanceStep(depth);
                    Calls.SetText(RectangularQyesBox, channel.Discharge.ToString(Module1.qh<string>(-647059395), numberFormat));
                    Calls.SetText(RectangularVyesBox, channel.PartialVelocity.ToString(Module1.qj<string>(2104671519), numberFormat));
                }
            }
            else
            {
                Calls.SetText(RectangularQyesBox, Module1.qf<string>(1299822502));
                Calls.SetText(RectangularVyesBox, Module1.qg<string>(-1777907521));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowFinalResults(object sender, EventArgs e)
		{
            Calls.SetNumberDecimalDigits(numberFormat, settings.Steps);
            if (ValidateInputs(Module1.qf<int>(-2016501345)))
            {
                HydraulicSection section = new HydraulicSection();
                section.Flow = Calls.Abs(Calls.ParseDouble(Calls.GetText(GolaBBox)));
                section.BaseLevel = Calls.Abs(Calls.ParseDouble(Calls.GetText(GolaG1Box)));
                section.SlopeTerm = Calls.Abs(Calls.ParseDouble(Calls.GetText(GolaM1Box)));
                section.ShapeTerm = Calls.Abs(Calls.ParseDouble(Calls.GetText(GolaM2Box)));
                section.StartSlope = Calls.Abs(Calls.ParseDouble(Calls.GetText(GolaMg1Box)));
                section.EndSlope = Calls.Abs(Calls.ParseDouble(Calls.GetText(GolaMg2Box)));
                section.Roughness = Calls.ParseDouble(Calls.GetText(GolaKsBox));
                section.BedSlope = Calls.ParseDouble(Calls.GetText(GolaPendBox));
                section.StartLevel = Calls.Abs(Calls.ParseDouble(Calls.GetText(GolaG2Box)));
                section.StartBound = Calls.Abs(Calls.ParseDouble(Calls.GetText(GolaH1Box)));
                section.EndBound = Calls.Abs(Calls.ParseDouble(Calls.GetText(GolaH2Box)));
                section.Depth = Calls.Abs(Calls.ParseDouble(Calls.GetText(GolaHBox)));
                if (section.Depth <= section.StartBound || section.Depth <= section.EndBound)
                {
                    Calls.ShowMessageBox(translator.TrMsg(Module1.qj<string>(-690897587)));
                    return;
                }
                section.UpdateSectionState(section.Depth);
                Calls.SetText(GolaQmaxBox, section.MaxFlow.ToString(Module1.qf<string>(-761260906), numberFormat));
                Calls.SetText(GolaVmaxBox, section.MaxVelocity.ToString(Module1.qj<string>(2104671519), numberFormat));
            }
            else
            {
                Calls.SetText(GolaQmaxBox, Module1.qh<string>(841324237));
                Calls.SetText(GolaVmaxBox, Module1.qi<string>(-926893655));
            }
            if (Calls.StringsDiffer(Calls.GetText(GolaQesBox), Module1.qf<string>(1299822502)))
            {
                RefreshSummaryBoxes(sender, e);
            }
            if (Calls.StringsDiffer(Calls.GetText(GolaYesBox), Module1.qi<string>(-926893655)))
            {
                RefreshDetailBoxes(sender, e);
            }
		}
	}
}
