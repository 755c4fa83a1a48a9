/*
 * Resets the main window to its starting layout and then updates the status label to show whether
 * the current input has been simulated. ResetToStartState sets the splitters and makes the result
 * menu check marks match the static show flags on SwmmNodeResult, SwmmLinkResult and
 * SwmmSubcResult. It then takes one of four paths, chosen by swmmManager.StartType and isEmbedded.
 * Every path except the early-return one ends by calling LoadInputFile, which only sets the colour
 * and text of statusLabel.
 */
using OxyPlot.WindowsForms;
using PropertyGridEx;
using System;
using System.Drawing.Text;
using System.Linq;
using System.Media;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SwmmEngine
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Has the (object, EventArgs) event-handler signature, so it can be wired to a form or
		/// control event as well as called directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ResetToStartState(object b, EventArgs e)
		{
			Services.SplitterDistanceSetter.Set(leftSplitter, Module1.aad<int>(-1821347129));
			Services.SplitterDistanceSetter.Set(contentSplitter, Module1.aac<int>(-1043585205));
			// These check marks are copied from the static show flags, so the node, link and
			// subcatchment result menus match whatever those flags currently hold.
			Services.MenuItemCheckedSetter.Set(nodeDepthMenuItem, SwmmNodeResult.showDepth);
			Services.MenuItemCheckedSetter.Set(nodeHeadMenuItem, SwmmNodeResult.showHead);
			Services.MenuItemCheckedSetter.Set(nodeVolumeMenuItem, SwmmNodeResult.showVolume);
			Services.MenuItemCheckedSetter.Set(nodeLateralFlowMenuItem, SwmmNodeResult.showLatFlow);
			Services.MenuItemCheckedSetter.Set(nodeTotalFlowMenuItem, SwmmNodeResult.showTotFlow);
			Services.MenuItemCheckedSetter.Set(nodeOverflowMenuItem, SwmmNodeResult.showOverFlow);
			Services.MenuItemCheckedSetter.Set(linkFlowMenuItem, SwmmLinkResult.showFlow);
			Services.MenuItemCheckedSetter.Set(linkDepthMenuItem, SwmmLinkResult.showDepth);
			Services.MenuItemCheckedSetter.Set(linkVelocityMenuItem, SwmmLinkResult.showVelocity);
			Services.MenuItemCheckedSetter.Set(linkVolumeMenuItem, SwmmLinkResult.showVolume);
			Services.MenuItemCheckedSetter.Set(linkCapacityMenuItem, SwmmLinkResult.showCapacity);
			Services.MenuItemCheckedSetter.Set(showRainfallMenuItem, SwmmSubcResult.showRainfall);
			Services.MenuItemCheckedSetter.Set(showInfiltrationMenuItem, SwmmSubcResult.showInfil);
			Services.MenuItemCheckedSetter.Set(showEvaporationMenuItem, SwmmSubcResult.showEvap);
			Services.MenuItemCheckedSetter.Set(showRunoffMenuItem, SwmmSubcResult.showRunoff);
			Services.MenuItemCheckedSetter.Set(showSnowMenuItem, SwmmSubcResult.showSnow);
			Services.MenuItemCheckedSetter.Set(showGWFlowMenuItem, SwmmSubcResult.showGWFlow);
			Services.MenuItemCheckedSetter.Set(showGWTableMenuItem, SwmmSubcResult.showGWTable);
			Services.ToolStripItemStateSetters.SetVisible(runSplitButton, Module1.aab<int>(1010301174) != 0);
			Services.ToolStripItemStateSetters.SetVisible(toolbarSeparator, Module1.aaf<int>(1679857412) != 0);
			// On this path the method returns right after applying the view state, so
			// LoadInputFile is never reached and statusLabel keeps its previous colour and text.
			if ((int)swmmManager.StartType == Module1.aaf<int>(-958808601))
			{
				Services.Panel2CollapsedSetter.Set(mainSplitter, Module1.aab<int>(-1437548473) != 0);
				Services.NameAndTextSetters.SetText(this, Module1.aad<string>(237033488));
				ApplyViewState((CONTEXT)Module1.aad<int>(629970644));
				return;
			}
			// In embedded mode, cancelled is set to one Module1 value before OpenProject and to
			// another afterwards, so any code that reads the field while OpenProject is running
			// sees the first value.
			if (isEmbedded)
			{
				cancelled = Module1.aac<int>(1437590068) != 0;
				// Opens the project named by swmmManager.InpFile, passing the event args returned
				// by EmptyEventArgsReader.
				OpenProject(swmmManager.InpFile, Services.EmptyEventArgsReader.Get());
				cancelled = Module1.aad<int>(-2145739673) != 0;
			}
			else if ((int)swmmManager.StartType != 0)
			{
				// Used for any nonzero StartType that did not match the early-return value, when
				// the form is not embedded; the view state is applied only after the tree, profile
				// menus and controls have been rebuilt.
				BuildProjectTree();
				RebuildProfileMenus();
				ConfigureProjectControls();
				ApplyViewState((CONTEXT)Module1.aad<int>(1079991251));
			}
			else
			{
				// With StartType zero, the toolbar buttons, drop-downs and separators are shown or
				// hidden one by one from Module1 values.
				Services.ToolStripItemStateSetters.SetVisible(mapViewButton, Module1.aab<int>(1010301174) != 0);
				Services.ToolStripItemStateSetters.SetVisible(profileViewButton, Module1.aac<int>(-1080427285) != 0);
				Services.ToolStripItemStateSetters.SetVisible(loadViewButton, Module1.aae<int>(1663788148) != 0);
				Services.ToolStripItemStateSetters.SetVisible(runViewButton, Module1.aae<int>(1663788148) != 0);
				Services.ToolStripItemStateSetters.SetVisible(secondProfileViewButton, Module1.aac<int>(-1080427285) != 0);
				Services.ToolStripItemStateSetters.SetVisible(helpDropDown2, Module1.aac<int>(-1080427285) != 0);
				Services.ToolStripItemStateSetters.SetVisible(helpDropDown, Module1.aab<int>(1010301174) != 0);
				Services.ToolStripItemStateSetters.SetVisible(scenariosDropDown, Module1.aab<int>(1010301174) != 0);
				Services.ToolStripItemStateSetters.SetVisible(statusLabel, Module1.aac<int>(-1080427285) != 0);
				Services.ToolStripItemStateSetters.SetVisible(helpSeparator, Module1.aad<int>(-2145739673) != 0);
				Services.ToolStripItemStateSetters.SetVisible(toolbarSeparator, Module1.aab<int>(1010301174) != 0);
				// One flag enables or disables the three result drop-downs and toolsDropDown2
				// together, so they always share the same state.
				bool showDropDowns = Module1.aae<int>(1663788148) != 0;
				Services.ToolStripItemStateSetters.SetEnabled(subcResultsDropDown, showDropDowns);
				Services.ToolStripItemStateSetters.SetEnabled(linkResultsDropDown, showDropDowns);
				Services.ToolStripItemStateSetters.SetEnabled(nodeResultsDropDown, showDropDowns);
				Services.ToolStripItemStateSetters.SetEnabled(toolsDropDown2, showDropDowns);
				// Layout of mainToolStrip is resumed only after all the visibility and enabled
				// changes above have been made.
				Services.LayoutResumer.ResumeLayout(mainToolStrip, Module1.aae<int>(1663788148) != 0);
				Services.Panel2CollapsedSetter.Set(contentSplitter, Module1.aaf<int>(-958808601) != 0);
				// The layer check marks are set only when a map view exists; each is checked when
				// its swmmManager MapLay setting equals the Module1 value it is compared with.
				if (mapView != null)
				{
					Services.MenuItemCheckedSetter.Set(gagesLayerMenuItem, swmmManager.MapLayGages == Module1.aad<int>(86341554));
					Services.MenuItemCheckedSetter.Set(nodesLayerMenuItem, swmmManager.MapLayNodes == Module1.aac<int>(1437590068));
					Services.MenuItemCheckedSetter.Set(linksLayerMenuItem, swmmManager.MapLayLinks == Module1.aae<int>(20252753));
					Services.MenuItemCheckedSetter.Set(subcatchmentsLayerMenuItem, swmmManager.MapLaySubcs == Module1.aae<int>(20252753));
					Services.MenuItemCheckedSetter.Set(backdropLayerMenuItem, swmmManager.MapLayBks == Module1.aab<int>(-1437548473));
				}
			}
			LoadInputFile();
		}

		/// <summary>
		/// Loads nothing: depending on swmmManager.IsInpSimulated, it sets statusLabel to one of
		/// two back-colour and text pairs, each built from Module1 values.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadInputFile()
		{
			if (swmmManager.IsInpSimulated)
			{
				// The back colour is made from four Module1 integers passed to
				// ArgbColorFactory.FromArgb.
				Services.ToolStripItemColorSetters.SetBackColor(statusLabel, Services.ArgbColorFactory.FromArgb(Module1.aaf<int>(-944075092), Module1.aaf<int>(1679857412), Module1.aae<int>(-333683181), Module1.aae<int>(1663788148)));
				Services.ToolStripItemTextSetter.Set(statusLabel, Module1.aaf<string>(1580186645));
			}
			else
			{
				Services.ToolStripItemColorSetters.SetBackColor(statusLabel, Services.ArgbColorFactory.FromArgb(Module1.aab<int>(1201200910), Module1.aae<int>(-333683181), Module1.aab<int>(1010301174), Module1.aac<int>(-1080427285)));
				Services.ToolStripItemTextSetter.Set(statusLabel, Module1.aab<string>(-676752808));
			}
		}
	}
}
