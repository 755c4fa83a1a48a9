using System.Drawing;
using System.Windows.Forms;
using Quatania.CDEngineeringMix.Norma;
using Quatania.CDFoundationMix;
using Quatania.CDTranslatorMgd;
using Quatania.GenericForms;

namespace Quatania.Normative
{
    /// <summary>The norm dialog: a sheet of a copy of the norm; OK hands the copy back.</summary>
    public class ImpostaNormative : Form
    {
        private static IDizionarioMgd _diz = IDizionarioFactoryMgd.getFactory().getDizionario("Normative.dll");
        public CDDictionaryControl foglio = new CDDictionaryControl { Dock = DockStyle.Fill };
        public Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(230, 6) };
        public Button buttonAnnulla = new Button { Text = "Annulla", DialogResult = DialogResult.Cancel, Location = new Point(315, 6) };

        private ImpostaNormative()
        {
            Text = _diz.TrMsg("Imposta normativa");
            ClientSize = new Size(400, 300);
            StartPosition = FormStartPosition.CenterParent;
            Panel pulsanti = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            buttonAnnulla.Text = _diz.TrMsg(buttonAnnulla.Text);
            pulsanti.Controls.AddRange(new Control[] { buttonOk, buttonAnnulla });
            Controls.AddRange(new Control[] { foglio, pulsanti });
            AcceptButton = buttonOk;
            CancelButton = buttonAnnulla;
        }

        /// <summary>Edits a copy of norma; on OK norma is the copy.</summary>
        public static DialogResult ImpostaNormativaFactory(ref INormaMgd norma)
        {
            INormaMgd copia = (INormaMgd)((ICDObjectMgd)norma).getCopia();
            using (ImpostaNormative f = new ImpostaNormative())
            {
                f.foglio.setDictionaryData(copia, 0);
                DialogResult r = f.ShowDialog();
                if (r == DialogResult.OK)
                    norma = copia;
                return r;
            }
        }
    }
}
