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
    internal static class ControlTextReader { internal static readonly Func<Control, string> ReadText = c => c.Text; }
    internal static class ToolStripItemTextSetter { internal static readonly Action<ToolStripItem, string> SetText = (i, s) => i.Text = s; }
    internal static class ToolStripItemTextReader { internal static readonly Func<ToolStripItem, string> ReadText = i => i.Text; }
    internal static class TabPageTextSetter { internal static readonly Action<TabPage, string> SetText = (p, s) => p.Text = s; }
    internal static class TabPageTextReader { internal static readonly Func<TabPage, string> ReadText = p => p.Text; }
    internal static class TextJoiner { internal static readonly Func<string, string, string> Join = string.Concat; }
    internal static class TextFormatter { internal static readonly Func<string, object, object, string> Format = string.Format; }

    internal static class ControlEnabler { internal static readonly Action<Control, bool> SetEnabled = (c, b) => c.Enabled = b; }
    internal static class ToolStripItemEnabler { internal static readonly Action<ToolStripItem, bool> SetEnabled = (i, b) => i.Enabled = b; }
    internal static class SelectedTabReader { internal static readonly Func<TabControl, TabPage> ReadSelectedTab = t => t.SelectedTab; }
    internal static class TextInequality { internal static readonly Func<string, string, bool> Differs = (a, b) => a != b; }
    internal delegate bool TryParseDouble(string s, NumberStyles style, IFormatProvider provider, ref double value);
    internal static class DoubleParser { internal static readonly TryParseDouble TryParse = (string s, NumberStyles style, IFormatProvider provider, ref double value) => double.TryParse(s, style, provider, out value); }
    internal static class KeyCharReader { internal static readonly Func<KeyPressEventArgs, char> ReadKeyChar = e => e.KeyChar; }
    internal static class ParentFormFinder { internal static readonly Func<TextBox, ContainerControl> FindForm = b => b.FindForm(); }
    internal static class FormValidator { internal static readonly Func<ContainerControl, bool> Validate = c => c.Validate(); }
    internal static class GridRowsReader { internal static readonly Func<DataGridView, DataGridViewRowCollection> ReadRows = g => g.Rows; }
    internal static class GridRowSelector { internal static readonly Action<DataGridViewRowCollection, int> SelectRow = (rows, i) => rows[i].Selected = true; }
    internal static class ColumnHeaderStyleReader { internal static readonly Func<DataGridView, DataGridViewCellStyle> ReadStyle = g => g.ColumnHeadersDefaultCellStyle; }
    internal static class GridRowHeightSetter { internal static readonly Action<DataGridViewRow, int> SetHeight = (r, h) => r.Height = h; }
    internal static class MyDocumentsFolder { internal static readonly Func<Environment.SpecialFolder> Get = () => Environment.SpecialFolder.MyDocuments; }
    internal static class FolderPathReader { internal static readonly Func<Environment.SpecialFolder, string> GetFolderPath = Environment.GetFolderPath; }
    internal static class SaveFileChooser
    {
        internal static readonly Func<string, string, string> ChooseFile = (folder, filter) =>
        {
            SaveFileDialog d = new SaveFileDialog { InitialDirectory = folder, Filter = filter };
            return d.ShowDialog() == DialogResult.OK ? d.FileName : null;
        };
    }
    internal static class FileCopier { internal static readonly Action<string, string> CopyOverwriting = (target, source) => File.Copy(source, target, true); }
    internal static class BlackColor
    {
        internal static readonly Func<Color> Get = () => Color.Black;
    }

    internal static class PowerFunction
    {
        internal static readonly Func<double, double, double> Pow = Math.Pow;
    }
    internal static class SquareRootAndAbs
    {
        internal static readonly Func<double, double> Sqrt = Math.Sqrt;
        internal static readonly Func<double, double> Abs = Math.Abs;
    }
    internal static class PointPairListFactory { internal static readonly Func<PointPairList> Create = () => new PointPairList(); }
    internal static class PointPairFactory { internal static readonly Func<double, double, PointPair> Create = (x, y) => new PointPair(x, y); }
    internal static class EmptyPointPairFactory { internal static readonly Func<PointPair> Create = () => new PointPair(); }
    internal static class CurveXYAppender { internal static readonly Action<PointPairList, double, double> AddXY = (l, x, y) => l.Add(x, y); }
    internal static class CurveAppender { internal static readonly Action<PointPairList, PointPair> AddPoint = (l, p) => l.Add(p); }
}
