/*
 * Handles the routing screen of the main form. It checks the time and flow grid, reads the outlet,
 * surface, size and time-step inputs into the shared laminationCalc object, resamples the inflow
 * hydrograph to the time step, runs the routing and draws its graph. CalculateResults drives this
 * in order: ValidateGrid, input parsing, ComputeInterpolation (which needs TimeStep already set),
 * filling IdrogrammaIN, then RunRouting. The value-changed handlers call ClearGraphLists, which
 * resets IsCalculated so that OnShowResults will not show results from older inputs.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using ZedGraph;

namespace Lamina
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Walks the grid column by column and row by row, stopping at the first cell that is
		/// blank, cannot be parsed, or breaks a first-row rule. CalculateResults treats a result of
		/// 0 as failure and stops.
		/// </summary>
		private int ValidateGrid()
		{
			// A grid with too few rows is rejected with a message before any cell is read.
			if (dataGrid.Rows.Count - Module1.os<int>(1593184557) < Module1.os<int>(-2108173042))
			{
				MessageBox.Show(translator.TrMsg(Module1.ou<string>(-187452223)));
				return Module1.ou<int>(906525532);
			}
			bool hasEmptyCell = Module1.os<int>(-856476994) != 0;
			for (int column = Module1.ou<int>(906525532); column < dataGrid.Columns.Count; column += Module1.oq<int>(431177704))
			{
				for (int row = Module1.op<int>(-265236942); row < dataGrid.Rows.Count - Module1.ou<int>(-1833624479); row += Module1.ou<int>(-1833624479))
				{
					// A blank cell is reported through the status message, and the check fails
					// there.
					if (dataGrid[column, row].Value == null || string.Equals(Convert.ToString(dataGrid[column, row].Value), Module1.ot<string>(1100221091)))
					{
						// The rows are read through the shared singletons and the blank row is
						// selected, so the user can see which row to fill in.
						App.Singletons.GridRowSelector.SelectRow.Invoke(App.Singletons.GridRowsReader.ReadRows.Invoke(dataGrid), row);
						hasEmptyCell = Module1.ot<int>(-1785701617) != 0;
						return Module1.ou<int>(906525532);
					}
					if (!hasEmptyCell)
					{
						double cellValue;
						// Parsing uses the form's culture, so the decimal separator must match it.
						// On failure the message names the column and row indexes.
						if (!double.TryParse(Convert.ToString(dataGrid[column, row].Value), (NumberStyles)Module1.oq<int>(1265198467), culture, out cellValue))
						{
							string[] parts = new string[Module1.os<int>(405965163)];
							parts[Module1.os<int>(-856476994)] = Module1.ot<string>(-743589061);
							parts[Module1.os<int>(1593184557)] = column.ToString();
							parts[Module1.os<int>(-2108173042)] = Module1.ou<string>(-14523243);
							parts[Module1.op<int>(1286628144)] = row.ToString();
							parts[Module1.ou<int>(-1092525263)] = Module1.ou<string>(331530238);
							MessageBox.Show(string.Concat(parts));
							return Module1.ou<int>(906525532);
						}
						// The first-row cell of column 0 and of one other column must each equal
						// the same fixed value. Each mismatch shows its own message and returns at
						// once.
						if (column == 0 && row == 0 && cellValue != Module1.op<double>(294107033))
						{
							MessageBox.Show(Module1.os<string>(-1053349734));
							return Module1.os<int>(-856476994);
						}
						if (column == Module1.ot<int>(-1785701617) && row == 0 && cellValue != Module1.op<double>(294107033))
						{
							MessageBox.Show(Module1.op<string>(48856463));
							return Module1.ot<int>(658159384);
						}
						hasEmptyCell = Module1.oq<int>(1943859111) != 0;
					}
				}
			}
			return Module1.oq<int>(431177704);
		}

		/// <summary>
		/// Checks that each gap between consecutive times in the grid is close to a whole multiple
		/// of laminationCalc.TimeStep. For example, times 0 and 30 with a step of 10 give a ratio
		/// of 3, which rounds to 3 and is accepted. Times 0 and 25 give 2.5, which Math.Round turns
		/// into 2, and the 0.5 difference is compared with the tolerance. CalculateResults treats a
		/// result of 0 as failure.
		/// </summary>
		private int ComputeInterpolation()
		{
			double previousTime = Module1.op<double>(294107033);
			int row = Module1.oq<int>(1943859111);
			while (row < dataGrid.Rows.Count - Module1.ou<int>(-1833624479))
			{
				if (row != dataGrid.Rows.Count - Module1.oq<int>(-784206921))
				{
					previousTime = Convert.ToDouble(Convert.ToString(dataGrid[Module1.os<int>(-856476994), row].Value));
					double ratio = (Convert.ToDouble(Convert.ToString(dataGrid[Module1.os<int>(-856476994), row + Module1.ou<int>(-1833624479)].Value)) - previousTime) / laminationCalc.TimeStep;
					if (ratio < Module1.oq<double>(-1919174192))
					{
						MessageBox.Show(translator.TrMsg(Module1.ou<string>(-625295439)));
						return Module1.oq<int>(1943859111);
					}
					// The ratio is rounded to get the whole number of steps. How far the ratio
					// is from that number decides whether the gap is accepted.
					int steps = (int)Math.Round(ratio);
					// A ratio that rounds to zero, so one within half a step of zero, is replaced
					// by a constant minus itself before the tolerance test.
					if (steps == 0)
					{
						ratio = Module1.os<double>(-1385610037) - ratio;
					}
					if (Math.Abs(ratio - steps) > Module1.os<double>(658273074))
					{
						// The row shown to the user is the later row of the pair that failed.
						int rowNumber = row + Module1.ou<int>(-1833624479);
						MessageBox.Show(string.Concat(translator.TrMsg(Module1.op<string>(-1701724636)), rowNumber.ToString(), translator.TrMsg(Module1.op<string>(933083290))));
						return Module1.op<int>(-265236942);
					}
				}
				row += Module1.ot<int>(-1785701617);
			}
			return Module1.os<int>(1593184557);
		}

		/// <summary>
		/// Any edited cell invalidates earlier results and the graph.
		/// </summary>
		private void OnGridCellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			ClearGraphLists();
		}

		/// <summary>
		/// Renumbers the grid rows after each edit.
		/// </summary>
		private void OnGridCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			AutoNumberRowsForGridView(dataGrid);
		}

		/// <summary>
		/// Index 0 selects the outlet drawn with BattenteImage and the other index the one drawn
		/// with StramazzoImage. Each branch refills the discharge-coefficient choices and the label
		/// and sets TipoScarico. The same index decides whether CalculateResults writes to Basin or
		/// to Stram.
		/// </summary>
		private void OnOutletTypeChanged(object sender, EventArgs e)
		{
			ClearGraphLists();
			if (OutletCombo.SelectedIndex == 0)
			{
				PreviewPicture.Image = ResourceImages.BattenteImage;
				DischargeCoefficientCombo.Items.Clear();
				object[] items = new string[]
				{
					Module1.os<string>(1393738115),
					Module1.os<string>(174280394)
				};
				DischargeCoefficientCombo.Items.AddRange(items);
				imageLabel1.Text = Module1.os<string>(1404484224);
				laminationCalc.TipoScarico = Module1.op<int>(-265236942);
			}
			else if (OutletCombo.SelectedIndex == Module1.oq<int>(431177704))
			{
				PreviewPicture.Image = ResourceImages.StramazzoImage;
				DischargeCoefficientCombo.Items.Clear();
				object[] items2 = new string[]
				{
					Module1.ot<string>(-1075026929),
					Module1.ou<string>(194812924),
					Module1.ou<string>(-1812758263),
					Module1.os<string>(-91798629)
				};
				DischargeCoefficientCombo.Items.AddRange(items2);
				imageLabel1.Text = Module1.oq<string>(880772603);
				laminationCalc.TipoScarico = Module1.ot<int>(-1785701617);
			}
		}

		/// <summary>
		/// Each failed check shows a message and returns before routing runs. Inputs are stored
		/// into laminationCalc as each one parses, so an early return can leave the earlier values
		/// already set.
		/// </summary>
		private void CalculateResults(object sender, EventArgs e)
		{
			if (ValidateGrid() == 0)
			{
				return;
			}
			double value;
			if (!double.TryParse(DischargeCoefficientCombo.Text, (NumberStyles)Module1.os<int>(1260055178), culture, out value))
			{
				MessageBox.Show(translator.TrMsg(Module1.ou<string>(705274993)));
				return;
			}
			if (OutletCombo.SelectedIndex == 0)
			{
				laminationCalc.Basin.DischargeCoefficient = value;
			}
			else if (OutletCombo.SelectedIndex == Module1.ot<int>(-1785701617))
			{
				laminationCalc.Stram.DischargeCoefficient = value;
			}
			if (!double.TryParse(SurfaceBox.Text, (NumberStyles)Module1.oq<int>(1265198467), culture, out value))
			{
				MessageBox.Show(translator.TrMsg(Module1.oq<string>(1744640589)));
				return;
			}
			laminationCalc.Superficie = value;
			// The error message depends on the outlet type. A parsed value becomes the Basin
			// cross-section area for index 0 or the Stram length otherwise.
			if (!double.TryParse(OutletSizeBox.Text, (NumberStyles)Module1.ot<int>(1301000540), culture, out value))
			{
				if (OutletCombo.SelectedIndex == 0)
				{
					MessageBox.Show(translator.TrMsg(Module1.ot<string>(-495010660)));
				}
				else if (OutletCombo.SelectedIndex == Module1.oq<int>(431177704))
				{
					MessageBox.Show(translator.TrMsg(Module1.op<string>(-528360067)));
				}
				return;
			}
			if (OutletCombo.SelectedIndex == 0)
			{
				laminationCalc.Basin.CrossSectionArea = value;
			}
			else if (OutletCombo.SelectedIndex == Module1.op<int>(943872737))
			{
				laminationCalc.Stram.Length = value;
			}
			int stepValue;
			if (!int.TryParse(TimeStepCombo.Text, (NumberStyles)Module1.os<int>(1260055178), culture, out stepValue))
			{
				MessageBox.Show(translator.TrMsg(Module1.ou<string>(1076889650)));
				return;
			}
			// The time step is entered as an integer and divided by a constant to give TimeStep.
			// Both ComputeInterpolation and the resampling below use it.
			laminationCalc.TimeStep = stepValue / Module1.op<double>(-1799229473);
			if (ComputeInterpolation() == 0)
			{
				return;
			}
			laminationCalc.IdrogrammaIN.Clear();
			// Rebuilds IdrogrammaIN with linear interpolation at TimeStep spacing. With previous
			// row (0, 10), current row (30, 40) and a step of 10, points (10, 20) and (20, 30) are
			// inserted, then (30, 40).
			for (int row = Module1.os<int>(-856476994); row < dataGrid.Rows.Count - Module1.ou<int>(-1833624479); row += Module1.op<int>(943872737))
			{
				double time = Convert.ToDouble(dataGrid[Module1.op<int>(-265236942), row].Value);
				double flow = Convert.ToDouble(dataGrid[Module1.os<int>(1593184557), row].Value);
				if (row == 0)
				{
					laminationCalc.IdrogrammaIN.Add(time, flow);
					continue;
				}
				double previousTime = Convert.ToDouble(dataGrid[Module1.oq<int>(1943859111), row - Module1.ou<int>(-1833624479)].Value);
				double previousFlow = Convert.ToDouble(dataGrid[Module1.ot<int>(-1785701617), row - Module1.os<int>(1593184557)].Value);
				double currentTime = previousTime + laminationCalc.TimeStep;
				double interpolated = Module1.ou<double>(-1387260871);
				// The loop ends only when currentTime comes within the tolerance of time, so it
				// relies on ComputeInterpolation having accepted this gap.
				while (!(Math.Abs(time - currentTime) <= Module1.os<double>(-808345154)))
				{
					if (flow > previousFlow)
					{
						interpolated = previousFlow + Math.Abs((flow - previousFlow) / (time - previousTime)) * (currentTime - previousTime);
					}
					else if (flow < previousFlow)
					{
						// For falling flow the value is measured back from the current row, which
						// gives the same straight line. For example, (0, 40) to (30, 10) gives 30
						// at time 10.
						interpolated = flow + Math.Abs((flow - previousFlow) / (time - previousTime)) * (time - currentTime);
					}
					else if (flow == previousFlow)
					{
						interpolated = flow;
					}
					laminationCalc.IdrogrammaIN.Add(currentTime, interpolated);
					currentTime += laminationCalc.TimeStep;
				}
				laminationCalc.IdrogrammaIN.Add(time, flow);
			}
			// The settings are passed to laminationCalc before RunRouting. A result of 0 shows a
			// message and no graph is drawn.
			laminationCalc.Impostazioni = settings;
			if (laminationCalc.RunRouting() == 0)
			{
				MessageBox.Show(translator.TrMsg(Module1.os<string>(1495600500)));
				return;
			}
			DrawRoutingGraph();
		}

		private void OnDischargeCoefficientChanged(object sender, EventArgs e)
		{
			ClearGraphLists();
		}

		/// <summary>
		/// Empties the inflow, outflow, height and volume series, resets IsCalculated and redraws
		/// an empty graph.
		/// </summary>
		private void ClearGraphLists()
		{
			laminationCalc.IdrogrammaIN.Clear();
			laminationCalc.IdrogrammaOUT.Clear();
			laminationCalc.Altezze.Clear();
			laminationCalc.Volumi.Clear();
			laminationCalc.IsCalculated = (Module1.op<int>(-265236942) != 0);
			CreateVoidGraph();
		}

		private void OnOutletSizeChanged(object sender, EventArgs e)
		{
			ClearGraphLists();
		}

		/// <summary>
		/// Opens the results grid only after a completed calculation. Otherwise it shows a message.
		/// </summary>
		private void OnShowResults(object sender, EventArgs e)
		{
			if (!laminationCalc.IsCalculated)
			{
				MessageBox.Show(translator.TrMsg(Module1.os<string>(1527838827)));
				return;
			}
			new ResultsGridForm(laminationCalc, translator, culture, BuildDecimalText()).Show();
		}

		private void OnTimeStepChanged(object sender, EventArgs e)
		{
			ClearGraphLists();
		}

		private void OnSurfaceChanged(object sender, EventArgs e)
		{
			ClearGraphLists();
		}
	}
}
