/*
 * Holds one set of Horton parameters, keyed by Subc, as five doubles, and converts between them
 * and ADO.NET rows. GetDataColumns describes six columns, a string followed by five doubles, which
 * Subcatchment.GetDataTable appends to an existing table. FromDataRow reads the five doubles back
 * from a row. Callers must check its result for null, because any failed read yields no object.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static SwmmEngine.Module1;

namespace SwmmEngine
{
    public class Horton
    {
        /// <summary>
        /// FromDataRow never sets Subc, so an object built from a row keeps this initial value.
        /// </summary>
        private string subc = aae<string>(960057637);

        private double maxRate;

        private double minRate;

        private double decay;

        private double dryTime;

        private double maxInfil;

        public string Subc
        {
            get
            {
                return subc;
            }
            set
            {
                subc = value;
            }
        }

        public double MaxRate
        {
            get
            {
                return maxRate;
            }
            set
            {
                maxRate = value;
            }
        }

        public double MinRate
        {
            get
            {
                return minRate;
            }
            set
            {
                minRate = value;
            }
        }

        public double Decay
        {
            get
            {
                return decay;
            }
            set
            {
                decay = value;
            }
        }

        public double DryTime
        {
            get
            {
                return dryTime;
            }
            set
            {
                dryTime = value;
            }
        }

        public double MaxInfil
        {
            get
            {
                return maxInfil;
            }
            set
            {
                maxInfil = value;
            }
        }

        /// <summary>
        /// Each call builds new DataColumn instances, so the array can be added to a table even
        /// when columns from an earlier call already belong to another table. The string column
        /// comes first, followed by the five double columns.
        /// </summary>
        public static DataColumn[] GetDataColumns()
        {
            return new List<DataColumn>
            {
                new DataColumn(aab<string>(-1614501005), typeof(string)),
                new DataColumn(aab<string>(-2114176577), typeof(double)),
                new DataColumn(aab<string>(-615149861), typeof(double)),
                new DataColumn(aad<string>(-590920494), typeof(double)),
                new DataColumn(aae<string>(639955061), typeof(double)),
                new DataColumn(aad<string>(-1303744742), typeof(double))
            }.ToArray();
        }

        /// <summary>
        /// Returns null rather than throwing. A missing column, a DBNull cell, or a value not boxed
        /// as exactly double all land in the catch; for example, a boxed int fails the unboxing
        /// cast.
        /// </summary>
        public static Horton FromDataRow(DataRow dr)
        {
            Horton horton = new Horton();
            try
            {
                // Properties are filled one by one, so on a failure the partly filled object is
                // dropped and never returned.
                horton.MaxRate = (double)dr[aad<string>(-1285722934)];
                horton.MinRate = (double)dr[aab<string>(-615149861)];
                horton.Decay = (double)dr[aad<string>(-590920494)];
                horton.MaxInfil = (double)dr[aaf<string>(1871149151)];
                horton.DryTime = (double)dr[aac<string>(-732383464)];
                return horton;
            }
            catch
            {
                return null;
            }
        }
    }
}
