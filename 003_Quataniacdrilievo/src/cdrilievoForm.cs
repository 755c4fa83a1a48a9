/*
 * Sets up the main window of a survey editor that runs inside a CAD host, and exports the current
 * survey's GPS data to a KML file. The constructor creates the form, a grid and several dictionary
 * controls, hides the operation menu items and reads a few settings. During autoscaling,
 * ScaleControl multiplies the factors into the scale field. When the form is first shown, Fix
 * walks the control tree and uses that factor to correct splitter positions. The export handler
 * reads stations, readings, lines and contours from rilievo_corrente, so a survey must be selected
 * before it runs.
 */
using CDTOPOGRAFIA_MGD;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.CDTranslatorMgd;
using Quatania.cdrilievo.Properties;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;

namespace Quatania.cdrilievo
{
    public partial class cdrilievoForm : Form
    {
        /// <summary>
        /// Disables the Operations drop-down and hides the listed items inside it, so none of these
        /// operations can be reached until other code shows or enables them again. The constructor
        /// calls it after it has created the controls.
        /// </summary>
        private void setPulsantiOperazioniNotVisible()
        {
            this.toolStripDropDownButtonOperazioni.Enabled = false;
            this.ricalcoladaquoteassegnate.Visible = false;
            this.eliminaStazioniGPSVuote.Visible = false;
            this.raggruppaStazioniConStessoNome.Visible = false;
            this.GpsStazioniELettureToolStripMenuItem.Visible = false;
            this.aggiungiLetturaDaArchivioPuntiGPSToolStripMenuItem.Visible = false;
            this.aggiungiLettureDaCoordinateGeograficheToolStripMenuItem.Visible = false;
            this.toolStripButtonTAF.Visible = false;
            this.toolStripButtonErroriDiRicalcolo.Visible = false;
            this.generaLibretto.Visible = false;
            this.rototraslazione.Visible = false;
            this.proiezioneDal.Visible = false;
            this.proiezioneNel.Visible = false;
            this.toolStripButtonMutueDistanze.Visible = false;
            this.aggiungiPuntiNotiDaPregeoToolStripMenuItem.Visible = false;
            this.toolStripButtonAddPDis.Visible = false;
            this.toolStripButtonAddPNDis.Visible = false;
            this.ordinaPuntiToolStripMenuItem.Visible = false;
        }

        /// <summary>
        /// Backing field for ExitCode. Nothing shown here assigns it, so it keeps the enum's
        /// default (zero) value until a caller sets it.
        /// </summary>
        private cdrilievoFormExitCode exitCode;


        public cdrilievoFormExitCode ExitCode
        {
            get { return exitCode; }
            set { exitCode = value; }
        }

        /// <summary>
        /// Win32 import that turns mouse and keyboard input to the given window handle on or off.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool EnableWindow(nint HWnd, bool Enabled);

        [DllImport("user32.dll")]
        static extern nint SetActiveWindow(nint hwnd);
        [DllImport("user32.dll")]
        static extern nint SetFocus(nint hwnd);


        /// <summary>
        /// Copied from the constructor's isFull argument.
        /// </summary>
        private bool _isFull;
        /// <summary>
        /// Translation dictionary loaded for "cdrilievo.dll". TrMsg turns the form's messages and
        /// menu text into the current language.
        /// </summary>
        private IDizionarioMgd _diz1;
        /// <summary>
        /// Fires every 500 ms into myTimer_Elapsed once started. As a System.Timers.Timer, it
        /// raises Elapsed on a thread-pool thread rather than the UI thread, unless a
        /// SynchronizingObject is set.
        /// </summary>
        private System.Timers.Timer myTimer;
        private bool tipoCalcoloCorrente;
        private FormProgress formProgress;
        private ValueBar _ValueBar;
        /// <summary>
        /// Read once in the constructor from the CAD symbol "CDRILSAVEONDIS".
        /// </summary>
        private bool salvataggioSuDisegno;

        /// <summary>
        /// dichiarazione variabili globali dei gruppi
        /// </summary>
        private ITO_Rilievi rilieviClass;
        private IGroup rilieviGroup;
        private List<Rilievo> rilievi;

