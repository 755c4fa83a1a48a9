// Stand-in for the CAD program's documents and palette sets as the palettes (002, 010) use them:
// the one open document is the host's drawing, commands sent to it go to the host's queue, and a
// palette set is a tool window holding the palettes as pages.
using System;
using System.IO;
using System.Windows.Forms;
using CadHost;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Database
    {
        readonly Drawing drawing;
        internal Database(Drawing d) { drawing = d; }
        public string Filename => drawing.FileName;
    }
}

namespace Autodesk.AutoCAD.EditorInput
{
    public partial class Editor
    {
        public void WriteMessage(string message) => Console.Write(message);
    }
}

namespace Autodesk.AutoCAD.ApplicationServices
{
    public delegate void DocumentCollectionEventHandler(object sender, DocumentCollectionEventArgs e);
    public delegate void DocumentDestroyedEventHandler(object sender, DocumentDestroyedEventArgs e);

    public class DocumentCollectionEventArgs : EventArgs
    {
        public DocumentCollectionEventArgs(Document document) { Document = document; }
        public Document Document { get; }
    }

    public class DocumentDestroyedEventArgs : EventArgs
    {
        public DocumentDestroyedEventArgs(string fileName) { FileName = fileName; }
        public string FileName { get; }
    }

    /// <summary>A drawing open in the CAD program.</summary>
    public partial class Document
    {
        internal readonly Drawing Drawing;
        internal Document(Drawing d) { Drawing = d; Database = new DatabaseServices.Database(d); }

        public string Name => Drawing.FileName;
        /// <summary>True once the drawing has a file of its own.</summary>
        public bool IsNamedDrawing => Drawing.FileName != null && File.Exists(Drawing.FileName);
        public DatabaseServices.Database Database { get; }
        public EditorInput.Editor Editor { get; } = new EditorInput.Editor();

        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand) => Host.Queue(command);
    }

    /// <summary>The open documents: the host's drawing.</summary>
    public partial class DocumentCollection
    {
        Document current;

        public Document MdiActiveDocument
        {
            get
            {
                if (current?.Drawing != Host.Drawing)
                    current = new Document(Host.Drawing);
                return current;
            }
        }

        public event DocumentCollectionEventHandler DocumentBecameCurrent;
        public event DocumentCollectionEventHandler DocumentToBeDestroyed;
        public event DocumentDestroyedEventHandler DocumentDestroyed;
    }

    public partial class Application
    {
        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();
    }

    namespace Core
    {
        public partial class Application
        {
            public static DocumentCollection DocumentManager => ApplicationServices.Application.DocumentManager;
        }
    }
}

namespace Autodesk.AutoCAD.Windows
{
    public enum StateEventIndex { Show = 0, ThemeChange = 1, Hide = 2 }

    public delegate void PaletteSetStateEventHandler(object sender, PaletteSetStateEventArgs e);

    public class PaletteSetStateEventArgs : EventArgs
    {
        public PaletteSetStateEventArgs(StateEventIndex newState) { NewState = newState; }
        public StateEventIndex NewState { get; }
    }

    public class Palette
    {
        internal Palette(TabPage page) { Page = page; }
        internal readonly TabPage Page;
        public string Name => Page.Text;
    }

    /// <summary>A tool window holding palettes, one page each; closing it hides it.</summary>
    public partial class PaletteSet : Form
    {
        readonly TabControl pages = new TabControl { Dock = DockStyle.Fill };

        public PaletteSet(string name)
        {
            Name = Text = name;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            Size = new System.Drawing.Size(340, 700);
            Controls.Add(pages);
            VisibleChanged += (s, e) => StateChanged?.Invoke(this, new PaletteSetStateEventArgs(Visible ? StateEventIndex.Show : StateEventIndex.Hide));
        }

        public event PaletteSetStateEventHandler StateChanged;

        public int Count => pages.TabCount;
        public Palette this[int index] => new Palette(pages.TabPages[index]);

        public Palette Add(string name, Control control)
        {
            var page = new TabPage(name);
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
            pages.TabPages.Add(page);
            return new Palette(page);
        }

        public void Activate(int index) => pages.SelectedIndex = index;
        public void Remove(int index)
        {
            // The palette leaves its page first: Mono's tab control, handed the focus as its last page goes, fails.
            pages.TabPages[index].Controls.Clear();
            pages.TabPages.RemoveAt(index);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
