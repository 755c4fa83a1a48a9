/*
 * A WinForms dialog for entering a value in one of four modes: a typed value with assign or
 * increment options, a pick from a list, a yes/no choice, or a four-state verification shown as
 * coloured images. The constructor builds every group and translates the captions. The caller then
 * picks one mode with a setDataGridView method, which hides the other groups, moves the kept one
 * to the top and shrinks the form. After ShowDialog returns, the read-only properties expose the
 * text, the combo selection and which radio buttons are checked.
 */
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quatania.GenericForms
{
	public class Varia : Form
	{
		/// <summary>
		/// Field initializers run before the constructor body, so the dictionary exists by the time
		/// TraduciStringhe runs.
		/// </summary>
		private IDizionarioMgd _diz = (IDizionarioMgd)IDizionarioFactoryMgd.getFactory().getDizionario("genericforms.dll");

		private IContainer components;
		private Button Annulla;
		private Button Ok;
		private Label labelValore;
		private TextBox valore;
		private RadioButton assegna;
		private RadioButton incrementa;
		private RadioButton incrementascala;
		private GroupBox groupBoxValore;
		private GroupBox groupBoxValoreDaScelta;
		private ComboBox comboBoxScelta;
		private GroupBox groupBoxValoreSiNo;
		private RadioButton radioButtonNo;
		private RadioButton radioButtonSi;
		private GroupBox groupBoxVerifica;
		private RadioButton radioButtonVNo;
		private RadioButton radioButtonVLimite;
		private RadioButton radioButtonVGrey;
		private RadioButton radioButtonVOk;

		// proprietà...................................................[inizio]
		public string Valore => valore.Text;
		/// <summary>
		/// assegna is checked at startup, so Assegna reads true unless the user picks another mode;
		/// the Si/No and verification buttons start unchecked.
		/// </summary>
		public bool Assegna => assegna.Checked;
		public bool Incrementa => incrementa.Checked;
		public bool Incrementascala => incrementascala.Checked;
		public bool RadioButtonSi => radioButtonSi.Checked;
		public bool RadioButtonVLimite => radioButtonVLimite.Checked;
		public bool RadioButtonVNo => radioButtonVNo.Checked;
		public bool RadioButtonVOk => radioButtonVOk.Checked;
		public bool RadioButtonVGrey => radioButtonVGrey.Checked;
		public string Scelta
		{
			get
			{
				// Returns an empty string when nothing is selected; the combo is a DropDownList,
				// so any selection is one of the added items.
				if (comboBoxScelta.SelectedItem != null)
					return comboBoxScelta.SelectedItem.ToString();
				else
					return "";
			}
		}
		// proprietà.......................................................[fine]

		// operazioni................................................[inizio]
		public Varia()
		{
			// InitializeComponent must run first: TraduciStringhe reads the designer captions and
			// needs the controls to exist.
			InitializeComponent();
			TraduciStringhe();
		}
		/// <summary>
		/// Each caption is passed through the dictionary and replaced by the returned text; the
		/// verification buttons show only images and have no text to translate.
		/// </summary>
		public void TraduciStringhe()
		{
			Text = _diz.TrMsg(Text);
			groupBoxValore.Text = _diz.TrMsg(groupBoxValore.Text);
			assegna.Text = _diz.TrMsg(assegna.Text);
			incrementa.Text = _diz.TrMsg(incrementa.Text);
			incrementascala.Text = _diz.TrMsg(incrementascala.Text);
			labelValore.Text = _diz.TrMsg(labelValore.Text);
			groupBoxValoreDaScelta.Text = _diz.TrMsg(groupBoxValoreDaScelta.Text);
			groupBoxValoreSiNo.Text = _diz.TrMsg(groupBoxValoreSiNo.Text);
			radioButtonSi.Text = _diz.TrMsg(radioButtonSi.Text);
			radioButtonNo.Text = _diz.TrMsg(radioButtonNo.Text);
			Ok.Text = _diz.TrMsg(Ok.Text);
			Annulla.Text = _diz.TrMsg(Annulla.Text);
		}
		/// <summary>
		/// Each mode method only hides groups and never shows one again, so one mode should be
		/// chosen per instance. Ok and Annulla are anchored to the bottom, 35 pixels above it at
		/// the designer height of 347, so at height 100 they sit at y 65, just below this group,
		/// which spans y 5 to 60.
		/// </summary>
		public void setDataGridViewCDComboBox(ArrayList values)
		{
			groupBoxValore.Visible = false;
			groupBoxValoreSiNo.Visible = false;
			groupBoxVerifica.Visible = false;
			groupBoxValoreDaScelta.Location = new Point(12, 5);
			// foreach casts every element to DatoMgd, so any other element type throws
			// InvalidCastException; items are appended to any already in the combo.
			foreach (DatoMgd dato in values)
			{
				comboBoxScelta.Items.Add(dato.stringa);
			}
			ClientSize = new Size(227, 100);
		}
		public void setDataGridViewCDCheckBoxs()
		{
			groupBoxValore.Visible = false;
			groupBoxValoreDaScelta.Visible = false;
			groupBoxVerifica.Visible = false;
			// The Si/No group spans y 5 to 47 here, above the buttons at y 65.
			groupBoxValoreSiNo.Location = new Point(12, 5);
			ClientSize = new Size(227, 100);
		}
		public void setDataGridViewTextCell()
		{
			groupBoxValoreDaScelta.Visible = false;
			groupBoxValoreSiNo.Visible = false;
			groupBoxVerifica.Visible = false;
			// groupBoxValore keeps its designer position at y 5 and ends at y 116; at height 189
			// the bottom-anchored buttons sit at y 154.
			ClientSize = new Size(227, 189);
		}
		public void setDataGridViewVerifica()
		{
			groupBoxValore.Visible = false;
			groupBoxValoreDaScelta.Visible = false;
			groupBoxValoreSiNo.Visible = false;
			// GetManifestResourceStream returns null for a missing resource name and the Bitmap
			// constructor then throws; new bitmaps are created on every call.
			radioButtonVLimite.Image = new Bitmap(GetType().Assembly.GetManifestResourceStream("Quatania.GenericForms.yellow.bmp"));
			radioButtonVNo.Image = new Bitmap(GetType().Assembly.GetManifestResourceStream("Quatania.GenericForms.red.bmp"));
			radioButtonVOk.Image = new Bitmap(GetType().Assembly.GetManifestResourceStream("Quatania.GenericForms.green.bmp"));
			radioButtonVGrey.Image = new Bitmap(GetType().Assembly.GetManifestResourceStream("Quatania.GenericForms.grey.bmp"));

			groupBoxVerifica.Location = new Point(12, 5);
			ClientSize = new Size(227, 100);
		}
		// operazioni...................................................[fine]

		// codice inizializzato dal designer..........................[inizio]
		protected override void Dispose(bool disposing)
		{
			// The container is disposed only on explicit disposal, not from the finalizer path.
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds all four groups stacked down a 227×347 form; Ok and Annulla carry DialogResult OK
		/// and Cancel, so either one closes a modal ShowDialog with that result without a click
		/// handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.Annulla = new System.Windows.Forms.Button();
			this.Ok = new System.Windows.Forms.Button();
			this.valore = new System.Windows.Forms.TextBox();
			this.labelValore = new System.Windows.Forms.Label();
			this.assegna = new System.Windows.Forms.RadioButton();
			this.incrementa = new System.Windows.Forms.RadioButton();
			this.incrementascala = new System.Windows.Forms.RadioButton();
			this.groupBoxValore = new System.Windows.Forms.GroupBox();
			this.groupBoxValoreDaScelta = new System.Windows.Forms.GroupBox();
			this.comboBoxScelta = new System.Windows.Forms.ComboBox();
			this.groupBoxValoreSiNo = new System.Windows.Forms.GroupBox();
			this.radioButtonNo = new System.Windows.Forms.RadioButton();
			this.radioButtonSi = new System.Windows.Forms.RadioButton();
			this.groupBoxVerifica = new System.Windows.Forms.GroupBox();
			this.radioButtonVGrey = new System.Windows.Forms.RadioButton();
			this.radioButtonVOk = new System.Windows.Forms.RadioButton();
			this.radioButtonVNo = new System.Windows.Forms.RadioButton();
			this.radioButtonVLimite = new System.Windows.Forms.RadioButton();
			this.groupBoxValore.SuspendLayout();
			this.groupBoxValoreDaScelta.SuspendLayout();
			this.groupBoxValoreSiNo.SuspendLayout();
			this.groupBoxVerifica.SuspendLayout();
			this.SuspendLayout();
			// 
			// Annulla
			// 
			this.Annulla.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.Annulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Annulla.Location = new System.Drawing.Point(113, 312);
			this.Annulla.Name = "Annulla";
			this.Annulla.Size = new System.Drawing.Size(64, 23);
			this.Annulla.TabIndex = 9;
			this.Annulla.Text = "Annulla";
			this.Annulla.UseVisualStyleBackColor = true;
			// 
			// Ok
			// 
			this.Ok.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Ok.Location = new System.Drawing.Point(43, 312);
			this.Ok.Name = "Ok";
			this.Ok.Size = new System.Drawing.Size(64, 23);
			this.Ok.TabIndex = 8;
			this.Ok.Text = "Ok";
			this.Ok.UseVisualStyleBackColor = true;
			// 
			// valore
			// 
			this.valore.Location = new System.Drawing.Point(49, 84);
			this.valore.Name = "valore";
			this.valore.Size = new System.Drawing.Size(144, 20);
			this.valore.TabIndex = 4;
			// 
			// labelValore
			// 
			this.labelValore.AutoSize = true;
			this.labelValore.Location = new System.Drawing.Point(6, 87);
			this.labelValore.Name = "labelValore";
			this.labelValore.Size = new System.Drawing.Size(37, 13);
			this.labelValore.TabIndex = 8;
			this.labelValore.Text = "Valore";
			// 
			// assegna
			// 
			this.assegna.AutoSize = true;
			this.assegna.Checked = true;
			this.assegna.Location = new System.Drawing.Point(6, 15);
			this.assegna.Name = "assegna";
			this.assegna.Size = new System.Drawing.Size(98, 17);
			this.assegna.TabIndex = 1;
			this.assegna.TabStop = true;
			this.assegna.Text = "Assegna valore";
			this.assegna.UseVisualStyleBackColor = true;
			// 
			// incrementa
			// 
			this.incrementa.AutoSize = true;
			this.incrementa.Location = new System.Drawing.Point(6, 38);
			this.incrementa.Name = "incrementa";
			this.incrementa.Size = new System.Drawing.Size(110, 17);
			this.incrementa.TabIndex = 2;
			this.incrementa.Text = "Incrementa valore";
			this.incrementa.UseVisualStyleBackColor = true;
			// 
			// incrementascala
			// 
			this.incrementascala.AutoSize = true;
			this.incrementascala.Location = new System.Drawing.Point(6, 61);
			this.incrementascala.Name = "incrementascala";
			this.incrementascala.Size = new System.Drawing.Size(159, 17);
			this.incrementascala.TabIndex = 3;
			this.incrementascala.Text = "Incrementa valore con scala";
			this.incrementascala.UseVisualStyleBackColor = true;
			// 
			// groupBoxValore
			// 
			this.groupBoxValore.Controls.Add(this.incrementascala);
			this.groupBoxValore.Controls.Add(this.assegna);
			this.groupBoxValore.Controls.Add(this.incrementa);
			this.groupBoxValore.Controls.Add(this.valore);
			this.groupBoxValore.Controls.Add(this.labelValore);
			this.groupBoxValore.Location = new System.Drawing.Point(12, 5);
			this.groupBoxValore.Name = "groupBoxValore";
			this.groupBoxValore.Size = new System.Drawing.Size(200, 111);
			this.groupBoxValore.TabIndex = 9;
			this.groupBoxValore.TabStop = false;
			this.groupBoxValore.Text = "Valore";
			// 
			// groupBoxValoreDaScelta
			// 
			this.groupBoxValoreDaScelta.Controls.Add(this.comboBoxScelta);
			this.groupBoxValoreDaScelta.Location = new System.Drawing.Point(13, 125);
			this.groupBoxValoreDaScelta.Name = "groupBoxValoreDaScelta";
			this.groupBoxValoreDaScelta.Size = new System.Drawing.Size(198, 55);
			this.groupBoxValoreDaScelta.TabIndex = 10;
			this.groupBoxValoreDaScelta.TabStop = false;
			this.groupBoxValoreDaScelta.Text = "Valore da scelta";
			// 
			// comboBoxScelta
			// 
			this.comboBoxScelta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxScelta.FormattingEnabled = true;
			this.comboBoxScelta.Location = new System.Drawing.Point(6, 21);
			this.comboBoxScelta.Name = "comboBoxScelta";
			this.comboBoxScelta.Size = new System.Drawing.Size(186, 21);
			this.comboBoxScelta.TabIndex = 5;
			// 
			// groupBoxValoreSiNo
			// 
			this.groupBoxValoreSiNo.Controls.Add(this.radioButtonNo);
			this.groupBoxValoreSiNo.Controls.Add(this.radioButtonSi);
			this.groupBoxValoreSiNo.Location = new System.Drawing.Point(15, 191);
			this.groupBoxValoreSiNo.Name = "groupBoxValoreSiNo";
			this.groupBoxValoreSiNo.Size = new System.Drawing.Size(196, 42);
			this.groupBoxValoreSiNo.TabIndex = 11;
			this.groupBoxValoreSiNo.TabStop = false;
			this.groupBoxValoreSiNo.Text = "Valore Si/No";
			// 
			// radioButtonNo
			// 
			this.radioButtonNo.AutoSize = true;
			this.radioButtonNo.Location = new System.Drawing.Point(98, 20);
			this.radioButtonNo.Name = "radioButtonNo";
			this.radioButtonNo.Size = new System.Drawing.Size(39, 17);
			this.radioButtonNo.TabIndex = 7;
			this.radioButtonNo.TabStop = true;
			this.radioButtonNo.Text = "No";
			this.radioButtonNo.UseVisualStyleBackColor = true;
			// 
			// radioButtonSi
			// 
			this.radioButtonSi.AutoSize = true;
			this.radioButtonSi.Location = new System.Drawing.Point(10, 20);
			this.radioButtonSi.Name = "radioButtonSi";
			this.radioButtonSi.Size = new System.Drawing.Size(34, 17);
			this.radioButtonSi.TabIndex = 6;
			this.radioButtonSi.TabStop = true;
			this.radioButtonSi.Text = "Si";
			this.radioButtonSi.UseVisualStyleBackColor = true;
			// 
			// groupBoxVerifica
			// 
			this.groupBoxVerifica.Controls.Add(this.radioButtonVGrey);
			this.groupBoxVerifica.Controls.Add(this.radioButtonVOk);
			this.groupBoxVerifica.Controls.Add(this.radioButtonVNo);
			this.groupBoxVerifica.Controls.Add(this.radioButtonVLimite);
			this.groupBoxVerifica.Location = new System.Drawing.Point(16, 248);
			this.groupBoxVerifica.Name = "groupBoxVerifica";
			this.groupBoxVerifica.Size = new System.Drawing.Size(196, 47);
			this.groupBoxVerifica.TabIndex = 12;
			this.groupBoxVerifica.TabStop = false;
			this.groupBoxVerifica.Text = "Valore Verifica";
			// 
			// radioButtonVGrey
			// 
			this.radioButtonVGrey.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonVGrey.Location = new System.Drawing.Point(151, 19);
			this.radioButtonVGrey.Name = "radioButtonVGrey";
			this.radioButtonVGrey.Size = new System.Drawing.Size(37, 24);
			this.radioButtonVGrey.TabIndex = 9;
			this.radioButtonVGrey.TabStop = true;
			this.radioButtonVGrey.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.radioButtonVGrey.UseVisualStyleBackColor = true;
			// 
			// radioButtonVOk
			// 
			this.radioButtonVOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonVOk.Location = new System.Drawing.Point(104, 20);
			this.radioButtonVOk.Name = "radioButtonVOk";
			this.radioButtonVOk.Size = new System.Drawing.Size(37, 24);
			this.radioButtonVOk.TabIndex = 8;
			this.radioButtonVOk.TabStop = true;
			this.radioButtonVOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.radioButtonVOk.UseVisualStyleBackColor = true;
			// 
			// radioButtonVNo
			// 
			this.radioButtonVNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonVNo.Location = new System.Drawing.Point(57, 20);
			this.radioButtonVNo.Name = "radioButtonVNo";
			this.radioButtonVNo.Size = new System.Drawing.Size(37, 24);
			this.radioButtonVNo.TabIndex = 7;
			this.radioButtonVNo.TabStop = true;
			this.radioButtonVNo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.radioButtonVNo.UseVisualStyleBackColor = true;
			// 
			// radioButtonVLimite
			// 
			this.radioButtonVLimite.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonVLimite.Location = new System.Drawing.Point(10, 20);
			this.radioButtonVLimite.Name = "radioButtonVLimite";
			this.radioButtonVLimite.Size = new System.Drawing.Size(37, 24);
			this.radioButtonVLimite.TabIndex = 6;
			this.radioButtonVLimite.TabStop = true;
			this.radioButtonVLimite.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.radioButtonVLimite.UseVisualStyleBackColor = true;
			// 
			// Varia
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(227, 347);
			this.Controls.Add(this.groupBoxVerifica);
			this.Controls.Add(this.groupBoxValoreSiNo);
			this.Controls.Add(this.groupBoxValoreDaScelta);
			this.Controls.Add(this.Annulla);
			this.Controls.Add(this.Ok);
			this.Controls.Add(this.groupBoxValore);
			this.Name = "Varia";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Varia...";
			this.groupBoxValore.ResumeLayout(false);
			this.groupBoxValore.PerformLayout();
			this.groupBoxValoreDaScelta.ResumeLayout(false);
			this.groupBoxValoreSiNo.ResumeLayout(false);
			this.groupBoxValoreSiNo.PerformLayout();
			this.groupBoxVerifica.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		// codice inizializzato dal designer............................[fine]
	}
}
