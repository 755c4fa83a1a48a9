/*
 * Shows a tabbed dialog that edits IFC export settings: author data in an IfcSettings object, plus
 * IFC version, project and site data in the shared CdObjectsManager.IfcGenData. The constructor
 * copies stored values into the controls and subscribes the event handlers only after that, so
 * filling the controls fires none of them. While the dialog is open, the handlers open side
 * dialogs for IFC classes, scenarios, IDS files, IDS compatibility and property sets, positioned
 * to the right of this form. Edited values are written back only in FormBimSettings_FormClosing,
 * and only when the dialog closes with OK.
 */
using Quatania.CADFactoryMgd;
using Quatania.CDBIM_Objects;
using Quatania.CDBIM_PQ_Set;
using Quatania.CDTranslatorMgd;
using QuataniaIng;
using QuataniaIng.IDSEditorUI.Factories;
using QuataniaIng.IDSEditorUI.Startup;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using static QuataniaIng.IDSEditorUI.Startup.StartupConfig;

namespace CDIFCApp
{
    public partial class FormBimSettings : Form
    {
        /// <summary>
        /// Receives the author names, organization, space decomposition mode, layer split flag and
        /// IDS path when the dialog closes with OK. LoadIDS also writes its IDS path as soon as a
        /// file is picked.
        /// </summary>
        private IfcSettings settings;
        private IDizionarioMgd diz;
        /// <summary>
        /// Set from CdObjectsManager.IfcGenData in the constructor and read again on OK, because
        /// other dialogs may swap that object while this one is open.
        /// </summary>
        private IfcGeneralData ifcGenData;
        private ScenarioManager sm = new ScenarioManager();
        /// <summary>
        /// File name shown in slot 0 of cb_ids, and the full path it was taken from; both are empty
        /// when no IDS is selected.
        /// </summary>
        private string idsFile = "";
        private string idsPath = "";
        private string lang = "";
        /// <summary>
        /// Shows the range hints from TextBox_Validating for two seconds next to the rejected box.
        /// </summary>
        private ToolTip tp = new ToolTip();

