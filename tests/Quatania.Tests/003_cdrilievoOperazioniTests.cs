using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using CDTOPOGRAFIA_MGD;
using Quatania.cdrilievo;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericDatoMgd;
using Xunit;

namespace Quatania.Tests
{
	/// <summary>003's operations on the coordinates, edits of the whole field book, RTF report and Google Earth export.</summary>
	public partial class cdrilievoTests
	{
		/// <summary>A dialog of type T: its button (a field) pressed, as the user does, after the action given.</summary>
		static Func<Form, bool> Premi<T>(string bottone, Action<T> prima = null) where T : Form => f =>
		{
			if (!(f is T x)) return false;
			f.BeginInvoke(new Action(() => { prima?.Invoke(x); ((Button)F(x, bottone)).PerformClick(); }));
			return true;
		};

		/// <summary>Tx 10, Ty 20, Tz 1, 50 gon: E' = 10 + (E - N)·√2/2, N' = 20 + (E + N)·√2/2. P1 (1080, 1020, 101.234).</summary>
		[Fact]
		public void Rototraslazione_P1ByHand()
		{
			using (var s = new Sessione())
			{
				s.Calcola();
				using (new Risposte(Ok<ParametriRototraslazione>(f => { f.Tx = 10; f.Ty = 20; f.Tz = 1; f.Angolo = 50; })))
					Click(s.Form, "rototraslazione_Click");
				Coordinate(s.R.getPunti(), "P1", 10 + 60 * Math.Sqrt(0.5), 20 + 2100 * Math.Sqrt(0.5), 102.234);
				Assert.Equal(50, N(s.R, 26169), 6);
			}
		}

		/// <summary>
		/// Origin (1000, 1000, 100), radius 1000 m: P3 (1220, 1130, 100.5) is 255.539 m from the origin, 1000.5 m
		/// from the centre; the arc 1000·atan(255.539/1000.5) = 250.065 m keeps its azimuth, the height becomes
		/// √(255.539² + 1000.5²) - 1000 + 100 = 132.618. Back with the same parameters: where it was.
		/// </summary>
		[Fact]
		public void Proiezioni3D_FromAndBack_RoundTrip()
		{
			using (var s = new Sessione())
			{
				Click(s.Form, "proiezioneDal_Click");
				Assert.Contains("Nessuna coordinata da trasformare", Nomi(s.R.getMessaggi(), 26040));
				s.Calcola();
				Action<ParametriProiezioni3D> parametri = f => { f.Ascissa = 1000; f.Ordinata = 1000; f.Quota = 100; f.Raggio = 1000; f.Qrif = 0; };
				using (new Risposte(Ok(parametri)))
					Click(s.Form, "proiezioneDal_Click");
				Coordinate(s.R.getPunti(), "P3", 1215.287, 1127.215, 132.618);
				using (new Risposte(Ok<ParametriProiezioni3D>()))
					Click(s.Form, "proiezioneNel_Click");
				Coordinate(s.R.getPunti(), "P3", 1220, 1130, 100.5);
				Coordinate(s.R.getPunti(), "P1", 1080, 1020, 101.234);
			}
		}

