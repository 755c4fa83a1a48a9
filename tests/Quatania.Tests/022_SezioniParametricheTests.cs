using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CadHost;
using Quatania.CD_SE_3Mgd;
using Quatania.CDEngineeringMix.Sezione;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;
using Quatania.SezioniParametriche;
using Xunit;

namespace Quatania.Tests
{
	/// <summary>
	/// 022 behind the licence gate: the window cdsezpedit opens, on tests/data/022/sezione.xml (a
	/// carriageway block SX-ASSE-DX with laws, a left marginal block BSX-PSX with laws, a right
	/// one with bare vertices, a block with no polyline), in a support folder of the test's own.
	/// </summary>
	[Collection("CDPath")]
	public class SezioniParametricheTests : IDisposable
	{
		static string Dati([System.Runtime.CompilerServices.CallerFilePath] string here = "") => Path.Combine(Path.GetDirectoryName(here), "..", "data", "022");
		static T F<T>(object o, string nome)
		{
			for (Type t = o.GetType(); ; t = t.BaseType)
				if (t.GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public) is FieldInfo f) return (T)f.GetValue(o);
		}
		static void Click(object o, string handler) => o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
		static string S(IDatiRecord r, TipoDatoSezione c) { var d = new DatoMgd(); r.getDato((int)c, d); return d.stringa; }
		static (double, double) XY(IDatiRecord r) { var x = new DatoMgd(); var y = new DatoMgd(); r.getDato((int)TipoDatoSezione.SEZIONE_X_CALCOLATA, x); r.getDato((int)TipoDatoSezione.SEZIONE_Y_CALCOLATA, y); return (Math.Round(x.reale, 4), Math.Round(y.reale, 4)); }

		readonly string cd = Path.Combine(Path.GetTempPath(), "cd022");
		readonly CDPathSetting percorso;
		readonly LeggiParametricheForm form;
		readonly LeggiParametricheControl c;

		/// <summary>The drawing opened and the window as showForm opens it (without the CAD window as owner: Mono's Show(owner) wants one of its own).</summary>
		public SezioniParametricheTests()
		{
			if (Directory.Exists(cd)) Directory.Delete(cd, true);
			Directory.CreateDirectory(Path.Combine(cd, "Section_templates"));
			foreach (string f in new[] { "DEFAULTSETTINGS.INI", "SectionCustomVariables.xml", "Language.set", "commands.set" })
				File.Copy(Path.Combine(Dati(), "..", "..", "..", "support", f), Path.Combine(cd, f));
			percorso = new CDPathSetting(cd);
			File.Copy(Path.Combine(Dati(), "sezione.xml"), Path.Combine(cd, "sezione.xml"));
			Host.Open(Path.Combine(cd, "sezione.xml"));
			form = new LeggiParametricheForm();
			form.Show();
			c = form.leggiParametricheControl;
		}

		public void Dispose()
		{
			form.Close();
			percorso.Dispose();
		}

		/// <summary>"Seleziona" into a tab, the block's handle answering the pick.</summary>
		void Seleziona(string tab, string handle)
		{
			TabControl t = F<TabControl>(c, "tabControlSezione");
			t.SelectedTab = t.TabPages[tab];
			Host.Answer(handle);
			Click(c, "toolStripButtonSeleziona_Click");
		}

		IGroupMember[] Vertici(string tabella) => F<IGroup>(c, tabella).Cast<IGroupMember>().ToArray();
		string Messaggi => F<TextBox>(c, "textBoxMessaggi").Text;

		/// <summary>
		/// Runs act answering its modal windows: a message box is noted and closed; any other
		/// window gets the next step (one at a time, after the message boxes of the one before).
		/// </summary>
		static List<string> Dialoghi(Action act, params Action<Form>[] passi)
		{
			var testi = new List<string>();
			int prossimo = 0;
			bool occupato = false;
			using (var timer = new Timer { Interval = 100 })
			{
				timer.Tick += (s, e) =>
				{
					List<Form> aperte = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList();
					Form box = aperte.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
					if (box != null) { testi.Add(F<string>(box, "msgbox_text")); box.Close(); return; }
					if (occupato || prossimo >= passi.Length || aperte.Count == 0) return;
					occupato = true;
					Form f = aperte.Last();
					Action<Form> passo = passi[prossimo++];
					// outside the tick: Mono's timer does not tick again while its handler runs
					f.BeginInvoke((Action)(() => { passo(f); occupato = false; }));
				};
				timer.Start();
				act();
			}
			Assert.Equal(passi.Length, prossimo);
			return testi;
		}

