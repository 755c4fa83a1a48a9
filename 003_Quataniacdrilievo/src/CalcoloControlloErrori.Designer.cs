namespace Quatania.cdrilievo
{
    partial class CalcoloControlloErrori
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
            this.SuspendLayout();
            // 
            // CalcoloControlloErrori
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CalcoloControlloErrori";
            this.Size = new System.Drawing.Size(346, 299);
            this.ResumeLayout(false);
        }
    }
}
