using System.Windows.Forms;
using Idraulica;

namespace VerificheMotoUniforme
{
    public partial class FormVerificheMotoUniforme : System.Windows.Forms.Form
    {
    }
}
