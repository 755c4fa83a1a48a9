using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace Quatania.CDBIM_Classifications
{
	/// <summary>
	/// Adds a classification (cls null) or edits the codes of one: a name and its codes, one a
	/// line as "code;description"; the level of a code is its number of parts ("21.10" = 2),
	/// codes ending in ".00" count one part less ("21.00" = 1).
	/// </summary>
	public class FormAddCalssification : Form
	{
		public TextBox tb_name = new TextBox { Left = 10, Top = 10, Width = 420 };
		public TextBox tb_codes = new TextBox { Left = 10, Top = 40, Width = 420, Height = 300, Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false };
		public Button b_ok = new Button { Left = 274, Top = 350, Width = 75 };
		public Button b_cancel = new Button { Left = 355, Top = 350, Width = 75, DialogResult = DialogResult.Cancel };
		private readonly CdClassificationManager clsmgr;
		private readonly Classification cls;
		private readonly IDizionarioMgd diz;

		public FormAddCalssification(CdClassificationManager _clsmgr, IDizionarioMgd _diz, Classification _cls)
		{
			clsmgr = _clsmgr;
			diz = _diz;
			cls = _cls;
			Text = diz.TrMsg(cls == null ? "Nuova classificazione" : "Modifica classificazione");
			b_ok.Text = "OK";
			b_cancel.Text = diz.TrMsg("Annulla");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new System.Drawing.Size(440, 385);
			Controls.AddRange(new Control[] { tb_name, tb_codes, b_ok, b_cancel });
			CancelButton = b_cancel;
			if (cls != null)
			{
				tb_name.Text = cls.Name;
				tb_name.ReadOnly = true;
				tb_codes.Lines = cls.Subdivision.Values.SelectMany(t => t).Select(t => t.Code + ";" + t.Description).ToArray();
			}
			b_ok.Click += b_ok_Click;
		}

		public void b_ok_Click(object sender, EventArgs e)
		{
			string name = tb_name.Text.Trim();
			if (name == "")
				return;
			Classification c = cls ?? new Classification { Name = name };
			c.Subdivision.Clear();
			foreach (string l in tb_codes.Lines.Where(t => t.Trim() != ""))
			{
				string[] f = l.Split(new[] { ';' }, 2);
				string code = f[0].Trim();
				int lev = code.Split('.').Length - (code.EndsWith(".00") ? 1 : 0);
				if (!c.Subdivision.ContainsKey(lev))
					c.Subdivision[lev] = new List<ClassificationElement>();
				c.Subdivision[lev].Add(new ClassificationElement { Code = code, Description = f.Length > 1 ? f[1].Trim() : "" });
			}
			if ((cls == null ? clsmgr.AddClassification(c) : clsmgr.UpdateClassification(c)) == 0)
			{
				MessageBox.Show(this, diz.TrMsg("Classificazione già esistente o non scrivibile!"), diz.TrMsg("Attenzione"));
				return;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
