/*
 * Builds the road or rail palette shown in the AutoCAD palette set: it finds the drawing's
 * alignments, lists them in the combo box, and offers a tree of command groups whose panels send
 * command strings to the active document. The alignments found for each document are cached in
 * tracciatiALL, and tracciati points at the current document's entry, so switching documents
 * reuses the earlier query. Choosing an alignment in the combo box sets currentTr and currentTrID,
 * which then drive the plan-section list, the .trac file and the environment that AttivaOggetto
 * activates. Once the PaletteSet setter has subscribed to the document events, those events keep
 * the cache in step; Close releases it.
 */
using System;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices;
using Quatania.ProjectManager;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDFoundationMix;
using Quatania.GenericDatoMgd;
using Quatania.CDPalette;
using Quatania.CDEngineeringMix;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.CDEngineeringMix.Sezione;
using Quatania.CDEngineeringMix.GestOggetto;
using Quatania.CDPlSez;

namespace Quatania.PaletteCivil
{
    public partial class CDPaletteRoad : UserControl, ICDPaletteSet
    {
        //IL SISTEMA MANTIENE UNO STATO PER OGNI DOCUMENTO (DWG)
        //LE LISTE DEI TRACCIATI SONO QUINDI DEFINITE PER OGNI DOCUMENTO
        //IN CASO DI CAMBIO DI DOCUMENTO LA LISTA VIENE SWITCHATA
        //CIO' IMPEDISCE A CIASCUN DOCUMENTO DI ACCEDERE ALL'INFORMAZIONE
        //RELATIVA AL TRACCIATO DEFINITO IN UN DOCUMENTO DIVERSO
        private bool isFull = true; //tiene conto di quale sia la modalita'
        /// <summary>
        /// Display name, translated from "STRADE" or "FERROVIE" in the constructor; Close also
        /// passes it to RemovePalette.
        /// </summary>
        private string nomePalette = "";
        /// <summary>
        /// Document the palette currently works on; it is the key into tracciatiALL and the target
        /// of SendCommandLine.
        /// </summary>
        private Document dwg;
        private TranslationManager diz;
        /// <summary>
        /// Per-document cache of loaded alignments keyed by entity id; LoadTracciati fills it and
        /// the document events and Close empty it.
        /// </summary>
        private Dictionary<Document, Dictionary<IEntityIDMgd, ITracciato>> tracciatiALL = new Dictionary<Document, Dictionary<IEntityIDMgd, ITracciato>>();
        /// <summary>
        /// Owning palette set; it is assigned through PaletteSet, whose setter also subscribes to
        /// its document events.
        /// </summary>
        private CDPaletteSet _parent = null;
        /// <summary>
        /// Picks the palette name, the analysis panel, and the alignment type that LoadTracciati
        /// accepts (0 for rail, 2 for road).
        /// </summary>
        private bool rail = false;
        /// <summary>
        /// The same dictionary object that is stored in tracciatiALL for dwg, so clearing it also
        /// empties the cached entry.
        /// </summary>
        private Dictionary<IEntityIDMgd, ITracciato> tracciati;
        /// <summary>
        /// Alignment picked in the combo box; it is null after a load that finds nothing, and most
        /// commands do nothing while it is null.
        /// </summary>
        private ITracciato currentTr;
        private IEntityIDMgd currentTrID;
        /// <summary>
        /// Section container owned by this control; LoadSezioniPlanimetriche releases it with
        /// liberaPtr before it allocates a new one.
        /// </summary>
        private ISezioniMgd currentSez;
        /// <summary>
        /// Last environment that AttivaOggetto switched to; a request for the same environment is
        /// ignored.
        /// </summary>
        private AMBIENTE currentAmbiente;
        /// <summary>
        /// Set by Close; from then on document switches and fresh loads are skipped.
        /// </summary>
        private bool justClosed = false;
        /// <summary>
        /// Combo index saved by ZoomCurrentTr before a reload, so the same alignment can be
        /// selected again afterwards.
        /// </summary>
        private int indexPreZoom;
        //COMANDI PER TRACCIATO
        private TreeNode tn_root_tr, tn_generale, tn_vestizione, tn_analisi, tn_sezpla;
        //COMANDI PER PROFILO
        private TreeNode tn_root_prof, tn_prof_generale, tn_prof_vestizione;
        //COMANDI PER SEZIONI
        private TreeNode tn_root_sez, tn_sez_disegno, tn_sez_vestizione;
        private TreeNode tn_sez_aree_vol, tn_sez_stampe;
        //COMANDI PER BIM
        private TreeNode tn_root_bim, tn_bim_generale,
                tn_bim_ifc, tn_bim_utilita;

        /// <summary>
        /// Regular and bold versions of the tree font; AfterSelect puts every root in the regular
        /// font, then makes the root of the chosen group bold.
        /// </summary>
        private Font tv_normalFont;
        private Font tv_boldFont;

        /// <summary>
        /// Path of the file that WriteCurTrIdentification writes and LiberaTracciati deletes, built
        /// in the constructor from the CD path.
        /// </summary>
        private string CurrentTrFile = "";

        //CODICI COMUNI
        private uc_cmd_generale uc_generale;
        /// <summary>
        /// Command panels are built once in the constructor and reused; AfterSelect only moves them
        /// into and out of sc_commands.Panel2.
        /// </summary>
        private uc_cmd_vestizione uc_vestizone;
        private uc_cmd_analisi uc_analisi;
        private uc_cmd_analisiFerr uc_analisiFerr;
        //CODICI SEZIONI
        private uc_cmd_SezDisegno uc_SezDisegno;
        private uc_cmd_SezVestizioni uc_SezVestizione;
        private uc_cmd_SezAreeVolumi uc_SezAreeVolumi;
        private uc_cmd_SezStampe uc_SezStampe;
        //CODICI PROFILO
        private uc_cmd_ProfGenerale uc_ProfGenerale;
        private uc_cmd_ProfVestizione uc_ProfVestizione;
        //CODICI BIM
        private uc_cmd_BimGenerale uc_BimGenerale;
        private uc_cmd_BimIfc uc_BimIfc;
        private uc_cmd_BimUtilita uc_BimUtilita;


