namespace Quatania.cdrilievo
{
    partial class FormGpsToStazLett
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGpsToStazLett));
            this.ck_stazCorr = new System.Windows.Forms.CheckBox();
            this.ck_noCancel = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.b_OK = new System.Windows.Forms.Button();
            this.b_Annulla = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ck_stazCorr
            // 
            this.ck_stazCorr.AutoSize = true;
            this.ck_stazCorr.Location = new System.Drawing.Point(14, 27);
            this.ck_stazCorr.Name = "ck_stazCorr";
            this.ck_stazCorr.Size = new System.Drawing.Size(224, 17);
            this.ck_stazCorr.TabIndex = 0;
            this.ck_stazCorr.Text = "Trasformare solo la stazione GPS corrente";
            this.ck_stazCorr.UseVisualStyleBackColor = true;
            // 
            // ck_noCancel
            // 
            this.ck_noCancel.AutoSize = true;
            this.ck_noCancel.Location = new System.Drawing.Point(14, 54);
            this.ck_noCancel.Name = "ck_noCancel";
            this.ck_noCancel.Size = new System.Drawing.Size(148, 17);
            this.ck_noCancel.TabIndex = 1;
            this.ck_noCancel.Text = "Non cancellare i dati GPS";
            this.ck_noCancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ck_stazCorr);
            this.groupBox1.Controls.Add(this.ck_noCancel);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(267, 84);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Trasformazione dati GPS in Stazioni e Letture";
            // 
            // b_OK
            // 
            this.b_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.b_OK.Location = new System.Drawing.Point(12, 104);
            this.b_OK.Name = "b_OK";
            this.b_OK.Size = new System.Drawing.Size(75, 23);
            this.b_OK.TabIndex = 3;
            this.b_OK.Text = "OK";
            this.b_OK.UseVisualStyleBackColor = true;
            // 
            // b_Annulla
            // 
            this.b_Annulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_Annulla.Location = new System.Drawing.Point(204, 104);
            this.b_Annulla.Name = "b_Annulla";
            this.b_Annulla.Size = new System.Drawing.Size(75, 23);
            this.b_Annulla.TabIndex = 3;
            this.b_Annulla.Text = "Annulla";
            this.b_Annulla.UseVisualStyleBackColor = true;
            // 
            // FormGpsToStazLett
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(294, 135);
            this.Controls.Add(this.b_Annulla);
            this.Controls.Add(this.b_OK);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormGpsToStazLett";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GPS->Stazioni e Letture";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox ck_stazCorr;
        private System.Windows.Forms.CheckBox ck_noCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button b_OK;
        private System.Windows.Forms.Button b_Annulla;
    }
}
