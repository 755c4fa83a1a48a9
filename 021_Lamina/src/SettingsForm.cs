/*
 * Shows a Settings object's six numeric values in text boxes, translating every caption through
 * the dictionary, and copies edited values back into that object when the dialog closes with OK.
 * Each box is parsed in a fixed order and stored at once. The first value that fails to parse
 * shows a translated message and keeps the form open. Fields parsed before that one have already
 * been written.
 */
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace Lamina
{
	public class SettingsForm : Form
	{
		private Settings settings;
		private IDizionarioMgd dictionary;
		/// <summary>
		/// Captured once at construction and used only for the three double parses; int parsing and
		/// ToString use whatever culture is current when they run.
		/// </summary>
		private CultureInfo culture;
		private IContainer components;
		private TextBox toleranceTextBox;
		private Label iterationsLabel;
		private TextBox iterationsTextBox;
		private Label toleranceLabel;
		private Button okButton;
		private Button cancelButton;
		private Label initialValueLabel;
		private TextBox initialValueTextBox;
		private Label decimalsLabel;
		private TextBox decimalsTextBox;
		private GroupBox generalGroupBox;
		private GroupBox laminationGroupBox;
		private TextBox laminationIterationsTextBox;
		private TextBox laminationToleranceTextBox;
		private Label laminationIterationsLabel;
		private Label laminationToleranceLabel;

		/// <summary>
		/// Setting this only swaps the object the closing handler writes to; the text boxes keep
		/// the values loaded in the constructor.
		/// </summary>
		public Settings Settings
		{
			get
			{
				return this.settings;
			}
			set
			{
				this.settings = value;
			}
		}

		public SettingsForm(Settings settings, IDizionarioMgd dictionary)
		{
			this.culture = CultureInfo.CurrentCulture;
			this.InitializeComponent();
			this.dictionary = dictionary;
			this.settings = settings;
			this.iterationsTextBox.Text = this.settings.Iterazioni.ToString();
			this.toleranceTextBox.Text = this.settings.Tolleranza.ToString();
			this.initialValueTextBox.Text = this.settings.InitvalF.ToString();
			this.decimalsTextBox.Text = this.settings.Decimali.ToString();
			this.laminationIterationsTextBox.Text = this.settings.IterazioniLaminazione.ToString();
			this.laminationToleranceTextBox.Text = this.settings.TolleranzaH.ToString();
			// Captions are translated after InitializeComponent because the designer text is the
			// key passed to TrMsg.
			this.Text = this.dictionary.TrMsg(this.Text);
			this.generalGroupBox.Text = this.dictionary.TrMsg(this.generalGroupBox.Text);
			this.laminationGroupBox.Text = this.dictionary.TrMsg(this.laminationGroupBox.Text);
			this.iterationsLabel.Text = this.dictionary.TrMsg(this.iterationsLabel.Text);
			this.toleranceLabel.Text = this.dictionary.TrMsg(this.toleranceLabel.Text);
			this.initialValueLabel.Text = this.dictionary.TrMsg(this.initialValueLabel.Text);
			this.decimalsLabel.Text = this.dictionary.TrMsg(this.decimalsLabel.Text);
			this.laminationIterationsLabel.Text = this.dictionary.TrMsg(this.laminationIterationsLabel.Text);
			this.laminationToleranceLabel.Text = this.dictionary.TrMsg(this.laminationToleranceLabel.Text);
			this.okButton.Text = this.dictionary.TrMsg(this.okButton.Text);
			this.cancelButton.Text = this.dictionary.TrMsg(this.cancelButton.Text);
		}

		private void SettingsForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only an OK result validates; any other result closes without touching settings.
			if (this.DialogResult == DialogResult.OK)
			{
				int intValue;
				double doubleValue;
				if (!int.TryParse(this.iterationsTextBox.Text, out intValue))
				{
					MessageBox.Show(this.dictionary.TrMsg("Il valore di Iterazioni deve essersi un numero intero.\nProvare con un numero più piccolo"));
					// Cancel keeps the dialog open for correction, and the return stops the later
					// fields from being parsed.
					e.Cancel = true;
					return;
				}
				this.settings.Iterazioni = intValue;
				// The double parses use different styles: Float rejects thousands separators,
				// Number accepts them but rejects exponents, and Any accepts both plus currency
				// symbols. So "1e-5" passes here and for the lamination tolerance but fails for
				// the initial value.
				if (!double.TryParse(this.toleranceTextBox.Text, NumberStyles.Float, this.culture, out doubleValue))
				{
					MessageBox.Show(this.dictionary.TrMsg("Il valore di Tolleranza deve essersi un numero valido.\nProvare con un numero più piccolo o con questo campo vuoto"));
					e.Cancel = true;
					return;
				}
				this.settings.Tolleranza = doubleValue;
				if (!double.TryParse(this.initialValueTextBox.Text, NumberStyles.Number, this.culture, out doubleValue))
				{
					MessageBox.Show(this.dictionary.TrMsg("Il valore millimetri o pollici-punti da aggiungere riscontrato nel file non è un valido numero decimale.\nApplicazione del valore di default: "));
					e.Cancel = true;
					return;
				}
				this.settings.InitvalF = doubleValue;
				if (!int.TryParse(this.decimalsTextBox.Text, out intValue))
				{
					MessageBox.Show(this.dictionary.TrMsg("Il valore decimali deve essersi un numero intero.\nProvare con un numero più piccolo."));
					e.Cancel = true;
					return;
				}
				this.settings.Decimali = intValue;
				if (!int.TryParse(this.laminationIterationsTextBox.Text, out intValue))
				{
					MessageBox.Show(this.dictionary.TrMsg("Il valore di Iterazioni nella parte \"Laminazione\" deve essersi un numero intero.\nProvare con un numero più piccolo o con questo campo vuoto"));
					e.Cancel = true;
					return;
				}
				this.settings.IterazioniLaminazione = intValue;
				if (!double.TryParse(this.laminationToleranceTextBox.Text, NumberStyles.Any, this.culture, out doubleValue))
				{
					MessageBox.Show(this.dictionary.TrMsg("Il valore di Tolleranza nella parte \"Laminazione\" deve essersi un numero valido.\nProvare con un numero più piccolo o con questo campo vuoto"));
					e.Cancel = true;
					return;
				}
				this.settings.TolleranzaH = doubleValue;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Clicking OK sets the form's result to OK through the button's DialogResult, which makes
		/// the FormClosing handler wired at the end run its checks. The decimals controls sit
		/// directly on the form, outside both group boxes.
		/// </summary>
		private void InitializeComponent()
		{
			this.toleranceTextBox = new TextBox();
			this.iterationsLabel = new Label();
			this.iterationsTextBox = new TextBox();
			this.toleranceLabel = new Label();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.initialValueLabel = new Label();
			this.initialValueTextBox = new TextBox();
			this.decimalsLabel = new Label();
			this.decimalsTextBox = new TextBox();
			this.generalGroupBox = new GroupBox();
			this.laminationGroupBox = new GroupBox();
			this.laminationToleranceLabel = new Label();
			this.laminationIterationsTextBox = new TextBox();
			this.laminationToleranceTextBox = new TextBox();
			this.laminationIterationsLabel = new Label();
			this.generalGroupBox.SuspendLayout();
			this.laminationGroupBox.SuspendLayout();
			this.SuspendLayout();
			this.generalGroupBox.Controls.Add(this.iterationsLabel);
			this.generalGroupBox.Controls.Add(this.iterationsTextBox);
			this.generalGroupBox.Controls.Add(this.toleranceLabel);
			this.generalGroupBox.Controls.Add(this.initialValueLabel);
			this.generalGroupBox.Controls.Add(this.initialValueTextBox);
			this.generalGroupBox.Controls.Add(this.toleranceTextBox);
			this.generalGroupBox.Location = new Point(12, 12);
			this.generalGroupBox.Name = "generalGroupBox";
			this.generalGroupBox.Size = new Size(310, 106);
			this.generalGroupBox.TabIndex = 0;
			this.generalGroupBox.TabStop = false;
			this.generalGroupBox.Text = "Distanza centrale";
			this.iterationsLabel.AutoSize = true;
			this.iterationsLabel.Location = new Point(6, 22);
			this.iterationsLabel.Name = "iterationsLabel";
			this.iterationsLabel.Size = new Size(60, 13);
			this.iterationsLabel.TabIndex = 0;
			this.iterationsLabel.Text = "Itegrazioni:";
			this.iterationsTextBox.Location = new Point(200, 19);
			this.iterationsTextBox.Name = "iterationsTextBox";
			this.iterationsTextBox.Size = new Size(100, 20);
			this.iterationsTextBox.TabIndex = 1;
			this.toleranceLabel.AutoSize = true;
			this.toleranceLabel.Location = new Point(6, 48);
			this.toleranceLabel.Name = "toleranceLabel";
			this.toleranceLabel.Size = new Size(130, 13);
			this.toleranceLabel.TabIndex = 2;
			this.toleranceLabel.Text = "Tolleranza normale punto:";
			this.toleranceTextBox.Location = new Point(200, 45);
			this.toleranceTextBox.Name = "toleranceTextBox";
			this.toleranceTextBox.Size = new Size(100, 20);
			this.toleranceTextBox.TabIndex = 3;
			this.initialValueLabel.AutoSize = true;
			this.initialValueLabel.Location = new Point(6, 74);
			this.initialValueLabel.Name = "initialValueLabel";
			this.initialValueLabel.Size = new Size(90, 13);
			this.initialValueLabel.TabIndex = 4;
			this.initialValueLabel.Text = "Angolo Tangente:";
			this.initialValueTextBox.Location = new Point(200, 71);
			this.initialValueTextBox.Name = "initialValueTextBox";
			this.initialValueTextBox.Size = new Size(100, 20);
			this.initialValueTextBox.TabIndex = 5;
			this.decimalsLabel.AutoSize = true;
			this.decimalsLabel.Location = new Point(18, 127);
			this.decimalsLabel.Name = "decimalsLabel";
			this.decimalsLabel.Size = new Size(51, 13);
			this.decimalsLabel.TabIndex = 1;
			this.decimalsLabel.Text = "Decimali:";
			this.decimalsTextBox.Location = new Point(212, 124);
			this.decimalsTextBox.Name = "decimalsTextBox";
			this.decimalsTextBox.Size = new Size(100, 20);
			this.decimalsTextBox.TabIndex = 2;
			this.laminationGroupBox.Controls.Add(this.laminationIterationsTextBox);
			this.laminationGroupBox.Controls.Add(this.laminationToleranceTextBox);
			this.laminationGroupBox.Controls.Add(this.laminationIterationsLabel);
			this.laminationGroupBox.Controls.Add(this.laminationToleranceLabel);
			this.laminationGroupBox.Location = new Point(12, 150);
			this.laminationGroupBox.Name = "laminationGroupBox";
			this.laminationGroupBox.Size = new Size(310, 76);
			this.laminationGroupBox.TabIndex = 3;
			this.laminationGroupBox.TabStop = false;
			this.laminationGroupBox.Text = "Processo";
			this.laminationIterationsLabel.AutoSize = true;
			this.laminationIterationsLabel.Location = new Point(6, 22);
			this.laminationIterationsLabel.Name = "laminationIterationsLabel";
			this.laminationIterationsLabel.Size = new Size(38, 13);
			this.laminationIterationsLabel.TabIndex = 0;
			this.laminationIterationsLabel.Text = "Porca:";
			this.laminationIterationsTextBox.Location = new Point(200, 19);
			this.laminationIterationsTextBox.Name = "laminationIterationsTextBox";
			this.laminationIterationsTextBox.Size = new Size(100, 20);
			this.laminationIterationsTextBox.TabIndex = 1;
			this.laminationToleranceLabel.AutoSize = true;
			this.laminationToleranceLabel.Location = new Point(6, 48);
			this.laminationToleranceLabel.Name = "laminationToleranceLabel";
			this.laminationToleranceLabel.Size = new Size(62, 13);
			this.laminationToleranceLabel.TabIndex = 2;
			this.laminationToleranceLabel.Text = "Fulladentro:";
			this.laminationToleranceTextBox.Location = new Point(200, 45);
			this.laminationToleranceTextBox.Name = "laminationToleranceTextBox";
			this.laminationToleranceTextBox.Size = new Size(100, 20);
			this.laminationToleranceTextBox.TabIndex = 3;
			this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new Point(166, 236);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 4;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(247, 236);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 5;
			this.cancelButton.Text = "Annulla";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(334, 271);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.generalGroupBox);
			this.Controls.Add(this.decimalsLabel);
			this.Controls.Add(this.decimalsTextBox);
			this.Controls.Add(this.laminationGroupBox);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Impostazioni";
			this.FormClosing += new FormClosingEventHandler(this.SettingsForm_FormClosing);
			this.generalGroupBox.ResumeLayout(false);
			this.generalGroupBox.PerformLayout();
			this.laminationGroupBox.ResumeLayout(false);
			this.laminationGroupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
