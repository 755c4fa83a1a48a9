using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace Quatania.SezioniParametriche
{
    /// <summary>
    /// Input panel for the PAD law: a point, the distance to go from it and the slope to go by,
    /// reported through LeggeChanged as PAD(point;distance;slope+suffix).
    /// </summary>
    public class PADControl : System.Windows.Forms.UserControl, ILeggeControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBoxPAD;
        public System.Windows.Forms.ComboBox comboBoxVertice;
        public System.Windows.Forms.ComboBox comboBoxDistanza;
        public System.Windows.Forms.ComboBox comboBoxPendenza;
        public System.Windows.Forms.ComboBox comboBoxPendenzaUnita;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;

        public PADControl()
        {
            InitializeComponent();
            // Index 1 is "%"; the TextChanged it raises finds no listener yet.
            comboBoxPendenzaUnita.SelectedIndex = 1;
            List<string> variabiliCustom = LeggiParametricheControl.getVariabiliCustom();
            comboBoxPendenza.Items.AddRange(variabiliCustom.ToArray());
            comboBoxDistanza.Items.AddRange(variabiliCustom.ToArray());
            traduciStringhe();
        }

        private void traduciStringhe()
        {
            IDizionarioMgd d = IDizionarioFactoryMgd.getFactory().getDizionario("SezioniParametriche.dll");
            label1.Text = d.TrMsg(label1.Text);
            label2.Text = d.TrMsg(label2.Text);
            label3.Text = d.TrMsg(label3.Text);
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
            string unita = GestioneComboBox.percSimbol(comboBoxPendenzaUnita, comboBoxPendenza);
            // Point A, distance 3 and slope 2 in % give PAD(A;3;2%).
            return "PAD(" + comboBoxVertice.Text + ";" + comboBoxDistanza.Text + ";" + comboBoxPendenza.Text + unita + ")";
        }

        private void comboBoxVertice_TextChanged(object sender, EventArgs e)
        {
            comboBoxVertice.Text = comboBoxVertice.Text.Trim();
            OnLeggeChanged();
        }

        private void comboBoxDistanza_TextChanged(object sender, EventArgs e)
        {
            if (GestioneComboBox.distanzaChanged(comboBoxDistanza))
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
            this.pictureBoxPAD = new System.Windows.Forms.PictureBox();
            this.comboBoxVertice = new System.Windows.Forms.ComboBox();
            this.comboBoxDistanza = new System.Windows.Forms.ComboBox();
            this.comboBoxPendenza = new System.Windows.Forms.ComboBox();
            this.comboBoxPendenzaUnita = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPAD)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxVertice
            // 
            this.comboBoxVertice.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.comboBoxVertice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxVertice.Location = new System.Drawing.Point(18, 128);
            this.comboBoxVertice.Name = "comboBoxVertice";
            this.comboBoxVertice.Size = new System.Drawing.Size(65, 21);
            this.comboBoxVertice.TabIndex = 0;
            this.comboBoxVertice.TextChanged += new System.EventHandler(this.comboBoxVertice_TextChanged);
            // 
            // comboBoxDistanza
            // 
            this.comboBoxDistanza.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.comboBoxDistanza.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxDistanza.Location = new System.Drawing.Point(120, 156);
            this.comboBoxDistanza.Name = "comboBoxDistanza";
            this.comboBoxDistanza.Size = new System.Drawing.Size(55, 21);
            this.comboBoxDistanza.TabIndex = 1;
            this.comboBoxDistanza.TextChanged += new System.EventHandler(this.comboBoxDistanza_TextChanged);
            // 
            // comboBoxPendenza
            // 
            this.comboBoxPendenza.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.comboBoxPendenza.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxPendenza.Items.AddRange(new object[] { "RS", "RD", "-RS", "-RD", "CL", "CR", "FL", "FR" });
            this.comboBoxPendenza.Location = new System.Drawing.Point(185, 20);
            this.comboBoxPendenza.Name = "comboBoxPendenza";
            this.comboBoxPendenza.Size = new System.Drawing.Size(55, 21);
            this.comboBoxPendenza.TabIndex = 2;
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
            this.comboBoxPendenzaUnita.TabIndex = 3;
            this.comboBoxPendenzaUnita.TextChanged += new System.EventHandler(this.comboBoxPendenzaUnita_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.label1.Location = new System.Drawing.Point(15, 112);
            this.label1.Name = "label1";
            this.label1.Text = "Punto:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.label2.Location = new System.Drawing.Point(117, 140);
            this.label2.Name = "label2";
            this.label2.Text = "Distanza:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(231, 231, 214);
            this.label3.Location = new System.Drawing.Point(182, 3);
            this.label3.Name = "label3";
            this.label3.Text = "Pendenza:";
            // 
            // pictureBoxPAD
            // 
            this.pictureBoxPAD.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPAD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPAD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPAD.Image = Properties.Resources.PADBitmap;
            this.pictureBoxPAD.Name = "pictureBoxPAD";
            this.pictureBoxPAD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxPAD.TabStop = false;
            // 
            // PADControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBoxVertice);
            this.Controls.Add(this.comboBoxDistanza);
            this.Controls.Add(this.comboBoxPendenza);
            this.Controls.Add(this.comboBoxPendenzaUnita);
            this.Controls.Add(this.pictureBoxPAD);
            this.Name = "PADControl";
            this.Size = new System.Drawing.Size(300, 195);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPAD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
