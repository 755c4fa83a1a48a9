using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;
using Xunit;

namespace Quatania.Tests
{
	/// <summary>CDGridControl over a group of records, CDDictionaryControl over one object (008, CDFoundationMix).</summary>
	public class GenericFormsTests
	{
		// A record: 1 name, 2 height (negative refused), 3 visible; the columns follow Par's order.
		class Punto : ICDObjectMgd, IDatiDictionary
		{
			public string nome = ""; public double quota; public bool visibile;
			public Par par;
			public event DatoEventHandler DatoChanged;
			public int getDato(int c, DatoMgd d)
			{
				if (c == 1) d.stringa = nome; else if (c == 2) d.reale = quota; else if (c == 3) d.booleano = visibile; else return 0;
				return 1;
			}
			public int setDato(DatoMgd d)
			{
				if (d.tipo == 1) nome = d.stringa; else if (d.tipo == 2 && d.reale >= 0) quota = d.reale; else if (d.tipo == 3) visibile = d.booleano; else return 0;
				return 1;
			}
			public int setDato(DatoMgd d, int r) => setDato(d);
			public bool isValido() => true;
			public int isA(int t) => 0;
			public int getCDIstanceType() => 99;
			public ICDObjectMgd getCopia() => (ICDObjectMgd)MemberwiseClone();
			public void liberaPtr() { }
			public int getCodici(ArrayList a, out IParametri p, int r) { a.AddRange(par.ordine); p = par; return 1; }
			public string getDescrizioneDato(int c, int k) => k == 0 ? "descrizione " + c : c == 1 ? nome : c == 2 ? quota.ToString() : visibile ? ITipo.SDOStringaTRUE : ITipo.SDOStringaFALSE;
		}

		class Par : IParametri, ICDFactory
		{
			public List<DatoMgd> ordine = new List<DatoMgd> { Col(ITipo.TIPO_STRINGA, 1, "Nome"), Col(ITipo.TIPO_REALE, 2, "Quota"), Col(ITipo.TIPO_BOOLEANO, 3, "Visibile") };
			public int isAllowed(int a) => 1;
			public int getCodici(ArrayList a, out IParametri p) { a.AddRange(ordine); p = this; return 1; }
			public int getAllCodici(ArrayList a, out IParametri p) => getCodici(a, out p);
			public int setDatoAt(int i, DatoMgd d) { ordine[i] = d; return 1; }
			public int getDato(int t, DatoMgd d) => 0;
			public int setDato(DatoMgd d) => 0;
			public ICDObjectMgd AllocaICDObject(int tipo) => new Punto { par = this };
		}

		static DatoMgd Col(int tipo, int codice, string nome) => new DatoMgd(tipo) { intero = codice, stringa = nome };
		static object F(object o, string nome) => o.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		static void Chiama(object o, string nome, params object[] a) => o.GetType().GetMethod(nome, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, a);
		static void Clic(CDGridControl g, string voce) => ((ToolStripMenuItem)F(g, voce)).PerformClick();

		// Answers the next modal dialog of type T as the user would.
		static void Rispondi<T>(Action<T> azione) where T : Form
		{
			Timer t = new Timer { Interval = 50 };
			t.Tick += (s, e) => { T f = Application.OpenForms.OfType<T>().FirstOrDefault(); if (f != null) { t.Stop(); azione(f); } };
			t.Start();
		}

		static void Scrivi(DataGridView dgv, int col, int riga, string testo)
		{
			dgv.CurrentCell = dgv[col, riga];
			dgv.BeginEdit(true);
			dgv.EditingControl.Text = testo;
			dgv.EndEdit();
		}

		CDGroup gruppo; Par par; CDGridControl grid; DataGridView dgv; List<DatiTableEventArgs> cambiati = new List<DatiTableEventArgs>();
		int inizi, fini;

		Punto P(int i) => (Punto)((IGroupMember)gruppo.Cast<object>().ElementAt(i)).getContenuto();

