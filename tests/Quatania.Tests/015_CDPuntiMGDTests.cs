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
	/// 015's point dialogs as their caller runs them: a DrawUtlity made ready (height planes and their last
	/// point numbers), new FormInspnt/FormPntsost, DrawUtils, InizializzaDati, ShowDialog; the dialogs on
	/// top (the form, then a message box or a picker it opens) are answered in turn from a timer.
	/// </summary>
	[Collection("CDPath")]
	public class CDPuntiMGDTests
	{
		static T C<T>(Form f, string nome) where T : Control => (T)f.Controls.Find(nome, true)[0];

		/// <summary>Each step gets the dialog on top and says whether it was its turn; a dialog nobody expects is cancelled.</summary>
		static DialogResult Mostra(Form dialogo, params Func<Form, bool>[] passi)
		{
			var coda = new Queue<Func<Form, bool>>(passi);
			int attese = 0;
			var visti = new List<string>();
			using (var t = new Timer { Interval = 50 })
			{
				t.Tick += (s, e) =>
				{
					Form top = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
					if (top == null) return;
					if (coda.Count > 0 && coda.Peek()(top)) { coda.Dequeue(); attese = 0; }
					else if (++attese > 60) { visti.Add(top.Text + ":" + top.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(top)); top.DialogResult = DialogResult.Cancel; }
				};
				t.Start();
				DialogResult r = dialogo.ShowDialog();
				Assert.Empty(visti);
				Assert.Empty(coda);
				return r;
			}
		}
		static Func<Form, bool> Passo<T>(Action<T> a) where T : Form => f =>
		{
			if (!(f is T x)) return false;
			f.BeginInvoke(new Action(() => a(x)));
			return true;
		};
		static Func<Form, bool> Messaggio(List<string> testi) => f =>
		{
			if (f.GetType().Name != "MessageBoxForm") return false;
			testi.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
			f.BeginInvoke(new Action(() => f.DialogResult = DialogResult.OK));
			return true;
		};

		static DrawUtlity Piani()
		{
			Host.Open("015_nessuno.xml");
			var du = new DrawUtlity();
			du.ElencoPianiQuotati.AddRange(new[] { "PQ1", "PQ2" });
			du.LastPointPianiQuotati.AddRange(new[] { 41, 7 });
			du.CDP.Pnt = new Point3DMgd(10, 20, 12.3456);
			return du;
		}

		[Fact]
		public void Inspnt_Singolo_NextNumberPerPlane_NewPlane_WritesCDPAndDraws()
		{
			DrawUtlity du = Piani();
			Host.Drawing.Vars["LUPREC"] = 2;
			du.CDP.NomePianoQuotato = "PQ2";
			var f = new FormInspnt(false) { DrawUtils = du };
			f.InizializzaDati();
			Assert.Equal("8", f.tb_nome.Text);
			Assert.Equal(12.35, double.Parse(f.quota), 6);
			string dopoPQ1 = null, nuovo = null;
			DialogResult r = Mostra(f,
				Passo<FormInspnt>(x => { C<ComboBox>(x, "cb_piani").SelectedItem = "PQ1"; dopoPQ1 = x.tb_nome.Text; C<Button>(x, "b_nuovo").PerformClick(); }),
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
			Assert.Equal(DialogResult.OK, r);
			Assert.Equal(("42", "1"), (dopoPQ1, nuovo));
			Assert.True(f.IsInserimentoSingolo);
			Assert.False(f.Z_daDisegno);
			Assert.Equal(("5", "PQ3", "S", "PALO", "nota", 101.5), (du.CDP.Nome, du.CDP.NomePianoQuotato, du.CDP.Prefisso, du.CDP.Codice, du.CDP.Descrizione, du.CDP.Pnt.z));
			Assert.Equal(0, du.LastPointPianiQuotati[du.ElencoPianiQuotati.IndexOf("PQ3")]);

			Assert.Equal(1, du.DisegnaCDPunto());
			Entity b = Host.Drawing.Entities.Single(e => e.Type == "INSERT");
			Assert.Equal("CD-PX-PUNTO", b.Block);
			Assert.Equal(new[] { "S5", "PQ3", "101.5", "PALO" }, new[] { "PUNTO1", "PUNTO2", "PUNTO4", "PUNTO5" }.Select(t => b.Attribs.First(a => a.Key == t).Value));
		}

		/// <summary>Continuous insertion numbers the points, so a name that is no number is refused and the dialog stays open.</summary>
		[Fact]
		public void Inspnt_Continuo_NumericNameRequired()
		{
			DrawUtlity du = Piani();
			var f = new FormInspnt(false) { DrawUtils = du };
			f.InizializzaDati();
			var testi = new List<string>();
			DialogResult r = Mostra(f,
				Passo<FormInspnt>(x => { x.tb_nome.Text = "P42"; x.b_OKcontinuo.PerformClick(); }),
				Messaggio(testi),
				Passo<FormInspnt>(x => { x.tb_nome.Text = "42"; x.b_OKcontinuo.PerformClick(); }));
			Assert.Equal(DialogResult.OK, r);
			Assert.Single(testi);
			Assert.Contains("numerico", testi[0]);
			Assert.False(f.IsInserimentoSingolo);
			Assert.True(f.Z_daDisegno);
			Assert.Equal(("42", "PQ1"), (du.CDP.Nome, du.CDP.NomePianoQuotato));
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

		/// <summary>A block of the drawing picked, its attribute tags mapped to name, code, elevation and description.</summary>
		[Fact]
		public void Pntsost_PickedBlock_TagsMapped()
		{
			DrawUtlity du = Piani();
			du.ElencoPianiQuotati.Insert(0, "");
			Host.Drawing.Blocks["ALBERO"] = new TableRecord { Name = "ALBERO" };
			var blocco = new Entity { Type = "INSERT", Block = "ALBERO", Points = { new Point3DMgd(5, 6, 7) } };
			foreach (string t in new[] { "NUM", "H", "COD", "NOTE" })
				blocco.Attribs.Add(new KeyValuePair<string, string>(t, "x"));
			Host.Drawing.Add(blocco);
			var f = new FormPntsost { DrawUtils = du };
			f.InizializzaDati();
			string[] voci = null;
			Host.Answer(blocco.Handle);
			DialogResult r = Mostra(f,
				Passo<FormPntsost>(x =>
				{
					C<Button>(x, "b_blkselect").PerformClick();
					voci = C<ComboBox>(x, "cbb_nome").Items.Cast<string>().ToArray();
					C<ComboBox>(x, "cbb_nome").SelectedItem = "NUM";
					C<ComboBox>(x, "cbb_codice").SelectedItem = "COD";
					C<ComboBox>(x, "cbb_quota").SelectedItem = "H";
					C<ComboBox>(x, "cbb_descrizione").SelectedItem = "NOTE";
					C<ComboBox>(x, "cb_piani").SelectedItem = "PQ2";
					C<Button>(x, "b_OK").PerformClick();
				}));
			Assert.Equal(DialogResult.OK, r);
			Assert.Equal(5, voci.Length);
			Assert.Contains("ALBERO", f.Text);
			Assert.True(f.IsBlkSelected);
			Assert.Equal("ALBERO", du.PNTsost.NomeBlocco);
			Assert.Equal(new[] { "NUM", "COD", "H", "NOTE" }, du.PNTsost.AttTagAssociation.Select(d => d.GetStringa()));
			Assert.Equal(new[] { 0, 1, 2, 3 }, du.PNTsost.AttTagAssociation.Select(d => d.Tipo));
			Assert.False(du.PNTsost.SoloPunti);
			Assert.Equal("PQ2", du.CDP.NomePianoQuotato);
		}
	}
}
