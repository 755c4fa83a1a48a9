using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CadHost;
using CDPuntiMGD;
using Quatania.cdrilievo;
using Quatania.GenericDatoMgd;
using Xunit;

namespace Quatania.Tests
{
	/// <summary>
	/// 015's point dialogs as their commands (inspnt2, pntsost2) run them behind the licence check, or as a
	/// caller would: a DrawUtlity with the drawing's height planes, new FormInspnt/FormPntsost, DrawUtils,
	/// InizializzaDati, ShowDialog; the dialogs on top (the form, then a message box or a picker it opens) are
	/// answered in turn from a timer.
	/// </summary>
	[Collection("CDPath")]
	public class CDPuntiMGDTests
	{
		static T C<T>(Form f, string nome) where T : Control => (T)f.Controls.Find(nome, true)[0];

		/// <summary>Each step gets the dialog on top and says whether it was its turn; a dialog nobody expects is cancelled.</summary>
		static DialogResult Mostra(Form dialogo, params Func<Form, bool>[] passi)
		{
			DialogResult r = DialogResult.None;
			Mostra(() => r = dialogo.ShowDialog(), passi);
			return r;
		}
		static void Mostra(Action apri, params Func<Form, bool>[] passi)
		{
			using (new cdrilievoTests.Risposte(passi))
				apri();
		}
		static Func<Form, bool> Passo<T>(Action<T> a) where T : Form => f =>
		{
			if (!(f is T x)) return false;
			f.BeginInvoke(new Action(() => a(x)));
			return true;
		};

		static IEnumerable<string> Att(Entity b, params string[] tag) => tag.Select(t => b.Attribs.First(a => a.Key == t).Value);
		static List<Entity> Blocchi(string nome) => Host.Drawing.Entities.Where(e => !e.Erased && e.Block == nome).ToList();

		/// <summary>A drawing with the CD points S41 on plane PQ1 and 7 (symbol B) on PQ2; a DrawUtlity with its planes, at a point.</summary>
		static DrawUtlity Piani()
		{
			Host.Open("015_nessuno.xml");
			var du = new DrawUtlity();
			foreach (CDPunto p in new[] { new CDPunto { Prefisso = "S", Nome = "41", NomePianoQuotato = "PQ1" }, new CDPunto { Nome = "7", NomePianoQuotato = "PQ2", Simbolo = "B" } })
			{
				du.CDP = p;
				du.DisegnaCDPunto();
			}
			du = new DrawUtlity();
			du.CaricaPianiQuotati();
			du.CDP.Pnt = new Point3DMgd(10, 20, 12.3456);
			return du;
		}

		[Fact]
		public void Inspnt2_Singolo_NextNumberPerPlane_NewPlane_DrawsThePoint()
		{
			Piani();
			// inspnt2 stops at the licence check; behind it, the point picked, the dialog on the drawing's planes.
			Assert.Equal("", Comando.Digita("inspnt2"));
			Host.Drawing.Vars["LUPREC"] = 2;
			Host.Answer("10,20,12.3456");
			string primo = null, quota = null, dopoPQ2 = null, nuovo = null, simbolo = null;
			Mostra(CDPuntiCommand.Inspnt,
				Passo<FormInspnt>(x => { (primo, quota, simbolo) = (x.tb_nome.Text, x.quota, C<TextBox>(x, "tb_simbolo").Text); C<ComboBox>(x, "cb_piani").SelectedItem = "PQ2"; dopoPQ2 = x.tb_nome.Text; C<Button>(x, "b_nuovo").PerformClick(); }),
				Passo<FormNuovoPiano>(x => { C<TextBox>(x, "tb_nome").Text = "PQ3"; ((Button)x.AcceptButton).PerformClick(); }),
				Passo<FormInspnt>(x =>
				{
					nuovo = x.tb_nome.Text;
					x.tb_nome.Text = "5";
					C<TextBox>(x, "tb_prefisso").Text = "S";
					C<TextBox>(x, "tb_codice").Text = "PALO";
					C<TextBox>(x, "tb_descrizione").Text = "nota";
					C<CheckBox>(x, "ck_quota").Checked = false;
					x.quota = "101.5";
					C<Button>(x, "b_OKsingolo").PerformClick();
				}));
			Assert.Equal(("42", "8", "1", 12.35, "B"), (primo, dopoPQ2, nuovo, double.Parse(quota), simbolo));
			// The one point drawn where picked, with the last CD point's symbol and the plane, name, elevation, code and description given.
			Entity b = Blocchi("CD-PX-PUNTO").Last();
			Assert.Equal(3, Blocchi("CD-PX-PUNTO").Count);
			Assert.Equal((10.0, 20.0), (b.Points[0].x, b.Points[0].y));
			Assert.Equal(new[] { "B", "S5", "PQ3", "101.5", "PALO", "nota" }, Att(b, "PUNTO0", "PUNTO1", "PUNTO2", "PUNTO4", "PUNTO5", "PUNTO6"));
		}