        CDRilievoFactory rilievoFactory;
        private ITO_Strumenti strumenti;
        private ITO_TabelleGlobali tabelleGlobali;
        private string lastRilPath;

        private nint _CADWindowHandle = IntPtr.Zero;

        /// <summary>
        /// The survey the export handler reads from. Tsi_EsportaGE_Click dereferences it directly,
        /// so it must be set before that menu item can be clicked.
        /// </summary>
        private Rilievo rilievo_corrente;
        private IGroup lastIGroup;
        private CDGridControl gridControl;
        private PoligonaliLetture poligonaliLettureControl;
        private CDDictionaryControl dictionaryTreeData;
        private CDDictionaryControl dictionaryDatiAmbientali;
        private CDDictionaryControl dictionaryDisegno;
        private CDDictionaryControl dictionaryDatiGenPregeo;
        private Font fontBold;
        private Font fontNormal;
        private CDDictionaryControl dictionaryCalcoloOpzioniCalcolo;
        private CDDictionaryControl dictionaryCalcoloControlloErrori;
        private cdrilievoCommand cdRilievo;
        private ContextMenuStrip cms_gps;
        private int calcoloAccettato;
        /// <summary>
        /// Running product of every autoscale factor applied to the form. It starts at (1,1), and
        /// Fix(SplitContainer) reads it to rescale splitter distances.
        /// </summary>
        private SizeF scale;

        private IContainer components;
        private Button Ok;
        private Button Cancel;
        private Button Aiuto;
        private SplitContainer splitContainer2;
        private ContextMenuStrip contextMenuRilievi;
        private SplitContainer splitContainer7;
        private ToolStrip toolStrip1;
        private ToolStripButton NuovoRilievo;
        private ToolStripButton toolStripCaricaRilievo;
        private ToolStripButton SalvaRilievo;
        private ToolStripButton SalvaConNomeRilievo;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripStrumenti;
        private ImageList imageList1;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer3;
        private TreeView treeViewRilievi;
        private SplitContainer splitContainer5;
        private Label labelDictionary;
        private Panel panelDictionary;
        private TabControl tabControl1;
        private TabPage TabLetture;
        private SplitContainer splitContainer6;
        private ToolStrip toolStripTab;
        private ToolStripButton CopiaLetture;
        private ToolStripButton IncollaLetture;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton ImpostaPaginaLetture;
        private ToolStripButton AnteprimaDiStampaLetture;
        private ToolStripButton StampaLetture;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripLabel DataModifica;
        private TabPage tabImpostazioni;
        private TabPage tabPREGEO;
        private ToolStripButton toolStripCodici;
        private ToolStripMenuItem associazioneAutomaticaCodiceNotaSimboloToolStripMenuItem;
        private ToolStripMenuItem scaricaRilievoToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private TabPage tabPageInformazioni;
        private TextBox textBoxInformazioni;
        private ToolStripLabel DataCreazione;
        private ToolStripButton Personalizza;
        private ToolStripSeparator toolStripSeparator2;
        private TextBox textBoxMessaggi;
        private ToolStripDropDownButton toolStripDropDownButtonOperazioni;
        private ToolStripMenuItem ricalcoladaquoteassegnate;
        private ToolStripMenuItem eliminaStazioniGPSVuote;
        private ToolStripMenuItem raggruppaStazioniConStessoNome;
        private ToolStripMenuItem toolStripButtonErroriDiRicalcolo;
        private ToolStripMenuItem toolStripButtonTAF;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem rototraslazione;
        private ToolStripMenuItem proiezioneDal;
        private ToolStripMenuItem proiezioneNel;
        private ToolStripMenuItem generaLibretto;
        private Panel panelDatiGenPregeo;
        private TabPage tabCalcolo;
        private ToolStrip toolStripCalcolo;
        private ToolStripButton toolStripButtonModalitaCalcolo;
        private ToolStripButton toolStripButtonTipoCalcolo;
        private ToolStripButton toolStripButtonCompensazione;
        private ToolStripButton toolStripButtonOpzioniCalcolo;
        private ToolStripButton toolStripButtonControlloErrori;
        private Panel panelCalcolo;
        private Label label2;
        private Panel panelDatiAmbientali;
        private Label label1;
        private Panel panelDisegno;
        private SplitContainer splitContainer4;
        private SplitContainer splitContainer8;
        private SplitContainer splitContainer9;
        private ToolStripMenuItem rinominaCatastaleToolStripMenuItem;
        private ToolStripMenuItem ordinaLibrettoToolStripMenuItem;
        private ToolStripMenuItem toolStripButtonMutueDistanze;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator9;
        private SplitContainer splitContainer10;
        private Button buttonCalcola;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem importaRilievoToolStripMenuItem;
        private ToolStripMenuItem aggiornaLibrettoDaDisegnoToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private Label fileName;
        private ToolStripMenuItem toolStripButtonAddPNDis;
        private ToolStripMenuItem toolStripButtonAddPDis;
        private ContextMenuStrip contextMenuRilievi2Level;
        private ToolStripMenuItem elimina2LevelToolStripMenuItem;
        private ToolStripMenuItem aggiungiPuntiNotiDaPregeoToolStripMenuItem;
        private ToolStripMenuItem esportaRilievoToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripButton Importazione;
        private ToolStripSeparator toolStripSeparator14;
        private SplitContainer splitContainer11;
        private Panel PanelDatiPregeoDictionary;
        private Panel panelLibrettoDat;
        private RichTextBox richTextBoxLibrettoDat;
        private ToolStripMenuItem GpsStazioniELettureToolStripMenuItem;
        private ToolStripMenuItem reportToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem ordinaPuntiToolStripMenuItem;
        private BackgroundWorker backgroundWorker;
        private ToolStripButton toolStripArchivioGPS;
        private ToolStripMenuItem aggiungiLetturaDaArchivioPuntiGPSToolStripMenuItem;
        private ToolStripButton toolStripButtonMonitor;
        private ToolStripMenuItem aggiungiLettureDaCoordinateGeograficheToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem creaLibrettoGPSDaPuntiGeograficiToolStripMenuItem;
        /// <summary>
        /// Created empty in the constructor so the list is never null.
        /// </summary>
        private List<DataGridViewRow> SelectedRows;

