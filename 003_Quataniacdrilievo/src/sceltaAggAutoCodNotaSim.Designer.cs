namespace Quatania.cdrilievo
{
    partial class sceltaAggAutoCodNotaSim
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sceltaAggAutoCodNotaSim));
            this.ck_Stazioni = new System.Windows.Forms.CheckBox();
            this.ck_letture = new System.Windows.Forms.CheckBox();
            this.ck_allineamenti = new System.Windows.Forms.CheckBox();
            this.ck_squadri = new System.Windows.Forms.CheckBox();
            this.ck_stgps = new System.Windows.Forms.CheckBox();
            this.ck_letturegps = new System.Windows.Forms.CheckBox();
            this.ck_punti = new System.Windows.Forms.CheckBox();
            this.b_Ok = new System.Windows.Forms.Button();
            this.b_annulla = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rb_codice = new System.Windows.Forms.RadioButton();
            this.rb_note = new System.Windows.Forms.RadioButton();
            this.ck_simbolo = new System.Windows.Forms.CheckBox();
            this.ck_note = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ck_Stazioni
            // 
            this.ck_Stazioni.AutoSize = true;
            this.ck_Stazioni.Location = new System.Drawing.Point(15, 19);
            this.ck_Stazioni.Name = "ck_Stazioni";
            this.ck_Stazioni.Size = new System.Drawing.Size(63, 17);
            this.ck_Stazioni.TabIndex = 0;
            this.ck_Stazioni.Text = "Stazioni";
            this.ck_Stazioni.UseVisualStyleBackColor = true;
            // 
            // ck_letture
            // 
            this.ck_letture.AutoSize = true;
            this.ck_letture.Location = new System.Drawing.Point(143, 19);
            this.ck_letture.Name = "ck_letture";
            this.ck_letture.Size = new System.Drawing.Size(59, 17);
            this.ck_letture.TabIndex = 5;
            this.ck_letture.Text = "Letture";
            this.ck_letture.UseVisualStyleBackColor = true;
            // 
            // ck_allineamenti
            // 
            this.ck_allineamenti.AutoSize = true;
            this.ck_allineamenti.Location = new System.Drawing.Point(15, 50);
            this.ck_allineamenti.Name = "ck_allineamenti";
            this.ck_allineamenti.Size = new System.Drawing.Size(82, 17);
            this.ck_allineamenti.TabIndex = 1;
            this.ck_allineamenti.Text = "Allineamenti";
            this.ck_allineamenti.UseVisualStyleBackColor = true;
            // 
            // ck_squadri
            // 
            this.ck_squadri.AutoSize = true;
            this.ck_squadri.Location = new System.Drawing.Point(143, 50);
            this.ck_squadri.Name = "ck_squadri";
            this.ck_squadri.Size = new System.Drawing.Size(62, 17);
            this.ck_squadri.TabIndex = 5;
            this.ck_squadri.Text = "Squadri";
            this.ck_squadri.UseVisualStyleBackColor = true;
            // 
            // ck_stgps
            // 
            this.ck_stgps.AutoSize = true;
            this.ck_stgps.Location = new System.Drawing.Point(15, 81);
            this.ck_stgps.Name = "ck_stgps";
            this.ck_stgps.Size = new System.Drawing.Size(88, 17);
            this.ck_stgps.TabIndex = 2;
            this.ck_stgps.Text = "Stazioni GPS";
            this.ck_stgps.UseVisualStyleBackColor = true;
            // 
            // ck_letturegps
            // 
            this.ck_letturegps.AutoSize = true;
            this.ck_letturegps.Location = new System.Drawing.Point(143, 81);
            this.ck_letturegps.Name = "ck_letturegps";
            this.ck_letturegps.Size = new System.Drawing.Size(84, 17);
            this.ck_letturegps.TabIndex = 6;
            this.ck_letturegps.Text = "Letture GPS";
            this.ck_letturegps.UseVisualStyleBackColor = true;
            // 
            // ck_punti
            // 
            this.ck_punti.AutoSize = true;
            this.ck_punti.Location = new System.Drawing.Point(15, 115);
            this.ck_punti.Name = "ck_punti";
            this.ck_punti.Size = new System.Drawing.Size(110, 17);
            this.ck_punti.TabIndex = 4;
            this.ck_punti.Text = "Coordinate (Punti)";
            this.ck_punti.UseVisualStyleBackColor = true;
            // 
            // b_Ok
            // 
            this.b_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.b_Ok.Location = new System.Drawing.Point(5, 224);
            this.b_Ok.Name = "b_Ok";
            this.b_Ok.Size = new System.Drawing.Size(75, 23);
            this.b_Ok.TabIndex = 7;
            this.b_Ok.Text = "OK";
            this.b_Ok.UseVisualStyleBackColor = true;
            this.b_Ok.Click += new System.EventHandler(this.b_Ok_Click);
            // 
            // b_annulla
            // 
            this.b_annulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_annulla.Location = new System.Drawing.Point(169, 224);
            this.b_annulla.Name = "b_annulla";
            this.b_annulla.Size = new System.Drawing.Size(75, 23);
            this.b_annulla.TabIndex = 8;
            this.b_annulla.Text = "Annulla";
            this.b_annulla.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ck_punti);
            this.groupBox1.Controls.Add(this.ck_letturegps);
            this.groupBox1.Controls.Add(this.ck_stgps);
            this.groupBox1.Controls.Add(this.ck_squadri);
            this.groupBox1.Controls.Add(this.ck_allineamenti);
            this.groupBox1.Controls.Add(this.ck_letture);
            this.groupBox1.Controls.Add(this.ck_Stazioni);
            this.groupBox1.Location = new System.Drawing.Point(5, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(239, 143);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tabelle da aggiornare";
            // 
            // rb_codice
            // 
            this.rb_codice.AutoSize = true;
            this.rb_codice.Location = new System.Drawing.Point(13, 17);
            this.rb_codice.Name = "rb_codice";
            this.rb_codice.Size = new System.Drawing.Size(58, 17);
            this.rb_codice.TabIndex = 10;
            this.rb_codice.TabStop = true;
            this.rb_codice.Text = "Codice";
            this.rb_codice.UseVisualStyleBackColor = true;
            // 
            // rb_note
            // 
            this.rb_note.AutoSize = true;
            this.rb_note.Location = new System.Drawing.Point(13, 37);
            this.rb_note.Name = "rb_note";
            this.rb_note.Size = new System.Drawing.Size(48, 17);
            this.rb_note.TabIndex = 10;
            this.rb_note.TabStop = true;
            this.rb_note.Text = "Note";
            this.rb_note.UseVisualStyleBackColor = true;
            // 
            // ck_simbolo
            // 
            this.ck_simbolo.AutoSize = true;
            this.ck_simbolo.Location = new System.Drawing.Point(15, 16);
            this.ck_simbolo.Name = "ck_simbolo";
            this.ck_simbolo.Size = new System.Drawing.Size(63, 17);
            this.ck_simbolo.TabIndex = 11;
            this.ck_simbolo.Text = "Simbolo";
            this.ck_simbolo.UseVisualStyleBackColor = true;
            // 
            // ck_note
            // 
            this.ck_note.AutoSize = true;
            this.ck_note.Location = new System.Drawing.Point(15, 36);
            this.ck_note.Name = "ck_note";
            this.ck_note.Size = new System.Drawing.Size(49, 17);
            this.ck_note.TabIndex = 11;
            this.ck_note.Text = "Note";
            this.ck_note.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rb_note);
            this.groupBox2.Controls.Add(this.rb_codice);
            this.groupBox2.Location = new System.Drawing.Point(5, 154);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(99, 59);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Cerca sigle in";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.ck_note);
            this.groupBox3.Controls.Add(this.ck_simbolo);
            this.groupBox3.Location = new System.Drawing.Point(139, 155);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(105, 58);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Aggiorna";
            // 
            // sceltaAggAutoCodNotaSim
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(253, 252);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.b_annulla);
            this.Controls.Add(this.b_Ok);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "sceltaAggAutoCodNotaSim";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Aggiornamento codice-nota-simbolo";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox ck_Stazioni;
        private System.Windows.Forms.CheckBox ck_letture;
        private System.Windows.Forms.CheckBox ck_allineamenti;
        private System.Windows.Forms.CheckBox ck_squadri;
        private System.Windows.Forms.CheckBox ck_stgps;
        private System.Windows.Forms.CheckBox ck_letturegps;
        private System.Windows.Forms.CheckBox ck_punti;
        private System.Windows.Forms.Button b_Ok;
        private System.Windows.Forms.Button b_annulla;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rb_codice;
        private System.Windows.Forms.RadioButton rb_note;
        private System.Windows.Forms.CheckBox ck_simbolo;
        private System.Windows.Forms.CheckBox ck_note;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
    }
}
