/*
 * Dialog that lets the user pick a survey file format and a file path, for either import or
 * export, and then reports the choice to the caller. The caller sets Formatdata and TransferPath,
 * calls InizializzaDialogo to fill the format list, shows the form, and afterwards reads
 * getFormatCode, getLL2Format and getFullFileName. Changing the combo selection updates _code,
 * _LL2Format and the enabled state of the settings and browse buttons. The file box is disabled,
 * so only the browse dialogs fill it. FormClosing checks the choice whenever the dialog is closed
 * with OK. On import, it also saves the chosen format in TransferPath as the preferred one for
 * next time.
 */
using System;
using System.Windows.Forms;
using Quatania.SurveyConv;
using System.IO;
using Quatania.CDTranslatorMgd;
using Microsoft.Win32;
using System.Collections.Generic;

namespace Quatania.cdrilievo {
	public partial class FormImportExport : Form {
		private string _suggestExportFileName = "";
		public string SuggestExportFileName {
			get { return _suggestExportFileName; }
			set { _suggestExportFileName = value; }
		}

		private string transferPath = "";

		public string TransferPath {
			get { return transferPath; }
			set { transferPath = value; }
		}

		private List<FormatData> _formatdata;
		public List<FormatData> Formatdata {
			get { return _formatdata; }
			set { _formatdata = value; }
		}

		/// <summary>
		/// Keeps LL2 until a real format is selected or the settings button is pressed.
		/// </summary>
		private SurveyFormat.FormatCode _code = SurveyFormat.FormatCode.LL2;
		private string _LL2Format = "";
		// 0 = Importazione, 1 = Esportazione
		private int _type = -1;

		/// <summary>
		/// Format name of the last import selection; it is read from and written to
		/// CD_prefFormatData.set in TransferPath.
		/// </summary>
		private string prefFormatData = "";

		private IDizionarioMgd _diz1 = IDizionarioFactoryMgd.getFactory().getDizionario("cdrilievo.dll");

		public FormImportExport() {
			InitializeComponent();
			traduciStringhe();
		}
		private void traduciStringhe() {
			b_annulla.Text = _diz1.TrMsg("Annulla");
			b_OK.Text = _diz1.TrMsg("OK");
			b_settings.Text = _diz1.TrMsg("Impostazioni...");
			b_sfoglia.Text = _diz1.TrMsg("Sfoglia...");
		}

		bool _isSalvataggioSuDisegno;
		/// <summary>
		/// Formatdata must be set before this call, and TransferPath too for import, because both
		/// are read here.
		/// </summary>
		public void InizializzaDialogo(int type, bool isSalvataggioSuDisegno) {
			_type = type;
			_isSalvataggioSuDisegno = isSalvataggioSuDisegno;
			b_sfoglia.Enabled = false;

			if (type == 0) {
				this.Text = _diz1.TrMsg("Importazione Rilievo");
				labelFormato.Text = _diz1.TrMsg("Formato del file da importare");
				labelFile.Text = _diz1.TrMsg("Percorso del file da importare");
				b_OK.Text = _diz1.TrMsg("Importa");

				// The stored preference must be loaded before the loop, which compares each format
				// name with it.
				loadPrefFormatData();

				int index = 0;
				int indexSel = 0;
				foreach (FormatData fmt in _formatdata) {
					cb_formati.Items.Add(fmt.Format + " (" + fmt.Extension + ")");
					// If several formats share the preferred name, the last one wins because the
					// loop does not stop.
					if (prefFormatData != "" && prefFormatData == fmt.Format) {
						indexSel = index;
					}
					index++;
				}
				// Setting the index raises SelectedIndexChanged, which fills _code, _LL2Format and
				// the button states for the preselected format.
				cb_formati.SelectedIndex = indexSel;
			} else if (type == 1) {
				this.Text = _diz1.TrMsg("Esportazione Rilievo");
				labelFormato.Text = _diz1.TrMsg("Formato del file da esportare");
				labelFile.Text = _diz1.TrMsg("Percorso del file da esportare");
				b_OK.Text = _diz1.TrMsg("Esporta");
				// With this flag, two fixed entries come first, so every combo index past 1 is
				// shifted by 2 from its Formatdata index: combo index 3 maps to Formatdata[1].
				if (isSalvataggioSuDisegno) {
					cb_formati.Items.Add(_diz1.TrMsg("File Rilievo CIVIL Design (*.LLL)"));
					cb_formati.Items.Add(_diz1.TrMsg("File Rilievo CIVIL Design (*.XML)"));
					foreach (FormatData fmt in _formatdata) {
						cb_formati.Items.Add(fmt.Format + " (" + fmt.Extension + ")");
					}
				} else {
					foreach (FormatData fmt in _formatdata) {
						cb_formati.Items.Add(fmt.Format + " (" + fmt.Extension + ")");
					}
				}
			}
		}

