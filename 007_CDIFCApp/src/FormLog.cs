using System.Windows.Forms;

namespace CDIFCApp
{
    /// <summary>
    /// Shows a log file's text (the native import writes model.ifc.log).
    /// </summary>
    public class FormLog : Form
    {
        private TextBox tb_log = new TextBox();
        private Button b_ok = new Button();

        public FormLog(string title, string file, string log)
        {
            Text = title + " - " + file;
            ClientSize = new System.Drawing.Size(600, 400);
            StartPosition = FormStartPosition.CenterScreen;
            tb_log.Multiline = true;
            tb_log.ReadOnly = true;
            tb_log.ScrollBars = ScrollBars.Both;
            tb_log.WordWrap = false;
            tb_log.Dock = DockStyle.Fill;
            tb_log.Text = log.Replace("\r\n", "\n").Replace("\n", "\r\n");
            b_ok.Text = "OK";
            b_ok.Dock = DockStyle.Bottom;
            b_ok.DialogResult = DialogResult.OK;
            AcceptButton = CancelButton = b_ok;
            Controls.Add(tb_log);
            Controls.Add(b_ok);
        }
    }
}
