using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;

namespace Quatania.GenericForms
{
	/// <summary>
	/// Column settings of a CDGridControl: the order of the shown columns (DATA) or, over all the
	/// codes, which are shown (CHECK: an entry's booleano). setNewParameters writes the result into
	/// the list and, entry by entry, into the table's parameters (setDatoAt).
	/// </summary>
	public class ImpostazioneColonne : Form
	{
		public enum TIPO { DATA, CHECK, AndamentoCigli }

		public bool ButtonOkPressed = false;
		public CheckedListBox listColonne = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
		public Button buttonSu = new Button { Text = "Su", Top = 5, Left = 5 };
		public Button buttonGiu = new Button { Text = "Giù", Top = 35, Left = 5 };
		public Button buttonOk = new Button { Text = "OK", Top = 95, Left = 5 };
		public Button buttonAnnulla = new Button { Text = "Annulla", Top = 125, Left = 5, DialogResult = DialogResult.Cancel };

		private IDizionarioMgd _diz = IDizionarioFactoryMgd.getFactory().getDizionario("genericforms.dll");

		public ImpostazioneColonne(ArrayList colonne, IParametri parametri, TIPO tipo)
		{
			Text = _diz.TrMsg("Impostazione colonne");
			Size = new Size(320, 300);
			StartPosition = FormStartPosition.CenterParent;
			Panel pulsanti = new Panel { Dock = DockStyle.Right, Width = 90 };
			foreach (Button b in new[] { buttonSu, buttonGiu, buttonOk, buttonAnnulla })
			{
				b.Text = _diz.TrMsg(b.Text);
				pulsanti.Controls.Add(b);
			}
			Controls.Add(listColonne);
			Controls.Add(pulsanti);
			CancelButton = buttonAnnulla;
			foreach (DatoMgd d in colonne)
				listColonne.Items.Add(d, tipo != TIPO.CHECK || d.booleano);
			listColonne.DisplayMember = "stringa";
			listColonne.Format += (s, e) => e.Value = (e.ListItem as DatoMgd)?.stringa;
			if (tipo != TIPO.CHECK)
				listColonne.ItemCheck += (s, e) => e.NewValue = CheckState.Checked;
			buttonSu.Click += (s, e) => sposta(-1);
			buttonGiu.Click += (s, e) => sposta(1);
			buttonOk.Click += (s, e) => { ButtonOkPressed = true; Close(); };
		}

		private void sposta(int verso)
		{
			int i = listColonne.SelectedIndex, j = i + verso;
			if (i < 0 || j < 0 || j >= listColonne.Items.Count)
				return;
			object o = listColonne.Items[i];
			bool c = listColonne.GetItemChecked(i);
			listColonne.Items.RemoveAt(i);
			listColonne.Items.Insert(j, o);
			listColonne.SetItemChecked(j, c);
			listColonne.SelectedIndex = j;
		}

		/// <summary>
		/// Writes the dialog's order (and, for CHECK, the shown flags) into colonne and parametri;
		/// true when something changed. AndamentoCigli: the caller has already set the parameters
		/// the columns follow, so the grid just has to read them again.
		/// </summary>
		public bool setNewParameters(ArrayList colonne, IParametri parametri, TIPO tipo)
		{
			if (tipo == TIPO.AndamentoCigli)
				return true;
			bool cambiato = false;
			for (int i = 0; i < listColonne.Items.Count; i++)
			{
				DatoMgd d = (DatoMgd)listColonne.Items[i];
				bool mostra = listColonne.GetItemChecked(i);
				if (colonne[i] == d && (tipo != TIPO.CHECK || d.booleano == mostra))
					continue;
				if (tipo == TIPO.CHECK)
					d.booleano = mostra;
				colonne[i] = d;
				if (parametri != null)
					parametri.setDatoAt(i, d);
				cambiato = true;
			}
			return cambiato;
		}
	}
}
