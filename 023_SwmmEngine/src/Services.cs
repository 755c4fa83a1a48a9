// The build's call holders: each member is the plain call it stands for, written from its callers.
namespace Services
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using PropertyGridEx;

    public delegate void AddBoundProperty(CustomPropertyCollection items, string name, ref object source, string member, bool readOnly, string category, string description, bool visible);

    // Controls: create, lay out, show.
    public static class en { public static Func<SplitContainer> bpl = () => new SplitContainer(); }
    public static class ValueSigma { public static Func<TreeView> Instance = () => new TreeView(); }
    public static class yk { public static Func<RichTextBox> csy = () => new RichTextBox(); }
    public static class wr { public static Func<ContextMenuStrip> cqz = () => new ContextMenuStrip(); }
    public static class ep { public static Func<SplitContainer, SplitterPanel> bpo = s => s.Panel1, bpp = s => s.Panel2; }
    public static class ControlParentReader { public static Func<Control, Control.ControlCollection> bmi = c => c.Controls, bmj = c => c.Controls; }
    public static class NodeKappa { public static Action<Control.ControlCollection, Control> First = (cc, c) => cc.Add(c); }
    public static class BufferEpsilon { public static Action<Control.ControlCollection> Instance = cc => cc.Clear(); }
    public static class LinkEta { public static Action<ISupportInitialize> First = c => c.BeginInit(), Second = c => c.EndInit(); }
    public static class TablePhi { public static Action<Control> Gamma = c => c.SuspendLayout(), Delta = c => c.SuspendLayout(); }
    public static class MapTau { public static Action<Control, bool> First = (c, b) => c.ResumeLayout(b), Second = (c, b) => c.ResumeLayout(b), Third = (c, b) => c.ResumeLayout(b), Fifth = (c, b) => c.ResumeLayout(b); }
    public static class LabelTextSetters { public static Action<Control, Color> cdq = (c, v) => c.BackColor = v; }
    public static class StreamGamma { public static Action<Control, DockStyle> Instance = (c, v) => c.Dock = v; }
    public static class ct { public static Action<Control, DockStyle> bmh = (c, v) => c.Dock = v; }
    public static class ValueUpsilon { public static Action<SplitContainer, FixedPanel> Instance = (c, v) => c.FixedPanel = v; }
    public static class LedgerMu { public static Action<Control, Point> Instance = (c, v) => c.Location = v; }
    public static class LedgerIota { public static Action<Control, Size> First = (c, v) => c.Size = v, Second = (c, v) => c.Size = v; }
    public static class LedgerNu { public static Func<Control, Padding> Instance = c => c.Padding; }
    public static class LedgerUpsilon { public static Action<Control, Padding> Second = (c, v) => c.Padding = v; }
    public static class LabelControls { public static Action<Control, string> bpr = (c, v) => c.Name = v, bps = (c, v) => c.Text = v, bpt = (c, v) => c.Name = v; }
    public static class LabelSizing { public static Action<Control, int> bqg = (c, v) => c.TabIndex = v, bqh = (c, v) => c.Height = v, bqi = (c, v) => c.Width = v; }
    public static class StreamChi { public static Action<SplitContainer, int> First = (c, v) => c.SplitterDistance = v; }
    public static class fh { public static Action<SplitContainer, bool> brl = (c, v) => c.Panel2Collapsed = v; }
    public static class MapEta { public static Action<Control, Font> Instance = (c, v) => c.Font = v; }
    public static class BufferPi { public static Func<string, float, FontStyle, GraphicsUnit, byte, Font> Instance = (n, s, st, u, cs) => new Font(n, s, st, u, cs); }
    public static class ValuePsi { public static Func<Control, Font> Instance = c => c.Font; }
    public static class ph { public static Func<Font, FontFamily> chc = f => f.FontFamily; }
    public static class pi { public static Func<FontFamily, float, FontStyle, Font> chd = (f, s, st) => new Font(f, s, st); }
    public static class pj { public static Action<ToolStripItem, Font> chf = (b, f) => b.Font = f; }
    public static class pf { public static Func<int, Color, Color> cha = (a, c) => Color.FromArgb(a, c); }
    public static class eg { public static Action<ToolStripItem, Color> bpc = (b, c) => b.BackColor = c, bpd = (b, c) => b.BackColor = c, bpe = (b, c) => b.ForeColor = c; }
    public static class RecordTau { public static Func<int, int, int, int, Color> Instance = Color.FromArgb; }
    public static class ClockReader
    {
        public static Func<Color> bqj = () => SystemColors.Window, bqq = () => SystemColors.ControlDark, bqm = () => SystemColors.ControlText, bqn = () => SystemColors.Control, bqx = () => SystemColors.HighlightText, bql = () => SystemColors.Control;
    }
    public static class mn { public static Action<PropertyGrid, Color> cdr = (g, c) => g.ViewForeColor = c, cds = (g, c) => g.LineColor = c, cdt = (g, c) => g.ViewBackColor = c; }
    public static class mo { public static Func<global::PropertyGridEx.PropertyGridEx, ToolStrip> cdw = g => g.ToolStrip; }
    public static class ey { public static Func<ToolStrip, ToolStripItemCollection> bqz = t => t.Items; }
    public static class QueuePi { public static Func<ToolStripItemCollection, int, ToolStripItem> Instance = (c, i) => c[i]; }
    public static class CounterGamma { public static Func<ToolStripItemCollection, string, Image, EventHandler, ToolStripItem> Instance = (c, t, i, h) => c.Add(t, i, h); }
    public static class ok { public static Action<Control, ContextMenuStrip> cgf = (c, m) => c.ContextMenuStrip = m; }
    public static class du { public static Action<ToolStripItem, bool> bnv = (c, v) => c.Visible = v, bny = (c, v) => c.Enabled = v; }
    public static class db { public static Action<ToolStripMenuItem, bool> bmt = (c, v) => c.Checked = v; }
    public static class BufferXi { public static Action<ToolStripButton, bool> First = (c, v) => c.Checked = v; }
    public static class NodeXi { public static Action<ToolStripItem, string> First = (c, v) => c.Text = v; }
    public static class mz { public static Func<EventArgs> cej = () => EventArgs.Empty; }
    public static class FormScaling { public static Action<ContainerControl, SizeF> brq = (c, v) => c.AutoScaleDimensions = v; }
    public static class TableEta { public static Action<ContainerControl, AutoScaleMode> Instance = (c, v) => c.AutoScaleMode = v; }
    public static class FormState { public static Action<Form, bool> byr = (f, v) => f.MinimizeBox = v; }
    public static class QueueTau { public static Action<IContainer> Instance = c => c.Dispose(); }
    public static class CycleRegistry { public static Func<Control, IntPtr> Current = c => c.Handle; }
    public static class FormRefresher { public static void CloseForm(Form f) => f.Close(); }

    // Events.
    public static class FormEvents { public static Action<Form, EventHandler> cdy = (f, h) => f.Load += h; }
    public static class ValuePi { public static Action<TreeView, TreeViewEventHandler> Instance = (t, h) => t.AfterSelect += h; }
    public static class StreamZeta { public static Action<TreeView, TreeNodeMouseClickEventHandler> Instance = (t, h) => t.NodeMouseClick += h; }
    public static class StreamEpsilon { public static Action<ToolStripItem, EventHandler> Instance = (c, h) => c.Click += h; }
    public static class mx { public static Action<ToolStripItem, EventHandler> ceg = (c, h) => c.Click += h; }
    public static class mv { public static Action<ToolStripTextBox, KeyEventHandler> cee = (c, h) => c.KeyDown += h; }
    public static class TableKappa { public static Action<Control, DragEventHandler> First = (c, h) => c.DragEnter += h, Second = (c, h) => c.DragDrop += h; }

    // Tree and text views.
    public static class MapZeta { public static Func<TreeView, TreeNode> Instance = t => t.SelectedNode; }
    public static class od { public static Func<TreeNode, int> cfw = n => n.Level; }
    public static class TablePi { public static Func<TreeNode, TreeNode> First = n => n.Parent; }
    public static class NodeTau { public static Func<TreeView, TreeNodeCollection> Instance = t => t.Nodes; }
    public static class TablePsi { public static Action<TreeNodeCollection> Instance = c => c.Clear(); }
    public static class pt { public static Func<TreeNodeCollection, string, string, int, int, TreeNode> chp = (c, k, t, i, s) => c.Add(k, t, i, s); }
    public static class RecordMu
    {
        public static Action<TreeView, bool> First = (t, v) => t.FullRowSelect = v, Third = (t, v) => t.HideSelection = v, Fourth = (t, v) => t.ShowLines = v, Fifth = (t, v) => t.ShowRootLines = v;
    }
    public static class ListIota { public static Action<TreeView, int> Fourth = (t, v) => t.Indent = v; }
    public static class TableZeta { public static Func<TreeViewEventArgs, TreeNode> Instance = e => e.Node; }
    public static class NodeEpsilon { public static Func<TreeNode, string> Instance = n => n.Text; }
    public static class RecordOmicron { public static Action<RichTextBox> Primary = r => r.Clear(), css = r => r.ScrollToCaret(); }
    public static class yf { public static Action<RichTextBox, string> cst = (r, v) => r.Text = v; }
    public static class yi { public static Action<RichTextBox, int> csw = (r, v) => r.SelectionStart = v; }
    public static class StreamRho { public static Func<RichTextBox, string, RichTextBoxFinds, int> csv = (r, s, o) => r.Find(s, o); }
    public static class QueueChi { public static Func<RichTextBox, int, int> Instance = (r, i) => r.GetLineFromCharIndex(i); }
    public static class ym { public static Action<RichTextBox, BorderStyle> csz = (r, v) => r.BorderStyle = v; }
    public static class yn { public static Action<RichTextBox, bool> cta = (r, v) => r.ReadOnly = v, ctb = (r, v) => r.WordWrap = v; }

    // Text.
    public static class ImportRegistry
    {
        public static Func<string, string, bool> FirstKey = (a, b) => a == b, SecondKey = (a, b) => a != b, ThirdKey = (a, b) => a == b,
            FourthKey = (a, b) => a.StartsWith(b), FifthKey = (a, b) => a.Contains(b);
    }
    public static class FileChecker { public static bool byj(string a, string b) => a == b; }
    public static class Converters { public static Func<string, string> ccp = s => s.Trim(), ccs = s => s.Trim(); }
    public static class MapEpsilon { public static Func<string, string[], StringSplitOptions, string[]> Instance = (s, sep, o) => s.Split(sep, o); }
    public static class MapMu { public static string cay(object o) => Convert.ToString(o); public static Func<object, string> Instance = Convert.ToString; }
    public static class TextOps { public static string Replace(string s, string a, string b) => s.Replace(a, b); }
    public static class StringFormatter { public static string bnz(string a, string b) => string.Concat(a, b); }
    public static class ReportJoiner { public static string JoinReportLines(string[] parts) => string.Concat(parts); }
    public static class TableEpsilon { public static string cmw(IFormatProvider p, string f, object[] a) => string.Format(p, f, a); }
    public static class tq { public static string cmu(IFormatProvider p, string f, object a, object b, object c) => string.Format(p, f, a, b, c); }
    public static class CounterZeta { public static Func<string, object, object, object, string> Instance = (f, a, b, c) => string.Format(f, a, b, c); }
    public static class tm { public static void cmm(TextWriter w, string s) => w.WriteLine(s); public static void cmo(TextWriter w, string s) => w.Write(s); }
    public static class ValueIota { public static Func<Exception, string> First = e => e.Message; }
    public static class LinkIota { public static Func<IWin32Window, string, string, DialogResult> Instance = (o, t, c) => MessageBox.Show(o, t, c); }

    // Files.
    public static class SerializerFactory { public static Func<Type, XmlSerializer> CreateSerializer = t => new XmlSerializer(t); }
    public static class TypeProvider { public static Func<object, Type> GetType = o => o.GetType(); }
    public static class FileWriterFactory { public static Func<string, StreamWriter> CreateWriter = p => new StreamWriter(p); }
    public static class WriterCloser { public static Action<TextWriter> CloseWriter = w => w.Close(); }
    public static class FileReaderFactory { public static Func<string, StreamReader> CreateReader = p => new StreamReader(p); }
    public static class XmlWriteAction { public static Action<XmlSerializer, TextWriter, object> Instance = (s, w, o) => s.Serialize(w, o); }
    public static class MapPsi { public static Func<XmlSerializer, TextReader, object> Instance = (s, r) => s.Deserialize(r); }
    public static class CounterDelta { public static Func<string, bool> Instance = File.Exists; }
    public static class MapIota { public static Func<FileDialog, string> Instance = d => d.FileName; }
    public static class BufferTau { public static Action<TextReader> Instance = r => r.Close(); }

    // Property grid rows.
    public static class NodeUpsilon
    {
        public static AddBoundProperty Instance = (CustomPropertyCollection items, string n, ref object s, string m, bool ro, string c, string d, bool v) => items.Add(new CustomProperty(n, ref s, m, ro, c, d, v));
    }
    public static class StreamUpsilon
    {
        public static Action<CustomPropertyCollection, string, object, bool, string, string, bool> Instance = (items, n, val, ro, c, d, v) => items.Add(new CustomProperty(n, val, ro, c, d, v));
    }
    public static class tx { public static Func<CustomPropertyCollection, int> cna = i => i.Count; }
    public static class ty { public static Func<CustomPropertyCollection, int, CustomProperty> cnb = (i, k) => i[k]; }
    public static class ua { public static Action<CustomProperty, object> cne = (p, t) => p.Tag = t; }
    public static class ub { public static UICustomEventEditor.OnClick cng(CustomProperty p) => p.OnClick; }
    public static class RecordSigma { public static Delegate cni(Delegate a, Delegate b) => Delegate.Combine(a, b); }
    public static class TableOmega { public static void cnk(CustomProperty p, UICustomEventEditor.OnClick h) => p.OnClick = h; }
    public static class uf { public static Action<CustomProperty, CustomChoices> cnn = (p, c) => p.Choices = c; public static void cno(CustomProperty p, CustomChoices c) => p.Choices = c; }
    public static class QueueLambda { public static Func<string[], CustomChoices> Instance = a => new CustomChoices(a); public static CustomChoices cnm(string[] a) => new CustomChoices(a); }
    public static class ug { public static object cnp(CustomProperty.CustomPropertyDescriptor d) => d.CustomProperty; }
    public static class LinkTau { public static object cnu(CustomProperty p) => p.Value; public static object cnv(CustomProperty p) => p.Tag; }
    public static class BufferPsi { public static string cnr(CustomProperty p) => p.Name; }
}
