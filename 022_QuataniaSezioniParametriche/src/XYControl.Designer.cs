using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Quatania.SezioniParametriche
{
    partial class XYControl
    {
        private IContainer components;
        public ComboBox comboBoxX;
        public ComboBox comboBoxY;
        public Panel panelY;
        public Panel panelX;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.comboBoxX = new System.Windows.Forms.ComboBox();
            this.comboBoxY = new System.Windows.Forms.ComboBox();
            this.panelY = new System.Windows.Forms.Panel();
            this.panelX = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // comboBoxX
            // 
            this.comboBoxX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxX.FormattingEnabled = true;
            this.comboBoxX.Items.AddRange(new object[] {
            "-",
            "X",
            "XR"});
            this.comboBoxX.Location = new System.Drawing.Point(0, 0);
            this.comboBoxX.Name = "comboBoxX";
            this.comboBoxX.Size = new System.Drawing.Size(65, 21);
            this.comboBoxX.TabIndex = 0;
            this.comboBoxX.SelectedIndexChanged += new System.EventHandler(this.comboBoxX_SelectedIndexChanged);
            // 
            // comboBoxY
            // 
            this.comboBoxY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxY.FormattingEnabled = true;
            this.comboBoxY.Items.AddRange(new object[] {
            "-",
            "Y",
            "YR"});
            this.comboBoxY.Location = new System.Drawing.Point(141, 0);
            this.comboBoxY.Name = "comboBoxY";
            this.comboBoxY.Size = new System.Drawing.Size(65, 21);
            this.comboBoxY.TabIndex = 1;
            this.comboBoxY.SelectedIndexChanged += new System.EventHandler(this.comboBoxY_SelectedIndexChanged);
            // 
            // panelY
            // 
            this.panelY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelY.Location = new System.Drawing.Point(141, 27);
            this.panelY.Margin = new System.Windows.Forms.Padding(0);
            this.panelY.Name = "panelY";
            this.panelY.Size = new System.Drawing.Size(144, 155);
            this.panelY.TabIndex = 3;
            // 
            // panelX
            // 
            this.panelX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelX.Location = new System.Drawing.Point(0, 27);
            this.panelX.Margin = new System.Windows.Forms.Padding(0);
            this.panelX.Name = "panelX";
            this.panelX.Size = new System.Drawing.Size(142, 155);
            this.panelX.TabIndex = 2;
            // 
            // XYControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panelY);
            this.Controls.Add(this.panelX);
            this.Controls.Add(this.comboBoxY);
            this.Controls.Add(this.comboBoxX);
            this.Name = "XYControl";
            this.Size = new System.Drawing.Size(285, 182);
            this.ResumeLayout(false);

        }
    }
}
