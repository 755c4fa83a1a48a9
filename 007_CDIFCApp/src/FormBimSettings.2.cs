/*
 * Edits the IFC export settings in a tabbed dialog: schema version and spatial decomposition,
 * author, project and site data, BIM scenario and IDS file. The constructor fills every control
 * from the passed IfcSettings and from CdObjectsManager.IfcGenData, and only then attaches the
 * event handlers, so loading values fires none of them. While the dialog is open, the handlers
 * keep control states consistent and open side dialogs and the IDS viewer 10 pixels to the right
 * of this form. Values are copied back only in the FormClosing handler, and only when the dialog
 * ends with OK. The exceptions are the IDS path, which LoadIDS writes as soon as a file is picked,
 * and the fallback version the constructor stores.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using Quatania.CDBIM_Objects;
using Quatania.CDTranslatorMgd;
using Quatania.CADFactoryMgd;
using Quatania.CDBIM_PQ_Set;
using System.ComponentModel;
using System.Drawing;
using QuataniaIng.IDSEditorUI.Factories;
using System.Windows.Forms;
using QuataniaIng.IDSEditorUI.Startup;
using System.Diagnostics;
using Control = System.Windows.Forms.Control;
using Point = System.Drawing.Point;
using System.Linq;

namespace CDIFCApp
{
    public partial class FormBimSettings : Form
    {
        /// <summary>
        /// Passed in by the caller and edited in place when the dialog closes with OK, so the
        /// caller reads the results from the instance it passed.
        /// </summary>
        IfcSettings settings;

        /// <summary>
        /// Loaded in the constructor and handed to FormScenario. The scenario label and the
        /// property-set and IDS folders are read from its CurrentScenario afterwards.
        /// </summary>
        ScenarioManager sm = new ScenarioManager();
        IDizionarioMgd diz;
        IfcGeneralData ifcGenData;
        /// <summary>
        /// Path and file name of the chosen IDS. Both stay empty while no IDS is selected, and
        /// idsPath is what FormClosing stores as CurrentIDS.
        /// </summary>
        string idsFile = "", idsPath = "";
        string lang = "";
        /// <summary>
        /// Shared by every box checked in TextBox_Validating, which uses it to show its range
        /// message for 2000 milliseconds.
        /// </summary>
        private ToolTip tp = new ToolTip();

        public FormBimSettings(IDizionarioMgd _diz, IfcSettings _settings, string _lang)
        {
            // Must run first, since every later line reads or writes the controls it creates.
            this.InitializeComponent();

            diz = _diz;
            settings = _settings;
            lang = _lang;

            // Translates the designer texts before the code below sets texts of its own, which
            // pass through diz.TrMsg separately.
            TraduciStringhe(this);

            tabc.SelectedIndex = 0;

            ifcGenData = CdObjectsManager.IfcGenData;

            // version
            cb_ver.Items.Add(CdObjectsManager.IFC4);
            // IFC4 is item 0 and IFC4X3 is item 1. Cb_ver_SelectedIndexChanged relies on this
            // order when it disables the spaces group for index 0.
            cb_ver.Items.Add(CdObjectsManager.IFC4X3);
            // With a DropDownList combo, setting Text selects the matching item. A stored version
            // that is not in the list falls back to IFC4X3, and that fallback is written to
            // ifcGenData at once, before the user confirms.
            if (cb_ver.Items.Contains(ifcGenData.IfcVersion))
                cb_ver.Text = ifcGenData.IfcVersion;
            else
            {
                cb_ver.SelectedIndex = 1;
                ifcGenData.IfcVersion = cb_ver.Text;
            }

            //autore
            this.tb_nome.Text = settings.FamilyName;
            this.tb_cognome.Text = settings.GivenName;
            this.tb_organizzazione.Text = settings.Organization;

            // spazi
            rb1.Checked = true;

            // Under IFC4 the group stays disabled, but the stored values are still shown, so OK
            // writes them back unchanged.
            if (this.ifcGenData.IfcVersion == CdObjectsManager.IFC4)
                this.gbSpaces.Enabled = false;
            // Values 0 to 3 select rb1 to rb4. The layer checkbox is enabled only for rb3 and rb4,
            // and any other value selects rb1.
            switch (settings.SpaceDecomposition)
            {
                case 0:
                    this.rb1.Checked = true;
                    this.ck_bylay.Enabled = false;
                    break;
                case 1:
                    this.rb2.Checked = true;
                    this.ck_bylay.Enabled = false;
                    break;
                case 2:
                    this.rb3.Checked = true;
                    this.ck_bylay.Enabled = true;
                    break;
                case 3:
                    this.rb4.Checked = true;
                    this.ck_bylay.Enabled = true;
                    break;
                default:
                    this.rb1.Checked = true;
                    this.ck_bylay.Checked = false;
                    break;
            }

            // Applied after the switch, so the stored value sets the checkbox in every case, the
            // default branch included.
            this.ck_bylay.Checked = settings.SplitLV_ByLayer;

            //progetto
            string[] sep = { "_" };
            // Coordinates are stored as degrees_minutes_seconds. Seconds with a decimal part give a
            // fourth part, which is joined back to the seconds. Only a value with exactly three
            // parts then fills the boxes, and any other count leaves all three blank.
            string[] lat = this.ifcGenData.SiteRefLatitude.Split(sep, StringSplitOptions.None);
            string[] lon = this.ifcGenData.SiteRefLongitude.Split(sep, StringSplitOptions.None);
            // Example: "45_30_12_75" splits into four parts and becomes 45, 30 and "12.75".
            if (lat.Length == 4)
                lat = new string[] { lat[0], lat[1], lat[2] + "." + lat[3] };
            if (lon.Length == 4)
                lon = new string[] { lon[0], lon[1], lon[2] + "." + lon[3] };

            this.tb_projName.Text = this.ifcGenData.ProjectName;
            this.tb_projDesc.Text = this.ifcGenData.ProjectDescription;
            this.tb_projLongName.Text = this.ifcGenData.ProjectObjectLongName;
            this.tb_projObjType.Text = this.ifcGenData.ProjectObjectType;
            this.tb_projObjPhase.Text = this.ifcGenData.ProjectObjectPhase;

            this.tb_siteName.Text = this.ifcGenData.SiteName;
            this.tb_siteDesc.Text = this.ifcGenData.SiteDescription;
            this.tb_siteLongName.Text = this.ifcGenData.SiteLongName;
            this.tb_siteLat1.Text = lat.Length == 3 ? lat[0] : "";
            this.tb_siteLat2.Text = lat.Length == 3 ? lat[1] : "";
            this.tb_siteLat3.Text = lat.Length == 3 ? lat[2] : "";
            this.tb_siteLon1.Text = lon.Length == 3 ? lon[0] : "";
            this.tb_siteLon2.Text = lon.Length == 3 ? lon[1] : "";
            this.tb_siteLon3.Text = lon.Length == 3 ? lon[2] : "";
            this.tb_siteElev.Text = this.ifcGenData.SiteRefElevation;

            // scenario
            this.sm.LoadDefaults();
            // Defaults are loaded before the scenarios, and CurrentScenario is read only after
            // both calls.
            this.sm.LoadScenari();

            l_scenario.Text = this.sm.CurrentScenario;
            // Only a named scenario shows its folder, built by appending the scenario name to
            // ScenarioFolder.
            if (this.sm.CurrentScenario != "Default")
                l_folder.Text = this.diz.TrMsg("Cartella scenario:\n") + this.sm.ScenarioFolder + this.sm.CurrentScenario;

            // ids
            if (File.Exists(settings.CurrentIDS))
            {
                // A stored path is used only while the file still exists. Otherwise the list gets
                // the two-entry layout and the IDS buttons are hidden. cb_ids_SelectedIndexChanged
                // tells the two layouts apart by item count.
                idsPath = settings.CurrentIDS;
                idsFile = Path.GetFileName(idsPath);
                this.cb_ids.Items.Add(idsFile); // position 0
                this.cb_ids.Items.Add(this.diz.TrMsg("Nessuno")); // position 1
                this.cb_ids.Items.Add(this.diz.TrMsg("Carica...")); // position 2
            }
            else
            {
                this.cb_ids.Items.Add(this.diz.TrMsg("Nessuno")); // position 0
                this.cb_ids.Items.Add(this.diz.TrMsg("Carica...")); // position 1

                this.b_IDSview.Visible = false;
                this.l_IDScompatibility.Visible = false;
                this.b_IDScompatibility.Visible = false;
            }

            // Set before the handler is attached, so it selects the file entry, or "Nessuno",
            // without opening the file dialog.
            this.cb_ids.SelectedIndex = 0;

            this.l_IDScompatibility.Text = this.diz.TrMsg("Compatibilità ") + "CIVIL Design - " + this.ifcGenData.IfcVersion;
            this.b_IDScompatibility.Text = this.diz.TrMsg("Verifica compatibilità");

            // Handlers are attached only after every control holds its loaded value, so the
            // Checked, Text and SelectedIndex assignments above trigger none of them.
            base.FormClosing += new FormClosingEventHandler(this.FormBimSettings_FormClosing);
            cb_ver.SelectedIndexChanged += new EventHandler(this.Cb_ver_SelectedIndexChanged);
            b_IfcClasses.Click += new EventHandler(this.b_IfcClasses_Click);
            rb1.CheckedChanged += new EventHandler(this.rb_CheckChanged);
            rb2.CheckedChanged += new EventHandler(this.rb_CheckChanged);
            rb3.CheckedChanged += new EventHandler(this.rb_CheckChanged);
            rb4.CheckedChanged += new EventHandler(this.rb_CheckChanged);
            b_help.Click += new EventHandler(this.b_help_click);
            b_scenari.Click += new EventHandler(this.b_scenari_click);
            cb_ids.SelectedIndexChanged += new EventHandler(this.cb_ids_SelectedIndexChanged);
            b_IDSview.Click += new EventHandler(this.b_IDSview_Click);
            b_IDScompatibility.Click += new EventHandler(this.b_IDSCompatibility_Click);

            // Only the coordinate and elevation boxes are validated. Name, description, type and
            // phase accept any text.
            this.tb_siteLat1.Validating += new CancelEventHandler(this.TextBox_Validating);
            this.tb_siteLat2.Validating += new CancelEventHandler(this.TextBox_Validating);
            this.tb_siteLat3.Validating += new CancelEventHandler(this.TextBox_Validating);
            this.tb_siteLon1.Validating += new CancelEventHandler(this.TextBox_Validating);
            this.tb_siteLon2.Validating += new CancelEventHandler(this.TextBox_Validating);
            this.tb_siteLon3.Validating += new CancelEventHandler(this.TextBox_Validating);
            this.tb_siteElev.Validating += new CancelEventHandler(this.TextBox_Validating);

            // Both buttons share one handler, which tells them apart by sender.
            b_projPQset.Click += new EventHandler(this.b_proj_site_PQset_Click);
            b_sitePQset.Click += new EventHandler(this.b_proj_site_PQset_Click);
        }

        /// <summary>
        /// Walks the control tree depth first and replaces each Text with its translation. Tab
        /// pages and group boxes are child controls, so their captions and contents are covered
        /// too.
        /// </summary>
        private void TraduciStringhe(Control c)
        {
            c.Text = diz.TrMsg(c.Text);
            foreach (Control sc in c.Controls)
                TraduciStringhe(sc);
        }

        /// <summary>
        /// Index 0 is IFC4, for which the spaces group is disabled. The radio buttons keep their
        /// state while disabled, and FormClosing saves it regardless.
        /// </summary>
        private void Cb_ver_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_ver.SelectedIndex == 0)
                this.gbSpaces.Enabled = false;
            else
                this.gbSpaces.Enabled = true;
        }

        /// <summary>
        /// Cancel, the close box or any other result leaves settings and ifcGenData as they were,
        /// apart from values LoadIDS or the constructor's version fallback already wrote.
        /// </summary>
        private void FormBimSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
                return;

            //autore
            this.settings.FamilyName = this.tb_nome.Text;
            this.settings.GivenName = this.tb_cognome.Text;
            this.settings.Organization = this.tb_organizzazione.Text;

            // spazi
            if (this.rb1.Checked)
                this.settings.SpaceDecomposition = 0;
            else if (this.rb2.Checked)
                this.settings.SpaceDecomposition = 1;
            else if (this.rb3.Checked)
                this.settings.SpaceDecomposition = 2;
            else
                this.settings.SpaceDecomposition = 3;

            // Saved even while the checkbox is disabled, so its last checked state is kept. The
            // radio mapping above mirrors the constructor's switch, and anything other than rb1 to
            // rb3 is saved as 3.
            this.settings.SplitLV_ByLayer = this.ck_bylay.Checked;

            // ids
            this.settings.CurrentIDS = this.idsPath;

            //schema
            ifcGenData.IfcVersion = cb_ver.Text;

            //progetto e sito
            this.ifcGenData.ProjectName = this.tb_projName.Text;
            this.ifcGenData.ProjectDescription = this.tb_projDesc.Text;
            this.ifcGenData.ProjectObjectType = this.tb_projObjType.Text;
            this.ifcGenData.ProjectObjectLongName = this.tb_projLongName.Text;
            this.ifcGenData.ProjectObjectPhase = this.tb_projObjPhase.Text;

            this.ifcGenData.SiteName = this.tb_siteName.Text;
            this.ifcGenData.SiteDescription = this.tb_siteDesc.Text;
            this.ifcGenData.SiteLongName = this.tb_siteLongName.Text;

            // The decimal point of the seconds becomes "_", the reverse of the constructor's
            // rejoin: 45, 30 and 12.75 are stored as "45_30_12_75". Three empty boxes give "__",
            // which splits into three empty parts and reloads as three blank boxes.
            this.ifcGenData.SiteRefLatitude = this.tb_siteLat1.Text + "_" + this.tb_siteLat2.Text + "_" + this.tb_siteLat3.Text.Replace(".", "_");
            this.ifcGenData.SiteRefLongitude = this.tb_siteLon1.Text + "_" + this.tb_siteLon2.Text + "_" + this.tb_siteLon3.Text.Replace(".", "_");
            this.ifcGenData.SiteRefElevation = this.tb_siteElev.Text;
        }

        /// <summary>
        /// Reads the current state instead of the sender, because both the button being unchecked
        /// and the one being checked raise this event.
        /// </summary>
        private void rb_CheckChanged(object sender, EventArgs e)
        {
            if (this.rb1.Checked || this.rb2.Checked)
                this.ck_bylay.Enabled = false;
            else
                this.ck_bylay.Enabled = true;
        }

        private void b_IfcClasses_Click(object sender, EventArgs e)
        {//default is centerparent for ShowDialog
            // Receives the version now shown in the combo, not the saved one, so the classes
            // follow a version change not yet confirmed.
            FormIfcClasses fc = new FormIfcClasses(cb_ver.Text, diz);

            fc.StartPosition = FormStartPosition.Manual;
            // StartPosition must be Manual for Location to take effect. The dialog opens 10 pixels
            // to the right of this form, aligned with its top.
            fc.Location = new System.Drawing.Point(this.Location.X + this.Width + 10, this.Location.Y);
            fc.ShowDialog();
        }

        private void b_help_click(object sender, System.EventArgs e)
        {
            // The argument is the install path followed by "|cdbimset", wrapped in double quotes
            // so that a path with spaces stays one argument. GetCDPath is concatenated without a
            // separator, both here and for cdhelp.exe.
            string comando = "\"" + CADFactory.GetGeneralUtils().GetCDPath() + "|cdbimset\"";
            try
            {
                // Any exception from starting the help program is swallowed, so a missing helper
                // leaves the dialog usable.
                Process.Start(CADFactory.GetGeneralUtils().GetCDPath() + "cdhelp.exe", comando);
            }
            catch { }
        }

        private void b_scenari_click(object sender, EventArgs e)
        {//default is centerparent for ShowDialog
            // Passes the same sm, and the labels below are refreshed from its CurrentScenario once
            // the modal dialog returns.
            FormScenario fsc = new FormScenario(this.diz, this.sm);

            fsc.StartPosition = FormStartPosition.Manual;
            fsc.Location = new System.Drawing.Point(this.Location.X + this.Width + 10, this.Location.Y);
            fsc.ShowDialog();

            this.l_scenario.Text = this.sm.CurrentScenario;
            // The Default scenario clears the folder text, and any other scenario shows its
            // folder.
            if (this.sm.CurrentScenario != "Default")
                this.l_folder.Text = this.diz.TrMsg("Cartella scenario:\n") + this.sm.ScenarioFolder + this.sm.CurrentScenario;
            else
                this.l_folder.Text = "";
        }

        private void cb_ids_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Two items mean there is no file entry: index 0 is "Nessuno" and index 1 is
            // "Carica...". Three items mean index 0 is the file, 1 is "Nessuno" and 2 is
            // "Carica...".
            if (this.cb_ids.Items.Count == 2)
            {
                if (this.cb_ids.SelectedIndex == 1)
                {
                    if (LoadIDS() > 0)
                    {
                        // Inserting at 0 turns the two-entry layout into the three-entry one, with
                        // the new file first.
                        this.cb_ids.Items.Insert(0, this.idsFile);

                        b_IDSview.Visible =
                        this.l_IDScompatibility.Visible =
                        this.b_IDScompatibility.Visible = true;
                    }

                    // Setting SelectedIndex re-enters this handler with index 0, which matches no
                    // branch in either layout, so the recursion stops there. After a cancelled
                    // load this selects "Nessuno" again.
                    this.cb_ids.SelectedIndex = 0;
                }
            }
            else
            {
                if (this.cb_ids.SelectedIndex == 1)
                {
                    // Removing the file entry returns to the two-entry layout, where index 0 is
                    // "Nessuno".
                    this.cb_ids.Items.RemoveAt(0);
                    this.cb_ids.SelectedIndex = 0;
                    this.idsFile = "";
                    this.idsPath = "";

                    b_IDSview.Visible =
                    this.l_IDScompatibility.Visible =
                    this.b_IDScompatibility.Visible = false;
                }
                else if (this.cb_ids.SelectedIndex == 2)
                {
                    // A successful load replaces the old file entry, so the list again holds
                    // exactly three entries. A cancelled load keeps the old file.
                    if (LoadIDS() > 0)
                    {
                        this.cb_ids.Items[0] = this.idsFile;
                        this.b_IDSview.Visible =
                        this.l_IDScompatibility.Visible =
                        this.b_IDScompatibility.Visible = true;
                    }

                    this.cb_ids.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Shows an open dialog for .ids files and returns 1 when a file is picked, 0 when
        /// cancelled. On success it updates idsPath, idsFile and settings.CurrentIDS at once,
        /// before FormClosing runs. On cancel all three keep their values.
        /// </summary>
        private int LoadIDS()
        {
            int i = 0;

            OpenFileDialog of = new OpenFileDialog();
            of.RestoreDirectory = true;
            of.Filter = "IDS Files *.ids|*.ids";
            of.Title = this.diz.TrMsg("Carica file IDS");

            if (of.ShowDialog() == DialogResult.OK)
            {
                idsPath = of.FileName;
                idsFile = Path.GetFileName(idsPath);

                settings.CurrentIDS = idsPath;

                i = 1;
            }

            return i;
        }

        private void b_IDSview_Click(object sender, EventArgs e)
        {
            // Opens the viewer on idsPath in the form's language, 10 pixels to the right of this
            // form and 50 pixels above its top. The button is visible only while an IDS is
            // selected.
            IDSViewerFactory.Create(new StartupConfig()
            {
                Type = StartupConfig.AppType.IDSViewer,
                Language = lang,
                FilePath = idsPath,
                WindowWidth = 1500,
                WindowHeight = 800,
                WindowLeft = this.Location.X + this.Width + 10,
                WindowTop = this.Location.Y - 50,
            });
        }

        private void b_IDSCompatibility_Click(object sender, EventArgs e)
        {
            // Sets both cultures of the UI thread to lang, and they remain set after the
            // compatibility dialog closes.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(this.lang);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(this.lang);

            // Folder relative to the install path: "CDBIM" for Default, otherwise for example
            // "CDBIM\\Scenarios\\Rete" for a scenario named Rete. b_proj_site_PQset_Click builds
            // the same folder as a full path.
            string dir = this.sm.CurrentScenario == "Default" ? "CDBIM" : "CDBIM\\Scenarios\\" + this.sm.CurrentScenario;

            FormIDS idsForm = new FormIDS(this.diz, this.settings, dir, this.cb_ver.Text);

            idsForm.StartPosition = FormStartPosition.Manual;
            idsForm.Location = new System.Drawing.Point(this.Location.X + this.Width + 10, this.Location.Y);
            idsForm.ShowDialog();
        }

        /// <summary>
        /// Setting e.Cancel keeps the focus in the box, so the user cannot leave it until the value
        /// is valid or cleared.
        /// </summary>
        private void TextBox_Validating(object sender, CancelEventArgs e)
        {
            int n = 0; double d = 0;

            // Empty text is always accepted, which lets a coordinate or the elevation be left
            // blank.
            if ((sender as TextBox).Text == "")
                return;

            if (sender == tb_siteLat1)
            {
                // Degrees must parse as whole numbers, so "45.5" fails TryParse and gets the same
                // message as an out-of-range value.
                if (int.TryParse(tb_siteLat1.Text, out n))
                {
                    if (n < -90 || n > 90)
                    {
                        tp.Show(diz.TrMsg("Inserire un numero intero tra -90 e 90"), tb_siteLat1, 2000);
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    tp.Show(diz.TrMsg("Inserire un numero intero tra -90 e 90"), tb_siteLat1, 2000);
                    e.Cancel = true;
                    return;
                }
            }
            else if (sender == tb_siteLat2)
            {
                if (int.TryParse(tb_siteLat2.Text, out n))
                {
                    if (n < 0 || n > 59)
                    {
                        tp.Show(diz.TrMsg("Inserire un numero intero tra 0 e 59"), tb_siteLat2, 2000);
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    tp.Show(diz.TrMsg("Inserire un numero intero tra 0 e 59"), tb_siteLat2, 2000);
                    e.Cancel = true;
                    return;
                }
            }
            else if (sender == tb_siteLat3)
            {
                if (double.TryParse(tb_siteLat3.Text, out d))
                {
                    // Seconds accept decimals. The bound 59.9999999999 admits values just below
                    // 60, so 59.99 passes and 60 is refused.
                    if (d < 0 || d > 59.9999999999)
                    {
                        tp.Show(diz.TrMsg("Inserire un numero decimale tra 0 e 60"), tb_siteLat3, 2000);
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    tp.Show(diz.TrMsg("Inserire un numero decimale tra 0 e 60"), tb_siteLat3, 2000);
                    e.Cancel = true;
                    return;
                }
            }
            else if (sender == tb_siteLon1)
            {
                // Longitude degrees range from -180 to 180, twice the latitude range.
                if (int.TryParse(tb_siteLon1.Text, out n))
                {
                    if (n < -180 || n > 180)
                    {
                        tp.Show(diz.TrMsg("Inserire un numero intero tra -180 e 180"), tb_siteLon1, 2000);
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    tp.Show(diz.TrMsg("Inserire un numero intero tra -180 e 180"), tb_siteLon1, 2000);
                    e.Cancel = true;
                    return;
                }
            }
            else if (sender == tb_siteLon2)
            {

                if (int.TryParse(tb_siteLon2.Text, out n))
                {
                    if (n < 0 || n > 59)
                    {
                        tp.Show(diz.TrMsg("Inserire un numero intero tra 0 e 59"), tb_siteLon2, 2000);
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    tp.Show(diz.TrMsg("Inserire un numero intero tra 0 e 59"), tb_siteLon2, 2000);
                    e.Cancel = true;
                    return;
                }
            }
            else if (sender == tb_siteLon3)
            {
                if (double.TryParse(tb_siteLon3.Text, out d))
                {
                    if (d < 0 || d > 59.9999999999)
                    {
                        tp.Show(diz.TrMsg("Inserire un numero decimale tra 0 e 60"), tb_siteLon3, 2000);
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    tp.Show(diz.TrMsg("Inserire un numero decimale tra 0 e 60"), tb_siteLon3, 2000);
                    e.Cancel = true;
                    return;
                }
            }
            else if (sender == tb_siteElev)
            {
                // Elevation has no range check; it only has to parse as a double.
                if (!double.TryParse(tb_siteElev.Text, out d))
                {
                    tp.Show(diz.TrMsg("Inserire un numero decimale"), tb_siteElev, 2000);
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void b_proj_site_PQset_Click(object sender, EventArgs e)
        {
            // Full folder for the property sets: the install path plus "CDBIM", or plus the
            // scenario subfolder when a named scenario is current.
            string dir = CADFactory.GetGeneralUtils().GetCDPath();
            if (this.sm.CurrentScenario != "Default")
                dir += "CDBIM\\Scenarios\\" + this.sm.CurrentScenario;
            else
                dir += "CDBIM";

            Point pt = new Point(this.Location.X + this.Width + 10, this.Location.Y);
            // Built with the version now shown in the combo and the same position to the right of
            // this form used by the other dialogs.
            PQ_Manager pqm = new PQ_Manager(this.cb_ver.Text, pt);

            // The project button edits the project properties, and the site button calls
            // RunForSpace with fixed arguments.
            if (sender == b_projPQset)
                pqm.RunForProject(dir);
            else if (sender == b_sitePQset)
                pqm.RunForSpace(dir, 1008, "", "", "");
        }
    }
}
