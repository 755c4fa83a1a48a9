/*
 * Panel of four command buttons whose labels are translated through the given TranslationManager.
 * Each click passes a fixed command name, ending in a newline, to LaunchCommandCallBack. The host
 * must assign that callback before any click, since the handlers invoke it directly.
 */
using System;
using System.Windows.Forms;

namespace Quatania.PaletteCivil
{
	public partial class uc_cmd_ProfGenerale : UserControl
	{
		public delegate void LaunchCommandDelegate(string cmd);
		/// <summary>
		/// Set by the host; it receives the command string of whichever button was clicked.
		/// </summary>
		public LaunchCommandDelegate LaunchCommandCallBack;
		public uc_cmd_ProfGenerale(TranslationManager diz)
		{
			InitializeComponent();
			b_profs.Text = "\n" + diz.TrMsg(b_profs.Text);
			b_cdprsez1.Text = "\n" + diz.TrMsg(b_cdprsez1.Text);
			b_cdprsez.Text = "\n" + diz.TrMsg(b_cdprsez.Text);
			b_cursc.Text = "\n" + diz.TrMsg(b_cursc.Text);

			b_cdprsez1.Click += B_cdprsez1_Click;
			b_profs.Click += B_profs_Click;
			b_cdprsez.Click += B_cdprsez_Click;
			b_cursc.Click += B_cursc_Click;

			// Runs after the handlers are attached: each Button in the table goes to
			// ButtonHelper.Define and its current text through TrMsg.
			foreach (Control c in tbl_cmd.Controls)
			{
				if (c is Button)
				{
					ButtonHelper.Define(c as Button);
					c.Text = diz.TrMsg(c.Text);
				}
			}
		}
        private void B_cursc_Click(object sender, EventArgs e)
        {
			 LaunchCommandCallBack.Invoke("cursc\n");
		}
        private void B_cdprsez_Click(object sender, EventArgs e)
        {
			 LaunchCommandCallBack.Invoke("cdprsez\n");
		}
        private void B_profs_Click(object sender, EventArgs e)
        {
			 LaunchCommandCallBack.Invoke("profs\n");
		}
        private void B_cdprsez1_Click(object sender, EventArgs e)
        {
			 LaunchCommandCallBack.Invoke("cdprsez1\n");
		}
	}
}
