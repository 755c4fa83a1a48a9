/*
 * Builds the application's main window: a Windows Forms form that holds input text boxes, tabs,
 * menus and a ZedGraph chart, together with one instance each of four calculation objects and the
 * state they share. The constructor creates the controls, stores the translator and runs state and
 * view updates. It then attaches tooltips whose text comes from the translator's TrMsg, so what
 * they show depends on the translator passed in. The command flag selects an advanced mode, which
 * hides the toolbar's run button.
 */
using Quatania.CDTranslatorMgd;
using System.Globalization;
using System.Windows.Forms;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Lamina
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Translator passed to the constructor and used for every tooltip text set there; until
        /// that assignment it is null.
        /// </summary>
        IDizionarioMgd translator;
        /// <summary>
        /// Copied from the constructor's command argument; when true, the toolbar run button is
        /// hidden.
        /// </summary>
        bool isAdvanced;
        bool hasChanges;
        /// <summary>
        /// ZedGraph point list created empty along with the form, so it is never null when the
        /// constructor body starts.
        /// </summary>
        PointPairList curvePoints = new PointPairList();
        GraphPane graphPane;
        Settings settings = new Settings();
        /// <summary>
        /// Each calculation object is created once per form by a field initializer, which runs
        /// before the constructor body, so these objects already exist when InitializeComponent and
        /// the later update calls execute.
        /// </summary>
        Laminazione laminationCalc = new Laminazione();
        InvasoCalc invasoCalc = new InvasoCalc();
        CinematicoCalc cinematicCalc = new CinematicoCalc();
        SolePioggeCalc solePioggeCalc = new SolePioggeCalc();
        /// <summary>
        /// Fixed en-US culture, which uses a period as decimal separator whatever the machine's
        /// regional settings are.
        /// </summary>
        CultureInfo culture = CultureInfo.GetCultureInfo("en-US");

        IContainer components;
        SplitContainer mainSplitter;
        TabControl mainTabs;
        TabPage InvasoTab;
        TabPage CinematicoTab;
        SplitContainer secondarySplitter;
        GroupBox SharedInputsGroup;
        TextBox RainNBox;
        TextBox RainABox;
        TextBox FiBox;
        TextBox SurfaceBox;
        Label inputLabel1;
        Label inputLabel2;
        Label inputLabel3;
        Label inputLabel4;
        Label inputLabel5;
        Label inputLabel6;
        Label inputLabel7;
        Label inputLabel8;
        Label inputLabel9;
        TextBox invasoQcBox;
        Label inputLabel10;
        TextBox inputBox6;
        TextBox inputBox7;
        Label inputLabel11;
        TextBox invasoThetaCBox;
        Label inputLabel12;
        TextBox inputBox9;
        Label inputLabel13;
        Label inputLabel14;
        Label inputLabel15;
        TextBox inputBox10;
        Label inputLabel16;
        TextBox headerTextBox;
        Label inputLabel17;
        TextBox QuMaxBox;
        Label inputLabel18;
        TextBox KBox;
        Label inputLabel19;
        Label inputLabel20;
        TextBox invasoThetawBox;
        TextBox invasoW0Box;
        ZedGraphControl graphControl;
        Panel graphPanel;
        ToolStrip toolStrip;
        ToolStripButton toolSaveButton;
        ToolStripButton toolOpenButton;
        ToolStripButton toolRunButton;
        Label reservoirVolumeLabel;
        Label statusLabel2;
        Label statusLabel3;
        Label statusLabel4;
        Label statusLabel5;
        Label statusLabel6;
        TextBox kinematicQcBox;
        Label outputLabel1;
        TextBox kinematicThetawBox;
        TextBox kinematicW0Box;
        Label kinematicVolumeLabel;
        Label outputLabel3;
        TextBox TcBox;
        Label outputLabel4;
        TextBox kinematicMBox;
        Label outputLabel5;
        TextBox kinematicWpBox;
        Label outputLabel6;
        Label outputLabel7;
        Label outputLabel8;
        TextBox kinematicWmaroneBox;
        Label kinematicUnitLabel;
        Label outputLabel10;
        TabPage SolePioggeTab;
        Label detailLabel1;
        Label detailLabel2;
        Label detailLabel3;
        Label detailLabel4;
        Label detailLabel5;
        TextBox solePioggeThetawBox;
        TextBox solePioggeW0Box;
        Label solePioggeVolumeLabel;
        Label detailLabel7;
        ToolStripDropDownButton optionsMenuButton;
        ToolStripMenuItem fileMenuItem;
        ToolStripMenuItem VolumeMetercuboMenu;
        ToolStripMenuItem VolumeSecondaMenu;
        ToolStripMenuItem printMenuItem;
        ToolStripMenuItem TimeSecondsMenu;
        ToolStripMenuItem TimeMinutesMenu;
        ToolStripMenuItem TimeHoursMenu;
        Label reservoirTitleLabel;
        Label kinematicTitleLabel;
        Label solePioggeTempoLabel;
        Label reservoirStatusLabel;
        Label reservoirTempoLabel;
        Label kinematicTempoLabel;
        Label kinematicFlowLabel;
        ToolStripDropDownButton viewMenuButton;
        Label settingsLabel8;
        Label settingsLabel9;
        Label settingsLabel10;
        Label settingsLabel11;
        Label settingsLabel12;
        Label settingsLabel13;
        Label settingsLabel14;
        Label settingsLabel15;
        Label settingsLabel16;
        Label settingsLabel17;
        ToolStripSeparator menuSeparator1;
        ToolStripMenuItem zoomMenuItem;
        ToolStripTextBox IntervalTextBox;
        ToolStripMenuItem ShowInletMenu;
        ToolStripMenuItem ShowOutletMenu;
        ToolStripMenuItem ShowQuMenu;
        ToolStripMenuItem ShowLabelsMenu;
        TabPage RoutingTab;
        ImageList iconList;
        SplitContainer routingSplitter;
        Button infoButton;
        GroupBox outletGroup;
        Label imageLabel1;
        Label imageLabel2;
        TextBox OutletSizeBox;
        ComboBox DischargeCoefficientCombo;
        PictureBox PreviewPicture;
        ComboBox OutletCombo;
        DataGridView dataGrid;
        Button calculateButton;
        Label resultLabel1;
        Label resultLabel2;
        GroupBox inflowGroup;
        ComboBox TimeStepCombo;
        Button resultsTableButton;
        ToolStripDropDownButton toolsMenuButton;
        ToolStripMenuItem toolsMenuItem;
        ToolStripMenuItem toolsOpenItem;
        ToolStripMenuItem toolsSaveItem;
        ToolStripMenuItem toolsCheckItem;
        ToolStripMenuItem ShowHeightsMenu;
        ToolStripMenuItem ShowVolumesMenu;
        ToolStripSeparator menuSeparator2;
        ToolStripButton refreshButton;
        ContextMenuStrip contextMenu;
        ToolStripMenuItem contextCopyItem;
        ToolStripMenuItem contextPasteItem;
        ToolStripMenuItem contextDeleteItem;
        ToolStripButton contextEditButton;
        ToolStripSeparator menuSeparator3;
        ToolStripButton contextRunButton;
        ToolStripSeparator menuSeparator4;
        ToolStripLabel statusLabel;
        ToolStripButton closeButton;

        /// <summary>
        /// NoInlining keeps the JIT from inlining this constructor into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MainForm(IDizionarioMgd drTr, bool command)
        {
            // Must run before any control is touched below, because the constructor itself never
            // assigns infoButton, calculateButton, resultsTableButton, toolRunButton or
            // statusLabel.
            InitializeComponent();
            translator = drTr;
            // Runs while isAdvanced still holds its default false, because the command flag is
            // stored only on the next line.
            ApplyStateUpdates();
            isAdvanced = command;
            // Called after isAdvanced is set, so it sees the command value passed to the
            // constructor.
            ApplyView(0, null);
            ToolTip helpToolTip = new ToolTip();
            helpToolTip.SetToolTip(infoButton, translator.TrMsg("Info"));
            // The two literals are joined at compile time into one constant string, so TrMsg
            // receives the whole sentence as a single argument.
            helpToolTip.SetToolTip(resultsTableButton, translator.TrMsg("Calcola invaso " +
                "per coppie punti grafico in tabella dati"));
            helpToolTip.SetToolTip(calculateButton, translator.TrMsg("Calcola invaso per tutta la tabella dati"));
            // Applied after InitializeComponent, so it overrides whatever visibility the button
            // was given during form setup.
            if (isAdvanced) { toolRunButton.Visible = false; }
            // Set as a literal, without going through translator.TrMsg as the tooltip texts do.
            statusLabel.Text = "Struttura del file";
        }
    }
}
