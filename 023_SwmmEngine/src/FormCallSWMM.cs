/*
 * A small Windows Forms window that holds an input path and a report path, offers the input file
 * for drag-and-drop from a label, and runs a tray icon with a two-item context menu. The
 * constructor builds the controls, sets window state and taskbar visibility from the input path,
 * and wires the handlers. Clicking the tray icon reads the report file to decide whether the first
 * menu item is enabled, then opens or closes the menu. Each menu item sets DialogResult and closes
 * the form, so a caller that shows it modally reads the choice from the result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SwmmEngine
{
	public class FormCallSWMM : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FormCallSWMM(string inpPath, string rptPath)
		{
			// InitializeComponent must run first, because the handler wiring below uses the
			// controls it creates.
			this.InitializeComponent();
			this.inpPath = inpPath;
			this.rptPath = rptPath;
			// The branch depends only on whether inpPath starts with a string from Module1, and
			// only the true branch also sets TopMost.
			if (this.inpPath.StartsWith(Module1.aad<string>(812682158)))
			{
				this.WindowState = (FormWindowState)Module1.aac<int>(-1080427285);
				this.TopMost = Module1.aae<int>(20252753) != 0;
			}
			else
			{
				this.WindowState = (FormWindowState)Module1.aad<int>(86341554);
			}
			this.ShowInTaskbar = Module1.aac<int>(-1080427285) != 0;
			this.label1.MouseDown += new MouseEventHandler(this.label1_MouseDown);
			this.openToolStripMenuItem.Click += new EventHandler(this.openToolStripMenuItem_Click);
			this.toolStripMenuItem1.Click += new EventHandler(this.toolStripMenuItem1_Click);
			this.notifyIcon1.MouseClick += new MouseEventHandler(this.notifyIcon1_MouseClick);
			this.notifyIcon1.DoubleClick += new EventHandler(this.notifyIcon1_DoubleClick);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void notifyIcon1_DoubleClick(object sender, EventArgs e)
		{
			this.notifyIcon1.Visible = Module1.aae<int>(1663788148) != 0;
			this.notifyIcon1.Icon = null;
			this.notifyIcon1.Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
		{
			// The whole report is read on every click, and File.ReadAllText throws if rptPath does
			// not exist. An empty report takes the else branch.
			if (File.ReadAllText(this.rptPath).Length != 0)
			{
				this.openToolStripMenuItem.Enabled = Module1.aad<int>(-2145739673) != 0;
			}
			else
			{
				this.openToolStripMenuItem.Enabled = Module1.aad<int>(86341554) != 0;
			}
			// Any other mouse button only updates the menu item and leaves the menu as it is.
			if ((int)e.Button != Module1.aac<int>(123010822))
			{
				return;
			}
			// menuShown records whether this handler last opened or closed the menu, so successive
			// matching clicks alternate between Show and Close.
			if (this.menuShown)
			{
				this.contextMenuStrip1.Close();
				this.menuShown = Module1.aab<int>(1010301174) != 0;
			}
			else
			{
				this.contextMenuStrip1.Show(Cursor.Position);
				this.menuShown = Module1.aaf<int>(-958808601) != 0;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void openToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.DialogResult = (DialogResult)Module1.aad<int>(86341554);
			this.notifyIcon1.Icon = null;
			this.Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void toolStripMenuItem1_Click(object sender, EventArgs e)
		{
			// The steps match openToolStripMenuItem_Click except for the DialogResult value, which
			// is how a caller tells the two items apart.
			this.DialogResult = (DialogResult)Module1.aac<int>(-1672360161);
			this.notifyIcon1.Icon = null;
			this.Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowAtCursor(object sender, EventArgs e)
		{
			if ((int)this.WindowState == Module1.aae<int>(20252753))
			{
				// The form is moved to the cursor before Show, so it first appears there.
				this.Location = new Point(Cursor.Position.X, Cursor.Position.Y);
				this.Show();
				this.WindowState = (FormWindowState)Module1.aab<int>(1010301174);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void label1_MouseDown(object sender, MouseEventArgs e)
		{
			string[] files = new string[Module1.aac<int>(1437590068)];
			files[Module1.aaf<int>(1679857412)] = this.inpPath;
			// The input path is offered both as a file-drop list and as plain text, so targets
			// that accept either format receive it.
			DataObject dataObject = new DataObject(DataFormats.FileDrop, files);
			dataObject.SetData(DataFormats.StringFormat, files[Module1.aab<int>(1010301174)]);
			// DoDragDrop returns only when the drag ends, so the window state is reset after the
			// drop or cancel.
			this.label1.DoDragDrop(dataObject, (DragDropEffects)Module1.aac<int>(1437590068));
			this.WindowState = (FormWindowState)Module1.aad<int>(86341554);
		}

		protected override void Dispose(bool disposing)
		{
			// The context menu and tray icon were created with this container, so disposing it
			// disposes them too.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormCallSWMM));
			this.panel1 = new Panel();
			this.label1 = new Label();
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.openToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem1 = new ToolStripMenuItem();
			this.notifyIcon1 = new NotifyIcon(this.components);
			this.panel1.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			this.panel1.BorderStyle = (BorderStyle)Module1.aab<int>(-1437548473);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = (DockStyle)Module1.aab<int>(2110708744);
			this.panel1.Location = new Point(Module1.aae<int>(1663788148), Module1.aad<int>(-2145739673));
			this.panel1.Name = Module1.aad<string>(1781311161);
			this.panel1.Size = new Size(Module1.aae<int>(-1795758001), Module1.aae<int>(1727387162));
			this.panel1.TabIndex = Module1.aaf<int>(1679857412);
			this.label1.Dock = (DockStyle)Module1.aad<int>(-550896019);
			this.label1.Image = ImageKeys.Image05;
			this.label1.ImageAlign = (ContentAlignment)Module1.aac<int>(-1209989464);
			this.label1.Location = new Point(Module1.aae<int>(1663788148), Module1.aaf<int>(1679857412));
			this.label1.Name = Module1.aad<string>(-1257202797);
			this.label1.Size = new Size(Module1.aae<int>(-252113735), Module1.aad<int>(154929343));
			this.label1.TabIndex = Module1.aad<int>(-2145739673);
			this.label1.Text = Module1.aac<string>(-1579371854);
			this.label1.TextAlign = (ContentAlignment)Module1.aae<int>(991857144);
			ToolStripItem[] items = new ToolStripItem[Module1.aab<int>(-1785639406)];
			items[Module1.aaf<int>(1679857412)] = this.openToolStripMenuItem;
			items[Module1.aad<int>(86341554)] = this.toolStripMenuItem1;
			this.contextMenuStrip1.Items.AddRange(items);
			this.contextMenuStrip1.Name = Module1.aae<string>(1087255665);
			this.contextMenuStrip1.ShowImageMargin = Module1.aae<int>(1663788148) != 0;
			this.contextMenuStrip1.Size = new Size(Module1.aab<int>(-2038280471), Module1.aaf<int>(912933806));
			this.openToolStripMenuItem.Name = Module1.aab<string>(-1788442685);
			this.openToolStripMenuItem.Size = new Size(Module1.aad<int>(961362074), Module1.aab<int>(10950030));
			this.openToolStripMenuItem.Text = Module1.aaf<string>(1768014588);
			this.toolStripMenuItem1.Name = Module1.aab<string>(-1288767113);
			this.toolStripMenuItem1.Size = new Size(Module1.aae<int>(1355129545), Module1.aaf<int>(-722194132));
			this.toolStripMenuItem1.Text = Module1.aab<string>(210259603);
			this.notifyIcon1.BalloonTipIcon = (ToolTipIcon)Module1.aac<int>(1437590068);
			this.notifyIcon1.BalloonTipText = Module1.aaf<string>(-834744571);
			this.notifyIcon1.BalloonTipTitle = Module1.aac<string>(1086628718);
			this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
			this.notifyIcon1.Icon = (Icon)resources.GetObject(Module1.aab<string>(726824040));
			this.notifyIcon1.Text = Module1.aab<string>(1608229893);
			this.notifyIcon1.Visible = Module1.aab<int>(-1437548473) != 0;
			this.AutoScaleDimensions = new SizeF(Module1.aae<float>(1609174350), Module1.aae<float>(837352217));
			this.AutoScaleMode = (AutoScaleMode)Module1.aaf<int>(-958808601);
			this.ClientSize = new Size(Module1.aac<int>(1751977546), Module1.aae<int>(1727387162));
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = (FormBorderStyle)Module1.aac<int>(-1080427285);
			this.Icon = (Icon)resources.GetObject(Module1.aaf<string>(-1145026585));
			this.Name = Module1.aad<string>(-432748258);
			this.StartPosition = (FormStartPosition)Module1.aab<int>(-1437548473);
			this.Text = Module1.aae<string>(1531746261);
			this.panel1.ResumeLayout(Module1.aac<int>(-1080427285) != 0);
			this.contextMenuStrip1.ResumeLayout(Module1.aac<int>(-1080427285) != 0);
			this.ResumeLayout(Module1.aae<int>(1663788148) != 0);
		}

		/// <summary>
		/// The constructor overwrites this default with its argument.
		/// </summary>
		private string inpPath = Module1.aae<string>(960057637);

		private bool menuShown;

		private string rptPath = Module1.aac<string>(-1301826456);

		private IContainer components;

		private Panel panel1;

		private ContextMenuStrip contextMenuStrip1;

		private NotifyIcon notifyIcon1;

		private ToolStripMenuItem openToolStripMenuItem;

		private ToolStripMenuItem toolStripMenuItem1;

		private Label label1;
	}
}
