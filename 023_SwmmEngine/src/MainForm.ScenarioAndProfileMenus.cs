/*
 * Builds the scenario and profile menus from the collections on swmmManager, handles the menu
 * items that set tool paths or run flags, and swaps the view shown in the main split panel.
 * UpdateScenarioMenus tags each generated item with its scenario or scenario path, so shared click
 * handlers can tell which entry was clicked. RebuildProfileMenus lists every profile for
 * comparison but only already-added profiles for removal. AddProfileControl and ResetMainView
 * share the profilesView field: the reset sets it to null, so the next profile click creates a new
 * view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PropertyGridEx;

namespace SwmmEngine
{
    public partial class MainForm : Form
    {
        private void UpdateScenarioMenus()
        {
            // The run and delete menus are cleared first, so each call lists every scenario once.
            // The third menu also holds the project's own entry, which OpenProject adds after
            // clearing it and before this call, so it is not cleared here.
            runSplitButton.DropDownItems.Clear();
            deleteScenarioMenu.DropDownItems.Clear();
            // With no scenarios the menus stay empty and the visibility of the run button and
            // separator is left as it was.
            if (swmmManager.Scenarios.Count > 0)
            {
                runSplitButton.Visible = true;
                toolbarSeparator.Visible = true;

                foreach (Scenario s in swmmManager.Scenarios)
                {
                    // The scenario keeps a reference to its own run item, and the item's image
                    // follows the scenario's Use flag.
                    s.MenuItem = (ToolStripMenuItem)runSplitButton.DropDownItems.Add(s.Name);
                    s.MenuItem.Image = s.Use ? ImageKeys.Image01 : ImageKeys.Image34;
                    s.MenuItem.Click += ScenarioItemClicked;

                    s.MenuItem.Tag = s;
                    deleteScenarioMenu.DropDownItems.Add(s.Name, null, DeleteScenario).Tag = s;
                    // This menu's items carry the scenario path rather than the scenario object,
                    // so RunSimulation reads a path from Tag.
                    helpDropDown.DropDownItems.Add(s.Name, null, RunSimulation).Tag = s.Path;
                }
            }
        }

        /// <summary>
        /// One handler serves several menu items and branches on which item sent the click; the two
        /// path items only store the chosen file and return.
        /// </summary>
        private void Generic_Object_ToolClick(object sender, EventArgs e)
        {
            if (sender == swmmPathMenuItem)
            {
                OpenFileDialog v = new OpenFileDialog();
                v.Filter = "";
                if (v.ShowDialog() == DialogResult.OK)
                {
                    swmmManager.SWMM_Path = v.FileName;
                }
                return;
            }
            if (sender == editorPathMenuItem)
            {
                OpenFileDialog v = new OpenFileDialog();
                v.Filter = "";
                if (v.ShowDialog() == DialogResult.OK)
                {
                    swmmManager.Notepad_Path = v.FileName;
                }
                return;
            }
            // Clicks from any other sender end here without effect.
            if (sender != runAndEditMenuItem && sender != openEditorMenuItem)
            {
                return;
            }
            // Neither action proceeds unless the input file exists on disk.
            if (!File.Exists(swmmManager.InpFile))
            {
                return;
            }
            // The run-and-edit item starts a full run, so it needs the simulation executable; the
            // open-editor item only needs the editor path.
            if (sender == runAndEditMenuItem && swmmManager.SWMM_Path == "")
            {
                MessageBox.Show("", "");
                return;
            }
            if (sender == openEditorMenuItem && swmmManager.Notepad_Path == "")
            {
                MessageBox.Show("", "");
                return;
            }
            // While scenario comparison is on, both actions are refused.
            if (swmmManager.CompareScenario)
            {
                MessageBox.Show("", "");
                return;
            }
            // Run-and-edit item: run the simulation and then open the editor. Open-editor item: open the
            // editor only, without running.
            if (sender == runAndEditMenuItem)
            {
                swmmManager.CallSWMM = true;
                swmmManager.CallNotepad = true;
            }
            else
            {
                swmmManager.CallSWMM = false;
                swmmManager.CallNotepad = true;
            }
            // The handler sets only the two flags on swmmManager and repaints the form; it starts
            // no process itself.
            Refresh();
        }

        private void CleanupTempFiles(object sender, EventArgs e)
        {
            // Any exception from the delete is swallowed, so a failed delete leaves the file in
            // place without notice.
            string tempFile = Path.GetTempPath();
            tempFile = string.Concat(tempFile, "");
            if (File.Exists(tempFile))
            {
                try
                {
                    File.Delete(tempFile);
                }
                catch { }
            }
        }

        private void ShowAboutBox(object sender, EventArgs e)
        {
            new InfoForm(swmmManager.Version).ShowDialog();
        }

        private void RebuildProfileMenus()
        {
            compareDropDown.DropDownItems.Clear();
            removeProfileDropDown.DropDownItems.Clear();
            // Each profile key gets a compare entry, while the removal menu holds only the subset
            // already in AddedProfiles.
            foreach (string profile in swmmManager.Profiles.Keys)
            {
                ((ToolStripMenuItem)compareDropDown.DropDownItems.Add(profile)).Click += AddProfileControl;
                if (swmmManager.AddedProfiles.Contains(profile))
                {
                    ((ToolStripMenuItem)removeProfileDropDown.DropDownItems.Add(profile)).Click += DeleteProfile_Click;
                }
            }
        }

        private void AddProfileControl(object sender, EventArgs e)
        {
            mainSplit.Panel2.Controls.Clear();
            // With ProfNumTiles 1, each click replaces the view with a new one for the clicked
            // profile; with 2 and an existing view, the clicked profile becomes its second
            // profile. For any other tile count with an existing view, the old view is re-added
            // unchanged.
            if (profilesView == null || ChartManager.ChartSettings.ProfNumTiles == 1)
            {
                profilesView = new UC_Profiles(swmmManager, (sender as ToolStripItem).Text);
            }
            else if (ChartManager.ChartSettings.ProfNumTiles == 2)
            {
                profilesView.AddSecondProfile((sender as ToolStripItem).Text);
            }
            profilesView.Dock = DockStyle.Fill;
            mainSplit.Panel2.Controls.Add(profilesView);
        }

        private void PlotProfileForLink(SwmmLink link)
        {
            // A null path means no profile was found near the link, and nothing is plotted.
            List<string> path = swmmManager.FindProfilePathNearLink(link);
            if (path != null)
            {
                swmmManager.CDPlotProfile(link.Name, path);
            }
        }

        private void PlotWseProfileIfAny(object sender, EventArgs e)
        {
            if (profilesView != null)
            {
                // Nothing is plotted until a profile view has been created by AddProfileControl.
                profilesView.PlotWseProfile(true, default(DateTime));
            }
        }

        private void ResetMainView(object sender, EventArgs e)
        {
            contentSplitter.Panel2Collapsed = true;
            // The inner assignment hides the compare button and yields false, so its negation
            // shows the help drop-down.
            helpDropDown.Visible = !(compareButton.Visible = false);
            profilesView = null;
            // Setting a plain object leaves the grid with nothing to edit.
            propertyGrid.SelectedObject = new object();
            propertyGrid.Refresh();
            navigationTree.SelectedNode = rootNode;
        }
    }
}