        /// <summary>
        /// Accumulates the factor instead of replacing it, because autoscaling can call this more
        /// than once. For example, a factor of 1.25 followed by 1.2 leaves scale at 1.5.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            scale = new SizeF(scale.Width * factor.Width, scale.Height * factor.Height);
            base.ScaleControl(factor, specified);
        }

        /// <summary>
        /// Recursively visits the whole control tree below c. Each SplitContainer found gets its
        /// splitter corrected once, and its two panels are then searched for nested splitters.
        /// </summary>
        private void Fix(Control c)
        {
            foreach (Control child in c.Controls)
            {
                // The pattern variable is typed SplitContainer, so the next call binds to the
                // SplitContainer overload and not back to this method.
                if (child is SplitContainer split)
                {
                    Fix(split);
                    Fix((Control)split.Panel1);
                    Fix((Control)split.Panel2);
                }
                else
                {
                    Fix(child);
                }
            }
        }

        /// <summary>
        /// Re-applies the accumulated scale to a splitter whose position the layout keeps fixed. A
        /// splitter with no fixed panel is left unchanged.
        /// </summary>
        private void Fix(SplitContainer sp)
        {
            // A vertical splitter moves along the width, so it uses the horizontal factor; a
            // horizontal splitter uses the vertical factor.
            float fattore = sp.Orientation == Orientation.Vertical ? scale.Width : scale.Height;
            if (sp.FixedPanel == FixedPanel.Panel1)
            {
                // Panel1 fixed: the distance itself is the panel size, so it is scaled and
                // rounded. For example, 200 at a factor of 1.5 becomes 300.
                sp.SplitterDistance = (int)Math.Round((double)(sp.SplitterDistance * fattore));
                return;
            }
            if (sp.FixedPanel == FixedPanel.Panel2)
            {
                // Panel2 fixed: the splitter moves back by however much Panel2 should grow. For
                // example, a Panel2 width of 100 at 1.5 truncates to 150, so SplitterDistance
                // drops by 50.
                int dimensione = sp.Orientation == Orientation.Vertical ? sp.Panel2.ClientSize.Width : sp.Panel2.ClientSize.Height;
                int dimensioneScalata = (int)(dimensione * fattore);
                sp.SplitterDistance -= dimensioneScalata - dimensione;
            }
        }

