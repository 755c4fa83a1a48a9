// The build's call holders: each member stands for the framework call it names.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.GenericDatoMgd;

namespace App.Core
{
    internal delegate int DrawEntityCall(IEntityUtilsMgd utils, ref IEntityIDMgd id, int type, CADDatoArrayMgd data, object extra);
    internal delegate int AddLayerCall(ITableUtilsMgd utils, ref ILayerIDMgd id, string name, CADDatoArrayMgd data);
    internal delegate int SelPolylineCall(IEntityUtilsMgd utils, string prompt, ref IPolylineIDMgd polyline, ref Point3DMgd point);


    internal static class StyleHolder
    {
        public static readonly Func<double, double> HoverStyle = Math.Acos, FocusedStyle = Math.Asin, DisabledStyle = Math.Cos, PressedStyle = Math.Sin, NormalStyle = Math.Abs, SelectedStyle = Math.Sqrt, ErrorStyle = Math.Ceiling;
    }

    internal static class LayoutHolder
    {
        public static readonly Func<double, double, double> DefaultLayout = Math.Pow;
    }

    internal static class ImageLoader { public static readonly Func<object, string> Instance = Convert.ToString; }
    internal static class RecordStore { public static readonly Action<NumberFormatInfo, int> Instance = (f, n) => f.NumberDecimalDigits = n; }
    internal static class MenuBuilder { public static readonly Func<Control, bool> Instance = c => c.Focus(); }
    internal static class FilterSet { public static readonly Action<TreeNode, int> Include = (n, i) => n.ImageIndex = i; }
    internal static class FormValidator { public static readonly Func<DataGridViewRowCollection, int> Instance = r => r.Count; }
    internal static class MailSender { public static readonly Func<CADDatoArrayMgd, int> Instance = a => a.GetCount(); }
    internal static class NotificationQueue
    {
        public static readonly Action<FileDialog, string> Low = (d, s) => d.FileName = s, Normal = (d, s) => d.Title = s, Urgent = (d, s) => d.InitialDirectory = s;
    }
    internal static class SchemaReader { public static readonly Func<string, string> Instance = Path.GetDirectoryName; }
    internal static class ColorScheme { public static readonly Func<string, string, string, string> Light = string.Concat; }
    internal static class FileScanner { public static readonly AddLayerCall Instance = (ITableUtilsMgd u, ref ILayerIDMgd id, string n, CADDatoArrayMgd d) => u.AddLayer(out id, n, d); }
    internal static class ConfigLoader { public static readonly Action<Form> Instance = f => f.Close(); }
    internal static class ImageCropper { public static readonly Func<Type, ComponentResourceManager> Instance = t => new ComponentResourceManager(t); }
    internal static class DocumentTree { public static readonly Func<ResourceManager, string, object> Instance = (r, n) => r.GetObject(n); }
    internal static class InputReader { public static readonly Action<Control.ControlCollection, Control> Instance = (c, x) => c.Add(x); }
    internal static class ExportWriter { public static readonly Func<TextBox> Instance = () => new TextBox(); }
    internal static class QueueWorker { public static readonly Func<Button> Instance = () => new Button(); }
    internal static class SocketClient { public static readonly Func<IContainer, ToolTip> Instance = c => new ToolTip(c); }
    internal static class AccountService { public static readonly Action<Form, Size> Instance = (f, s) => f.ClientSize = s; }
    internal static class DeviceMonitor { public static readonly Action<Form, SizeF> Instance = (f, s) => f.AutoScaleDimensions = s; }
    internal static class LayoutEngine { public static readonly Action<IDisposable> Instance = d => d.Dispose(); }

