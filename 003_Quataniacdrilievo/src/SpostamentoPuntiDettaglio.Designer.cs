using System.Drawing;
using System.Windows.Forms;

namespace Quatania.cdrilievo
{
    partial class SpostamentoPuntiDettaglio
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpostamentoPuntiDettaglio));
            splitContainer1 = new SplitContainer();
            listBoxPunti = new ListBox();
            groupBox2 = new GroupBox();
            textBoxHa = new TextBox();
            textBoxHp = new TextBox();
            label5 = new Label();
            label4 = new Label();
            treeViewVistiDa = new TreeView();
            label1 = new Label();
            buttonCancel = new Button();
            buttonOk = new Button();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel2;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(listBoxPunti);
            splitContainer1.Panel1.Controls.Add(groupBox2);
            splitContainer1.Panel1.Controls.Add(treeViewVistiDa);
            splitContainer1.Panel1.Controls.Add(label1);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(buttonCancel);
            splitContainer1.Panel2.Controls.Add(buttonOk);
            splitContainer1.Size = new Size(283, 360);
            splitContainer1.SplitterDistance = 315;
            splitContainer1.TabIndex = 0;
            // 
            // listBoxPunti
            // 
            listBoxPunti.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            listBoxPunti.FormattingEnabled = true;
            listBoxPunti.Location = new Point(13, 25);
            listBoxPunti.Name = "listBoxPunti";
            listBoxPunti.SelectionMode = SelectionMode.None;
            listBoxPunti.Size = new Size(120, 212);
            listBoxPunti.TabIndex = 1;
            listBoxPunti.TabStop = false;
            // 
            // groupBox2
            // 
            groupBox2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            groupBox2.Controls.Add(textBoxHa);
            groupBox2.Controls.Add(textBoxHp);
            groupBox2.Controls.Add(label5);
            groupBox2.Controls.Add(label4);
            groupBox2.Location = new Point(12, 243);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(258, 60);
            groupBox2.TabIndex = 16;
            groupBox2.TabStop = false;
            groupBox2.Text = "Altezze";
            // 
            // textBoxHa
            // 
            textBoxHa.Location = new Point(9, 31);
            textBoxHa.Name = "textBoxHa";
            textBoxHa.Size = new Size(100, 20);
            textBoxHa.TabIndex = 2;
            textBoxHa.Text = "1.500";
            // 
            // textBoxHp
            // 
            textBoxHp.Location = new Point(139, 31);
            textBoxHp.Name = "textBoxHp";
            textBoxHp.Size = new Size(100, 20);
            textBoxHp.TabIndex = 3;
            textBoxHp.Text = "1.500";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(6, 16);
            label5.Name = "label5";
            label5.Size = new Size(97, 13);
            label5.TabIndex = 5;
            label5.Text = "Altezza antenna m.";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(136, 16);
            label4.Name = "label4";
            label4.Size = new Size(88, 13);
            label4.TabIndex = 4;
            label4.Text = "Altezza prisma m.";
            // 
            // treeViewVistiDa
            // 
            treeViewVistiDa.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            treeViewVistiDa.HideSelection = false;
            treeViewVistiDa.Location = new Point(138, 25);
            treeViewVistiDa.Name = "treeViewVistiDa";
            treeViewVistiDa.Size = new Size(133, 212);
            treeViewVistiDa.TabIndex = 1;
            treeViewVistiDa.BeforeSelect += treeViewVistiDa_BeforeSelect;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 6);
            label1.Name = "label1";
            label1.Size = new Size(89, 13);
            label1.TabIndex = 1;
            label1.Text = "Punti da spostare";
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(144, 6);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 5;
            buttonCancel.Text = "Annulla";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonOk.DialogResult = DialogResult.OK;
            buttonOk.Location = new Point(63, 6);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new Size(75, 23);
            buttonOk.TabIndex = 4;
            buttonOk.Text = "Ok";
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += buttonOk_Click;
            // 
            // SpostamentoPuntiDettaglio
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(283, 360);
            Controls.Add(splitContainer1);
            Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SpostamentoPuntiDettaglio";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Spostamento Punti di Dettaglio";
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
