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
			if (Calls.StringsEqual.Invoke(Calls.GetText.Invoke(GolaBBox), "")
				|| Calls.StringsEqual.Invoke(Calls.GetText.Invoke(GolaHBox), "")
				|| Calls.StringsEqual.Invoke(Calls.GetText.Invoke(GolaM1Box), "")
				|| Calls.StringsEqual.Invoke(Calls.GetText.Invoke(GolaM2Box), "")
				|| Calls.StringsEqual.Invoke(Calls.GetText.Invoke(GolaG1Box), "")
				|| Calls.StringsEqual.Invoke(Calls.GetText.Invoke(GolaG2Box), "")
				|| Calls.StringsEqual.Invoke(Calls.GetText.Invoke(GolaMg1Box), "")
				|| Calls.StringsEqual.Invoke(Calls.GetText.Invoke(GolaMg2Box), "")
				|| Calls.StringsEqual.Invoke(Calls.GetText.Invoke(GolaH1Box), "")
				|| Calls.StringsEqual.Invoke(Calls.GetText.Invoke(GolaH2Box), ""))
			{
				return;
			}
			double bottomWidth = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaBBox)));
			double leftBerm = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaG1Box)));
			double rightHeight = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaH2Box)));
			double totalHeight = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaHBox)));
			double leftHeight = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaH1Box)));
			double leftSlope = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaM1Box)));
			double rightSlope = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaM2Box)));
			double rightBerm = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaG2Box)));
			double leftUpperSlope = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaMg1Box)));
			double rightUpperSlope = Calls.Abs.Invoke(Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaMg2Box)));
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
			if (Calls.StringsDiffer.Invoke(Calls.GetText.Invoke(GolaYqesBox), ""))
			{
				double waterLevel = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(GolaYqesBox));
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
			int formValue = Calls.GetHeight.Invoke(form);
			Calls.SetWidth.Invoke(form, formValue);
			form.caricaLista(outline);
			if (waterLine != null)
			{
				form.caricaLista2(waterLine);
			}
			form.CreateGraph(Calls.GetText.Invoke(GolaNameBox));
			Calls.ShowFormDialog.Invoke(form);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void BuildGraphPoints(object b, EventArgs x)
		{
			if (Calls.StringsEqual.Invoke(Calls.GetText.Invoke(RectangularBBox), "")
				|| Calls.StringsEqual.Invoke(Calls.GetText.Invoke(RectangularHBox), ""))
			{
				return;
			}
			double width = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(RectangularBBox));
			double height = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(RectangularHBox));
			if (!(width > 0.0 && height > 0.0))
			{
				Calls.ShowMessageBox.Invoke(translator.TrMsg("circolare secondo CNR n.26/96"));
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
			if (Calls.StringsDiffer.Invoke(Calls.GetText.Invoke(RectangularYqesBox), ""))
			{
				double waterLevel = Calls.ParseDouble.Invoke(Calls.GetText.Invoke(RectangularYqesBox));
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
			int formValue = Calls.GetHeight.Invoke(form);
			Calls.SetWidth.Invoke(form, formValue);
			form.caricaLista(outline);
			if (waterArea != null)
			{
				form.caricaLista2(waterArea);
			}
			form.CreateGraph(Calls.GetText.Invoke(RectangularNameBox));
			Calls.ShowFormDialog.Invoke(form);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowSixthTooltip(object b, EventArgs x)
		{
			Calls.SetToolTip.Invoke(toolTip, pictureSixth, translator.TrMsg("1.5,1.4,1.1,1.3"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowFifthTooltip(object b, EventArgs x)
		{
			Calls.SetToolTip.Invoke(toolTip, pictureFifth, translator.TrMsg("0.98,1.07,1.09,1.08"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowFourthTooltip(object b, EventArgs x)
		{
			Calls.SetToolTip.Invoke(toolTip, pictureFourth, translator.TrMsg("1.5,1.4,1.1,1.3"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowThirdTooltip(object b, EventArgs x)
		{
			Calls.SetToolTip.Invoke(toolTip, pictureThird, translator.TrMsg("1.15,1.30, 1.50"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowSecondTooltip(object b, EventArgs x)
		{
			Calls.SetToolTip.Invoke(toolTip, pictureSecond, translator.TrMsg("1.15,1.30, 1.50"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowFirstTooltip(object b, EventArgs x)
		{
			Calls.SetToolTip.Invoke(toolTip, pictureFirst, translator.TrMsg("0.98,1.07,1.09,1.08"));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowSeventhTooltip(object b, EventArgs x)
		{
			Calls.SetToolTip.Invoke(toolTip, pictureSeventh, translator.TrMsg("1.48,1.65,1.83,1.84"));
		}
		
	}
}