    internal static class ItemHolderAF { public static readonly Func<RuntimeTypeHandle, Type> DefaultItemAF = Type.GetTypeFromHandle; }
    internal static class ItemHolderBI { public static readonly Func<IEnumerator, object> DefaultItemBI = e => e.Current; }
    internal static class ItemHolderBM { public static readonly Func<IEnumerator, bool> DefaultItemBM = e => e.MoveNext(); }
    internal static class ItemHolderBR
    {
        public static readonly Action<CheckBox, bool> DefaultItemBRA = (c, b) => c.Checked = b;
        public static readonly Action<Control, bool> DefaultItemBRB = (c, b) => c.AutoSize = b;
        public static readonly Action<Form, bool> DefaultItemBRD = (f, b) => f.MaximizeBox = b;
        public static readonly Action<Control, bool> DefaultItemBRE = (c, b) => c.Visible = b;
    }
    internal static class ItemHolderBT
    {
        public static readonly Action<Control, string> DefaultItemBTA = (c, s) => c.Text = s, DefaultItemBTB = (c, s) => c.Name = s, DefaultItemBTC = (c, s) => c.Name = s;
    }
    internal static class ItemHolderBW { public static readonly Func<Exception, string> DescribeError = e => e.Message, Wrap = e => e.Message, arp = e => e.Message; }
    internal static class ItemHolderBX { public static readonly Func<string, DialogResult> DefaultItemBX = MessageBox.Show, ReportError = MessageBox.Show, Handle = MessageBox.Show, arr = MessageBox.Show; }
    internal static class ItemHolderBZ { public static readonly Func<Control, string> DefaultItemBZ = c => c.Text; }
    internal static class ItemHolderCA { public static readonly Func<string, string, bool> DefaultItemCAA = (a, b) => a == b, DefaultItemCAB = (a, b) => a != b; }
    internal static class ItemHolderCD { public static readonly Func<string, double> DefaultItemCD = double.Parse; }
    internal static class ItemHolderCE { public static readonly Action<ToolTip, Control, string> DefaultItemCE = (t, c, s) => t.SetToolTip(c, s); }
    internal static class ItemHolderCG { public static readonly Action<Form> DefaultItemCG = f => f.ShowDialog(); }
    internal static class ItemHolderCK { public static readonly Func<IContainer> DefaultItemCK = () => new Container(); }
    internal static class ItemHolderCN { public static readonly Func<Label> DefaultItemCN = () => new Label(); }
    internal static class ItemHolderCS
    {
        public static readonly Action<Control> DefaultItemCSB = c => c.SuspendLayout(), DefaultItemCSD = c => c.ResumeLayout(false), DefaultItemCSG = c => c.Focus();
        public static readonly Action<Form> DefaultItemCSF = f => f.ShowDialog(), asw = f => f.ShowDialog();
    }
    internal static class ItemHolderCU { public static readonly Func<Control, Control.ControlCollection> DefaultItemCUB = c => c.Controls; }
    internal static class ItemHolderCW { public static readonly Action<Control, Point> DefaultItemCW = (c, p) => c.Location = p; }
    internal static class ItemHolderCX
    {
        public static readonly Action<Control, Size> DefaultItemCXA = (c, s) => c.Size = s, DefaultItemCXB = (c, s) => c.MaximumSize = s, DefaultItemCXC = (c, s) => c.MinimumSize = s;
    }
    internal static class ItemHolderCY
    {
        public static readonly Action<Control, int> DefaultItemCYA = (c, i) => c.TabIndex = i, DefaultItemCYB = (c, i) => c.Width = i;
    }
    internal static class ItemHolderDD { public static readonly Action<ButtonBase, bool> DefaultItemDD = (b, v) => b.UseVisualStyleBackColor = v; }
    internal static class ItemHolderDE
    {
        public static readonly Action<Control, EventHandler> DefaultItemDEA = (c, h) => c.Click += h, DefaultItemDEC = (c, h) => c.MouseHover += h;
    }
    internal static class ItemHolderDK { public static readonly Action<ContainerControl, AutoScaleMode> DefaultItemDK = (c, m) => c.AutoScaleMode = m; }
    internal static class ItemHolderDQ { public static readonly Action<Form, Icon> DefaultItemDQ = (f, i) => f.Icon = i; }
    internal static class ItemHolderDR { public static readonly Action<Form, FormStartPosition> DefaultItemDR = (f, p) => f.StartPosition = p; }
    internal static class ItemHolderDV { public static readonly Func<string, string, string> DefaultItemDV = string.Concat; }
    internal static class ItemHolderER { public static readonly Func<string> DefaultItemER = () => typeof(ItemHolderER).Assembly.Location; }
    internal static class ItemHolderET { public static readonly Func<string, bool> DefaultItemET = File.Exists; }
    internal static class ItemHolderEU { public static readonly Func<string, int, int> DefaultItemEU = Convert.ToInt32; }
    internal static class ItemHolderEW
    {
        public static readonly Action<ToolTip, int> DefaultItemEWA = (t, i) => t.AutoPopDelay = i, DefaultItemEWB = (t, i) => t.InitialDelay = i, DefaultItemEWC = (t, i) => t.ReshowDelay = i;
    }
    internal static class ItemHolderEX { public static readonly Action<ToolTip, bool> DefaultItemEX = (t, b) => t.ShowAlways = b; }
    internal static class ItemHolderEY { public static readonly Action<TabControl, int> DefaultItemEYA = (t, i) => t.SelectedIndex = i; }
    internal static class ItemHolderFV { public static readonly Func<ToolStripItem, string> DefaultItemFVA = i => i.Text, DefaultItemFVB = i => i.ToolTipText; }
    internal static class ItemHolderFW { public static readonly Action<ToolStripItem, string> DefaultItemFWA = (i, s) => i.Text = s, DefaultItemFWC = (i, s) => i.ToolTipText = s; }
    internal static class ItemHolderGA { public static readonly Func<ToolStripComboBox, int> DefaultItemGA = c => c.SelectedIndex; }
    internal static class ItemHolderGE { public static readonly Func<CommonDialog, DialogResult> DefaultItemGE = d => d.ShowDialog(); }
    internal static class ItemHolderGM { public static readonly Func<SaveFileDialog> DefaultItemGM = () => new SaveFileDialog(); }
    internal static class ItemHolderGO { public static readonly Func<FileDialog, string> DefaultItemGO = d => d.FileName; }
    internal static class ItemHolderJR { public static readonly Func<TreeView, TreeNodeCollection> DefaultItemJR = t => t.Nodes; }
    internal static class ItemHolderJT { public static readonly Func<TreeNode, string> DefaultItemJT = n => n.Text; }
    internal static class ItemHolderJV { public static readonly Func<TreeNode, TreeNodeCollection> DefaultItemJV = n => n.Nodes; }
    internal static class ItemHolderKO { public static readonly Func<TreeNodeCollection, IEnumerator> DefaultItemKO = n => n.GetEnumerator(); }
    internal static class ItemHolderKR { public static readonly Func<DataGridView, int> DefaultItemKRA = g => g.RowCount; }
    internal static class ItemHolderKS { public static readonly Func<DataGridView, int, int, DataGridViewCell> DefaultItemKS = (g, c, r) => g[c, r]; }
    internal static class ItemHolderKT { public static readonly Func<DataGridViewCell, object> DefaultItemKT = c => c.Value; }
    internal static class ItemHolderKU { public static readonly Func<TabControl, int> DefaultItemKU = t => t.SelectedIndex; }
    internal static class ItemHolderKW
    {
        public static readonly Func<TreeNodeCollection, string, TreeNode> DefaultItemKWA = (n, k) => n[k], DefaultItemKWB = (n, s) => n.Add(s);
    }
    internal static class ItemHolderKX { public static readonly Action<TreeNode, object> DefaultItemKX = (n, o) => n.Tag = o; }
    internal static class ItemHolderKY { public static readonly Action<TreeView, TreeNode> DefaultItemKY = (t, n) => t.SelectedNode = n, ÙBfys = DefaultItemKY; }
    internal static class ItemHolderKZ { public static readonly Func<OpenFileDialog> DefaultItemKZ = () => new OpenFileDialog(); }
    internal static class ItemHolderL { public static readonly Action<DataGridViewRowCollection, int> DefaultItemL = (r, i) => r.RemoveAt(i); }
    internal static class ItemHolderLA { public static readonly Action<OpenFileDialog, bool> DefaultItemLA = (d, b) => d.Multiselect = b; }
    internal static class ItemHolderLB { public static readonly Func<FileDialog, string[]> DefaultItemLB = d => d.FileNames; }
    internal static class ItemHolderLD { public static readonly Func<DataGridView, DataGridViewRowCollection> DefaultItemLD = g => g.Rows; }
    internal static class ItemHolderLG { public static readonly Func<DataGridViewRowCollection, int, int> DefaultItemLG = (r, n) => r.Add(n); }
    internal static class ItemHolderLH { public static readonly Action<DataGridViewCell, object> DefaultItemLH = (c, v) => c.Value = v; }
    internal static class ItemHolderLK { public static readonly Func<TreeViewCancelEventArgs, TreeNode> DefaultItemLK = e => e.Node; }
    internal static class ItemHolderLL { public static readonly Func<TreeNode, TreeNode> DefaultItemLL = n => n.Parent; }
    internal static class ItemHolderLV { public static readonly Func<IEntityUtilsMgd> DefaultItemLV = CADFactory.GetEntityUtils; }
    internal static class ItemHolderLW { public static readonly Func<CADDatoArrayMgd> DefaultItemLW = () => new CADDatoArrayMgd(); }
    internal static class ItemHolderLY { public static readonly Func<Point3DMgd, double> DefaultItemLYA = p => p.x, DefaultItemLYB = p => p.y; }
    internal static class ItemHolderMA { public static readonly Action<CADDatoArrayMgd, int, Point3DMgd> DefaultItemMA = (a, c, p) => a.Add(c, p); }
    internal static class ItemHolderMC { public static readonly Action<CADDatoArrayMgd, int, string> DefaultItemMC = (a, c, s) => a.Add(c, s); }
    internal static class ItemHolderME { public static readonly Func<ITableUtilsMgd> DefaultItemME = CADFactory.GetTableUtils; }
    internal static class ItemHolderMF { public static readonly Action<CADDatoArrayMgd, int, int> DefaultItemMF = (a, c, i) => a.Add(c, i); }
    internal static class ItemHolderMH { public static readonly Func<ILayerIDMgd, CADDatoArrayMgd, int> DefaultItemMH = (l, a) => l.SetDato(a); }
    internal static class ItemHolderNE { public static readonly Func<Control, int> DefaultItemNE = c => c.Height; }
    internal static class ItemHolderNF { public static readonly Func<CheckBox, bool> ýgøëÛ = c => c.Checked; }
    internal static class ItemHolderNG { public static readonly DrawEntityCall DefaultItemNG = (IEntityUtilsMgd u, ref IEntityIDMgd id, int t, CADDatoArrayMgd d, object x) => u.DrawEntity(out id, t, d, x as ITableRecordIDMgd); }
    internal static class ItemHolderNH { public static readonly Func<KeyPressEventArgs, int> DefaultItemNH = e => e.KeyChar; }
    internal static class ItemHolderNI { public static readonly Func<ContainerControl, Control> DefaultItemNI = c => c.ActiveControl; }
    internal static class ItemHolderNJ { public static readonly Func<Control, Control, bool, Control> DefaultItemNJ = (p, c, f) => p.GetNextControl(c, f); }
    internal static class ItemHolderNL { public static readonly Action<ToolStripItem, bool> DefaultItemNL = (c, b) => c.Enabled = b; }
    internal static class ItemHolderNM { public static readonly Action<string, string> DefaultItemNM = File.Copy; }
    internal static class ItemHolderNN { public static readonly SelPolylineCall DefaultItemNN = (IEntityUtilsMgd u, string p, ref IPolylineIDMgd pl, ref Point3DMgd pt) => u.SelPolyline(p, out pl, out pt); }
    internal static class ItemHolderNO { public static readonly Action<CADDatoArrayMgd, int> DefaultItemNO = (a, c) => a.Add(c); }
    internal static class ItemHolderNP { public static readonly Func<IEntityIDMgd, CADDatoArrayMgd, int> DefaultItemNP = (e, a) => e.GetDato(a); }
    internal static class ItemHolderNQ { public static readonly Func<CADDatoArrayMgd, int, CADDatoArrayMgd> DefaultItemNQ = (a, c) => a.GetArray(c); }
    internal static class ItemHolderNS { public static readonly Func<CADDatoArrayMgd, int, CADDato> DefaultItemNS = (a, i) => a[i]; }
    internal static class ItemHolderT { public static readonly Func<CADDato, Point3DMgd> DefaultItemT = d => d.GetPunto(); }
}
