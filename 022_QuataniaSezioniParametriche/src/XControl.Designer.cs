using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Quatania.SezioniParametriche
{
    partial class XControl
    {
        private IContainer components;
        private PictureBox pictureBoxX;
        public ComboBox comboBoxPolilinea;
        private Label label1;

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
            this.pictureBoxX = new System.Windows.Forms.PictureBox();
            this.comboBoxPolilinea = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxX)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxX
            // 
            this.pictureBoxX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxX.Image = GetImage("Quatania.SezioniParametriche.Images.XBitmap.bmp");
            this.pictureBoxX.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxX.Name = "pictureBoxX";
            this.pictureBoxX.Size = new System.Drawing.Size(142, 150);
            this.pictureBoxX.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxX.TabIndex = 0;
            this.pictureBoxX.TabStop = false;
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
            this.comboBoxPolilinea.Location = new System.Drawing.Point(49, 126);
            this.comboBoxPolilinea.Name = "comboBoxPolilinea";
            this.comboBoxPolilinea.Size = new System.Drawing.Size(90, 21);
            this.comboBoxPolilinea.TabIndex = 0;
            this.comboBoxPolilinea.TextChanged += new System.EventHandler(this.comboBoxPolilinea_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.label1.Location = new System.Drawing.Point(46, 109);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Nome Polilinea";
            // 
            // XControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxPolilinea);
            this.Controls.Add(this.pictureBoxX);
            this.Name = "XControl";
            this.Size = new System.Drawing.Size(142, 150);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxX)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