		Form Griglia()
		{
			par = new Par();
			gruppo = (CDGroup)CDFoundationFactory.allocaICDObject((int)WFoundationFactoryID.Group_CDFactory_NET);
			gruppo.Factory = par;
			foreach (var (n, q) in new[] { ("A", 1.0), ("B", 7.0), ("C", 3.0) })
				gruppo.addNew(new Punto { nome = n, quota = q, par = par });
			gruppo.RecordChanged += (s, e) => cambiati.Add(e);
			grid = new CDGridControl { Dock = DockStyle.Fill };
			Form f = new Form();
			f.Controls.Add(grid);
			f.Show();
			grid.setDatiTable(gruppo);
			grid.CDGridControlInitChange += (s, e) => inizi++;
			grid.CDGridControlEndChange += (s, e) => fini++;
			dgv = grid.DataGridView1;
			return f;
		}

		[Fact]
		public void GridEditsInsertsDeletesAndRefusesBadValues()
		{
			using (Griglia())
			{
				Assert.Equal(new[] { "A", "B", "C" }, Enumerable.Range(0, 3).Select(i => (string)dgv[0, i].Value));
				Assert.True(dgv[2, 0].Value is bool);
				Scrivi(dgv, 1, 0, "12.5");
				Assert.Equal(12.5, P(0).quota);
				Assert.Equal(2, cambiati.Last().Dato.tipo);
				Scrivi(dgv, 1, 1, "-4");
				Scrivi(dgv, 1, 2, "abc");
				Assert.Equal(7.0, P(1).quota);
				Assert.Equal(3.0, P(2).quota);
				Assert.Equal("7", dgv[1, 1].Value);

				dgv.CurrentCell = dgv[0, 1];
				Clic(grid, "DataGridView1MenuInserisci");
				Assert.Equal(4, gruppo.Cast<object>().Count());
				Assert.Equal("", P(1).nome);
				Assert.Equal("B", P(2).nome);

				dgv.ClearSelection();
				dgv[0, 1].Selected = true;
				Clic(grid, "cancellaRigaToolStripMenuItem");
				Assert.Equal(new[] { "A", "B", "C" }, Enumerable.Range(0, 3).Select(i => P(i).nome));

			}
		}

		// A pasted line with fewer fields than the first fills only its own fields.
		[Fact]
		public void GridPastesLinesOfFewerFields()
		{
			using (Griglia())
			{
				Clipboard.SetText("X\t5\r\nY\r\n");
				dgv.ClearSelection();
				dgv.CurrentCell = dgv[0, 0];
				grid.DataGridView1Incolla(null, EventArgs.Empty);
				Assert.Equal(new[] { "X", "Y", "C" }, Enumerable.Range(0, 3).Select(i => P(i).nome));
				Assert.Equal(new[] { 5.0, 7.0 }, new[] { P(0).quota, P(1).quota });
				Assert.Equal(1, fini);
			}
		}

		// While the filter hides records, a paste past the last row shown adds records, and
		// entering the row for new records gives that row a new record (the rows shown keep theirs).
		[Fact]
		public void GridAddsRowsUnderAFilter()
		{
			using (Griglia())
			{
				((DgvFilterPopup.DgvFilterManager)F(grid, "dgvFilterManager")).SetFilter("Quota", ">", "5", "");
				Clipboard.SetText("X\r\nY\r\nZ");
				dgv.ClearSelection();
				dgv[0, 0].Selected = true;
				grid.DataGridView1Incolla(null, EventArgs.Empty);
				Assert.Equal(new[] { "A", "X", "C", "Y", "Z" }, Enumerable.Range(0, 5).Select(i => P(i).nome));
				dgv.CurrentCell = dgv[0, dgv.NewRowIndex];
				Assert.Equal(6, gruppo.Cast<object>().Count());
				Assert.Equal("X", ((Punto)((IGroupMember)dgv["record", 0].Value).getContenuto()).nome);
			}
		}

		// Enter in the last data column of the last row, with no row to add, stays there.
		[Fact]
		public void GridEnterAtTheLastCellWithNoRowToAddStays()
		{
			using (Griglia())
			{
				dgv.AllowUserToAddRows = false;
				dgv.CurrentCell = dgv[2, 2];
				Chiama(grid, "EditingControl_KeyDown", null, new KeyEventArgs(Keys.Enter));
				Assert.Equal(2, dgv.CurrentCell.RowIndex);
			}
		}