        public FormBimSettings(IDizionarioMgd _diz, IfcSettings _settings, string _lang)
        {
            InitializeComponent();
            this.diz = _diz;
            this.settings = _settings;
            this.lang = _lang;
            // Runs before any stored value is put into the text boxes, so only the designer
            // captions are passed through the dictionary, never the user data.
            TraduciStringhe(this);
            tabc.SelectedIndex = 0;
            ifcGenData = CdObjectsManager.IfcGenData;
            cb_ver.Items.Add(CdObjectsManager.IFC4);
            cb_ver.Items.Add(CdObjectsManager.IFC4X3);
            // IFC4 sits at index 0 and IFC4X3 at index 1, the order Cb_ver_SelectedIndexChanged
            // depends on.
            if (cb_ver.Items.Contains(ifcGenData.IfcVersion))
                cb_ver.Text = ifcGenData.IfcVersion;
            else
            {
                // An unknown or empty stored version falls back to IFC4X3, and the fallback is
                // written into the general data at once, even if the dialog is then cancelled.
                cb_ver.SelectedIndex = 1;
                ifcGenData.IfcVersion = cb_ver.Text;
            }
            tb_nome.Text = settings.FamilyName;
            tb_cognome.Text = settings.GivenName;
            tb_organizzazione.Text = settings.Organization;
            // Makes sure one radio is always checked. Under IFC4 the group stays disabled, but the
            // stored values are still shown, so OK writes them back unchanged.
            rb1.Checked = true;
            // Cb_ver_SelectedIndexChanged is not subscribed yet, so the IFC4 case has to disable
            // the group here.
            if (ifcGenData.IfcVersion == CdObjectsManager.IFC4)
                gbSpaces.Enabled = false;
            // Modes 0 to 3 map to rb1 to rb4, and the layer split box is usable only with rb3 or
            // rb4. Any other stored value shows rb1 and is saved as 0 on OK.
            switch (settings.SpaceDecomposition)
            {
                case 0:
                    rb1.Checked = true;
                    ck_bylay.Enabled = false;
                    break;
                case 1:
                    rb2.Checked = true;
                    ck_bylay.Enabled = false;
                    break;
                case 2:
                    rb3.Checked = true;
                    ck_bylay.Enabled = true;
                    break;
                case 3:
                    rb4.Checked = true;
                    ck_bylay.Enabled = true;
                    break;
                default:
                    rb1.Checked = true;
                    ck_bylay.Checked = false;
                    break;
            }
            // Applied after the switch, so this stored flag replaces the value set in the default
            // case.
            ck_bylay.Checked = settings.SplitLV_ByLayer;
            string[] splitter = { "_" };
            // The stored form is degrees_minutes_seconds, with the decimals of the seconds as an
            // optional fourth part. Any other part count leaves all three
            // boxes blank: "45_30_12" fills 45, 30, 12, but "45_30" fills nothing.
            string[] latitude = ifcGenData.SiteRefLatitude.Split(splitter, StringSplitOptions.None);
            string[] longitude = ifcGenData.SiteRefLongitude.Split(splitter, StringSplitOptions.None);
            if (latitude.Length == 4)
                latitude = new string[] { latitude[0], latitude[1], latitude[2] + "." + latitude[3] };
            if (longitude.Length == 4)
                longitude = new string[] { longitude[0], longitude[1], longitude[2] + "." + longitude[3] };
            tb_projName.Text = ifcGenData.ProjectName;
            tb_projDesc.Text = ifcGenData.ProjectDescription;
            tb_projLongName.Text = ifcGenData.ProjectObjectLongName;
            tb_projObjType.Text = ifcGenData.ProjectObjectType;
            tb_projObjPhase.Text = ifcGenData.ProjectObjectPhase;
            tb_siteName.Text = ifcGenData.SiteName;
            tb_siteDesc.Text = ifcGenData.SiteDescription;
            tb_siteLongName.Text = ifcGenData.SiteLongName;
            tb_siteLat1.Text = latitude.Length == 3 ? latitude[0] : "";
            tb_siteLat2.Text = latitude.Length == 3 ? latitude[1] : "";
            tb_siteLat3.Text = latitude.Length == 3 ? latitude[2] : "";
            tb_siteLon1.Text = longitude.Length == 3 ? longitude[0] : "";
            tb_siteLon2.Text = longitude.Length == 3 ? longitude[1] : "";
            tb_siteLon3.Text = longitude.Length == 3 ? longitude[2] : "";
            tb_siteElev.Text = ifcGenData.SiteRefElevation;

            //Per il corretto salvataggio occorre che dopo LoadDefaults si faccia LoadScenari altrimenti i valori di default possono azzerare quelli salvati 
            sm.LoadDefaults();
            sm.LoadScenari();
            // When the scenario is Default the folder label keeps its designer caption here; only
            // b_scenari_click clears it.
            l_scenario.Text = sm.CurrentScenario;
            if (sm.CurrentScenario != "Default")
                l_folder.Text = diz.TrMsg("Cartella scenario:\n") + sm.ScenarioFolder + sm.CurrentScenario;

            // With an existing file the list is [file, none, load]; without one it is [none,
            // load]. cb_ids_SelectedIndexChanged tells the two layouts apart by the item count. A
            // path that no longer exists leaves idsPath empty, so OK then clears CurrentIDS.
            if (File.Exists(settings.CurrentIDS))
            {
                idsPath = settings.CurrentIDS;
                idsFile = Path.GetFileName(idsPath);
                cb_ids.Items.Add(idsFile);
                cb_ids.Items.Add(diz.TrMsg("Nessuno"));
                cb_ids.Items.Add(diz.TrMsg("Carica..."));
            }
            else
            {
                cb_ids.Items.Add(diz.TrMsg("Nessuno"));
                cb_ids.Items.Add(diz.TrMsg("Carica..."));
                b_IDSview.Visible = false;
                l_IDScompatibility.Visible = b_IDScompatibility.Visible = false;
            }
            // Runs before the handler is attached, so no file dialog opens while the form is being
            // built.
            cb_ids.SelectedIndex = 0;
            l_IDScompatibility.Text = diz.TrMsg("Compatibilità ") + "CIVIL Design - " + ifcGenData.IfcVersion;
            b_IDScompatibility.Text = diz.TrMsg("Verifica compatibilità");

            this.FormClosing += FormBimSettings_FormClosing;
            cb_ver.SelectedIndexChanged += Cb_ver_SelectedIndexChanged;
            b_IfcClasses.Click += b_IfcClasses_Click;
            rb1.CheckedChanged += rb_CheckChanged;
            rb2.CheckedChanged += rb_CheckChanged;
            rb3.CheckedChanged += rb_CheckChanged;
            rb4.CheckedChanged += rb_CheckChanged;
            b_help.Click += b_help_click;
            b_scenari.Click += b_scenari_click;
            cb_ids.SelectedIndexChanged += cb_ids_SelectedIndexChanged;
            b_IDSview.Click += b_IDSview_Click;
            b_IDScompatibility.Click += b_IDSCompatibility_Click;
            // Coordinate and elevation boxes are checked when they lose focus; a cancelled
            // validation keeps the focus in the box.
            tb_siteLat1.Validating += TextBox_Validating;
            tb_siteLat2.Validating += TextBox_Validating;
            tb_siteLat3.Validating += TextBox_Validating;
            tb_siteLon1.Validating += TextBox_Validating;
            tb_siteLon2.Validating += TextBox_Validating;
            tb_siteLon3.Validating += TextBox_Validating;
            tb_siteElev.Validating += TextBox_Validating;
            b_projPQset.Click += b_proj_site_PQset_Click;
            b_sitePQset.Click += b_proj_site_PQset_Click;
        }

