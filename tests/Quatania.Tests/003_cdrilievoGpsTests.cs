using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CadHost;
using CDTOPOGRAFIA_MGD;
using Quatania.cdrilievo;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;
using Xunit;

namespace Quatania.Tests
{
	/// <summary>
	/// 003's GPS tools, known points from TAF and PfPoints.txt, the field book from coordinates.
	/// gps.lll: GPS stations G1 (lon 15, lat 37.5, h 100), G2 (same place, h 110, no baselines), G1 again;
	/// the baselines are east-north-up offsets at G1 turned into geocentric vectors: P1 (100, 0, 1),
	/// P2 (30, 40, 0), P3 (0, 0, 10) = 10 u, P4 (-20, 0, 0); u = (0.76632, 0.20533, 0.60876).
	/// </summary>
	public partial class cdrilievoTests
	{
		const double Gon = 200 / Math.PI;
		static readonly double[] U10 = { 7.6632, 2.0533, 6.0876 };

		static void Vettore(IGroupMember l, double dx, double dy, double dz)
		{
			Assert.Equal(new[] { dx, dy, dz }, new[] { 25245, 25246, 25247 }.Select(c => N(l, c)), new Vicino(0.0005));
		}
		sealed class Vicino : IEqualityComparer<double>
		{
			readonly double t;
			public Vicino(double tolleranza) { t = tolleranza; }
			public bool Equals(double a, double b) => Math.Abs(a - b) <= t;
			public int GetHashCode(double a) => 0;
		}
		static IGroup Baseline(IGroupMember stazione) => ((ITO_StazioneGps)stazione.getContenuto()).getLettureGps();
		static Func<Form, bool> Premi(Type t, Func<Form, Control> b) => f =>
		{
			if (f.GetType() != t) return false;
			f.BeginInvoke(new Action(() => ((Button)b(f)).PerformClick()));
			return true;
		};

		[Fact]
		public void Gps_EmptyStationsRemoved_SameNamesJoined()
		{
			using (var s = new Sessione("gps.lll"))
			{
				s.Seleziona("Stazioni Gps");
				Click(s.Form, "eliminaStazioniGPSVuote_Click");
				Assert.Equal(new[] { "G1", "G1" }, Nomi(s.R.getStazioniGps(), STAZIONIGPS.NOME));
				Click(s.Form, "raggruppaStazioniConStessoNome_Click");
				IGroupMember g1 = Membri(s.R.getStazioniGps()).Single();
				Assert.Equal(new[] { "P1", "P2", "P3", "P4" }, Nomi(Baseline(g1), 25240));
				Vettore(Punto(Baseline(g1), "P4", 25240), 5.1764, -19.3185, 0);
				Assert.Equal(new[] { "G1" }, s.Albero.SelectedNode.Nodes.Cast<TreeNode>().Select(n => n.Text));
			}
		}

