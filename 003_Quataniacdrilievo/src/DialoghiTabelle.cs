using System.Windows.Forms;
using CDTOPOGRAFIA_MGD;
using Quatania.CADFactoryMgd;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericForms;

namespace Quatania.cdrilievo
{
	/// <summary>The TAF points (cadastral fiducial points) read from a TAF file, to pick the known points from.</summary>
	public class Form_TAF : DialogoRilievo
	{
		public CDGridControl gridcontrolTAF = new CDGridControl { Dock = DockStyle.Fill };
		ITO_TabelleGlobali tabelle;
		int comando;
		public Form_TAF() : base("Punti fiduciali (TAF)", true)
		{
			panel.Controls.Add(gridcontrolTAF);
			var apri = new Button { Text = _diz1.TrMsg("Apri TAF..."), AutoSize = true };
			apri.Click += (s, e) =>
			{
				var dlg = new OpenFileDialog { Filter = "TAF (*.taf;*.txt)|*.taf;*.txt", RestoreDirectory = true };
				if (dlg.ShowDialog() == DialogResult.OK)
					Apri(dlg.FileName);
			};
			righe.Controls.Add(apri);
		}
		public void addGridControl(ITO_TabelleGlobali t, int command)
		{
			tabelle = t;
			comando = command;
			gridcontrolTAF.CurrentPath = CADFactory.GetGeneralUtils().GetCDPath();
			// The points of the TAF read last; before any, the grid waits for a file.
			if (t.getListaTAF().isEmpty() == 0)
				gridcontrolTAF.setDatiTable(t.getListaTAF(), command);
		}
		public void Apri(string file)
		{
			tabelle.LeggiTAF(file);
			gridcontrolTAF.setDatiTable(tabelle.getListaTAF(), comando);
		}
	}

	/// <summary>
	/// The GPS point archive (26282 edit, 26283 pick the points to read) or the points given by
	/// latitude and longitude (26292).
	/// </summary>
	public class FormArchivioGPS : DialogoRilievo
	{
		public CDGridControl grid = new CDGridControl { Dock = DockStyle.Fill };
		public FormArchivioGPS() : base("Archivio Punti GPS", true) { panel.Controls.Add(grid); }
		public ITO_TabelleGlobali TabelleGlobali { get; private set; }
		public void addGridControl(ITO_TabelleGlobali t, int command)
		{
			TabelleGlobali = t;
			if (command == 26292)
				Text = _diz1.TrMsg("Punti geografici");
			grid.CurrentPath = CADFactory.GetGeneralUtils().GetCDPath();
			grid.setDatiTable(command == 26292 ? t.getListaGPS_latlon() : t.getListaGPS(), command);
		}
	}

	/// <summary>The vertices of a traverse of the survey.</summary>
	public class PoligonaliLetture : UserControl
	{
		CDGridControl grid = new CDGridControl { Dock = DockStyle.Fill };
		Label titolo = new Label { Dock = DockStyle.Top, Height = 20 };
		public PoligonaliLetture()
		{
			Dock = DockStyle.Fill;
			Controls.Add(grid);
			Controls.Add(titolo);
		}
		public void setPoligonale(ITO_Rilievo rilievo, IGroup vertici, string nome)
		{
			titolo.Text = nome;
			grid.CurrentPath = CADFactory.GetGeneralUtils().GetCDPath();
			grid.setDatiTable(vertici, 7006);
		}
		public CDGridControl Griglia => grid;
	}
}
