/*
 * Six-button user control following the same pattern as the other command panels. The designer's
 * labels are translated through the shared TranslationManager, and each Button in tbl_cmd gets
 * ButtonHelper.Define. Each Click handler forwards a fixed command name ending in a newline
 * through LaunchCommandCallBack.
 */
using System;
using System.Windows.Forms;

namespace Quatania.PaletteCivil
{
    public partial class uc_cmd_analisiFerr : UserControl
    {
        public delegate void LaunchCommandDelegate( string cmd );
        /// <summary>
        /// Set by the host before use; a click while this is null throws NullReferenceException.
        /// </summary>
        public LaunchCommandDelegate LaunchCommandCallBack;

        public uc_cmd_analisiFerr( TranslationManager diz )
        {
            InitializeComponent();
            b_ancur.Click += B_ancur_Click;
            b_pentam.Click += B_pentam_Click;
            b_cursc.Click += B_cursc_Click;
            b_cdrmconvert.Click += B_cdrmconvert_Click;
            b_corrtr.Click += B_corrtr_Click;
            b_cdviewtr.Click += B_cdviewtr_Click;

            // Each label's Italian designer text is the lookup key; if no row matches, the label
            // stays Italian.
            b_ancur.Text = diz.TrMsg( b_ancur.Text );
            b_pentam.Text = diz.TrMsg( b_pentam.Text );
            b_cursc.Text = diz.TrMsg( b_cursc.Text );
            b_cdrmconvert.Text = diz.TrMsg( b_cdrmconvert.Text );
            b_corrtr.Text = diz.TrMsg( b_corrtr.Text );
            b_cdviewtr.Text = diz.TrMsg( b_cdviewtr.Text );

            // Only direct children of the table are visited, and any control that is not a Button
            // is skipped.
            foreach ( Control ctrl in tbl_cmd.Controls )
            {
                if ( ctrl is Button )
                    ButtonHelper.Define( ctrl as Button );
            }
        }

        private void B_corrtr_Click( object sender, EventArgs e )
        {
            // Each handler sends the button's name without the b_ prefix, followed by a newline.
            this.LaunchCommandCallBack.Invoke( "corrtr\n" );
        }

        private void B_cdrmconvert_Click( object sender, EventArgs e )
        {
            this.LaunchCommandCallBack.Invoke( "cdrmconvert\n" );
        }

        private void B_cursc_Click( object sender, EventArgs e )
        {
            this.LaunchCommandCallBack.Invoke( "cursc\n" );
        }

        private void B_ancur_Click( object sender, EventArgs e )
        {
            this.LaunchCommandCallBack.Invoke( "ancur\n" );
        }

        private void B_cdviewtr_Click( object sender, EventArgs e )
        {
            this.LaunchCommandCallBack.Invoke( "cdviewtr\n" );
        }

        private void B_pentam_Click( object sender, EventArgs e )
        {
            this.LaunchCommandCallBack.Invoke( "pentam\n" );
        }
    }
}
