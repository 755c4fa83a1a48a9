using System;
using System.Globalization;
using System.Windows.Forms;

namespace Quatania.PaletteHyd
{
    /// <summary>The sizes of the 3D network drawing: node symbols (X, Y), height, pipe thickness,
    /// and whether crossing pipes are resolved.</summary>
    public class FormAcq3D : Form
    {
        private TableLayoutPanel tlp;
        private TextBox tb_x, tb_y, tb_h, tb_sp;
        private CheckBox cb_interf;
        private Button b_ok, b_annulla;

        public FormAcq3D(TranslationManager diz)
        {
            InitializeComponent();
            TranslateForm.Translate(this.Controls, diz);
            this.Text = diz.TrMsg(this.Text);
        }

        static double Valore(TextBox tb) =>
            double.TryParse(tb.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double v) ? v : 0;

        public double GetX() => Valore(tb_x);
        public double GetY() => Valore(tb_y);
        public double GetH() => Valore(tb_h);
        public double Getsp() => Valore(tb_sp);
        public bool GetResolveInterfere() => cb_interf.Checked;

        private TextBox Riga(string testo, string valore)
        {
            var tb = new TextBox { Text = valore, Dock = DockStyle.Fill };
            tlp.Controls.Add(new Label { Text = testo, AutoSize = true, Anchor = AnchorStyles.Left });
            tlp.Controls.Add(tb);
            return tb;
        }

        private void InitializeComponent()
        {
            this.tlp = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Fill, Padding = new Padding(8) };
            this.tb_x = Riga("Dimensione X simboli", "1");
            this.tb_y = Riga("Dimensione Y simboli", "1");
            this.tb_h = Riga("Altezza", "1");
            this.tb_sp = Riga("Spessore condotte", "0.1");
            this.cb_interf = new CheckBox { Text = "Risolvi interferenze", AutoSize = true };
            this.tlp.Controls.Add(this.cb_interf);
            this.tlp.SetColumnSpan(this.cb_interf, 2);
            this.b_ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            this.b_annulla = new Button { Text = "Annulla", DialogResult = DialogResult.Cancel };
            this.tlp.Controls.Add(this.b_ok);
            this.tlp.Controls.Add(this.b_annulla);
            this.AcceptButton = this.b_ok;
            this.CancelButton = this.b_annulla;
            this.ClientSize = new System.Drawing.Size(300, 200);
            this.Controls.Add(this.tlp);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Rete 3D";
        }
    }
}
