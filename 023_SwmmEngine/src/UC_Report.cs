/*
 * A WinForms user control that shows a report's text in a rich text box next to a tree of entries
 * for jumping within it. The constructor stores the context and text, lays out the splitter, hooks
 * node selection and parses the text into either section titles or matching lines, depending on
 * the context. Init must then be called, after SwmmPtr is set if the Notepad menu is wanted, to
 * clear and fill the tree and text box. Selecting a node scrolls to its text and records the line,
 * which the menu handler hands to SwmmPtr. FocusTrackBar is a separate TrackBar that messages its
 * own window whenever it gains focus.
 */
using SwmmEngine;
using Services;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// A TrackBar that sends one message to its own handle each time it gets focus, with the wParam
/// built by MakeLong.
/// </summary>
internal class FocusTrackBar : TrackBar
{
    [DllImport("user32.dll", EntryPoint = "SendMessage")]
    public static extern int SendMessage(IntPtr hWnd, uint msg, int wParam, int lParam);

    /// <summary>
    /// In C#, &lt;&lt; binds tighter than &amp; and &amp; tighter than |, so this is (high shifted
    /// left) OR (low masked).
    /// </summary>
    private static int MakeLong(int low, int high)
    {
        return high << Module1.aae<int>(356218255) | low & Module1.aad<int>(511168759);
    }

    protected override void OnGotFocus(EventArgs e)
    {
        // The base call runs first, so normal focus handling and the Focus event happen before the
        // message is sent.
        base.OnGotFocus(e);

        SendMessage(HandleReader.Get.Invoke(this), (uint)Module1.aaf<int>(-553880071), MakeLong(Module1.aab<int>(-1437548473), Module1.aaf<int>(-958808601)), Module1.aac<int>(-1080427285));
    }
}

namespace SwmmEngine
{
    public class UC_Report : UserControl
    {
        private CONTEXT _context;

        private string _reportText;

        private System.Collections.Generic.List<string> _reportLines;

        private System.Collections.Generic.List<string> _allLines;

        private System.Collections.Generic.List<string> _sectionNames;

        private System.Collections.Generic.List<string> _matchedLines;

        private ContextMenuStrip _contextMenu;

        /// <summary>
        /// The rich text box line of the last node found; TreeView_AfterSelect sets it and
        /// OpenInNotepad_Click reads it.
        /// </summary>
        private int _selectedLine;

        private SwmmManager _swmm;

        private System.ComponentModel.IContainer components;

        private SplitContainer splitContainer;

        private TreeView treeView;

        private RichTextBox richTextBox;

        /// <summary>
        /// Init adds the Notepad menu item only when this is non-null at that time.
        /// </summary>
        public SwmmManager SwmmPtr
        {
            get
            {
                return _swmm;
            }
            set
            {
                _swmm = value;
            }
        }

        /// <summary>
        /// The fields get defaults first and are then overwritten by the arguments; parsing happens
        /// here, but the tree stays empty until Init.
        /// </summary>
        public UC_Report(CONTEXT context, string reportText)
        {
            _context = (CONTEXT)Module1.aab<int>(-1836167619);
            _reportText = Module1.aac<string>(-1301826456);
            _reportLines = new System.Collections.Generic.List<string>();
            _allLines = new System.Collections.Generic.List<string>();
            _sectionNames = new System.Collections.Generic.List<string>();
            _matchedLines = new System.Collections.Generic.List<string>();
            _contextMenu = Services.ContextMenuStripFactory.Create.Invoke();
            InitializeComponent();
            _context = context;
            _reportText = reportText;
            Services.SplitterDistanceSetter.Set.Invoke(splitContainer, Module1.aaf<int>(-931195420));
            // Padding is a struct, so the copy read here is changed and must be written back to
            // take effect.
            System.Windows.Forms.Padding padding = Services.PaddingReader.Get.Invoke(Services.SplitterPanels.Panel2.Invoke(splitContainer));
            padding.All = Module1.aaf<int>(1515056651);
            Services.PaddingSetter.Set.Invoke(Services.SplitterPanels.Panel2.Invoke(splitContainer), padding);
            Services.AfterSelectEvent.Add.Invoke(treeView, new TreeViewEventHandler(TreeView_AfterSelect));
            ParseReport();
        }

