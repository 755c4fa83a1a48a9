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
            switch (ItemHolderKU.DefaultItemKU.Invoke(mainTabs))
            {
                case 0:
                    ItemHolderCS.asw(new FormReporting(Module1.qf<int>(2128048178))
                    {
                        StraightData =
                        {
                            Nome = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptNameBox),
                            Descrizione = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptDescriptionBox),
                            Breadth = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptBBox),
                            Elevation = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptHBox),
                            ShearFactor = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptKsBox),
                            Pend = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptPendBox),
                            Flow = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptQesBox),
                            Yes = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptYesBox),
                            Width = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptYqesBox),
                            Depth = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptVqesBox),
                            Qyes = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptQyesBox),
                            Vyes = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptVyesBox),
                            MaxFlow = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptQmaxBox),
                            Vmax = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptVmaxBox),
                        }
                    });
                    break;
                case 1:
                    ItemHolderCS.asw(new FormReporting(Module1.qi<int>(677072376))
                    {
                        TrapezoidData =
                        {
                            Nome = ItemHolderBZ.DefaultItemBZ.Invoke(TicketNameBox),
                            Descrizione = ItemHolderBZ.DefaultItemBZ.Invoke(TicketDescriptionBox),
                            Breadth = ItemHolderBZ.DefaultItemBZ.Invoke(TicketBBox),
                            Elevation = ItemHolderBZ.DefaultItemBZ.Invoke(TicketHBox),
                            ShearFactor = ItemHolderBZ.DefaultItemBZ.Invoke(TicketKsBox),
                            Pend = ItemHolderBZ.DefaultItemBZ.Invoke(TicketPendBox),
                            Slant1 = ItemHolderBZ.DefaultItemBZ.Invoke(TicketM1Box),
                            Slant2 = ItemHolderBZ.DefaultItemBZ.Invoke(TicketM2Box),
                            Flow = ItemHolderBZ.DefaultItemBZ.Invoke(TicketQesBox),
                            Yes = ItemHolderBZ.DefaultItemBZ.Invoke(TicketYesBox),
                            Width = ItemHolderBZ.DefaultItemBZ.Invoke(TicketYqesBox),
                            Depth = ItemHolderBZ.DefaultItemBZ.Invoke(TicketVqesBox),
                            Qyes = ItemHolderBZ.DefaultItemBZ.Invoke(TicketQyesBox),
                            Vyes = ItemHolderBZ.DefaultItemBZ.Invoke(TicketVyesBox),
                            MaxFlow = ItemHolderBZ.DefaultItemBZ.Invoke(TicketQmaxBox),
                            Vmax = ItemHolderBZ.DefaultItemBZ.Invoke(TicketVmaxBox),
                        }
                    });
                    break;
                case 2:
                    ItemHolderCS.asw(new FormReporting(Module1.qj<int>(-894555980))
                    {
                        CircularData =
                        {
                            Nome = ItemHolderBZ.DefaultItemBZ.Invoke(ContactNameBox),
                            Descrizione = ItemHolderBZ.DefaultItemBZ.Invoke(ContactDescriptionBox),
                            Diameter = ItemHolderBZ.DefaultItemBZ.Invoke(ContactDBox),
                            ShearFactor = ItemHolderBZ.DefaultItemBZ.Invoke(ContactKsBox),
                            Pend = ItemHolderBZ.DefaultItemBZ.Invoke(ContactPendBox),
                            Flow = ItemHolderBZ.DefaultItemBZ.Invoke(ContactQesBox),
                            Yes = ItemHolderBZ.DefaultItemBZ.Invoke(ContactYesBox),
                            Width = ItemHolderBZ.DefaultItemBZ.Invoke(ContactYqesBox),
                            Depth = ItemHolderBZ.DefaultItemBZ.Invoke(ContactVqesBox),
                            Qyes = ItemHolderBZ.DefaultItemBZ.Invoke(ContactQyesBox),
                            Vyes = ItemHolderBZ.DefaultItemBZ.Invoke(ContactVyesBox),
                            MaxFlow = ItemHolderBZ.DefaultItemBZ.Invoke(ContactQmaxBox),
                            Vmax = ItemHolderBZ.DefaultItemBZ.Invoke(ContactVmaxBox),
                        }
                    });
                    break;
                case 3:
                    ItemHolderCS.asw(new FormReporting(Module1.qh<int>(2022898674))
                    {
                        OnormData =
                        {
                            Nome = ItemHolderBZ.DefaultItemBZ.Invoke(OrderNameBox),
                            Descrizione = ItemHolderBZ.DefaultItemBZ.Invoke(OrderDescriptionBox),
                            Dimension = ItemHolderBZ.DefaultItemBZ.Invoke(OrderDBox),
                            ShearFactor = ItemHolderBZ.DefaultItemBZ.Invoke(OrderKsBox),
                            Pend = ItemHolderBZ.DefaultItemBZ.Invoke(OrderPendBox),
                            Flow = ItemHolderBZ.DefaultItemBZ.Invoke(OrderQesBox),
                            Yes = ItemHolderBZ.DefaultItemBZ.Invoke(OrderYesBox),
                            Width = ItemHolderBZ.DefaultItemBZ.Invoke(OrderYqesBox),
                            Depth = ItemHolderBZ.DefaultItemBZ.Invoke(OrderVqesBox),
                            Qyes = ItemHolderBZ.DefaultItemBZ.Invoke(OrderQyesBox),
                            Vyes = ItemHolderBZ.DefaultItemBZ.Invoke(OrderVyesBox),
                            MaxFlow = ItemHolderBZ.DefaultItemBZ.Invoke(OrderQmaxBox),
                            Vmax = ItemHolderBZ.DefaultItemBZ.Invoke(OrderVmaxBox),
                        }
                    });
                    break;
                case 4:
                    ItemHolderCS.asw(new FormReporting(Module1.qg<int>(638843422))
                    {
                        OmodData =
                        {
                            Nome = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerNameBox),
                            Descrizione = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerDescriptionBox),
                            Dimension = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerDBox),
                            ShearFactor = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerKsBox),
                            Pend = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerPendBox),
                            Flow = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerQesBox),
                            Yes = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerYesBox),
                            Width = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerYqesBox),
                            Depth = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerVqesBox),
                            Qyes = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerQyesBox),
                            Vyes = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerVyesBox),
                            MaxFlow = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerQmaxBox),
                            Vmax = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerVmaxBox),
                        }
                    });
                    break;
                case 5:
                    ItemHolderCS.asw(new FormReporting(Module1.qh<int>(-388848269))
                    {
                        FcData =
                        {
                            Nome = ItemHolderBZ.DefaultItemBZ.Invoke(FineNameBox),
                            Descrizione = ItemHolderBZ.DefaultItemBZ.Invoke(FineDescriptionBox),
                            Factor = ItemHolderBZ.DefaultItemBZ.Invoke(FineDBox),
                            ShearFactor = ItemHolderBZ.DefaultItemBZ.Invoke(FineKsBox),
                            Pend = ItemHolderBZ.DefaultItemBZ.Invoke(FinePendBox),
                            Flow = ItemHolderBZ.DefaultItemBZ.Invoke(FineQesBox),
                            Yes = ItemHolderBZ.DefaultItemBZ.Invoke(FineYesBox),
                            Width = ItemHolderBZ.DefaultItemBZ.Invoke(FineYqesBox),
                            Depth = ItemHolderBZ.DefaultItemBZ.Invoke(FineVqesBox),
                            Qyes = ItemHolderBZ.DefaultItemBZ.Invoke(FineQyesBox),
                            Vyes = ItemHolderBZ.DefaultItemBZ.Invoke(FineVyesBox),
                            MaxFlow = ItemHolderBZ.DefaultItemBZ.Invoke(FineQmaxBox),
                            Vmax = ItemHolderBZ.DefaultItemBZ.Invoke(FineVmaxBox),
                        }
                    });
                    break;
                case 6:
                {
                    FormReporting report = new FormReporting(Module1.qg<int>(-934490899));
                    report.DGen.Nome = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralNameBox);
                    report.DGen.Descrizione = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralDescriptionBox);
                    report.DGen.ShearFactor = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralKsBox);
                    report.DGen.Pend = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralPendBox);
                    report.DGen.Flow = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralQesBox);
                    report.DGen.Yes = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralYesBox);
                    report.DGen.Width = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralYqesBox);
                    report.DGen.Depth = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralVqesBox);
                    report.DGen.Qyes = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralQyesBox);
                    report.DGen.Vyes = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralVyesBox);
                    report.DGen.MaxFlow = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralQmaxBox);
                    report.DGen.Vmax = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralVmaxBox);
                    for (int row = Module1.qi<int>(-1031757499);
                         row < ItemHolderKR.DefaultItemKRA.Invoke(DataGrid) - Module1.qg<int>(-1813522258);
                         row += Module1.qi<int>(677072376))
                    {
                        Point point = new Point();
                        point.CordX = ImageLoader.Instance.Invoke(
                            ItemHolderKT.DefaultItemKT.Invoke(
                                ItemHolderKS.DefaultItemKS.Invoke(DataGrid, Module1.qf<int>(2128048178), row)));
                        point.CordY = ImageLoader.Instance.Invoke(
                            ItemHolderKT.DefaultItemKT.Invoke(
                                ItemHolderKS.DefaultItemKS.Invoke(DataGrid, Module1.qi<int>(677072376), row)));
                        report.DGen.CordXYarray.Add(point);
                    }
                    ItemHolderCS.DefaultItemCSF.Invoke(report);
                    break;
                }
                case 7:
                    ItemHolderCS.asw(new FormReporting(Module1.qj<int>(1617529628))
                    {
                        GolData =
                        {
                            Nome = ItemHolderBZ.DefaultItemBZ.Invoke(GoalNameBox),
                            Descrizione = ItemHolderBZ.DefaultItemBZ.Invoke(GoalDescriptionBox),
                            Breadth = ItemHolderBZ.DefaultItemBZ.Invoke(GoalBBox),
                            Groove1 = ItemHolderBZ.DefaultItemBZ.Invoke(GoalG1Box),
                            Groove2 = ItemHolderBZ.DefaultItemBZ.Invoke(GoalG2Box),
                            Elevation = ItemHolderBZ.DefaultItemBZ.Invoke(GoalHBox),
                            Elevation1 = ItemHolderBZ.DefaultItemBZ.Invoke(GoalH1Box),
                            Elevation2 = ItemHolderBZ.DefaultItemBZ.Invoke(GoalH2Box),
                            ShearFactor = ItemHolderBZ.DefaultItemBZ.Invoke(GoalKsBox),
                            Pend = ItemHolderBZ.DefaultItemBZ.Invoke(GoalPendBox),
                            Slant1 = ItemHolderBZ.DefaultItemBZ.Invoke(GoalM1Box),
                            Slant2 = ItemHolderBZ.DefaultItemBZ.Invoke(GoalM2Box),
                            Margin1 = ItemHolderBZ.DefaultItemBZ.Invoke(GoalMg1Box),
                            Margin2 = ItemHolderBZ.DefaultItemBZ.Invoke(GoalMg2Box),
                            Flow = ItemHolderBZ.DefaultItemBZ.Invoke(GoalQesBox),
                            Yes = ItemHolderBZ.DefaultItemBZ.Invoke(GoalYesBox),
                            Width = ItemHolderBZ.DefaultItemBZ.Invoke(GoalYqesBox),
                            Depth = ItemHolderBZ.DefaultItemBZ.Invoke(GoalVqesBox),
                            Qyes = ItemHolderBZ.DefaultItemBZ.Invoke(GoalQyesBox),
                            Vyes = ItemHolderBZ.DefaultItemBZ.Invoke(GoalVyesBox),
                            MaxFlow = ItemHolderBZ.DefaultItemBZ.Invoke(GoalQmaxBox),
                            Vmax = ItemHolderBZ.DefaultItemBZ.Invoke(GoalVmaxBox),
                        }
                    });
                    break;
            }
        }
    }
}

#pragma warning restore 1591
