/*
 * Holds a report's data as one ADO.NET DataSet, exposed through SaveData, next to private slots
 * for nine DataTable references and the DataColumn references of each table. SaveData starts as an
 * empty set when the object is built. InitializeDataSetSave replaces it with another empty set, so
 * a caller that wants a fresh set calls that method before filling it. The tables and columns a
 * report needs are added to SaveData by whoever calls these members.
 */
namespace VerificheMotoUniforme
{
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Each instance owns its own SaveData, since nothing here is static. Two instances share a
    /// DataSet only if a caller assigns the same set to both through the public setter.
    /// </summary>
    public class reportData
    {
        /// <summary>
        /// The initializer makes SaveData non-null right after construction, as an empty DataSet
        /// with no tables. The setter is public, so any caller may swap in another set or null.
        /// Code that reads the property later sees whatever was assigned last.
        /// </summary>
        public DataSet SaveData { get; set; } = new DataSet();

        /// <summary>
        /// Nine table slots, table1 to table9, each a reference field that stays null until
        /// something assigns it. Because the fields are private and the class is not partial, only
        /// code inside this class can set them.
        /// </summary>
        private DataTable table1;

        private DataTable table2;

        private DataTable table3;

        private DataTable table4;

        private DataTable table5;

        private DataTable table6;

        private DataTable table7;

        private DataTable table8;

        private DataTable table9;

        /// <summary>
        /// Column slots are named by table number and then column position. There are 15 for
        /// table1, 17 for table2, 14 each for table3 to table6, 13 for table7, 2 for table8 and 23
        /// for table9. Like the tables, they start null.
        /// </summary>
        private DataColumn table1Column1;

        private DataColumn table1Column2;

        private DataColumn table1Column3;

        private DataColumn table1Column4;

        private DataColumn table1Column5;

        private DataColumn table1Column6;

        private DataColumn table1Column7;

        private DataColumn table1Column8;

        private DataColumn table1Column9;

        private DataColumn table1Column10;

        private DataColumn table1Column11;

        private DataColumn table1Column12;

        private DataColumn table1Column13;

        private DataColumn table1Column14;

        private DataColumn table1Column15;

        private DataColumn table2Column1;

        private DataColumn table2Column2;

        private DataColumn table2Column3;

        private DataColumn table2Column4;

        private DataColumn table2Column5;

        private DataColumn table2Column6;

        private DataColumn table2Column7;

        private DataColumn table2Column8;

        private DataColumn table2Column9;

        private DataColumn table2Column10;

        private DataColumn table2Column11;

        private DataColumn table2Column12;

        private DataColumn table2Column13;

        private DataColumn table2Column14;

        private DataColumn table2Column15;

        private DataColumn table2Column16;

        private DataColumn table2Column17;

        private DataColumn table3Column1;

        private DataColumn table3Column2;

        private DataColumn table3Column3;

        private DataColumn table3Column4;

        private DataColumn table3Column5;

        private DataColumn table3Column6;

        private DataColumn table3Column7;

        private DataColumn table3Column8;

        private DataColumn table3Column9;

        private DataColumn table3Column10;

        private DataColumn table3Column11;

        private DataColumn table3Column12;

        private DataColumn table3Column13;

        private DataColumn table3Column14;

        private DataColumn table4Column1;

        private DataColumn table4Column2;

        private DataColumn table4Column3;

        private DataColumn table4Column4;

        private DataColumn table4Column5;

        private DataColumn table4Column6;

        private DataColumn table4Column7;

        private DataColumn table4Column8;

        private DataColumn table4Column9;

        private DataColumn table4Column10;

        private DataColumn table4Column11;

        private DataColumn table4Column12;

        private DataColumn table4Column13;

        private DataColumn table4Column14;

        private DataColumn table5Column1;

        private DataColumn table5Column2;

        private DataColumn table5Column3;

        private DataColumn table5Column4;

        private DataColumn table5Column5;

        private DataColumn table5Column6;

        private DataColumn table5Column7;

        private DataColumn table5Column8;

        private DataColumn table5Column9;

        private DataColumn table5Column10;

        private DataColumn table5Column11;

        private DataColumn table5Column12;

        private DataColumn table5Column13;

        private DataColumn table5Column14;

        private DataColumn table6Column1;

        private DataColumn table6Column2;

        private DataColumn table6Column3;

        private DataColumn table6Column4;

        private DataColumn table6Column5;

        private DataColumn table6Column6;

        private DataColumn table6Column7;

        private DataColumn table6Column8;

        private DataColumn table6Column9;

        private DataColumn table6Column10;

        private DataColumn table6Column11;

        private DataColumn table6Column12;

        private DataColumn table6Column13;

        private DataColumn table6Column14;

        private DataColumn table7Column1;

        private DataColumn table7Column2;

        private DataColumn table7Column3;

        private DataColumn table7Column4;

        private DataColumn table7Column5;

        private DataColumn table7Column6;

        private DataColumn table7Column7;

        private DataColumn table7Column8;

        private DataColumn table7Column9;

        private DataColumn table7Column10;

        private DataColumn table7Column11;

        private DataColumn table7Column12;

        private DataColumn table7Column13;

        private DataColumn table8Column1;

        private DataColumn table8Column2;

        private DataColumn table9Column1;

        private DataColumn table9Column2;

        private DataColumn table9Column3;

        private DataColumn table9Column4;

        private DataColumn table9Column5;

        private DataColumn table9Column6;

        private DataColumn table9Column7;

        private DataColumn table9Column8;

        private DataColumn table9Column9;

        private DataColumn table9Column10;

        private DataColumn table9Column11;

        private DataColumn table9Column12;

        private DataColumn table9Column13;

        private DataColumn table9Column14;

        private DataColumn table9Column15;

        private DataColumn table9Column16;

        private DataColumn table9Column17;

        private DataColumn table9Column18;

        private DataColumn table9Column19;

        private DataColumn table9Column20;

        private DataColumn table9Column21;

        private DataColumn table9Column22;

        private DataColumn table9Column23;
    
        /// <summary>Starts a new SaveData for the section type of the given tab. Its table and
        /// column names are hidden in the callers, so no tables are made here.</summary>
        public void InitializeDataSetSave(int tab)
        {
            // A new DataSet object is made instead of clearing the current one. A reference a
            // caller took to the old SaveData still holds that old set and its tables, and only
            // reads of the property after this call see the empty set. The value of tab does not
            // change the result.
            SaveData = new DataSet();
        }
}
}
