using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CadHost;
using CDTOPOGRAFIA_MGD;
using Quatania.cdrilievo;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericDatoMgd;
using Xunit;

namespace Quatania.Tests
{
	/// <summary>
	/// 003 behind the licence gate: the palette's way in (new cdrilievoCommand() + CdSurveyInit()),
	/// the survey dialog shown non-modally, its handlers run as its buttons and menus run them; the
	/// dialogs they open are answered by a timer. Field books in tests/data/003: rilievo.lll (known
	/// points A, B, C; stations A and S2; points P1, P2, P3 designed at known coordinates).
	/// </summary>
	[Collection("CDPath")]
	public partial class cdrilievoTests
	{
		static readonly string Dati = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../data/003"));
		static readonly string Cd = Prepara();

		/// <summary>One support folder for the whole class (the dialog keeps its path in a static).</summary>
		static string Prepara()
		{
			// Beside the tests (not in a temporary folder): Mono's file dialogs remember the last folder for every later dialog.
			string d = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "003_cd");
			if (Directory.Exists(d))
				Directory.Delete(d, true);
			string support = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../support"));
			foreach (string f in Directory.GetFiles(support, "*", SearchOption.AllDirectories))
			{
				string t = Path.Combine(d, f.Substring(support.Length + 1));
				Directory.CreateDirectory(Path.GetDirectoryName(t));
				File.Copy(f, t, true);
			}
			return d + Path.DirectorySeparatorChar;
		}

		static object F(object o, string n) => o.GetType().GetField(n, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Static).GetValue(o);
		static object Call(object o, string n, params object[] a) => o.GetType().GetMethod(n, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, a);
		static void Click(cdrilievoForm f, string handler) => Call(f, handler, null, EventArgs.Empty);

		/// <summary>Answers the modal dialogs in order: each action gets the top form and says whether it handled it.</summary>
		internal sealed class Risposte : IDisposable
		{
			readonly Timer t = new Timer { Interval = 100 };
			readonly Queue<Func<Form, bool>> azioni;
			public readonly List<string> Visti = new List<string>();
			public Risposte(params Func<Form, bool>[] a)
			{
				azioni = new Queue<Func<Form, bool>>(a);
				int attese = 0;
				t.Tick += (s, e) =>
				{
					Form top = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
					if (top == null) return;
					// The answer runs from the message loop, not inside this tick: it may open a dialog in turn.
					if (azioni.Count > 0 && azioni.Peek()(top)) { azioni.Dequeue(); attese = 0; return; }
					// A dialog nobody expects is closed after a while, so a wrong path fails instead of hanging.
					if (++attese > 30) { Visti.Add(top.GetType().Name + ":" + top.Text + ":" + top.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(top)); top.DialogResult = DialogResult.Cancel; attese = 0; }
				};
				t.Start();
			}
			public void Dispose() { t.Dispose(); Assert.Empty(Visti); Assert.Empty(azioni); }
		}

