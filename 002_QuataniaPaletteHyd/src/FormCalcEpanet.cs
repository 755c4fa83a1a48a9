using System.IO;
using System.Windows.Forms;

namespace Quatania.PaletteHyd
{
    /// <summary>
    /// The calculation of a water network from its EPANET input file. The EPANET solver is not
    /// part of this code: the dialog names the input and the report file the solver leaves beside
    /// it, which the palette then imports.
    /// </summary>
    public class FormCalcEpanet : Form
    {
        private Label l_file;
        private Button b_ok;

        public FormCalcEpanet()
        {
            InitializeComponent();
        }

        /// <summary>0 when the input file is missing.</summary>
        public int Init(string filein, string rete, TranslationManager diz)
        {
            if (!File.Exists(filein))
                return 0;
            this.Text = diz.TrMsg("Calcolo rete") + " " + rete;
            l_file.Text = filein + "\n" + Path.ChangeExtension(filein, ".rpt");
            return 1;
        }

        private void InitializeComponent()
        {
            this.l_file = new Label { Dock = DockStyle.Fill, Padding = new Padding(8) };
            this.b_ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            this.AcceptButton = this.b_ok;
            this.ClientSize = new System.Drawing.Size(400, 120);
            this.Controls.Add(this.l_file);
            this.Controls.Add(this.b_ok);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
