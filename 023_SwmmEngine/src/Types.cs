using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace SwmmEngine
{
    /// <summary>SWMM type names used for links and section shapes.</summary>
    public static class ConstStrings
    {
        public const string conduitType = "CONDUIT", pumpType = "PUMP", orificeType = "ORIFICE", weirType = "WEIR", outletType = "OUTLET", unknownType = "UNKNOWN";
        public const string customType = "CUSTOM", user_defined = "USER_DEFINED", H2_CURVE_LINK = Language.H2_CURVE_LINK;
        /// <summary>Name and value hidden by the build: left unset.</summary>
        public static readonly string b6ca92a183a088b5 = null;
    }

    public static class XSectionManager
    {
        /// <summary>Shapes and geometry values that carry no section.</summary>
        public static readonly List<string> SHAPELESS = new List<string> { "DUMMY", "", "0" };
    }

    /// <summary>Section results handed over by the CD host.</summary>
    public class Dict2TOut { public string Geom1, Geom2, Geom3, Geom4, Q, V; }

    public class RResult2TOut : SW_LinkResult { public string Geom2, Geom3, Hmed, V; }

    public class CDRResult2TOut
    {
        /// <summary>Marks a value that was not computed.</summary>
        public const string XRESULT = "";
        public string AVQ_mt3s, MAXQ_mt3s, TIME_MAXQ_mt3s, Theta, MAX_PAV, MAX_PAV_TIME, MAX_ZENERGY, MAX_ZENERGY_TIME, MOL;
    }

    public static class UsefulFunc
    {
        public static class Date
        {
            /// <summary>Joins a SWMM date and time (date parts split by <paramref name="dateSep"/>) into a DateTime.</summary>
            public static DateTime ChangeToDateTime(string date, string sep, string time, string dateSep)
            {
                var fmt = (DateTimeFormatInfo)CultureInfo.InvariantCulture.DateTimeFormat.Clone();
                fmt.DateSeparator = dateSep;
                return DateTime.Parse(date + sep + time, fmt);
            }
        }
    }

    public static class Program
    {
        public static void ShowError(string message) => MessageBox.Show(message, "SWMM", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    public static class Computations
    {
        public const string TIME_FORMAT = "dd/MM/yyyy HH:mm";
    }
}

namespace SwmmEngine
{
    using System.Reflection;
    using OxyPlot;
    using OxyPlot.Axes;
    using OxyPlot.Series;
    using PropertyGridEx;

    /// <summary>Type codes as SetNodeType / SetLinkType read them.</summary>
    public enum errors { Junction = 0, Outfall = 1, Divider = 2, Storage = 4, Conduit = 0, Orifice = 1, Outlet = 2, Pump = 3, Weir = 4 }

    public partial class CDLinkData
    {
        public double Q { get; set; }
        public double Shutoff { get; set; }
        public double Startup { get; set; }
        public double t3 { get; set; }
        public int Barrels { get; set; }
        public string SezNome { get; set; }
        public string PumpCurve { get; set; }
        public string Fcal { get; set; }
        public string FB { get; set; }
        public string Base { get; set; }
        public object Result { get; set; }
    }

    public partial class Xsection
    {
        public object Result { get; set; }

        public void GetPropertyCollection(CustomPropertyCollection items, UdmStrings udm) => Link.AddOwnRows(items, this);
    }

    public partial class Options
    {
        public void GetPropertyCollection(CustomPropertyCollection items, UdmStrings udm, Func<int, string, int> clickEvent = null) => Link.AddOwnRows(items, this);
    }

    public partial class Link
    {
        /// <summary>Adds a row, bound to <paramref name="obj"/>, for each property its own class declares.</summary>
        internal static void AddOwnRows(CustomPropertyCollection items, object obj)
        {
            foreach (var p in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                items.Add(new CustomProperty(p.Name, ref obj, p.Name, !p.CanWrite, obj.GetType().Name, "", true));
        }

        public void PropertyToDisplay(CustomPropertyCollection items, params object[] unused) => AddOwnRows(items, this);
    }

    public static class PlotModelExtensions
    {
        /// <summary>Adds a linear axis (0 = left, 1 = bottom) to the model, optionally with fixed bounds.</summary>
        public static LinearAxis CreateLinearAxis(this PlotModel m, int position, string key, string title, double max = double.NaN, double min = double.NaN)
        {
            var axis = new LinearAxis { Position = position == 0 ? AxisPosition.Left : AxisPosition.Bottom, Key = key, Title = title, Maximum = max, Minimum = min, MajorGridlineStyle = LineStyle.Solid, MinorGridlineStyle = LineStyle.Dot };
            m.Axes.Add(axis);
            return axis;
        }
    }

    public partial class ChartManager
    {
        public const string EMPTY_STR = "";

        private static LineSeries CreateProjectionSerie(OxyColor color, int thickness) =>
            new LineSeries { Color = color, StrokeThickness = thickness, MarkerType = MarkerType.None };
    }
}
