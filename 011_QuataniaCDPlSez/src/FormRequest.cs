using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace Quatania.CDPlSez
{
	/// <summary>Asks for one value (a text, CD_STRINGA).</summary>
	public class FormRequest : Form
	{
		private readonly TextBox testo = new TextBox { Dock = DockStyle.Top };

		public FormRequest()
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(260, 60);
		}

		public void Inizializza(string titolo, string valore, IDizionarioMgd diz, int tipo)
		{
			Text = titolo;
			testo.Text = valore;
			Button ok = new Button { Text = diz.TrMsg("Ok"), DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
			Controls.Add(testo);
			Controls.Add(ok);
			AcceptButton = ok;
		}

		public string getTextBoxString() => testo.Text;
	}
}
