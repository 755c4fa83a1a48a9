/*
 * Lets the user choose a delimited text file, map its columns to nine GPS point fields and import
 * each data row as a record into the GPS lat/lon group obtained from tg. Choosing a file runs
 * B_file_Click and ReadFile, which fill Dati with rows and campi with column labels, and campi
 * feeds every mapping combo box. Importa runs B_importa_Click, which turns combo indices into
 * match, and then Populate builds the records. Named mappings (GpsTextFormat) are loaded in Init,
 * applied from cb_formati, added by Salva formato, removed by Elimina formato and written back to
 * disk on FormClosing. In every mapping combo, index i stands for column i-1, so index 0 (the
 * blank entry) means unmapped, stored as -1.
 */
using CDTOPOGRAFIA_MGD;
using Quatania.CADFactoryMgd;
using Quatania.CDFoundationMix.Group;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Quatania.cdrilievo
{
    public partial class FormImportAsciiGPS : Form
    {
        const int numCampi = 9;

        /// <summary>
        /// Provides the GPS group that Populate adds the imported records to.
        /// </summary>
        private ITO_TabelleGlobali tg;
        /// <summary>
        /// Translates every message and control text shown to the user.
        /// </summary>
        private IDizionarioMgd diz;

        /// <summary>
        /// Labels shown in each mapping combo box. When filled by ReadFile or a saved format, entry
        /// 0 is the blank placeholder, so a combo index equals column index + 1.
        /// </summary>
        List<string> campi = new List<string>();
        /// <summary>
        /// Zero-based column index for each field, or -1 when unmapped. All nine keys are created
        /// in Init and overwritten in B_importa_Click before Populate reads them.
        /// </summary>
        Dictionary<GPS_TXT_FIELD, int> match = new Dictionary<GPS_TXT_FIELD, int>();

        /// <summary>
        /// One list of field strings per data row. When ck_intestazione is checked, the header line
        /// is not included.
        /// </summary>
        List<List<string>> Dati = new List<List<string>>();

        /// <summary>
        /// Set by ReadFile whenever it returns 0, and shown by B_file_Click.
        /// </summary>
        string error = "";

        private string fileFormati = "";
        /// <summary>
        /// Saved formats held in memory. cb_formati lists their names after a leading blank entry
        /// added by LoadFormati.
        /// </summary>
        List<GpsTextFormat> Formati = new List<GpsTextFormat>();

        public FormImportAsciiGPS(ITO_TabelleGlobali _tabGlobali, IDizionarioMgd _diz)
        {
            // Init writes to l_file and cb_formati, so it must run after the controls exist.
            InitializeComponent();

            tg = _tabGlobali;
            diz = _diz;

            Init();

            b_file.Click += B_file_Click;
            b_importa.Click += B_importa_Click;
            cb_formati.SelectedIndexChanged += Cb_formati_SelectedIndexChanged;
            b_save.Click += B_save_Click;

            b_elimina.Click += EliminaFormato_Click;
            this.FormClosing += FormImportAsciiGPS_FormClosing;
            traduciStringhe();
        }

        /// <summary>
        /// Passes the form title and the text of each top-level control through diz.TrMsg, then
        /// goes one level into group boxes so that the labels and buttons inside gb_file and
        /// gb_campi are also translated.
        /// </summary>
        private void traduciStringhe()
        {
            this.Text = diz.TrMsg(this.Text);
            foreach (Control c in this.Controls)
            {
                c.Text = diz.TrMsg(c.Text);
                if (c is GroupBox)
                {
                    foreach (Control ctr in c.Controls)
                    {
                        ctr.Text = diz.TrMsg(ctr.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when a real format is selected, since index 0 is the blank entry. It removes
        /// the format from Formati by name, drops its combo entry and returns to the blank entry.
        /// The removal reaches the file only when SaveFormati runs as the form closes.
        /// </summary>
        private void EliminaFormato_Click(object sender, EventArgs e)
        {
            if (cb_formati.SelectedIndex > 0)
            {
                DialogResult dr = MessageBox.Show(null, diz.TrMsg("Rimuovere il formato selezionato?"), "CIVIL Design", MessageBoxButtons.YesNo);
                if (dr == DialogResult.No)
                {
                    return;
                }

                GpsTextFormat format = Formati.FirstOrDefault(t => t.Nome == cb_formati.Text);
                if (format != null)
                {
                    Formati.Remove(format);
                }

                cb_formati.Items.RemoveAt(cb_formati.SelectedIndex);
                // This raises Cb_formati_SelectedIndexChanged for the blank entry. When no format
                // carries that name, the handler changes nothing, which is why the mapping combos
                // are emptied explicitly below.
                cb_formati.SelectedIndex = 0;


                foreach (Control c in gb_campi.Controls)
                {
                    if (c is ComboBox)
                    {
                        (c as ComboBox).Items.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites the formats file from Formati on every close, whatever the dialog result, so
        /// saves and deletions made in this session persist.
        /// </summary>
        private void FormImportAsciiGPS_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveFormati();
        }

        /// <summary>
        /// Rebuilds campi as a blank entry followed by the format's saved labels, refills all nine
        /// combos, then selects each mapping from SetCampi in the fixed order name, code,
        /// description, longitude, latitude, elevation, antenna height, GDOP, RMS. A stored -1
        /// selects index 0 (blank). A stored 2 selects index 3, which is campi[3], the third column
        /// label.
        /// </summary>
        private void Cb_formati_SelectedIndexChanged(object sender, EventArgs e)
        {
            string nome = cb_formati.Text;
            GpsTextFormat format = Formati.FirstOrDefault(t => t.Nome == nome);
            if (format != null)
            {
                campi.Clear();
                campi.Add("");
                campi.AddRange(format.Campi);

                foreach (Control c in gb_campi.Controls)
                {
                    if (c is ComboBox)
                    {
                        ComboBox cb = c as ComboBox;
                        cb.Items.Clear();
                        cb.Items.AddRange(campi.ToArray());
                    }
                }

                cb_nome.SelectedIndex = format.SetCampi[0] + 1;
                cb_codice.SelectedIndex = format.SetCampi[1] + 1;
                cb_descrizione.SelectedIndex = format.SetCampi[2] + 1;
                cb_long.SelectedIndex = format.SetCampi[3] + 1;
                cb_lat.SelectedIndex = format.SetCampi[4] + 1;
                cb_elev.SelectedIndex = format.SetCampi[5] + 1;
                cb_ha.SelectedIndex = format.SetCampi[6] + 1;
                cb_gdop.SelectedIndex = format.SetCampi[7] + 1;
                cb_rms.SelectedIndex = format.SetCampi[8] + 1;

                // Only the checkbox state is restored here. ReadFile reads it when the next file
                // is chosen.
                ck_intestazione.Checked = format.HasIntestazione;
            }
        }

        /// <summary>
        /// Asks for a name, rejects names already in Formati, and builds a format from the current
        /// labels and combo selections. SetCampi is written in the same order that
        /// Cb_formati_SelectedIndexChanged reads it back. The new format lives only in memory until
        /// SaveFormati runs on closing.
        /// </summary>
        private void B_save_Click(object sender, EventArgs e)
        {
            // Before a file is read, l_file holds the prompt text set in Init, which is not an
            // existing path, so saving is refused until a file has been loaded.
            if (!File.Exists(l_file.Text) || campi.Count == 0)
            {
                return;
            }

            using (singleDatoForm sdf = new singleDatoForm())
            {
                sdf.setTitle(diz.TrMsg("Salva formato"));
                sdf.setLabel(diz.TrMsg("Nome nuovo formato"));

                if (sdf.ShowDialog() == DialogResult.OK)
                {
                    string nome = sdf.GetTextBoxDato;

                    GpsTextFormat formatEsistente = Formati.FirstOrDefault(t => t.Nome == nome);
                    if (formatEsistente != null)
                    {
                        MessageBox.Show(null, diz.TrMsg("Nome formato già esistente!"), "CIVIL Design");
                        return;
                    }

                    GpsTextFormat format = new GpsTextFormat();
                    format.Nome = nome;
                    campi.ForEach(t =>
                    {
                        format.Campi.Add(t);
                    });
                    // Drops the blank placeholder so the stored labels, and the indices below, are
                    // zero-based column positions.
                    format.Campi.RemoveAt(0);

                    // Combo index 0 (blank) or -1 (nothing selected) is stored as -1. Index 3 is
                    // stored as 2.
                    format.SetCampi.Add(cb_nome.SelectedIndex > 0 ? cb_nome.SelectedIndex - 1 : -1);
                    format.SetCampi.Add(cb_codice.SelectedIndex > 0 ? cb_codice.SelectedIndex - 1 : -1);
                    format.SetCampi.Add(cb_descrizione.SelectedIndex > 0 ? cb_descrizione.SelectedIndex - 1 : -1);
                    format.SetCampi.Add(cb_long.SelectedIndex > 0 ? cb_long.SelectedIndex - 1 : -1);
                    format.SetCampi.Add(cb_lat.SelectedIndex > 0 ? cb_lat.SelectedIndex - 1 : -1);
                    format.SetCampi.Add(cb_elev.SelectedIndex > 0 ? cb_elev.SelectedIndex - 1 : -1);
                    format.SetCampi.Add(cb_ha.SelectedIndex > 0 ? cb_ha.SelectedIndex - 1 : -1);
                    format.SetCampi.Add(cb_gdop.SelectedIndex > 0 ? cb_gdop.SelectedIndex - 1 : -1);
                    format.SetCampi.Add(cb_rms.SelectedIndex > 0 ? cb_rms.SelectedIndex - 1 : -1);

                    Formati.Add(format);
                    cb_formati.Items.Add(nome);
                }
            }
        }

        /// <summary>
        /// Checks that the five fields marked (*) on the form are mapped: name, longitude,
        /// latitude, elevation and antenna height. It then stores each combo index minus one in
        /// match. For example, cb_lat at index 4 makes match[LAT] = 3, the fourth field of every
        /// row. Optional fields left blank become -1, which Populate skips.
        /// </summary>
        private void B_importa_Click(object sender, EventArgs e)
        {
            if (l_file.Text == "")
            {
                MessageBox.Show(null, diz.TrMsg("Selezionare un file!"), "CIVIL Design");
                return;
            }
            if (cb_nome.SelectedIndex <= 0 || cb_long.SelectedIndex <= 0 || cb_lat.SelectedIndex <= 0 || cb_elev.SelectedIndex <= 0 || cb_ha.SelectedIndex <= 0)
            {
                MessageBox.Show(null, diz.TrMsg("Impostare tutti i campi obbligatori!"), "CIVIL Design");
                return;
            }

            match[GPS_TXT_FIELD.NOME] = cb_nome.SelectedIndex - 1;
            match[GPS_TXT_FIELD.COD] = cb_codice.SelectedIndex - 1;
            match[GPS_TXT_FIELD.DESC] = cb_descrizione.SelectedIndex - 1;
            match[GPS_TXT_FIELD.LON] = cb_long.SelectedIndex - 1;
            match[GPS_TXT_FIELD.LAT] = cb_lat.SelectedIndex - 1;
            match[GPS_TXT_FIELD.ELEV] = cb_elev.SelectedIndex - 1;
            match[GPS_TXT_FIELD.HA] = cb_ha.SelectedIndex - 1;
            match[GPS_TXT_FIELD.GDOP] = cb_gdop.SelectedIndex - 1;
            match[GPS_TXT_FIELD.RMS] = cb_rms.SelectedIndex - 1;

            Populate();
        }

        /// <summary>
        /// With no saved format selected, the old labels and combo items are discarded so that
        /// ReadFile builds labels from this file. With a format selected, its labels and mappings
        /// stay and only the data rows are reloaded.
        /// </summary>
        private void B_file_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.RestoreDirectory = true;
            ofd.Filter = "File testo (*.txt;*.csv)|*.txt;*.csv|Tutti i file (*.*)|*.*";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                if (cb_formati.SelectedIndex <= 0)
                {
                    campi.Clear();

                    foreach (Control c in gb_campi.Controls)
                    {
                        if (c is ComboBox)
                        {
                            (c as ComboBox).Items.Clear();
                        }
                    }
                }

                // ReadFile returns 0 on failure after setting error. Any other value means Dati
                // and, where needed, campi were filled.
                if (ReadFile(ofd.FileName) != 0)
                {
                    l_file.Text = ofd.FileName;
                    b_importa.Enabled = true;

                    if (cb_formati.SelectedIndex <= 0)
                    {
                        // Each combo receives its own copy of the labels, including the blank
                        // entry at index 0.
                        cb_nome.Items.AddRange(campi.ToArray());
                        cb_codice.Items.AddRange(campi.ToArray());
                        cb_descrizione.Items.AddRange(campi.ToArray());
                        cb_long.Items.AddRange(campi.ToArray());
                        cb_lat.Items.AddRange(campi.ToArray());
                        cb_elev.Items.AddRange(campi.ToArray());
                        cb_ha.Items.AddRange(campi.ToArray());
                        cb_gdop.Items.AddRange(campi.ToArray());
                        cb_rms.Items.AddRange(campi.ToArray());
                    }
                }
                else
                {
                    // Drops the partial labels ReadFile may have added, so the next file starts
                    // from an empty list.
                    if (cb_formati.SelectedIndex <= 0)
                    {
                        campi.Clear();
                    }
                    b_importa.Enabled = false;
                    MessageBox.Show(null, error, "CIVIL Design");
                }
            }
        }


        /// <summary>
        /// Keeps import disabled until a file is read and seeds match with -1 for all nine fields,
        /// so the later indexer assignments overwrite existing keys. It then loads saved formats
        /// when the settings file exists. Without that file, LoadFormati is skipped and cb_formati
        /// gets no blank entry.
        /// </summary>
        private void Init()
        {
            b_importa.Enabled = false;
            l_file.Text = diz.TrMsg("Selezionare un file di testo...");

            match.Add(GPS_TXT_FIELD.NOME, -1);
            match.Add(GPS_TXT_FIELD.COD, -1);
            match.Add(GPS_TXT_FIELD.DESC, -1);
            match.Add(GPS_TXT_FIELD.LON, -1);
            match.Add(GPS_TXT_FIELD.LAT, -1);
            match.Add(GPS_TXT_FIELD.ELEV, -1);
            match.Add(GPS_TXT_FIELD.HA, -1);
            match.Add(GPS_TXT_FIELD.GDOP, -1);
            match.Add(GPS_TXT_FIELD.RMS, -1);

            // The file name is appended to the returned path without adding a separator.
            fileFormati = CADFactory.GetGeneralUtils().GetCDPath() + "gps_txt_formats.set";
            if (File.Exists(fileFormati))
            {
                LoadFormati();
            }
        }

        /// <summary>
        /// Reads the file as four-line records: the name; the column labels separated by ';'; the
        /// mapping indices separated by ';'; and "1" when the first line is a header, anything else
        /// meaning false. For example, "Rover" / "Punto;Lon;Lat;Quota;HA" / "0;-1;-1;1;2;3;4;-1;-1"
        /// / "0" gives a format with five labels and nine indices.
        /// </summary>
        private void LoadFormati()
        {
            Formati.Clear();
            StreamReader sr = new StreamReader(fileFormati);
            if (sr != null)
            {
                string[] sep = new string[] { ";" };
                while (!sr.EndOfStream)
                {
                    GpsTextFormat format = new GpsTextFormat();

                    format.Nome = sr.ReadLine();
                    format.Campi = sr.ReadLine().Split(sep, StringSplitOptions.RemoveEmptyEntries).ToList();
                    sr.ReadLine().Split(sep, StringSplitOptions.RemoveEmptyEntries).ToList().ForEach(t =>
                    {
                        int num = 0;
                        // An index that is not a number is stored as 0, that is, the first column.
                        int.TryParse(t, out num);
                        format.SetCampi.Add(num);
                    });

                    format.HasIntestazione = (sr.ReadLine() == "1" ? true : false);

                    // Formats with fewer than nine indices are dropped, because
                    // Cb_formati_SelectedIndexChanged reads SetCampi[0] to SetCampi[8].
                    if (format.SetCampi.Count >= 9)
                    {
                        Formati.Add(format);
                    }
                }
                sr.Close();
            }

            // The blank entry comes first, so index 0 in cb_formati always means no format.
            cb_formati.Items.Add("");
            foreach (GpsTextFormat format in Formati)
            {
                cb_formati.Items.Add(format.Nome);
            }
        }

        /// <summary>
        /// Overwrites the settings file in the same four-line layout that LoadFormati reads. Each
        /// label and index is followed by ';', so [0, -1] is written as "0;-1;". The trailing empty
        /// entry is discarded on load by RemoveEmptyEntries.
        /// </summary>
        private void SaveFormati()
        {
            StreamWriter sw = new StreamWriter(fileFormati);
            if (sw != null)
            {
                foreach (GpsTextFormat format in Formati)
                {
                    sw.WriteLine(format.Nome);

                    string control = "";
                    format.Campi.ForEach(t =>
                    {
                        if (t != "")
                            control += t + ";";
                    });
                    sw.WriteLine(control);

                    string control2 = "";
                    format.SetCampi.ForEach(t =>
                    {
                        control2 += t.ToString() + ";";
                    });
                    sw.WriteLine(control2);

                    sw.WriteLine(format.HasIntestazione == true ? "1" : "0");
                }

                sw.Close();
            }
        }

        /// <summary>
        /// Splits every line on ',', ';' or tab, keeping empty fields, so "a,b;;c" gives four
        /// fields. The first line must have at least 5 fields. Returns 1 on success, or 0 with
        /// error set.
        /// </summary>
        private int ReadFile(string file)
        {
            var sr = new StreamReader(file);

            if (sr != null)
            {
                Dati.Clear();

                if (cb_formati.SelectedIndex <= 0)
                {
                    // Placeholder at index 0 so that a combo index equals column index + 1.
                    campi.Add("");
                }

                string[] sep = new string[] { ",", ";", "\t" };

                bool firstLine = true;
                while (!sr.EndOfStream)
                {
                    var line = sr.ReadLine();
                    if (firstLine)
                    {
                        List<string> fields = line.Split(sep, StringSplitOptions.None).ToList();

                        if (fields.Count < 5)
                        {
                            error = diz.TrMsg("Il numero di campi non puo essere inferiore a 5");
                            sr.Close();
                            return 0;
                        }
                        // As a header, the first line supplies the labels and is not kept as data.
                        // Without a header, labels "Campo 0", "Campo 1", … are generated and the
                        // line becomes the first data row. With a saved format selected, the
                        // format's labels are kept either way.
                        if (ck_intestazione.Checked)
                        {
                            if (cb_formati.SelectedIndex <= 0)
                            {
                                fields.ForEach(t =>
                                {
                                    campi.Add(t);
                                });
                            }
                        }
                        else
                        {
                            for (int i = 0; i < fields.Count; i++)
                            {
                                if (cb_formati.SelectedIndex <= 0)
                                {
                                    campi.Add(diz.TrMsg("Campo ") + i);
                                }
                            }

                            Dati.Add(fields);
                        }

                        firstLine = false;
                    }
                    else
                    {
                        List<string> rec = line.Split(sep, StringSplitOptions.None).ToList();
                        // A later row needs at least as many fields as there are labels, excluding
                        // the blank. With 6 labels, campi.Count is 7, so a row needs 6 or more
                        // fields.
                        if (rec.Count < campi.Count - 1)
                        {
                            error = diz.TrMsg("Formato file non valido!");
                            sr.Close();
                            return 0;
                        }
                        Dati.Add(rec);
                    }
                }

                sr.Close();
            }
            return 1;
        }


        /// <summary>
        /// For each row in Dati, allocates a TAF record from CDRilievoFactory, sets one DatoMgd per
        /// mapped field (match value 0 or more), and adds the record to the GPS group. Name, code,
        /// description, GDOP and RMS are stored as text in stringa. Longitude, latitude, elevation
        /// and antenna height are parsed by ConvToDouble into reale. Rows whose record allocation
        /// returns null are skipped.
        /// </summary>
        private void Populate()
        {
            IGroup grupoGps = tg.getListaGPS_latlon();

            CDRilievoFactory factory = new CDRilievoFactory();
            // The loop variable hides the campi field: here it is the current data row, not the
            // label list.
            foreach (List<string> campi in Dati)
            {
                ITO_RecordTAF rec = (ITO_RecordTAF)factory.AllocaICDObject(CD_CLASS_MGD.CD2_DB_RECORD_TAF);
                if (rec != null)
                {
                    // One DatoMgd instance is reused for every field of the row, with tipo and the
                    // value reassigned before each setDato.
                    DatoMgd dato = new DatoMgd();

                    if (match[GPS_TXT_FIELD.NOME] >= 0)
                    {
                        dato.tipo = (int)DATO_TYPE.NOME;
                        dato.stringa = campi[match[GPS_TXT_FIELD.NOME]];
                        rec.setDato(dato);
                    }
                    if (match[GPS_TXT_FIELD.LON] >= 0)
                    {
                        dato.tipo = (int)DATO_TYPE.GPS_SES_LON;
                        dato.reale = ConvToDouble(campi[match[GPS_TXT_FIELD.LON]]);
                        rec.setDato(dato);
                    }
                    if (match[GPS_TXT_FIELD.LAT] >= 0)
                    {
                        dato.tipo = (int)DATO_TYPE.GPS_SES_LAT;
                        dato.reale = ConvToDouble(campi[match[GPS_TXT_FIELD.LAT]]);
                        rec.setDato(dato);
                    }
                    if (match[GPS_TXT_FIELD.ELEV] >= 0)
                    {
                        dato.tipo = (int)DATO_TYPE.GPS_SES_ELEV;
                        dato.reale = ConvToDouble(campi[match[GPS_TXT_FIELD.ELEV]]);
                        rec.setDato(dato);
                    }
                    if (match[GPS_TXT_FIELD.HA] >= 0)
                    {
                        dato.tipo = (int)DATO_TYPE.GPS_ANTENNA_HEIGHT;
                        dato.reale = ConvToDouble(campi[match[GPS_TXT_FIELD.HA]]);
                        rec.setDato(dato);
                    }
                    if (match[GPS_TXT_FIELD.COD] >= 0)
                    {
                        dato.tipo = (int)DATO_TYPE.GPS_SES_COD;
                        dato.stringa = campi[match[GPS_TXT_FIELD.COD]];
                        rec.setDato(dato);
                    }
                    if (match[GPS_TXT_FIELD.DESC] >= 0)
                    {
                        dato.tipo = (int)DATO_TYPE.GPS_SES_DESC;
                        dato.stringa = campi[match[GPS_TXT_FIELD.DESC]];
                        rec.setDato(dato);
                    }
                    if (match[GPS_TXT_FIELD.GDOP] >= 0)
                    {
                        dato.tipo = (int)DATO_TYPE.GPS_SES_GDOP;
                        dato.stringa = campi[match[GPS_TXT_FIELD.GDOP]];
                        rec.setDato(dato);
                    }
                    if (match[GPS_TXT_FIELD.RMS] >= 0)
                    {
                        dato.tipo = (int)DATO_TYPE.GPS_SES_RMS;
                        dato.stringa = campi[match[GPS_TXT_FIELD.RMS]];
                        rec.setDato(dato);
                    }
                    grupoGps.addNew(rec, null);
                }
            }
        }

        /// <summary>
        /// Unparseable text gives 0.0. Parsing uses the invariant culture, so the decimal separator
        /// is always a dot.
        /// </summary>
        private double ConvToDouble(string str)
        {
            double num=0.0;
            double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out num);
            return num;
        }
    }
}
