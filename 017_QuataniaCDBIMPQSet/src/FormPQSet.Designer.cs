namespace Quatania.CDBIM_PQ_Set
{
    partial class FormPQSet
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

        private static System.Drawing.Image GetImage(string path)
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            if (assembly != null && !string.IsNullOrEmpty(path))
            {
                return System.Drawing.Image.FromStream(assembly.GetManifestResourceStream(path));
            }
            return null;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.b_IfcObj = new System.Windows.Forms.Button();
            this.l_IfcObj = new System.Windows.Forms.Label();
            this.tvPQset = new System.Windows.Forms.TreeView();
            this.cmsTV = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsTV_Aggiungi = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsTV_IDS = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsTV_Elimina = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsTV_Modifica = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsTV_sep1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsTV_bsDD = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsTV_sep2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsTV_ExtendOtherObj = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsTV_DeleteOtherObj = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.b_selent = new System.Windows.Forms.Button();
            this.linkIfc = new System.Windows.Forms.LinkLabel();
            this.b_ok = new System.Windows.Forms.Button();
            this.b_help = new System.Windows.Forms.Button();
            this.b_cancel = new System.Windows.Forms.Button();
            this.cmsDGV = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cms_Extend = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_Delete = new System.Windows.Forms.ToolStripMenuItem();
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
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.cmsTV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.cmsDGV.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.b_selent);
            this.splitContainer1.Panel2.Controls.Add(this.linkIfc);
            this.splitContainer1.Panel2.Controls.Add(this.b_ok);
            this.splitContainer1.Panel2.Controls.Add(this.b_help);
            this.splitContainer1.Panel2.Controls.Add(this.b_cancel);
            this.splitContainer1.Size = new System.Drawing.Size(734, 336);
            this.splitContainer1.SplitterDistance = 298;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer2.Panel2.Controls.Add(this.dgvData);
            this.splitContainer2.Size = new System.Drawing.Size(734, 298);
            this.splitContainer2.SplitterDistance = 300;
            this.splitContainer2.SplitterWidth = 3;
            this.splitContainer2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.b_IfcObj);
            this.splitContainer3.Panel1.Controls.Add(this.l_IfcObj);
            this.splitContainer3.Panel2.Controls.Add(this.tvPQset);
            this.splitContainer3.Size = new System.Drawing.Size(300, 298);
            this.splitContainer3.SplitterDistance = 32;
            this.splitContainer3.SplitterWidth = 2;
            this.splitContainer3.TabIndex = 0;
            // 
            // b_IfcObj
            // 
            this.b_IfcObj.Image = GetImage("Quatania.CDBIM_PQ_Set.Images.arrow_down.png");
            this.b_IfcObj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_IfcObj.Location = new System.Drawing.Point(72, 5);
            this.b_IfcObj.Margin = new System.Windows.Forms.Padding(2);
            this.b_IfcObj.Name = "b_IfcObj";
            this.b_IfcObj.Size = new System.Drawing.Size(212, 20);
            this.b_IfcObj.TabIndex = 1;
            this.b_IfcObj.Text = "obj";
            this.b_IfcObj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.b_IfcObj.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.b_IfcObj.UseVisualStyleBackColor = true;
            // 
            // l_IfcObj
            // 
            this.l_IfcObj.AutoSize = true;
            this.l_IfcObj.Location = new System.Drawing.Point(2, 7);
            this.l_IfcObj.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.l_IfcObj.Name = "l_IfcObj";
            this.l_IfcObj.Size = new System.Drawing.Size(51, 13);
            this.l_IfcObj.TabIndex = 2;
            this.l_IfcObj.Text = "Elemento";
            // 
            // tvPQset
            // 
            this.tvPQset.ContextMenuStrip = this.cmsTV;
            this.tvPQset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvPQset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvPQset.HideSelection = false;
            this.tvPQset.Location = new System.Drawing.Point(0, 0);
            this.tvPQset.Margin = new System.Windows.Forms.Padding(2);
            this.tvPQset.Name = "tvPQset";
            this.tvPQset.Size = new System.Drawing.Size(300, 264);
            this.tvPQset.TabIndex = 0;
            this.tvPQset.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvPQset_BeforeSelect);
            this.tvPQset.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvPQset_AfterSelect);
            this.tvPQset.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvPQset_NodeMouseClick);
            // 
            // cmsTV
            // 
            this.cmsTV.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsTV.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsTV_Aggiungi,
            this.cmsTV_IDS,
            this.cmsTV_Elimina,
            this.cmsTV_Modifica,
            this.cmsTV_sep1,
            this.cmsTV_bsDD,
            this.cmsTV_sep2,
            this.cmsTV_ExtendOtherObj,
            this.cmsTV_DeleteOtherObj});
            this.cmsTV.Name = "cmsTV";
            this.cmsTV.Size = new System.Drawing.Size(178, 170);
            // 
            // cmsTV_Aggiungi
            // 
            this.cmsTV_Aggiungi.Name = "cmsTV_Aggiungi";
            this.cmsTV_Aggiungi.Size = new System.Drawing.Size(177, 22);
            this.cmsTV_Aggiungi.Text = "Nuovo";
            this.cmsTV_Aggiungi.Click += new System.EventHandler(this.cmsTV_Aggiungi_Click);
            // 
            // cmsTV_IDS
            // 
            this.cmsTV_IDS.Name = "cmsTV_IDS";
            this.cmsTV_IDS.Size = new System.Drawing.Size(177, 22);
            this.cmsTV_IDS.Text = "Importa da IDS";
            this.cmsTV_IDS.Click += new System.EventHandler(this.cmsTV_IDS_Click);
            // 
            // cmsTV_Elimina
            // 
            this.cmsTV_Elimina.Name = "cmsTV_Elimina";
            this.cmsTV_Elimina.Size = new System.Drawing.Size(177, 22);
            this.cmsTV_Elimina.Text = "Elimina";
            this.cmsTV_Elimina.Click += new System.EventHandler(this.cmsTV_Elimina_Click);
            // 
            // cmsTV_Modifica
            // 
            this.cmsTV_Modifica.Name = "cmsTV_Modifica";
            this.cmsTV_Modifica.Size = new System.Drawing.Size(177, 22);
            this.cmsTV_Modifica.Text = "Modifica";
            this.cmsTV_Modifica.Click += new System.EventHandler(this.cmsTV_Modifica_Click);
            // 
            // cmsTV_sep1
            // 
            this.cmsTV_sep1.Name = "cmsTV_sep1";
            this.cmsTV_sep1.Size = new System.Drawing.Size(174, 6);
            // 
            // cmsTV_bsDD
            // 
            this.cmsTV_bsDD.Name = "cmsTV_bsDD";
            this.cmsTV_bsDD.Size = new System.Drawing.Size(177, 22);
            this.cmsTV_bsDD.Text = "Nuovo da bsDD";
            this.cmsTV_bsDD.Click += new System.EventHandler(this.cmsTV_BSDD);
            // 
            // cmsTV_sep2
            // 
            this.cmsTV_sep2.Name = "cmsTV_sep2";
            this.cmsTV_sep2.Size = new System.Drawing.Size(174, 6);
            // 
            // cmsTV_ExtendOtherObj
            // 
            this.cmsTV_ExtendOtherObj.Name = "cmsTV_ExtendOtherObj";
            this.cmsTV_ExtendOtherObj.Size = new System.Drawing.Size(177, 22);
            this.cmsTV_ExtendOtherObj.Text = "Estendi ad altri tipi";
            this.cmsTV_ExtendOtherObj.Click += new System.EventHandler(this.cmsTV_ExtendPQset);
            // 
            // cmsTV_DeleteOtherObj
            // 
            this.cmsTV_DeleteOtherObj.Name = "cmsTV_DeleteOtherObj";
            this.cmsTV_DeleteOtherObj.Size = new System.Drawing.Size(177, 22);
            this.cmsTV_DeleteOtherObj.Text = "Rimuovi da altri tipi";
            this.cmsTV_DeleteOtherObj.Click += new System.EventHandler(this.cmsTV_ExtendPQset);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(0, 0);
            this.dgvData.Margin = new System.Windows.Forms.Padding(2);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowHeadersWidth = 51;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvData.Size = new System.Drawing.Size(431, 298);
            this.dgvData.TabIndex = 0;
            this.dgvData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellContentClick);
            this.dgvData.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvData_CellMouseDown);
            this.dgvData.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvData_CellValidating);
            this.dgvData.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvData_DataError);
            // 
            // b_selent
            // 
            this.b_selent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_selent.Image = GetImage("Quatania.CDBIM_PQ_Set.Images.select.png");
            this.b_selent.Location = new System.Drawing.Point(9, 5);
            this.b_selent.Margin = new System.Windows.Forms.Padding(2);
            this.b_selent.Name = "b_selent";
            this.b_selent.Size = new System.Drawing.Size(25, 25);
            this.b_selent.TabIndex = 2;
            this.b_selent.UseVisualStyleBackColor = true;
            // 
            // linkIfc
            // 
            this.linkIfc.AutoSize = true;
            this.linkIfc.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkIfc.Location = new System.Drawing.Point(9, 11);
            this.linkIfc.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.linkIfc.Name = "linkIfc";
            this.linkIfc.Size = new System.Drawing.Size(192, 13);
            this.linkIfc.TabIndex = 1;
            this.linkIfc.TabStop = true;
            this.linkIfc.Text = "linkIfc_documentazione per pset e qset";
            // 
            // b_ok
            // 
            this.b_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.b_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.b_ok.Location = new System.Drawing.Point(551, 5);
            this.b_ok.Margin = new System.Windows.Forms.Padding(2);
            this.b_ok.Name = "b_ok";
            this.b_ok.Size = new System.Drawing.Size(56, 25);
            this.b_ok.TabIndex = 0;
            this.b_ok.Text = "OK";
            this.b_ok.UseVisualStyleBackColor = true;
            // 
            // b_help
            // 
            this.b_help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.b_help.Location = new System.Drawing.Point(672, 5);
            this.b_help.Margin = new System.Windows.Forms.Padding(2);
            this.b_help.Name = "b_help";
            this.b_help.Size = new System.Drawing.Size(56, 25);
            this.b_help.TabIndex = 0;
            this.b_help.Text = "?";
            this.b_help.UseVisualStyleBackColor = true;
            this.b_help.Click += new System.EventHandler(this.b_help_Click);
            // 
            // b_cancel
            // 
            this.b_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.b_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancel.Location = new System.Drawing.Point(612, 5);
            this.b_cancel.Margin = new System.Windows.Forms.Padding(2);
            this.b_cancel.Name = "b_cancel";
            this.b_cancel.Size = new System.Drawing.Size(56, 25);
            this.b_cancel.TabIndex = 0;
            this.b_cancel.Text = "Annulla";
            this.b_cancel.UseVisualStyleBackColor = true;
            // 
            // cmsDGV
            // 
            this.cmsDGV.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsDGV.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cms_Extend,
            this.cms_Delete});
            this.cmsDGV.Name = "cmsDGV";
            this.cmsDGV.Size = new System.Drawing.Size(111, 48);
            // 
            // cms_Extend
            // 
            this.cms_Extend.CheckOnClick = true;
            this.cms_Extend.Name = "cms_Extend";
            this.cms_Extend.Size = new System.Drawing.Size(110, 22);
            this.cms_Extend.Text = "Extend";
            this.cms_Extend.Click += new System.EventHandler(this.cms_Extend_Click);
            // 
            // cms_Delete
            // 
            this.cms_Delete.Name = "cms_Delete";
            this.cms_Delete.Size = new System.Drawing.Size(110, 22);
            this.cms_Delete.Text = "Delete";
            this.cms_Delete.Click += new System.EventHandler(this.cms_DeleteCellsContent);
            // 
            // FormPQSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 336);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(229, 161);
            this.Name = "FormPQSet";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Proprietà e Quantità";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPQSet_FormClosing);
            this.Shown += new System.EventHandler(this.FormPQSet_Shown);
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
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.cmsTV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.cmsDGV.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TreeView tvPQset;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.Button b_cancel;
        private System.Windows.Forms.Button b_ok;
        private System.Windows.Forms.ContextMenuStrip cmsTV;
        private System.Windows.Forms.ToolStripMenuItem cmsTV_Aggiungi;
        private System.Windows.Forms.ToolStripMenuItem cmsTV_Elimina;
        private System.Windows.Forms.ToolStripMenuItem cmsTV_Modifica;
        private System.Windows.Forms.Label l_IfcObj;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.ContextMenuStrip cmsDGV;
        private System.Windows.Forms.ToolStripMenuItem cms_Extend;
        private System.Windows.Forms.Button b_help;
        private System.Windows.Forms.Button b_IfcObj;
        private System.Windows.Forms.ToolStripSeparator cmsTV_sep2;
        private System.Windows.Forms.ToolStripMenuItem cmsTV_ExtendOtherObj;
        private System.Windows.Forms.ToolStripMenuItem cmsTV_DeleteOtherObj;
        private System.Windows.Forms.ToolStripMenuItem cms_Delete;
        private System.Windows.Forms.LinkLabel linkIfc;
        private System.Windows.Forms.Button b_selent;
        private System.Windows.Forms.ToolStripSeparator cmsTV_sep1;
        private System.Windows.Forms.ToolStripMenuItem cmsTV_bsDD;
        private System.Windows.Forms.ToolStripMenuItem cmsTV_IDS;
        private System.Windows.Forms.SplitContainer splitContainer1;
    }
}
