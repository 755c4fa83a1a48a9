/*
 * Shows a two-column grid of flat image buttons for section, area and volume commands. Six buttons
 * pass a fixed command string ending in a newline to LaunchCommandCallBack. The seventh calls
 * HatchSezioni.Manage directly. The constructor builds the controls, translates their captions
 * through diz and then styles each button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quatania.PaletteCivil
{
    public class uc_cmd_SezAreeVolumi : UserControl
    {
        public delegate void LaunchCommandDelegate(string cmd);
        /// <summary>
        /// The host assigns this. The six command handlers call it without a null check, so it must
        /// be set before any of those buttons is clicked.
        /// </summary>
        public LaunchCommandDelegate LaunchCommandCallBack;
        TranslationManager diz;
        public uc_cmd_SezAreeVolumi(TranslationManager _diz)
        {
            InitializeComponent();
            diz = _diz;
            b_areaglob.Click += B_areaglob_Click;
            b_calcvol.Click += B_calcvol_Click;
            b_dart.Click += B_dart_Click;
            b_elsimid.Click += B_elsimid_Click;
            b_areasez.Click += B_areasez_Click;
            b_lineasez.Click += B_lineasez_Click;
            b_retini.Click += B_retini_Click;

            // This loop visits only direct children. The buttons sit inside tbl_cmd, so here only
            // tbl_cmd's own text is translated.
            foreach (Control c in Controls)
                c.Text = diz.TrMsg(c.Text);

            // A leading newline adds an empty line between each button's image and its translated
            // caption.
            this.b_areaglob.Text = "\n" + this.diz.TrMsg(this.b_areaglob.Text);
            this.b_calcvol.Text = "\n" + this.diz.TrMsg(this.b_calcvol.Text);
            this.b_dart.Text = "\n" + this.diz.TrMsg(this.b_dart.Text);
            this.b_elsimid.Text = "\n" + this.diz.TrMsg(this.b_elsimid.Text);
            this.b_areasez.Text = "\n" + this.diz.TrMsg(this.b_areasez.Text);
            this.b_lineasez.Text = "\n" + this.diz.TrMsg(this.b_lineasez.Text);

            // Every button in the table is styled, including b_retini.
            foreach (Control c in tbl_cmd.Controls)
            {
                if (c is Button)
                    ButtonHelper.Define(c as Button);
            }
        }

        private void B_lineasez_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("lineasez\n");
        }

        private void B_areasez_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("areasez\n");
        }

        private void B_elsimid_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("elsimid\n");
        }

        private void B_dart_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("dart\n");
        }

        private void B_calcvol_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("calcvol\n");
        }

        private void B_areaglob_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("areaglob\n");
        }
        private void B_retini_Click(object sender, EventArgs e)
        {
            // This does not go through LaunchCommandCallBack, so it works even if no callback is
            // set.
            HatchSezioni.Manage(diz);
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Row 1 is a fixed 30-pixel row between three percent rows. b_dart spans rows 0 and 1, and
        /// b_retini fills row 1 under b_areaglob.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbl_cmd = new System.Windows.Forms.TableLayoutPanel();
            this.b_dart = new System.Windows.Forms.Button();
            this.b_areaglob = new System.Windows.Forms.Button();
            this.b_elsimid = new System.Windows.Forms.Button();
            this.b_calcvol = new System.Windows.Forms.Button();
            this.b_areasez = new System.Windows.Forms.Button();
            this.b_lineasez = new System.Windows.Forms.Button();
            this.b_retini= new System.Windows.Forms.Button();
            this.tbl_cmd.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbl_cmd
            // 
            this.tbl_cmd.BackColor = System.Drawing.SystemColors.Control;
            this.tbl_cmd.ColumnCount = 2;
            this.tbl_cmd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbl_cmd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbl_cmd.Controls.Add(this.b_dart, 0, 0);
            this.tbl_cmd.Controls.Add(this.b_areaglob, 1, 0);
            this.tbl_cmd.Controls.Add(this.b_elsimid, 0, 3);
            this.tbl_cmd.Controls.Add(this.b_calcvol, 1, 3);
            this.tbl_cmd.Controls.Add(this.b_areasez, 0, 2);
            this.tbl_cmd.Controls.Add(this.b_lineasez, 1, 2);
            this.tbl_cmd.Controls.Add(this.b_retini, 1, 1);
            this.tbl_cmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbl_cmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbl_cmd.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbl_cmd.Location = new System.Drawing.Point(0, 0);
            this.tbl_cmd.Name = "tbl_cmd";
            this.tbl_cmd.RowCount = 4;
            this.tbl_cmd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tbl_cmd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbl_cmd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tbl_cmd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tbl_cmd.Size = new System.Drawing.Size(300, 210);
            this.tbl_cmd.TabIndex = 0;
            // 
            // b_dart
            // 
            this.b_dart.BackColor = System.Drawing.SystemColors.Control;
            this.b_dart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_dart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_dart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_dart.ForeColor = System.Drawing.SystemColors.WindowText;
            this.b_dart.Image = global::Quatania.PaletteCivil.Properties.Resources.DART;
            this.b_dart.Location = new System.Drawing.Point(5, 5);
            this.b_dart.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.b_dart.Name = "b_dart";
            this.tbl_cmd.SetRowSpan(this.b_dart, 2);
            this.b_dart.Size = new System.Drawing.Size(140, 80);
            this.b_dart.TabIndex = 0;
            this.b_dart.Text = "Definizione articoli";
            this.b_dart.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_dart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_dart.UseVisualStyleBackColor = false;
            // 
            // b_areaglob
            // 
            this.b_areaglob.BackColor = System.Drawing.SystemColors.Control;
            this.b_areaglob.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_areaglob.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_areaglob.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_areaglob.ForeColor = System.Drawing.SystemColors.WindowText;
            this.b_areaglob.Image = global::Quatania.PaletteCivil.Properties.Resources.AREAGLOB;
            this.b_areaglob.Location = new System.Drawing.Point(155, 5);
            this.b_areaglob.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.b_areaglob.Name = "b_areaglob";
            this.b_areaglob.Size = new System.Drawing.Size(140, 50);
            this.b_areaglob.TabIndex = 1;
            this.b_areaglob.Text = "Aree e lunghezze";
            this.b_areaglob.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_areaglob.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_areaglob.UseVisualStyleBackColor = false;
            // 
            // b_elsimid
            // 
            this.b_elsimid.BackColor = System.Drawing.SystemColors.Control;
            this.b_elsimid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_elsimid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_elsimid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_elsimid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.b_elsimid.Image = global::Quatania.PaletteCivil.Properties.Resources.ATDISPEN;
            this.b_elsimid.Location = new System.Drawing.Point(5, 155);
            this.b_elsimid.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.b_elsimid.Name = "b_elsimid";
            this.b_elsimid.Size = new System.Drawing.Size(140, 50);
            this.b_elsimid.TabIndex = 2;
            this.b_elsimid.Text = "Tabelle aree";
            this.b_elsimid.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_elsimid.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_elsimid.UseVisualStyleBackColor = false;
            // 
            // b_calcvol
            // 
            this.b_calcvol.BackColor = System.Drawing.SystemColors.Control;
            this.b_calcvol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_calcvol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_calcvol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_calcvol.ForeColor = System.Drawing.SystemColors.WindowText;
            this.b_calcvol.Image = global::Quatania.PaletteCivil.Properties.Resources.CALCVOL;
            this.b_calcvol.Location = new System.Drawing.Point(155, 155);
            this.b_calcvol.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.b_calcvol.Name = "b_calcvol";
            this.b_calcvol.Size = new System.Drawing.Size(140, 50);
            this.b_calcvol.TabIndex = 3;
            this.b_calcvol.Text = "Volumi";
            this.b_calcvol.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_calcvol.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_calcvol.UseVisualStyleBackColor = false;
            // 
            // b_areasez
            // 
            this.b_areasez.BackColor = System.Drawing.SystemColors.Control;
            this.b_areasez.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_areasez.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_areasez.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_areasez.ForeColor = System.Drawing.SystemColors.WindowText;
            this.b_areasez.Image = global::Quatania.PaletteCivil.Properties.Resources.AREASEZ;
            this.b_areasez.Location = new System.Drawing.Point(5, 95);
            this.b_areasez.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.b_areasez.Name = "b_areasez";
            this.b_areasez.Size = new System.Drawing.Size(140, 50);
            this.b_areasez.TabIndex = 4;
            this.b_areasez.Text = "Area singola";
            this.b_areasez.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_areasez.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_areasez.UseVisualStyleBackColor = false;
            // 
            // b_lineasez
            // 
            this.b_lineasez.BackColor = System.Drawing.SystemColors.Control;
            this.b_lineasez.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_lineasez.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_lineasez.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_lineasez.ForeColor = System.Drawing.SystemColors.WindowText;
            this.b_lineasez.Image = global::Quatania.PaletteCivil.Properties.Resources.LINEASEZ;
            this.b_lineasez.Location = new System.Drawing.Point(155, 95);
            this.b_lineasez.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.b_lineasez.Name = "b_lineasez";
            this.b_lineasez.Size = new System.Drawing.Size(140, 50);
            this.b_lineasez.TabIndex = 5;
            this.b_lineasez.Text = "Linea singola";
            this.b_lineasez.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_lineasez.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_lineasez.UseVisualStyleBackColor = false;
            // 
            // b_retini
            // 
            this.b_retini.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_retini.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_retini.Location = new System.Drawing.Point(153, 63);
            this.b_retini.Name = "b_retini";
            this.b_retini.Size = new System.Drawing.Size(144, 24);
            this.b_retini.TabIndex = 6;
            this.b_retini.Text = "Gestione retini";
            this.b_retini.UseVisualStyleBackColor = true;
            // 
            // uc_cmd_SezAreeVolumi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tbl_cmd);
            this.Name = "uc_cmd_SezAreeVolumi";
            this.Size = new System.Drawing.Size(300, 210);
            this.tbl_cmd.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tbl_cmd;
        private System.Windows.Forms.Button b_dart;
        private System.Windows.Forms.Button b_areaglob;
        private System.Windows.Forms.Button b_elsimid;
        private System.Windows.Forms.Button b_calcvol;
        private System.Windows.Forms.Button b_areasez;
        private System.Windows.Forms.Button b_lineasez;
        private System.Windows.Forms.Button b_retini;
    }
}
