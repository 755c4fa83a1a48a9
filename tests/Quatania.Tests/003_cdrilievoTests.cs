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
	public class cdrilievoTests
	{
		static readonly string Dati = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../data/003"));
		static readonly string Cd = Prepara();

		/// <summary>One support folder for the whole class (the dialog keeps its path in a static).</summary>
		static string Prepara()
		{
			string d = Path.Combine(Path.GetTempPath(), "cdril_" + Guid.NewGuid().ToString("N"));
			string support = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../support"));
			foreach (string f in Directory.GetFiles(support, "*", SearchOption.AllDirectories))
			{
				string t = Path.Combine(d, f.Substring(support.Length + 1));
				Directory.CreateDirectory(Path.GetDirectoryName(t));
				File.Copy(f, t);
			}
			return d + Path.DirectorySeparatorChar;
		}

		static object F(object o, string n) => o.GetType().GetField(n, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Static).GetValue(o);
		static object Call(object o, string n, params object[] a) => o.GetType().GetMethod(n, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, a);
		static void Click(cdrilievoForm f, string handler) => Call(f, handler, null, EventArgs.Empty);

		/// <summary>Answers the modal dialogs in order: each action gets the top form and says whether it handled it.</summary>
		sealed class Risposte : IDisposable
		{
			readonly Timer t = new Timer { Interval = 100 };
			readonly Queue<Func<Form, bool>> azioni;
			public readonly List<string> Visti = new List<string>();
			public Risposte(params Func<Form, bool>[] a)
			{
				azioni = new Queue<Func<Form, bool>>(a);
				t.Tick += (s, e) =>
				{
					Form top = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
					if (top == null || azioni.Count == 0) return;
					Visti.Add(top.GetType().Name + ":" + top.Text);
					if (azioni.Peek()(top)) azioni.Dequeue();
				};
				t.Start();
			}
			public void Dispose() { t.Dispose(); Assert.Empty(azioni); }
		}

		static Func<Form, bool> Chiudi<T>(DialogResult r, Action<T> prima = null) where T : Form => f =>
		{
			if (!(f is T x)) return false;
			prima?.Invoke(x);
			f.DialogResult = r;
			return true;
		};
		static Func<Form, bool> Ok<T>(Action<T> prima = null) where T : Form => Chiudi(DialogResult.OK, prima);
		/// <summary>A message box (any form that is none of the survey's): closed with the result given.</summary>
		static Func<Form, bool> Messaggio(DialogResult r = DialogResult.OK) => f => { if (f.GetType().Assembly == typeof(cdrilievoForm).Assembly) return false; f.DialogResult = r; return true; };

		sealed class Sessione : IDisposable
		{
			readonly CDPathSetting cd = new CDPathSetting(Cd);
			public readonly cdrilievoCommand Cmd = new cdrilievoCommand();
			public cdrilievoForm Form;
			public Rilievo Ril;
			public Sessione(string file = "rilievo.lll", string dwg = null)
			{
				Host.Open(dwg ?? Path.Combine(Cd, "prova.xml"));
				Cmd.CdSurveyInit();
				Form = (cdrilievoForm)F(Cmd, "_paletteRilievoForm");
				Form.Show();
				if (file != null)
				{
					string copia = Path.Combine(Cd, Guid.NewGuid().ToString("N") + Path.GetExtension(file));
					File.Copy(Path.Combine(Dati, file), copia);
					Ril = Cmd.CdSurveyImport(2, copia);
				}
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
			public void Dispose() { Cmd.CdSurveyDispose(false); Form.Close(); Form.Dispose(); cd.Dispose(); }
		}

		static string V(IDatiComplex o, int codice) { DatoMgd d = new DatoMgd(); o.getDato(codice, d); return d.stringa; }
		static double N(IDatiComplex o, int codice) => double.Parse(V(o, codice).Replace(',', '.'), CultureInfo.InvariantCulture);
		static IGroupMember Punto(IGroup g, string nome, int codiceNome = LIBRETTO.NOME) => g.Cast<IGroupMember>().FirstOrDefault(m => V(m, codiceNome) == nome);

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
	}
}
