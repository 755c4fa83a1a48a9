using System.Drawing;
using System.Windows.Forms;

// The wait window library (Quatania.WaitWndMgd). Its callers name its types through the namespace
// WaitWnd, so they are written there once.
namespace WaitWnd
{
	/// <summary>The animation shown beside the text (the pictures themselves are not to be had: a moving bar stands for each).</summary>
	public enum GIF_TYPE
	{
		AnimatedGif,
		DOUBLE_ARROWS,
		MoveCircles,
		PIRAMIDE,
		ROTATING_BALL,
		WAIT_PULSATING
	}

	/// <summary>A small window on top with a message and an animation, shown while a long task runs.
	/// Each Show opens a new window and Close takes it away, so one WaitWndFun may be shown again.</summary>
	public class WaitWndFun
	{
		public readonly GIF_TYPE Tipo;
		private readonly string testo;
		private readonly Color sfondo;
		private readonly Color testoColore;
		private Form finestra;

		public WaitWndFun(string testo, GIF_TYPE tipo) : this(testo, tipo, Color.Empty, Color.Empty) { }

		public WaitWndFun(string testo, GIF_TYPE tipo, Color sfondo, Color testoColore)
		{
			Tipo = tipo;
			this.testo = testo;
			this.sfondo = sfondo;
			this.testoColore = testoColore;
		}

		public void Show()
		{
			if (finestra == null)
			{
				finestra = new Form
				{
					FormBorderStyle = FormBorderStyle.None,
					StartPosition = FormStartPosition.CenterScreen,
					ShowInTaskbar = false,
					TopMost = true,
					Size = new Size(300, 90)
				};
				if (!sfondo.IsEmpty)
					finestra.BackColor = sfondo;
				if (!testoColore.IsEmpty)
					finestra.ForeColor = testoColore;
				finestra.Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = testo });
				finestra.Controls.Add(new ProgressBar { Dock = DockStyle.Bottom, Height = 12, Style = ProgressBarStyle.Marquee });
			}
			finestra.Show();
		}

		public void Refresh()
		{
			finestra?.Refresh();
		}

		public void Close()
		{
			finestra?.Close();
			finestra?.Dispose();
			finestra = null;
		}
	}

	/// <summary>The busy cursors (the animated cursor files are not to be had: the system's wait cursor stands for them).</summary>
	public class AnimatedCursors
	{
		public enum CursorType { txtWait, DamocleSwordAnimated }

		public Cursor Create(CursorType tipo) => Cursors.WaitCursor;
	}
}