		// Delete rows with only the placeholder selected: nothing goes, and no change stays open.
		[Fact]
		public void GridDeleteOfThePlaceholderAloneLeavesNoChangeOpen()
		{
			using (Griglia())
			{
				dgv.ClearSelection();
				dgv[0, dgv.NewRowIndex].Selected = true;
				Clic(grid, "cancellaRigaToolStripMenuItem");
				Assert.False(grid.DeletingRow);
				Assert.Equal(inizi, fini);
				Assert.Equal(3, gruppo.Cast<object>().Count());
			}
		}

		// Enter in an editor moves one column right, also when the grid shows the same editing
		// control again for the next cell (as .NET's grid does; Mono's makes a new one each time).
		[Fact]
		public void GridEnterMovesOneColumnWhenTheEditorIsReused()
		{
			using (Griglia())
			{
				dgv.CurrentCell = dgv[0, 2];
				dgv.BeginEdit(true);
				Chiama(grid, "dataGridView1_EditingControlShowing", dgv, new DataGridViewEditingControlShowingEventArgs(dgv.EditingControl, dgv.CurrentCell.InheritedStyle));
				typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dgv.EditingControl, new object[] { new KeyEventArgs(Keys.Enter) });
				Assert.Equal(1, dgv.CurrentCell.ColumnIndex);
				Assert.Equal(2, dgv.CurrentCell.RowIndex);
			}
		}

		[Fact]
		public void GridCopiesPastesAndMovesRows()
		{
			using (Griglia())
			{
				dgv.ClearSelection();
				dgv.CurrentCell = dgv[0, 0];
				grid.DataGridView1Copia(null, EventArgs.Empty);
				dgv.CurrentCell = dgv[0, 2];
				grid.DataGridView1Incolla(null, EventArgs.Empty);
				Assert.Equal("A", P(2).nome);

				// drag the first row (by its header) onto the last
				Chiama(grid, "dataGridView1_CellMouseDown", dgv, new DataGridViewCellMouseEventArgs(-1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
				Chiama(grid, "dataGridView1_CellMouseUp", dgv, new DataGridViewCellMouseEventArgs(-1, 2, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
				Assert.Equal(new[] { 7.0, 3.0, 1.0 }, Enumerable.Range(0, 3).Select(i => P(i).quota));
				Assert.Equal("1", dgv[1, 2].Value);
			}
		}

		[Fact]
		public void GridFiltersRecords()
		{
			using (Griglia())
			{
				var filtri = (DgvFilterPopup.DgvFilterManager)F(grid, "dgvFilterManager");
				filtri.SetFilter("Quota", ">", "2", "");
				Assert.Equal(new[] { "B", "C" }, dgv.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells[0].Value));
				filtri.SetFilter("Quota", null, null, null);
				Assert.Equal(3, dgv.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));

			}
		}

		// Varia on the heights of rows 0 and 2: assign 2, add 3, scale by 4 (the message loop runs
		// between two clicks, as for a user).
		[Fact]
		public void GridVariaAssignsIncrementsScales()
		{
			using (Griglia())
			{
				foreach (var (radio, v, atteso) in new[] { ("assegna", "2", 2.0), ("incrementa", "3", 5.0), ("incrementascala", "4", 20.0) })
				{
					dgv.ClearSelection();
					dgv.CurrentCell = dgv[1, 0];
					dgv[1, 2].Selected = true;
					Rispondi<Varia>(d => { ((TextBox)F(d, "valore")).Text = v; ((RadioButton)F(d, radio)).Checked = true; ((Button)F(d, "Ok")).PerformClick(); });
					Clic(grid, "variaToolStripMenuItem");
					Application.DoEvents();
					Assert.Equal(new[] { atteso, 7.0, atteso }, Enumerable.Range(0, 3).Select(i => P(i).quota));
				}
			}
		}

		// Esporta in Excel writes %TEMP%\CdGenericExport.xlsx (run with MONO_IOMAP=all); the shell has
		// no program for .xlsx here, so the message box that reports it is closed as a user would.
		[Fact]
		public void GridExportsToExcel()
		{
			using (Griglia())
			{
				string file = Path.Combine(Path.GetTempPath(), "CdGenericExport.xlsx");
				File.Delete(file);
				P(2).quota = 3.25;
				var cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("it-IT");
				Timer t = new Timer { Interval = 100 };
				t.Tick += (s, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m.GetType().Name == "MessageBoxForm").ToList()) m.Close(); };
				t.Start();
				try { Clic(grid, "esportaInExcelToolStripMenuItem"); } finally { t.Stop(); System.Threading.Thread.CurrentThread.CurrentCulture = cultura; }
				using (var doc = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Open(file, false))
				{
					var fogli = doc.WorkbookPart.Workbook.Descendants<DocumentFormat.OpenXml.Spreadsheet.Sheet>().ToDictionary(f => f.Name.Value,
						f => ((DocumentFormat.OpenXml.Packaging.WorksheetPart)doc.WorkbookPart.GetPartById(f.Id)).Worksheet.Descendants<DocumentFormat.OpenXml.Spreadsheet.Cell>().ToDictionary(c => c.CellReference.Value, c => c.InnerText));
					Assert.Equal(new[] { "Data", "Legend" }, fogli.Keys);
					Assert.Equal(new[] { "Nome", "Quota", "A", "1", "B", "7" }, new[] { "A1", "B1", "A2", "B2", "A3", "B3" }.Select(r => fogli["Data"][r]));
					Assert.Equal("3.25", fogli["Data"]["B4"]);
					Assert.Equal(new[] { "Nome", "descrizione 1" }, new[] { "A1", "B1" }.Select(r => fogli["Legend"][r]));
				}
			}
		}

