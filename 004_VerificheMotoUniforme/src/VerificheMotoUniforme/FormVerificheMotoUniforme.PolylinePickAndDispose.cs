/*
 * Two form event handlers and the form's cleanup: one copies a file from the program's folder to a
 * built path, the other lets the user pick a polyline in the CAD drawing and lists its vertex X
 * and Y values in the grid.
 */
using System;
using System.Windows.Forms;
using ZedGraph;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.GenericDatoMgd;
using Quatania.CDTranslatorMgd;
using App.Core;

namespace VerificheMotoUniforme
{
	public partial class FormVerificheMotoUniforme:Form
	{
		private IDizionarioMgd translator;
		
		private ParameterSet settings;
		
		/// <summary>
		/// PopulateGrid sets its decimal digits from settings.Steps before formatting each
		/// coordinate.
		/// </summary>
		private System.Globalization.NumberFormatInfo numberFormat;
		
		private System.ComponentModel.IContainer Components;
		
		private DataGridView DataGrid;
		
		private CheckBox OptionCheckBox;
		
		private void SaveReport2(object sender,EventArgs e)
		{
			// The target path joins three strings, the middle one being the folder of the running
			// assembly.
			string reportPath=Calls.ConcatThree.Invoke(Module1.qg<string>(139130647),Calls.GetDirectoryName.Invoke(Calls.GetAssemblyLocation.Invoke()),Module1.qf<string>(-1247419284));
			try
			{
				// Any exception from the copy is caught and ignored, so the handler returns
				// without notice.
				Calls.FileCopy.Invoke(Calls.Concat.Invoke(Calls.GetDirectoryName.Invoke(Calls.GetAssemblyLocation.Invoke()),Module1.qh<string>(913408114)),reportPath);
			}
			catch
			{
			}
		}
		
		private void PopulateGrid(object sender,EventArgs e)
		{
			Calls.SetNumberDecimalDigits.Invoke(numberFormat,settings.Steps);
			IEntityUtilsMgd entityUtils=Calls.GetEntityUtils.Invoke();
			IPolylineIDMgd polyline=null;
			Point3DMgd pickedPoint=null;
			bool done=false;
			while(!done)
			{
				SetFormEnabled(Module1.qj<int>(280368362)!=0);
				ActivateOwnerWindow();
				// The form is hidden during the polyline pick and shown again once SelPolyline
				// returns.
				Calls.SetVisible.Invoke(this,false);
				FocusOwnerWindow();
				Calls.SelPolyline.Invoke(entityUtils,translator.TrMsg(Module1.qg<string>(1939462814)),ref polyline,ref pickedPoint);
				Calls.SetVisible.Invoke(this,true);
				SetFormEnabled(false);
				// A null polyline means nothing was picked: the loop ends and a message is shown.
				if(polyline==null)
				{
					done=true;
					Calls.SetChecked.Invoke(OptionCheckBox,Module1.qf<int>(2128048178)!=0);
					Calls.ShowMessageBox.Invoke(translator.TrMsg(Module1.qf<string>(194596762)));
				}
				else
				{
					CADDatoArrayMgd coordinates=Calls.NewCADDatoArray.Invoke();
					// The code must be added before GetEntityDato so the entity fills that entry;
					// the vertex array is then read by another code.
					Calls.AddCode.Invoke(coordinates,Module1.qg<int>(-609644731));
					Calls.GetEntityDato.Invoke(polyline,coordinates);
					CADDatoArrayMgd points=Calls.GetArray.Invoke(coordinates,Module1.qh<int>(583113111));
					if(Calls.GetRowsCount.Invoke(Calls.GetRows.Invoke(DataGrid))!=0)
					{
						// Removing index 0 repeatedly keeps only the last row: 5 rows give 4
						// removals, then a 3-vertex polyline adds 3 more.
						int rowsToRemove=Calls.GetRowsCount.Invoke(Calls.GetRows.Invoke(DataGrid))-1;
						for(int removed=0;removed<rowsToRemove;removed++)
						{
							Calls.RemoveRowAt.Invoke(Calls.GetRows.Invoke(DataGrid),0);
						}
					}
					Calls.AddRows.Invoke(Calls.GetRows.Invoke(DataGrid),Calls.GetCount.Invoke(points));
					for(int row=0;row<Calls.GetCount.Invoke(points);row++)
					{
						Point3DMgd point=Calls.GetPunto.Invoke(Calls.GetDatoAt.Invoke(points,row));
						double coordinate=Calls.GetX.Invoke(point);
						// Column 0 gets X and column 1 gets Y.
						Calls.SetCellValue.Invoke(Calls.GetCell.Invoke(DataGrid,0,row),coordinate.ToString(Module1.qf<string>(-761260906),numberFormat));
						coordinate=Calls.GetY.Invoke(point);
						Calls.SetCellValue.Invoke(Calls.GetCell.Invoke(DataGrid,1,row),coordinate.ToString(Module1.qj<string>(2104671519),numberFormat));
					}
					AutoNumberRowsForGridView(DataGrid);
					// The loop ends only when this value is nonzero, the same value passed to
					// SetFormEnabled each pass.
					done=Module1.qj<int>(280368362)!=0;
					Calls.SetChecked.Invoke(OptionCheckBox,true);
				}
			}
			Calls.Focus.Invoke(this);
		}
		
		protected override void Dispose(bool disposing)
		{
			// Components is released only on explicit disposal and when it exists.
			if(disposing&&Components!=null)
			{
				Components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
	
}
