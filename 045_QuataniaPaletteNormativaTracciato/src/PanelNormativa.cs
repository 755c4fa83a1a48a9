using System.Drawing;
using System.Windows.Forms;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;

namespace Quatania.PaletteNormativaTracciato
{
    /// <summary>
    /// The norm of an alignment as a sheet of its data (category, design speeds, greatest grade,
    /// curve kind), edited in place on the alignment given to aggiorna.
    /// </summary>
    public class PanelNormativa : UserControl
    {
        private IDizionarioMgd _diz = IDizionarioFactoryMgd.getFactory().getDizionario("PaletteNormativaTracciato.dll");
        private CDDictionaryControl foglio = new CDDictionaryControl { Dock = DockStyle.Fill };
        private readonly int tipoTracciato;

        /// <summary>Codes the sheet shows but does not edit, and what may be done on the platforms and on the norm (0 nothing).</summary>
        public int ReadOnlyDato { get; set; }
        public int AddPiattaformaAllowed { get; set; }
        public int RemovePiattaformaAllowed { get; set; }
        public int ChangeNormaAllowed { get; set; }

        public PanelNormativa(int tipoTracciato)
        {
            this.tipoTracciato = tipoTracciato;
            Dock = DockStyle.Fill;
            Controls.Add(foglio);
        }

        /// <summary>Shows the alignment's norm; it is read-only when the norm may not be changed.</summary>
        public void aggiorna(ITracciato tracciato)
        {
            DatoMgd nome = new DatoMgd(22400);
            tracciato.getDato(nome);
            Name = _diz.TrMsg(tipoTracciato == 0 ? "Normativa ferroviaria " : "Normativa stradale ") + nome.stringa;
            foglio.ReadOnly = ChangeNormaAllowed == 0;
            foglio.setDictionaryData(tracciato.getNormativa(0), 0);
        }
    }

    /// <summary>The dialog that holds a PanelNormativa in panel1.</summary>
    public class NormativaTracciatoForm : Form
    {
        private IDizionarioMgd _diz = IDizionarioFactoryMgd.getFactory().getDizionario("PaletteNormativaTracciato.dll");
        public Panel panel1 = new Panel { Dock = DockStyle.Fill };
        public Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(230, 6) };
        public Button buttonAnnulla = new Button { Text = "Annulla", DialogResult = DialogResult.Cancel, Location = new Point(315, 6) };

        public NormativaTracciatoForm()
        {
            ClientSize = new Size(400, 300);
            StartPosition = FormStartPosition.CenterParent;
            Panel pulsanti = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            buttonAnnulla.Text = _diz.TrMsg(buttonAnnulla.Text);
            pulsanti.Controls.AddRange(new Control[] { buttonOk, buttonAnnulla });
            Controls.AddRange(new Control[] { panel1, pulsanti });
            AcceptButton = buttonOk;
            CancelButton = buttonAnnulla;
        }
    }
}
