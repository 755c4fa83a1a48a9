using System.Drawing;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace PointCloudForm.Loader_pc
{
	/// <summary>The options of the PLY export: binary or ASCII, PIXY-compliant or canonical, and
	/// the decimals of the ASCII coordinates.</summary>
	public class PlyExportMessageBox : Form
	{
		private CheckBox checkBox_Binary = new CheckBox { Location = new Point(12, 12), AutoSize = true };
		private CheckBox checkBox_Pixy = new CheckBox { Location = new Point(12, 38), AutoSize = true, Text = "PIXY" };
		private Label label_Precision = new Label { Location = new Point(12, 68), AutoSize = true };
		private NumericUpDown numeric_Precision = new NumericUpDown { Location = new Point(130, 64), Width = 60, Maximum = 10, Value = 4 };
		private Button button_Ok = new Button { Location = new Point(30, 100), Text = "OK", DialogResult = DialogResult.OK };
		private Button button_Cancel = new Button { Location = new Point(120, 100), DialogResult = DialogResult.Cancel };

		public bool IsBinary => checkBox_Binary.Checked;
		public bool IsPixyCompliant => checkBox_Pixy.Checked;
		public int CoordinatePrecision => (int)numeric_Precision.Value;

		public PlyExportMessageBox()
		{
			IDizionarioMgd diz = IDizionarioFactoryMgd.getFactory().getDizionario("PointCloudInterface.dll");
			Text = diz.TrMsg("Esportazione PLY");
			checkBox_Binary.Text = diz.TrMsg("Binario");
			label_Precision.Text = diz.TrMsg("Decimali");
			button_Cancel.Text = diz.TrMsg("Annulla");
			checkBox_Binary.CheckedChanged += (s, e) => numeric_Precision.Enabled = !checkBox_Binary.Checked;
			Controls.AddRange(new Control[] { checkBox_Binary, checkBox_Pixy, label_Precision, numeric_Precision, button_Ok, button_Cancel });
			AcceptButton = button_Ok;
			CancelButton = button_Cancel;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = MinimizeBox = false;
			ClientSize = new Size(230, 140);
		}
	}
}
