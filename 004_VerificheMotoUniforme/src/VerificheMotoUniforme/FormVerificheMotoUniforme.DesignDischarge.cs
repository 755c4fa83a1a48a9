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
			Calls.ShowFormDialog.Invoke(formCalcoloPortata);
			calcResults = formCalcoloPortata.CurrentResults;
			FormulaTCattiva = formCalcoloPortata.Formula_TC;

			if (formCalcoloPortata.ReturnState == Module1.qj<int>(280368362))
			{
				if (Calls.GetSelectedIndex.Invoke(mainTabs) == 0)
				{
					Calls.SetText.Invoke(RectangularQesBox, calcResults.Result.ToString(Module1.qi<string>(1483491321), numberFormat));
					Calls.Focus.Invoke(RectangularQesBox);
					Calls.Focus.Invoke(mainTabs);
				}
				else if (Calls.GetSelectedIndex.Invoke(mainTabs) == Module1.qf<int>(-1065517595))
				{
					Calls.SetText.Invoke(TrapezoidalQesBox, calcResults.Result.ToString(Module1.qi<string>(1483491321), numberFormat));
					Calls.Focus.Invoke(TrapezoidalQesBox);
					Calls.Focus.Invoke(mainTabs);
				}
				else if (Calls.GetSelectedIndex.Invoke(mainTabs) == Module1.qh<int>(-534642476))
				{
					Calls.SetText.Invoke(CircularQesBox, calcResults.Result.ToString(Module1.qg<string>(1920605135), numberFormat));
					Calls.Focus.Invoke(CircularQesBox);
					Calls.Focus.Invoke(mainTabs);
				}
				else if (Calls.GetSelectedIndex.Invoke(mainTabs) == Module1.qj<int>(-1340276402))
				{
					Calls.SetText.Invoke(OvoidQesBox, calcResults.Result.ToString(Module1.qj<string>(2104671519), numberFormat));
					Calls.Focus.Invoke(OvoidQesBox);
					Calls.Focus.Invoke(mainTabs);
				}
				else if (Calls.GetSelectedIndex.Invoke(mainTabs) == Module1.qf<int>(1707875701))
				{
					Calls.SetText.Invoke(ModifiedOvoidQesBox, calcResults.Result.ToString(Module1.qf<string>(-761260906), numberFormat));
					Calls.Focus.Invoke(ModifiedOvoidQesBox);
					Calls.Focus.Invoke(mainTabs);
				}
				else if (Calls.GetSelectedIndex.Invoke(mainTabs) == Module1.qf<int>(-1485690072))
				{
					Calls.SetText.Invoke(FerrocementoQesBox, calcResults.Result.ToString(Module1.qj<string>(2104671519), numberFormat));
					Calls.Focus.Invoke(FerrocementoQesBox);
					Calls.Focus.Invoke(mainTabs);
				}
				else if (Calls.GetSelectedIndex.Invoke(mainTabs) == Module1.qh<int>(431266735))
				{
					Calls.SetText.Invoke(GeneralQesBox, calcResults.Result.ToString(Module1.qh<string>(-647059395), numberFormat));
					Calls.Focus.Invoke(GeneralQesBox);
					Calls.Focus.Invoke(mainTabs);
				}
				else if (Calls.GetSelectedIndex.Invoke(mainTabs) == Module1.qi<int>(585501942))
				{
					Calls.SetText.Invoke(GolaQesBox, calcResults.Result.ToString(Module1.qf<string>(-761260906), numberFormat));
					Calls.Focus.Invoke(GolaQesBox);
					Calls.Focus.Invoke(mainTabs);
				}
			}

			if (formCalcoloPortata.ReturnState == Module1.qi<int>(1371239054))
			{
				if (Calls.GetSelectedIndex.Invoke(mainTabs) == 0)
				{
					Calls.SetText.Invoke(RectangularQesBox, calcResults.SecondaryResult.ToString(Module1.qj<string>(2104671519), numberFormat));
					Calls.Focus.Invoke(RectangularQesBox);
					Calls.Focus.Invoke(mainTabs);
				}
				else if (Calls.GetSelectedIndex.Invoke(mainTabs) == Module1.qi<int>(677072376))
				{
					Calls.SetText.Invoke(TrapezoidalQesBox, calcResults.SecondaryResult.ToString(Module1.qj<string>(2104671519), numberFormat));
					Calls.Focus.Invoke(TrapezoidalQesBox);
					Calls.Focus.Invoke(mainTabs);
				}
				else if (Calls.GetSelectedIndex.Invoke(mainTabs) == Module1.qj<int>(-894555980))
				{
					Calls.SetText.Invoke(CircularQesBox, calcResults.SecondaryResult.ToString(Module1.qg<string>(1920605135), numberFormat));
					Calls.Focus.Invoke(CircularQesBox);
					Calls.Focus.Invoke(mainTabs);
				}
				else if (Calls.GetSelectedIndex.Invoke(mainTabs) == Module1.qi<int>(493931508))
				{
					Calls.SetText.Invoke(OvoidQesBox, calcResults.SecondaryResult.ToString(Module1.qg<string>(1920605135), numberFormat));
					Calls.Focus.Invoke(OvoidQesBox);
					Calls.Focus.Invoke(mainTabs);
				}
				else if (Calls.GetSelectedIndex.Invoke(mainTabs) == Module1.qj<int>(-448835558))
				{
					Calls.SetText.Invoke(ModifiedOvoidQesBox, calcResults.SecondaryResult.ToString(Module1.qi<string>(1483491321), numberFormat));
					Calls.Focus.Invoke(ModifiedOvoidQesBox);
					Calls.Focus.Invoke(mainTabs);
				}
				else if (Calls.GetSelectedIndex.Invoke(mainTabs) == Module1.qf<int>(-1485690072))
				{
					Calls.SetText.Invoke(FerrocementoQesBox, calcResults.SecondaryResult.ToString(Module1.qg<string>(1920605135), numberFormat));
					Calls.Focus.Invoke(FerrocementoQesBox);
					Calls.Focus.Invoke(mainTabs);
				}
				else if (Calls.GetSelectedIndex.Invoke(mainTabs) == Module1.qh<int>(431266735))
				{
					Calls.SetText.Invoke(GeneralQesBox, calcResults.SecondaryResult.ToString(Module1.qf<string>(-761260906), numberFormat));
					Calls.Focus.Invoke(GeneralQesBox);
					Calls.Focus.Invoke(mainTabs);
				}
				else if (Calls.GetSelectedIndex.Invoke(mainTabs) == Module1.qj<int>(1617529628))
				{
					Calls.SetText.Invoke(GolaQesBox, calcResults.SecondaryResult.ToString(Module1.qh<string>(-647059395), numberFormat));
					Calls.Focus.Invoke(GolaQesBox);
					Calls.Focus.Invoke(mainTabs);
				}
			}
		}
	}
}
