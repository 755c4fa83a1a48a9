using System.Windows.Forms;
using Quatania.CDEngineeringMix.Sezione;
using Quatania.CDTranslatorMgd;

namespace Quatania.CDPlSez
{
	/// <summary>The settings of the sections' names (ImpostaNomiUC) as a dialog; OK gives them in DatiNomiSez.</summary>
	public class ImpostaNomiCDPLSEZ : Form
	{
		private readonly ImpostaNomiUC impNomiUC;
		private readonly IDizionarioMgd _diz;

		public DatiNomiSez DatiNomiSez { get; } = new DatiNomiSez();

		public ImpostaNomiCDPLSEZ(DatiNomiSez datiNomiSez, IDizionarioMgd diz)
		{
			_diz = diz;
			// A copy: Cancel leaves the caller's settings as they were.
			foreach (var f in typeof(DatiNomiSez).GetFields())
				f.SetValue(DatiNomiSez, f.GetValue(datiNomiSez));
			Text = diz.TrMsg("Disegno Nome");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(480, 500);
			impNomiUC = new ImpostaNomiUC(DatiNomiSez, diz) { Dock = DockStyle.Fill };
			Button ok = new Button { Text = diz.TrMsg("Ok"), DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
			Controls.Add(impNomiUC);
			Controls.Add(ok);
			AcceptButton = ok;
			impNomiUC.LoadForm();
			FormClosing += ImpostaNomiCDPLSEZ_FormClosing;
		}

		private void ImpostaNomiCDPLSEZ_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult != DialogResult.OK)
				return;
			if (impNomiUC.Layer == "" || !double.TryParse(impNomiUC.HTesto, out double h) || !double.TryParse(impNomiUC.Scostamento, out double sco)
				|| !double.TryParse(impNomiUC.Lung, out double lung) || !double.TryParse(impNomiUC.Spessore, out double spes))
			{
				MessageBox.Show(_diz.TrMsg("Valore non valido!"));
				e.Cancel = true;
				return;
			}
			DatiNomiSez d = DatiNomiSez;
			d.layer_dis = impNomiUC.Layer;
			d.h_testo = h;
			d.sco = sco;
			d.lunglinea = lung;
			d.speslinea = spes;
			d.tipo = impNomiUC.Tipo;
			d.dislinea = impNomiUC.Linea ? 1 : 0;
			d.disnome = impNomiUC.DisNome ? 1 : 0;
			d.prefnome = impNomiUC.PrefissoNome;
			d.disprog = impNomiUC.DisProg ? 1 : 0;
			d.prefprog = impNomiUC.PrefissoProg;
			d.decprog = impNomiUC.Decimali;
			d.tipoprog = impNomiUC.TipoProg;
			d.or = impNomiUC.Orient;
			d.pos = impNomiUC.Posiz;
			d.posizione = impNomiUC.PosNomeProg;
		}
	}
}
