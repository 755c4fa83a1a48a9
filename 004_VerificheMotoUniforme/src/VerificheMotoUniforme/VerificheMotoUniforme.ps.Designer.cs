using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using App.Core;

namespace VerificheMotoUniforme {
    public partial class FormVerificheMotoUniforme : System.Windows.Forms.Form {

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RunVerification(object sender, System.EventArgs e) {
            RecordStore.Instance.Invoke(numberFormat, this.settings.Steps);
            if (!ValidateInputs(Module1.qi<int>(1783306007))) {
                ItemHolderBT.DefaultItemBTA.Invoke(FineQmaxBox, Module1.qh<string>(841324237));
                ItemHolderBT.DefaultItemBTA.Invoke(FineVmaxBox, Module1.qi<string>(-926893655));
            } else {
                ChannelFlowSolver solver = new ChannelFlowSolver();
                solver.Width = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(FineDBox));
                solver.Roughness = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(FineKsBox));
                solver.Slope = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(FinePendBox));
                solver.ComputeIntermediates();
                solver.ComputeFullFlow();
                ItemHolderBT.DefaultItemBTA.Invoke(FineQmaxBox, solver.FullDischarge.ToString(Module1.qg<string>(1920605135), numberFormat));
                ItemHolderBT.DefaultItemBTA.Invoke(FineVmaxBox, solver.FullVelocity.ToString(Module1.qi<string>(1483491321), numberFormat));
            }
            if (ItemHolderCA.DefaultItemCAB.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(FineQesBox), Module1.qf<string>(1299822502))) {
                FillResultBoxes(sender, e);
            }
            if (ItemHolderCA.DefaultItemCAB.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(FineYesBox), Module1.qh<string>(841324237))) {
                FillSummary(sender, e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RunBatchVerification() {
            RecordStore.Instance.Invoke(numberFormat, this.settings.Steps);
            if (!ValidateInputs(Module1.qh<int>(-388848269))) {
                ItemHolderBT.DefaultItemBTA.Invoke(FineQmaxBox, Module1.qh<string>(841324237));
                ItemHolderBT.DefaultItemBTA.Invoke(FineVmaxBox, Module1.qg<string>(-1777907521));
                return;
            }
            ChannelFlowSolver solver = new ChannelFlowSolver();
            solver.Width = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(FineDBox));
            solver.Roughness = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(FineKsBox));
            solver.Slope = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(FinePendBox));
            solver.ComputeIntermediates();
            solver.ComputeFullFlow();
            ItemHolderBT.DefaultItemBTA.Invoke(FineQmaxBox, solver.FullDischarge.ToString(Module1.qj<string>(2104671519), numberFormat));
            ItemHolderBT.DefaultItemBTA.Invoke(FineVmaxBox, solver.FullVelocity.ToString(Module1.qh<string>(-647059395), numberFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillResultBoxes(object sender, System.EventArgs e) {
            RecordStore.Instance.Invoke(numberFormat, this.settings.Steps);
            if (ValidateInputs(Module1.qi<int>(1783306007))) {
                ChannelFlowSolver solver = new ChannelFlowSolver();
                solver.Width = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(FineDBox));
                solver.Roughness = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(FineKsBox));
                solver.Slope = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(FinePendBox));
                solver.ComputeFullFlow();
                solver.ComputeIntermediates();
                if (ItemHolderCA.DefaultItemCAA.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(FineQesBox), Module1.qg<string>(-1777907521))) {
                    ItemHolderBT.DefaultItemBTA.Invoke(FineYqesBox, Module1.qg<string>(-1777907521));
                    ItemHolderBT.DefaultItemBTA.Invoke(FineVqesBox, Module1.qi<string>(-926893655));
                    return;
                }
                double discharge = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(FineQesBox));
                if (solver.AdvanceUntilLimit(discharge, ref this.settings) != 0) {
                    ItemHolderBT.DefaultItemBTA.Invoke(FineYqesBox, solver.Depth.ToString(Module1.qf<string>(-761260906), numberFormat));
                    ItemHolderBT.DefaultItemBTA.Invoke(FineVqesBox, solver.PartialVelocity.ToString(Module1.qi<string>(1483491321), numberFormat));
                    return;
                }
                ItemHolderBX.DefaultItemBX.Invoke(translator.TrMsg(Module1.qj<string>(203793672)));
                ItemHolderBT.DefaultItemBTA.Invoke(FineYqesBox, Module1.qh<string>(841324237));
                ItemHolderBT.DefaultItemBTA.Invoke(FineVqesBox, Module1.qj<string>(-1380835633));
                return;
            }
            ItemHolderBT.DefaultItemBTA.Invoke(FineYqesBox, Module1.qf<string>(1299822502));
            ItemHolderBT.DefaultItemBTA.Invoke(FineVqesBox, Module1.qj<string>(-1380835633));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillSummary(object sender, System.EventArgs e) {
            RecordStore.Instance.Invoke(numberFormat, this.settings.Steps);
            if (ValidateInputs(Module1.qh<int>(-388848269))) {
                ChannelFlowSolver solver = new ChannelFlowSolver();
                solver.Width = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(FineDBox));
                solver.Roughness = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(FineKsBox));
                solver.Slope = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(FinePendBox));
                if (!ItemHolderCA.DefaultItemCAA.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(FineYesBox), Module1.qj<string>(-1380835633))) {
                    double depth = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(FineYesBox));
                    solver.StepSimulation(depth);
                    ItemHolderBT.DefaultItemBTA.Invoke(FineQyesBox, solver.Discharge.ToString(Module1.qi<string>(1483491321), numberFormat));
                    ItemHolderBT.DefaultItemBTA.Invoke(FineVyesBox, solver.PartialVelocity.ToString(Module1.qg<string>(1920605135), numberFormat));
                    return;
                }
                ItemHolderBT.DefaultItemBTA.Invoke(FineQyesBox, Module1.qg<string>(-1777907521));
                ItemHolderBT.DefaultItemBTA.Invoke(FineVyesBox, Module1.qf<string>(1299822502));
                return;
            }
            ItemHolderBT.DefaultItemBTA.Invoke(FineQyesBox, Module1.qf<string>(1299822502));
            ItemHolderBT.DefaultItemBTA.Invoke(FineVyesBox, Module1.qf<string>(1299822502));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetUnitMessage(object sender, System.EventArgs e) {
            switch (ItemHolderGA.DefaultItemGA.Invoke(toolComboBox)) {
                case 0:
                    ApplyMessage(sender, e, Module1.qj<string>(1499964588));
                    return;
                case 1:
                    ApplyMessage(sender, e, Module1.qh<string>(992628462));
                    return;
                case 2:
                    ApplyMessage(sender, e, Module1.qi<string>(173521260));
                    return;
                case 3:
                    ApplyMessage(sender, e, Module1.qi<string>(-1764234700));
                    return;
                case 4:
                    ApplyMessage(sender, e, Module1.qg<string>(1196604510));
                    return;
                case 5:
                    ApplyMessage(sender, e, Module1.qj<string>(1945685010));
                    return;
                case 6:
                    ApplyMessage(sender, e, Module1.qh<string>(1909939604));
                    return;
                case 7:
                    ApplyMessage(sender, e, Module1.qg<string>(927337215));
                    return;
                case 8:
                    ApplyMessage(sender, e, Module1.qf<string>(1567027728));
                    return;
                case 9:
                    ApplyMessage(sender, e, Module1.qf<string>(-1626538045));
                    return;
                default:
                    return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyMessage(object sender, System.EventArgs e, string message) {
            if (ItemHolderKU.DefaultItemKU.Invoke(mainTabs) == 0) {
                ItemHolderBT.DefaultItemBTA.Invoke(ReceiptKsBox, message);
                MenuBuilder.Instance.Invoke(ReceiptKsBox);
                MenuBuilder.Instance.Invoke(mainTabs);
            } else if (ItemHolderKU.DefaultItemKU.Invoke(mainTabs) == Module1.qg<int>(-1813522258)) {
                ItemHolderBT.DefaultItemBTA.Invoke(TicketKsBox, message);
                MenuBuilder.Instance.Invoke(TicketKsBox);
                MenuBuilder.Instance.Invoke(mainTabs);
            } else if (ItemHolderKU.DefaultItemKU.Invoke(mainTabs) == Module1.qj<int>(-894555980)) {
                ItemHolderBT.DefaultItemBTA.Invoke(ContactKsBox, message);
                MenuBuilder.Instance.Invoke(ContactKsBox);
                MenuBuilder.Instance.Invoke(mainTabs);
            } else if (ItemHolderKU.DefaultItemKU.Invoke(mainTabs) == Module1.qj<int>(-1340276402)) {
                ItemHolderBT.DefaultItemBTA.Invoke(OrderKsBox, message);
                MenuBuilder.Instance.Invoke(OrderKsBox);
                MenuBuilder.Instance.Invoke(mainTabs);
            } else if (ItemHolderKU.DefaultItemKU.Invoke(mainTabs) == Module1.qj<int>(-448835558)) {
                ItemHolderBT.DefaultItemBTA.Invoke(OwnerKsBox, message);
                MenuBuilder.Instance.Invoke(OwnerKsBox);
                MenuBuilder.Instance.Invoke(mainTabs);
            } else if (ItemHolderKU.DefaultItemKU.Invoke(mainTabs) == Module1.qg<int>(-168958463)) {
                ItemHolderBT.DefaultItemBTA.Invoke(FineKsBox, message);
                MenuBuilder.Instance.Invoke(FineKsBox);
                MenuBuilder.Instance.Invoke(mainTabs);
            } else if (ItemHolderKU.DefaultItemKU.Invoke(mainTabs) == Module1.qj<int>(138626613)) {
                ItemHolderBT.DefaultItemBTA.Invoke(GeneralKsBox, message);
                ItemHolderBT.DefaultItemBTA.Invoke(OwnerKsBox, message);
                MenuBuilder.Instance.Invoke(OwnerKsBox);
                MenuBuilder.Instance.Invoke(mainTabs);
            } else if (ItemHolderKU.DefaultItemKU.Invoke(mainTabs) == Module1.qi<int>(585501942)) {
                ItemHolderBT.DefaultItemBTA.Invoke(GoalKsBox, message);
                MenuBuilder.Instance.Invoke(mainTabs);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetUnitLabel(object sender, System.EventArgs e) {
            ItemHolderFW.DefaultItemFWA.Invoke(toolComboBox, translator.TrMsg(Module1.qh<string>(318307665)));
        }
    }
}