		[Fact]
		public void GridColumnSettingsReorderColumns()
		{
			using (Griglia())
			{
				var ic = new ImpostazioneColonne(grid.ColonneVisual, par, ImpostazioneColonne.TIPO.DATA);
				ic.Show();
				ic.listColonne.SelectedIndex = 2;
				ic.buttonSu.PerformClick();
				Assert.True(ic.setNewParameters(grid.ColonneVisual, par, ImpostazioneColonne.TIPO.DATA));
				ic.Close();
				grid.aggiorna();
				Assert.Equal(new[] { 1, 3, 2 }, par.ordine.Select(d => d.intero));
				Assert.Equal("Visibile", dgv.Columns[1].HeaderText);
			}
		}

		// One object as a property sheet: 1 checkbox, 2 slider, 3 traffic light, 4 combo (Vetro refused),
		// 5 text with button, 6 colour. The READ_ONLY bit of getDato/setDato is this control's
		// "may be written" (as CDDictionaryControl reads it).
		class Scheda : IDatiDictionary, ICombo
		{
			public bool visibile; public double pendenza = 0.5, quota = 3; public string materiale = "Acciaio", colore = "(0),0,0,0";
			const int Ok = (int)(DatoMgd.RES.DATO_OK | DatoMgd.RES.READ_ONLY);
			static readonly DatoMgd.RES[] Tipi = { 0, DatoMgd.RES.LOGICO, DatoMgd.RES.SLIDER, DatoMgd.RES.SEMAFORO, DatoMgd.RES.SELEZIONE, DatoMgd.RES.WINDOWTEXTBUTTON, DatoMgd.RES.COLOR };
			public int getCodici(ArrayList a, out IParametri p, int r)
			{
				var k = new[] { (ParDictionary.TIPO)0, (ParDictionary.TIPO)ITipo.TIPO_BOOLEANO, ParDictionary.TIPO.CD_REALE, ParDictionary.TIPO.CD_INTERO, ParDictionary.TIPO.CD_STRING, ParDictionary.TIPO.CD_REALE, ParDictionary.TIPO.CD_STRING };
				for (int i = 1; i <= 6; i++) a.Add(new DatoMgd((int)k[i]) { intero = i, stringa = "voce " + i, cdObj = i == 4 ? this : null });
				p = null; return 1;
			}
			public int getDato(int c, DatoMgd d)
			{
				d.booleano = visibile; d.intero = (int)TIPO_RISULTATO_SEMAFORO.OK; d.stringa = colore;
				return Ok | (int)Tipi[c];
			}
			public int setDato(DatoMgd d)
			{
				if (d.tipo == 1) visibile = d.booleano; else if (d.tipo == 2) pendenza = d.reale; else if (d.tipo == 4 && d.stringa != "Vetro") materiale = d.stringa;
				else if (d.tipo == 5) quota = d.reale; else if (d.tipo == 6) colore = d.stringa; else return 0;
				return Ok;
			}
			public string getDescrizioneDato(int c, int k) => c == 2 ? pendenza.ToString() : c == 4 ? materiale : c == 5 ? quota.ToString() : "";
			public int getLista(ArrayList a) { foreach (string m in new[] { "Acciaio", "Legno", "Vetro" }) a.Add(new DatoMgd(0) { stringa = m }); return 1; }
		}

