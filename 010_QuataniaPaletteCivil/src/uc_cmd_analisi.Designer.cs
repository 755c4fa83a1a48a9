namespace Quatania.PaletteCivil
{
    partial class uc_cmd_analisi
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.tbl_cmd = new System.Windows.Forms.TableLayoutPanel();
            this.b_vertr = new System.Windows.Forms.Button();
            this.b_cdviewtr = new System.Windows.Forms.Button();
            this.b_cursc = new System.Windows.Forms.Button();
            this.tbl_cmd.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbl_cmd
            // 
            this.tbl_cmd.ColumnCount = 3;
            this.tbl_cmd.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 33.33332F ) );
            this.tbl_cmd.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 33.33334F ) );
            this.tbl_cmd.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 33.33334F ) );
            this.tbl_cmd.Controls.Add( this.b_vertr, 0, 0 );
            this.tbl_cmd.Controls.Add( this.b_cdviewtr, 0, 2 );
            this.tbl_cmd.Controls.Add( this.b_cursc, 0, 1 );
            this.tbl_cmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbl_cmd.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbl_cmd.Location = new System.Drawing.Point( 0, 0 );
            this.tbl_cmd.Name = "tbl_cmd";
            this.tbl_cmd.RowCount = 3;
            this.tbl_cmd.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 33.33333F ) );
            this.tbl_cmd.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 33.33333F ) );
            this.tbl_cmd.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 33.33333F ) );
            this.tbl_cmd.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.tbl_cmd.Size = new System.Drawing.Size( 300, 153 );
            this.tbl_cmd.TabIndex = 0;
            // 
            // b_vertr
            // 
            this.b_vertr.BackColor = System.Drawing.Color.White;
            this.tbl_cmd.SetColumnSpan( this.b_vertr, 3 );
            this.b_vertr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_vertr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_vertr.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.b_vertr.ForeColor = System.Drawing.SystemColors.WindowText;
            this.b_vertr.Image = global::Quatania.PaletteCivil.Properties.Resources.VERTR;
            this.b_vertr.Location = new System.Drawing.Point( 10, 10 );
            this.b_vertr.Margin = new System.Windows.Forms.Padding( 10 );
            this.b_vertr.Name = "b_vertr";
            this.b_vertr.Size = new System.Drawing.Size( 280, 31 );
            this.b_vertr.TabIndex = 0;
            this.b_vertr.Text = "Analisi tracciato stradale";
            this.b_vertr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_vertr.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_vertr.UseVisualStyleBackColor = false;
            // 
            // b_cdviewtr
            // 
            this.b_cdviewtr.BackColor = System.Drawing.Color.White;
            this.tbl_cmd.SetColumnSpan( this.b_cdviewtr, 3 );
            this.b_cdviewtr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cdviewtr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cdviewtr.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.b_cdviewtr.ForeColor = System.Drawing.SystemColors.WindowText;
            this.b_cdviewtr.Image = global::Quatania.PaletteCivil.Properties.Resources.cdviewtr;
            this.b_cdviewtr.Location = new System.Drawing.Point( 10, 112 );
            this.b_cdviewtr.Margin = new System.Windows.Forms.Padding( 10 );
            this.b_cdviewtr.Name = "b_cdviewtr";
            this.b_cdviewtr.Size = new System.Drawing.Size( 280, 31 );
            this.b_cdviewtr.TabIndex = 1;
            this.b_cdviewtr.Text = "Tabella dati tracciato";
            this.b_cdviewtr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_cdviewtr.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_cdviewtr.UseVisualStyleBackColor = false;
            // 
            // b_cursc
            // 
            this.b_cursc.BackColor = System.Drawing.Color.White;
            this.tbl_cmd.SetColumnSpan( this.b_cursc, 3 );
            this.b_cursc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cursc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cursc.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.b_cursc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.b_cursc.Image = global::Quatania.PaletteCivil.Properties.Resources.cursc;
            this.b_cursc.Location = new System.Drawing.Point( 10, 61 );
            this.b_cursc.Margin = new System.Windows.Forms.Padding( 10 );
            this.b_cursc.Name = "b_cursc";
            this.b_cursc.Size = new System.Drawing.Size( 280, 31 );
            this.b_cursc.TabIndex = 2;
            this.b_cursc.Text = "Curvature e scostamenti";
            this.b_cursc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_cursc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_cursc.UseVisualStyleBackColor = false;
            // 
            // uc_cmd_analisi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add( this.tbl_cmd );
            this.Name = "uc_cmd_analisi";
            this.Size = new System.Drawing.Size( 300, 153 );
            this.tbl_cmd.ResumeLayout( false );
            this.ResumeLayout( false );
        }

        private System.Windows.Forms.Button b_vertr;
        private System.Windows.Forms.TableLayoutPanel tbl_cmd;
        private System.Windows.Forms.Button b_cdviewtr;
        private System.Windows.Forms.Button b_cursc;
    }
}
