/*
 * A Windows Forms control that shows one or two profile charts over a simulation timeline and lets
 * the user step through or animate time. Convert loads the profile data through SwmmManager, asks
 * ChartManager to build each plot model, and sizes the trackbar to the timeline. The Prev/Next
 * buttons, the right-click jumps and the animation timer all set tb.Value and then call
 * TbOnScroll, which updates the time label and redraws through PlotWseProfile. Clicks on node or
 * link annotations, or on empty plot area, are passed to SwmmManager.EventFromPlot, and the
 * bDragged flag keeps one click from being reported twice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using OxyPlot;
using OxyPlot.WindowsForms;
using OxyPlot.Annotations;

namespace SwmmEngine
{
    public class UC_Profiles : UserControl
    {
        /// <summary>
        /// Shown as the header text of topLabel.
        /// </summary>
        const String panelMax = "Elevation (m)";

        private SwmmManager swmm;
        private String profile;
        private String profile2;

        /// <summary>
        /// Reset from ChartManager.ChartSettings.ProfNumTiles on every Convert call, so the value
        /// set here and in the constructor only holds until Convert runs.
        /// </summary>
        private int numProfilePlots = 1;

        private ChartManager chart;

        /// <summary>
        /// Maps a trackbar position to its simulation time, filled from
        /// SwmmManager.GetSimulationTimeline in Convert; positions without a key are ignored by
        /// TbOnScroll.
        /// </summary>
        private Dictionary<int, DateTime> timeDictionary = new Dictionary<int, DateTime>();

        /// <summary>
        /// True while the timer is advancing the trackbar; toggled by the pause button and cleared
        /// when the timer reaches the last position.
        /// </summary>
        private bool playAnimation = false;

        /// <summary>
        /// Set by the annotation click handlers and cleared by OnProfilePlotMouseDown, which skips
        /// one plot-area click while it is set.
        /// </summary>
        private bool bDragged = false;

        // Container and Tableau Layout Panel
        private IContainer components;
        private TableLayoutPanel layoutPanel;

        private PlotView profilePlot1;
        private PlotView profilePlot2;

        private TrackBar tb;
        private Panel panel2;
        private Label tbTimeLabel;
        private Label topLabel;
        private Button prevBtn;
        private Button nextBtn;
        private Button pauseBtn;
        private Timer timer;

        public PlotView GetPlotView(int num)
        {
            // Any number other than 2 returns the first plot.
            if (num == 2)
                return profilePlot2;

            return profilePlot1;
        }

        public UC_Profiles(SwmmManager s, string p)
        {
            profile = "";
            profile2 = ChartManager.EMPTY_STR;
            numProfilePlots = 1;

            // Controls must exist before the event wiring below and before Convert, which reads tb
            // and layoutPanel; swmm, profile and chart must also be set before Convert runs.
            CreateControls();

            swmm = s;
            profile = p;

            chart = new ChartManager();

            prevBtn.Click += PrevBtnOnClick;
            nextBtn.Click += NextBtnOnClick;
            pauseBtn.Click += PauseBtnOnClick;

            prevBtn.MouseDown += PrevBtnOnMouseDown;
            nextBtn.MouseDown += NextBtnOnMouseDown;

            timer.Tick += Timer_Tick;

            tb.Scroll += TbOnScroll;

            layoutPanel.BackColor = System.Drawing.Color.White;

            Convert(false);
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // With 25 timeline entries the last position is 24; once tb reaches it the animation
            // stops and the button shows its stopped image again, so playback does not wrap
            // around.
            if (tb.Value >= timeDictionary.Count - 1)
            {
                pauseBtn.Image = ImageKeys.Image22;
                playAnimation = false;
                timer.Enabled = false;

                return;
            }

            tb.Value += 1;
            // Setting tb.Value in code does not raise the TrackBar Scroll event, so the redraw is
            // started by calling the handler directly; the buttons below do the same.
            TbOnScroll(tb, EventArgs.Empty);
        }

        private void PauseBtnOnClick(object sender, EventArgs eventArgs)
        {
            // The interval is read from settings on every click, so a changed animation speed is
            // used the next time playback starts.
            timer.Interval = ChartManager.ChartSettings.ProfAnimationInterval;

            if (playAnimation)
            {
                pauseBtn.Image = ImageKeys.Image22;
                playAnimation = false;
                timer.Enabled = false;

                return;
            }

            playAnimation = true;
            pauseBtn.Image = ImageKeys.Image19;
            timer.Enabled = true;
        }

        private void TbOnScroll(object sender, EventArgs eventArgs)
        {
            if (timeDictionary.ContainsKey(tb.Value))
            {
                // The label is updated before the redraw, so it shows the new time even if
                // PlotWseProfile returns early or reports an error.
                tbTimeLabel.Text = timeDictionary[tb.Value].ToString(Computations.TIME_FORMAT);
                PlotWseProfile(false, timeDictionary[tb.Value]);
            }
        }

        private void NextBtnOnClick(object sender, EventArgs eventArgs)
        {
            // Stops at Count - 1, the same upper bound the trackbar is given in Convert.
            if (tb.Value < timeDictionary.Count - 1)
            {
                tb.Value += 1;
                TbOnScroll(tb, EventArgs.Empty);
            }
        }

        private void PrevBtnOnClick(object sender, EventArgs eventArgs)
        {
            if (tb.Value > 0)
            {
                tb.Value -= 1;
                TbOnScroll(tb, EventArgs.Empty);
            }
        }

        private void NextBtnOnMouseDown(object sender, MouseEventArgs e)
        {
            // A right-click on Next jumps straight to the last time step; Prev does the same for
            // the first.
            if (e.Button == MouseButtons.Right)
            {
                tb.Value = tb.Maximum;
                TbOnScroll(tb, EventArgs.Empty);
            }
        }

        private void PrevBtnOnMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                tb.Value = tb.Minimum;
                TbOnScroll(tb, EventArgs.Empty);
            }
        }

        public void PlotWseProfile(bool max, DateTime dt)
        {
            // Before Convert has built the first model there is nothing to draw, so the call does
            // nothing.
            if (profilePlot1.Model == null)
                return;

            if (chart == null)
                return;

            // Only the first plot's return value is checked; the second plot is redrawn for the
            // same time but its result is not used.
            int index = chart.PlotWseProfile(swmm, 1, profilePlot1.Model, max, dt);

            if (numProfilePlots == 2 && profilePlot2.Model != null)
            {
                chart.PlotWseProfile(swmm, 2, profilePlot2.Model, max, dt);
            }

            // A result of 0 from ChartManager is taken as a failure to build the horizontal-axis
            // data for the profile, and the user is told.
            if (index == 0)
            {
                Program.ShowError("The R-axis data for the profile plot may be messed up.\nIs there a outall line connected twice or not connected?");
                return;
            }
        }

        public void UpdateView()
        {
            // Passing true forces the first plot model to be rebuilt, unlike the constructor and
            // AddSecondProfile.
            Convert(true);
        }

        public void AddSecondProfile(string _profile2)
        {
            profile2 = _profile2;

            Convert(false);
        }

        /// <summary>
        /// When b is true the first plot model is rebuilt even if one already exists; otherwise it
        /// is built only the first time.
        /// </summary>
        private void Convert(bool b = false)
        {
            numProfilePlots = ChartManager.ChartSettings.ProfNumTiles;

            // A new controller where a right-button drag pans and a middle-button drag draws a
            // zoom rectangle; the same instance is shared by both plots.
            var controller = new PlotController();
            controller.BindMouseDown(OxyMouseButton.Right, PlotCommands.PanAt);
            controller.BindMouseDown(OxyMouseButton.Middle, PlotCommands.ZoomRectangle);

            // Data for the first profile is reloaded only when SwmmManager holds a different
            // profile or a comparison scenario is active; a non-zero result is treated as no data
            // and stops the rebuild.
            if (profile != swmm.ProfilePlot.ProfileName || swmm.CompareScenario)
            {
                if (swmm.LoadProfilePlotData(profile, 1) != 0)
                {
                    Program.ShowError("No data found for profile " + profile);
                    return;
                }
            }

            timeDictionary = swmm.GetSimulationTimeline();

            tb.Minimum = 0;
            // Positions run from 0 to Count - 1, e.g. 25 timeline entries give positions 0 to 24,
            // each one a key in timeDictionary.
            tb.Maximum = timeDictionary.Keys.Count - 1;
            tb.Value = 0;

            if (numProfilePlots == 1)
            {
                layoutPanel.RowStyles[0].SizeType = SizeType.Percent;
                layoutPanel.RowStyles[1].SizeType = SizeType.Percent;
                // With a single plot, the second row gets 0 percent, so the first row takes all
                // the percentage space and the second plot is hidden; the third row keeps its
                // fixed 64-pixel height.
                layoutPanel.RowStyles[1].Height = 0;
            }
            else
            {
                layoutPanel.RowStyles[0].SizeType = SizeType.Percent;
                layoutPanel.RowStyles[0].Height = 50F;
                layoutPanel.RowStyles[1].SizeType = SizeType.Percent;
                layoutPanel.RowStyles[1].Height = 50F;
            }

            layoutPanel.PerformLayout();

            if (profilePlot1.Model == null || b)
            {
                profilePlot1.Model = chart.GetProfileGraph(swmm, profile, 1);
                profilePlot1.Controller = controller;

                // Expects every RectangleAnnotation to carry a SwmmNode in Tag, since
                // Node_MouseDown casts Tag without checking; text annotations tagged with a link
                // go to the link handler, and other annotations tagged with a node go to the node
                // handler.
                foreach (var item in profilePlot1.Model.Annotations)
                {
                    if (item is RectangleAnnotation)
                    {
                        item.MouseDown += Node_MouseDown;
                    }
                    else if (item is TextAnnotation && item.Tag is SwmmLink)
                    {
                        item.MouseDown += Link_MouseDown;
                    }
                    else if (item.Tag is SwmmNode)
                    {
                        item.MouseDown += Node_MouseDown;
                    }
                }

                // Subscribed only when the model is rebuilt, so repeated Convert calls without a
                // rebuild do not add a second handler to the same model.
                profilePlot1.Model.MouseDown += ProfilePlot1_MouseDown;
            }

            // Draws the profile for the first time step once the first plot model exists, so the
            // label and plot match position 0.
            TbOnScroll(tb, EventArgs.Empty);

            // The second plot is only set up when settings ask for two tiles and a second profile
            // name is present.
            if (numProfilePlots != 2)
                return;

            if (profile2 == "")
                return;

            if (swmm.LoadProfilePlotData(profile2, 2) != 0)
            {
                Program.ShowError("No data found for profile " + profile2);
                return;
            }

            // The second model is rebuilt on every pass through here, so its annotation and model
            // handlers are always attached to a fresh model.
            profilePlot2.Model = chart.GetProfileGraph(swmm, profile2, 2);
            profilePlot2.Controller = controller;

            foreach (var item in profilePlot2.Model.Annotations)
            {
                if (item is RectangleAnnotation)
                {
                    item.MouseDown += Node_MouseDown;
                }
                else if (item is TextAnnotation && item.Tag is SwmmLink)
                {
                    item.MouseDown += Link_MouseDown;
                }
                else if (item.Tag is SwmmNode)
                {
                    item.MouseDown += Node_MouseDown;
                }
            }

            // The lambda routes plot-area clicks on the second plot through the same handler as
            // the first, with plot number 2.
            profilePlot2.Model.MouseDown += (object by, OxyMouseDownEventArgs e) =>
            {
                OnProfilePlotMouseDown(2, e);
            };

            // The earlier TbOnScroll call ran before this model existed, so the new second plot is
            // drawn here for the current time step.
            if (timeDictionary.ContainsKey(tb.Value))
            {
                chart.PlotWseProfile(swmm, 2, profilePlot2.Model, false, timeDictionary[tb.Value]);
            }
        }

        private void Node_MouseDown(object o, OxyMouseDownEventArgs e)
        {
            // Only left clicks select; right and middle clicks are left to the pan and zoom
            // bindings.
            if (e.ChangedButton != OxyMouseButton.Left)
                return;

            var annotation = o as Annotation;

            SwmmNode node = (SwmmNode)annotation.Tag;
            // Redraws the plot without updating its data.
            annotation.PlotModel.InvalidatePlot(false);

            // A plain click sends CLICKED and Ctrl sends DOUBLE_CLICKED; with Shift held no event
            // is sent, but bDragged is still set below.
            if (!e.IsControlDown && !e.IsShiftDown)
            {
                swmm.EventFromPlot(node, null, null, PLOT_ACTION.CLICKED, null);
            }
            else if (e.IsControlDown && !e.IsShiftDown)
            {
                swmm.EventFromPlot(node, null, null, PLOT_ACTION.DOUBLE_CLICKED, null);
            }

            // Tells the plot-level handler that this click has already been handled.
            bDragged = true;
        }

        private void Link_MouseDown(object o, OxyMouseDownEventArgs e)
        {
            if (e.ChangedButton != OxyMouseButton.Left)
                return;

            var annotation = o as Annotation;

            SwmmLink link = (SwmmLink)annotation.Tag;
            annotation.PlotModel.InvalidatePlot(false);

            PLOT_ACTION plotAction = PLOT_ACTION.CLICKED;

            // Unlike the node handler, Shift is not checked here, so Shift and Ctrl+Shift clicks
            // are still sent.
            if (e.IsControlDown)
            {
                plotAction = PLOT_ACTION.DOUBLE_CLICKED;
            }

            swmm.EventFromPlot(null, link, null, plotAction, null);

            bDragged = true;
        }

        private void ProfilePlot1_MouseDown(object o, OxyMouseDownEventArgs e)
        {
            OnProfilePlotMouseDown(1, e);
        }

        #region Profile Plot Clicks

        private void OnProfilePlotMouseDown(int plotNum, OxyMouseDownEventArgs e)
        {
            // a click on a node or link annotation was already handled
            if (bDragged)
            {
                bDragged = false;
                return;
            }

            // Checked after bDragged is cleared, so a right or middle click on the plot area still
            // resets the flag.
            if (e.ChangedButton != OxyMouseButton.Left)
                return;

            PlotView pView = null;

            if (plotNum == 1)
                pView = profilePlot1;
            else
                pView = profilePlot2;

            // Axis 0 is taken as the horizontal axis and axis 1 as the vertical axis when
            // converting the screen position to data coordinates.
            OxyPlot.Axes.Axis rAxis = pView.Model.Axes[0];

            DataPoint dataPoint = rAxis.InverseTransform(e.Position.X, e.Position.Y, pView.Model.Axes[1]);

            // The data point is matched against the links of the clicked plot only, chosen by
            // plotNum.
            SwmmLink linkId = swmm.FindLinkByIntenalPoint(dataPoint.X, dataPoint.Y, plotNum);

            PLOT_ACTION plotAction = PLOT_ACTION.CLICKED;

            if (e.IsControlDown)
            {
                plotAction = PLOT_ACTION.DOUBLE_CLICKED;
            }

            swmm.EventFromPlot(null, linkId, null, plotAction, null);

            // Always redraws the first plot, even when the click came from the second.
            profilePlot1.Model.InvalidatePlot(false);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The components container owns the animation timer, so disposing it also releases the
            // timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void CreateControls()
        {
            this.components = new System.ComponentModel.Container();

            layoutPanel = new TableLayoutPanel();
            profilePlot1 = new PlotView();
            profilePlot2 = new PlotView();
            panel2 = new Panel();
            prevBtn = new Button();
            topLabel = new Label();
            tbTimeLabel = new Label();
            tb = new TrackBar();
            nextBtn = new Button();
            pauseBtn = new Button();
            // Created inside the components container so Dispose cleans it up.
            timer = new Timer(components);

            // Layout is suspended while controls are set up and resumed at the end, so the panels
            // are laid out once with their final settings.
            layoutPanel.SuspendLayout();
            panel2.SuspendLayout();
            tb.BeginInit();
            SuspendLayout();

            // Label
            topLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            topLabel.AutoSize = true;
            topLabel.Location = new System.Drawing.Point(3, 3);
            topLabel.Name = nameof(topLabel);
            topLabel.Size = new System.Drawing.Size(93, 17);
            topLabel.TabIndex = 4;
            topLabel.Text = panelMax;

            // Tack Bar
            tb.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            // AutoSize is off so the trackbar keeps its fixed 32-pixel height beside the 32-pixel
            // buttons.
            tb.AutoSize = false;
            tb.Location = new System.Drawing.Point(45, 22);
            tb.Name = nameof(tb);
            tb.Size = new System.Drawing.Size(414, 32);
            tb.TabIndex = 2;
            // No ticks are drawn, since a long timeline would give one tick per time step.
            tb.TickStyle = System.Windows.Forms.TickStyle.None;

            tbTimeLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            tbTimeLabel.Text = "Time";
            tbTimeLabel.Location = new System.Drawing.Point(102, 3);
            tbTimeLabel.Name = nameof(tbTimeLabel);
            tbTimeLabel.Size = new System.Drawing.Size(300, 17);
            tbTimeLabel.TabIndex = 3;
            tbTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // Buttons
            prevBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            prevBtn.BackColor = System.Drawing.Color.White;
            prevBtn.FlatAppearance.BorderColor = System.Drawing.Color.White;
            prevBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            prevBtn.Image = ImageKeys.Image24;
            prevBtn.Location = new System.Drawing.Point(3, 22);
            prevBtn.Name = nameof(prevBtn);
            prevBtn.Size = new System.Drawing.Size(36, 32);
            prevBtn.TabIndex = 5;
            prevBtn.UseVisualStyleBackColor = false;

            pauseBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            pauseBtn.BackColor = System.Drawing.Color.White;
            pauseBtn.FlatAppearance.BorderColor = System.Drawing.Color.White;
            pauseBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            pauseBtn.Image = ImageKeys.Image22;
            pauseBtn.Location = new System.Drawing.Point(465, 22);
            pauseBtn.Name = nameof(pauseBtn);
            pauseBtn.Size = new System.Drawing.Size(36, 32);
            pauseBtn.TabIndex = 5;
            pauseBtn.UseVisualStyleBackColor = false;

            nextBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            nextBtn.BackColor = System.Drawing.Color.White;
            nextBtn.FlatAppearance.BorderColor = System.Drawing.Color.White;
            nextBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            nextBtn.Image = ImageKeys.Image14;
            nextBtn.Location = new System.Drawing.Point(506, 22);
            nextBtn.Name = nameof(nextBtn);
            nextBtn.Size = new System.Drawing.Size(36, 32);
            nextBtn.TabIndex = 6;
            nextBtn.UseVisualStyleBackColor = false;

            // Panel
            panel2.Controls.Add(pauseBtn);
            panel2.Controls.Add(prevBtn);
            panel2.Controls.Add(nextBtn);
            panel2.Controls.Add(topLabel);
            panel2.Controls.Add(tbTimeLabel);
            panel2.Controls.Add(tb);
            // The button and slider panel fills the fixed-height third row of the layout panel.
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(3, 619);
            panel2.Name = nameof(panel2);
            panel2.Size = new System.Drawing.Size(545, 58);
            panel2.TabIndex = 3;

            profilePlot1.Dock = System.Windows.Forms.DockStyle.Fill;
            profilePlot1.Location = new System.Drawing.Point(3, 3);
            profilePlot1.Name = "profilePlot1";
            profilePlot1.PanCursor = System.Windows.Forms.Cursors.Hand;
            profilePlot1.Size = new System.Drawing.Size(545, 302);
            profilePlot1.TabIndex = 0;
            profilePlot1.Text = "profilePlot1";
            profilePlot1.ZoomHorizontalCursor = System.Windows.Forms.Cursors.SizeWE;
            profilePlot1.ZoomRectangleCursor = System.Windows.Forms.Cursors.SizeNWSE;
            profilePlot1.ZoomVerticalCursor = System.Windows.Forms.Cursors.SizeNS;

            profilePlot2.Dock = System.Windows.Forms.DockStyle.Fill;
            profilePlot2.Location = new System.Drawing.Point(3, 311);
            profilePlot2.Name = "profilePlot2";
            profilePlot2.PanCursor = System.Windows.Forms.Cursors.Hand;
            profilePlot2.Size = new System.Drawing.Size(545, 302);
            profilePlot2.TabIndex = 1;
            profilePlot2.Text = "profilePlot2";
            profilePlot2.ZoomHorizontalCursor = System.Windows.Forms.Cursors.SizeWE;
            profilePlot2.ZoomRectangleCursor = System.Windows.Forms.Cursors.SizeNWSE;
            profilePlot2.ZoomVerticalCursor = System.Windows.Forms.Cursors.SizeNS;

            // Put everything on a layout manager
            layoutPanel.ColumnCount = 1;
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            layoutPanel.Controls.Add(profilePlot1, 0, 0);
            layoutPanel.Controls.Add(profilePlot2, 0, 1);
            layoutPanel.Controls.Add(panel2, 0, 2);
            layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutPanel.Location = new System.Drawing.Point(0, 0);
            layoutPanel.Name = nameof(layoutPanel);
            layoutPanel.RowCount = 3;
            // Both plot rows start at 50 percent; Convert changes these when only one plot is
            // shown.
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            // The third row has a fixed 64-pixel height for the time controls, so resizing only
            // changes the plot rows.
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 64F));
            layoutPanel.Size = new System.Drawing.Size(551, 680);
            layoutPanel.TabIndex = 0;

            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutPanel);
            Name = "UC_Profiles";
            Size = new System.Drawing.Size(551, 680);

            // Layouts resume inner panels first, then the trackbar's init ends, then the control's
            // own layout resumes.
            layoutPanel.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            tb.EndInit();
            ResumeLayout(false);
        }
    }
}
