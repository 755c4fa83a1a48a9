using System;
using System.Data;
using System.Windows.Forms;
using App.Core;

namespace VerificheMotoUniforme
{
    public partial class FormVerificheMotoUniforme : Form
    {
        /// <summary>
        /// Keeps the JIT from inlining this method, so it stays a separate frame in stack traces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadMotoCheckRows(object sender, EventArgs e, DataSet dataSet, ref string title)
        {
            // The switch reads the tab index once, up front. Every value written below therefore
            // comes from the section that was active at this moment.
            int tab = ItemHolderKU.DefaultItemKU.Invoke(mainTabs);
            // There is no default branch. A tab index outside 0 to 7 adds no rows and leaves title
            // untouched.
            switch (tab)
            {
                case 0:
                    {
                        DataRow receiptRow;
                        // NewRow gives a row that has the table's columns but does not yet belong
                        // to the table. Nothing appears in the report until Rows.Add runs at the
                        // end of the case.
                        receiptRow = dataSet.Tables[Module1.qf<string>(1527248751)].NewRow();
                        receiptRow[Module1.qh<string>(1430011083)] = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptNameBox);
                        // The title is read back from the row, not from the text box. It must come
                        // after the field it reads has been assigned, or it picks up the column's
                        // default value.
                        title = ImageLoader.Instance.Invoke(receiptRow[Module1.qj<string>(-141175351)]);
                        receiptRow[Module1.qj<string>(-1396355917)] = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptDescriptionBox);
                        receiptRow[Module1.qh<string>(-878487553)] = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptBBox);
                        receiptRow[Module1.qf<string>(-1714794134)] = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptHBox);
                        receiptRow[Module1.qh<string>(1727651666)] = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptKsBox);
                        receiptRow[Module1.qh<string>(907536662)] = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptPendBox);
                        receiptRow[Module1.qg<string>(159463602)] = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptYesBox);
                        receiptRow[Module1.qi<string>(-1383176118)] = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptQyesBox);
                        receiptRow[Module1.qf<string>(-1462435700)] = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptVyesBox);
                        receiptRow[Module1.qg<string>(-1910135860)] = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptYqesBox);
                        receiptRow[Module1.qh<string>(1101928938)] = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptQesBox);
                        receiptRow[Module1.qf<string>(59138300)] = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptVqesBox);
                        receiptRow[Module1.qg<string>(-2023634783)] = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptVmaxBox);
                        receiptRow[Module1.qf<string>(-763810384)] = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptQmaxBox);
                        receiptRow[Module1.qj<string>(750265493)] = ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptDBox);
                        // The row is added only after every field is set. An exception part way
                        // through leaves this section's table without a partial row.
                        dataSet.Tables[Module1.qf<string>(1527248751)].Rows.Add(receiptRow);
                        break;
                    }
                case 1:
                    {
                        DataRow ticketRow;
                        ticketRow = dataSet.Tables[Module1.qf<string>(-1183982861)].NewRow();
                        ticketRow[Module1.qi<string>(310876911)] = ItemHolderBZ.DefaultItemBZ.Invoke(TicketNameBox);
                        // Title comes from the same column that was just filled from the name box,
                        // so it matches the typed name.
                        title = ImageLoader.Instance.Invoke(ticketRow[Module1.qi<string>(310876911)]);
                        ticketRow[Module1.qg<string>(-632687682)] = ItemHolderBZ.DefaultItemBZ.Invoke(TicketPendBox);
                        ticketRow[Module1.qh<string>(858938593)] = ItemHolderBZ.DefaultItemBZ.Invoke(TicketHBox);
                        ticketRow[Module1.qh<string>(-1795798695)] = ItemHolderBZ.DefaultItemBZ.Invoke(TicketDescriptionBox);
                        ticketRow[Module1.qg<string>(-363420387)] = ItemHolderBZ.DefaultItemBZ.Invoke(TicketBBox);
                        ticketRow[Module1.qg<string>(-519188759)] = ItemHolderBZ.DefaultItemBZ.Invoke(TicketQmaxBox);
                        ticketRow[Module1.qf<string>(1961105800)] = ItemHolderBZ.DefaultItemBZ.Invoke(TicketVmaxBox);
                        ticketRow[Module1.qj<string>(813475494)] = ItemHolderBZ.DefaultItemBZ.Invoke(TicketM1Box);
                        ticketRow[Module1.qj<string>(-503190597)] = ItemHolderBZ.DefaultItemBZ.Invoke(TicketM2Box);
                        ticketRow[Module1.qh<string>(2019240080)] = ItemHolderBZ.DefaultItemBZ.Invoke(TicketYqesBox);
                        ticketRow[Module1.qh<string>(-489703001)] = ItemHolderBZ.DefaultItemBZ.Invoke(TicketVqesBox);
                        ticketRow[Module1.qj<string>(-1374136266)] = ItemHolderBZ.DefaultItemBZ.Invoke(TicketYesBox);
                        ticketRow[Module1.qi<string>(-1337390901)] = ItemHolderBZ.DefaultItemBZ.Invoke(TicketVyesBox);
                        ticketRow[Module1.qg<string>(1450221204)] = ItemHolderBZ.DefaultItemBZ.Invoke(TicketDBox);
                        ticketRow[Module1.qj<string>(-644932346)] = ItemHolderBZ.DefaultItemBZ.Invoke(TicketQesBox);
                        ticketRow[Module1.qh<string>(-1261219936)] = ItemHolderBZ.DefaultItemBZ.Invoke(TicketQyesBox);
                        ticketRow[Module1.qj<string>(2027665710)] = ItemHolderBZ.DefaultItemBZ.Invoke(TicketKsBox);
                        // This case ends the same way as the others: one row per call. Calling it
                        // again for the same tab adds a second, duplicate row, because nothing
                        // here clears the table first.
                        dataSet.Tables[Module1.qj<string>(-2064074312)].Rows.Add(ticketRow);
                        break;
                    }
                case 2:
                    {
                        DataRow contactRow;
                        contactRow = dataSet.Tables[Module1.qh<string>(-113022787)].NewRow();
                        contactRow[Module1.qj<string>(-141175351)] = ItemHolderBZ.DefaultItemBZ.Invoke(ContactNameBox);
                        // As in the other cases, the title is taken only after the name column has
                        // been written.
                        title = ImageLoader.Instance.Invoke(contactRow[Module1.qj<string>(-141175351)]);
                        contactRow[Module1.qj<string>(-624437171)] = ItemHolderBZ.DefaultItemBZ.Invoke(ContactVqesBox);
                        contactRow[Module1.qj<string>(1563174589)] = ItemHolderBZ.DefaultItemBZ.Invoke(ContactVyesBox);
                        contactRow[Module1.qi<string>(-925323948)] = ItemHolderBZ.DefaultItemBZ.Invoke(ContactKsBox);
                        contactRow[Module1.qj<string>(-1374136266)] = ItemHolderBZ.DefaultItemBZ.Invoke(ContactYesBox);
                        contactRow[Module1.qh<string>(-1261219936)] = ItemHolderBZ.DefaultItemBZ.Invoke(ContactQyesBox);
                        contactRow[Module1.qh<string>(-1795798695)] = ItemHolderBZ.DefaultItemBZ.Invoke(ContactDescriptionBox);
                        contactRow[Module1.qh<string>(-1066827660)] = ItemHolderBZ.DefaultItemBZ.Invoke(ContactDBox);
                        contactRow[Module1.qh<string>(907536662)] = ItemHolderBZ.DefaultItemBZ.Invoke(ContactPendBox);
                        contactRow[Module1.qi<string>(-2231185)] = ItemHolderBZ.DefaultItemBZ.Invoke(ContactQmaxBox);
                        contactRow[Module1.qi<string>(50942455)] = ItemHolderBZ.DefaultItemBZ.Invoke(ContactVmaxBox);
                        contactRow[Module1.qf<string>(479310777)] = ItemHolderBZ.DefaultItemBZ.Invoke(ContactQesBox);
                        contactRow[Module1.qg<string>(-1910135860)] = ItemHolderBZ.DefaultItemBZ.Invoke(ContactYqesBox);
                        contactRow[Module1.qg<string>(-1157912848)] = ItemHolderBZ.DefaultItemBZ.Invoke(ContactHBox);
                        dataSet.Tables[Module1.qf<string>(1438992662)].Rows.Add(contactRow);
                        break;
                    }
                case 3:
                    {
                        DataRow orderRow;
                        orderRow = dataSet.Tables[Module1.qh<string>(1721599497)].NewRow();
                        orderRow[Module1.qf<string>(-1476120272)] = ItemHolderBZ.DefaultItemBZ.Invoke(OrderNameBox);
                        // The title is read back from the row, so it must stay after the
                        // assignment to the column it reads.
                        title = ImageLoader.Instance.Invoke(orderRow[Module1.qj<string>(-141175351)]);
                        orderRow[Module1.qi<string>(1843954341)] = ItemHolderBZ.DefaultItemBZ.Invoke(OrderDescriptionBox);
                        orderRow[Module1.qh<string>(-489703001)] = ItemHolderBZ.DefaultItemBZ.Invoke(OrderVqesBox);
                        orderRow[Module1.qj<string>(-1374136266)] = ItemHolderBZ.DefaultItemBZ.Invoke(OrderYesBox);
                        orderRow[Module1.qf<string>(780146323)] = ItemHolderBZ.DefaultItemBZ.Invoke(OrderQyesBox);
                        orderRow[Module1.qj<string>(-36975000)] = ItemHolderBZ.DefaultItemBZ.Invoke(OrderYqesBox);
                        orderRow[Module1.qf<string>(479310777)] = ItemHolderBZ.DefaultItemBZ.Invoke(OrderQesBox);
                        orderRow[Module1.qh<string>(907536662)] = ItemHolderBZ.DefaultItemBZ.Invoke(OrderPendBox);
                        orderRow[Module1.qf<string>(-763810384)] = ItemHolderBZ.DefaultItemBZ.Invoke(OrderQmaxBox);
                        orderRow[Module1.qi<string>(50942455)] = ItemHolderBZ.DefaultItemBZ.Invoke(OrderVmaxBox);
                        orderRow[Module1.qh<string>(-1066827660)] = ItemHolderBZ.DefaultItemBZ.Invoke(OrderDBox);
                        orderRow[Module1.qh<string>(524804279)] = ItemHolderBZ.DefaultItemBZ.Invoke(OrderVyesBox);
                        orderRow[Module1.qh<string>(950082562)] = ItemHolderBZ.DefaultItemBZ.Invoke(OrderKsBox);
                        orderRow[Module1.qf<string>(527787889)] = ItemHolderBZ.DefaultItemBZ.Invoke(OrderHBox);
                        dataSet.Tables[Module1.qj<string>(2089151235)].Rows.Add(orderRow);
                        break;
                    }
                case 4:
                    {
                        DataRow ownerRow;
                        ownerRow = dataSet.Tables[Module1.qi<string>(1561854616)].NewRow();
                        ownerRow[Module1.qh<string>(1430011083)] = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerNameBox);
                        // The title is taken from the row after the name column has been written.
                        title = ImageLoader.Instance.Invoke(ownerRow[Module1.qh<string>(1430011083)]);
                        ownerRow[Module1.qi<string>(1851342764)] = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerQesBox);
                        ownerRow[Module1.qh<string>(2019240080)] = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerYqesBox);
                        ownerRow[Module1.qg<string>(-1258102347)] = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerVqesBox);
                        ownerRow[Module1.qh<string>(1727651666)] = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerKsBox);
                        ownerRow[Module1.qj<string>(-1375860742)] = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerPendBox);
                        ownerRow[Module1.qi<string>(-2231185)] = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerQmaxBox);
                        ownerRow[Module1.qg<string>(-2023634783)] = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerVmaxBox);
                        ownerRow[Module1.qf<string>(567566866)] = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerDescriptionBox);
                        ownerRow[Module1.qf<string>(-1121821177)] = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerDBox);
                        ownerRow[Module1.qi<string>(-872150308)] = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerYesBox);
                        ownerRow[Module1.qi<string>(-1383176118)] = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerQyesBox);
                        ownerRow[Module1.qg<string>(1194263333)] = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerVyesBox);
                        ownerRow[Module1.qg<string>(1138684460)] = ItemHolderBZ.DefaultItemBZ.Invoke(OwnerHBox);
                        dataSet.Tables[Module1.qj<string>(731494794)].Rows.Add(ownerRow);
                        break;
                    }
                case 5:
                    {
                        DataRow fineRow;
                        fineRow = dataSet.Tables[Module1.qi<string>(-330116127)].NewRow();
                        fineRow[Module1.qj<string>(-141175351)] = ItemHolderBZ.DefaultItemBZ.Invoke(FineNameBox);
                        // The title is read back from the row after the name column has been
                        // written.
                        title = ImageLoader.Instance.Invoke(fineRow[Module1.qj<string>(-141175351)]);
                        fineRow[Module1.qf<string>(-1462435700)] = ItemHolderBZ.DefaultItemBZ.Invoke(FineVyesBox);
                        fineRow[Module1.qf<string>(-883147315)] = ItemHolderBZ.DefaultItemBZ.Invoke(FineHBox);
                        fineRow[Module1.qj<string>(-1374136266)] = ItemHolderBZ.DefaultItemBZ.Invoke(FineYesBox);
                        fineRow[Module1.qj<string>(-36975000)] = ItemHolderBZ.DefaultItemBZ.Invoke(FineYqesBox);
                        fineRow[Module1.qf<string>(780146323)] = ItemHolderBZ.DefaultItemBZ.Invoke(FineQyesBox);
                        fineRow[Module1.qj<string>(-644932346)] = ItemHolderBZ.DefaultItemBZ.Invoke(FineQesBox);
                        fineRow[Module1.qg<string>(1054145562)] = ItemHolderBZ.DefaultItemBZ.Invoke(FineKsBox);
                        fineRow[Module1.qf<string>(1961105800)] = ItemHolderBZ.DefaultItemBZ.Invoke(FineVmaxBox);
                        fineRow[Module1.qg<string>(-1667487413)] = ItemHolderBZ.DefaultItemBZ.Invoke(FineDescriptionBox);
                        fineRow[Module1.qi<string>(829291144)] = ItemHolderBZ.DefaultItemBZ.Invoke(FinePendBox);
                        fineRow[Module1.qh<string>(956134731)] = ItemHolderBZ.DefaultItemBZ.Invoke(FineQmaxBox);
                        fineRow[Module1.qg<string>(1307762256)] = ItemHolderBZ.DefaultItemBZ.Invoke(FineDBox);
                        fineRow[Module1.qi<string>(-917935525)] = ItemHolderBZ.DefaultItemBZ.Invoke(FineVqesBox);
                        dataSet.Tables[Module1.qf<string>(408450958)].Rows.Add(fineRow);
                        break;
                    }
                case 6:
                    {
                        DataRow generalRow;
                        generalRow = dataSet.Tables[Module1.qi<string>(-1939987145)].NewRow();
                        generalRow[Module1.qf<string>(-1476120272)] = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralNameBox);
                        // The title depends on the name column assigned on the line above, so
                        // these two lines must keep their order.
                        title = ImageLoader.Instance.Invoke(generalRow[Module1.qf<string>(-1476120272)]);
                        generalRow[Module1.qh<string>(-1795798695)] = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralDescriptionBox);
                        generalRow[Module1.qg<string>(713648793)] = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralDBox);
                        generalRow[Module1.qj<string>(-36975000)] = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralYqesBox);
                        generalRow[Module1.qi<string>(-917935525)] = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralVqesBox);
                        generalRow[Module1.qj<string>(-2144330536)] = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralQyesBox);
                        generalRow[Module1.qj<string>(1563174589)] = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralVyesBox);
                        generalRow[Module1.qf<string>(-1042263223)] = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralYesBox);
                        generalRow[Module1.qg<string>(-2023634783)] = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralVmaxBox);
                        generalRow[Module1.qi<string>(1851342764)] = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralQesBox);
                        generalRow[Module1.qf<string>(147394389)] = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralPendBox);
                        generalRow[Module1.qj<string>(2027665710)] = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralKsBox);
                        generalRow[Module1.qi<string>(-2231185)] = ItemHolderBZ.DefaultItemBZ.Invoke(GeneralQmaxBox);
                        // The summary row is added before the grid rows are copied. An exception
                        // in the loop below still leaves this row in place.
                        dataSet.Tables[Module1.qf<string>(-1254842680)].Rows.Add(generalRow);

                        // The loop starts at the index produced here and moves forward a fixed
                        // step each pass.
                        int rowIndex = Module1.qh<int>(-1500551687);
                        // The count is read again on every pass, so a grid that changes size
                        // during the loop changes the bound. The subtracted amount stops the loop
                        // short of the last row(s); that row is typically the grid's new-row
                        // placeholder. With an empty grid the bound can be zero or negative, and
                        // then no grid rows are copied.
                        while (rowIndex < ItemHolderKR.DefaultItemKRA.Invoke(DataGrid) - Module1.qj<int>(280368362))
                        {
                            // Each pass copies two cells from one grid row, at two fixed column
                            // positions, into one new data-set row.
                            DataRow gridRow;
                            gridRow = dataSet.Tables[Module1.qg<string>(-1725407463)].NewRow();
                            // The cell value passes through the same conversion used for the
                            // titles. This stores a converted form in the column, not the raw cell
                            // object.
                            gridRow[Module1.qf<string>(-2033025950)] = ImageLoader.Instance.Invoke(ItemHolderKT.DefaultItemKT.Invoke(ItemHolderKS.DefaultItemKS.Invoke(DataGrid, Module1.qi<int>(-1031757499), rowIndex)));
                            gridRow[Module1.qg<string>(769227666)] = ImageLoader.Instance.Invoke(ItemHolderKT.DefaultItemKT.Invoke(ItemHolderKS.DefaultItemKS.Invoke(DataGrid, Module1.qi<int>(677072376), rowIndex)));
                            dataSet.Tables[Module1.qg<string>(-1725407463)].Rows.Add(gridRow);
                            // The step is the same value as the second column position above.
                            // Changing one of them does not change the other.
                            rowIndex += Module1.qi<int>(677072376);
                        }
                        // The grid rows go to a separate table from the summary row, so the report
                        // can list them on their own.
                        break;
                    }
                case 7:
                    {
                        DataRow goalRow;
                        goalRow = dataSet.Tables[Module1.qh<string>(-1218674036)].NewRow();
                        goalRow[Module1.qg<string>(1919867497)] = ItemHolderBZ.DefaultItemBZ.Invoke(GoalNameBox);
                        // The title is read back from the row after the name column has been set.
                        title = ImageLoader.Instance.Invoke(goalRow[Module1.qg<string>(1919867497)]);
                        goalRow[Module1.qi<string>(1843954341)] = ItemHolderBZ.DefaultItemBZ.Invoke(GoalDescriptionBox);
                        goalRow[Module1.qf<string>(-542532792)] = ItemHolderBZ.DefaultItemBZ.Invoke(GoalDBox);
                        goalRow[Module1.qg<string>(159463602)] = ItemHolderBZ.DefaultItemBZ.Invoke(GoalYesBox);
                        goalRow[Module1.qg<string>(542229820)] = ItemHolderBZ.DefaultItemBZ.Invoke(GoalQyesBox);
                        goalRow[Module1.qi<string>(-1337390901)] = ItemHolderBZ.DefaultItemBZ.Invoke(GoalVyesBox);
                        goalRow[Module1.qi<string>(-1200035250)] = ItemHolderBZ.DefaultItemBZ.Invoke(GoalExtraBox);
                        goalRow[Module1.qg<string>(2002065218)] = ItemHolderBZ.DefaultItemBZ.Invoke(GoalQesBox);
                        goalRow[Module1.qi<string>(-963720742)] = ItemHolderBZ.DefaultItemBZ.Invoke(GoalYqesBox);
                        goalRow[Module1.qg<string>(-1258102347)] = ItemHolderBZ.DefaultItemBZ.Invoke(GoalVqesBox);
                        goalRow[Module1.qj<string>(-1375860742)] = ItemHolderBZ.DefaultItemBZ.Invoke(GoalPendBox);
                        goalRow[Module1.qj<string>(2027665710)] = ItemHolderBZ.DefaultItemBZ.Invoke(GoalKsBox);
                        goalRow[Module1.qi<string>(-2231185)] = ItemHolderBZ.DefaultItemBZ.Invoke(GoalQmaxBox);
                        goalRow[Module1.qf<string>(1961105800)] = ItemHolderBZ.DefaultItemBZ.Invoke(GoalVmaxBox);
                        goalRow[Module1.qi<string>(180909683)] = ItemHolderBZ.DefaultItemBZ.Invoke(GoalBBox);
                        goalRow[Module1.qg<string>(1706179075)] = ItemHolderBZ.DefaultItemBZ.Invoke(GoalHBox);
                        goalRow[Module1.qg<string>(-1186872873)] = ItemHolderBZ.DefaultItemBZ.Invoke(GoalH2Box);
                        goalRow[Module1.qf<string>(1731130073)] = ItemHolderBZ.DefaultItemBZ.Invoke(GoalM1Box);
                        goalRow[Module1.qh<string>(622000417)] = ItemHolderBZ.DefaultItemBZ.Invoke(GoalM2Box);
                        goalRow[Module1.qh<string>(1782301904)] = ItemHolderBZ.DefaultItemBZ.Invoke(GoalMg1Box);
                        goalRow[Module1.qf<string>(-11721519)] = ItemHolderBZ.DefaultItemBZ.Invoke(GoalMg2Box);
                        goalRow[Module1.qi<string>(-551653789)] = ItemHolderBZ.DefaultItemBZ.Invoke(GoalG1Box);
                        goalRow[Module1.qg<string>(499960371)] = ItemHolderBZ.DefaultItemBZ.Invoke(GoalG2Box);
                        // This is the largest row: it also holds the extra field and the second
                        // group of H, M, Mg and G values that only this section has.
                        dataSet.Tables[Module1.qi<string>(737720710)].Rows.Add(goalRow);
                        break;
                    }
            }
        }
    }
}
