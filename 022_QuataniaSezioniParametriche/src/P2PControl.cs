using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace Quatania.SezioniParametriche
{
    /// <summary>
    /// Input panel for the P2P law: where the slope from a first point meets the slope from a second point,
    /// reported through LeggeChanged as P2P(point1;point2;slope1+suffix;slope2+suffix).
    /// </summary>
    public class P2PControl : System.Windows.Forms.UserControl, ILeggeControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBoxP2P;
        public System.Windows.Forms.ComboBox comboBoxVertice1;
        public System.Windows.Forms.ComboBox comboBoxVertice2;
        public System.Windows.Forms.ComboBox comboBoxPendenza1;
        public System.Windows.Forms.ComboBox comboBoxPendenzaUnita1;
        public System.Windows.Forms.ComboBox comboBoxPendenza2;
        public System.Windows.Forms.ComboBox comboBoxPendenzaUnita2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;

        public P2PControl()
        {
            InitializeComponent();
            // Index 1 is "%"; the TextChanged it raises finds no listener yet.
            comboBoxPendenzaUnita1.SelectedIndex = 1;
            comboBoxPendenzaUnita2.SelectedIndex = 1;
            List<string> variabiliCustom = LeggiParametricheControl.getVariabiliCustom();
            comboBoxPendenza1.Items.AddRange(variabiliCustom.ToArray());
            comboBoxPendenza2.Items.AddRange(variabiliCustom.ToArray());
            traduciStringhe();
        }

        private void traduciStringhe()
        {
            IDizionarioMgd d = IDizionarioFactoryMgd.getFactory().getDizionario("SezioniParametriche.dll");
            label1.Text = d.TrMsg(label1.Text);
            label2.Text = d.TrMsg(label2.Text);
            label3.Text = d.TrMsg(label3.Text);
            label4.Text = d.TrMsg(label4.Text);
        }

        public event LeggeControlEventHandler LeggeChanged;
        private void OnLeggeChanged()
        {
            LeggeControlEventArgs e = new LeggeControlEventArgs(getStringa());
            if (LeggeChanged != null)
                LeggeChanged(this, e);
        }

        public string getStringa()
        {
            // Points A and B with slopes 2% and 30g give P2P(A;B;2%;30g).
            return "P2P(" + comboBoxVertice1.Text + ";" + comboBoxVertice2.Text + ";" + comboBoxPendenza1.Text + GestioneComboBox.percSimbol(comboBoxPendenzaUnita1, comboBoxPendenza1) + ";" + comboBoxPendenza2.Text + GestioneComboBox.percSimbol(comboBoxPendenzaUnita2, comboBoxPendenza2) + ")";
        }

        private void comboBoxVertice1_TextChanged(object sender, EventArgs e)
        {
            comboBoxVertice1.Text = comboBoxVertice1.Text.Trim();
            OnLeggeChanged();
        }

        private void comboBoxVertice2_TextChanged(object sender, EventArgs e)
        {
            comboBoxVertice2.Text = comboBoxVertice2.Text.Trim();
            OnLeggeChanged();
        }

        private void comboBoxPendenza1_TextChanged(object sender, EventArgs e)
        {
            if (GestioneComboBox.pendenzaChanged(comboBoxPendenza1))
                OnLeggeChanged();
        }

        private void comboBoxPendenzaUnita1_TextChanged(object sender, EventArgs e)
        {
            OnLeggeChanged();
        }

        private void comboBoxPendenza2_TextChanged(object sender, EventArgs e)
        {
            if (GestioneComboBox.pendenzaChanged(comboBoxPendenza2))
                OnLeggeChanged();
        }

        private void comboBoxPendenzaUnita2_TextChanged(object sender, EventArgs e)
        {
            OnLeggeChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBoxP2P = new System.Windows.Forms.PictureBox();
            this.comboBoxVertice1 = new System.Windows.Forms.ComboBox();
            this.comboBoxVertice2 = new System.Windows.Forms.ComboBox();
            this.comboBoxPendenza1 = new System.Windows.Forms.ComboBox();
            this.comboBoxPendenzaUnita1 = new System.Windows.Forms.ComboBox();
            this.comboBoxPendenza2 = new System.Windows.Forms.ComboBox();
            this.comboBoxPendenzaUnita2 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxP2P)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxVertice1
            // 
            this.comboBoxVertice1.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.comboBoxVertice1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxVertice1.Location = new System.Drawing.Point(18, 72);
            this.comboBoxVertice1.Name = "comboBoxVertice1";
            this.comboBoxVertice1.Size = new System.Drawing.Size(65, 21);
            this.comboBoxVertice1.TabIndex = 0;
            this.comboBoxVertice1.TextChanged += new System.EventHandler(this.comboBoxVertice1_TextChanged);
            // 
            // comboBoxVertice2
            // 
            this.comboBoxVertice2.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.comboBoxVertice2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxVertice2.Location = new System.Drawing.Point(213, 72);
            this.comboBoxVertice2.Name = "comboBoxVertice2";
            this.comboBoxVertice2.Size = new System.Drawing.Size(65, 21);
            this.comboBoxVertice2.TabIndex = 1;
            this.comboBoxVertice2.TextChanged += new System.EventHandler(this.comboBoxVertice2_TextChanged);
            // 
            // comboBoxPendenza1
            // 
            this.comboBoxPendenza1.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.comboBoxPendenza1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxPendenza1.Items.AddRange(new object[] { "RS", "RD", "-RS", "-RD", "CL", "CR", "FL", "FR" });
            this.comboBoxPendenza1.Location = new System.Drawing.Point(18, 20);
            this.comboBoxPendenza1.Name = "comboBoxPendenza1";
            this.comboBoxPendenza1.Size = new System.Drawing.Size(55, 21);
            this.comboBoxPendenza1.TabIndex = 2;
            this.comboBoxPendenza1.TextChanged += new System.EventHandler(this.comboBoxPendenza1_TextChanged);
            // 
            // comboBoxPendenzaUnita1
            // 
            this.comboBoxPendenzaUnita1.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.comboBoxPendenzaUnita1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPendenzaUnita1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxPendenzaUnita1.Items.AddRange(new object[] { "g", "%" });
            this.comboBoxPendenzaUnita1.Location = new System.Drawing.Point(74, 20);
            this.comboBoxPendenzaUnita1.Name = "comboBoxPendenzaUnita1";
            this.comboBoxPendenzaUnita1.Size = new System.Drawing.Size(37, 21);
            this.comboBoxPendenzaUnita1.TabIndex = 3;
            this.comboBoxPendenzaUnita1.TextChanged += new System.EventHandler(this.comboBoxPendenzaUnita1_TextChanged);
            // 
            // comboBoxPendenza2
            // 
            this.comboBoxPendenza2.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.comboBoxPendenza2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxPendenza2.Items.AddRange(new object[] { "RS", "RD", "-RS", "-RD", "CL", "CR", "FL", "FR" });
            this.comboBoxPendenza2.Location = new System.Drawing.Point(185, 20);
            this.comboBoxPendenza2.Name = "comboBoxPendenza2";
            this.comboBoxPendenza2.Size = new System.Drawing.Size(55, 21);
            this.comboBoxPendenza2.TabIndex = 4;
            this.comboBoxPendenza2.TextChanged += new System.EventHandler(this.comboBoxPendenza2_TextChanged);
            // 
            // comboBoxPendenzaUnita2
            // 
            this.comboBoxPendenzaUnita2.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.comboBoxPendenzaUnita2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPendenzaUnita2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxPendenzaUnita2.Items.AddRange(new object[] { "g", "%" });
            this.comboBoxPendenzaUnita2.Location = new System.Drawing.Point(241, 20);
            this.comboBoxPendenzaUnita2.Name = "comboBoxPendenzaUnita2";
            this.comboBoxPendenzaUnita2.Size = new System.Drawing.Size(37, 21);
            this.comboBoxPendenzaUnita2.TabIndex = 5;
            this.comboBoxPendenzaUnita2.TextChanged += new System.EventHandler(this.comboBoxPendenzaUnita2_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.label1.Location = new System.Drawing.Point(15, 56);
            this.label1.Name = "label1";
            this.label1.Text = "Punto 1:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.label2.Location = new System.Drawing.Point(210, 56);
            this.label2.Name = "label2";
            this.label2.Text = "Punto 2:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.label3.Location = new System.Drawing.Point(15, 4);
            this.label3.Name = "label3";
            this.label3.Text = "Pendenza 1:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.label4.Location = new System.Drawing.Point(182, 4);
            this.label4.Name = "label4";
            this.label4.Text = "Pendenza 2:";
            // 
            // pictureBoxP2P
            // 
            this.pictureBoxP2P.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxP2P.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxP2P.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxP2P.Image = Properties.Resources.P2PBitmap;
            this.pictureBoxP2P.Name = "pictureBoxP2P";
            this.pictureBoxP2P.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxP2P.TabStop = false;
            // 
            // P2PControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBoxVertice1);
            this.Controls.Add(this.comboBoxVertice2);
            this.Controls.Add(this.comboBoxPendenza1);
            this.Controls.Add(this.comboBoxPendenzaUnita1);
            this.Controls.Add(this.comboBoxPendenza2);
            this.Controls.Add(this.comboBoxPendenzaUnita2);
            this.Controls.Add(this.pictureBoxP2P);
            this.Name = "P2PControl";
            this.Size = new System.Drawing.Size(300, 195);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxP2P)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
