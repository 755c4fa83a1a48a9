/*
 * A WinForms user control for editing calculation parameters stored in an IDatiDictionary: a
 * calculation-mode choice, a verification-type choice and angular, linear and altimetric tolerance
 * fields. setData loads the parameter codes, fills captions and radio texts from combo lists, then
 * selects the stored option with PerformClick, so the same Click handlers a user would fire also
 * run during loading. Those handlers cascade: mode 0 loads and shows the verification group, and
 * verification 2 shows and fills the tolerance panels. Every write goes through the shared dato
 * field: its tipo is set to a numeric code, one value member is filled, and it is passed to
 * setDato. The handlers dereference _datiDictParCalc, so setData has to run before any of them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Quatania.GenericDatoMgd;
using Quatania.GenericForms;

namespace Quatania.cdrilievo {
	public class CalcoloModalitaCalcolo : System.Windows.Forms.UserControl {
		/// <summary>
		/// Filled by getCodici in setData. utility.getLabel searches it later for each caption,
		/// data code and combo object.
		/// </summary>
		private ArrayList _codiciParCalc = new ArrayList();
		/// <summary>
		/// The one scratch value shared by every read and write. getDato overwrites it and handlers
		/// overwrite tipo before each setDato, so no handler can rely on what it held beforehand.
		/// </summary>
		private DatoMgd dato = new DatoMgd();
		/// <summary>
		/// Output of utility.getLabel: stringa is used as a caption, intero as the code passed to
		/// getDato, and cdObj as the combo that supplies radio texts.
		/// </summary>
		private DatoMgd cod = new DatoMgd();
		private IDatiDictionary _datiDictParCalc;
		/// <summary>
		/// Result flags of the most recent getDato. It is only tested for
		/// DatoMgd.RES.PER_DATO_VALIDO_CD before a combo list is used.
		/// </summary>
		private int resDato;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBoxTipoModalitaCalcolo;
		private System.Windows.Forms.GroupBox groupBoxTipoVerifica;
		private System.Windows.Forms.RadioButton radioButtonTipoVerifica0;
		private System.Windows.Forms.RadioButton radioButtonTipoVerifica1;
		private System.Windows.Forms.RadioButton radioButtonTipoVerifica2;
		private System.Windows.Forms.RadioButton radioButtonTipoModalitaCalcolo1;
		private System.Windows.Forms.RadioButton radioButtonTipoModalitaCalcolo0;
		private System.Windows.Forms.CheckBox checkBoxAltimetrica;
		private System.Windows.Forms.CheckBox checkBoxLineare;
		private System.Windows.Forms.CheckBox checkBoxAngolare;
		private System.Windows.Forms.TextBox textBoxVerificaAngolare;
		private System.Windows.Forms.TextBox textBoxAltimetrica3;
		private System.Windows.Forms.TextBox textBoxAltimetrica2;
		private System.Windows.Forms.TextBox textBoxAltimetrica;
		private System.Windows.Forms.TextBox textBoxLineare5;
		private System.Windows.Forms.TextBox textBoxLineare4;
		private System.Windows.Forms.TextBox textBoxLineare3;
		private System.Windows.Forms.TextBox textBoxLineare2;
		private System.Windows.Forms.TextBox textBoxLineare;
		private System.Windows.Forms.RadioButton radioButtonTipoLunghezza1;
		private System.Windows.Forms.RadioButton radioButtonTipoLunghezza0;
		private System.Windows.Forms.Label labelTipoLunghezza;
		private System.Windows.Forms.GroupBox groupBoxAngolare;
		private System.Windows.Forms.GroupBox groupBoxLineare;
		private System.Windows.Forms.GroupBox groupBoxAltimetrica;
		private System.Windows.Forms.Label labelTollLin;
		private System.Windows.Forms.Label labelTollAng;
		private System.Windows.Forms.Label labelUAltimetrica3;
		private System.Windows.Forms.Label labelUAltimetrica2;
		private System.Windows.Forms.Label labelUAltimetrica;
		private System.Windows.Forms.Label labelAltimetrica3;
		private System.Windows.Forms.Label labelAltimetrica2;
		private System.Windows.Forms.Label labelAltimetrica;
		private System.Windows.Forms.Label labelULineare4;
		private System.Windows.Forms.Label labelULineare3;
		private System.Windows.Forms.Label labelULineare2;
		private System.Windows.Forms.Label labelULineare;
		private System.Windows.Forms.Label labelUVerificaAngolare;

		public CalcoloModalitaCalcolo() {
			InitializeComponent();
		}
		/// <summary>
		/// Returns false only when getCodici does not return 1. In that case _datiDictParCalc is
		/// already assigned but no control is filled. It returns true even if label 25501 is not
		/// found.
		/// </summary>
		public bool setData(IDatiDictionary datiDictParCalc) {
			_datiDictParCalc = datiDictParCalc;
			IParametri pPar = null;
			if (_datiDictParCalc.getCodici(_codiciParCalc, ref pPar, 26175) != 1)
				return false;

			if( utility.getLabel(_codiciParCalc, 25501, ref cod)) {
				this.groupBoxTipoModalitaCalcolo.Text = cod.stringa;
				// Reads the currently stored calculation mode into dato so the matching radio can
				// be selected below.
				resDato = _datiDictParCalc.getDato(cod.intero, dato);
				if (utility.hasBit(resDato, DatoMgd.RES.PER_DATO_VALIDO_CD)) {
					if (cod.cdObj != null) {
						ICombo pCombo = (ICombo)cod.cdObj;
						ArrayList strArray = new ArrayList();
						pCombo.getLista(strArray);
						// Only the first two combo items get a radio button; later items are
						// counted and ignored. With fewer items, the remaining radio keeps its
						// designer text.
						int i = 0;
						foreach(DatoMgd str in strArray) {
							switch(i){
								case 0:
									radioButtonTipoModalitaCalcolo0.Text = str.stringa;
									break;
								case 1:
									radioButtonTipoModalitaCalcolo1.Text = str.stringa;
									break;
							}
							i++;
						}
						// The selection matches on text. If the stored string equals neither
						// radio, nothing is clicked and the verification group keeps whatever
						// visibility it has. If it does match, PerformClick writes the same value
						// back through setDato.
						if (dato.stringa == radioButtonTipoModalitaCalcolo0.Text)
							radioButtonTipoModalitaCalcolo0.PerformClick();
						else if (dato.stringa == radioButtonTipoModalitaCalcolo1.Text)
							radioButtonTipoModalitaCalcolo1.PerformClick();
					}
				}
			}
			return true;
		}
		/// <summary>
		/// Stores mode 0, then loads the verification-type list (25518) and its stored value. It
		/// shows the verification group and clicks the matching radio, which cascades into the
		/// verification handlers.
		/// </summary>
		private void radioButtonTipoModalitaCalcolo0_Click(object sender, System.EventArgs e) {
			dato.tipo = 25501;
			dato.stringa = radioButtonTipoModalitaCalcolo0.Text;
			_datiDictParCalc.setDato(dato);

			// If label 25518 is not found, cod keeps its previous contents, so the getDato below
			// uses whatever code cod last held.
			if (utility.getLabel(_codiciParCalc, 25518, ref cod)) { 
				this.groupBoxTipoVerifica.Text = cod.stringa;
			}

			// This overwrites dato, which was just saved, so from here on it holds the stored
			// verification value.
			resDato = _datiDictParCalc.getDato(cod.intero, dato);
			if (utility.hasBit(resDato, DatoMgd.RES.PER_DATO_VALIDO_CD)) {
				if (cod.cdObj != null) {
					ICombo pCombo = (ICombo)cod.cdObj;
					ArrayList strArray = new ArrayList();
					pCombo.getLista(strArray);
					int i = 0;
					foreach (DatoMgd str in strArray) {
						switch (i) {
							case 0:
								radioButtonTipoVerifica0.Text = str.stringa;
								break;
							case 1:
								radioButtonTipoVerifica1.Text = str.stringa;
								break;
							case 2:
								radioButtonTipoVerifica2.Text = str.stringa;
								break;
						}
						i++;
					}
					// The group is made visible only when the result is valid and a combo object
					// exists. Otherwise its visibility is left unchanged.
					this.groupBoxTipoVerifica.Visible = true;
					if (dato.stringa == radioButtonTipoVerifica0.Text)
						radioButtonTipoVerifica0.PerformClick();
					else if (dato.stringa == radioButtonTipoVerifica1.Text)
						radioButtonTipoVerifica1.PerformClick();
					else if (dato.stringa == radioButtonTipoVerifica2.Text)
						radioButtonTipoVerifica2.PerformClick();
				}
			}
		}
		/// <summary>
		/// Mode 1 hides the verification group but leaves the stored verification and tolerance
		/// values in the dictionary as they are.
		/// </summary>
		private void radioButtonTipoModalitaCalcolo1_Click(object sender, System.EventArgs e) {
			dato.tipo = 25501;
			dato.stringa = radioButtonTipoModalitaCalcolo1.Text;
			_datiDictParCalc.setDato(dato);
			this.groupBoxTipoVerifica.Visible = false;
		}
		/// <summary>
		/// Shows or hides every control of the three tolerance panels together. Only verification
		/// option 2 passes true.
		/// </summary>
		private void radioButtonVerifica(bool enable) {
			this.groupBoxAngolare.Visible = enable;
			this.checkBoxAngolare.Visible = enable;
			this.labelTollAng.Visible = enable;
			this.textBoxVerificaAngolare.Visible = enable;
			this.labelUVerificaAngolare.Visible = enable;

			this.groupBoxLineare.Visible = enable;
			this.checkBoxLineare.Visible = enable;
			this.labelTollLin.Visible = enable;
			this.textBoxLineare.Visible = enable;
			this.labelULineare.Visible = enable;

			this.textBoxLineare2.Visible = enable;
			this.labelULineare2.Visible = enable;

			this.textBoxLineare3.Visible = enable;
			this.labelULineare3.Visible = enable;

			this.textBoxLineare4.Visible = enable;
			this.labelULineare4.Visible = enable;

			this.textBoxLineare5.Visible = enable;
			this.labelTipoLunghezza.Visible = enable;
			this.radioButtonTipoLunghezza0.Visible = enable;
			this.radioButtonTipoLunghezza1.Visible = enable;

			this.groupBoxAltimetrica.Visible = enable;
			this.checkBoxAltimetrica.Visible = enable;

			this.labelAltimetrica.Visible = enable;
			this.labelAltimetrica2.Visible = enable;
			this.labelAltimetrica3.Visible = enable;
			this.textBoxAltimetrica.Visible = enable;
			this.textBoxAltimetrica2.Visible = enable;
			this.textBoxAltimetrica3.Visible = enable;
			this.labelUAltimetrica.Visible = enable;
			this.labelUAltimetrica2.Visible = enable;
			this.labelUAltimetrica3.Visible = enable;
		}
		private void radioButtonTipoVerifica0_Click(object sender, System.EventArgs e) {
			dato.tipo = 25518;
			dato.stringa = radioButtonTipoVerifica0.Text;
			_datiDictParCalc.setDato(dato);
			radioButtonVerifica(false);
		}
		private void radioButtonTipoVerifica1_Click(object sender, System.EventArgs e) {
			dato.tipo = 25518;
			dato.stringa = radioButtonTipoVerifica1.Text;
			_datiDictParCalc.setDato(dato);
			radioButtonVerifica(false);
		}
		/// <summary>
		/// Stores option 2, shows the panels and reloads every tolerance field from the dictionary,
		/// so the controls reflect stored values each time this option is chosen.
		/// </summary>
		private void radioButtonTipoVerifica2_Click(object sender, System.EventArgs e) {
			dato.tipo = 25518;
			dato.stringa = radioButtonTipoVerifica2.Text;
			_datiDictParCalc.setDato(dato);
			radioButtonVerifica(true);

			if( utility.getLabel(_codiciParCalc, 26187, ref cod)) {
				this.checkBoxAngolare.Text = cod.stringa;
			}
			// Assigning Checked from code does not raise the CheckBox Click event, so loading does
			// not write this flag back.
			resDato = _datiDictParCalc.getDato(cod.intero, dato);
			this.checkBoxAngolare.Checked = dato.booleano;

			// textBoxVerificaAngolare
			resDato = _datiDictParCalc.getDato(25523, dato);
			// ToString and the double.TryParse calls in the Validated handlers both use the
			// current culture, so a shown value parses back to the same number under the same
			// culture.
			this.textBoxVerificaAngolare.Text = dato.reale.ToString();
			this.labelUVerificaAngolare.Text = _datiDictParCalc.getDescrizioneDato(25523, 4);

			if (utility.getLabel(_codiciParCalc, 26188, ref cod)) {
				this.checkBoxLineare.Text = cod.stringa;
			}
			resDato = _datiDictParCalc.getDato(cod.intero, dato);
			this.checkBoxLineare.Checked = dato.booleano;

			// Linear codes 25524 to 25528 are read directly instead of through getLabel, unlike
			// the altimetric fields below.
			resDato = _datiDictParCalc.getDato(25524, dato);
			this.textBoxLineare.Text = dato.reale.ToString();
			this.labelULineare.Text = _datiDictParCalc.getDescrizioneDato(25524, 4);
			// Each of the first four unit labels ends with " + ", so the row reads as a chain of
			// terms. The chain ends at textBoxLineare5, which has no unit label.
			this.labelULineare.Text += " + ";

			resDato = _datiDictParCalc.getDato(25525, dato);
			this.textBoxLineare2.Text = dato.reale.ToString();
			this.labelULineare2.Text = _datiDictParCalc.getDescrizioneDato(25525, 4);
			this.labelULineare2.Text += " + ";

			resDato = _datiDictParCalc.getDato(25526, dato);
			this.textBoxLineare3.Text = dato.reale.ToString();
			this.labelULineare3.Text = _datiDictParCalc.getDescrizioneDato(25526, 4);
			this.labelULineare3.Text += " + ";
			
			resDato = _datiDictParCalc.getDato(25527, dato);
			this.textBoxLineare4.Text = dato.reale.ToString();
			this.labelULineare4.Text = _datiDictParCalc.getDescrizioneDato(25527, 4);
			this.labelULineare4.Text += " + ";

			resDato = _datiDictParCalc.getDato(25528, dato);
			this.textBoxLineare5.Text = dato.reale.ToString();

			// labelTipoLunghezza
			if (utility.getLabel(_codiciParCalc, 25530, ref cod)) {
				this.labelTipoLunghezza.Text = cod.stringa;
			}
			// Same combo pattern as the mode radios. Clicking the matching radio here stores 25530
			// again with the same text.
			resDato = _datiDictParCalc.getDato(cod.intero, dato);
			if (utility.hasBit(resDato, DatoMgd.RES.PER_DATO_VALIDO_CD)) {
				if (cod.cdObj != null) {
					ICombo pCombo = (ICombo)cod.cdObj;
					ArrayList strArray = new ArrayList();
					pCombo.getLista(strArray);
					int i = 0;
					foreach (DatoMgd str in strArray) {
						switch (i) {
							case 0:
								radioButtonTipoLunghezza0.Text = str.stringa;
								break;
							case 1:
								radioButtonTipoLunghezza1.Text = str.stringa;
								break;
						}
						i++;
					}
					if (dato.stringa == radioButtonTipoLunghezza0.Text)
						radioButtonTipoLunghezza0.PerformClick();
					else if (dato.stringa == radioButtonTipoLunghezza1.Text)
						radioButtonTipoLunghezza1.PerformClick();
				}
			}
			
			// checkBoxAltimetrica
			if (utility.getLabel(_codiciParCalc, 26189, ref cod)) {
				this.checkBoxAltimetrica.Text = cod.stringa;
			}
			resDato = _datiDictParCalc.getDato(cod.intero, dato);
			this.checkBoxAltimetrica.Checked = dato.booleano;

			// Each altimetric row is skipped when its label is not found, leaving its designer
			// text. getDescrizioneDato with 1 fills the caption and with 4 fills the unit label.
			if (utility.getLabel(_codiciParCalc, 25529, ref cod)) {
				this.labelAltimetrica.Text = _datiDictParCalc.getDescrizioneDato(cod.intero, 1);
				resDato = _datiDictParCalc.getDato(cod.intero, dato);
				this.textBoxAltimetrica.Text = dato.reale.ToString();
				this.labelUAltimetrica.Text = _datiDictParCalc.getDescrizioneDato(cod.intero, 4);
			}
			if (utility.getLabel(_codiciParCalc, 25531, ref cod)) {
				this.labelAltimetrica2.Text = _datiDictParCalc.getDescrizioneDato(cod.intero, 1);
				resDato = _datiDictParCalc.getDato(cod.intero, dato);
				this.textBoxAltimetrica2.Text = dato.reale.ToString();
				this.labelUAltimetrica2.Text = _datiDictParCalc.getDescrizioneDato(cod.intero, 4);
			}
			if (utility.getLabel(_codiciParCalc, 25532, ref cod)) {
				this.labelAltimetrica3.Text = _datiDictParCalc.getDescrizioneDato(cod.intero, 1);
				resDato = _datiDictParCalc.getDato(cod.intero, dato);
				this.textBoxAltimetrica3.Text = dato.reale.ToString();
				this.labelUAltimetrica3.Text = _datiDictParCalc.getDescrizioneDato(cod.intero, 4);
			}
		}
		/// <summary>
		/// CheckBox toggles Checked before raising Click, so the handler stores the new state. For
		/// example, ticking an unticked box stores true under 26187.
		/// </summary>
		private void checkBoxAngolare_Click(object sender, System.EventArgs e) {
			dato.tipo = 26187;
			dato.booleano = checkBoxAngolare.Checked;
			_datiDictParCalc.setDato(dato);
		}
		/// <summary>
		/// Cancelling keeps focus in the box. Validated runs only when this was not cancelled, so
		/// the parse there relies on isValidAsDouble having accepted the text.
		/// </summary>
		private void textBoxVerificaAngolare_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			if (!utility.isValidAsDouble(this.textBoxVerificaAngolare.Text))
				e.Cancel = true;
		}
		/// <summary>
		/// The tolerance code is fixed here, while the matching getDato at load uses the same
		/// literal 25523.
		/// </summary>
		private void textBoxVerificaAngolare_Validated(object sender, System.EventArgs e) {
			dato.tipo = 25523;
			double.TryParse(this.textBoxVerificaAngolare.Text, out dato.reale);
			_datiDictParCalc.setDato(dato);
		}
		private void checkBoxLineare_Click(object sender, System.EventArgs e) {
			dato.tipo = 26188;
			dato.booleano = checkBoxLineare.Checked;
			_datiDictParCalc.setDato(dato);
		}
		/// <summary>
		/// The linear boxes repeat the angular Validating/Validated pair. Each pair writes to its
		/// own code, from 25524 for textBoxLineare up to 25528.
		/// </summary>
		private void textBoxLineare_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			if (!utility.isValidAsDouble(this.textBoxLineare.Text))
				e.Cancel = true;
		}
		private void textBoxLineare_Validated(object sender, System.EventArgs e) {
			dato.tipo = 25524;
			double.TryParse(this.textBoxLineare.Text, out dato.reale);
			_datiDictParCalc.setDato(dato);
		}
		private void textBoxLineare2_Validating(object sender, CancelEventArgs e) {
			if (!utility.isValidAsDouble(this.textBoxLineare2.Text))
				e.Cancel = true;
		}
		private void textBoxLineare2_Validated(object sender, System.EventArgs e) {
			dato.tipo = 25525;
			double.TryParse(this.textBoxLineare2.Text, out dato.reale);
			_datiDictParCalc.setDato(dato);
		}
		private void textBoxLineare3_Validating(object sender, CancelEventArgs e) {
			if (!utility.isValidAsDouble(this.textBoxLineare3.Text))
				e.Cancel = true;
		}
		private void textBoxLineare3_Validated(object sender, System.EventArgs e) {
			dato.tipo = 25526;
			double.TryParse(this.textBoxLineare3.Text, out dato.reale);
			_datiDictParCalc.setDato(dato);
		}
		private void textBoxLineare4_Validating(object sender, CancelEventArgs e) {
			if (!utility.isValidAsDouble(this.textBoxLineare4.Text))
				e.Cancel = true;
		}
		private void textBoxLineare4_Validated(object sender, System.EventArgs e) {
			dato.tipo = 25527;
			double.TryParse(this.textBoxLineare4.Text, out dato.reale);
			_datiDictParCalc.setDato(dato);
		}
		private void textBoxLineare5_Validating(object sender, CancelEventArgs e) {
			if (!utility.isValidAsDouble(this.textBoxLineare5.Text))
				e.Cancel = true;
		}
		/// <summary>
		/// Writes the last linear term. It is the only linear value without a unit label, as set up
		/// in the verification-2 loader.
		/// </summary>
		private void textBoxLineare5_Validated(object sender, System.EventArgs e) {
			dato.tipo = 25528;
			double.TryParse(this.textBoxLineare5.Text, out dato.reale);
			_datiDictParCalc.setDato(dato);
		}
		/// <summary>
		/// The length type is stored as the radio's displayed text, which came from the combo list.
		/// Loading matches it the same way, by text.
		/// </summary>
		private void radioButtonTipoLunghezza0_Click(object sender, System.EventArgs e) {
			dato.tipo = 25530;
			dato.stringa = radioButtonTipoLunghezza0.Text;
			_datiDictParCalc.setDato(dato);
		}
		private void radioButtonTipoLunghezza1_Click(object sender, System.EventArgs e) {
			dato.tipo = 25530;
			dato.stringa = radioButtonTipoLunghezza1.Text;
			_datiDictParCalc.setDato(dato);
		}
		/// <summary>
		/// Stores the altimetric flag under 26189, the same code whose label supplies the checkbox
		/// caption.
		/// </summary>
		private void checkBoxAltimetrica_Click(object sender, System.EventArgs e) {
			dato.tipo = 26189;
			dato.booleano = checkBoxAltimetrica.Checked;
			_datiDictParCalc.setDato(dato);
		}
		private void textBoxAltimetrica_Validating(object sender, CancelEventArgs e) {
			if (!utility.isValidAsDouble(this.textBoxAltimetrica.Text))
				e.Cancel = true;
		}
		/// <summary>
		/// Codes 25529, 25531 and 25532 are the literal codes passed to getLabel at load, so what
		/// is written here is what the loader reads back via cod.intero.
		/// </summary>
		private void textBoxAltimetrica_Validated(object sender, System.EventArgs e) {
			dato.tipo	= 25529;
			double.TryParse(this.textBoxAltimetrica.Text, out dato.reale);
			_datiDictParCalc.setDato(dato);
		}
		private void textBoxAltimetrica2_Validating(object sender, CancelEventArgs e) {
			if (!utility.isValidAsDouble(this.textBoxAltimetrica2.Text))
				e.Cancel = true;
		}
		private void textBoxAltimetrica2_Validated(object sender, System.EventArgs e) {
			dato.tipo = 25531;
			double.TryParse(this.textBoxAltimetrica2.Text, out dato.reale);
			_datiDictParCalc.setDato(dato);
		}
		private void textBoxAltimetrica3_Validating(object sender, CancelEventArgs e) {
			if (!utility.isValidAsDouble(this.textBoxAltimetrica3.Text))
				e.Cancel = true;
		}
		private void textBoxAltimetrica3_Validated(object sender, System.EventArgs e) {
			dato.tipo = 25532;
			double.TryParse(this.textBoxAltimetrica3.Text, out dato.reale);
			_datiDictParCalc.setDato(dato);
		}
		/// <summary>
		/// Disposes the designer component container when present before the base control releases
		/// its child controls.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the layout. The verification group sits inside the mode group, and the three
		/// tolerance panels sit inside the verification group. WinForms makes radio buttons
		/// exclusive per parent container, so the mode radios, the verification radios and the
		/// length radios (inside groupBoxLineare) form three independent choices.
		/// </summary>
		private void InitializeComponent() {
			this.groupBoxTipoModalitaCalcolo = new System.Windows.Forms.GroupBox();
			this.groupBoxTipoVerifica = new System.Windows.Forms.GroupBox();
			this.radioButtonTipoVerifica0 = new System.Windows.Forms.RadioButton();
			this.radioButtonTipoVerifica1 = new System.Windows.Forms.RadioButton();
			this.radioButtonTipoVerifica2 = new System.Windows.Forms.RadioButton();
			this.groupBoxAngolare = new System.Windows.Forms.GroupBox();
			this.labelUVerificaAngolare = new System.Windows.Forms.Label();
			this.textBoxVerificaAngolare = new System.Windows.Forms.TextBox();
			this.labelTollAng = new System.Windows.Forms.Label();
			this.checkBoxAngolare = new System.Windows.Forms.CheckBox();
			this.groupBoxAltimetrica = new System.Windows.Forms.GroupBox();
			this.labelUAltimetrica3 = new System.Windows.Forms.Label();
			this.labelUAltimetrica2 = new System.Windows.Forms.Label();
			this.labelUAltimetrica = new System.Windows.Forms.Label();
			this.labelAltimetrica3 = new System.Windows.Forms.Label();
			this.textBoxAltimetrica3 = new System.Windows.Forms.TextBox();
			this.labelAltimetrica2 = new System.Windows.Forms.Label();
			this.textBoxAltimetrica2 = new System.Windows.Forms.TextBox();
			this.labelAltimetrica = new System.Windows.Forms.Label();
			this.textBoxAltimetrica = new System.Windows.Forms.TextBox();
			this.checkBoxAltimetrica = new System.Windows.Forms.CheckBox();
			this.groupBoxLineare = new System.Windows.Forms.GroupBox();
			this.labelTipoLunghezza = new System.Windows.Forms.Label();
			this.radioButtonTipoLunghezza1 = new System.Windows.Forms.RadioButton();
			this.textBoxLineare5 = new System.Windows.Forms.TextBox();
			this.checkBoxLineare = new System.Windows.Forms.CheckBox();
			this.textBoxLineare4 = new System.Windows.Forms.TextBox();
			this.radioButtonTipoLunghezza0 = new System.Windows.Forms.RadioButton();
			this.textBoxLineare3 = new System.Windows.Forms.TextBox();
			this.textBoxLineare2 = new System.Windows.Forms.TextBox();
			this.labelULineare4 = new System.Windows.Forms.Label();
			this.textBoxLineare = new System.Windows.Forms.TextBox();
			this.labelULineare3 = new System.Windows.Forms.Label();
			this.labelULineare2 = new System.Windows.Forms.Label();
			this.labelULineare = new System.Windows.Forms.Label();
			this.labelTollLin = new System.Windows.Forms.Label();
			this.radioButtonTipoModalitaCalcolo1 = new System.Windows.Forms.RadioButton();
			this.radioButtonTipoModalitaCalcolo0 = new System.Windows.Forms.RadioButton();
			this.groupBoxTipoModalitaCalcolo.SuspendLayout();
			this.groupBoxTipoVerifica.SuspendLayout();
			this.groupBoxAngolare.SuspendLayout();
			this.groupBoxAltimetrica.SuspendLayout();
			this.groupBoxLineare.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxTipoModalitaCalcolo
			// 
			this.groupBoxTipoModalitaCalcolo.Controls.Add(this.groupBoxTipoVerifica);
			this.groupBoxTipoModalitaCalcolo.Controls.Add(this.radioButtonTipoModalitaCalcolo1);
			this.groupBoxTipoModalitaCalcolo.Controls.Add(this.radioButtonTipoModalitaCalcolo0);
			this.groupBoxTipoModalitaCalcolo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxTipoModalitaCalcolo.Location = new System.Drawing.Point(0, 0);
			this.groupBoxTipoModalitaCalcolo.Name = "groupBoxTipoModalitaCalcolo";
			this.groupBoxTipoModalitaCalcolo.Size = new System.Drawing.Size(508, 418);
			this.groupBoxTipoModalitaCalcolo.TabIndex = 0;
			this.groupBoxTipoModalitaCalcolo.TabStop = false;
			this.groupBoxTipoModalitaCalcolo.Text = "groupBox1";
			// 
			// groupBoxTipoVerifica
			// 
			this.groupBoxTipoVerifica.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxTipoVerifica.Controls.Add(this.radioButtonTipoVerifica0);
			this.groupBoxTipoVerifica.Controls.Add(this.radioButtonTipoVerifica1);
			this.groupBoxTipoVerifica.Controls.Add(this.radioButtonTipoVerifica2);
			this.groupBoxTipoVerifica.Controls.Add(this.groupBoxAngolare);
			this.groupBoxTipoVerifica.Controls.Add(this.groupBoxAltimetrica);
			this.groupBoxTipoVerifica.Controls.Add(this.groupBoxLineare);
			this.groupBoxTipoVerifica.Location = new System.Drawing.Point(10, 36);
			this.groupBoxTipoVerifica.Name = "groupBoxTipoVerifica";
			this.groupBoxTipoVerifica.Size = new System.Drawing.Size(488, 369);
			this.groupBoxTipoVerifica.TabIndex = 2;
			this.groupBoxTipoVerifica.TabStop = false;
			this.groupBoxTipoVerifica.Text = "groupBox2";
			// 
			// radioButtonTipoVerifica0
			// 
			this.radioButtonTipoVerifica0.AutoSize = true;
			this.radioButtonTipoVerifica0.Location = new System.Drawing.Point(6, 17);
			this.radioButtonTipoVerifica0.Name = "radioButtonTipoVerifica0";
			this.radioButtonTipoVerifica0.Size = new System.Drawing.Size(85, 17);
			this.radioButtonTipoVerifica0.TabIndex = 3;
			this.radioButtonTipoVerifica0.TabStop = true;
			this.radioButtonTipoVerifica0.Text = "radioButton5";
			this.radioButtonTipoVerifica0.UseVisualStyleBackColor = true;
			this.radioButtonTipoVerifica0.Click += new System.EventHandler(this.radioButtonTipoVerifica0_Click);
			// 
			// radioButtonTipoVerifica1
			// 
			this.radioButtonTipoVerifica1.AutoSize = true;
			this.radioButtonTipoVerifica1.Location = new System.Drawing.Point(140, 17);
			this.radioButtonTipoVerifica1.Name = "radioButtonTipoVerifica1";
			this.radioButtonTipoVerifica1.Size = new System.Drawing.Size(85, 17);
			this.radioButtonTipoVerifica1.TabIndex = 2;
			this.radioButtonTipoVerifica1.TabStop = true;
			this.radioButtonTipoVerifica1.Text = "radioButton4";
			this.radioButtonTipoVerifica1.UseVisualStyleBackColor = true;
			this.radioButtonTipoVerifica1.Click += new System.EventHandler(this.radioButtonTipoVerifica1_Click);
			// 
			// radioButtonTipoVerifica2
			// 
			this.radioButtonTipoVerifica2.AutoSize = true;
			this.radioButtonTipoVerifica2.Location = new System.Drawing.Point(347, 17);
			this.radioButtonTipoVerifica2.Name = "radioButtonTipoVerifica2";
			this.radioButtonTipoVerifica2.Size = new System.Drawing.Size(85, 17);
			this.radioButtonTipoVerifica2.TabIndex = 1;
			this.radioButtonTipoVerifica2.TabStop = true;
			this.radioButtonTipoVerifica2.Text = "radioButton3";
			this.radioButtonTipoVerifica2.UseVisualStyleBackColor = true;
			this.radioButtonTipoVerifica2.Click += new System.EventHandler(this.radioButtonTipoVerifica2_Click);
			// 
			// groupBoxAngolare
			// 
			this.groupBoxAngolare.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxAngolare.Controls.Add(this.labelUVerificaAngolare);
			this.groupBoxAngolare.Controls.Add(this.textBoxVerificaAngolare);
			this.groupBoxAngolare.Controls.Add(this.labelTollAng);
			this.groupBoxAngolare.Controls.Add(this.checkBoxAngolare);
			this.groupBoxAngolare.Location = new System.Drawing.Point(6, 36);
			this.groupBoxAngolare.Name = "groupBoxAngolare";
			this.groupBoxAngolare.Size = new System.Drawing.Size(476, 49);
			this.groupBoxAngolare.TabIndex = 19;
			this.groupBoxAngolare.TabStop = false;
			// 
			// labelUVerificaAngolare
			// 
			this.labelUVerificaAngolare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelUVerificaAngolare.AutoSize = true;
			this.labelUVerificaAngolare.Location = new System.Drawing.Point(377, 27);
			this.labelUVerificaAngolare.Name = "labelUVerificaAngolare";
			this.labelUVerificaAngolare.Size = new System.Drawing.Size(35, 13);
			this.labelUVerificaAngolare.TabIndex = 16;
			this.labelUVerificaAngolare.Text = "label3";
			// 
			// textBoxVerificaAngolare
			// 
			this.textBoxVerificaAngolare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxVerificaAngolare.Location = new System.Drawing.Point(289, 24);
			this.textBoxVerificaAngolare.Name = "textBoxVerificaAngolare";
			this.textBoxVerificaAngolare.Size = new System.Drawing.Size(80, 20);
			this.textBoxVerificaAngolare.TabIndex = 15;
			this.textBoxVerificaAngolare.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxVerificaAngolare_Validating);
			this.textBoxVerificaAngolare.Validated += new System.EventHandler(this.textBoxVerificaAngolare_Validated);
			// 
			// labelTollAng
			// 
			this.labelTollAng.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelTollAng.AutoSize = true;
			this.labelTollAng.Location = new System.Drawing.Point(215, 27);
			this.labelTollAng.Name = "labelTollAng";
			this.labelTollAng.Size = new System.Drawing.Size(33, 13);
			this.labelTollAng.TabIndex = 1;
			this.labelTollAng.Text = "Toll =";
			// 
			// checkBoxAngolare
			// 
			this.checkBoxAngolare.AutoSize = true;
			this.checkBoxAngolare.Location = new System.Drawing.Point(13, 13);
			this.checkBoxAngolare.Name = "checkBoxAngolare";
			this.checkBoxAngolare.Size = new System.Drawing.Size(80, 17);
			this.checkBoxAngolare.TabIndex = 4;
			this.checkBoxAngolare.Text = "checkBox1";
			this.checkBoxAngolare.UseVisualStyleBackColor = true;
			this.checkBoxAngolare.Click += new System.EventHandler(this.checkBoxAngolare_Click);
			// 
			// groupBoxAltimetrica
			// 
			this.groupBoxAltimetrica.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxAltimetrica.Controls.Add(this.labelUAltimetrica3);
			this.groupBoxAltimetrica.Controls.Add(this.labelUAltimetrica2);
			this.groupBoxAltimetrica.Controls.Add(this.labelUAltimetrica);
			this.groupBoxAltimetrica.Controls.Add(this.labelAltimetrica3);
			this.groupBoxAltimetrica.Controls.Add(this.textBoxAltimetrica3);
			this.groupBoxAltimetrica.Controls.Add(this.labelAltimetrica2);
			this.groupBoxAltimetrica.Controls.Add(this.textBoxAltimetrica2);
			this.groupBoxAltimetrica.Controls.Add(this.labelAltimetrica);
			this.groupBoxAltimetrica.Controls.Add(this.textBoxAltimetrica);
			this.groupBoxAltimetrica.Controls.Add(this.checkBoxAltimetrica);
			this.groupBoxAltimetrica.Location = new System.Drawing.Point(6, 260);
			this.groupBoxAltimetrica.Name = "groupBoxAltimetrica";
			this.groupBoxAltimetrica.Size = new System.Drawing.Size(476, 104);
			this.groupBoxAltimetrica.TabIndex = 20;
			this.groupBoxAltimetrica.TabStop = false;
			// 
			// labelUAltimetrica3
			// 
			this.labelUAltimetrica3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelUAltimetrica3.AutoSize = true;
			this.labelUAltimetrica3.Location = new System.Drawing.Point(377, 80);
			this.labelUAltimetrica3.Name = "labelUAltimetrica3";
			this.labelUAltimetrica3.Size = new System.Drawing.Size(35, 13);
			this.labelUAltimetrica3.TabIndex = 10;
			this.labelUAltimetrica3.Text = "label1";
			// 
			// labelUAltimetrica2
			// 
			this.labelUAltimetrica2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelUAltimetrica2.AutoSize = true;
			this.labelUAltimetrica2.Location = new System.Drawing.Point(377, 57);
			this.labelUAltimetrica2.Name = "labelUAltimetrica2";
			this.labelUAltimetrica2.Size = new System.Drawing.Size(35, 13);
			this.labelUAltimetrica2.TabIndex = 9;
			this.labelUAltimetrica2.Text = "label2";
			// 
			// labelUAltimetrica
			// 
			this.labelUAltimetrica.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelUAltimetrica.AutoSize = true;
			this.labelUAltimetrica.Location = new System.Drawing.Point(377, 34);
			this.labelUAltimetrica.Name = "labelUAltimetrica";
			this.labelUAltimetrica.Size = new System.Drawing.Size(35, 13);
			this.labelUAltimetrica.TabIndex = 8;
			this.labelUAltimetrica.Text = "label3";
			// 
			// labelAltimetrica3
			// 
			this.labelAltimetrica3.AutoSize = true;
			this.labelAltimetrica3.Location = new System.Drawing.Point(45, 80);
			this.labelAltimetrica3.Name = "labelAltimetrica3";
			this.labelAltimetrica3.Size = new System.Drawing.Size(35, 13);
			this.labelAltimetrica3.TabIndex = 7;
			this.labelAltimetrica3.Text = "label1";
			// 
			// textBoxAltimetrica3
			// 
			this.textBoxAltimetrica3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxAltimetrica3.Location = new System.Drawing.Point(289, 77);
			this.textBoxAltimetrica3.Name = "textBoxAltimetrica3";
			this.textBoxAltimetrica3.Size = new System.Drawing.Size(80, 20);
			this.textBoxAltimetrica3.TabIndex = 14;
			this.textBoxAltimetrica3.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxAltimetrica3_Validating);
			this.textBoxAltimetrica3.Validated += new System.EventHandler(this.textBoxAltimetrica3_Validated);
			// 
			// labelAltimetrica2
			// 
			this.labelAltimetrica2.AutoSize = true;
			this.labelAltimetrica2.Location = new System.Drawing.Point(45, 57);
			this.labelAltimetrica2.Name = "labelAltimetrica2";
			this.labelAltimetrica2.Size = new System.Drawing.Size(35, 13);
			this.labelAltimetrica2.TabIndex = 2;
			this.labelAltimetrica2.Text = "label2";
			// 
			// textBoxAltimetrica2
			// 
			this.textBoxAltimetrica2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxAltimetrica2.Location = new System.Drawing.Point(289, 54);
			this.textBoxAltimetrica2.Name = "textBoxAltimetrica2";
			this.textBoxAltimetrica2.Size = new System.Drawing.Size(80, 20);
			this.textBoxAltimetrica2.TabIndex = 13;
			this.textBoxAltimetrica2.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxAltimetrica2_Validating);
			this.textBoxAltimetrica2.Validated += new System.EventHandler(this.textBoxAltimetrica2_Validated);
			// 
			// labelAltimetrica
			// 
			this.labelAltimetrica.AutoSize = true;
			this.labelAltimetrica.Location = new System.Drawing.Point(45, 34);
			this.labelAltimetrica.Name = "labelAltimetrica";
			this.labelAltimetrica.Size = new System.Drawing.Size(35, 13);
			this.labelAltimetrica.TabIndex = 1;
			this.labelAltimetrica.Text = "label3";
			// 
			// textBoxAltimetrica
			// 
			this.textBoxAltimetrica.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxAltimetrica.Location = new System.Drawing.Point(289, 31);
			this.textBoxAltimetrica.Name = "textBoxAltimetrica";
			this.textBoxAltimetrica.Size = new System.Drawing.Size(80, 20);
			this.textBoxAltimetrica.TabIndex = 12;
			this.textBoxAltimetrica.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxAltimetrica_Validating);
			this.textBoxAltimetrica.Validated += new System.EventHandler(this.textBoxAltimetrica_Validated);
			// 
			// checkBoxAltimetrica
			// 
			this.checkBoxAltimetrica.AutoSize = true;
			this.checkBoxAltimetrica.Location = new System.Drawing.Point(13, 14);
			this.checkBoxAltimetrica.Name = "checkBoxAltimetrica";
			this.checkBoxAltimetrica.Size = new System.Drawing.Size(80, 17);
			this.checkBoxAltimetrica.TabIndex = 6;
			this.checkBoxAltimetrica.Text = "checkBox3";
			this.checkBoxAltimetrica.UseVisualStyleBackColor = true;
			this.checkBoxAltimetrica.Click += new System.EventHandler(this.checkBoxAltimetrica_Click);
			// 
			// groupBoxLineare
			// 
			this.groupBoxLineare.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxLineare.Controls.Add(this.labelTipoLunghezza);
			this.groupBoxLineare.Controls.Add(this.radioButtonTipoLunghezza1);
			this.groupBoxLineare.Controls.Add(this.textBoxLineare5);
			this.groupBoxLineare.Controls.Add(this.checkBoxLineare);
			this.groupBoxLineare.Controls.Add(this.textBoxLineare4);
			this.groupBoxLineare.Controls.Add(this.radioButtonTipoLunghezza0);
			this.groupBoxLineare.Controls.Add(this.textBoxLineare3);
			this.groupBoxLineare.Controls.Add(this.textBoxLineare2);
			this.groupBoxLineare.Controls.Add(this.labelULineare4);
			this.groupBoxLineare.Controls.Add(this.textBoxLineare);
			this.groupBoxLineare.Controls.Add(this.labelULineare3);
			this.groupBoxLineare.Controls.Add(this.labelULineare2);
			this.groupBoxLineare.Controls.Add(this.labelULineare);
			this.groupBoxLineare.Controls.Add(this.labelTollLin);
			this.groupBoxLineare.Location = new System.Drawing.Point(6, 88);
			this.groupBoxLineare.Name = "groupBoxLineare";
			this.groupBoxLineare.Size = new System.Drawing.Size(476, 169);
			this.groupBoxLineare.TabIndex = 20;
			this.groupBoxLineare.TabStop = false;
			// 
			// labelTipoLunghezza
			// 
			this.labelTipoLunghezza.AutoSize = true;
			this.labelTipoLunghezza.Location = new System.Drawing.Point(10, 147);
			this.labelTipoLunghezza.Name = "labelTipoLunghezza";
			this.labelTipoLunghezza.Size = new System.Drawing.Size(35, 13);
			this.labelTipoLunghezza.TabIndex = 16;
			this.labelTipoLunghezza.Text = "label1";
			// 
			// radioButtonTipoLunghezza1
			// 
			this.radioButtonTipoLunghezza1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.radioButtonTipoLunghezza1.AutoSize = true;
			this.radioButtonTipoLunghezza1.Location = new System.Drawing.Point(380, 145);
			this.radioButtonTipoLunghezza1.Name = "radioButtonTipoLunghezza1";
			this.radioButtonTipoLunghezza1.Size = new System.Drawing.Size(85, 17);
			this.radioButtonTipoLunghezza1.TabIndex = 18;
			this.radioButtonTipoLunghezza1.TabStop = true;
			this.radioButtonTipoLunghezza1.Text = "radioButton7";
			this.radioButtonTipoLunghezza1.UseVisualStyleBackColor = true;
			this.radioButtonTipoLunghezza1.Click += new System.EventHandler(this.radioButtonTipoLunghezza1_Click);
			// 
			// textBoxLineare5
			// 
			this.textBoxLineare5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxLineare5.Location = new System.Drawing.Point(289, 118);
			this.textBoxLineare5.Name = "textBoxLineare5";
			this.textBoxLineare5.Size = new System.Drawing.Size(80, 20);
			this.textBoxLineare5.TabIndex = 11;
			this.textBoxLineare5.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxLineare5_Validating);
			this.textBoxLineare5.Validated += new System.EventHandler(this.textBoxLineare5_Validated);
			// 
			// checkBoxLineare
			// 
			this.checkBoxLineare.AutoSize = true;
			this.checkBoxLineare.Location = new System.Drawing.Point(13, 16);
			this.checkBoxLineare.Name = "checkBoxLineare";
			this.checkBoxLineare.Size = new System.Drawing.Size(80, 17);
			this.checkBoxLineare.TabIndex = 5;
			this.checkBoxLineare.Text = "checkBox2";
			this.checkBoxLineare.UseVisualStyleBackColor = true;
			this.checkBoxLineare.Click += new System.EventHandler(this.checkBoxLineare_Click);
			// 
			// textBoxLineare4
			// 
			this.textBoxLineare4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxLineare4.Location = new System.Drawing.Point(289, 95);
			this.textBoxLineare4.Name = "textBoxLineare4";
			this.textBoxLineare4.Size = new System.Drawing.Size(80, 20);
			this.textBoxLineare4.TabIndex = 10;
			this.textBoxLineare4.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxLineare4_Validating);
			this.textBoxLineare4.Validated += new System.EventHandler(this.textBoxLineare4_Validated);
			// 
			// radioButtonTipoLunghezza0
			// 
			this.radioButtonTipoLunghezza0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.radioButtonTipoLunghezza0.AutoSize = true;
			this.radioButtonTipoLunghezza0.Location = new System.Drawing.Point(289, 145);
			this.radioButtonTipoLunghezza0.Name = "radioButtonTipoLunghezza0";
			this.radioButtonTipoLunghezza0.Size = new System.Drawing.Size(85, 17);
			this.radioButtonTipoLunghezza0.TabIndex = 17;
			this.radioButtonTipoLunghezza0.TabStop = true;
			this.radioButtonTipoLunghezza0.Text = "radioButton6";
			this.radioButtonTipoLunghezza0.UseVisualStyleBackColor = true;
			this.radioButtonTipoLunghezza0.Click += new System.EventHandler(this.radioButtonTipoLunghezza0_Click);
			// 
			// textBoxLineare3
			// 
			this.textBoxLineare3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxLineare3.Location = new System.Drawing.Point(289, 72);
			this.textBoxLineare3.Name = "textBoxLineare3";
			this.textBoxLineare3.Size = new System.Drawing.Size(80, 20);
			this.textBoxLineare3.TabIndex = 9;
			this.textBoxLineare3.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxLineare3_Validating);
			this.textBoxLineare3.Validated += new System.EventHandler(this.textBoxLineare3_Validated);
			// 
			// textBoxLineare2
			// 
			this.textBoxLineare2.AcceptsReturn = true;
			this.textBoxLineare2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxLineare2.Location = new System.Drawing.Point(289, 49);
			this.textBoxLineare2.Name = "textBoxLineare2";
			this.textBoxLineare2.Size = new System.Drawing.Size(80, 20);
			this.textBoxLineare2.TabIndex = 8;
			this.textBoxLineare2.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxLineare2_Validating);
			this.textBoxLineare2.Validated += new System.EventHandler(this.textBoxLineare2_Validated);
			// 
			// labelULineare4
			// 
			this.labelULineare4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelULineare4.AutoSize = true;
			this.labelULineare4.Location = new System.Drawing.Point(377, 98);
			this.labelULineare4.Name = "labelULineare4";
			this.labelULineare4.Size = new System.Drawing.Size(35, 13);
			this.labelULineare4.TabIndex = 14;
			this.labelULineare4.Text = "label3";
			// 
			// textBoxLineare
			// 
			this.textBoxLineare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxLineare.Location = new System.Drawing.Point(289, 26);
			this.textBoxLineare.Name = "textBoxLineare";
			this.textBoxLineare.Size = new System.Drawing.Size(80, 20);
			this.textBoxLineare.TabIndex = 7;
			this.textBoxLineare.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxLineare_Validating);
			this.textBoxLineare.Validated += new System.EventHandler(this.textBoxLineare_Validated);
			// 
			// labelULineare3
			// 
			this.labelULineare3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelULineare3.AutoSize = true;
			this.labelULineare3.Location = new System.Drawing.Point(377, 75);
			this.labelULineare3.Name = "labelULineare3";
			this.labelULineare3.Size = new System.Drawing.Size(35, 13);
			this.labelULineare3.TabIndex = 13;
			this.labelULineare3.Text = "label1";
			// 
			// labelULineare2
			// 
			this.labelULineare2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelULineare2.AutoSize = true;
			this.labelULineare2.Location = new System.Drawing.Point(377, 53);
			this.labelULineare2.Name = "labelULineare2";
			this.labelULineare2.Size = new System.Drawing.Size(35, 13);
			this.labelULineare2.TabIndex = 12;
			this.labelULineare2.Text = "label2";
			// 
			// labelULineare
			// 
			this.labelULineare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelULineare.AutoSize = true;
			this.labelULineare.Location = new System.Drawing.Point(377, 29);
			this.labelULineare.Name = "labelULineare";
			this.labelULineare.Size = new System.Drawing.Size(35, 13);
			this.labelULineare.TabIndex = 11;
			this.labelULineare.Text = "label3";
			// 
			// labelTollLin
			// 
			this.labelTollLin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelTollLin.AutoSize = true;
			this.labelTollLin.Location = new System.Drawing.Point(215, 29);
			this.labelTollLin.Name = "labelTollLin";
			this.labelTollLin.Size = new System.Drawing.Size(33, 13);
			this.labelTollLin.TabIndex = 0;
			this.labelTollLin.Text = "Toll =";
			// 
			// radioButtonTipoModalitaCalcolo1
			// 
			this.radioButtonTipoModalitaCalcolo1.AutoSize = true;
			this.radioButtonTipoModalitaCalcolo1.Location = new System.Drawing.Point(228, 16);
			this.radioButtonTipoModalitaCalcolo1.Name = "radioButtonTipoModalitaCalcolo1";
			this.radioButtonTipoModalitaCalcolo1.Size = new System.Drawing.Size(85, 17);
			this.radioButtonTipoModalitaCalcolo1.TabIndex = 1;
			this.radioButtonTipoModalitaCalcolo1.TabStop = true;
			this.radioButtonTipoModalitaCalcolo1.Text = "radioButton2";
			this.radioButtonTipoModalitaCalcolo1.UseVisualStyleBackColor = true;
			this.radioButtonTipoModalitaCalcolo1.Click += new System.EventHandler(this.radioButtonTipoModalitaCalcolo1_Click);
			// 
			// radioButtonTipoModalitaCalcolo0
			// 
			this.radioButtonTipoModalitaCalcolo0.AutoSize = true;
			this.radioButtonTipoModalitaCalcolo0.Location = new System.Drawing.Point(7, 16);
			this.radioButtonTipoModalitaCalcolo0.Name = "radioButtonTipoModalitaCalcolo0";
			this.radioButtonTipoModalitaCalcolo0.Size = new System.Drawing.Size(85, 17);
			this.radioButtonTipoModalitaCalcolo0.TabIndex = 0;
			this.radioButtonTipoModalitaCalcolo0.TabStop = true;
			this.radioButtonTipoModalitaCalcolo0.Text = "radioButton1";
			this.radioButtonTipoModalitaCalcolo0.UseVisualStyleBackColor = true;
			this.radioButtonTipoModalitaCalcolo0.Click += new System.EventHandler(this.radioButtonTipoModalitaCalcolo0_Click);
			// 
			// CalcoloModalitaCalcolo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxTipoModalitaCalcolo);
			this.Name = "CalcoloModalitaCalcolo";
			this.Size = new System.Drawing.Size(508, 418);
			this.groupBoxTipoModalitaCalcolo.ResumeLayout(false);
			this.groupBoxTipoModalitaCalcolo.PerformLayout();
			this.groupBoxTipoVerifica.ResumeLayout(false);
			this.groupBoxTipoVerifica.PerformLayout();
			this.groupBoxAngolare.ResumeLayout(false);
			this.groupBoxAngolare.PerformLayout();
			this.groupBoxAltimetrica.ResumeLayout(false);
			this.groupBoxAltimetrica.PerformLayout();
			this.groupBoxLineare.ResumeLayout(false);
			this.groupBoxLineare.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
