using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Quatania.SezioniParametriche
{
    partial class XRControl
    {
        private IContainer components;
        private PictureBox pictureBoxXR;
        public ComboBox comboBoxVertice;
        public ComboBox comboBoxMisura;
        public ComboBox comboBoxValore;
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
            this.comboBoxVertice = new System.Windows.Forms.ComboBox();
            this.comboBoxMisura = new System.Windows.Forms.ComboBox();
            this.comboBoxValore = new System.Windows.Forms.ComboBox();
            this.pictureBoxXR = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxXR)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxVertice
            // 
            this.comboBoxVertice.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.comboBoxVertice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxVertice.FormattingEnabled = true;
            this.comboBoxVertice.Location = new System.Drawing.Point(47, 126);
            this.comboBoxVertice.Name = "comboBoxVertice";
            this.comboBoxVertice.Size = new System.Drawing.Size(87, 21);
            this.comboBoxVertice.TabIndex = 2;
            this.comboBoxVertice.TextChanged += new System.EventHandler(this.comboBoxVertice_TextChanged);
            // 
            // comboBoxMisura
            // 
            this.comboBoxMisura.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.comboBoxMisura.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMisura.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxMisura.FormattingEnabled = true;
            this.comboBoxMisura.Items.AddRange(new object[] {
            "m",
            "%"});
            this.comboBoxMisura.Location = new System.Drawing.Point(96, 3);
            this.comboBoxMisura.Name = "comboBoxMisura";
            this.comboBoxMisura.Size = new System.Drawing.Size(43, 21);
            this.comboBoxMisura.TabIndex = 1;
            this.comboBoxMisura.SelectedIndexChanged += new System.EventHandler(this.comboBoxMisura_SelectedIndexChanged);
            this.comboBoxMisura.TextChanged += new System.EventHandler(this.comboBoxMisura_TextChanged);
            // 
            // comboBoxValore
            // 
            this.comboBoxValore.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.comboBoxValore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxValore.FormattingEnabled = true;
            this.comboBoxValore.Items.AddRange(new object[] {
            "RS",
            "RD",
            "-RS",
            "-RD",
            "CL",
            "CR",
            "FL",
            "FR"});
            this.comboBoxValore.Location = new System.Drawing.Point(3, 3);
            this.comboBoxValore.Name = "comboBoxValore";
            this.comboBoxValore.Size = new System.Drawing.Size(87, 21);
            this.comboBoxValore.TabIndex = 0;
            this.comboBoxValore.TextChanged += new System.EventHandler(this.comboBoxValore_TextChanged);
            // 
            // pictureBoxXR
            // 
            this.pictureBoxXR.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxXR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxXR.Image = GetImage("Quatania.SezioniParametriche.Images.XRdBitmap.bmp");
            this.pictureBoxXR.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxXR.Name = "pictureBoxXR";
            this.pictureBoxXR.Size = new System.Drawing.Size(142, 150);
            this.pictureBoxXR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxXR.TabIndex = 0;
            this.pictureBoxXR.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.label1.Location = new System.Drawing.Point(5, 130);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Punto:";
            // 
            // XRControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxValore);
            this.Controls.Add(this.comboBoxMisura);
            this.Controls.Add(this.comboBoxVertice);
            this.Controls.Add(this.pictureBoxXR);
            this.Name = "XRControl";
            this.Size = new System.Drawing.Size(142, 150);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxXR)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
