/*
 * Keeps the main form's scenario comparison state in step with several menus, and saves the
 * session when the form closes. Each scenario is one object in the manager's Scenarios list, with
 * three menu entries: a toggle under the run split button, a delete entry and an entry that starts
 * a simulation. Adding, deleting and clicking scenarios update these menus and the list together,
 * and comparison mode loads whichever scenario has Use set. On closing, the map extent and
 * favourites menu are copied into the manager before SaveSWA writes them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SwmmEngine
{
    public partial class MainForm : Form
    {
        void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            // When started from CD the handler returns at once, so temporary files, map extent and
            // favourites are not saved.
            if (swmmManager.StartType == START_TYPE.FROM_CD)
                return;

            swmmManager.ManageTemporaryFiles(FILE_ACTION.FILE_ACTION_DELETE);
            swmmManager.ManageTemporaryFiles(FILE_ACTION.FILE_ACTION_SAVE);

            // Without a map view the extent is not read, and SaveSWA writes whatever MapUpperRight
            // and MapBottomLeft already hold.
            if (mapView != null)
            {
                var plotView = mapView.GetPlotView();

                // ActualMaximum and ActualMinimum give the range currently displayed, so a panned
                // or zoomed view is what gets stored, with the first axis as the first coordinate.
                swmmManager.MapUpperRight = new Coord(
                    plotView.Model.Axes[0].ActualMaximum,
                    plotView.Model.Axes[1].ActualMaximum);

                swmmManager.MapBottomLeft = new Coord(
                    plotView.Model.Axes[0].ActualMinimum,
                    plotView.Model.Axes[1].ActualMinimum);
            }

            // The favourites collection is cleared first, so it holds what the menu holds and no
            // favourite removed since it was read.
            swmmManager.Favorites.Clear();
            foreach (ToolStripItem item in favoritesButton.DropDownItems)
                swmmManager.Favorites.Add(item.Text);

            // This runs last so the saved data includes the extent and favourites set above.
            swmmManager.SaveSWA();
        }

        /// <summary>
        /// Switches comparison mode on or off and redraws. The button is styled from the flag
        /// before it is flipped: with CompareScenario false the button turns light blue and reads
        /// "Comparando escenarios", then the flag becomes true.
        /// </summary>
        void RefreshUi(object sender, EventArgs e)
        {
            if (swmmManager.CompareScenario)
            {
                runSplitButton.BackColor = SystemColors.Control;
                runSplitButton.Text = "Comparar escenarios";
            }
            else
            {
                runSplitButton.BackColor = Color.LightBlue;
                runSplitButton.Text = "Comparando escenarios";
            }

            swmmManager.CompareScenario = !swmmManager.CompareScenario;

            // ScenarioItemClicked clears Use on every other scenario, so this finds the single
            // selected one or null.
            Scenario scenario = swmmManager.Scenarios.FirstOrDefault(o => o.Use);

            if (scenario != null && swmmManager.CompareScenario)
            {
                runSplitButton.ToolTipText = string.Concat(runSplitButton.ToolTipText, " [Comparando con '", scenario.Name, "']");

                swmmManager.LoadScenario(scenario.Path);

                // If the period counts differ, comparison is switched back off and the button
                // returns to its idle look.
                if (swmmManager.PeriodsFromInp != swmmManager.PeriodsScenarioFromInp)
                {
                    MessageBox.Show(null, "El número de periodos del escenario no coincide con el del modelo.", "SWA", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    swmmManager.CompareScenario = false;

                    runSplitButton.BackColor = SystemColors.Control;
                    runSplitButton.Text = "Comparar escenarios";
                }
            }

            // The profiles view is refreshed only while it is shown in the second panel.
            if (mainSplit.Panel2.Controls.Contains(profilesView))
                profilesView.UpdateView();

            // Re-raising the tree selection redraws the current view under the new mode.
            TreeSelectionChanged(navigationTree, new TreeViewEventArgs(navigationTree.SelectedNode));
        }

        /// <summary>
        /// The clicked item's Tag holds the Scenario set in AddScenario. Matching entries in the
        /// other two menus are found by name, and the first match is removed before the loop stops.
        /// </summary>
        void DeleteScenario(object sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;

            if (MessageBox.Show(null, string.Concat("¿Desea eliminar el escenario '", item.Text, "'?"), "SWA", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            Scenario scenario = (Scenario) item.Tag;

            if (scenario != null)
            {
                foreach (ToolStripItem menuItem in helpDropDown.DropDownItems)
                {
                    if (menuItem.Text == scenario.Name)
                    {
                        helpDropDown.DropDownItems.Remove(menuItem);
                        break;
                    }
                }

                foreach (ToolStripItem menuItem in runSplitButton.DropDownItems)
                {
                    if (menuItem.Text == scenario.Name)
                    {
                        runSplitButton.DropDownItems.Remove(menuItem);
                        break;
                    }
                }

                deleteScenarioMenu.DropDownItems.Remove(item);

                swmmManager.Scenarios.Remove(scenario);
            }

            // Once no scenarios remain, the run button and its separator are hidden.
            if (swmmManager.Scenarios.Count == 0)
            {
                runSplitButton.Visible = false;
                toolbarSeparator.Visible = false;
            }
        }

        /// <summary>
        /// A model inp must already be loaded before a scenario can be added.
        /// </summary>
        void AddScenario(object sender, EventArgs e)
        {
            if (swmmManager.InpFile == string.Empty)
            {
                MessageBox.Show("El fichero escenario elegido no es un inp de SWMM.", "Error:");
                return;
            }

            var fileDialog = new OpenFileDialog();

            fileDialog.FileName = "*";
            fileDialog.Filter = "SWMM (*.inp)|*.inp";
            fileDialog.RestoreDirectory = true;

            if (fileDialog.ShowDialog() != DialogResult.OK)
                return;

            // The loaded model itself and any path already in Scenarios are rejected.
            if (fileDialog.FileName == swmmManager.InpFile)
            {
                MessageBox.Show("Se está intentando abrir un fichero que ya está abierto por SWMM.", "Error:");
                return;
            }

            if (swmmManager.Scenarios.FirstOrDefault(o => o.Path == fileDialog.FileName) != null)
            {
                MessageBox.Show("Escenario '{0}' ya existe en SWA.", "Error:");
                return;
            }

            Scenario scenario = new Scenario();

            scenario.Name = Path.GetFileNameWithoutExtension(fileDialog.FileName);
            scenario.Path = fileDialog.FileName;

            swmmManager.Scenarios.Add(scenario);

            runSplitButton.Visible = true;
            toolbarSeparator.Visible = true;

            // The run menu entry carries the Scenario in its Tag so ScenarioItemClicked can toggle
            // it.
            scenario.MenuItem = (ToolStripMenuItem) runSplitButton.DropDownItems.Add(scenario.Name);

            scenario.MenuItem.Image = ImageKeys.Image34;
            scenario.MenuItem.Click += ScenarioItemClicked;

            scenario.MenuItem.Tag = scenario;

            // The first scenario added is selected automatically, so comparison has a target
            // without a click.
            if (swmmManager.Scenarios.Count == 1)
            {
                scenario.Use = true;
                scenario.MenuItem.Checked = true;
                scenario.MenuItem.Image = ImageKeys.Image01;
            }

            deleteScenarioMenu.DropDownItems.Add(
                scenario.Name,
                null,
                new EventHandler(DeleteScenario)
            ).Tag = scenario;

            // The help entry's Tag holds only the file path, which RunSimulation receives as its
            // sender's Tag.
            helpDropDown.DropDownItems.Add(
                scenario.Name,
                null,
                new EventHandler(RunSimulation)
            ).Tag = scenario.Path;
        }

        /// <summary>
        /// Toggles the clicked scenario and deselects all the others, so at most one has Use set.
        /// </summary>
        void ScenarioItemClicked(object sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            var scenario = (Scenario) item.Tag;

            if (scenario == null)
                return;

            // The image is chosen from Use before it flips: an unused scenario gets image 01 and
            // becomes used.
            if (scenario.Use == false)
                scenario.MenuItem.Image = ImageKeys.Image01;
            else
                scenario.MenuItem.Image = ImageKeys.Image34;

            scenario.Use = !scenario.Use;

            swmmManager.Scenarios.Where(o => o != scenario).ToList().ForEach(delegate (Scenario sce)
            {
                sce.Use = false;
            });

            foreach (ToolStripMenuItem other in runSplitButton.DropDownItems)
            {
                if (other == item)
                    continue;

                other.Image = ImageKeys.Image34;
            }
        }
    }
}
