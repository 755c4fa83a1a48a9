using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Quatania.SezioniParametriche
{
    partial class YRControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static Image GetImage(string path)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            if (assembly != null && !string.IsNullOrEmpty(path))
                return Image.FromStream(assembly.GetManifestResourceStream(path));
            return null;
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxVertice = new System.Windows.Forms.ComboBox();
            this.comboBoxValore = new System.Windows.Forms.ComboBox();
            this.comboBoxMisura = new System.Windows.Forms.ComboBox();
            this.pictureBoxYR = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxYR)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxVertice
            // 
            this.comboBoxVertice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.comboBoxVertice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxVertice.FormattingEnabled = true;
            this.comboBoxVertice.Location = new System.Drawing.Point(59, 155);
            this.comboBoxVertice.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxVertice.Name = "comboBoxVertice";
            this.comboBoxVertice.Size = new System.Drawing.Size(116, 24);
            this.comboBoxVertice.TabIndex = 2;
            this.comboBoxVertice.TextChanged += new System.EventHandler(this.comboBoxVertice_TextChanged);
            // 
            // comboBoxValore
            // 
            this.comboBoxValore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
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
            this.comboBoxValore.Location = new System.Drawing.Point(4, 4);
            this.comboBoxValore.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxValore.Name = "comboBoxValore";
            this.comboBoxValore.Size = new System.Drawing.Size(116, 24);
            this.comboBoxValore.TabIndex = 0;
            this.comboBoxValore.TextUpdate += new System.EventHandler(this.comboBoxValore_TextUpdate);
            this.comboBoxValore.TextChanged += new System.EventHandler(this.comboBoxValore_TextChanged);
            // 
            // comboBoxMisura
            // 
            this.comboBoxMisura.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.comboBoxMisura.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMisura.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxMisura.FormattingEnabled = true;
            this.comboBoxMisura.Items.AddRange(new object[] {
            "m",
            "%"});
            this.comboBoxMisura.Location = new System.Drawing.Point(129, 4);
            this.comboBoxMisura.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxMisura.Name = "comboBoxMisura";
            this.comboBoxMisura.Size = new System.Drawing.Size(56, 24);
            this.comboBoxMisura.TabIndex = 1;
            this.comboBoxMisura.SelectedIndexChanged += new System.EventHandler(this.comboBoxMisura_SelectedIndexChanged);
            this.comboBoxMisura.TextChanged += new System.EventHandler(this.comboBoxMisura_TextChanged);
            // 
            // pictureBoxYR
            // 
            this.pictureBoxYR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxYR.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxYR.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxYR.Name = "pictureBoxYR";
            this.pictureBoxYR.Size = new System.Drawing.Size(191, 185);
            this.pictureBoxYR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxYR.TabIndex = 0;
            this.pictureBoxYR.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.label1.Location = new System.Drawing.Point(3, 160);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "Punto:";
            // 
            // YRControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxMisura);
            this.Controls.Add(this.comboBoxValore);
            this.Controls.Add(this.comboBoxVertice);
            this.Controls.Add(this.pictureBoxYR);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "YRControl";
            this.Size = new System.Drawing.Size(191, 185);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxYR)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxYR;
        public System.Windows.Forms.ComboBox comboBoxVertice;
        public System.Windows.Forms.ComboBox comboBoxValore;
        public System.Windows.Forms.ComboBox comboBoxMisura;
        private Label label1;
    }
}
