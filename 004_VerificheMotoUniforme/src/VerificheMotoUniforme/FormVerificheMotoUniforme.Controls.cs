using System;
using System.Windows.Forms;
using Idraulica;
using Quatania.GenericDatoMgd;

namespace VerificheMotoUniforme
{
	// The form's controls, laid out plainly: a menu and tool strip, the section tree, one tab a
	// section type with its boxes, and the XY grid of the general section.
	public partial class FormVerificheMotoUniforme : Form
	{
		private Simulation calcResults;
		private reportData currentReport;
		private bool drawCad;
		private IntPtr windowHandle;
		private sp_coords currentPoint;
		private sp_coords anchorPoint;
		private Point3DMgd originPoint3D;
		private Point3DMgd targetPoint3D;
		private int ads;

		private MenuStrip menuStrip = new MenuStrip();
		private ToolStrip toolStrip = new ToolStrip();
		private ToolStripButton verifyButton = new ToolStripButton();
		private ToolStripComboBox toolComboBox = new ToolStripComboBox();
		private TreeView navigationTree = new TreeView();
		private ContextMenuStrip emptyAreaContextMenu = new ContextMenuStrip();
		private ContextMenuStrip nodeContextMenu = new ContextMenuStrip();
		private TabControl mainTabs = new TabControl();
		private ToolTip toolTip = new ToolTip();
		private ToolStripMenuItem toolItem1 = new ToolStripMenuItem(), toolItem2 = new ToolStripMenuItem(), toolItem3 = new ToolStripMenuItem(), toolItem4 = new ToolStripMenuItem(), toolItem5 = new ToolStripMenuItem(), toolItem6 = new ToolStripMenuItem(), toolItem7 = new ToolStripMenuItem(), toolItem8 = new ToolStripMenuItem(), toolItem9 = new ToolStripMenuItem(), toolItem10 = new ToolStripMenuItem(), toolItem11 = new ToolStripMenuItem();
		private PictureBox pictureFirst = new PictureBox(), pictureSecond = new PictureBox(), pictureThird = new PictureBox(), pictureFourth = new PictureBox(), pictureFifth = new PictureBox(), pictureSixth = new PictureBox(), pictureSeventh = new PictureBox();
		private TextBox RectangularBBox = new TextBox(), RectangularDBox = new TextBox(), RectangularDescriptionBox = new TextBox(), RectangularHBox = new TextBox(), RectangularKsBox = new TextBox(), RectangularNameBox = new TextBox(), RectangularOutcomeBox = new TextBox(), RectangularPendBox = new TextBox(), RectangularQesBox = new TextBox(), RectangularQmaxBox = new TextBox(), RectangularQyesBox = new TextBox(), RectangularVmaxBox = new TextBox(), RectangularVqesBox = new TextBox(), RectangularVyesBox = new TextBox(), RectangularYesBox = new TextBox(), RectangularYqesBox = new TextBox(), aie = new TextBox(), ajb = new TextBox();
		private TextBox TrapezoidalBBox = new TextBox(), TrapezoidalDBox = new TextBox(), TrapezoidalDescriptionBox = new TextBox(), TrapezoidalHBox = new TextBox(), TrapezoidalKsBox = new TextBox(), TrapezoidalM1Box = new TextBox(), TrapezoidalM2Box = new TextBox(), TrapezoidalNameBox = new TextBox(), TrapezoidalOutcomeBox = new TextBox(), TrapezoidalPendBox = new TextBox(), TrapezoidalQesBox = new TextBox(), TrapezoidalQmaxBox = new TextBox(), TrapezoidalQyesBox = new TextBox(), TrapezoidalVmaxBox = new TextBox(), TrapezoidalVqesBox = new TextBox(), TrapezoidalVyesBox = new TextBox(), TrapezoidalYesBox = new TextBox(), TrapezoidalYqesBox = new TextBox();
		private TextBox CircularDBox = new TextBox(), CircularDescriptionBox = new TextBox(), CircularHBox = new TextBox(), CircularKsBox = new TextBox(), CircularNameBox = new TextBox(), CircularOutcomeBox = new TextBox(), CircularPendBox = new TextBox(), CircularQesBox = new TextBox(), CircularQmaxBox = new TextBox(), CircularQyesBox = new TextBox(), CircularVmaxBox = new TextBox(), CircularVqesBox = new TextBox(), CircularVyesBox = new TextBox(), CircularYesBox = new TextBox(), CircularYqesBox = new TextBox();
		private TextBox OvoidDBox = new TextBox(), OvoidDescriptionBox = new TextBox(), OvoidHBox = new TextBox(), OvoidKsBox = new TextBox(), OvoidNameBox = new TextBox(), OvoidOutcomeBox = new TextBox(), OvoidPendBox = new TextBox(), OvoidQesBox = new TextBox(), OvoidQmaxBox = new TextBox(), OvoidQyesBox = new TextBox(), OvoidVmaxBox = new TextBox(), OvoidVqesBox = new TextBox(), OvoidVyesBox = new TextBox(), OvoidYesBox = new TextBox(), OvoidYqesBox = new TextBox();
		private TextBox ModifiedOvoidDBox = new TextBox(), ModifiedOvoidDescriptionBox = new TextBox(), ModifiedOvoidHBox = new TextBox(), ModifiedOvoidKsBox = new TextBox(), ModifiedOvoidNameBox = new TextBox(), ModifiedOvoidOutcomeBox = new TextBox(), ModifiedOvoidPendBox = new TextBox(), ModifiedOvoidQesBox = new TextBox(), ModifiedOvoidQmaxBox = new TextBox(), ModifiedOvoidQyesBox = new TextBox(), ModifiedOvoidVmaxBox = new TextBox(), ModifiedOvoidVqesBox = new TextBox(), ModifiedOvoidVyesBox = new TextBox(), ModifiedOvoidYesBox = new TextBox(), ModifiedOvoidYqesBox = new TextBox();
		private TextBox FerrocementoDBox = new TextBox(), FerrocementoDescriptionBox = new TextBox(), FerrocementoHBox = new TextBox(), FerrocementoKsBox = new TextBox(), FerrocementoNameBox = new TextBox(), FerrocementoOutcomeBox = new TextBox(), FerrocementoPendBox = new TextBox(), FerrocementoQesBox = new TextBox(), FerrocementoQmaxBox = new TextBox(), FerrocementoQyesBox = new TextBox(), FerrocementoVmaxBox = new TextBox(), FerrocementoVqesBox = new TextBox(), FerrocementoVyesBox = new TextBox(), FerrocementoYesBox = new TextBox(), FerrocementoYqesBox = new TextBox();
		private TextBox GeneralDBox = new TextBox(), GeneralDescriptionBox = new TextBox(), GeneralKsBox = new TextBox(), GeneralNameBox = new TextBox(), GeneralOutcomeBox = new TextBox(), GeneralPendBox = new TextBox(), GeneralQesBox = new TextBox(), GeneralQmaxBox = new TextBox(), GeneralQyesBox = new TextBox(), GeneralVmaxBox = new TextBox(), GeneralVqesBox = new TextBox(), GeneralVyesBox = new TextBox(), GeneralYesBox = new TextBox(), GeneralYqesBox = new TextBox();
		private TextBox GolaBBox = new TextBox(), GolaDBox = new TextBox(), GolaDescriptionBox = new TextBox(), GolaExtraBox = new TextBox(), GolaG1Box = new TextBox(), GolaG2Box = new TextBox(), GolaH1Box = new TextBox(), GolaH2Box = new TextBox(), GolaHBox = new TextBox(), GolaKsBox = new TextBox(), GolaM1Box = new TextBox(), GolaM2Box = new TextBox(), GolaMg1Box = new TextBox(), GolaMg2Box = new TextBox(), GolaNameBox = new TextBox(), GolaOutcomeBox = new TextBox(), GolaPendBox = new TextBox(), GolaQesBox = new TextBox(), GolaQmaxBox = new TextBox(), GolaQyesBox = new TextBox(), GolaVmaxBox = new TextBox(), GolaVqesBox = new TextBox(), GolaVyesBox = new TextBox(), GolaYesBox = new TextBox(), GolaYqesBox = new TextBox();
		private Label control1 = new Label(), control2 = new Label(), control3 = new Label(), control4 = new Label(), control5 = new Label(), control6 = new Label(), control7 = new Label(), control8 = new Label(), control9 = new Label(), control10 = new Label();
		private Label control11 = new Label(), control12 = new Label(), control13 = new Label(), control14 = new Label(), control15 = new Label(), control16 = new Label(), control17 = new Label(), control18 = new Label(), control19 = new Label(), control20 = new Label();
		private Label control21 = new Label(), control22 = new Label(), control23 = new Label(), control24 = new Label(), control25 = new Label(), control26 = new Label(), control27 = new Label(), control28 = new Label(), control29 = new Label(), control30 = new Label();
		private Label control31 = new Label(), control32 = new Label(), control33 = new Label(), control34 = new Label(), control35 = new Label(), control36 = new Label(), control37 = new Label(), control38 = new Label(), control39 = new Label(), control40 = new Label();
		private Label control41 = new Label(), control42 = new Label(), control43 = new Label(), control44 = new Label(), control45 = new Label(), control46 = new Label(), control47 = new Label(), control48 = new Label(), control49 = new Label(), control50 = new Label();
		private Label control51 = new Label(), control52 = new Label(), control53 = new Label(), control54 = new Label(), control55 = new Label(), control56 = new Label(), control57 = new Label(), control58 = new Label(), control59 = new Label(), control60 = new Label();
		private Label control61 = new Label(), control62 = new Label(), control63 = new Label(), control64 = new Label(), control65 = new Label(), control66 = new Label(), control67 = new Label(), control68 = new Label(), control69 = new Label(), control70 = new Label();
		private Label control71 = new Label(), control72 = new Label(), control73 = new Label(), control74 = new Label(), control75 = new Label(), control76 = new Label(), control77 = new Label(), control78 = new Label(), control79 = new Label(), control80 = new Label();
		private Label control81 = new Label(), control82 = new Label(), control83 = new Label(), control84 = new Label(), control85 = new Label(), control86 = new Label(), control87 = new Label(), control88 = new Label(), control89 = new Label(), control90 = new Label();
		private Label control91 = new Label(), control92 = new Label(), control93 = new Label(), control94 = new Label(), control95 = new Label(), control96 = new Label(), control97 = new Label(), control98 = new Label(), control99 = new Label(), control100 = new Label();
		private Label control101 = new Label(), control102 = new Label(), control103 = new Label(), control104 = new Label(), control105 = new Label(), control106 = new Label(), control107 = new Label(), control108 = new Label(), control109 = new Label(), control110 = new Label();
		private Label control111 = new Label(), control112 = new Label(), control113 = new Label(), control114 = new Label(), control115 = new Label(), control116 = new Label(), control117 = new Label(), control118 = new Label(), control119 = new Label(), control120 = new Label();
		private Label control121 = new Label(), control122 = new Label(), control123 = new Label(), control124 = new Label(), control125 = new Label(), control126 = new Label(), control127 = new Label(), control128 = new Label(), control129 = new Label(), control130 = new Label();
		private Label control131 = new Label(), control132 = new Label(), control133 = new Label(), control134 = new Label(), control135 = new Label(), control136 = new Label(), control137 = new Label(), control138 = new Label(), control139 = new Label(), control140 = new Label();
		private Label control141 = new Label(), control142 = new Label(), control143 = new Label(), control144 = new Label(), control145 = new Label(), control146 = new Label(), control147 = new Label(), control148 = new Label(), control149 = new Label(), control150 = new Label();
		private Label control151 = new Label(), control152 = new Label(), control153 = new Label(), control154 = new Label(), control155 = new Label(), control156 = new Label(), control157 = new Label(), control158 = new Label(), control159 = new Label(), control160 = new Label();
		private Label control161 = new Label(), control162 = new Label(), control163 = new Label(), control164 = new Label(), control165 = new Label(), control166 = new Label(), control167 = new Label(), control168 = new Label(), control169 = new Label(), control170 = new Label();
		private Label control171 = new Label(), control172 = new Label(), control173 = new Label(), control174 = new Label(), control175 = new Label(), control176 = new Label(), control177 = new Label(), control178 = new Label();

