/*
 * User control with three buttons whose designer labels are passed through TrMsg and given
 * ButtonHelper.Define. Each click sends its command name followed by a newline to
 * LaunchCommandCallBack.
 */
using System;
using System.Windows.Forms;

namespace Quatania.PaletteCivil
{
    public partial class uc_cmd_analisi : UserControl
    {
        public delegate void LaunchCommandDelegate( string cmd );
        /// <summary>
        /// The host must set this before any click; invoking a null delegate throws.
        /// </summary>
        public LaunchCommandDelegate LaunchCommandCallBack;

        public uc_cmd_analisi( TranslationManager diz )
        {
            InitializeComponent();
            b_vertr.Click += B_vertr_Click;
            b_cdviewtr.Click += B_cdviewtr_Click;
            b_cursc.Click += B_cursc_Click;

            // Runs after InitializeComponent, which supplies the Italian text used as the lookup
            // key.
            b_vertr.Text = diz.TrMsg( b_vertr.Text );
            b_cdviewtr.Text = diz.TrMsg( b_cdviewtr.Text );
            b_cursc.Text = diz.TrMsg( b_cursc.Text );

            foreach ( Control ctrl in tbl_cmd.Controls )
            {
                if ( ctrl is Button )
                    ButtonHelper.Define( ctrl as Button );
            }
        }

        private void B_cursc_Click( object sender, EventArgs e )
        {
            this.LaunchCommandCallBack.Invoke( "cursc\n" );
        }

        private void B_cdviewtr_Click( object sender, EventArgs e )
        {
            this.LaunchCommandCallBack.Invoke( "cdviewtr\n" );
        }

        private void B_vertr_Click( object sender, EventArgs e )
        {
            this.LaunchCommandCallBack.Invoke( "vertr\n" );
        }
    }
}
