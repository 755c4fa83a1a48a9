using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using ZedGraph;
using App.Core;

namespace VerificheMotoUniforme
{
	public partial class FormVerificheMotoUniforme : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CalculateButton_Click(object b, EventArgs x)
		{
			FormCalcoloPortata formCalcoloPortata = new FormCalcoloPortata();
			formCalcoloPortata.CurrentSettings = settings;
			formCalcoloPortata.CurrentResults = calcResults;
			formCalcoloPortata.Formula_TC = FormulaTCattiva;
			formCalcoloPortata.ImpostaForm();
			ItemHolderCG.DefaultItemCG.Invoke(formCalcoloPortata);
			calcResults = formCalcoloPortata.CurrentResults;
			FormulaTCattiva = formCalcoloPortata.Formula_TC;

			if (formCalcoloPortata.ReturnState == Module1.qj<int>(280368362))
			{
				if (ItemHolderKU.DefaultItemKU.Invoke(mainTabs) == 0)
				{
					ItemHolderBT.DefaultItemBTA.Invoke(ReceiptQesBox, calcResults.Result.ToString(Module1.qi<string>(1483491321), numberFormat));
					MenuBuilder.Instance.Invoke(ReceiptQesBox);
					MenuBuilder.Instance.Invoke(mainTabs);
				}
				else if (ItemHolderKU.DefaultItemKU.Invoke(mainTabs) == Module1.qf<int>(-1065517595))
				{
					ItemHolderBT.DefaultItemBTA.Invoke(TicketQesBox, calcResults.Result.ToString(Module1.qi<string>(1483491321), numberFormat));
					MenuBuilder.Instance.Invoke(TicketQesBox);
					MenuBuilder.Instance.Invoke(mainTabs);
				}
				else if (ItemHolderKU.DefaultItemKU.Invoke(mainTabs) == Module1.qh<int>(-534642476))
				{
					ItemHolderBT.DefaultItemBTA.Invoke(ContactQesBox, calcResults.Result.ToString(Module1.qg<string>(1920605135), numberFormat));
					MenuBuilder.Instance.Invoke(ContactQesBox);
					MenuBuilder.Instance.Invoke(mainTabs);
				}
				else if (ItemHolderKU.DefaultItemKU.Invoke(mainTabs) == Module1.qj<int>(-1340276402))
				{
					ItemHolderBT.DefaultItemBTA.Invoke(OrderQesBox, calcResults.Result.ToString(Module1.qj<string>(2104671519), numberFormat));
					MenuBuilder.Instance.Invoke(OrderQesBox);
					MenuBuilder.Instance.Invoke(mainTabs);
				}
				else if (ItemHolderKU.DefaultItemKU.Invoke(mainTabs) == Module1.qf<int>(1707875701))
				{
					ItemHolderBT.DefaultItemBTA.Invoke(OwnerQesBox, calcResults.Result.ToString(Module1.qf<string>(-761260906), numberFormat));
					MenuBuilder.Instance.Invoke(OwnerQesBox);
					MenuBuilder.Instance.Invoke(mainTabs);
				}
				else if (ItemHolderKU.DefaultItemKU.Invoke(mainTabs) == Module1.qf<int>(-1485690072))
				{
					ItemHolderBT.DefaultItemBTA.Invoke(FineQesBox, calcResults.Result.ToString(Module1.qj<string>(2104671519), numberFormat));
					MenuBuilder.Instance.Invoke(FineQesBox);
					MenuBuilder.Instance.Invoke(mainTabs);
				}
				else if (ItemHolderKU.DefaultItemKU.Invoke(mainTabs) == Module1.qh<int>(431266735))
				{
					ItemHolderBT.DefaultItemBTA.Invoke(GeneralQesBox, calcResults.Result.ToString(Module1.qh<string>(-647059395), numberFormat));
					MenuBuilder.Instance.Invoke(GeneralQesBox);
					MenuBuilder.Instance.Invoke(mainTabs);
				}
				else if (ItemHolderKU.DefaultItemKU.Invoke(mainTabs) == Module1.qi<int>(585501942))
				{
					ItemHolderBT.DefaultItemBTA.Invoke(GoalQesBox, calcResults.Result.ToString(Module1.qf<string>(-761260906), numberFormat));
					MenuBuilder.Instance.Invoke(GoalQesBox);
					MenuBuilder.Instance.Invoke(mainTabs);
				}
			}

