namespace Quatania.CDBIM_Objects
{
    partial class UC_TreeObj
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tvObj = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // tvObj
            // 
            this.tvObj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvObj.HideSelection = false;
            this.tvObj.Location = new System.Drawing.Point(0, 0);
            this.tvObj.Name = "tvObj";
            this.tvObj.Size = new System.Drawing.Size(290, 410);
            this.tvObj.TabIndex = 0;
            // 
            // UC_TreeObj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvObj);
            this.Name = "UC_TreeObj";
            this.Size = new System.Drawing.Size(290, 410);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TreeView tvObj;
    }
}
