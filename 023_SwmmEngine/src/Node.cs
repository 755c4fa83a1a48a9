/*
 * Holds one network node's identifying text, invert elevation, maximum depth and a result record,
 * and moves that result into System.Data tables. AppendDataColumnRes adds the result columns to a
 * table and skips any it cannot add. SetDataRowResults then copies nine values from Result into a
 * row of such a table, by column name. GetDataColumnsRes builds new DataColumn objects on every
 * call, so each table gets its own instances.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SwmmEngine
{
    public class Node
    {
        string _id = Module1.aab<string>(-87303117);
        string _description = Module1.aaf<string>(1825094787);
        string _tag = Module1.aad<string>(812682158);
        double _invElev;
        double _maxDepth;
        /// <summary>
        /// Starts as a fresh result object so Result can be read before any assignment. The setter
        /// accepts any value, including null, and SetDataRowResults dereferences it.
        /// </summary>
        SW_NodeResult nodeRes = new SW_NodeResult();
        public string Id { get => _id; set => _id = value; }
        public string Description { get => _description; set => _description = value; }
        public string Tag { get => _tag; set => _tag = value; }
        public double InvElev { get => _invElev; set => _invElev = value; }
        public double MaxDepth { get => _maxDepth; set => _maxDepth = value; }
        public SW_NodeResult Result { get => nodeRes; set => nodeRes = value; }

        public static DataColumn[] GetDataColumnsRes()
        {
            return new List<DataColumn>
            {
                 new DataColumn(Module1.aae<string>(1085148159), typeof(double))
                ,new DataColumn(Module1.aad<string>(-129352372), typeof(double))
                ,new DataColumn(Module1.aae<string>(-1865957129), typeof(double))
                ,new DataColumn(Module1.aaf<string>(2116057293), typeof(string))
                ,new DataColumn(Module1.aaf<string>(1169599417), typeof(double))
                ,new DataColumn(Module1.aab<string>(-1872817819), typeof(double))
                ,new DataColumn(Module1.aaf<string>(-723316335), typeof(string))
                ,new DataColumn(Module1.aaf<string>(-1669774211), typeof(double))
                ,new DataColumn(Module1.aae<string>(-2138323617), typeof(double))
            }.ToArray();
        }

        public void SetDataRowResults(DataRow dr)
        {
            // The DataRow string indexer throws when the row's table has no column of that name,
            // so the columns must be added before this runs.
            dr[Module1.aad<string>(-485764496)] = Result.AverageDepth;
            dr[Module1.aab<string>(-1872817819)] = Result.MaxTotalInflow;
            dr[Module1.aad<string>(-1198588744)] = Result.MaxHead;
            dr[Module1.aae<string>(1221331403)] = Result.DepthTime;
            dr[Module1.aad<string>(-1911412992)] = Result.MaxLateralInflow;
            dr[Module1.aab<string>(423447189)] = Result.MaxDepth;
            dr[Module1.aac<string>(733632946)] = Result.FlowTime;
            dr[Module1.aaf<string>(-1669774211)] = Result.LateralVolume;
            dr[Module1.aae<string>(-2138323617)] = Result.TotalVolume;
        }

        public static void AppendDataColumnRes(DataTable dt)
        {
            DataColumn[] dcs = GetDataColumnsRes();
            for (int i = Module1.aad<int>(-2145739673); i < dcs.Length; i += Module1.aac<int>(1437590068))
            {
                DataColumn dc = dcs[i];
                // Columns.Add throws for a name already present or for a column owned by another
                // table. The empty catch drops just that column and carries on, so a repeated call
                // on the same table does not fail.
                try
                {
                    dt.Columns.Add(dc);
                }
                catch { }
            }
        }

    }
}
