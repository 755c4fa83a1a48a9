using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quatania.CADFactoryMgd;
using Quatania.CDTranslatorMgd;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;

namespace Quatania.calcRot
{
    /// <summary>How the dialog was left.</summary>
    public enum calcRotFormExitCode { None }

    /// <summary>
    /// The command calcrot: the user picks an alignment; the dialog shows its general data, elements,
    /// norm, rotations (tab 3) and widenings (tab 4), the chart the cross slopes; OK keeps the rotations
    /// in the drawing.
    /// </summary>
    public class calcRotCommand
    {
        private IDizionarioMgd _diz = IDizionarioFactoryMgd.getFactory().getDizionario("calcrot.dll");
        private ITracciato tracciato;
        private CalcRotForm form;

        public static void Start(int activationType)
        {
            if (!CADFactory.GetGeneralUtils().IsCDInizializzato()) return;
            new calcRotCommand().Esegui();
        }

        public void Esegui()
        {
            tracciato = ITracciatoFactoryMgd.getFactory(0).selezionaTracciato(_diz.TrMsg("Selezionare il tracciato: "), 1, 1);
            if (tracciato == null) return;
            form = new CalcRotForm(tracciato, this);
            form.addTab(Tab("Dati generali", Dizionario(tracciato)));
            form.addTab(Tab("Elementi", new CDGridControl(tracciato.getContainer(1501), 7000)));
            form.addTab(Tab("Normativa", Dizionario(tracciato.getNormativa(0))));
            form.addTab(Tab("Rotazioni", new CDGridControl(tracciato.getContainer(1500), 7000)));
            form.addTab(Tab("Allargamenti", new CDGridControl(tracciato.getContainer(1502), 7000)));
            drawChart();
            if (form.ShowDialog() == DialogResult.OK)
                tracciato.salvaRotazioni();
            form.Dispose();
        }

        private TabPage Tab(string testo, Control c)
        {
            TabPage p = new TabPage(_diz.TrMsg(testo));
            c.Dock = DockStyle.Fill;
            p.Controls.Add(c);
            return p;
        }

        private static CDDictionaryControl Dizionario(IDatiDictionary dati)
        {
            CDDictionaryControl c = new CDDictionaryControl();
            c.setDictionaryData(dati, 0);
            return c;
        }

        /// <summary>The cross slopes left and right along the alignment, from the rotations table.</summary>
        public void drawChart()
        {
            IDatiRecord[] righe = ((IEnumerable)tracciato.getContainer(1500)).Cast<IDatiRecord>().ToArray();
            double[] prog = righe.Select(r => Valore(r, 1510)).ToArray();
            var chart = form.cdChartControl1;
            chart.ClearSeries();
            chart.Title = _diz.TrMsg("Rotazioni");
            if (prog.Length == 0) return;
            chart.IniProg = prog.First();
            chart.EndProg = prog.Last();
            chart.AddSerie(_diz.TrMsg("Pendenza sinistra"), Color.Blue, prog, righe.Select(r => Valore(r, 1513)).ToArray());
            chart.AddSerie(_diz.TrMsg("Pendenza destra"), Color.Green, prog, righe.Select(r => Valore(r, 1514)).ToArray());
        }

        private static double Valore(IDatiRecord r, int codice)
        {
            DatoMgd d = new DatoMgd();
            r.getDato(codice, d);
            return d.reale;
        }
    }
}
