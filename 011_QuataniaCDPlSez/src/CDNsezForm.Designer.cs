namespace Quatania.CDPlSez
{
	public partial class CDNsezForm : System.Windows.Forms.Form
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Ok = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.Aiuto = new System.Windows.Forms.Button();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.panelTop = new System.Windows.Forms.Panel();
			this.groupBoxAsse = new System.Windows.Forms.GroupBox();
			this.textBoxProgF = new System.Windows.Forms.TextBox();
			this.textBoxProgI = new System.Windows.Forms.TextBox();
			this.textBoxLunghezza = new System.Windows.Forms.TextBox();
			this.textBoxAsse = new System.Windows.Forms.TextBox();
			this.labelProgF = new System.Windows.Forms.Label();
			this.labelLunghezza = new System.Windows.Forms.Label();
			this.labelProI = new System.Windows.Forms.Label();
			this.labelAsse = new System.Windows.Forms.Label();
			this.groupBoxLayerSezioni = new System.Windows.Forms.GroupBox();
			this.checkBoxDisegnaNomi = new System.Windows.Forms.CheckBox();
			this.buttonSelezionaSezioni = new System.Windows.Forms.Button();
			this.textBoxLayerSezioni = new System.Windows.Forms.TextBox();
			this.labelLayerSezioni = new System.Windows.Forms.Label();
			this.splitContainer3 = new System.Windows.Forms.SplitContainer();
			this.panelGridControl = new System.Windows.Forms.Panel();
			this.groupBoxDisNomi = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.panelTop.SuspendLayout();
			this.groupBoxAsse.SuspendLayout();
			this.groupBoxLayerSezioni.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
			this.splitContainer3.Panel1.SuspendLayout();
			this.splitContainer3.Panel2.SuspendLayout();
			this.splitContainer3.SuspendLayout();
			this.SuspendLayout();
			// 
			//  Ok
			// 
			this.Ok.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Ok.Location = new System.Drawing.Point(137, 11);
			this.Ok.Name = "Ok";
			this.Ok.Size = new System.Drawing.Size(121, 23);
			this.Ok.TabIndex = 11;
			this.Ok.Text = "Ok";
			this.Ok.UseVisualStyleBackColor = true;
			// 
			//  Cancel
			// 
			this.Cancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(268, 11);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(121, 23);
			this.Cancel.TabIndex = 12;
			this.Cancel.Text = "Annulla";
			this.Cancel.UseVisualStyleBackColor = true;
			// 
			//  Aiuto
			// 
			this.Aiuto.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Aiuto.Location = new System.Drawing.Point(399, 11);
			this.Aiuto.Name = "Aiuto";
			this.Aiuto.Size = new System.Drawing.Size(121, 23);
			this.Aiuto.TabIndex = 13;
			this.Aiuto.Text = "?";
			this.Aiuto.UseVisualStyleBackColor = true;
			this.Aiuto.Click += new System.EventHandler(this.Aiuto_Click);
			// 
			//  splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.None;
			this.splitContainer1.IsSplitterFixed = false;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			//  splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
			// 
			//  splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.Aiuto);
			this.splitContainer1.Panel2.Controls.Add(this.Ok);
			this.splitContainer1.Panel2.Controls.Add(this.Cancel);
			this.splitContainer1.Size = new System.Drawing.Size(694, 594);
			this.splitContainer1.SplitterDistance = 542;
			this.splitContainer1.TabIndex = 9;
			// 
			//  splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.None;
			this.splitContainer2.IsSplitterFixed = false;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			//  splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.panelTop);
			// 
			//  splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
			this.splitContainer2.Size = new System.Drawing.Size(694, 542);
			this.splitContainer2.SplitterDistance = 94;
			this.splitContainer2.TabIndex = 0;
			// 
			//  panelTop
			// 
			this.panelTop.Controls.Add(this.groupBoxAsse);
			this.panelTop.Controls.Add(this.groupBoxLayerSezioni);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(694, 94);
			this.panelTop.TabIndex = 0;
			// 
			//  groupBoxAsse
			// 
			this.groupBoxAsse.Controls.Add(this.textBoxProgF);
			this.groupBoxAsse.Controls.Add(this.textBoxProgI);
			this.groupBoxAsse.Controls.Add(this.textBoxLunghezza);
			this.groupBoxAsse.Controls.Add(this.textBoxAsse);
			this.groupBoxAsse.Controls.Add(this.labelProgF);
			this.groupBoxAsse.Controls.Add(this.labelLunghezza);
			this.groupBoxAsse.Controls.Add(this.labelProI);
			this.groupBoxAsse.Controls.Add(this.labelAsse);
			this.groupBoxAsse.Location = new System.Drawing.Point(3, 3);
			this.groupBoxAsse.Name = "groupBoxAsse";
			this.groupBoxAsse.Size = new System.Drawing.Size(405, 83);
			this.groupBoxAsse.TabIndex = 0;
			this.groupBoxAsse.TabStop = false;
			this.groupBoxAsse.Text = "Asse / Elementi asse";
			// 
			//  textBoxProgF
			// 
			this.textBoxProgF.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxProgF.Location = new System.Drawing.Point(319, 50);
			this.textBoxProgF.Name = "textBoxProgF";
			this.textBoxProgF.ReadOnly = true;
			this.textBoxProgF.Size = new System.Drawing.Size(75, 20);
			this.textBoxProgF.TabIndex = 0;
			this.textBoxProgF.TabStop = false;
			this.textBoxProgF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			//  textBoxProgI
			// 
			this.textBoxProgI.Location = new System.Drawing.Point(109, 50);
			this.textBoxProgI.Name = "textBoxProgI";
			this.textBoxProgI.ReadOnly = true;
			this.textBoxProgI.Size = new System.Drawing.Size(75, 20);
			this.textBoxProgI.TabIndex = 0;
			this.textBoxProgI.TabStop = false;
			this.textBoxProgI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			//  textBoxLunghezza
			// 
			this.textBoxLunghezza.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxLunghezza.Location = new System.Drawing.Point(319, 17);
			this.textBoxLunghezza.Name = "textBoxLunghezza";
			this.textBoxLunghezza.ReadOnly = true;
			this.textBoxLunghezza.Size = new System.Drawing.Size(75, 20);
			this.textBoxLunghezza.TabIndex = 0;
			this.textBoxLunghezza.TabStop = false;
			this.textBoxLunghezza.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			//  textBoxAsse
			// 
			this.textBoxAsse.Location = new System.Drawing.Point(109, 17);
			this.textBoxAsse.Name = "textBoxAsse";
			this.textBoxAsse.ReadOnly = true;
			this.textBoxAsse.Size = new System.Drawing.Size(75, 20);
			this.textBoxAsse.TabIndex = 0;
			this.textBoxAsse.TabStop = false;
			this.textBoxAsse.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			//  labelProgF
			// 
			this.labelProgF.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelProgF.AutoSize = true;
			this.labelProgF.Location = new System.Drawing.Point(223, 53);
			this.labelProgF.Name = "labelProgF";
			this.labelProgF.Size = new System.Drawing.Size(90, 13);
			this.labelProgF.TabIndex = 3;
			this.labelProgF.Text = "Progressiva finale";
			// 
			//  labelLunghezza
			// 
			this.labelLunghezza.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelLunghezza.AutoSize = true;
			this.labelLunghezza.Location = new System.Drawing.Point(223, 20);
			this.labelLunghezza.Name = "labelLunghezza";
			this.labelLunghezza.Size = new System.Drawing.Size(59, 13);
			this.labelLunghezza.TabIndex = 2;
			this.labelLunghezza.Text = "Lunghezza";
			// 
			//  labelProI
			// 
			this.labelProI.AutoSize = true;
			this.labelProI.Location = new System.Drawing.Point(6, 53);
			this.labelProI.Name = "labelProI";
			this.labelProI.Size = new System.Drawing.Size(96, 13);
			this.labelProI.TabIndex = 1;
			this.labelProI.Text = "Progressiva iniziale";
			// 
			//  labelAsse
			// 
			this.labelAsse.AutoSize = true;
			this.labelAsse.Location = new System.Drawing.Point(6, 20);
			this.labelAsse.Name = "labelAsse";
			this.labelAsse.Size = new System.Drawing.Size(30, 13);
			this.labelAsse.TabIndex = 0;
			this.labelAsse.Text = "Asse";
			// 
			//  groupBoxLayerSezioni
			// 
			this.groupBoxLayerSezioni.Controls.Add(this.checkBoxDisegnaNomi);
			this.groupBoxLayerSezioni.Controls.Add(this.buttonSelezionaSezioni);
			this.groupBoxLayerSezioni.Controls.Add(this.textBoxLayerSezioni);
			this.groupBoxLayerSezioni.Controls.Add(this.labelLayerSezioni);
			this.groupBoxLayerSezioni.Location = new System.Drawing.Point(414, 3);
			this.groupBoxLayerSezioni.Name = "groupBoxLayerSezioni";
			this.groupBoxLayerSezioni.Size = new System.Drawing.Size(275, 83);
			this.groupBoxLayerSezioni.TabIndex = 1;
			this.groupBoxLayerSezioni.TabStop = false;
			this.groupBoxLayerSezioni.Text = "Sezioni";
			// 
			//  checkBoxDisegnaNomi
			// 
			this.checkBoxDisegnaNomi.AutoSize = true;
			this.checkBoxDisegnaNomi.Location = new System.Drawing.Point(127, 52);
			this.checkBoxDisegnaNomi.Name = "checkBoxDisegnaNomi";
			this.checkBoxDisegnaNomi.Size = new System.Drawing.Size(139, 17);
			this.checkBoxDisegnaNomi.TabIndex = 5;
			this.checkBoxDisegnaNomi.Text = "Disegna/Aggiorna Nomi";
			this.checkBoxDisegnaNomi.UseVisualStyleBackColor = true;
			this.checkBoxDisegnaNomi.CheckedChanged += new System.EventHandler(this.checkBoxDisegnaNomi_CheckedChanged);
			// 
			//  buttonSelezionaSezioni
			// 
			this.buttonSelezionaSezioni.Location = new System.Drawing.Point(197, 14);
			this.buttonSelezionaSezioni.Name = "buttonSelezionaSezioni";
			this.buttonSelezionaSezioni.Size = new System.Drawing.Size(75, 23);
			this.buttonSelezionaSezioni.TabIndex = 3;
			this.buttonSelezionaSezioni.Text = "Seleziona ...";
			this.buttonSelezionaSezioni.UseVisualStyleBackColor = true;
			this.buttonSelezionaSezioni.Click += new System.EventHandler(this.buttonSelezionaSezioni_Click);
			// 
			//  textBoxLayerSezioni
			// 
			this.textBoxLayerSezioni.Location = new System.Drawing.Point(44, 16);
			this.textBoxLayerSezioni.Name = "textBoxLayerSezioni";
			this.textBoxLayerSezioni.Size = new System.Drawing.Size(148, 20);
			this.textBoxLayerSezioni.TabIndex = 1;
			this.textBoxLayerSezioni.TextChanged += new System.EventHandler(this.textBoxLayerSezioni_TextChanged);
			// 
			//  labelLayerSezioni
			// 
			this.labelLayerSezioni.AutoSize = true;
			this.labelLayerSezioni.Location = new System.Drawing.Point(7, 19);
			this.labelLayerSezioni.Name = "labelLayerSezioni";
			this.labelLayerSezioni.Size = new System.Drawing.Size(33, 13);
			this.labelLayerSezioni.TabIndex = 0;
			this.labelLayerSezioni.Text = "Layer";
			// 
			//  splitContainer3
			// 
			this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer3.Location = new System.Drawing.Point(0, 0);
			this.splitContainer3.Name = "splitContainer3";
			// 
			//  splitContainer3.Panel1
			// 
			this.splitContainer3.Panel1.Controls.Add(this.panelGridControl);
			// 
			//  splitContainer3.Panel2
			// 
			this.splitContainer3.Panel2.Controls.Add(this.groupBoxDisNomi);
			this.splitContainer3.Size = new System.Drawing.Size(694, 444);
			this.splitContainer3.SplitterDistance = 219;
			this.splitContainer3.TabIndex = 1;
			// 
			//  panelGridControl
			// 
			this.panelGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGridControl.Location = new System.Drawing.Point(0, 0);
			this.panelGridControl.Name = "panelGridControl";
			this.panelGridControl.Size = new System.Drawing.Size(219, 444);
			this.panelGridControl.TabIndex = 0;
			// 
			//  groupBoxDisNomi
			// 
			this.groupBoxDisNomi.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxDisNomi.Location = new System.Drawing.Point(0, 0);
			this.groupBoxDisNomi.Name = "groupBoxDisNomi";
			this.groupBoxDisNomi.Size = new System.Drawing.Size(471, 444);
			this.groupBoxDisNomi.TabIndex = 0;
			this.groupBoxDisNomi.TabStop = false;
			this.groupBoxDisNomi.Text = "Disegna nomi";
			// 
			//  CDNsezForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(694, 594);
			this.Controls.Add(this.splitContainer1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(700, 600);
			this.Name = "CDNsezForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Sezioni";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CDNsezForm_FormClosing);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.panelTop.ResumeLayout(false);
			this.groupBoxAsse.ResumeLayout(false);
			this.groupBoxAsse.PerformLayout();
			this.groupBoxLayerSezioni.ResumeLayout(false);
			this.groupBoxLayerSezioni.PerformLayout();
			this.splitContainer3.Panel1.ResumeLayout(false);
			this.splitContainer3.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
			this.splitContainer3.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Button Ok;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Button Aiuto;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.GroupBox groupBoxLayerSezioni;
		private System.Windows.Forms.Button buttonSelezionaSezioni;
		private System.Windows.Forms.TextBox textBoxLayerSezioni;
		private System.Windows.Forms.Label labelLayerSezioni;
		private System.Windows.Forms.GroupBox groupBoxAsse;
		private System.Windows.Forms.TextBox textBoxProgF;
		private System.Windows.Forms.TextBox textBoxProgI;
		private System.Windows.Forms.TextBox textBoxLunghezza;
		private System.Windows.Forms.TextBox textBoxAsse;
		private System.Windows.Forms.Label labelProgF;
		private System.Windows.Forms.Label labelLunghezza;
		private System.Windows.Forms.Label labelProI;
		private System.Windows.Forms.Label labelAsse;
		private System.Windows.Forms.Panel panelGridControl;
		private System.Windows.Forms.SplitContainer splitContainer3;
		private System.Windows.Forms.CheckBox checkBoxDisegnaNomi;
		private System.Windows.Forms.GroupBox groupBoxDisNomi;
	}

}