		/// <summary>The current GPS station only (data kept), then all: Hz from north, V from the zenith, slope distance of each ENU offset; Hs/Hp the antenna heights.</summary>
		[Fact]
		public void GpsToStazioniLetture_CurrentThenAll_ReadingsFromTheBaselines()
		{
			var testi = new List<string>();
			using (var s = new Sessione())
			using (new Risposte(Messaggio(testi)))
				Click(s.Form, "gPSStazioniELettureToolStripMenuItem_Click");
			Assert.Equal(new[] { "Non sono presenti Stazioni GPS!" }, testi);
			using (var s = new Sessione("gps.lll"))
			{
				s.Seleziona("Stazioni Gps");
				s.Griglia.setCurrentRecord((IDatiRecord)Membri(s.R.getStazioniGps())[1]);
				using (new Risposte(Ok<FormGpsToStazLett>(f => ((CheckBox)F(f, "ck_stazCorr")).Checked = ((CheckBox)F(f, "ck_noCancel")).Checked = true)))
					Click(s.Form, "gPSStazioniELettureToolStripMenuItem_Click");
				Assert.Equal(new[] { "G2" }, Nomi(s.R.getStazioni(), STAZIONI.NOME));
				Assert.Equal(3, Membri(s.R.getStazioniGps()).Count);
				using (new Risposte(Ok<FormGpsToStazLett>()))
					Click(s.Form, "gPSStazioniELettureToolStripMenuItem_Click");
				Assert.Empty(Membri(s.R.getStazioniGps()));
				Assert.Equal(new[] { "G2", "G1", "G2", "G1" }, Nomi(s.R.getStazioni(), STAZIONI.NOME));
				ITO_Stazione g1 = Stazione(s.R, "G1");
				Assert.Equal(1.6, N((IDatiComplex)g1, STAZIONI.HS), 3);
				foreach (var (nome, hz, v, d) in new[] { ("P1", 100.0, Math.Atan2(100, 1) * Gon, Math.Sqrt(10001)), ("P2", Math.Atan2(30, 40) * Gon, 100.0, 50.0) })
				{
					IGroupMember l = Punto(g1.getLetture(), nome, 25020);
					Assert.Equal(hz, N(l, 25021), 3);
					Assert.Equal(v, N(l, 25022), 3);
					Assert.Equal(d, N(l, 25023), 3);
					Assert.Equal(1.8, N(l, 25024), 3);
				}
			}
		}

		/// <summary>On G1's baselines: P3 to the archive (lon/lat of G1, 10 m higher), P1 moved to G2 (10 m higher: its vector less 10 u), P2 swapped with G1.</summary>
		[Fact]
		public void GpsBaselines_ToArchiveMovedAndSwapped()
		{
			string archivio = Path.Combine(Cd, "ArchivioGPS.txt");
			File.Delete(archivio);
			using (var s = new Sessione("gps.lll"))
			{
				var testi = new List<string>();
				s.Seleziona("Stazioni Gps", "G1");
				List<IGroupMember> g = Membri(s.R.getStazioniGps()), l = Membri(Baseline(g[0]));
				s.SelezionaRighe(2);
				using (new Risposte(Messaggio(testi)))
					Click(s.Form, "aggiungiAdArchivioGPS_Click");
				Assert.Equal(new[] { "Elemento aggiunto all'archivio punti GPS!" }, testi);
				string[] p3 = File.ReadAllLines(archivio).Single().Split('|');
				Assert.Equal("P3", p3[0]);
				Assert.Equal(new[] { 15, 37.5, 110 }, p3.Skip(1).Take(3).Select(x => Math.Round(double.Parse(x, CultureInfo.InvariantCulture), 4)));

				s.Griglia.setCurrentRecord((IDatiRecord)l[0]);
				s.SelezionaRighe(0);
				using (new Risposte(Ok<elencoPunti>(f => f.panel.Controls.OfType<CDGridControl>().Single().setCurrentRecord((IDatiRecord)g[1]))))
					Click(s.Form, "spostaBaselinee_Click");
				Assert.Equal(new[] { "P2", "P3" }, Nomi(Baseline(g[0]), 25240));
				Vettore(Punto(Baseline(g[1]), "P1", 25240), -25.1156 - U10[0], 96.7979 - U10[1], 0.6088 - U10[2]);

				s.Griglia.setCurrentRecord((IDatiRecord)l[1]);
				Click(s.Form, "scambiaVerticeStazione_Click");
				Assert.Equal("P2", V(g[0], STAZIONIGPS.NOME));
				Assert.Equal(1.8, N(g[0], 25202), 3);
				Assert.Equal("P2", s.Albero.SelectedNode.Text);
				Assert.Equal(new[] { "G1", "P3" }, Nomi(Baseline(g[0]), 25240));
				Vettore(Punto(Baseline(g[0]), "G1", 25240), 31.2853, -22.6754, -31.7341);
				Vettore(Punto(Baseline(g[0]), "P3", 25240), U10[0] + 31.2853, U10[1] - 22.6754, U10[2] - 31.7341);
			}
		}

