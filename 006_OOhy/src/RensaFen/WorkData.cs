/*
 * Builds the schema of a DataSet used to save working data: one wide table of runoff parameters,
 * one rain table and three single-column tables. InitializeDataSetSave creates the tables and
 * columns, keeps references to them in private fields and adds the tables to SaveData. Every
 * column is created by name only, so its DataType is string, and no rows are added here.
 */
using System.Data;

namespace RensaFen
{
    public class WorkData
    {
        private System.Data.DataSet saveData = new DataSet();
        /// <summary>
        /// Replacing the DataSet does not rebuild its schema; InitializeDataSetSave must run again
        /// to add tables to the new one, and the column fields keep pointing at the previous tables
        /// until it does.
        /// </summary>
        public DataSet SaveData
        {
            set { saveData = value; }
            get { return saveData; }
        }

        

        /// <summary>
        /// Meant to run once per DataSet: a second call on the same SaveData adds tables whose
        /// names are already present, which DataSet.Tables.Add rejects with a
        /// DuplicateNameException.
        /// </summary>
        public void InitializeDataSetSave()
        { 
            
            // Column order in TableRunoff follows the order of the Add calls, from dT through
            // CP_sr, and includes the columns added after TableRain is created.
            TableRunoff= new DataTable( "TableRunoff");
            dT = TableRunoff.Columns.Add("dT");
            
            Area = TableRunoff.Columns.Add("Area");
            nNash = TableRunoff.Columns.Add("nNash");
            kNash = TableRunoff.Columns.Add("kNash");
            tcClark = TableRunoff.Columns.Add("tcClark");
            kClark = TableRunoff.Columns.Add("kClark");
            kResv = TableRunoff.Columns.Add("kResv");
            tcCh = TableRunoff.Columns.Add("tcCh");
            tipoADmodel = TableRunoff.Columns.Add("tipoADmodel");
            isSyntetic = TableRunoff.Columns.Add("isSyntetic");
            isLoss = TableRunoff.Columns.Add("isLoss");
            nDec = TableRunoff.Columns.Add("nDec");
            ieto_a = TableRunoff.Columns.Add("ieto_a");
            ieto_n = TableRunoff.Columns.Add("ieto_n");
            ieto_d = TableRunoff.Columns.Add("ieto_d");
            ieto_k = TableRunoff.Columns.Add("ieto_k");
            tipoIeto = TableRunoff.Columns.Add("tipoIeto");
            loss_cd = TableRunoff.Columns.Add("loss_cd");
            loss_CN = TableRunoff.Columns.Add("loss_CN");
            tipoLoss = TableRunoff.Columns.Add("tipoLoss");
            scsFp = TableRunoff.Columns.Add("scsFp");
            scsLag = TableRunoff.Columns.Add("scsLag");

           
           TableRain = new DataTable("TableRain");
          
           



            // TableRain gets only this one column.
            hRain = TableRain.Columns.Add("hRain");

            // These columns still go to TableRunoff, appended after scsLag, even though TableRain
            // was created just above.
            tipoCalcNash = TableRunoff.Columns.Add("tipoCalcNash");

            MS_Sup= TableRunoff.Columns.Add("MS_Sup");
            MS_i = TableRunoff.Columns.Add("MS_i");

            R_RB= TableRunoff.Columns.Add("R_RB");
            R_RL = TableRunoff.Columns.Add("R_RL");
            R_RA = TableRunoff.Columns.Add("R_RA");
            R_ordine= TableRunoff.Columns.Add("R_ordine");
            R_L= TableRunoff.Columns.Add("R_L");
            R_v= TableRunoff.Columns.Add("R_v");
            
         
            MP_tc = TableRunoff.Columns.Add("MP_tc");
            kFrom = TableRunoff.Columns.Add("kFrom");
            tipoCalcK = TableRunoff.Columns.Add("tipoCalcK");
            MP_tcK = TableRunoff.Columns.Add("MP_tcK");
            PPH_L = TableRunoff.Columns.Add("PPH_L");
            PPH_n = TableRunoff.Columns.Add("PPH_n");
            PPH_i = TableRunoff.Columns.Add("PPH_i");
            PPH_im = TableRunoff.Columns.Add("PPH_im");

            D_S = TableRunoff.Columns.Add("D_S");
            D_Aimp = TableRunoff.Columns.Add("D_Aimp");
            D_im = TableRunoff.Columns.Add("D_im");

            CP_S = TableRunoff.Columns.Add("CP_S");
            CP_Aimp = TableRunoff.Columns.Add("CP_Aimp");
            CP_Dr = TableRunoff.Columns.Add("CP_Dr");
            CP_sr = TableRunoff.Columns.Add("CP_sr");
         
            
            // R_N, R_LM and R_SM each have a single column, named after its table with "elem"
            // appended.
            R_N = new DataTable("R_N");
            R_Nelem=R_N.Columns.Add("R_Nelem");
            R_LM = new DataTable("R_LM");
            R_LMelem= R_LM.Columns.Add("R_LMelem");
            R_SM = new DataTable("R_SM");
            R_SMelem = R_SM.Columns.Add("R_SMelem");

            // Tables are added in this order, so on a DataSet that started empty, Tables[0] to
            // Tables[4] are TableRunoff, TableRain, R_N, R_LM and R_SM.
            SaveData.Tables.Add(TableRunoff);
            SaveData.Tables.Add(TableRain);
            SaveData.Tables.Add(R_N);
            SaveData.Tables.Add(R_LM);
            SaveData.Tables.Add(R_SM);
     
        }

        /// <summary>
        /// References to the tables and columns are assigned only by InitializeDataSetSave and stay
        /// null until it runs.
        /// </summary>
        DataTable TableRunoff;
        DataTable TableRain;
        DataTable R_N;
        DataTable R_LM;
        DataTable R_SM;

        DataColumn dT;
        DataColumn Area;
        DataColumn nNash;
        DataColumn kNash;
        DataColumn tcClark;
        DataColumn kClark;
        DataColumn kResv;
        DataColumn tcCh;
        DataColumn tipoADmodel;

        DataColumn isSyntetic;
        DataColumn isLoss;
        DataColumn nDec;
        DataColumn ieto_a;
        DataColumn ieto_n;
        DataColumn ieto_d;
        DataColumn ieto_k;
        DataColumn tipoIeto;
        DataColumn loss_cd;
        DataColumn loss_CN;
        DataColumn tipoLoss;
        DataColumn hRain;
        DataColumn scsFp;
        DataColumn scsLag;

        DataColumn tipoCalcNash;
        DataColumn MS_Sup;
        DataColumn MS_i;

        DataColumn R_RB;
        DataColumn R_RL;
        DataColumn R_RA;
        DataColumn R_ordine;
        DataColumn R_L;
        DataColumn R_v;
        DataColumn R_Nelem;
        DataColumn R_LMelem;
        DataColumn R_SMelem;

        DataColumn MP_tc;
        DataColumn kFrom;
        DataColumn tipoCalcK;
        DataColumn MP_tcK;
        DataColumn PPH_L;
        DataColumn PPH_n;
        DataColumn PPH_i;
        DataColumn PPH_im;

        DataColumn D_S;
        DataColumn D_Aimp;
        DataColumn D_im;
        


        DataColumn CP_S;
        DataColumn CP_Aimp;
        DataColumn CP_Dr;
        DataColumn CP_sr;

    }//fine class WorkData
}
