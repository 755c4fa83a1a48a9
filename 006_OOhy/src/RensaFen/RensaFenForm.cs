using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;
using OOhy;
using PointPairList = ZedGraph.PointPairList;

namespace RensaFen
{
    /// <summary>
    /// Rainfall-runoff study (command rensafen, and cdhorton for the Horton ratios): model and its
    /// parameters, hyetograph, losses and area; computes the hydrograph with AffDef, shows it with
    /// GraphAll and saves/reopens the study as the WorkData DataSet (XML).
    /// </summary>
    public class RensaFenForm : Form
    {
        private IDizionarioMgd _diz = IDizionarioFactoryMgd.getFactory().getDizionario("RensaFen.dll");
        public NumberFormatInfo provider = new NumberFormatInfo();

        /// <summary>0 opens the study (rensafen), 1 also the Nash/Horton dialogs (cdhorton).</summary>
        public static void Start(int activationType)
        {
            RensaFenForm form = new RensaFenForm();
            // Once: Mono raises Shown again when the Strahler pick shows the form anew.
            EventHandler apri = null;
            apri = (s, e) => { form.Shown -= apri; form.ApriNash(true); };
            if (activationType == 1)
                form.Shown += apri;
            form.ShowDialog();
        }

        internal AffDef affDef;
        public ParametriNash parametriNash = new ParametriNash();
        public ParametroK parametroK = new ParametroK();
        public BrowseCN browseCN = new BrowseCN();

        public ComboBox cb_model, cb_ieto, cb_tipoLoss;
        public CheckBox cb_syntetic, cb_loss;
        public DataGridView dataGridViewRain;
        public Label l_Qmax, l_Volume;
        /// <summary>The text fields, by their WorkData column.</summary>
        public Dictionary<string, TextBox> campi = new Dictionary<string, TextBox>();
        private int[] riga = new int[2];

        public RensaFenForm()
        {
            Text = "Trasformazione afflussi-deflussi";
            ClientSize = new System.Drawing.Size(560, 540);
            StartPosition = FormStartPosition.CenterScreen;
            cb_model = Combo(0, "Modello", "Nash", "Clark", "Serbatoio lineare", "Canale lineare", "SCS");
            foreach (string c in new[] { "dT", "Area", "nNash", "kNash", "tcClark", "kClark", "kResv", "tcCh", "scsFp", "scsLag", "nDec" })
                Campo(0, c);
            cb_syntetic = new CheckBox { Text = "Ietogramma sintetico", Left = 290, Top = 10, AutoSize = true, Checked = true };
            Controls.Add(cb_syntetic);
            riga[1]++;
            cb_ieto = Combo(1, "Ietogramma", "Costante", "Triangolare", "Chicago", "Blocchi");
            foreach (string c in new[] { "ieto_a", "ieto_n", "ieto_d", "ieto_k" })
                Campo(1, c);
            cb_loss = new CheckBox { Text = "Perdite", Left = 290, Top = 10 + riga[1]++ * 28, AutoSize = true };
            Controls.Add(cb_loss);
            cb_tipoLoss = Combo(1, "Metodo perdite", "Phi", "SCS-CN");
            Campo(1, "loss_cd");
            Campo(1, "loss_CN");
            dataGridViewRain = new DataGridView { Left = 290, Top = 10 + riga[1] * 28, Width = 250, Height = 120 };
            dataGridViewRain.Columns.Add("hRain", "Pioggia [mm]");
            Controls.Add(dataGridViewRain);
            l_Qmax = new Label { Left = 10, Top = 440, AutoSize = true };
            l_Volume = new Label { Left = 10, Top = 465, AutoSize = true };
            Controls.Add(l_Qmax);
            Controls.Add(l_Volume);
            string[] bottoni = { "Nash...", "k...", "CN...", "Calcola", "Grafico", "Apri...", "Salva..." };
            EventHandler[] click = { (s, e) => ApriNash(false), b_k_Click, b_CN_Click, b_calcola_Click, b_grafico_Click, b_apri_Click, b_salva_Click };
            for (int i = 0; i < bottoni.Length; i++)
            {
                Button b = new Button { Text = bottoni[i], Left = 10 + i * 77, Top = 500, Width = 73 };
                b.Click += click[i];
                Controls.Add(b);
            }
            foreach (Control c in Controls)
                c.Text = _diz.TrMsg(c.Text);
            Text = _diz.TrMsg(Text);
            parametriNash.Form_chiamante = this;
            campi["dT"].Text = "10";
            campi["nDec"].Text = "3";
            campi["scsFp"].Text = "484";
        }

