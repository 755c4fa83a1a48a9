/*
 * An empty user control with no child controls: construction only sets the name, font-based
 * scaling and a fixed size, and disposal releases the components container when it is not null.
 */
namespace Quatania.cdrilievo
{
    using Quatania.GenericForms;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class CalcoloOpzioniCalcolo : UserControl
    {
        private IContainer components;

        public CalcoloOpzioniCalcolo()
        {
            InitializeComponent();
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
            base.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "CalcoloOpzioniCalcolo";
            base.Size = new Size(0x127, 260);
            base.ResumeLayout(false);
        }
    }
}
