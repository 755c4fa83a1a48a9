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
                            Nome = Calls.GetText.Invoke(ReceiptNameBox),
                            Descrizione = Calls.GetText.Invoke(ReceiptDescriptionBox),
                            Breadth = Calls.GetText.Invoke(ReceiptBBox),
                            Elevation = Calls.GetText.Invoke(ReceiptHBox),
                            ShearFactor = Calls.GetText.Invoke(ReceiptKsBox),
                            Pend = Calls.GetText.Invoke(ReceiptPendBox),
                            Flow = Calls.GetText.Invoke(ReceiptQesBox),
                            Yes = Calls.GetText.Invoke(ReceiptYesBox),
                            Width = Calls.GetText.Invoke(ReceiptYqesBox),
                            Depth = Calls.GetText.Invoke(ReceiptVqesBox),
                            Qyes = Calls.GetText.Invoke(ReceiptQyesBox),
                            Vyes = Calls.GetText.Invoke(ReceiptVyesBox),
                            MaxFlow = Calls.GetText.Invoke(ReceiptQmaxBox),
                            Vmax = Calls.GetText.Invoke(ReceiptVmaxBox),
                        }
                    });
                    break;
                case 1:
                    Calls.ShowFormDialog(new FormReporting(Module1.qi<int>(677072376))
                    {
                        TrapezoidData =
                        {
                            Nome = Calls.GetText.Invoke(TicketNameBox),
                            Descrizione = Calls.GetText.Invoke(TicketDescriptionBox),
                            Breadth = Calls.GetText.Invoke(TicketBBox),
                            Elevation = Calls.GetText.Invoke(TicketHBox),
                            ShearFactor = Calls.GetText.Invoke(TicketKsBox),
                            Pend = Calls.GetText.Invoke(TicketPendBox),
                            Slant1 = Calls.GetText.Invoke(TicketM1Box),
                            Slant2 = Calls.GetText.Invoke(TicketM2Box),
                            Flow = Calls.GetText.Invoke(TicketQesBox),
                            Yes = Calls.GetText.Invoke(TicketYesBox),
                            Width = Calls.GetText.Invoke(TicketYqesBox),
                            Depth = Calls.GetText.Invoke(TicketVqesBox),
                            Qyes = Calls.GetText.Invoke(TicketQyesBox),
                            Vyes = Calls.GetText.Invoke(TicketVyesBox),
                            MaxFlow = Calls.GetText.Invoke(TicketQmaxBox),
                            Vmax = Calls.GetText.Invoke(TicketVmaxBox),
                        }
                    });
                    break;
                case 2:
                    Calls.ShowFormDialog(new FormReporting(Module1.qj<int>(-894555980))
                    {
                        CircularData =
                        {
                            Nome = Calls.GetText.Invoke(ContactNameBox),
                            Descrizione = Calls.GetText.Invoke(ContactDescriptionBox),
                            Diameter = Calls.GetText.Invoke(ContactDBox),
                            ShearFactor = Calls.GetText.Invoke(ContactKsBox),
                            Pend = Calls.GetText.Invoke(ContactPendBox),
                            Flow = Calls.GetText.Invoke(ContactQesBox),
                            Yes = Calls.GetText.Invoke(ContactYesBox),
                            Width = Calls.GetText.Invoke(ContactYqesBox),
                            Depth = Calls.GetText.Invoke(ContactVqesBox),
                            Qyes = Calls.GetText.Invoke(ContactQyesBox),
                            Vyes = Calls.GetText.Invoke(ContactVyesBox),
                            MaxFlow = Calls.GetText.Invoke(ContactQmaxBox),
                            Vmax = Calls.GetText.Invoke(ContactVmaxBox),
                        }
                    });
                    break;
                case 3:
                    Calls.ShowFormDialog(new FormReporting(Module1.qh<int>(2022898674))
                    {
                        OnormData =
                        {
                            Nome = Calls.GetText.Invoke(OrderNameBox),
                            Descrizione = Calls.GetText.Invoke(OrderDescriptionBox),
                            Dimension = Calls.GetText.Invoke(OrderDBox),
                            ShearFactor = Calls.GetText.Invoke(OrderKsBox),
                            Pend = Calls.GetText.Invoke(OrderPendBox),
                            Flow = Calls.GetText.Invoke(OrderQesBox),
                            Yes = Calls.GetText.Invoke(OrderYesBox),
                            Width = Calls.GetText.Invoke(OrderYqesBox),
                            Depth = Calls.GetText.Invoke(OrderVqesBox),
                            Qyes = Calls.GetText.Invoke(OrderQyesBox),
                            Vyes = Calls.GetText.Invoke(OrderVyesBox),
                            MaxFlow = Calls.GetText.Invoke(OrderQmaxBox),
                            Vmax = Calls.GetText.Invoke(OrderVmaxBox),
                        }
                    });
                    break;
                case 4:
                    Calls.ShowFormDialog(new FormReporting(Module1.qg<int>(638843422))
                    {
                        OmodData =
                        {
                            Nome = Calls.GetText.Invoke(OwnerNameBox),
                            Descrizione = Calls.GetText.Invoke(OwnerDescriptionBox),
                            Dimension = Calls.GetText.Invoke(OwnerDBox),
                            ShearFactor = Calls.GetText.Invoke(OwnerKsBox),
                            Pend = Calls.GetText.Invoke(OwnerPendBox),
                            Flow = Calls.GetText.Invoke(OwnerQesBox),
                            Yes = Calls.GetText.Invoke(OwnerYesBox),
                            Width = Calls.GetText.Invoke(OwnerYqesBox),
                            Depth = Calls.GetText.Invoke(OwnerVqesBox),
                            Qyes = Calls.GetText.Invoke(OwnerQyesBox),
                            Vyes = Calls.GetText.Invoke(OwnerVyesBox),
                            MaxFlow = Calls.GetText.Invoke(OwnerQmaxBox),
                            Vmax = Calls.GetText.Invoke(OwnerVmaxBox),
                        }
                    });
                    break;
                case 5:
                    Calls.ShowFormDialog(new FormReporting(Module1.qh<int>(-388848269))
                    {
                        FcData =
                        {
                            Nome = Calls.GetText.Invoke(FineNameBox),
                            Descrizione = Calls.GetText.Invoke(FineDescriptionBox),
                            Factor = Calls.GetText.Invoke(FineDBox),
                            ShearFactor = Calls.GetText.Invoke(FineKsBox),
                            Pend = Calls.GetText.Invoke(FinePendBox),
                            Flow = Calls.GetText.Invoke(FineQesBox),
                            Yes = Calls.GetText.Invoke(FineYesBox),
                            Width = Calls.GetText.Invoke(FineYqesBox),
                            Depth = Calls.GetText.Invoke(FineVqesBox),
                            Qyes = Calls.GetText.Invoke(FineQyesBox),
                            Vyes = Calls.GetText.Invoke(FineVyesBox),
                            MaxFlow = Calls.GetText.Invoke(FineQmaxBox),
                            Vmax = Calls.GetText.Invoke(FineVmaxBox),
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
                            Nome = Calls.GetText.Invoke(GoalNameBox),
                            Descrizione = Calls.GetText.Invoke(GoalDescriptionBox),
                            Breadth = Calls.GetText.Invoke(GoalBBox),
                            Groove1 = Calls.GetText.Invoke(GoalG1Box),
                            Groove2 = Calls.GetText.Invoke(GoalG2Box),
                            Elevation = Calls.GetText.Invoke(GoalHBox),
                            Elevation1 = Calls.GetText.Invoke(GoalH1Box),
                            Elevation2 = Calls.GetText.Invoke(GoalH2Box),
                            ShearFactor = Calls.GetText.Invoke(GoalKsBox),
                            Pend = Calls.GetText.Invoke(GoalPendBox),
                            Slant1 = Calls.GetText.Invoke(GoalM1Box),
                            Slant2 = Calls.GetText.Invoke(GoalM2Box),
                            Margin1 = Calls.GetText.Invoke(GoalMg1Box),
                            Margin2 = Calls.GetText.Invoke(GoalMg2Box),
                            Flow = Calls.GetText.Invoke(GoalQesBox),
                            Yes = Calls.GetText.Invoke(GoalYesBox),
                            Width = Calls.GetText.Invoke(GoalYqesBox),
                            Depth = Calls.GetText.Invoke(GoalVqesBox),
                            Qyes = Calls.GetText.Invoke(GoalQyesBox),
                            Vyes = Calls.GetText.Invoke(GoalVyesBox),
                            MaxFlow = Calls.GetText.Invoke(GoalQmaxBox),
                            Vmax = Calls.GetText.Invoke(GoalVmaxBox),
                        }
                    });
                    break;
            }
        }
    }
}

#pragma warning restore 1591
