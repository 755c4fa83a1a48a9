/*
 * A user control of four full-width buttons, each sending a fixed command string ending in a
 * newline through LaunchCommandCallBack. The constructor wires the click handlers, replaces each
 * caption with its translation from the given TranslationManager, then passes every button in the
 * table to ButtonHelper.Define. The host must assign LaunchCommandCallBack before any button is
 * clicked.
 */
using System;
using System.Windows.Forms;

namespace Quatania.PaletteCivil
{
    public partial class uc_cmd_BimUtilita : UserControl
    {
        /// <summary>
        /// Set by the host; receives the command text with its trailing newline.
        /// </summary>
        public LaunchCommandDelegate LaunchCommandCallBack;
        public delegate void LaunchCommandDelegate(string cmd);
        public uc_cmd_BimUtilita(TranslationManager diz)
        {
            InitializeComponent();

            b_cd3dftosolidthick.Click += B_cd3dftosolidthick_Click;
            b_cd3dftomesh.Click += B_cd3dftomesh_Click;
            b_cd3dftosolid.Click += B_cd3dftosolid_Click;
            b_cdloft.Click += B_cdloft_Click;

            // The designer captions are the text passed to TrMsg, so this must follow
            // InitializeComponent, which sets them.
            b_cd3dftosolidthick.Text = diz.TrMsg(b_cd3dftosolidthick.Text);
            b_cd3dftomesh.Text = diz.TrMsg(b_cd3dftomesh.Text);
            b_cd3dftosolid.Text = diz.TrMsg(b_cd3dftosolid.Text);
            b_cdloft.Text = diz.TrMsg(b_cdloft.Text);

            // Defined on all button
            foreach (Control Ctrl in this.tbl_cmd.Controls)
            {
                // Only Button children get styled; the table holds just the four buttons.
                if (Ctrl is Button)
                    ButtonHelper.Define(Ctrl as Button);
            }
        }

        #region CD3DFTOMESH
        /// <summary>
        /// Evento click su pulsante b_cd3dftomesh.
        /// </summary>
        private void B_cd3dftomesh_Click(object sender, System.EventArgs e)
        {
            // The newline is part of the string handed to the host, not added later.
            LaunchCommandCallBack("cd3dftomesh\n");
        }
        #endregion CD3DFTOMESH 

        #region CD3DFTOSOLID
        /// <summary>
        /// Evento click su pulsante b_cd3dftosolid.
        /// </summary>
        private void B_cd3dftosolid_Click(object sender, System.EventArgs e)
        {
            LaunchCommandCallBack("cd3dftosolid\n");
        }
        #endregion CD3DFTOSOLID 

        #region CD3DFTOSOLIDTHICK
        /// <summary>
        /// Evento click su pulsante b_cd3dftosolidthick.
        /// </summary>
        private void B_cd3dftosolidthick_Click(object sender, System.EventArgs e)
        {
            LaunchCommandCallBack("cd3dftosolidthick\n");
        }
        #endregion CD3DFTOSOLIDTHICK 

        #region CDLOFT
        /// <summary>
        /// Evento click su pulsante b_cdloft.
        /// </summary>
        private void B_cdloft_Click(object sender, System.EventArgs e)
        {
            LaunchCommandCallBack("cdloft\n");
        }
        #endregion CDLOFT 
    }
}
