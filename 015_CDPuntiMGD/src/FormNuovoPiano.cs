using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace CDPuntiMGD
{
    /// <summary>Asks the name of a new height plane.</summary>
    public class FormNuovoPiano : Form
    {
        private IDizionarioMgd _diz = IDizionarioFactoryMgd.getFactory().getDizionario("CDPuntiMGD.dll");
        private TextBox tb_nome = new TextBox { Name = "tb_nome", Location = new System.Drawing.Point(12, 30), Width = 260 };

        public string NomePianoQuotato => tb_nome.Text;

        public FormNuovoPiano()
        {
            Text = _diz.TrMsg("Nuovo piano quotato");
            ClientSize = new System.Drawing.Size(284, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(116, 64) };
            var annulla = new Button { Text = _diz.TrMsg("Annulla"), DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(197, 64) };
            Controls.Add(new Label { Text = _diz.TrMsg("Nome del piano quotato"), Location = new System.Drawing.Point(12, 9), AutoSize = true });
            Controls.AddRange(new Control[] { tb_nome, ok, annulla });
            AcceptButton = ok;
            CancelButton = annulla;
        }
    }
}
