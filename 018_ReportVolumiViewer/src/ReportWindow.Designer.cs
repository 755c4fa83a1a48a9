namespace ReportVolumiViewer
{
    using System.Windows.Forms;

    partial class ReportWindow : Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportWindow));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.fileStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.salvaComputoInCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.apriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.copiaSelezioneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copiaTuttoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selezionaTuttoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButtonOptions = new System.Windows.Forms.ToolStripDropDownButton();
            this.intestazioniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.previousSectionToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.nextSectionToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileStripDropDownButton1,
            this.editStripDropDownButton,
            this.toolStripDropDownButtonOptions,
            this.toolStripSeparator1,
            this.toolStripButton4,
            this.previousSectionToolStripButton,
            this.nextSectionToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(608, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // fileStripDropDownButton1
            // 
            this.fileStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.fileStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.apriToolStripMenuItem,
            this.salvaComputoInCSVToolStripMenuItem});
            this.fileStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("fileStripDropDownButton1.Image")));
            this.fileStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fileStripDropDownButton1.Name = "fileStripDropDownButton1";
            this.fileStripDropDownButton1.Size = new System.Drawing.Size(38, 22);
            this.fileStripDropDownButton1.Text = "File";
            // 
            // salvaComputoInCSVToolStripMenuItem
            // 
            this.salvaComputoInCSVToolStripMenuItem.Name = "salvaComputoInCSVToolStripMenuItem";
            this.salvaComputoInCSVToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.salvaComputoInCSVToolStripMenuItem.Text = "Salva computo in CSV";
            this.salvaComputoInCSVToolStripMenuItem.Click += new System.EventHandler(this.salvaComputoInCSVToolStripMenuItem_Click);
            // 
            // apriToolStripMenuItem
            // 
            this.apriToolStripMenuItem.Name = "apriToolStripMenuItem";
            this.apriToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.apriToolStripMenuItem.Text = "Apri";
            this.apriToolStripMenuItem.Click += new System.EventHandler(this.apriToolStripMenuItem_Click);
            // 
            // editStripDropDownButton
            // 
            this.editStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.editStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copiaSelezioneToolStripMenuItem,
            this.copiaTuttoToolStripMenuItem,
            this.selezionaTuttoToolStripMenuItem});
            this.editStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("editStripDropDownButton.Image")));
            this.editStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editStripDropDownButton.Name = "editStripDropDownButton";
            this.editStripDropDownButton.Size = new System.Drawing.Size(67, 22);
            this.editStripDropDownButton.Text = "Modifica";
            // 
            // copiaSelezioneToolStripMenuItem
            // 
            this.copiaSelezioneToolStripMenuItem.Name = "copiaSelezioneToolStripMenuItem";
            this.copiaSelezioneToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.copiaSelezioneToolStripMenuItem.Text = "Copia selezione";
            this.copiaSelezioneToolStripMenuItem.Click += new System.EventHandler(this.copiaSelezioneToolStripMenuItem_Click);
            // 
            // copiaTuttoToolStripMenuItem
            // 
            this.copiaTuttoToolStripMenuItem.Name = "copiaTuttoToolStripMenuItem";
            this.copiaTuttoToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.copiaTuttoToolStripMenuItem.Text = "Copia tutto";
            this.copiaTuttoToolStripMenuItem.Click += new System.EventHandler(this.copiaTuttoToolStripMenuItem_Click);
            // 
            // selezionaTuttoToolStripMenuItem
            // 
            this.selezionaTuttoToolStripMenuItem.Name = "selezionaTuttoToolStripMenuItem";
            this.selezionaTuttoToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.selezionaTuttoToolStripMenuItem.Text = "Seleziona tutto";
            this.selezionaTuttoToolStripMenuItem.Click += new System.EventHandler(this.selezionaTuttoToolStripMenuItem_Click);
            // 
            // toolStripDropDownButtonOptions
            // 
            this.toolStripDropDownButtonOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButtonOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.intestazioniToolStripMenuItem});
            this.toolStripDropDownButtonOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonOptions.Name = "toolStripDropDownButtonOptions";
            this.toolStripDropDownButtonOptions.Size = new System.Drawing.Size(61, 22);
            this.toolStripDropDownButtonOptions.Text = "Opzioni";
            // 
            // intestazioniToolStripMenuItem
            // 
            this.intestazioniToolStripMenuItem.Name = "intestazioniToolStripMenuItem";
            this.intestazioniToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.intestazioniToolStripMenuItem.Text = "Intestazioni";
            this.intestazioniToolStripMenuItem.Click += new System.EventHandler(this.intestazioniToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton4.Enabled = false;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(130, 22);
            this.toolStripButton4.Text = "Evidenzia inizio sezioni";
            this.toolStripButton4.ToolTipText = "Evidenzia inizio sezioni";
            this.toolStripButton4.Visible = false;
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // previousSectionToolStripButton
            // 
            this.previousSectionToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.previousSectionToolStripButton.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.previousSectionToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("previousSectionToolStripButton.Image")));
            this.previousSectionToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previousSectionToolStripButton.Name = "previousSectionToolStripButton";
            this.previousSectionToolStripButton.Size = new System.Drawing.Size(30, 22);
            this.previousSectionToolStripButton.Text = "<<";
            this.previousSectionToolStripButton.Click += new System.EventHandler(this.previousSectionToolStripButton_Click);
            // 
            // nextSectionToolStripButton
            // 
            this.nextSectionToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.nextSectionToolStripButton.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nextSectionToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("nextSectionToolStripButton.Image")));
            this.nextSectionToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nextSectionToolStripButton.Name = "nextSectionToolStripButton";
            this.nextSectionToolStripButton.Size = new System.Drawing.Size(30, 22);
            this.nextSectionToolStripButton.Text = ">>";
            this.nextSectionToolStripButton.Click += new System.EventHandler(this.nextSectionToolStripButton_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dataGridView1.ColumnHeadersVisible = false;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 25);
            this.dataGridView1.MinimumSize = new System.Drawing.Size(400, 300);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.Size = new System.Drawing.Size(608, 459);
            this.dataGridView1.TabIndex = 1;
            // 
            // ReportWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(608, 484);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReportWindow";
            this.Text = "Civil Design - report calcolo volumi";
            this.Load += new System.EventHandler(this.ReportWindow_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        protected ToolStrip toolStrip1;
        protected ToolStripButton toolStripButton4;
        protected ToolStripDropDownButton fileStripDropDownButton1;
        protected ToolStripMenuItem salvaComputoInCSVToolStripMenuItem;
        protected ToolStripMenuItem apriToolStripMenuItem;
        protected ToolStripDropDownButton editStripDropDownButton;
        protected ToolStripMenuItem copiaSelezioneToolStripMenuItem;
        protected ToolStripMenuItem copiaTuttoToolStripMenuItem;
        protected ToolStripMenuItem selezionaTuttoToolStripMenuItem;
        protected DataGridView dataGridView1;
        protected ToolStripButton nextSectionToolStripButton;
        protected ToolStripButton previousSectionToolStripButton;
        protected ToolStripDropDownButton toolStripDropDownButtonOptions;
        protected ToolStripMenuItem intestazioniToolStripMenuItem;
        protected ToolStripSeparator toolStripSeparator1;

    }
}
