using System.Drawing;
using System.Windows.Forms;

namespace Quatania.GestioneDinamicita
{
    /// <summary>Progress window while the drawing is scanned: one step per entity.</summary>
    public class WaitForm : Form
    {
        private ProgressBar progressBar = new ProgressBar { Dock = DockStyle.Fill, Step = 1 };

        public WaitForm(int passi)
        {
            Text = "Civil Design";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 24);
            ControlBox = false;
            progressBar.Maximum = passi;
            Controls.Add(progressBar);
        }

        public void PerformStep()
        {
            progressBar.PerformStep();
        }
    }
}
