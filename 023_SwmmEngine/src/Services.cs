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
    public static class SplitContainerFactory { public static Func<SplitContainer> Create = () => new SplitContainer(); }
    public static class TreeViewFactory { public static Func<TreeView> Create = () => new TreeView(); }
    public static class RichTextBoxFactory { public static Func<RichTextBox> Create = () => new RichTextBox(); }
    public static class ContextMenuStripFactory { public static Func<ContextMenuStrip> Create = () => new ContextMenuStrip(); }
    public static class SplitterPanels { public static Func<SplitContainer, SplitterPanel> Panel1 = s => s.Panel1, Panel2 = s => s.Panel2; }
    public static class ChildControls { public static Func<Control, Control.ControlCollection> Get = c => c.Controls; }
    public static class ChildControlAdder { public static Action<Control.ControlCollection, Control> Add = (cc, c) => cc.Add(c); }
    public static class ChildControlClearer { public static Action<Control.ControlCollection> Clear = cc => cc.Clear(); }
    public static class ComponentInitializer { public static Action<ISupportInitialize> BeginInit = c => c.BeginInit(), EndInit = c => c.EndInit(); }
    public static class LayoutSuspender { public static Action<Control> SuspendLayout = c => c.SuspendLayout(); }
    public static class LayoutResumer { public static Action<Control, bool> ResumeLayout = (c, b) => c.ResumeLayout(b); }
    public static class BackColorSetter { public static Action<Control, Color> Set = (c, v) => c.BackColor = v; }
    public static class DockSetter { public static Action<Control, DockStyle> Set = (c, v) => c.Dock = v; }
    public static class FixedPanelSetter { public static Action<SplitContainer, FixedPanel> Set = (c, v) => c.FixedPanel = v; }
    public static class LocationSetter { public static Action<Control, Point> Set = (c, v) => c.Location = v; }
    public static class SizeSetter { public static Action<Control, Size> Set = (c, v) => c.Size = v; }
    public static class PaddingReader { public static Func<Control, Padding> Get = c => c.Padding; }
    public static class PaddingSetter { public static Action<Control, Padding> Set = (c, v) => c.Padding = v; }
    public static class NameAndTextSetters { public static Action<Control, string> SetName = (c, v) => c.Name = v, SetText = (c, v) => c.Text = v; }
    public static class ControlMetricsSetters { public static Action<Control, int> SetTabIndex = (c, v) => c.TabIndex = v, SetHeight = (c, v) => c.Height = v, SetWidth = (c, v) => c.Width = v; }
    public static class SplitterDistanceSetter { public static Action<SplitContainer, int> Set = (c, v) => c.SplitterDistance = v; }
    public static class Panel2CollapsedSetter { public static Action<SplitContainer, bool> Set = (c, v) => c.Panel2Collapsed = v; }
    public static class FontSetter { public static Action<Control, Font> Set = (c, v) => c.Font = v; }
    public static class FontFactory { public static Func<string, float, FontStyle, GraphicsUnit, byte, Font> Create = (n, s, st, u, cs) => new Font(n, s, st, u, cs); }
    public static class FontReader { public static Func<Control, Font> Get = c => c.Font; }
    public static class FontFamilyReader { public static Func<Font, FontFamily> Get = f => f.FontFamily; }
    public static class FamilyFontFactory { public static Func<FontFamily, float, FontStyle, Font> Create = (f, s, st) => new Font(f, s, st); }
    public static class ToolStripItemFontSetter { public static Action<ToolStripItem, Font> Set = (b, f) => b.Font = f; }
    public static class AlphaColorFactory { public static Func<int, Color, Color> FromAlpha = (a, c) => Color.FromArgb(a, c); }
    public static class ToolStripItemColorSetters { public static Action<ToolStripItem, Color> SetBackColor = (b, c) => b.BackColor = c, SetForeColor = (b, c) => b.ForeColor = c; }
    public static class ArgbColorFactory { public static Func<int, int, int, int, Color> FromArgb = Color.FromArgb; }
    public static class SystemColorReader
    {
        public static Func<Color> Window = () => SystemColors.Window, ControlDark = () => SystemColors.ControlDark, ControlText = () => SystemColors.ControlText, Control = () => SystemColors.Control, HighlightText = () => SystemColors.HighlightText;
    }
    public static class PropertyGridColorSetters { public static Action<PropertyGrid, Color> SetViewForeColor = (g, c) => g.ViewForeColor = c, SetLineColor = (g, c) => g.LineColor = c, SetViewBackColor = (g, c) => g.ViewBackColor = c; }
    public static class PropertyGridToolStripReader { public static Func<global::PropertyGridEx.PropertyGridEx, ToolStrip> Get = g => g.ToolStrip; }
    public static class ToolStripItemsReader { public static Func<ToolStrip, ToolStripItemCollection> Get = t => t.Items; }
    public static class ToolStripItemAt { public static Func<ToolStripItemCollection, int, ToolStripItem> Get = (c, i) => c[i]; }
    public static class ToolStripItemAdder { public static Func<ToolStripItemCollection, string, Image, EventHandler, ToolStripItem> Add = (c, t, i, h) => c.Add(t, i, h); }
    public static class ContextMenuStripSetter { public static Action<Control, ContextMenuStrip> Set = (c, m) => c.ContextMenuStrip = m; }
    public static class ToolStripItemStateSetters { public static Action<ToolStripItem, bool> SetVisible = (c, v) => c.Visible = v, SetEnabled = (c, v) => c.Enabled = v; }
    public static class MenuItemCheckedSetter { public static Action<ToolStripMenuItem, bool> Set = (c, v) => c.Checked = v; }
    public static class ToolStripButtonCheckedSetter { public static Action<ToolStripButton, bool> Set = (c, v) => c.Checked = v; }
    public static class ToolStripItemTextSetter { public static Action<ToolStripItem, string> Set = (c, v) => c.Text = v; }
    public static class EmptyEventArgsReader { public static Func<EventArgs> Get = () => EventArgs.Empty; }
    public static class AutoScaleDimensionsSetter { public static Action<ContainerControl, SizeF> Set = (c, v) => c.AutoScaleDimensions = v; }
    public static class AutoScaleModeSetter { public static Action<ContainerControl, AutoScaleMode> Set = (c, v) => c.AutoScaleMode = v; }
    public static class MinimizeBoxSetter { public static Action<Form, bool> Set = (f, v) => f.MinimizeBox = v; }
    public static class ContainerDisposer { public static Action<IContainer> Dispose = c => c.Dispose(); }
    public static class HandleReader { public static Func<Control, IntPtr> Get = c => c.Handle; }
    public static class FormCloser { public static void Close(Form f) => f.Close(); }

    // Events.
    public static class LoadEvent { public static Action<Form, EventHandler> Add = (f, h) => f.Load += h; }
    public static class AfterSelectEvent { public static Action<TreeView, TreeViewEventHandler> Add = (t, h) => t.AfterSelect += h; }
    public static class NodeMouseClickEvent { public static Action<TreeView, TreeNodeMouseClickEventHandler> Add = (t, h) => t.NodeMouseClick += h; }
    public static class ClickEvent { public static Action<ToolStripItem, EventHandler> Add = (c, h) => c.Click += h; }
    public static class KeyDownEvent { public static Action<ToolStripTextBox, KeyEventHandler> Add = (c, h) => c.KeyDown += h; }
    public static class DragEvents { public static Action<Control, DragEventHandler> AddDragEnter = (c, h) => c.DragEnter += h, AddDragDrop = (c, h) => c.DragDrop += h; }

    // Tree and text views.
    public static class SelectedNodeReader { public static Func<TreeView, TreeNode> Get = t => t.SelectedNode; }
    public static class NodeLevelReader { public static Func<TreeNode, int> Get = n => n.Level; }
    public static class NodeParentReader { public static Func<TreeNode, TreeNode> Get = n => n.Parent; }
    public static class TreeNodesReader { public static Func<TreeView, TreeNodeCollection> Get = t => t.Nodes; }
    public static class TreeNodesClearer { public static Action<TreeNodeCollection> Clear = c => c.Clear(); }
    public static class TreeNodeAdder { public static Func<TreeNodeCollection, string, string, int, int, TreeNode> Add = (c, k, t, i, s) => c.Add(k, t, i, s); }
    public static class TreeViewFlagSetters
    {
        public static Action<TreeView, bool> SetFullRowSelect = (t, v) => t.FullRowSelect = v, SetHideSelection = (t, v) => t.HideSelection = v, SetShowLines = (t, v) => t.ShowLines = v, SetShowRootLines = (t, v) => t.ShowRootLines = v;
    }
    public static class TreeViewIndentSetter { public static Action<TreeView, int> Set = (t, v) => t.Indent = v; }
    public static class EventNodeReader { public static Func<TreeViewEventArgs, TreeNode> Get = e => e.Node; }
    public static class NodeTextReader { public static Func<TreeNode, string> Get = n => n.Text; }
    public static class RichTextBoxActions { public static Action<RichTextBox> Clear = r => r.Clear(), ScrollToCaret = r => r.ScrollToCaret(); }
    public static class RichTextBoxTextSetter { public static Action<RichTextBox, string> Set = (r, v) => r.Text = v; }
    public static class SelectionStartSetter { public static Action<RichTextBox, int> Set = (r, v) => r.SelectionStart = v; }
    public static class RichTextBoxFinder { public static Func<RichTextBox, string, RichTextBoxFinds, int> Find = (r, s, o) => r.Find(s, o); }
    public static class LineFromCharIndexReader { public static Func<RichTextBox, int, int> Get = (r, i) => r.GetLineFromCharIndex(i); }
    public static class BorderStyleSetter { public static Action<RichTextBox, BorderStyle> Set = (r, v) => r.BorderStyle = v; }
    public static class RichTextBoxFlagSetters { public static Action<RichTextBox, bool> SetReadOnly = (r, v) => r.ReadOnly = v, SetWordWrap = (r, v) => r.WordWrap = v; }

    // Text.
    public static class StringTests
    {
        public static Func<string, string, bool> AreEqual = (a, b) => a == b, AreDifferent = (a, b) => a != b,
            StartsWith = (a, b) => a.StartsWith(b), Contains = (a, b) => a.Contains(b);
    }
    public static class Trimmer { public static Func<string, string> Trim = s => s.Trim(); }
    public static class StringSplitter { public static Func<string, string[], StringSplitOptions, string[]> Split = (s, sep, o) => s.Split(sep, o); }
    public static class ObjectToText { public static Func<object, string> From = Convert.ToString; }
    public static class TextOps { public static string Replace(string s, string a, string b) => s.Replace(a, b); }
    public static class StringConcatenator { public static string Concat(string a, string b) => string.Concat(a, b); }
    public static class ReportJoiner { public static string JoinReportLines(string[] parts) => string.Concat(parts); }
    public static class TextFormatter
    {
        public static string WithProvider(IFormatProvider p, string f, object[] a) => string.Format(p, f, a);
        public static string WithProvider(IFormatProvider p, string f, object a, object b, object c) => string.Format(p, f, a, b, c);
        public static Func<string, object, object, object, string> WithoutProvider = (f, a, b, c) => string.Format(f, a, b, c);
    }
    public static class TextWriting { public static void WriteLine(TextWriter w, string s) => w.WriteLine(s); public static void Write(TextWriter w, string s) => w.Write(s); }
    public static class ExceptionMessageReader { public static Func<Exception, string> Get = e => e.Message; }
    public static class OwnedMessageBox { public static Func<IWin32Window, string, string, DialogResult> Show = (o, t, c) => MessageBox.Show(o, t, c); }

    // Files.
    public static class SerializerFactory { public static Func<Type, XmlSerializer> CreateSerializer = t => new XmlSerializer(t); }
    public static class TypeProvider { public static Func<object, Type> GetType = o => o.GetType(); }
    public static class FileWriterFactory { public static Func<string, StreamWriter> CreateWriter = p => new StreamWriter(p); }
    public static class WriterCloser { public static Action<TextWriter> CloseWriter = w => w.Close(); }
    public static class FileReaderFactory { public static Func<string, StreamReader> CreateReader = p => new StreamReader(p); }
    public static class XmlSerializing { public static Action<XmlSerializer, TextWriter, object> Serialize = (s, w, o) => s.Serialize(w, o); public static Func<XmlSerializer, TextReader, object> Deserialize = (s, r) => s.Deserialize(r); }
    public static class FileExistence { public static Func<string, bool> Exists = File.Exists; }
    public static class DialogFileNameReader { public static Func<FileDialog, string> Get = d => d.FileName; }
    public static class ReaderCloser { public static Action<TextReader> CloseReader = r => r.Close(); }

    // Property grid rows.
    public static class BoundPropertyAdder
    {
        public static AddBoundProperty Add = (CustomPropertyCollection items, string n, ref object s, string m, bool ro, string c, string d, bool v) => items.Add(new CustomProperty(n, ref s, m, ro, c, d, v));
    }
    public static class ValuePropertyAdder
    {
        public static Action<CustomPropertyCollection, string, object, bool, string, string, bool> Add = (items, n, val, ro, c, d, v) => items.Add(new CustomProperty(n, val, ro, c, d, v));
    }
    public static class PropertyCountReader { public static Func<CustomPropertyCollection, int> Get = i => i.Count; }
    public static class PropertyAtReader { public static Func<CustomPropertyCollection, int, CustomProperty> Get = (i, k) => i[k]; }
    public static class PropertyTagSetter { public static Action<CustomProperty, object> Set = (p, t) => p.Tag = t; }
    public static class PropertyOnClickAccess { public static UICustomEventEditor.OnClick Get(CustomProperty p) => p.OnClick; public static void Set(CustomProperty p, UICustomEventEditor.OnClick h) => p.OnClick = h; }
    public static class DelegateCombiner { public static Delegate Combine(Delegate a, Delegate b) => Delegate.Combine(a, b); }
    public static class PropertyChoicesSetter { public static Action<CustomProperty, CustomChoices> Set = (p, c) => p.Choices = c; }
    public static class ChoicesFactory { public static Func<string[], CustomChoices> Create = a => new CustomChoices(a); }
    public static class DescriptorPropertyReader { public static object Get(CustomProperty.CustomPropertyDescriptor d) => d.CustomProperty; }
    public static class PropertyReader { public static object GetValue(CustomProperty p) => p.Value; public static object GetTag(CustomProperty p) => p.Tag; public static string GetName(CustomProperty p) => p.Name; }
}
