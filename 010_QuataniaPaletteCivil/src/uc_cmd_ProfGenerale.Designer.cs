namespace Quatania.PaletteCivil
{
    partial class uc_cmd_ProfGenerale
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

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbl_cmd = new System.Windows.Forms.TableLayoutPanel();
            this.b_profs = new System.Windows.Forms.Button();
            this.b_cdprsez1 = new System.Windows.Forms.Button();
            this.b_cdprsez = new System.Windows.Forms.Button();
            this.b_cursc = new System.Windows.Forms.Button();
            this.tbl_cmd.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbl_cmd
            // 
            this.tbl_cmd.ColumnCount = 2;
            this.tbl_cmd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.99998F));
            this.tbl_cmd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.00002F));
            this.tbl_cmd.Controls.Add(this.b_profs, 0, 0);
            this.tbl_cmd.Controls.Add(this.b_cdprsez1, 0, 2);
            this.tbl_cmd.Controls.Add(this.b_cdprsez, 0, 1);
            this.tbl_cmd.Controls.Add(this.b_cursc, 0, 3);
            this.tbl_cmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbl_cmd.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbl_cmd.Location = new System.Drawing.Point(0, 0);
            this.tbl_cmd.Margin = new System.Windows.Forms.Padding(10);
            this.tbl_cmd.Name = "tbl_cmd";
            this.tbl_cmd.RowCount = 4;
            this.tbl_cmd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tbl_cmd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tbl_cmd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tbl_cmd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tbl_cmd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbl_cmd.Size = new System.Drawing.Size(300, 250);
            this.tbl_cmd.TabIndex = 0;
            // 
            // b_profs
            // 
            this.b_profs.BackColor = System.Drawing.Color.White;
            this.tbl_cmd.SetColumnSpan(this.b_profs, 2);
            this.b_profs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_profs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_profs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.b_profs.ForeColor = System.Drawing.SystemColors.WindowText;
            this.b_profs.Image = global::Quatania.PaletteCivil.Properties.Resources.PROFS;
            this.b_profs.Location = new System.Drawing.Point(10, 10);
            this.b_profs.Margin = new System.Windows.Forms.Padding(10);
            this.b_profs.Name = "b_profs";
            this.b_profs.Size = new System.Drawing.Size(280, 42);
            this.b_profs.TabIndex = 0;
            this.b_profs.Text = "Profilo di progetto";
            this.b_profs.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_profs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_profs.UseVisualStyleBackColor = false;
            // 
            // b_cdprsez1
            // 
            this.b_cdprsez1.BackColor = System.Drawing.Color.White;
            this.tbl_cmd.SetColumnSpan(this.b_cdprsez1, 2);
            this.b_cdprsez1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cdprsez1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cdprsez1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.b_cdprsez1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.b_cdprsez1.Image = global::Quatania.PaletteCivil.Properties.Resources.PRSEZ1;
            this.b_cdprsez1.Location = new System.Drawing.Point(10, 134);
            this.b_cdprsez1.Margin = new System.Windows.Forms.Padding(10);
            this.b_cdprsez1.Name = "b_cdprsez1";
            this.b_cdprsez1.Size = new System.Drawing.Size(280, 42);
            this.b_cdprsez1.TabIndex = 1;
            this.b_cdprsez1.Text = "Sezione singola";
            this.b_cdprsez1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_cdprsez1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_cdprsez1.UseVisualStyleBackColor = false;
            // 
            // b_cdprsez
            // 
            this.b_cdprsez.BackColor = System.Drawing.Color.White;
            this.tbl_cmd.SetColumnSpan(this.b_cdprsez, 2);
            this.b_cdprsez.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cdprsez.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cdprsez.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.b_cdprsez.ForeColor = System.Drawing.SystemColors.WindowText;
            this.b_cdprsez.Image = global::Quatania.PaletteCivil.Properties.Resources.PRSEZ;
            this.b_cdprsez.Location = new System.Drawing.Point(10, 72);
            this.b_cdprsez.Margin = new System.Windows.Forms.Padding(10);
            this.b_cdprsez.Name = "b_cdprsez";
            this.b_cdprsez.Size = new System.Drawing.Size(280, 42);
            this.b_cdprsez.TabIndex = 2;
            this.b_cdprsez.Text = "Sezioni profilo";
            this.b_cdprsez.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_cdprsez.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_cdprsez.UseVisualStyleBackColor = false;
            // 
            // b_cursc
            // 
            this.b_cursc.BackColor = System.Drawing.Color.White;
            this.tbl_cmd.SetColumnSpan(this.b_cursc, 2);
            this.b_cursc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cursc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cursc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.b_cursc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.b_cursc.Image = global::Quatania.PaletteCivil.Properties.Resources.cursc;
            this.b_cursc.Location = new System.Drawing.Point(10, 196);
            this.b_cursc.Margin = new System.Windows.Forms.Padding(10);
            this.b_cursc.Name = "b_cursc";
            this.b_cursc.Size = new System.Drawing.Size(280, 44);
            this.b_cursc.TabIndex = 3;
            this.b_cursc.Text = "Scostamenti da profilo";
            this.b_cursc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_cursc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_cursc.UseVisualStyleBackColor = false;
            // 
            // uc_cmd_ProfGenerale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tbl_cmd);
            this.Name = "uc_cmd_ProfGenerale";
            this.Size = new System.Drawing.Size(300, 250);
            this.tbl_cmd.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tbl_cmd;
        private System.Windows.Forms.Button b_profs;
        private System.Windows.Forms.Button b_cdprsez1;
        private System.Windows.Forms.Button b_cdprsez;
        private System.Windows.Forms.Button b_cursc;
    }
}
