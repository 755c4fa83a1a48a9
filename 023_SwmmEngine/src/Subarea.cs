/*
 * Holds one subcatchment's subarea values and builds them from a DataRow. GetDataColumns supplies
 * the columns a table needs, and FromDatatRow reads those same names back into a new instance.
 * Column names are the nameof strings of Label members, so both methods match as long as they use
 * the same members.
 */
using SwmmEngine.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows;
using SWMMEngine;
using static SWMMEngine.SwmmDataTable;
using static System.Net.Mime.MediaTypeNames;

namespace SwmmEngine
{
    public class SubArea
    {
        /// <summary>
        /// Subc and RouteTO start as "**". Subc has no column here and FromDatatRow never sets it,
        /// so a loaded instance keeps that value.
        /// </summary>
        string _Subc="**";

        double _Nimp;
        double _Nperv;
        double _Simp;
        double _Sperv;
        double _PctZero;

        string _RouteTO="**";
        double _PctRoute;

        public string Subc { get => _Subc; set => _Subc = value; }
        public double Nimp { get => _Nimp; set => _Nimp = value; }
        public double Nperv { get => _Nperv; set => _Nperv = value; }
        public double Simp { get => _Simp; set => _Simp = value; }
        public double Sperv { get => _Sperv; set => _Sperv = value; }
        public double PctZero { get => _PctZero; set => _PctZero = value; }
        public string RouteTO { get => _RouteTO; set => _RouteTO = value; }
        public double PctRoute { get => _PctRoute; set => _PctRoute = value; }

        /// <summary>
        /// Returns new, unattached DataColumn objects on each call, since a column can belong to
        /// only one table and a caller adds these to its own.
        /// </summary>
        public static DataColumn[] GetDataColumns()
        {
            var columns = new List<DataColumn>
                                    {
                                        new DataColumn(nameof(Label.Nimp), typeof(double)),
                                        new DataColumn(nameof(Label.Nperv), typeof(double)),
                                        new DataColumn(nameof(Label.Simp), typeof(double)),
                                        new DataColumn(nameof(Label.Sperv), typeof(double)),
                                        new DataColumn(nameof(Label.PctZero), typeof(double)),
                                        new DataColumn(nameof(Label.RouteTO), typeof(string)),
                                        new DataColumn(nameof(Label.PctRoute), typeof(double)),
                                    };

            return columns.ToArray();
        }
        /// <summary>
        /// A missing column, a DBNull or any non-double value makes a (double) unbox throw, and the
        /// method then returns null. For example, a row whose PctZero is DBNull yields null, while
        /// a DBNull RouteTO becomes an empty string through Convert.ToString.
        /// </summary>
        public static SubArea? FromDatatRow(DataRow dr)
        {
            try
            {
                var model = new SubArea();
                model.Nimp = (double)dr[nameof(Label.Nimp)];
                model.Nperv = (double)dr[nameof(Label.Nperv)];
                model.Simp = (double)dr[nameof(Label.Simp)];
                model.Sperv = (double)dr[nameof(Label.Sperv)];
                model.PctZero = (double)dr[nameof(Label.PctZero)];
                model.RouteTO = Convert.ToString(dr[nameof(Label.RouteTO)]);
                model.PctRoute = (double)dr[nameof(Label.PctRoute)];
                return model;
            }
            catch
            {
                return null;
            }
        }
    }
}