        /// <summary>A label and its field in column 0 (left) or 1 (right).</summary>
        private void Campo(int col, string colonna)
        {
            Controls.Add(new Label { Text = colonna, Left = 10 + col * 280, Top = 14 + riga[col] * 28, AutoSize = true });
            TextBox tb = new TextBox { Left = 140 + col * 280, Top = 10 + riga[col]++ * 28, Width = 130 };
            Controls.Add(tb);
            campi[colonna] = tb;
        }

        private ComboBox Combo(int col, string testo, params string[] voci)
        {
            Controls.Add(new Label { Text = testo, Left = 10 + col * 280, Top = 14 + riga[col] * 28, AutoSize = true });
            ComboBox cb = new ComboBox { Left = 140 + col * 280, Top = 10 + riga[col]++ * 28, Width = 130, DropDownStyle = ComboBoxStyle.DropDownList };
            foreach (string v in voci)
                cb.Items.Add(_diz.TrMsg(v));
            cb.SelectedIndex = 0;
            Controls.Add(cb);
            return cb;
        }

        private double Valore(string colonna)
        {
            return Convert.ToDouble(campi[colonna].Text, provider);
        }

        /// <summary>
        /// Builds AffDef from the form and computes the hydrograph. Returns null, or the message
        /// for an empty or invalid field.
        /// </summary>
        public string Calcola()
        {
            AffDef ad = new AffDef();
            double dT;
            Ieto ieto;
            try
            {
                dT = Valore("dT");
                if (dT <= 0 || Valore("Area") <= 0)
                    return _diz.TrMsg("Valori non validi!");
                ad.DeltaT = dT;
                // Area in km2 (ParametroK's passedSup), Sup in m2.
                ad.Sup = Valore("Area") * 1e6;
                switch (cb_model.SelectedIndex)
                {
                    case 0: ad.ptrModel = ad.AD_Nash = new Nash { NNash = Valore("nNash"), KNash = Valore("kNash") }; break;
                    case 1: ad.ptrModel = ad.AD_Clark = new Clark { TcClark = Valore("tcClark"), KClark = Valore("kClark") }; break;
                    case 2: ad.ptrModel = ad.AD_LinResv = new LinResv { KLinResv = Valore("kResv") }; break;
                    case 3: ad.ptrModel = ad.AD_LinCh = new LinCh { TcLinCh = Valore("tcCh") }; break;
                    default: ad.ptrModel = ad.AD_SCS = new SCS { Fp = Valore("scsFp"), Lag = Valore("scsLag") }; break;
                }
                ad.ptrModel.DeltaT = dT;
                ad.ptrModel.TipoADmodel = cb_model.SelectedIndex;
                // The hyetograph works in hours: a [mm/h^n], theta [h], intensities in mm/h.
                if (cb_syntetic.Checked)
                    ieto = CalcolaIeto(ad, dT / 60);
                else
                {
                    ieto = new Ieto { Tipo = 3, DeltaT = dT / 60 };
                    double cum = 0;
                    for (int i = 0; i < dataGridViewRain.RowCount - 1; i++)
                        ieto.rainValues.Add(cum += Convert.ToDouble(dataGridViewRain[0, i].Value, provider));
                    ieto.calcIntervalRain();
                    foreach (double h in ieto.rainValuesInterval)
                        ieto.ietoValues.Add(h / ieto.DeltaT);
                }
                ieto.losses = new RainLosses { TipoLoss = cb_loss.Checked ? cb_tipoLoss.SelectedIndex : 2 };
                if (cb_loss.Checked && cb_tipoLoss.SelectedIndex == 0)
                    ieto.losses.Fi = Valore("loss_cd");
                else if (cb_loss.Checked)
                    ieto.losses.CN = Valore("loss_CN");
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            ieto.calcNetRain();
            // Rain volumes [m3] of each interval over the area, gross and net.
            foreach (double h in ieto.rainValuesInterval)
                ieto.rainVolumes.Add(h / 1000 * ad.Sup);
            foreach (double h in ieto.rainValuesInterval_net)
                ieto.rainVolumes_net.Add(h / 1000 * ad.Sup);
            ad.AD_Ieto = ieto;
            ad.calculateHydrograph();
            affDef = ad;
            if (cb_syntetic.Checked)
            {
                dataGridViewRain.Rows.Clear();
                foreach (double h in ieto.rainValuesInterval)
                    dataGridViewRain.Rows.Add(h.ToString(provider));
            }
            int nDec;
            string f = "F" + (int.TryParse(campi["nDec"].Text, out nDec) ? nDec : 3);
            l_Qmax.Text = _diz.TrMsg("Qmax [mc/s] = ") + ad.Qmax.ToString(f, provider);
            l_Volume.Text = _diz.TrMsg("Volume [mc] = ") + ad.Volume.ToString(f, provider);
            return null;
        }

        private Ieto CalcolaIeto(AffDef ad, double dtOre)
        {
            double a = Valore("ieto_a"), n = Valore("ieto_n"), theta = Valore("ieto_d");
            string k = campi["ieto_k"].Text;
            Ieto ieto;
            switch (cb_ieto.SelectedIndex)
            {
                case 0:
                    ad.ietoConst = new IetoConst { A = a, N = n, Theta = theta, DeltaT = dtOre };
                    ad.ietoConst.calculateIeto();
                    ieto = ad.ietoConst;
                    break;
                case 1:
                    ad.ietoTrian = new IetoTrian { A = a, N = n, Theta = theta, DeltaT = dtOre };
                    if (k != "") ad.ietoTrian.K = Valore("ieto_k");
                    ad.ietoTrian.calculateIeto();
                    ieto = ad.ietoTrian;
                    break;
                case 2:
                    ad.ietoChicago = new IetoChicago { A = a, N = n, Theta = theta, DeltaT = dtOre };
                    if (k != "") ad.ietoChicago.K = Valore("ieto_k");
                    ad.ietoChicago.calculateIeto();
                    ieto = ad.ietoChicago;
                    break;
                default:
                    ad.ietoBlocchi = new IetoBlocchi { A = a, N = n, Theta = theta, DeltaT = dtOre };
                    if (k != "") ad.ietoBlocchi.K = Valore("ieto_k");
                    ad.ietoBlocchi.calculateIeto();
                    ieto = ad.ietoBlocchi;
                    break;
            }
            // exeHydrograph's codes: 0 constant, 1 triangular, 2 Chicago, 3 measured; blocks 4.
            ieto.Tipo = cb_ieto.SelectedIndex == 3 ? 4 : cb_ieto.SelectedIndex;
            return ieto;
        }

        void b_calcola_Click(object sender, EventArgs e)
        {
            string err = Calcola();
            if (err != null)
                MessageBox.Show(err);
        }

        /// <summary>GraphAll of the last calculation (rain, hyetograph, hydrograph), shown modeless.</summary>
        public GraphAll Grafico()
        {
            if (affDef == null)
                return null;
            PointPairList q = new PointPairList();
            for (int i = 0; i < affDef.Qval.Count; i++)
                q.Add(i * affDef.DeltaT / 60, affDef.Qval[i]);
            Ieto ieto = affDef.AD_Ieto;
            bool netta = ieto.rainValuesInterval_net.Count > 0;
            GraphAll g = new GraphAll(dataGridViewRain, q, affDef.ptrModel.TipoADmodel, affDef.DeltaT, cb_syntetic.Checked, ieto.ietoValues,
                netta ? ieto.rainValuesInterval_net : null, netta ? ieto.ietoValues_net : null);
            g.Show(this);
            return g;
        }

        void b_grafico_Click(object sender, EventArgs e)
        {
            Grafico();
        }

        public void ApriNash(bool apriHorton)
        {
            parametriNash.ApriHorton = apriHorton;
            if (parametriNash.ShowDialog(this) == DialogResult.OK)
            {
                campi["nNash"].Text = parametriNash.NNash.ToString("F", provider);
                campi["kNash"].Text = parametriNash.KNash.ToString("F", provider);
            }
        }

        /// <summary>ParametroK gives k [s] to the current model (Nash, Clark or linear reservoir).</summary>
        void b_k_Click(object sender, EventArgs e)
        {
            parametroK.passedSup = campi["Area"].Text;
            parametroK.setDataToForm();
            if (parametroK.ShowDialog(this) == DialogResult.OK)
                setK(cb_model.SelectedIndex);
        }

        public void setK(int kFrom)
        {
            string[] col = { "kNash", "kClark", "kResv" };
            campi[col[Math.Min(kFrom, 2)]].Text = parametroK.K.ToString("F", provider);
            campi["Area"].Text = parametroK.passedSup;
        }

        void b_CN_Click(object sender, EventArgs e)
        {
            if (browseCN.ShowDialog(this) == DialogResult.OK && browseCN.CN != 0)
                campi["loss_CN"].Text = browseCN.CN.ToString();
        }

        void b_apri_Click(object sender, EventArgs e)
        {
            OpenFileDialog d = new OpenFileDialog { Filter = "RensaFen (*.xml)|*.xml" };
            if (d.ShowDialog(this) == DialogResult.OK)
                Apri(d.FileName);
        }

        void b_salva_Click(object sender, EventArgs e)
        {
            SaveFileDialog d = new SaveFileDialog { Filter = "RensaFen (*.xml)|*.xml" };
            if (d.ShowDialog(this) == DialogResult.OK)
                Salva(d.FileName);
        }

        /// <summary>Writes the study as the WorkData DataSet.</summary>
        public void Salva(string file)
        {
            WorkData wd = new WorkData();
            wd.InitializeDataSetSave();
            DataRow r = wd.SaveData.Tables["TableRunoff"].NewRow();
            foreach (KeyValuePair<string, TextBox> c in campi)
                r[c.Key] = c.Value.Text;
            r["tipoADmodel"] = cb_model.SelectedIndex;
            r["isSyntetic"] = cb_syntetic.Checked;
            r["isLoss"] = cb_loss.Checked;
            r["tipoIeto"] = cb_ieto.SelectedIndex;
            r["tipoLoss"] = cb_tipoLoss.SelectedIndex;
            r["R_RB"] = parametriNash.tb_RB.Text;
            r["R_RL"] = parametriNash.tb_RL.Text;
            r["R_RA"] = parametriNash.tb_RA.Text;
            r["R_ordine"] = parametriNash.tb_ordine.Text;
            r["R_L"] = parametriNash.tb_L.Text;
            r["R_v"] = parametriNash.tb_v.Text;
            ParametroK pk = parametroK;
            object[] k = { pk.TipoCalcK, pk.MP_tc, pk.PPH_L, pk.PPH_n, pk.PPH_i, pk.PPH_im, pk.D_S, pk.D_Aimp, pk.D_im, pk.CP_S, pk.CP_Aimp, pk.CP_Dr, pk.CP_sr };
            for (int i = 0; i < k.Length; i++)
                r[colK[i]] = Convert.ToString(k[i], provider);
            wd.SaveData.Tables["TableRunoff"].Rows.Add(r);
            for (int i = 0; i < dataGridViewRain.RowCount - 1; i++)
                wd.SaveData.Tables["TableRain"].Rows.Add(Convert.ToString(dataGridViewRain[0, i].Value, provider));
            ParametriHorton h = parametriNash.Horton;
            for (int i = 0; i < h.N.Count; i++)
            {
                wd.SaveData.Tables["R_N"].Rows.Add(h.N[i].ToString(provider));
                wd.SaveData.Tables["R_LM"].Rows.Add(h.L_M[i].ToString(provider));
                wd.SaveData.Tables["R_SM"].Rows.Add(h.S_M[i].ToString(provider));
            }
            wd.SaveData.WriteXml(file, XmlWriteMode.WriteSchema);
        }

        private static readonly string[] colK = { "tipoCalcK", "MP_tc", "PPH_L", "PPH_n", "PPH_i", "PPH_im", "D_S", "D_Aimp", "D_im", "CP_S", "CP_Aimp", "CP_Dr", "CP_sr" };

        /// <summary>Reads back a study written by Salva.</summary>
        public void Apri(string file)
        {
            WorkData wd = new WorkData();
            wd.SaveData.ReadXml(file);
            DataRow r = wd.SaveData.Tables["TableRunoff"].Rows[0];
            foreach (KeyValuePair<string, TextBox> c in campi)
                c.Value.Text = r[c.Key].ToString();
            cb_model.SelectedIndex = Convert.ToInt32(r["tipoADmodel"]);
            cb_syntetic.Checked = Convert.ToBoolean(r["isSyntetic"]);
            cb_loss.Checked = Convert.ToBoolean(r["isLoss"]);
            cb_ieto.SelectedIndex = Convert.ToInt32(r["tipoIeto"]);
            cb_tipoLoss.SelectedIndex = Convert.ToInt32(r["tipoLoss"]);
            parametriNash.tb_RB.Text = r["R_RB"].ToString();
            parametriNash.tb_RL.Text = r["R_RL"].ToString();
            parametriNash.tb_RA.Text = r["R_RA"].ToString();
            parametriNash.tb_ordine.Text = r["R_ordine"].ToString();
            parametriNash.tb_L.Text = r["R_L"].ToString();
            parametriNash.tb_v.Text = r["R_v"].ToString();
            ParametroK pk = parametroK;
            double[] k = new double[colK.Length];
            for (int i = 0; i < colK.Length; i++)
                k[i] = Convert.ToDouble(r[colK[i]], provider);
            pk.TipoCalcK = (int)k[0];
            pk.MP_tc = k[1]; pk.PPH_L = k[2]; pk.PPH_n = k[3]; pk.PPH_i = k[4]; pk.PPH_im = k[5];
            pk.D_S = k[6]; pk.D_Aimp = k[7]; pk.D_im = k[8];
            pk.CP_S = k[9]; pk.CP_Aimp = k[10]; pk.CP_Dr = k[11]; pk.CP_sr = k[12];
            dataGridViewRain.Rows.Clear();
            foreach (DataRow p in wd.SaveData.Tables["TableRain"].Rows)
                dataGridViewRain.Rows.Add(p[0].ToString());
            ParametriHorton h = parametriNash.Horton;
            h.N.Clear();
            h.L_M.Clear();
            h.S_M.Clear();
            if (wd.SaveData.Tables.Contains("R_N"))
                for (int i = 0; i < wd.SaveData.Tables["R_N"].Rows.Count; i++)
                {
                    h.N.Add(Convert.ToInt32(wd.SaveData.Tables["R_N"].Rows[i][0], provider));
                    h.L_M.Add(Convert.ToDouble(wd.SaveData.Tables["R_LM"].Rows[i][0], provider));
                    h.S_M.Add(Convert.ToDouble(wd.SaveData.Tables["R_SM"].Rows[i][0], provider));
                }
        }
    }
}
