/*
 * Dialog that gathers the settings for replacing points or blocks in the CAD drawing: the mode
 * (blocks with attributes, or points and blocks without), the symbol, start number, prefix and
 * suffix, the attribute mapping and the target plan name. DrawUtils must be set and
 * InizializzaDati called before showing it, since both read drawUtils. Picking a block hides the
 * dialog and re-enables the main CAD window through user32 while
 * drawUtils.ScegliBloccoDaSostituire runs, then disables it again. Results are written into
 * drawUtils.CDP and drawUtils.PNTsost only in FormClosing, after an OK passes validation.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Quatania.cdrilievo;


namespace CDPuntiMGD
{
	public partial class FormPntsost : System.Windows.Forms.Form
	{
		/// <summary>
		/// Main window of the current process, captured in Load and re-enabled and activated while
		/// the user picks a block.
		/// </summary>
		private IntPtr _CADWindowHandle;

        /// <summary>
        /// Translation dictionary; the designer texts are passed to TrMsg as keys.
        /// </summary>
        Quatania.CDTranslatorMgd.IDizionarioMgd _diz = Quatania.CDTranslatorMgd.IDizionarioFactoryMgd.getFactory().getDizionario("CDPuntiMGD.dll") as Quatania.CDTranslatorMgd.IDizionarioMgd;

		[DllImport("user32.dll")]
		public static extern bool EnableWindow(IntPtr HWnd, bool Enabled);

		[DllImport("user32.dll")]
		static extern IntPtr SetActiveWindow(IntPtr hwnd);

		[DllImport("user32.dll")]
		static extern IntPtr SetFocus(IntPtr hwnd);


        private DrawUtlity drawUtils;

		public DrawUtlity DrawUtils
		{
			get
			{
				return drawUtils;
			}
			set
			{
				drawUtils = value;
			}
		}

        /// <summary>
        /// Becomes true only after a successful pick in block mode; it controls whether gb_blk is
        /// enabled and whether OK is accepted in block mode.
        /// </summary>
        private bool isBlkSelected;

		public bool IsBlkSelected
		{
			get
			{
				return isBlkSelected;
			}
			set
			{
				isBlkSelected = value;
			}
		}


		public FormPntsost()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because the translation reads the designer's texts.
			traduciStringhe();
		}

        private void traduciStringhe()
        {

            this.Text = _diz.TrMsg("Sostituisci Punti");
            b_blkselect.Text = _diz.TrMsg(b_blkselect.Text);
            b_help.Text = _diz.TrMsg(b_help.Text);
            b_OK.Text = _diz.TrMsg(b_OK.Text);
            c_cancel.Text = _diz.TrMsg(c_cancel.Text);
            gb_blk.Text = _diz.TrMsg(gb_blk.Text);
            gb_pnt.Text = _diz.TrMsg(gb_pnt.Text);
            labelPianoQuotato.Text = _diz.TrMsg(labelPianoQuotato.Text);
            lb_codice.Text = _diz.TrMsg(lb_codice.Text);
            lb_desc.Text = _diz.TrMsg(lb_desc.Text);
            lb_nome.Text = _diz.TrMsg(lb_nome.Text);
            lb_numini.Text = _diz.TrMsg(lb_numini.Text);
            lb_pref.Text = _diz.TrMsg(lb_pref.Text);
            lb_quota.Text = _diz.TrMsg(lb_quota.Text);
            lb_suff.Text = _diz.TrMsg(lb_suff.Text);
            lp_codice.Text = _diz.TrMsg(lp_codice.Text);
            lp_desc.Text = _diz.TrMsg(lp_desc.Text);
            lp_numini.Text = _diz.TrMsg(lp_numini.Text);
            lp_pref.Text = _diz.TrMsg(lp_pref.Text);
            lp_suff.Text = _diz.TrMsg(lp_suff.Text);
            rb_blk.Text = _diz.TrMsg(rb_blk.Text);
            rb_pnt.Text = _diz.TrMsg(rb_pnt.Text);

        }

		/// <summary>
		/// Setting rb_blk.Checked raises CheckedChanged only if the value changes, so
		/// AbilitaFormBlk is also called directly. SelectedIndex = 0 throws if ElencoPianiQuotati
		/// is empty; it also fires cb_piani_SelectedIndexChanged, which enables tb_nomepiano for
		/// entering a new plan name.
		/// </summary>
		public void InizializzaDati()
		{
			rb_blk.Checked = true;
			AbilitaFormBlk();
            bb_simbolo.Image = FormSimboli.GetImageDaSimbolo("A");
            bp_simbolo.Image = FormSimboli.GetImageDaSimbolo("A");
            drawUtils.CDP.Simbolo = "A";
			tbb_numini.Text = "1";
			tbp_numini.Text = "1";
			foreach (string s in drawUtils.ElencoPianiQuotati)
			{
				cb_piani.Items.Add(s);
			}
			cb_piani.SelectedIndex = 0;
		}

		private void AbilitaFormBlk()
		{
			// The mapping group stays disabled until a block has been picked.
			gb_blk.Enabled = isBlkSelected;
			b_blkselect.Enabled = true;
			gb_pnt.Enabled = false;
		}

		private void AbilitaFormPnt()
		{
			gb_pnt.Enabled = true;
			gb_blk.Enabled = false;
			b_blkselect.Enabled = true;
		}

		/// <summary>
		/// Both symbol buttons share the single CDP.Simbolo, so a choice here also applies to point
		/// mode, but only this button's image is updated.
		/// </summary>
		private void bb_simbolo_Click(object sender, System.EventArgs e)
		{
			FormSimboli fSim = new FormSimboli();
			fSim.setCellFromSimbolo(drawUtils.CDP.Simbolo);
			if (fSim.ShowDialog() == DialogResult.OK)
			{
				this.drawUtils.CDP.Simbolo = fSim.TextSimbolo;
				this.bb_simbolo.Image = fSim.GetImageSimbolo();
			}
		}

		private void bp_simbolo_Click(object sender, System.EventArgs e)
		{
			FormSimboli fSim = new FormSimboli();
			fSim.setCellFromSimbolo(drawUtils.CDP.Simbolo);
			if (fSim.ShowDialog() == DialogResult.OK)
			{
				this.drawUtils.CDP.Simbolo = fSim.TextSimbolo;
				this.bp_simbolo.Image = fSim.GetImageSimbolo();
			}
		}

		/// <summary>
		/// Switching mode fires both radio handlers; each one leads to the same enabled state.
		/// </summary>
		private void rb_blk_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rb_blk.Checked)
				AbilitaFormBlk();
			else
				AbilitaFormPnt();
		}

		private void rb_pnt_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rb_pnt.Checked)
				AbilitaFormPnt();
			else
				AbilitaFormBlk();
		}

		/// <summary>
		/// Hides the dialog and frees the CAD window so the user can pick in the drawing; a
		/// flagSelezione above zero means success. The title shows NomeBlocco even when the pick
		/// fails.
		/// </summary>
		private void b_blkselect_Click(object sender, System.EventArgs e)
		{
			this._EnableMainWindow(true);
			this._SetActiveMainWindow();
			this.Visible = false;
			int flagSelezione = drawUtils.ScegliBloccoDaSostituire(rb_blk.Checked);
			this.Text = _diz.TrMsg("Sostituisci Punti") + " - " + _diz.TrMsg("Blocco selezionato:") + " " + drawUtils.PNTsost.NomeBlocco;
			if (flagSelezione > 0 && rb_blk.Checked)
			{
				isBlkSelected = true;
				AbilitaFormBlk();
				// Each combo is rebuilt with "no match" at index 0 and tag i at index i+1; tags A
				// and B give [no match, A, B].
				cbb_nome.Items.Clear();
				cbb_codice.Items.Clear();
				cbb_descrizione.Items.Clear();
				cbb_quota.Items.Clear();
				if (drawUtils.PNTsost.AttTag != null)
				{
					cbb_nome.Items.Add(_diz.TrMsg("Nessuna Corrispondenza"));
					cbb_codice.Items.Add(_diz.TrMsg("Nessuna Corrispondenza"));
					cbb_descrizione.Items.Add(_diz.TrMsg("Nessuna Corrispondenza"));
					cbb_quota.Items.Add(_diz.TrMsg("Nessuna Corrispondenza"));
					for (int i = 0; i < drawUtils.PNTsost.AttTag.GetCount(); i++)
					{
						cbb_nome.Items.Add(drawUtils.PNTsost.AttTag[i].GetStringa());
						cbb_codice.Items.Add(drawUtils.PNTsost.AttTag[i].GetStringa());
						cbb_quota.Items.Add(drawUtils.PNTsost.AttTag[i].GetStringa());
						cbb_descrizione.Items.Add(drawUtils.PNTsost.AttTag[i].GetStringa());
					}
					cbb_nome.SelectedIndex = 0;
					cbb_codice.SelectedIndex = 0;
					cbb_descrizione.SelectedIndex = 0;
					cbb_quota.SelectedIndex = 0;
				}
			}
			// Shows the dialog again and disables the CAD window so the dialog behaves modally.
			this.Visible = true;
			this._EnableMainWindow(false);

		}

		private void _EnableMainWindow(bool enable)
		{
			EnableWindow(this._CADWindowHandle, enable);
		}

		private void _SetActiveMainWindow()
		{
			SetActiveWindow(this._CADWindowHandle);
		}

		private void _SetFocusMainWindow()
		{
			SetFocus(this._CADWindowHandle);
		}

		private void FormPntsost_Load(object sender, System.EventArgs e)
		{
			this._CADWindowHandle = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
		}

		/// <summary>
		/// Checks run only when closing with OK; e.Cancel keeps the dialog open. Values already
		/// written, such as NomePianoQuotato, stay set when a later check cancels.
		/// </summary>
		private void FormPntsost_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (this.DialogResult == DialogResult.OK)
			{
				// Plan index 0 means a new plan: a name is required and it must not contain "-".
				if (cb_piani.SelectedIndex == 0)
				{
					if (tb_nomepiano.Text == "")
					{
						MessageBox.Show(_diz.TrMsg("Inserire un nome per il piano quotato"), _diz.TrMsg("Attenzione!"));
						e.Cancel = true;
						return;
					}
					if (tb_nomepiano.Text.Contains("-"))
					{
						MessageBox.Show(_diz.TrMsg("Il carattere \"-\" non è consentito per il nome del piano quotato!"), _diz.TrMsg("Attenzione!"));
						e.Cancel = true;
						return;
					}
					drawUtils.CDP.NomePianoQuotato = tb_nomepiano.Text;
				}
				else
				{
					drawUtils.CDP.NomePianoQuotato = cb_piani.SelectedItem.ToString();
				}
				if (this.rb_blk.Checked)
				{
					// Block mode is accepted only after a block has been picked.
					if(this.isBlkSelected == false)
					{
						MessageBox.Show(_diz.TrMsg("Selezionare un blocco da sostituire!"), _diz.TrMsg("Attenzione!"));
						e.Cancel = true;
						return;
					}
					//se il nome blocco non ha corrispondenza allora devo prendere prefisso, suffisso e numero iniziale
					if (cbb_nome.SelectedIndex == 0)
					{
						// TryParse sets iini itself, so "12" gives 12, while "1a" or an empty box
						// is rejected.
						int iini = 1;
						if (!int.TryParse(tbb_numini.Text, out iini))
						{
							MessageBox.Show(_diz.TrMsg("Inserire un numero iniziale valido!"), _diz.TrMsg("Attenzione!"));
							e.Cancel = true;
							return;
						}
						this.drawUtils.PNTsost.BlkNumini = iini;
						this.drawUtils.CDP.Prefisso = this.tbb_pref.Text;
						this.drawUtils.CDP.Suffiso = this.tbb_suff.Text;
					}
					//Associazione Attributi Blocco in Memoria
					this.drawUtils.PNTsost.AttTagAssociation.Add(0, this.cbb_nome.SelectedItem.ToString());
					// Keys 0 to 3 stand for name, code, elevation and description; the value is
					// the selected tag, or the "no match" text.
					this.drawUtils.PNTsost.AttTagAssociation.Add(1, this.cbb_codice.SelectedItem.ToString());
					this.drawUtils.PNTsost.AttTagAssociation.Add(2, this.cbb_quota.SelectedItem.ToString());
					this.drawUtils.PNTsost.AttTagAssociation.Add(3, this.cbb_descrizione.SelectedItem.ToString());
					// SoloPunti tells the replacement step which of the two modes was confirmed.
					this.drawUtils.PNTsost.SoloPunti = false;
				}
				else
				{
					// Reached only when rb_blk is unchecked; settings are stored only if rb_pnt is
					// checked.
					if (rb_pnt.Checked)
					{
						int iini = 1;
						if (!int.TryParse(tbp_numini.Text, out iini))
						{
							MessageBox.Show(_diz.TrMsg("Inserire un numero iniziale valido!"), _diz.TrMsg("Attenzione!"));
							e.Cancel = true;
							return;
						}
						this.drawUtils.PNTsost.PntNumini = iini;
						this.drawUtils.CDP.Prefisso = this.tbp_pref.Text;
						this.drawUtils.CDP.Suffiso = this.tbp_suff.Text;
						this.drawUtils.CDP.Codice = this.tbp_codice.Text;
						this.drawUtils.CDP.Descrizione = this.tbp_descrizione.Text;
						this.drawUtils.PNTsost.SoloPunti = true;
					}
				}
			}
		}

		private void cbb_nome_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// With no name match, point names must come from the start number, prefix and suffix,
			// so those fields are enabled only at index 0.
			if (cbb_nome.SelectedIndex == 0)
			{
				tbb_numini.Enabled = true;
				tbb_pref.Enabled = true;
				tbb_suff.Enabled = true;
				lb_numini.Enabled = true;
				lb_pref.Enabled = true;
				lb_suff.Enabled = true;
			}
			else
			{
				tbb_numini.Enabled = false;
				tbb_pref.Enabled = false;
				tbb_suff.Enabled = false;
				lb_numini.Enabled = false;
				lb_pref.Enabled = false;
				lb_suff.Enabled = false;
			}
		}

		private void cb_piani_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 0 is the new-plan entry, and only it needs a typed name.
			if (cb_piani.SelectedIndex == 0)
				tb_nomepiano.Enabled = true;
			else
				tb_nomepiano.Enabled = false;
		}

		private void b_help_Click(object sender, System.EventArgs e)
		{
			// Runs cdhelp.exe from the CD path with a quoted "path|topic" argument; any failure to
			// start it is ignored so the dialog keeps working.
			string cdPath = Quatania.CADFactoryMgd.CADFactory.GetGeneralUtils().GetCDPath();
			string comando = "\"" + cdPath + "|Comando_Sostituisci_Punti_Pntsost2_.htm\"";
			try
			{
				System.Diagnostics.Process.Start(cdPath + "cdhelp.exe", comando);
			}
			catch
			{
			}
		}

	}
}
