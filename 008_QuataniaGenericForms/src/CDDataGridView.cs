/*
 * A DataGridView that treats Enter like Tab, moving to the next cell instead of the row below.
 * Both the grid-key and dialog-key paths are overridden, so Enter is caught whichever one handles
 * it.
 */
using System.Windows.Forms;

namespace Quatania.GenericForms
{
  public class CDDataGridView : DataGridView
  {

    protected override bool ProcessDataGridViewKey(KeyEventArgs e)
    {


      if (e.KeyCode == Keys.Enter)
      {
        this.ProcessTabKey(e.KeyData);
        return true;
      }
      return base.ProcessDataGridViewKey(e);
      
    }

    protected override bool ProcessDialogKey(Keys keyData)
    {
      
      if (keyData == Keys.Enter)
      {

        this.ProcessTabKey(keyData);
        return true;
      }
      return base.ProcessDialogKey(keyData);
    }

  }
}
