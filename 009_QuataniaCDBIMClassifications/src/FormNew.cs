using System;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace Quatania.CDBIM_Classifications
{
	/// <summary>
	/// Asks for the name of a new user style or a new layer.
	/// </summary>
	public class FormNew : Form
	{
		public enum NEW_CONTEXT { NEWSTYLE, NEWLAYER };

		public TextBox tb_name = new TextBox { Left = 10, Top = 12, Width = 260 };
		public Button b_ok = new Button { Left = 114, Top = 42, Width = 75, DialogResult = DialogResult.OK };
		public Button b_cancel = new Button { Left = 195, Top = 42, Width = 75, DialogResult = DialogResult.Cancel };

		public string NewText => tb_name.Text.Trim();

		public FormNew(NEW_CONTEXT context, IDizionarioMgd diz)
		{
			Text = diz.TrMsg(context == NEW_CONTEXT.NEWSTYLE ? "Nuovo stile" : "Nuovo layer");
			b_ok.Text = "OK";
			b_cancel.Text = diz.TrMsg("Annulla");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new System.Drawing.Size(280, 75);
			Controls.AddRange(new Control[] { tb_name, b_ok, b_cancel });
			AcceptButton = b_ok;
			CancelButton = b_cancel;
			tb_name.TextChanged += (s, e) => b_ok.Enabled = NewText != "";
			b_ok.Enabled = false;
		}
	}
}
