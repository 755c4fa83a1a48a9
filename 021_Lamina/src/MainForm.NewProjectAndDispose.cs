/*
 * Offers to save the project when the status label matches a set value and the user confirms a
 * dialog, then resets the view and status text; disposal also releases the form's component
 * container.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Lamina
{
	public partial class MainForm : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OfferSaveAndResetView(object sender, EventArgs e)
		{
			if (statusLabel.Text == Module1.ou<string>(-907250459)
				&& MessageBox.Show(null, translator.TrMsg(Module1.os<string>(39728381)), translator.TrMsg(Module1.oq<string>(1419321447)), (MessageBoxButtons)Module1.os<int>(341488509), (MessageBoxIcon)Module1.op<int>(1194088507)) == (DialogResult)Module1.op<int>(-1041169485))
			{
				// The flag is set before SaveProjectFile runs and set again afterwards.
				hasChanges = Module1.os<int>(1593184557) != 0;
				SaveProjectFile(sender, e);
				hasChanges = Module1.ou<int>(906525532) != 0;
			}
			// The view is reset whether or not the save was offered.
			ApplyView(Module1.ou<int>(-1833624479), null);
			statusLabel.Text = Module1.op<string>(195013765);
		}

		protected override void Dispose(bool disposing)
		{
			// Components are disposed only on an explicit dispose, and only when the container
			// exists.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
