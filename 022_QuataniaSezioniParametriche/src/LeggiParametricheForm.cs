using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace Quatania.SezioniParametriche
{
    /// <summary>
    /// The modeless window of the command: it hosts LeggiParametricheControl, which hides and
    /// shows it around a block pick, and releases the section when it closes.
    /// </summary>
    public class LeggiParametricheForm : Form
    {
        public LeggiParametricheControl leggiParametricheControl;

        public LeggiParametricheForm()
        {
            InitializeComponent();
            IDizionarioMgd diz = IDizionarioFactoryMgd.getFactory().getDizionario("SezioniParametriche.dll");
            Text = diz.TrMsg(Text);
            leggiParametricheControl.MyParentForm = this;
        }

        private void LeggiParametricheForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            leggiParametricheControl.liberaUnmanagedPtr();
        }

        private void InitializeComponent()
        {
            this.leggiParametricheControl = new Quatania.SezioniParametriche.LeggiParametricheControl();
            this.SuspendLayout();
            // 
            // leggiParametricheControl
            // 
            this.leggiParametricheControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leggiParametricheControl.Location = new System.Drawing.Point(0, 0);
            this.leggiParametricheControl.Name = "leggiParametricheControl";
            this.leggiParametricheControl.Size = new System.Drawing.Size(838, 320);
            this.leggiParametricheControl.TabIndex = 0;
            // 
            // LeggiParametricheForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(838, 320);
            this.Controls.Add(this.leggiParametricheControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "LeggiParametricheForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edita blocco sezione tipo";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LeggiParametricheForm_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
