namespace Quatania.CDPlSez
{
    partial class CdCalcProfForm
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.l_rif = new System.Windows.Forms.Label();
            this.cb_rif = new System.Windows.Forms.ComboBox();
            this.l_assepol = new System.Windows.Forms.Label();
            this.l_tipomod = new System.Windows.Forms.Label();
            this.cb_mod = new System.Windows.Forms.ComboBox();
            this.l_val = new System.Windows.Forms.Label();
            this.tb_val = new System.Windows.Forms.TextBox();
            this.l_laymod = new System.Windows.Forms.Label();
            this.cb_laymod = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.b_help = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ck_npntall = new System.Windows.Forms.CheckBox();
            this.ck_profsez = new System.Windows.Forms.CheckBox();
            this.ck_profcart = new System.Windows.Forms.CheckBox();
            this.ck_profmod = new System.Windows.Forms.CheckBox();
            this.cb_laysez = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // l_rif
            // 
            this.l_rif.AutoSize = true;
            this.l_rif.Location = new System.Drawing.Point(8, 9);
            this.l_rif.Name = "l_rif";
            this.l_rif.Size = new System.Drawing.Size(60, 13);
            this.l_rif.TabIndex = 0;
            this.l_rif.Text = "Riferimento";
            // 
            // cb_rif
            // 
            this.cb_rif.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_rif.FormattingEnabled = true;
            this.cb_rif.Location = new System.Drawing.Point(90, 6);
            this.cb_rif.Name = "cb_rif";
            this.cb_rif.Size = new System.Drawing.Size(90, 21);
            this.cb_rif.TabIndex = 1;
            // 
            // l_assepol
            // 
            this.l_assepol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_assepol.AutoSize = true;
            this.l_assepol.Location = new System.Drawing.Point(220, 9);
            this.l_assepol.Name = "l_assepol";
            this.l_assepol.Size = new System.Drawing.Size(51, 13);
            this.l_assepol.TabIndex = 0;
            this.l_assepol.Text = "l_assepol";
            this.l_assepol.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // l_tipomod
            // 
            this.l_tipomod.AutoSize = true;
            this.l_tipomod.Location = new System.Drawing.Point(8, 41);
            this.l_tipomod.Name = "l_tipomod";
            this.l_tipomod.Size = new System.Drawing.Size(67, 13);
            this.l_tipomod.TabIndex = 0;
            this.l_tipomod.Text = "Tipo modello";
            // 
            // cb_mod
            // 
            this.cb_mod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_mod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_mod.FormattingEnabled = true;
            this.cb_mod.Location = new System.Drawing.Point(90, 38);
            this.cb_mod.Name = "cb_mod";
            this.cb_mod.Size = new System.Drawing.Size(183, 21);
            this.cb_mod.TabIndex = 1;
            // 
            // l_val
            // 
            this.l_val.AutoSize = true;
            this.l_val.Location = new System.Drawing.Point(8, 101);
            this.l_val.Name = "l_val";
            this.l_val.Size = new System.Drawing.Size(106, 13);
            this.l_val.TabIndex = 0;
            this.l_val.Text = "Passo divisione archi";
            // 
            // tb_val
            // 
            this.tb_val.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_val.Location = new System.Drawing.Point(186, 98);
            this.tb_val.Name = "tb_val";
            this.tb_val.Size = new System.Drawing.Size(87, 20);
            this.tb_val.TabIndex = 2;
            this.tb_val.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // l_laymod
            // 
            this.l_laymod.AutoSize = true;
            this.l_laymod.Location = new System.Drawing.Point(8, 72);
            this.l_laymod.Name = "l_laymod";
            this.l_laymod.Size = new System.Drawing.Size(72, 13);
            this.l_laymod.TabIndex = 0;
            this.l_laymod.Text = "Layer modello";
            // 
            // cb_laymod
            // 
            this.cb_laymod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_laymod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_laymod.FormattingEnabled = true;
            this.cb_laymod.Location = new System.Drawing.Point(90, 69);
            this.cb_laymod.Name = "cb_laymod";
            this.cb_laymod.Size = new System.Drawing.Size(183, 21);
            this.cb_laymod.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(66, 244);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(148, 244);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "Annulla";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // b_help
            // 
            this.b_help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.b_help.Location = new System.Drawing.Point(230, 244);
            this.b_help.Name = "b_help";
            this.b_help.Size = new System.Drawing.Size(43, 23);
            this.b_help.TabIndex = 3;
            this.b_help.Text = "?";
            this.b_help.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.ck_npntall);
            this.groupBox1.Controls.Add(this.ck_profsez);
            this.groupBox1.Controls.Add(this.ck_profcart);
            this.groupBox1.Controls.Add(this.ck_profmod);
            this.groupBox1.Controls.Add(this.cb_laysez);
            this.groupBox1.Location = new System.Drawing.Point(12, 127);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(261, 111);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Opzioni di disegno";
            // 
            // ck_npntall
            // 
            this.ck_npntall.AutoSize = true;
            this.ck_npntall.Location = new System.Drawing.Point(6, 86);
            this.ck_npntall.Name = "ck_npntall";
            this.ck_npntall.Size = new System.Drawing.Size(123, 17);
            this.ck_npntall.TabIndex = 0;
            this.ck_npntall.Text = "Elimina punti allineati";
            this.ck_npntall.UseVisualStyleBackColor = true;
            // 
            // ck_profsez
            // 
            this.ck_profsez.AutoSize = true;
            this.ck_profsez.Location = new System.Drawing.Point(6, 65);
            this.ck_profsez.Name = "ck_profsez";
            this.ck_profsez.Size = new System.Drawing.Size(104, 17);
            this.ck_profsez.TabIndex = 0;
            this.ck_profsez.Text = "Profilo su sezioni";
            this.ck_profsez.UseVisualStyleBackColor = true;
            // 
            // ck_profcart
            // 
            this.ck_profcart.AutoSize = true;
            this.ck_profcart.Location = new System.Drawing.Point(6, 42);
            this.ck_profcart.Name = "ck_profcart";
            this.ck_profcart.Size = new System.Drawing.Size(108, 17);
            this.ck_profcart.TabIndex = 0;
            this.ck_profcart.Text = "Profilo su cartiglio";
            this.ck_profcart.UseVisualStyleBackColor = true;
            // 
            // ck_profmod
            // 
            this.ck_profmod.AutoSize = true;
            this.ck_profmod.Location = new System.Drawing.Point(6, 19);
            this.ck_profmod.Name = "ck_profmod";
            this.ck_profmod.Size = new System.Drawing.Size(125, 17);
            this.ck_profmod.TabIndex = 0;
            this.ck_profmod.Text = "Profilo 3D su modello";
            this.ck_profmod.UseVisualStyleBackColor = true;
            // 
            // cb_laysez
            // 
            this.cb_laysez.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_laysez.FormattingEnabled = true;
            this.cb_laysez.Location = new System.Drawing.Point(147, 63);
            this.cb_laysez.Name = "cb_laysez";
            this.cb_laysez.Size = new System.Drawing.Size(106, 21);
            this.cb_laysez.TabIndex = 1;
            // 
            // CdCalcProfForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 276);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.b_help);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tb_val);
            this.Controls.Add(this.cb_laymod);
            this.Controls.Add(this.cb_mod);
            this.Controls.Add(this.cb_rif);
            this.Controls.Add(this.l_assepol);
            this.Controls.Add(this.l_laymod);
            this.Controls.Add(this.l_val);
            this.Controls.Add(this.l_tipomod);
            this.Controls.Add(this.l_rif);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 315);
            this.Name = "CdCalcProfForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Estrai Profilo";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label l_rif;
        private System.Windows.Forms.ComboBox cb_rif;
        private System.Windows.Forms.Label l_assepol;
        private System.Windows.Forms.Label l_tipomod;
        private System.Windows.Forms.ComboBox cb_mod;
        private System.Windows.Forms.Label l_val;
        private System.Windows.Forms.TextBox tb_val;
        private System.Windows.Forms.Label l_laymod;
        private System.Windows.Forms.ComboBox cb_laymod;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button b_help;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox ck_npntall;
        private System.Windows.Forms.CheckBox ck_profsez;
        private System.Windows.Forms.CheckBox ck_profcart;
        private System.Windows.Forms.CheckBox ck_profmod;
        private System.Windows.Forms.ComboBox cb_laysez;
    }
}
