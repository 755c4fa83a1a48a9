/*
 * Builds and shows a dark-styled WinForms context menu for one selected CAD object, with a
 * different set of entries for each TIPO_ENT value. The two constructors store either a block
 * reference or a plain entity id, and each click handler uses one of them. Each handler either
 * calls a CDCartManager method on the stored block reference or queues text on the CAD command
 * line through SendToExecute. Many handlers first run AttivaOggetto_Click so the matching
 * cartiglio is active before the command string is queued. Every label passes through the shared
 * TranslationManager before it is added.
 */
using System;
using System.Windows.Forms;
using Quatania.CADInterfaceMgd;
using Quatania.CADFactoryMgd;
using Quatania.CDPlSez;
using Quatania.CartManager;
using Quatania.CdInizMgd;
using Quatania.CdinizMgd.Properties;

namespace Quatania.CdinizMgd
{
    public class CdEntityMenu
    {
        public enum TIPO_ENT
        {
            /// <summary>
            /// ShowEntityMenu builds a menu only for CDSE, CDRR, SEZ_PLAN and SEZ_PROF; NONE and
            /// CDPX show nothing.
            /// </summary>
            NONE, CDSE, CDRR, CDPX, SEZ_PLAN, SEZ_PROF
        }

        /// <summary>
        /// Besides choosing the menu, tipo picks the cartiglio type the handlers pass to
        /// cartManager: CDSE gives CARTIGLIOSEZ, CDRR gives CARTIGLIORR, anything else gives
        /// CARTIGLIOPIAN.
        /// </summary>
        private TIPO_ENT tipo;
        /// <summary>
        /// Set only by the block constructor; the cartiglio, profile and profile-section handlers
        /// read it.
        /// </summary>
        private IBlockRefIDMgd blkId;
        /// <summary>
        /// Set only by the entity constructor; ModificaSezPlan_Click and
        /// CercaCartiglioSezione_Click read it.
        /// </summary>
        private IEntityIDMgd entId;
        private TranslationManager diz;
        /// <summary>
        /// Each menu instance creates its own manager, so nothing in it is shared between menus.
        /// </summary>
        private CDCartManager cartManager;

