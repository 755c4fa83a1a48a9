namespace CDIFCApp
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.treeViewEL = new System.Windows.Forms.TreeView();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.listViewEL = new System.Windows.Forms.ListView();
            this.b_settings = new System.Windows.Forms.Button();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.tb_file = new System.Windows.Forms.TextBox();
            this.buttonEsporta = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.SuspendLayout();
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
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.b_settings);
            this.splitContainer1.Panel2.Controls.Add(this.buttonBrowse);
            this.splitContainer1.Panel2.Controls.Add(this.tb_file);
            this.splitContainer1.Panel2.Controls.Add(this.buttonEsporta);
            this.splitContainer1.Panel2.Controls.Add(this.buttonCancel);
            this.splitContainer1.Panel2.Controls.Add(this.buttonHelp);
            this.splitContainer1.Size = new System.Drawing.Size(734, 411);
            this.splitContainer1.SplitterDistance = 338;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.treeViewEL);
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(734, 338);
            this.splitContainer2.SplitterDistance = 266;
            this.splitContainer2.TabIndex = 0;
            // 
            // treeViewEL
            // 
            this.treeViewEL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewEL.Location = new System.Drawing.Point(0, 0);
            this.treeViewEL.Name = "treeViewEL";
            this.treeViewEL.Size = new System.Drawing.Size(266, 338);
            this.treeViewEL.TabIndex = 0;
            this.treeViewEL.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewEL_BeforeSelect);
            this.treeViewEL.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewEL_AfterSelect);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.listViewEL);
            this.splitContainer3.Size = new System.Drawing.Size(464, 338);
            this.splitContainer3.SplitterDistance = 249;
            this.splitContainer3.TabIndex = 1;
            // 
            // listViewEL
            // 
            this.listViewEL.CheckBoxes = true;
            this.listViewEL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewEL.FullRowSelect = true;
            this.listViewEL.Location = new System.Drawing.Point(0, 0);
            this.listViewEL.Name = "listViewEL";
            this.listViewEL.Size = new System.Drawing.Size(464, 249);
            this.listViewEL.TabIndex = 0;
            this.listViewEL.UseCompatibleStateImageBehavior = false;
            this.listViewEL.View = System.Windows.Forms.View.Details;
            this.listViewEL.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewEL_ColumnClick);
            // 
            // b_settings
            // 
            this.b_settings.Image = GetImage("CDIFCApp.Icons.settings16.png");
            this.b_settings.Location = new System.Drawing.Point(10, 36);
            this.b_settings.Name = "b_settings";
            this.b_settings.Size = new System.Drawing.Size(111, 25);
            this.b_settings.TabIndex = 3;
            this.b_settings.Text = "Impostazioni";
            this.b_settings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_settings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_settings.UseVisualStyleBackColor = true;
            this.b_settings.Click += new System.EventHandler(this.b_settings_Click);
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Image = GetImage("CDIFCApp.Icons.ifc16.png");
            this.buttonBrowse.Location = new System.Drawing.Point(10, 7);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(111, 25);
            this.buttonBrowse.TabIndex = 2;
            this.buttonBrowse.Text = "IFC ...";
            this.buttonBrowse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // tb_file
            // 
            this.tb_file.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_file.Location = new System.Drawing.Point(127, 10);
            this.tb_file.Name = "tb_file";
            this.tb_file.ReadOnly = true;
            this.tb_file.Size = new System.Drawing.Size(595, 20);
            this.tb_file.TabIndex = 1;
            // 
            // buttonEsporta
            // 
            this.buttonEsporta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEsporta.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonEsporta.Image = GetImage("CDIFCApp.Icons.export16.png");
            this.buttonEsporta.Location = new System.Drawing.Point(502, 36);
            this.buttonEsporta.Name = "buttonEsporta";
            this.buttonEsporta.Size = new System.Drawing.Size(86, 25);
            this.buttonEsporta.TabIndex = 0;
            this.buttonEsporta.Text = "Esporta";
            this.buttonEsporta.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonEsporta.UseVisualStyleBackColor = true;
            this.buttonEsporta.Click += new System.EventHandler(this.buttonEsporta_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(594, 36);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(61, 25);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "Annulla";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.Location = new System.Drawing.Point(661, 37);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(61, 25);
            this.buttonHelp.TabIndex = 0;
            this.buttonHelp.Text = "?";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(734, 411);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShowIcon = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Esportazione IFC";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.TextBox tb_file;
        private System.Windows.Forms.Button buttonEsporta;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.TreeView treeViewEL;
        private System.Windows.Forms.ListView listViewEL;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Button b_settings;
    }
}
