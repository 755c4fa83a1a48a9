using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace Quatania.cdrilievo
{
	/// <summary>
	/// The layout the survey's small dialogs share: a title, rows of caption and field, an optional
	/// panel filling the middle (grids, property sheets) and OK / Annulla at the bottom.
	/// </summary>
	public class DialogoRilievo : Form
	{
		protected IDizionarioMgd _diz1 = IDizionarioFactoryMgd.getFactory().getDizionario("cdrilievo.dll");
		protected TableLayoutPanel righe = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, Padding = new Padding(6) };
		public Panel panel = new Panel { Dock = DockStyle.Fill };
		protected Button bOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Width = 90 };
		protected Button bAnnulla = new Button { Text = "Annulla", DialogResult = DialogResult.Cancel, Width = 90 };

		public DialogoRilievo() : this("", false, true) { }

		protected DialogoRilievo(string titolo, bool conPannello, bool conAnnulla = true)
		{
			Text = _diz1.TrMsg(titolo);
			bOk.Text = _diz1.TrMsg("OK");
			bAnnulla.Text = _diz1.TrMsg("Annulla");
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			ShowInTaskbar = false;
			var pulsanti = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36, Padding = new Padding(4) };
			if (conAnnulla)
				pulsanti.Controls.Add(bAnnulla);
			pulsanti.Controls.Add(bOk);
			AcceptButton = bOk;
			CancelButton = conAnnulla ? bAnnulla : bOk;
			righe.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			righe.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			if (conPannello)
				Controls.Add(panel);
			Controls.Add(righe);
			Controls.Add(pulsanti);
			Size = conPannello ? new Size(640, 480) : new Size(380, 140);
		}

		/// <summary>A row of caption and text box.</summary>
		protected TextBox Campo(string etichetta, string valore = "")
		{
			var t = new TextBox { Text = valore, Dock = DockStyle.Fill };
			righe.Controls.Add(new Label { Text = _diz1.TrMsg(etichetta), AutoSize = true, Anchor = AnchorStyles.Left });
			righe.Controls.Add(t);
			Height += 28;
			return t;
		}

		protected CheckBox Spunta(string testo, bool valore = true)
		{
			var c = new CheckBox { Text = _diz1.TrMsg(testo), Checked = valore, AutoSize = true };
			righe.Controls.Add(c);
			righe.SetColumnSpan(c, 2);
			Height += 24;
			return c;
		}

		/// <summary>A number typed with either decimal separator; false when it is none.</summary>
		internal static bool Numero(string testo, out double valore) =>
			double.TryParse((testo ?? "").Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out valore);

		/// <summary>Refuses OK while a field does not hold a number.</summary>
		protected void SoloNumeri(params TextBox[] campi)
		{
			FormClosing += (s, e) =>
			{
				if (DialogResult != DialogResult.OK)
					return;
				foreach (TextBox t in campi)
					if (!Numero(t.Text, out _))
					{
						MessageBox.Show(this, _diz1.TrMsg("Valore non numerico: ") + t.Text, _diz1.TrMsg("Attenzione!"));
						e.Cancel = true;
						return;
					}
			};
		}

		internal static double Val(TextBox t) => Numero(t.Text, out double v) ? v : 0;
	}
}
