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
		/// NoInlining keeps this method as its own frame, so it always shows up by name in stack
		/// traces and profiler output.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FillFieldsFromDataSet(object sender, System.EventArgs e, DataSet y)
		{
			DataRow datarow;
			DataTable table;
			int j;
			int i;
			int k;
			DataTable dtable2;

			// Only the first table of the set decides the kind of check. If the set has no tables,
			// the indexer throws before any box is touched.
			table = y.Tables[Module1.qh<int>(-1500551687)];
			// Only one row is read, and any further rows are ignored. An empty table makes the row
			// indexer throw, and the form is left unchanged.
			datarow = table.Rows[Module1.qj<int>(-469330733)];

			// The branches compare the table name one after another and exclude each other. A name
			// that matches none of them fills nothing and leaves the current tab as it was.
			if (ItemHolderCA.DefaultItemCAA.Invoke(table.TableName, Module1.qi<string>(-2092119642)))
			{
				// Each box is filled from a named column of the row. A missing column makes the
				// DataRow indexer throw partway through, so the boxes already set keep their new
				// values while the rest keep their old ones.
				ItemHolderBT.DefaultItemBTA.Invoke(ReceiptNameBox, ImageLoader.Instance.Invoke(datarow[Module1.qg<string>(1919867497)]));
				ItemHolderBT.DefaultItemBTA.Invoke(ReceiptDescriptionBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(567566866)]));
				ItemHolderBT.DefaultItemBTA.Invoke(ReceiptBBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(-878487553)]));
				ItemHolderBT.DefaultItemBTA.Invoke(ReceiptHBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(-1714794134)]));
				ItemHolderBT.DefaultItemBTA.Invoke(ReceiptKsBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(1727651666)]));
				ItemHolderBT.DefaultItemBTA.Invoke(ReceiptPendBox, ImageLoader.Instance.Invoke(datarow[Module1.qj<string>(-1375860742)]));
				ItemHolderBT.DefaultItemBTA.Invoke(ReceiptQmaxBox, ImageLoader.Instance.Invoke(datarow[Module1.qi<string>(-2231185)]));
				ItemHolderBT.DefaultItemBTA.Invoke(ReceiptVmaxBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(-684095277)]));
				ItemHolderBT.DefaultItemBTA.Invoke(ReceiptQesBox, ImageLoader.Instance.Invoke(datarow[Module1.qi<string>(1851342764)]));
				ItemHolderBT.DefaultItemBTA.Invoke(ReceiptYqesBox, ImageLoader.Instance.Invoke(datarow[Module1.qg<string>(-1910135860)]));
				ItemHolderBT.DefaultItemBTA.Invoke(ReceiptVqesBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(-489703001)]));
				ItemHolderBT.DefaultItemBTA.Invoke(ReceiptYesBox, ImageLoader.Instance.Invoke(datarow[Module1.qj<string>(-1374136266)]));
				ItemHolderBT.DefaultItemBTA.Invoke(ReceiptQyesBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(780146323)]));
				ItemHolderBT.DefaultItemBTA.Invoke(ReceiptVyesBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(524804279)]));
				ItemHolderBT.DefaultItemBTA.Invoke(ReceiptOutcomeBox, ImageLoader.Instance.Invoke(datarow[Module1.qg<string>(233034253)]));
				// The tab is switched only after every field of this kind is filled, so the tab
				// never shows half-loaded values. The argument is the same call used to pick the
				// first table above.
				ItemHolderEY.DefaultItemEYA.Invoke(mainTabs, Module1.qh<int>(-1500551687));
			}
			else if (ItemHolderCA.DefaultItemCAA.Invoke(table.TableName, Module1.qg<string>(-1923445284)))
			{
				// Several column keys are shared between kinds, and others differ for the same
				// field. Copy keys from the branch being edited, not from a neighbouring one.
				ItemHolderBT.DefaultItemBTA.Invoke(TicketNameBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(1430011083)]));
				ItemHolderBT.DefaultItemBTA.Invoke(TicketDescriptionBox, ImageLoader.Instance.Invoke(datarow[Module1.qg<string>(-1667487413)]));
				ItemHolderBT.DefaultItemBTA.Invoke(TicketBBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(377370116)]));
				ItemHolderBT.DefaultItemBTA.Invoke(TicketHBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(-1714794134)]));
				ItemHolderBT.DefaultItemBTA.Invoke(TicketKsBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(527787889)]));
				ItemHolderBT.DefaultItemBTA.Invoke(TicketPendBox, ImageLoader.Instance.Invoke(datarow[Module1.qg<string>(-632687682)]));
				ItemHolderBT.DefaultItemBTA.Invoke(TicketM1Box, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(-1164023798)]));
				ItemHolderBT.DefaultItemBTA.Invoke(TicketM2Box, ImageLoader.Instance.Invoke(datarow[Module1.qi<string>(1897127981)]));
				ItemHolderBT.DefaultItemBTA.Invoke(TicketQmaxBox, ImageLoader.Instance.Invoke(datarow[Module1.qg<string>(-519188759)]));
				ItemHolderBT.DefaultItemBTA.Invoke(TicketVmaxBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(-684095277)]));
				ItemHolderBT.DefaultItemBTA.Invoke(TicketQesBox, ImageLoader.Instance.Invoke(datarow[Module1.qj<string>(-644932346)]));
				ItemHolderBT.DefaultItemBTA.Invoke(TicketYqesBox, ImageLoader.Instance.Invoke(datarow[Module1.qj<string>(-36975000)]));
				ItemHolderBT.DefaultItemBTA.Invoke(TicketVqesBox, ImageLoader.Instance.Invoke(datarow[Module1.qj<string>(-624437171)]));
				ItemHolderBT.DefaultItemBTA.Invoke(TicketYesBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(2116436218)]));
				ItemHolderBT.DefaultItemBTA.Invoke(TicketQyesBox, ImageLoader.Instance.Invoke(datarow[Module1.qj<string>(-2144330536)]));
				ItemHolderBT.DefaultItemBTA.Invoke(TicketVyesBox, ImageLoader.Instance.Invoke(datarow[Module1.qg<string>(1194263333)]));
				ItemHolderBT.DefaultItemBTA.Invoke(TicketOutcomeBox, ImageLoader.Instance.Invoke(datarow[Module1.qg<string>(1450221204)]));
				ItemHolderEY.DefaultItemEYA.Invoke(mainTabs, Module1.qh<int>(188276390));
			}
			else if (ItemHolderCA.DefaultItemCAA.Invoke(table.TableName, Module1.qj<string>(-585171297)))
			{
				ItemHolderBT.DefaultItemBTA.Invoke(ContactNameBox, ImageLoader.Instance.Invoke(datarow[Module1.qi<string>(310876911)]));
				ItemHolderBT.DefaultItemBTA.Invoke(ContactDescriptionBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(567566866)]));
				ItemHolderBT.DefaultItemBTA.Invoke(ContactDBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(-1121821177)]));
				ItemHolderBT.DefaultItemBTA.Invoke(ContactKsBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(1727651666)]));
				ItemHolderBT.DefaultItemBTA.Invoke(ContactPendBox, ImageLoader.Instance.Invoke(datarow[Module1.qg<string>(-632687682)]));
				ItemHolderBT.DefaultItemBTA.Invoke(ContactQmaxBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(956134731)]));
				ItemHolderBT.DefaultItemBTA.Invoke(ContactVmaxBox, ImageLoader.Instance.Invoke(datarow[Module1.qi<string>(50942455)]));
				ItemHolderBT.DefaultItemBTA.Invoke(ContactQesBox, ImageLoader.Instance.Invoke(datarow[Module1.qj<string>(-644932346)]));
				ItemHolderBT.DefaultItemBTA.Invoke(ContactYqesBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(2019240080)]));
				ItemHolderBT.DefaultItemBTA.Invoke(ContactVqesBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(59138300)]));
				ItemHolderBT.DefaultItemBTA.Invoke(ContactYesBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(-1042263223)]));
				ItemHolderBT.DefaultItemBTA.Invoke(ContactQyesBox, ImageLoader.Instance.Invoke(datarow[Module1.qi<string>(-1383176118)]));
				ItemHolderBT.DefaultItemBTA.Invoke(ContactVyesBox, ImageLoader.Instance.Invoke(datarow[Module1.qg<string>(1194263333)]));
				ItemHolderBT.DefaultItemBTA.Invoke(ContactOutcomeBox, ImageLoader.Instance.Invoke(datarow[Module1.qi<string>(1104002446)]));
				ItemHolderEY.DefaultItemEYA.Invoke(mainTabs, Module1.qi<int>(1371239054));
			}
			else if (ItemHolderCA.DefaultItemCAA.Invoke(table.TableName, Module1.qi<string>(272480117)))
			{
				ItemHolderBT.DefaultItemBTA.Invoke(OrderNameBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(-1476120272)]));
				ItemHolderBT.DefaultItemBTA.Invoke(OrderDescriptionBox, ImageLoader.Instance.Invoke(datarow[Module1.qj<string>(-1396355917)]));
				ItemHolderBT.DefaultItemBTA.Invoke(OrderDBox, ImageLoader.Instance.Invoke(datarow[Module1.qi<string>(1942913198)]));
				ItemHolderBT.DefaultItemBTA.Invoke(OrderKsBox, ImageLoader.Instance.Invoke(datarow[Module1.qg<string>(1054145562)]));
				ItemHolderBT.DefaultItemBTA.Invoke(OrderPendBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(907536662)]));
				ItemHolderBT.DefaultItemBTA.Invoke(OrderQmaxBox, ImageLoader.Instance.Invoke(datarow[Module1.qj<string>(-1679839415)]));
				ItemHolderBT.DefaultItemBTA.Invoke(OrderVmaxBox, ImageLoader.Instance.Invoke(datarow[Module1.qi<string>(50942455)]));
				ItemHolderBT.DefaultItemBTA.Invoke(OrderQesBox, ImageLoader.Instance.Invoke(datarow[Module1.qj<string>(-644932346)]));
				ItemHolderBT.DefaultItemBTA.Invoke(OrderYqesBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(-1993246973)]));
				ItemHolderBT.DefaultItemBTA.Invoke(OrderVqesBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(59138300)]));
				ItemHolderBT.DefaultItemBTA.Invoke(OrderYesBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(2116436218)]));
				ItemHolderBT.DefaultItemBTA.Invoke(OrderQyesBox, ImageLoader.Instance.Invoke(datarow[Module1.qi<string>(-1383176118)]));
				ItemHolderBT.DefaultItemBTA.Invoke(OrderVyesBox, ImageLoader.Instance.Invoke(datarow[Module1.qj<string>(1563174589)]));
				ItemHolderBT.DefaultItemBTA.Invoke(OrderOutcomeBox, ImageLoader.Instance.Invoke(datarow[Module1.qi<string>(-192760476)]));
				ItemHolderEY.DefaultItemEYA.Invoke(mainTabs, Module1.qf<int>(2088269201));
			}
			else if (ItemHolderCA.DefaultItemCAA.Invoke(table.TableName, Module1.qi<string>(1561854616)))
			{
				ItemHolderBT.DefaultItemBTA.Invoke(OwnerNameBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(-1476120272)]));
				ItemHolderBT.DefaultItemBTA.Invoke(OwnerDescriptionBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(-1795798695)]));
				ItemHolderBT.DefaultItemBTA.Invoke(OwnerDBox, ImageLoader.Instance.Invoke(datarow[Module1.qg<string>(1307762256)]));
				ItemHolderBT.DefaultItemBTA.Invoke(OwnerKsBox, ImageLoader.Instance.Invoke(datarow[Module1.qj<string>(2027665710)]));
				ItemHolderBT.DefaultItemBTA.Invoke(OwnerPendBox, ImageLoader.Instance.Invoke(datarow[Module1.qi<string>(829291144)]));
				ItemHolderBT.DefaultItemBTA.Invoke(OwnerQmaxBox, ImageLoader.Instance.Invoke(datarow[Module1.qj<string>(-1679839415)]));
				ItemHolderBT.DefaultItemBTA.Invoke(OwnerVmaxBox, ImageLoader.Instance.Invoke(datarow[Module1.qi<string>(50942455)]));
				ItemHolderBT.DefaultItemBTA.Invoke(OwnerQesBox, ImageLoader.Instance.Invoke(datarow[Module1.qj<string>(-644932346)]));
				ItemHolderBT.DefaultItemBTA.Invoke(OwnerYqesBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(2019240080)]));
				ItemHolderBT.DefaultItemBTA.Invoke(OwnerVqesBox, ImageLoader.Instance.Invoke(datarow[Module1.qg<string>(-1258102347)]));
				ItemHolderBT.DefaultItemBTA.Invoke(OwnerYesBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(-1042263223)]));
				ItemHolderBT.DefaultItemBTA.Invoke(OwnerQyesBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(780146323)]));
				ItemHolderBT.DefaultItemBTA.Invoke(OwnerVyesBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(-1462435700)]));
				ItemHolderBT.DefaultItemBTA.Invoke(OwnerOutcomeBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(-1453737565)]));
				ItemHolderEY.DefaultItemEYA.Invoke(mainTabs, Module1.qg<int>(638843422));
			}
			else if (ItemHolderCA.DefaultItemCAA.Invoke(table.TableName, Module1.qi<string>(-330116127)))
			{
				ItemHolderBT.DefaultItemBTA.Invoke(FineNameBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(-1476120272)]));
				ItemHolderBT.DefaultItemBTA.Invoke(FineDescriptionBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(-1795798695)]));
				ItemHolderBT.DefaultItemBTA.Invoke(FineDBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(-1066827660)]));
				ItemHolderBT.DefaultItemBTA.Invoke(FineKsBox, ImageLoader.Instance.Invoke(datarow[Module1.qg<string>(1054145562)]));
				ItemHolderBT.DefaultItemBTA.Invoke(FinePendBox, ImageLoader.Instance.Invoke(datarow[Module1.qj<string>(-1375860742)]));
				ItemHolderBT.DefaultItemBTA.Invoke(FineQmaxBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(956134731)]));
				ItemHolderBT.DefaultItemBTA.Invoke(FineVmaxBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(-684095277)]));
				ItemHolderBT.DefaultItemBTA.Invoke(FineQesBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(1101928938)]));
				ItemHolderBT.DefaultItemBTA.Invoke(FineYqesBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(-1993246973)]));
				ItemHolderBT.DefaultItemBTA.Invoke(FineVqesBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(59138300)]));
				ItemHolderBT.DefaultItemBTA.Invoke(FineYesBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(-1042263223)]));
				ItemHolderBT.DefaultItemBTA.Invoke(FineQyesBox, ImageLoader.Instance.Invoke(datarow[Module1.qg<string>(542229820)]));
				ItemHolderBT.DefaultItemBTA.Invoke(FineVyesBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(-1462435700)]));
				ItemHolderBT.DefaultItemBTA.Invoke(FineOutcomeBox, ImageLoader.Instance.Invoke(datarow[Module1.qi<string>(-1947375568)]));
				ItemHolderEY.DefaultItemEYA.Invoke(mainTabs, Module1.qi<int>(1783306007));
			}
			else if (ItemHolderCA.DefaultItemCAA.Invoke(table.TableName, Module1.qg<string>(1634949601)))
			{
				// The general kind has no geometry boxes. Its only extra data is the grid rows
				// read from the second table below.
				ItemHolderBT.DefaultItemBTA.Invoke(GeneralNameBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(1430011083)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GeneralDescriptionBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(567566866)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GeneralKsBox, ImageLoader.Instance.Invoke(datarow[Module1.qi<string>(-925323948)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GeneralPendBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(907536662)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GeneralQmaxBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(956134731)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GeneralVmaxBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(1961105800)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GeneralQesBox, ImageLoader.Instance.Invoke(datarow[Module1.qg<string>(2002065218)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GeneralYqesBox, ImageLoader.Instance.Invoke(datarow[Module1.qi<string>(-963720742)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GeneralVqesBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(-489703001)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GeneralYesBox, ImageLoader.Instance.Invoke(datarow[Module1.qj<string>(-1374136266)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GeneralQyesBox, ImageLoader.Instance.Invoke(datarow[Module1.qi<string>(-1383176118)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GeneralVyesBox, ImageLoader.Instance.Invoke(datarow[Module1.qi<string>(-1337390901)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GeneralOutcomeBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(-2087387109)]));

				// The second table holds the rows for the results grid. This is the same call used
				// later as the loop step and as the second column index.
				dtable2 = y.Tables.Count > Module1.qg<int>(-1813522258) ? y.Tables[Module1.qg<int>(-1813522258)] : null;
				if (dtable2 != null)
				{
					// Existing grid rows are trimmed first, so rows from an earlier load do not
					// survive into this one. The step is skipped when the grid is already empty.
					if (FormValidator.Instance.Invoke(ItemHolderLD.DefaultItemLD.Invoke(DataGrid)) != 0)
					{
						// j is the number of removals: the current count minus the same value that
						// picks the second table.
						j = FormValidator.Instance.Invoke(ItemHolderLD.DefaultItemLD.Invoke(DataGrid)) - Module1.qg<int>(-1813522258);
						for (i = Module1.qg<int>(-395956309); i < j; i += Module1.qf<int>(-1065517595))
						{
							// Every pass removes at the same fixed position, so the rows after it
							// shift down and the count drops by one each time.
							ItemHolderL.DefaultItemL.Invoke(ItemHolderLD.DefaultItemLD.Invoke(DataGrid), Module1.qj<int>(-469330733));
						}
					}
					// The grid is sized to the source row count before any cell is written. The
					// loop below writes by index and relies on each row k already existing.
					ItemHolderLG.DefaultItemLG.Invoke(ItemHolderLD.DefaultItemLD.Invoke(DataGrid), dtable2.Rows.Count);
					// k starts from the same value used to pick the first table and steps by the
					// second-table value. Changing either call shifts which source rows are
					// copied.
					for (k = Module1.qh<int>(-1500551687); k < dtable2.Rows.Count; k += Module1.qg<int>(-1813522258))
					{
						// The first cell of row k takes one column of the source row. The cell
						// index reuses the call that picked the data row at the top.
						ItemHolderLH.DefaultItemLH.Invoke(ItemHolderKS.DefaultItemKS.Invoke(DataGrid, Module1.qj<int>(-469330733), k), ImageLoader.Instance.Invoke(dtable2.Rows[k][Module1.qi<string>(1111390869)]));
						// The second cell of row k takes another column. The cell index reuses the
						// second-table call, so the two cells go to different columns only while
						// those two calls differ.
						ItemHolderLH.DefaultItemLH.Invoke(ItemHolderKS.DefaultItemKS.Invoke(DataGrid, Module1.qg<int>(-1813522258), k), ImageLoader.Instance.Invoke(dtable2.Rows[k][Module1.qg<string>(769227666)]));
					}
					// Row numbers are written after the fill, so they match the final row count
					// rather than the trimmed one.
					AutoNumberRowsForGridView(DataGrid);
				}
				// The tab is selected last, after the grid is complete. When the second table is
				// absent, the fields are still shown and the grid keeps its previous contents.
				ItemHolderEY.DefaultItemEYA.Invoke(mainTabs, Module1.qj<int>(138626613));
			}
			else if (ItemHolderCA.DefaultItemCAA.Invoke(table.TableName, Module1.qh<string>(-1218674036)))
			{
				// The Goal kind carries the most fields, including paired values for two sides of
				// the section. Each pair reads its own column, so swapping two keys here swaps the
				// sides without any error.
				ItemHolderBT.DefaultItemBTA.Invoke(GoalNameBox, ImageLoader.Instance.Invoke(datarow[Module1.qi<string>(310876911)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GoalDescriptionBox, ImageLoader.Instance.Invoke(datarow[Module1.qj<string>(-1396355917)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GoalBBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(-878487553)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GoalG1Box, ImageLoader.Instance.Invoke(datarow[Module1.qg<string>(-1569639091)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GoalG2Box, ImageLoader.Instance.Invoke(datarow[Module1.qi<string>(1164564509)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GoalHBox, ImageLoader.Instance.Invoke(datarow[Module1.qj<string>(-342678149)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GoalH1Box, ImageLoader.Instance.Invoke(datarow[Module1.qj<string>(2130141585)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GoalH2Box, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(816392693)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GoalKsBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(527787889)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GoalPendBox, ImageLoader.Instance.Invoke(datarow[Module1.qj<string>(-1375860742)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GoalM1Box, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(-1164023798)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GoalM2Box, ImageLoader.Instance.Invoke(datarow[Module1.qg<string>(-1952405309)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GoalMg1Box, ImageLoader.Instance.Invoke(datarow[Module1.qi<string>(-498480149)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GoalMg2Box, ImageLoader.Instance.Invoke(datarow[Module1.qg<string>(-421340437)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GoalQmaxBox, ImageLoader.Instance.Invoke(datarow[Module1.qj<string>(-1679839415)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GoalVmaxBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(-684095277)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GoalQesBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(1101928938)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GoalYqesBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(-1993246973)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GoalVqesBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(-489703001)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GoalYesBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(2116436218)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GoalQyesBox, ImageLoader.Instance.Invoke(datarow[Module1.qj<string>(-2144330536)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GoalVyesBox, ImageLoader.Instance.Invoke(datarow[Module1.qh<string>(524804279)]));
				ItemHolderBT.DefaultItemBTA.Invoke(GoalOutcomeBox, ImageLoader.Instance.Invoke(datarow[Module1.qf<string>(-1294621657)]));
				// As in the other branches, the tab switch comes after all the boxes are filled.
				ItemHolderEY.DefaultItemEYA.Invoke(mainTabs, Module1.qg<int>(1021609640));
			}
		}
	}
}
