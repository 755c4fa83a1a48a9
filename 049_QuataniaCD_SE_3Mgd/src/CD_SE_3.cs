using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quatania.CADFactoryMgd;
using Quatania.CDTranslatorMgd;

namespace Quatania.CD_SE_3Mgd
{
	/// <summary>The dialogs of the section templates.</summary>
	public static class CD_SE_3
	{
		/// <summary>
		/// The custom variables of the section templates (&lt;CDPath&gt;SectionCustomVariables.xml):
		/// 1 when the list was saved, 0 when the dialog was cancelled.
		/// </summary>
		public static int VariabiliCustomDialog(IWin32Window parent, bool soloLettura, int rigaCorrente)
		{
			using (VariabiliCustomForm f = new VariabiliCustomForm(soloLettura, rigaCorrente))
				return f.ShowDialog(parent) == DialogResult.OK ? 1 : 0;
		}
	}

	/// <summary>
	/// The custom variables as a table: name (Column1) and description (Column2) of Table1. A name
	/// goes into the laws of the vertices, so it is a letter followed by letters, digits or "_",
	/// and used once; OK keeps the dialog open while a row breaks that.
	/// </summary>
	public class VariabiliCustomForm : Form
	{
		readonly IDizionarioMgd _diz = IDizionarioFactoryMgd.getFactory().getDizionario("CD_SE_3Mgd.dll");
		readonly DataSet _dataSet = new DataSet("NewDataSet");
		readonly string _path = CADFactory.GetGeneralUtils().GetCDPath() + "SectionCustomVariables.xml";
		public DataGridView dataGridViewVariabili = new DataGridView();
		public Button buttonOk = new Button();
		public Button buttonAnnulla = new Button();

		public VariabiliCustomForm(bool soloLettura, int rigaCorrente)
		{
			DataTable t = _dataSet.Tables.Add("Table1");
			t.Columns.Add("Column1");
			t.Columns.Add("Column2");
			if (File.Exists(_path))
				_dataSet.ReadXml(_path);

			Text = _diz.TrMsg("Variabili personalizzate");
			ClientSize = new System.Drawing.Size(360, 300);
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			dataGridViewVariabili.Dock = DockStyle.Top;
			dataGridViewVariabili.Height = 260;
			dataGridViewVariabili.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dataGridViewVariabili.DataSource = t;
			dataGridViewVariabili.ReadOnly = soloLettura;
			dataGridViewVariabili.AllowUserToAddRows = dataGridViewVariabili.AllowUserToDeleteRows = !soloLettura;
			buttonOk.Text = "OK";
			buttonOk.Enabled = !soloLettura;
			buttonOk.SetBounds(190, 268, 75, 24);
			buttonOk.Click += new EventHandler(buttonOk_Click);
			buttonAnnulla.Text = _diz.TrMsg("Annulla");
			buttonAnnulla.DialogResult = DialogResult.Cancel;
			buttonAnnulla.SetBounds(275, 268, 75, 24);
			Controls.AddRange(new Control[] { dataGridViewVariabili, buttonOk, buttonAnnulla });
			AcceptButton = buttonOk;
			CancelButton = buttonAnnulla;
			Load += (s, e) =>
			{
				dataGridViewVariabili.Columns[0].HeaderText = _diz.TrMsg("Variabile");
				dataGridViewVariabili.Columns[1].HeaderText = _diz.TrMsg("Descrizione");
				if (rigaCorrente >= 0 && rigaCorrente < t.Rows.Count)
					dataGridViewVariabili.CurrentCell = dataGridViewVariabili[0, rigaCorrente];
			};
		}

		/// <summary>Saves the list when every name is valid; else marks the rows in error and stays open.</summary>
		void buttonOk_Click(object sender, EventArgs e)
		{
			dataGridViewVariabili.EndEdit();
			BindingContext[dataGridViewVariabili.DataSource].EndCurrentEdit();
			DataTable t = _dataSet.Tables["Table1"];
			HashSet<string> nomi = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			bool ok = true;
			foreach (DataRow r in t.Rows.Cast<DataRow>().Where(x => x.RowState != DataRowState.Deleted))
			{
				string nome = r[0].ToString().Trim();
				r[0] = nome;
				bool valido = nome.Length > 0 && char.IsLetter(nome[0]) && nome.All(c => char.IsLetterOrDigit(c) || c == '_') && nomi.Add(nome);
				r.RowError = valido ? "" : _diz.TrMsg("Nome di variabile non valido o ripetuto");
				ok &= valido;
			}
			if (!ok)
				return;
			t.AcceptChanges();
			_dataSet.WriteXml(_path);
			DialogResult = DialogResult.OK;
		}
	}
}
