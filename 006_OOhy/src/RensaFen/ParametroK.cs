/*
 * Shows a dialog that computes a routing parameter k, in seconds, by one of four formulas:
 * Mignosa-Paoletti, Pedersen-Peters-Helweg, Desbordes or Ciaponi-Papiri. The caller sets the
 * public properties and fields, then calls enable_CB_tc and setDataToForm, and shows the form.
 * Each method has its own checkbox, and the CheckedChanged handlers keep at most one of them
 * checked while enabling only that method's labels and textboxes. On OK, GetDatiForm parses the
 * active method's textboxes into the backing fields, and the matching CalcolaK_ method writes k.
 * tipoCalcK then records the method so the caller can read K and reopen the dialog in the same
 * state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;
using Quatania;

namespace RensaFen
{
    public partial class ParametroK : Form
    {
        /// <summary>
        /// Translator used for every message and for the first combo item. It is created as a field
        /// initializer, so it already exists when the constructor runs.
        /// </summary>
        private IDizionarioMgd _diz = IDizionarioFactoryMgd.getFactory().getDizionario("RensaFen.dll");

        public NumberFormatInfo provider = new NumberFormatInfo();

        /// <summary>
        /// Times read by enable_CB_tc and cb_tc_SelectedIndexChanged. Combo index i maps to element
        /// i - 1, because index 0 is reserved for manual entry.
        /// </summary>
        public List<TempiCorrivazione> tempiCorrivazione = new List<TempiCorrivazione>();
        /// <summary>
        /// Decides whether the time combo is enabled when Mignosa-Paoletti is active. It is read
        /// only when InizializzaForm, setDataToForm, enable_CB_tc or the MP handler runs, so
        /// setting it later changes nothing until one of those runs again.
        /// </summary>
        public bool SezSelected = false;
        /// <summary>
        /// Surface value exchanged with the caller as text. b_OK_Click parses it with provider for
        /// Desbordes and Ciaponi-Papiri, so it must hold a number on those paths. It is rewritten
        /// when the user accepts a changed surface.
        /// </summary>
        public string passedSup = "";
        /// <summary>
        /// Inputs and result shared with the caller. The setters only store the value, so textboxes
        /// show a change only after setDataToForm or one of the set..._text methods.
        /// </summary>
        public double K { get { return k; } set { k = value; } }
        public double MP_tc { get { return mP_tc; } set { mP_tc = value; } }
        public double PPH_L { get { return pPH_L; } set { pPH_L = value; } }
        public double PPH_n { get { return pPH_n; } set { pPH_n = value; } }
        public double PPH_i { get { return pPH_i; } set { pPH_i = value; } }
        public double PPH_im { get { return pPH_im; } set { pPH_im = value; } }
        public double D_S { get { return d_S; } set { d_S = value; } }
        public double D_Aimp { get { return d_Aimp; } set { d_Aimp = value; } }
        public double D_im { get { return d_im; } set { d_im = value; } }
        public double CP_S { get { return cP_S; } set { cP_S = value; } }
        public double CP_Aimp { get { return cP_Aimp; } set { cP_Aimp = value; } }
        public double CP_Dr { get { return cP_Dr; } set { cP_Dr = value; } }
        public double CP_sr { get { return cP_sr; } set { cP_sr = value; } }
        /// <summary>
        /// Method code: 1 Mignosa-Paoletti, 2 Pedersen-Peters-Helweg, 3 Desbordes, 4
        /// Ciaponi-Papiri. Both setDataToForm and b_OK_Click use these numbers.
        /// </summary>
        public int TipoCalcK { get { return tipoCalcK; } set { tipoCalcK = value; } }

        #region PRIVATE PART
        /// <summary>
        /// Defaults to Mignosa-Paoletti, which matches the checkbox state InizializzaForm sets.
        /// </summary>
        private int tipoCalcK = 1;
        /// <summary>
        /// Backing fields for the properties above. GetDatiForm writes them directly, and the
        /// CalcolaK_ methods read them through the properties.
        /// </summary>
        private double k, mP_tc,
            pPH_L, pPH_n, pPH_i, pPH_im,
            d_S, d_Aimp, d_im,
            cP_S, cP_Aimp, cP_Dr, cP_sr;

        /// <summary>
        /// SezSelected is still false here, so the time combo always starts disabled until
        /// enable_CB_tc or setDataToForm runs.
        /// </summary>
        public ParametroK()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it sets Checked and Enabled on controls
            // created there.
            InizializzaForm();
        }/*ParametroK()*/

        /// <summary>
        /// Writes CP_S and D_S into the surface boxes of both area-based methods with two decimals.
        /// For example, 12.5 is shown as "12.50".
        /// </summary>
        public void setA_text()
        {
            tb_S_CP.Text = CP_S.ToString("F", provider);
            tb_S_D.Text = D_S.ToString("F", provider);
        }/*setA_text()*/
        public void setPPH_im_text()
        {
            tb_im_PPH.Text = pPH_im.ToString("F", provider);
        }/*setPPH_im_text()*/
        public void setPPH_L_text()
        {
            tb_L.Text = pPH_L.ToString("F", provider);
        }/*setPPH_L_text()*/
        public void setD_im_text()
        {
            tb_im_D.Text = d_im.ToString("F", provider);
        }/*setD_im_test()*/
        public void setCP_dr_text()
        {
            tb_Dr.Text = cP_Dr.ToString("F", provider);
        }/*setCP_dr_text()*/

        /// <summary>
        /// Puts the form in its default state: Mignosa-Paoletti checked and its time box enabled,
        /// and every input of the other three methods disabled. Text contents are left untouched.
        /// </summary>
        public void InizializzaForm()
        {
            this.cb_MP.Checked = true;
            this.l_tc.Enabled = this.tb_tc.Enabled = true;
            // The combo of precomputed times is offered only when SezSelected is true. Otherwise
            // the time must be typed.
            if (SezSelected)
            {
                cb_tc.Enabled = true;
            }
            else
            {
                cb_tc.Enabled = false;
            }
            this.cb_PPH.Checked = false;
            this.l_L.Enabled = this.tb_L.Enabled =
            this.l_n.Enabled = this.tb_n.Enabled =
            this.l_i.Enabled = this.tb_i.Enabled =
            this.l_im_PPH.Enabled = this.tb_im_PPH.Enabled = false;
            this.cb_D.Checked = false;
            this.l_S_D.Enabled = this.tb_S_D.Enabled =
            this.l_Aimp_D.Enabled = this.tb_Aimp_D.Enabled =
            this.l_im_D.Enabled = this.tb_im_D.Enabled = false;
            this.cb_CP.Checked = false;
            this.l_S_CP.Enabled = this.tb_S_CP.Enabled =
            this.l_Aimp_CP.Enabled = this.tb_Aimp_CP.Enabled =
            this.l_Dr.Enabled = this.tb_Dr.Enabled =
            this.l_sr.Enabled = this.tb_sr.Enabled = false;
        }/*InizializzaForm()*/

        /// <summary>
        /// Fills the textboxes of the method stored in tipoCalcK and then sets the checkboxes and
        /// Enabled flags to match. Any other code leaves the form unchanged. Setting a checkbox
        /// also fires its CheckedChanged handler, and the flags written here agree with what those
        /// handlers set.
        /// </summary>
        public void setDataToForm()
        {
            if (tipoCalcK == 1)
            {
                // Mignosa-Paoletti
                this.tb_tc.Text = MP_tc.ToString("F", provider);
                // Text is written before Checked, so the values are already in place when the
                // handlers enable the boxes.
                cb_MP.Checked = true;
                this.l_tc.Enabled = this.tb_tc.Enabled = true;
                if (SezSelected)
                {
                    cb_tc.Enabled = true;
                }
                else
                {
                    cb_tc.Enabled = false;
                }
                this.cb_PPH.Checked = false;
                this.l_L.Enabled = this.tb_L.Enabled =
                this.l_n.Enabled = this.tb_n.Enabled =
                this.l_i.Enabled = this.tb_i.Enabled =
                this.l_im_PPH.Enabled = this.tb_im_PPH.Enabled = false;
                this.cb_D.Checked = false;
                this.l_S_D.Enabled = this.tb_S_D.Enabled =
                this.l_Aimp_D.Enabled = this.tb_Aimp_D.Enabled =
                this.l_im_D.Enabled = this.tb_im_D.Enabled = false;
                this.cb_CP.Checked = false;
                this.l_S_CP.Enabled = this.tb_S_CP.Enabled =
                this.l_Aimp_CP.Enabled = this.tb_Aimp_CP.Enabled =
                this.l_Dr.Enabled = this.tb_Dr.Enabled =
                this.l_sr.Enabled = this.tb_sr.Enabled = false;
            }
            else if (tipoCalcK == 2)
            {
                this.tb_L.Text = PPH_L.ToString("F", provider);
                this.tb_n.Text = PPH_n.ToString("F", provider);
                this.tb_i.Text = PPH_i.ToString("F", provider);
                this.tb_im_PPH.Text = PPH_im.ToString("F", provider);
                // Pedersen, Peters, Helweg
                cb_MP.Checked = false;
                this.l_tc.Enabled = this.tb_tc.Enabled = false;
                cb_tc.Enabled = false;
                this.cb_PPH.Checked = true;
                this.l_L.Enabled = this.tb_L.Enabled =
                this.l_n.Enabled = this.tb_n.Enabled =
                this.l_i.Enabled = this.tb_i.Enabled =
                this.l_im_PPH.Enabled = this.tb_im_PPH.Enabled = true;
                this.cb_D.Checked = false;
                this.l_S_D.Enabled = this.tb_S_D.Enabled =
                this.l_Aimp_D.Enabled = this.tb_Aimp_D.Enabled =
                this.l_im_D.Enabled = this.tb_im_D.Enabled = false;
                this.cb_CP.Checked = false;
                this.l_S_CP.Enabled = this.tb_S_CP.Enabled =
                this.l_Aimp_CP.Enabled = this.tb_Aimp_CP.Enabled =
                this.l_Dr.Enabled = this.tb_Dr.Enabled =
                this.l_sr.Enabled = this.tb_sr.Enabled = false;
            }
            else if (tipoCalcK == 3)
            {
                this.tb_S_D.Text = D_S.ToString("F", provider);
                this.tb_Aimp_D.Text = D_Aimp.ToString("F", provider);
                this.tb_im_D.Text = D_im.ToString("F", provider);
                // Desbordes
                cb_MP.Checked = false;
                this.l_tc.Enabled = this.tb_tc.Enabled = false;
                cb_tc.Enabled = false;
                this.cb_PPH.Checked = false;
                this.l_L.Enabled = true;
                this.tb_L.Enabled = false;
                this.l_n.Enabled = this.tb_n.Enabled =
                this.l_i.Enabled = this.tb_i.Enabled =
                this.l_im_PPH.Enabled = this.tb_im_PPH.Enabled = false;
                this.cb_D.Checked = true;
                this.l_S_D.Enabled = this.tb_S_D.Enabled =
                this.l_Aimp_D.Enabled = this.tb_Aimp_D.Enabled =
                this.l_im_D.Enabled = this.tb_im_D.Enabled = true;
                this.cb_CP.Checked = false;
                this.l_S_CP.Enabled = this.tb_S_CP.Enabled =
                this.l_Aimp_CP.Enabled = this.tb_Aimp_CP.Enabled =
                this.l_Dr.Enabled = this.tb_Dr.Enabled =
                this.l_sr.Enabled = this.tb_sr.Enabled = false;
            }
            else if (tipoCalcK == 4)
            {
                this.tb_S_CP.Text = CP_S.ToString("F", provider);
                this.tb_Aimp_CP.Text = CP_Aimp.ToString("F", provider);
                this.tb_Dr.Text = CP_Dr.ToString("F", provider);
                this.tb_sr.Text = CP_sr.ToString("F", provider);
                // Ciaponi e Papiri
                cb_MP.Checked = false;
                this.l_tc.Enabled = this.tb_tc.Enabled = false;
                cb_tc.Enabled = false;
                this.cb_PPH.Checked = false;
                this.l_L.Enabled = true;
                this.tb_L.Enabled = false;
                this.l_n.Enabled = this.tb_n.Enabled =
                this.l_i.Enabled = this.tb_i.Enabled =
                this.l_im_PPH.Enabled = this.tb_im_PPH.Enabled = false;
                this.cb_D.Checked = false;
                this.l_S_D.Enabled = this.tb_S_D.Enabled =
                this.l_Aimp_D.Enabled = this.tb_Aimp_D.Enabled =
                this.l_im_D.Enabled = this.tb_im_D.Enabled = false;
                this.cb_CP.Checked = true;
                this.l_S_CP.Enabled = this.tb_S_CP.Enabled =
                this.l_Aimp_CP.Enabled = this.tb_Aimp_CP.Enabled =
                this.l_Dr.Enabled = this.tb_Dr.Enabled =
                this.l_sr.Enabled = this.tb_sr.Enabled = true;
            }
        }/*setDataToForm()*/

        /// <summary>
        /// Fills the time combo and refreshes its Enabled state. Items are inserted and never
        /// cleared, so a second call adds a second "Valore..." entry and a second copy of every
        /// time.
        /// </summary>
        public void enable_CB_tc()
        {
            if (SezSelected)
            {
                cb_tc.Enabled = true;
            }
            else
            {
                cb_tc.Enabled = false;
            }
            // Index 0 is the translated manual-entry item. cb_tc_SelectedIndexChanged treats that
            // index as "type the time yourself".
            cb_tc.Items.Insert(0, _diz.TrMsg("Valore..."));
            // Each time is inserted after the manual item. With three times, the combo holds
            // indexes 0 to 3, and index 3 shows tempiCorrivazione[2].TipoTc.
            for (int i = 0; i < tempiCorrivazione.Count; i++)
            {
                cb_tc.Items.Insert(i + 1, tempiCorrivazione[i].TipoTc);
            }
        }/*enable_CB_tc()*/

        /// <summary>
        /// Empties every input box and restores the default Mignosa-Paoletti selection. The backing
        /// fields, K and tipoCalcK keep their previous values.
        /// </summary>
        public void pulisciDialog()
        {
            this.tb_tc.Text = "";

            this.tb_L.Text = "";
            this.tb_n.Text = "";
            this.tb_i.Text = "";
            this.tb_im_PPH.Text = "";

            this.tb_S_D.Text = "";
            this.tb_Aimp_D.Text = "";
            this.tb_im_D.Text = "";

            this.tb_S_CP.Text = "";
            this.tb_Aimp_CP.Text = "";
            this.tb_Dr.Text = "";
            this.tb_sr.Text = "";

            // Resetting the checkboxes last keeps the cleared boxes disabled for all but
            // Mignosa-Paoletti.
            InizializzaForm();
        }/*pulisciDialog()*/

        /// <summary>
        /// b_OK has DialogResult.OK in the designer, so a click closes a modal dialog unless this
        /// handler resets DialogResult to None. Each early return below uses that to keep the form
        /// open.
        /// </summary>
        private void b_OK_Click(object sender, EventArgs e)
        {
            // Parsing must come first, because the CalcolaK_ methods read the backing fields that
            // GetDatiForm writes.
            if (!GetDatiForm())
            {
                this.DialogResult = DialogResult.None;
                return;
            }

            // Checks are tested in the same order as in GetDatiForm, so the fields parsed there
            // are the ones the chosen formula reads. When no box is checked, the final else branch
            // takes the Ciaponi-Papiri path in both methods.
            if (cb_MP.Checked)
            {
                CalcolaK_MP();
                tipoCalcK = 1;
            }
            else if (cb_PPH.Checked)
            {
                CalcolaK_PPH();
                tipoCalcK = 2;
            }
            else if (cb_D.Checked)
            {
                CalcolaK_D();
                tipoCalcK = 3;

                // passedSup is compared with the surface divided by 100. For example, S=250 gives
                // 2.5, so passedSup "2.50" passes without a prompt, while "3.00" differs by more
                // than 1e-6 and asks for confirmation. By this point k and tipoCalcK are already
                // updated, even if the user then answers No.
                if (Math.Abs(Convert.ToDouble(passedSup, provider) - D_S / 100) > 1e-6)
                {
                    DialogResult dialogResult = MessageBox.Show(_diz.TrMsg("Il valore della superficie è stato modificato e verrà aggiornato.\nContinuare?"),
                        _diz.TrMsg("Attenzione!"), MessageBoxButtons.YesNo);
                    // No keeps the dialog open with the typed values. Yes stores the new surface
                    // back into passedSup in the same two-decimal text format.
                    if (dialogResult == DialogResult.No)
                    {
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                    else passedSup = (D_S / 100).ToString("F", provider);
                }
            }
            else
            {
                CalcolaK_CP();
                tipoCalcK = 4;

                // Same surface check as the Desbordes branch, but it uses CP_S. For example,
                // CP_S=10 is compared with 0.1.
                if (Math.Abs(Convert.ToDouble(passedSup, provider) - CP_S / 100) > 1e-6)
                {
                    DialogResult dialogResult = MessageBox.Show(_diz.TrMsg("Il valore della superficie è stato modificato e verrà aggiornato.\nContinuare?"),
                        _diz.TrMsg("Attenzione!"), MessageBoxButtons.YesNo);
                    if (dialogResult == DialogResult.No)
                    {
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                    else passedSup = (CP_S / 100).ToString("F", provider);
                }
            }
            // Reached only after a successful calculation, and after any surface change has been
            // confirmed.
            Close();
        }/*b_OK_Click(object sender, EventArgs e)*/

        /// <summary>
        /// Parses only the active method's boxes. It returns false after showing a message, so
        /// b_OK_Click can keep the dialog open.
        /// </summary>
        private bool GetDatiForm()
        {
            // Fields are assigned one by one, so if a later box fails to parse, the earlier fields
            // of the same method keep their new values.
            try
            {
                // Mignosa-Paoletti reads only the time box. This is either typed or filled from
                // the combo, which disables the box.
                if (cb_MP.Checked)
                {
                    mP_tc = Convert.ToDouble(tb_tc.Text, provider);
                }
                else if (cb_PPH.Checked)
                {
                    pPH_L = Convert.ToDouble(tb_L.Text, provider);
                    pPH_n = Convert.ToDouble(tb_n.Text, provider);
                    pPH_i = Convert.ToDouble(tb_i.Text, provider);
                    pPH_im = Convert.ToDouble(tb_im_PPH.Text, provider);
                }
                else if (cb_D.Checked)
                {
                    d_S = Convert.ToDouble(tb_S_D.Text, provider);
                    d_Aimp = Convert.ToDouble(tb_Aimp_D.Text, provider);
                    // Aimp is a percentage, so it must be above 0 and at most 100. The check runs
                    // before im is read, so later fields are not parsed on failure.
                    if (d_Aimp <= 0 || d_Aimp > 100)
                    {
                        MessageBox.Show(_diz.TrMsg("Valore errato di Aimp!"));
                        return false;
                    }
                    d_im = Convert.ToDouble(tb_im_D.Text, provider);
                }
                else
                {
                    // Ciaponi-Papiri validates Aimp before reading Dr and sr, as the Desbordes
                    // branch does. A failure returns before those two are parsed.
                    cP_S = Convert.ToDouble(tb_S_CP.Text, provider);
                    cP_Aimp = Convert.ToDouble(tb_Aimp_CP.Text, provider);
                    if (cP_Aimp <= 0 || cP_Aimp > 100)
                    {
                        MessageBox.Show(_diz.TrMsg("Valore errato di Aimp!"));
                        return false;
                    }
                    cP_Dr = Convert.ToDouble(tb_Dr.Text, provider);
                    cP_sr = Convert.ToDouble(tb_sr.Text, provider);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }/*GetDatiForm()*/

        /// <summary>
        /// The time is taken in seconds and scaled by 0.7, so k stays in seconds. For example,
        /// tc=600 gives k=420.
        /// </summary>
        private void CalcolaK_MP()
        {
            k = 0.7 * MP_tc;    // [sec] --> tutto in secondi sia per DRunoff che per Sezioni Idrauliche, poi viene convertito quando serve
        }/*CalcolaK_MP()*/

        /// <summary>
        /// L and n are multiplied before the 0.6 power, and the minute result is multiplied by 60.
        /// For example, L=1000, n=0.015, i=50, im=0.01 gives 3.458*15^0.6 = 17.56 and a divisor of
        /// 50^0.4*0.01^0.3 = 1.20, so 14.6 min, about 877 s.
        /// </summary>
        private void CalcolaK_PPH()
        {
            // No range check is made on i or im, so a zero in either makes the divisor zero. With
            // a positive numerator the double division then gives infinity instead of throwing.
            k = 60 * (3.458 * Math.Pow((PPH_L * PPH_n), 0.6)) / (Math.Pow(PPH_i, 0.4) * Math.Pow(PPH_im, 0.3));
        }/*CalcolaK_PPH()*/

        private void CalcolaK_D()
        {
            // S is in ha and Aimp is a percentage. im is multiplied by 100, so the formula sees
            // the slope as a percent. The result is in minutes minus 0.21, then converted to
            // seconds. For example, S=10, Aimp=50, im=0.01 gives 8.36 / 5.81 - 0.21 = 1.23 min,
            // about 74 s. Aimp=0 would make the divisor zero, so validation rejects it.
            k = 60 * ((4.19 * Math.Pow(D_S, 0.3)) / (Math.Pow(D_Aimp, 0.45) * Math.Pow(100 * D_im, 0.38)) - 0.21);
        }/*CalcolaK_D()*/

        private void CalcolaK_CP()
        {
            // S is in ha, Dr in m/ha, Aimp a percentage and sr a slope, and the result in minutes
            // is converted to seconds. For example, S=10, Dr=200, Aimp=50, sr=0.01 gives 7.47 /
            // 0.498 = 15.0 min, about 901 s. Aimp=0 would make the divisor zero, so validation rejects it.
            k = 60 * (0.5 * Math.Pow(CP_S, 0.351) * Math.Pow(CP_Dr, 0.358)) / (Math.Pow(CP_Aimp, 0.163) * Math.Pow(CP_sr, 0.29));
        }/*CalcolaK_CP()*/

        /// <summary>
        /// Checking this box unchecks the other three, and each of their handlers then runs its
        /// unchecking branch. Unchecking it only disables the time inputs, which can leave no
        /// method selected.
        /// </summary>
        private void cb_MP_CheckedChanged(object sender, EventArgs e)
        {
            // Writing Checked=true again while it is already true raises no new event, so this
            // branch does not recurse.
            if (cb_MP.Checked)
            {
                cb_MP.Checked = true;
                this.l_tc.Enabled = this.tb_tc.Enabled = true;
                if (SezSelected)
                {
                    cb_tc.Enabled = true;
                }
                else
                {
                    cb_tc.Enabled = false;
                }
                this.cb_PPH.Checked = false;
                this.l_L.Enabled = this.tb_L.Enabled =
                this.l_n.Enabled = this.tb_n.Enabled =
                this.l_i.Enabled = this.tb_i.Enabled =
                this.l_im_PPH.Enabled = this.tb_im_PPH.Enabled = false;
                this.cb_D.Checked = false;
                this.l_S_D.Enabled = this.tb_S_D.Enabled =
                this.l_Aimp_D.Enabled = this.tb_Aimp_D.Enabled =
                this.l_im_D.Enabled = this.tb_im_D.Enabled = false;
                this.cb_CP.Checked = false;
                this.l_S_CP.Enabled = this.tb_S_CP.Enabled =
                this.l_Aimp_CP.Enabled = this.tb_Aimp_CP.Enabled =
                this.l_Dr.Enabled = this.tb_Dr.Enabled =
                this.l_sr.Enabled = this.tb_sr.Enabled = false;
            }
            else
            {
                // sto uscendo
                cb_MP.Checked = false;
                // The combo is disabled along with the box, whatever SezSelected holds.
                this.l_tc.Enabled = this.tb_tc.Enabled = false;
                cb_tc.Enabled = false;
            }
        }/*cb_MP_CheckedChanged(object sender, EventArgs e)*/

        /// <summary>
        /// Same mutual exclusion as cb_MP_CheckedChanged, but it enables the length, Manning n,
        /// intensity and slope inputs.
        /// </summary>
        private void cb_PPH_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_PPH.Checked)
            {
                // Unchecking the other boxes fires their handlers, and each one disables its own
                // inputs again. The explicit Enabled writes below give the same result.
                this.cb_MP.Checked = false;
                this.l_tc.Enabled = this.tb_tc.Enabled = false;
                cb_tc.Enabled = false;
                this.cb_PPH.Checked = true;
                this.l_L.Enabled = this.tb_L.Enabled =
                this.l_n.Enabled = this.tb_n.Enabled =
                this.l_i.Enabled = this.tb_i.Enabled =
                this.l_im_PPH.Enabled = this.tb_im_PPH.Enabled = true;
                this.cb_D.Checked = false;
                this.l_S_D.Enabled = this.tb_S_D.Enabled =
                this.l_Aimp_D.Enabled = this.tb_Aimp_D.Enabled =
                this.l_im_D.Enabled = this.tb_im_D.Enabled = false;
                this.cb_CP.Checked = false;
                this.l_S_CP.Enabled = this.tb_S_CP.Enabled =
                this.l_Aimp_CP.Enabled = this.tb_Aimp_CP.Enabled =
                this.l_Dr.Enabled = this.tb_Dr.Enabled =
                this.l_sr.Enabled = this.tb_sr.Enabled = false;
            }
            else
            {
                // sto uscendo
                this.cb_PPH.Checked = false;
                this.l_L.Enabled = this.tb_L.Enabled =
                this.l_n.Enabled = this.tb_n.Enabled =
                this.l_i.Enabled = this.tb_i.Enabled =
                this.l_im_PPH.Enabled = this.tb_im_PPH.Enabled = false;
            }
        }/*cb_PPH_CheckedChanged(object sender, EventArgs e)*/

        /// <summary>
        /// Wired to both cb_D and the hidden checkBox1. It always reads and writes cb_D, whichever
        /// box raised the event.
        /// </summary>
        private void cb_D_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_D.Checked)
            {
                this.cb_MP.Checked = false;
                this.l_tc.Enabled = this.tb_tc.Enabled = false;
                cb_tc.Enabled = false;
                this.cb_PPH.Checked = false;
                // With this method active, the length label stays enabled while its textbox is
                // disabled. setDataToForm and cb_CP_CheckedChanged set the same pair.
                this.l_L.Enabled = true;
                this.tb_L.Enabled = false;
                this.l_n.Enabled = this.tb_n.Enabled =
                this.l_i.Enabled = this.tb_i.Enabled =
                this.l_im_PPH.Enabled = this.tb_im_PPH.Enabled = false;
                this.cb_D.Checked = true;
                this.l_S_D.Enabled = this.tb_S_D.Enabled =
                this.l_Aimp_D.Enabled = this.tb_Aimp_D.Enabled =
                this.l_im_D.Enabled = this.tb_im_D.Enabled = true;
                this.cb_CP.Checked = false;
                this.l_S_CP.Enabled = this.tb_S_CP.Enabled =
                this.l_Aimp_CP.Enabled = this.tb_Aimp_CP.Enabled =
                this.l_Dr.Enabled = this.tb_Dr.Enabled =
                this.l_sr.Enabled = this.tb_sr.Enabled = false;
            }
            else
            {
                // sto uscendo
                this.cb_D.Checked = false;
                this.l_S_D.Enabled = this.tb_S_D.Enabled =
                this.l_Aimp_D.Enabled = this.tb_Aimp_D.Enabled =
                this.l_im_D.Enabled = this.tb_im_D.Enabled = false;
            }
        }/*cb_D_CheckedChanged(object sender, EventArgs e)*/

        /// <summary>
        /// Enables the four Ciaponi-Papiri inputs and disables all others. Unchecking it only
        /// disables its own inputs.
        /// </summary>
        private void cb_CP_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_CP.Checked)
            {
                this.cb_MP.Checked = false;
                this.l_tc.Enabled = this.tb_tc.Enabled = false;
                cb_tc.Enabled = false;
                this.cb_PPH.Checked = false;
                this.l_L.Enabled = true;
                this.tb_L.Enabled = false;
                this.l_n.Enabled = this.tb_n.Enabled =
                this.l_i.Enabled = this.tb_i.Enabled =
                this.l_im_PPH.Enabled = this.tb_im_PPH.Enabled = false;
                this.cb_D.Checked = false;
                this.l_S_D.Enabled = this.tb_S_D.Enabled =
                this.l_Aimp_D.Enabled = this.tb_Aimp_D.Enabled =
                this.l_im_D.Enabled = this.tb_im_D.Enabled = false;
                this.cb_CP.Checked = true;
                this.l_S_CP.Enabled = this.tb_S_CP.Enabled =
                this.l_Aimp_CP.Enabled = this.tb_Aimp_CP.Enabled =
                this.l_Dr.Enabled = this.tb_Dr.Enabled =
                this.l_sr.Enabled = this.tb_sr.Enabled = true;
            }
            else
            {
                // sto uscendo
                this.cb_CP.Checked = false;
                this.l_S_CP.Enabled = this.tb_S_CP.Enabled =
                this.l_Aimp_CP.Enabled = this.tb_Aimp_CP.Enabled =
                this.l_Dr.Enabled = this.tb_Dr.Enabled =
                this.l_sr.Enabled = this.tb_sr.Enabled = false;
            }
        }/*cb_CP_CheckedChanged(object sender, EventArgs e)*/

        /// <summary>
        /// Keeps the time box in step with the combo. Manual entry empties and unlocks the box, and
        /// any listed time fills and locks it.
        /// </summary>
        private void cb_tc_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = cb_tc.SelectedIndex;
            // Index 0 is the "Valore..." item added by enable_CB_tc.
            if (i == 0)
            {
                tb_tc.Text = "";
                tb_tc.Enabled = true;
            }
            else
            {
                // The offset of one skips the manual item. Choosing index 1 shows
                // tempiCorrivazione[0].Tc with two decimals, and GetDatiForm later parses that
                // text back into mP_tc.
                tb_tc.Text = tempiCorrivazione[i - 1].Tc.ToString("F", provider);
                tb_tc.Enabled = false;
            }
        }/*cb_tc_SelectedIndexChanged(object sender, EventArgs e)*/
        #endregion PRIVATE PART
    }/*ParametroK : Form*/
}/*RensaFen*/