		/// <summary>Baselines from G1 to an archive point 10 m above it and to a latitude/longitude point 10 m below.</summary>
		[Fact]
		public void GpsLetture_FromTheArchiveAndFromLatLon()
		{
			File.WriteAllText(Path.Combine(Cd, "ArchivioGPS.txt"), "Q1|15|37.5|110|PALO|archivio|0|0|1.7\r\n");
			using (var s = new Sessione("gps.lll"))
			{
				var testi = new List<string>();
				s.Seleziona("Stazioni Gps", "G1");
				IGroup g1 = Baseline(Membri(s.R.getStazioniGps())[0]);
				using (new Risposte(Ok<FormArchivioGPS>(), Messaggio(testi)))
					Click(s.Form, "aggiungiLettureDaArchivioPuntiGPSToolStripMenuItem_Click");
				IGroupMember q1 = Punto(g1, "Q1", 25240);
				Vettore(q1, U10[0], U10[1], U10[2]);
				Assert.Equal(1.7, N(q1, 25242), 3);
				Assert.Equal("PALO", V(q1, 25258));

				// The point typed in beforehand (Mono's grid makes a record of an empty table's placeholder row).
				var r = new CDRilievoFactory().AllocaICDObject(CD_CLASS_MGD.CD2_DB_RECORD_TAF);
				Set(r, 26133, "Q2");
				foreach (var (c, x) in new[] { (26134, 15.0), (26135, 37.5), (26136, 90.0) })
					r.setDato(new DatoMgd(c) { reale = x });
				((ITO_TabelleGlobali)F(s.Form, "tabelleGlobali")).getListaGPS_latlon().addNew(r);
				using (new Risposte(Ok<FormArchivioGPS>(), Messaggio(testi)))
					Click(s.Form, "aggiungiLettureDaCoordinateGeograficheToolStripMenuItem_Click");
				Vettore(Punto(g1, "Q2", 25240), -U10[0], -U10[1], -U10[2]);
				Assert.Equal(new[] { "Generazione letture GPS terminata!", "Generazione letture GPS terminata!" }, testi);
			}
		}

		/// <summary>gps.csv read with the user format of gps_txt_formats.set (GDOP kept as given): its first point (G1) becomes the GPS station, P3 (10 m above) its baseline.</summary>
		[Fact]
		public void LibrettoGpsDaCsv_SavedFormat_StationAndBaseline()
		{
			using (var s = new Sessione())
			{
				var testi = new List<string>();
				using (new Risposte(Premi(typeof(FormImportAsciiGPS), f => { ((ComboBox)F(f, "cb_formati")).SelectedIndex = 1; return (Control)F(f, "b_file"); }),
					FileScelto(Path.Combine(Dati, "gps.csv")), Premi(typeof(FormImportAsciiGPS), f => (Control)F(f, "b_importa")), Ok<FormArchivioGPS>(), Messaggio(testi)))
					Click(s.Form, "creaLibrettoGPSDaPuntiGeograficiToolStripMenuItem_Click");
				Assert.Equal(new[] { "Generazione libretto GPS terminata!" }, testi);
				IGroupMember g1 = Membri(s.R.getStazioniGps()).Single();
				Assert.Equal("G1", V(g1, STAZIONIGPS.NOME));
				Assert.Equal(1.6, N(g1, 25202), 3);
				Assert.Equal("CAPO", V(g1, 25206));
				IGroupMember p3 = Membri(Baseline(g1)).Single();
				Assert.Equal("P3", V(p3, 25240));
				Vettore(p3, U10[0], U10[1], U10[2]);
				Assert.Equal(1.8, N(p3, 25242), 3);
				Assert.Equal(new[] { "2.1", "1.9" }, Membri(((ITO_TabelleGlobali)F(s.Form, "tabelleGlobali")).getListaGPS_latlon()).Select(m => V(m, 26146)));
			}
		}

