namespace Quatania.cdrilievo
{
    partial class CalcoloCompensazione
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
            this.groupBoxCompensazione = new System.Windows.Forms.GroupBox();
            this.textBoxIncrementoMin = new System.Windows.Forms.TextBox();
            this.textBoxNumeroIterazioni = new System.Windows.Forms.TextBox();
            this.labelIncrementoMin = new System.Windows.Forms.Label();
            this.labelNumeroIterazioni = new System.Windows.Forms.Label();
            this.radioButtonCompensazione6 = new System.Windows.Forms.RadioButton();
            this.radioButtonCompensazione5 = new System.Windows.Forms.RadioButton();
            this.radioButtonCompensazione4 = new System.Windows.Forms.RadioButton();
            this.radioButtonCompensazione3 = new System.Windows.Forms.RadioButton();
            this.radioButtonCompensazione2 = new System.Windows.Forms.RadioButton();
            this.radioButtonCompensazione1 = new System.Windows.Forms.RadioButton();
            this.radioButtonCompensazione0 = new System.Windows.Forms.RadioButton();
            this.groupBoxCompensazione.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxCompensazione
            // 
            this.groupBoxCompensazione.Controls.Add(this.textBoxIncrementoMin);
            this.groupBoxCompensazione.Controls.Add(this.textBoxNumeroIterazioni);
            this.groupBoxCompensazione.Controls.Add(this.labelIncrementoMin);
            this.groupBoxCompensazione.Controls.Add(this.labelNumeroIterazioni);
            this.groupBoxCompensazione.Controls.Add(this.radioButtonCompensazione6);
            this.groupBoxCompensazione.Controls.Add(this.radioButtonCompensazione5);
            this.groupBoxCompensazione.Controls.Add(this.radioButtonCompensazione4);
            this.groupBoxCompensazione.Controls.Add(this.radioButtonCompensazione3);
            this.groupBoxCompensazione.Controls.Add(this.radioButtonCompensazione2);
            this.groupBoxCompensazione.Controls.Add(this.radioButtonCompensazione1);
            this.groupBoxCompensazione.Controls.Add(this.radioButtonCompensazione0);
            this.groupBoxCompensazione.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxCompensazione.Location = new System.Drawing.Point(0, 0);
            this.groupBoxCompensazione.Name = "groupBoxCompensazione";
            this.groupBoxCompensazione.Size = new System.Drawing.Size(440, 303);
            this.groupBoxCompensazione.TabIndex = 0;
            this.groupBoxCompensazione.TabStop = false;
            this.groupBoxCompensazione.Text = "groupBox1";
            // 
            // textBoxIncrementoMin
            // 
            this.textBoxIncrementoMin.Location = new System.Drawing.Point(250, 234);
            this.textBoxIncrementoMin.Name = "textBoxIncrementoMin";
            this.textBoxIncrementoMin.Size = new System.Drawing.Size(81, 20);
            this.textBoxIncrementoMin.TabIndex = 10;
            this.textBoxIncrementoMin.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxIncrementoMin_Validating);
            this.textBoxIncrementoMin.Validated += new System.EventHandler(this.textBoxIncrementoMin_Validated);
            // 
            // textBoxNumeroIterazioni
            // 
            this.textBoxNumeroIterazioni.Location = new System.Drawing.Point(250, 209);
            this.textBoxNumeroIterazioni.Name = "textBoxNumeroIterazioni";
            this.textBoxNumeroIterazioni.Size = new System.Drawing.Size(81, 20);
            this.textBoxNumeroIterazioni.TabIndex = 9;
            this.textBoxNumeroIterazioni.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxNumeroIterazioni_Validating);
            this.textBoxNumeroIterazioni.Validated += new System.EventHandler(this.textBoxNumeroIterazioni_Validated);
            // 
            // labelIncrementoMin
            // 
            this.labelIncrementoMin.AutoSize = true;
            this.labelIncrementoMin.Location = new System.Drawing.Point(18, 237);
            this.labelIncrementoMin.Name = "labelIncrementoMin";
            this.labelIncrementoMin.Size = new System.Drawing.Size(35, 13);
            this.labelIncrementoMin.TabIndex = 8;
            this.labelIncrementoMin.Text = "label2";
            // 
            // labelNumeroIterazioni
            // 
            this.labelNumeroIterazioni.AutoSize = true;
            this.labelNumeroIterazioni.Location = new System.Drawing.Point(18, 212);
            this.labelNumeroIterazioni.Name = "labelNumeroIterazioni";
            this.labelNumeroIterazioni.Size = new System.Drawing.Size(35, 13);
            this.labelNumeroIterazioni.TabIndex = 7;
            this.labelNumeroIterazioni.Text = "label1";
            // 
            // radioButtonCompensazione6
            // 
            this.radioButtonCompensazione6.AutoSize = true;
            this.radioButtonCompensazione6.Location = new System.Drawing.Point(18, 164);
            this.radioButtonCompensazione6.Name = "radioButtonCompensazione6";
            this.radioButtonCompensazione6.Size = new System.Drawing.Size(85, 17);
            this.radioButtonCompensazione6.TabIndex = 6;
            this.radioButtonCompensazione6.TabStop = true;
            this.radioButtonCompensazione6.Text = "radioButton7";
            this.radioButtonCompensazione6.UseVisualStyleBackColor = true;
            this.radioButtonCompensazione6.Click += new System.EventHandler(this.radioButtonCompensazione6_Click);
            // 
            // radioButtonCompensazione5
            // 
            this.radioButtonCompensazione5.AutoSize = true;
            this.radioButtonCompensazione5.Location = new System.Drawing.Point(18, 141);
            this.radioButtonCompensazione5.Name = "radioButtonCompensazione5";
            this.radioButtonCompensazione5.Size = new System.Drawing.Size(85, 17);
            this.radioButtonCompensazione5.TabIndex = 5;
            this.radioButtonCompensazione5.TabStop = true;
            this.radioButtonCompensazione5.Text = "radioButton6";
            this.radioButtonCompensazione5.UseVisualStyleBackColor = true;
            this.radioButtonCompensazione5.Click += new System.EventHandler(this.radioButtonCompensazione5_Click);
            // 
            // radioButtonCompensazione4
            // 
            this.radioButtonCompensazione4.AutoSize = true;
            this.radioButtonCompensazione4.Location = new System.Drawing.Point(18, 118);
            this.radioButtonCompensazione4.Name = "radioButtonCompensazione4";
            this.radioButtonCompensazione4.Size = new System.Drawing.Size(85, 17);
            this.radioButtonCompensazione4.TabIndex = 4;
            this.radioButtonCompensazione4.TabStop = true;
            this.radioButtonCompensazione4.Text = "radioButton5";
            this.radioButtonCompensazione4.UseVisualStyleBackColor = true;
            this.radioButtonCompensazione4.Click += new System.EventHandler(this.radioButtonCompensazione4_Click);
            // 
            // radioButtonCompensazione3
            // 
            this.radioButtonCompensazione3.AutoSize = true;
            this.radioButtonCompensazione3.Location = new System.Drawing.Point(18, 95);
            this.radioButtonCompensazione3.Name = "radioButtonCompensazione3";
            this.radioButtonCompensazione3.Size = new System.Drawing.Size(85, 17);
            this.radioButtonCompensazione3.TabIndex = 3;
            this.radioButtonCompensazione3.TabStop = true;
            this.radioButtonCompensazione3.Text = "radioButton4";
            this.radioButtonCompensazione3.UseVisualStyleBackColor = true;
            this.radioButtonCompensazione3.Click += new System.EventHandler(this.radioButtonCompensazione3_Click);
            // 
            // radioButtonCompensazione2
            // 
            this.radioButtonCompensazione2.AutoSize = true;
            this.radioButtonCompensazione2.Location = new System.Drawing.Point(18, 72);
            this.radioButtonCompensazione2.Name = "radioButtonCompensazione2";
            this.radioButtonCompensazione2.Size = new System.Drawing.Size(85, 17);
            this.radioButtonCompensazione2.TabIndex = 2;
            this.radioButtonCompensazione2.TabStop = true;
            this.radioButtonCompensazione2.Text = "radioButton3";
            this.radioButtonCompensazione2.UseVisualStyleBackColor = true;
            this.radioButtonCompensazione2.Click += new System.EventHandler(this.radioButtonCompensazione2_Click);
            // 
            // radioButtonCompensazione1
            // 
            this.radioButtonCompensazione1.AutoSize = true;
            this.radioButtonCompensazione1.Location = new System.Drawing.Point(18, 49);
            this.radioButtonCompensazione1.Name = "radioButtonCompensazione1";
            this.radioButtonCompensazione1.Size = new System.Drawing.Size(85, 17);
            this.radioButtonCompensazione1.TabIndex = 1;
            this.radioButtonCompensazione1.TabStop = true;
            this.radioButtonCompensazione1.Text = "radioButton2";
            this.radioButtonCompensazione1.UseVisualStyleBackColor = true;
            this.radioButtonCompensazione1.Click += new System.EventHandler(this.radioButtonCompensazione1_Click);
            // 
            // radioButtonCompensazione0
            // 
            this.radioButtonCompensazione0.AutoSize = true;
            this.radioButtonCompensazione0.Location = new System.Drawing.Point(18, 26);
            this.radioButtonCompensazione0.Name = "radioButtonCompensazione0";
            this.radioButtonCompensazione0.Size = new System.Drawing.Size(85, 17);
            this.radioButtonCompensazione0.TabIndex = 0;
            this.radioButtonCompensazione0.TabStop = true;
            this.radioButtonCompensazione0.Text = "radioButton1";
            this.radioButtonCompensazione0.UseVisualStyleBackColor = true;
            this.radioButtonCompensazione0.Click += new System.EventHandler(this.radioButtonCompensazione0_Click);
            // 
            // CalcoloCompensazione
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxCompensazione);
            this.Name = "CalcoloCompensazione";
            this.Size = new System.Drawing.Size(440, 303);
            this.groupBoxCompensazione.ResumeLayout(false);
            this.groupBoxCompensazione.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBoxCompensazione;
        private System.Windows.Forms.RadioButton radioButtonCompensazione0;
        private System.Windows.Forms.RadioButton radioButtonCompensazione6;
        private System.Windows.Forms.RadioButton radioButtonCompensazione5;
        private System.Windows.Forms.RadioButton radioButtonCompensazione4;
        private System.Windows.Forms.RadioButton radioButtonCompensazione3;
        private System.Windows.Forms.RadioButton radioButtonCompensazione2;
        private System.Windows.Forms.RadioButton radioButtonCompensazione1;
        private System.Windows.Forms.TextBox textBoxIncrementoMin;
        private System.Windows.Forms.TextBox textBoxNumeroIterazioni;
        private System.Windows.Forms.Label labelIncrementoMin;
        private System.Windows.Forms.Label labelNumeroIterazioni;
    }
}