		[Fact]
		public void Seleziona_FillsTheVertexGridsComputesAndShowsMessages()
		{
			Host.Run("cdsezpedit"); // the command itself stops at the licence gate
			Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is LeggiParametricheForm && f != form);

			Seleziona("elCent", "1A");
			Assert.Equal(new[] { "SX", "ASSE", "DX" }, Vertici("_elCentraleTable").Select(r => S(r, TipoDatoSezione.SEZIONE_VERTICE)));
			DataGridView griglia = F<CDGridControl>(c, "_elCentraleCtrl").DataGridView1;
			Assert.Equal(3, griglia.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
			// RS and RD -2.5% from the axis, 3.5 m each side; the grid's computed columns show them
			Assert.Equal(new[] { (-3.5, -0.0875), (0.0, 0.0), (3.5, -0.0875) }, Vertici("_elCentraleTable").Select(XY));
			Assert.Equal(new object[] { "3.500", "-0.088" }, griglia.Columns.Cast<DataGridViewColumn>().Where(k => k.HeaderText.EndsWith("calcolata")).Select(k => griglia[k.Index, 2].Value));
			Assert.StartsWith("Sezione calcolata nell'ambiente virtuale: 3 vertici, 0 avvisi.", Messaggi);

			Seleziona("elMargSx", "1B");
			// BSX 1.5 m beyond SX at -4%; PSX fill at 50% down to the ground, 1 m below the axis
			Assert.Equal(new[] { (-3.5, 0.0), (-5.0, -0.1475), (-6.705, -1.0) }, Vertici("_elMarginaleSxTable").Select(XY));
			Assert.Equal(new[] { "ASSE", "BSX", "DX", "PSX", "SX" }, F<PADControl>(c, "_padCtrl").comboBoxVertice.Items.Cast<string>());

			Seleziona("elMargDx", "1D"); // a block with no polyline
			Assert.Null(F<IGroup>(c, "_elMarginaleDxTable"));
			Assert.Equal("Sezione calcolata nell'ambiente virtuale: 6 vertici, 1 avvisi.\r\nL'oggetto selezionato non è un blocco elemento sezione.\r\n", Messaggi);
		}

