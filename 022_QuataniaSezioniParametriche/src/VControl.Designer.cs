using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Quatania.SezioniParametriche
{
    partial class VControl
    {
        private IContainer components;
        private PictureBox pictureBoxV;
        private Label label1;
        public ComboBox comboBoxPolilinea;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private static System.Drawing.Image GetImage(string path)
        {
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            if (myAssembly != null && !string.IsNullOrEmpty(path))
                return Image.FromStream(myAssembly.GetManifestResourceStream(path));
            return null;
        }

        private void InitializeComponent()
        {
            this.pictureBoxV = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxPolilinea = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxV)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxV
            // 
            this.pictureBoxV.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxV.Image = GetImage("Quatania.SezioniParametriche.Images.VBitmap.bmp");
            this.pictureBoxV.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxV.Name = "pictureBoxV";
            this.pictureBoxV.Size = new System.Drawing.Size(300, 195);
            this.pictureBoxV.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxV.TabIndex = 0;
            this.pictureBoxV.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.label1.Location = new System.Drawing.Point(166, 118);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Nome Polilinea:";
            // 
            // comboBoxPolilinea
            // 
            this.comboBoxPolilinea.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.comboBoxPolilinea.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxPolilinea.FormattingEnabled = true;
            this.comboBoxPolilinea.Items.AddRange(new object[] {
            "CDX",
            "CSX",
            "ADX",
            "ASX",
            "BDX",
            "BSX",
            "CIDX",
            "CISX",
            "AEDX",
            "AESX",
            "AISX",
            "AIDX",
            "BIDX",
            "BISX",
            "MDX",
            "MSX"});
            this.comboBoxPolilinea.Location = new System.Drawing.Point(169, 135);
            this.comboBoxPolilinea.Name = "comboBoxPolilinea";
            this.comboBoxPolilinea.Size = new System.Drawing.Size(90, 21);
            this.comboBoxPolilinea.TabIndex = 0;
            this.comboBoxPolilinea.TextChanged += new System.EventHandler(this.comboBoxPolilinea_TextChanged);
            // 
            // VControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxPolilinea);
            this.Controls.Add(this.pictureBoxV);
            this.Name = "VControl";
            this.Size = new System.Drawing.Size(300, 195);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
