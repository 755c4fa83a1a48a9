/*
 * Switches the form's layout to match a CONTEXT value. ApplyViewState stores the context, then
 * sets the checked look of the five view buttons through SetButtonState, the property label text,
 * which splitter panels are collapsed and which toolbar items are enabled. Each handled context
 * empties the second panel of mainSplit and then fills it with what that context needs: a chart
 * picked from the navigation tree selection, the profiles view, or a report. Every flag, text and
 * size is read through Module1 lookups, so the concrete settings are not spelled out here. A
 * context that matches no branch only updates the stored context field.
 */
using Services;
using OxyPlot;
using OxyPlot.WindowsForms;
using OxyPlot.Axes;
using OxyPlot.Series;
using System.Drawing;
using System.Windows.Forms;

namespace SwmmEngine
{
    public partial class MainForm : Form
    {
        private ToolStripMenuItem swmmPathMenuItem;
        /// <summary>
        /// The field initializer creates this drop-down as soon as the form object is constructed,
        /// before any constructor body runs.
        /// </summary>
        private ToolStripDropDownButton removeProfileDropDown = new ToolStripDropDownButton();
        /// <summary>
        /// Each branch ends in a return, so at most one layout is applied per call. The context is
        /// compared as an int against looked-up values, so the order of the if tests decides which
        /// branch runs if two lookups give the same number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyViewState(CONTEXT context)
        {
            // The context is stored before any test, so even a value that no branch handles is
            // remembered.
            this.context = context;

            // In this branch ShowMapPanel is also called, and the map and chart toolbar items are
            // switched on or off together.
            if ((int)context == Module1.aab<int>(-1785639406))
            {
                Services.Panel2CollapsedSetter.Set.Invoke(mainSplit, Module1.aab<int>(1010301174) != 0);
                SetButtonState(mapViewButton, Module1.aad<int>(86341554) != 0);
                SetButtonState(profileViewButton, Module1.aab<int>(1010301174) != 0);
                SetButtonState(loadViewButton, Module1.aab<int>(1010301174) != 0);
                SetButtonState(runViewButton, Module1.aaf<int>(1679857412) != 0);
                SetButtonState(secondProfileViewButton, Module1.aaf<int>(1679857412) != 0);
                Services.ToolStripItemTextSetter.Set.Invoke(propertyLabel, Module1.aac<string>(1401016196));

                // One flag drives all five of these items, so they always end up enabled or
                // disabled together.
                bool menuState = Module1.aaf<int>(-958808601) != 0;
                Services.ToolStripItemStateSetters.SetEnabled(floodingButton, menuState);
                Services.ToolStripItemStateSetters.SetEnabled(chartDropDown, menuState);
                Services.ToolStripItemStateSetters.SetEnabled(plotSettingsButton, menuState);
                Services.ToolStripItemStateSetters.SetEnabled(mapDropDown, menuState);
                Services.ToolStripItemStateSetters.SetEnabled(mapLayersDropDown, menuState);

                // The compare drop-down and the compare button share a single flag.
                bool compareState = Module1.aae<int>(1663788148) != 0;
                Services.ToolStripItemStateSetters.SetEnabled(compareDropDown, compareState);
                Services.ToolStripItemStateSetters.SetEnabled(compareButton, compareState);

                Services.Panel2CollapsedSetter.Set.Invoke(contentSplitter, Module1.aab<int>(-1437548473) != 0);
                Services.Panel2CollapsedSetter.Set.Invoke(leftSplitter, Module1.aad<int>(-2145739673) != 0);
                // Panel2 of mainSplit is cleared in every handled branch before anything is added,
                // so a control from the previous view never stays beside the new one.
                Services.ChildControlClearer.Clear.Invoke(Services.ChildControls.Get.Invoke(Services.SplitterPanels.Panel2.Invoke(mainSplit)));
                // EventFromPlot receives nulls for every argument except a PLOT_ACTION cast from a
                // looked-up number, so the action value alone decides what it does.
                EventFromPlot(null, null, null, (PLOT_ACTION)Module1.aae<int>(1663788148), null);
                ShowMapPanel(Module1.aae<int>(1663788148) != 0);
                return;
            }

            // This branch puts a chart into Panel2 only when a tree node is selected. With no
            // selection the panel stays empty.
            if ((int)context == Module1.aac<int>(1437590068))
            {
                Services.Panel2CollapsedSetter.Set.Invoke(mainSplit, Module1.aab<int>(-1437548473) != 0);
                SetButtonState(mapViewButton, Module1.aab<int>(1010301174) != 0);
                SetButtonState(profileViewButton, Module1.aab<int>(-1437548473) != 0);
                SetButtonState(loadViewButton, Module1.aaf<int>(1679857412) != 0);
                SetButtonState(runViewButton, Module1.aab<int>(1010301174) != 0);
                SetButtonState(secondProfileViewButton, Module1.aad<int>(-2145739673) != 0);
                Services.ToolStripItemTextSetter.Set.Invoke(propertyLabel, Module1.aab<string>(-87303117));
                Services.Panel2CollapsedSetter.Set.Invoke(contentSplitter, Module1.aaf<int>(1679857412) != 0);
                Services.Panel2CollapsedSetter.Set.Invoke(leftSplitter, Module1.aae<int>(1663788148) != 0);
                Services.ChildControlClearer.Clear.Invoke(Services.ChildControls.Get.Invoke(Services.SplitterPanels.Panel2.Invoke(mainSplit)));

                if (Services.SelectedNodeReader.Get.Invoke(navigationTree) != null)
                {
                    // When the selected node's level equals a looked-up value, its grandparent
                    // picks the chart. Otherwise only a node whose parent is subcatchmentsNode
                    // adds subcChart, and any other selection leaves the panel empty.
                    if (Services.NodeLevelReader.Get.Invoke(Services.SelectedNodeReader.Get.Invoke(navigationTree)) == Module1.aab<int>(561153815))
                    {
                        // The chart is chosen by the selected node's grandparent. If that is
                        // neither the nodes nor the links node, no chart is added.
                        if (Services.NodeParentReader.Get.Invoke(Services.NodeParentReader.Get.Invoke(Services.SelectedNodeReader.Get.Invoke(navigationTree))) == nodesNode)
                        {
                            Services.ChildControlAdder.Add.Invoke(Services.ChildControls.Get.Invoke(Services.SplitterPanels.Panel2.Invoke(mainSplit)), nodeChart);
                        }
                        else if (Services.NodeParentReader.Get.Invoke(Services.NodeParentReader.Get.Invoke(Services.SelectedNodeReader.Get.Invoke(navigationTree))) == linksNode)
                        {
                            Services.ChildControlAdder.Add.Invoke(Services.ChildControls.Get.Invoke(Services.SplitterPanels.Panel2.Invoke(mainSplit)), linkChart);
                        }
                    }
                    else if (Services.NodeParentReader.Get.Invoke(Services.SelectedNodeReader.Get.Invoke(navigationTree)) == subcatchmentsNode)
                    {
                        Services.ChildControlAdder.Add.Invoke(Services.ChildControls.Get.Invoke(Services.SplitterPanels.Panel2.Invoke(mainSplit)), subcChart);
                    }
                }

                EventFromPlot(null, null, null, (PLOT_ACTION)Module1.aad<int>(-2145739673), null);
                return;
            }

            // Here the chart and compare items share one flag, while flooding and the map
            // drop-downs share another. This is a different grouping from the first branch.
            if ((int)context == Module1.aae<int>(-515495007))
            {
                Services.Panel2CollapsedSetter.Set.Invoke(mainSplit, Module1.aae<int>(1663788148) != 0);
                SetButtonState(mapViewButton, Module1.aaf<int>(1679857412) != 0);
                SetButtonState(profileViewButton, Module1.aac<int>(-1080427285) != 0);
                SetButtonState(loadViewButton, Module1.aaf<int>(-958808601) != 0);
                SetButtonState(runViewButton, Module1.aab<int>(1010301174) != 0);
                SetButtonState(secondProfileViewButton, Module1.aad<int>(-2145739673) != 0);
                Services.ToolStripItemTextSetter.Set.Invoke(propertyLabel, Module1.aae<string>(-2027691017));

                bool chartState = Module1.aaf<int>(-958808601) != 0;
                Services.ToolStripItemStateSetters.SetEnabled(plotSettingsButton, chartState);
                Services.ToolStripItemStateSetters.SetEnabled(chartDropDown, chartState);
                Services.ToolStripItemStateSetters.SetEnabled(compareDropDown, chartState);
                Services.ToolStripItemStateSetters.SetEnabled(compareButton, chartState);

                bool mapState = Module1.aac<int>(-1080427285) != 0;
                Services.ToolStripItemStateSetters.SetEnabled(floodingButton, mapState);
                Services.ToolStripItemStateSetters.SetEnabled(mapDropDown, mapState);
                Services.ToolStripItemStateSetters.SetEnabled(mapLayersDropDown, mapState);

                Services.Panel2CollapsedSetter.Set.Invoke(contentSplitter, Module1.aad<int>(86341554) != 0);
                Services.Panel2CollapsedSetter.Set.Invoke(leftSplitter, Module1.aab<int>(1010301174) != 0);
                Services.ChildControlClearer.Clear.Invoke(Services.ChildControls.Get.Invoke(Services.SplitterPanels.Panel2.Invoke(mainSplit)));

                // If profilesView has not been created, the panel is left empty. Otherwise it is
                // added first and then refreshed with UpdateView.
                if (profilesView != null)
                {
                    Services.ChildControlAdder.Add.Invoke(Services.ChildControls.Get.Invoke(Services.SplitterPanels.Panel2.Invoke(mainSplit)), profilesView);
                    profilesView.UpdateView();
                }

                EventFromPlot(null, null, null, (PLOT_ACTION)Module1.aae<int>(1663788148), null);
                return;
            }

            // Only two more context values are handled below. Any other value returns here with
            // nothing changed except the stored context.
            if ((int)context != Module1.aad<int>(629970644) && (int)context != Module1.aac<int>(1142774945))
                return;

            Services.Panel2CollapsedSetter.Set.Invoke(mainSplit, Module1.aab<int>(-1437548473) != 0);
            SetButtonState(mapViewButton, Module1.aab<int>(1010301174) != 0);
            SetButtonState(profileViewButton, Module1.aab<int>(1010301174) != 0);
            SetButtonState(loadViewButton, Module1.aab<int>(1010301174) != 0);

            // The run and second profile buttons get different checked states depending on which
            // of the two remaining contexts is active. The other buttons are set the same way for
            // both.
            if ((int)context != Module1.aaf<int>(-922901747))
            {
                SetButtonState(runViewButton, Module1.aaf<int>(1679857412) != 0);
                SetButtonState(secondProfileViewButton, Module1.aad<int>(86341554) != 0);
            }
            else
            {
                SetButtonState(runViewButton, Module1.aac<int>(1437590068) != 0);
                SetButtonState(secondProfileViewButton, Module1.aad<int>(-2145739673) != 0);
            }

            // contentSplitter is not touched in these two contexts, so it keeps whatever collapsed
            // state the previous view left.
            Services.Panel2CollapsedSetter.Set.Invoke(leftSplitter, Module1.aad<int>(86341554) != 0);
            Services.ChildControlClearer.Clear.Invoke(Services.ChildControls.Get.Invoke(Services.SplitterPanels.Panel2.Invoke(mainSplit)));

            // A report is shown only when the text differs from a looked-up string. mainReport is
            // built once with the Txt_RPT value at that moment. Later calls reuse it and do not
            // pass the current text again; they only reset its dock style and call Init.
            if ((int)context == Module1.aaf<int>(-922901747) && StringTests.AreDifferent.Invoke(swmmManager.Txt_RPT, Module1.aab<string>(-87303117)))
            {
                if (mainReport == null)
                    mainReport = new UC_Report(context, swmmManager.Txt_RPT);
                Services.DockSetter.Set.Invoke(mainReport, (DockStyle)Module1.aae<int>(-1223718126));
                mainReport.Init();
                Services.ChildControlAdder.Add.Invoke(Services.ChildControls.Get.Invoke(Services.SplitterPanels.Panel2.Invoke(mainSplit)), mainReport);
                // This return keeps the INP test below from also running after the RPT report has
                // been added.
                return;
            }

            // Same pattern as the RPT report, but built from Txt_INP.
            if ((int)context == Module1.aaf<int>(769306390) && StringTests.AreDifferent.Invoke(swmmManager.Txt_INP, Module1.aaf<string>(1825094787)))
            {
                if (inpReport == null)
                    inpReport = new UC_Report(context, swmmManager.Txt_INP);
                Services.DockSetter.Set.Invoke(inpReport, (DockStyle)Module1.aab<int>(2110708744));
                // SwmmPtr is assigned on every call, not only when the report is first created,
                // and it is set before Init runs.
                inpReport.SwmmPtr = swmmManager;
                inpReport.Init();
                Services.ChildControlAdder.Add.Invoke(Services.ChildControls.Get.Invoke(Services.SplitterPanels.Panel2.Invoke(mainSplit)), inpReport);
            }
        }