		private void InitializeComponent()
		{
			Components = new System.ComponentModel.Container();
			DataGrid = new DataGridView();
			OptionCheckBox = new CheckBox();
			SuspendLayout();
			menuStrip.Items.AddRange(new ToolStripItem[] { toolItem1, toolItem2, toolItem3, toolItem4, toolItem5, toolItem6, toolItem7, toolItem8, toolItem9, toolItem10, toolItem11 });
			toolItem1.Click += SaveReport;
			toolItem2.Click += OpenReportFile;
			toolItem3.Click += SubmitSelectedReport;
			toolItem4.Click += OnSettingsClick;
			toolItem5.Click += ValidateAndShowSections;
			toolItem6.Click += CalculateButton_Click;
			toolItem7.Click += PopulateGrid;
			toolItem8.Click += SaveReport2;
			toolItem9.Click += RefreshTreeView;
			toolItem10.Click += HandleNoOp;
			toolItem11.Click += HandleNoOp;
			toolStrip.Items.AddRange(new ToolStripItem[] { verifyButton, toolComboBox });
			verifyButton.Click += SelectTabPage;
			toolComboBox.SelectedIndexChanged += SetUnitMessage;
			toolComboBox.DropDown += SetUnitLabel;
			TreeNode root = navigationTree.Nodes.Add("0", "0");
			for (int i = 1; i <= 8; i++)
				root.Nodes.Add(i.ToString(), i.ToString());
			navigationTree.Dock = DockStyle.Left;
			navigationTree.BeforeSelect += ValidateNodeSelection;
			navigationTree.NodeMouseClick += ShowNodeContextMenu;
			mainTabs.Dock = DockStyle.Fill;
			mainTabs.SelectedIndexChanged += UpdateButtonStates;
			Control[][] pages =
			{
				new Control[] { RectangularBBox, RectangularDBox, RectangularDescriptionBox, RectangularHBox, RectangularKsBox, RectangularNameBox, RectangularOutcomeBox, RectangularPendBox, RectangularQesBox, RectangularQmaxBox, RectangularQyesBox, RectangularVmaxBox, RectangularVqesBox, RectangularVyesBox, RectangularYesBox, RectangularYqesBox, aie, ajb },
				new Control[] { TrapezoidalBBox, TrapezoidalDBox, TrapezoidalDescriptionBox, TrapezoidalHBox, TrapezoidalKsBox, TrapezoidalM1Box, TrapezoidalM2Box, TrapezoidalNameBox, TrapezoidalOutcomeBox, TrapezoidalPendBox, TrapezoidalQesBox, TrapezoidalQmaxBox, TrapezoidalQyesBox, TrapezoidalVmaxBox, TrapezoidalVqesBox, TrapezoidalVyesBox, TrapezoidalYesBox, TrapezoidalYqesBox },
				new Control[] { CircularDBox, CircularDescriptionBox, CircularHBox, CircularKsBox, CircularNameBox, CircularOutcomeBox, CircularPendBox, CircularQesBox, CircularQmaxBox, CircularQyesBox, CircularVmaxBox, CircularVqesBox, CircularVyesBox, CircularYesBox, CircularYqesBox },
				new Control[] { OvoidDBox, OvoidDescriptionBox, OvoidHBox, OvoidKsBox, OvoidNameBox, OvoidOutcomeBox, OvoidPendBox, OvoidQesBox, OvoidQmaxBox, OvoidQyesBox, OvoidVmaxBox, OvoidVqesBox, OvoidVyesBox, OvoidYesBox, OvoidYqesBox },
				new Control[] { ModifiedOvoidDBox, ModifiedOvoidDescriptionBox, ModifiedOvoidHBox, ModifiedOvoidKsBox, ModifiedOvoidNameBox, ModifiedOvoidOutcomeBox, ModifiedOvoidPendBox, ModifiedOvoidQesBox, ModifiedOvoidQmaxBox, ModifiedOvoidQyesBox, ModifiedOvoidVmaxBox, ModifiedOvoidVqesBox, ModifiedOvoidVyesBox, ModifiedOvoidYesBox, ModifiedOvoidYqesBox },
				new Control[] { FerrocementoDBox, FerrocementoDescriptionBox, FerrocementoHBox, FerrocementoKsBox, FerrocementoNameBox, FerrocementoOutcomeBox, FerrocementoPendBox, FerrocementoQesBox, FerrocementoQmaxBox, FerrocementoQyesBox, FerrocementoVmaxBox, FerrocementoVqesBox, FerrocementoVyesBox, FerrocementoYesBox, FerrocementoYqesBox },
				new Control[] { GeneralDBox, GeneralDescriptionBox, GeneralKsBox, GeneralNameBox, GeneralOutcomeBox, GeneralPendBox, GeneralQesBox, GeneralQmaxBox, GeneralQyesBox, GeneralVmaxBox, GeneralVqesBox, GeneralVyesBox, GeneralYesBox, GeneralYqesBox, DataGrid, OptionCheckBox },
				new Control[] { GolaBBox, GolaDBox, GolaDescriptionBox, GolaExtraBox, GolaG1Box, GolaG2Box, GolaH1Box, GolaH2Box, GolaHBox, GolaKsBox, GolaM1Box, GolaM2Box, GolaMg1Box, GolaMg2Box, GolaNameBox, GolaOutcomeBox, GolaPendBox, GolaQesBox, GolaQmaxBox, GolaQyesBox, GolaVmaxBox, GolaVqesBox, GolaVyesBox, GolaYesBox, GolaYqesBox },
			};
			EventHandler[] verifyHandlers = { ShowPrimaryResults, OnRefreshClicked, RunDisplayPass, CalculateFinalSummary, RunSecondCheck, RunVerification, null, ShowFinalResults };
			for (int p = 0; p < pages.Length; p++)
			{
				TabPage page = new TabPage();
				page.AutoScroll = true;
				for (int c = 0; c < pages[p].Length; c++)
				{
					pages[p][c].Location = new System.Drawing.Point(8 + 160 * (c % 4), 8 + 28 * (c / 4));
					pages[p][c].KeyPress += HandleKeyPress;
					page.Controls.Add(pages[p][c]);
				}
				if (verifyHandlers[p] != null)
				{
					Button verify = new Button();
					verify.Location = new System.Drawing.Point(8, 16 + 28 * ((pages[p].Length + 3) / 4));
					verify.Click += verifyHandlers[p];
					page.Controls.Add(verify);
				}
				mainTabs.TabPages.Add(page);
			}
			DataGrid.Size = new System.Drawing.Size(300, 200);
			DataGrid.Columns.Add("0", "");
			DataGrid.Columns.Add("1", "");
			DataGrid.CellValueChanged += HandleGridCellEvent;
			Control[] labels = { control1, control2, control3, control4, control5, control6, control7, control8, control9, control10, control11, control12, control13, control14, control15, control16, control17, control18, control19, control20, control21, control22, control23, control24, control25, control26, control27, control28, control29, control30, control31, control32, control33, control34, control35, control36, control37, control38, control39, control40, control41, control42, control43, control44, control45, control46, control47, control48, control49, control50, control51, control52, control53, control54, control55, control56, control57, control58, control59, control60, control61, control62, control63, control64, control65, control66, control67, control68, control69, control70, control71, control72, control73, control74, control75, control76, control77, control78, control79, control80, control81, control82, control83, control84, control85, control86, control87, control88, control89, control90, control91, control92, control93, control94, control95, control96, control97, control98, control99, control100, control101, control102, control103, control104, control105, control106, control107, control108, control109, control110, control111, control112, control113, control114, control115, control116, control117, control118, control119, control120, control121, control122, control123, control124, control125, control126, control127, control128, control129, control130, control131, control132, control133, control134, control135, control136, control137, control138, control139, control140, control141, control142, control143, control144, control145, control146, control147, control148, control149, control150, control151, control152, control153, control154, control155, control156, control157, control158, control159, control160, control161, control162, control163, control164, control165, control166, control167, control168, control169, control170, control171, control172, control173, control174, control175, control176, control177, control178 };
			FlowLayoutPanel labelPanel = new FlowLayoutPanel();
			labelPanel.Dock = DockStyle.Bottom;
			labelPanel.Height = 100;
			labelPanel.AutoScroll = true;
			labelPanel.Controls.AddRange(labels);
			PictureBox[] pictures = { pictureFirst, pictureSecond, pictureThird, pictureFourth, pictureFifth, pictureSixth, pictureSeventh };
			EventHandler[] tipHandlers = { ShowFirstTooltip, ShowSecondTooltip, ShowThirdTooltip, ShowFourthTooltip, ShowFifthTooltip, ShowSixthTooltip, ShowSeventhTooltip };
			for (int i = 0; i < pictures.Length; i++)
			{
				pictures[i].MouseHover += tipHandlers[i];
				labelPanel.Controls.Add(pictures[i]);
			}
			Controls.Add(mainTabs);
			Controls.Add(labelPanel);
			Controls.Add(navigationTree);
			Controls.Add(toolStrip);
			Controls.Add(menuStrip);
			MainMenuStrip = menuStrip;
			ClientSize = new System.Drawing.Size(900, 600);
			Load += OnFormLoad;
			Shown += OnFormShown;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
