/*
 * A Windows Forms control that builds an "ET(point;slope;slope)" text expression from a point
 * combo box and two slope combo boxes, each slope with a unit selector. Every edit to these inputs
 * rebuilds the string through getStringa and sends it to LeggeChanged subscribers. The constructor
 * must run InitializeComponent first, because the later steps use the controls it creates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using Quatania.CDTranslatorMgd;

namespace Quatania.SezioniParametriche
{
    public class ETControl : System.Windows.Forms.UserControl, ILeggeControl
    {
        private System.ComponentModel.IContainer components=null;
        private System.Windows.Forms.PictureBox pictureBoxET;
        public System.Windows.Forms.ComboBox comboBoxPendenzaUnita;
        public System.Windows.Forms.ComboBox comboBoxPendenza;
        public System.Windows.Forms.ComboBox comboBoxVertice;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox comboBoxPendenza2;
        public System.Windows.Forms.ComboBox comboBoxPendenzaUnita2;


        public ETControl() : base()
        {
            this.InitializeComponent();
            // Index 1 is "%" in the designer-filled lists "g" and "%", so both slopes start in
            // percent.
            this.comboBoxPendenzaUnita.SelectedIndex = 1;
            this.comboBoxPendenzaUnita2.SelectedIndex = 1;
            // The same custom variables are offered in both slope lists, after the designer's
            // fixed codes RS to FR.
            List<string> listaParametricheEVariabiliCustom = LeggiParametricheControl.getVariabiliCustom();
            this.comboBoxPendenza.Items.AddRange(listaParametricheEVariabiliCustom.ToArray());
            this.comboBoxPendenza2.Items.AddRange(listaParametricheEVariabiliCustom.ToArray());
            traduciStringhe();
        }

        private void traduciStringhe()
        {
            // Only label2 and label4 are passed through the dictionary; their designer Italian
            // text is the lookup key.
            IDizionarioMgd dizionario = (IDizionarioMgd)IDizionarioFactoryMgd.getFactory().getDizionario("SezioniParametriche.dll");
            label2.Text = dizionario.TrMsg(label2.Text);
            label4.Text = dizionario.TrMsg(label4.Text);
        }

        private void comboBoxVertice_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Only string data is accepted, so a drop can only put text into the point box.
            if (e.Data.GetDataPresent(DataFormats.StringFormat))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void comboBoxVertice_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            string s = (string)e.Data.GetData(DataFormats.StringFormat);
            this.comboBoxVertice.Text = s;
        }

        public event LeggeControlEventHandler LeggeChanged;
        public void OnLeggeChanged()
        {
            // The string is built even when nobody is subscribed.
            LeggeControlEventArgs a = new LeggeControlEventArgs(this.getStringa());
            if (LeggeChanged != null)
            {
                LeggeChanged(this, a);
            }
        }

        public string getStringa()
        {
            // The unit suffix for each slope comes from its own unit combo box, so the two slopes
            // can use different units.
            string parametro1 = GestioneComboBox.percSimbol(comboBoxPendenzaUnita, comboBoxPendenza);
            string parametro2 = GestioneComboBox.percSimbol(comboBoxPendenzaUnita2, comboBoxPendenza2);
            // For point "P1" and slopes "RS" and "CL", the result is "ET(P1;RS" + parametro1 +
            // ";CL" + parametro2 + ")".
            return ("ET("
            + this.comboBoxVertice.Text + ";"
            + this.comboBoxPendenza.Text + parametro1 + ";"
            + this.comboBoxPendenza2.Text + parametro2 + ")");
        }
        private void comboBoxVertice_TextChanged(object sender, System.EventArgs e)
        {
            // If trimming changes the text, the assignment raises TextChanged again, and the
            // nested call sees text that is already trimmed.
            this.comboBoxVertice.Text = this.comboBoxVertice.Text.Trim();
            this.OnLeggeChanged();
        }
        private void comboBoxPendenza_TextChanged(object sender, System.EventArgs e)
        {
            // The event is raised only when pendenzaChanged returns true for the edited text.
            if (GestioneComboBox.pendenzaChanged(this.comboBoxPendenza))
                this.OnLeggeChanged();
        }
        private void comboBoxPendenzaUnita_TextChanged(object sender, System.EventArgs e)
        {
            this.OnLeggeChanged();
        }


        private void comboBoxPendenza2_TextChanged(object sender, System.EventArgs e)
        {
            if (GestioneComboBox.pendenzaChanged(this.comboBoxPendenza2))
                this.OnLeggeChanged();
        }
        private void comboBoxPendenzaUnita2_TextChanged(object sender, System.EventArgs e)
        {
            this.OnLeggeChanged();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Returns null when the path is empty, and the picture box then shows no image.
        /// </summary>
        private static Image GetImage(string path)
        {
            Assembly _assembly = Assembly.GetExecutingAssembly();

            // The path must be the exact manifest resource name, including the namespace prefix.
            if (_assembly != null && !String.IsNullOrEmpty(path))
                return Image.FromStream(_assembly.GetManifestResourceStream(path));

            return null;
        }

        private void InitializeComponent()
        {
            this.comboBoxPendenzaUnita = new System.Windows.Forms.ComboBox();
            this.comboBoxPendenza = new System.Windows.Forms.ComboBox();
            this.comboBoxVertice = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBoxET = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxPendenza2 = new System.Windows.Forms.ComboBox();
            this.comboBoxPendenzaUnita2 = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxET)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxPendenzaUnita
            // 
            this.comboBoxPendenzaUnita.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.comboBoxPendenzaUnita.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPendenzaUnita.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxPendenzaUnita.FormattingEnabled = true;
            this.comboBoxPendenzaUnita.ItemHeight = 13;
            this.comboBoxPendenzaUnita.Items.AddRange(new object[] {
            "g",
            "%"});
            this.comboBoxPendenzaUnita.Location = new System.Drawing.Point(242, 30);
            this.comboBoxPendenzaUnita.Name = "comboBoxPendenzaUnita";
            this.comboBoxPendenzaUnita.Size = new System.Drawing.Size(37, 21);
            this.comboBoxPendenzaUnita.TabIndex = 2;
            this.comboBoxPendenzaUnita.TextChanged += new System.EventHandler(this.comboBoxPendenzaUnita_TextChanged);
            // 
            // comboBoxPendenza
            // 
            this.comboBoxPendenza.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.comboBoxPendenza.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxPendenza.FormattingEnabled = true;
            this.comboBoxPendenza.ItemHeight = 13;
            this.comboBoxPendenza.Items.AddRange(new object[] {
            "RS",
            "RD",
            "CL",
            "CR",
            "FL",
            "FR"});
            this.comboBoxPendenza.Location = new System.Drawing.Point(186, 30);
            this.comboBoxPendenza.Name = "comboBoxPendenza";
            this.comboBoxPendenza.Size = new System.Drawing.Size(55, 21);
            this.comboBoxPendenza.TabIndex = 1;
            this.comboBoxPendenza.TextChanged += new System.EventHandler(this.comboBoxPendenza_TextChanged);
            // 
            // comboBoxVertice
            // 
            this.comboBoxVertice.AllowDrop = true;
            this.comboBoxVertice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.comboBoxVertice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxVertice.FormattingEnabled = true;
            this.comboBoxVertice.ItemHeight = 13;
            this.comboBoxVertice.Location = new System.Drawing.Point(43, 58);
            this.comboBoxVertice.Name = "comboBoxVertice";
            this.comboBoxVertice.Size = new System.Drawing.Size(65, 21);
            this.comboBoxVertice.TabIndex = 0;
            this.comboBoxVertice.TextChanged += new System.EventHandler(this.comboBoxVertice_TextChanged);
            this.comboBoxVertice.DragDrop += new System.Windows.Forms.DragEventHandler(this.comboBoxVertice_DragDrop);
            this.comboBoxVertice.DragEnter += new System.Windows.Forms.DragEventHandler(this.comboBoxVertice_DragEnter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(40, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Punto:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(183, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Pendenza sterro:";
            // 
            // pictureBoxET
            // 
            this.pictureBoxET.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxET.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxET.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxET.Image = GetImage("Quatania.SezioniParametriche.Images.ETBitmap.bmp");
            this.pictureBoxET.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxET.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxET.Name = "pictureBoxET";
            this.pictureBoxET.Size = new System.Drawing.Size(300, 195);
            this.pictureBoxET.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxET.TabIndex = 0;
            this.pictureBoxET.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(183, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Pendenza riporto:";
            // 
            // comboBoxPendenza2
            // 
            this.comboBoxPendenza2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.comboBoxPendenza2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxPendenza2.FormattingEnabled = true;
            this.comboBoxPendenza2.ItemHeight = 13;
            this.comboBoxPendenza2.Items.AddRange(new object[] {
            "RS",
            "RD",
            "CL",
            "CR",
            "FL",
            "FR"});
            this.comboBoxPendenza2.Location = new System.Drawing.Point(186, 71);
            this.comboBoxPendenza2.Name = "comboBoxPendenza2";
            this.comboBoxPendenza2.Size = new System.Drawing.Size(55, 21);
            this.comboBoxPendenza2.TabIndex = 15;
            this.comboBoxPendenza2.TextChanged += new System.EventHandler(this.comboBoxPendenza2_TextChanged);
            // 
            // comboBoxPendenzaUnita2
            // 
            this.comboBoxPendenzaUnita2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.comboBoxPendenzaUnita2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPendenzaUnita2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxPendenzaUnita2.FormattingEnabled = true;
            this.comboBoxPendenzaUnita2.ItemHeight = 13;
            this.comboBoxPendenzaUnita2.Items.AddRange(new object[] {
            "g",
            "%"});
            this.comboBoxPendenzaUnita2.Location = new System.Drawing.Point(242, 71);
            this.comboBoxPendenzaUnita2.Name = "comboBoxPendenzaUnita2";
            this.comboBoxPendenzaUnita2.Size = new System.Drawing.Size(37, 21);
            this.comboBoxPendenzaUnita2.TabIndex = 16;
            this.comboBoxPendenzaUnita2.TextChanged += new System.EventHandler(this.comboBoxPendenzaUnita2_TextChanged);
            // 
            // ETControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxPendenza2);
            this.Controls.Add(this.comboBoxPendenzaUnita2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBoxVertice);
            this.Controls.Add(this.comboBoxPendenza);
            this.Controls.Add(this.comboBoxPendenzaUnita);
            this.Controls.Add(this.pictureBoxET);
            this.Name = "ETControl";
            this.Size = new System.Drawing.Size(300, 195);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxET)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
