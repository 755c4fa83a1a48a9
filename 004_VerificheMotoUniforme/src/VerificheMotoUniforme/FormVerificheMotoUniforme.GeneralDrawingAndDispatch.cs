/*
 * Turns the tabular input into drawings and routes user actions on this form. ShowSectionDrawing
 * reads X/Y pairs from the grid into a point list and, when both currentPoint and anchorPoint are
 * set, derives a second list bounded by currentPoint's height. The drawCad flag then picks the
 * output: CAD entities, or a modal FormDisegnoSezione graph. SelectTabPage validates the selected
 * tab and dispatches to one handler per tab index, one of which is ShowSectionDrawing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Core;
using Idraulica;
using Quatania.CADInterfaceMgd;

namespace VerificheMotoUniforme
{
	public partial class FormVerificheMotoUniforme : Form
	{
		/// <summary>
		/// Returns without drawing when the grid's row count is not above a threshold.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowSectionDrawing(object b, EventArgs x)
		{
			if (Calls.GetRowsCount(Calls.GetRows(this.DataGrid)) <= Module1.qg<int>(-1813522258))
			{
				return;
			}
			List<sp_coords> list2 = new List<sp_coords>();
			List<sp_coords> list = null;
			for (int num2 = Module1.qi<int>(-1031757499); num2 < Calls.GetRowCount(this.DataGrid) - Module1.qf<int>(-1065517595); num2 += Module1.qh<int>(188276390))
			{
				sp_coords sp_coords2 = default(sp_coords);
				// An empty coordinate cell in any row aborts the whole drawing after a translated
				// message, so a partial profile is never drawn.
				if (Calls.GetCellValue(Calls.GetCell(this.DataGrid, Module1.qj<int>(-469330733), num2)) == null || Calls.GetCellValue(Calls.GetCell(this.DataGrid, Module1.qg<int>(-1813522258), num2)) == null)
				{
					MessageBox.Show(this.translator.TrMsg("Dati non validi"));
					return;
				}
				sp_coords2.X = Calls.ParseDouble(Calls.ConvertToString(Calls.GetCellValue(Calls.GetCell(this.DataGrid, Module1.qj<int>(-469330733), num2))));
				sp_coords2.Y = Calls.ParseDouble(Calls.ConvertToString(Calls.GetCellValue(Calls.GetCell(this.DataGrid, Module1.qg<int>(-1813522258), num2))));
				list2.Add(sp_coords2);
			}
			// The bounded list is built only when both reference points differ from their unset X
			// values; otherwise list stays null and only list2 is used.
			if (this.currentPoint.X != Module1.qg<double>(-976760348) && this.anchorPoint.X != Module1.qj<double>(-2110470672))
			{
				list = new List<sp_coords>();
				bool flag = Module1.qj<int>(-469330733) != 0;
				bool flag2 = Module1.qj<int>(-469330733) != 0;
				for (int num = Module1.qj<int>(-469330733); num < list2.Count; num += Module1.qf<int>(-1065517595))
				{
					// Scanning in grid order, a point lower than currentPoint.Y inserts
					// currentPoint. Once flag holds, the inner loop copies points from there until
					// one rises above currentPoint.Y, which sets flag2 and ends the outer loop
					// too.
					if (list2[num].Y < this.currentPoint.Y)
					{
						list.Add(this.currentPoint);
						flag = Module1.qg<int>(-1813522258) != 0;
					}
					if (flag)
					{
						for (int index = num; index < list2.Count; index += Module1.qh<int>(188276390))
						{
							if (list2[index].Y > this.currentPoint.Y)
							{
								flag2 = Module1.qi<int>(677072376) != 0;
								break;
							}
							list.Add(list2[index]);
						}
					}
					if (flag2)
					{
						break;
					}
				}
				// The order of the two closing reference points depends on whether both the
				// descent and the rise were found.
				if (flag & flag2)
				{
					list.Add(this.anchorPoint);
					list.Add(this.currentPoint);
				}
				else
				{
					list.Add(this.currentPoint);
					list.Add(this.anchorPoint);
				}
			}
			if (this.drawCad)
			{
				// With the option box unchecked, both lists become polylines. Otherwise one entity
				// is drawn between Pt1_tirante and Pt2_tirante, and a layer is created whose data
				// is set only when a layer ID comes back.
				if (!Calls.GetChecked(this.OptionCheckBox))
				{
					CreatePolylineEntities(list2, list);
					this.drawCad = Module1.qh<int>(-1500551687) != 0;
					return;
				}
				var ng = Calls.DrawEntity;
				IEntityUtilsMgd iEntityUtilsMgd = Calls.GetEntityUtils();
				IEntityIDMgd iEntityIDMgd = null;
				CADDatoArrayMgd cADDatoArrayMgd2 = Calls.NewCADDatoArray();
				Calls.AddPoint(cADDatoArrayMgd2, Module1.qi<int>(2072794155), this.Pt1_tirante);
				Calls.AddPoint(cADDatoArrayMgd2, Module1.qj<int>(761905706), this.Pt2_tirante);
				Calls.AddString(cADDatoArrayMgd2, Module1.qi<int>(539716725), Module1.qi<string>(724398543));
				ng(iEntityUtilsMgd, ref iEntityIDMgd, Module1.qf<int>(-1152611464), cADDatoArrayMgd2, null);
				ILayerIDMgd layerIDMgd = null;
				CADDatoArrayMgd cADDatoArrayMgd = Calls.NewCADDatoArray();
				var mg = Calls.AddLayer;
				ITableUtilsMgd itableUtilsMgd = Calls.GetTableUtils();
				Calls.AddInt(cADDatoArrayMgd, Module1.qh<int>(-218845386), Module1.qg<int>(638843422));
				mg(itableUtilsMgd, ref layerIDMgd, Module1.qi<string>(724398543), null);
				if (layerIDMgd != null)
				{
					Calls.SetLayerDato(layerIDMgd, cADDatoArrayMgd);
				}
				Calls.ShowMessageBox(this.translator.TrMsg(Module1.qi<string>(327108436)));
				// drawCad is reassigned on both CAD paths before returning, so the dialog below
				// runs only when drawCad was not set on entry.
				this.drawCad = Module1.qi<int>(-1031757499) != 0;
				return;
			}
			FormDisegnoSezione formDisegnoSezione = new FormDisegnoSezione();
			formDisegnoSezione.caricaLista(list2);
			// caricaLista2 is skipped when the bounded list was never built, so the dialog then
			// shows only the grid points.
			if (list != null)
			{
				formDisegnoSezione.caricaLista2(list);
			}
			formDisegnoSezione.CreateGraph(Calls.GetText(this.GeneralNameBox));
			Calls.ShowFormDialog(formDisegnoSezione);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleKeyPress(object b, KeyPressEventArgs x)
		{
			// On the matching key, focus moves to the control after the active one and then one
			// step further, using the two direction arguments shown.
			if (Calls.GetKeyChar(x) == Module1.qi<int>(1545536820))
			{
				Control control = Calls.GetNextControl(this, Calls.GetActiveControl(this), Module1.qg<int>(-1813522258) != 0);
				Calls.Focus(control);
				Calls.Focus(Calls.GetNextControl(this, control, Module1.qj<int>(-469330733) != 0));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SelectTabPage(object b, EventArgs x)
		{
			int tabIndex = Calls.GetSelectedIndex(this.mainTabs);
			// When validation for the selected tab fails, no handler runs and DisegnoCAD keeps its
			// previous value.
			if (!ValidateInputs(tabIndex))
			{
				return;
			}
			// The CAD flag is set from a hidden value before dispatch.
			this.DisegnoCAD = (Module1.qj<int>(280368362) != 0);
			// Each tab index maps to exactly one handler, and index 6 is ShowSectionDrawing. An
			// index without a case does nothing.
			switch (tabIndex)
			{
			case 0:
				BuildGraphPoints(b, x);
				break;
			case 5:
				DrawSectionProfile(b, x);
				break;
			case 7:
				ComputeSectionPoints(b, x);
				break;
			case 2:
				DrawCircularSection(b, x);
				break;
			case 6:
				ShowSectionDrawing(b, x);
				break;
			case 1:
				DrawTrapezoidalSection(b, x);
				break;
			case 3:
				CalculateAlternateProfileClick(b, x);
				break;
			case 4:
				CalculateProfileClick(b, x);
				break;
			}
		}
	}
}
