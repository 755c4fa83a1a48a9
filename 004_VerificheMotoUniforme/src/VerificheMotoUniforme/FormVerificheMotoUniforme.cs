/*
 * Declares the state and controls of a Windows Forms dialog. It holds a dictionary interface, an
 * owner window handle, a parameter set, a simulation and its report data, a status flag, a pair of
 * Point3DMgd points with a matching pair of sp_coords records, and an index. The controls include
 * tab pages, picture boxes, group boxes, text boxes, labels, buttons, a tool strip, a grid, a tree
 * view and file dialogs. No method body appears here, so each field keeps its type's default value
 * (null, false, zero or IntPtr.Zero) until something assigns it. Three user32 entry points are
 * imported so the form can enable or disable input to a window, activate a window and move
 * keyboard focus by handle.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;
using Idraulica;
using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace VerificheMotoUniforme
{
	public partial class FormVerificheMotoUniforme : Form
	{
		/// <summary>
		/// Typed as the IDizionarioMgd interface, so any implementation of it can be stored here;
		/// it stays null until assigned.
		/// </summary>
		private IDizionarioMgd dictionary;

		/// <summary>
		/// A raw Win32 window handle, IntPtr.Zero until set. This is the kind of value the imported
		/// EnableWindow, SetActiveWindow and SetFocus calls take.
		/// </summary>
		private IntPtr ownerHandle;

		private ParameterSet parameters;

		/// <summary>
		/// Holds a Simulation instance, and report below holds a reportData instance; both stay
		/// null until assigned.
		/// </summary>
		private Simulation simulation;

		private reportData report;

		private bool statusFlag;

		/// <summary>
		/// firstPoint and secondPoint form a pair of Point3DMgd values. firstCoords and
		/// secondCoords form a matching pair of sp_coords records, and each keeps its default until
		/// assigned.
		/// </summary>
		private Point3DMgd firstPoint;

		private Point3DMgd secondPoint;

		private sp_coords firstCoords;

		private sp_coords secondCoords;

		/// <summary>
		/// Starts at zero, so any indexing done with it before it is set addresses the first
		/// position.
		/// </summary>
		private int currentIndex;

		/// <summary>
		/// Container for non-control components. Disposing an IContainer disposes every component
		/// that was added to it, which releases such components together with the form.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// A TabPage shows only while it sits in this control's TabPages collection. Removing a
		/// page hides it without disposing its child controls.
		/// </summary>
		private TabControl tabControl;

		private TabPage tabPage1;

		private TabPage tabPage2;

		private TabPage tabPage3;

		private TabPage tabPage4;

		private PictureBox pictureBox1;

		private PictureBox pictureBox2;

		private GroupBox groupBox1;

		private TextBox textBox1;

		private TextBox textBox2;

		private TextBox textBox3;

		private Label label1;

		private Label label2;

		private Label label3;

		private TextBox textBox4;

		private Label label4;

		private GroupBox groupBox2;

		private GroupBox groupBox3;

		private GroupBox groupBox4;

		private TextBox textBox5;

		private TextBox textBox6;

		private Label label5;

		private Label label6;

		private Label label7;

		private Label label8;

		private Label label9;

		private TextBox textBox7;

		private TextBox textBox8;

		private TextBox textBox9;

		private TextBox textBox10;

		private Label label10;

		private Label label11;

		private Label label12;

		private TextBox textBox11;

		private TextBox textBox12;

		private GroupBox groupBox5;

		private Label label13;

		private Label label14;

		private TextBox textBox13;

		private TextBox textBox14;

		private TextBox textBox15;

		private Label label15;

		private GroupBox groupBox6;

		private Label label16;

		private Label label17;

		private TextBox textBox16;

		private TextBox textBox17;

		private TextBox textBox18;

		private Label label18;

		private GroupBox groupBox7;

		private TextBox textBox19;

		private TextBox textBox20;

		private Label label19;

		private Label label20;

		private Button button1;

		private Label label21;

		private Label label22;

		private TextBox textBox21;

		private TextBox textBox22;

		private TextBox textBox23;

		private Label label23;

		private Button button2;

		private Label label24;

		private Label label25;

		private TextBox textBox24;

		private TextBox textBox25;

		private TextBox textBox26;

		private Label label26;

		private Button button3;

		private TextBox textBox27;

		private TextBox textBox28;

		private Label label27;

		private Label label28;

		private TextBox textBox29;

		private TextBox textBox30;

		private TextBox textBox31;

		private Label label29;

		private Label label30;

		private Label label31;

		private TextBox textBox32;

		private Label label32;

		private GroupBox groupBox8;

		private TextBox textBox33;

		private Label label33;

		private TextBox textBox34;

		private Label label34;

		private TextBox textBox35;

		private TextBox textBox36;

		private TextBox textBox37;

		private Label label35;

		private Label label36;

		private Label label37;

		private TextBox textBox38;

		private Label label38;

		private PictureBox pictureBox3;

		private ToolStrip toolStrip1;

		private ToolStripButton toolStripButton1;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripButton toolStripButton2;

		private TabPage tabPage5;

		private PictureBox pictureBox4;

		private GroupBox groupBox9;

		private Label label39;

		private Label label40;

		private TextBox textBox39;

		private TextBox textBox40;

		private TextBox textBox41;

		private Label label41;

		private GroupBox groupBox10;

		private Label label42;

		private Label label43;

		private TextBox textBox42;

		private TextBox textBox43;

		private TextBox textBox44;

		private Label label44;

		private GroupBox groupBox11;

		private TextBox textBox45;

		private TextBox textBox46;

		private Label label45;

		private Label label46;

		private GroupBox groupBox12;

		private TextBox textBox47;

		private TextBox textBox48;

		private TextBox textBox49;

		private Label label47;

		private Label label48;

		private Label label49;

		private Button button4;

		private Label label50;

		private Label label51;

		private TextBox textBox50;

		private TextBox textBox51;

		private TextBox textBox52;

		private Label label52;

		private Button button5;

		private Label label53;

		private Label label54;

		private TextBox textBox53;

		private TextBox textBox54;

		private TextBox textBox55;

		private Label label55;

		private Button button6;

		private TextBox textBox56;

		private TextBox textBox57;

		private Label label56;

		private Label label57;

		private TextBox textBox58;

		private TextBox textBox59;

		private TextBox textBox60;

		private Label label58;

		private Label label59;

		private Label label60;

		private Label label61;

		private TextBox textBox61;

		private TabPage tabPage6;

		private GroupBox groupBox13;

		private Label label62;

		private Label label63;

		private TextBox textBox62;

		private TextBox textBox63;

		private TextBox textBox64;

		private Label label64;

		private GroupBox groupBox14;

		private Label label65;

		private Label label66;

		private TextBox textBox65;

		private TextBox textBox66;

		private TextBox textBox67;

		private Label label67;

		private GroupBox groupBox15;

		private TextBox textBox68;

		private TextBox textBox69;

		private Label label68;

		private Label label69;

		private GroupBox groupBox16;

		private TextBox textBox70;

		private TextBox textBox71;

		private TextBox textBox72;

		private Label label70;

		private Label label71;

		private Label label72;

		private TextBox textBox73;

		private PictureBox pictureBox5;

		private GroupBox groupBox17;

		private Label label73;

		private Label label74;

		private TextBox textBox74;

		private TextBox textBox75;

		private TextBox textBox76;

		private Label label75;

		private GroupBox groupBox18;

		private Label label76;

		private Label label77;

		private TextBox textBox77;

		private TextBox textBox78;

		private TextBox textBox79;

		private Label label78;

		private GroupBox groupBox19;

		private TextBox textBox80;

		private TextBox textBox81;

		private Label label79;

		private Label label80;

		private GroupBox groupBox20;

		private TextBox textBox82;

		private TextBox textBox83;

		private TextBox textBox84;

		private TextBox textBox85;

		private Label label81;

		private Label label82;

		private Label label83;

		private PictureBox pictureBox6;

		private GroupBox groupBox21;

		private Label label84;

		private Label label85;

		private TextBox textBox86;

		private TextBox textBox87;

		private TextBox textBox88;

		private Label label86;

		private GroupBox groupBox22;

		private Label label87;

		private Label label88;

		private TextBox textBox89;

		private TextBox textBox90;

		private TextBox textBox91;

		private Label label89;

		private GroupBox groupBox23;

		private TextBox textBox92;

		private TextBox textBox93;

		private Label label90;

		private Label label91;

		private GroupBox groupBox24;

		private TextBox textBox94;

		private TextBox textBox95;

		private TextBox textBox96;

		private TextBox textBox97;

		private Label label92;

		private Label label93;

		private Label label94;

		/// <summary>
		/// A combo box hosted inside the tool strip. Its SelectedIndex is -1 and SelectedItem is
		/// null while nothing is selected, so readers must handle that case.
		/// </summary>
		private ToolStripComboBox toolStripComboBox1;

		private ToolStripButton toolStripButton3;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripButton toolStripButton4;

		/// <summary>
		/// ShowDialog returns DialogResult.OK only when the user confirms a name, and only then
		/// should FileName be taken as the chosen target. On Cancel the dialog's FileName property
		/// keeps whatever value it had before.
		/// </summary>
		private SaveFileDialog saveFileDialog1;

		private ToolStripButton toolStripButton5;

		private Label label95;

		private TextBox textBox98;

		private TextBox textBox99;

		private Label label96;

		private TextBox textBox100;

		private TextBox textBox101;

		private Label label97;

		private Label label98;

		private TextBox textBox102;

		private TextBox textBox103;

		private Label label99;

		private Label label100;

		private TextBox textBox104;

		private TextBox textBox105;

		private Label label101;

		private Label label102;

		private TextBox textBox106;

		private TextBox textBox107;

		private Label label103;

		private Label label104;

		private TextBox textBox108;

		private TextBox textBox109;

		private Label label105;

		private Label label106;

		private ToolStripButton toolStripButton6;

		/// <summary>
		/// As with the save dialog, the chosen path in FileName is meaningful only when ShowDialog
		/// returns DialogResult.OK. By default the dialog refuses a name that does not exist on
		/// disk.
		/// </summary>
		private OpenFileDialog openFileDialog1;

		/// <summary>
		/// Tree nodes draw their icons by ImageIndex or ImageKey from the ImageList assigned to the
		/// tree. An index outside that list shows no image rather than throwing.
		/// </summary>
		private TreeView treeView1;

		private ImageList imageList1;

		/// <summary>
		/// A ContextMenuStrip opens only from a control whose ContextMenuStrip property points to
		/// it, or when shown explicitly. Each menu strip here carries one menu item field.
		/// </summary>
		private ContextMenuStrip contextMenuStrip1;

		private ToolStripMenuItem toolStripMenuItem1;

		private ContextMenuStrip contextMenuStrip2;

		private ToolStripMenuItem toolStripMenuItem2;

		private TabPage tabPage7;

		private TextBox textBox110;

		private TextBox textBox111;

		private Label label107;

		private Label label108;

		private GroupBox groupBox25;

		private Label label109;

		private Label label110;

		private TextBox textBox112;

		private TextBox textBox113;

		private TextBox textBox114;

		private Label label111;

		private GroupBox groupBox26;

		private Label label112;

		private Label label113;

		private TextBox textBox115;

		private TextBox textBox116;

		private TextBox textBox117;

		private Label label114;

		private GroupBox groupBox27;

		private TextBox textBox118;

		private TextBox textBox119;

		private Label label115;

		private Label label116;

		/// <summary>
		/// Grid for tabular data. When bound to a data source its rows follow that source;
		/// otherwise rows must be added through its Rows collection.
		/// </summary>
		private DataGridView dataGridView1;

		private Button button7;

		private TextBox textBox120;

		private TextBox textBox121;

		private Label label117;

		private Label label118;

		private ToolStripButton toolStripButton7;

		private CheckBox checkBox1;

		/// <summary>
		/// A single ToolTip can serve many controls. Text is attached per control with SetToolTip,
		/// and an empty or null string removes the tip for that control.
		/// </summary>
		private ToolTip toolTip1;

		private Button button8;

		private ToolStripButton toolStripButton8;

		private ToolStripSeparator toolStripSeparator3;

		private Label label119;

		private Label label120;

		private Label label121;

		private Label label122;

		private Label label123;

		private Label label124;

		private ToolStripButton toolStripButton9;

		private Label label125;

		private ToolStripButton toolStripButton10;

		private ToolStripLabel toolStripLabel1;

		private TabPage tabPage8;

		private Label label126;

		private TextBox textBox122;

		private TextBox textBox123;

		private Label label127;

		private Label label128;

		private TextBox textBox124;

		private TextBox textBox125;

		private Label label129;

		private Label label130;

		private GroupBox groupBox28;

		private Label label131;

		private Label label132;

		private TextBox textBox126;

		private TextBox textBox127;

		private TextBox textBox128;

		private Label label133;

		private GroupBox groupBox29;

		private Label label134;

		private Label label135;

		private TextBox textBox129;

		private TextBox textBox130;

		private TextBox textBox131;

		private Label label136;

		private GroupBox groupBox30;

		private TextBox textBox132;

		private TextBox textBox133;

		private Label label137;

		private Label label138;

		private PictureBox pictureBox7;

		private TextBox textBox134;

		private TextBox textBox135;

		private TextBox textBox136;

		private TextBox textBox137;

		private TextBox textBox138;

		private TextBox textBox139;

		private TextBox textBox140;

		private TextBox textBox141;

		private TextBox textBox142;

		private TextBox textBox143;

		private Label label139;

		/// <summary>
		/// EnableWindow with Enabled false blocks mouse and keyboard input to the window behind the
		/// handle, and true restores it. The return value is true when the window was disabled
		/// before the call, not whether the call succeeded.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "EnableWindow")]
		public static extern bool EnableWindow(IntPtr HWnd, bool Enabled);

		/// <summary>
		/// Activates a top-level window and returns the handle of the window that was active
		/// before. It only works for windows attached to the calling thread's message queue, and
		/// returns IntPtr.Zero on failure.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SetActiveWindow")]
		private static extern IntPtr SetActiveWindow(IntPtr hWnd);

		/// <summary>
		/// Gives keyboard focus to the window behind the handle and returns the handle that held
		/// focus before. It returns IntPtr.Zero when no window had focus or the call fails, and is
		/// limited to windows on the calling thread's message queue.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SetFocus")]
		private static extern IntPtr SetFocus(IntPtr hWnd);
	}
}
