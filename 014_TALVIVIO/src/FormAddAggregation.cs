using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quatania.CDBIM_Objects;
using Quatania.CDTranslatorMgd;

namespace TALVIVIO
{
    /// <summary>
    /// Name, description and IFC type of an assembly or pavement; OK writes them into it. A name
    /// another aggregation of the drawing already has is refused.
    /// </summary>
    public class FormAddAggregation : Form
    {
        private IDizionarioMgd diz;
        private CdAggregation agg;
        private CdAggregationManager cdam;
        private TextBox tb_name = new TextBox();
        private TextBox tb_desc = new TextBox();
        private ComboBox cb_type = new ComboBox();
        private Button b_ok = new Button();
        private Button b_cancel = new Button();

        public FormAddAggregation(IDizionarioMgd _diz, CdAggregation _agg, CdAggregationManager _cdam, bool edit)
        {
            diz = _diz;
            agg = _agg;
            cdam = _cdam;
            bool assembly = agg is CdAssembly;
            Text = diz.TrMsg(edit ? "Modifica aggregazione" : "Nuova aggregazione") + " - " + (assembly ? "ASSEMBLY" : "PAVEMENT");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 128);
            string[] labels = { "Nome", "Descrizione", "Tipo" };
            for (int i = 0; i < 3; i++)
                Controls.Add(new Label { Text = diz.TrMsg(labels[i]), Location = new Point(8, 11 + 28 * i), AutoSize = true });
            tb_name.SetBounds(100, 8, 252, 20);
            tb_desc.SetBounds(100, 36, 252, 20);
            cb_type.SetBounds(100, 64, 252, 21);
            cb_type.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_type.Items.AddRange(assembly ? (CdObjectsManager.GetIFCVersion() == CdObjectsManager.IFC4 ? CdAssembly.TypesEnum40 : CdAssembly.TypesEnum43) : CdPavement.TypesEnum);
            tb_name.Text = agg.Name ?? "";
            tb_desc.Text = agg.Description ?? "";
            cb_type.SelectedItem = agg.TypeEnum ?? "NOTDEFINED";
            if (cb_type.SelectedIndex < 0)
                cb_type.SelectedItem = "NOTDEFINED";
            b_ok.Text = "OK";
            b_ok.SetBounds(196, 98, 75, 23);
            b_ok.Click += B_ok_Click;
            b_cancel.Text = diz.TrMsg("Annulla");
            b_cancel.DialogResult = DialogResult.Cancel;
            b_cancel.SetBounds(277, 98, 75, 23);
            Controls.AddRange(new Control[] { tb_name, tb_desc, cb_type, b_ok, b_cancel });
            AcceptButton = b_ok;
            CancelButton = b_cancel;
        }

        private void B_ok_Click(object sender, System.EventArgs e)
        {
            string name = tb_name.Text.Trim();
            if (name == "" || cdam.AssemblyList.Cast<CdAggregation>().Concat(cdam.PavementList).Any(t => t != agg && t.Name == name))
            {
                MessageBox.Show(this, diz.TrMsg("Nome non valido o già esistente!"), "CIVIL Design");
                return;
            }
            agg.Name = name;
            agg.Description = tb_desc.Text;
            agg.TypeEnum = cb_type.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
