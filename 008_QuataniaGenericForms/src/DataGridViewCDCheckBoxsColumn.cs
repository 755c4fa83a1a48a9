/*
 * Column whose cells are DataGridViewCDCheckBoxsCell; a non-null CDCheckBoxsValues here overrides
 * each cell's own value when the editing control builds its bit list.
 */
using Quatania.GenericDatoMgd;
using System.Windows.Forms;

namespace Quatania.GenericForms
{
    public class DataGridViewCDCheckBoxsColumn : DataGridViewCDTextButtonColumn
    {
        private DatoMgd cdCheckBoxsValues;

        public DatoMgd CDCheckBoxsValues
        {
            get => cdCheckBoxsValues;

            set
            {
                cdCheckBoxsValues = value;
            }
        }
        public DataGridViewCDCheckBoxsColumn()
        {
            CellTemplate = new DataGridViewCDCheckBoxsCell();
        }
    }
}
