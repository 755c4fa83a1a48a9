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
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OpenHelpPage(object b, EventArgs e)
		{
			Services.StreamChi.First(leftSplitter, Module1.aad<int>(-1821347129));
			Services.StreamChi.First(contentSplitter, Module1.aac<int>(-1043585205));
			// Each result menu item is ticked from the matching static flag for node, link or
			// subcatchment results.
			Services.db.bmt(newMenuItem, SwmmNodeResult.showDepth);
			Services.db.bmt(nodeHeadMenuItem, SwmmNodeResult.showHead);
			Services.db.bmt(closeMenuItem, SwmmNodeResult.showVolume);
			Services.db.bmt(nodeLateralFlowMenuItem, SwmmNodeResult.showLatFlow);
			Services.db.bmt(nodeTotalFlowMenuItem, SwmmNodeResult.showTotFlow);
			Services.db.bmt(nodeOverflowMenuItem, SwmmNodeResult.showOverFlow);
			Services.db.bmt(linkFlowMenuItem, SwmmLinkResult.showFlow);
			Services.db.bmt(cutMenuItem, SwmmLinkResult.showDepth);
			Services.db.bmt(deleteMenuItem, SwmmLinkResult.showVelocity);
			Services.db.bmt(linkVolumeMenuItem, SwmmLinkResult.showVolume);
			Services.db.bmt(duplicateMenuItem, SwmmLinkResult.showCapacity);
			Services.db.bmt(selectAllMenuItem, SwmmSubcResult.showRainfall);
			Services.db.bmt(findMenuItem, SwmmSubcResult.showInfil);
			Services.db.bmt(replaceMenuItem, SwmmSubcResult.showEvap);
			Services.db.bmt(runMenuItem, SwmmSubcResult.showRunoff);
			Services.db.bmt(showSnowMenuItem, SwmmSubcResult.showSnow);
			Services.db.bmt(showGWFlowMenuItem, SwmmSubcResult.showGWFlow);
			Services.db.bmt(fitMenuItem, SwmmSubcResult.showGWTable);
			Services.du.bnv(runSplitButton, Module1.aab<int>(1010301174) != 0);
			Services.du.bnv(toolbarSeparator, Module1.aaf<int>(1679857412) != 0);
			// In this start mode the method returns here, so neither the project opening/tree
			// building below nor LoadInputFile runs and the status label is left as it was.
			if ((int)swmmManager.StartType == Module1.aaf<int>(-958808601))
			{
				Services.fh.brl(mainSplitter, Module1.aab<int>(-1437548473) != 0);
				Services.LabelControls.bps(this, Module1.aad<string>(237033488));
				ApplyViewState((CONTEXT)Module1.aad<int>(629970644));
				return;
			}
			// An embedded start takes precedence over StartType: the project file held by the
			// manager is opened directly instead of building the tree.
			if (isEmbedded)
			{
				// The cancelled flag is raised only for the duration of OpenProject and lowered
				// right after, so handlers reacting to control changes during the open can tell
				// they were triggered by loading.
				cancelled = Module1.aac<int>(1437590068) != 0;
				OpenProject(swmmManager.InpFile, Services.mz.cej());
				cancelled = Module1.aad<int>(-2145739673) != 0;
			}
			else if ((int)swmmManager.StartType != 0)
			{
				// The tree is built before the profile menus and project controls are set, and the
				// view state is applied last, after those controls exist.
				BuildProjectTree();
				RebuildProfileMenus();
				ConfigureProjectControls();
				ApplyViewState((CONTEXT)Module1.aad<int>(1079991251));
			}
			else
			{
				Services.du.bnv(dataButton, Module1.aab<int>(1010301174) != 0);
				Services.du.bnv(exportButton, Module1.aac<int>(-1080427285) != 0);
				Services.du.bnv(mapButton, Module1.aae<int>(1663788148) != 0);
				Services.du.bnv(helpButton, Module1.aae<int>(1663788148) != 0);
				Services.du.bnv(printButton, Module1.aac<int>(-1080427285) != 0);
				Services.du.bnv(helpDropDown2, Module1.aac<int>(-1080427285) != 0);
				Services.du.bnv(helpDropDown, Module1.aab<int>(1010301174) != 0);
				Services.du.bnv(exportDropDown, Module1.aab<int>(1010301174) != 0);
				Services.du.bnv(statusLabel, Module1.aac<int>(-1080427285) != 0);
				Services.du.bnv(helpSeparator, Module1.aad<int>(-2145739673) != 0);
				Services.du.bnv(toolbarSeparator, Module1.aab<int>(1010301174) != 0);
				bool showDropDowns = Module1.aae<int>(1663788148) != 0;
				Services.du.bny(graphDropDown, showDropDowns);
				Services.du.bny(legendDropDown, showDropDowns);
				Services.du.bny(layerDropDown, showDropDowns);
				Services.du.bny(toolsDropDown2, showDropDowns);
				Services.MapTau.First(mainToolStrip, Module1.aae<int>(1663788148) != 0);
				Services.fh.brl(contentSplitter, Module1.aaf<int>(-958808601) != 0);
				// Map layer menu items are only ticked when a map view exists; each tick mirrors
				// the matching layer value stored in the manager.
				if (mapView != null)
				{
					Services.db.bmt(bucketsMenuItem, swmmManager.MapLayGages == Module1.aad<int>(86341554));
					Services.db.bmt(gagesMenuItem, swmmManager.MapLayNodes == Module1.aac<int>(1437590068));
					Services.db.bmt(filterMenuItem, swmmManager.MapLayLinks == Module1.aae<int>(20252753));
					Services.db.bmt(groupMenuItem, swmmManager.MapLaySubcs == Module1.aae<int>(20252753));
					Services.db.bmt(backdropLayerMenuItem, swmmManager.MapLayBks == Module1.aab<int>(-1437548473));
				}
			}
			LoadInputFile();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadInputFile()
		{
			// The status label's colour and text tell whether the current input file has already
			// been simulated.
			if (swmmManager.IsInpSimulated)
			{
				Services.eg.bpc(statusLabel, Services.RecordTau.Instance(Module1.aaf<int>(-944075092), Module1.aaf<int>(1679857412), Module1.aae<int>(-333683181), Module1.aae<int>(1663788148)));
				Services.NodeXi.First(statusLabel, Module1.aaf<string>(1580186645));
			}
			else
			{
				Services.eg.bpc(statusLabel, Services.RecordTau.Instance(Module1.aab<int>(1201200910), Module1.aae<int>(-333683181), Module1.aab<int>(1010301174), Module1.aac<int>(-1080427285)));
				Services.NodeXi.First(statusLabel, Module1.aab<string>(-676752808));
			}
		}
	}
}
