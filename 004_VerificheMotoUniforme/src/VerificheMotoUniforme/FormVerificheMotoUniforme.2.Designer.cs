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
                            B = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptBBox),
                            H = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptHBox),
                            Ks = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptKsBox),
                            Pend = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptPendBox),
                            Qes = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptQesBox),
                            Yes = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptYesBox),
                            Yqes = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptYqesBox),
                            Vqes = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptVqesBox),
                            Qyes = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptQyesBox),
                            Vyes = ItemHolderBZ.DefaultItemBZ.Invoke(Lu1_FL6JxjkAjEnbmW65Utm8L01iZyYM7nAlrDajfi74),
                            Qmax = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptQmaxBox),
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
                            B = ItemHolderBZ.DefaultItemBZ.Invoke(TicketBBox),
                            H = ItemHolderBZ.DefaultItemBZ.Invoke(TicketHBox),
                            Ks = ItemHolderBZ.DefaultItemBZ.Invoke(TicketKsBox),
                            Pend = ItemHolderBZ.DefaultItemBZ.Invoke(TicketPendBox),
                            M1 = ItemHolderBZ.DefaultItemBZ.Invoke(TicketM1Box),
                            M2 = ItemHolderBZ.DefaultItemBZ.Invoke(TicketM2Box),
                            Qes = ItemHolderBZ.DefaultItemBZ.Invoke(TicketQesBox),
                            Yes = ItemHolderBZ.DefaultItemBZ.Invoke(TicketYesBox),
                            Yqes = ItemHolderBZ.DefaultItemBZ.Invoke(TicketYqesBox),
                            Vqes = ItemHolderBZ.DefaultItemBZ.Invoke(TicketVqesBox),
                            Qyes = ItemHolderBZ.DefaultItemBZ.Invoke(TicketQyesBox),
                            Vyes = ItemHolderBZ.DefaultItemBZ.Invoke(TicketVyesBox),
                            Qmax = ItemHolderBZ.DefaultItemBZ.Invoke(TicketQmaxBox),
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
                            D = ItemHolderBZ.DefaultItemBZ.Invoke(ContactDBox),
                            Ks = ItemHolderBZ.DefaultItemBZ.Invoke(ContactKsBox),
                            Pend = ItemHolderBZ.DefaultItemBZ.Invoke(ContactPendBox),
                            Qes = ItemHolderBZ.DefaultItemBZ.Invoke(ContactQesBox),
                            Yes = ItemHolderBZ.DefaultItemBZ.Invoke(ContactYesBox),
                            Yqes = ItemHolderBZ.DefaultItemBZ.Invoke(DReOspaNk8WYpk8mCaTx3ImDhc8svaJ1Vq2Lqf3eUYCE),
                            Vqes = ItemHolderBZ.DefaultItemBZ.Invoke(ContactVqesBox),
                            Qyes = ItemHolderBZ.DefaultItemBZ.Invoke(ContactQyesBox),
                            Vyes = ItemHolderBZ.DefaultItemBZ.Invoke(ContactVyesBox),
                            Qmax = ItemHolderBZ.DefaultItemBZ.Invoke(ContactQmaxBox),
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
                            D = ItemHolderBZ.DefaultItemBZ.Invoke(zRRh1UFdaCuxWv25a77PcJ2wPcPePcomQ1Lkk3T5voce),
                            Ks = ItemHolderBZ.DefaultItemBZ.Invoke(age),
                            Pend = ItemHolderBZ.DefaultItemBZ.Invoke(Phzsdrl_A1U_RE6a_e0NgveM8Nag8tyrDXzOLcQqfhsj),
                            Qes = ItemHolderBZ.DefaultItemBZ.Invoke(OrderQesBox),
                            Yes = ItemHolderBZ.DefaultItemBZ.Invoke(OrderYesBox),
                            Yqes = ItemHolderBZ.DefaultItemBZ.Invoke(OrderYqesBox),
                            Vqes = ItemHolderBZ.DefaultItemBZ.Invoke(OrderVqesBox),
                            Qyes = ItemHolderBZ.DefaultItemBZ.Invoke(OrderQyesBox),
                            Vyes = ItemHolderBZ.DefaultItemBZ.Invoke(OrderVyesBox),
                            Qmax = ItemHolderBZ.DefaultItemBZ.Invoke(OrderQmaxBox),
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
                            D = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerDBox),
                            Ks = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerKsBox),
                            Pend = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerPendBox),
                            Qes = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerQesBox),
                            Yes = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerYesBox),
                            Yqes = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerYqesBox),
                            Vqes = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerVqesBox),
                            Qyes = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerQyesBox),
                            Vyes = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerVyesBox),
                            Qmax = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerQmaxBox),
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
                            D = ItemHolderBZ.DefaultItemBZ.Invoke(FineDBox),
                            Ks = ItemHolderBZ.DefaultItemBZ.Invoke(FineKsBox),
                            Pend = ItemHolderBZ.DefaultItemBZ.Invoke(FinePendBox),
                            Qes = ItemHolderBZ.DefaultItemBZ.Invoke(FineQesBox),
                            Yes = ItemHolderBZ.DefaultItemBZ.Invoke(FineYesBox),
                            Yqes = ItemHolderBZ.DefaultItemBZ.Invoke(FineYqesBox),
                            Vqes = ItemHolderBZ.DefaultItemBZ.Invoke(FineVqesBox),
                            Qyes = ItemHolderBZ.DefaultItemBZ.Invoke(FineQyesBox),
                            Vyes = ItemHolderBZ.DefaultItemBZ.Invoke(FineVyesBox),
                            Qmax = ItemHolderBZ.DefaultItemBZ.Invoke(FineQmaxBox),
                            Vmax = ItemHolderBZ.DefaultItemBZ.Invoke(FineVmaxBox),
                        }
                    });
                    break;
                case 6:
                {
                    FormReporting report = new FormReporting(Module1.qg<int>(-934490899));
                    report.DGen.Nome = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralNameBox);
                    report.DGen.Descrizione = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralDescriptionBox);
                    report.DGen.Ks = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralKsBox);
                    report.DGen.Pend = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralPendBox);
                    report.DGen.Qes = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralQesBox);
                    report.DGen.Yes = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralYesBox);
                    report.DGen.Yqes = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralYqesBox);
                    report.DGen.Vqes = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralVqesBox);
                    report.DGen.Qyes = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralQyesBox);
                    report.DGen.Vyes = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralVyesBox);
                    report.DGen.Qmax = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralQmaxBox);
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
                            B = ItemHolderBZ.DefaultItemBZ.Invoke(GoalBBox),
                            G1 = ItemHolderBZ.DefaultItemBZ.Invoke(GoalG1Box),
                            G2 = ItemHolderBZ.DefaultItemBZ.Invoke(GoalG2Box),
                            H = ItemHolderBZ.DefaultItemBZ.Invoke(GoalHBox),
                            H1 = ItemHolderBZ.DefaultItemBZ.Invoke(rMo_E9n5Q4JHAo3410DFNDTSS2fgy5GbapOYNXmjaGiF),
                            H2 = ItemHolderBZ.DefaultItemBZ.Invoke(GoalH2Box),
                            Ks = ItemHolderBZ.DefaultItemBZ.Invoke(GoalKsBox),
                            Pend = ItemHolderBZ.DefaultItemBZ.Invoke(GoalPendBox),
                            M1 = ItemHolderBZ.DefaultItemBZ.Invoke(GoalM1Box),
                            M2 = ItemHolderBZ.DefaultItemBZ.Invoke(GoalM2Box),
                            Mg1 = ItemHolderBZ.DefaultItemBZ.Invoke(GoalMg1Box),
                            Mg2 = ItemHolderBZ.DefaultItemBZ.Invoke(GoalMg2Box),
                            Qes = ItemHolderBZ.DefaultItemBZ.Invoke(GoalQesBox),
                            Yes = ItemHolderBZ.DefaultItemBZ.Invoke(GoalYesBox),
                            Yqes = ItemHolderBZ.DefaultItemBZ.Invoke(GoalYqesBox),
                            Vqes = ItemHolderBZ.DefaultItemBZ.Invoke(GoalVqesBox),
                            Qyes = ItemHolderBZ.DefaultItemBZ.Invoke(GoalQyesBox),
                            Vyes = ItemHolderBZ.DefaultItemBZ.Invoke(GoalVyesBox),
                            Qmax = ItemHolderBZ.DefaultItemBZ.Invoke(GoalQmaxBox),
                            Vmax = ItemHolderBZ.DefaultItemBZ.Invoke(GoalVmaxBox),
                        }
                    });
                    break;
            }
        }
    }
}

#pragma warning restore 1591
