/*
 * Two-button panel that sends "stampsez\n" or "plotpdf\n" through LaunchCommandCallBack on click.
 * The constructor translates the captions with the TranslationManager and styles each button with
 * ButtonHelper.Define.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quatania.PaletteCivil
{
    public class uc_cmd_SezStampe : UserControl
    {
        /// <summary>
        /// Invoked without a null check, so it must be set before either button is clicked.
        /// </summary>
        public LaunchCommandDelegate LaunchCommandCallBack;
        private IContainer components = null;
        private TableLayoutPanel tbl_cmd;
        private Button b_stampsez;
        private Button b_plotpdf;

        public uc_cmd_SezStampe(TranslationManager diz)
        {
            InitializeComponent();

            this.b_plotpdf.Click += B_plotpdf_Click;
            this.b_stampsez.Click += B_stampsez_Click;

            foreach (Control ctrl in Controls)
                ctrl.Text = diz.TrMsg(ctrl.Text);
            // Both captions gain a leading newline after translation.
            this.b_stampsez.Text = "\n" + diz.TrMsg(this.b_stampsez.Text);
            this.b_plotpdf.Text = "\n" + diz.TrMsg(this.b_plotpdf.Text);

            // The loop variable is typed Button, so every child of tbl_cmd must be a Button or the
            // cast throws.
            foreach (Button item in this.tbl_cmd.Controls)
            {
                ButtonHelper.Define(item);
            }
        }

        private void B_stampsez_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("stampsez\n");
        }

        private void B_plotpdf_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("plotpdf\n");
        }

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
            this.tbl_cmd = new TableLayoutPanel();
            this.b_stampsez = new Button();
            this.b_plotpdf = new Button();
            this.tbl_cmd.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbl_cmd
            // 
            this.tbl_cmd.ColumnCount = 1;
            this.tbl_cmd.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tbl_cmd.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tbl_cmd.Controls.Add(this.b_stampsez, 0, 0);
            this.tbl_cmd.Controls.Add(this.b_plotpdf, 0, 1);
            this.tbl_cmd.Dock = DockStyle.Fill;
            this.tbl_cmd.ForeColor = SystemColors.WindowText;
            this.tbl_cmd.Location = new Point(0, 0);
            this.tbl_cmd.Name = "tbl_cmd";
            this.tbl_cmd.RowCount = 2;
            this.tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tbl_cmd.Size = new Size(300, 100);
            this.tbl_cmd.TabIndex = 0;
            // 
            // b_stampsez
            // 
            this.b_stampsez.BackColor = Color.White;
            this.b_stampsez.BackgroundImageLayout = ImageLayout.None;
            this.b_stampsez.Dock = DockStyle.Fill;
            this.b_stampsez.FlatStyle = FlatStyle.Flat;
            this.b_stampsez.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.b_stampsez.ForeColor = SystemColors.WindowText;
            this.b_stampsez.Image = Properties.Resources.stampe;
            this.b_stampsez.Location = new Point(10, 10);
            this.b_stampsez.Margin = new Padding(10);
            this.b_stampsez.Name = "b_stampsez";
            this.b_stampsez.Size = new Size(280, 30);
            this.b_stampsez.TabIndex = 0;
            this.b_stampsez.Text = "Stampa sezioni";
            this.b_stampsez.TextAlign = ContentAlignment.MiddleRight;
            this.b_stampsez.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.b_stampsez.UseVisualStyleBackColor = false;
            // 
            // b_plotpdf
            // 
            this.b_plotpdf.BackColor = Color.White;
            this.b_plotpdf.Dock = DockStyle.Fill;
            this.b_plotpdf.FlatStyle = FlatStyle.Flat;
            this.b_plotpdf.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.b_plotpdf.ForeColor = SystemColors.WindowText;
            this.b_plotpdf.Image = Properties.Resources.plotpdf;
            this.b_plotpdf.Location = new Point(10, 60);
            this.b_plotpdf.Margin = new Padding(10);
            this.b_plotpdf.Name = "b_plotpdf";
            this.b_plotpdf.Size = new Size(280, 30);
            this.b_plotpdf.TabIndex = 1;
            this.b_plotpdf.Text = "PDF Sezioni";
            this.b_plotpdf.TextAlign = ContentAlignment.MiddleRight;
            this.b_plotpdf.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.b_plotpdf.UseVisualStyleBackColor = false;
            // 
            // uc_cmd_SezStampe
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.tbl_cmd);
            this.Name = "uc_cmd_SezStampe";
            this.Size = new Size(300, 100);
            this.tbl_cmd.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public delegate void LaunchCommandDelegate(string cmd);
    }
}