		/// <summary>Continuous insertion numbers the points: a name that is no number is refused and the dialog stays open; then each point picked is drawn, numbered on, at its own elevation.</summary>
		[Fact]
		public void Inspnt_Continuo_NumericNameRequired_EachPointPickedDrawnNumberedOn()
		{
			Piani();
			Host.Answer("1,2,3", "4,5,6", "7,8,9");
			var testi = new List<string>();
			Mostra(CDPuntiCommand.Inspnt,
				Passo<FormInspnt>(x => { x.tb_nome.Text = "P42"; x.b_OKcontinuo.PerformClick(); }),
				cdrilievoTests.Messaggio(testi),
				Passo<FormInspnt>(x => { x.tb_nome.Text = "42"; x.b_OKcontinuo.PerformClick(); }));
			Assert.Contains("numerico", testi.Single());
			Assert.Equal(new[] { "42 PQ1 3", "43 PQ1 6", "44 PQ1 9" }, Blocchi("CD-PX-PUNTO").Skip(2).Select(b => string.Join(" ", Att(b, "PUNTO1", "PUNTO2", "PUNTO4"))));
		}

		[Fact]
		public void Inspnt_Modifica_KeepsThePlane_WritesTheEdits()
		{
			DrawUtlity du = Piani();
			du.CDP.Nome = "P7"; du.CDP.NomePianoQuotato = "PQ2"; du.CDP.Simbolo = "B"; du.CDP.Codice = "PALO";
			var f = new FormInspnt(true) { DrawUtils = du };
			f.InizializzaDati();
			Assert.Equal("P7", f.tb_nome.Text);
			Assert.EndsWith("PQ2", C<Label>(f, "labelPianoQuotato").Text);
			DialogResult r = Mostra(f, Passo<FormInspnt>(x => { x.quota = "6.5"; C<TextBox>(x, "tb_codice").Text = "ALBERO"; C<Button>(x, "b_OKsingolo").PerformClick(); }));
			Assert.Equal(DialogResult.OK, r);
			Assert.Equal(("P7", "PQ2", "ALBERO", "B", 6.5), (du.CDP.Nome, du.CDP.NomePianoQuotato, du.CDP.Codice, du.CDP.Simbolo, du.CDP.Pnt.z));
		}

		/// <summary>The symbol button opens the one FormSimboli (003's, built in 015); the symbol picked comes back.</summary>
		[Fact]
		public void Inspnt_Simbolo_OpensFormSimboli()
		{
			DrawUtlity du = Piani();
			var f = new FormInspnt(false) { DrawUtils = du };
			f.InizializzaDati();
			Assert.Same(typeof(FormInspnt).Assembly, typeof(FormSimboli).Assembly);
			object cella = null;
			DialogResult r = Mostra(f,
				Passo<FormInspnt>(x => C<Button>(x, "b_simbolo").PerformClick()),
				Passo<FormSimboli>(x => { DataGridView g = C<DataGridView>(x, "dataGridView1"); g.CurrentCell = g[2, 2]; cella = g[2, 2].Value; C<Button>(x, "b_Ok").PerformClick(); }),
				Passo<FormInspnt>(x => C<Button>(x, "b_OKsingolo").PerformClick()));
			Assert.Equal(DialogResult.OK, r);
			Assert.Equal("K", du.CDP.Simbolo);
			Assert.NotNull(cella);
			Assert.Same(cella, C<Button>(f, "b_simbolo").Image);
		}

