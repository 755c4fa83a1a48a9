#pragma warning disable 1591

namespace VerificheMotoUniforme
{
    using System;
    using System.Runtime.CompilerServices;

    using App.Core;

    public partial class FormVerificheMotoUniforme : System.Windows.Forms.Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SubmitSelectedReport(object sender, EventArgs e)
        {
            switch (Calls.GetSelectedIndex.Invoke(mainTabs))
            {
                case 0:
                    Calls.ShowFormDialog(new FormReporting(Module1.qf<int>(2128048178))
                    {
                        StraightData =
                        {
                            Nome = Calls.GetText.Invoke(RectangularNameBox),
                            Descrizione = Calls.GetText.Invoke(RectangularDescriptionBox),
                            Breadth = Calls.GetText.Invoke(RectangularBBox),
                            Elevation = Calls.GetText.Invoke(RectangularHBox),
                            ShearFactor = Calls.GetText.Invoke(RectangularKsBox),
                            Pend = Calls.GetText.Invoke(RectangularPendBox),
                            Flow = Calls.GetText.Invoke(RectangularQesBox),
                            Yes = Calls.GetText.Invoke(RectangularYesBox),
                            Width = Calls.GetText.Invoke(RectangularYqesBox),
                            Depth = Calls.GetText.Invoke(RectangularVqesBox),
                            Qyes = Calls.GetText.Invoke(RectangularQyesBox),
                            Vyes = Calls.GetText.Invoke(RectangularVyesBox),
                            MaxFlow = Calls.GetText.Invoke(RectangularQmaxBox),
                            Vmax = Calls.GetText.Invoke(RectangularVmaxBox),
                        }
                    });
                    break;
                case 1:
                    Calls.ShowFormDialog(new FormReporting(Module1.qi<int>(677072376))
                    {
                        TrapezoidData =
                        {
                            Nome = Calls.GetText.Invoke(TrapezoidalNameBox),
                            Descrizione = Calls.GetText.Invoke(TrapezoidalDescriptionBox),
                            Breadth = Calls.GetText.Invoke(TrapezoidalBBox),
                            Elevation = Calls.GetText.Invoke(TrapezoidalHBox),
                            ShearFactor = Calls.GetText.Invoke(TrapezoidalKsBox),
                            Pend = Calls.GetText.Invoke(TrapezoidalPendBox),
                            Slant1 = Calls.GetText.Invoke(TrapezoidalM1Box),
                            Slant2 = Calls.GetText.Invoke(TrapezoidalM2Box),
                            Flow = Calls.GetText.Invoke(TrapezoidalQesBox),
                            Yes = Calls.GetText.Invoke(TrapezoidalYesBox),
                            Width = Calls.GetText.Invoke(TrapezoidalYqesBox),
                            Depth = Calls.GetText.Invoke(TrapezoidalVqesBox),
                            Qyes = Calls.GetText.Invoke(TrapezoidalQyesBox),
                            Vyes = Calls.GetText.Invoke(TrapezoidalVyesBox),
                            MaxFlow = Calls.GetText.Invoke(TrapezoidalQmaxBox),
                            Vmax = Calls.GetText.Invoke(TrapezoidalVmaxBox),
                        }
                    });
                    break;
                case 2:
                    Calls.ShowFormDialog(new FormReporting(Module1.qj<int>(-894555980))
                    {
                        CircularData =
                        {
                            Nome = Calls.GetText.Invoke(CircularNameBox),
                            Descrizione = Calls.GetText.Invoke(CircularDescriptionBox),
                            Diameter = Calls.GetText.Invoke(CircularDBox),
                            ShearFactor = Calls.GetText.Invoke(CircularKsBox),
                            Pend = Calls.GetText.Invoke(CircularPendBox),
                            Flow = Calls.GetText.Invoke(CircularQesBox),
                            Yes = Calls.GetText.Invoke(CircularYesBox),
                            Width = Calls.GetText.Invoke(CircularYqesBox),
                            Depth = Calls.GetText.Invoke(CircularVqesBox),
                            Qyes = Calls.GetText.Invoke(CircularQyesBox),
                            Vyes = Calls.GetText.Invoke(CircularVyesBox),
                            MaxFlow = Calls.GetText.Invoke(CircularQmaxBox),
                            Vmax = Calls.GetText.Invoke(CircularVmaxBox),
                        }
                    });
                    break;
                case 3:
                    Calls.ShowFormDialog(new FormReporting(Module1.qh<int>(2022898674))
                    {
                        OnormData =
                        {
                            Nome = Calls.GetText.Invoke(OvoidNameBox),
                            Descrizione = Calls.GetText.Invoke(OvoidDescriptionBox),
                            Dimension = Calls.GetText.Invoke(OvoidDBox),
                            ShearFactor = Calls.GetText.Invoke(OvoidKsBox),
                            Pend = Calls.GetText.Invoke(OvoidPendBox),
                            Flow = Calls.GetText.Invoke(OvoidQesBox),
                            Yes = Calls.GetText.Invoke(OvoidYesBox),
                            Width = Calls.GetText.Invoke(OvoidYqesBox),
                            Depth = Calls.GetText.Invoke(OvoidVqesBox),
                            Qyes = Calls.GetText.Invoke(OvoidQyesBox),
                            Vyes = Calls.GetText.Invoke(OvoidVyesBox),
                            MaxFlow = Calls.GetText.Invoke(OvoidQmaxBox),
                            Vmax = Calls.GetText.Invoke(OvoidVmaxBox),
                        }
                    });
                    break;
                case 4:
                    Calls.ShowFormDialog(new FormReporting(Module1.qg<int>(638843422))
                    {
                        OmodData =
                        {
                            Nome = Calls.GetText.Invoke(ModifiedOvoidNameBox),
                            Descrizione = Calls.GetText.Invoke(ModifiedOvoidDescriptionBox),
                            Dimension = Calls.GetText.Invoke(ModifiedOvoidDBox),
                            ShearFactor = Calls.GetText.Invoke(ModifiedOvoidKsBox),
                            Pend = Calls.GetText.Invoke(ModifiedOvoidPendBox),
                            Flow = Calls.GetText.Invoke(ModifiedOvoidQesBox),
                            Yes = Calls.GetText.Invoke(ModifiedOvoidYesBox),
                            Width = Calls.GetText.Invoke(ModifiedOvoidYqesBox),
                            Depth = Calls.GetText.Invoke(ModifiedOvoidVqesBox),
                            Qyes = Calls.GetText.Invoke(ModifiedOvoidQyesBox),
                            Vyes = Calls.GetText.Invoke(ModifiedOvoidVyesBox),
                            MaxFlow = Calls.GetText.Invoke(ModifiedOvoidQmaxBox),
                            Vmax = Calls.GetText.Invoke(ModifiedOvoidVmaxBox),
                        }
                    });
                    break;
                case 5:
                    Calls.ShowFormDialog(new FormReporting(Module1.qh<int>(-388848269))
                    {
                        FcData =
                        {
                            Nome = Calls.GetText.Invoke(FerrocementoNameBox),
                            Descrizione = Calls.GetText.Invoke(FerrocementoDescriptionBox),
                            Factor = Calls.GetText.Invoke(FerrocementoDBox),
                            ShearFactor = Calls.GetText.Invoke(FerrocementoKsBox),
                            Pend = Calls.GetText.Invoke(FerrocementoPendBox),
                            Flow = Calls.GetText.Invoke(FerrocementoQesBox),
                            Yes = Calls.GetText.Invoke(FerrocementoYesBox),
                            Width = Calls.GetText.Invoke(FerrocementoYqesBox),
                            Depth = Calls.GetText.Invoke(FerrocementoVqesBox),
                            Qyes = Calls.GetText.Invoke(FerrocementoQyesBox),
                            Vyes = Calls.GetText.Invoke(FerrocementoVyesBox),
                            MaxFlow = Calls.GetText.Invoke(FerrocementoQmaxBox),
                            Vmax = Calls.GetText.Invoke(FerrocementoVmaxBox),
                        }
                    });
                    break;
                case 6:
                {
                    FormReporting report = new FormReporting(Module1.qg<int>(-934490899));
                    report.DGen.Nome = Calls.GetText.Invoke(GeneralNameBox);
                    report.DGen.Descrizione = Calls.GetText.Invoke(GeneralDescriptionBox);
                    report.DGen.ShearFactor = Calls.GetText.Invoke(GeneralKsBox);
                    report.DGen.Pend = Calls.GetText.Invoke(GeneralPendBox);
                    report.DGen.Flow = Calls.GetText.Invoke(GeneralQesBox);
                    report.DGen.Yes = Calls.GetText.Invoke(GeneralYesBox);
                    report.DGen.Width = Calls.GetText.Invoke(GeneralYqesBox);
                    report.DGen.Depth = Calls.GetText.Invoke(GeneralVqesBox);
                    report.DGen.Qyes = Calls.GetText.Invoke(GeneralQyesBox);
                    report.DGen.Vyes = Calls.GetText.Invoke(GeneralVyesBox);
                    report.DGen.MaxFlow = Calls.GetText.Invoke(GeneralQmaxBox);
                    report.DGen.Vmax = Calls.GetText.Invoke(GeneralVmaxBox);
                    for (int row = Module1.qi<int>(-1031757499);
                         row < Calls.GetRowCount.Invoke(DataGrid) - Module1.qg<int>(-1813522258);
                         row += Module1.qi<int>(677072376))
                    {
                        Point point = new Point();
                        point.CordX = Calls.ConvertToString.Invoke(
                            Calls.GetCellValue.Invoke(
                                Calls.GetCell.Invoke(DataGrid, Module1.qf<int>(2128048178), row)));
                        point.CordY = Calls.ConvertToString.Invoke(
                            Calls.GetCellValue.Invoke(
                                Calls.GetCell.Invoke(DataGrid, Module1.qi<int>(677072376), row)));
                        report.DGen.CordXYarray.Add(point);
                    }
                    Calls.ShowFormDialog.Invoke(report);
                    break;
                }
                case 7:
                    Calls.ShowFormDialog(new FormReporting(Module1.qj<int>(1617529628))
                    {
                        GolData =
                        {
                            Nome = Calls.GetText.Invoke(GolaNameBox),
                            Descrizione = Calls.GetText.Invoke(GolaDescriptionBox),
                            Breadth = Calls.GetText.Invoke(GolaBBox),
                            Groove1 = Calls.GetText.Invoke(GolaG1Box),
                            Groove2 = Calls.GetText.Invoke(GolaG2Box),
                            Elevation = Calls.GetText.Invoke(GolaHBox),
                            Elevation1 = Calls.GetText.Invoke(GolaH1Box),
                            Elevation2 = Calls.GetText.Invoke(GolaH2Box),
                            ShearFactor = Calls.GetText.Invoke(GolaKsBox),
                            Pend = Calls.GetText.Invoke(GolaPendBox),
                            Slant1 = Calls.GetText.Invoke(GolaM1Box),
                            Slant2 = Calls.GetText.Invoke(GolaM2Box),
                            Margin1 = Calls.GetText.Invoke(GolaMg1Box),
                            Margin2 = Calls.GetText.Invoke(GolaMg2Box),
                            Flow = Calls.GetText.Invoke(GolaQesBox),
                            Yes = Calls.GetText.Invoke(GolaYesBox),
                            Width = Calls.GetText.Invoke(GolaYqesBox),
                            Depth = Calls.GetText.Invoke(GolaVqesBox),
                            Qyes = Calls.GetText.Invoke(GolaQyesBox),
                            Vyes = Calls.GetText.Invoke(GolaVyesBox),
                            MaxFlow = Calls.GetText.Invoke(GolaQmaxBox),
                            Vmax = Calls.GetText.Invoke(GolaVmaxBox),
                        }
                    });
                    break;
            }
        }
    }
}

#pragma warning restore 1591
