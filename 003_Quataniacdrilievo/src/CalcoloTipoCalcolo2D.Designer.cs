namespace Quatania.cdrilievo
{
    partial class CalcoloTipoCalcolo2D
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBoxTipoRiduzioneCart = new System.Windows.Forms.GroupBox();
            this.radioButtonTipoRiduzioneCart2 = new System.Windows.Forms.RadioButton();
            this.radioButtonTipoRiduzioneCart1 = new System.Windows.Forms.RadioButton();
            this.radioButtonTipoRiduzioneCart0 = new System.Windows.Forms.RadioButton();
            this.comboBoxFuso = new System.Windows.Forms.ComboBox();
            this.buttonCalcolaEstMedia = new System.Windows.Forms.Button();
            this.textBoxEstMedia = new System.Windows.Forms.TextBox();
            this.labelFuso = new System.Windows.Forms.Label();
            this.labelEstMedia = new System.Windows.Forms.Label();
            this.groupBoxTipoRiduzione2D = new System.Windows.Forms.GroupBox();
            this.buttonCalcolaRaggio = new System.Windows.Forms.Button();
            this.textBoxRifrazione = new System.Windows.Forms.TextBox();
            this.labelRifrazione = new System.Windows.Forms.Label();
            this.buttonCalcolaQuotaMedia = new System.Windows.Forms.Button();
            this.textBoxRaggio = new System.Windows.Forms.TextBox();
            this.textBoxQuotaMedia = new System.Windows.Forms.TextBox();
            this.textBoxQuotaRif = new System.Windows.Forms.TextBox();
            this.labelRaggio = new System.Windows.Forms.Label();
            this.labelQuotaMedia = new System.Windows.Forms.Label();
            this.labelQuotaRif = new System.Windows.Forms.Label();
            this.radioButtonRiduzione2 = new System.Windows.Forms.RadioButton();
            this.radioButtonRiduzione1 = new System.Windows.Forms.RadioButton();
            this.radioButtonRiduzione0 = new System.Windows.Forms.RadioButton();
            this.groupBoxTipoRiduzioneCart.SuspendLayout();
            this.groupBoxTipoRiduzione2D.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTipoRiduzioneCart
            // 
            this.groupBoxTipoRiduzioneCart.Controls.Add(this.radioButtonTipoRiduzioneCart2);
            this.groupBoxTipoRiduzioneCart.Controls.Add(this.radioButtonTipoRiduzioneCart1);
            this.groupBoxTipoRiduzioneCart.Controls.Add(this.radioButtonTipoRiduzioneCart0);
            this.groupBoxTipoRiduzioneCart.Controls.Add(this.comboBoxFuso);
            this.groupBoxTipoRiduzioneCart.Controls.Add(this.buttonCalcolaEstMedia);
            this.groupBoxTipoRiduzioneCart.Controls.Add(this.textBoxEstMedia);
            this.groupBoxTipoRiduzioneCart.Controls.Add(this.labelFuso);
            this.groupBoxTipoRiduzioneCart.Controls.Add(this.labelEstMedia);
            this.groupBoxTipoRiduzioneCart.Location = new System.Drawing.Point(3, 201);
            this.groupBoxTipoRiduzioneCart.Name = "groupBoxTipoRiduzioneCart";
            this.groupBoxTipoRiduzioneCart.Size = new System.Drawing.Size(432, 95);
            this.groupBoxTipoRiduzioneCart.TabIndex = 18;
            this.groupBoxTipoRiduzioneCart.TabStop = false;
            this.groupBoxTipoRiduzioneCart.Text = "groupBox1";
            // 
            // radioButtonTipoRiduzioneCart2
            // 
            this.radioButtonTipoRiduzioneCart2.AutoSize = true;
            this.radioButtonTipoRiduzioneCart2.Location = new System.Drawing.Point(277, 19);
            this.radioButtonTipoRiduzioneCart2.Name = "radioButtonTipoRiduzioneCart2";
            this.radioButtonTipoRiduzioneCart2.Size = new System.Drawing.Size(85, 17);
            this.radioButtonTipoRiduzioneCart2.TabIndex = 17;
            this.radioButtonTipoRiduzioneCart2.TabStop = true;
            this.radioButtonTipoRiduzioneCart2.Text = "radioButton3";
            this.radioButtonTipoRiduzioneCart2.UseVisualStyleBackColor = true;
            this.radioButtonTipoRiduzioneCart2.Click += new System.EventHandler(this.radioButtonTipoRiduzioneCart2_Click);
            // 
            // radioButtonTipoRiduzioneCart1
            // 
            this.radioButtonTipoRiduzioneCart1.AutoSize = true;
            this.radioButtonTipoRiduzioneCart1.Location = new System.Drawing.Point(140, 19);
            this.radioButtonTipoRiduzioneCart1.Name = "radioButtonTipoRiduzioneCart1";
            this.radioButtonTipoRiduzioneCart1.Size = new System.Drawing.Size(85, 17);
            this.radioButtonTipoRiduzioneCart1.TabIndex = 16;
            this.radioButtonTipoRiduzioneCart1.TabStop = true;
            this.radioButtonTipoRiduzioneCart1.Text = "radioButton2";
            this.radioButtonTipoRiduzioneCart1.UseVisualStyleBackColor = true;
            this.radioButtonTipoRiduzioneCart1.Click += new System.EventHandler(this.radioButtonTipoRiduzioneCart1_Click);
            // 
            // radioButtonTipoRiduzioneCart0
            // 
            this.radioButtonTipoRiduzioneCart0.AutoSize = true;
            this.radioButtonTipoRiduzioneCart0.Location = new System.Drawing.Point(9, 19);
            this.radioButtonTipoRiduzioneCart0.Name = "radioButtonTipoRiduzioneCart0";
            this.radioButtonTipoRiduzioneCart0.Size = new System.Drawing.Size(85, 17);
            this.radioButtonTipoRiduzioneCart0.TabIndex = 15;
            this.radioButtonTipoRiduzioneCart0.TabStop = true;
            this.radioButtonTipoRiduzioneCart0.Text = "radioButton1";
            this.radioButtonTipoRiduzioneCart0.UseVisualStyleBackColor = true;
            this.radioButtonTipoRiduzioneCart0.Click += new System.EventHandler(this.radioButtonTipoRiduzioneCart0_Click);
            // 
            // comboBoxFuso
            // 
            this.comboBoxFuso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFuso.FormattingEnabled = true;
            this.comboBoxFuso.Location = new System.Drawing.Point(211, 68);
            this.comboBoxFuso.Name = "comboBoxFuso";
            this.comboBoxFuso.Size = new System.Drawing.Size(215, 21);
            this.comboBoxFuso.TabIndex = 14;
            this.comboBoxFuso.SelectedIndexChanged += new System.EventHandler(this.comboBoxFuso_SelectedIndexChanged);
            // 
            // buttonCalcolaEstMedia
            // 
            this.buttonCalcolaEstMedia.Location = new System.Drawing.Point(356, 42);
            this.buttonCalcolaEstMedia.Name = "buttonCalcolaEstMedia";
            this.buttonCalcolaEstMedia.Size = new System.Drawing.Size(68, 23);
            this.buttonCalcolaEstMedia.TabIndex = 13;
            this.buttonCalcolaEstMedia.Text = "Calcola...";
            this.buttonCalcolaEstMedia.UseVisualStyleBackColor = true;
            this.buttonCalcolaEstMedia.Click += new System.EventHandler(this.buttonCalcolaEstMedia_Click);
            // 
            // textBoxEstMedia
            // 
            this.textBoxEstMedia.Location = new System.Drawing.Point(259, 45);
            this.textBoxEstMedia.Name = "textBoxEstMedia";
            this.textBoxEstMedia.Size = new System.Drawing.Size(80, 20);
            this.textBoxEstMedia.TabIndex = 8;
            this.textBoxEstMedia.Validated += new System.EventHandler(this.textBoxEstMedia_Validated);
            this.textBoxEstMedia.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxEstMedia_Validating);
            // 
            // labelFuso
            // 
            this.labelFuso.AutoSize = true;
            this.labelFuso.Location = new System.Drawing.Point(6, 71);
            this.labelFuso.Name = "labelFuso";
            this.labelFuso.Size = new System.Drawing.Size(35, 13);
            this.labelFuso.TabIndex = 4;
            this.labelFuso.Text = "label2";
            // 
            // labelEstMedia
            // 
            this.labelEstMedia.AutoSize = true;
            this.labelEstMedia.Location = new System.Drawing.Point(6, 48);
            this.labelEstMedia.Name = "labelEstMedia";
            this.labelEstMedia.Size = new System.Drawing.Size(35, 13);
            this.labelEstMedia.TabIndex = 3;
            this.labelEstMedia.Text = "label1";
            // 
            // groupBoxTipoRiduzione2D
            // 
            this.groupBoxTipoRiduzione2D.Controls.Add(this.buttonCalcolaRaggio);
            this.groupBoxTipoRiduzione2D.Controls.Add(this.textBoxRifrazione);
            this.groupBoxTipoRiduzione2D.Controls.Add(this.labelRifrazione);
            this.groupBoxTipoRiduzione2D.Controls.Add(this.buttonCalcolaQuotaMedia);
            this.groupBoxTipoRiduzione2D.Controls.Add(this.textBoxRaggio);
            this.groupBoxTipoRiduzione2D.Controls.Add(this.textBoxQuotaMedia);
            this.groupBoxTipoRiduzione2D.Controls.Add(this.textBoxQuotaRif);
            this.groupBoxTipoRiduzione2D.Controls.Add(this.labelRaggio);
            this.groupBoxTipoRiduzione2D.Controls.Add(this.labelQuotaMedia);
            this.groupBoxTipoRiduzione2D.Controls.Add(this.labelQuotaRif);
            this.groupBoxTipoRiduzione2D.Controls.Add(this.radioButtonRiduzione2);
            this.groupBoxTipoRiduzione2D.Controls.Add(this.radioButtonRiduzione1);
            this.groupBoxTipoRiduzione2D.Controls.Add(this.radioButtonRiduzione0);
            this.groupBoxTipoRiduzione2D.Location = new System.Drawing.Point(3, 3);
            this.groupBoxTipoRiduzione2D.Name = "groupBoxTipoRiduzione2D";
            this.groupBoxTipoRiduzione2D.Size = new System.Drawing.Size(432, 195);
            this.groupBoxTipoRiduzione2D.TabIndex = 17;
            this.groupBoxTipoRiduzione2D.TabStop = false;
            this.groupBoxTipoRiduzione2D.Text = "groupBox1";
            // 
            // buttonCalcolaRaggio
            // 
            this.buttonCalcolaRaggio.Location = new System.Drawing.Point(356, 141);
            this.buttonCalcolaRaggio.Name = "buttonCalcolaRaggio";
            this.buttonCalcolaRaggio.Size = new System.Drawing.Size(68, 23);
            this.buttonCalcolaRaggio.TabIndex = 16;
            this.buttonCalcolaRaggio.Text = "Calcola...";
            this.buttonCalcolaRaggio.UseVisualStyleBackColor = true;
            this.buttonCalcolaRaggio.Visible = false;
            this.buttonCalcolaRaggio.Click += new System.EventHandler(this.buttonCalcolaRaggio_Click);
            // 
            // textBoxRifrazione
            // 
            this.textBoxRifrazione.AcceptsReturn = true;
            this.textBoxRifrazione.Location = new System.Drawing.Point(259, 167);
            this.textBoxRifrazione.Name = "textBoxRifrazione";
            this.textBoxRifrazione.Size = new System.Drawing.Size(80, 20);
            this.textBoxRifrazione.TabIndex = 15;
            this.textBoxRifrazione.Visible = false;
            this.textBoxRifrazione.Validated += new System.EventHandler(this.textBoxRifrazione_Validated);
            this.textBoxRifrazione.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxRifrazione_Validating);
            // 
            // labelRifrazione
            // 
            this.labelRifrazione.AutoSize = true;
            this.labelRifrazione.Location = new System.Drawing.Point(6, 168);
            this.labelRifrazione.Name = "labelRifrazione";
            this.labelRifrazione.Size = new System.Drawing.Size(35, 13);
            this.labelRifrazione.TabIndex = 14;
            this.labelRifrazione.Text = "label6";
            this.labelRifrazione.Visible = false;
            // 
            // buttonCalcolaQuotaMedia
            // 
            this.buttonCalcolaQuotaMedia.Location = new System.Drawing.Point(356, 117);
            this.buttonCalcolaQuotaMedia.Name = "buttonCalcolaQuotaMedia";
            this.buttonCalcolaQuotaMedia.Size = new System.Drawing.Size(68, 23);
            this.buttonCalcolaQuotaMedia.TabIndex = 13;
            this.buttonCalcolaQuotaMedia.Text = "Calcola...";
            this.buttonCalcolaQuotaMedia.UseVisualStyleBackColor = true;
            this.buttonCalcolaQuotaMedia.Visible = false;
            this.buttonCalcolaQuotaMedia.Click += new System.EventHandler(this.buttonCalcolaQuotaMedia_Click);
            // 
            // textBoxRaggio
            // 
            this.textBoxRaggio.Location = new System.Drawing.Point(259, 143);
            this.textBoxRaggio.Name = "textBoxRaggio";
            this.textBoxRaggio.Size = new System.Drawing.Size(80, 20);
            this.textBoxRaggio.TabIndex = 10;
            this.textBoxRaggio.Visible = false;
            this.textBoxRaggio.Validated += new System.EventHandler(this.textBoxRaggio_Validated);
            this.textBoxRaggio.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxRaggio_Validating);
            // 
            // textBoxQuotaMedia
            // 
            this.textBoxQuotaMedia.Location = new System.Drawing.Point(259, 119);
            this.textBoxQuotaMedia.Name = "textBoxQuotaMedia";
            this.textBoxQuotaMedia.Size = new System.Drawing.Size(80, 20);
            this.textBoxQuotaMedia.TabIndex = 9;
            this.textBoxQuotaMedia.Visible = false;
            this.textBoxQuotaMedia.Validated += new System.EventHandler(this.textBoxQuotaMedia_Validated);
            this.textBoxQuotaMedia.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxQuotaMedia_Validating);
            // 
            // textBoxQuotaRif
            // 
            this.textBoxQuotaRif.Location = new System.Drawing.Point(259, 95);
            this.textBoxQuotaRif.Name = "textBoxQuotaRif";
            this.textBoxQuotaRif.Size = new System.Drawing.Size(80, 20);
            this.textBoxQuotaRif.TabIndex = 8;
            this.textBoxQuotaRif.Visible = false;
            this.textBoxQuotaRif.Validated += new System.EventHandler(this.textBoxQuotaRif_Validated);
            this.textBoxQuotaRif.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxQuotaRif_Validating);
            // 
            // labelRaggio
            // 
            this.labelRaggio.AutoSize = true;
            this.labelRaggio.Location = new System.Drawing.Point(6, 144);
            this.labelRaggio.Name = "labelRaggio";
            this.labelRaggio.Size = new System.Drawing.Size(35, 13);
            this.labelRaggio.TabIndex = 5;
            this.labelRaggio.Text = "label3";
            this.labelRaggio.Visible = false;
            // 
            // labelQuotaMedia
            // 
            this.labelQuotaMedia.AutoSize = true;
            this.labelQuotaMedia.Location = new System.Drawing.Point(6, 120);
            this.labelQuotaMedia.Name = "labelQuotaMedia";
            this.labelQuotaMedia.Size = new System.Drawing.Size(35, 13);
            this.labelQuotaMedia.TabIndex = 4;
            this.labelQuotaMedia.Text = "label2";
            this.labelQuotaMedia.Visible = false;
            // 
            // labelQuotaRif
            // 
            this.labelQuotaRif.AutoSize = true;
            this.labelQuotaRif.Location = new System.Drawing.Point(6, 98);
            this.labelQuotaRif.Name = "labelQuotaRif";
            this.labelQuotaRif.Size = new System.Drawing.Size(35, 13);
            this.labelQuotaRif.TabIndex = 3;
            this.labelQuotaRif.Text = "label1";
            this.labelQuotaRif.Visible = false;
            // 
            // radioButtonRiduzione2
            // 
            this.radioButtonRiduzione2.AutoSize = true;
            this.radioButtonRiduzione2.Location = new System.Drawing.Point(9, 69);
            this.radioButtonRiduzione2.Name = "radioButtonRiduzione2";
            this.radioButtonRiduzione2.Size = new System.Drawing.Size(85, 17);
            this.radioButtonRiduzione2.TabIndex = 2;
            this.radioButtonRiduzione2.TabStop = true;
            this.radioButtonRiduzione2.Text = "radioButton3";
            this.radioButtonRiduzione2.UseVisualStyleBackColor = true;
            this.radioButtonRiduzione2.Click += new System.EventHandler(this.radioButtonRiduzione2_Click);
            // 
            // radioButtonRiduzione1
            // 
            this.radioButtonRiduzione1.AutoSize = true;
            this.radioButtonRiduzione1.Location = new System.Drawing.Point(9, 46);
            this.radioButtonRiduzione1.Name = "radioButtonRiduzione1";
            this.radioButtonRiduzione1.Size = new System.Drawing.Size(85, 17);
            this.radioButtonRiduzione1.TabIndex = 1;
            this.radioButtonRiduzione1.TabStop = true;
            this.radioButtonRiduzione1.Text = "radioButton2";
            this.radioButtonRiduzione1.UseVisualStyleBackColor = true;
            this.radioButtonRiduzione1.Click += new System.EventHandler(this.radioButtonRiduzione1_Click);
            // 
            // radioButtonRiduzione0
            // 
            this.radioButtonRiduzione0.AutoSize = true;
            this.radioButtonRiduzione0.Location = new System.Drawing.Point(9, 23);
            this.radioButtonRiduzione0.Name = "radioButtonRiduzione0";
            this.radioButtonRiduzione0.Size = new System.Drawing.Size(85, 17);
            this.radioButtonRiduzione0.TabIndex = 0;
            this.radioButtonRiduzione0.TabStop = true;
            this.radioButtonRiduzione0.Text = "radioButton1";
            this.radioButtonRiduzione0.UseVisualStyleBackColor = true;
            this.radioButtonRiduzione0.Click += new System.EventHandler(this.radioButtonRiduzione0_Click);
            // 
            // CalcoloTipoCalcolo2D
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxTipoRiduzioneCart);
            this.Controls.Add(this.groupBoxTipoRiduzione2D);
            this.Name = "CalcoloTipoCalcolo2D";
            this.Size = new System.Drawing.Size(440, 303);
            this.groupBoxTipoRiduzioneCart.ResumeLayout(false);
            this.groupBoxTipoRiduzioneCart.PerformLayout();
            this.groupBoxTipoRiduzione2D.ResumeLayout(false);
            this.groupBoxTipoRiduzione2D.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBoxTipoRiduzioneCart;
        private System.Windows.Forms.ComboBox comboBoxFuso;
        private System.Windows.Forms.Button buttonCalcolaEstMedia;
        private System.Windows.Forms.TextBox textBoxEstMedia;
        private System.Windows.Forms.Label labelFuso;
        private System.Windows.Forms.Label labelEstMedia;
        private System.Windows.Forms.GroupBox groupBoxTipoRiduzione2D;
        private System.Windows.Forms.TextBox textBoxRifrazione;
        private System.Windows.Forms.Label labelRifrazione;
        private System.Windows.Forms.Button buttonCalcolaQuotaMedia;
        private System.Windows.Forms.TextBox textBoxRaggio;
        private System.Windows.Forms.TextBox textBoxQuotaMedia;
        private System.Windows.Forms.TextBox textBoxQuotaRif;
        private System.Windows.Forms.Label labelRaggio;
        private System.Windows.Forms.Label labelQuotaMedia;
        private System.Windows.Forms.Label labelQuotaRif;
        private System.Windows.Forms.RadioButton radioButtonRiduzione2;
        private System.Windows.Forms.RadioButton radioButtonRiduzione1;
        private System.Windows.Forms.RadioButton radioButtonRiduzione0;
        private System.Windows.Forms.RadioButton radioButtonTipoRiduzioneCart2;
        private System.Windows.Forms.RadioButton radioButtonTipoRiduzioneCart1;
        private System.Windows.Forms.RadioButton radioButtonTipoRiduzioneCart0;
        private System.Windows.Forms.Button buttonCalcolaRaggio;
    }
}
