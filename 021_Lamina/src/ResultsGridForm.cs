/*
 * Shows a Laminazione's results in a grid. The constructor stores the dictionary, culture and
 * number format, builds the controls, then fills the grid. A Ctrl key combination copies the
 * grid's clipboard content.
 */
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace Lamina
{
	public partial class ResultsGridForm : Form
	{
		private Laminazione laminazione;

		private IDizionarioMgd dictionary;

		private CultureInfo culture;

		private IContainer components;

		private DataGridView grid;

		private string numberFormat = TextVariables.EmptyNumberFormat;

		public ResultsGridForm(
			Laminazione laminazione, 
			IDizionarioMgd dictionary, 
			CultureInfo culture, 
			string numberFormat)
		{
			this.laminazione = laminazione;
			this.dictionary = dictionary;
			this.culture = culture;
			this.numberFormat = numberFormat;
			InitializeComponent();
			// This must follow InitializeComponent, because grid is created only there.
			FillGrid();
		}

		private void OnGridKeyDown(
			object sender, 
			KeyEventArgs e)
		{
			if (e.Control)
			{
				if ((int)e.KeyCode == Module1.op<int>(1934275940))
				{
					DataObject content = grid.GetClipboardContent();
					// GetClipboardContent can return null, so the clipboard is changed only when
					// there is content to copy.
					if (content != null)
					{
						Clipboard.SetDataObject(content);
					}
					e.Handled = Module1.op<int>(943872737) != 0;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			grid = new DataGridView();
			((ISupportInitialize)grid).BeginInit();
			SuspendLayout();
			grid.ColumnHeadersHeightSizeMode = (DataGridViewColumnHeadersHeightSizeMode)Module1.ot<int>(211089032);
			grid.Dock = (DockStyle)Module1.op<int>(-2015818041);
			grid.Location = new Point(Module1.ot<int>(658159384), Module1.os<int>(-856476994));
			grid.Name = TextVariables.dataGridView1;
			grid.ReadOnly = Module1.os<int>(1593184557) != 0;
			grid.Size = new Size(Module1.ot<int>(-355202249), Module1.oq<int>(-1412946849));
			grid.TabIndex = Module1.oq<int>(1943859111);
			grid.KeyDown += new KeyEventHandler(OnGridKeyDown);
			AutoScaleDimensions = new SizeF(Module1.ou<float>(2023499601), Module1.ot<float>(386825256));
			AutoScaleMode = (AutoScaleMode)Module1.oq<int>(431177704);
			ClientSize = new Size(Module1.oq<int>(-1764463488), Module1.ou<int>(-953873372));
			Controls.Add(grid);
			MaximizeBox = Module1.oq<int>(1943859111) != 0;
			MinimizeBox = Module1.ot<int>(658159384) != 0;
			Name = Module1.os<string>(-604135557);
			ShowIcon = Module1.ou<int>(906525532) != 0;
			StartPosition = (FormStartPosition)Module1.oq<int>(1998078968);
			Text = Module1.ot<string>(825298518);
			((ISupportInitialize)grid).EndInit();
			ResumeLayout(Module1.ou<int>(906525532) != 0);
		}
	}
}
