using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CadHost;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix;
using Quatania.CDEngineeringMix.Profilo;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.CDFoundationMix;
using Quatania.GestioneDinamicita;
using Xunit;

namespace Quatania.Tests
{
    /// <summary>020 on tests/data/005/strada.xml: initvardin from the start; cdgestdin's dialog behind the licence gate.</summary>
    [Collection("CDPath")]
    public class GestioneDinamicitaTests
    {
        static object Sym(Drawing d, string nome) => d.Symbols[nome].Single().Valore;

        [Fact]
        public void InitVarDin_WritesTheCheckedFlags_MissingFileWarns()
        {
            Drawing d = Strada.Apri();
            Host.Run("initvardin");
            Assert.Equal(3, Sym(d, "CDDINTRACCIATO"));
            Assert.Equal(1, Sym(d, "CDDINPROFILO"));

            d = Strada.Apri();
            string vuota = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cdpath020")).FullName + Path.DirectorySeparatorChar;
            List<string> testi;
            using (new CDPathSetting(vuota))
                testi = Strada.Dialoghi(() => GestDin.InitVarDin());
            Assert.Equal(new[] { "File non trovato: " + vuota + "VARDINCD.SET", "Errore durante l'aggiornamento delle variabili" }, testi);
            Assert.Empty(d.Symbols);

            // A file ending with a blank line: the read stops with a warning, the entries before it count.
            d = Strada.Apri();
            string cartella = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cdpath020b")).FullName + Path.DirectorySeparatorChar;
            File.WriteAllText(cartella + "VARDINCD.SET", "<CDDINPROFILO>\n<Aggiornamento dinamico del profilo>\n1,1,0\n\n");
            using (new CDPathSetting(cartella))
                testi = Strada.Dialoghi(() => GestDin.InitVarDin());
            Assert.Equal(new[] { "Errore durante la lettura del file " + cartella + "VARDINCD.SET" }, testi);
            Assert.Equal(1, Sym(d, "CDDINPROFILO"));
        }

        [Fact]
        public void GestDin_BehindTheGate_ListsTheAlignmentAndProfile_OkWritesTheSums()
        {
            Drawing d = Strada.Apri();
            // The command stops at the licence gate.
            Host.Run("cdgestdin");
            Assert.Empty(Application.OpenForms.Cast<Form>());
            // ShowForm after the gate: the whole drawing through its filter, each entity allocated.
            CADDatoArrayMgd ar = new CADDatoArrayMgd();
            CADFactory.GetEntityUtils().SSGetEntity(ar, "X", new CADDatoArrayMgd(), null, (CADDatoArrayMgd)Strada.Call(new GestDin(), "creaFiltroSelezione"), 10000);
            var tracciati = new List<ITracciato>();
            var profili = new List<IProfilo>();
            int nonAllocabili = 0;
            var wf = new WaitForm(ar.GetCount());
            wf.Show();
            foreach (var ent in ar)
            {
                wf.PerformStep();
                ICDObjectMgd obj = CDEngineeringFactory.allocaICDObject(ent.GetEntityID(), ICDObjectMgd.CdInterfaceTypes.CDENTITY);
                if (obj == null) nonAllocabili++;
                else if (obj.getCDIstanceType() == 1300) tracciati.Add((ITracciato)obj);
                else if (obj.getCDIstanceType() == 1301) profili.Add((IProfilo)obj);
            }
            wf.Close();
            // The alignment, the project profile and the ground profile (no project profile) pass the filter.
            Assert.Equal((1, 1, 1), (tracciati.Count, profili.Count, nonAllocabili));
            var f = new GestDinForm(nonAllocabili);
            f.caricaTreeViewEnt(tracciati, profili);
            f.caricaTreeViewGen();
            TreeNode asse = f.treeViewEnt.Nodes.Cast<TreeNode>().Single();
            Assert.Equal(("Tracciato ASSE1", "Profilo ASSE1"), (asse.Text, asse.Nodes[0].Text));
            Assert.Equal("Oggetti non gestibili: 1", f.labelNonGestiti.Text);
            TreeNode tr = f.treeViewGen.Nodes[0], profilo = f.treeViewGen.Nodes[1];
            Assert.Equal((2, "Profilo longitudinale"), (tr.Nodes.Count, tr.Nodes[1].Text));
            Strada.Dialoghi(() => f.ShowDialog(), (typeof(GestDinForm), x =>
            {
                tr.Nodes[1].Checked = true;
                profilo.Checked = false;
                f.buttonOk.PerformClick();
            }));
            Assert.Equal(DialogResult.OK, f.DialogResult);
            Assert.Equal(7, Sym(d, "CDDINTRACCIATO"));
            Assert.Equal(0, Sym(d, "CDDINPROFILO"));
        }
    }
}
