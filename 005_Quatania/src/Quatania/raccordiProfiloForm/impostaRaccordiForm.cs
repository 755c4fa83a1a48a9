using System;
using System.Drawing;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace Quatania.raccordiProfiloForm
{
    /// <summary>
    /// "Imposta Raccordi": the kind of every vertical curve (3111 circular, 3112 parabolic), the
    /// design speed (from the alignment's diagram or the constant vpCost, in the range
    /// intervalloVelocita) and whether the curves must grant overtaking or lane change sight.
    /// </summary>
    public class impostaRaccordiForm : Form
    {
        public int tipoRaccordo = 3112;
        public bool vpDiag;
        public double vpCost;
        public string intervalloVelocita = "";
        public bool sorpasso;
        public bool cambiamentoCorsia;

        private IDizionarioMgd diz = IDizionarioFactoryMgd.getFactory().getDizionario("raccordiProfiloForm.dll");
        public ComboBox comboBoxTipo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(140, 10), Width = 130 };
        public CheckBox checkBoxDiagramma = new CheckBox { Text = "Velocità da diagramma", Location = new Point(10, 40), Width = 260 };
        public TextBox textBoxVp = new TextBox { Location = new Point(140, 68), Width = 130 };
        public Label labelIntervallo = new Label { Location = new Point(10, 96), Width = 260 };
        public CheckBox checkBoxSorpasso = new CheckBox { Text = "Visibilità per il sorpasso", Location = new Point(10, 120), Width = 260 };
        public CheckBox checkBoxCorsia = new CheckBox { Text = "Visibilità per il cambiamento di corsia", Location = new Point(10, 146), Width = 260 };
        public Button buttonOk = new Button { Text = "OK", Location = new Point(110, 180) };
        public Button buttonAnnulla = new Button { Text = "Annulla", DialogResult = DialogResult.Cancel, Location = new Point(195, 180) };

        public impostaRaccordiForm()
        {
            Text = diz.TrMsg("Imposta Raccordi");
            ClientSize = new Size(285, 215);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            comboBoxTipo.Items.AddRange(new object[] { diz.TrMsg("Circolare"), diz.TrMsg("Parabolico") });
            foreach (Control c in new Control[] { checkBoxDiagramma, checkBoxSorpasso, checkBoxCorsia, buttonOk, buttonAnnulla })
                c.Text = diz.TrMsg(c.Text);
            Controls.AddRange(new Control[] { new Label { Text = diz.TrMsg("Tipo raccordo:"), Location = new Point(10, 13) }, comboBoxTipo, checkBoxDiagramma,
                new Label { Text = diz.TrMsg("Vp (km/h):"), Location = new Point(10, 71) }, textBoxVp, labelIntervallo, checkBoxSorpasso, checkBoxCorsia, buttonOk, buttonAnnulla });
            CancelButton = buttonAnnulla;
            checkBoxDiagramma.CheckedChanged += (s, e) => textBoxVp.Enabled = !checkBoxDiagramma.Checked;
            buttonOk.Click += buttonOk_Click;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            comboBoxTipo.SelectedIndex = tipoRaccordo == 3111 ? 0 : 1;
            checkBoxDiagramma.Checked = vpDiag;
            textBoxVp.Text = vpCost.ToString();
            labelIntervallo.Text = intervalloVelocita;
            checkBoxSorpasso.Checked = sorpasso;
            checkBoxCorsia.Checked = cambiamentoCorsia;
        }

        /// <summary>Takes the choices; a constant speed that is no number leaves vpCost as it was.</summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            tipoRaccordo = comboBoxTipo.SelectedIndex == 0 ? 3111 : 3112;
            vpDiag = checkBoxDiagramma.Checked;
            if (!vpDiag && double.TryParse(textBoxVp.Text, out double v))
                vpCost = v;
            sorpasso = checkBoxSorpasso.Checked;
            cambiamentoCorsia = checkBoxCorsia.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}
