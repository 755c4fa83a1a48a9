using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix.Profilo;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;

namespace Quatania.GestioneDinamicita
{
    /// <summary>
    /// The dynamic variables dialog: on the left the drawing's alignments with their profiles, on the
    /// right the variables of VARDINCD.SET, each flag a check box. OK writes each variable as the sum
    /// of its checked flags.
    /// </summary>
    public class GestDinForm : Form
    {
        private IDizionarioMgd _diz = IDizionarioFactoryMgd.getFactory().getDizionario("GestioneDinamicita.dll");
        private VarDin varDin = new VarDin();
        public TreeView treeViewEnt = new TreeView { Dock = DockStyle.Left, Width = 220 };
        public TreeView treeViewGen = new TreeView { Dock = DockStyle.Fill, CheckBoxes = true };
        public Label labelNonGestiti = new Label { Dock = DockStyle.Bottom, Height = 20 };
        public Button buttonOk = new Button { Text = "OK" };
        public Button buttonAnnulla = new Button { Text = "Annulla", DialogResult = DialogResult.Cancel };

        public GestDinForm(int countNotAllocable)
        {
            Text = _diz.TrMsg("Gestione dinamicità");
            ClientSize = new Size(520, 360);
            StartPosition = FormStartPosition.CenterScreen;
            Panel pulsanti = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            buttonOk.Location = new Point(340, 4);
            buttonAnnulla.Location = new Point(425, 4);
            buttonOk.Text = _diz.TrMsg(buttonOk.Text);
            buttonAnnulla.Text = _diz.TrMsg(buttonAnnulla.Text);
            pulsanti.Controls.AddRange(new Control[] { buttonOk, buttonAnnulla });
            if (countNotAllocable > 0)
                labelNonGestiti.Text = _diz.TrMsg("Oggetti non gestibili: ") + countNotAllocable;
            Controls.AddRange(new Control[] { treeViewGen, treeViewEnt, labelNonGestiti, pulsanti });
            CancelButton = buttonAnnulla;
            buttonOk.Click += buttonOk_Click;
        }

        /// <summary>Each alignment by name, its profiles beneath it; profiles of no listed alignment at the top level.</summary>
        public void caricaTreeViewEnt(List<ITracciato> tracciati, List<IProfilo> profili)
        {
            treeViewEnt.Nodes.Clear();
            Dictionary<string, TreeNode> nodi = new Dictionary<string, TreeNode>();
            foreach (ITracciato t in tracciati)
            {
                DatoMgd nome = new DatoMgd(22400);
                t.getDato(nome);
                nodi[nome.stringa] = treeViewEnt.Nodes.Add(_diz.TrMsg("Tracciato ") + nome.stringa);
            }
            foreach (IProfilo p in profili)
            {
                string nome = p.getCartiglio().getNome() ?? "";
                (nodi.TryGetValue(nome, out TreeNode n) ? n.Nodes : treeViewEnt.Nodes).Add(_diz.TrMsg("Profilo ") + nome);
            }
            treeViewEnt.ExpandAll();
        }

        /// <summary>The variables of the file, each flag checked as the drawing's symbol holds it (the file's default when the symbol is missing).</summary>
        public void caricaTreeViewGen()
        {
            treeViewGen.Nodes.Clear();
            varDin.leggiFile(new Dictionary<string, int>(), treeViewGen);
            foreach (TreeNode n in Nodi(treeViewGen.Nodes))
            {
                CADDatoArrayMgd sym = new CADDatoArrayMgd();
                if (CADFactory.GetGeneralUtils().GetSym(Variabile(n, out int flag), sym) > 0 && sym.GetCount() > 0)
                    n.Checked = (sym[0].GetIntero() & flag) != 0;
            }
            treeViewGen.ExpandAll();
        }

        /// <summary>The variable of a node (its key is the file's "&lt;VAR&gt;" header followed by the flag).</summary>
        private static string Variabile(TreeNode n, out int flag)
        {
            int i = n.Name.IndexOf('>');
            flag = Convert.ToInt32(n.Name.Substring(i + 1));
            return n.Name.Substring(1, i - 1);
        }

        private static IEnumerable<TreeNode> Nodi(TreeNodeCollection nodi)
        {
            foreach (TreeNode n in nodi)
            {
                yield return n;
                foreach (TreeNode f in Nodi(n.Nodes))
                    yield return f;
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            Dictionary<string, int> valori = new Dictionary<string, int>();
            foreach (TreeNode n in Nodi(treeViewGen.Nodes))
            {
                string v = Variabile(n, out int flag);
                valori[v] = (valori.TryGetValue(v, out int s) ? s : 0) + (n.Checked ? flag : 0);
            }
            if (varDin.SetVarValues(valori) == 1)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
