namespace TALVIVIO
{
    partial class FormDefine3DObj
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">true se le risorse gestite devono essere eliminate.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDefine3DObj));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.treeObjs = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.l_mat = new System.Windows.Forms.Label();
            this.b_help = new System.Windows.Forms.Button();
            this.b_ok = new System.Windows.Forms.Button();
            this.b_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.l_mat);
            this.splitContainer1.Panel2.Controls.Add(this.b_help);
            this.splitContainer1.Panel2.Controls.Add(this.b_ok);
            this.splitContainer1.Panel2.Controls.Add(this.b_cancel);
            this.splitContainer1.Size = new System.Drawing.Size(784, 561);
            this.splitContainer1.SplitterDistance = 517;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.treeObjs);
            this.splitContainer2.Size = new System.Drawing.Size(784, 517);
            this.splitContainer2.SplitterDistance = 346;
            this.splitContainer2.TabIndex = 0;
            // 
            // treeObjs
            // 
            this.treeObjs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeObjs.HideSelection = false;
            this.treeObjs.ImageIndex = 0;
            this.treeObjs.ImageList = this.imageList1;
            this.treeObjs.Location = new System.Drawing.Point(0, 0);
            this.treeObjs.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.treeObjs.Name = "treeObjs";
            this.treeObjs.SelectedImageIndex = 0;
            this.treeObjs.Size = new System.Drawing.Size(346, 517);
            this.treeObjs.TabIndex = 0;
            this.treeObjs.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeObjs_BeforeSelect);
            this.treeObjs.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeObjs_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.Images.Add(RES.GetImage("TALVIVIO.Icons.obj3d.png"));
            this.imageList1.Images.Add(RES.GetImage("TALVIVIO.Icons.layer.png"));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "obj3d.png");
            this.imageList1.Images.SetKeyName(1, "layer.png");
            // 
            // l_mat
            // 
            this.l_mat.AutoSize = true;
            this.l_mat.Location = new System.Drawing.Point(9, 12);
            this.l_mat.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.l_mat.Name = "l_mat";
            this.l_mat.Size = new System.Drawing.Size(32, 13);
            this.l_mat.TabIndex = 1;
            this.l_mat.Text = "l_mat";
            // 
            // b_help
            // 
            this.b_help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.b_help.Location = new System.Drawing.Point(704, 7);
            this.b_help.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.b_help.Name = "b_help";
            this.b_help.Size = new System.Drawing.Size(74, 23);
            this.b_help.TabIndex = 0;
            this.b_help.Text = "?";
            this.b_help.UseVisualStyleBackColor = true;
            this.b_help.Click += new System.EventHandler(this.b_help_Click);
            // 
            // b_ok
            // 
            this.b_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.b_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.b_ok.Location = new System.Drawing.Point(547, 7);
            this.b_ok.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.b_ok.Name = "b_ok";
            this.b_ok.Size = new System.Drawing.Size(74, 23);
            this.b_ok.TabIndex = 0;
            this.b_ok.Text = "OK";
            this.b_ok.UseVisualStyleBackColor = true;
            // 
            // b_cancel
            // 
            this.b_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.b_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancel.Location = new System.Drawing.Point(626, 7);
            this.b_cancel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.b_cancel.Name = "b_cancel";
            this.b_cancel.Size = new System.Drawing.Size(74, 23);
            this.b_cancel.TabIndex = 0;
            this.b_cancel.Text = "Annulla";
            this.b_cancel.UseVisualStyleBackColor = true;
            // 
            // FormDefine3DObj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 479);
            this.Name = "FormDefine3DObj";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDefine3DObj_FormClosing);
            this.SizeChanged += new System.EventHandler(this.FormDefine3DObj_SizeChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TreeView treeObjs;
        private System.Windows.Forms.Button b_help;
        private System.Windows.Forms.Button b_ok;
        private System.Windows.Forms.Button b_cancel;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label l_mat;
    }
}
