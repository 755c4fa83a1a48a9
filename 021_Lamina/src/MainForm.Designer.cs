using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace Lamina
{
    public partial class MainForm
    {
        Label reservoirFlowLabel;
        Label outputLabel2;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            foreach (System.Reflection.FieldInfo f in typeof(MainForm).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
            {
                // every declared control not yet made is made here, with its default properties
                if (f.GetValue(this) == null && (typeof(Control).IsAssignableFrom(f.FieldType) || typeof(ToolStripItem).IsAssignableFrom(f.FieldType)) && f.FieldType != typeof(ContextMenuStrip))
                    f.SetValue(this, System.Activator.CreateInstance(f.FieldType));
            }
            contextMenu = new ContextMenuStrip(components);
            iconList = new ImageList(components);
            SuspendLayout();

            // toolbar and its menus
            optionsMenuButton.DropDownItems.AddRange(new ToolStripItem[] { fileMenuItem, printMenuItem, zoomMenuItem });
            viewMenuButton.DropDownItems.AddRange(new ToolStripItem[] { ViewGraphMenu, ShowLimitsMenu, menuSeparator1, ShowGridMenu, ShowLegendMenu, ShowMarkersMenu, IntervalTextBox,
                menuSeparator2, ShowInletMenu, ShowOutletMenu, ShowCurvesMenu, ShowLabelsMenu, ShowInletDrawMenu, ShowOutletDrawMenu });
            toolsMenuButton.DropDownItems.AddRange(new ToolStripItem[] { toolsMenuItem, toolsOpenItem, toolsSaveItem, toolsCheckItem });
            toolStrip.Items.AddRange(new ToolStripItem[] { optionsMenuButton, viewMenuButton, toolsMenuButton, toolOpenButton, toolSaveButton, toolRunButton, refreshButton,
                menuSeparator3, contextEditButton, contextRunButton, menuSeparator4, statusLabel, closeButton });
            contextMenu.Items.AddRange(new ToolStripItem[] { contextCopyItem, contextPasteItem, contextDeleteItem });
            foreach (ToolStripMenuItem item in new[] { ShowInletMenu, ShowOutletMenu, ShowCurvesMenu, ShowLabelsMenu, ShowInletDrawMenu, ShowOutletDrawMenu })
                item.CheckOnClick = true;
            ViewGraphMenu.Checked = ShowGridMenu.Checked = true;
            ShowInletMenu.Checked = settings.IsQIN_draw;
            ShowOutletMenu.Checked = settings.IsQOUT_draw;
            ShowCurvesMenu.Checked = settings.IsQu_draw;
            ShowLabelsMenu.Checked = settings.IsEtichette_draw;

            // shared inputs: a, n, φ, S, Qu, K, tc
            StatusGroup.Dock = DockStyle.Fill;
            Place(StatusGroup, inputLabel1, TempBox, inputLabel2, LimitMaxBox, inputLabel3, LimitMinBox, inputLabel4, FlowBox, inputLabel5, PressureBox,
                inputLabel6, ScaleMinBox, inputLabel7, ScaleMaxBox);

            // inflow hydrograph and outlet (routing tab)
            dataGrid.Dock = DockStyle.Fill;
            dataGrid.ContextMenuStrip = contextMenu;
            imageGroup.Dock = DockStyle.Fill;
            OutletCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            OutletCombo.Items.AddRange(new object[] { nameof(Battente), nameof(Stramazzo) });
            foreach (int step in System.Enum.GetValues(typeof(LaminaStep)))
                UnitCombo.Items.Add(step.ToString());
            Place(imageGroup, imageLabel2, OutletCombo, resultLabel1, TypeCombo, imageLabel1, NoteBox, resultLabel2, UnitCombo, translateButton, clearButton, exportButton, PreviewPicture);
            filterGroup.Controls.Add(dataGrid);
            filterGroup.Dock = DockStyle.Fill;
            imagesSplitter.Dock = DockStyle.Fill;
            imagesSplitter.Orientation = Orientation.Horizontal;
            imagesSplitter.Panel1.Controls.Add(imageGroup);
            imagesSplitter.Panel2.Controls.Add(filterGroup);
            InputTab.Controls.Add(imagesSplitter);

            // invaso, cinematico and sole piogge tabs
            Place(firstTabPage, reservoirTitleLabel, inputBox14, reservoirTempoLabel, inputBox8, reservoirStatusLabel, inputBox5, reservoirVolumeLabel, inputBox15,
                reservoirFlowLabel, headerTextBox, inputLabel8, inputBox7, inputLabel9, inputBox6, inputLabel10, inputBox9, inputLabel11, inputBox10,
                inputLabel12, inputLabel13, inputLabel14, inputLabel15, inputLabel16, inputLabel17, inputLabel18, inputLabel19, inputLabel20,
                statusLabel2, statusLabel3, statusLabel4, statusLabel5, statusLabel6);
            Place(secondTabPage, kinematicTitleLabel, kinematicThetawBox, kinematicFlowLabel, kinematicQcBox, kinematicVolumeLabel, kinematicW0Box,
                kinematicUnitLabel, kinematicWmaroneBox, kinematicTempoLabel, kinematicWpBox, outputLabel1, outputBox5,
                outputLabel2, outputLabel3, outputLabel4, outputLabel5, outputLabel6, outputLabel7, outputLabel8, outputLabel10);
            Place(GraphTab, kinematicStatusLabel, detailBox1, detailLabel6, detailBox2, detailLabel1, detailLabel2, detailLabel3, detailLabel4, detailLabel5, detailLabel7,
                settingsLabel8, settingsLabel9, settingsLabel10, settingsLabel11, settingsLabel12, settingsLabel13, settingsLabel14, settingsLabel15, settingsLabel16, settingsLabel17);
            mainTabs.TabPages.AddRange(new[] { InputTab, firstTabPage, secondTabPage, GraphTab });
            mainTabs.Dock = DockStyle.Fill;

            // chart
            graphControl.Dock = DockStyle.Fill;
            graphPanel.Dock = DockStyle.Fill;
            graphPanel.Controls.Add(graphControl);

            secondarySplitter.Dock = DockStyle.Fill;
            secondarySplitter.Panel1.Controls.Add(StatusGroup);
            secondarySplitter.Panel2.Controls.Add(mainTabs);
            mainSplitter.Dock = DockStyle.Fill;
            mainSplitter.Panel1.Controls.Add(secondarySplitter);
            mainSplitter.Panel2.Controls.Add(graphPanel);
            ClientSize = new Size(1200, 700);
            Controls.Add(mainSplitter);
            Controls.Add(toolStrip);

            // events
            Load += RunAnalysis;
            FormClosing += HandleFormClosing;
            mainTabs.SelectedIndexChanged += OnTabChanged;
            mainTabs.SelectedIndexChanged += RefreshFormState;
            TempBox.Validating += ValidateFirstValue;
            FlowBox.Validating += ValidateSecondValue;
            PressureBox.Validating += ValidateThirdValue;
            LimitMinBox.Validating += ValidateFourthValue;
            ScaleMinBox.Validating += ValidateFifthValue;
            ScaleMaxBox.Validating += ValidateSixthValue;
            PressureBox.KeyPress += FilterNumericKeyPress;
            ScaleMaxBox.KeyPress += FilterDecimalKeyPress;
            OutletCombo.SelectedIndexChanged += RefreshComboBoxes;
            TypeCombo.TextChanged += OnResetClicked;
            NoteBox.TextChanged += OnClearRequested;
            UnitCombo.TextChanged += OnRefreshClicked;
            FlowBox.TextChanged += OnRecalculateClicked;
            dataGrid.CellValueChanged += OnGridCellClick;
            dataGrid.CellEndEdit += OnGridRowsChanged;
            dataGrid.KeyDown += PasteFromClipboard;
            exportButton.Click += CalculateResults;
            toolRunButton.Click += CalculateResults;
            clearButton.Click += OnShowResults;
            translateButton.Click += HandleNoOpEvent;
            contextPasteItem.Click += ImportCsvToGrid;
            contextDeleteItem.Click += CopyGridRows;
            fileMenuItem.Click += ConfirmAndTranslate;
            printMenuItem.Click += GenerateReport;
            toolsMenuItem.Click += ShowSettings;
            toolOpenButton.Click += OpenProjectFile;
            toolsOpenItem.Click += OpenProjectFile;
            toolSaveButton.Click += SaveProjectFile;
            toolsSaveItem.Click += SaveProjectFile;
            ViewGraphMenu.Click += OnVolumeMenuClick;
            ShowLimitsMenu.Click += OnMaxVolumeClick;
            ShowGridMenu.Click += OnSlowTempoClick;
            ShowLegendMenu.Click += OnTempoMenuClick;
            ShowMarkersMenu.Click += OnFastTempoClick;
            IntervalTextBox.Validating += OnTimeIntervalValidating;
            ShowInletMenu.Click += OnQinDrawChanged;
            ShowOutletMenu.Click += OnQoutDrawChanged;
            ShowCurvesMenu.Click += OnQuDrawChanged;
            ShowLabelsMenu.Click += OnEtichetteDrawChanged;
            ShowInletDrawMenu.Click += RefreshControlStates;
            ShowOutletDrawMenu.Click += UpdateDrawFlags;
            ResumeLayout(false);
            PerformLayout();
            // once docked: the groups as wide as their rows of label and box
            mainSplitter.SplitterDistance = 665;
            secondarySplitter.SplitterDistance = 325;
        }

        /// <summary>Lays the controls out in rows of two (label, box), top to bottom.</summary>
        private static void Place(Control parent, params Control[] controls)
        {
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i].Location = new Point(6 + (i % 2) * 160, 20 + (i / 2) * 26);
                controls[i].Size = new Size(150, 21);
                parent.Controls.Add(controls[i]);
            }
        }
    }
}
