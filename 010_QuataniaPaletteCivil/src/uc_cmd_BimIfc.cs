/*
 * User control with two buttons whose labels are translated on construction. Each click passes its
 * command name plus a newline to LaunchCommandCallBack.
 */
using System;
using System.Windows.Forms;

namespace Quatania.PaletteCivil
{
    public partial class uc_cmd_BimIfc : UserControl
    {
        public delegate void LaunchCommandDelegate( string cmd );
        /// <summary>
        /// The host must assign this before any button is clicked, because the handlers invoke it
        /// without a null check.
        /// </summary>
        public LaunchCommandDelegate LaunchCommandCallBack;

        public uc_cmd_BimIfc( TranslationManager diz )
        {
            InitializeComponent();

            // The newline is prefixed before translation, so the TrMsg lookup key includes it.
            b_cdifc.Text = "\n" + b_cdifc.Text;
            b_cdimpifc.Text = "\n" + b_cdimpifc.Text;

            b_cdimpifc.Click += B_cdimpifc_Click;
            b_cdifc.Click += B_cdifc_Click;

            b_cdifc.Text = diz.TrMsg( b_cdifc.Text );
            b_cdimpifc.Text = diz.TrMsg( b_cdimpifc.Text );

            foreach ( Control ctrl in tbl_cmd.Controls )
            {
                if ( ctrl is Button )
                    ButtonHelper.Define( ctrl as Button );
            }
        }

        private void B_cdimpifc_Click( object sender, EventArgs e )
        {
            this.LaunchCommandCallBack.Invoke( "cdimpifc\n" );
        }

        private void B_cdifc_Click( object sender, EventArgs e )
        {
            this.LaunchCommandCallBack.Invoke( "cdifc\n" );
        }
    }
}