        /// <summary>
        /// Runs the splitter correction once the form is first displayed, after autoscaling has
        /// finished adding to scale.
        /// </summary>
        private void cdrilievoForm_Shown(object sender, EventArgs e)
        {
            Fix((Control)this);
        }
        
        /// <summary>
        /// Order matters here. The fields used by ScaleControl and by the menus are set before
        /// InitializeComponent, and the code that touches designer controls (panels, tree view
        /// font, buttons) runs after it.
        /// </summary>
        public cdrilievoForm(cdrilievoCommand _cdRilievo, bool isFull)
        {
            this._diz1 = IDizionarioFactoryMgd.getFactory().getDizionario("cdrilievo.dll");
            this.formProgress = new FormProgress();
            rilievi = new List<Rilievo>();
            lastRilPath = "";
            this.cms_gps = new System.Windows.Forms.ContextMenuStrip();
            // Must be set before InitializeComponent. Autoscaling may call ScaleControl during it,
            // and a default SizeF of (0,0) would make every product zero.
            scale = new SizeF(1f, 1f);
            this.SelectedRows = new List<DataGridViewRow>();

            this._isFull = isFull;
            this.cdRilievo = _cdRilievo;

            InitializeComponent();
            //Scegliamo la lingua impostata da cdtranslator o impostiamo quella di default
            traduciStringhe();
            // Subscribed here rather than in the designer. Shown is raised only the first time the
            // form is displayed, so the splitters are corrected once.
            this.Shown += new EventHandler(cdrilievoForm_Shown);

            this.toolStripButtonMonitor.Visible = false;
            // The flag is read once and is not refreshed while the form is open.
            salvataggioSuDisegno = utility.booleanCDSymIsTrue("CDRILSAVEONDIS");
            // The interval is set but the timer is not started here. Elapsed does nothing until
            // Start or Enabled is set elsewhere.
            myTimer = new System.Timers.Timer();
            myTimer.Elapsed += new ElapsedEventHandler(myTimer_Elapsed);
            myTimer.Interval = 500;

            // Added hidden to the same panel as the grid, so the two can take turns filling it.
            poligonaliLettureControl = new PoligonaliLetture();
            poligonaliLettureControl.Visible = false;
            this.splitContainer6.Panel2.Controls.Add(this.poligonaliLettureControl);

            // The grid fills splitContainer6.Panel2 and forwards its button clicks to
            // gridControl_CDButtonClick.
            gridControl = new CDGridControl();
            gridControl.CurrentPath = CADFactory.GetGeneralUtils().GetCDPath();
            gridControl.CDButtonClick += new DatiTableEventHandler(gridControl_CDButtonClick);
            gridControl.Dock = DockStyle.Fill;
            // Column customisation is wired up but starts disabled.
            Personalizza.Click += gridControl.DataGridView1ImpostazioneColonne;
            Personalizza.Enabled = false;
            this.splitContainer6.Panel2.Controls.Add(gridControl);

            // Called after InitializeComponent because it sets properties on designer-created menu
            // items.
            this.setPulsantiOperazioniNotVisible();


            // The tab's copy, paste, page setup, preview and print buttons delegate straight to
            // the grid's own handlers.
            CopiaLetture.Click += gridControl.DataGridView1Copia;
            IncollaLetture.Click += gridControl.DataGridView1Incolla;
            ImpostaPaginaLetture.Click += gridControl.DataGridView1ImpostaPagina;
            AnteprimaDiStampaLetture.Click += gridControl.DataGridView1AnteprimaDiStampa;
            StampaLetture.Click += gridControl.DataGridView1Stampa;

            // The dictionary controls share one setup: the CAD base path, fill docking and a host
            // panel. Only some of them forward button clicks to a handler on this form.
            dictionaryTreeData = new CDDictionaryControl();
            dictionaryTreeData.CurrentPath = CADFactory.GetGeneralUtils().GetCDPath();
            dictionaryTreeData.Dock = DockStyle.Fill;
            dictionaryTreeData.CDButtonClick += new DatiDictionaryEventHandler(dictionaryTreeData_CDButtonClick);
            this.panelDictionary.Controls.Add(dictionaryTreeData);

            dictionaryDatiAmbientali = new CDDictionaryControl();
            dictionaryDatiAmbientali.CurrentPath = CADFactory.GetGeneralUtils().GetCDPath();
            dictionaryDatiAmbientali.Dock = DockStyle.Fill;
            this.panelDatiAmbientali.Controls.Add(dictionaryDatiAmbientali);

            dictionaryDisegno = new CDDictionaryControl();
            dictionaryDisegno.CurrentPath = CADFactory.GetGeneralUtils().GetCDPath();
            dictionaryDisegno.Dock = DockStyle.Fill;
            this.panelDisegno.Controls.Add(dictionaryDisegno);


            dictionaryDatiGenPregeo = new CDDictionaryControl();
            dictionaryDatiGenPregeo.CurrentPath = CADFactory.GetGeneralUtils().GetCDPath();
            dictionaryDatiGenPregeo.Dock = DockStyle.Fill;
            dictionaryDatiGenPregeo.CDButtonClick += new DatiDictionaryEventHandler(dictionaryDatiGenPregeo_CDButtonClick);
            this.PanelDatiPregeoDictionary.Controls.Add(dictionaryDatiGenPregeo);

            // Derived from the tree view's font, so they can only be built after
            // InitializeComponent has created treeViewRilievi.
            fontBold = new System.Drawing.Font(this.treeViewRilievi.Font, FontStyle.Bold);
            fontNormal = new System.Drawing.Font(this.treeViewRilievi.Font, FontStyle.Regular);

            // Created and given a click handler, but the constructor does not place it in a panel.
            dictionaryCalcoloOpzioniCalcolo = new CDDictionaryControl();
            dictionaryCalcoloOpzioniCalcolo.CurrentPath = CADFactory.GetGeneralUtils().GetCDPath();
            dictionaryCalcoloOpzioniCalcolo.Dock = DockStyle.Fill;
            dictionaryCalcoloOpzioniCalcolo.CDButtonClick += new DatiDictionaryEventHandler(dictionaryParamCalcolo_CDButtonClick);

            dictionaryCalcoloControlloErrori = new CDDictionaryControl();
            dictionaryCalcoloControlloErrori.Dock = DockStyle.Fill;

            // Items.Add(string) returns the new item, which lets its Click be wired in the same
            // statement to the KML export.
            this.cms_gps.Items.Add(this._diz1.TrMsg("Esporta in Google Earth")).Click += new System.EventHandler(this.Tsi_EsportaGE_Click);

            // Applied last, so the saved width and height from the application settings override
            // the size set by the designer.
            this.Size = new System.Drawing.Size(Quatania.cdrilievo.Properties.Settings.Default.SizeW, Quatania.cdrilievo.Properties.Settings.Default.SizeH);
        }

