namespace VerificheMotoUniforme
{
    partial class FormDisegnoSezione
    {
        private System.ComponentModel.IContainer components = null;
        private ZedGraph.ZedGraphControl zedgraphlivello;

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
            this.components = new System.ComponentModel.Container();
            this.zedgraphlivello = new ZedGraph.ZedGraphControl();
            this.SuspendLayout();
            // 
            // zedgraphlivello
            // 
            this.zedgraphlivello.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedgraphlivello.Location = new System.Drawing.Point(0, 0);
            this.zedgraphlivello.Name = "zedgraphlivello";
            this.zedgraphlivello.ScrollGrace = 0D;
            this.zedgraphlivello.ScrollMaxX = 0D;
            this.zedgraphlivello.ScrollMaxY = 0D;
            this.zedgraphlivello.ScrollMaxY2 = 0D;
            this.zedgraphlivello.ScrollMinX = 0D;
            this.zedgraphlivello.ScrollMinY = 0D;
            this.zedgraphlivello.ScrollMinY2 = 0D;
            this.zedgraphlivello.Size = new System.Drawing.Size(800, 500);
            this.zedgraphlivello.TabIndex = 0;
            // 
            // FormDisegnoSezione
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.zedgraphlivello);
            this.Name = "FormDisegnoSezione";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormDisegnoSezione";
            this.ResumeLayout(false);

        }
    }
}
