// Stand-in for the CAD program's members the add-in's start (001) uses: the implied (pick-first)
// selection, which the host command SELECT sets from handles, and its event; object ids; the
// right-click menu extensions; the Quick Access Toolbar.
using System;
using System.Collections.Generic;
using System.Linq;
using CadHost;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public struct Handle
    {
        readonly string value;
        internal Handle(string v) { value = v; }
        public override string ToString() => value;
    }

    public struct ObjectId
    {
        internal readonly Entity Ent;
        internal ObjectId(Entity e) { Ent = e; }
        public Handle Handle => new Handle(Ent?.Handle);
    }
}

namespace Autodesk.AutoCAD.EditorInput
{
    using Autodesk.AutoCAD.DatabaseServices;

    public enum PromptStatus { None = 5000, OK = 5100, Error = -5001, Cancel = -5002 }

    public class SelectedObject
    {
        internal SelectedObject(Entity e) { ObjectId = new ObjectId(e); }
        public ObjectId ObjectId { get; }
    }

    public class SelectionSet
    {
        readonly List<Entity> entities;
        internal SelectionSet(List<Entity> e) { entities = e; }
        public int Count => entities.Count;
        public SelectedObject this[int index] => new SelectedObject(entities[index]);
    }

    public class PromptSelectionResult
    {
        internal PromptSelectionResult(List<Entity> e) { Status = e.Count > 0 ? PromptStatus.OK : PromptStatus.Error; Value = e.Count > 0 ? new SelectionSet(e) : null; }
        public PromptStatus Status { get; }
        public SelectionSet Value { get; }
    }

    public partial class Editor
    {
        /// <summary>The pick-first set: the entities of the open drawing selected before the command.</summary>
        public PromptSelectionResult SelectImplied() => new PromptSelectionResult(PickFirst.Entities.Where(e => Host.Drawing.Find(e.Handle) == e).ToList());
    }
}

namespace Autodesk.AutoCAD.ApplicationServices
{
    using Autodesk.AutoCAD.Windows;

    public partial class Document
    {
        public event EventHandler ImpliedSelectionChanged;

        /// <summary>The user's selection (host command SELECT): the entities of these handles.</summary>
        internal void SelectImplied(IEnumerable<string> handles)
        {
            PickFirst.Entities.Clear();
            PickFirst.Entities.AddRange(handles.Select(Drawing.Find).Where(e => e != null));
            ImpliedSelectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public partial class Application
    {
        /// <summary>The menus shown on right-click with nothing selected.</summary>
        internal static readonly List<ContextMenuExtension> DefaultContextMenus = new List<ContextMenuExtension>();

        public static void AddDefaultContextMenuExtension(ContextMenuExtension cme) => DefaultContextMenus.Add(cme);
    }
}

namespace Autodesk.AutoCAD.Windows
{
    public class MenuItem
    {
        public MenuItem(string value) { Text = value; }
        public string Text { get; set; }
        public System.Drawing.Icon Icon { get; set; }
        public List<MenuItem> MenuItems { get; } = new List<MenuItem>();
        public event EventHandler Click;
        /// <summary>The user picks the item.</summary>
        internal void OnClick(EventArgs e) => Click?.Invoke(this, e);
    }

    public class ContextMenuExtension
    {
        public string Title { get; set; }
        public List<MenuItem> MenuItems { get; } = new List<MenuItem>();
    }
}

namespace Autodesk.Windows
{
    public class RibbonItem
    {
        public string Id { get; set; }
        public string Text { get; set; }
        public string Description { get; set; }
        /// <summary>A WPF ImageSource in the CAD program (the host shows no toolbar).</summary>
        public object Image { get; set; }
    }

    public class RibbonButton : RibbonItem
    {
        public System.Windows.Input.ICommand CommandHandler { get; set; }
    }

    public static class ComponentManager
    {
        public static ToolBars.QuickAccessToolBarSource QuickAccessToolBar { get; } = new ToolBars.QuickAccessToolBarSource();
    }

    namespace ToolBars
    {
        public class QuickAccessToolBarSource
        {
            public List<RibbonItem> Items { get; } = new List<RibbonItem>();
            public void AddStandardItem(RibbonItem item) => Items.Add(item);
        }
    }
}
