/*
 * Panel of three command buttons, built like the general profile panel. Labels go through the
 * TranslationManager, and each click passes a newline-terminated command name to
 * LaunchCommandCallBack, which must be assigned first.
 */
using System;
using System.Windows.Forms;

namespace Quatania.PaletteCivil
{
	public partial class uc_cmd_ProfVestizione : UserControl
	{
		public delegate void LaunchCommandDelegate(string cmd);
		public LaunchCommandDelegate LaunchCommandCallBack;
		public uc_cmd_ProfVestizione(TranslationManager diz)
		{
			InitializeComponent();
			b_disprof.Text = "\n" + diz.TrMsg(b_disprof.Text);
			b_quotapro.Text = "\n" + diz.TrMsg(b_quotapro.Text);
			// Unlike the other two buttons, this label gets no leading line break; in its designer
			// setup it has no image.
			b_propp.Text = diz.TrMsg(b_propp.Text);
			b_quotapro.Click += B_quotapro_Click;
			b_disprof.Click += B_disprof_Click;
			b_propp.Click += B_propp_Click;

			foreach (Control c in tbl_cmd.Controls)
			{
				if (c is Button)
				{
					ButtonHelper.Define(c as Button);
					c.Text = diz.TrMsg(c.Text);
				}
			}
		}
        private void B_propp_Click(object sender, EventArgs e)
        {
			 LaunchCommandCallBack.Invoke("propp\n");
		}
        private void B_quotapro_Click(object sender, EventArgs e)
        {
			 LaunchCommandCallBack.Invoke("quotapro\n");
		}
        private void B_disprof_Click(object sender, EventArgs e)
        {
			 LaunchCommandCallBack.Invoke("disprof\n");
		}
	}
}
