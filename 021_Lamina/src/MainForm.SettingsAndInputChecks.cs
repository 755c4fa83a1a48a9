using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Lamina
{
    public partial class MainForm : Form
    {
        #region Funzioni

        /// <summary>
        /// Runs the settings dialog; on confirmation it stores the settings, saves them and
        /// refreshes the results of the active tab.
        /// </summary>
        private void ShowSettings(object sender, EventArgs e)
        {
            // mostro il form per le impostazioni
            SettingsForm SF = new SettingsForm(this.settings, this.translator);

            // Anything other than the dialog result compared here leaves the current settings, the
            // XML file and the calculators untouched.
            if ((int)SF.ShowDialog() != Module1.ot<int>(-1785701617))
            {
                return;
            }

            // The settings object comes back from the dialog and replaces the one held by the
            // form, so it must be handed to every calculator again below.
            this.settings = SF.Settings;
            // ri-salvo le impostazioni aggiornate nel file XML
            this.SaveSettings();

            // ridistribuisco le eventuali impostazioni modificate
            this.laminationCalc.Impostazioni = settings;
            // Every calculator gets the same settings instance; one left out would keep computing
            // with the old values.
            this.invasoCalc.Impostazioni = settings;
            this.cinematicCalc.Impostazioni = settings;
            this.solePioggeCalc.Impostazioni = settings;

            // ridisegno le formule dei grafici
            if (this.invasoCalc.IsCalculated && this.mainTabs.SelectedTab == this.InvasoTab)
            {
                // Only the tab on screen is redrawn, and only if its calculator already has a
                // result; the other tabs pick up the new settings at their next calculation.
                this.UpdateReservoirDisplay();
            }
            if (this.cinematicCalc.IsCalculated && this.mainTabs.SelectedTab == this.CinematicoTab)
            {
                this.UpdateKinematicDisplay();
            }
            if (this.solePioggeCalc.IsCalculated && this.mainTabs.SelectedTab == this.SolePioggeTab)
            {
                this.UpdateSolePioggeDisplay();
            }
        }
        /// <summary>
        /// Per salvare le impostazioni su file
        /// </summary>
        private void SaveSettings()
        {
            // salvo le impostazioni su file XML
            try
            {
                // The serializer is built from the runtime type of the settings, so any fields a
                // subclass adds are written to the file as well.
                XmlSerializer XS = new XmlSerializer(this.settings.GetType());
                TextWriter TW = new StreamWriter(Module1.os<string>(1361499788));
                // The writer is closed only after a successful Serialize; on an exception it is
                // not closed here.
                XS.Serialize(TW, this.settings);
                TW.Close();
            }
            catch (Exception Ex)
            {
                // A failed save only shows the message, and the new settings stay in memory for
                // this session.
                MessageBox.Show(Ex.Message);
            }
        }

        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Validates KBox when it loses focus; a match with the reset text clears the input
        /// fields instead of checking the number.
        /// </summary>
        private void ValidateKBox(object sender, CancelEventArgs e)
        {
            // controllo se il textbox e' uguale alla stringa passata
            if (this.KBox.Text == Module1.ou<string>(-907250459))
            {
                this.ClearInputFields();
                return;
            }
            double value;
            double quMax;

            if (!double.TryParse(this.KBox.Text, (NumberStyles)Module1.oq<int>(1265198467), this.culture, out value))
            {
                // Setting Cancel keeps the focus on the box until its text parses as a number.
                e.Cancel = (Module1.os<int>(1593184557) != 0);
                return;
            }
            // The value is only read if QuMaxBox also holds a number, because CalculateInvaso needs
            // both.
            if (double.TryParse(this.QuMaxBox.Text, (NumberStyles)Module1.ot<int>(1301000540), this.culture, out quMax))
            {
                this.CalculateInvaso();
            }
        }

        /// <summary>
        /// Same as the K box but for TcBox, which feeds the cinematico tab through
        /// CalculateCinematico.
        /// </summary>
        private void ValidateTcBox(object sender, CancelEventArgs e)
        {
            // controllo se il textbox e' uguale alla stringa passata
            if (this.TcBox.Text == Module1.ou<string>(-907250459))
            {
                this.ClearResultFields();
                return;
            }
            double value;
            double quMax;

            if (!double.TryParse(this.TcBox.Text, (NumberStyles)Module1.ot<int>(1301000540), this.culture, out value))
            {
                e.Cancel = (Module1.ot<int>(-1785701617) != 0);
                return;
            }
            if (double.TryParse(this.QuMaxBox.Text, (NumberStyles)Module1.op<int>(419214918), this.culture, out quMax))
            {
                this.CalculateCinematico();
            }
        }

        /// <summary>
        /// QuMaxBox is shared by all three tabs, so the reset text clears inputs, results and
        /// calculators together.
        /// </summary>
        private void ValidateQuMaxBox(object sender, CancelEventArgs e)
        {
            // controllo se il textbox e' uguale alla stringa passata
            if (this.QuMaxBox.Text == Module1.oq<string>(1606353652))
            {
                this.ClearInputFields();
                this.ClearResultFields();
                this.ResetCalculators();
                return;
            }
            double value;
            double kOrTc;
            double quMax;

            if (!double.TryParse(this.QuMaxBox.Text, (NumberStyles)Module1.oq<int>(1265198467), this.culture, out value))
            {
                e.Cancel = (Module1.os<int>(1593184557) != 0);
                return;
            }
            // Only the active tab reloads; each branch first checks the boxes that tab reads.
            if (this.mainTabs.SelectedTab == this.InvasoTab)
            {
                // This parse uses the current thread culture rather than this.culture, so the two
                // can disagree on the decimal separator.
                if (double.TryParse(this.KBox.Text, out kOrTc)
                    && double.TryParse(this.QuMaxBox.Text, (NumberStyles)Module1.ou<int>(-1767395920), this.culture, out quMax))
                {
                    this.CalculateInvaso();
                }
            }
            else if (this.mainTabs.SelectedTab == this.CinematicoTab)
            {
                if (double.TryParse(this.TcBox.Text, out kOrTc)
                    && double.TryParse(this.QuMaxBox.Text, (NumberStyles)Module1.oq<int>(1265198467), this.culture, out quMax))
                {
                    this.CalculateCinematico();
                }
            }
            else if (this.mainTabs.SelectedTab == this.SolePioggeTab)
            {
                // The sole piogge tab needs only QuMaxBox to run its calculation.
                if (double.TryParse(this.QuMaxBox.Text, (NumberStyles)Module1.op<int>(419214918), this.culture, out quMax))
                {
                    this.CalculateSolePiogge();
                }
            }
        }

        /// <summary>
        /// The reset text in SurfaceBox also clears the graph, unlike the other boxes.
        /// </summary>
        private void ValidateSurfaceBox(object sender, CancelEventArgs e)
        {
            // controllo se il textbox e' uguale alla stringa passata
            if (this.SurfaceBox.Text == Module1.os<string>(-419329303))
            {
                this.ResetGraph();
                this.ClearInputFields();
                this.ClearResultFields();
                this.ResetCalculators();
                return;
            }
            double value;
            double kOrTc;
            double quMax;

            // SurfaceBox is parsed with the current thread culture, not this.culture.
            if (!double.TryParse(this.SurfaceBox.Text, out value))
            {
                e.Cancel = (Module1.ou<int>(-1833624479) != 0);
                return;
            }
            if (this.mainTabs.SelectedTab == this.InvasoTab)
            {
                if (double.TryParse(this.KBox.Text, (NumberStyles)Module1.oq<int>(1265198467), this.culture, out kOrTc)
                    && double.TryParse(this.QuMaxBox.Text, (NumberStyles)Module1.ou<int>(-1767395920), this.culture, out quMax))
                {
                    this.CalculateInvaso();
                }
            }
            else if (this.mainTabs.SelectedTab == this.CinematicoTab)
            {
                if (double.TryParse(this.TcBox.Text, (NumberStyles)Module1.op<int>(419214918), this.culture, out kOrTc)
                    && double.TryParse(this.QuMaxBox.Text, (NumberStyles)Module1.ot<int>(1301000540), this.culture, out quMax))
                {
                    this.CalculateCinematico();
                }
            }
            else if (this.mainTabs.SelectedTab == this.SolePioggeTab)
            {
                // The sole piogge tab recalculates without checking other boxes, since this field alone has
                // just been validated.
                this.CalculateSolePiogge();
            }
        }

        /// <summary>
        /// Same scheme as the other validators, for FiBox.
        /// </summary>
        private void ValidateFiBox(object sender, CancelEventArgs e)
        {
            // controllo se il textbox e' uguale alla stringa passata
            if (this.FiBox.Text == Module1.ou<string>(-907250459))
            {
                this.ClearInputFields();
                this.ClearResultFields();
                this.ResetCalculators();
                return;
            }
            double value;
            double kOrTc;
            double quMax;

            if (!double.TryParse(this.FiBox.Text, (NumberStyles)Module1.ou<int>(-1767395920), this.culture, out value))
            {
                e.Cancel = (Module1.op<int>(943872737) != 0);
                return;
            }
            if (this.mainTabs.SelectedTab == this.InvasoTab)
            {
                if (double.TryParse(this.KBox.Text, (NumberStyles)Module1.ot<int>(1301000540), this.culture, out kOrTc)
                    && double.TryParse(this.QuMaxBox.Text, (NumberStyles)Module1.ot<int>(1301000540), this.culture, out quMax))
                {
                    this.CalculateInvaso();
                }
            }
            else if (this.mainTabs.SelectedTab == this.CinematicoTab)
            {
                if (double.TryParse(this.TcBox.Text, (NumberStyles)Module1.op<int>(419214918), this.culture, out kOrTc)
                    && double.TryParse(this.QuMaxBox.Text, (NumberStyles)Module1.op<int>(419214918), this.culture, out quMax))
                {
                    this.CalculateCinematico();
                }
            }
            else if (this.mainTabs.SelectedTab == this.SolePioggeTab)
            {
                this.CalculateSolePiogge();
            }
        }

        /// <summary>
        /// Same scheme as the other validators, for RainABox; a valid number reloads the active tab
        /// only when the boxes that tab also reads are valid.
        /// </summary>
        private void ValidateRainABox(object sender, CancelEventArgs e)
        {
            // controllo se il textbox e' uguale alla stringa passata
            if (this.RainABox.Text == Module1.ou<string>(-907250459))
            {
                this.ClearInputFields();
                this.ClearResultFields();
                this.ResetCalculators();
                return;
            }
            double value;
            double kOrTc;
            double quMax;

            if (!double.TryParse(this.RainABox.Text, (NumberStyles)Module1.ou<int>(-1767395920), this.culture, out value))
            {
                e.Cancel = (Module1.op<int>(943872737) != 0);
                return;
            }
            if (this.mainTabs.SelectedTab == this.InvasoTab)
            {
                if (double.TryParse(this.KBox.Text, (NumberStyles)Module1.ou<int>(-1767395920), this.culture, out kOrTc)
                    && double.TryParse(this.QuMaxBox.Text, (NumberStyles)Module1.ou<int>(-1767395920), this.culture, out quMax))
                {
                    this.CalculateInvaso();
                }
            }
            else if (this.mainTabs.SelectedTab == this.CinematicoTab)
            {
                if (double.TryParse(this.TcBox.Text, (NumberStyles)Module1.ou<int>(-1767395920), this.culture, out kOrTc)
                    && double.TryParse(this.QuMaxBox.Text, (NumberStyles)Module1.oq<int>(1265198467), this.culture, out quMax))
                {
                    this.CalculateCinematico();
                }
            }
            else if (this.mainTabs.SelectedTab == this.SolePioggeTab)
            {
                this.CalculateSolePiogge();
            }
        }
        #endregion
    }
}
