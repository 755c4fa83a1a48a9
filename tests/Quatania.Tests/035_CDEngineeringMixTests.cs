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

        [Fact]
        public void Containers_ComputedAtElementEnds_KeptInTheDrawing()
        {
            ITracciato t = Asse();
            Assert.Equal(1, t.CalcolaContainer(GROUPS.GE_ROTAZIONI, null));
            Assert.Equal(1, t.gestisciEvento(7000, 2, null));
            ITracciato letto = ITracciatoFactoryMgd.getFactory(0).getTracciato(0);
            letto.caricaDaId(t.getEntityID());
            var righe = letto.getGroup(GROUPS.GE_ROTAZIONI).Cast<IGroupMember>().ToList();
            Assert.Equal(new[] { 0, 100, 241.421, 341.421 }, righe.Select(m => System.Math.Round(R(m, 1), 3)));
            Assert.All(righe, m => Assert.Equal(-2.5, R(m, 2)));
        }

        [Fact]
        public void Profile_ParabolicCurve_TangentsGradesAndMinimumRadius()
        {
            Asse();
            IProfilo p = (IProfilo)IProfiloFactoryMgd.getFactory(3102).getProfilo(3103);
            p.setNorma((Quatania.CDEngineeringMix.Norma.INormaMgd)Quatania.CDEngineeringMix.Norma.INormaFactoryMgd.getFactory(0).getNorma(999));
            foreach (var (x, y) in new[] { (0.0, 100.0), (100.0, 104.0), (200.0, 102.0) })
                p.inserisciVertice(null, new Point3DMgd(x, y, 0));
            IVerticeMgd v = p.getPrimoVertice();
            v.Next();
            p.inserisciRaccordo(v, 3112, 2000);
            p.setDato(v, new DatoMgd(1000) { reale = 80 });
            // Grades +4% and -2%: a convex curve 2000·0.06 = 120 m long, from 40 to 160.
            var inizio = new DatoMgd(3119);
            p.getDato(v, inizio);
            Assert.Equal(40, inizio.punto.x, 6);
            Assert.Equal(101.6, inizio.punto.y, 6);
            Assert.True(p.verifica());
            p.verificaNormativa("", null);
            var verifiche = new System.Collections.ArrayList();
            v.getVerificheRaccordo(verifiche);
            VerificaMgd raggio = (VerificaMgd)verifiche[0];
            // 80 km/h: friction 0.3735, stopping distance 22.22·2.8 + 22.22²/(2·9.81·(0.3735 - 0.02)) = 133.4 m;
            // convex Rmin = D²/(2·(1.1 + 0.1 + 2·√0.11)) = 4777 m, more than the 2000 m given.
            Assert.Equal(0, raggio.risVerifica);
            Assert.Equal(4777, raggio.valLimite, 0);
            // A curve longer than the grade before it is refused.
            p.inserisciRaccordo(v, 3112, 5000);
            Assert.False(p.verifica());
        }

        [Fact]
        public void TypicalSection_PadLawPlacesTheVertex_OtherLawsReported()
        {
            Asse();
            Drawing d = Host.Drawing;
            d.Blocks["CD-SE-TIPO"] = new TableRecord { Name = "CD-SE-TIPO", Entities = { new Entity { Type = "LWPOLYLINE", Points = { new Point3DMgd(0, 0, 0), new Point3DMgd(3, 0, 0), new Point3DMgd(5, -1, 0) } } } };
            var rif = d.Add(new Entity { Type = "INSERT", Block = "CD-SE-TIPO", Points = { new Point3DMgd() } });
            var st = (ISezioneTipo)CDEngineeringFactory.allocaICDObject(ICDObjectMgd.CdIstanceTypes.CD_SEZIONE_TIPO, null);
            Quatania.CADFactoryMgd.CADFactory.GetGeneralUtils().GetCurDb(out var db);
            db.GetEntityID(out Quatania.CADInterfaceMgd.IEntityIDMgd id, rif.Handle);
            ISezioneTipoBlocco b = st.setBlocco(ISezioneTipo.TipoBlocco.BLOCCO_EL_CENTRALE, id);
            var v = b.getICVertexGroup().Cast<IGroupMember>().ToList();
            // V2: 3.5 m from V1 at -2.5%; V3 follows a law not placed here.
            v[1].setDato(new DatoMgd((int)TipoDatoSezione.SEZIONE_LEGGI) { stringa = "PAD" });
            v[1].setDato(new DatoMgd((int)TipoDatoSezione.PAD_VERTICE) { stringa = "V1" });
            v[1].setDato(new DatoMgd((int)TipoDatoSezione.PAD_DISTANZA_MISURA) { stringa = "3.5" });
            v[1].setDato(new DatoMgd((int)TipoDatoSezione.PAD_PENDENZA) { stringa = "-2.5%" });
            v[2].setDato(new DatoMgd((int)TipoDatoSezione.SEZIONE_LEGGI) { stringa = "P2P" });
            Assert.Equal(0, st.CalcolaInAmbienteVirtuale());
            Assert.Equal(new[] { "V3: legge CD_LEGGE_P2P non calcolata" }, st.getMessaggiErrore());
            Assert.Equal(-0.0875, R(v[1], (int)TipoDatoSezione.SEZIONE_Y), 6);
            Assert.Equal(1, b.UpdateDefinizioneBloccoInDrawing());
            Assert.Equal(3.5, d.Blocks["CD-SE-TIPO"].Entities[0].Points[1].x, 6);
        }
    }
}
