using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using App.Core;

namespace VerificheMotoUniforme {
    public partial class FormVerificheMotoUniforme : System.Windows.Forms.Form {

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RunVerification(object sender, System.EventArgs e) {
            Calls.SetNumberDecimalDigits.Invoke(numberFormat, this.settings.Steps);
            if (!ValidateInputs(Module1.qi<int>(1783306007))) {
                Calls.SetText.Invoke(FerrocementoQmaxBox, Module1.qh<string>(841324237));
                Calls.SetText.Invoke(FerrocementoVmaxBox, Module1.qi<string>(-926893655));
            } else {
                ChannelFlowSolver solver = new ChannelFlowSolver();
                solver.Width = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(FerrocementoDBox));
                solver.Roughness = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(FerrocementoKsBox));
                solver.BedSlope = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(FerrocementoPendBox));
                solver.ComputeIntermediates();
                solver.ComputeFullFlow();
                Calls.SetText.Invoke(FerrocementoQmaxBox, solver.FullDischarge.ToString(Module1.qg<string>(1920605135), numberFormat));
                Calls.SetText.Invoke(FerrocementoVmaxBox, solver.FullVelocity.ToString(Module1.qi<string>(1483491321), numberFormat));
            }
            if (Calls.StringsDiffer.Invoke(Calls.GetText.Invoke(FerrocementoQesBox), Module1.qf<string>(1299822502))) {
                FillResultBoxes(sender, e);
            }
            if (Calls.StringsDiffer.Invoke(Calls.GetText.Invoke(FerrocementoYesBox), Module1.qh<string>(841324237))) {
                FillSummary(sender, e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RunBatchVerification() {
            Calls.SetNumberDecimalDigits.Invoke(numberFormat, this.settings.Steps);
            if (!ValidateInputs(Module1.qh<int>(-388848269))) {
                Calls.SetText.Invoke(FerrocementoQmaxBox, Module1.qh<string>(841324237));
                Calls.SetText.Invoke(FerrocementoVmaxBox, Module1.qg<string>(-1777907521));
                return;
            }
            ChannelFlowSolver solver = new ChannelFlowSolver();
            solver.Width = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(FerrocementoDBox));
            solver.Roughness = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(FerrocementoKsBox));
            solver.BedSlope = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(FerrocementoPendBox));
            solver.ComputeIntermediates();
            solver.ComputeFullFlow();
            Calls.SetText.Invoke(FerrocementoQmaxBox, solver.FullDischarge.ToString(Module1.qj<string>(2104671519), numberFormat));
            Calls.SetText.Invoke(FerrocementoVmaxBox, solver.FullVelocity.ToString(Module1.qh<string>(-647059395), numberFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillResultBoxes(object sender, System.EventArgs e) {
            Calls.SetNumberDecimalDigits.Invoke(numberFormat, this.settings.Steps);
            if (ValidateInputs(Module1.qi<int>(1783306007))) {
                ChannelFlowSolver solver = new ChannelFlowSolver();
                solver.Width = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(FerrocementoDBox));
                solver.Roughness = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(FerrocementoKsBox));
                solver.BedSlope = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(FerrocementoPendBox));
                solver.ComputeIntermediates();
                solver.ComputeFullFlow();
                if (Calls.StringsEqual.Invoke(Calls.GetText.Invoke(FerrocementoQesBox), Module1.qg<string>(-1777907521))) {
                    Calls.SetText.Invoke(FerrocementoYqesBox, Module1.qg<string>(-1777907521));
                    Calls.SetText.Invoke(FerrocementoVqesBox, Module1.qi<string>(-926893655));
                    return;
                }
                double discharge = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(FerrocementoQesBox));
                if (solver.AdvanceUntilLimit(discharge, ref this.settings) != 0) {
                    Calls.SetText.Invoke(FerrocementoYqesBox, solver.Depth.ToString(Module1.qf<string>(-761260906), numberFormat));
                    Calls.SetText.Invoke(FerrocementoVqesBox, solver.PartialVelocity.ToString(Module1.qi<string>(1483491321), numberFormat));
                    return;
                }
                Calls.ShowMessageBox.Invoke(translator.TrMsg(Module1.qj<string>(203793672)));
                Calls.SetText.Invoke(FerrocementoYqesBox, Module1.qh<string>(841324237));
                Calls.SetText.Invoke(FerrocementoVqesBox, Module1.qj<string>(-1380835633));
                return;
            }
            Calls.SetText.Invoke(FerrocementoYqesBox, Module1.qf<string>(1299822502));
            Calls.SetText.Invoke(FerrocementoVqesBox, Module1.qj<string>(-1380835633));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillSummary(object sender, System.EventArgs e) {
            Calls.SetNumberDecimalDigits.Invoke(numberFormat, this.settings.Steps);
            if (ValidateInputs(Module1.qh<int>(-388848269))) {
                ChannelFlowSolver solver = new ChannelFlowSolver();
                solver.Width = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(FerrocementoDBox));
                solver.Roughness = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(FerrocementoKsBox));
                solver.BedSlope = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(FerrocementoPendBox));
                if (!Calls.StringsEqual.Invoke(Calls.GetText.Invoke(FerrocementoYesBox), Module1.qj<string>(-1380835633))) {
                    double depth = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(FerrocementoYesBox));
                    solver.StepSimulation(depth);
                    Calls.SetText.Invoke(FerrocementoQyesBox, solver.Discharge.ToString(Module1.qi<string>(1483491321), numberFormat));
                    Calls.SetText.Invoke(FerrocementoVyesBox, solver.PartialVelocity.ToString(Module1.qg<string>(1920605135), numberFormat));
                    return;
                }
                Calls.SetText.Invoke(FerrocementoQyesBox, Module1.qg<string>(-1777907521));
                Calls.SetText.Invoke(FerrocementoVyesBox, Module1.qf<string>(1299822502));
                return;
            }
            Calls.SetText.Invoke(FerrocementoQyesBox, Module1.qf<string>(1299822502));
            Calls.SetText.Invoke(FerrocementoVyesBox, Module1.qf<string>(1299822502));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetUnitMessage(object sender, System.EventArgs e) {
            switch (Calls.GetComboBoxSelectedIndex.Invoke(toolComboBox)) {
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
            if (Calls.GetSelectedIndex.Invoke(mainTabs) == 0) {
                Calls.SetText.Invoke(RectangularKsBox, message);
                Calls.Focus.Invoke(RectangularKsBox);
                Calls.Focus.Invoke(mainTabs);
            } else if (Calls.GetSelectedIndex.Invoke(mainTabs) == Module1.qg<int>(-1813522258)) {
                Calls.SetText.Invoke(TrapezoidalKsBox, message);
                Calls.Focus.Invoke(TrapezoidalKsBox);
                Calls.Focus.Invoke(mainTabs);
            } else if (Calls.GetSelectedIndex.Invoke(mainTabs) == Module1.qj<int>(-894555980)) {
                Calls.SetText.Invoke(CircularKsBox, message);
                Calls.Focus.Invoke(CircularKsBox);
                Calls.Focus.Invoke(mainTabs);
            } else if (Calls.GetSelectedIndex.Invoke(mainTabs) == Module1.qj<int>(-1340276402)) {
                Calls.SetText.Invoke(OvoidKsBox, message);
                Calls.Focus.Invoke(OvoidKsBox);
                Calls.Focus.Invoke(mainTabs);
            } else if (Calls.GetSelectedIndex.Invoke(mainTabs) == Module1.qj<int>(-448835558)) {
                Calls.SetText.Invoke(ModifiedOvoidKsBox, message);
                Calls.Focus.Invoke(ModifiedOvoidKsBox);
                Calls.Focus.Invoke(mainTabs);
            } else if (Calls.GetSelectedIndex.Invoke(mainTabs) == Module1.qg<int>(-168958463)) {
                Calls.SetText.Invoke(FerrocementoKsBox, message);
                Calls.Focus.Invoke(FerrocementoKsBox);
                Calls.Focus.Invoke(mainTabs);
            } else if (Calls.GetSelectedIndex.Invoke(mainTabs) == Module1.qj<int>(138626613)) {
                Calls.SetText.Invoke(GeneralKsBox, message);
                Calls.Focus.Invoke(GeneralKsBox);
                Calls.Focus.Invoke(mainTabs);
            } else if (Calls.GetSelectedIndex.Invoke(mainTabs) == Module1.qi<int>(585501942)) {
                Calls.SetText.Invoke(GolaKsBox, message);
                Calls.Focus.Invoke(mainTabs);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetUnitLabel(object sender, System.EventArgs e) {
            Calls.SetItemText.Invoke(toolComboBox, translator.TrMsg(Module1.qh<string>(318307665)));
        }
    }
}
