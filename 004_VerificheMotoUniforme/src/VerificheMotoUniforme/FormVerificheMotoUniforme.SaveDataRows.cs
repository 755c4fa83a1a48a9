/*
 * Builds one new DataSet row from the input boxes of the currently selected tab, so the caller
 * gets the entered verification data as table rows. The method reads the tab index and picks a
 * table in the caller's DataSet by that index. It creates a detached row with NewRow, copies each
 * box's text into a column named by a Module1 lookup, and reads a title back from the row. Only
 * then does it attach the row with Rows.Add. The caller owns the DataSet, which must already hold
 * the tables and columns those lookups name, and gets the title back through the ref parameter.
 * One tab also copies the rows of a grid into a second table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using App.Core;

namespace VerificheMotoUniforme
{
    public partial class FormVerificheMotoUniforme : Form
    {
        /// <summary>
        /// The method reads only the selected tab, the form's boxes and dataSet; sender and e are
        /// passed in but never read. title is assigned only inside the eight cases, so for any
        /// other index the caller's string comes back unchanged and no row is added. NoInlining
        /// keeps the JIT from folding this method into its caller, so it stays a separate frame in
        /// stack traces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadMotoCheckRows(object sender, EventArgs e, DataSet dataSet, ref string title)
        {
            // The index is compared against the case labels 0 to 7. A value outside that range,
            // such as a negative index when no tab is selected, matches no case and the method
            // falls through without touching dataSet.
            int tab = Calls.GetSelectedIndex.Invoke(mainTabs);
            switch (tab)
            {
                case 0:
                    {
                        // Each case declares its own row variable inside braces, so the names are
                        // scoped to that case and cannot leak into another branch.
                        DataRow receiptRow;
                        // NewRow gives a row with the table's schema but outside its Rows
                        // collection. Columns that none of the assignments below set keep the
                        // default the table defines for them.
                        receiptRow = dataSet.Tables[Module1.qf<string>(1527248751)].NewRow();
                        receiptRow[Module1.qh<string>(1430011083)] = Calls.GetText.Invoke(RectangularNameBox);
                        // The title is read back out of the row through Calls.ConvertToString
                        // rather than taken from a box, so it reflects whatever the named column
                        // holds at this point.
                        title = Calls.ConvertToString.Invoke(receiptRow[Module1.qj<string>(-141175351)]);
                        // Each box's text is copied as a string into its own column lookup, and
                        // nothing is read back. The order only matters if two lookups name the
                        // same column, in which case the later box's text wins.
                        receiptRow[Module1.qj<string>(-1396355917)] = Calls.GetText.Invoke(RectangularDescriptionBox);
                        receiptRow[Module1.qh<string>(-878487553)] = Calls.GetText.Invoke(RectangularBBox);
                        receiptRow[Module1.qf<string>(-1714794134)] = Calls.GetText.Invoke(RectangularHBox);
                        receiptRow[Module1.qh<string>(1727651666)] = Calls.GetText.Invoke(RectangularKsBox);
                        receiptRow[Module1.qh<string>(907536662)] = Calls.GetText.Invoke(RectangularPendBox);
                        receiptRow[Module1.qg<string>(159463602)] = Calls.GetText.Invoke(RectangularYesBox);
                        receiptRow[Module1.qi<string>(-1383176118)] = Calls.GetText.Invoke(RectangularQyesBox);
                        receiptRow[Module1.qf<string>(-1462435700)] = Calls.GetText.Invoke(RectangularVyesBox);
                        receiptRow[Module1.qg<string>(-1910135860)] = Calls.GetText.Invoke(RectangularYqesBox);
                        receiptRow[Module1.qh<string>(1101928938)] = Calls.GetText.Invoke(RectangularQesBox);
                        receiptRow[Module1.qf<string>(59138300)] = Calls.GetText.Invoke(RectangularVqesBox);
                        receiptRow[Module1.qg<string>(-2023634783)] = Calls.GetText.Invoke(RectangularVmaxBox);
                        receiptRow[Module1.qf<string>(-763810384)] = Calls.GetText.Invoke(RectangularQmaxBox);
                        receiptRow[Module1.qj<string>(750265493)] = Calls.GetText.Invoke(RectangularDBox);
                        // Attaching the row is the last step, so if any earlier assignment throws,
                        // the table gains no half-filled row. However, title has by then already
                        // been written to the caller's variable. Rows.Add also checks the table's
                        // constraints and marks the row as added.
                        dataSet.Tables[Module1.qf<string>(1527248751)].Rows.Add(receiptRow);
                        break;
                    }
                case 1:
                    {
                        DataRow ticketRow;
                        // Same pattern for the second tab: a fresh row from the table this lookup
                        // names, filled from the trapezoidal boxes in their own order.
                        ticketRow = dataSet.Tables[Module1.qf<string>(-1183982861)].NewRow();
                        ticketRow[Module1.qi<string>(310876911)] = Calls.GetText.Invoke(TrapezoidalNameBox);
                        // Here the title uses the same column lookup the name box was just written
                        // to. A name box holding "Canale 1" gives the title "Canale 1".
                        title = Calls.ConvertToString.Invoke(ticketRow[Module1.qi<string>(310876911)]);
                        ticketRow[Module1.qg<string>(-632687682)] = Calls.GetText.Invoke(TrapezoidalPendBox);
                        ticketRow[Module1.qh<string>(858938593)] = Calls.GetText.Invoke(TrapezoidalHBox);
                        ticketRow[Module1.qh<string>(-1795798695)] = Calls.GetText.Invoke(TrapezoidalDescriptionBox);
                        ticketRow[Module1.qg<string>(-363420387)] = Calls.GetText.Invoke(TrapezoidalBBox);
                        ticketRow[Module1.qg<string>(-519188759)] = Calls.GetText.Invoke(TrapezoidalQmaxBox);
                        ticketRow[Module1.qf<string>(1961105800)] = Calls.GetText.Invoke(TrapezoidalVmaxBox);
                        ticketRow[Module1.qj<string>(813475494)] = Calls.GetText.Invoke(TrapezoidalM1Box);
                        ticketRow[Module1.qj<string>(-503190597)] = Calls.GetText.Invoke(TrapezoidalM2Box);
                        ticketRow[Module1.qh<string>(2019240080)] = Calls.GetText.Invoke(TrapezoidalYqesBox);
                        ticketRow[Module1.qh<string>(-489703001)] = Calls.GetText.Invoke(TrapezoidalVqesBox);
                        ticketRow[Module1.qj<string>(-1374136266)] = Calls.GetText.Invoke(TrapezoidalYesBox);
                        ticketRow[Module1.qi<string>(-1337390901)] = Calls.GetText.Invoke(TrapezoidalVyesBox);
                        ticketRow[Module1.qg<string>(1450221204)] = Calls.GetText.Invoke(TrapezoidalDBox);
                        ticketRow[Module1.qj<string>(-644932346)] = Calls.GetText.Invoke(TrapezoidalQesBox);
                        ticketRow[Module1.qh<string>(-1261219936)] = Calls.GetText.Invoke(TrapezoidalQyesBox);
                        ticketRow[Module1.qj<string>(2027665710)] = Calls.GetText.Invoke(TrapezoidalKsBox);
                        // Only after all sixteen columns are set does the row join the table.
                        dataSet.Tables[Module1.qj<string>(-2064074312)].Rows.Add(ticketRow);
                        break;
                    }
                case 2:
                    {
                        DataRow contactRow;
                        // The third tab fills its row from the circular-section boxes. Several
                        // column lookups here reuse the same arguments as lookups in other tabs,
                        // so those tables share some column names.
                        contactRow = dataSet.Tables[Module1.qh<string>(-113022787)].NewRow();
                        contactRow[Module1.qj<string>(-141175351)] = Calls.GetText.Invoke(CircularNameBox);
                        // title is read from the same column lookup that was just filled from
                        // CircularNameBox, so it carries that box's text.
                        title = Calls.ConvertToString.Invoke(contactRow[Module1.qj<string>(-141175351)]);
                        contactRow[Module1.qj<string>(-624437171)] = Calls.GetText.Invoke(CircularVqesBox);
                        contactRow[Module1.qj<string>(1563174589)] = Calls.GetText.Invoke(CircularVyesBox);
                        contactRow[Module1.qi<string>(-925323948)] = Calls.GetText.Invoke(CircularKsBox);
                        contactRow[Module1.qj<string>(-1374136266)] = Calls.GetText.Invoke(CircularYesBox);
                        contactRow[Module1.qh<string>(-1261219936)] = Calls.GetText.Invoke(CircularQyesBox);
                        contactRow[Module1.qh<string>(-1795798695)] = Calls.GetText.Invoke(CircularDescriptionBox);
                        contactRow[Module1.qh<string>(-1066827660)] = Calls.GetText.Invoke(CircularDBox);
                        contactRow[Module1.qh<string>(907536662)] = Calls.GetText.Invoke(CircularPendBox);
                        contactRow[Module1.qi<string>(-2231185)] = Calls.GetText.Invoke(CircularQmaxBox);
                        contactRow[Module1.qi<string>(50942455)] = Calls.GetText.Invoke(CircularVmaxBox);
                        contactRow[Module1.qf<string>(479310777)] = Calls.GetText.Invoke(CircularQesBox);
                        contactRow[Module1.qg<string>(-1910135860)] = Calls.GetText.Invoke(CircularYqesBox);
                        contactRow[Module1.qg<string>(-1157912848)] = Calls.GetText.Invoke(CircularHBox);
                        // As in the other tabs, the row becomes part of the table only at this
                        // point.
                        dataSet.Tables[Module1.qf<string>(1438992662)].Rows.Add(contactRow);
                        break;
                    }
                case 3:
                    {
                        DataRow orderRow;
                        // The fourth tab builds its row from the ovoid boxes and follows the same
                        // create, fill, read title, attach sequence.
                        orderRow = dataSet.Tables[Module1.qh<string>(1721599497)].NewRow();
                        orderRow[Module1.qf<string>(-1476120272)] = Calls.GetText.Invoke(OvoidNameBox);
                        title = Calls.ConvertToString.Invoke(orderRow[Module1.qj<string>(-141175351)]);
                        orderRow[Module1.qi<string>(1843954341)] = Calls.GetText.Invoke(OvoidDescriptionBox);
                        orderRow[Module1.qh<string>(-489703001)] = Calls.GetText.Invoke(OvoidVqesBox);
                        orderRow[Module1.qj<string>(-1374136266)] = Calls.GetText.Invoke(OvoidYesBox);
                        orderRow[Module1.qf<string>(780146323)] = Calls.GetText.Invoke(OvoidQyesBox);
                        orderRow[Module1.qj<string>(-36975000)] = Calls.GetText.Invoke(OvoidYqesBox);
                        orderRow[Module1.qf<string>(479310777)] = Calls.GetText.Invoke(OvoidQesBox);
                        orderRow[Module1.qh<string>(907536662)] = Calls.GetText.Invoke(OvoidPendBox);
                        orderRow[Module1.qf<string>(-763810384)] = Calls.GetText.Invoke(OvoidQmaxBox);
                        orderRow[Module1.qi<string>(50942455)] = Calls.GetText.Invoke(OvoidVmaxBox);
                        orderRow[Module1.qh<string>(-1066827660)] = Calls.GetText.Invoke(OvoidDBox);
                        orderRow[Module1.qh<string>(524804279)] = Calls.GetText.Invoke(OvoidVyesBox);
                        orderRow[Module1.qh<string>(950082562)] = Calls.GetText.Invoke(OvoidKsBox);
                        orderRow[Module1.qf<string>(527787889)] = Calls.GetText.Invoke(OvoidHBox);
                        // Adding the row last keeps the table free of a partly filled row if any
                        // assignment above fails.
                        dataSet.Tables[Module1.qj<string>(2089151235)].Rows.Add(orderRow);
                        break;
                    }
                case 4:
                    {
                        DataRow ownerRow;
                        // The fifth tab reads the modified-ovoid boxes into a row of the table
                        // this lookup names.
                        ownerRow = dataSet.Tables[Module1.qi<string>(1561854616)].NewRow();
                        ownerRow[Module1.qh<string>(1430011083)] = Calls.GetText.Invoke(ModifiedOvoidNameBox);
                        // The title comes from the column that ModifiedOvoidNameBox was just
                        // written to, through the same lookup.
                        title = Calls.ConvertToString.Invoke(ownerRow[Module1.qh<string>(1430011083)]);
                        ownerRow[Module1.qi<string>(1851342764)] = Calls.GetText.Invoke(ModifiedOvoidQesBox);
                        ownerRow[Module1.qh<string>(2019240080)] = Calls.GetText.Invoke(ModifiedOvoidYqesBox);
                        ownerRow[Module1.qg<string>(-1258102347)] = Calls.GetText.Invoke(ModifiedOvoidVqesBox);
                        ownerRow[Module1.qh<string>(1727651666)] = Calls.GetText.Invoke(ModifiedOvoidKsBox);
                        ownerRow[Module1.qj<string>(-1375860742)] = Calls.GetText.Invoke(ModifiedOvoidPendBox);
                        ownerRow[Module1.qi<string>(-2231185)] = Calls.GetText.Invoke(ModifiedOvoidQmaxBox);
                        ownerRow[Module1.qg<string>(-2023634783)] = Calls.GetText.Invoke(ModifiedOvoidVmaxBox);
                        ownerRow[Module1.qf<string>(567566866)] = Calls.GetText.Invoke(ModifiedOvoidDescriptionBox);
                        ownerRow[Module1.qf<string>(-1121821177)] = Calls.GetText.Invoke(ModifiedOvoidDBox);
                        ownerRow[Module1.qi<string>(-872150308)] = Calls.GetText.Invoke(ModifiedOvoidYesBox);
                        ownerRow[Module1.qi<string>(-1383176118)] = Calls.GetText.Invoke(ModifiedOvoidQyesBox);
                        ownerRow[Module1.qg<string>(1194263333)] = Calls.GetText.Invoke(ModifiedOvoidVyesBox);
                        ownerRow[Module1.qg<string>(1138684460)] = Calls.GetText.Invoke(ModifiedOvoidHBox);
                        // Attaching the row after all fourteen assignments lets a failure leave
                        // the table as it was.
                        dataSet.Tables[Module1.qj<string>(731494794)].Rows.Add(ownerRow);
                        break;
                    }
                case 5:
                    {
                        DataRow fineRow;
                        // The sixth tab copies the ferrocement boxes into a new row of the table
                        // this lookup names.
                        fineRow = dataSet.Tables[Module1.qi<string>(-330116127)].NewRow();
                        fineRow[Module1.qj<string>(-141175351)] = Calls.GetText.Invoke(FerrocementoNameBox);
                        // title is the text of FerrocementoNameBox, read back through the column
                        // it was just stored in.
                        title = Calls.ConvertToString.Invoke(fineRow[Module1.qj<string>(-141175351)]);
                        fineRow[Module1.qf<string>(-1462435700)] = Calls.GetText.Invoke(FerrocementoVyesBox);
                        fineRow[Module1.qf<string>(-883147315)] = Calls.GetText.Invoke(FerrocementoHBox);
                        fineRow[Module1.qj<string>(-1374136266)] = Calls.GetText.Invoke(FerrocementoYesBox);
                        fineRow[Module1.qj<string>(-36975000)] = Calls.GetText.Invoke(FerrocementoYqesBox);
                        fineRow[Module1.qf<string>(780146323)] = Calls.GetText.Invoke(FerrocementoQyesBox);
                        fineRow[Module1.qj<string>(-644932346)] = Calls.GetText.Invoke(FerrocementoQesBox);
                        fineRow[Module1.qg<string>(1054145562)] = Calls.GetText.Invoke(FerrocementoKsBox);
                        fineRow[Module1.qf<string>(1961105800)] = Calls.GetText.Invoke(FerrocementoVmaxBox);
                        fineRow[Module1.qg<string>(-1667487413)] = Calls.GetText.Invoke(FerrocementoDescriptionBox);
                        fineRow[Module1.qi<string>(829291144)] = Calls.GetText.Invoke(FerrocementoPendBox);
                        fineRow[Module1.qh<string>(956134731)] = Calls.GetText.Invoke(FerrocementoQmaxBox);
                        fineRow[Module1.qg<string>(1307762256)] = Calls.GetText.Invoke(FerrocementoDBox);
                        fineRow[Module1.qi<string>(-917935525)] = Calls.GetText.Invoke(FerrocementoVqesBox);
                        // The row joins its table only after every ferrocement box has been
                        // copied.
                        dataSet.Tables[Module1.qf<string>(408450958)].Rows.Add(fineRow);
                        break;
                    }
                case 6:
                    {
                        DataRow generalRow;
                        // The seventh tab is the only one that writes to two tables. First comes a
                        // single row from the general boxes, then one row per grid line.
                        generalRow = dataSet.Tables[Module1.qi<string>(-1939987145)].NewRow();
                        generalRow[Module1.qf<string>(-1476120272)] = Calls.GetText.Invoke(GeneralNameBox);
                        // The title is read back from the column that GeneralNameBox was just
                        // written to.
                        title = Calls.ConvertToString.Invoke(generalRow[Module1.qf<string>(-1476120272)]);
                        generalRow[Module1.qh<string>(-1795798695)] = Calls.GetText.Invoke(GeneralDescriptionBox);
                        generalRow[Module1.qg<string>(713648793)] = Calls.GetText.Invoke(GeneralDBox);
                        generalRow[Module1.qj<string>(-36975000)] = Calls.GetText.Invoke(GeneralYqesBox);
                        generalRow[Module1.qi<string>(-917935525)] = Calls.GetText.Invoke(GeneralVqesBox);
                        generalRow[Module1.qj<string>(-2144330536)] = Calls.GetText.Invoke(GeneralQyesBox);
                        generalRow[Module1.qj<string>(1563174589)] = Calls.GetText.Invoke(GeneralVyesBox);
                        generalRow[Module1.qf<string>(-1042263223)] = Calls.GetText.Invoke(GeneralYesBox);
                        generalRow[Module1.qg<string>(-2023634783)] = Calls.GetText.Invoke(GeneralVmaxBox);
                        generalRow[Module1.qi<string>(1851342764)] = Calls.GetText.Invoke(GeneralQesBox);
                        generalRow[Module1.qf<string>(147394389)] = Calls.GetText.Invoke(GeneralPendBox);
                        generalRow[Module1.qj<string>(2027665710)] = Calls.GetText.Invoke(GeneralKsBox);
                        generalRow[Module1.qi<string>(-2231185)] = Calls.GetText.Invoke(GeneralQmaxBox);
                        // The main row is added before the loop starts, so it is already in its
                        // table even if reading the grid below throws.
                        dataSet.Tables[Module1.qf<string>(-1254842680)].Rows.Add(generalRow);

                        // The starting index, the amount subtracted from the row count and the
                        // step all come from Module1 lookups rather than literals.
                        int rowIndex = Module1.qh<int>(-1500551687);
                        // The row count is read again on every pass. If the subtracted amount is
                        // at least the row count, the condition fails at once and no grid rows are
                        // copied.
                        while (rowIndex < Calls.GetRowCount.Invoke(DataGrid) - Module1.qj<int>(280368362))
                        {
                            DataRow gridRow;
                            // Each grid line gets its own fresh row from the second table, so
                            // every pass adds exactly one row there.
                            gridRow = dataSet.Tables[Module1.qg<string>(-1725407463)].NewRow();
                            // Each pass reads two cells of the current grid row, at the column
                            // indexes given by the lookups, and stores both as strings in two
                            // columns of the new row.
                            gridRow[Module1.qf<string>(-2033025950)] = Calls.ConvertToString.Invoke(Calls.GetCellValue.Invoke(Calls.GetCell.Invoke(DataGrid, Module1.qi<int>(-1031757499), rowIndex)));
                            gridRow[Module1.qg<string>(769227666)] = Calls.ConvertToString.Invoke(Calls.GetCellValue.Invoke(Calls.GetCell.Invoke(DataGrid, Module1.qi<int>(677072376), rowIndex)));
                            dataSet.Tables[Module1.qg<string>(-1725407463)].Rows.Add(gridRow);
                            // The step uses the same lookup as the column index of the second cell
                            // read above.
                            rowIndex += Module1.qi<int>(677072376);
                        }
                        break;
                    }
                case 7:
                    {
                        DataRow goalRow;
                        // The eighth tab builds the largest row, from the gola boxes, with the
                        // same create, fill, read title, attach sequence.
                        goalRow = dataSet.Tables[Module1.qh<string>(-1218674036)].NewRow();
                        goalRow[Module1.qg<string>(1919867497)] = Calls.GetText.Invoke(GolaNameBox);
                        // title is read back from the column just filled by GolaNameBox, so it
                        // carries that box's text.
                        title = Calls.ConvertToString.Invoke(goalRow[Module1.qg<string>(1919867497)]);
                        goalRow[Module1.qi<string>(1843954341)] = Calls.GetText.Invoke(GolaDescriptionBox);
                        goalRow[Module1.qf<string>(-542532792)] = Calls.GetText.Invoke(GolaDBox);
                        goalRow[Module1.qg<string>(159463602)] = Calls.GetText.Invoke(GolaYesBox);
                        goalRow[Module1.qg<string>(542229820)] = Calls.GetText.Invoke(GolaQyesBox);
                        goalRow[Module1.qi<string>(-1337390901)] = Calls.GetText.Invoke(GolaVyesBox);
                        // GolaExtraBox has no counterpart in the other tabs, so only this table
                        // receives a column for it.
                        goalRow[Module1.qi<string>(-1200035250)] = Calls.GetText.Invoke(GolaExtraBox);
                        goalRow[Module1.qg<string>(2002065218)] = Calls.GetText.Invoke(GolaQesBox);
                        goalRow[Module1.qi<string>(-963720742)] = Calls.GetText.Invoke(GolaYqesBox);
                        goalRow[Module1.qg<string>(-1258102347)] = Calls.GetText.Invoke(GolaVqesBox);
                        goalRow[Module1.qj<string>(-1375860742)] = Calls.GetText.Invoke(GolaPendBox);
                        goalRow[Module1.qj<string>(2027665710)] = Calls.GetText.Invoke(GolaKsBox);
                        goalRow[Module1.qi<string>(-2231185)] = Calls.GetText.Invoke(GolaQmaxBox);
                        goalRow[Module1.qf<string>(1961105800)] = Calls.GetText.Invoke(GolaVmaxBox);
                        goalRow[Module1.qi<string>(180909683)] = Calls.GetText.Invoke(GolaBBox);
                        goalRow[Module1.qg<string>(1706179075)] = Calls.GetText.Invoke(GolaHBox);
                        // The boxes from here on (H2, M1, M2, Mg1, Mg2, G1, G2) are copied only on
                        // this tab. Their columns need to exist only in this table.
                        goalRow[Module1.qg<string>(-1186872873)] = Calls.GetText.Invoke(GolaH2Box);
                        goalRow[Module1.qf<string>(1731130073)] = Calls.GetText.Invoke(GolaM1Box);
                        goalRow[Module1.qh<string>(622000417)] = Calls.GetText.Invoke(GolaM2Box);
                        goalRow[Module1.qh<string>(1782301904)] = Calls.GetText.Invoke(GolaMg1Box);
                        goalRow[Module1.qf<string>(-11721519)] = Calls.GetText.Invoke(GolaMg2Box);
                        goalRow[Module1.qi<string>(-551653789)] = Calls.GetText.Invoke(GolaG1Box);
                        goalRow[Module1.qg<string>(499960371)] = Calls.GetText.Invoke(GolaG2Box);
                        // Attaching happens after all twenty-three assignments, so a failure while
                        // filling the row leaves its table unchanged.
                        dataSet.Tables[Module1.qi<string>(737720710)].Rows.Add(goalRow);
                        break;
                    }
            }
        }
    }
}