        /// <summary>
        /// Recursively replaces the Text of a control and of every nested control with its
        /// dictionary translation, starting from the form itself.
        /// </summary>
        void TraduciStringhe(Control c)
        {
            c.Text = diz.TrMsg(c.Text);
            foreach (Control child in c.Controls)
                TraduciStringhe(child);
        }

        /// <summary>
        /// Index 0 is IFC4, which leaves the spatial decomposition group disabled; the chosen radio
        /// button stays as it is and is still saved on OK.
        /// </summary>
        private void Cb_ver_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_ver.SelectedIndex == 0) //ifc4
                gbSpaces.Enabled = false;
            else
                gbSpaces.Enabled = true;
        }

        /// <summary>
        /// Cancel, or closing with no result, writes nothing back, but an IDS path already picked
        /// through LoadIDS stays in settings.
        /// </summary>
        void FormBimSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                // The IDS check and the IFC classes reload the general data while this dialog is
                // open: the values go to the data in use now.
                ifcGenData = CdObjectsManager.IfcGenData;
                settings.FamilyName = tb_nome.Text;
                settings.GivenName = tb_cognome.Text;
                settings.Organization = tb_organizzazione.Text;
                // rb4 is the fallback, so any state where rb1, rb2 and rb3 are all unchecked is
                // saved as mode 3.
                if (rb1.Checked)
                    settings.SpaceDecomposition = 0;
                else if (rb2.Checked)
                    settings.SpaceDecomposition = 1;
                else if (rb3.Checked)
                    settings.SpaceDecomposition = 2;
                else
                    settings.SpaceDecomposition = 3;
                settings.SplitLV_ByLayer = ck_bylay.Checked;
                settings.CurrentIDS = idsPath;
                ifcGenData.IfcVersion = cb_ver.Text;
                ifcGenData.ProjectName = tb_projName.Text;
                ifcGenData.ProjectDescription = tb_projDesc.Text;
                ifcGenData.ProjectObjectType = tb_projObjType.Text;
                ifcGenData.ProjectObjectLongName = tb_projLongName.Text;
                ifcGenData.ProjectObjectPhase = tb_projObjPhase.Text;
                ifcGenData.SiteName = tb_siteName.Text;
                ifcGenData.SiteDescription = tb_siteDesc.Text;
                ifcGenData.SiteLongName = tb_siteLongName.Text;
                // Only a '.' in the seconds becomes '_': 45, 30 and "12.5" are stored as
                // "45_30_12_5", the four-part form the constructor reads back. Blank boxes give
                // "__", which reads back as three empty parts.
                ifcGenData.SiteRefLatitude = tb_siteLat1.Text + "_" + tb_siteLat2.Text + "_" + tb_siteLat3.Text.Replace(".", "_");
                ifcGenData.SiteRefLongitude = tb_siteLon1.Text + "_" + tb_siteLon2.Text + "_" + tb_siteLon3.Text.Replace(".", "_");
                ifcGenData.SiteRefElevation = tb_siteElev.Text;
            }
        }

        /// <summary>
        /// Shared by all four radio buttons and fires for both the button being unchecked and the
        /// one being checked; the second call settles the final state.
        /// </summary>
        private void rb_CheckChanged(object sender, EventArgs e)
        {
            if (rb1.Checked || rb2.Checked)
                ck_bylay.Enabled = false;
            else
                ck_bylay.Enabled = true;
        }

        void b_IfcClasses_Click(object sender, EventArgs e)
        {
            // Gets the version currently shown in the combo, even if it has not been saved with
            // OK.
            FormIfcClasses f = new FormIfcClasses(cb_ver.Text, diz);
            f.StartPosition = FormStartPosition.Manual;
            f.Location = new Point(this.Location.X + this.Width + 10, this.Location.Y);
            f.ShowDialog();
        }

        void b_help_click(object sender, EventArgs e)
        {
            // The quoted install path with "|cdbimset" appended is passed to cdhelp.exe as its
            // only argument.
            string os = "\"" + CADFactory.GetGeneralUtils().GetCDPath() + "|cdbimset\"";
            try
            {
                // If the help program cannot be started, the exception is swallowed and nothing is
                // shown.
                System.Diagnostics.Process.Start(CADFactory.GetGeneralUtils().GetCDPath() + "cdhelp.exe", os);
            }
            catch
            {
            }
        }

        void b_scenari_click(object sender, EventArgs e)
        {
            // Receives the same sm instance used by this form, so the labels below show the
            // scenario left current when FormScenario closes.
            FormScenario f = new FormScenario(diz, sm);
            f.StartPosition = FormStartPosition.Manual;
            f.Location = new Point(this.Location.X + this.Width + 10, this.Location.Y);
            f.ShowDialog();
            l_scenario.Text = sm.CurrentScenario;
            if (sm.CurrentScenario != "Default")
                l_folder.Text = diz.TrMsg("Cartella scenario:\n") + sm.ScenarioFolder + sm.CurrentScenario;
            else
                l_folder.Text = "";
        }

        /// <summary>
        /// Setting SelectedIndex inside this handler raises it again. Each reset lands on index 0,
        /// which no branch handles, so the recursion stops after one level.
        /// </summary>
        private void cb_ids_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Layout [none, load]: choosing load (index 1) and confirming a file gives [file,
            // none, load] with the file selected; a cancelled load selects "none" again.
            if (cb_ids.Items.Count == 2)
            {
                if (cb_ids.SelectedIndex == 1)
                {
                    if (LoadIDS() > 0)
                    {
                        cb_ids.Items.Insert(0, idsFile);
                        l_IDScompatibility.Visible = b_IDScompatibility.Visible = b_IDSview.Visible = true;
                    }
                    cb_ids.SelectedIndex = 0;
                }
            }
            else
            {
                // Layout [file, none, load]: "none" drops the file entry and clears both IDS
                // fields, leaving [none, load].
                if (cb_ids.SelectedIndex == 1)
                {
                    cb_ids.Items.RemoveAt(0);
                    cb_ids.SelectedIndex = 0;
                    idsFile = "";
                    idsPath = "";
                    l_IDScompatibility.Visible = b_IDScompatibility.Visible = b_IDSview.Visible = false;
                }
                else if (cb_ids.SelectedIndex == 2)
                {
                    // A newly picked name replaces the old file entry in slot 0. A cancelled
                    // load keeps the old file.
                    if (LoadIDS() > 0)
                    {
                        cb_ids.Items[0] = idsFile;
                        l_IDScompatibility.Visible = b_IDScompatibility.Visible = b_IDSview.Visible = true;
                    }
                    cb_ids.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Returns 1 when a file was confirmed and 0 when the dialog was cancelled. On success it
        /// updates idsPath, idsFile and settings.CurrentIDS at once, without waiting for OK.
        /// </summary>
        int LoadIDS()
        {
            int res = 0;
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.RestoreDirectory = true;
            openFile.Filter = "IDS Files *.ids|*.ids";
            openFile.Title = diz.TrMsg("Carica file IDS");
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                idsPath = openFile.FileName;
                idsFile = Path.GetFileName(idsPath);
                settings.CurrentIDS = idsPath;
                res = 1;
            }
            return res;
        }

        private void b_IDSview_Click(object sender, EventArgs e)
        {
            // Opens the viewer on idsPath in the UI language passed to the constructor, placed 10
            // pixels right of this form and 50 pixels above its top.
            IDSViewerFactory.Create(new StartupConfig
            {
                Type = AppType.IDSViewerMgd,
                Language = lang,
                FilePath = idsPath,
                WindowWidth = 1500,
                WindowHeight = 800,
                WindowLeft = this.Location.X + this.Width + 10,
                WindowTop = this.Location.Y - 50
            });
        }

        private void b_IDSCompatibility_Click(object sender, EventArgs e)
        {
            // Sets both cultures of the calling UI thread to the dialog language; the change stays
            // on the thread after FormIDS closes.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(lang);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
            string scenarioPath = "";
            // Relative folder: CDBIM for the Default scenario, otherwise the scenario folder under
            // CDBIM. It uses the same layout as b_proj_site_PQset_Click, but without the install
            // path prefix.
            scenarioPath = sm.CurrentScenario == "Default" ? "" + "CDBIM" : "CDBIM" + "\x005C" + "Scenarios" + "\\" + sm.CurrentScenario;
            FormIDS f = new FormIDS(diz, settings, scenarioPath, cb_ver.Text);
            f.StartPosition = FormStartPosition.Manual;
            f.Location = new Point(this.Location.X + this.Width + 10, this.Location.Y);
            f.ShowDialog();
        }

        private void TextBox_Validating(object sender, CancelEventArgs e)
        {
            int iTemp = 0;
            // An empty box always passes, so partial coordinates can be saved.
            if ((sender as TextBox).Text == "")
                return;
            // Degrees must be whole numbers from -90 to 90; minutes must be whole numbers from 0
            // to 59.
            if (sender == tb_siteLat1)
            {
                if (int.TryParse(tb_siteLat1.Text, out iTemp))
                {
                    if (iTemp < -90 || iTemp > 90)
                    {
                        tp.Show(diz.TrMsg("Inserire un numero intero tra -90 e 90"), tb_siteLat1, 2000);
                        e.Cancel = true;
                    }
                }
                else
                {
                    tp.Show(diz.TrMsg("Inserire un numero intero tra -90 e 90"), tb_siteLat1, 2000);
                    e.Cancel = true;
                }
            }
            else if (sender == tb_siteLat2)
            {
                if (int.TryParse(tb_siteLat2.Text, out iTemp))
                {
                    if (iTemp < 0 || iTemp > 59)
                    {
                        tp.Show(diz.TrMsg("Inserire un numero intero tra 0 e 59"), tb_siteLat2, 2000);
                        e.Cancel = true;
                    }
                }
                else
                {
                    tp.Show(diz.TrMsg("Inserire un numero intero tra 0 e 59"), tb_siteLat2, 2000);
                    e.Cancel = true;
                }
            }
            else if (sender == tb_siteLat3)
            {
                double dValue = 0.0;
                // Seconds accept decimals in the current culture; anything above 59.9999999999
                // fails, so 60 is rejected while 59.5 passes.
                if (double.TryParse(tb_siteLat3.Text, out dValue))
                {
                    if (dValue < 0 || dValue > 59.9999999999)
                    {
                        tp.Show(diz.TrMsg("Inserire un numero decimale tra 0 e 60"), tb_siteLat3, 2000);
                        e.Cancel = true;
                    }
                }
                else
                {
                    tp.Show(diz.TrMsg("Inserire un numero decimale tra 0 e 60"), tb_siteLat3, 2000);
                    e.Cancel = true;
                }
            }
            else if (sender == tb_siteLon1)
            {
                // Longitude degrees have the wider whole-number range of -180 to 180; minutes and
                // seconds follow the latitude rules.
                if (int.TryParse(tb_siteLon1.Text, out iTemp))
                {
                    if (iTemp < -180 || iTemp > 180)
                    {
                        tp.Show(diz.TrMsg("Inserire un numero intero tra -180 e 180"), tb_siteLon1, 2000);
                        e.Cancel = true;
                    }
                }
                else
                {
                    tp.Show(diz.TrMsg("Inserire un numero intero tra -180 e 180"), tb_siteLon1, 2000);
                    e.Cancel = true;
                }
            }
            else if (sender == tb_siteLon2)
            {
                if (int.TryParse(tb_siteLon2.Text, out iTemp))
                {
                    if (iTemp < 0 || iTemp > 59)
                    {
                        tp.Show(diz.TrMsg("Inserire un numero intero tra 0 e 59"), tb_siteLon2, 2000);
                        e.Cancel = true;
                    }
                }
                else
                {
                    tp.Show(diz.TrMsg("Inserire un numero intero tra 0 e 59"), tb_siteLon2, 2000);
                    e.Cancel = true;
                }
            }
            else if (sender == tb_siteLon3)
            {
                double dValue = 0.0;
                if (double.TryParse(tb_siteLon3.Text, out dValue))
                {
                    if (dValue < 0 || dValue > 59.9999999999)
                    {
                        tp.Show(diz.TrMsg("Inserire un numero decimale tra 0 e 60"), tb_siteLon3, 2000);
                        e.Cancel = true;
                    }
                }
                else
                {
                    tp.Show(diz.TrMsg("Inserire un numero decimale tra 0 e 60"), tb_siteLon3, 2000);
                    e.Cancel = true;
                }
            }
            else if (sender == tb_siteElev)
            {
                double dValue = 0.0;
                // Elevation only needs to parse as a number; there is no range limit.
                if (!double.TryParse(tb_siteElev.Text, out dValue))
                {
                    tp.Show(diz.TrMsg("Inserire un numero decimale"), tb_siteElev, 2000);
                    e.Cancel = true;
                }
            }
        }

        private void b_proj_site_PQset_Click(object sender, EventArgs e)
        {
            // Absolute folder: the install path followed by CDBIM, or by the scenario folder under
            // CDBIM when the scenario is not Default.
            string scenarioPath = CADFactory.GetGeneralUtils().GetCDPath();
            if (sm.CurrentScenario != "Default")
                scenarioPath = scenarioPath + "CDBIM" + "\x005C" + "Scenarios" + "\\" + sm.CurrentScenario;
            else
                scenarioPath += "CDBIM";
            if (sender == b_projPQset)
            {
                // PQ_Manager receives the version shown in the combo and a window origin 10 pixels
                // right of this form.
                PQ_Manager manager = new PQ_Manager(cb_ver.Text, new Point(this.Location.X + this.Width + 10, this.Location.Y));
                manager.RunForProject(scenarioPath);
            }
            else if (sender == b_sitePQset)
            {
                PQ_Manager manager = new PQ_Manager(cb_ver.Text, new Point(this.Location.X + this.Width + 10, this.Location.Y));
                // The site button passes the literal arguments shown here to RunForSpace, unlike
                // the project button, which only passes the folder.
                manager.RunForSpace(scenarioPath, 1008, "", "", "");
            }
        }
    }
}
