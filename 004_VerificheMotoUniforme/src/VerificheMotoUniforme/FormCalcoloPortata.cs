using System;
using System.Windows.Forms;

namespace VerificheMotoUniforme
{
	/// <summary>Design discharge: the Simulation inputs, the formula (0-3) and its result.</summary>
	internal class FormCalcoloPortata : Form
	{
		public ParameterSet CurrentSettings { get; set; }
		public Simulation CurrentResults { get; set; }
		public int Formula_TC { get; set; }
		public int ReturnState { get; private set; } = -1;

		private readonly PropertyGrid grid = new PropertyGrid();
		private readonly ComboBox formula = new ComboBox();
		private readonly Button compute = new Button();

		public FormCalcoloPortata()
		{
			grid.Dock = DockStyle.Fill;
			formula.Dock = DockStyle.Top;
			formula.DropDownStyle = ComboBoxStyle.DropDownList;
			formula.Items.AddRange(new object[] { "0", "1", "2", "3" });
			compute.Dock = DockStyle.Bottom;
			compute.Click += Compute;
			Controls.Add(grid);
			Controls.Add(formula);
			Controls.Add(compute);
		}

		public void ImpostaForm()
		{
			grid.SelectedObject = CurrentResults;
			formula.SelectedIndex = Math.Max(0, Math.Min(3, Formula_TC));
		}

		private void Compute(object sender, EventArgs e)
		{
			Formula_TC = formula.SelectedIndex;
			ReturnState = CurrentResults.RunStateMachine(Formula_TC);
			CurrentResults.Result = CurrentResults.Response;
			Close();
		}
	}
}
