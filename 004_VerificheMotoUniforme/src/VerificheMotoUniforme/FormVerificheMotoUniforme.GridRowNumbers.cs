/*
 * Routes a grid cell event to AutoNumberRowsForGridView, passing it the form's DataGrid each time.
 */
using System.Windows.Forms;

namespace VerificheMotoUniforme
{
    public partial class FormVerificheMotoUniforme : Form
    {
        void HandleGridCellEvent(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Ignores sender and e, so it always acts on DataGrid, whichever grid raised the
            // event.
            AutoNumberRowsForGridView(DataGrid);
        }
    }
}
