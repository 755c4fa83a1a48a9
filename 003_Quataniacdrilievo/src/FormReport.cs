/*
 * A dialog where the user picks which sections of a survey report to generate and whether the
 * report is extended, and keeps those choices in RilievoReport.xml under the CD path. The
 * constructor builds the controls, translates their captions and loads the saved ReportRtf, or a
 * new one if there is none. Inizializza then copies _report into the controls and reads
 * IsElaborato, so that flag must be set before the call. If Inizializza is never called, the
 * designer defaults are shown: every box checked and a normal report. OK copies the controls back
 * into _report and saves it. The settings button edits the same ReportRtf instance.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Quatania.CDTranslatorMgd;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;

namespace Quatania.cdrilievo
{
    public class FormReport : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components = null;
        private GroupBox gb_libretto;
        private GroupBox gb_calcolo;
        private Button b_OK, b_Cancel, b_settings;
        private CheckBox ck_DatiGenerali;
        private CheckBox ck_StazioniLettureGPS;
        private CheckBox ck_AllSquadri;
        private CheckBox ck_PuntiNoti;
        private CheckBox ck_StazioniLetture;
        private CheckBox ck_Poligonali;
        private CheckBox ck_Contorni;
        private CheckBox ck_Linee;
        private CheckBox ck_Livellazione;
        private CheckBox ck_CompEmpirica;
        private CheckBox ck_InfoCalc;
        private CheckBox ck_DiffPNoti;
        private CheckBox ck_Coordinate;
        private GroupBox gb_tipoReport;
        private RadioButton rb_esteso;
        private RadioButton rb_normale;

        /// <summary>
        /// The ReportRtf shared with FormReportSettings and serialized to XML. The setter replaces
        /// the instance, which is how LeggiImpostazioni installs the deserialized object.
        /// </summary>
        public ReportRtf Report
        {
            get { return _report; }
            set { _report = value; }
        }
        /// <summary>
        /// Read only by Inizializza. True restores the four calculation-result boxes from _report;
        /// false forces them off and disables their group.
        /// </summary>
        public bool IsElaborato
        {
            get { return _isElaborato; }
            set { _isElaborato = value; }
        }
        ReportRtf _report;
        bool _isElaborato;
        /// <summary>
        /// Initialized with the field, before the constructor body runs, so traduciStringhe can use
        /// it.
        /// </summary>
        IDizionarioMgd _diz1 = IDizionarioFactoryMgd.getFactory().getDizionario("cdrilievo.dll");

        /// <summary>
        /// The order matters. InitializeComponent creates the controls that traduciStringhe writes
        /// to, and LeggiImpostazioni leaves _report non-null for Inizializza and the button
        /// handlers.
        /// </summary>
        public FormReport()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            //Traduzione nella lingua utente
            traduciStringhe();
            //Leggere dal file .xml la configurazione
            //salvata nell'ultima generazione del RTF
            //per conservare l'ultima configurazione utente
            LeggiImpostazioni();
        }
        /// <summary>
        /// Overwrites the designer captions; each lookup key is the Italian caption itself.
        /// </summary>
        private void traduciStringhe()
        {
            b_Cancel.Text = _diz1.TrMsg("Annulla");
            b_OK.Text = _diz1.TrMsg("Genera REPORT");
            b_settings.Text = _diz1.TrMsg("Impostazioni...");
            ck_AllSquadri.Text = _diz1.TrMsg("Allineamenti e Squadri");
            ck_CompEmpirica.Text = _diz1.TrMsg("Compensazione Empirica");
            ck_Contorni.Text = _diz1.TrMsg("Contorni");
            ck_Coordinate.Text = _diz1.TrMsg("Coordinate");
            ck_DatiGenerali.Text = _diz1.TrMsg("Dati Generali");
            ck_DiffPNoti.Text = _diz1.TrMsg("Differenze Punti Noti");
            ck_InfoCalc.Text = _diz1.TrMsg("Informazioni di Calcolo");
            ck_Linee.Text = _diz1.TrMsg("Linee");
            ck_Livellazione.Text = _diz1.TrMsg("Livellazione");
            ck_Poligonali.Text = _diz1.TrMsg("Poligonali");
            ck_PuntiNoti.Text = _diz1.TrMsg("Punti Noti");
            ck_StazioniLetture.Text = _diz1.TrMsg("Stazioni e Letture");
            ck_StazioniLettureGPS.Text = _diz1.TrMsg("Stazioni e Letture GPS");
            gb_calcolo.Text = _diz1.TrMsg("Risultati di Calcolo");
            gb_libretto.Text = _diz1.TrMsg("Libretto");
            gb_tipoReport.Text = _diz1.TrMsg("Tipo Report");
            rb_esteso.Text = _diz1.TrMsg("Report esteso");
            rb_normale.Text = _diz1.TrMsg("Report normale");
            this.Text = _diz1.TrMsg("Report Rilievo");
        }

        /// <summary>
        /// Expects _report to be non-null, which the constructor ensures through LeggiImpostazioni.
        /// </summary>
        public void Inizializza()
        {
            //Effettua il check delle opzioni selezionate per generazione Report dalla
            //classe salvata nel file xml in modo persistente
            if (IsElaborato)
            {
                ck_DatiGenerali.Checked = _report.DatiGenerali;
                ck_StazioniLetture.Checked = _report.StazioniLetture;
                ck_AllSquadri.Checked = _report.AllSquadri;
                ck_Contorni.Checked = _report.Contorni;
                ck_Coordinate.Checked = _report.Coordinate;
                ck_DiffPNoti.Checked = _report.DiffPunti;
                ck_CompEmpirica.Checked = _report.Empirica;
                ck_InfoCalc.Checked = _report.InfoCalc;
                ck_Linee.Checked = _report.Linee;
                ck_Livellazione.Checked = _report.Livellazione;
                ck_Poligonali.Checked = _report.Poligonali;
                ck_PuntiNoti.Checked = _report.PuntiNoti;
                ck_StazioniLettureGPS.Checked = _report.StazioniLettureGps;
                // Only one of the two radio buttons is set; grouping them in gb_tipoReport clears
                // the other automatically.
                if (!_report.ReportEsteso)
                    rb_normale.Checked = true;
                else
                    rb_esteso.Checked = true;
            }
            else
            {
                ck_DatiGenerali.Checked = _report.DatiGenerali;
                ck_StazioniLetture.Checked = _report.StazioniLetture;
                ck_AllSquadri.Checked = _report.AllSquadri;
                ck_Contorni.Checked = _report.Contorni;
                //forzatura del false poichè sono dati da calcolo
                //quindi non conviene salvare lo stato 
                //(del resto i dati risultasti da calcolo verrebbero calcolati nuovamente)
                ck_Coordinate.Checked = false;
                ck_DiffPNoti.Checked = false;
                ck_CompEmpirica.Checked = false;
                ck_InfoCalc.Checked = false;
                ck_Linee.Checked = _report.Linee;
                ck_Livellazione.Checked = _report.Livellazione;
                ck_Poligonali.Checked = _report.Poligonali;
                ck_PuntiNoti.Checked = _report.PuntiNoti;
                ck_StazioniLettureGPS.Checked = _report.StazioniLettureGps;
                if (!_report.ReportEsteso)
                    rb_normale.Checked = true;
                else
                    rb_esteso.Checked = true;
                // With the group disabled the user cannot re-check those four boxes, so b_OK_Click
                // then stores false for Coordinate, DiffPunti, Empirica and InfoCalc.
                gb_calcolo.Enabled = false;
            }
        }

        private void b_settings_Click(object sender, EventArgs e)
        {
            // If Report has been set to null from outside, the button does nothing.
            if (_report != null)
            {
                FormReportSettings FRSE = new FormReportSettings();
                // The settings dialog gets this same instance, so ScriviImpostazioni saves
                // whatever it changed on _report.
                FRSE.Report = _report;
                FRSE.InizializzaDati();
                if (FRSE.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    //Scrive le impostazioni per la compatibilità tra versioni
                    ScriviImpostazioni();
            }
        }
        /// <summary>
        /// Overwrites RilievoReport.xml in the CD path, the same file LeggiImpostazioni reads: when the
        /// settings dialog returns OK and when the report is generated.
        /// </summary>
        public void ScriviImpostazioni()
        {
            // Paired with setFontAndColorFromXml in LeggiImpostazioni; it runs before Serialize so
            // that whatever it stores in serializable members reaches the file.
            Report.setFontAndColorToXml();
            // The file name is appended with a literal backslash, giving for example "<CD
            // path>\RilievoReport.xml".
            String path = CADFactory.GetGeneralUtils().GetCDPath();
            XmlSerializer mySerializer =
                new XmlSerializer(Report.GetType());
            // StreamWriter creates the file or truncates an existing one, so each save replaces
            // the whole previous configuration.
            TextWriter myWriter = new StreamWriter(path + "\\RilievoReport.xml");
            mySerializer.Serialize(myWriter, Report);
            myWriter.Close();
        }
        public void LeggiImpostazioni()
        {
            String path = CADFactory.GetGeneralUtils().GetCDPath();
            // With no saved file the defaults of a new ReportRtf are used.
            if (File.Exists(path + "\\RilievoReport.xml"))
            {
                try
                {
                    // Assigned before the serializer is built, because Report.GetType() on the
                    // next statement needs a non-null Report.
                    _report = new ReportRtf();
                    XmlSerializer mySerializer =
                        new XmlSerializer(Report.GetType());
                    TextReader myReader = new StreamReader(path + "\\RilievoReport.xml");
                    Report = (ReportRtf)mySerializer.Deserialize(myReader);
                    // Runs after Deserialize, reversing the conversion done by
                    // setFontAndColorToXml before saving.
                    Report.setFontAndColorFromXml();
                    myReader.Close();
                }
                catch
                {
                    // Any exception while opening, parsing or post-processing the file falls back
                    // to a fresh ReportRtf, so a damaged file never blocks the dialog.
                    _report = new ReportRtf();
                }
            }
            else
                _report = new ReportRtf();
        }

        /// <summary>
        /// b_OK has DialogResult.OK, so the form closes with OK after this handler copies every
        /// control state into _report and keeps it for the next report. The extended flag comes only
        /// from rb_esteso; normal is its absence.
        /// </summary>
        private void b_OK_Click(object sender, EventArgs e)
        {
            // The boxes in the disabled calculation group are read as well; while the group is
            // disabled they are false, because Inizializza cleared them.
            _report.DatiGenerali = ck_DatiGenerali.Checked;
            _report.StazioniLetture = ck_StazioniLetture.Checked;
            _report.AllSquadri = ck_AllSquadri.Checked;
            _report.Contorni = ck_Contorni.Checked;
            _report.Coordinate = ck_Coordinate.Checked;
            _report.DiffPunti = ck_DiffPNoti.Checked;
            _report.Empirica = ck_CompEmpirica.Checked;
            _report.InfoCalc = ck_InfoCalc.Checked;
            _report.Linee = ck_Linee.Checked;
            _report.Livellazione = ck_Livellazione.Checked;
            _report.Poligonali = ck_Poligonali.Checked;
            _report.PuntiNoti = ck_PuntiNoti.Checked;
            _report.StazioniLettureGps = ck_StazioniLettureGPS.Checked;
            // With rb_normale checked, rb_esteso is false, so ReportEsteso becomes false.
            _report.ReportEsteso = rb_esteso.Checked;
            // Saving here means the next FormReport built by the constructor starts from these
            // choices.
            ScriviImpostazioni();
        }

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Components are released only on an explicit Dispose call; base.Dispose runs in both
            // cases.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReport));
            this.gb_libretto = new System.Windows.Forms.GroupBox();
            this.ck_Livellazione = new System.Windows.Forms.CheckBox();
            this.ck_Poligonali = new System.Windows.Forms.CheckBox();
            this.ck_Contorni = new System.Windows.Forms.CheckBox();
            this.ck_Linee = new System.Windows.Forms.CheckBox();
            this.ck_DatiGenerali = new System.Windows.Forms.CheckBox();
            this.ck_StazioniLettureGPS = new System.Windows.Forms.CheckBox();
            this.ck_AllSquadri = new System.Windows.Forms.CheckBox();
            this.ck_PuntiNoti = new System.Windows.Forms.CheckBox();
            this.ck_StazioniLetture = new System.Windows.Forms.CheckBox();
            this.gb_calcolo = new System.Windows.Forms.GroupBox();
            this.ck_CompEmpirica = new System.Windows.Forms.CheckBox();
            this.ck_InfoCalc = new System.Windows.Forms.CheckBox();
            this.ck_DiffPNoti = new System.Windows.Forms.CheckBox();
            this.ck_Coordinate = new System.Windows.Forms.CheckBox();
            this.b_OK = new System.Windows.Forms.Button();
            this.b_Cancel = new System.Windows.Forms.Button();
            this.b_settings = new System.Windows.Forms.Button();
            this.gb_tipoReport = new System.Windows.Forms.GroupBox();
            this.rb_esteso = new System.Windows.Forms.RadioButton();
            this.rb_normale = new System.Windows.Forms.RadioButton();
            this.gb_libretto.SuspendLayout();
            this.gb_calcolo.SuspendLayout();
            this.gb_tipoReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_libretto
            // 
            this.gb_libretto.Controls.Add(this.ck_Livellazione);
            this.gb_libretto.Controls.Add(this.ck_Poligonali);
            this.gb_libretto.Controls.Add(this.ck_Contorni);
            this.gb_libretto.Controls.Add(this.ck_Linee);
            this.gb_libretto.Controls.Add(this.ck_DatiGenerali);
            this.gb_libretto.Controls.Add(this.ck_StazioniLettureGPS);
            this.gb_libretto.Controls.Add(this.ck_AllSquadri);
            this.gb_libretto.Controls.Add(this.ck_PuntiNoti);
            this.gb_libretto.Controls.Add(this.ck_StazioniLetture);
            this.gb_libretto.Location = new System.Drawing.Point(12, 12);
            this.gb_libretto.Name = "gb_libretto";
            this.gb_libretto.Size = new System.Drawing.Size(177, 253);
            this.gb_libretto.TabIndex = 0;
            this.gb_libretto.TabStop = false;
            this.gb_libretto.Text = "Libretto";
            // 
            // ck_Livellazione
            // 
            this.ck_Livellazione.AutoSize = true;
            this.ck_Livellazione.Checked = true;
            this.ck_Livellazione.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_Livellazione.Location = new System.Drawing.Point(17, 227);
            this.ck_Livellazione.Name = "ck_Livellazione";
            this.ck_Livellazione.Size = new System.Drawing.Size(81, 17);
            this.ck_Livellazione.TabIndex = 0;
            this.ck_Livellazione.Text = "Livellazione";
            this.ck_Livellazione.UseVisualStyleBackColor = true;
            // 
            // ck_Poligonali
            // 
            this.ck_Poligonali.AutoSize = true;
            this.ck_Poligonali.Checked = true;
            this.ck_Poligonali.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_Poligonali.Location = new System.Drawing.Point(17, 201);
            this.ck_Poligonali.Name = "ck_Poligonali";
            this.ck_Poligonali.Size = new System.Drawing.Size(71, 17);
            this.ck_Poligonali.TabIndex = 0;
            this.ck_Poligonali.Text = "Poligonali";
            this.ck_Poligonali.UseVisualStyleBackColor = true;
            // 
            // ck_Contorni
            // 
            this.ck_Contorni.AutoSize = true;
            this.ck_Contorni.Checked = true;
            this.ck_Contorni.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_Contorni.Location = new System.Drawing.Point(17, 175);
            this.ck_Contorni.Name = "ck_Contorni";
            this.ck_Contorni.Size = new System.Drawing.Size(65, 17);
            this.ck_Contorni.TabIndex = 0;
            this.ck_Contorni.Text = "Contorni";
            this.ck_Contorni.UseVisualStyleBackColor = true;
            // 
            // ck_Linee
            // 
            this.ck_Linee.AutoSize = true;
            this.ck_Linee.Checked = true;
            this.ck_Linee.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_Linee.Location = new System.Drawing.Point(17, 149);
            this.ck_Linee.Name = "ck_Linee";
            this.ck_Linee.Size = new System.Drawing.Size(52, 17);
            this.ck_Linee.TabIndex = 0;
            this.ck_Linee.Text = "Linee";
            this.ck_Linee.UseVisualStyleBackColor = true;
            // 
            // ck_DatiGenerali
            // 
            this.ck_DatiGenerali.AutoSize = true;
            this.ck_DatiGenerali.Checked = true;
            this.ck_DatiGenerali.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_DatiGenerali.Location = new System.Drawing.Point(17, 19);
            this.ck_DatiGenerali.Name = "ck_DatiGenerali";
            this.ck_DatiGenerali.Size = new System.Drawing.Size(87, 17);
            this.ck_DatiGenerali.TabIndex = 0;
            this.ck_DatiGenerali.Text = "Dati Generali";
            this.ck_DatiGenerali.UseVisualStyleBackColor = true;
            // 
            // ck_StazioniLettureGPS
            // 
            this.ck_StazioniLettureGPS.AutoSize = true;
            this.ck_StazioniLettureGPS.Checked = true;
            this.ck_StazioniLettureGPS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_StazioniLettureGPS.Location = new System.Drawing.Point(17, 123);
            this.ck_StazioniLettureGPS.Name = "ck_StazioniLettureGPS";
            this.ck_StazioniLettureGPS.Size = new System.Drawing.Size(133, 17);
            this.ck_StazioniLettureGPS.TabIndex = 0;
            this.ck_StazioniLettureGPS.Text = "Stazioni e Letture GPS";
            this.ck_StazioniLettureGPS.UseVisualStyleBackColor = true;
            // 
            // ck_AllSquadri
            // 
            this.ck_AllSquadri.AutoSize = true;
            this.ck_AllSquadri.Checked = true;
            this.ck_AllSquadri.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_AllSquadri.Location = new System.Drawing.Point(17, 97);
            this.ck_AllSquadri.Name = "ck_AllSquadri";
            this.ck_AllSquadri.Size = new System.Drawing.Size(130, 17);
            this.ck_AllSquadri.TabIndex = 0;
            this.ck_AllSquadri.Text = "Allineamenti e Squadri";
            this.ck_AllSquadri.UseVisualStyleBackColor = true;
            // 
            // ck_PuntiNoti
            // 
            this.ck_PuntiNoti.AutoSize = true;
            this.ck_PuntiNoti.Checked = true;
            this.ck_PuntiNoti.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_PuntiNoti.Location = new System.Drawing.Point(17, 71);
            this.ck_PuntiNoti.Name = "ck_PuntiNoti";
            this.ck_PuntiNoti.Size = new System.Drawing.Size(72, 17);
            this.ck_PuntiNoti.TabIndex = 0;
            this.ck_PuntiNoti.Text = "Punti Noti";
            this.ck_PuntiNoti.UseVisualStyleBackColor = true;
            // 
            // ck_StazioniLetture
            // 
            this.ck_StazioniLetture.AutoSize = true;
            this.ck_StazioniLetture.Checked = true;
            this.ck_StazioniLetture.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_StazioniLetture.Location = new System.Drawing.Point(17, 45);
            this.ck_StazioniLetture.Name = "ck_StazioniLetture";
            this.ck_StazioniLetture.Size = new System.Drawing.Size(108, 17);
            this.ck_StazioniLetture.TabIndex = 0;
            this.ck_StazioniLetture.Text = "Stazioni e Letture";
            this.ck_StazioniLetture.UseVisualStyleBackColor = true;
            // 
            // gb_calcolo
            // 
            this.gb_calcolo.Controls.Add(this.ck_CompEmpirica);
            this.gb_calcolo.Controls.Add(this.ck_InfoCalc);
            this.gb_calcolo.Controls.Add(this.ck_DiffPNoti);
            this.gb_calcolo.Controls.Add(this.ck_Coordinate);
            this.gb_calcolo.Location = new System.Drawing.Point(195, 12);
            this.gb_calcolo.Name = "gb_calcolo";
            this.gb_calcolo.Size = new System.Drawing.Size(162, 158);
            this.gb_calcolo.TabIndex = 0;
            this.gb_calcolo.TabStop = false;
            this.gb_calcolo.Text = "Risultati di Calcolo";
            // 
            // ck_CompEmpirica
            // 
            this.ck_CompEmpirica.AutoSize = true;
            this.ck_CompEmpirica.Checked = true;
            this.ck_CompEmpirica.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_CompEmpirica.Location = new System.Drawing.Point(11, 121);
            this.ck_CompEmpirica.Name = "ck_CompEmpirica";
            this.ck_CompEmpirica.Size = new System.Drawing.Size(144, 17);
            this.ck_CompEmpirica.TabIndex = 0;
            this.ck_CompEmpirica.Text = "Compensazione Empirica";
            this.ck_CompEmpirica.UseVisualStyleBackColor = true;
            // 
            // ck_InfoCalc
            // 
            this.ck_InfoCalc.AutoSize = true;
            this.ck_InfoCalc.Checked = true;
            this.ck_InfoCalc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_InfoCalc.Location = new System.Drawing.Point(11, 89);
            this.ck_InfoCalc.Name = "ck_InfoCalc";
            this.ck_InfoCalc.Size = new System.Drawing.Size(131, 17);
            this.ck_InfoCalc.TabIndex = 0;
            this.ck_InfoCalc.Text = "Informazioni di Calcolo";
            this.ck_InfoCalc.UseVisualStyleBackColor = true;
            // 
            // ck_DiffPNoti
            // 
            this.ck_DiffPNoti.AutoSize = true;
            this.ck_DiffPNoti.Checked = true;
            this.ck_DiffPNoti.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_DiffPNoti.Location = new System.Drawing.Point(11, 57);
            this.ck_DiffPNoti.Name = "ck_DiffPNoti";
            this.ck_DiffPNoti.Size = new System.Drawing.Size(123, 17);
            this.ck_DiffPNoti.TabIndex = 0;
            this.ck_DiffPNoti.Text = "Differenze Punti Noti";
            this.ck_DiffPNoti.UseVisualStyleBackColor = true;
            // 
            // ck_Coordinate
            // 
            this.ck_Coordinate.AutoSize = true;
            this.ck_Coordinate.Checked = true;
            this.ck_Coordinate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_Coordinate.Location = new System.Drawing.Point(11, 25);
            this.ck_Coordinate.Name = "ck_Coordinate";
            this.ck_Coordinate.Size = new System.Drawing.Size(77, 17);
            this.ck_Coordinate.TabIndex = 0;
            this.ck_Coordinate.Text = "Coordinate";
            this.ck_Coordinate.UseVisualStyleBackColor = true;
            // 
            // b_OK
            // 
            this.b_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.b_OK.Location = new System.Drawing.Point(12, 271);
            this.b_OK.Name = "b_OK";
            this.b_OK.Size = new System.Drawing.Size(104, 23);
            this.b_OK.TabIndex = 1;
            this.b_OK.Text = "Genera REPORT";
            this.b_OK.UseVisualStyleBackColor = true;
            this.b_OK.Click += new System.EventHandler(this.b_OK_Click);
            // 
            // b_Cancel
            // 
            this.b_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_Cancel.Location = new System.Drawing.Point(282, 271);
            this.b_Cancel.Name = "b_Cancel";
            this.b_Cancel.Size = new System.Drawing.Size(75, 23);
            this.b_Cancel.TabIndex = 1;
            this.b_Cancel.Text = "Annulla";
            this.b_Cancel.UseVisualStyleBackColor = true;
            // 
            // b_settings
            // 
            this.b_settings.Location = new System.Drawing.Point(156, 271);
            this.b_settings.Name = "b_settings";
            this.b_settings.Size = new System.Drawing.Size(86, 23);
            this.b_settings.TabIndex = 1;
            this.b_settings.Text = "Impostazioni...";
            this.b_settings.UseVisualStyleBackColor = true;
            this.b_settings.Click += new System.EventHandler(this.b_settings_Click);
            // 
            // gb_tipoReport
            // 
            this.gb_tipoReport.Controls.Add(this.rb_esteso);
            this.gb_tipoReport.Controls.Add(this.rb_normale);
            this.gb_tipoReport.Location = new System.Drawing.Point(195, 176);
            this.gb_tipoReport.Name = "gb_tipoReport";
            this.gb_tipoReport.Size = new System.Drawing.Size(162, 88);
            this.gb_tipoReport.TabIndex = 2;
            this.gb_tipoReport.TabStop = false;
            this.gb_tipoReport.Text = "Tipo Report";
            // 
            // rb_esteso
            // 
            this.rb_esteso.AutoSize = true;
            this.rb_esteso.Location = new System.Drawing.Point(16, 52);
            this.rb_esteso.Name = "rb_esteso";
            this.rb_esteso.Size = new System.Drawing.Size(91, 17);
            this.rb_esteso.TabIndex = 0;
            this.rb_esteso.Text = "Report esteso";
            this.rb_esteso.UseVisualStyleBackColor = true;
            // 
            // rb_normale
            // 
            this.rb_normale.AutoSize = true;
            this.rb_normale.Checked = true;
            this.rb_normale.Location = new System.Drawing.Point(16, 26);
            this.rb_normale.Name = "rb_normale";
            this.rb_normale.Size = new System.Drawing.Size(97, 17);
            this.rb_normale.TabIndex = 0;
            this.rb_normale.TabStop = true;
            this.rb_normale.Text = "Report normale";
            this.rb_normale.UseVisualStyleBackColor = true;
            // 
            // FormReport
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(365, 306);
            this.Controls.Add(this.gb_tipoReport);
            this.Controls.Add(this.b_settings);
            this.Controls.Add(this.b_Cancel);
            this.Controls.Add(this.b_OK);
            this.Controls.Add(this.gb_calcolo);
            this.Controls.Add(this.gb_libretto);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report Rilievo";
            this.gb_libretto.ResumeLayout(false);
            this.gb_libretto.PerformLayout();
            this.gb_calcolo.ResumeLayout(false);
            this.gb_calcolo.PerformLayout();
            this.gb_tipoReport.ResumeLayout(false);
            this.gb_tipoReport.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
