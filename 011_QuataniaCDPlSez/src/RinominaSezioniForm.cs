using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace Quatania.CDPlSez
{
	/// <summary>The numbering of the renamed sections: first number, prefix, suffix and the four "bis" suffixes kept with their section.</summary>
	public class RinominaSezioniForm : Form
	{
		private readonly NumericUpDown numero = new NumericUpDown { Minimum = 0, Maximum = 100000, Value = 1 };
		private readonly TextBox[] testi = new TextBox[6];

		public int num => (int)numero.Value;
		public string prefisso => testi[0].Text;
		public string suffisso => testi[1].Text;
		public string bis0 => testi[2].Text;
		public string bis1 => testi[3].Text;
		public string bis2 => testi[4].Text;
		public string bis3 => testi[5].Text;

		public RinominaSezioniForm(IDizionarioMgd diz)
		{
			Text = diz.TrMsg("Rinomina sezioni");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			TableLayoutPanel t = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
			t.Controls.Add(new Label { Text = diz.TrMsg("Numero iniziale"), AutoSize = true });
			t.Controls.Add(numero);
			string[] etichette = { "Prefisso", "Suffisso", "Bis", "Ter", "Quater", "Quinquies" };
			string[] valori = { "", "", "bis", "ter", "quater", "quinquies" };
			for (int i = 0; i < testi.Length; i++)
			{
				t.Controls.Add(new Label { Text = diz.TrMsg(etichette[i]), AutoSize = true });
				t.Controls.Add(testi[i] = new TextBox { Text = valori[i] });
			}
			Button ok = new Button { Text = diz.TrMsg("Ok"), DialogResult = DialogResult.OK };
			Button annulla = new Button { Text = diz.TrMsg("Annulla"), DialogResult = DialogResult.Cancel };
			t.Controls.Add(ok);
			t.Controls.Add(annulla);
			Controls.Add(t);
			AcceptButton = ok;
			CancelButton = annulla;
			ClientSize = new System.Drawing.Size(260, 250);
		}
	}
}
