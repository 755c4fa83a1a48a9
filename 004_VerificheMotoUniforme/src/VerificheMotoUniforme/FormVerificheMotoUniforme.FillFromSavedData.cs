/*
 * Copies one saved record from the DataSet `y` back into the form's boxes and then switches
 * `mainTabs` to the page for that record's section kind. The record is one row of one table, and
 * the table's name picks one of eight branches: Rectangular, Trapezoidal, Circular, Ovoid,
 * ModifiedOvoid, Ferrocemento, General and Gola. Each branch reads its own set of named columns,
 * turns each value into a string through `Calls.ConvertToString` and hands it to the matching box
 * through `Calls.SetText`. The General branch also rebuilds `DataGrid` from a further table when
 * the set holds one. The only state touched is the form's controls; no other fields are read or
 * written.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using App.Core;
using VerificheMotoUniforme;

namespace VerificheMotoUniforme
{
	public partial class FormVerificheMotoUniforme : Form
	{
		/// <summary>
		/// Gets everything from `y`: a table chosen by index, a row chosen by index, then an
		/// else-if chain on the table's name. Because it is an else-if chain, at most one branch
		/// runs. If two keys ever produced the same name, only the earlier branch would run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FillFieldsFromDataSet(object sender, System.EventArgs e, DataSet y)
		{
			// Every box of one kind is read from this single row, so a table holding several rows
			// still restores just the one selected by index.
			DataRow datarow;
			DataTable table;
			int j;
			int i;
			int k;
			// `dtable2` and the counters `i`, `j` and `k` are used only by the General branch.
			DataTable dtable2;

			// The `DataTableCollection` indexer throws when the index is past the table count, and
			// a null `y` throws here. Either way, no box has been touched yet.
			table = y.Tables[Module1.qh<int>(-1500551687)];
			// This lookup runs before any name check. A table with no row at this index therefore
			// throws even when its name matches no branch.
			datarow = table.Rows[Module1.qj<int>(-469330733)];

			// If the name matches none of the eight keys, the method returns having changed no box
			// and without switching tabs.
			if (Calls.StringsEqual.Invoke(table.TableName, Module1.qi<string>(-2092119642)))
			{
				// The `DataRow` string indexer throws when the column is missing. Boxes set before
				// the failing line keep their new text, so a saved table lacking one column leaves
				// the page partly filled.
				Calls.SetText.Invoke(RectangularNameBox, Calls.ConvertToString.Invoke(datarow[Module1.qg<string>(1919867497)]));
				Calls.SetText.Invoke(RectangularDescriptionBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(567566866)]));
				// This B column key is the same expression the Gola branch uses for its B box. A
				// saved table of either kind must therefore carry a column of that name.
				Calls.SetText.Invoke(RectangularBBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(-878487553)]));
				Calls.SetText.Invoke(RectangularHBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(-1714794134)]));
				Calls.SetText.Invoke(RectangularKsBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(1727651666)]));
				Calls.SetText.Invoke(RectangularPendBox, Calls.ConvertToString.Invoke(datarow[Module1.qj<string>(-1375860742)]));
				Calls.SetText.Invoke(RectangularQmaxBox, Calls.ConvertToString.Invoke(datarow[Module1.qi<string>(-2231185)]));
				// The Vmax key here is shared with the Trapezoidal, Ferrocemento and Gola
				// branches. Renaming that column in saved data breaks all four kinds at once.
				Calls.SetText.Invoke(RectangularVmaxBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(-684095277)]));
				Calls.SetText.Invoke(RectangularQesBox, Calls.ConvertToString.Invoke(datarow[Module1.qi<string>(1851342764)]));
				Calls.SetText.Invoke(RectangularYqesBox, Calls.ConvertToString.Invoke(datarow[Module1.qg<string>(-1910135860)]));
				Calls.SetText.Invoke(RectangularVqesBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(-489703001)]));
				Calls.SetText.Invoke(RectangularYesBox, Calls.ConvertToString.Invoke(datarow[Module1.qj<string>(-1374136266)]));
				Calls.SetText.Invoke(RectangularQyesBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(780146323)]));
				Calls.SetText.Invoke(RectangularVyesBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(524804279)]));
				Calls.SetText.Invoke(RectangularOutcomeBox, Calls.ConvertToString.Invoke(datarow[Module1.qg<string>(233034253)]));
				// The tab switch comes after all boxes are filled, and its index is the same
				// expression that picked the table.
				Calls.SetSelectedIndex.Invoke(mainTabs, Module1.qh<int>(-1500551687));
			}
			else if (Calls.StringsEqual.Invoke(table.TableName, Module1.qg<string>(-1923445284)))
			{
				// Trapezoidal adds the M1 and M2 boxes to the rectangular set of inputs. Its name
				// key is shared with the General branch.
				Calls.SetText.Invoke(TrapezoidalNameBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(1430011083)]));
				Calls.SetText.Invoke(TrapezoidalDescriptionBox, Calls.ConvertToString.Invoke(datarow[Module1.qg<string>(-1667487413)]));
				Calls.SetText.Invoke(TrapezoidalBBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(377370116)]));
				// The H key matches the Rectangular one exactly, while most other keys in this
				// branch differ from their Rectangular counterparts.
				Calls.SetText.Invoke(TrapezoidalHBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(-1714794134)]));
				Calls.SetText.Invoke(TrapezoidalKsBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(527787889)]));
				Calls.SetText.Invoke(TrapezoidalPendBox, Calls.ConvertToString.Invoke(datarow[Module1.qg<string>(-632687682)]));
				// This M1 key is also the Gola M1 key. The two branches read different M2 keys, so
				// only M1 is tied between them.
				Calls.SetText.Invoke(TrapezoidalM1Box, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(-1164023798)]));
				Calls.SetText.Invoke(TrapezoidalM2Box, Calls.ConvertToString.Invoke(datarow[Module1.qi<string>(1897127981)]));
				Calls.SetText.Invoke(TrapezoidalQmaxBox, Calls.ConvertToString.Invoke(datarow[Module1.qg<string>(-519188759)]));
				Calls.SetText.Invoke(TrapezoidalVmaxBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(-684095277)]));
				Calls.SetText.Invoke(TrapezoidalQesBox, Calls.ConvertToString.Invoke(datarow[Module1.qj<string>(-644932346)]));
				Calls.SetText.Invoke(TrapezoidalYqesBox, Calls.ConvertToString.Invoke(datarow[Module1.qj<string>(-36975000)]));
				Calls.SetText.Invoke(TrapezoidalVqesBox, Calls.ConvertToString.Invoke(datarow[Module1.qj<string>(-624437171)]));
				Calls.SetText.Invoke(TrapezoidalYesBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(2116436218)]));
				Calls.SetText.Invoke(TrapezoidalQyesBox, Calls.ConvertToString.Invoke(datarow[Module1.qj<string>(-2144330536)]));
				Calls.SetText.Invoke(TrapezoidalVyesBox, Calls.ConvertToString.Invoke(datarow[Module1.qg<string>(1194263333)]));
				Calls.SetText.Invoke(TrapezoidalOutcomeBox, Calls.ConvertToString.Invoke(datarow[Module1.qg<string>(1450221204)]));
				// Moves to the Trapezoidal page once its fields are filled.
				Calls.SetSelectedIndex.Invoke(mainTabs, Module1.qh<int>(188276390));
			}
			else if (Calls.StringsEqual.Invoke(table.TableName, Module1.qj<string>(-585171297)))
			{
				// Circular has one D box in place of B and H. Its name key is the same expression
				// the Gola branch reads for its name.
				Calls.SetText.Invoke(CircularNameBox, Calls.ConvertToString.Invoke(datarow[Module1.qi<string>(310876911)]));
				Calls.SetText.Invoke(CircularDescriptionBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(567566866)]));
				Calls.SetText.Invoke(CircularDBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(-1121821177)]));
				Calls.SetText.Invoke(CircularKsBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(1727651666)]));
				Calls.SetText.Invoke(CircularPendBox, Calls.ConvertToString.Invoke(datarow[Module1.qg<string>(-632687682)]));
				Calls.SetText.Invoke(CircularQmaxBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(956134731)]));
				Calls.SetText.Invoke(CircularVmaxBox, Calls.ConvertToString.Invoke(datarow[Module1.qi<string>(50942455)]));
				Calls.SetText.Invoke(CircularQesBox, Calls.ConvertToString.Invoke(datarow[Module1.qj<string>(-644932346)]));
				Calls.SetText.Invoke(CircularYqesBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(2019240080)]));
				Calls.SetText.Invoke(CircularVqesBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(59138300)]));
				Calls.SetText.Invoke(CircularYesBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(-1042263223)]));
				Calls.SetText.Invoke(CircularQyesBox, Calls.ConvertToString.Invoke(datarow[Module1.qi<string>(-1383176118)]));
				Calls.SetText.Invoke(CircularVyesBox, Calls.ConvertToString.Invoke(datarow[Module1.qg<string>(1194263333)]));
				Calls.SetText.Invoke(CircularOutcomeBox, Calls.ConvertToString.Invoke(datarow[Module1.qi<string>(1104002446)]));
				// Moves to the Circular page after its fields are filled.
				Calls.SetSelectedIndex.Invoke(mainTabs, Module1.qi<int>(1371239054));
			}
			else if (Calls.StringsEqual.Invoke(table.TableName, Module1.qi<string>(272480117)))
			{
				// This name key is shared with the ModifiedOvoid and Ferrocemento branches.
				Calls.SetText.Invoke(OvoidNameBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(-1476120272)]));
				Calls.SetText.Invoke(OvoidDescriptionBox, Calls.ConvertToString.Invoke(datarow[Module1.qj<string>(-1396355917)]));
				Calls.SetText.Invoke(OvoidDBox, Calls.ConvertToString.Invoke(datarow[Module1.qi<string>(1942913198)]));
				Calls.SetText.Invoke(OvoidKsBox, Calls.ConvertToString.Invoke(datarow[Module1.qg<string>(1054145562)]));
				Calls.SetText.Invoke(OvoidPendBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(907536662)]));
				Calls.SetText.Invoke(OvoidQmaxBox, Calls.ConvertToString.Invoke(datarow[Module1.qj<string>(-1679839415)]));
				// This Vmax key is also used by Circular and ModifiedOvoid. It is a different
				// expression from the one Rectangular, Trapezoidal, Ferrocemento and Gola use.
				Calls.SetText.Invoke(OvoidVmaxBox, Calls.ConvertToString.Invoke(datarow[Module1.qi<string>(50942455)]));
				Calls.SetText.Invoke(OvoidQesBox, Calls.ConvertToString.Invoke(datarow[Module1.qj<string>(-644932346)]));
				Calls.SetText.Invoke(OvoidYqesBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(-1993246973)]));
				Calls.SetText.Invoke(OvoidVqesBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(59138300)]));
				Calls.SetText.Invoke(OvoidYesBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(2116436218)]));
				Calls.SetText.Invoke(OvoidQyesBox, Calls.ConvertToString.Invoke(datarow[Module1.qi<string>(-1383176118)]));
				Calls.SetText.Invoke(OvoidVyesBox, Calls.ConvertToString.Invoke(datarow[Module1.qj<string>(1563174589)]));
				Calls.SetText.Invoke(OvoidOutcomeBox, Calls.ConvertToString.Invoke(datarow[Module1.qi<string>(-192760476)]));
				// Moves to the Ovoid page.
				Calls.SetSelectedIndex.Invoke(mainTabs, Module1.qf<int>(2088269201));
			}
			else if (Calls.StringsEqual.Invoke(table.TableName, Module1.qi<string>(1561854616)))
			{
				// ModifiedOvoid has the same box layout as Ovoid but reads its own keys for D, Ks
				// and Pend. Its description key matches Ferrocemento's, not Ovoid's.
				Calls.SetText.Invoke(ModifiedOvoidNameBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(-1476120272)]));
				Calls.SetText.Invoke(ModifiedOvoidDescriptionBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(-1795798695)]));
				Calls.SetText.Invoke(ModifiedOvoidDBox, Calls.ConvertToString.Invoke(datarow[Module1.qg<string>(1307762256)]));
				Calls.SetText.Invoke(ModifiedOvoidKsBox, Calls.ConvertToString.Invoke(datarow[Module1.qj<string>(2027665710)]));
				Calls.SetText.Invoke(ModifiedOvoidPendBox, Calls.ConvertToString.Invoke(datarow[Module1.qi<string>(829291144)]));
				Calls.SetText.Invoke(ModifiedOvoidQmaxBox, Calls.ConvertToString.Invoke(datarow[Module1.qj<string>(-1679839415)]));
				Calls.SetText.Invoke(ModifiedOvoidVmaxBox, Calls.ConvertToString.Invoke(datarow[Module1.qi<string>(50942455)]));
				Calls.SetText.Invoke(ModifiedOvoidQesBox, Calls.ConvertToString.Invoke(datarow[Module1.qj<string>(-644932346)]));
				Calls.SetText.Invoke(ModifiedOvoidYqesBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(2019240080)]));
				Calls.SetText.Invoke(ModifiedOvoidVqesBox, Calls.ConvertToString.Invoke(datarow[Module1.qg<string>(-1258102347)]));
				Calls.SetText.Invoke(ModifiedOvoidYesBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(-1042263223)]));
				Calls.SetText.Invoke(ModifiedOvoidQyesBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(780146323)]));
				Calls.SetText.Invoke(ModifiedOvoidVyesBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(-1462435700)]));
				Calls.SetText.Invoke(ModifiedOvoidOutcomeBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(-1453737565)]));
				// Moves to the ModifiedOvoid page.
				Calls.SetSelectedIndex.Invoke(mainTabs, Module1.qg<int>(638843422));
			}
			else if (Calls.StringsEqual.Invoke(table.TableName, Module1.qi<string>(-330116127)))
			{
				// Ferrocemento again has a single D box. Its D column key is not shared with Ovoid
				// or ModifiedOvoid, so each kind's saved table names that column differently.
				Calls.SetText.Invoke(FerrocementoNameBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(-1476120272)]));
				Calls.SetText.Invoke(FerrocementoDescriptionBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(-1795798695)]));
				Calls.SetText.Invoke(FerrocementoDBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(-1066827660)]));
				Calls.SetText.Invoke(FerrocementoKsBox, Calls.ConvertToString.Invoke(datarow[Module1.qg<string>(1054145562)]));
				Calls.SetText.Invoke(FerrocementoPendBox, Calls.ConvertToString.Invoke(datarow[Module1.qj<string>(-1375860742)]));
				Calls.SetText.Invoke(FerrocementoQmaxBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(956134731)]));
				Calls.SetText.Invoke(FerrocementoVmaxBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(-684095277)]));
				Calls.SetText.Invoke(FerrocementoQesBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(1101928938)]));
				Calls.SetText.Invoke(FerrocementoYqesBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(-1993246973)]));
				Calls.SetText.Invoke(FerrocementoVqesBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(59138300)]));
				Calls.SetText.Invoke(FerrocementoYesBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(-1042263223)]));
				Calls.SetText.Invoke(FerrocementoQyesBox, Calls.ConvertToString.Invoke(datarow[Module1.qg<string>(542229820)]));
				Calls.SetText.Invoke(FerrocementoVyesBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(-1462435700)]));
				Calls.SetText.Invoke(FerrocementoOutcomeBox, Calls.ConvertToString.Invoke(datarow[Module1.qi<string>(-1947375568)]));
				// Moves to the Ferrocemento page.
				Calls.SetSelectedIndex.Invoke(mainTabs, Module1.qi<int>(1783306007));
			}
			else if (Calls.StringsEqual.Invoke(table.TableName, Module1.qg<string>(1634949601)))
			{
				// General has no dimension boxes. Whatever describes its section comes from the
				// grid rows loaded below.
				Calls.SetText.Invoke(GeneralNameBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(1430011083)]));
				Calls.SetText.Invoke(GeneralDescriptionBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(567566866)]));
				Calls.SetText.Invoke(GeneralKsBox, Calls.ConvertToString.Invoke(datarow[Module1.qi<string>(-925323948)]));
				Calls.SetText.Invoke(GeneralPendBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(907536662)]));
				Calls.SetText.Invoke(GeneralQmaxBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(956134731)]));
				Calls.SetText.Invoke(GeneralVmaxBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(1961105800)]));
				Calls.SetText.Invoke(GeneralQesBox, Calls.ConvertToString.Invoke(datarow[Module1.qg<string>(2002065218)]));
				Calls.SetText.Invoke(GeneralYqesBox, Calls.ConvertToString.Invoke(datarow[Module1.qi<string>(-963720742)]));
				Calls.SetText.Invoke(GeneralVqesBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(-489703001)]));
				Calls.SetText.Invoke(GeneralYesBox, Calls.ConvertToString.Invoke(datarow[Module1.qj<string>(-1374136266)]));
				Calls.SetText.Invoke(GeneralQyesBox, Calls.ConvertToString.Invoke(datarow[Module1.qi<string>(-1383176118)]));
				Calls.SetText.Invoke(GeneralVyesBox, Calls.ConvertToString.Invoke(datarow[Module1.qi<string>(-1337390901)]));
				Calls.SetText.Invoke(GeneralOutcomeBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(-2087387109)]));

				// The count check keeps the indexer from throwing. A set without this extra table
				// leaves `dtable2` null, and then `DataGrid` keeps whatever rows it already had.
				dtable2 = y.Tables.Count > Module1.qg<int>(-1813522258) ? y.Tables[Module1.qg<int>(-1813522258)] : null;
				if (dtable2 != null)
				{
					// Trimming only happens when the grid has rows. With none, `j` would be
					// computed from zero.
					if (Calls.GetRowsCount.Invoke(Calls.GetRows.Invoke(DataGrid)) != 0)
					{
						// `j` is the current row count minus the same expression used to index
						// `dtable2`. Removing `j` rows therefore leaves exactly that many rows
						// behind, whatever the grid held before.
						j = Calls.GetRowsCount.Invoke(Calls.GetRows.Invoke(DataGrid)) - Module1.qg<int>(-1813522258);
						for (i = Module1.qg<int>(-395956309); i < j; i += Module1.qf<int>(-1065517595))
						{
							// Each pass removes at one fixed position. This works because the rows
							// after that position move up after each removal, so `j` removals take
							// `j` distinct rows.
							Calls.RemoveRowAt.Invoke(Calls.GetRows.Invoke(DataGrid), Module1.qj<int>(-469330733));
						}
					}
					// The new rows are appended after the rows that survived the trim. The grid
					// thus ends with the kept rows plus one per row of `dtable2`.
					Calls.AddRows.Invoke(Calls.GetRows.Invoke(DataGrid), dtable2.Rows.Count);
					// The bound `k < dtable2.Rows.Count` keeps `dtable2.Rows[k]` in range. The
					// same `k` addresses the grid cell, so grid row positions follow `dtable2` row
					// positions.
					for (k = Module1.qh<int>(-1500551687); k < dtable2.Rows.Count; k += Module1.qg<int>(-1813522258))
					{
						// Each saved row fills two cells. The column positions come from the same
						// index expressions used elsewhere in this branch, and the values come
						// from two named columns of `dtable2`.
						Calls.SetCellValue.Invoke(Calls.GetCell.Invoke(DataGrid, Module1.qj<int>(-469330733), k), Calls.ConvertToString.Invoke(dtable2.Rows[k][Module1.qi<string>(1111390869)]));
						Calls.SetCellValue.Invoke(Calls.GetCell.Invoke(DataGrid, Module1.qg<int>(-1813522258), k), Calls.ConvertToString.Invoke(dtable2.Rows[k][Module1.qg<string>(769227666)]));
					}
					// Numbering runs only after every cell is written, so it sees the final row
					// count.
					AutoNumberRowsForGridView(DataGrid);
				}
				// The tab switch follows the grid reload, so the General page shows the rebuilt
				// grid.
				Calls.SetSelectedIndex.Invoke(mainTabs, Module1.qj<int>(138626613));
			}
			else if (Calls.StringsEqual.Invoke(table.TableName, Module1.qh<string>(-1218674036)))
			{
				// The gola kind carries the most fields, including paired values for two sides of
				// the section. Each pair reads its own column, so swapping two keys here swaps the
				// sides without any error.
				Calls.SetText.Invoke(GolaNameBox, Calls.ConvertToString.Invoke(datarow[Module1.qi<string>(310876911)]));
				// The description key is the same one the Ovoid branch reads. Trapezoidal and
				// Rectangular read different description columns.
				Calls.SetText.Invoke(GolaDescriptionBox, Calls.ConvertToString.Invoke(datarow[Module1.qj<string>(-1396355917)]));
				// The B key is shared with Rectangular, so both kinds' saved tables must use that
				// column name.
				Calls.SetText.Invoke(GolaBBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(-878487553)]));
				Calls.SetText.Invoke(GolaG1Box, Calls.ConvertToString.Invoke(datarow[Module1.qg<string>(-1569639091)]));
				Calls.SetText.Invoke(GolaG2Box, Calls.ConvertToString.Invoke(datarow[Module1.qi<string>(1164564509)]));
				Calls.SetText.Invoke(GolaHBox, Calls.ConvertToString.Invoke(datarow[Module1.qj<string>(-342678149)]));
				Calls.SetText.Invoke(GolaH1Box, Calls.ConvertToString.Invoke(datarow[Module1.qj<string>(2130141585)]));
				Calls.SetText.Invoke(GolaH2Box, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(816392693)]));
				// The Ks key matches Trapezoidal's, not the one Rectangular and Circular share.
				Calls.SetText.Invoke(GolaKsBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(527787889)]));
				Calls.SetText.Invoke(GolaPendBox, Calls.ConvertToString.Invoke(datarow[Module1.qj<string>(-1375860742)]));
				Calls.SetText.Invoke(GolaM1Box, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(-1164023798)]));
				Calls.SetText.Invoke(GolaM2Box, Calls.ConvertToString.Invoke(datarow[Module1.qg<string>(-1952405309)]));
				Calls.SetText.Invoke(GolaMg1Box, Calls.ConvertToString.Invoke(datarow[Module1.qi<string>(-498480149)]));
				Calls.SetText.Invoke(GolaMg2Box, Calls.ConvertToString.Invoke(datarow[Module1.qg<string>(-421340437)]));
				Calls.SetText.Invoke(GolaQmaxBox, Calls.ConvertToString.Invoke(datarow[Module1.qj<string>(-1679839415)]));
				Calls.SetText.Invoke(GolaVmaxBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(-684095277)]));
				// The Qes key is shared with Ferrocemento only. Circular, Ovoid, ModifiedOvoid and
				// Trapezoidal read a different Qes column.
				Calls.SetText.Invoke(GolaQesBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(1101928938)]));
				Calls.SetText.Invoke(GolaYqesBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(-1993246973)]));
				Calls.SetText.Invoke(GolaVqesBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(-489703001)]));
				Calls.SetText.Invoke(GolaYesBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(2116436218)]));
				Calls.SetText.Invoke(GolaQyesBox, Calls.ConvertToString.Invoke(datarow[Module1.qj<string>(-2144330536)]));
				Calls.SetText.Invoke(GolaVyesBox, Calls.ConvertToString.Invoke(datarow[Module1.qh<string>(524804279)]));
				Calls.SetText.Invoke(GolaOutcomeBox, Calls.ConvertToString.Invoke(datarow[Module1.qf<string>(-1294621657)]));
				// This is the last branch. After it, a table with any other name falls through
				// with nothing changed.
				Calls.SetSelectedIndex.Invoke(mainTabs, Module1.qg<int>(1021609640));
			}
		}
	}
}
