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
			dgv = grid.DataGridView1;
			return f;
		}

		[Fact]
		public void GridEditsInsertsDeletesAndRefusesBadValues()
		{
			using (Griglia())
			{
				Assert.Equal(new[] { "A", "B", "C" }, Enumerable.Range(0, 3).Select(i => (string)dgv[0, i].Value));
				Assert.Equal(true, dgv[2, 0].Value is bool);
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
	}
}