		/// <summary>
		/// Reads only the first line of the file, and leaves prefFormatData unchanged if the path
		/// or the file is missing.
		/// </summary>
		private void loadPrefFormatData() {
			if (transferPath != "" && Directory.Exists(transferPath)) {
				string file = transferPath + "\\CD_prefFormatData.set";
				if (System.IO.File.Exists(file)) {
					StreamReader sr = new StreamReader(file);
					prefFormatData = sr.ReadLine();
					sr.Close();
				}
			}
		}

		public string getLL2Format() {
			return _LL2Format;
		}

		public string getFullFileName() {
			return tb_file.Text;
		}

		public string getFileExtension() {
			// The extension is lowercased, so "C:\a\B.XML" gives ".xml".
			return Path.GetExtension(tb_file.Text).ToLower();
		}

		public SurveyFormat.FormatCode getFormatCode() {
			return _code;
		}

		private void b_settings_Click(object sender, EventArgs e) {
			ComboBox box = cb_formati;
			int index = box.SelectedIndex;
			if (index < 0) return;

			// Maps the combo index back to a Formatdata index by skipping the two fixed entries;
			// for those two entries, index stays 0 or 1.
			if (_type == 1 &&  _isSalvataggioSuDisegno)
				if (index > 1) index -= 2;

			_code = Formatdata[index].Code.Value;
			_LL2Format = ConversionProvider.LL2FileSelector(_code, TransferPath);
			string title = "";
			if (_type == 0) {
				title = _diz1.TrMsg("Impostazioni di importazione file ") + Formatdata[index].Extension;
			}
			else {
				title = _diz1.TrMsg("Impostazioni di esportazione file ") + Formatdata[index].Extension;
			}
			ConversionProvider.ShowConfigDialog(TransferPath, _code, title);
		}

		private void b_sfoglia_Click(object sender, EventArgs e) {
			if (_type == 0) {
				ComboBox box = cb_formati;
				int index = box.SelectedIndex;
				string format = Formatdata[index].Format;
				string estensioni = Formatdata[index].Extension;
				// Extension serves both as the shown text and as the filter pattern, e.g. format
				// "CSV" with extension "*.csv" gives "CSV (*.csv)|*.csv".
				string filtro = format + " (" + estensioni + ")|" + estensioni;

				OpenFileDialog dlg = new OpenFileDialog();
				dlg.Filter = filtro;
				dlg.ShowDialog();

				// If the dialog is cancelled, FileName stays empty, which clears the box and makes
				// an OK close fail its file check.
				tb_file.Text = dlg.FileName;
			} else if (_type == 1) {
				string filtro = "";
				SaveFileDialog dlg = null;

				ComboBox box = cb_formati;
				int index = box.SelectedIndex;

				if (_isSalvataggioSuDisegno) {
					if (index == 0) {
						filtro = _diz1.TrMsg("Rilievo LLL (*.LLL)|*.LLL");
						dlg = new SaveFileDialog();
						dlg.Filter = filtro;
						dlg.ShowDialog();
						tb_file.Text = dlg.FileName;
						return;
					} else if (index == 1) {
						filtro = _diz1.TrMsg("Rilievo XML (*.XML)|*.XML");
						dlg = new SaveFileDialog();
						dlg.Filter = filtro;
						dlg.ShowDialog();
						tb_file.Text = dlg.FileName;
						return;
					}
					index -= 2;
				}

				string format = Formatdata[index].Format;
				string estensioni = Formatdata[index].Extension;
				filtro = format + " (" + estensioni + ")|" + estensioni;
				dlg = new SaveFileDialog();
				dlg.Filter = filtro;
				dlg.ShowDialog();
				tb_file.Text = dlg.FileName;
			}
		}

