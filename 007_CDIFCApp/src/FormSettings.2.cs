/*
 * Edits an IfcSettings object: the constructor copies each setting into its control, and
 * FormClosing copies the controls back only when the dialog closes with OK, cancelling the close
 * if a number fails to parse. The pick-point button hands input to the CAD host window so the user
 * can click a model reference point, hiding this dialog and its caller during the pick.
 * Translation coordinates are always shown and read with a fixed en-US culture.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;
using Quatania.CADFactoryMgd;
using Quatania.GenericDatoMgd;
using Quatania.CDBIM_Objects;

namespace CDIFCApp
{
    public partial class FormSettings : Form
    {
        IfcSettings settings;

        IDizionarioMgd diz;
        /// <summary>
        /// Main window handle of the current process, read once in the constructor; the three
        /// user32 wrappers at the end of the class act on it.
        /// </summary>
        IntPtr _CADWindowHandle;

        [DllImport("user32.dll")]
        public static extern bool EnableWindow(IntPtr HWnd, bool Enabled);

        [DllImport("user32.dll")]
        static extern IntPtr SetActiveWindow(System.IntPtr hwnd);

        [DllImport("user32.dll")]
        static extern IntPtr SetFocus(System.IntPtr hwnd);

        public FormMain FormChiamante;

        public FormSettings(IfcSettings _settings, IDizionarioMgd _diz)
        {
            InitializeComponent();

            settings = _settings;
            diz = _diz;

            _CADWindowHandle = Process.GetCurrentProcess().MainWindowHandle;

            var representationDict = settings.GetRepresentationStrings();
            // Each key is used as the list position, so every Insert index must be at most the
            // current item count (for example keys 0, 1, 2 in that order). SelectedIndex then maps
            // straight to RepresentationType.
            foreach (int key in representationDict.Keys)
            {
                cb_representation.Items.Insert(key, representationDict[key]);
            }

            cb_representation.SelectedIndex = settings.RepresentationType;

            // Alignment export options are disabled for IFC4 models and enabled for any other
            // version.
            if (CdObjectsManager.GetIFCVersion() == CdObjectsManager.IFC4)
            {
                gb_trac.Enabled = false;
            }
            else
            {
                gb_trac.Enabled = true;
            }
            ck_al_prof.Checked = settings.Alignment_vertical;
            ck_al_plsez.Checked = settings.Alignment_plsez;
            ck_al_rot.Checked = settings.Alignment_rot;
            tb_point.Text = settings.PointThick.ToString();
            tb_poly.Text = settings.PolyThick.ToString();
            ck_polypnt.Checked = settings.IsPolyPntSolid;
            // Thickness inputs are editable only when points and polylines are exported as solids;
            // ck_polypnt_CheckedChanged keeps them in step afterwards.
            l_poly.Enabled = l_point.Enabled = tb_point.Enabled = tb_poly.Enabled = settings.IsPolyPntSolid;

            // This text is set before TraduciForm runs, so the composed string is passed through
            // TrMsg a second time.
            l_versione.Text = diz.TrMsg("Versione modello: ")+CdObjectsManager.GetIFCVersion();

            // The enabled state is set by hand because the CheckedChanged handler is attached only
            // after Checked is assigned, so that assignment does not run it.
            foreach (Control gb in gb_traslation.Controls)
            {
                if (gb != ck_traslazione)
                {
                    gb.Enabled = settings.IsModelTraslation;
                }
            }

            pntModel = settings.PntFrom;

            ck_traslazione.Checked = settings.IsModelTraslation;
            tb_xo.Text = settings.PntFrom.x.ToString("0.00", ci);
            tb_yo.Text = settings.PntFrom.y.ToString("0.00", ci);
            tb_zo.Text = settings.PntFrom.z.ToString("0.00", ci);
            ck_traslazione.CheckedChanged += Ck_traslazione_CheckedChanged;
            b_pntModello.Click += B_pntModello_Click;

            TraduciForm(this);

        }

		/// <summary>
		/// Traduce ricorsivamente i controlli della finestra
		/// </summary>
		/// <param name="ctrl"></param>
		private void TraduciForm(Control ctrl)
        {
			// Translates the control's own text first, then recurses into each child, so labels
			// nested inside group boxes are reached too.
			ctrl.Text = diz.TrMsg(ctrl.Text);

			foreach (Control c in ctrl.Controls)
				TraduciForm(c);
        }

        Point3DMgd pntModel = new Point3DMgd();
        /// <summary>
        /// Fixed culture gives a dot decimal separator in every locale, e.g. 1234.5 is shown as
        /// "1234.50".
        /// </summary>
        readonly CultureInfo ci = new CultureInfo("en-US");
        /// <summary>
        /// FormChiamante must be set before this runs. The CAD window is enabled and focused so it
        /// can take the pick, then disabled again once both forms are visible.
        /// </summary>
        private void B_pntModello_Click(object sender, EventArgs e)
        {
            _EnableMainWindow(true);
            _SetActiveMainWindow();
            this.Visible = false;
            FormChiamante.Visible = false;
            _SetFocusMainWindow();

            // The text boxes change only when GetPoint returns non-zero; otherwise the previous
            // coordinates stay on screen.
            if (CADFactory.GetGeneralUtils().GetPoint(null, diz.TrMsg("\nSeleziona il punto di riferimento del modello..."), out pntModel) != 0)
            {
                tb_xo.Text = pntModel.x.ToString("0.00", ci);
                tb_yo.Text = pntModel.y.ToString("0.00", ci);
                tb_zo.Text = pntModel.z.ToString("0.00", ci);
            }

            this.Visible = true;
            FormChiamante.Visible = true;
            _EnableMainWindow(false);
        }

        private void FormSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any result other than OK leaves settings unchanged.
            if (this.DialogResult == DialogResult.OK)
            {
                settings.RepresentationType = cb_representation.SelectedIndex;
                settings.Alignment_vertical = ck_al_prof.Checked;
                settings.Alignment_plsez = ck_al_plsez.Checked;
                settings.Alignment_rot = ck_al_rot.Checked;
                double val = 0;
                // Thickness fields are parsed with the current culture, unlike the coordinates. A
                // failed parse cancels the close without a message, and settings already assigned
                // above keep their new values.
                if (!double.TryParse(tb_point.Text, out val))
                {
                    e.Cancel = true;
                    return;
                }
                settings.PointThick = val;
                if (!double.TryParse(tb_poly.Text, out val))
                {
                    e.Cancel = true;
                    return;
                }
                settings.IsPolyPntSolid = ck_polypnt.Checked;
                settings.PolyThick = val;

                // When translation is off, only the flag is cleared and PntFrom keeps its stored
                // value.
                if (ck_traslazione.Checked)
                {
                    double x, y, z;
                    bool res_x = double.TryParse(tb_xo.Text, NumberStyles.Float, ci, out x);
                    bool res_y = double.TryParse(tb_yo.Text, NumberStyles.Float, ci, out y);
                    bool res_z = double.TryParse(tb_zo.Text, NumberStyles.Float, ci, out z);
                    if (!res_x || !res_y || !res_z)
                    {
                        MessageBox.Show(null, diz.TrMsg("Selezionare il punto di riferimento del modello!"), "CIVIL Design");
                        e.Cancel = true;
                        return;
                    }

                    // The text boxes decide the final point, so a typed value replaces a picked
                    // one.
                    pntModel.x = x;
                    pntModel.y = y;
                    pntModel.z = z;

                    settings.IsModelTraslation = true;
                    settings.PntFrom = pntModel;
                }
                else
                    settings.IsModelTraslation = false;
            }

        }

        private void ck_polypnt_CheckedChanged(object sender, EventArgs e)
        {
            l_poly.Enabled = l_point.Enabled = tb_point.Enabled = tb_poly.Enabled = ck_polypnt.Checked;
        }

        private void Ck_traslazione_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Control gb in gb_traslation.Controls)
            {
                if (gb != ck_traslazione)
                {
                    gb.Enabled = ck_traslazione.Checked;
                }
            }
        }
        private void _EnableMainWindow(bool enable)
        {
            EnableWindow(_CADWindowHandle, enable);
        }

        private void _SetActiveMainWindow()
        {
            SetActiveWindow(_CADWindowHandle);
        }

        private void _SetFocusMainWindow()
        {
            SetFocus(_CADWindowHandle);
        }
    }
}
