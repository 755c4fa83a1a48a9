using System.Windows.Forms;

namespace VerificheMotoUniforme
{
    public partial class FormVerificheMotoUniforme : Form
    {
    }
}