		/// <summary>A block of the drawing picked, its attribute tags mapped to name, code, elevation and description; the block selected then replaced by a CD point.</summary>
		[Fact]
		public void Pntsost2_PickedBlock_TagsMapped_SelectedBlockReplacedByACDPoint()
		{
			Piani();
			// pntsost2 stops at the licence check; behind it, the dialog on the drawing's planes after "a new one".
			Assert.Equal("", Comando.Digita("pntsost2"));
			Host.Drawing.Blocks["ALBERO"] = new TableRecord { Name = "ALBERO" };
			var blocco = new Entity { Type = "INSERT", Block = "ALBERO", Points = { new Point3DMgd(5, 6, 7) } };
			foreach (var (t, v) in new[] { ("NUM", "12"), ("H", "101.5"), ("COD", "QUERCIA"), ("NOTE", "secolare") })
				blocco.Attribs.Add(new KeyValuePair<string, string>(t, v));
			Host.Drawing.Add(blocco);
			string[] voci = null, piani = null;
			string titolo = null;
			// Picked in the dialog, then selected for replacement.
			Host.Answer(blocco.Handle, blocco.Handle);
			Mostra(CDPuntiCommand.Pntsost,
				Passo<FormPntsost>(x =>
				{
					piani = C<ComboBox>(x, "cb_piani").Items.Cast<string>().ToArray();
					C<Button>(x, "b_blkselect").PerformClick();
					titolo = x.Text;
					voci = C<ComboBox>(x, "cbb_nome").Items.Cast<string>().ToArray();
					C<ComboBox>(x, "cbb_nome").SelectedItem = "NUM";
					C<ComboBox>(x, "cbb_codice").SelectedItem = "COD";
					C<ComboBox>(x, "cbb_quota").SelectedItem = "H";
					C<ComboBox>(x, "cbb_descrizione").SelectedItem = "NOTE";
					C<ComboBox>(x, "cb_piani").SelectedItem = "PQ2";
					C<Button>(x, "b_OK").PerformClick();
				}));
			Assert.Equal(new[] { "", "PQ1", "PQ2" }, piani);
			Assert.Equal(5, voci.Length);
			Assert.Contains("ALBERO", titolo);
			Assert.True(blocco.Erased);
			Entity p = Blocchi("CD-PX-PUNTO").Last();
			Assert.Equal((5.0, 6.0), (p.Points[0].x, p.Points[0].y));
			Assert.Equal(new[] { "A", "12", "PQ2", "101.5", "QUERCIA", "secolare" }, Att(p, "PUNTO0", "PUNTO1", "PUNTO2", "PUNTO4", "PUNTO5", "PUNTO6"));
		}

		/// <summary>Points mode: the block picked (no attributes) and a point, both selected, replaced by CD points numbered from the start typed, with the code and description typed.</summary>
		[Fact]
		public void Pntsost_Punti_PickedBlockAndPointReplaced()
		{
			Piani();
			Host.Drawing.Blocks["ALBERO"] = new TableRecord { Name = "ALBERO" };
			Entity blocco = Host.Drawing.Add(new Entity { Type = "INSERT", Block = "ALBERO", Points = { new Point3DMgd(5, 6, 7) } });
			Entity punto = Host.Drawing.Add(new Entity { Type = "POINT", Points = { new Point3DMgd(1, 2, 3) } });
			Host.Answer(blocco.Handle, blocco.Handle + " " + punto.Handle);
			Mostra(CDPuntiCommand.Pntsost, Passo<FormPntsost>(x =>
			{
				C<RadioButton>(x, "rb_pnt").Checked = true;
				C<Button>(x, "b_blkselect").PerformClick();
				C<TextBox>(x, "tbp_numini").Text = "20";
				C<TextBox>(x, "tbp_codice").Text = "PALO";
				C<TextBox>(x, "tbp_descrizione").Text = "nota";
				C<ComboBox>(x, "cb_piani").SelectedItem = "PQ2";
				C<Button>(x, "b_OK").PerformClick();
			}));
			Assert.True(blocco.Erased && punto.Erased);
			Assert.Equal(new[] { "20 PQ2 7 PALO nota", "21 PQ2 3 PALO nota" }, Blocchi("CD-PX-PUNTO").Skip(2).Select(b => string.Join(" ", Att(b, "PUNTO1", "PUNTO2", "PUNTO4", "PUNTO5", "PUNTO6"))));
		}
	}
}
