namespace Quatania.SezioniParametriche
{
    partial class YControl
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

        private static System.Drawing.Image GetImage(string path)
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            if (assembly != null && !string.IsNullOrEmpty(path))
                return System.Drawing.Image.FromStream(assembly.GetManifestResourceStream(path));
            return null;
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxSopraelevazione = new System.Windows.Forms.ComboBox();
            this.comboBoxQuote = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBoxYH = new System.Windows.Forms.PictureBox();
            this.pictureBoxY = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxYH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxY)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxSopraelevazione
            // 
            this.comboBoxSopraelevazione.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.comboBoxSopraelevazione.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSopraelevazione.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxSopraelevazione.FormattingEnabled = true;
            this.comboBoxSopraelevazione.Items.AddRange(new object[] {
            "-",
            "+HS",
            "+HD",
            "-HS",
            "-HD"});
            this.comboBoxSopraelevazione.Location = new System.Drawing.Point(81, 83);
            this.comboBoxSopraelevazione.Name = "comboBoxSopraelevazione";
            this.comboBoxSopraelevazione.Size = new System.Drawing.Size(57, 21);
            this.comboBoxSopraelevazione.TabIndex = 1;
            this.comboBoxSopraelevazione.SelectedIndexChanged += new System.EventHandler(this.comboBoxSopraelevazione_SelectedIndexChanged);
            this.comboBoxSopraelevazione.TextChanged += new System.EventHandler(this.comboBoxSopraelevazione_TextChanged);
            // 
            // comboBoxQuote
            // 
            this.comboBoxQuote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.comboBoxQuote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxQuote.FormattingEnabled = true;
            this.comboBoxQuote.Location = new System.Drawing.Point(42, 3);
            this.comboBoxQuote.Name = "comboBoxQuote";
            this.comboBoxQuote.Size = new System.Drawing.Size(96, 21);
            this.comboBoxQuote.TabIndex = 0;
            this.comboBoxQuote.TextChanged += new System.EventHandler(this.comboBoxQuote_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Quote:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(3, 91);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Sopraelevaz.:";
            // 
            // pictureBoxYH
            // 
            this.pictureBoxYH.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxYH.Image = GetImage("Quatania.SezioniParametriche.Images.YHBitmap.bmp");
            this.pictureBoxYH.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxYH.Location = new System.Drawing.Point(0, 75);
            this.pictureBoxYH.Name = "pictureBoxYH";
            this.pictureBoxYH.Size = new System.Drawing.Size(141, 75);
            this.pictureBoxYH.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxYH.TabIndex = 1;
            this.pictureBoxYH.TabStop = false;
            // 
            // pictureBoxY
            // 
            this.pictureBoxY.Image = GetImage("Quatania.SezioniParametriche.Images.YBitmap.bmp");
            this.pictureBoxY.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxY.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxY.Name = "pictureBoxY";
            this.pictureBoxY.Size = new System.Drawing.Size(141, 75);
            this.pictureBoxY.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxY.TabIndex = 0;
            this.pictureBoxY.TabStop = false;
            // 
            // YControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(214)))));
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxQuote);
            this.Controls.Add(this.comboBoxSopraelevazione);
            this.Controls.Add(this.pictureBoxYH);
            this.Controls.Add(this.pictureBoxY);
            this.Name = "YControl";
            this.Size = new System.Drawing.Size(141, 151);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxYH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxY)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxY;
        private System.Windows.Forms.PictureBox pictureBoxYH;
        public System.Windows.Forms.ComboBox comboBoxSopraelevazione;
        public System.Windows.Forms.ComboBox comboBoxQuote;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
