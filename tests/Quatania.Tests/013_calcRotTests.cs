using System.Collections;
using System.Linq;
using System.Windows.Forms;
using CadHost;
using Quatania.calcRot;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;
using Xunit;

namespace Quatania.Tests
{
    /// <summary>013 behind the licence gate on tests/data/005/strada.xml: calcrot's command code after the gate, its dialog driven as a user would.</summary>
    public class calcRotTests
    {
        static ToolStripButton B(Form f, string nome) => Strada.F<ToolStripButton>(f, nome);
        static CDGridControl Griglia(CalcRotForm f) => f.TabControl1.SelectedTab.Controls.OfType<CDGridControl>().Single();
        static double V(IDatiRecord r, int codice) { var d = new DatoMgd(); r.getDato(codice, d); return d.reale; }
        static IDatiRecord Riga(CalcRotForm f, int i) => ((IEnumerable)Griglia(f).DataTable).Cast<IDatiRecord>().ElementAt(i);

        [Fact]
        public void CalcRot_Recalculations_LaneColumns_CopyAndOkKeepsTheRotations()
        {
            Drawing d = Strada.Apri();
            d.Find("A1").XData["CD-CIVIL_DESIGN-CD-PD"].Add(new Quatania.CADInterfaceMgd.CADDato(1070, 3));
            Host.Run("calcrot");
            Assert.Empty(Application.OpenForms.Cast<Form>());
            // The plain line L9 is no alignment: asked again, then ASSE1.
            Host.Answer("L9", "A1");
            string copia = null;
            Strada.Dialoghi(() => new calcRotCommand().Esegui(), (typeof(CalcRotForm), x =>
            {
                var f = (CalcRotForm)x;
                f.TabControl1.SelectedIndex = 3;
                Assert.True(B(f, "RicalcolaRotazioni").Enabled);
                // Roof 2.5% on the straights, at both ends of each of the 3 elements.
                Assert.Equal(6, Griglia(f).DataGridView1.Rows.Count);
                Riga(f, 1).setDato(new DatoMgd(1513) { reale = -4 });
                Griglia(f).DataGridView1.ClearSelection();
                foreach (DataGridViewCell c in Griglia(f).DataGridView1.Rows[1].Cells) c.Selected = c.Visible;
                B(f, "Copia").PerformClick();
                copia = Clipboard.GetText();
                B(f, "RicalcolaRotazioni").PerformClick();
                Assert.Equal(-2.5, V(Riga(f, 1), 1513));
                Assert.Equal(new[] { -2.5, -2.5 }, f.cdChartControl1.Series.Select(s => s.Valori[1]));
                Assert.Equal(623.607, f.cdChartControl1.EndProg, 3);
                Riga(f, 5).setDato(new DatoMgd(1514) { reale = 3 });

                // Widenings: axis 110 at station 0, 3.5 m a side at 2.5%: the alignment's section
                // holds three lanes left, nothing right (two); the column dialog keeps them.
                f.TabControl1.SelectedIndex = 4;
                Strada.Dialoghi(() => B(f, "Personalizza").PerformClick(), (typeof(ImpostazioneColonne), c => ((ImpostazioneColonne)c).buttonOk.PerformClick()));
                B(f, "RicalcolaAllargamenti").PerformClick();
                Assert.Equal(new[] { 109.97083, 109.94167, 109.9125, 109.95625, 109.9125 }, new[] { 1531, 1532, 1533, 1541, 1542 }.Select(k => System.Math.Round(V(Riga(f, 0), k), 5)));
                IParametri p = null;
                Griglia(f).DataTable.getCodiciRecord(new ArrayList(), ref p, 7000);
                Assert.Equal(0, p.setDato(new DatoMgd(22001) { intero = 0 }));
                p.setDato(new DatoMgd(22001) { intero = 2 });
                Strada.Dialoghi(() => B(f, "Personalizza").PerformClick(), (typeof(ImpostazioneColonne), c => ((ImpostazioneColonne)c).buttonOk.PerformClick()));
                B(f, "RicalcolaAllargamenti").PerformClick();
                // Two left lanes of 1.75 m: the second edge 0.0875 m below the axis.
                Assert.Equal(109.9125, V(Riga(f, 0), 1532), 4);
                Assert.Equal(109.95625, V(Riga(f, 0), 1531), 5);
                Assert.Contains("Ciglio sinistro corsia 2", Griglia(f).DataGridView1.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Strada.F<Button>(f, "Ok").PerformClick();
            }));
            Assert.Contains("-4", copia);
            // OK kept the rotations: slope right 3% at the end.
            Assert.Equal(3.0, d.Find("A1").XData["CD-CIVIL_DESIGN-CD-ROT"].Last().Valore);

            // A new run remembers the lane counts set on the widenings tab.
            Host.Answer("A1");
            Strada.Dialoghi(() => new calcRotCommand().Esegui(), (typeof(CalcRotForm), x =>
            {
                var f = (CalcRotForm)x;
                f.TabControl1.SelectedIndex = 4;
                B(f, "RicalcolaAllargamenti").PerformClick();
                Assert.Equal(109.9125, V(Riga(f, 0), 1532), 4);
                Strada.F<Button>(f, "Cancel").PerformClick();
            }));
        }
    }
}