        /// <summary>
        /// Block-reference constructor; entId is left at its default null.
        /// </summary>
        public CdEntityMenu(TIPO_ENT tipo, IBlockRefIDMgd blk, TranslationManager _diz)
        {
            this.tipo = tipo;
            this.blkId = blk;
            diz = _diz;
            cartManager = new CDCartManager();
        }
        /// <summary>
        /// Plain-entity constructor; blkId is left at its default null, so only handlers that read
        /// entId have an object to work on.
        /// </summary>
        public CdEntityMenu(TIPO_ENT tipo, IEntityIDMgd _id, TranslationManager _diz)
        {
            this.tipo = tipo;
            this.entId = _id;
            diz = _diz;
            cartManager = new CDCartManager();
        }
        /// <summary>
        /// Dispatches on tipo to one of four builders; each builder creates a new ContextMenuStrip
        /// on every call.
        /// </summary>
        public void ShowEntityMenu()
        {
            if (tipo == TIPO_ENT.CDSE) ShowMenu_CDSE();
            else if (tipo == TIPO_ENT.CDRR) ShowMenu_CDRR();
            else if (tipo == TIPO_ENT.SEZ_PLAN) ShowMenu_SEZPLAN();
            else if (tipo == TIPO_ENT.SEZ_PROF) ShowMenu_SEZPROF();
        }
        /// <summary>
        /// Shared base styling for all four menus: no image margin, background RGB 64,64,64 and
        /// white text.
        /// </summary>
        private void InitCms(ref ContextMenuStrip cms)
        {
            cms.ShowImageMargin = false;
            cms.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            cms.ForeColor = System.Drawing.Color.White;
        }
        /// <summary>
        /// Styles a submenu and its dropdown the same way as the main strip. Only items already in
        /// DropDownItems are recoloured, so it must run after all entries are added, as
        /// ShowMenu_CDSE does.
        /// </summary>
        private void InitSubMenu(ref ToolStripMenuItem subm)
        {
            (subm.DropDown as ToolStripDropDownMenu).ShowImageMargin = false;
            subm.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            subm.ForeColor = System.Drawing.Color.White;
            subm.DropDown.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            subm.DropDown.ForeColor = System.Drawing.Color.White;
            // Items added after this loop keep the default colours.
            foreach (ToolStripItem ts in subm.DropDownItems)
            {
                ts.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
                ts.ForeColor = System.Drawing.Color.White;
            }
        }
        /// <summary>
        /// Menu for a section cartiglio: a yellow title, two submenus ("Disegno" and "Aree e
        /// Volumi"), then direct buttons and the two activation entries.
        /// </summary>
        private void ShowMenu_CDSE()
        {
            //contextmenustrip a base dinamica
            ContextMenuStrip cms = new ContextMenuStrip();
            InitCms(ref cms);
            //titolo
            ToolStripLabel titolo = new ToolStripLabel(diz.TrMsg("CIVIL Design - Sezione"));
            // Yellow sets the non-clickable title apart from the white entries.
            titolo.ForeColor = System.Drawing.Color.Yellow;
            cms.Items.Add(titolo);
            cms.Items.Add(new ToolStripSeparator());
            //disegno
            ToolStripMenuItem ts1 = new ToolStripMenuItem(diz.TrMsg("Disegno"));
            ts1.DropDownItems.Add(new ToolStripButton(diz.TrMsg("Quota singola"), Resources.QS1, QuotaSingola_Click));
            ts1.DropDownItems.Add(new ToolStripButton(diz.TrMsg("Polilinea CD-SE"), Resources.CD_PLINE, PolilineaCDSE_Click));
            // A null image is passed where an entry has no icon.
            ts1.DropDownItems.Add(new ToolStripButton(diz.TrMsg("Bonifica"), null, Bonifica_Click));
            ts1.DropDownItems.Add(new ToolStripButton(diz.TrMsg("Gradonatura"), null, Gradonatura_Click));
            // Called only after the four entries are in place, so each of them gets the dark
            // colours.
            InitSubMenu(ref ts1);
            cms.Items.Add(ts1);
            //aree e volumi
            ToolStripMenuItem ts2 = new ToolStripMenuItem(diz.TrMsg("Aree e Volumi"));
            ts2.DropDownItems.Add(new ToolStripButton(diz.TrMsg("Definizione articoli"), Resources.DART, Defart_Click));
            ts2.DropDownItems.Add(new ToolStripSeparator());
            ts2.DropDownItems.Add(new ToolStripButton(diz.TrMsg("Calcola Area singola"), Resources.AREASEZ, Areasez_Click));
            ts2.DropDownItems.Add(new ToolStripButton(diz.TrMsg("Calcola Linea singola"), Resources.LINEASEZ, Lineasez_Click));
            ts2.DropDownItems.Add(new ToolStripButton(diz.TrMsg("Calcola Aree e Lunghezze"), Resources.AREAGLOB, Areaglob_Click));
            ts2.DropDownItems.Add(new ToolStripButton(diz.TrMsg("Tabelle Aree su disegno"), Resources.ELSIMID, Elsimid_Click));
            ts2.DropDownItems.Add(new ToolStripSeparator());
            // Separators split the areas submenu into article definition, single or global area
            // calculations, and volume calculation.
            ts2.DropDownItems.Add(new ToolStripButton(diz.TrMsg("Calcola volumi"), Resources.CALCVOL, Calcvol_Click));
            InitSubMenu(ref ts2);
            cms.Items.Add(ts2);
            // These buttons sit directly on the strip, so InitCms styling applies to them without
            // InitSubMenu.
            cms.Items.Add(new ToolStripButton(diz.TrMsg("Vista deformata"), Resources.VISTADEF, new EventHandler(VistaDeformata_Click)));
            cms.Items.Add(new ToolStripButton(diz.TrMsg("Cerca sezione planimetrica"), Resources.CDPLSEZ1, new EventHandler(CercaSezionePlanimetrica_Click)));
            cms.Items.Add(new ToolStripButton(diz.TrMsg("Ridimensiona cartiglio"), Resources.CDSESIZE, new EventHandler(RidimensionaCDSE_Click)));
            cms.Items.Add(new ToolStripButton(diz.TrMsg("Scale cartiglio"), Resources.Scale, new EventHandler(ModificaScale_Click)));
            cms.Items.Add(new ToolStripButton(diz.TrMsg("Quota di riferimento"), Resources.Qrif, new EventHandler(ModificaQrif_Click)));

            cms.Items.Add(new ToolStripSeparator());
            // Both activation entries share the same icon; the second uses AttivaOggetto_Click,
            // which activates the cartiglio that matches tipo.
            cms.Items.Add(new ToolStripButton(diz.TrMsg("Attiva Planimetria"), Resources.SELEZOBJ, new EventHandler(AttivaPlanimetria_Click)));
            cms.Items.Add(new ToolStripButton(diz.TrMsg("Attiva Sezione"), Resources.SELEZOBJ, new EventHandler(AttivaOggetto_Click)));
            
            //mostra il menu contestuale            
            System.Drawing.Point pos = Cursor.Position;
            // The menu's top-left corner is placed cms.Height + 50 pixels above the cursor, so the
            // menu ends 50 pixels above it. For example, with the cursor at (500,800) and a height
            // of 300, the corner is at (500,450).
            cms.Show(new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y - cms.Height - 50));
            Cursor.Position = pos;//riporta il cursore al punto in cui era prima
        }
        /// <summary>
        /// Menu for a profile cartiglio: the profile tools, then view, reference-height and scale
        /// entries, then the activation entries.
        /// </summary>
        private void ShowMenu_CDRR()
        {
            //contextmenustrip a base dinamica
            ContextMenuStrip cms = new ContextMenuStrip();
            InitCms(ref cms);
            //titolo
            ToolStripLabel titolo = new ToolStripLabel(diz.TrMsg("CIVIL Design - Profilo"));
            titolo.ForeColor = System.Drawing.Color.Yellow;
            cms.Items.Add(titolo);
            cms.Items.Add(new ToolStripSeparator());
            // SezioniProfilo_Click and the other command handlers here activate the profile
            // cartiglio before sending their command.
            cms.Items.Add(new ToolStripButton(diz.TrMsg("Sezioni profilo"), Resources.cdprsez, new EventHandler(SezioniProfilo_Click)));
            cms.Items.Add(new ToolStripButton(diz.TrMsg("Quota singola"), Resources.QS1, new EventHandler(QuotaSingola_Click)));
            cms.Items.Add(new ToolStripButton(diz.TrMsg("Impagina profilo"), Resources.CDSESIZE, new EventHandler(ImpaginaProfilo_Click)));

            cms.Items.Add(new ToolStripSeparator());
            cms.Items.Add(new ToolStripButton(diz.TrMsg("Vista deformata"), Resources.VISTADEF, new EventHandler(VistaDeformata_Click)));
            cms.Items.Add(new ToolStripButton(diz.TrMsg("Quota di riferimento"), Resources.Qrif, new EventHandler(ModificaQrif_Click)));
            cms.Items.Add(new ToolStripButton(diz.TrMsg("Modifica scale"), Resources.Scale, new EventHandler(ModificaScale_Click)));

            cms.Items.Add(new ToolStripSeparator());
            cms.Items.Add(new ToolStripButton(diz.TrMsg("Attiva Planimetria"), Resources.SELEZOBJ, new EventHandler(AttivaPlanimetria_Click)));
            cms.Items.Add(new ToolStripButton(diz.TrMsg("Attiva Profilo"), Resources.SELEZOBJ, new EventHandler(AttivaOggetto_Click)));
            //mostra il menu contestuale
            System.Drawing.Point pos = Cursor.Position;
            cms.Show(new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y - cms.Height - 50));
            Cursor.Position = pos;
        }
        /// <summary>
        /// Menu for a planimetric section entity, built with the entity constructor, so its
        /// handlers use entId.
        /// </summary>
        private void ShowMenu_SEZPLAN()
        {
            //contextmenustrip a base dinamica
            ContextMenuStrip cms = new ContextMenuStrip();
            InitCms(ref cms);
            //titolo
            ToolStripLabel titolo = new ToolStripLabel(diz.TrMsg("Sezione planimetrica"));
            titolo.ForeColor = System.Drawing.Color.Yellow;
            cms.Items.Add(titolo);
            cms.Items.Add(new ToolStripSeparator());
            cms.Items.Add(new ToolStripButton(diz.TrMsg("Modifica sezione"), Resources.CDPLSEZ1, new EventHandler(ModificaSezPlan_Click)));
            // The search reads section data from the entity's XData, not from blkId.
            cms.Items.Add(new ToolStripButton(diz.TrMsg("Cerca cartiglio sezione"), Resources.Find, new EventHandler(CercaCartiglioSezione_Click)));
            cms.Items.Add(new ToolStripSeparator());
            cms.Items.Add(new ToolStripButton(diz.TrMsg("Nuova sezione"), Resources.CDPLSEZ1_Add, new EventHandler(NuovaSezionePlan_Click)));
            //mostra il menu contestuale            
            System.Drawing.Point pos = Cursor.Position;
            cms.Show(new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y - cms.Height - 50));
            Cursor.Position = pos;
        }
        /// <summary>
        /// Menu for a profile section; ModificaSezProf_Click reads blkId, so this menu relies on
        /// the block constructor.
        /// </summary>
        private void ShowMenu_SEZPROF()
        {
            //contextmenustrip a base dinamica
            ContextMenuStrip cms = new ContextMenuStrip();
            InitCms(ref cms);
            //titolo
            ToolStripLabel titolo = new ToolStripLabel(diz.TrMsg("Sezione profilo"));
            titolo.ForeColor = System.Drawing.Color.Yellow;
            cms.Items.Add(titolo);
            cms.Items.Add(new ToolStripSeparator());
            cms.Items.Add(new ToolStripButton(diz.TrMsg("Modifica sezione"), Resources.cdprsez, new EventHandler(ModificaSezProf_Click)));            
            cms.Items.Add(new ToolStripButton(diz.TrMsg("Nuova sezione"), Resources.cdprsez_add, new EventHandler(NuovaSezioneProf_Click)));
            //mostra il menu contestuale            
            System.Drawing.Point pos = Cursor.Position;
            cms.Show(new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y - cms.Height - 50));
            Cursor.Position = pos;
        }
        //------------------------------------------------
        private void PerformESC()
        {
            // Queues a single escape character on the command line. Because AttivaOggetto_Click
            // ends with this call, every handler that activates first sends escape before its own
            // command string.
            CADFactory.GetGeneralUtils().SendToExecute("\x1b");//nasconde il menu
        }
        //------------------------------------------------
        private void AttivaOggetto_Click(System.Object sender, System.EventArgs e)
        {
            ///attiva il cartiglio
            CDCartManager.TIPOCARTIGLIO qualSez = CDCartManager.TIPOCARTIGLIO.CARTIGLIOPIAN;
            // The same tipo-to-cartiglio mapping is repeated in VistaDeformata_Click,
            // ModificaQrif_Click and ModificaScale_Click. For example, SEZ_PROF falls through to
            // CARTIGLIOPIAN.
            if (tipo == TIPO_ENT.CDSE) qualSez = CDCartManager.TIPOCARTIGLIO.CARTIGLIOSEZ;
            else if (tipo == TIPO_ENT.CDRR) qualSez = CDCartManager.TIPOCARTIGLIO.CARTIGLIORR;
            // Works on blkId, so it needs a menu built with the block constructor.
            cartManager.AttivaCartiglio(qualSez, blkId);
            PerformESC();
        }
        /// <summary>
        /// Calls VistaDefCartiglio with CARTIGLIOPIAN, not AttivaCartiglio, then sends escape.
        /// </summary>
        private void AttivaPlanimetria_Click(System.Object sender, System.EventArgs e)
        {
            ///attiva il cartiglio planim
            cartManager.VistaDefCartiglio(CDCartManager.TIPOCARTIGLIO.CARTIGLIOPIAN, blkId);
            PerformESC();
        }
        private void RidimensionaCDSE_Click(System.Object sender, System.EventArgs e)
        {
            // Queues the command, the answer "_p" and an empty Enter in one string; it activates
            // nothing and sends no escape.
            CADFactory.GetGeneralUtils().SendToExecute("cdsesize\n_p\n\n");
        }
        private void VistaDeformata_Click(System.Object sender, System.EventArgs e)
        {
            //attiva il cartiglio
            CDCartManager.TIPOCARTIGLIO qualSez = CDCartManager.TIPOCARTIGLIO.CARTIGLIOPIAN;
            if (tipo == TIPO_ENT.CDSE) qualSez = CDCartManager.TIPOCARTIGLIO.CARTIGLIOSEZ;
            else if (tipo == TIPO_ENT.CDRR) qualSez = CDCartManager.TIPOCARTIGLIO.CARTIGLIORR;
            // Unlike the other cartManager handlers, this one sends no escape afterwards.
            cartManager.VistaDefCartiglio(qualSez, blkId);
        }
        private void ModificaQrif_Click(System.Object obj, System.EventArgs e)
        {
            CDCartManager.TIPOCARTIGLIO qualSez = CDCartManager.TIPOCARTIGLIO.CARTIGLIOPIAN;
            if (tipo == TIPO_ENT.CDSE) qualSez = CDCartManager.TIPOCARTIGLIO.CARTIGLIOSEZ;
            else if (tipo == TIPO_ENT.CDRR) qualSez = CDCartManager.TIPOCARTIGLIO.CARTIGLIORR;
            cartManager.ModificaQuotaRiferimento(qualSez, blkId);
            PerformESC();
        }
        private void ModificaScale_Click(System.Object sender, System.EventArgs e)
        {
            CDCartManager.TIPOCARTIGLIO qualSez = CDCartManager.TIPOCARTIGLIO.CARTIGLIOPIAN;
            if (tipo == TIPO_ENT.CDSE) qualSez = CDCartManager.TIPOCARTIGLIO.CARTIGLIOSEZ;
            else if (tipo == TIPO_ENT.CDRR) qualSez = CDCartManager.TIPOCARTIGLIO.CARTIGLIORR;
            cartManager.ModificaScaleCartiglio(qualSez, blkId);
            PerformESC();
        }
        private void CercaSezionePlanimetrica_Click(System.Object sender, System.EventArgs e)
        {
            // Acts only for CDSE. It first calls VistaDefCartiglio on the planimetry cartiglio,
            // then searches from the section block.
            if (tipo == TIPO_ENT.CDSE)
            {
                cartManager.VistaDefCartiglio(CDCartManager.TIPOCARTIGLIO.CARTIGLIOPIAN, blkId);
                cartManager.CercaSezionePlanimetricaCartSez(blkId);
            }
        }
        private void SezioniProfilo_Click(System.Object sender, System.EventArgs e)
        {
            // Activation and its escape run first, so the command string is queued after them.
            AttivaOggetto_Click(sender, e);
            CADFactory.GetGeneralUtils().SendToExecute("cdprsez\n");
        }
        private void QuotaSingola_Click(System.Object sender, System.EventArgs e)
        {
            AttivaOggetto_Click(sender, e);
            CADFactory.GetGeneralUtils().SendToExecute("qs1\n");
        }
        private void Bonifica_Click(System.Object sender, System.EventArgs e)
        {
            // Bonifica, Gradonatura, Defart and Calcvol queue their command without activating a
            // cartiglio first.
            CADFactory.GetGeneralUtils().SendToExecute("bonifica\n");
        }
        private void Gradonatura_Click(System.Object sender, System.EventArgs e)
        {
            CADFactory.GetGeneralUtils().SendToExecute("gradonatura\n");
        }
        private void PolilineaCDSE_Click(System.Object sender, System.EventArgs e)
        {
            AttivaOggetto_Click(sender, e);
            CADFactory.GetGeneralUtils().SendToExecute("cd-pline\n");
        }
        private void ImpaginaProfilo_Click(System.Object sender, System.EventArgs e)
        {
            AttivaOggetto_Click(sender, e);
            CADFactory.GetGeneralUtils().SendToExecute("disprof\n");
        }
        private void Areasez_Click(System.Object sender, System.EventArgs e)
        {
            AttivaOggetto_Click(sender, e);
            CADFactory.GetGeneralUtils().SendToExecute("areasez\n");
        }
        private void Lineasez_Click(System.Object sender, System.EventArgs e)
        {
            AttivaOggetto_Click(sender, e);
            CADFactory.GetGeneralUtils().SendToExecute("lineasez\n");
        }
        private void Areaglob_Click(System.Object sender, System.EventArgs e)
        {
            AttivaOggetto_Click(sender, e);
            CADFactory.GetGeneralUtils().SendToExecute("areaglob\n");
        }
        private void Elsimid_Click(System.Object sender, System.EventArgs e)
        {
            AttivaOggetto_Click(sender, e);
            CADFactory.GetGeneralUtils().SendToExecute("elsimid\n");
        }
        private void Defart_Click(System.Object sender, System.EventArgs e)
        {
            CADFactory.GetGeneralUtils().SendToExecute("dart\n");
        }
        private void Calcvol_Click(System.Object sender, System.EventArgs e)
        {
            CADFactory.GetGeneralUtils().SendToExecute("calcvol\n");
        }
        private void ModificaSezPlan_Click(System.Object sender, System.EventArgs e)
        {
            // The entity is handed over through a static field before the command is queued, so
            // CDPlSez1Command can read it when it runs.
            CDPlSez1Command.LastSelectedId = entId;
            CADFactory.GetGeneralUtils().SendToExecute("cdplsez1\n");
        }
        private void NuovaSezionePlan_Click(System.Object sender, System.EventArgs e)
        {
            // Queues the command followed by an escape character, without setting LastSelectedId.
            CADFactory.GetGeneralUtils().SendToExecute("cdplsez1\n\x1b");
        }
        private void CercaCartiglioSezione_Click(System.Object sender, System.EventArgs e)
        {
            //dati da xdata sezione
            IBlockRefIDMgd selBlkRef = null;
            CADDatoArrayMgd cdaXdSez = new CADDatoArrayMgd();
            // Fills cdaXdSez with the XData stored under this application name on the entity.
            entId.GetXData("CD-CIVIL_DESIGN-CD-PD", cdaXdSez);
            // At least six values are required, though only indices 2 and 4 are read. With fewer,
            // the click does nothing; the found block in selBlkRef is not used afterwards.
            if (cdaXdSez.GetCount() > 5)
            {
                string pNomeProg = cdaXdSez[2].GetStringa();
                string pNomeComm = cdaXdSez[4].GetStringa();
                cartManager.CercaCartiglioSezione(pNomeProg, pNomeComm, out selBlkRef, true);
            }
        }
        private void ModificaSezProf_Click(System.Object sender, System.EventArgs e)
        {
            // Same handoff as ModificaSezPlan_Click, but with blkId instead of entId.
            CDPrSez1Command.LastSelectedId = blkId;
            CADFactory.GetGeneralUtils().SendToExecute("cdprsez1\n");
        }
        private void NuovaSezioneProf_Click(System.Object sender, System.EventArgs e)
        {
            CADFactory.GetGeneralUtils().SendToExecute("cdprsez1\n\x1b");
        }
        /// <summary>
        /// Public entry so code outside this class can trigger planimetry activation with the same
        /// steps, including the escape.
        /// </summary>
        public void CME_AttivaPlanimetria_Click(object sender, System.EventArgs e)
        {
            AttivaPlanimetria_Click(sender, e);
        }
        /// <summary>
        /// Appends a newline so cmd runs as if typed; for example "qs1" is queued as "qs1\n".
        /// </summary>
        public void CME_Command(object sender, EventArgs e, string cmd)
        {
            CADFactory.GetGeneralUtils().SendToExecute(cmd + "\n");
        }
        
    }
}