		/// <summary>Known points A (1000, 1000), B (1000, 1200), C (1300, 1100): AB 200, AC = BC = √(300² + 100²).</summary>
		[Fact]
		public void MutueDistanze_KnownPointsPairwise()
		{
			using (var s = new Sessione())
			{
				List<string> righe = null;
				using (new Risposte(Ok<MutueDistanze>(f => righe = f.Distanze.Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text))).ToList())))
					Click(s.Form, "mutueDistanze_Click");
				Assert.Equal(new[] { "A B 200.000", "A C 316.228", "B C 316.228" }, righe);
			}
		}

		[Fact]
		public void AssociazioneCodiceNotaSimbolo_FromTheCodeTable()
		{
			File.Copy(Path.Combine(Dati, "codici.tbs"), Path.Combine(Cd, "Codici.tbs"), true);
			using (var s = new Sessione())
			{
				s.Seleziona("Stazioni", "A");
				using (new Risposte(Premi<sceltaAggAutoCodNotaSim>("b_Ok")))
					Click(s.Form, "associazioneAutomaticaCodiceNotaSimboloToolStripMenuItem_Click");
				IGroupMember p1 = Punto(Stazione(s.R, "A").getLetture(), "P1", 25020);
				Assert.Equal("Muro di cinta", V(p1, 25026));
				Assert.Equal("Resources\\Symbols\\M.png", V(p1, 25027));
				Assert.Equal("", V(Punto(Stazione(s.R, "A").getLetture(), "B", 25020), 25027));
			}
		}

		/// <summary>Station A is a known point and keeps its name; S2, the second station, becomes 200; the points each station reads first follow it.</summary>
		[Fact]
		public void RinominaCatastale_StationsHundredsPointsFollow()
		{
			using (var s = new Sessione())
			{
				var fab = new CDRilievoFactory();
				var liv = fab.AllocaICDObject(CD_CLASS_MGD.CD_CLS_LIVELLAZIONE);
				Set(liv, 25300, "P1");
				Set(liv, 25301, "P3");
				s.R.getMisureLivellazione().addNew(liv);
				var pol = (ITO_Poligonale)fab.AllocaICDObject(CD_CLASS_MGD.CD_CLS_POLIGONALE);
				var vertice = fab.AllocaICDObject(CD_CLASS_MGD.CD_CLS_IDENTIFICATIVO_VERTICE);
				Set(vertice, 25843, "S2");
				pol.getVertici_poligonale().addNew(vertice);
				s.R.getPoligonali().addNew(pol);
				Click(s.Form, "rinominaCatastaleToolStripMenuItem_Click");
				Assert.Equal(new[] { "A", "200" }, Nomi(s.R.getStazioni(), STAZIONI.NOME));
				Assert.Equal(new[] { "B", "200", "101", "102" }, Nomi(Stazione(s.R, "A").getLetture(), 25020));
				Assert.Equal(new[] { "A", "C", "201", "101" }, Nomi(Stazione(s.R, "200").getLetture(), 25020));
				Assert.Equal(new[] { "101", "201" }, new[] { V(liv, 25300), V(liv, 25301) });
				Assert.Equal("200", V(vertice, 25843));
				Assert.Equal(new[] { "Prova", "Stazioni", "A", "200" }, new[] { s.Albero.Nodes[0].Text, s.Albero.Nodes[0].Nodes[0].Text }.Concat(s.Albero.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text)));
			}
		}

		/// <summary>Readings by name, towards stations first; P1 of S2 opens a layer (note "STR 2"), so it stays after P3.</summary>
		[Fact]
		public void OrdinaLibretto_ReadingsByNameStationsFirstLayersKept()
		{
			using (var s = new Sessione())
			{
				s.Ril.parCalc.setDato(new DatoMgd(25540) { booleano = true });
				Set(s.Ril.parCalc, 25541, "STR");
				Set(Punto(Stazione(s.R, "S2").getLetture(), "P1", 25020), 25026, "STR 2");
				using (new Risposte(Ok<OrdinaLibretto>(f => ((CheckBox)F(f, "checkBoxLettureVersoStazioni")).Checked = true)))
					Click(s.Form, "ordinaLibrettoToolStripMenuItem_Click");
				Assert.Equal(new[] { "S2", "B", "P1", "P2" }, Nomi(Stazione(s.R, "A").getLetture(), 25020));
				Assert.Equal(new[] { "A", "C", "P3", "P1" }, Nomi(Stazione(s.R, "S2").getLetture(), 25020));

				s.Calcola();
				s.Seleziona("Coordinate");
				Assert.Equal(new[] { "A", "B", "C", "S2", "P1", "P2", "P3" }, Nomi(s.R.getPunti(), LIBRETTO.NOME));
				Click(s.Form, "ordinaPuntiToolStripMenuItem_Click");
				Assert.Equal(new[] { "A", "B", "C", "P1", "P2", "P3", "S2" }, Nomi(s.R.getPunti(), LIBRETTO.NOME));
			}
		}

		[Fact]
		public void ReportRtf_SettingsKeptAndSurveyWritten()
		{
			File.Delete(Path.Combine(Cd, "RilievoReport.xml"));
			using (var s = new Sessione())
			{
				s.Calcola();
				using (new Risposte(Premi<FormReport>("b_settings"), Premi<FormReportSettings>("b_OK", f => { ((RadioButton)F(f, "rb_A3")).Checked = true; ((TextBox)F(f, "tb_marginL")).Text = "12.5"; }),
					Premi<FormReport>("b_OK", f => ((CheckBox)F(f, "ck_PuntiNoti")).Checked = false)))
					Click(s.Form, "reportToolStripMenuItem_Click");
				Assert.Equal("420", XDocument.Load(Path.Combine(Cd, "RilievoReport.xml")).Root.Element("PageHeight").Value);
				// A decimal margin is kept, not read back as 0.
				Assert.Equal("12.5", XDocument.Load(Path.Combine(Cd, "RilievoReport.xml")).Root.Element("MarginLeft").Value);
				string rtf = File.ReadAllText(Path.ChangeExtension(s.Ril.fileName, ".rtf"));
				Assert.StartsWith("{\\rtf1", rtf);
				Assert.Contains("\\paperw16839\\paperh23814", rtf);
				Assert.Contains("Rilievo Prova", rtf);
				Assert.Contains("\\b0 1220.000\\cell", rtf);
				using (var lettore = new RichTextBox { Rtf = rtf })
					Assert.Contains("P3", lettore.Text);
				Assert.DoesNotContain("Punti noti", rtf);
				// The next report starts from the settings kept.
				bool puntiNoti = true;
				using (new Risposte(Premi<FormReport>("b_OK", f => puntiNoti = ((CheckBox)F(f, "ck_PuntiNoti")).Checked)))
					Click(s.Form, "reportToolStripMenuItem_Click");
				Assert.False(puntiNoti);
				Assert.Contains("\\paperh23814", File.ReadAllText(Path.ChangeExtension(s.Ril.fileName, ".rtf")));
			}
		}

		/// <summary>
		/// kml.lll: station G1 at lon 15°, lat 37.5°, h 100; the baselines are the geocentric vectors to
		/// (15.001, 37.5005, 110) and (14.9995, 37.4992, 95), worked out by hand from the WGS84 ellipsoid.
		/// </summary>
		[Fact]
		public void GoogleEarth_PlacemarksAtTheBaselinesEnds()
		{
			var testi = new List<string>();
			using (var s = new Sessione())
			{
				using (new Risposte(Messaggio(testi)))
					s.Form.Tsi_EsportaGE_Click(null, EventArgs.Empty);
				Assert.Equal(new[] { "Nessun dato GPS esportabile" }, testi);
				Assert.False(File.Exists(s.Ril.fileName + ".kml"));
			}
			using (var s = new Sessione("kml.lll"))
			{
				// No program opens .kml files here: the code says where the file went instead.
				using (new Risposte(Messaggio(testi)))
					s.Form.paletteGoogleEarth();
				Assert.StartsWith("File esportato in:", testi.Last());
				XNamespace k = "http://www.opengis.net/kml/2.2";
				XDocument kml = XDocument.Load(s.Ril.fileName + ".kml");
				var punti = kml.Descendants(k + "Placemark").Where(p => p.Element(k + "Point") != null)
					.ToDictionary(p => p.Element(k + "name").Value, p => p.Descendants(k + "coordinates").Single().Value.Split(',').Select(x => double.Parse(x, CultureInfo.InvariantCulture)).ToArray());
				Assert.Equal(new[] { 15, 37.5, 100 }, punti["G1"]);
				foreach (var (nome, lon, lat, h) in new[] { ("R1", 15.001, 37.5005, 110.0), ("R2", 14.9995, 37.4992, 95.0) })
				{
					Assert.Equal(lon, punti[nome][0], 7);
					Assert.Equal(lat, punti[nome][1], 7);
					Assert.Equal(h, punti[nome][2], 3);
				}
				var linee = kml.Descendants(k + "Placemark").Where(p => p.Element(k + "LineString") != null)
					.Select(p => (p.Element(k + "name").Value, p.Element(k + "styleUrl").Value, p.Descendants(k + "coordinates").Single().Value.Split(' '))).ToList();
				Assert.Equal(new[] { "L1", "C1" }, linee.Select(l => l.Item1));
				Assert.Equal(3, linee[0].Item3.Length);
				Assert.Equal("#ROSSO", linee[1].Item2);
				Assert.Equal(new[] { "15,37.5,100", linee[0].Item3[1], linee[0].Item3[2], "15,37.5,100" }, linee[1].Item3);
			}
		}

		[Fact]
		public void VariaSimbolo_SelectedReadingsCodeNoteSymbol()
		{
			using (var s = new Sessione())
			{
				s.Seleziona("Stazioni", "A");
				s.SelezionaRighe(2, 3);
				using (new Risposte(Ok<variaSimbolo>(f => { f.CheckCodice.Checked = f.CheckNote.Checked = f.CheckSimbolo.Checked = true; f.TextCodice.Text = "SPIGOLO"; f.TextNote.Text = "casa"; ((TextBox)F(f, "simbolo")).Text = "S"; })))
					Click(s.Form, "variaSimboloStazioniLetture_Click");
				foreach (string p in new[] { "P1", "P2" })
				{
					IGroupMember l = Punto(Stazione(s.R, "A").getLetture(), p, 25020);
					Assert.Equal(new[] { "SPIGOLO", "casa", "Resources\\Symbols\\S.png" }, new[] { V(l, 25025), V(l, 25026), V(l, 25027) });
				}
				Assert.Equal("MURO", V(Punto(Stazione(s.R, "S2").getLetture(), "P1", 25020), 25025));
			}
		}
	}
}