		[Fact]
		public void EachLawControl_WritesTheLawAndRecomputes()
		{
			Seleziona("elCent", "1A");
			Seleziona("elMargDx", "1C");
			IGroupMember[] v = Vertici("_elMarginaleDxTable");
			v[1].setDato(new DatoMgd((int)TipoDatoSezione.SEZIONE_VERTICE) { stringa = "BDX" });
			v[2].setDato(new DatoMgd((int)TipoDatoSezione.SEZIONE_VERTICE) { stringa = "PDX" });
			ToolStripComboBox leggi = F<ToolStripComboBox>(c, "toolStripComboBoxLeggi");
			var griglia = F<CDGridControl>(c, "_elMarginaleDxCtrl");
			void Legge(IGroupMember r, int indice, Action imposta, string atteso, (double, double) punto)
			{
				griglia.setCurrentRecord(r);
				leggi.SelectedIndex = indice;
				imposta();
				Assert.Equal(atteso, S(r, TipoDatoSezione.SEZIONE_LEGGI));
				Assert.Equal(punto, XY(r));
			}
			var xy = F<XYControl>(c, "_xyCtrl");
			Legge(v[1], 0, () =>
			{
				xy.comboBoxX.SelectedIndex = 2;
				xy._xrControl.comboBoxVertice.Text = "DX";
				xy._xrControl.comboBoxValore.Text = "1.5";
				xy.comboBoxY.SelectedIndex = 2;
				xy._yrControl.comboBoxMisura.SelectedIndex = 1;
				xy._yrControl.comboBoxVertice.Text = "DX";
				xy._yrControl.comboBoxValore.Text = "-4";
			}, "XR(DX;1.5)YR(DX;-4%)", (5.0, -0.1475));
			Legge(v[1], 1, () => F<VControl>(c, "_vCtrl").comboBoxPolilinea.Text = "BDX", "V(BDX)", (5.0, 0.0));
			var pad = F<PADControl>(c, "_padCtrl");
			Legge(v[1], 2, () => { pad.comboBoxVertice.Text = "DX"; pad.comboBoxDistanza.Text = "1.5"; pad.comboBoxPendenza.Text = "-4"; }, "PAD(DX;1.5;-4%)", (5.0, -0.1475));
			pad.comboBoxPendenza.Text = "-4x"; // not a slope: refused, the law stays
			Assert.Equal("PAD(DX;1.5;-4%)", S(v[1], TipoDatoSezione.SEZIONE_LEGGI));
			var ppad = F<PPADControl>(c, "_ppadCtrl");
			Legge(v[1], 3, () => { ppad.comboBoxVertice1.Text = "DX"; ppad.comboBoxVertice2.Text = "ASSE"; ppad.comboBoxDistanza.Text = "5"; ppad.comboBoxPendenza.Text = "-4"; }, "PPAD(DX;ASSE;5;-4%)", (5.0, -0.1475));
			var p2p = F<P2PControl>(c, "_p2pCtrl");
			Legge(v[1], 4, () =>
			{
				p2p.comboBoxVertice1.Text = "DX"; p2p.comboBoxPendenza1.Text = "-4";
				p2p.comboBoxVertice2.Text = "PDX"; p2p.comboBoxPendenzaUnita2.SelectedIndex = 0; p2p.comboBoxPendenza2.Text = "45";
			}, "P2P(DX;PDX;-4%;45g)", (5.1536, -0.1536));
			var pop = F<POPControl>(c, "_popCtrl");
			Legge(v[2], 5, () => { pop.comboBoxVertice1.Text = "SX"; pop.comboBoxVertice2.Text = "DX"; pop.comboBoxDistanza.Text = "0.3"; pop.comboBoxVertice3.Text = "DX"; pop.comboBoxPendenza.Text = "-100"; }, "POP(SX;DX;0.3;DX;-100%)", (3.8, -0.3875));
			var et = F<ETControl>(c, "_etCtrl");
			Legge(v[2], 6, () => { et.comboBoxVertice.Text = "DX"; et.comboBoxPendenza.Text = "50"; et.comboBoxPendenza2.Text = "50"; }, "ET(DX;50%;50%)", (5.325, -1.0));
			var ponp = F<PONPControl>(c, "_ponpCtrl");
			Legge(v[2], 7, () =>
			{
				ponp.dataGridViewPunti.RowCount = 4;
				foreach (var (i, p) in new[] { (0, "SX"), (1, "ASSE"), (2, "DX") }) ponp.dataGridViewPunti[0, i].Value = p;
				ponp.comboBoxVertice3.Text = "ASSE"; ponp.comboBoxDistanza.Text = "0.3"; ponp.comboBoxPendenza.Text = "-100";
			}, "PONP(ASSE;-100%;0.3;SX;ASSE;DX)", (0.3078, -0.3078));
		}

		[Fact]
		public void YLaw_HSThenNoneThenHD_ShowsTheDiagramMirrored()
		{
			YControl y = F<XYControl>(c, "_xyCtrl")._yControl;
			// a diagram that shows its side, red left and blue right (the built-in bitmap is a 1x1 stand-in)
			var figura = new System.Drawing.Bitmap(2, 1);
			figura.SetPixel(0, 0, System.Drawing.Color.Red);
			figura.SetPixel(1, 0, System.Drawing.Color.Blue);
			F<PictureBox>(y, "pictureBoxYH").Image = figura;
			y.comboBoxSopraelevazione.SelectedIndex = 1;
			int hs = figura.GetPixel(0, 0).ToArgb();
			y.comboBoxSopraelevazione.SelectedIndex = 0;
			y.comboBoxSopraelevazione.SelectedIndex = 2;
			Assert.NotEqual(hs, figura.GetPixel(0, 0).ToArgb());
		}

