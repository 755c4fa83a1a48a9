namespace Quatania.cdrilievo {
	partial class FormImportExport {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImportExport));
			this.cb_formati = new System.Windows.Forms.ComboBox();
			this.b_OK = new System.Windows.Forms.Button();
			this.b_annulla = new System.Windows.Forms.Button();
			this.b_settings = new System.Windows.Forms.Button();
			this.tb_file = new System.Windows.Forms.TextBox();
			this.b_sfoglia = new System.Windows.Forms.Button();
			this.labelFormato = new System.Windows.Forms.Label();
			this.labelFile = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// cb_formati
			// 
			this.cb_formati.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_formati.FormattingEnabled = true;
			this.cb_formati.Location = new System.Drawing.Point(12, 27);
			this.cb_formati.Name = "cb_formati";
			this.cb_formati.Size = new System.Drawing.Size(265, 21);
			this.cb_formati.TabIndex = 0;
			this.cb_formati.SelectedIndexChanged += new System.EventHandler(this.cb_formati_SelectedIndexChanged);
			// 
			// b_OK
			// 
			this.b_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.b_OK.Location = new System.Drawing.Point(93, 116);
			this.b_OK.Name = "b_OK";
			this.b_OK.Size = new System.Drawing.Size(75, 23);
			this.b_OK.TabIndex = 1;
			this.b_OK.Text = "OK";
			this.b_OK.UseVisualStyleBackColor = true;
			// 
			// b_annulla
			// 
			this.b_annulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.b_annulla.Location = new System.Drawing.Point(211, 116);
			this.b_annulla.Name = "b_annulla";
			this.b_annulla.Size = new System.Drawing.Size(75, 23);
			this.b_annulla.TabIndex = 2;
			this.b_annulla.Text = "Annulla";
			this.b_annulla.UseVisualStyleBackColor = true;
			// 
			// b_settings
			// 
			this.b_settings.Location = new System.Drawing.Point(283, 25);
			this.b_settings.Name = "b_settings";
			this.b_settings.Size = new System.Drawing.Size(107, 23);
			this.b_settings.TabIndex = 3;
			this.b_settings.Text = "Impostazioni...";
			this.b_settings.UseVisualStyleBackColor = true;
			this.b_settings.Click += new System.EventHandler(this.b_settings_Click);
			// 
			// tb_file
			// 
			this.tb_file.Enabled = false;
			this.tb_file.Location = new System.Drawing.Point(12, 77);
			this.tb_file.Name = "tb_file";
			this.tb_file.Size = new System.Drawing.Size(265, 20);
			this.tb_file.TabIndex = 4;
			// 
			// b_sfoglia
			// 
			this.b_sfoglia.Location = new System.Drawing.Point(283, 75);
			this.b_sfoglia.Name = "b_sfoglia";
			this.b_sfoglia.Size = new System.Drawing.Size(107, 23);
			this.b_sfoglia.TabIndex = 5;
			this.b_sfoglia.Text = "Sfoglia...";
			this.b_sfoglia.UseVisualStyleBackColor = true;
			this.b_sfoglia.Click += new System.EventHandler(this.b_sfoglia_Click);
			// 
			// labelFormato
			// 
			this.labelFormato.AutoSize = true;
			this.labelFormato.Location = new System.Drawing.Point(15, 8);
			this.labelFormato.Name = "labelFormato";
			this.labelFormato.Size = new System.Drawing.Size(35, 13);
			this.labelFormato.TabIndex = 6;
			this.labelFormato.Text = "label1";
			// 
			// labelFile
			// 
			this.labelFile.AutoSize = true;
			this.labelFile.Location = new System.Drawing.Point(12, 59);
			this.labelFile.Name = "labelFile";
			this.labelFile.Size = new System.Drawing.Size(35, 13);
			this.labelFile.TabIndex = 7;
			this.labelFile.Text = "label1";
			// 
			// FormImportExport
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(392, 151);
			this.Controls.Add(this.labelFile);
			this.Controls.Add(this.labelFormato);
			this.Controls.Add(this.b_sfoglia);
			this.Controls.Add(this.tb_file);
			this.Controls.Add(this.b_settings);
			this.Controls.Add(this.b_annulla);
			this.Controls.Add(this.b_OK);
			this.Controls.Add(this.cb_formati);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormImportExport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FormImportExport";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormImportExport_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ComboBox cb_formati;
		private System.Windows.Forms.Button b_OK;
		private System.Windows.Forms.Button b_annulla;
		private System.Windows.Forms.Button b_settings;
		private System.Windows.Forms.TextBox tb_file;
		private System.Windows.Forms.Button b_sfoglia;
		private System.Windows.Forms.Label labelFormato;
		private System.Windows.Forms.Label labelFile;
	}
}
