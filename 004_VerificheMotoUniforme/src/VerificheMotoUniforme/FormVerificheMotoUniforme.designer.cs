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
            RecordStore.Instance(numberFormat, settings.Steps);
            if (ValidateInputs(Module1.qi<int>(-1031757499)))
            {
                RectangularChannel channel = new RectangularChannel();
                channel.Width = ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(ReceiptBBox));
                channel.Slope = ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(ReceiptHBox));
                channel.Roughness = ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(ReceiptKsBox));
                channel.BedSlope = ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(ReceiptPendBox));
                channel.ComputeRatio();
                channel.ComputeFullFlow();
                ItemHolderBT.DefaultItemBTA(ReceiptQmaxBox, channel.FullDischarge.ToString(Module1.qh<string>(-647059395), numberFormat));
                ItemHolderBT.DefaultItemBTA(ReceiptVmaxBox, channel.FullVelocity.ToString(Module1.qg<string>(1920605135), numberFormat));
            }
            else
            {
                ItemHolderBT.DefaultItemBTA(ReceiptQmaxBox, Module1.qi<string>(-926893655));
                ItemHolderBT.DefaultItemBTA(ReceiptVmaxBox, Module1.qi<string>(-926893655));
            }
            if (ItemHolderCA.DefaultItemCAB(ItemHolderBZ.DefaultItemBZ(ReceiptQesBox), Module1.qj<string>(-1380835633)))
            {
                ShowDifferenceResults(sender, e);
            }
            if (ItemHolderCA.DefaultItemCAB(ItemHolderBZ.DefaultItemBZ(ReceiptYesBox), Module1.qh<string>(841324237)))
            {
                ShowReadingResults(sender, e);
            }
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowSecondaryResults()
		{
            RecordStore.Instance(numberFormat, settings.Steps);
            if (ValidateInputs(Module1.qf<int>(2128048178)))
            {
                RectangularChannel channel = new RectangularChannel();
                channel.Width = ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(ReceiptBBox));
                channel.Slope = ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(ReceiptHBox));
                channel.Roughness = ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(ReceiptKsBox));
                channel.BedSlope = ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(ReceiptPendBox));
                channel.ComputeRatio();
                channel.ComputeFullFlow();
                ItemHolderBT.DefaultItemBTA(ReceiptQmaxBox, channel.FullDischarge.ToString(Module1.qg<string>(1920605135), numberFormat));
                ItemHolderBT.DefaultItemBTA(ReceiptVmaxBox, channel.FullVelocity.ToString(Module1.qg<string>(1920605135), numberFormat));
            }
            else
            {
                ItemHolderBT.DefaultItemBTA(ReceiptQmaxBox, Module1.qj<string>(-1380835633));
                ItemHolderBT.DefaultItemBTA(ReceiptVmaxBox, Module1.qg<string>(-1777907521));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowDifferenceResults(object sender, EventArgs e)
        {
            RecordStore.Instance(numberFormat, settings.Steps);
            if (!ValidateInputs(Module1.qg<int>(-395956309)))
            {
                ItemHolderBT.DefaultItemBTA(ReceiptYqesBox, Module1.qi<string>(-926893655));
                ItemHolderBT.DefaultItemBTA(ReceiptVqesBox, Module1.qj<string>(-1380835633));
                return;
            }
            RectangularChannel channel = new RectangularChannel();
            channel.Width = ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(ReceiptBBox));
            channel.Slope = ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(ReceiptHBox));
            channel.Roughness = ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(ReceiptKsBox));
            channel.BedSlope = ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(ReceiptPendBox));
            channel.ComputeRatio();
            channel.ComputeFullFlow();
            if (ItemHolderCA.DefaultItemCAA(ItemHolderBZ.DefaultItemBZ(ReceiptQesBox), Module1.qj<string>(-1380835633)))
            {
                ItemHolderBT.DefaultItemBTA(ReceiptYqesBox, Module1.qh<string>(841324237));
                ItemHolderBT.DefaultItemBTA(ReceiptVqesBox, Module1.qg<string>(-1777907521));
                return;
            }
            double discharge = ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(ReceiptQesBox));
            if (channel.SolveDepthIteratively(discharge, ref settings) != 0)
            {
                ItemHolderBT.DefaultItemBTA(ReceiptYqesBox, channel.Depth.ToString(Module1.qf<string>(-761260906), numberFormat));
                ItemHolderBT.DefaultItemBTA(ReceiptVqesBox, channel.PartialVelocity.ToString(Module1.qi<string>(1483491321), numberFormat));
            }
            else
            {
                ItemHolderBX.DefaultItemBX(translator.TrMsg(Module1.qg<string>(-717226580)));
                ItemHolderBT.DefaultItemBTA(ReceiptYqesBox, Module1.qi<string>(-926893655));
                ItemHolderBT.DefaultItemBTA(ReceiptVqesBox, Module1.qi<string>(-926893655));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowReadingResults(object sender, EventArgs e)
        {
            RecordStore.Instance(numberFormat, settings.Steps);
            if (ValidateInputs(Module1.qg<int>(-395956309)))
            {
                RectangularChannel channel = new RectangularChannel();
                channel.Width = ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(ReceiptBBox));
                channel.Slope = ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(ReceiptHBox));
                channel.Roughness = ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(ReceiptKsBox));
                channel.BedSlope = ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(ReceiptPendBox));
                if (ItemHolderCA.DefaultItemCAA(ItemHolderBZ.DefaultItemBZ(ReceiptYesBox), Module1.qj<string>(-1380835633)))
                {
                    ItemHolderBT.DefaultItemBTA(ReceiptQyesBox, Module1.qh<string>(841324237));
                    ItemHolderBT.DefaultItemBTA(ReceiptVyesBox, Module1.qg<string>(-1777907521));
                }
                else
                {
                    double depth = ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(ReceiptYesBox));
                    channel.AdvanceStep(depth);
                    ItemHolderBT.DefaultItemBTA(ReceiptQyesBox, channel.Discharge.ToString(Module1.qh<string>(-647059395), numberFormat));
                    ItemHolderBT.DefaultItemBTA(ReceiptVyesBox, channel.PartialVelocity.ToString(Module1.qj<string>(2104671519), numberFormat));
                }
            }
            else
            {
                ItemHolderBT.DefaultItemBTA(ReceiptQyesBox, Module1.qf<string>(1299822502));
                ItemHolderBT.DefaultItemBTA(ReceiptVyesBox, Module1.qg<string>(-1777907521));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowFinalResults(object sender, EventArgs e)
		{
            RecordStore.Instance(numberFormat, settings.Steps);
            if (ValidateInputs(Module1.qf<int>(-2016501345)))
            {
                HydraulicSection section = new HydraulicSection();
                section.Flow = StyleHolder.NormalStyle(ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(GoalBBox)));
                section.BaseLevel = StyleHolder.NormalStyle(ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(GoalG1Box)));
                section.SlopeTerm = StyleHolder.NormalStyle(ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(GoalM1Box)));
                section.ShapeTerm = StyleHolder.NormalStyle(ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(GoalM2Box)));
                section.StartSlope = StyleHolder.NormalStyle(ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(GoalMg1Box)));
                section.EndSlope = StyleHolder.NormalStyle(ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(GoalMg2Box)));
                section.Roughness = ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(GoalKsBox));
                section.BedSlope = ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(GoalPendBox));
                section.StartLevel = StyleHolder.NormalStyle(ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(GoalG2Box)));
                section.StartBound = StyleHolder.NormalStyle(ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(GoalH1Box)));
                section.EndBound = StyleHolder.NormalStyle(ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(GoalH2Box)));
                section.Depth = StyleHolder.NormalStyle(ItemHolderCD.DefaultItemCD(ItemHolderBZ.DefaultItemBZ(GoalHBox)));
                if (section.Depth <= section.StartBound || section.Depth <= section.EndBound)
                {
                    ItemHolderBX.DefaultItemBX(translator.TrMsg(Module1.qj<string>(-690897587)));
                    return;
                }
                section.UpdateSectionState(section.Depth);
                ItemHolderBT.DefaultItemBTA(GoalQmaxBox, section.MaxFlow.ToString(Module1.qf<string>(-761260906), numberFormat));
                ItemHolderBT.DefaultItemBTA(GoalVmaxBox, section.MaxVelocity.ToString(Module1.qj<string>(2104671519), numberFormat));
            }
            else
            {
                ItemHolderBT.DefaultItemBTA(GoalQmaxBox, Module1.qh<string>(841324237));
                ItemHolderBT.DefaultItemBTA(GoalVmaxBox, Module1.qi<string>(-926893655));
            }
            if (ItemHolderCA.DefaultItemCAB(ItemHolderBZ.DefaultItemBZ(GoalQesBox), Module1.qf<string>(1299822502)))
            {
                RefreshSummaryBoxes(sender, e);
            }
            if (ItemHolderCA.DefaultItemCAB(ItemHolderBZ.DefaultItemBZ(GoalYesBox), Module1.qi<string>(-926893655)))
            {
                RefreshDetailBoxes(sender, e);
            }
		}
	}
}
