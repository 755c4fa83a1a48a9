namespace Quatania.PaletteCivil
{
    partial class uc_cmd_ProfVestizione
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
          this.b_disprof = new System.Windows.Forms.Button();
          this.b_quotapro = new System.Windows.Forms.Button();
          this.b_propp = new System.Windows.Forms.Button();
          this.tbl_cmd.SuspendLayout();
          this.SuspendLayout();
          //
          // tbl_cmd
          //
          this.tbl_cmd.ColumnCount = 2;
          this.tbl_cmd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.99998F));
          this.tbl_cmd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.00002F));
          this.tbl_cmd.Controls.Add(this.b_disprof, 0, 0);
          this.tbl_cmd.Controls.Add(this.b_quotapro, 0, 1);
          this.tbl_cmd.Controls.Add(this.b_propp, 0, 2);
          this.tbl_cmd.Dock = System.Windows.Forms.DockStyle.Fill;
          this.tbl_cmd.ForeColor = System.Drawing.SystemColors.WindowText;
          this.tbl_cmd.Location = new System.Drawing.Point(0, 0);
          this.tbl_cmd.Name = "tbl_cmd";
          this.tbl_cmd.RowCount = 3;
          this.tbl_cmd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
          this.tbl_cmd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
          this.tbl_cmd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
          this.tbl_cmd.Size = new System.Drawing.Size(300, 187);
          this.tbl_cmd.TabIndex = 0;
          //
          // b_disprof
          //
          this.b_disprof.BackColor = System.Drawing.Color.White;
          this.tbl_cmd.SetColumnSpan(this.b_disprof, 2);
          this.b_disprof.Dock = System.Windows.Forms.DockStyle.Fill;
          this.b_disprof.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.b_disprof.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
          this.b_disprof.ForeColor = System.Drawing.SystemColors.WindowText;
          this.b_disprof.Image = global::Quatania.PaletteCivil.Properties.Resources.DISPROF;
          this.b_disprof.Location = new System.Drawing.Point(10, 10);
          this.b_disprof.Margin = new System.Windows.Forms.Padding(10);
          this.b_disprof.Name = "b_disprof";
          this.b_disprof.Size = new System.Drawing.Size(280, 42);
          this.b_disprof.TabIndex = 0;
          this.b_disprof.Text = "Impagina profilo";
          this.b_disprof.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
          this.b_disprof.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
          this.b_disprof.UseVisualStyleBackColor = false;
          //
          // b_quotapro
          //
          this.b_quotapro.BackColor = System.Drawing.Color.White;
          this.tbl_cmd.SetColumnSpan(this.b_quotapro, 2);
          this.b_quotapro.Dock = System.Windows.Forms.DockStyle.Fill;
          this.b_quotapro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.b_quotapro.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
          this.b_quotapro.ForeColor = System.Drawing.SystemColors.WindowText;
          this.b_quotapro.Image = global::Quatania.PaletteCivil.Properties.Resources.QUOTAPRO;
          this.b_quotapro.Location = new System.Drawing.Point(10, 72);
          this.b_quotapro.Margin = new System.Windows.Forms.Padding(10);
          this.b_quotapro.Name = "b_quotapro";
          this.b_quotapro.Size = new System.Drawing.Size(280, 42);
          this.b_quotapro.TabIndex = 1;
          this.b_quotapro.Text = "Quota profilo";
          this.b_quotapro.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
          this.b_quotapro.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
          this.b_quotapro.UseVisualStyleBackColor = false;
          //
          // b_propp
          //
          this.b_propp.BackColor = System.Drawing.Color.White;
          this.tbl_cmd.SetColumnSpan(this.b_propp, 2);
          this.b_propp.Dock = System.Windows.Forms.DockStyle.Fill;
          this.b_propp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.b_propp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
          this.b_propp.ForeColor = System.Drawing.SystemColors.WindowText;
          this.b_propp.Location = new System.Drawing.Point(10, 134);
          this.b_propp.Margin = new System.Windows.Forms.Padding(10);
          this.b_propp.Name = "b_propp";
          this.b_propp.Size = new System.Drawing.Size(280, 43);
          this.b_propp.TabIndex = 2;
          this.b_propp.Text = "Spazio carta -> Spazio modello";
          this.b_propp.UseVisualStyleBackColor = false;
          //
          // uc_cmd_ProfVestizione
          //
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.Controls.Add(this.tbl_cmd);
          this.Name = "uc_cmd_ProfVestizione";
          this.Size = new System.Drawing.Size(300, 187);
          this.tbl_cmd.ResumeLayout(false);
          this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tbl_cmd;
        private System.Windows.Forms.Button b_disprof;
        private System.Windows.Forms.Button b_quotapro;
        private System.Windows.Forms.Button b_propp;
    }
}
