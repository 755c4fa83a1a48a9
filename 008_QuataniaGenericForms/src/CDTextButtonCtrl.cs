using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quatania.GenericForms
{
	/// <summary>A text box with a "..." button on its right; a change of the text is this control's TextChanged.</summary>
	public class CDTextButtonCtrl : UserControl
	{
		protected TextBox textBox1 = new TextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };
		protected Button button1 = new Button { Dock = DockStyle.Right, Width = 24, Text = "..." };

		public CDTextButtonCtrl()
		{
			Controls.Add(textBox1);
			Controls.Add(button1);
			Size = new Size(120, 20);
			textBox1.TextChanged += (s, e) => OnTextChanged(e);
			button1.Click += (s, e) => OnButtonClick();
		}

		protected virtual void OnButtonClick() { }
	}

	/// <summary>A picture with a button over it.</summary>
	public class CDImageButtonCtrl : UserControl
	{
		protected PictureBox pictureBox1 = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.CenterImage };
		protected Button button1 = new Button { Dock = DockStyle.Right, Width = 24, Text = "..." };

		public CDImageButtonCtrl()
		{
			Controls.Add(pictureBox1);
			Controls.Add(button1);
			Size = new Size(120, 20);
			button1.Click += (s, e) => OnButtonClick();
		}

		protected virtual void OnButtonClick() { }
	}

	/// <summary>A number typed or picked on a slider from Min to Max in NStep steps.</summary>
	public class CDSliderControl : UserControl
	{
		protected TextBox textBox1 = new TextBox { Dock = DockStyle.Top };
		protected TrackBar trackBar1 = new TrackBar { Dock = DockStyle.Fill, Minimum = 0 };

		public double Min { get; set; }
		public double Max { get; set; } = 1.0;
		public int NStep { get; set; } = 10;

		public CDSliderControl()
		{
			Controls.Add(trackBar1);
			Controls.Add(textBox1);
			Size = new Size(120, 65);
			textBox1.TextChanged += (s, e) => OnTextChanged(e);
			trackBar1.Scroll += (s, e) => textBox1.Text = (Min + (Max - Min) * trackBar1.Value / trackBar1.Maximum).ToString();
		}

		/// <summary>Sets the slider's steps from Min, Max, NStep and puts it at the typed value.</summary>
		public void UpdateRange()
		{
			trackBar1.Maximum = Math.Max(1, NStep);
			if (double.TryParse(textBox1.Text, out double v) && Max > Min)
				trackBar1.Value = (int)Math.Round(Math.Min(Math.Max((v - Min) / (Max - Min), 0), 1) * trackBar1.Maximum);
		}
	}

	/// <summary>A small dialog that hosts a control, closed by its OK button (Button1).</summary>
	public class CellDetailsForm : Form
	{
		public Button Button1 = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };

		public CellDetailsForm()
		{
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			StartPosition = FormStartPosition.Manual;
			Controls.Add(Button1);
			AcceptButton = Button1;
		}
	}
}
