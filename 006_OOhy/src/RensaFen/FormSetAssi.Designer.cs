namespace RensaFen
{
    partial class FormSetAssi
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxXmaj = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxXmin = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxYmaj = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxYmin = new System.Windows.Forms.TextBox();
            this.buttonOkASP = new System.Windows.Forms.Button();
            this.buttonCancelASP = new System.Windows.Forms.Button();
            this.buttonAutoscale = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 25);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(169, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Intervallo principale Asse-X";
            // 
            // textBoxXmaj
            // 
            this.textBoxXmaj.Location = new System.Drawing.Point(209, 21);
            this.textBoxXmaj.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxXmaj.Name = "textBoxXmaj";
            this.textBoxXmaj.Size = new System.Drawing.Size(81, 22);
            this.textBoxXmaj.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 81);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(178, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Intervallo secondario Asse-X";
            // 
            // textBoxXmin
            // 
            this.textBoxXmin.Location = new System.Drawing.Point(209, 78);
            this.textBoxXmin.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxXmin.Name = "textBoxXmin";
            this.textBoxXmin.Size = new System.Drawing.Size(81, 22);
            this.textBoxXmin.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 138);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(170, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Intervallo principale Asse-Y\r\n";
            // 
            // textBoxYmaj
            // 
            this.textBoxYmaj.Location = new System.Drawing.Point(209, 134);
            this.textBoxYmaj.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxYmaj.Name = "textBoxYmaj";
            this.textBoxYmaj.Size = new System.Drawing.Size(81, 22);
            this.textBoxYmaj.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 194);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(179, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "Intervallo secondario Asse-Y";
            // 
            // textBoxYmin
            // 
            this.textBoxYmin.Location = new System.Drawing.Point(209, 191);
            this.textBoxYmin.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxYmin.Name = "textBoxYmin";
            this.textBoxYmin.Size = new System.Drawing.Size(81, 22);
            this.textBoxYmin.TabIndex = 1;
            // 
            // buttonOkASP
            // 
            this.buttonOkASP.Location = new System.Drawing.Point(16, 284);
            this.buttonOkASP.Margin = new System.Windows.Forms.Padding(4);
            this.buttonOkASP.Name = "buttonOkASP";
            this.buttonOkASP.Size = new System.Drawing.Size(100, 28);
            this.buttonOkASP.TabIndex = 2;
            this.buttonOkASP.Text = "OK";
            this.buttonOkASP.UseVisualStyleBackColor = true;
            this.buttonOkASP.Click += new System.EventHandler(this.buttonOkASP_Click);
            // 
            // buttonCancelASP
            // 
            this.buttonCancelASP.Location = new System.Drawing.Point(192, 284);
            this.buttonCancelASP.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCancelASP.Name = "buttonCancelASP";
            this.buttonCancelASP.Size = new System.Drawing.Size(100, 28);
            this.buttonCancelASP.TabIndex = 2;
            this.buttonCancelASP.Text = "Annulla";
            this.buttonCancelASP.UseVisualStyleBackColor = true;
            this.buttonCancelASP.Click += new System.EventHandler(this.buttonCancelASP_Click);
            // 
            // buttonAutoscale
            // 
            this.buttonAutoscale.Location = new System.Drawing.Point(16, 242);
            this.buttonAutoscale.Margin = new System.Windows.Forms.Padding(4);
            this.buttonAutoscale.Name = "buttonAutoscale";
            this.buttonAutoscale.Size = new System.Drawing.Size(276, 26);
            this.buttonAutoscale.TabIndex = 3;
            this.buttonAutoscale.Text = "Scalatura automatica Assi";
            this.buttonAutoscale.UseVisualStyleBackColor = true;
            this.buttonAutoscale.Click += new System.EventHandler(this.buttonAutoscale_Click);
            // 
            // FormSetAssi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(307, 327);
            this.Controls.Add(this.buttonAutoscale);
            this.Controls.Add(this.buttonCancelASP);
            this.Controls.Add(this.buttonOkASP);
            this.Controls.Add(this.textBoxYmin);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxYmaj);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxXmin);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxXmaj);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(306, 346);
            this.Name = "FormSetAssi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Assi";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxXmaj;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxXmin;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxYmaj;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxYmin;
        private System.Windows.Forms.Button buttonOkASP;
        private System.Windows.Forms.Button buttonCancelASP;
        private System.Windows.Forms.Button buttonAutoscale;
    }
}
