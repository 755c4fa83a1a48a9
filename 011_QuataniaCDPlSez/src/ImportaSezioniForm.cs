using System.IO;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace Quatania.CDPlSez
{
	/// <summary>
	/// The file of sections to import, its separator and (plan sections) its format: NP name and
	/// station, PN station and name, P station only; profile sections are name, station, elevations.
	/// </summary>
	public class ImportaSezioniForm : Form
	{
		private readonly ComboBox formato = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
		private readonly TextBox separatore = new TextBox();
		private readonly TextBox percorso = new TextBox { Width = 220 };

		public string Formato => formato.SelectedItem as string ?? "NP";
		public string Separatore => separatore.Text;
		public string Path => percorso.Text;

		public ImportaSezioniForm(IDizionarioMgd diz, string formatoIniziale, string separatoreIniziale, bool profilo, int activationType)
		{
			Text = diz.TrMsg("Importa sezioni");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			formato.Items.AddRange(new object[] { "NP", "PN", "P" });
			formato.SelectedItem = formato.Items.Contains(formatoIniziale) ? formatoIniziale : "NP";
			separatore.Text = separatoreIniziale;
			TableLayoutPanel t = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
			if (!profilo)
			{
				t.Controls.Add(new Label { Text = diz.TrMsg("Formato"), AutoSize = true });
				t.Controls.Add(formato);
			}
			t.Controls.Add(new Label { Text = diz.TrMsg("Separatore"), AutoSize = true });
			t.Controls.Add(separatore);
			Button sfoglia = new Button { Text = diz.TrMsg("File...") };
			sfoglia.Click += (s, e) =>
			{
				using (OpenFileDialog d = new OpenFileDialog { Filter = "*.txt;*.csv|*.txt;*.csv|*.*|*.*" })
					if (d.ShowDialog() == DialogResult.OK)
						percorso.Text = d.FileName;
			};
			t.Controls.Add(sfoglia);
			t.Controls.Add(percorso);
			Button ok = new Button { Text = diz.TrMsg("Ok"), DialogResult = DialogResult.OK };
			Button annulla = new Button { Text = diz.TrMsg("Annulla"), DialogResult = DialogResult.Cancel };
			t.Controls.Add(ok);
			t.Controls.Add(annulla);
			Controls.Add(t);
			AcceptButton = ok;
			CancelButton = annulla;
			ClientSize = new System.Drawing.Size(340, 160);
			FormClosing += (s, e) =>
			{
				if (DialogResult == DialogResult.OK && !File.Exists(Path))
				{
					MessageBox.Show(diz.TrMsg("File inesistente!"));
					e.Cancel = true;
				}
			};
		}
	}
}
