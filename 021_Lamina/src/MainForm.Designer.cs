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
            viewMenuButton.DropDownItems.AddRange(new ToolStripItem[] { VolumeMetercuboMenu, VolumeSecondaMenu, menuSeparator1, TimeSecondsMenu, TimeMinutesMenu, TimeHoursMenu, IntervalTextBox,
                menuSeparator2, ShowInletMenu, ShowOutletMenu, ShowQuMenu, ShowLabelsMenu, ShowHeightsMenu, ShowVolumesMenu });
            toolsMenuButton.DropDownItems.AddRange(new ToolStripItem[] { toolsMenuItem, toolsOpenItem, toolsSaveItem, toolsCheckItem });
            toolStrip.Items.AddRange(new ToolStripItem[] { optionsMenuButton, viewMenuButton, toolsMenuButton, toolOpenButton, toolSaveButton, toolRunButton, refreshButton,
                menuSeparator3, contextEditButton, contextRunButton, menuSeparator4, statusLabel, closeButton });
            contextMenu.Items.AddRange(new ToolStripItem[] { contextCopyItem, contextPasteItem, contextDeleteItem });
            foreach (ToolStripMenuItem item in new[] { ShowInletMenu, ShowOutletMenu, ShowQuMenu, ShowLabelsMenu, ShowHeightsMenu, ShowVolumesMenu })
                item.CheckOnClick = true;
            VolumeMetercuboMenu.Checked = TimeSecondsMenu.Checked = true;
            ShowInletMenu.Checked = settings.IsQIN_draw;
            ShowOutletMenu.Checked = settings.IsQOUT_draw;
            ShowQuMenu.Checked = settings.IsQu_draw;
            ShowLabelsMenu.Checked = settings.IsEtichette_draw;

            // shared inputs: a, n, φ, S, Qu, K, tc
            SharedInputsGroup.Dock = DockStyle.Fill;
            Place(SharedInputsGroup, inputLabel1, RainABox, inputLabel2, RainNBox, inputLabel3, FiBox, inputLabel4, SurfaceBox, inputLabel5, QuMaxBox,
                inputLabel6, KBox, inputLabel7, TcBox);

            // inflow hydrograph and outlet (routing tab)
            dataGrid.Dock = DockStyle.Fill;
            dataGrid.ContextMenuStrip = contextMenu;
            outletGroup.Dock = DockStyle.Fill;
            OutletCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            OutletCombo.Items.AddRange(new object[] { nameof(Battente), nameof(Stramazzo) });
            foreach (int step in System.Enum.GetValues(typeof(LaminaStep)))
                TimeStepCombo.Items.Add(step.ToString());
            Place(outletGroup, imageLabel2, OutletCombo, resultLabel1, DischargeCoefficientCombo, imageLabel1, OutletSizeBox, resultLabel2, TimeStepCombo, infoButton, resultsTableButton, calculateButton, PreviewPicture);
            inflowGroup.Controls.Add(dataGrid);
            inflowGroup.Dock = DockStyle.Fill;
            routingSplitter.Dock = DockStyle.Fill;
            routingSplitter.Orientation = Orientation.Horizontal;
            routingSplitter.Panel1.Controls.Add(outletGroup);
            routingSplitter.Panel2.Controls.Add(inflowGroup);
            RoutingTab.Controls.Add(routingSplitter);

            // invaso, cinematico and sole piogge tabs
            Place(InvasoTab, reservoirTitleLabel, invasoThetawBox, reservoirTempoLabel, invasoThetaCBox, reservoirStatusLabel, invasoQcBox, reservoirVolumeLabel, invasoW0Box,
                reservoirFlowLabel, headerTextBox, inputLabel8, inputBox7, inputLabel9, inputBox6, inputLabel10, inputBox9, inputLabel11, inputBox10,
                inputLabel12, inputLabel13, inputLabel14, inputLabel15, inputLabel16, inputLabel17, inputLabel18, inputLabel19, inputLabel20,
                statusLabel2, statusLabel3, statusLabel4, statusLabel5, statusLabel6);
            Place(CinematicoTab, kinematicTitleLabel, kinematicThetawBox, kinematicFlowLabel, kinematicQcBox, kinematicVolumeLabel, kinematicW0Box,
                kinematicUnitLabel, kinematicWmaroneBox, kinematicTempoLabel, kinematicWpBox, outputLabel1, kinematicMBox,
                outputLabel2, outputLabel3, outputLabel4, outputLabel5, outputLabel6, outputLabel7, outputLabel8, outputLabel10);
            Place(SolePioggeTab, solePioggeTempoLabel, solePioggeThetawBox, solePioggeVolumeLabel, solePioggeW0Box, detailLabel1, detailLabel2, detailLabel3, detailLabel4, detailLabel5, detailLabel7,
                settingsLabel8, settingsLabel9, settingsLabel10, settingsLabel11, settingsLabel12, settingsLabel13, settingsLabel14, settingsLabel15, settingsLabel16, settingsLabel17);
            mainTabs.TabPages.AddRange(new[] { RoutingTab, InvasoTab, CinematicoTab, SolePioggeTab });
            mainTabs.Dock = DockStyle.Fill;

            // chart
            graphControl.Dock = DockStyle.Fill;
            graphPanel.Dock = DockStyle.Fill;
            graphPanel.Controls.Add(graphControl);

            secondarySplitter.Dock = DockStyle.Fill;
            secondarySplitter.Panel1.Controls.Add(SharedInputsGroup);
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
            RainABox.Validating += ValidateRainABox;
            SurfaceBox.Validating += ValidateSurfaceBox;
            QuMaxBox.Validating += ValidateQuMaxBox;
            FiBox.Validating += ValidateFiBox;
            KBox.Validating += ValidateKBox;
            TcBox.Validating += ValidateTcBox;
            QuMaxBox.KeyPress += FilterNumericKeyPress;
            TcBox.KeyPress += FilterDecimalKeyPress;
            OutletCombo.SelectedIndexChanged += OnOutletTypeChanged;
            DischargeCoefficientCombo.TextChanged += OnDischargeCoefficientChanged;
            OutletSizeBox.TextChanged += OnOutletSizeChanged;
            TimeStepCombo.TextChanged += OnTimeStepChanged;
            SurfaceBox.TextChanged += OnSurfaceChanged;
            dataGrid.CellValueChanged += OnGridCellValueChanged;
            dataGrid.CellEndEdit += OnGridCellEndEdit;
            dataGrid.KeyDown += OnGridKeyDown;
            calculateButton.Click += CalculateResults;
            toolRunButton.Click += CalculateResults;
            resultsTableButton.Click += OnShowResults;
            infoButton.Click += HandleNoOpEvent;
            contextPasteItem.Click += PasteIntoGrid;
            contextDeleteItem.Click += DeleteSelectedRows;
            fileMenuItem.Click += OfferSaveAndResetView;
            printMenuItem.Click += GenerateReport;
            toolsMenuItem.Click += ShowSettings;
            toolOpenButton.Click += OpenProjectFile;
            toolsOpenItem.Click += OpenProjectFile;
            toolSaveButton.Click += SaveProjectFile;
            toolsSaveItem.Click += SaveProjectFile;
            VolumeMetercuboMenu.Click += OnVolumeMetercuboClick;
            VolumeSecondaMenu.Click += OnVolumeSecondaClick;
            TimeSecondsMenu.Click += OnTimeSecondsClick;
            TimeMinutesMenu.Click += OnTimeMinutesClick;
            TimeHoursMenu.Click += OnTimeHoursClick;
            IntervalTextBox.Validating += OnTimeIntervalValidating;
            ShowInletMenu.Click += OnQinDrawChanged;
            ShowOutletMenu.Click += OnQoutDrawChanged;
            ShowQuMenu.Click += OnQuDrawChanged;
            ShowLabelsMenu.Click += OnEtichetteDrawChanged;
            ShowHeightsMenu.Click += OnHeightsDrawChanged;
            ShowVolumesMenu.Click += OnVolumesDrawChanged;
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