        private void ParseReport()
        {
            int index = default(int);
            // Three line-break strings, so the text splits into lines whichever break style it
            // uses.
            string[] separators = new string[Module1.aac<int>(-783309532)];
            separators[Module1.aae<int>(1663788148)] = Module1.aac<string>(1651466450);
            separators[Module1.aab<int>(-1437548473)] = Module1.aae<string>(1156825946);
            separators[Module1.aad<int>(1079991251)] = Module1.aad<string>(-206160941);

            if ((int)_context == Module1.aab<int>(-1836167619))
            {
                _reportLines = Services.StringSplitter.Split.Invoke(_reportText, separators, (StringSplitOptions)Module1.aac<int>(1437590068)).ToList();
                index = Module1.aaf<int>(1679857412);
                // When a trimmed line starts with the marker, the line after it holds the section
                // title. Two known titles are stored under fixed names, and any other title is
                // stored untrimmed. The index then skips past the title, plus a further step.
                while (index < _reportLines.Count)
                {
                    if (StringTests.StartsWith.Invoke(Services.Trimmer.Trim.Invoke(_reportLines[index]), Module1.aae<string>(-50852818)))
                    {
                        if (StringTests.AreEqual.Invoke(Services.Trimmer.Trim.Invoke(_reportLines[index + Module1.aac<int>(1437590068)]), Module1.aad<string>(132229375)))
                        {
                            _sectionNames.Add(Module1.aad<string>(-580594873));
                        }
                        else if (StringTests.AreEqual.Invoke(Services.Trimmer.Trim.Invoke(_reportLines[index + Module1.aac<int>(1437590068)]), Module1.aaf<string>(1046950972)))
                        {
                            _sectionNames.Add(Module1.aaf<string>(810336503));
                        }
                        else
                        {
                            _sectionNames.Add(_reportLines[index + Module1.aac<int>(1437590068)]);
                        }
                        index += Module1.aac<int>(1437590068);
                        index += Module1.aaf<int>(-958808601);
                    }
                    index += Module1.aae<int>(20252753);
                }
                return;
            }

            // In the other context, only lines that start with one string and also contain another
            // are kept as tree entries.
            _allLines = Services.StringSplitter.Split.Invoke(_reportText, separators, (StringSplitOptions)Module1.aad<int>(86341554)).ToList();
            foreach (string line in _allLines)
            {
                if (StringTests.StartsWith.Invoke(line, Module1.aaf<string>(-573249083)) && StringTests.Contains.Invoke(line, Module1.aae<string>(1030534361)))
                {
                    _matchedLines.Add(line);
                }
            }
        }

        public void Init()
        {
            // Both controls are cleared first, so repeated calls do not duplicate nodes or text.
            Services.TreeNodesClearer.Clear.Invoke(Services.TreeNodesReader.Get.Invoke(treeView));
            Services.RichTextBoxActions.Clear.Invoke(richTextBox);

            if ((int)_context == Module1.aad<int>(629970644))
            {
                _sectionNames.ForEach(AddSectionNode);
                Services.RichTextBoxTextSetter.Set.Invoke(richTextBox, _reportText);
                return;
            }

            if (SwmmPtr != null && StringTests.AreDifferent.Invoke(SwmmPtr.Notepad_Path, Module1.aae<string>(960057637)))
            {
                // The item is added to the same _contextMenu on every qualifying call, and its
                // items are never cleared.
                Services.ToolStripItemAdder.Add.Invoke(Services.ToolStripItemsReader.Get.Invoke(_contextMenu), Module1.aae<string>(248820569), null, new EventHandler(OpenInNotepad_Click));
                Services.ContextMenuStripSetter.Set.Invoke(treeView, _contextMenu);
            }

            _matchedLines.ForEach(AddLineNode);
            Services.RichTextBoxTextSetter.Set.Invoke(richTextBox, _reportText);
        }

        /// <summary>
        /// Find searches the whole text and returns the first match, so several nodes with the same
        /// text all jump to that first occurrence.
        /// </summary>
        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            int position = default;
            if (Services.EventNodeReader.Get.Invoke(e) != null)
            {
                position = Services.RichTextBoxFinder.Find.Invoke(richTextBox, Services.NodeTextReader.Get.Invoke(Services.EventNodeReader.Get.Invoke(e)), (RichTextBoxFinds)Module1.aac<int>(-1080427285));
                // Find reports a miss with -1. The caret and _selectedLine change only when the
                // position passes this check.
                if (position > Module1.aac<int>(-1080427285))
                {
                    Services.SelectionStartSetter.Set.Invoke(richTextBox, position);
                    Services.RichTextBoxActions.ScrollToCaret.Invoke(richTextBox);
                    _selectedLine = Services.LineFromCharIndexReader.Get.Invoke(richTextBox, position);
                }
            }
        }