		/// <summary>gps.csv's dot decimals read the same where the culture's decimal separator is a comma.</summary>
		[Fact]
		public void GpsDaCsv_CommaDecimalCulture_CoordinatesKept()
		{
			CultureInfo cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
			try
			{
				using (var s = new Sessione())
				{
					using (new Risposte(Premi(typeof(FormImportAsciiGPS), f => { ((ComboBox)F(f, "cb_formati")).SelectedIndex = 1; return (Control)F(f, "b_file"); }),
						FileScelto(Path.Combine(Dati, "gps.csv")), Premi(typeof(FormImportAsciiGPS), f => (Control)F(f, "b_importa")), Chiudi<FormArchivioGPS>(DialogResult.Cancel)))
						Click(s.Form, "creaLibrettoGPSDaPuntiGeograficiToolStripMenuItem_Click");
					IGroup gps = ((ITO_TabelleGlobali)F(s.Form, "tabelleGlobali")).getListaGPS_latlon();
					Assert.Equal(new[] { 37.5, 37.5 }, Membri(gps).Select(m => N(m, 26135)));
				}
			}
			finally
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = cultura;
			}
		}

		[Fact]
		public void PuntiNotiDaTAF_ChosenRow_BecomesKnownPoint()
		{
			using (var s = new Sessione())
			{
				using (new Risposte(Premi(typeof(Form_TAF), f => f.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<Button>().First(b => b.Text == "Apri TAF...")),
					FileScelto(Path.Combine(Dati, "taf.txt")), Ok<Form_TAF>(f => { f.gridcontrolTAF.DataGridView1.ClearSelection(); f.gridcontrolTAF.DataGridView1.Rows[1].Selected = true; })))
					s.Cmd.CdSurveyAddPnotiTAF();
				IGroupMember k = Punto(s.R.getPuntiNoti(), "PF02/0010/C351", PDIS.NOME);
				Assert.Equal(new[] { 2600, 4200, 15.25 }, new[] { PDIS.EST, PDIS.NORD, PDIS.QUOTA }.Select(c => N(k, c)));
				Assert.Equal(new[] { "Palo", "TAF02", "B", "2" }, new[] { 25071, 25072, 25077, 25079 }.Select(c => V(k, c)));
				Assert.Null(Punto(s.R.getPuntiNoti(), "PF01/0010/C351", PDIS.NOME));
			}
		}

		/// <summary>dblinkerapp.exe missing: its message, nothing read. A stand-in that exits with 1: the PfPoints.txt it leaves is read.</summary>
		[Fact]
		public void PuntiNotiDaPregeo_PfPointsRead_OnlyWhenTheExporterSucceeds()
		{
			string exe = Path.Combine(Cd, "dblinkerapp.exe"), pf = Path.Combine(Cd, "Surveys", "PfPoints.txt");
			Directory.CreateDirectory(Path.GetDirectoryName(pf));
			File.WriteAllText(pf, "PF05|C351|10|5|Spigolo|PF|4300.5|2700.25|18.5|A|3\r\n");
			File.Delete(exe);
			using (var s = new Sessione())
			{
				var testi = new List<string>();
				s.Seleziona("Punti noti");
				using (new Risposte(Messaggio(testi)))
					Click(s.Form, "aggiungiPuntiNotiDaPregeoToolStripMenuItem_Click");
				Assert.EndsWith("dblinkerapp.exe", Assert.Single(testi));
				Assert.Equal(3, Membri(s.R.getPuntiNoti()).Count);

				File.WriteAllText(exe, "#!/bin/sh\nexit 1\n");
				System.Diagnostics.Process.Start("chmod", "+x \"" + exe + "\"").WaitForExit();
				Click(s.Form, "aggiungiPuntiNotiDaPregeoToolStripMenuItem_Click");
				IGroupMember k = Punto(s.R.getPuntiNoti(), "PF05", PDIS.NOME);
				Assert.Equal(new[] { 2700.25, 4300.5, 18.5 }, new[] { PDIS.EST, PDIS.NORD, PDIS.QUOTA }.Select(c => N(k, c)));
				Assert.Equal(new[] { "Spigolo", "PF", "A", "3" }, new[] { 25071, 25072, 25077, 25079 }.Select(c => V(k, c)));
			}
			File.Delete(exe);
		}

