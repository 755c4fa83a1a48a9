/*
 * Collects the options for extracting a profile, or for turning 2D polylines into a model, through
 * a dialog, then passes them to the native CDCalcProf routine. The CdCalcProf constructor picks
 * the path: mode -1 runs pol2dmod, and any other mode runs calcProf, which first asks the user to
 * pick a tracciato. Both paths build the layer lists, read CDPASSOLARCO, show CdCalcProfForm and
 * call UnMgdCDCalcProf only when the dialog returns OK. A single DatiCalcProf instance is shared
 * by reference: the form's handlers and its closing handler write into it, and the caller reads it
 * after ShowDialog returns. Passing a null tracciato name switches the form to the smaller
 * pol2dmod layout.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Quatania.CADInterfaceMgd;
using Quatania.CADFactoryMgd;
using Quatania.CDFoundationMix;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;

namespace Quatania.CDPlSez
{
    public class CdCalcProf
    {
        IDizionarioMgd diz;
        IGeneralUtilsMgd igu;
        IEntityUtilsMgd ieu;
        /// <summary>
        /// Holds the selected tracciato only until its function type and handle are read; liberaPtr
        /// is then called, and only those copied strings are used afterwards.
        /// </summary>
        ITracciato trac = null;

        /// <summary>
        /// Native entry point. The int arguments are the 0/1 flags and codes stored in
        /// DatiCalcProf, and the strings are marshalled as wide UTF-16 strings. pol2dmod passes an
        /// empty handle because no tracciato is involved.
        /// </summary>
        [DllImport("cd_pdpro.arx", EntryPoint = "CDCalcProf", CharSet = CharSet.Unicode)]
        static public extern void UnMgdCDCalcProf([MarshalAs(UnmanagedType.LPWStr)] string handleTr,
                                                    int PlRifPl,
                                                    int modello,
                                                    int modl,
                                                    int profmod,
                                                    int profcart,
                                                    int nopuntiall,
                                                    int profsez,
                                                    int ver_ridotta,
                                                    double passolarco,
                                                    double distmediapunti,
                                                    [MarshalAs(UnmanagedType.LPWStr)] string LayPlRif,
                                                    [MarshalAs(UnmanagedType.LPWStr)] string NomePlRif,
                                                    [MarshalAs(UnmanagedType.LPWStr)] string laymod,
                                                    [MarshalAs(UnmanagedType.LPWStr)] string laysez);

        /// <summary>
        /// Created once per CdCalcProf and handed to the form, which edits this same object, so its
        /// values after ShowDialog are what the native call receives.
        /// </summary>
        DatiCalcProf dati = new DatiCalcProf();

        public CdCalcProf(IDizionarioMgd diz, int mode)
        {
            this.diz = diz;
            igu = CADFactory.GetGeneralUtils();
            ieu = CADFactory.GetEntityUtils();

            // Mode -1 selects the polyline-to-model path with ver_ridotta 0. Any other value
            // becomes ver_ridotta; for example, mode 2 selects without a prompt, uses only the
            // default section layer and offers only the DTM layer as the model layer.
            if (mode == -1)
            {
                dati.ver_ridotta = 0;
                pol2dmod();
            }
            else
            {
                dati.ver_ridotta = mode;
                calcProf();
            }
        }

        private void calcProf()
        {
            int selmode = 1;
            int max_count_tr = 1;
            ITracciatoFactoryMgd facTR = ITracciatoFactoryMgd.getFactory(0);

            // Reduced versions (ver_ridotta above 0) select with an empty prompt and pass 3 as the
            // count instead of 1.
            if (dati.ver_ridotta > 0)
            {
                max_count_tr += 2;
                trac = facTR.selezionaTracciato("", max_count_tr, selmode);

            }
            else
            {
                trac = facTR.selezionaTracciato(diz.TrMsg("Seleziona tracciato: "), max_count_tr, selmode);
            }

            // When no tracciato comes back, no dialog is shown and the native routine is not
            // called.
            if (trac == null)
            {
                return;
            }

            string typefuntr = "";
            string handletr = "";
            DatoMgd dato_gen = new DatoMgd();
            // The function type is used twice: CdCalcSez uses it to find section layers, and the
            // form receives it as the name shown in l_assepol. It is a non-null string, so the
            // form takes its full layout even when it is empty.
            trac.getDato(CDTracciatoIDDatiGen.CDTRACCIATO_IDDATIGEN_TIPOFUNTR, dato_gen);
            typefuntr = dato_gen.stringa;
            trac.getEntityID().GetAsciiHandle(ref handletr);

            // The default section layer is the fallback: the full version asks CdCalcSez for
            // layers tied to the function type and adds the default only when none are found,
            // while reduced versions use the default alone.
            string laysez = CDUtilsMgd.getDefaultSettings("LAYER", "SEZIONI", CADFactory.GetGeneralUtils().GetCDPath());
            List<string> layersez = new List<string>();
            if (dati.ver_ridotta == 0)
            {
                CdCalcSez.GetLayerSezioni(typefuntr, ref layersez);
                if (layersez.Count == 0)
                {
                    layersez.Add(laysez);
                }
            }
            else
            {
                layersez.Add(laysez);
            }
            trac.liberaPtr();

            // For ver_ridotta 2 or more, the model layer list is only the terrain layer plus
            // "-DTM"; otherwise it is every layer CdCalcSez reports through GetNoXrifLayers.
            string laydtm = CDUtilsMgd.getDefaultSettings("LAYER", "TERRENO", CADFactory.GetGeneralUtils().GetCDPath()) + "-DTM";
            List<string> layers = new List<string>();
            if (dati.ver_ridotta < 2)
            {
                CdCalcSez.GetNoXrifLayers(ref layers);
            }
            else
            {
                layers.Add(laydtm);
            }

            CADDatoArrayMgd arr = new CADDatoArrayMgd();
            // Only the first element of the CAD symbol is read, and it replaces the class default
            // of 10.0 as the arc step shown in the text box for DTM models.
            CADFactory.GetGeneralUtils().GetSym("CDPASSOLARCO", arr);
            dati.passolarco = arr[0].GetDouble();

            CdCalcProfForm calcProfForm = new CdCalcProfForm(this.diz,
                                                             typefuntr,
                                                             layersez,
                                                             layers,
                                                             dati);
            // The native call runs only after OK. By then Form_Closing has copied the checkbox and
            // layer choices into dati.
            if (calcProfForm.ShowDialog() == DialogResult.OK)
            {
                UnMgdCDCalcProf(handletr,
                                dati.PlRifPl,
                                dati.modello,
                                dati.modl,
                                dati.profmod,
                                dati.profcart,
                                dati.NoPuntiAllineati,
                                dati.profsez,
                                dati.ver_ridotta,
                                dati.passolarco,
                                dati.dist_media_punti,
                                dati.LayPlRif,
                                dati.NomePlRif,
                                dati.laymod,
                                dati.laysez);
            }
        }

        private void pol2dmod()
        {
            string laydtm = CDUtilsMgd.getDefaultSettings("LAYER", "TERRENO", CADFactory.GetGeneralUtils().GetCDPath()) + "-DTM";
            List<string> layers = new List<string>();
            // This path always offers the full layer list, so the form puts "Tutti" first.
            CdCalcSez.GetNoXrifLayers(ref layers);

            CADDatoArrayMgd arr = new CADDatoArrayMgd();
            CADFactory.GetGeneralUtils().GetSym("CDPASSOLARCO", arr);
            dati.passolarco = arr[0].GetDouble();

            // The null name and null section list make the form run InitPol2dMod instead of Init.
            CdCalcProfForm calcProfForm = new CdCalcProfForm(this.diz,
                                                             null,
                                                             null,
                                                             layers,
                                                             dati);
            if (calcProfForm.ShowDialog() == DialogResult.OK)
            {
                // The checkboxes that set these flags are hidden in this layout, so the values are
                // fixed here after Form_Closing: output goes to the 3D model and not to the
                // cartiglio.
                dati.profcart = 0;
                dati.profmod = 1;
                UnMgdCDCalcProf("",
                                dati.PlRifPl,
                                dati.modello,
                                dati.modl,
                                dati.profmod,
                                dati.profcart,
                                dati.NoPuntiAllineati,
                                dati.profsez,
                                dati.ver_ridotta,
                                dati.passolarco,
                                dati.dist_media_punti,
                                dati.LayPlRif,
                                dati.NomePlRif,
                                dati.laymod,
                                dati.laysez);
            }
        }
    }

    /// <summary>
    /// Option record passed to the native routine. Most int fields are 0/1 flags; modello takes 1,
    /// 2, 4 or 5 from the model combo, and ver_ridotta holds the constructor mode.
    /// </summary>
    public class DatiCalcProf
    {
        /// <summary>
        /// 1 means the tracciato is the reference. 0 means a polyline picked by the user, whose
        /// layer and handle go into LayPlRif and NomePlRif.
        /// </summary>
        public int PlRifPl = 1;
        public string LayPlRif = "";
        public string NomePlRif = "";
        public int modello = 1;
        public double passolarco = 10.0;
        public double dist_media_punti = 1;
        /// <summary>
        /// 1 with an empty laymod means all layers; 0 means only the layer named in laymod.
        /// </summary>
        public int modl = 1;
        public string laymod = "";
        public int profmod;
        public int profcart = 1;
        public int NoPuntiAllineati;
        public int profsez;
        public string laysez = "";
        public int ver_ridotta;
    }

    public partial class CdCalcProfForm : Form
    {
        /// <summary>
        /// Used while the dialog is hidden during polyline picking, so the user can interact with
        /// the host's main window.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr SetActiveWindow(IntPtr hwnd);
        [DllImport("user32.dll")]
        public static extern bool EnableWindow(IntPtr HWnd, bool Enabled);

        IDizionarioMgd diz;
        DatiCalcProf dati;
        private string nomeTracciato = "";
        List<string> layerSezioni;
        List<string> layers;
        CultureInfo ci = new CultureInfo("en-US");
        /// <summary>
        /// Set only by InitPol2dMod; it picks which help page B_help_Click opens.
        /// </summary>
        private bool isPol2dMod;

        /// <summary>
        /// Handlers are attached before Init, so the SelectedIndex assignments there fire Cb_rif
        /// and Cb_mod and fill l_assepol, tb_val and dati.modello. TranslateForm runs first, so it
        /// translates only designer texts; items added later are translated one by one.
        /// </summary>
        public CdCalcProfForm(IDizionarioMgd _diz,
                               string _nometr,
                               List<string> _laysezioni,
                               List<string> _layers,
                               DatiCalcProf _dati)
        {
            InitializeComponent();
            diz = _diz;
            dati = _dati;
            nomeTracciato = _nometr;
            layerSezioni = _laysezioni;
            layers = _layers;
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(Form_Closing);
            cb_rif.SelectedIndexChanged += new EventHandler(Cb_rif_SelectedIndexChanged);
            cb_mod.SelectedIndexChanged += new EventHandler(Cb_mod_SelectedIndexChanged);
            ck_profsez.CheckedChanged += new EventHandler(Ck_profsez_CheckedChanged);
            tb_val.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxValidating);
            b_help.Click += new EventHandler(B_help_Click);
            TranslateForm();
            // Only null selects the pol2dmod layout; any other string, even an empty one, uses the
            // full layout.
            if (nomeTracciato != null)
            {
                Init();
            }
            else
            {
                InitPol2dMod();
            }
        }

        private void B_help_Click(object sender, EventArgs e)
        {
            string topic = "";
            if (isPol2dMod)
            {
                // The topic is the program path, a '|' and a page name, wrapped in double quotes
                // so it stays one argument even if the path contains spaces.
                topic = "\"" + CADFactory.GetGeneralUtils().GetCDPath() + @"|Comando_Polilinea_2D_gt_Modello_Pol2dmod_.htm" + "\"";
            }
            else
            {
                topic = "\"" + CADFactory.GetGeneralUtils().GetCDPath() + @"|Comando_Estrai_Profilo_Calcprof_.htm" + "\"";
            }
            // Any failure to start the help program is ignored, and the dialog stays open.
            try
            {
                System.Diagnostics.Process.Start(CADFactory.GetGeneralUtils().GetCDPath() + "cdhelp.exe", topic);
            }
            catch { }
        }

        private void TranslateForm()
        {
            //Testo form
            this.Text = diz.TrMsg(this.Text);
            //Testo dentro i vari Controls del Form
            foreach (Control c in this.Controls)
            {
                // Replaces the Text of every top-level control with its translation, including the
                // group box title and l_assepol, whose designer text is its own name.
                c.Text = diz.TrMsg(c.Text);
            }
            //Testo dentro i controlli del GroupBox
            foreach (Control c in groupBox1.Controls)
            {
                c.Text = diz.TrMsg(c.Text);
            }
        }

        private void InitPol2dMod()
        {
            this.Text = diz.TrMsg("Polilinee 2D -> Modello");
            isPol2dMod = true;
            // The reference row is hidden; the rows below are later moved up by the 32-pixel gap
            // it leaves (the reference label sits at y 9, the model label at y 41).
            l_rif.Visible = cb_rif.Visible = l_assepol.Visible = false;

            cb_mod.Items.Add(diz.TrMsg("DTM (Modello a triangoli)"));
            cb_mod.Items.Add(diz.TrMsg("POLILINEE 2D/3D (Curve di livello)"));
            cb_mod.Items.Add(diz.TrMsg("NUVOLA DI PUNTI"));
            cb_mod.Items.Add(diz.TrMsg("SOLIDI 3D"));
            cb_mod.SelectedIndex = 0;

            cb_laymod.Items.AddRange(layers.ToArray());
            // "Tutti" at index 0 is what Form_Closing maps to modl 1 with an empty laymod.
            cb_laymod.Items.Insert(0, diz.TrMsg("Tutti"));
            cb_laymod.SelectedIndex = 0;

            // The group box is hidden, but the aligned-points option must stay visible. It is
            // taken out of the box and replaced by a new checkbox placed on the form. The field
            // now refers to the new box, so Form_Closing reads it.
            this.groupBox1.Visible = false;
            this.groupBox1.Controls.Remove(ck_npntall);
            this.ck_npntall = new System.Windows.Forms.CheckBox();
            this.Controls.Add(this.ck_npntall);

            this.ck_npntall.AutoSize = true;
            this.ck_npntall.Location = new System.Drawing.Point(10, 101);
            this.ck_npntall.Name = "ck_npntall";
            this.ck_npntall.Text = diz.TrMsg("Elimina punti allineati");
            this.ck_npntall.UseVisualStyleBackColor = true;
            this.ck_npntall.Visible = true;

            //Traslo quello che rimane sotto
            l_tipomod.Location = new System.Drawing.Point(l_tipomod.Location.X, l_tipomod.Location.Y - 32);
            // Each control moves up by 32: for example, cb_mod goes from y 38 to 6 and tb_val from
            // y 98 to 66, which leaves the new checkbox at y 101 just below.
            cb_mod.Location = new System.Drawing.Point(cb_mod.Location.X, cb_mod.Location.Y - 32);
            l_laymod.Location = new System.Drawing.Point(l_laymod.Location.X, l_laymod.Location.Y - 32);
            cb_laymod.Location = new System.Drawing.Point(cb_laymod.Location.X, cb_laymod.Location.Y - 32);
            l_val.Location = new System.Drawing.Point(l_val.Location.X, l_val.Location.Y - 32);
            tb_val.Location = new System.Drawing.Point(tb_val.Location.X, tb_val.Location.Y - 32);
            // The height shrinks from 315 to 210 to match the rows that were removed and moved up.
            this.MinimumSize = new System.Drawing.Size(300, 210);
            this.Size = new System.Drawing.Size(300, 210);
        }

        private void Init()
        {
            cb_rif.Items.Add(diz.TrMsg("Tracciato"));
            cb_rif.Items.Add(diz.TrMsg("Polilinea"));
            cb_rif.SelectedIndex = 0;

            cb_mod.Items.Add(diz.TrMsg("DTM (Modello a triangoli)"));
            cb_mod.Items.Add(diz.TrMsg("POLILINEE 2D/3D (Curve di livello)"));
            cb_mod.Items.Add(diz.TrMsg("NUVOLA DI PUNTI"));
            cb_mod.Items.Add(diz.TrMsg("SOLIDI 3D"));
            cb_mod.SelectedIndex = 0;

            cb_laymod.Items.AddRange(layers.ToArray());
            // With ver_ridotta 2 or more there is no "Tutti"; index 0 is the single DTM layer.
            if (dati.ver_ridotta < 2)
            {
                cb_laymod.Items.Insert(0, diz.TrMsg("Tutti"));
            }
            cb_laymod.SelectedIndex = 0;

            ck_profmod.Checked = (dati.profmod == 1);
            ck_profcart.Checked = (dati.profcart == 1);
            // The section layer combo starts visible only when profsez is already 1. With the
            // default of 0 it stays hidden until the checkbox is ticked.
            ck_profsez.Checked = cb_laysez.Visible = (dati.profsez == 1);
            ck_npntall.Checked = (dati.NoPuntiAllineati == 1);
            cb_laysez.Items.AddRange(layerSezioni.ToArray());
            // With an empty list nothing is selected, so the combo's Text is empty when
            // Form_Closing reads it.
            if (cb_laysez.Items.Count > 0)
            {
                cb_laysez.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Copies control states into dati only when the dialog closes with OK. PlRifPl, modello,
        /// passolarco and dist_media_punti are written by other handlers as the user works, so they
        /// change even on Annulla.
        /// </summary>
        private void Form_Closing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // With ver_ridotta 2 or more, the layer combo is not read, and modl and laymod
                // keep the values already in dati (1 and empty by default).
                if (dati.ver_ridotta < 2)
                {
                    if (cb_laymod.SelectedIndex == 0)
                    {
                        dati.modl = 1;
                        dati.laymod = "";
                    }
                    else
                    {
                        dati.modl = 0;
                        dati.laymod = cb_laymod.Text;
                    }
                }

                dati.profmod = ck_profmod.Checked ? 1 : 0;
                dati.profcart = ck_profcart.Checked ? 1 : 0;
                dati.profsez = ck_profsez.Checked ? 1 : 0;
                if (dati.profsez == 1)
                {
                    dati.laysez = cb_laysez.Text;
                }
                else
                {
                    dati.laysez = "";
                }

                dati.NoPuntiAllineati = ck_npntall.Checked ? 1 : 0;
            }
        }

        /// <summary>
        /// Accepts only a positive number. It goes to passolarco for DTM (modello 1) or to
        /// dist_media_punti for point clouds (modello 4), and other models ignore it.
        /// NumberStyles.Number allows group separators, so "1,5" is read as 15.
        /// </summary>
        private void TextBoxValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double val = 0;
            // Parsing uses en-US, the same culture the box is filled with as "N3" text.
            if (Double.TryParse(tb_val.Text, NumberStyles.Number, ci, out val) && val > 0)
            {
                if (dati.modello == 1)
                {
                    dati.passolarco = val;
                }
                else if (dati.modello == 4)
                {
                    dati.dist_media_punti = val;
                }
            }
            else
            {
                // Cancelling keeps focus in the box, so a click on OK does not close the dialog
                // while the text is invalid.
                e.Cancel = true;
                ToolTip tp = new ToolTip();
                tp.Show(diz.TrMsg("Valore non valido!"), tb_val);
            }
        }

        /// <summary>
        /// Index 0 makes the tracciato the reference and shows its name. Any other index hides the
        /// dialog and lets the user pick a polyline in the drawing.
        /// </summary>
        private void Cb_rif_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_rif.SelectedIndex == 0)
            {
                l_assepol.Text = nomeTracciato;
                dati.PlRifPl = 1;
                dati.LayPlRif = "";
                dati.NomePlRif = "";
            }
            else
            {
                // ShowDialog disables the main window; re-enabling it and giving it focus lets the
                // pick reach the drawing, and it is disabled again once the dialog reappears.
                _EnableMainWindow(true);
                _SetActiveMainWindow();
                this.Visible = false;

                bool f = false;
                IEntityIDMgd ent = null;
                Point3DMgd point = null;
                IEntityUtilsMgd ieu = CADFactory.GetEntityUtils();

                // Picks of the wrong graphical type repeat the prompt. Only a result other than 1
                // from SelEntity ends the loop without a polyline, and PlRifPl is then set back to
                // 1.
                while (!f)
                {
                    if (ieu.SelEntity(diz.TrMsg("\nSelezionare una polilinea 2D/3D..."), out ent, out point) == 1)
                    {
                        if (ent != null && (ent.GetGraphicalType() == 10022 || ent.GetGraphicalType() == 10023))
                        {
                            dati.PlRifPl = 0;
                            // The layer and handle are written straight into dati through ref.
                            ent.GetLayer(ref dati.LayPlRif);
                            ent.GetAsciiHandle(ref dati.NomePlRif);
                            f = true;
                        }
                    }
                    else
                    {
                        dati.PlRifPl = 1;
                        f = true;
                    }
                }

                this.Visible = true;
                _EnableMainWindow(false);

                // When no polyline was picked, setting index 0 fires this handler again, so the
                // tracciato branch resets the label and the reference fields.
                if (dati.PlRifPl == 1)
                {
                    cb_rif.SelectedIndex = 0;
                }
                else
                {
                    l_assepol.Text = dati.NomePlRif;
                }
            }
        }

        /// <summary>
        /// Maps the combo index to modello codes 1, 2, 4 and 5. Both value controls are hidden
        /// first, then shown only for DTM and point cloud with that model's stored value. The
        /// section option is disabled for polylines and solids.
        /// </summary>
        private void Cb_mod_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = cb_mod.SelectedIndex;
            l_val.Visible = tb_val.Visible = false;
            l_val.Enabled = tb_val.Enabled = true;
            if (i == 0)
            {//DTM
                l_val.Text = diz.TrMsg("Passo divisione archi [m]");
                tb_val.Text = dati.passolarco.ToString("N3", ci);
                l_val.Visible = tb_val.Visible = true;
                ck_profsez.Enabled = cb_laysez.Enabled = true;
                dati.modello = 1;
                // For DTM the arc step does not apply when the profile is drawn on sections, so
                // the box is disabled as Ck_profsez_CheckedChanged also does.
                if (ck_profsez.Checked)
                {
                    l_val.Enabled = tb_val.Enabled = false;
                }
            }
            else if (i == 1)
            {//Polilinee
                ck_profsez.Enabled = cb_laysez.Enabled = false;
                dati.modello = 2;
            }
            else if (i == 2)
            {//Nuvola di punti
                l_val.Text = diz.TrMsg("Distanza media fra punti rilevati");
                tb_val.Text = dati.dist_media_punti.ToString("N3", ci);
                l_val.Visible = tb_val.Visible = true;
                ck_profsez.Enabled = cb_laysez.Enabled = true;
                dati.modello = 4;
            }
            else if (i == 3)
            {//Solidi 3d
                ck_profsez.Enabled = cb_laysez.Enabled = false;
                dati.modello = 5;
            }
        }

        private void Ck_profsez_CheckedChanged(object sender, EventArgs e)
        {
            // Profile on sections and removing aligned points exclude each other: ticking sections
            // clears and disables the other option.
            if (ck_profsez.Checked)
            {
                ck_npntall.Checked = ck_npntall.Enabled = false;
            }
            else
            {
                ck_npntall.Enabled = true;
            }
            if (cb_mod.SelectedIndex == 0)
            {
                l_val.Enabled = tb_val.Enabled = !ck_profsez.Checked;
            }
            // Only the full version toggles the section layer combo; reduced versions keep the
            // visibility set in Init.
            if (dati.ver_ridotta == 0)
            {
                cb_laysez.Visible = ck_profsez.Checked;
            }
        }

        private void _SetActiveMainWindow()
        {
            // Both helpers act on the host process's main window handle and not on this dialog.
            SetActiveWindow(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle);
        }

        private void _EnableMainWindow(bool enable)
        {
            EnableWindow(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle, enable);
        }
    }
}