			if (formCalcoloPortata.ReturnState == Module1.qi<int>(1371239054))
			{
				if (ItemHolderKU.DefaultItemKU.Invoke(mainTabs) == 0)
				{
					ItemHolderBT.DefaultItemBTA.Invoke(ReceiptQesBox, calcResults.SecondaryResult.ToString(Module1.qj<string>(2104671519), numberFormat));
					MenuBuilder.Instance.Invoke(ReceiptQesBox);
					MenuBuilder.Instance.Invoke(mainTabs);
				}
				else if (ItemHolderKU.DefaultItemKU.Invoke(mainTabs) == Module1.qi<int>(677072376))
				{
					ItemHolderBT.DefaultItemBTA.Invoke(TicketQesBox, calcResults.SecondaryResult.ToString(Module1.qj<string>(2104671519), numberFormat));
					MenuBuilder.Instance.Invoke(TicketQesBox);
					MenuBuilder.Instance.Invoke(mainTabs);
				}
				else if (ItemHolderKU.DefaultItemKU.Invoke(mainTabs) == Module1.qj<int>(-894555980))
				{
					ItemHolderBT.DefaultItemBTA.Invoke(ContactQesBox, calcResults.SecondaryResult.ToString(Module1.qg<string>(1920605135), numberFormat));
					MenuBuilder.Instance.Invoke(ContactQesBox);
					MenuBuilder.Instance.Invoke(mainTabs);
				}
				else if (ItemHolderKU.DefaultItemKU.Invoke(mainTabs) == Module1.qi<int>(493931508))
				{
					ItemHolderBT.DefaultItemBTA.Invoke(OrderQesBox, calcResults.SecondaryResult.ToString(Module1.qg<string>(1920605135), numberFormat));
					MenuBuilder.Instance.Invoke(OrderQesBox);
					MenuBuilder.Instance.Invoke(mainTabs);
				}
				else if (ItemHolderKU.DefaultItemKU.Invoke(mainTabs) == Module1.qj<int>(-448835558))
				{
					ItemHolderBT.DefaultItemBTA.Invoke(OwnerQesBox, calcResults.SecondaryResult.ToString(Module1.qi<string>(1483491321), numberFormat));
					MenuBuilder.Instance.Invoke(OwnerQesBox);
					MenuBuilder.Instance.Invoke(mainTabs);
				}
				else if (ItemHolderKU.DefaultItemKU.Invoke(mainTabs) == Module1.qf<int>(-1485690072))
				{
					ItemHolderBT.DefaultItemBTA.Invoke(FineQesBox, calcResults.SecondaryResult.ToString(Module1.qg<string>(1920605135), numberFormat));
					MenuBuilder.Instance.Invoke(FineQesBox);
					MenuBuilder.Instance.Invoke(mainTabs);
				}
				else if (ItemHolderKU.DefaultItemKU.Invoke(mainTabs) == Module1.qh<int>(431266735))
				{
					ItemHolderBT.DefaultItemBTA.Invoke(GeneralQesBox, calcResults.SecondaryResult.ToString(Module1.qf<string>(-761260906), numberFormat));
					MenuBuilder.Instance.Invoke(GeneralQesBox);
					MenuBuilder.Instance.Invoke(mainTabs);
				}
				else if (ItemHolderKU.DefaultItemKU.Invoke(mainTabs) == Module1.qj<int>(1617529628))
				{
					ItemHolderBT.DefaultItemBTA.Invoke(GoalQesBox, calcResults.SecondaryResult.ToString(Module1.qh<string>(-647059395), numberFormat));
					MenuBuilder.Instance.Invoke(GoalQesBox);
					MenuBuilder.Instance.Invoke(mainTabs);
				}
			}
		}
	}
}