		[Fact]
		public void ParametriAndTerreno_EditsRecompute()
		{
			Seleziona("elCent", "1A");
			Seleziona("elMargSx", "1B");
			DataGridView Griglia(string campo) => F<DataGridView>(F<CDDictionaryControl>(c, campo), "_grid");
			void Scrivi(DataGridView g, int riga, string valore)
			{
				g.CurrentCell = g[1, riga];
				g.BeginEdit(true);
				g.EditingControl.Text = valore;
				g.EndEdit();
			}
			DataGridView parametri = Griglia("_ambienteParametriCtrl"), sx = Griglia("_ambienteTerrSxCtrl");
			// RS RD CL CR FL FR HS HD QP, then the custom variables LC and SP
			Assert.Equal(11, parametri.RowCount);
			Assert.Equal("LC", parametri[0, 9].Value);
			Assert.Equal(2, Griglia("_ambienteTerrDxCtrl").RowCount);
			Scrivi(parametri, 0, "-3");
			Assert.Equal((-3.5, -0.105), XY(Vertici("_elCentraleTable")[0]));
			Scrivi(sx, 0, "-2");
			// BSX at -0.165; the 50% fill reaches the ground 2 m below the axis 3.67 m further out
			Assert.Equal((-8.67, -2.0), XY(Vertici("_elMarginaleSxTable")[2]));
			Assert.Equal("-2.000", sx[1, 0].Value);
		}

		[Fact]
		public void Disegna_UpdatesTheBlockDefinitions()
		{
			Click(c, "toolStripButtonDisegna_Click");
			Assert.Equal("Errore nell'aggiornamento dei blocchi selezionati.", Messaggi);
			Seleziona("elCent", "1A");
			Seleziona("elMargSx", "1B");
			Click(c, "toolStripButtonDisegna_Click");
			Assert.Equal("I blocchi selezionati sono stati aggiornati correttamente.", Messaggi);
			Entity pol = Host.Drawing.Blocks["CD-T-MARGINE-SX"].Entities[0];
			Assert.Equal(new[] { (-3.5, 0.0), (-5.0, -0.1475), (-6.705, -1.0) }, pol.Points.Select(p => (p.x, Math.Round(p.y, 4))));
			Assert.Equal("ET(BSX;50%;50%)", pol.XData["CD-CIVIL_DESIGN-CD-SE"][5].Valore);
			Assert.Equal(-0.0875, Host.Drawing.Blocks["CD-T-CARREGGIATA"].Entities[0].Points[2].y, 6);
		}

		[Fact]
		public void Salva_RefusesANameWithoutCDT_ThenWritesTheTemplate()
		{
			Seleziona("elCent", "1A");
			Action<Form> nome(string file) => f =>
			{
				var dialogo = F<FileDialog>(f, "owner");
				F<ComboBox>(dialogo, "fileNameComboBox").Text = file;
				F<Button>(dialogo, "openSaveButton").PerformClick();
			};
			var testi = Dialoghi(() => Click(c, "toolStripButtonSalva_Click"), nome("cd-t-strada.dwg"), nome("CD-T-STRADA.dwg"));
			Assert.Equal(new[] { "Il nome del blocco deve iniziare con CD-T" }, testi);
			Assert.False(File.Exists(Path.Combine(cd, "Section_templates", "cd-t-strada.dwg")));
			Drawing salvato = Drawing.Load(Path.Combine(cd, "Section_templates", "CD-T-STRADA.dwg"));
			Assert.Equal("XR(ASSE;3.5)YR(ASSE;RS)", salvato.Entities.Single().XData["CD-CIVIL_DESIGN-CD-SE"][1].Valore);
		}

		[Fact]
		public void VariabiliCustom_SavesTheListAndAsksForARestart()
		{
			var testi = Dialoghi(() => Click(c, "toolStripButtonVarCustom_Click"), f =>
			{
				var righe = F<DataSet>(f, "_dataSet").Tables["Table1"].Rows;
				righe.Add("2X", "");
				((VariabiliCustomForm)f).buttonOk.PerformClick(); // refused: not a name
				righe[2][0] = "BANCHINA";
				((VariabiliCustomForm)f).buttonOk.PerformClick();
			});
			Assert.Equal(new[] { "Riavviare il comando per rendere effettive le modifiche" }, testi);
			new LeggiParametricheControl().Dispose();
			Assert.Equal(new[] { "LC", "SP", "BANCHINA" }, LeggiParametricheControl.getVariabiliCustom());
		}
	}
}