		// Mono's DataGridViewTextBoxCell puts its own text box in place of the editor of the cells
		// derived from it (slider, text+button, colour), and runs a checkbox click's validation
		// differently; so those editors' events are raised here as the editors raise them.
		[Fact]
		public void DictionaryEditsEachKindOfValue()
		{
			var scheda = new Scheda();
			var ctl = new CDDictionaryControl { Dock = DockStyle.Fill };
			var host = new List<string>();
			ctl.CDButtonClick += (s, e) => { host.Add(e.Dato.tipo + ":" + e.Dato.reale); if (e.Dato.tipo == 5) e.Dato.reale = 8; if (e.Dato.tipo == 6) e.Dato.stringa = "(3),10,20,30"; };
			using (Form f = new Form())
			{
				f.Controls.Add(ctl);
				f.Show();
				Assert.Equal(1, ctl.setDictionaryData(scheda, 0));
				var g = (DataGridView)F(ctl, "_grid");
				Assert.Equal(new[] { "0.5", "Acciaio", "3" }, new[] { 1, 3, 4 }.Select(r => g[1, r].Value));

				g[1, 0].Value = true; // the click as the grid has committed it
				Chiama(ctl, "_grid_CellContentClick", g, new DataGridViewCellEventArgs(1, 0));
				Assert.True(scheda.visibile);

				Chiama(ctl, "sliderCtrl_CDSliderEditingControlTextChanged", null, Activator.CreateInstance(typeof(CDDictionaryControl).Assembly.GetType("Quatania.GenericForms.DataGridViewCDSliderEditingControlEventArgs"), 1, "0.8"));
				Assert.Equal(0.8, scheda.pendenza);

				g.CurrentCell = g[1, 2];
				g.BeginEdit(true);
				((Button)F(g.EditingControl, "button1")).PerformClick();
				g.CancelEdit(); // nothing changed (Mono could not commit an image cell)
				Assert.Equal("3:0", host.Last());

				// Legno taken, then Vetro refused (Mono's CommitEdit still shows it in the cell)
				foreach (var (i, atteso) in new[] { (1, "Legno"), (2, "Legno") })
				{
					g.CurrentCell = g[1, 3];
					g.BeginEdit(true);
					var combo = (ComboBox)g.EditingControl;
					combo.SelectedIndex = i;
					Chiama(combo, "OnSelectionChangeCommitted", EventArgs.Empty);
					g.EndEdit();
					Assert.Equal(atteso, scheda.materiale);
				}

				var testo = new DataGridViewCDTextButtonCellEventArgs(1, 4);
				Chiama(ctl, "CDTextButtonEditCtrl_ButtonClick", null, testo);
				Assert.Equal("5:3", host.Last());
				Assert.Equal("8", testo.InputValue);

				var colore = new DataGridViewCDColorTextButtonCellEventArgs(1, 5);
				Chiama(ctl, "CDColorTextButtonEditCtrl_ButtonClick", new DataGridViewCDColorTextButtonEditingControl(), colore);
				Assert.Equal(("(3),10,20,30", (byte)3), (colore.InputValue, colore.InputIndex));
			}
		}
	}
}
