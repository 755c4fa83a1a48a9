namespace Quatania.cdrilievo
{
    partial class FormErroriLetture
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.b_OK = new System.Windows.Forms.Button();
            this.lv_errori = new System.Windows.Forms.ListView();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.b_OK);
            this.panel1.Controls.Add(this.lv_errori);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(300, 120);
            this.panel1.TabIndex = 0;
            // 
            // b_OK
            // 
            this.b_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.b_OK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_OK.Location = new System.Drawing.Point(3, 95);
            this.b_OK.Name = "b_OK";
            this.b_OK.Size = new System.Drawing.Size(27, 20);
            this.b_OK.TabIndex = 1;
            this.b_OK.Text = "X";
            this.b_OK.UseVisualStyleBackColor = true;
            this.b_OK.Click += new System.EventHandler(this.b_OK_Click);
            // 
            // lv_errori
            // 
            this.lv_errori.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_errori.GridLines = true;
            this.lv_errori.HideSelection = false;
            this.lv_errori.Location = new System.Drawing.Point(0, 0);
            this.lv_errori.Name = "lv_errori";
            this.lv_errori.Size = new System.Drawing.Size(298, 118);
            this.lv_errori.TabIndex = 2;
            this.lv_errori.UseCompatibleStateImageBehavior = false;
            this.lv_errori.View = System.Windows.Forms.View.Details;
            // 
            // FormErroriLetture
            // 
            this.AcceptButton = this.b_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_OK;
            this.ClientSize = new System.Drawing.Size(300, 120);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FormErroriLetture";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Errori letture";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button b_OK;
        private System.Windows.Forms.ListView lv_errori;
    }
}
