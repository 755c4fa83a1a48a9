/*
 * A settings dialog for plots. LoadSettings copies values from ChartManager.ChartSettings into the
 * chart, profile and map controls, and FormClosing copies them back only when the dialog closes
 * with the accepting DialogResult. Between those two steps, the three color buttons hold the
 * chosen colors in their BackColor, which one shared click handler edits through a ColorDialog.
 * ApplyContext runs last in the constructor and hides or moves group boxes for the given CONTEXT.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Services;

namespace SwmmEngine
{
	public class PlotSettingForm : Form
	{
		/// <summary>
		/// Order matters: InitializeComponent must create the controls before LoadSettings fills
		/// them, and ApplyContext runs last so it acts on the finished layout. The KeyDown loop
		/// reaches only panelMain's direct children, the three group boxes and buttonOK, not the
		/// controls nested inside the group boxes.
		/// </summary>
		public PlotSettingForm(CONTEXT context)
		{
			InitializeComponent();
			LoadSettings();
			FormClosing += PlotSettingForm_FormClosing;
			buttonProjectColor.Click += buttonColor_Click;
			buttonScenarioColor.Click += buttonColor_Click;
			buttonBackColor.Click += buttonColor_Click;
			foreach (Control control in panelMain.Controls)
			{
				control.KeyDown += control_KeyDown;
			}
			ApplyContext(context);
		}

		/// <summary>
		/// Compares the integer value of context against four looked-up values in turn. The first
		/// match decides which group boxes stay visible, where a remaining box moves and what
		/// Height the form gets. A context that matches none of them leaves the designer layout
		/// unchanged.
		/// </summary>
		private void ApplyContext(CONTEXT context)
		{
			if ((int)context == Module1.aad<int>(1079991251))
			{
				groupBoxChart.Visible = Module1.aad<int>(-2145739673) != 0;
				groupBoxProfile.Visible = Module1.aaf<int>(1679857412) != 0;
				groupBoxMap.Location = new Point(Module1.aac<int>(1735859136), Module1.aac<int>(1735859136));
				Height = Module1.aae<int>(1916427949);
			}
			else if ((int)context == Module1.aae<int>(20252753))
			{
				groupBoxMap.Visible = Module1.aac<int>(-1080427285) != 0;
				groupBoxProfile.Visible = Module1.aab<int>(1010301174) != 0;
				Height = Module1.aad<int>(-265521941);
			}
			else if ((int)context == Module1.aab<int>(561153815))
			{
				groupBoxChart.Visible = Module1.aad<int>(-2145739673) != 0;
				groupBoxMap.Visible = Module1.aad<int>(-2145739673) != 0;
				groupBoxProfile.Location = new Point(Module1.aab<int>(763266667), Module1.aad<int>(1155577926));
				Height = Module1.aaf<int>(825508264);
			}
			else if ((int)context == Module1.aad<int>(-889286335))
			{
				groupBoxMap.Visible = Module1.aad<int>(-2145739673) != 0;
				Height = Module1.aae<int>(128075345);
				// One flag drives the scenario thickness box, its color button and its label
				// together, so they appear or vanish as a set.
				bool visible = Module1.aad<int>(-2145739673) != 0;
				numericUpDownScenario.Visible = visible;
				buttonScenarioColor.Visible = visible;
				labelScenario.Visible = visible;
				labelProject.Text = Module1.aaf<string>(-11619091);
				groupBoxChart.Text = Module1.aac<string>(118673770);
			}
		}

		/// <summary>
		/// Shared by the three color buttons, so the sender decides which color is edited. The
		/// dialog opens on the button's current BackColor, and only the accepting result copies the
		/// pick back. Nothing is saved here: FormClosing reads BackColor later.
		/// </summary>
		private void buttonColor_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
			var colorDialog = new System.Windows.Forms.ColorDialog();
			colorDialog.AllowFullOpen = Module1.aad<int>(86341554) != 0;
			colorDialog.Color = button.BackColor;
			if ((int)colorDialog.ShowDialog() == Module1.aae<int>(20252753))
			{
				button.BackColor = colorDialog.Color;
			}
		}

		/// <summary>
		/// Sets a fixed DialogResult before closing. Because FormClosing tests DialogResult, this
		/// value decides whether the settings get written.
		/// </summary>
		private void control_KeyDown(object sender, KeyEventArgs e)
		{
			if ((int)e.KeyCode == Module1.aad<int>(-161939722))
			{
				DialogResult = (DialogResult)Module1.aaf<int>(1242535328);
				Close();
			}
		}

		/// <summary>
		/// Returns without writing unless DialogResult equals the accepting value, so a dialog
		/// closed any other way leaves ChartSettings as LoadSettings found it.
		/// </summary>
		private void PlotSettingForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if ((int)DialogResult != Module1.aaf<int>(-958808601))
			{
				return;
			}
			PlotSettings settings = ChartManager.ChartSettings;

			// Each color becomes a new int array with R, G and B at looked-up indices, and
			// LoadSettings must read the same indices back. The values come from Color bytes, so
			// they stay within 0 to 255, as Color.FromArgb requires on reload.
			int[] projectColor = new int[Module1.aae<int>(-515495007)];
			projectColor[Module1.aab<int>(1010301174)] = buttonProjectColor.BackColor.R;
			projectColor[Module1.aae<int>(20252753)] = buttonProjectColor.BackColor.G;
			projectColor[Module1.aac<int>(-1672360161)] = buttonProjectColor.BackColor.B;
			settings.ProjectColorRGB = projectColor;

			int[] scenarioColor = new int[Module1.aaf<int>(-449672809)];
			scenarioColor[Module1.aab<int>(1010301174)] = buttonScenarioColor.BackColor.R;
			scenarioColor[Module1.aae<int>(20252753)] = buttonScenarioColor.BackColor.G;
			scenarioColor[Module1.aad<int>(1079991251)] = buttonScenarioColor.BackColor.B;
			settings.ScenarioColorRGB = scenarioColor;

			int[] backColor = new int[Module1.aab<int>(561153815)];
			backColor[Module1.aab<int>(1010301174)] = buttonBackColor.BackColor.R;
			backColor[Module1.aac<int>(1437590068)] = buttonBackColor.BackColor.G;
			backColor[Module1.aae<int>(-79638376)] = buttonBackColor.BackColor.B;
			settings.BackColor = backColor;

			// Convert.ToInt32 on a decimal rounds to the nearest integer with ties to even, so 2.5
			// becomes 2 and 3.5 becomes 4.
			settings.ProjectThick = System.Convert.ToInt32(numericUpDownProject.Value);
			settings.ScenarioThick = System.Convert.ToInt32(numericUpDownScenario.Value);
			settings.Legend = checkBoxLegend.Checked;
			settings.XmajGrid = checkBoxMajGrid.Checked;
			settings.XminGrid = checkBoxMinGrid.Checked;
			settings.YmajGrid = checkBoxMajYGrid.Checked;
			settings.YminGrid = checkBoxMinYGrid.Checked;
			settings.ImageExportScale = System.Convert.ToInt32(numericUpDownImageExport.Value);
			settings.MaxValues = checkBoxMaxValues.Checked;
			// The radio pair reduces to one of two looked-up tile counts. LoadSettings maps this
			// back by testing for a single value, and every other value goes to its else branch.
			settings.ProfNumTiles = radioButtonColumns1.Checked ? Module1.aae<int>(20252753) : Module1.aab<int>(-1785639406);
			settings.ProfNodeLabels = checkBoxProfileNodeLabels.Checked;
			settings.ProfLinkLabels = checkBoxProfileLinkLabels.Checked;
			settings.ProfGrid = checkBoxProfileGrid.Checked;
			settings.ProfBlockYRange = checkBoxProfileBlockYRange.Checked;
			settings.ProfNodesFontSize = System.Convert.ToInt32(numericUpDownProfileNodeFontSize.Value);
			settings.ProfLinksFontSize = System.Convert.ToInt32(numericUpDownProfileLinkFontSize.Value);
			settings.ProfAnimationInterval = System.Convert.ToInt32(numericUpDownProfileAnimationInterval.Value);
			settings.MapNodeLabels = checkBoxMapNodeLabels.Checked;
			settings.MapLinkLabels = checkBoxMapLinkLabels.Checked;
			settings.MapSubcLabels = checkBoxMapSubcLabels.Checked;
			settings.MapNodeFontSize = System.Convert.ToInt32(numericUpDownMapNodeFontSize.Value);
			settings.MapLinkFontSize = System.Convert.ToInt32(numericUpDownMapLinkFontSize.Value);
			settings.MapSubcFontSize = System.Convert.ToInt32(numericUpDownMapSubcFontSize.Value);
		}

		/// <summary>
		/// Must run after InitializeComponent. Setting NumericUpDown.Value outside the Minimum and
		/// Maximum set there throws ArgumentOutOfRangeException, so stored sizes, scale and
		/// interval must lie in those ranges. Each color array needs an element at every index
		/// read, with values from 0 to 255, or the read or Color.FromArgb throws.
		/// </summary>
		private void LoadSettings()
		{
			PlotSettings settings = ChartManager.ChartSettings;
			buttonProjectColor.BackColor = Color.FromArgb(settings.ProjectColorRGB[Module1.aac<int>(-1080427285)], settings.ProjectColorRGB[Module1.aae<int>(20252753)], settings.ProjectColorRGB[Module1.aaf<int>(1242535328)]);
			buttonScenarioColor.BackColor = Color.FromArgb(settings.ScenarioColorRGB[Module1.aae<int>(1663788148)], settings.ScenarioColorRGB[Module1.aad<int>(86341554)], settings.ScenarioColorRGB[Module1.aaf<int>(1242535328)]);
			buttonBackColor.BackColor = Color.FromArgb(settings.BackColor[Module1.aac<int>(-1080427285)], settings.BackColor[Module1.aae<int>(20252753)], settings.BackColor[Module1.aae<int>(-79638376)]);
			numericUpDownProject.Value = settings.ProjectThick;
			numericUpDownScenario.Value = settings.ScenarioThick;
			checkBoxLegend.Checked = settings.Legend;
			checkBoxMajGrid.Checked = settings.XmajGrid;
			checkBoxMinGrid.Checked = settings.XminGrid;
			checkBoxMajYGrid.Checked = settings.YmajGrid;
			checkBoxMinYGrid.Checked = settings.YminGrid;
			numericUpDownImageExport.Value = settings.ImageExportScale;
			checkBoxMaxValues.Checked = settings.MaxValues;
			// Only this exact value takes the first branch; every other stored count, zero
			// included, takes the else branch.
			if (settings.ProfNumTiles == Module1.aae<int>(-79638376))
			{
				radioButtonColumns1.Checked = Module1.aad<int>(-2145739673) != 0;
				radioButtonColumns2.Checked = Module1.aae<int>(20252753) != 0;
			}
			else
			{
				radioButtonColumns1.Checked = Module1.aad<int>(86341554) != 0;
				radioButtonColumns2.Checked = Module1.aae<int>(1663788148) != 0;
			}
			checkBoxProfileNodeLabels.Checked = settings.ProfNodeLabels;
			checkBoxProfileLinkLabels.Checked = settings.ProfLinkLabels;
			checkBoxProfileGrid.Checked = settings.ProfGrid;
			checkBoxProfileBlockYRange.Checked = settings.ProfBlockYRange;
			numericUpDownProfileNodeFontSize.Value = settings.ProfNodesFontSize;
			numericUpDownProfileLinkFontSize.Value = settings.ProfLinksFontSize;
			numericUpDownProfileAnimationInterval.Value = settings.ProfAnimationInterval;
			checkBoxMapNodeLabels.Checked = settings.MapNodeLabels;
			checkBoxMapLinkLabels.Checked = settings.MapLinkLabels;
			checkBoxMapSubcLabels.Checked = settings.MapSubcLabels;
			numericUpDownMapNodeFontSize.Value = settings.MapNodeFontSize;
			numericUpDownMapLinkFontSize.Value = settings.MapLinkFontSize;
			numericUpDownMapSubcFontSize.Value = settings.MapSubcFontSize;
		}

		/// <summary>
		/// Releases the component container only when disposing is true and the container exists,
		/// then lets the Form base dispose the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The decimal(int[]) constructor needs exactly four elements, the fourth holding sign and
		/// scale, or it throws ArgumentException. For example, length 4, index 0 and value 10 give
		/// bits {10,0,0,0}, which is the decimal 10.
		/// </summary>
		private static decimal CreateDecimal(int length, int index, int value)
		{
			int[] bits = new int[length];
			bits[index] = value;
			return new decimal(bits);
		}

		/// <summary>
		/// Layout is suspended, and each NumericUpDown is put in BeginInit so its Minimum, Maximum
		/// and Value can be set in any order without clamping or range checks. Checks resume at the
		/// EndInit calls near the end.
		/// </summary>
		private void InitializeComponent()
		{
			panelMain = new System.Windows.Forms.Panel();
			groupBoxMap = new System.Windows.Forms.GroupBox();
			groupBoxProfile = new System.Windows.Forms.GroupBox();
			groupBoxChart = new System.Windows.Forms.GroupBox();
			labelScenario = new System.Windows.Forms.Label();
			checkBoxMinGrid = new System.Windows.Forms.CheckBox();
			checkBoxMajGrid = new System.Windows.Forms.CheckBox();
			checkBoxProfileBlockYRange = new System.Windows.Forms.CheckBox();
			checkBoxMajYGrid = new System.Windows.Forms.CheckBox();
			numericUpDownMapSubcFontSize = new System.Windows.Forms.NumericUpDown();
			checkBoxProfileGrid = new System.Windows.Forms.CheckBox();
			labelChart1 = new System.Windows.Forms.Label();
			checkBoxMaxValues = new System.Windows.Forms.CheckBox();
			checkBoxLegend = new System.Windows.Forms.CheckBox();
			buttonProjectColor = new System.Windows.Forms.Button();
			buttonScenarioColor = new System.Windows.Forms.Button();
			labelProfile4 = new System.Windows.Forms.Label();
			labelMap1 = new System.Windows.Forms.Label();
			numericUpDownMapLinkFontSize = new System.Windows.Forms.NumericUpDown();
			labelMap2 = new System.Windows.Forms.Label();
			numericUpDownMapNodeFontSize = new System.Windows.Forms.NumericUpDown();
			numericUpDownProject = new System.Windows.Forms.NumericUpDown();
			numericUpDownScenario = new System.Windows.Forms.NumericUpDown();
			numericUpDownProfileAnimationInterval = new System.Windows.Forms.NumericUpDown();
			radioButtonColumns2 = new System.Windows.Forms.RadioButton();
			radioButtonColumns1 = new System.Windows.Forms.RadioButton();
			labelProject = new System.Windows.Forms.Label();
			numericUpDownProfileNodeFontSize = new System.Windows.Forms.NumericUpDown();
			checkBoxMapNodeLabels = new System.Windows.Forms.CheckBox();
			checkBoxProfileNodeLabels = new System.Windows.Forms.CheckBox();
			checkBoxMapLinkLabels = new System.Windows.Forms.CheckBox();
			checkBoxMapSubcLabels = new System.Windows.Forms.CheckBox();
			labelProfile2 = new System.Windows.Forms.Label();
			labelProfile3 = new System.Windows.Forms.Label();
			labelProfile1 = new System.Windows.Forms.Label();
			labelChart3 = new System.Windows.Forms.Label();
			labelChart2 = new System.Windows.Forms.Label();
			labelChart4 = new System.Windows.Forms.Label();
			labelMap3 = new System.Windows.Forms.Label();
			checkBoxMinYGrid = new System.Windows.Forms.CheckBox();
			buttonBackColor = new System.Windows.Forms.Button();
			buttonOK = new System.Windows.Forms.Button();
			checkBoxProfileLinkLabels = new System.Windows.Forms.CheckBox();
			numericUpDownProfileLinkFontSize = new System.Windows.Forms.NumericUpDown();
			numericUpDownImageExport = new System.Windows.Forms.NumericUpDown();
			panelMain.SuspendLayout();
			groupBoxMap.SuspendLayout();
			groupBoxChart.SuspendLayout();
			groupBoxProfile.SuspendLayout();
			((ISupportInitialize)numericUpDownMapSubcFontSize).BeginInit();
			((ISupportInitialize)numericUpDownMapLinkFontSize).BeginInit();
			((ISupportInitialize)numericUpDownMapNodeFontSize).BeginInit();
			((ISupportInitialize)numericUpDownProject).BeginInit();
			((ISupportInitialize)numericUpDownScenario).BeginInit();
			((ISupportInitialize)numericUpDownProfileLinkFontSize).BeginInit();
			((ISupportInitialize)numericUpDownProfileAnimationInterval).BeginInit();
			((ISupportInitialize)numericUpDownProfileNodeFontSize).BeginInit();
			((ISupportInitialize)numericUpDownImageExport).BeginInit();
			SuspendLayout();
			// 
			// panelMain
			// 
			panelMain.BackColor = SystemColorReader.Window.Invoke();
			panelMain.BorderStyle = (BorderStyle)Module1.aaf<int>(-958808601);
			panelMain.Controls.Add(groupBoxChart);
			panelMain.Controls.Add(groupBoxMap);
			panelMain.Controls.Add(groupBoxProfile);
			panelMain.Controls.Add(buttonOK);
			panelMain.Dock = (DockStyle)Module1.aab<int>(2110708744);
			panelMain.Location = new Point(Module1.aab<int>(1010301174), Module1.aae<int>(1663788148));
			panelMain.Name = Module1.aad<string>(1781311161);
			panelMain.Size = new Size(Module1.aad<int>(-978346189), Module1.aad<int>(-2141191044));
			panelMain.TabIndex = Module1.aae<int>(1663788148);
			// 
			// groupBoxChart
			// 
			groupBoxChart.Controls.Add(numericUpDownScenario);
			groupBoxChart.Controls.Add(buttonScenarioColor);
			groupBoxChart.Controls.Add(labelChart2);
			groupBoxChart.Controls.Add(labelChart1);
			groupBoxChart.Controls.Add(checkBoxMaxValues);
			groupBoxChart.Controls.Add(checkBoxLegend);
			groupBoxChart.Controls.Add(numericUpDownProject);
			groupBoxChart.Controls.Add(labelProject);
			groupBoxChart.Controls.Add(labelScenario);
			groupBoxChart.Controls.Add(checkBoxMinGrid);
			groupBoxChart.Controls.Add(checkBoxMajYGrid);
			groupBoxChart.Controls.Add(numericUpDownImageExport);
			groupBoxChart.Controls.Add(labelChart4);
			groupBoxChart.Controls.Add(labelChart3);
			groupBoxChart.Controls.Add(checkBoxMinYGrid);
			groupBoxChart.Controls.Add(buttonBackColor);
			groupBoxChart.Controls.Add(buttonProjectColor);
			groupBoxChart.Controls.Add(checkBoxMajGrid);
			groupBoxChart.Location = new Point(Module1.aae<int>(1763679277), Module1.aab<int>(763266667));
			groupBoxChart.Name = Module1.aad<string>(1134099852);
			groupBoxChart.Size = new Size(Module1.aad<int>(-1129519539), Module1.aaf<int>(324666145));
			groupBoxChart.TabIndex = Module1.aad<int>(-813699660);
			groupBoxChart.TabStop = Module1.aae<int>(1663788148) != 0;
			groupBoxChart.Text = Module1.aab<string>(-1519120328);
			// 
			// numericUpDownScenario
			// 
			numericUpDownScenario.Location = new Point(Module1.aae<int>(-117335495), Module1.aaf<int>(197528888));
			numericUpDownScenario.Maximum = CreateDecimal(Module1.aae<int>(1028149259), Module1.aaf<int>(1679857412), Module1.aab<int>(2110708744));
			numericUpDownScenario.Minimum = CreateDecimal(Module1.aab<int>(-1836167619), Module1.aab<int>(1010301174), Module1.aad<int>(86341554));
			numericUpDownScenario.Name = Module1.aab<string>(1984215234);
			numericUpDownScenario.Size = new Size(Module1.aac<int>(424733835), Module1.aae<int>(-651678251));
			numericUpDownScenario.TabIndex = Module1.aad<int>(-1339306942);
			numericUpDownScenario.Value = CreateDecimal(Module1.aac<int>(-2116309818), Module1.aac<int>(-1080427285), Module1.aac<int>(1437590068));
			// 
			// buttonScenarioColor
			// 
			buttonScenarioColor.BackColor = Color.FromArgb(Module1.aab<int>(1010301174), Module1.aac<int>(-247254675), Module1.aae<int>(1663788148));
			buttonScenarioColor.FlatStyle = (FlatStyle)Module1.aaf<int>(1679857412);
			buttonScenarioColor.Location = new Point(Module1.aac<int>(-1438028317), Module1.aae<int>(-1851074301));
			buttonScenarioColor.Name = Module1.aaf<string>(1688882719);
			buttonScenarioColor.Size = new Size(Module1.aad<int>(302603250), Module1.aad<int>(-1612608912));
			buttonScenarioColor.TabIndex = Module1.aab<int>(-1437548473);
			buttonScenarioColor.UseVisualStyleBackColor = Module1.aab<int>(1010301174) != 0;
			// 
			// labelChart2
			// 
			labelChart2.AutoSize = Module1.aab<int>(-1437548473) != 0;
			labelChart2.Location = new Point(Module1.aab<int>(1403382953), Module1.aac<int>(-487343094));
			labelChart2.Name = Module1.aaf<string>(-97287983);
			labelChart2.Size = new Size(Module1.aac<int>(-635326313), Module1.aad<int>(-1620132391));
			labelChart2.TabIndex = Module1.aaf<int>(1679857412);
			labelChart2.Text = Module1.aac<string>(-1209721256);
			// 
			// labelChart1
			// 
			labelChart1.AutoSize = Module1.aaf<int>(-958808601) != 0;
			labelChart1.Location = new Point(Module1.aab<int>(881281149), Module1.aad<int>(-439265728));
			labelChart1.Name = Module1.aae<string>(1694182651);
			labelChart1.Size = new Size(Module1.aae<int>(2108278744), Module1.aab<int>(-685231836));
			labelChart1.TabIndex = Module1.aae<int>(1663788148);
			labelChart1.Text = Module1.aac<string>(-1208569941);
			// 
			// checkBoxMaxValues
			// 
			checkBoxMaxValues.AutoSize = Module1.aab<int>(-1437548473) != 0;
			checkBoxMaxValues.Location = new Point(Module1.aad<int>(1963059843), Module1.aad<int>(800214988));
			checkBoxMaxValues.Name = Module1.aae<string>(-957249250);
			checkBoxMaxValues.Size = new Size(Module1.aad<int>(2069616912), Module1.aab<int>(263591095));
			checkBoxMaxValues.TabIndex = Module1.aab<int>(-1285963834);
			checkBoxMaxValues.Text = Module1.aad<string>(2145771357);
			checkBoxMaxValues.UseVisualStyleBackColor = Module1.aae<int>(20252753) != 0;
			// 
			// checkBoxLegend
			// 
			checkBoxLegend.AutoSize = Module1.aac<int>(1437590068) != 0;
			checkBoxLegend.Location = new Point(Module1.aaf<int>(1479149797), Module1.aab<int>(1380679957));
			checkBoxLegend.Name = Module1.aac<string>(-911452188);
			checkBoxLegend.Size = new Size(Module1.aac<int>(-1438028317), Module1.aad<int>(1511990050));
			checkBoxLegend.TabIndex = Module1.aab<int>(-1285963834);
			checkBoxLegend.Text = Module1.aaf<string>(89661635);
			checkBoxLegend.UseVisualStyleBackColor = Module1.aae<int>(20252753) != 0;
			// 
			// numericUpDownProject
			// 
			numericUpDownProject.Location = new Point(Module1.aab<int>(1481736383), Module1.aac<int>(-1049341780));
			numericUpDownProject.Maximum = CreateDecimal(Module1.aad<int>(629970644), Module1.aac<int>(-1080427285), Module1.aad<int>(-550896019));
			numericUpDownProject.Minimum = CreateDecimal(Module1.aad<int>(629970644), Module1.aab<int>(1010301174), Module1.aae<int>(20252753));
			numericUpDownProject.Name = Module1.aab<string>(1782102382);
			numericUpDownProject.Size = new Size(Module1.aab<int>(583649238), Module1.aac<int>(-1228410504));
			numericUpDownProject.TabIndex = Module1.aab<int>(-1785639406);
			numericUpDownProject.Value = CreateDecimal(Module1.aae<int>(1028149259), Module1.aad<int>(-2145739673), Module1.aab<int>(-1437548473));
			// 
			// labelProject
			// 
			labelProject.AutoSize = Module1.aae<int>(20252753) != 0;
			labelProject.Location = new Point(Module1.aab<int>(-1836167619), Module1.aaf<int>(1005920859));
			labelProject.Name = Module1.aab<string>(-418712758);
			labelProject.Size = new Size(Module1.aae<int>(1209609834), Module1.aaf<int>(331984306));
			labelProject.TabIndex = Module1.aac<int>(-1080427285);
			labelProject.Text = Module1.aad<string>(1303295010);
			// 
			// labelScenario
			// 
			labelScenario.AutoSize = Module1.aad<int>(86341554) != 0;
			labelScenario.Location = new Point(Module1.aaf<int>(-922901747), Module1.aac<int>(-1926879259));
			labelScenario.Name = Module1.aab<string>(-963309985);
			labelScenario.Size = new Size(Module1.aab<int>(-887344688), Module1.aad<int>(-1620132391));
			labelScenario.TabIndex = Module1.aae<int>(1663788148);
			labelScenario.Text = Module1.aaf<string>(-451770524);
			// 
			// checkBoxMinGrid
			// 
			checkBoxMinGrid.AutoSize = Module1.aae<int>(20252753) != 0;
			checkBoxMinGrid.Location = new Point(Module1.aac<int>(-1727086865), Module1.aad<int>(-1356279564));
			checkBoxMinGrid.Name = Module1.aac<string>(-613183120);
			checkBoxMinGrid.Size = new Size(Module1.aac<int>(1826813021), Module1.aac<int>(-930141436));
			checkBoxMinGrid.TabIndex = Module1.aac<int>(1142774945);
			checkBoxMinGrid.Text = Module1.aab<string>(-912781772);
			checkBoxMinGrid.UseVisualStyleBackColor = Module1.aac<int>(1437590068) != 0;
			// 
			// checkBoxMajYGrid
			// 
			checkBoxMajYGrid.AutoSize = Module1.aad<int>(86341554) != 0;
			checkBoxMajYGrid.Location = new Point(Module1.aad<int>(-82853604), Module1.aae<int>(1136674353));
			checkBoxMajYGrid.Name = Module1.aae<string>(-2137621115);
			checkBoxMajYGrid.Size = new Size(Module1.aae<int>(-425994098), Module1.aad<int>(1511990050));
			checkBoxMajYGrid.TabIndex = Module1.aaf<int>(1715764266);
			checkBoxMajYGrid.Text = Module1.aae<string>(949667417);
			checkBoxMajYGrid.UseVisualStyleBackColor = Module1.aad<int>(86341554) != 0;
			// 
			// numericUpDownImageExport
			// 
			numericUpDownImageExport.Location = new Point(Module1.aad<int>(-24239551), Module1.aad<int>(1178148363));
			numericUpDownImageExport.Maximum = CreateDecimal(Module1.aaf<int>(-922901747), Module1.aac<int>(-1080427285), Module1.aad<int>(-1339306942));
			numericUpDownImageExport.Minimum = CreateDecimal(Module1.aab<int>(-1836167619), Module1.aaf<int>(1679857412), Module1.aaf<int>(-958808601));
			numericUpDownImageExport.Name = Module1.aad<string>(2034141066);
			numericUpDownImageExport.Size = new Size(Module1.aae<int>(374188687), Module1.aab<int>(61478243));
			numericUpDownImageExport.TabIndex = Module1.aab<int>(763266667);
			numericUpDownImageExport.TextAlign = (HorizontalAlignment)Module1.aad<int>(1079991251);
			numericUpDownImageExport.Value = CreateDecimal(Module1.aae<int>(1028149259), Module1.aab<int>(1010301174), Module1.aab<int>(-1437548473));
			// 
			// labelChart4
			// 
			labelChart4.AutoSize = Module1.aac<int>(1437590068) != 0;
			labelChart4.Location = new Point(Module1.aae<int>(-851460509), Module1.aab<int>(-1319810755));
			labelChart4.Name = Module1.aaf<string>(-1458919086);
			labelChart4.Size = new Size(Module1.aab<int>(-2010178490), Module1.aaf<int>(331984306));
			labelChart4.TabIndex = Module1.aaf<int>(95369837);
			labelChart4.Text = Module1.aab<string>(-519769184);
			// 
			// labelChart3
			// 
			labelChart3.AutoSize = Module1.aaf<int>(-958808601) != 0;
			labelChart3.Location = new Point(Module1.aaf<int>(1307030875), Module1.aac<int>(196694982));
			labelChart3.Name = Module1.aaf<string>(-1423012232);
			labelChart3.Size = new Size(Module1.aad<int>(-975371339), Module1.aaf<int>(331984306));
			labelChart3.TabIndex = Module1.aae<int>(-1423500384);
			labelChart3.Text = Module1.aae<string>(-929942351);
			// 
			// checkBoxMinYGrid
			// 
			checkBoxMinYGrid.AutoSize = Module1.aab<int>(-1437548473) != 0;
			checkBoxMinYGrid.Location = new Point(Module1.aad<int>(1963059843), Module1.aab<int>(1835641447));
			checkBoxMinYGrid.Name = Module1.aac<string>(1310598727);
			checkBoxMinYGrid.Size = new Size(Module1.aac<int>(1826813021), Module1.aab<int>(263591095));
			checkBoxMinYGrid.TabIndex = Module1.aaf<int>(1479149797);
			checkBoxMinYGrid.Text = Module1.aaf<string>(1545255303);
			checkBoxMinYGrid.UseVisualStyleBackColor = Module1.aab<int>(-1437548473) != 0;
			// 
			// buttonBackColor
			// 
			buttonBackColor.BackColor = SystemColorReader.Window.Invoke();
			buttonBackColor.FlatStyle = (FlatStyle)Module1.aab<int>(1010301174);
			buttonBackColor.Location = new Point(Module1.aab<int>(533121025), Module1.aae<int>(1952720064));
			buttonBackColor.Name = Module1.aac<string>(-1207418626);
			buttonBackColor.Size = new Size(Module1.aac<int>(-1949905559), Module1.aad<int>(-1612608912));
			buttonBackColor.TabIndex = Module1.aac<int>(-1080427285);
			buttonBackColor.UseVisualStyleBackColor = Module1.aac<int>(-1080427285) != 0;
			// 
			// buttonProjectColor
			// 
			buttonProjectColor.BackColor = SystemColorReader.Control.Invoke();
			buttonProjectColor.FlatStyle = (FlatStyle)Module1.aab<int>(1010301174);
			buttonProjectColor.Location = new Point(Module1.aac<int>(-1438028317), Module1.aac<int>(2039884779));
			buttonProjectColor.Name = Module1.aac<string>(274716194);
			buttonProjectColor.Size = new Size(Module1.aae<int>(-2086797423), Module1.aae<int>(-1206098945));
			buttonProjectColor.TabIndex = Module1.aab<int>(1010301174);
			buttonProjectColor.UseVisualStyleBackColor = Module1.aad<int>(-2145739673) != 0;
			// 
			// checkBoxMajGrid
			// 
			checkBoxMajGrid.AutoSize = Module1.aab<int>(-1437548473) != 0;
			checkBoxMajGrid.Location = new Point(Module1.aae<int>(-851460509), Module1.aaf<int>(-1640063315));
			checkBoxMajGrid.Name = Module1.aad<string>(1058513177);
			checkBoxMajGrid.Size = new Size(Module1.aaf<int>(-1259821430), Module1.aaf<int>(568598775));
			checkBoxMajGrid.TabIndex = Module1.aad<int>(629970644);
			checkBoxMajGrid.Text = Module1.aad<string>(795709536);
			checkBoxMajGrid.UseVisualStyleBackColor = Module1.aab<int>(-1437548473) != 0;
			// 
			// groupBoxMap
			// 
			groupBoxMap.Controls.Add(labelMap1);
			groupBoxMap.Controls.Add(numericUpDownMapLinkFontSize);
			groupBoxMap.Controls.Add(checkBoxMapLinkLabels);
			groupBoxMap.Controls.Add(numericUpDownMapSubcFontSize);
			groupBoxMap.Controls.Add(labelMap3);
			groupBoxMap.Controls.Add(checkBoxMapSubcLabels);
			groupBoxMap.Controls.Add(numericUpDownMapNodeFontSize);
			groupBoxMap.Controls.Add(labelMap2);
			groupBoxMap.Controls.Add(checkBoxMapNodeLabels);
			groupBoxMap.Location = new Point(Module1.aac<int>(1735859136), Module1.aad<int>(1347343521));
			groupBoxMap.Name = Module1.aad<string>(-889243158);
			groupBoxMap.Size = new Size(Module1.aaf<int>(-1318755466), Module1.aac<int>(306684806));
			groupBoxMap.TabIndex = Module1.aae<int>(-2095431388);
			groupBoxMap.TabStop = Module1.aad<int>(-2145739673) != 0;
			groupBoxMap.Text = Module1.aac<string>(999665194);
			// 
			// labelMap1
			// 
			labelMap1.AutoSize = Module1.aae<int>(20252753) != 0;
			labelMap1.Location = new Point(Module1.aab<int>(1212414026), Module1.aad<int>(-1035911056));
			labelMap1.Name = Module1.aac<string>(711757961);
			labelMap1.Size = new Size(Module1.aab<int>(2104894613), Module1.aaf<int>(331984306));
			labelMap1.TabIndex = Module1.aaf<int>(-958808601);
			labelMap1.Text = Module1.aae<string>(-930293602);
			// 
			// numericUpDownMapLinkFontSize
			// 
			numericUpDownMapLinkFontSize.Location = new Point(Module1.aad<int>(2002602902), Module1.aae<int>(-961039356));
			numericUpDownMapLinkFontSize.Maximum = CreateDecimal(Module1.aad<int>(629970644), Module1.aad<int>(-2145739673), Module1.aae<int>(-34361045));
			numericUpDownMapLinkFontSize.Minimum = CreateDecimal(Module1.aad<int>(629970644), Module1.aaf<int>(1679857412), Module1.aaf<int>(769306390));
			numericUpDownMapLinkFontSize.Name = Module1.aad<string>(1828902292);
			numericUpDownMapLinkFontSize.Size = new Size(Module1.aab<int>(1251521550), Module1.aaf<int>(-1905266477));
			numericUpDownMapLinkFontSize.TabIndex = Module1.aad<int>(1079991251);
			numericUpDownMapLinkFontSize.TextAlign = (HorizontalAlignment)Module1.aae<int>(-79638376);
			numericUpDownMapLinkFontSize.Value = CreateDecimal(Module1.aac<int>(-2116309818), Module1.aae<int>(1663788148), Module1.aac<int>(1142774945));
			// 
			// checkBoxMapLinkLabels
			// 
			checkBoxMapLinkLabels.AutoSize = Module1.aac<int>(1437590068) != 0;
			checkBoxMapLinkLabels.Location = new Point(Module1.aac<int>(2031825574), Module1.aac<int>(-1205384204));
			checkBoxMapLinkLabels.Name = Module1.aae<string>(41310789);
			checkBoxMapLinkLabels.Size = new Size(Module1.aae<int>(836649715), Module1.aac<int>(-930141436));
			checkBoxMapLinkLabels.TabIndex = Module1.aae<int>(1663788148);
			checkBoxMapLinkLabels.Text = Module1.aaf<string>(-1494825940);
			checkBoxMapLinkLabels.UseVisualStyleBackColor = Module1.aae<int>(20252753) != 0;
			// 
			// numericUpDownMapSubcFontSize
			// 
			numericUpDownMapSubcFontSize.Location = new Point(Module1.aad<int>(2002602902), Module1.aad<int>(1328272527));
			numericUpDownMapSubcFontSize.Maximum = CreateDecimal(Module1.aac<int>(-2116309818), Module1.aac<int>(-1080427285), Module1.aac<int>(1150834150));
			numericUpDownMapSubcFontSize.Minimum = CreateDecimal(Module1.aae<int>(1028149259), Module1.aab<int>(1010301174), Module1.aad<int>(-550896019));
			numericUpDownMapSubcFontSize.Name = Module1.aad<string>(122428347);
			numericUpDownMapSubcFontSize.Size = new Size(Module1.aac<int>(-1438028317), Module1.aab<int>(61478243));
			numericUpDownMapSubcFontSize.TabIndex = Module1.aab<int>(-1785639406);
			numericUpDownMapSubcFontSize.TextAlign = (HorizontalAlignment)Module1.aae<int>(-79638376);
			numericUpDownMapSubcFontSize.Value = CreateDecimal(Module1.aae<int>(1028149259), Module1.aae<int>(1663788148), Module1.aae<int>(-1223718126));
			// 
			// labelMap3
			// 
			labelMap3.AutoSize = Module1.aae<int>(20252753) != 0;
			labelMap3.Location = new Point(Module1.aaf<int>(-2105974092), Module1.aae<int>(-1832050116));
			labelMap3.Name = Module1.aaf<string>(-2084069113);
			labelMap3.Size = new Size(Module1.aad<int>(-1868938260), Module1.aae<int>(1327822646));
			labelMap3.TabIndex = Module1.aab<int>(-1437548473);
			labelMap3.Text = Module1.aab<string>(1608022320);
			// 
			// checkBoxMapSubcLabels
			// 
			checkBoxMapSubcLabels.AutoSize = Module1.aae<int>(20252753) != 0;
			checkBoxMapSubcLabels.Location = new Point(Module1.aae<int>(-1423500384), Module1.aab<int>(-90313969));
			checkBoxMapSubcLabels.Name = Module1.aaf<string>(-1338318852);
			checkBoxMapSubcLabels.Size = new Size(Module1.aad<int>(1652665071), Module1.aad<int>(1511990050));
			checkBoxMapSubcLabels.TabIndex = Module1.aac<int>(-1080427285);
			checkBoxMapSubcLabels.Text = Module1.aad<string>(385231988);
			checkBoxMapSubcLabels.UseVisualStyleBackColor = Module1.aab<int>(-1437548473) != 0;
			// 
			// numericUpDownMapNodeFontSize
			// 
			numericUpDownMapNodeFontSize.Location = new Point(Module1.aab<int>(-292426821), Module1.aaf<int>(1005920859));
			numericUpDownMapNodeFontSize.Maximum = CreateDecimal(Module1.aad<int>(629970644), Module1.aab<int>(1010301174), Module1.aac<int>(1150834150));
			numericUpDownMapNodeFontSize.Minimum = CreateDecimal(Module1.aac<int>(-2116309818), Module1.aad<int>(-2145739673), Module1.aad<int>(-550896019));
			numericUpDownMapNodeFontSize.Name = Module1.aae<string>(-1066476846);
			numericUpDownMapNodeFontSize.Size = new Size(Module1.aaf<int>(244558764), Module1.aab<int>(61478243));
			numericUpDownMapNodeFontSize.TabIndex = Module1.aab<int>(-1785639406);
			numericUpDownMapNodeFontSize.TextAlign = (HorizontalAlignment)Module1.aaf<int>(1242535328);
			numericUpDownMapNodeFontSize.Value = CreateDecimal(Module1.aaf<int>(-922901747), Module1.aab<int>(1010301174), Module1.aab<int>(2110708744));
			// 
			// labelMap2
			// 
			labelMap2.AutoSize = Module1.aad<int>(86341554) != 0;
			labelMap2.Location = new Point(Module1.aac<int>(-782158217), Module1.aab<int>(-679625278));
			labelMap2.Name = Module1.aae<string>(-258362598);
			labelMap2.Size = new Size(Module1.aae<int>(1736021127), Module1.aab<int>(-685231836));
			labelMap2.TabIndex = Module1.aaf<int>(-958808601);
			labelMap2.Text = Module1.aad<string>(1116078044);
			// 
			// checkBoxMapNodeLabels
			// 
			checkBoxMapNodeLabels.AutoSize = Module1.aaf<int>(-958808601) != 0;
			checkBoxMapNodeLabels.Location = new Point(Module1.aad<int>(-813699660), Module1.aab<int>(-825603359));
			checkBoxMapNodeLabels.Name = Module1.aab<string>(-2119852326);
			checkBoxMapNodeLabels.Size = new Size(Module1.aac<int>(-1937241094), Module1.aab<int>(263591095));
			checkBoxMapNodeLabels.TabIndex = Module1.aab<int>(1010301174);
			checkBoxMapNodeLabels.Text = Module1.aaf<string>(1143840073);
			checkBoxMapNodeLabels.UseVisualStyleBackColor = Module1.aae<int>(20252753) != 0;
			// 
			// groupBoxProfile
			// 
			groupBoxProfile.Controls.Add(checkBoxProfileNodeLabels);
			groupBoxProfile.Controls.Add(numericUpDownProfileLinkFontSize);
			groupBoxProfile.Controls.Add(radioButtonColumns2);
			groupBoxProfile.Controls.Add(numericUpDownProfileAnimationInterval);
			groupBoxProfile.Controls.Add(labelProfile2);
			groupBoxProfile.Controls.Add(checkBoxProfileGrid);
			groupBoxProfile.Controls.Add(labelProfile3);
			groupBoxProfile.Controls.Add(labelProfile4);
			groupBoxProfile.Controls.Add(checkBoxProfileLinkLabels);
			groupBoxProfile.Controls.Add(radioButtonColumns1);
			groupBoxProfile.Controls.Add(labelProfile1);
			groupBoxProfile.Controls.Add(numericUpDownProfileNodeFontSize);
			groupBoxProfile.Controls.Add(checkBoxProfileBlockYRange);
			groupBoxProfile.Location = new Point(Module1.aab<int>(763266667), Module1.aad<int>(-1676648072));
			groupBoxProfile.Name = Module1.aac<string>(-1353099215);
			groupBoxProfile.Size = new Size(Module1.aad<int>(-1129519539), Module1.aae<int>(-1933346249));
			groupBoxProfile.TabIndex = Module1.aab<int>(763266667);
			groupBoxProfile.TabStop = Module1.aad<int>(-2145739673) != 0;
			groupBoxProfile.Text = Module1.aae<string>(1575969839);
			// 
			// checkBoxProfileNodeLabels
			// 
			checkBoxProfileNodeLabels.AutoSize = Module1.aae<int>(20252753) != 0;
			checkBoxProfileNodeLabels.Location = new Point(Module1.aac<int>(-782158217), Module1.aaf<int>(-1655772336));
			checkBoxProfileNodeLabels.Name = Module1.aab<string>(2040350005);
			checkBoxProfileNodeLabels.Size = new Size(Module1.aaf<int>(583332284), Module1.aaf<int>(568598775));
			checkBoxProfileNodeLabels.TabIndex = Module1.aac<int>(993640411);
			checkBoxProfileNodeLabels.Text = Module1.aae<string>(-848372905);
			checkBoxProfileNodeLabels.UseVisualStyleBackColor = Module1.aaf<int>(-958808601) != 0;
			// 
			// numericUpDownProfileLinkFontSize
			// 
			numericUpDownProfileLinkFontSize.Location = new Point(Module1.aad<int>(2002602902), Module1.aad<int>(-848694090));
			numericUpDownProfileLinkFontSize.Maximum = CreateDecimal(Module1.aac<int>(-2116309818), Module1.aad<int>(-2145739673), Module1.aab<int>(375860637));
			numericUpDownProfileLinkFontSize.Minimum = CreateDecimal(Module1.aac<int>(-2116309818), Module1.aab<int>(1010301174), Module1.aad<int>(-550896019));
			numericUpDownProfileLinkFontSize.Name = Module1.aad<string>(1094556793);
			numericUpDownProfileLinkFontSize.Size = new Size(Module1.aab<int>(1251521550), Module1.aaf<int>(-1905266477));
			numericUpDownProfileLinkFontSize.TabIndex = Module1.aad<int>(-813699660);
			numericUpDownProfileLinkFontSize.TextAlign = (HorizontalAlignment)Module1.aad<int>(1079991251);
			numericUpDownProfileLinkFontSize.Value = CreateDecimal(Module1.aac<int>(-2116309818), Module1.aaf<int>(1679857412), Module1.aab<int>(2110708744));
			// 
			// radioButtonColumns2
			// 
			radioButtonColumns2.AutoSize = Module1.aab<int>(-1437548473) != 0;
			radioButtonColumns2.Location = new Point(Module1.aad<int>(1700256202), Module1.aab<int>(10950030));
			radioButtonColumns2.Name = Module1.aab<string>(1838237153);
			radioButtonColumns2.Size = new Size(Module1.aac<int>(-635326313), Module1.aae<int>(556000513));
			radioButtonColumns2.TabIndex = Module1.aae<int>(20252753);
			radioButtonColumns2.TabStop = Module1.aaf<int>(-958808601) != 0;
			radioButtonColumns2.Text = Module1.aad<string>(-1213111109);
			radioButtonColumns2.UseVisualStyleBackColor = Module1.aad<int>(86341554) != 0;
			// 
			// numericUpDownProfileAnimationInterval
			// 
			numericUpDownProfileAnimationInterval.Increment = CreateDecimal(Module1.aab<int>(-1836167619), Module1.aad<int>(-2145739673), Module1.aab<int>(763266667));
			numericUpDownProfileAnimationInterval.Location = new Point(Module1.aac<int>(-1879675344), Module1.aac<int>(-1881977974));
			numericUpDownProfileAnimationInterval.Maximum = CreateDecimal(Module1.aac<int>(-2116309818), Module1.aac<int>(-1080427285), Module1.aab<int>(881281149));
			numericUpDownProfileAnimationInterval.Minimum = CreateDecimal(Module1.aae<int>(1028149259), Module1.aac<int>(-1080427285), Module1.aaf<int>(1515056651));
			numericUpDownProfileAnimationInterval.Name = Module1.aaf<string>(-2111682294);
			numericUpDownProfileAnimationInterval.Size = new Size(Module1.aad<int>(-2047582561), Module1.aac<int>(-1228410504));
			numericUpDownProfileAnimationInterval.TabIndex = Module1.aae<int>(-1423500384);
			numericUpDownProfileAnimationInterval.TextAlign = (HorizontalAlignment)Module1.aab<int>(-1785639406);
			numericUpDownProfileAnimationInterval.Value = CreateDecimal(Module1.aad<int>(629970644), Module1.aaf<int>(1679857412), Module1.aaf<int>(-1655772336));
			// 
			// labelProfile2
			// 
			labelProfile2.AutoSize = Module1.aac<int>(1437590068) != 0;
			labelProfile2.Location = new Point(Module1.aad<int>(-82853604), Module1.aac<int>(-833430976));
			labelProfile2.Name = Module1.aae<string>(858761504);
			labelProfile2.Size = new Size(Module1.aaf<int>(636704809), Module1.aac<int>(550842069));
			labelProfile2.TabIndex = Module1.aaf<int>(1515056651);
			labelProfile2.Text = Module1.aaf<string>(17847927);
			// 
			// checkBoxProfileGrid
			// 
			checkBoxProfileGrid.AutoSize = Module1.aae<int>(20252753) != 0;
			checkBoxProfileGrid.Location = new Point(Module1.aac<int>(-782158217), Module1.aad<int>(-496830595));
			checkBoxProfileGrid.Name = Module1.aab<string>(1040998861);
			checkBoxProfileGrid.Size = new Size(Module1.aac<int>(617618339), Module1.aae<int>(556000513));
			checkBoxProfileGrid.TabIndex = Module1.aac<int>(993640411);
			checkBoxProfileGrid.Text = Module1.aad<string>(-593895344);
			checkBoxProfileGrid.UseVisualStyleBackColor = Module1.aaf<int>(-958808601) != 0;
			// 
			// labelProfile3
			// 
			labelProfile3.AutoSize = Module1.aac<int>(1437590068) != 0;
			labelProfile3.Location = new Point(Module1.aaf<int>(-2105974092), Module1.aad<int>(-565418384));
			labelProfile3.Name = Module1.aac<string>(1904834233);
			labelProfile3.Size = new Size(Module1.aae<int>(-206836404), Module1.aab<int>(-685231836));
			labelProfile3.TabIndex = Module1.aab<int>(-2133730339);
			labelProfile3.Text = Module1.aab<string>(636773157);
			// 
			// labelProfile4
			// 
			labelProfile4.AutoSize = Module1.aad<int>(86341554) != 0;
			labelProfile4.Location = new Point(Module1.aae<int>(1128040388), Module1.aaf<int>(1585016522));
			labelProfile4.Name = Module1.aaf<string>(2147378148);
			labelProfile4.Size = new Size(Module1.aab<int>(-909978493), Module1.aaf<int>(331984306));
			labelProfile4.TabIndex = Module1.aae<int>(2099644779);
			labelProfile4.Text = Module1.aab<string>(1686652514);
			// 
			// checkBoxProfileLinkLabels
			// 
			checkBoxProfileLinkLabels.AutoSize = Module1.aaf<int>(-958808601) != 0;
			checkBoxProfileLinkLabels.Location = new Point(Module1.aac<int>(-1370637148), Module1.aae<int>(1563545768));
			checkBoxProfileLinkLabels.Name = Module1.aae<string>(-1919868425);
			checkBoxProfileLinkLabels.Size = new Size(Module1.aad<int>(-972396489), Module1.aaf<int>(568598775));
			checkBoxProfileLinkLabels.TabIndex = Module1.aae<int>(1128040388);
			checkBoxProfileLinkLabels.Text = Module1.aac<string>(1463187206);
			checkBoxProfileLinkLabels.UseVisualStyleBackColor = Module1.aac<int>(1437590068) != 0;
			// 
			// radioButtonColumns1
			// 
			radioButtonColumns1.AutoSize = Module1.aab<int>(-1437548473) != 0;
			radioButtonColumns1.Location = new Point(Module1.aad<int>(-679498932), Module1.aae<int>(-751569380));
			radioButtonColumns1.Name = Module1.aac<string>(-2091863995);
			radioButtonColumns1.Size = new Size(Module1.aae<int>(1799971392), Module1.aae<int>(556000513));
			radioButtonColumns1.TabIndex = Module1.aac<int>(1437590068);
			radioButtonColumns1.TabStop = Module1.aac<int>(1437590068) != 0;
			radioButtonColumns1.Text = Module1.aae<string>(-1255517633);
			radioButtonColumns1.UseVisualStyleBackColor = Module1.aac<int>(1437590068) != 0;
			// 
			// labelProfile1
			// 
			labelProfile1.AutoSize = Module1.aae<int>(20252753) != 0;
			labelProfile1.Location = new Point(Module1.aac<int>(-339359875), Module1.aac<int>(697673973));
			labelProfile1.Name = Module1.aae<string>(1031236863);
			labelProfile1.Size = new Size(Module1.aac<int>(1504366338), Module1.aab<int>(-685231836));
			labelProfile1.TabIndex = Module1.aae<int>(1663788148);
			labelProfile1.Text = Module1.aad<string>(-1925935357);
			// 
			// numericUpDownProfileNodeFontSize
			// 
			numericUpDownProfileNodeFontSize.Location = new Point(Module1.aac<int>(-1879675344), Module1.aac<int>(-1322281918));
			numericUpDownProfileNodeFontSize.Maximum = CreateDecimal(Module1.aad<int>(629970644), Module1.aae<int>(1663788148), Module1.aaf<int>(-1719292371));
			numericUpDownProfileNodeFontSize.Minimum = CreateDecimal(Module1.aaf<int>(-922901747), Module1.aae<int>(1663788148), Module1.aad<int>(-550896019));
			numericUpDownProfileNodeFontSize.Name = Module1.aab<string>(687301370);
			numericUpDownProfileNodeFontSize.Size = new Size(Module1.aae<int>(-598820708), Module1.aae<int>(-651678251));
			numericUpDownProfileNodeFontSize.TabIndex = Module1.aae<int>(2099644779);
			numericUpDownProfileNodeFontSize.TextAlign = (HorizontalAlignment)Module1.aac<int>(-1672360161);
			numericUpDownProfileNodeFontSize.Value = CreateDecimal(Module1.aae<int>(1028149259), Module1.aaf<int>(1679857412), Module1.aad<int>(-550896019));
			// 
			// checkBoxProfileBlockYRange
			// 
			checkBoxProfileBlockYRange.AutoSize = Module1.aad<int>(86341554) != 0;
			checkBoxProfileBlockYRange.Location = new Point(Module1.aab<int>(-629097065), Module1.aad<int>(-496830595));
			checkBoxProfileBlockYRange.Name = Module1.aaf<string>(74928126);
			checkBoxProfileBlockYRange.Size = new Size(Module1.aaf<int>(202212074), Module1.aaf<int>(568598775));
			checkBoxProfileBlockYRange.TabIndex = Module1.aad<int>(723579127);
			checkBoxProfileBlockYRange.Text = Module1.aad<string>(2106228298);
			checkBoxProfileBlockYRange.UseVisualStyleBackColor = Module1.aad<int>(86341554) != 0;
			// 
			// buttonOK
			// 
			buttonOK.Anchor = (AnchorStyles)Module1.aaf<int>(1242535328);
			buttonOK.DialogResult = (DialogResult)Module1.aaf<int>(-958808601);
			buttonOK.Location = new Point(Module1.aad<int>(-1356279564), Module1.aaf<int>(-1181567886));
			buttonOK.Name = Module1.aab<string>(1142055287);
			buttonOK.Size = new Size(Module1.aaf<int>(-2107827929), Module1.aaf<int>(173623381));
			buttonOK.TabIndex = Module1.aae<int>(-1423500384);
			buttonOK.Text = Module1.aaf<string>(1093199710);
			buttonOK.UseVisualStyleBackColor = Module1.aac<int>(1437590068) != 0;
			// 
			// PlotSettingForm
			// 
			AutoScaleDimensions = new SizeF(Module1.aab<float>(-1471257012), Module1.aaf<float>(1155988111));
			AutoScaleMode = (AutoScaleMode)Module1.aae<int>(20252753);
			ClientSize = new Size(Module1.aad<int>(-978346189), Module1.aad<int>(-2141191044));
			Controls.Add(panelMain);
			FormBorderStyle = (FormBorderStyle)Module1.aad<int>(-2145739673);
			MinimizeBoxSetter.Set.Invoke(this, Module1.aab<int>(1010301174) != 0);
			Name = Module1.aaf<string>(-326487104);
			StartPosition = (FormStartPosition)Module1.aad<int>(-2145739673);
			Text = Module1.aac<string>(1760304959);
			((ISupportInitialize)numericUpDownMapSubcFontSize).EndInit();
			((ISupportInitialize)numericUpDownMapLinkFontSize).EndInit();
			((ISupportInitialize)numericUpDownMapNodeFontSize).EndInit();
			((ISupportInitialize)numericUpDownProject).EndInit();
			((ISupportInitialize)numericUpDownScenario).EndInit();
			((ISupportInitialize)numericUpDownProfileLinkFontSize).EndInit();
			((ISupportInitialize)numericUpDownProfileAnimationInterval).EndInit();
			((ISupportInitialize)numericUpDownProfileNodeFontSize).EndInit();
			((ISupportInitialize)numericUpDownImageExport).EndInit();
			groupBoxChart.ResumeLayout(Module1.aad<int>(-2145739673) != 0);
			groupBoxChart.PerformLayout();
			groupBoxProfile.ResumeLayout(Module1.aad<int>(-2145739673) != 0);
			groupBoxProfile.PerformLayout();
			groupBoxMap.ResumeLayout(Module1.aac<int>(-1080427285) != 0);
			groupBoxMap.PerformLayout();
			panelMain.ResumeLayout(Module1.aae<int>(1663788148) != 0);
			ResumeLayout(Module1.aae<int>(1663788148) != 0);
		}

		private IContainer components;
		/// <summary>
		/// Its direct children are the only controls that get the KeyDown handler.
		/// </summary>
		private System.Windows.Forms.Panel panelMain;
		private System.Windows.Forms.NumericUpDown numericUpDownScenario;
		private System.Windows.Forms.NumericUpDown numericUpDownProject;
		/// <summary>
		/// The BackColor of buttonScenarioColor, buttonProjectColor and buttonBackColor is the
		/// working copy of each color between LoadSettings and FormClosing.
		/// </summary>
		private System.Windows.Forms.Button buttonScenarioColor;
		private System.Windows.Forms.Button buttonProjectColor;
		private System.Windows.Forms.Label labelScenario;
		private System.Windows.Forms.Label labelChart1;
		private System.Windows.Forms.Label labelChart2;
		private System.Windows.Forms.Label labelProject;
		private System.Windows.Forms.CheckBox checkBoxMinGrid;
		private System.Windows.Forms.CheckBox checkBoxMajGrid;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.CheckBox checkBoxMinYGrid;
		private System.Windows.Forms.CheckBox checkBoxLegend;
		private System.Windows.Forms.CheckBox checkBoxMajYGrid;
		private System.Windows.Forms.GroupBox groupBoxProfile;
		/// <summary>
		/// Together with radioButtonColumns1, this pair stands for ProfNumTiles.
		/// </summary>
		private System.Windows.Forms.RadioButton radioButtonColumns2;
		private System.Windows.Forms.RadioButton radioButtonColumns1;
		private System.Windows.Forms.Label labelProfile1;
		private System.Windows.Forms.CheckBox checkBoxProfileLinkLabels;
		private System.Windows.Forms.CheckBox checkBoxProfileGrid;
		private System.Windows.Forms.CheckBox checkBoxProfileNodeLabels;
		private System.Windows.Forms.CheckBox checkBoxProfileBlockYRange;
		private System.Windows.Forms.Label labelProfile2;
		private System.Windows.Forms.NumericUpDown numericUpDownProfileAnimationInterval;
		private System.Windows.Forms.NumericUpDown numericUpDownProfileLinkFontSize;
		private System.Windows.Forms.Label labelProfile3;
		private System.Windows.Forms.NumericUpDown numericUpDownProfileNodeFontSize;
		private System.Windows.Forms.Label labelProfile4;
		private System.Windows.Forms.GroupBox groupBoxChart;
		private System.Windows.Forms.GroupBox groupBoxMap;
		private System.Windows.Forms.NumericUpDown numericUpDownMapSubcFontSize;
		private System.Windows.Forms.Label labelMap1;
		private System.Windows.Forms.NumericUpDown numericUpDownMapLinkFontSize;
		private System.Windows.Forms.Label labelMap2;
		private System.Windows.Forms.NumericUpDown numericUpDownMapNodeFontSize;
		private System.Windows.Forms.Label labelMap3;
		private System.Windows.Forms.CheckBox checkBoxMapSubcLabels;
		private System.Windows.Forms.CheckBox checkBoxMapLinkLabels;
		private System.Windows.Forms.CheckBox checkBoxMapNodeLabels;
		private System.Windows.Forms.NumericUpDown numericUpDownImageExport;
		private System.Windows.Forms.Label labelChart3;
		private System.Windows.Forms.Label labelChart4;
		private System.Windows.Forms.Button buttonBackColor;
		private System.Windows.Forms.CheckBox checkBoxMaxValues;
	}
}
