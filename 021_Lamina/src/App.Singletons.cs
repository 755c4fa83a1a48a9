using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using ZedGraph;

// Holders of the obfuscated build: each field is the call it stands for, as its callers use it.
namespace App.Singletons
{
    /// <summary>Protection check of Program.Start: it stays in force and refuses.</summary>
    internal static class EnvironmentCheck { internal static readonly Func<string, bool> Test = environment => false; }
    internal static class EnvironmentSource { internal static readonly Func<string> Get = () => Application.ExecutablePath; }

    internal static class ControlTextSetter { internal static readonly Action<Control, string> SetText = (c, s) => c.Text = s; }
    internal static class ControlKeyReader { internal static readonly Func<Control, string> ReadText = c => c.Text; }
    internal static class LinkSpec { internal static readonly Action<ToolStripItem, string> StartLink = (i, s) => i.Text = s; }
    internal static class WeirCoeff { internal static readonly Func<ToolStripItem, string> BroadWeir = i => i.Text; }
    internal static class LossModel { internal static readonly Action<TabPage, string> HeadLoss = (p, s) => p.Text = s; }
    internal static class TabTextReader { internal static readonly Func<TabPage, string> ReadText = p => p.Text; }
    internal static class TextJoiner { internal static readonly Func<string, string, string> Join = string.Concat; }
    internal static class TimeStep { internal static readonly Func<string, object, object, string> AdaptiveStep = string.Format; }

    internal static class ar { internal static readonly Action<Control, bool> acb = (c, b) => c.Enabled = b; }
    internal static class ch { internal static readonly Action<ToolStripItem, bool> aee = (i, b) => i.Enabled = b; }
    internal static class df { internal static readonly Func<TabControl, TabPage> afh = t => t.SelectedTab; }
    internal static class dj { internal static readonly Func<string, string, bool> afm = (a, b) => a != b; }
    internal delegate bool TryParseDouble(string s, NumberStyles style, IFormatProvider provider, ref double value);
    internal static class dk { internal static readonly TryParseDouble afn = (string s, NumberStyles style, IFormatProvider provider, ref double value) => double.TryParse(s, style, provider, out value); }
    internal static class WaterBody { internal static readonly Func<KeyPressEventArgs, char> LakeBody = e => e.KeyChar; }
    internal static class QueueRecord { internal static readonly Func<TextBox, ContainerControl> MainQueue = b => b.FindForm(); }
    internal static class TolerancePolicy { internal static readonly Func<ContainerControl, bool> DefaultTolerance = c => c.Validate(); }
    internal static class fl { internal static readonly Func<DataGridView, DataGridViewRowCollection> aid = g => g.Rows; }
    internal static class MessageRecord { internal static readonly Action<DataGridViewRowCollection, int> StatusMessage = (rows, i) => rows[i].Selected = true; }
    internal static class CacheRecord { internal static readonly Func<DataGridView, DataGridViewCellStyle> MainCache = g => g.ColumnHeadersDefaultCellStyle; }
    internal static class fq { internal static readonly Action<DataGridViewRow, int> aii = (r, h) => r.Height = h; }
    internal static class fh { internal static readonly Func<Environment.SpecialFolder> aia = () => Environment.SpecialFolder.MyDocuments; }
    internal static class fj { internal static readonly Func<Environment.SpecialFolder, string> aib = Environment.GetFolderPath; }
    internal static class an
    {
        internal static readonly Func<string, string, string> abr = (folder, filter) =>
        {
            SaveFileDialog d = new SaveFileDialog { InitialDirectory = folder, Filter = filter };
            return d.ShowDialog() == DialogResult.OK ? d.FileName : null;
        };
    }
    internal static class fk { internal static readonly Action<string, string> aic = (target, source) => File.Copy(source, target, true); }
    internal static class dt
    {
        internal static readonly Func<Color> agb = () => Color.Black;
        internal static readonly Func<Color> aga = () => Color.Black;
    }

    internal static class Calibration
    {
        internal static readonly Func<double, double, double> DefaultCalibration = Math.Pow;
        internal static readonly Func<double, double, double> StageFunction = Math.Pow;
    }
    internal static class t
    {
        internal static readonly Func<double, double> DischargeFunction = Math.Sqrt;
        internal static readonly Func<double, double> OÙGöß = Math.Abs;
    }
    internal static class ModelRun { internal static readonly Func<PointPairList> PointPairListFactory = () => new PointPairList(); }
    internal static class af { internal static readonly Func<double, double, PointPair> PointPairFactory = (x, y) => new PointPair(x, y); }
    internal static class UnitRecord { internal static readonly Func<PointPair> BaseUnit = () => new PointPair(); }
    internal static class CurveBuilder { internal static readonly Action<PointPairList, double, double> PointPairListSetter = (l, x, y) => l.Add(x, y); }
    internal static class CurveAppender { internal static readonly Action<PointPairList, PointPair> AddPoint = (l, p) => l.Add(p); }
}
