using System.Collections.Generic;
using System.IO;
using System.Linq;
using CadHost;
using Quatania.CDEngineeringMix;
using Quatania.CDEngineeringMix.Profilo;
using Quatania.CDEngineeringMix.Sezione;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericDatoMgd;
using Xunit;

namespace Quatania.Tests
{
    /// <summary>The road engine's own rules, on the drawing of 011's tests.</summary>
    public class CDEngineeringMixTests
    {
        static ITracciato Asse()
        {
            string file = Path.Combine(Path.GetTempPath(), "strada035.xml");
            File.Copy(Path.Combine(Dati(), "strada.xml"), file, true);
            Host.Open(file);
            Host.Answer("A1");
            return ITracciatoFactoryMgd.getFactory(0).selezionaTracciato("", 1, 1);
        }

        static string Dati([System.Runtime.CompilerServices.CallerFilePath] string here = "") => Path.Combine(Path.GetDirectoryName(here), "..", "data", "011");

        static ISezioniMgd Sezioni(ITracciato t, params (string, double)[] elenco)
        {
            var s = (ISezioniMgd)CDEngineeringFactory.allocaICDObject(2535);
            s.Inizializza(4017);
            t.caricaSezioniPlanimetriche(s);
            foreach (IGroupMember m in s.getSezioniGroup()) s.getSezioniGroup().Remove(m);
            foreach (var (nome, prog) in elenco)
            {
                var x = (ISezioneMgd)CDEngineeringFactory.allocaICDObject(2534);
                x.setDato(new DatoMgd(4000) { stringa = nome });
                x.setDato(new DatoMgd(4002) { reale = prog });
                s.getSezioniGroup().addNew(x);
            }
            return s;
        }

        static List<IGroupMember> Righe(ISezioniMgd s) => s.getSezioniGroup().Cast<IGroupMember>().ToList();
        static double R(IDatiComplex o, int c) { var d = new DatoMgd(); o.getDato(c, d); return d.reale; }

        [Fact]
        public void Partial_FirstMustBeZero_NextMustStayBeforeTheFollowing()
        {
            ITracciato t = Asse();
            ISezioniMgd s = Sezioni(t, ("1", 0), ("2", 50), ("3", 120));
            List<IGroupMember> r = Righe(s);
            Assert.Equal(50, R(r[1], 4001), 6);
            r[0].setDato(new DatoMgd(4001) { reale = 5 });
            Assert.Equal(-1, s.OnEdit(4001, r[0]));
            r[1].setDato(new DatoMgd(4001) { reale = 130 });
            Assert.Equal(-2, s.OnEdit(4001, r[1]));
            Assert.Equal(50, R(r[1], 4002), 6);
            r[1].setDato(new DatoMgd(4001) { reale = 80 });
            Assert.Equal(1, s.OnEdit(4001, r[1]));
            Assert.Equal(80, R(r[1], 4002), 6);
            // While pasting, partials are refused and stations out of range are clamped.
            s.MassiveWork(1);
            r[2].setDato(new DatoMgd(4002) { reale = 900 });
            Assert.Equal(-7, s.OnEdit(4002, r[2]));
            Assert.Equal(341.421, R(r[2], 4002), 3);
        }

        [Fact]
        public void Rename_NumbersFlaggedSections_BisKeepsThePreviousNumber()
        {
            ITracciato t = Asse();
            ISezioniMgd s = Sezioni(t, ("a", 0), ("bbis", 10), ("c", 20), ("d", 30));
            foreach (IGroupMember m in Righe(s).Take(3)) s.ActiveFlagRename(m);
            s.Rename(7, "S", "", "bis", "", "", "");
            Assert.Equal(new[] { "S7", "S7bis", "S8", "d" }, Righe(s).Select(m => { var d = new DatoMgd(); m.getDato(4000, d); return d.stringa; }));
        }
    }
}