		private void FormImportExport_FormClosing(object sender, FormClosingEventArgs e) {
			// The checks run only for OK; setting e.Cancel keeps the dialog open so the user can
			// correct the choice.
			if (this.DialogResult == DialogResult.OK) {
				
				if (_type == 0) {
					if (cb_formati.SelectedItem == null) {
						MessageBox.Show(_diz1.TrMsg("Scegliere un formato da importare!"),
														_diz1.TrMsg("Attenzione"));
						e.Cancel = true;
						return;
					}
					
					// The preference is saved before the file check, so it is kept even when a
					// missing file cancels the close.
					salvaPrefFormatData();
					// The TEXT format is accepted without a file, matching the disabled browse
					// button for that format.
					if (tb_file.Text == "" && _code != SurveyFormat.FormatCode.TEXT) {
						MessageBox.Show(_diz1.TrMsg("Scegliere un file da importare!"),
														_diz1.TrMsg("Attenzione"));
						e.Cancel = true;
						return;
					}

				} else if (_type == 1) {
					if (cb_formati.SelectedItem == null) {
						MessageBox.Show(_diz1.TrMsg("Scegliere un formato per l'esportazione!"),
														_diz1.TrMsg("Attenzione"));
						e.Cancel = true;
						return;
					}
					if (tb_file.Text == "") {
						MessageBox.Show(_diz1.TrMsg("Scegliere un file da esportare!"),
														_diz1.TrMsg("Attenzione"));
						e.Cancel = true;
						return;
					}
				}
			}
		}

		private void salvaPrefFormatData() {
			if (transferPath != "" && Directory.Exists(transferPath)) {
				StreamWriter sw = new StreamWriter(transferPath + "\\CD_prefFormatData.set");
				sw.WriteLine(prefFormatData);
				sw.Close();
			}
		}

		private void cb_formati_SelectedIndexChanged(object sender, EventArgs e) {
			// Clears any path chosen for the previous format so it cannot be submitted with the
			// new one.
			tb_file.Text = "";
			if (_type == 0) {
				int index = cb_formati.SelectedIndex;
				prefFormatData = Formatdata[index].Format;
				_code = Formatdata[index].Code.Value;
				_LL2Format = ConversionProvider.LL2FileSelector(_code, TransferPath);
				if (Formatdata[index].HasSettings) {
					b_settings.Enabled = true;
				} else {
					b_settings.Enabled = false;
				}
				b_sfoglia.Enabled = true;
				if (_code == SurveyFormat.FormatCode.TEXT) {
					b_sfoglia.Enabled = false;
					tb_file.Text = "";
				}
			} else if (_type == 1) {
				int index = cb_formati.SelectedIndex;

				if (_isSalvataggioSuDisegno) {
					// The two fixed export entries have no Formatdata row, so they leave _code
					// unchanged and turn the settings button off.
					if (index == 0) {
						b_settings.Enabled = false;
						b_sfoglia.Enabled = true;
						return;
					} else if (index == 1) {
						b_settings.Enabled = false;
						b_sfoglia.Enabled = true;
						return;
					}
					index -= 2;
				}

				_code = Formatdata[index].Code.Value;
				_LL2Format = ConversionProvider.LL2FileSelector(_code, TransferPath);
				if (Formatdata[index].HasSettings) {
					b_settings.Enabled = true;
				} else {
					b_settings.Enabled = false;
				}
				b_sfoglia.Enabled = true;
			}
		}
	}
}
