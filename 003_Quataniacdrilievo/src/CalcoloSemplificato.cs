/*
 * Lets the user pick one of four simplified calculation modes, shown as image buttons in a 2x2
 * grid, and writes the choice to a calculation-parameters object. The constructor puts the given
 * dictionary control inside an error-check panel in the third row. setData must supply the
 * parameters object before the control loads. On Load the stored mode is read and the matching
 * button is clicked, so the grid starts on the saved mode.
 */
namespace Quatania.cdrilievo
{
    using Quatania.GenericDatoMgd;
    using Quatania.GenericForms;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class CalcoloSemplificato : UserControl
    {
        private CalcoloControlloErrori cce;
        /// <summary>
        /// Stays null until setData is called; Load and every click handler dereference it, so
        /// setData must run before the control is shown.
        /// </summary>
        private CDTOPOGRAFIA_MGD.ITO_Parametri_Calcolo _parCalc = null;
        private IContainer components;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private TableLayoutPanel tableLayoutPanel1;

        public CalcoloSemplificato(CDDictionaryControl dictionaryCalcoloControlloErrori)
        {
            this.InitializeComponent();
            this.cce = new CalcoloControlloErrori();
            dictionaryCalcoloControlloErrori.aggiorna();
            this.cce.Controls.Add(dictionaryCalcoloControlloErrori);
            this.cce.Dock = DockStyle.Fill;
            // Column 0, row 2 is the third row, under the four buttons; the span stretches the
            // panel across both columns.
            this.tableLayoutPanel1.Controls.Add(this.cce, 0, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.cce, 2);
        }

        public void setData(CDTOPOGRAFIA_MGD.ITO_Parametri_Calcolo parCalc)
        {
            this._parCalc = parCalc;
        }

        /// <summary>
        /// Buttons and stored values do not follow the button numbers: button1 → 1, button2 → 0,
        /// button3 → 3, button4 → 2. Load uses the inverse of this table.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            this._parCalc.setParametriCalcoloSemplificato(1);
        }

        private void radioButton2_Click(object sender, EventArgs e)
        {
            this._parCalc.setParametriCalcoloSemplificato(0);
        }

        private void radioButton3_Click(object sender, EventArgs e)
        {
            this._parCalc.setParametriCalcoloSemplificato(3);
        }

        private void radioButton4_Click(object sender, EventArgs e)
        {
            this._parCalc.setParametriCalcoloSemplificato(2);
        }

        private void CalcoloSemplificato_Load(object sender, EventArgs e)
        {
            DatoMgd datoMgd = new DatoMgd();
            this._parCalc.getDato(0x667e, datoMgd);
            // Clicking the button runs its handler, which writes the same value back. Values
            // outside 0–3 match no case, so no button is selected and nothing is written.
            switch (datoMgd.intero)
            {
                case 0:
                    this.radioButton2.PerformClick();
                    break;

                case 1:
                    this.radioButton1.PerformClick();
                    break;

                case 2:
                    this.radioButton4.PerformClick();
                    break;

                case 3:
                    this.radioButton3.PerformClick();
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.radioButton4 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            base.SuspendLayout();
            this.radioButton4.Appearance = Appearance.Button;
            this.radioButton4.Dock = DockStyle.Fill;
            this.radioButton4.Font = new Font("Microsoft Sans Serif", 16f);
            this.radioButton4.Image = Properties.Resources.semplificato4;
            this.radioButton4.Location = new Point(314, 143);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new Size(305, 134);
            this.radioButton4.TabIndex = 3;
            this.radioButton4.Text = "Calcolo Catastale 2D";
            this.radioButton4.TextAlign = ContentAlignment.TopCenter;
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.Click += new EventHandler(this.radioButton4_Click);
            this.radioButton3.Appearance = Appearance.Button;
            this.radioButton3.Dock = DockStyle.Fill;
            this.radioButton3.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.radioButton3.Image = Properties.Resources.semplificato3;
            this.radioButton3.Location = new Point(3, 143);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new Size(305, 134);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.Text = "Calcolo Catastale 3D";
            this.radioButton3.TextAlign = ContentAlignment.TopCenter;
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.Click += new EventHandler(this.radioButton3_Click);
            this.radioButton2.Appearance = Appearance.Button;
            this.radioButton2.Dock = DockStyle.Fill;
            this.radioButton2.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.radioButton2.Image = Properties.Resources.semplificato2;
            this.radioButton2.Location = new Point(314, 3);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(305, 134);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.Text = "Calcolo Celerimetrico 2D";
            this.radioButton2.TextAlign = ContentAlignment.TopCenter;
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Click += new EventHandler(this.radioButton2_Click);
            this.radioButton1.Appearance = Appearance.Button;
            this.radioButton1.Dock = DockStyle.Fill;
            this.radioButton1.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.radioButton1.Image = Properties.Resources.semplificato1;
            this.radioButton1.Location = new Point(3, 3);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(305, 134);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.Text = "Calcolo Celerimetrico 3D";
            this.radioButton1.TextAlign = ContentAlignment.TopCenter;
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Click += new EventHandler(this.radioButton1_Click);
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel1.Controls.Add(this.radioButton1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.radioButton4, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.radioButton2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.radioButton3, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33332f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33334f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33334f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel1.Size = new Size(622, 421);
            this.tableLayoutPanel1.TabIndex = 4;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.tableLayoutPanel1);
            base.Name = "CalcoloSemplificato";
            base.Size = new Size(622, 421);
            base.Load += new EventHandler(this.CalcoloSemplificato_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
