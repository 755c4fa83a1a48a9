/*
 * Translates the captions on the main window in place. Each listed label, group, tab, menu entry,
 * tool button and the form itself has its current text read, passed through the translator's
 * TrMsg, and written back to the same item. Reading and writing go through a pair of delegate
 * holders chosen by the item's kind, with one pair each for tool strip items, the one tab page and
 * ordinary controls. The only state shared is the translator field, plus a settings field used by
 * a second method that joins a looked-up string with the configured decimals count.
 */
namespace Lamina
{
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using App.Singletons;

    public partial class MainForm : Form
    {
        /// <summary>
        /// Runs one straight sequence with no branching or loops. The text handed to TrMsg is
        /// whatever the item shows at call time, so a second call passes the already translated
        /// text as input rather than the designer text. An exception from any reader, TrMsg call or
        /// setter ends the method there. Entries before it stay translated and entries after it
        /// keep their old text.
        /// </summary>
        private void ApplyStateUpdates()
        {
            // Menu entries use the ToolStripItem reader and setter because in Windows Forms a
            // ToolStripItem does not derive from Control. Read and write on one line must use the
            // same pair and the same item so the translated text lands where it came from.
            ToolStripItemTextSetter.SetText.Invoke(this.ShowLabelsMenu, this.translator.TrMsg(ToolStripItemTextReader.ReadText.Invoke(this.ShowLabelsMenu)));
            ToolStripItemTextSetter.SetText.Invoke(this.VolumeSecondaMenu, this.translator.TrMsg(ToolStripItemTextReader.ReadText.Invoke(this.VolumeSecondaMenu)));
            ToolStripItemTextSetter.SetText.Invoke(this.ShowQuMenu, this.translator.TrMsg(ToolStripItemTextReader.ReadText.Invoke(this.ShowQuMenu)));
            ToolStripItemTextSetter.SetText.Invoke(this.ShowVolumesMenu, this.translator.TrMsg(ToolStripItemTextReader.ReadText.Invoke(this.ShowVolumesMenu)));
            // Controls take the Control pair: the reader yields the control's current text, TrMsg
            // maps it, and the setter stores the result back. A new control is added with one line
            // of this shape, naming the control twice, once to read and once to write.
            ControlTextSetter.SetText.Invoke(this.SharedInputsGroup, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.SharedInputsGroup)));
            ControlTextSetter.SetText.Invoke(this.inputLabel1, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.inputLabel1)));
            ControlTextSetter.SetText.Invoke(this.toolStrip, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.toolStrip)));
            ControlTextSetter.SetText.Invoke(this.kinematicFlowLabel, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.kinematicFlowLabel)));
            ControlTextSetter.SetText.Invoke(this.settingsLabel16, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.settingsLabel16)));
            ControlTextSetter.SetText.Invoke(this.settingsLabel15, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.settingsLabel15)));
            ControlTextSetter.SetText.Invoke(this.inputLabel19, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.inputLabel19)));
            ControlTextSetter.SetText.Invoke(this.settingsLabel12, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.settingsLabel12)));
            // VolumeMetercuboMenu sits apart from VolumeSecondaMenu above; each line reads and
            // writes only its own item, so where a line sits in this list has no effect on the
            // result.
            ToolStripItemTextSetter.SetText.Invoke(this.VolumeMetercuboMenu, this.translator.TrMsg(ToolStripItemTextReader.ReadText.Invoke(this.VolumeMetercuboMenu)));
            ControlTextSetter.SetText.Invoke(this.reservoirTempoLabel, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.reservoirTempoLabel)));
            ControlTextSetter.SetText.Invoke(this.kinematicTitleLabel, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.kinematicTitleLabel)));
            ControlTextSetter.SetText.Invoke(this.reservoirTitleLabel, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.reservoirTitleLabel)));
            ControlTextSetter.SetText.Invoke(this.reservoirFlowLabel, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.reservoirFlowLabel)));
            ControlTextSetter.SetText.Invoke(this.settingsLabel10, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.settingsLabel10)));
            ControlTextSetter.SetText.Invoke(this.outputLabel1, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.outputLabel1)));
            ControlTextSetter.SetText.Invoke(this.settingsLabel8, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.settingsLabel8)));
            ControlTextSetter.SetText.Invoke(this.outputLabel8, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.outputLabel8)));
            ControlTextSetter.SetText.Invoke(this.inputLabel16, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.inputLabel16)));
            // Each line names its item twice. If the two names differ, for example toolsSaveItem
            // read and toolsCheckItem written, the first item's caption is translated onto the
            // second and the second's own caption is lost.
            ToolStripItemTextSetter.SetText.Invoke(this.toolsSaveItem, this.translator.TrMsg(ToolStripItemTextReader.ReadText.Invoke(this.toolsSaveItem)));
            ToolStripItemTextSetter.SetText.Invoke(this.toolsCheckItem, this.translator.TrMsg(ToolStripItemTextReader.ReadText.Invoke(this.toolsCheckItem)));
            ControlTextSetter.SetText.Invoke(this.detailLabel5, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.detailLabel5)));
            ControlTextSetter.SetText.Invoke(this.imageLabel2, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.imageLabel2)));
            // RoutingTab is the one entry that uses its own reader and writer pair instead of the
            // control pair. A new caption source of the same kind needs the same pair, not the
            // generic control one.
            TabPageTextSetter.SetText.Invoke(this.RoutingTab, this.translator.TrMsg(TabPageTextReader.ReadText.Invoke(this.RoutingTab)));
            // statusLabel3 to statusLabel6 are handled here and statusLabel2 further down. Each is
            // translated from its own current text, so the split does not matter.
            ControlTextSetter.SetText.Invoke(this.statusLabel3, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.statusLabel3)));
            ControlTextSetter.SetText.Invoke(this.statusLabel4, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.statusLabel4)));
            ControlTextSetter.SetText.Invoke(this.statusLabel5, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.statusLabel5)));
            ControlTextSetter.SetText.Invoke(this.statusLabel6, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.statusLabel6)));
            ToolStripItemTextSetter.SetText.Invoke(this.toolsOpenItem, this.translator.TrMsg(ToolStripItemTextReader.ReadText.Invoke(this.toolsOpenItem)));
            ControlTextSetter.SetText.Invoke(this.settingsLabel9, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.settingsLabel9)));
            ControlTextSetter.SetText.Invoke(this.detailLabel4, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.detailLabel4)));
            // SolePioggeTab goes through the general control reader and setter, unlike RoutingTab. A
            // change to one tab's path does not carry over to the other.
            ControlTextSetter.SetText.Invoke(this.SolePioggeTab, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.SolePioggeTab)));
            ControlTextSetter.SetText.Invoke(this.kinematicUnitLabel, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.kinematicUnitLabel)));
            ControlTextSetter.SetText.Invoke(this.inputLabel4, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.inputLabel4)));
            ControlTextSetter.SetText.Invoke(this.settingsLabel13, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.settingsLabel13)));
            ToolStripItemTextSetter.SetText.Invoke(this.viewMenuButton, this.translator.TrMsg(ToolStripItemTextReader.ReadText.Invoke(this.viewMenuButton)));
            ToolStripItemTextSetter.SetText.Invoke(this.optionsMenuButton, this.translator.TrMsg(ToolStripItemTextReader.ReadText.Invoke(this.optionsMenuButton)));
            // Top-level entries such as fileMenuItem and zoomMenuItem are translated only for
            // their own caption. Nothing here walks an item's child entries, so every child needs
            // its own line.
            ToolStripItemTextSetter.SetText.Invoke(this.fileMenuItem, this.translator.TrMsg(ToolStripItemTextReader.ReadText.Invoke(this.fileMenuItem)));
            ControlTextSetter.SetText.Invoke(this.inputLabel7, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.inputLabel7)));
            ToolStripItemTextSetter.SetText.Invoke(this.zoomMenuItem, this.translator.TrMsg(ToolStripItemTextReader.ReadText.Invoke(this.zoomMenuItem)));
            ToolStripItemTextSetter.SetText.Invoke(this.TimeMinutesMenu, this.translator.TrMsg(ToolStripItemTextReader.ReadText.Invoke(this.TimeMinutesMenu)));
            ControlTextSetter.SetText.Invoke(this.outputLabel7, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.outputLabel7)));
            ControlTextSetter.SetText.Invoke(this.detailLabel7, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.detailLabel7)));
            ToolStripItemTextSetter.SetText.Invoke(this.toolsMenuButton, this.translator.TrMsg(ToolStripItemTextReader.ReadText.Invoke(this.toolsMenuButton)));
            ControlTextSetter.SetText.Invoke(this.reservoirStatusLabel, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.reservoirStatusLabel)));
            ControlTextSetter.SetText.Invoke(this.outputLabel4, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.outputLabel4)));
            ControlTextSetter.SetText.Invoke(this.outputLabel5, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.outputLabel5)));
            ControlTextSetter.SetText.Invoke(this.outputLabel10, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.outputLabel10)));
            ControlTextSetter.SetText.Invoke(this.detailLabel1, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.detailLabel1)));
            ControlTextSetter.SetText.Invoke(this.inputLabel12, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.inputLabel12)));
            ControlTextSetter.SetText.Invoke(this.inputLabel14, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.inputLabel14)));
            ControlTextSetter.SetText.Invoke(this.inputLabel10, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.inputLabel10)));
            ControlTextSetter.SetText.Invoke(this.inputLabel20, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.inputLabel20)));
            ToolStripItemTextSetter.SetText.Invoke(this.ShowInletMenu, this.translator.TrMsg(ToolStripItemTextReader.ReadText.Invoke(this.ShowInletMenu)));
            ControlTextSetter.SetText.Invoke(this.outletGroup, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.outletGroup)));
            ToolStripItemTextSetter.SetText.Invoke(this.ShowHeightsMenu, this.translator.TrMsg(ToolStripItemTextReader.ReadText.Invoke(this.ShowHeightsMenu)));
            ToolStripItemTextSetter.SetText.Invoke(this.ShowOutletMenu, this.translator.TrMsg(ToolStripItemTextReader.ReadText.Invoke(this.ShowOutletMenu)));
            ControlTextSetter.SetText.Invoke(this.settingsLabel17, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.settingsLabel17)));
            ControlTextSetter.SetText.Invoke(this.resultLabel2, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.resultLabel2)));
            ToolStripItemTextSetter.SetText.Invoke(this.TimeSecondsMenu, this.translator.TrMsg(ToolStripItemTextReader.ReadText.Invoke(this.TimeSecondsMenu)));
            ControlTextSetter.SetText.Invoke(this.detailLabel3, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.detailLabel3)));
            ControlTextSetter.SetText.Invoke(this.outputLabel3, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.outputLabel3)));
            ControlTextSetter.SetText.Invoke(this.inputLabel2, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.inputLabel2)));
            // Setting a container's text changes only its own caption, so inflowGroup and
            // outletGroup are listed alongside, not instead of, the labels they hold.
            ControlTextSetter.SetText.Invoke(this.inflowGroup, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.inflowGroup)));
            ControlTextSetter.SetText.Invoke(this.inputLabel13, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.inputLabel13)));
            ControlTextSetter.SetText.Invoke(this.inputLabel5, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.inputLabel5)));
            ControlTextSetter.SetText.Invoke(this.inputLabel18, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.inputLabel18)));
            ControlTextSetter.SetText.Invoke(this.kinematicVolumeLabel, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.kinematicVolumeLabel)));
            ControlTextSetter.SetText.Invoke(this.reservoirVolumeLabel, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.reservoirVolumeLabel)));
            ToolStripItemTextSetter.SetText.Invoke(this.TimeHoursMenu, this.translator.TrMsg(ToolStripItemTextReader.ReadText.Invoke(this.TimeHoursMenu)));
            ControlTextSetter.SetText.Invoke(this.inputLabel15, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.inputLabel15)));
            ControlTextSetter.SetText.Invoke(this.outputLabel2, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.outputLabel2)));
            ToolStripItemTextSetter.SetText.Invoke(this.printMenuItem, this.translator.TrMsg(ToolStripItemTextReader.ReadText.Invoke(this.printMenuItem)));
            ToolStripItemTextSetter.SetText.Invoke(this.toolOpenButton, this.translator.TrMsg(ToolStripItemTextReader.ReadText.Invoke(this.toolOpenButton)));
            ToolStripItemTextSetter.SetText.Invoke(this.toolRunButton, this.translator.TrMsg(ToolStripItemTextReader.ReadText.Invoke(this.toolRunButton)));
            ToolStripItemTextSetter.SetText.Invoke(this.toolSaveButton, this.translator.TrMsg(ToolStripItemTextReader.ReadText.Invoke(this.toolSaveButton)));
            ControlTextSetter.SetText.Invoke(this.resultLabel1, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.resultLabel1)));
            ControlTextSetter.SetText.Invoke(this.inputLabel17, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.inputLabel17)));
            ControlTextSetter.SetText.Invoke(this.detailLabel2, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.detailLabel2)));
            ControlTextSetter.SetText.Invoke(this.inputLabel8, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.inputLabel8)));
            // CinematicoTab and InvasoTab share the Control path with SolePioggeTab. Of the four
            // tabs, only RoutingTab goes through the tab page pair.
            ControlTextSetter.SetText.Invoke(this.CinematicoTab, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.CinematicoTab)));
            ControlTextSetter.SetText.Invoke(this.InvasoTab, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.InvasoTab)));
            ControlTextSetter.SetText.Invoke(this.statusLabel2, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.statusLabel2)));
            ControlTextSetter.SetText.Invoke(this.inputLabel9, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.inputLabel9)));
            ControlTextSetter.SetText.Invoke(this.inputLabel6, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.inputLabel6)));
            ControlTextSetter.SetText.Invoke(this.settingsLabel11, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.settingsLabel11)));
            ControlTextSetter.SetText.Invoke(this.inputLabel3, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.inputLabel3)));
            ToolStripItemTextSetter.SetText.Invoke(this.toolsMenuItem, this.translator.TrMsg(ToolStripItemTextReader.ReadText.Invoke(this.toolsMenuItem)));
            ControlTextSetter.SetText.Invoke(this.settingsLabel14, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.settingsLabel14)));
            ControlTextSetter.SetText.Invoke(this.outputLabel6, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.outputLabel6)));
            ControlTextSetter.SetText.Invoke(this.solePioggeVolumeLabel, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.solePioggeVolumeLabel)));
            ControlTextSetter.SetText.Invoke(this.kinematicTempoLabel, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.kinematicTempoLabel)));
            ControlTextSetter.SetText.Invoke(this.inputLabel11, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this.inputLabel11)));
            // The form itself comes last, so its title bar text is translated after every child.
            // It goes through the Control pair because Form derives from Control.
            ControlTextSetter.SetText.Invoke(this, this.translator.TrMsg(ControlTextReader.ReadText.Invoke(this)));
        }

        /// <summary>
        /// NoInlining keeps the JIT from folding this method into its callers, so it always runs as
        /// a call of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildDecimalText()
        {
            // Passes two parts to TextJoiner.Join, in this order: a string fetched from
            // Module1.GetString by a fixed numeric key, then the decimals setting rendered with
            // ToString. The setting is read on every call, so a change to settings.Decimali shows
            // up the next time this runs. No caching happens here.
            return TextJoiner.Join.Invoke(Module1.GetString<string>(639046434), this.settings.Decimali.ToString());
        }
    }
}