        #region FUNZIONI PUBBLICHE
        /// <summary>
        /// InitializeComponent has to run before the panels are built and the events are wired,
        /// since both use the designer controls.
        /// </summary>
        public CDPaletteRoad(TranslationManager _diz, Document _dwg, bool _isFull, bool _rail)
        {
            //SETTING INIZIALI
            dwg = _dwg;
            diz = _diz;
            isFull = _isFull;
            rail = _rail;
            if (!rail)
                nomePalette = diz.TrMsg("STRADE");
            else
                nomePalette = diz.TrMsg("FERROVIE");

            //INIZIALIZZAZIONI STANDARD
            InitializeComponent();

            // Every panel receives SendCommandLine as its command callback; uc_generale also gets
            // ZoomCurrentTr and uc_SezDisegno gets ZoomCartiglioSezione.
            uc_generale = new uc_cmd_generale(rail, diz);
            uc_generale.Dock = DockStyle.Top;
            uc_generale.LaunchCommandCallBack = new uc_cmd_generale.LaunchCommandDelegate(SendCommandLine);
            uc_generale.ZoomTrCallBack = new uc_cmd_generale.ZoomTrDelegate(ZoomCurrentTr);
            uc_vestizone = new uc_cmd_vestizione(diz);
            uc_vestizone.Dock = DockStyle.Top;
            uc_vestizone.LaunchCommandCallBack = new uc_cmd_vestizione.LaunchCommandDelegate(SendCommandLine);
            uc_analisi = new uc_cmd_analisi(diz);
            uc_analisi.Dock = DockStyle.Top;
            uc_analisi.LaunchCommandCallBack = new uc_cmd_analisi.LaunchCommandDelegate(SendCommandLine);
            uc_analisiFerr = new uc_cmd_analisiFerr(diz);
            uc_analisiFerr.Dock = DockStyle.Top;
            uc_analisiFerr.LaunchCommandCallBack = new uc_cmd_analisiFerr.LaunchCommandDelegate(SendCommandLine);


            uc_SezDisegno = new uc_cmd_SezDisegno(diz);
            uc_SezDisegno.Dock = DockStyle.Top;
            uc_SezDisegno.LaunchCommandCallBack = new uc_cmd_SezDisegno.LaunchCommandDelegate(SendCommandLine);
            uc_SezDisegno.ZoomCartiglioCallBack = new uc_cmd_SezDisegno.ZoomCartiglioDelegate(ZoomCartiglioSezione);
            uc_SezVestizione = new uc_cmd_SezVestizioni(diz);
            uc_SezVestizione.Dock = DockStyle.Top;
            uc_SezVestizione.LaunchCommandCallBack = new uc_cmd_SezVestizioni.LaunchCommandDelegate(SendCommandLine);
            uc_SezAreeVolumi = new uc_cmd_SezAreeVolumi(diz);
            uc_SezAreeVolumi.Dock = DockStyle.Top;
            uc_SezAreeVolumi.LaunchCommandCallBack = new uc_cmd_SezAreeVolumi.LaunchCommandDelegate(SendCommandLine);
            uc_SezStampe = new uc_cmd_SezStampe(diz);
            uc_SezStampe.Dock = DockStyle.Top;
            uc_SezStampe.LaunchCommandCallBack = new uc_cmd_SezStampe.LaunchCommandDelegate(SendCommandLine);

            uc_ProfGenerale = new uc_cmd_ProfGenerale(diz);
            uc_ProfGenerale.Dock = DockStyle.Top;
            uc_ProfGenerale.LaunchCommandCallBack = new uc_cmd_ProfGenerale.LaunchCommandDelegate(SendCommandLine);
            uc_ProfVestizione = new uc_cmd_ProfVestizione(diz);
            uc_ProfVestizione.Dock = DockStyle.Top;
            uc_ProfVestizione.LaunchCommandCallBack = new uc_cmd_ProfVestizione.LaunchCommandDelegate(SendCommandLine);

            uc_BimGenerale = new uc_cmd_BimGenerale(diz);
            uc_BimGenerale.Dock = DockStyle.Top;
            uc_BimGenerale.LaunchCommandCallBack = new uc_cmd_BimGenerale.LaunchCommandDelegate(SendCommandLine);
            uc_BimIfc = new uc_cmd_BimIfc(diz);
            uc_BimIfc.Dock = DockStyle.Top;
            uc_BimIfc.LaunchCommandCallBack = new uc_cmd_BimIfc.LaunchCommandDelegate(SendCommandLine);
            uc_BimUtilita = new uc_cmd_BimUtilita(diz);
            uc_BimUtilita.Dock = DockStyle.Top;
            uc_BimUtilita.LaunchCommandCallBack = new uc_cmd_BimUtilita.LaunchCommandDelegate(SendCommandLine);

            //EVENTI
            this.Paint += new PaintEventHandler(CDPaletteRoad_Paint);
            tsb_cdgestdin.Click += new EventHandler(Tsb_cdgestdin_Click);
            tsb_setvarcd.Click += new EventHandler(Tsb_setvarcd_Click);
            tsb_exit.Click += new EventHandler(Tsb_exit_Click);
            tscb_tracciati.SelectedIndexChanged += new EventHandler(Tscb_tracciati_SelectedIndexChanged);
            tsb_update.Click += new EventHandler(Tsb_update_Click);
            tsb_vistadef.Click += new EventHandler(Tsb_vistadef_Click);
            tv_commands.AfterSelect += new TreeViewEventHandler(Tv_commands_AfterSelect);
            lv_sez.MouseDown += new MouseEventHandler(Lv_sez_MouseDown);
            cmsi_zoom.Click += new EventHandler(Cmsi_zoom_Click);
            cmsi_zoomCartiglio.Click += new EventHandler(Cmsi_zoomCartiglio_Click);
            cmsi_attivaSez.Click += new EventHandler(Cmsi_attivaSez_Click);
            cmsi_cdplsez1.Click += new EventHandler(Cmsi_cdplsez1_Click);

            // Must be set before InitForm: InitForm calls LoadTracciati, whose SelectedIndex = 0
            // raises the combo event, and that event writes this file.
            CurrentTrFile = CDProjectManager.Utils().GetCDPath() + "CDPaletteCivil.trac";

            TraduciStringhe();

            // The fonts must exist before InitForm, because InitForm selects a tree node and the
            // AfterSelect handler assigns these fonts to the root nodes.
            tv_normalFont = new Font("Microsoft Sans Serif", 12, FontStyle.Regular, GraphicsUnit.Pixel);
            tv_boldFont = new Font("Microsoft Sans Serif", 12, FontStyle.Bold, GraphicsUnit.Pixel);

            InitForm();
        }

        /// <summary>
        /// Applies the theme colours from CDPaletteCommand on every paint, so a colour change shows
        /// up at the next repaint without any other notification.
        /// </summary>
        void CDPaletteRoad_Paint(object sender, PaintEventArgs e)
        {
            sc_1.BackColor = CDPaletteCommand.BgColor;
            sc_1.ForeColor = CDPaletteCommand.FgColor;
            sc_main.BackColor = CDPaletteCommand.BgColor;
            sc_main.ForeColor = CDPaletteCommand.FgColor;
            sc_commands.BackColor = CDPaletteCommand.BgColor;
            sc_commands.ForeColor = CDPaletteCommand.FgColor;
            ts_up.BackColor = CDPaletteCommand.BgColor;
            ts_up.ForeColor = CDPaletteCommand.FgColor;
            tscb_tracciati.BackColor = CDPaletteCommand.BgColor;
            tscb_tracciati.ForeColor = CDPaletteCommand.FgColor;
            tv_commands.BackColor = CDPaletteCommand.BgColor3;
            tv_commands.ForeColor = CDPaletteCommand.FgColor;
            gb_sezplan.BackColor = CDPaletteCommand.BgColor;
            gb_sezplan.ForeColor = CDPaletteCommand.FgColor;
            lv_sez.BackColor = CDPaletteCommand.BgColor3;
            lv_sez.ForeColor = CDPaletteCommand.FgColor;
        }

