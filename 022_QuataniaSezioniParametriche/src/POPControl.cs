using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace Quatania.SezioniParametriche
{
    /// <summary>
    /// Input panel for the POP law: where the slope from a third point meets the line of two points moved by a
    /// distance, reported through LeggeChanged as POP(point1;point2;distance;point3;slope+suffix).
    /// </summary>
    public class POPControl : System.Windows.Forms.UserControl, ILeggeControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBoxPOP;
        public System.Windows.Forms.ComboBox comboBoxVertice1;
        public System.Windows.Forms.ComboBox comboBoxVertice2;
        public System.Windows.Forms.ComboBox comboBoxDistanza;
        public System.Windows.Forms.ComboBox comboBoxVertice3;
        public System.Windows.Forms.ComboBox comboBoxPendenza;
        public System.Windows.Forms.ComboBox comboBoxPendenzaUnita;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;

        public POPControl()
        {
            InitializeComponent();
            // Index 1 is "%"; the TextChanged it raises finds no listener yet.
            comboBoxPendenzaUnita.SelectedIndex = 1;
            List<string> variabiliCustom = LeggiParametricheControl.getVariabiliCustom();
            comboBoxDistanza.Items.AddRange(variabiliCustom.ToArray());
            comboBoxPendenza.Items.AddRange(variabiliCustom.ToArray());
            traduciStringhe();
        }

        private void traduciStringhe()
        {
            IDizionarioMgd d = IDizionarioFactoryMgd.getFactory().getDizionario("SezioniParametriche.dll");
            label1.Text = d.TrMsg(label1.Text);
            label2.Text = d.TrMsg(label2.Text);
            label3.Text = d.TrMsg(label3.Text);
            label4.Text = d.TrMsg(label4.Text);
            label5.Text = d.TrMsg(label5.Text);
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
            // Points A and B, distance 0.5, point C and slope 2 in % give POP(A;B;0.5;C;2%).
            return "POP(" + comboBoxVertice1.Text + ";" + comboBoxVertice2.Text + ";" + comboBoxDistanza.Text + ";" + comboBoxVertice3.Text + ";" + comboBoxPendenza.Text + GestioneComboBox.percSimbol(comboBoxPendenzaUnita, comboBoxPendenza) + ")";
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

        private void comboBoxDistanza_TextChanged(object sender, EventArgs e)
        {
            if (GestioneComboBox.distanzaChanged(comboBoxDistanza))
                OnLeggeChanged();
        }

        private void comboBoxVertice3_TextChanged(object sender, EventArgs e)
        {
            comboBoxVertice3.Text = comboBoxVertice3.Text.Trim();
            OnLeggeChanged();
        }

        private void comboBoxPendenza_TextChanged(object sender, EventArgs e)
        {
            if (GestioneComboBox.pendenzaChanged(comboBoxPendenza))
                OnLeggeChanged();
        }

        private void comboBoxPendenzaUnita_TextChanged(object sender, EventArgs e)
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
            this.pictureBoxPOP = new System.Windows.Forms.PictureBox();
            this.comboBoxVertice1 = new System.Windows.Forms.ComboBox();
            this.comboBoxVertice2 = new System.Windows.Forms.ComboBox();
            this.comboBoxDistanza = new System.Windows.Forms.ComboBox();
            this.comboBoxVertice3 = new System.Windows.Forms.ComboBox();
            this.comboBoxPendenza = new System.Windows.Forms.ComboBox();
            this.comboBoxPendenzaUnita = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPOP)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxVertice1
            // 
            this.comboBoxVertice1.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.comboBoxVertice1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxVertice1.Location = new System.Drawing.Point(18, 20);
            this.comboBoxVertice1.Name = "comboBoxVertice1";
            this.comboBoxVertice1.Size = new System.Drawing.Size(65, 21);
            this.comboBoxVertice1.TabIndex = 0;
            this.comboBoxVertice1.TextChanged += new System.EventHandler(this.comboBoxVertice1_TextChanged);
            // 
            // comboBoxVertice2
            // 
            this.comboBoxVertice2.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.comboBoxVertice2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxVertice2.Location = new System.Drawing.Point(18, 72);
            this.comboBoxVertice2.Name = "comboBoxVertice2";
            this.comboBoxVertice2.Size = new System.Drawing.Size(65, 21);
            this.comboBoxVertice2.TabIndex = 1;
            this.comboBoxVertice2.TextChanged += new System.EventHandler(this.comboBoxVertice2_TextChanged);
            // 
            // comboBoxDistanza
            // 
            this.comboBoxDistanza.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.comboBoxDistanza.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxDistanza.Location = new System.Drawing.Point(120, 156);
            this.comboBoxDistanza.Name = "comboBoxDistanza";
            this.comboBoxDistanza.Size = new System.Drawing.Size(55, 21);
            this.comboBoxDistanza.TabIndex = 2;
            this.comboBoxDistanza.TextChanged += new System.EventHandler(this.comboBoxDistanza_TextChanged);
            // 
            // comboBoxVertice3
            // 
            this.comboBoxVertice3.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.comboBoxVertice3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxVertice3.Location = new System.Drawing.Point(213, 96);
            this.comboBoxVertice3.Name = "comboBoxVertice3";
            this.comboBoxVertice3.Size = new System.Drawing.Size(65, 21);
            this.comboBoxVertice3.TabIndex = 3;
            this.comboBoxVertice3.TextChanged += new System.EventHandler(this.comboBoxVertice3_TextChanged);
            // 
            // comboBoxPendenza
            // 
            this.comboBoxPendenza.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.comboBoxPendenza.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxPendenza.Items.AddRange(new object[] { "RS", "RD", "-RS", "-RD", "CL", "CR", "FL", "FR" });
            this.comboBoxPendenza.Location = new System.Drawing.Point(185, 20);
            this.comboBoxPendenza.Name = "comboBoxPendenza";
            this.comboBoxPendenza.Size = new System.Drawing.Size(55, 21);
            this.comboBoxPendenza.TabIndex = 4;
            this.comboBoxPendenza.TextChanged += new System.EventHandler(this.comboBoxPendenza_TextChanged);
            // 
            // comboBoxPendenzaUnita
            // 
            this.comboBoxPendenzaUnita.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.comboBoxPendenzaUnita.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPendenzaUnita.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxPendenzaUnita.Items.AddRange(new object[] { "g", "%" });
            this.comboBoxPendenzaUnita.Location = new System.Drawing.Point(241, 20);
            this.comboBoxPendenzaUnita.Name = "comboBoxPendenzaUnita";
            this.comboBoxPendenzaUnita.Size = new System.Drawing.Size(37, 21);
            this.comboBoxPendenzaUnita.TabIndex = 5;
            this.comboBoxPendenzaUnita.TextChanged += new System.EventHandler(this.comboBoxPendenzaUnita_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.label1.Location = new System.Drawing.Point(15, 4);
            this.label1.Name = "label1";
            this.label1.Text = "Punto 1:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.label2.Location = new System.Drawing.Point(15, 56);
            this.label2.Name = "label2";
            this.label2.Text = "Punto 2:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.label3.Location = new System.Drawing.Point(117, 140);
            this.label3.Name = "label3";
            this.label3.Text = "Distanza:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.label4.Location = new System.Drawing.Point(210, 80);
            this.label4.Name = "label4";
            this.label4.Text = "Punto 3:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.label5.Location = new System.Drawing.Point(182, 4);
            this.label5.Name = "label5";
            this.label5.Text = "Pendenza:";
            // 
            // pictureBoxPOP
            // 
            this.pictureBoxPOP.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPOP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPOP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPOP.Image = Properties.Resources.POPBitmap;
            this.pictureBoxPOP.Name = "pictureBoxPOP";
            this.pictureBoxPOP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxPOP.TabStop = false;
            // 
            // POPControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBoxVertice1);
            this.Controls.Add(this.comboBoxVertice2);
            this.Controls.Add(this.comboBoxDistanza);
            this.Controls.Add(this.comboBoxVertice3);
            this.Controls.Add(this.comboBoxPendenza);
            this.Controls.Add(this.comboBoxPendenzaUnita);
            this.Controls.Add(this.pictureBoxPOP);
            this.Name = "POPControl";
            this.Size = new System.Drawing.Size(300, 195);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPOP)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