		/// <summary>
		/// The field book made again from the computed coordinates, station P1 (Hs 1.5) with Hp 1.3:
		/// to P3 (1220, 1130, 100.5) from P1 (1080, 1020, 101.234), Hz = atan(140/110), dz = 100.5 + 1.3 - 101.234 - 1.5.
		/// </summary>
		[Fact]
		public void GeneraLibretto_FromCoordinates_StationReadsEveryPoint()
		{
			using (var s = new Sessione())
			{
				s.Calcola();
				var testi = new List<string>();
				using (new Risposte(Messaggio(testi, DialogResult.Yes), Ok<FormOk>(), Ok<GeneraLibretto>(), Messaggio(testi),
					Ok<GeneraLibretto>(f => { ((ListBox)f.panel.Controls[0]).SelectedItem = "P1"; ((TextBox)F(f, "hp")).Text = "1.3"; })))
					Click(s.Form, "generaLibretto_Click");
				Assert.Equal(new[] { "Il libretto esistente sarà cancellato. Continuare?", "Scegliere almeno una stazione" }, testi);
				Assert.Equal(new[] { "P1" }, Nomi(s.R.getStazioni(), STAZIONI.NOME));
				IGroupMember l = Punto(Stazione(s.R, "P1").getLetture(), "P3", 25020);
				double dz = 100.5 + 1.3 - 101.234 - 1.5;
				Assert.Equal(Math.Atan2(140, 110) * Gon, N(l, 25021), 3);
				Assert.Equal(Math.Atan2(Math.Sqrt(140 * 140 + 110 * 110), dz) * Gon, N(l, 25022), 3);
				Assert.Equal(Math.Sqrt(140 * 140 + 110 * 110 + dz * dz), N(l, 25023), 3);
				Assert.Equal(1.3, N(l, 25024), 3);
			}
		}

		/// <summary>A GPS baseline of a computed survey (gpsril.lll: GPS station A, baseline P1) made a station P1 (Hs typed) and a station A, reading the points.</summary>
		[Fact]
		public void CreaStazioneLettura_FromABaseline_StationsAdded()
		{
			using (var s = new Sessione("gpsril.lll"))
			{
				s.Seleziona("Stazioni Gps", "A");
				IGroupMember b = Membri(Baseline(Membri(s.R.getStazioniGps())[0]))[0];
				var testi = new List<string>();
				using (new Risposte(Messaggio(testi)))
					s.Cmd.CdSurveyCreaStazLett(b);
				Assert.Equal(new[] { "Libretto non elaborato! Calcolare prima il libretto." }, testi);
				s.Calcola();
				s.Seleziona("Stazioni Gps", "A");
				using (new Risposte(Ok<singleDatoForm>(f => ((TextBox)((TableLayoutPanel)F(f, "righe")).Controls[1]).Text = "1.7")))
					s.Cmd.CdSurveyCreaStazLett(b);
				Assert.Equal(new[] { "A", "S2", "P1", "A" }, Nomi(s.R.getStazioni(), STAZIONI.NOME));
				ITO_Stazione p1 = Stazione(s.R, "P1");
				Assert.Equal(1.7, N((IDatiComplex)p1, STAZIONI.HS), 3);
				double dz = 100.5 - 101.234 - 1.7;
				Assert.Equal(Math.Sqrt(140 * 140 + 110 * 110 + dz * dz), N(Punto(p1.getLetture(), "P3", 25020), 25023), 3);
				Assert.Equal(1.6, N((IDatiComplex)Membri(s.R.getStazioni())[3].getContenuto(), STAZIONI.HS), 3);
			}
		}
	}
}
