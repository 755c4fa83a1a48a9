using System;
using System.Globalization;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace RensaFen
{
    /// <summary>
    /// Nash n and k [s] from the Horton ratios of the basin (RB, RL, RA from ParametriHorton) with
    /// Rosso's formulas: n = 3.29 (RB/RA)^0.78 RL^0.07, k = 0.70 (RA/(RB RL))^0.48 L/v.
    /// </summary>
    public class ParametriNash : Form
    {
        private IDizionarioMgd _diz = IDizionarioFactoryMgd.getFactory().getDizionario("RensaFen.dll");
        public NumberFormatInfo provider = new NumberFormatInfo();

        public RensaFenForm Form_chiamante;
        public ParametriHorton Horton = new ParametriHorton();
        /// <summary>With true, the Horton dialog opens as soon as this form is shown (cdhorton), once:
        /// Mono raises Shown again when the Strahler pick shows the form anew.</summary>
        public bool ApriHorton;

        public double NNash, KNash;
        public TextBox tb_RB, tb_RL, tb_RA, tb_ordine, tb_L, tb_v;
        private Label l_n, l_k;

        public ParametriNash()
        {
            Text = "Parametri di Nash";
            ClientSize = new System.Drawing.Size(330, 260);
            StartPosition = FormStartPosition.CenterParent;
            tb_RB = Campo("RB", 0);
            tb_RL = Campo("RL", 1);
            tb_RA = Campo("RA", 2);
            tb_ordine = Campo("Ordine massimo", 3);
            tb_L = Campo("L asta principale [m]", 4);
            tb_v = Campo("v [m/s]", 5);
            l_n = new Label { Left = 10, Top = 190, AutoSize = true };
            l_k = new Label { Left = 160, Top = 190, AutoSize = true };
            Controls.Add(l_n);
            Controls.Add(l_k);
            Bottone("Horton...", 10, b_horton_Click);
            Bottone("Calcola", 90, b_calcola_Click);
            Bottone("OK", 170, b_OK_Click).DialogResult = DialogResult.OK;
            Bottone("Annulla", 250, null).DialogResult = DialogResult.Cancel;
            foreach (Control c in Controls)
                c.Text = _diz.TrMsg(c.Text);
            Text = _diz.TrMsg(Text);
            Horton.Form_chiamante = this;
            Shown += (s, e) => { if (ApriHorton) { ApriHorton = false; b_horton_Click(this, EventArgs.Empty); } };
        }

        private TextBox Campo(string testo, int riga)
        {
            Controls.Add(new Label { Text = testo, Left = 10, Top = 12 + riga * 28, AutoSize = true });
            TextBox tb = new TextBox { Left = 160, Top = 10 + riga * 28, Width = 150 };
            Controls.Add(tb);
            return tb;
        }

        private Button Bottone(string testo, int x, EventHandler click)
        {
            Button b = new Button { Text = testo, Left = x, Top = 220, Width = 75 };
            if (click != null)
                b.Click += click;
            Controls.Add(b);
            return b;
        }

        public void b_horton_Click(object sender, EventArgs e)
        {
            if (Horton.N.Count > 0)
            {
                Horton.OrdineMax = Horton.N.Count;
                Horton.setDataToForm();
            }
            else
            {
                int ordine;
                Horton.OrdineMax = int.TryParse(tb_ordine.Text, out ordine) && ordine > 0 ? ordine : 3;
                Horton.InizializzaForm(1);
            }
            if (Horton.ShowDialog(this) == DialogResult.OK)
                setHorton();
        }

        /// <summary>Takes the mean ratios, the order and, when picked from the drawing, L.</summary>
        public void setHorton()
        {
            tb_RB.Text = Horton.RB_m.ToString("F", provider);
            tb_RL.Text = Horton.RL_m.ToString("F", provider);
            tb_RA.Text = Horton.RA_m.ToString("F", provider);
            tb_ordine.Text = Horton.OrdineMax.ToString();
            if (Horton.LungAstaOrdineMax > 0)
                tb_L.Text = Horton.LungAstaOrdineMax.ToString("F", provider);
        }

        public bool Calcola()
        {
            double rb, rl, ra, l, v;
            try
            {
                rb = Convert.ToDouble(tb_RB.Text, provider);
                rl = Convert.ToDouble(tb_RL.Text, provider);
                ra = Convert.ToDouble(tb_RA.Text, provider);
                l = Convert.ToDouble(tb_L.Text, provider);
                v = Convert.ToDouble(tb_v.Text, provider);
            }
            catch (Exception)
            {
                l_n.Text = _diz.TrMsg("Valori non validi!");
                l_k.Text = "";
                return false;
            }
            NNash = 3.29 * Math.Pow(rb / ra, 0.78) * Math.Pow(rl, 0.07);
            KNash = 0.70 * Math.Pow(ra / (rb * rl), 0.48) * l / v;
            l_n.Text = "n = " + NNash.ToString("F", provider);
            l_k.Text = "k [s] = " + KNash.ToString("F", provider);
            return true;
        }

        void b_calcola_Click(object sender, EventArgs e)
        {
            Calcola();
        }

        void b_OK_Click(object sender, EventArgs e)
        {
            if (!Calcola())
                DialogResult = DialogResult.None;
        }
    }
}
