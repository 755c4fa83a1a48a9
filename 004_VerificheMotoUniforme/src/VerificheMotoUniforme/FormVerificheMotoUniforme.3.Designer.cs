using System;
using System.Windows.Forms;
using System.Resources;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;
using ZedGraph;
using System.Collections.Generic;
using Idraulica;
using App.Core;

namespace VerificheMotoUniforme
{
	public partial class FormVerificheMotoUniforme : System.Windows.Forms.Form
	{

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ComputeSectionPoints(object b, EventArgs x)
		{
			if (ItemHolderCA.DefaultItemCAA.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalBBox), "")
				|| ItemHolderCA.DefaultItemCAA.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalHBox), "")
				|| ItemHolderCA.DefaultItemCAA.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalM1Box), "")
				|| ItemHolderCA.DefaultItemCAA.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalM2Box), "")
				|| ItemHolderCA.DefaultItemCAA.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalG1Box), "")
				|| ItemHolderCA.DefaultItemCAA.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalG2Box), "")
				|| ItemHolderCA.DefaultItemCAA.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalMg1Box), "")
				|| ItemHolderCA.DefaultItemCAA.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalMg2Box), "")
				|| ItemHolderCA.DefaultItemCAA.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalH1Box), "")
				|| ItemHolderCA.DefaultItemCAA.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalH2Box), ""))
			{
				return;
			}
			double bottomWidth = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalBBox)));
			double leftBerm = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalG1Box)));
			double rightHeight = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalH2Box)));
			double totalHeight = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalHBox)));
			double leftHeight = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalH1Box)));
			double leftSlope = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalM1Box)));
			double rightSlope = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalM2Box)));
			double rightBerm = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalG2Box)));
			double leftUpperSlope = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalMg1Box)));
			double rightUpperSlope = StyleHolder.NormalStyle.Invoke(ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalMg2Box)));
			List<sp_coords> outline = new List<sp_coords>();
			List<sp_coords> waterLine = null;
			sp_coords point = default(sp_coords);
			double leftTopX = -((totalHeight - leftHeight) * leftUpperSlope + leftBerm + leftHeight * leftSlope + bottomWidth / 2.0);
			double rightTopX = (totalHeight - rightHeight) * rightUpperSlope + rightBerm + rightHeight * rightSlope + bottomWidth / 2.0;
			point.X = leftTopX;
			point.Y = totalHeight;
			outline.Add(point);
			point.X = -(leftBerm + leftHeight * leftSlope + bottomWidth / 2.0);
			point.Y = leftHeight;
			outline.Add(point);
			point.X = -(leftHeight * leftSlope + bottomWidth / 2.0);
			point.Y = leftHeight;
			outline.Add(point);
			point.X = -(bottomWidth / 2.0);
			point.Y = 0.0;
			outline.Add(point);
			point.X = bottomWidth / 2.0;
			point.Y = 0.0;
			outline.Add(point);
			point.X = rightHeight * rightSlope + bottomWidth / 2.0;
			point.Y = rightHeight;
			outline.Add(point);
			point.X = rightBerm + rightHeight * rightSlope + bottomWidth / 2.0;
			point.Y = rightHeight;
			outline.Add(point);
			point.X = rightTopX;
			point.Y = totalHeight;
			outline.Add(point);
			if (ItemHolderCA.DefaultItemCAB.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalYqesBox), ""))
			{
				double waterLevel = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(GoalYqesBox));
				waterLine = new List<sp_coords>();
				point.X = leftTopX;
				point.Y = waterLevel;
				waterLine.Add(point);
				point.X = rightTopX;
				point.Y = waterLevel;
				waterLine.Add(point);
			}
			if (drawCad)
			{
				CreatePolylineEntities(outline, waterLine);
				drawCad = false;
				return;
			}
			FormDisegnoSezione form = new FormDisegnoSezione();
			int formValue = ItemHolderNE.DefaultItemNE.Invoke(form);
			ItemHolderCY.DefaultItemCYB.Invoke(form, formValue);
			form.caricaLista(outline);
			if (waterLine != null)
			{
				form.caricaLista2(waterLine);
			}
			form.CreateGraph(ItemHolderBZ.DefaultItemBZ.Invoke(GoalNameBox));
			ItemHolderCG.DefaultItemCG.Invoke(form);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void BuildGraphPoints(object b, EventArgs x)
		{
			if (ItemHolderCA.DefaultItemCAA.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptBBox), "")
				|| ItemHolderCA.DefaultItemCAA.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptHBox), ""))
			{
				return;
			}
			double width = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptBBox));
			double height = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptHBox));
			if (!(width > 0.0 && height > 0.0))
			{
				ItemHolderBX.DefaultItemBX.Invoke(translator.TrMsg("circolare secondo CNR n.26/96"));
				return;
			}
			List<sp_coords> outline = new List<sp_coords>();
			List<sp_coords> waterArea = null;
			sp_coords point = default(sp_coords);
			point.X = -width / 2.0;
			point.Y = height;
			outline.Add(point);
			point.X = -width / 2.0;
			point.Y = 0.0;
			outline.Add(point);
			point.X = width / 2.0;
			point.Y = 0.0;
			outline.Add(point);
			point.X = width / 2.0;
			point.Y = height;
			outline.Add(point);
			if (ItemHolderCA.DefaultItemCAB.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptYqesBox), ""))
			{
				double waterLevel = ItemHolderCD.DefaultItemCD.Invoke(ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptYqesBox));
				waterArea = new List<sp_coords>();
				point.X = -width / 2.0;
				point.Y = waterLevel;
				waterArea.Add(point);
				point.X = -width / 2.0;
				point.Y = 0.0;
				waterArea.Add(point);
				point.X = width / 2.0;
				point.Y = 0.0;
				waterArea.Add(point);
				point.X = width / 2.0;
				point.Y = waterLevel;
				waterArea.Add(point);
				point.X = -width / 2.0;
				point.Y = waterLevel;
				waterArea.Add(point);
			}
			if (drawCad)
			{
				CreatePolylineEntities(outline, waterArea);
				drawCad = false;
				return;
			}
			FormDisegnoSezione form = new FormDisegnoSezione();
			int formValue = ItemHolderNE.DefaultItemNE.Invoke(form);
			ItemHolderCY.DefaultItemCYB.Invoke(form, formValue);
			form.caricaLista(outline);
			if (waterArea != null)
			{
				form.caricaLista2(waterArea);
			}
			form.CreateGraph(ItemHolderBZ.DefaultItemBZ.Invoke(ReceiptNameBox));
			ItemHolderCG.DefaultItemCG.Invoke(form);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowSixthTooltip(object b, EventArgs x)
		{
			ItemHolderCE.DefaultItemCE.Invoke(toolTip, pictureSixth, translator.TrMsg("1.5,1.4,1.1,1.3"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowFifthTooltip(object b, EventArgs x)
		{
			ItemHolderCE.DefaultItemCE.Invoke(toolTip, pictureFifth, translator.TrMsg("0.98,1.07,1.09,1.08"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowFourthTooltip(object b, EventArgs x)
		{
			ItemHolderCE.DefaultItemCE.Invoke(toolTip, pictureFourth, translator.TrMsg("1.5,1.4,1.1,1.3"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowThirdTooltip(object b, EventArgs x)
		{
			ItemHolderCE.DefaultItemCE.Invoke(toolTip, pictureThird, translator.TrMsg("1.15,1.30, 1.50"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowSecondTooltip(object b, EventArgs x)
		{
			ItemHolderCE.DefaultItemCE.Invoke(toolTip, pictureSecond, translator.TrMsg("1.15,1.30, 1.50"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowFirstTooltip(object b, EventArgs x)
		{
			ItemHolderCE.DefaultItemCE.Invoke(toolTip, pictureFirst, translator.TrMsg("0.98,1.07,1.09,1.08"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowSeventhTooltip(object b, EventArgs x)
		{
			ItemHolderCE.DefaultItemCE.Invoke(toolTip, pictureSeventh, translator.TrMsg("1.48,1.65,1.83,1.84"));
		}
		
	}
}