        /// <summary>
        /// Translates texts in bulk, then the tooltips, which are translated one by one through
        /// diz.TrMsg.
        /// </summary>
        private void TraduciStringhe()
        {
            TranslateForm.Translate(this.Controls, diz);
            TranslateForm.Translate(ts_up, diz);
            TranslateForm.Translate(cms_lv_sez, diz);
            toolStripLabel1.Text = diz.TrMsg(toolStripLabel1.Text);
            tsb_cdgestdin.ToolTipText = diz.TrMsg(tsb_cdgestdin.ToolTipText);
            tsb_exit.ToolTipText = diz.TrMsg(tsb_exit.ToolTipText);
            tsb_setvarcd.ToolTipText = diz.TrMsg(tsb_setvarcd.ToolTipText);
            tsb_update.ToolTipText = diz.TrMsg(tsb_update.ToolTipText);
            gb_sezplan.Text = diz.TrMsg(gb_sezplan.Text);
        }

        /// <summary>
        /// Switches to the plan environment first, then zooms to the first title block whose OBJ1
        /// and OBJ2 attributes match the selected alignment and this section; if there is no such
        /// block, nothing happens.
        /// </summary>
        private void ZoomCartiglioSezione(string nomeSez)
        {
            AttivaOggetto(AMBIENTE.CD_PX);
            IEntityIDMgd idCartiglio = GetFirstCartiglioSezione(nomeSez);
            if (idCartiglio != null)
                ZoomOggetto(idCartiglio);
        }

        /// <summary>
        /// Saves the matching plan-section line in CDPlSez1Command.LastSelectedId before sending
        /// cdplsez1, so the command can start from it; a null id is stored when nothing matches.
        /// </summary>
        private void Cmsi_cdplsez1_Click(object sender, EventArgs e)
        {
            if (lv_sez.SelectedItems.Count == 0)
                return;
            CDPlSez1Command.LastSelectedId = FindSezPlanimetrica(lv_sez.SelectedItems[0].Text, tscb_tracciati.Text);
            SendCommandLine("cdplsez1\n");
        }

        private void Cmsi_zoomCartiglio_Click(object sender, EventArgs e)
        {
            if (lv_sez.SelectedItems.Count == 0)
                return;
            String nomeSez = lv_sez.SelectedItems[0].Text;
            ZoomCartiglioSezione(nomeSez);
        }

        /// <summary>
        /// Asks AttivaOggetto for the section environment on the block named by this section;
        /// AttivaOggetto returns at once when CD_SE is already the current environment.
        /// </summary>
        private void Cmsi_attivaSez_Click(object sender, EventArgs e)
        {
            if (lv_sez.SelectedItems.Count == 0)
                return;
            String nomeSez = lv_sez.SelectedItems[0].Text;
            AttivaOggetto(AMBIENTE.CD_SE, nomeSez);
        }

        private void Tsb_vistadef_Click(object sender, EventArgs e)
        {
            SendCommandLine("vistadef\n");
        }

        /// <summary>
        /// Activates the plan environment, then zooms with a 10% margin to the plan-section line
        /// that matches the selected row's name and the combo box text.
        /// </summary>
        private void Cmsi_zoom_Click(object sender, EventArgs e)
        {
            if (lv_sez.SelectedItems.Count == 0)
                return;
            AttivaOggetto(AMBIENTE.CD_PX);
            IEntityIDMgd idSezione;
            idSezione = FindSezPlanimetrica(lv_sez.SelectedItems[0].Text, tscb_tracciati.Text);
            if (idSezione != null)
                ZoomOggetto(idSezione);
        }

