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

	/// <summary>A small window on top with a message and an animation, shown while a long task runs.</summary>
	public class WaitWndFun : Form
	{
		public Label labelTesto = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
		private ProgressBar animazione = new ProgressBar { Dock = DockStyle.Bottom, Height = 12, Style = ProgressBarStyle.Marquee };
		public readonly GIF_TYPE Tipo;

		public WaitWndFun(string testo, GIF_TYPE tipo) : this(testo, tipo, Color.Empty, Color.Empty) { }

		public WaitWndFun(string testo, GIF_TYPE tipo, Color sfondo, Color testoColore)
		{
			Tipo = tipo;
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			TopMost = true;
			Size = new Size(300, 90);
			if (!sfondo.IsEmpty)
				BackColor = sfondo;
			if (!testoColore.IsEmpty)
				ForeColor = testoColore;
			labelTesto.Text = testo;
			Controls.Add(labelTesto);
			Controls.Add(animazione);
		}
	}

	/// <summary>The busy cursors (the animated cursor files are not to be had: the system's wait cursor stands for them).</summary>
	public class AnimatedCursors
	{
		public enum CursorType { txtWait, DamocleSwordAnimated }

		public Cursor Create(CursorType tipo) => Cursors.WaitCursor;
	}
}