        /// <summary>
        /// SetButtonState marks a view button as checked or unchecked and restyles it to match.
        /// When e is true, the button gets a translucent ControlDark back color, a font in the
        /// form's family with one looked-up size and style, and HighlightText as its fore color.
        /// When e is false, it gets a Window-based back color, a second size and style, and
        /// ControlText.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetButtonState(ToolStripButton b, bool e)
        {
            Services.ToolStripButtonCheckedSetter.Set.Invoke(b, e);
            // Despite its name, font holds the back color. Both cases build it from a system color
            // with a looked-up alpha value.
            Color font = e ? Services.AlphaColorFactory.FromAlpha.Invoke(Module1.aac<int>(-2107099298), Services.SystemColorReader.ControlDark.Invoke()) : Services.AlphaColorFactory.FromAlpha.Invoke(Module1.aaf<int>(526252085), Services.SystemColorReader.Window.Invoke());
            Services.ToolStripItemColorSetters.SetBackColor(b, font);

            // A new Font is created on every call from the form's current font family, so a later
            // change to the form's font carries over the next time a button is restyled.
            Services.ToolStripItemFontSetter.Set(b, e ? Services.FamilyFontFactory.Create.Invoke(Services.FontFamilyReader.Get.Invoke(Services.FontReader.Get.Invoke(this)), Module1.aab<float>(-224802170), (System.Drawing.FontStyle)Module1.aae<int>(20252753)) : Services.FamilyFontFactory.Create.Invoke(Services.FontFamilyReader.Get.Invoke(Services.FontReader.Get.Invoke(this)), Module1.aac<float>(-893299356), (System.Drawing.FontStyle)Module1.aab<int>(1010301174)));

            Services.ToolStripItemColorSetters.SetForeColor(b, e ? Services.SystemColorReader.HighlightText() : Services.SystemColorReader.ControlText.Invoke());
        }
    }
}