        /// <summary>
        /// Sets the call flags on SwmmPtr, passes the recorded line if it is above the threshold,
        /// then asks it to close its main window.
        /// </summary>
        private void OpenInNotepad_Click(object sender, EventArgs e)
        {
            SwmmPtr.CallSWMM = Module1.aaf<int>(1679857412) != 0;
            SwmmPtr.CallNotepad = Module1.aae<int>(20252753) != 0;
            if (_selectedLine > Module1.aad<int>(-2145739673))
            {
                SwmmPtr.Notepad_nline = _selectedLine;
            }
            SwmmPtr.CloseMainWindow();
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the designer container; the base call always runs.
            if (disposing && components != null)
            {
                Services.ContainerDisposer.Dispose.Invoke(components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on both panels, the split container and the control before any
        /// property is set, then resumed afterwards, so layout runs once. The splitter distance set
        /// here is later replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            splitContainer = Services.SplitContainerFactory.Create.Invoke();
            treeView = Services.TreeViewFactory.Create.Invoke();
            richTextBox = Services.RichTextBoxFactory.Create.Invoke();
            Services.ComponentInitializer.BeginInit.Invoke(splitContainer);
            Services.LayoutSuspender.SuspendLayout.Invoke(Services.SplitterPanels.Panel1.Invoke(splitContainer));
            Services.LayoutSuspender.SuspendLayout.Invoke(Services.SplitterPanels.Panel2.Invoke(splitContainer));
            Services.LayoutSuspender.SuspendLayout.Invoke(splitContainer);
            Services.LayoutSuspender.SuspendLayout.Invoke(this);

            Services.BackColorSetter.Set.Invoke(splitContainer, Services.SystemColorReader.Window.Invoke());
            Services.DockSetter.Set.Invoke(splitContainer, (System.Windows.Forms.DockStyle)Module1.aac<int>(1142774945));
            Services.FixedPanelSetter.Set.Invoke(splitContainer, (System.Windows.Forms.FixedPanel)Module1.aae<int>(20252753));
            Services.LocationSetter.Set.Invoke(splitContainer, new System.Drawing.Point(Module1.aaf<int>(1679857412), Module1.aac<int>(-1080427285)));
            Services.NameAndTextSetters.SetName.Invoke(splitContainer, Module1.aae<string>(59983723));
            Services.ChildControlAdder.Add.Invoke(Services.ChildControls.Get.Invoke(Services.SplitterPanels.Panel1.Invoke(splitContainer)), treeView);
            Services.ChildControlAdder.Add.Invoke(Services.ChildControls.Get.Invoke(Services.SplitterPanels.Panel2.Invoke(splitContainer)), richTextBox);
            Services.SizeSetter.Set.Invoke(splitContainer, new System.Drawing.Size(Module1.aad<int>(435582084), Module1.aad<int>(-370850647)));
            Services.SplitterDistanceSetter.Set.Invoke(splitContainer, Module1.aaf<int>(-1154930217));
            Services.ControlMetricsSetters.SetTabIndex.Invoke(splitContainer, Module1.aad<int>(-2145739673));

            Services.BackColorSetter.Set.Invoke(treeView, Services.SystemColorReader.Window.Invoke());
            Services.DockSetter.Set.Invoke(treeView, (System.Windows.Forms.DockStyle)Module1.aad<int>(-550896019));
            Services.FontSetter.Set.Invoke(treeView, Services.FontFactory.Create.Invoke(Module1.aac<string>(699093496), Module1.aab<float>(-224802170), (System.Drawing.FontStyle)Module1.aae<int>(1663788148), (System.Drawing.GraphicsUnit)Module1.aac<int>(-783309532), (byte)Module1.aab<int>(1010301174)));
            Services.TreeViewFlagSetters.SetFullRowSelect.Invoke(treeView, Module1.aaf<int>(1679857412) != 0);
            Services.TreeViewFlagSetters.SetHideSelection.Invoke(treeView, Module1.aae<int>(20252753) != 0);
            Services.TreeViewFlagSetters.SetShowLines.Invoke(treeView, Module1.aac<int>(-1080427285) != 0);
            Services.TreeViewFlagSetters.SetShowRootLines.Invoke(treeView, Module1.aac<int>(-1080427285) != 0);
            Services.TreeViewIndentSetter.Set.Invoke(treeView, Module1.aac<int>(404010165));
            Services.LocationSetter.Set.Invoke(treeView, new System.Drawing.Point(Module1.aad<int>(-2145739673), Module1.aac<int>(-1080427285)));
            Services.NameAndTextSetters.SetName.Invoke(treeView, Module1.aaf<string>(1541353255));
            Services.SizeSetter.Set.Invoke(treeView, new System.Drawing.Size(Module1.aad<int>(1259684738), Module1.aaf<int>(-1916486686)));
            Services.ControlMetricsSetters.SetTabIndex.Invoke(treeView, Module1.aac<int>(-1080427285));

            Services.BackColorSetter.Set.Invoke(richTextBox, Services.SystemColorReader.Window.Invoke());
            Services.BorderStyleSetter.Set.Invoke(richTextBox, (System.Windows.Forms.BorderStyle)Module1.aae<int>(1663788148));
            Services.DockSetter.Set.Invoke(richTextBox, (System.Windows.Forms.DockStyle)Module1.aae<int>(-1223718126));
            Services.FontSetter.Set.Invoke(richTextBox, Services.FontFactory.Create.Invoke(Module1.aac<string>(-440328904), Module1.aae<float>(-489241861), (System.Drawing.FontStyle)Module1.aae<int>(1663788148), (System.Drawing.GraphicsUnit)Module1.aac<int>(-783309532), (byte)Module1.aac<int>(-1080427285)));
            Services.LocationSetter.Set.Invoke(richTextBox, new System.Drawing.Point(Module1.aae<int>(1663788148), Module1.aad<int>(-2145739673)));
            Services.NameAndTextSetters.SetName.Invoke(richTextBox, Module1.aaf<string>(-351562497));
            Services.RichTextBoxFlagSetters.SetReadOnly.Invoke(richTextBox, Module1.aab<int>(-1437548473) != 0);
            Services.RichTextBoxFlagSetters.SetWordWrap.Invoke(richTextBox, Module1.aaf<int>(1679857412) != 0);
            Services.SizeSetter.Set.Invoke(richTextBox, new System.Drawing.Size(Module1.aae<int>(-482216841), Module1.aac<int>(1559171525)));
            Services.ControlMetricsSetters.SetTabIndex.Invoke(richTextBox, Module1.aad<int>(-2145739673));
            Services.NameAndTextSetters.SetText.Invoke(richTextBox, Module1.aad<string>(812682158));

            Services.AutoScaleDimensionsSetter.Set.Invoke(this, new System.Drawing.SizeF(Module1.aaf<float>(919373642), Module1.aab<float>(-522434081)));
            Services.AutoScaleModeSetter.Set.Invoke(this, (System.Windows.Forms.AutoScaleMode)Module1.aad<int>(86341554));
            Services.ChildControlAdder.Add.Invoke(Services.ChildControls.Get.Invoke(this), splitContainer);
            Services.NameAndTextSetters.SetName.Invoke(this, Module1.aac<string>(-143211151));
            Services.SizeSetter.Set.Invoke(this, new System.Drawing.Size(Module1.aae<int>(-1154147845), Module1.aaf<int>(-1916486686)));

            Services.LayoutResumer.ResumeLayout.Invoke(Services.SplitterPanels.Panel1.Invoke(splitContainer), Module1.aae<int>(1663788148) != 0);
            Services.LayoutResumer.ResumeLayout.Invoke(Services.SplitterPanels.Panel2.Invoke(splitContainer), Module1.aae<int>(1663788148) != 0);
            Services.ComponentInitializer.EndInit.Invoke(splitContainer);
            Services.LayoutResumer.ResumeLayout.Invoke(splitContainer, Module1.aab<int>(1010301174) != 0);
            Services.LayoutResumer.ResumeLayout.Invoke(this, Module1.aad<int>(-2145739673) != 0);
        }

        private void AddSectionNode(string text)
        {
            // Passes the text as both key and label, and the same image value for both image
            // slots.
            Services.TreeNodeAdder.Add.Invoke(Services.TreeNodesReader.Get.Invoke(treeView), text, text, Module1.aaf<int>(1952378735), Module1.aaf<int>(1952378735));
        }

        private void AddLineNode(string text)
        {
            // Same as AddSectionNode, but with a different image value, so line entries look
            // different from section entries.
            Services.TreeNodeAdder.Add.Invoke(Services.TreeNodesReader.Get.Invoke(treeView), text, text, Module1.aad<int>(-2052131190), Module1.aad<int>(-2052131190));
        }
    }
}
