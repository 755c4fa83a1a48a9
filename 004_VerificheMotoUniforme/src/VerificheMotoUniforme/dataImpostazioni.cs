/*
 * Holds a DataSet that initDataImpostazioni fills with one table, "Soglie", of five string
 * columns; SaveData exposes or replaces that DataSet, which has no tables until init runs.
 */
using System.Data;

namespace VerificheMotoUniforme
{
    public class dataImpostazioni
    {
        public DataSet SaveData
        {
            get { return _SaveData; }
            set { _SaveData = value; }
        }
        #region Private fields
        /// <summary>
        /// Created with the instance, so SaveData is non-null until someone assigns null.
        /// </summary>
        private DataSet _SaveData = new DataSet();
        private System.Data.DataTable _DataTable_Soglie;
        private System.Data.DataColumn _DataCol_Nome;
        private System.Data.DataColumn _DataCol_Stringosiepe;
        private System.Data.DataColumn _DataCol_MinYtredivisolostrisciarumiccio;
        private System.Data.DataColumn _DataCol_SogliaY;
        private System.Data.DataColumn DataCol_Id;
        #endregion
        /// <summary> Create Tables in SaveData. Only First Time
        /// </summary>
        public void initDataImpostazioni()
        {

            this._DataTable_Soglie = new System.Data.DataTable("Soglie");
            // Columns.Add with only a name gives a column of type string, so all five columns hold
            // text.
            this._DataCol_Nome = this._DataTable_Soglie.Columns.Add("Nome");
            this._DataCol_Stringosiepe = this._DataTable_Soglie.Columns.Add("StringOsiepe");
            this._DataCol_MinYtredivisolostrisciarumiccio = this._DataTable_Soglie.Columns.Add("MinYtredivisolostrisciarumiccio");
            this._DataCol_SogliaY = this._DataTable_Soglie.Columns.Add("SogliaY");
            this.DataCol_Id = this._DataTable_Soglie.Columns.Add("Id");
            // A second call on the same DataSet throws, because a table named "Soglie" is already
            // present.
            this._SaveData.Tables.Add(this._DataTable_Soglie);
        }
    }
}
