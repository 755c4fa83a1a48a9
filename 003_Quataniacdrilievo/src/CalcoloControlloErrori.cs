/*
 * User control with no child controls; its constructor only applies designer size.
 */
using System.Windows.Forms;

namespace Quatania.cdrilievo
{
    public partial class CalcoloControlloErrori : UserControl
    {
        public CalcoloControlloErrori()
        {
            InitializeComponent();
        }
    }
}