		static Func<Form, bool> Chiudi<T>(DialogResult r, Action<T> prima = null) where T : Form => f =>
		{
			if (!(f is T x)) return false;
			f.BeginInvoke(new Action(() =>
			{
				prima?.Invoke(x);
				f.DialogResult = DialogResult.None;
				f.DialogResult = r;
			}));
			return true;
		};
		static Func<Form, bool> Ok<T>(Action<T> prima = null) where T : Form => Chiudi(DialogResult.OK, prima);
		/// <summary>A message box: its text noted, closed with the result given.</summary>
		internal static Func<Form, bool> Messaggio(List<string> testi, DialogResult r = DialogResult.OK) => f =>
		{
			if (f.GetType().Name != "MessageBoxForm") return false;
			testi?.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) ?? f.Text);
			f.BeginInvoke(new Action(() => f.DialogResult = r));
			return true;
		};
		/// <summary>A file dialog: the path typed in its file name box, then Open or Save.</summary>
		static Func<Form, bool> FileScelto(string path) => f =>
		{
			ComboBox nome = f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
			Button b = f.Controls.OfType<Button>().FirstOrDefault(x => x.Text == "Save" || x.Text == "Open");
			if (nome == null || b == null) return false;
			f.BeginInvoke(new Action(() => { nome.Text = path; b.PerformClick(); }));
			return true;
		};
		static string Copia(string file)
		{
			string c = Path.Combine(Cd, Guid.NewGuid().ToString("N") + Path.GetExtension(file));
			File.Copy(Path.Combine(Dati, file), c);
			return c;
		}

		sealed class Sessione : IDisposable
		{
			readonly CDPathSetting cd = new CDPathSetting(Cd);
			public readonly cdrilievoCommand Cmd = new cdrilievoCommand();
			public cdrilievoForm Form;
			public Rilievo Ril;
			public Sessione(string file = "rilievo.lll", string dwg = null)
			{
				Host.Open(dwg ?? Path.Combine(Cd, "prova.xml"));
				cdrilievoCommand.FromCdPalette = true;   // as the palette that drives these entries
				// The open and save dialogs start in the test folder (the dialog's remembered folders; Mono's own may be gone).
				object impostazioni = typeof(cdrilievoForm).Assembly.GetType("Quatania.cdrilievo.Properties.Settings").GetProperty("Default").GetValue(null);
				foreach (string cartella in new[] { "openFileDir", "saveFileDir" })
					impostazioni.GetType().GetProperty(cartella).SetValue(impostazioni, Cd);
				Cmd.CdSurveyInit();
				Form = (cdrilievoForm)F(Cmd, "_paletteRilievoForm");
				Form.Show();
				if (file != null)
					Ril = Cmd.CdSurveyImport(2, Copia(file));
			}
			public TreeView Albero => (TreeView)F(Form, "treeViewRilievi");
			public void Seleziona(params string[] percorso)
			{
				TreeNode n = Albero.Nodes.Cast<TreeNode>().Last();
				foreach (string p in percorso) n = n.Nodes.Cast<TreeNode>().First(x => x.Text == p);
				Albero.SelectedNode = n;
			}
			public Quatania.GenericForms.CDGridControl Griglia => (Quatania.GenericForms.CDGridControl)F(Form, "gridControl");
			public void SelezionaRighe(params int[] righe)
			{
				DataGridView g = Griglia.DataGridView1;
				g.ClearSelection();
				foreach (int r in righe) g.Rows[r].Cells[0].Selected = true;
			}
			public void Calcola(DialogResult r = DialogResult.OK)
			{
				using (new Risposte(Chiudi<FormAccettaCalcolo>(r)))
					Click(Form, "buttonCalcola_Click");
			}
			public ITO_Rilievo R => Ril.rilievo;
			public void Dispose() { Cmd.CdSurveyDispose(false); Form.Close(); Form.Dispose(); cdrilievoCommand.FromCdPalette = false; cd.Dispose(); }
		}

		static string V(IDatiComplex o, int codice) { DatoMgd d = new DatoMgd(); o.getDato(codice, d); return d.stringa; }
		static double N(IDatiComplex o, int codice) => double.Parse(V(o, codice).Replace(',', '.'), CultureInfo.InvariantCulture);
		static IGroupMember Punto(IGroup g, string nome, int codiceNome = LIBRETTO.NOME) => g.Cast<IGroupMember>().FirstOrDefault(m => V(m, codiceNome) == nome);
		static List<IGroupMember> Membri(IGroup g) => g.Cast<IGroupMember>().ToList();
		static ITO_Stazione Stazione(ITO_Rilievo r, string nome) => (ITO_Stazione)Punto(r.getStazioni(), nome, STAZIONI.NOME).getContenuto();
		/// <summary>The names in a table; blank ones left out (Mono's grid adds a blank record when it shows an empty table).</summary>
		static List<string> Nomi(IGroup g, int codice) => Membri(g).Select(m => V(m, codice)).Where(n => n != "").ToList();
		static void Set(IDatiComplex o, int codice, string s) => o.setDato(new DatoMgd(codice) { stringa = s });

		static void Coordinate(IGroup punti, string nome, double e, double n, double q)
		{
			IGroupMember p = Punto(punti, nome);
			Assert.NotNull(p);
			Assert.Equal(e, N(p, LIBRETTO.EST), 3);
			Assert.Equal(n, N(p, LIBRETTO.NORD), 3);
			Assert.Equal(q, N(p, LIBRETTO.QUOTA), 3);
		}

		[Fact]
		public void Command_LicenceGateRefuses_NoDialog()
		{
			int aperti = Application.OpenForms.Count;
			using (new CDPathSetting(Cd))
				cdrilievoCommand.Start(0);
			Assert.Equal(aperti, Application.OpenForms.Count);
		}

		[Fact]
		public void Calcola3D_Accepted_PointsAtTheirDesignedCoordinates()
		{
			using (var s = new Sessione())
			{
				Assert.Equal(new[] { "Stazioni", "Punti noti", "Allineamenti", "Stazioni Gps", "Coordinate", "Livellazione", "Linee", "Poligonali", "Contorni" },
					s.Albero.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
				using (new Risposte(Ok<FormAccettaCalcolo>()))
					Click(s.Form, "buttonCalcola_Click");
				Assert.True(s.Ril.isElaborato());
				IGroup punti = s.Ril.rilievo.getPunti();
				Coordinate(punti, "S2", 1150, 1080, 102.345);
				Coordinate(punti, "P1", 1080, 1020, 101.234);
				Coordinate(punti, "P2", 980, 1090, 99.876);
				Coordinate(punti, "P3", 1220, 1130, 100.5);
				Assert.True(File.Exists(Path.ChangeExtension(s.Ril.fileName, ".ll6")));
			}
		}
			[Fact]
		public void Calcola_Rejected_CoordinatesUntouched()
		{
			using (var s = new Sessione())
			{
				s.Calcola(DialogResult.Cancel);
				Assert.False(s.Ril.isElaborato());
				Assert.Empty(Membri(s.R.getPunti()));
				Assert.Empty(Membri(s.R.getRisultatiCalcolo()));
			}
		}

		/// <summary>
		/// poligonale.lll: a traverse A-T1-T2-E with exact readings, E given 28 mm west and 6 mm higher
		/// than the readings place it. Bowditch by hand (L = 100 + 111.803 + 111.803 = 323.607 m):
		/// T1 E = 1100 - 0.028*100/323.607 = 1099.991, Q = 100.5 + 0.006*100/323.607 = 100.502;
		/// T2 E = 1200 - 0.028*211.803/323.607 = 1199.982, Q = 100.8 + 0.006*211.803/323.607 = 100.804.
		/// </summary>
		[Fact]
		public void Calcola_BowditchFromTheCompensationPanel_MisclosureSharedByLengths()
		{
			using (var s = new Sessione("poligonale.lll"))
			{
				s.Albero.SelectedNode = s.Albero.Nodes[0];
				Click(s.Form, "toolStripButtonCompensazione_Click");
				Panel pannello = (Panel)F(s.Form, "panelCalcolo");
				RadioButton bowditch = pannello.Controls[0].Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<RadioButton>().First(r => r.Text.Contains("Bowditch"));
				bowditch.PerformClick();
				Assert.Contains("Bowditch", V(s.Ril.parCalc, 25502));
				s.Calcola();
				IGroup p = s.R.getPunti();
				foreach (var (nome, e, n, q) in new[] { ("T1", 1099.991, 1000.0, 100.502), ("T2", 1199.982, 1050.0, 100.804), ("P", 1099.989, 1080.0, 100.702) })
				{
					IGroupMember m = Punto(p, nome);
					Assert.True(Math.Abs(N(m, LIBRETTO.EST) - e) < 0.0015 && Math.Abs(N(m, LIBRETTO.NORD) - n) < 0.0015 && Math.Abs(N(m, LIBRETTO.QUOTA) - q) < 0.0015, nome);
				}
			}
		}

		[Fact]
		public void Calcola_ErrorControlOverTolerance_Refused()
		{
			using (var s = new Sessione("poligonale.lll"))
			{
				Set(s.Ril.parCalc, 25502, "Poligonale: Bowditch (proporzionale alle lunghezze)");
				Set(s.Ril.parCalc, 25501, "Calcolo con verifica delle tolleranze");
				Set(s.Ril.parCalc, 25518, "Tolleranze personalizzate");
				s.Ril.parCalc.setDato(new DatoMgd(25525) { reale = 0 });   // linear tolerance 0.05 m against a 0.028 m misclosure: passes
				var testi = new List<string>();
				s.Calcola();
				Assert.True(s.Ril.isElaborato());
				s.Ril.parCalc.setDato(new DatoMgd(25524) { reale = 0.01 });
				using (new Risposte(Messaggio(testi)))
					Click(s.Form, "buttonCalcola_Click");
				Assert.Equal(new[] { "Calcolo non riuscito!" }, testi);
				Assert.Contains(Nomi(s.R.getMessaggi(), 26040), m => m.StartsWith("Errore di chiusura lineare [m]: 0.028"));
			}
		}

		/// <summary>The levelling line A (100.000) - L1 - L2 - E (101.006): +0.300, +0.300, +0.400 over 100 m each; 6 mm shared by distance.</summary>
		[Fact]
		public void Calcola_GeometricLevellingFromTheTypePanel_HeightsCompensated()
		{
			using (var s = new Sessione("poligonale.lll"))
			{
				s.Ril.impGen.setDato(new DatoMgd(26237) { booleano = true });
				s.Albero.SelectedNode = s.Albero.Nodes[0];
				Click(s.Form, "toolStripButtonTipoCalcolo_Click");
				Control tipo = ((Panel)F(s.Form, "panelCalcolo")).Controls[0];
				((RadioButton)F(tipo, "radioButtonLivellazioni")).PerformClick();
				Assert.Equal("Livellazione", V(s.Ril.parCalc, 25504));
				s.Calcola();
				Assert.Equal(new[] { "A", "L1", "L2" }, Nomi(s.R.getPunti(), LIBRETTO.NOME));
				Assert.Equal(new[] { 100.0, 100.302, 100.604 }, Membri(s.R.getPunti()).Select(m => N(m, LIBRETTO.QUOTA)));
				Assert.True(File.Exists(Path.ChangeExtension(s.Ril.fileName, ".ll0")));
			}
		}

		[Fact]
		public void Calcola_SimplifiedPresetCadastral2D_PlanimetricOnly()
		{
			using (var s = new Sessione())
			{
				((TabControl)F(s.Form, "tabControl1")).SelectedIndex = 3;
				CalcoloSemplificato semplice = ((Panel)F(s.Form, "panelCalcolo")).Controls.OfType<CalcoloSemplificato>().Single();
				((RadioButton)F(semplice, "radioButton4")).PerformClick();
				Assert.Equal("2", V(s.Ril.parCalc, 26238));
				Assert.Equal("2D", V(s.Ril.parCalc, 25504));
				Assert.Equal("Calcolo con verifica delle tolleranze", V(s.Ril.parCalc, 25501));
				s.Calcola();
				IGroupMember p1 = Punto(s.R.getPunti(), "P1");
				Assert.Equal(1080, N(p1, LIBRETTO.EST), 3);
				Assert.Equal(1020, N(p1, LIBRETTO.NORD), 3);
				Assert.Equal("", V(p1, LIBRETTO.QUOTA));
			}
		}

		[Fact]
		public void RicalcolaDaQuoteAssegnate_StationRaised_PointsItReadsFollow()
		{
			using (var s = new Sessione())
			{
				s.Calcola();
				Set(Punto(s.R.getPunti(), "S2"), LIBRETTO.QUOTA, "103.345");
				s.Seleziona("Livellazione");
				Click(s.Form, "ricalcoladaquoteassegnate_Click");
				Assert.Equal(101.5, N(Punto(s.R.getPunti(), "P3"), LIBRETTO.QUOTA), 3);
				Assert.Equal(101.234, N(Punto(s.R.getPunti(), "P1"), LIBRETTO.QUOTA), 3);
				Assert.Contains("P3", ((TextBox)F(s.Form, "textBoxInformazioni")).Text);
			}
		}

		[Fact]
		public void DisegnaRilievo_PointsAsBlocks_RedrawReplaces()
		{
			using (var s = new Sessione())
			{
				s.Calcola();
				Set(s.R.getGenAutoDaCodici(), 26106, "MURO");
				s.R.GC_UnisciPunti_CodUgualeA(26119);
				s.Cmd.CdSurveyDisegnaRilievo(false);
				s.Cmd.CdSurveyDisegnaRilievo(true);
				var blocchi = Host.Drawing.Entities.Where(e => !e.Erased && e.Block == "CD-PX-PUNTO").ToList();
				Assert.Equal(7, blocchi.Count);
				Entity p3 = blocchi.Single(b => b.Attribs.Any(a => a.Key == "PUNTO1" && a.Value == "P3"));
				Assert.Equal(1220, p3.Points[0].x, 3);
				Assert.Equal("100.500", p3.Attribs.Single(a => a.Key == "PUNTO4").Value);
				Assert.Equal("MURO", p3.Attribs.Single(a => a.Key == "PUNTO5").Value);
				Assert.Equal("CD-RIL-STAZIONI", blocchi.Single(b => b.Attribs.Any(a => a.Value == "S2")).Layer);
				Entity linea = Host.Drawing.Entities.Single(e => !e.Erased && e.Type == "POLYLINE");
				Assert.Equal(new[] { 1080.0, 980, 1220 }, linea.Points.Select(p => p.x));
				Assert.Equal("CD-RIL-LINEE", linea.Layer);
			}
		}

		static Entity Blocco(string nome, double x, double y, double z)
		{
			var e = new Entity { Type = "INSERT", Block = "CD-PX-PUNTO", Points = { new Point3DMgd(x, y, z) } };
			foreach (var (t, v) in new[] { ("PUNTO0", "B"), ("PUNTO1", nome), ("PUNTO4", z.ToString(CultureInfo.InvariantCulture)), ("PUNTO5", "PALO"), ("PUNTO6", "nota") })
				e.Attribs.Add(new KeyValuePair<string, string>(t, v));
			return Host.Drawing.Add(e);
		}

		[Fact]
		public void PuntiNotiDaDisegno_SelectedBlocks_BecomeKnownPoints()
		{
			using (var s = new Sessione())
			{
				Entity b = Blocco("K9", 1010.5, 1020.25, 99.5);
				s.Seleziona("Punti noti");
				Host.Answer(b.Handle);
				s.Cmd.CdSurveyAddPNotiDis();
				IGroupMember k = Punto(s.R.getPuntiNoti(), "K9", PDIS.NOME);
				Assert.Equal(1010.5, N(k, PDIS.EST), 3);
				Assert.Equal(1020.25, N(k, PDIS.NORD), 3);
				Assert.Equal(99.5, N(k, PDIS.QUOTA), 3);
				Assert.Equal("Resources\\symbols\\B.png", V(k, PDIS.SIMBOLO));
			}
		}

		/// <summary>A point added from the drawing to a computed survey: the reading from station A is made from its coordinates.</summary>
		[Fact]
		public void PuntiDaDisegno_Computed_ReadingFromTheStation()
		{
			using (var s = new Sessione())
			{
				s.Calcola();
				Entity b = Blocco("Q1", 1050, 1050, 101);
				s.Seleziona("Coordinate");
				Host.Answer(b.Handle);
				using (new Risposte(Ok<NuovoPunto>(f => ((TextBox)F(f, "textBoxHA")).Text = "1.5")))
					s.Cmd.CdSurveyAddPuntiDis(true);
				Assert.NotNull(Punto(s.R.getPunti(), "Q1"));
				IGroupMember l = Punto(Stazione(s.R, "A").getLetture(), "Q1", 25020);
				Assert.Equal(50 - 37.1234, N(l, 25021), 4);
				Assert.Equal(Math.Sqrt(5000 + 0.95 * 0.95), N(l, 25023), 3);
			}
		}

		[Fact]
		public void AggiornaLibrettoDaDisegno_NewBlock_AddedWithTheDefaultHeight()
		{
			using (var s = new Sessione())
			{
				Blocco("Q2", 1040, 1010, 100.5);
				Blocco("P1", 1080, 1020, 101.234);
				s.Seleziona("Coordinate");
				using (new Risposte(Ok<singleDatoForm>(f => ((TextBox)((TableLayoutPanel)F(f, "righe")).Controls[1]).Text = "1.2")))
					s.Cmd.CdSurveyAggiornaDaDisegno();
				Assert.Equal(new[] { "Q2" }, Nomi(s.R.getPunti(), LIBRETTO.NOME));
				Assert.Contains("Punto Q2 del disegno non presente nel libretto", s.Cmd.CdSurveyGetMessaggi(0));
			}
		}

		[Fact]
		public void Tabelle_InstrumentsCodesAndGpsArchive_ReadAndWritten()
		{
			// Tables with rows: Mono's grid turns the placeholder row of an empty table into a record when its handle is made.
			File.Copy(Path.Combine(Dati, "codici.tbs"), Path.Combine(Cd, "Codici.tbs"), true);
			File.WriteAllText(Path.Combine(Cd, "ArchivioGPS.txt"), "G0|12|44|10\r\n");
			using (var s = new Sessione())
			{
				using (new Risposte(Ok<Form_strumenti>()))
					s.Cmd.CdSurveyStrumenti();
				Assert.StartsWith("Generico|Centesimale", File.ReadAllText(Path.Combine(Cd, "Strumenti.txt")));

				string tbs = Copia("codici.tbs"), uscita = Path.Combine(Cd, "uscita.tbs");
				int righe = 0;
				using (new Risposte(f => { if (!(f is elencoCodici e)) return false; e.BeginInvoke(new Action(e.ButtonApri.PerformClick)); return true; }, FileScelto(tbs),
					f => { if (!(f is elencoCodici e)) return false; righe = e.TabelleGlobali.getListaCodici().Cast<object>().Count(); e.BeginInvoke(new Action(e.ButtonSalva.PerformClick)); return true; },
					FileScelto(uscita), Chiudi<elencoCodici>(DialogResult.OK)))
					s.Cmd.CdSurveyCodici();
				Assert.Equal(2, righe);
				Assert.Equal(File.ReadAllLines(tbs), File.ReadAllLines(uscita));

				using (new Risposte(Ok<FormArchivioGPS>(f =>
				{
					ICDObjectMgdTo(new CDRilievoFactory().AllocaICDObject(CD_CLASS_MGD.CD2_DB_RECORD_TAF), r => { Set(r, 26133, "G1"); r.setDato(new DatoMgd(26134) { reale = 12.5 }); f.TabelleGlobali.getListaGPS().addNew(r); });
				})))
					s.Cmd.CdSurveyArchivioGPS();
				Assert.Equal(new[] { "G0", "G1" }, File.ReadAllLines(Path.Combine(Cd, "ArchivioGPS.txt")).Select(r => r.Split('|')[0]));
				Assert.StartsWith("G1|12.5|", File.ReadAllLines(Path.Combine(Cd, "ArchivioGPS.txt"))[1]);
			}
		}

		static void ICDObjectMgdTo(Quatania.CDFoundationMix.ICDObjectMgd o, Action<Quatania.CDFoundationMix.ICDObjectMgd> a) => a(o);

		[Fact]
		public void File_NewOpenSaveSaveAsXmlUnload()
		{
			using (var s = new Sessione())
			{
				Click(s.Form, "NuovoRilievo_Click");
				Assert.Equal("NewTemp_CD_Survey", s.Albero.Nodes[1].Text);
				Assert.True(File.Exists(Path.Combine(Cd, "NewTemp_CD_Survey.lll")));

				var testi = new List<string>();
				using (new Risposte(Messaggio(testi)))
					Call(s.Form, "LoadRilievoToTree", s.Ril.fileName);
				Assert.Equal(new[] { "Rilievo già caricato" }, testi);
				using (new Risposte(FileScelto(Copia("poligonale.lll"))))
					Click(s.Form, "toolStripCaricaRilievo_Click");
				Assert.Equal(3, s.Albero.Nodes.Count);

				string lll = Path.Combine(Cd, "salvato.lll"), xml = Path.Combine(Cd, "salvato.xml");
				using (new Risposte(FileScelto(lll)))
					Click(s.Form, "SalvaConNomeRilievo_Click");
				Assert.Equal("salvato", s.Albero.Nodes[2].Text);
				Rilievo corrente = (Rilievo)F(s.Form, "rilievo_corrente");
				Set(corrente.datiPregeo, 25101, "Catania");
				Click(s.Form, "SalvaRilievo_Click");
				Assert.Contains("|Catania|", File.ReadAllText(lll));
				using (new Risposte(FileScelto(xml)))
					Click(s.Form, "SalvaConNomeRilievo_Click");
				string xml2 = Path.Combine(Cd, "riletto.xml");
				File.Copy(xml, xml2);
				Call(s.Form, "LoadRilievoToTree", xml2);
				Assert.Equal(new[] { "A", "T1", "T2", "E" }, s.Albero.Nodes[3].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
				Assert.Equal("Catania", V(((Rilievo)F(s.Form, "rilievo_corrente")).datiPregeo, 25101));

				using (new Risposte(Messaggio(testi, DialogResult.Cancel)))
					Click(s.Form, "scaricaRilievoToolStripMenuItem_Click");
				Assert.Equal(4, s.Albero.Nodes.Count);
				using (new Risposte(Messaggio(testi, DialogResult.No)))
					Click(s.Form, "scaricaRilievoToolStripMenuItem_Click");
				Assert.Equal(new[] { "Prova", "NewTemp_CD_Survey", "salvato" }, s.Albero.Nodes.Cast<TreeNode>().Select(n => n.Text));

				// A selection holding an open book before a new one: reported and chosen again, nothing of it loaded.
				testi.Clear();
				string nuovo = Copia("poligonale.lll");
				using (new Risposte(FileScelto("\"" + s.Ril.fileName + "\" \"" + nuovo + "\""), Messaggio(testi), FileScelto(nuovo)))
					Click(s.Form, "toolStripCaricaRilievo_Click");
				Assert.Equal(new[] { "Rilievo già caricato" }, testi);
				Assert.Equal(4, s.Albero.Nodes.Count);
			}
		}

		[Fact]
		public void Chiusura_SaveToDrawingAnsweredCancel_CloseCancelledSurveysKept()
		{
			using (var s = new Sessione())
			{
				// With CDRILSAVEONDIS set, closing asks once whether to save all the surveys.
				FieldInfo suDisegno = s.Form.GetType().GetField("salvataggioSuDisegno", BindingFlags.Instance | BindingFlags.NonPublic);
				suDisegno.SetValue(s.Form, true);
				var testi = new List<string>();
				var e = new FormClosingEventArgs(CloseReason.UserClosing, false);
				using (new Risposte(Messaggio(testi, DialogResult.Cancel)))
				{
					Call(s.Form, "cdrilievoForm_FormClosing", s.Form, e);
					suDisegno.SetValue(s.Form, false);   // the session's own close then asks nothing
				}
				Assert.Equal(new[] { "Salvare tutti i rilievi?" }, testi);
				Assert.True(e.Cancel);
				Assert.Single((List<Rilievo>)F(s.Form, "rilievi"));

				// No to saving them all, then Cancel at the survey's draw question, stops it too.
				testi.Clear();
				e = new FormClosingEventArgs(CloseReason.UserClosing, false);
				suDisegno.SetValue(s.Form, true);
				using (new Risposte(Messaggio(testi, DialogResult.No), Messaggio(testi, DialogResult.Cancel)))
				{
					Call(s.Form, "cdrilievoForm_FormClosing", s.Form, e);
					suDisegno.SetValue(s.Form, false);
				}
				Assert.Equal(2, testi.Count);
				Assert.StartsWith("Disegnare il rilievo", testi[1]);
				Assert.True(e.Cancel);
				Assert.Single((List<Rilievo>)F(s.Form, "rilievi"));
			}
		}

		[Fact]
		public void ImportaEUnisci_StationsAndKnownPointsMerged()
		{
			using (var s = new Sessione())
			{
				var testi = new List<string>();
				string altro = Copia("poligonale.lll");
				using (new Risposte(Ok<UnioneRilievi>(d => d.RilievoDaImportare = s.Ril.fileName), Messaggio(testi),
					Ok<UnioneRilievi>(d => { d.RilievoDaImportare = altro; d.LivellazioneGeometrica = false; })))
					Click(s.Form, "importaRilievoToolStripMenuItem_Click");
				Assert.Equal(new[] { "Il rilievo da importare è quello corrente!" }, testi);
				Assert.Equal(new[] { "A", "S2", "A", "T1", "T2", "E" }, Nomi(s.R.getStazioni(), STAZIONI.NOME));
				Assert.Equal(7, Membri(s.R.getPuntiNoti()).Count);
				Assert.Empty(Membri(s.R.getMisureLivellazione()));
				Assert.False(s.Ril.isElaborato());
			}
		}

		[Fact]
		public void MenuLetture_RenameHalveOrientMove()
		{
			using (var s = new Sessione())
			{
				s.Seleziona("Stazioni", "A");
				s.SelezionaRighe(2, 3);
				using (new Risposte(Ok<rinominaPunti>(f => { f.Pre.Text = "X"; f.NumeroIniziale.Text = "10"; })))
					Click(s.Form, "rinominaPuntiStazioniLetture_Click");
				ITO_Stazione a = Stazione(s.R, "A");
				Assert.Equal(new[] { "B", "S2", "X10", "X11" }, Nomi(a.getLetture(), 25020));

				s.SelezionaRighe(0);
				Click(s.Form, "mezzoAzimuthStazioniLetture_Click");
				s.SelezionaRighe(0);
				Click(s.Form, "mezzoZenithStazioniLetture_Click");
				Assert.Equal(362.8766 / 2, N(Membri(a.getLetture())[0], 25021), 3);
				Assert.Equal(98.3293 / 2, N(Membri(a.getLetture())[0], 25022), 3);

				s.SelezionaRighe(3);
				using (new Risposte(Ok<FormElencoStazioni>(f => ((ListBox)F(f, "lista")).SelectedIndex = 1)))
					Click(s.Form, "spostaLettureStazioniLetture_Click");
				Assert.Equal("X11", Nomi(Stazione(s.R, "S2").getLetture(), 25020).Last());
				Assert.Equal(new[] { "B", "S2", "X10" }, Nomi(a.getLetture(), 25020));

				s.Seleziona("Stazioni");
				s.SelezionaRighe(1);
				using (new Risposte(Ok<OrientaLetture>(f => ((TextBox)((TableLayoutPanel)F(f, "righe")).Controls[1]).Text = "50")))
					Click(s.Form, "orientaLettureStazioni_Click");
				Assert.Equal((356.3083 + 50) % 400, N(Membri(Stazione(s.R, "S2").getLetture())[0], 25021), 4);
			}
		}

		[Fact]
		public void MenuCoordinate_ChangeStationAndToKnownPoints()
		{
			using (var s = new Sessione())
			{
				s.Calcola();
				s.Seleziona("Coordinate");
				int p2 = Membri(s.R.getPunti()).FindIndex(m => V(m, LIBRETTO.NOME) == "P2");
				s.SelezionaRighe(p2);
				using (new Risposte(Ok<CambiaStazAllPunto>(f => { ((ListBox)F(f, "da")).SelectedIndex = 1; ((TextBox)((TableLayoutPanel)F(f, "righe")).Controls[3]).Text = "2"; })))
					Click(s.Form, "cambiaStazione_Click");
				Assert.DoesNotContain("P2", Nomi(Stazione(s.R, "A").getLetture(), 25020));
				IGroupMember l = Punto(Stazione(s.R, "S2").getLetture(), "P2", 25020);
				Assert.Equal(Math.Sqrt(170 * 170 + 10 * 10 + Math.Pow(99.876 + 2 - 102.345 - 1.5, 2)), N(l, 25023), 3);

				s.SelezionaRighe(p2);
				Click(s.Form, "portaInPuntiNoti_Click");
				IGroupMember k = Punto(s.R.getPuntiNoti(), "P2", PDIS.NOME);
				Assert.Equal(980, N(k, PDIS.EST), 3);
			}
		}

		[Fact]
		public void LineeDaCodici_AllPointsWithTheCode_OneLine()
		{
			using (var s = new Sessione())
			{
				s.Seleziona("Linee");
				var testi = new List<string>();
				ITO_GenAutoLineeContorni_daCodici gen = s.R.getGenAutoDaCodici();
				using (new Risposte(Ok<genAutomaticaDaCodici>(f => Set(gen, 26109, "Unisci tutti i punti con codice scelto")), Messaggio(testi),
					Ok<genAutomaticaDaCodici>(f => Set(gen, 26106, "MURO"))))
					Click(s.Form, "genAutomaticaDaCodiciLinee_Click");
				Assert.Equal(new[] { "Scegliere almeno un codice!" }, testi);
				IGroupMember linea = Membri(s.R.getLinee()).Single(m => V(m, 25840) != "");
				Assert.StartsWith("MURO_", V(linea, 25840));
				Assert.Equal(new[] { "P1", "P2", "P3" }, Nomi(((ITO_Linea)linea.getContenuto()).getVertici_linea(), 25843));
				Assert.Contains(V(linea, 25840), s.Albero.Nodes[0].Nodes[6].Nodes.Cast<TreeNode>().Select(n => n.Text));
			}
		}
	}
}