        /// <summary>
        /// The context menu is opened by hand on a right click, at the click position relative to
        /// lv_sez.
        /// </summary>
        private void Lv_sez_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                cms_lv_sez.Show(lv_sez, e.Location);
            }
        }

        /// <summary>
        /// Removing this document's cache entry makes LoadTracciati query the drawing again; when
        /// there is no entry, the default pair gives a null key and nothing is removed.
        /// </summary>
        public void UpdatePalletteRoad()
        {
            Document tobeRemoved = tracciatiALL.Where(t => t.Key == dwg).FirstOrDefault().Key;
            if (tobeRemoved != null)
            {
                tracciatiALL.Remove(tobeRemoved);
            }
            LoadTracciati();
            tv_commands.SelectedNode = tn_root_tr;
            // Puts the splitters back to fixed sizes after the reload.
            sc_main.SplitterDistance = 590;
            sc_commands.SplitterDistance = 320;
        }

        private void Tsb_update_Click(object sender, EventArgs e)
        {
            UpdatePalletteRoad();
        }

        /// <summary>
        /// Each branch bolds the root of its group, adds that group's panel if it has one, and
        /// requests the group's environment: plan for the alignment and BIM groups, section for the
        /// section group, profile for the profile group.
        /// </summary>
        private void Tv_commands_AfterSelect(object sender, TreeViewEventArgs e)
        {
            //CONTROLLO SE IL SISTEMA E' INIZIALIZZATO (LICENZA ACCETTATA)
            if (!IsInit())
                return;

            // Clears any panel added before and returns to the default layout; the plan-section
            // branch below changes it again.
            sc_commands.Panel2.Controls.Clear();
            gb_sezplan.Visible = false;
            sc_commands.Panel2Collapsed = false;
            sc_main.Panel2Collapsed = true; //nasconde il diagramma a caricamento comandi
            //EVITO DI AUTOTAGLIARE IL CARICOMENTO COMANDI
            int distanza = 700;
            if (this.Height < distanza)
                distanza = this.Height;
            sc_main.SplitterDistance = distanza;

            tn_root_tr.NodeFont = tv_normalFont;
            tn_root_sez.NodeFont = tv_normalFont;
            tn_root_prof.NodeFont = tv_normalFont;
            tn_root_bim.NodeFont = tv_normalFont;
            //COMANDI TRACCIATO
            if (e.Node == tn_root_tr)
            {
                tn_root_tr.NodeFont = tv_boldFont;
                // Setting Text again after changing NodeFont makes the TreeView measure the label
                // again, so the wider bold text is not cut off.
                tn_root_tr.Text = tn_root_tr.Text;
                AttivaOggetto(AMBIENTE.CD_PX);
            }
            else if (e.Node == tn_generale)
            {
                tn_root_tr.NodeFont = tv_boldFont;
                tn_root_tr.Text = tn_root_tr.Text;
                sc_commands.Panel2.Controls.Add(uc_generale);
                AttivaOggetto(AMBIENTE.CD_PX);
            }
            else if (e.Node == tn_vestizione)
            {
                tn_root_tr.NodeFont = tv_boldFont;
                tn_root_tr.Text = tn_root_tr.Text;
                sc_commands.Panel2.Controls.Add(uc_vestizone);
                AttivaOggetto(AMBIENTE.CD_PX);
            }
            else if (e.Node == tn_analisi)
            {
                tn_root_tr.NodeFont = tv_boldFont;
                tn_root_tr.Text = tn_root_tr.Text;
                // Road palettes show the road analysis panel and rail palettes show the rail one.
                if (!rail)
                    sc_commands.Panel2.Controls.Add(uc_analisi);
                else
                    sc_commands.Panel2.Controls.Add(uc_analisiFerr);
                AttivaOggetto(AMBIENTE.CD_PX);
            }
            else if (e.Node == tn_sezpla)
            {
                tn_root_tr.NodeFont = tv_boldFont;
                tn_root_tr.Text = tn_root_tr.Text;
                // Plan sections have no command panel: the command area collapses and the lower
                // pane with the section list is shown instead.
                gb_sezplan.Visible = true;
                sc_commands.Panel2Collapsed = true;
                sc_main.Panel2Collapsed = false;
                sc_main.SplitterDistance = 350;
                AttivaOggetto(AMBIENTE.CD_PX);
            }
            //COMANDI SEZIONI
            else if (e.Node == tn_root_sez)
            {
                tn_root_sez.NodeFont = tv_boldFont;
                tn_root_sez.Text = tn_root_sez.Text;
                AttivaOggetto(AMBIENTE.CD_SE);
            }
            else if (e.Node == tn_sez_disegno)
            {
                tn_root_sez.NodeFont = tv_boldFont;
                tn_root_sez.Text = tn_root_sez.Text;
                // Gives the drawing panel the name currently shown in the combo box before the
                // panel is displayed.
                uc_SezDisegno.SetNomeTracciato(tscb_tracciati.Text);
                sc_commands.Panel2.Controls.Add(uc_SezDisegno);
                sc_main.Panel2Collapsed = true;
                AttivaOggetto(AMBIENTE.CD_SE);
            }
            else if (e.Node == tn_sez_vestizione)
            {
                tn_root_sez.NodeFont = tv_boldFont;
                tn_root_sez.Text = tn_root_sez.Text;
                sc_commands.Panel2.Controls.Add(uc_SezVestizione);
                AttivaOggetto(AMBIENTE.CD_SE);
            }
            else if (e.Node == tn_sez_aree_vol)
            {
                tn_root_sez.NodeFont = tv_boldFont;
                tn_root_sez.Text = tn_root_sez.Text;
                sc_commands.Panel2.Controls.Add(uc_SezAreeVolumi);
                AttivaOggetto(AMBIENTE.CD_SE);
            }
            else if (e.Node == tn_sez_stampe)
            {
                tn_root_sez.NodeFont = tv_boldFont;
                tn_root_sez.Text = tn_root_sez.Text;
                sc_commands.Panel2.Controls.Add(uc_SezStampe);
                AttivaOggetto(AMBIENTE.CD_SE);
            }
            //COMANDI PROFILO
            else if (e.Node == tn_root_prof)
            {
                tn_root_prof.NodeFont = tv_boldFont;
                tn_root_prof.Text = tn_root_prof.Text;
                AttivaOggetto(AMBIENTE.CD_RR);
            }
            else if (e.Node == tn_prof_generale)
            {
                tn_root_prof.NodeFont = tv_boldFont;
                tn_root_prof.Text = tn_root_prof.Text;
                sc_commands.Panel2.Controls.Add(uc_ProfGenerale);
                AttivaOggetto(AMBIENTE.CD_RR);
            }
            else if (e.Node == tn_prof_vestizione)
            {
                tn_root_prof.NodeFont = tv_boldFont;
                tn_root_prof.Text = tn_root_prof.Text;
                sc_commands.Panel2.Controls.Add(uc_ProfVestizione);
                AttivaOggetto(AMBIENTE.CD_RR);
            }

            else if (e.Node == tn_root_bim)
            {
                tn_root_bim.NodeFont = tv_boldFont;
                tn_root_bim.Text = tn_root_bim.Text;
                AttivaOggetto(AMBIENTE.CD_PX);
            }
            else if (e.Node == tn_bim_generale)
            {
                tn_root_bim.NodeFont = tv_boldFont;
                tn_root_bim.Text = tn_root_bim.Text;
                sc_commands.Panel2.Controls.Add(uc_BimGenerale);
                AttivaOggetto(AMBIENTE.CD_PX);
            }
            else if (e.Node == tn_bim_ifc)
            {
                tn_root_bim.NodeFont = tv_boldFont;
                tn_root_bim.Text = tn_root_bim.Text;
                sc_commands.Panel2.Controls.Add(uc_BimIfc);
                AttivaOggetto(AMBIENTE.CD_PX);
            }
            else if (e.Node == tn_bim_utilita)
            {
                tn_root_bim.NodeFont = tv_boldFont;
                tn_root_bim.Text = tn_root_bim.Text;
                sc_commands.Panel2.Controls.Add(uc_BimUtilita);
                AttivaOggetto(AMBIENTE.CD_PX);
            }
        }

        /// <summary>
        /// Combo index i maps to the i-th key and the i-th value of tracciati, since the combo is
        /// filled by walking tracciati.Values and a dictionary's Keys and Values list entries in
        /// the same order.
        /// </summary>
        private void Tscb_tracciati_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = tscb_tracciati.SelectedIndex;
            currentTr = tracciati.Values.ElementAt<ITracciato>(index);
            currentTrID = tracciati.Keys.ElementAt<IEntityIDMgd>(index);
            LoadSezioniPlanimetriche();
            // Records the new alignment in the .trac file (full mode only), after the section list
            // has been reloaded for it.
            WriteCurTrIdentification(currentTrID);
            AttivaOggetto(AMBIENTE.CD_PX);
        }

        /// <summary>
        /// Calls this class's Close, which releases every cached alignment and removes the palette
        /// from its set.
        /// </summary>
        private void Tsb_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Tsb_setvarcd_Click(object sender, EventArgs e)
        {
            //CONTROLLO SE IL SISTEMA E' INIZIALIZZATO (LICENZA ACCETTATA)
            if (!IsInit())
                return;
            string comando = "cdvar\n";
            SendCommandLine(comando);
        }

        private void Tsb_cdgestdin_Click(object sender, EventArgs e)
        {
            //CONTROLLO SE IL SISTEMA E' INIZIALIZZATO (LICENZA ACCETTATA)
            if (!IsInit())
                return;
            string comando = "cdgestdin\n";
            SendCommandLine(comando);
        }
        #endregion

        #region PROPRIETA' E GESTORI ICDPaletteSet
        public string PaletteName
        {
            get { return nomePalette; }
        }
        /// <summary>
        /// True once Close has taken the palette out of its set.
        /// </summary>
        public bool IsClosed
        {
            get { return justClosed; }
        }
        /// <summary>
        /// Each set subscribes three document handlers to the new parent; they keep the
        /// per-document cache in step with documents becoming current, closing and closed.
        /// </summary>
        public CDPaletteSet PaletteSet
        {
            get
            {
                return _parent;
            }
            set
            {
                _parent = value;
                _parent.DwgBecameCurrent += new DocumentCollectionEventHandler(_parent_DwgBecameCurrent);
                _parent.DwgDestroyed += new DocumentDestroyedEventHandler(_parent_DwgDestroyed);
                _parent.DwgToBeDestroyed += new DocumentCollectionEventHandler(_parent_DwgToBeDestroyed);
            }
        }

        private void _parent_StateChanged(object sender, Autodesk.AutoCAD.Windows.PaletteSetStateEventArgs e)
        {
            if (_parent != null && _parent.Visible)
            {
                switch (e.NewState)
                {

                }
            }
        }
        /// <summary>
        /// Does nothing if the document is already current or the palette has been closed;
        /// otherwise it switches dwg and reloads, and LoadTracciati takes the cached list when the
        /// document has one.
        /// </summary>
        private void _parent_DwgBecameCurrent(object sender, DocumentCollectionEventArgs e)
        {
            if (dwg == e.Document)
                return;

            if (justClosed)
            {
                return;
            }
            dwg = e.Document;

            //SE NON ABBIAMO UN DOCUMENTO BISOGNA DISABILITARE
            //LA PALETTE: questo per gestire sempre la visibilita
            //del documento
            if (e.Document == null || e.Document.Database == null)
            {
                // Without a document or database the palette stays visible but cannot be used
                // until a valid document becomes current.
                this.Enabled = false;
                return;
            }

            dwg = e.Document;
            this.Enabled = true;
            if (_parent != null)
            {
                _parent.Visible = true;
                LoadTracciati();
            }
        }
        /// <summary>
        /// Only drops the dictionary entry for the closing document; the alignments it holds are
        /// released later by the DwgDestroyed handler.
        /// </summary>
        private void _parent_DwgToBeDestroyed(object sender, DocumentCollectionEventArgs e)
        {
            //IMPLEMENTAZIONE PER LIBERARE SUBITO LA MEMORIA DOPO LA CHIUSURA
            Document tobeRemoved = null;
            foreach (Document doc in tracciatiALL.Keys)
            {
                if (doc == e.Document)
                {
                    tobeRemoved = doc;
                    break;
                }
            }
            if (tobeRemoved != null)
            {
                tracciatiALL.Remove(tobeRemoved);
            }
        }
        /// <summary>
        /// Hides the palette set when no document is left active, then releases whatever dictionary
        /// tracciati points to at this moment.
        /// </summary>
        private void _parent_DwgDestroyed(object sender, DocumentDestroyedEventArgs e)
        {
            if (_parent != null && _parent.GetDwgManager().MdiActiveDocument == null)
            {
                _parent.Visible = false;
            }
            LiberaTracciati();
        }
        /// <summary>
        /// Points tracciati at each cached dictionary in turn so that LiberaTracciati releases it,
        /// then clears the whole cache.
        /// </summary>
        public void Close()
        {
            //AGGIUNTO IL CICLO DA 0, PERCHE' SI PENSA SIA PIU' SICURO
            //ossia non rilasciare la memoria che farebbe occupare
            //anche quella presa in carico successivamente
            foreach (Document currDwg in tracciatiALL.Keys)
            {
                if (tracciatiALL[currDwg] != null)
                {
                    tracciati = tracciatiALL[currDwg];
                    LiberaTracciati();
                }
            }
            tracciatiALL.Clear();


            if (_parent != null)
            {
                // justClosed is only set when there is a parent, which blocks later loads and
                // document switches.
                justClosed = true;
                _parent.RemovePalette(PaletteName);
            }
        }
        #endregion

        #region FUNZIONI PRIVATE
        /// <summary>
        /// Builds the command tree with four roots: Tracciato, Profilo, Sezioni and BIM. The image
        /// indexes match the key order of imgTree, where 0 is comandi and 1 is generale. It then
        /// loads the alignments and sets up the section list columns.
        /// </summary>
        private void InitForm()
        {

            tscb_tracciati.Width = 110;
            //CREO ALBERO DEI COMANDI
            //ROOT PER TRACCIATO
            tn_root_tr = tv_commands.Nodes.Add("root_tr", diz.TrMsg("Tracciato"), 0, 0);
            //CARICAMENTO "GENERALE"
            tn_generale = tn_root_tr.Nodes.Add("generale", diz.TrMsg("Generale"), 1, 1);
            //CARICAMENTO "VESTIZIONE"
            tn_vestizione = tn_root_tr.Nodes.Add("vestizione", diz.TrMsg("Vestizione"), 2, 2);
            //CARICAMENTO "ANALISI"
            tn_analisi = tn_root_tr.Nodes.Add("analisi", diz.TrMsg("Analisi"), 3, 3);
            //CARICAMENTO "SEZIONI PLANIMETRICHE"
            tn_sezpla = tn_root_tr.Nodes.Add("sezpla", diz.TrMsg("Sezioni planimetriche"), 4, 4);
            //ROOT PER PROFILO
            tn_root_prof = tv_commands.Nodes.Add("root_prof", diz.TrMsg("Profilo"), 0, 0);
            //CARICAMENTO "GENERALE PER PROFILO"
            tn_prof_generale = tn_root_prof.Nodes.Add("generale_prof", diz.TrMsg("Generale"), 1, 1);
            //CARICAMENTO "VESTIZIONE PER PROFILO"
            tn_prof_vestizione = tn_root_prof.Nodes.Add("vestizione_prof", diz.TrMsg("Vestizione"), 2, 2);
            //ROOT DI SEZIONI
            tn_root_sez = tv_commands.Nodes.Add("root_sez", diz.TrMsg("Sezioni"), 0, 0);
            //CARICAMENTO DISEGNO
            tn_sez_disegno = tn_root_sez.Nodes.Add("disegno", diz.TrMsg("Disegno"), 4, 4);
            //CARICAMENTO VESTIZIONE
            tn_sez_vestizione = tn_root_sez.Nodes.Add("sez_vest", diz.TrMsg("Vestizione"), 2, 2);
            //CARICAMENTO AREE/VOLUMI
            tn_sez_aree_vol = tn_root_sez.Nodes.Add("areevol", diz.TrMsg("Aree/Volumi"), 5, 5);
            //CARICAMENTO STAMPE (LISTA)
            tn_sez_stampe = tn_root_sez.Nodes.Add("stampe", diz.TrMsg("Stampe"), 6, 6);
            //ROOT PER BIM
            tn_root_bim = tv_commands.Nodes.Add("root_bim", diz.TrMsg("BIM"), 0, 0);
            //CARICAMENTO "GENERALE PER BIM"
            tn_bim_generale = tn_root_bim.Nodes.Add("bim_generale", diz.TrMsg("Generale"), 1, 1);
            //CARICAMENTO "IFC PER BIM"
            tn_bim_ifc = tn_root_bim.Nodes.Add("bim_ifc", diz.TrMsg("IFC"), 7, 7);
            //CARICAMENTO "UTILITA' PER BIM"
            tn_bim_utilita = tn_root_bim.Nodes.Add("bim_utilita", diz.TrMsg("Utilità"), 8, 8);


            //FORMATTAZIONE
            tv_commands.SelectedNode = tn_root_tr;
            // Expands every group so that all commands can be seen at once.
            tv_commands.ExpandAll();
            sc_main.SplitterDistance = 600;
            sc_commands.SplitterDistance = 320;

            // Runs only after the whole tree exists, because choosing the first alignment during
            // the load activates the plan environment.
            LoadTracciati();
            tv_commands.SelectedNode = tn_root_tr;
            gb_sezplan.Visible = false;

            sc_commands.FixedPanel = FixedPanel.Panel1;
            sc_commands.IsSplitterFixed = false;
            // Only the first column has an image, index 0 (PLSEZ1.png); the other two pass -1.
            lv_sez.Columns.Add("nome", diz.TrMsg("Nome"), 100, HorizontalAlignment.Center, 0);
            lv_sez.Columns.Add("prog", diz.TrMsg("Progressiva"), 100, HorizontalAlignment.Center, -1);
            // The third column takes what the two 100-pixel columns and a 5-pixel margin leave
            // over, so a width of 294 gives 89.
            lv_sez.Columns.Add("e_base", diz.TrMsg("Elemento base"), lv_sez.Width-200-5, HorizontalAlignment.Center, -1);
        }
        /// <summary>
        /// On a cache hit it fills the combo box from the stored dictionary. Otherwise it runs a
        /// filtered selection on the drawing, builds and caches a new dictionary, and fills the
        /// combo box from it. Selecting index 0 raises SelectedIndexChanged, which sets the current
        /// alignment.
        /// </summary>
        private void LoadTracciati()
        {
            //uso intanto il CAD per caricare tutti i tracciati presenti
            CADDatoArrayMgd zzvet = new CADDatoArrayMgd();
            CADDatoArrayMgd zzvet2;
            int numprec;
            if (tracciatiALL.ContainsKey(dwg))
            {
                tracciati = tracciatiALL[dwg];
                if (tscb_tracciati != null && !justClosed)
                    tscb_tracciati.Items.Clear();
                foreach (ITracciato tr in tracciati.Values)
                {
                    DatoMgd dd1 = new DatoMgd();
                    tr.getDato(22400, dd1);
                    // The combo box text for each alignment is the string it returns for code
                    // 22400.
                    tscb_tracciati.Items.Add(dd1.stringa);
                }
                if (tscb_tracciati.Items.Count > 0)
                {
                    tscb_tracciati.SelectedIndex = 0;
                }
                return;
            }
            // After Close nothing new is loaded.
            if (tscb_tracciati != null && !justClosed)
                tscb_tracciati.Items.Clear();
            else
                return;
            //estraggo tutti i tracciati del disegno
            IEntityUtilsMgd globals = CADFactory.GetEntityUtils();
            zzvet = new CADDatoArrayMgd();
            // A -4 group code holds grouping operators, so this filter matches entities that carry
            // the CD-CIVIL_DESIGN-CD-PD XData application (1001) and have 5020 equal to POLYLINE,
            // or that have 5020 equal to CDTRACCIATO.
            zzvet.Add(-4, "<or");
            zzvet.Add(-4, "<and");
            zzvet.Add(1001, "CD-CIVIL_DESIGN-CD-PD");
            zzvet.Add(5020, "POLYLINE");
            zzvet.Add(-4, "and>");
            zzvet.Add(5020, "CDTRACCIATO");
            zzvet.Add(-4, "or>");
            zzvet2 = new CADDatoArrayMgd();
            // Entities found go into zzvet2; the return value is used as a count, and zero means
            // no alignment was found.
            numprec = globals.SSGetEntity(zzvet2, "_X", null, null, zzvet, 10000);
            if (numprec != 0)
            {
                tracciati = new Dictionary<IEntityIDMgd, ITracciato>();
                ITracciatoFactoryMgd t_fact = ITracciatoFactoryMgd.getFactory(0);
                this.Cursor = Cursors.WaitCursor;

                // In full mode the accepted alignments are collected here by name, so tracciati
                // receives them sorted by name.
                SortedDictionary<string, ITracciato> tempoTracciati = new SortedDictionary<string, ITracciato>();

                foreach (CADDatoArrayMgd.CADDato numero in zzvet2)
                {
                    IEntityIDMgd id = numero.GetEntityID();
                    ITracciato t = (ITracciato)t_fact.getTracciato(0);
                    // A zero result from caricaDaId means the load failed, and the alignment is
                    // left out in both modes.
                    numprec = t.caricaDaId(id);
                    DatoMgd dd = new DatoMgd();
                    t.getDato(22400, dd);
                    if (numprec != 0 && (isFull))
                    {
                        int tipoTraccAttuale = t.getTipoTracciato();
                        // Example in full mode with rail false: A (type 2, "T2") is kept, B (type
                        // 0, "T1") is dropped because of its type, and C (type 2, "T2") is dropped
                        // because its name is already listed.
                        if ((tipoTraccAttuale == 2 && !rail) || (tipoTraccAttuale == 0 && rail))
                        {
                            // Names must be unique. An alignment whose name is already listed
                            // is skipped.
                            if (!tempoTracciati.ContainsKey(dd.stringa))
                                tempoTracciati.Add(dd.stringa, t);
                        }
                    }
                    else if (numprec != 0 && (!isFull))
                    {
                        // In the other mode every loaded alignment is kept, in selection order,
                        // with no type or name filter.
                        tracciati.Add(t.getEntityID(), t);
                    }
                }
                foreach (var obj in tempoTracciati)
                {
                    tracciati.Add(obj.Value.getEntityID(), obj.Value);
                }
                this.Cursor = Cursors.Default;
                //AGGIUNGO I TRACCIATI ALLA LISTA DEI TRACCIATI PER DOCUMENTO
                tracciatiALL.Add(dwg, tracciati);
                //CARICO LA TENDINA CON I TRACCIATI
                foreach (ITracciato tr in tracciati.Values)
                {
                    DatoMgd dd1 = new DatoMgd();
                    tr.getDato(22400, dd1);
                    tscb_tracciati.Items.Add(dd1.stringa);
                }

                if (tscb_tracciati.Items.Count > 0)
                    tscb_tracciati.SelectedIndex = 0;


                // In the other mode the last alignment is selected and the combo box is hidden,
                // and the label shows that alignment's name.
                if (!isFull)
                {
                    tscb_tracciati.SelectedIndex = tracciati.Count -1;
                    tscb_tracciati.Visible = false;

                    //let's show the name of the traiettoria if read only mode
                    toolStripLabel1.Text = diz.TrMsg("Tracciato: ") + tscb_tracciati.Text;
                }

                return;
            }
            else
            {
                if (!isFull)
                {
                    tscb_tracciati.Visible = false;

                    //let's show the name of the traiettoria if read only mode
                    toolStripLabel1.Text = diz.TrMsg("Tracciato: ");
                }
            }
            // Reached only when the selection found nothing: tracciati and the cache are left
            // unchanged, and the current alignment and section list are cleared.
            currentTr = null;
            currentTrID = null;
            LoadSezioniPlanimetriche();
            return;
        }

        /// <summary>
        /// Fills the plan-section list with the sections of the current alignment: name (4000),
        /// station (4002) and base element (4016). With no current alignment the list stays empty.
        /// </summary>
        private void LoadSezioniPlanimetriche()
        {
            lv_sez.Items.Clear();
            // Releasing the earlier container first means only one section container is held at a
            // time.
            if (currentSez != null)
                currentSez.liberaPtr();
            currentSez = null;
            if (currentTr == null)
                return;
            // Allocates a new section container, which currentTr then fills with its plan
            // sections; this only runs when there is a current alignment.
            currentSez = (ISezioniMgd)CDEngineeringFactory.allocaICDObject(2535);
            currentSez.Inizializza(4017);
            currentTr.caricaSezioniPlanimetriche(currentSez);
            foreach (IDatiComplex sez in currentSez.getSezioniGroup())
            {
                DatoMgd nome = new DatoMgd(), prog = new DatoMgd(), elem = new DatoMgd();
                sez.getDato(4000, nome);
                sez.getDato(4002, prog);
                sez.getDato(4016, elem);
                ListViewItem item = lv_sez.Items.Add(nome.stringa, 0);
                item.SubItems.Add(prog.stringa);
                item.SubItems.Add(elem.stringa);
            }
        }

        /// <summary>
        /// Releases every alignment in the dictionary tracciati currently points to, empties it,
        /// then deletes the .trac file.
        /// </summary>
        private void LiberaTracciati()
        {
            //libero memoria dei tracciati
            if (tracciati == null)
                return;
            foreach (ITracciato tr in tracciati.Values)
            {
                tr.liberaPtr();
            }
            tracciati.Clear();
            // File.Delete does not throw when the file is missing; any other error is reported in
            // a message box and does not stop the release.
            try
            {
                File.Delete(CurrentTrFile);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CIVIL Design");
            }
        }
        private bool IsInit()
        {
            if (!CDProjectManager.IsCDInizializzato())
                return false;
            return true;
        }
        /// <summary>
        /// The arguments of SendStringToExecute are activate, wrapUpInactiveDoc and echoCommand;
        /// callers end each command with "\n" so that it runs. Nothing is sent when dwg is null.
        /// </summary>
        private void SendCommandLine(string msg)
        {
            if (dwg != null)
                dwg.SendStringToExecute(msg, true, false, false);
        }
        /// <summary>
        /// Does nothing outside full mode or when there is no current alignment; otherwise it
        /// overwrites the file with three lines: the entity handle, then the strings returned for
        /// codes 22400 and 22403.
        /// </summary>
        private void WriteCurTrIdentification(IEntityIDMgd currId)
        {
            if (!isFull)
                return; //OUT

            //WRITE CURRENT TR IDENTIFICATION
            if (currentTr != null)
            {
                string ascii = "";
                currId.GetAsciiHandle(ref ascii);
                string startKpt = "";
                string endKpt = "";
                //WRITE THE FILE
                StreamWriter w = new StreamWriter(CurrentTrFile);
                if (w != null)
                {
                    DatoMgd dd = new DatoMgd();
                    currentTr.getDato(22400, dd);
                    startKpt = dd.stringa;
                    dd = new DatoMgd();
                    currentTr.getDato(22403, dd);
                    endKpt = dd.stringa;

                    w.WriteLine(ascii);
                    w.WriteLine(startKpt);
                    w.WriteLine(endKpt);
                    w.Close();
                }
            }
        }

        /// <summary>
        /// Extents of all zeros are taken as a stale alignment: the list is reloaded once, and the
        /// zoom is abandoned if the extents are still all zeros after that.
        /// </summary>
        private void ZoomCurrentTr()
        {
            if (currentTr != null && currentTrID != null && currentTrID.IsValid())
            {
                Point3DMgd dwgmin = new Point3DMgd();
                Point3DMgd dwgmax = new Point3DMgd();
                //OTTENGO LE DIMENSIONI
                currentTrID.GetGeomExtents(out dwgmin, out dwgmax);
                //CONTROLLO CHE SIANO LECITE, ALTRIMENTI:
                //-il tracciato e' stato cancellato dal disegno
                //-il processo di carico tracciati non e' riuscito al 100%
                if (dwgmin.x == 0 && dwgmin.y == 0 && dwgmax.x == 0 && dwgmax.y == 0)
                {
                    // The reload selects index 0, so the earlier index is kept and put back when
                    // it is still within the new list.
                    indexPreZoom = tscb_tracciati.SelectedIndex;
                    UpdatePalletteRoad();
                    if (indexPreZoom >= 0 && indexPreZoom < tscb_tracciati.Items.Count)
                        tscb_tracciati.SelectedIndex = indexPreZoom;
                    // Selecting the Generale node raises AfterSelect, which shows uc_generale
                    // again after the reload.
                    tv_commands.SelectedNode = tn_generale;
                    if (currentTr == null || currentTrID == null || !currentTrID.IsValid())
                        return;
                    currentTrID.GetGeomExtents(out dwgmin, out dwgmax);
                    if (dwgmin.x == 0 && dwgmin.y == 0 && dwgmax.x == 0 && dwgmax.y == 0)
                        return;
                }
                IGeneralUtilsMgd globals = CADFactory.GetGeneralUtils();
                // Zooms with a window through a command string; corners use the invariant culture
                // so the decimal point is always ".", whereas a comma decimal such as "12,5" would
                // clash with the "x,y" separator.
                String str = "_zoom\n_w\n";
                str += dwgmin.x.ToString(CultureInfo.InvariantCulture) + "," + dwgmin.y.ToString(CultureInfo.InvariantCulture) + "\n";
                str += dwgmax.x.ToString(CultureInfo.InvariantCulture) + "," + dwgmax.y.ToString(CultureInfo.InvariantCulture) + "\n";
                globals.SendToExecute(str);
                // The document is locked only while the alignment is selected, and the display is
                // refreshed afterwards.
                globals.LockCurDoc(true);
                currentTrID.Select();
                globals.LockCurDoc(false);
                globals.UpdateDisplay();
            }
        }

        /// <summary>
        /// Only an actual switch is carried out. currentAmbiente changes only when the switch
        /// succeeds, except for the profile case, which falls back to CD_PX when the alignment has
        /// no profile title block. A failed plan or section request leaves the value as it was, so
        /// the next call tries again.
        /// </summary>
        private void AttivaOggetto(AMBIENTE ambiente, string nomeSezione = "")
        {
            if (ambiente == currentAmbiente)
                return; //non cambio
            // Each switch obtains its own object handler from the factory; it is released only on
            // the branches that load it.
            IGestioneOggettoMgd currGest = (IGestioneOggettoMgd)IGestioneOggettoFactoryMgd.getFactory(4).getGestioneOggetto(0);
            if (ambiente == AMBIENTE.CD_PX)
            {
                if (currentTrID != null && currentTrID.IsValid())
                {
                    currGest.caricaDaId(currentTrID);
                    currGest.AttivaWCS();
                    currentAmbiente = AMBIENTE.CD_PX;
                    currGest.liberaPtr();
                }
            }
            else if (ambiente == AMBIENTE.CD_SE)
            {
                // With an empty name the first title block of the current alignment is used;
                // otherwise the block for that section is used.
                IEntityIDMgd id = GetFirstCartiglioSezione(nomeSezione);
                if (id != null)
                {
                    currGest.caricaDaId(id);
                    currGest.Attiva();
                    currentAmbiente = AMBIENTE.CD_SE;
                    currGest.liberaPtr();
                }
            }
            else if (ambiente == AMBIENTE.CD_RR)
            {
                if (currentTr != null)
                {
                    IGestioneOggettoMgd obj = currentTr.getCartiglioProfilo();
                    if (obj != null)
                    {
                        // The environment is recorded as CD_RR even when the profile title block
                        // is not valid and is therefore not activated.
                        if (obj.isValido())
                            obj.Attiva();
                        currentAmbiente = AMBIENTE.CD_RR;
                        obj.liberaPtr();
                    }
                    else
                        currentAmbiente = AMBIENTE.CD_PX;
                }

            }
        }
        /// <summary>
        /// Searches the block references whose names match "CD-SE*", from the last to the first.
        /// Attribute OBJ1 has to equal the combo box text, and, when a section name is given, OBJ2
        /// has to equal that name too. The first match is returned; null is returned when nothing
        /// matches or there is no current alignment.
        /// </summary>
        private IEntityIDMgd GetFirstCartiglioSezione(string nomeSez = "")
        {
            IEntityIDMgd id = null;
            if (currentTr != null)
            {
                string nomeTracciato = tscb_tracciati.Text;
                IEntityUtilsMgd globals = CADFactory.GetEntityUtils();
                CADDatoArrayMgd v1 = new CADDatoArrayMgd();
                // Group code 2 is the block name, so the wildcard matches every block whose name
                // starts with CD-SE.
                v1.Add(-4, "<and");
                v1.Add(5020, "INSERT");
                v1.Add(2, "CD-SE*");
                v1.Add(-4, "and>");
                CADDatoArrayMgd v2 = new CADDatoArrayMgd();
                int eret = globals.SSGetEntity(v2, "_X", null, null, v1, 10002);
                if (eret > 0)
                {
                    for (int ii = v2.GetCount() - 1; ii >= 0; ii--)
                    {
                        id = v2[ii].GetEntityID();
                        IBlockRefIDMgd blockid = id as IBlockRefIDMgd;
                        CADDatoArrayMgd attribs = new CADDatoArrayMgd();
                        attribs.Add(1);
                        eret = blockid.GetAttribute("OBJ1", attribs);
                        string tr_cur = attribs[0].GetStringa();
                        if (eret > 0 && nomeSez == "")
                        {
                            if (tr_cur == nomeTracciato)
                            {
                                return id;
                            }
                        }
                        else if (eret > 0 && nomeSez != "")
                        {
                            attribs = new CADDatoArrayMgd();
                            attribs.Add(1);
                            eret = blockid.GetAttribute("OBJ2", attribs);
                            if (eret > 0)
                            {
                                string sec_cur = attribs[0].GetStringa();
                                if (tr_cur == nomeTracciato && sec_cur == nomeSez)
                                {
                                    return id;
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Widens the extents by 10% on each side before zooming: min (0,0) and max (100,50) give
        /// dx 100 and dy 50, so the window runs from (-10,-5) to (110,55). Unlike ZoomCurrentTr, it
        /// does not select the entity.
        /// </summary>
        private void ZoomOggetto(IEntityIDMgd id)
        {

            if (id != null && !id.IsNull() && id.IsValid())
            {
                Point3DMgd dwgmin = new Point3DMgd();
                Point3DMgd dwgmax = new Point3DMgd();
                //OTTENGO LE DIMENSIONI
                id.GetGeomExtents(out dwgmin, out dwgmax);
                double dx = Math.Abs(dwgmin.x - dwgmax.x);
                double dy = Math.Abs(dwgmin.y - dwgmax.y);
                dwgmin.x = dwgmin.x - (0.1 * dx);
                dwgmin.y = dwgmin.y - (0.1 * dy);
                dwgmax.x = dwgmax.x + (0.1 * dx);
                dwgmax.y = dwgmax.y + (0.1 * dy);
                IGeneralUtilsMgd globals = CADFactory.GetGeneralUtils();
                String str = "_zoom\n_w\n";
                str += dwgmin.x.ToString(CultureInfo.InvariantCulture) + "," + dwgmin.y.ToString(CultureInfo.InvariantCulture) + "\n";
                str += dwgmax.x.ToString(CultureInfo.InvariantCulture) + "," + dwgmax.y.ToString(CultureInfo.InvariantCulture) + "\n";
                globals.SendToExecute(str);
            }
        }

        /// <summary>
        /// Searches lines that carry the CD-CIVIL_DESIGN-CD-PD XData. A match needs more than five
        /// XData items, the integer 200 in item 1, the alignment name in item 2 and the section
        /// name in item 4. The first match in selection order is returned, or null when there is
        /// none.
        /// </summary>
        private IEntityIDMgd FindSezPlanimetrica(string _nomeSez, string _nomeTrac)
        {
            IEntityIDMgd idCur = null;
            IEntityUtilsMgd globals = CADFactory.GetEntityUtils();
            CADDatoArrayMgd zzvet = new CADDatoArrayMgd();
            zzvet.Add(1001, "CD-CIVIL_DESIGN-CD-PD");
            zzvet.Add(5020, "LINE");
            CADDatoArrayMgd zzvet2 = new CADDatoArrayMgd();
            int num = globals.SSGetEntity(zzvet2, "_X", null, null, zzvet, 10000);
            if (num > 0)
            {
                foreach (CADDatoArrayMgd.CADDato dato in zzvet2)
                {
                    IEntityIDMgd id = dato.GetEntityID();
                    CADDatoArrayMgd attributi = new CADDatoArrayMgd();
                    //LEGGENDO LE ESTESE VERIFICO IL NOME DELLA SEZIONE
                    if (id.GetXData("CD-CIVIL_DESIGN-CD-PD", attributi) > 0)
                    {
                        if (attributi.GetCount() <= 5)
                            continue;
                        string nomeTracciatoCurr = attributi[2].GetStringa();
                        string nomeSezioneCurr = attributi[4].GetStringa();
                        if (attributi[1].GetIntero() == 200
                                && nomeSezioneCurr == _nomeSez
                                && nomeTracciatoCurr == _nomeTrac)
                        {
                            return id;
                        }
                    }
                }
            }
            return idCur;

        }

        #endregion

    }
}