        /// <summary>
        /// Builds a KML file next to the current survey file. Stations and readings become points,
        /// lines become polylines, and contours become polylines with a colour per vertex. The file
        /// is then opened with the default application.
        /// </summary>
        public void Tsi_EsportaGE_Click(object sender, EventArgs e)
        {
            Quatania.CDFoundationMix.Group.IGroup iGroupStazioniGps = rilievo_corrente.tableStazioniGPS;
            // Checks whether the GPS station group is empty without walking it. With no stations,
            // the user gets a message and no file is written, even if the survey has lines or
            // contours.
            if (!iGroupStazioniGps.GetEnumerator().MoveNext())
            {
                MessageBox.Show(_diz1.TrMsg("Nessun dato GPS esportabile"), "CIVIl Design");
                return;
            }
            // The output name is the survey's file name plus ".kml". For example, "lotto1"
            // produces "lotto1.kml".
            string path = rilievo_corrente.fileName + ".kml";
            KMLUtility kmlUtility = new KMLUtility(path, this._diz1);

            // Names of the known points are collected first, so each GPS reading can later be
            // flagged when its name matches one of them.
            List<string> PuntiNotiNomi = new List<string>();

            foreach (IGroupMember membroPuntoNoto in rilievo_corrente.tablePuntiNoti)
            {
                ITO_Punto_Noto temp = membroPuntoNoto.getContenuto() as ITO_Punto_Noto;
                Quatania.GenericDatoMgd.DatoMgd outDatoMgd = new Quatania.GenericDatoMgd.DatoMgd();
                temp.getDato(PDIS.NOME, outDatoMgd);
                PuntiNotiNomi.Add(outDatoMgd.stringa);
            }

            // Each station adds one point marked as a station, with an empty parent name. Each of
            // its readings then adds a point whose parent is the station's name.
            foreach (IGroupMember membroStazione in iGroupStazioniGps)
            {
                ITO_StazioneGps stazioneGPSITO = membroStazione.getContenuto() as ITO_StazioneGps;
                Quatania.GenericDatoMgd.DatoMgd outDatoMgd = new Quatania.GenericDatoMgd.DatoMgd();
                // The numeric code reads the station's position into outDatoMgd.punto. A fresh
                // DatoMgd is created for each field so no value carries over from the previous
                // read.
                stazioneGPSITO.getDato(26012, outDatoMgd);
                Quatania.GenericDatoMgd.Point3DMgd p = outDatoMgd.punto;

                outDatoMgd = new Quatania.GenericDatoMgd.DatoMgd();
                stazioneGPSITO.getDato(STAZIONIGPS.NOME, outDatoMgd);
                string nome = outDatoMgd.stringa;

                outDatoMgd = new Quatania.GenericDatoMgd.DatoMgd();
                stazioneGPSITO.getDato((int)WTipoDato.CDTopografia_GPS_Stazione_NoteTipoDato_NET, outDatoMgd);
                string note = outDatoMgd.stringa;

                outDatoMgd = new Quatania.GenericDatoMgd.DatoMgd();
                stazioneGPSITO.getDato((int)WTipoDato.CDTopografia_GPS_Stazione_CodiceTipoDato_NET, outDatoMgd);
                string codice = outDatoMgd.stringa;

                kmlUtility.Punti.Add(new KMLPunto(p, nome, note, codice, true, "", false));
                foreach (IGroupMember stazGpsMemb in stazioneGPSITO.getLettureGps())
                {
                    ITO_LetturaGps letturaGps = stazGpsMemb.getContenuto() as ITO_LetturaGps;

                    outDatoMgd = new Quatania.GenericDatoMgd.DatoMgd();
                    letturaGps.getDato(26017, outDatoMgd);
                    Quatania.GenericDatoMgd.Point3DMgd punto = outDatoMgd.punto;

                    outDatoMgd = new Quatania.GenericDatoMgd.DatoMgd();
                    letturaGps.getDato((int)WTipoDato.CDTopografia_GPS_Lettura_NomeTipoDato_NET, outDatoMgd);
                    string ltnome = outDatoMgd.stringa;

                    outDatoMgd = new Quatania.GenericDatoMgd.DatoMgd();
                    letturaGps.getDato((int)WTipoDato.CDTopografia_GPS_Lettura_NoteTipoDato_NET, outDatoMgd);
                    string lnote = outDatoMgd.stringa;

                    outDatoMgd = new Quatania.GenericDatoMgd.DatoMgd();
                    letturaGps.getDato((int)WTipoDato.CDTopografia_GPS_Lettura_CodiceTipoDato_NET, outDatoMgd);
                    string lcodice = outDatoMgd.stringa;

                    // A reading is flagged as a known point when some known-point name is exactly
                    // equal to the reading's name. The comparison is case-sensitive.
                    bool isPuntoNoto = false;
                    if (PuntiNotiNomi.FirstOrDefault(t => t == ltnome) != null)
                    {
                        isPuntoNoto = true;
                    }
                    kmlUtility.Punti.Add(new KMLPunto(punto, ltnome, lnote, lcodice, false, nome, isPuntoNoto));
                }
            }

            // Each survey line becomes a KML line named from its own data, with vertex names in
            // group order.
            foreach (IGroupMember membroLinea in rilievo_corrente.tableLinee)
            {
                ITO_Linea linea = membroLinea.getContenuto() as ITO_Linea;
                KMLLinea kl = new KMLLinea();
                Quatania.GenericDatoMgd.DatoMgd outDatoMgd = new Quatania.GenericDatoMgd.DatoMgd();
                linea.getDato(25840, outDatoMgd);
                kl.Nome = outDatoMgd.stringa;

                foreach (IGroupMember ivertice in linea.getVertici_linea())
                {
                    ITO_Identificativo_Vertice identificativo_Vertice = ivertice.getContenuto() as ITO_Identificativo_Vertice;

                    outDatoMgd = new Quatania.GenericDatoMgd.DatoMgd();
                    identificativo_Vertice.getDato((int)WTipoDato.CDTopografia_Linea_NomeTipoDato_NET, outDatoMgd);
                    kl.Vertici.Add(outDatoMgd.stringa);
                }

                kmlUtility.Linee.Add(kl);
            }
            // Contours also carry a description and one colour entry per vertex, so Colori stays
            // index-aligned with Vertici.
            foreach (IGroupMember membroContorno in rilievo_corrente.tableContorni)
            {
                ITO_Contorno contorno = membroContorno.getContenuto() as ITO_Contorno;
                KMLLinea kl = new KMLLinea();
                Quatania.GenericDatoMgd.DatoMgd outDatoMgd = new Quatania.GenericDatoMgd.DatoMgd();
                contorno.getDato(25941, outDatoMgd);
                kl.Nome = outDatoMgd.stringa;
                outDatoMgd = new Quatania.GenericDatoMgd.DatoMgd();
                contorno.getDato(25940, outDatoMgd);
                kl.Descrizione = outDatoMgd.stringa;
                foreach (IGroupMember ivertice in contorno.getVertici_contorno())
                {
                    ITO_Identificativo_Vertice identificativo_Vertice = ivertice.getContenuto() as ITO_Identificativo_Vertice;

                    outDatoMgd = new Quatania.GenericDatoMgd.DatoMgd();
                    identificativo_Vertice.getDato((int)TO_Tipi_DatiWindow.DYN_ELEMENTIRILIEVO_CONTORNI_NOME, outDatoMgd);
                    kl.Vertici.Add(outDatoMgd.stringa);

                    outDatoMgd = new Quatania.GenericDatoMgd.DatoMgd();
                    identificativo_Vertice.getDato(26057, outDatoMgd);
                    string s = outDatoMgd.stringa;
                    // An empty value is replaced with "NC" before its first character is read.
                    // This avoids indexing into an empty string and makes an empty value come out
                    // black.
                    if (s == "")
                    {
                        s = "NC";
                    }
                    // Only the first character selects the colour: 'N' gives black, 'R' gives red,
                    // and anything else gives green. For example, "RX" gives red and "V" gives
                    // green.
                    if (s[0] == 'N')
                    {
                        kl.Colori.Add(KMLLinea.CONT_COLOR.NERO);
                    }
                    else if (s[0] == 'R')
                    {
                        kl.Colori.Add(KMLLinea.CONT_COLOR.ROSSO);
                    }
                    else
                    {
                        kl.Colori.Add(KMLLinea.CONT_COLOR.VERDE);
                    }
                }

                kmlUtility.Contorni.Add(kl);
            }

            // The KML file is written here. The following check confirms whether the file actually
            // landed at path.
            kmlUtility.ExportKML();

            try
            {
                if (File.Exists(path))
                {
                    // UseShellExecute lets the operating system open the .kml file with whatever
                    // application is registered for that extension.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(path) { UseShellExecute = true });
                }
                else
                {
                    MessageBox.Show(_diz1.TrMsg("Problemi durante la creazione del file KML!"), "CIVIL Design");
                }
            }
            catch
            {
                // If launching the viewer throws, for example because no program is associated
                // with .kml, the user is instead told where the file was written.
                MessageBox.Show(_diz1.TrMsg("File esportato in:\n") + path, "CIVIL Design");
            }
        }
    }
}
