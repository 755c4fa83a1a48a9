namespace Quatania.cdrilievo
{
    partial class elencoCodici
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(elencoCodici));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.buttonNuovo = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.buttonSalva = new System.Windows.Forms.Button();
            this.buttonApri = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.buttonNuovo);
            this.splitContainer1.Panel2.Controls.Add(this.button3);
            this.splitContainer1.Panel2.Controls.Add(this.buttonSalva);
            this.splitContainer1.Panel2.Controls.Add(this.buttonApri);
            this.splitContainer1.Size = new System.Drawing.Size(322, 478);
            this.splitContainer1.SplitterDistance = 421;
            this.splitContainer1.TabIndex = 0;
            // 
            // buttonNuovo
            // 
            this.buttonNuovo.Location = new System.Drawing.Point(114, 18);
            this.buttonNuovo.Name = "buttonNuovo";
            this.buttonNuovo.Size = new System.Drawing.Size(63, 23);
            this.buttonNuovo.TabIndex = 3;
            this.buttonNuovo.Text = "Nuovo";
            this.buttonNuovo.UseVisualStyleBackColor = true;
            this.buttonNuovo.Click += new System.EventHandler(this.buttonNuovo_Click);
            // 
            // button3
            // 
            this.button3.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button3.Location = new System.Drawing.Point(12, 18);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(63, 23);
            this.button3.TabIndex = 2;
            this.button3.Text = "Ok";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // buttonSalva
            // 
            this.buttonSalva.Location = new System.Drawing.Point(252, 18);
            this.buttonSalva.Name = "buttonSalva";
            this.buttonSalva.Size = new System.Drawing.Size(63, 23);
            this.buttonSalva.TabIndex = 1;
            this.buttonSalva.Text = "Salva";
            this.buttonSalva.UseVisualStyleBackColor = true;
            this.buttonSalva.Click += new System.EventHandler(this.buttonSalva_Click);
            // 
            // buttonApri
            // 
            this.buttonApri.Location = new System.Drawing.Point(183, 18);
            this.buttonApri.Name = "buttonApri";
            this.buttonApri.Size = new System.Drawing.Size(63, 23);
            this.buttonApri.TabIndex = 0;
            this.buttonApri.Text = "Apri";
            this.buttonApri.UseVisualStyleBackColor = true;
            this.buttonApri.Click += new System.EventHandler(this.buttonApri_Click);
            // 
            // elencoCodici
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(322, 478);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "elencoCodici";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Elenco Codici";
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button buttonSalva;
        private System.Windows.Forms.Button buttonApri;
        private System.Windows.Forms.Button buttonNuovo;
    }
}
