using System.Windows.Forms;

namespace VerificheMotoUniforme
{
	/// <summary>Shows one section's data and results (the report viewer package is not available).</summary>
	public class FormReporting : Form
	{
		public datiRett StraightData { get; } = new datiRett();
		public datiTrap TrapezoidData { get; } = new datiTrap();
		public datiCirc CircularData { get; } = new datiCirc();
		public datiOnorm OnormData { get; } = new datiOnorm();
		public datiOmod OmodData { get; } = new datiOmod();
		public datiFC FcData { get; } = new datiFC();
		public datiGen DGen { get; } = new datiGen();
		public datiGol GolData { get; } = new datiGol();

		private readonly int type;

		public FormReporting(int type)
		{
			this.type = type;
			PropertyGrid grid = new PropertyGrid();
			grid.Dock = DockStyle.Fill;
			Controls.Add(grid);
			Load += (s, e) => grid.SelectedObject = new object[] { StraightData, TrapezoidData, CircularData, OnormData, OmodData, FcData, DGen, GolData }[this.type];
		}
	}
}
