/*
 * Provides a dockable AutoCAD palette of hydrology buttons, where each button sends a command
 * string to the current drawing's command line. The constructor builds the designer controls, then
 * translates their text and tooltips through the translation manager. It also hooks custom
 * painting for the control and its group boxes and routes every button click to one shared
 * dispatcher. A click must pass the project-initialization check before its mapped command is
 * queued on the stored document. The document reference and the parent set's visibility follow the
 * parent's document events, and Close detaches the palette and blocks any later
 * document-activation handling.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Globalization;

namespace Quatania.PaletteHyd
{
    /// <summary>
    /// The interface is satisfied through PaletteName and the PaletteSet property; the host set is
    /// supplied only through that property, never through the constructor.
    /// </summary>
    public class CDPaletteWatershed: UserControl, Quatania.CDPalette.ICDPaletteSet
    {
        /// <summary>
        /// Target of every command sent; it starts as the constructor argument and is replaced
        /// whenever another drawing becomes current, and while null SendCommandLine does nothing.
        /// </summary>
        private Autodesk.AutoCAD.ApplicationServices.Document dwg;
        /// <summary>
        /// Null until the PaletteSet setter runs, which is why Close and both document handlers
        /// test it before use.
        /// </summary>
        private Quatania.CDPalette.CDPaletteSet _parent;
        private TranslationManager diz = null;
		CultureInfo cu = new CultureInfo("en-US");
        private ToolTip tt = new ToolTip();
        /// <summary>
        /// Set by Close and never cleared in this class, so after removal document-activation
        /// events no longer show the set or swap the target drawing.
        /// </summary>
        private bool paletteRemoved = false;

        public CDPaletteWatershed(TranslationManager _diz, Autodesk.AutoCAD.ApplicationServices.Document _dwg)
        {

            // Must run first: every following line touches designer controls (toolStripUp, group
            // boxes, buttons) that are still null before this call.
            InitializeComponent();

			this.diz	= _diz;
            this.dwg = _dwg;

            // set the delay for the ToolTip appearance
            tt.InitialDelay = 500;
            tt.IsBalloon = false;

            TranslateForm.Translate(this.Controls, diz);
            TranslateForm.Translate(toolStripUp, diz);
            // Runs after diz is assigned because each tooltip text is passed through diz.TrMsg.
            SetTooltip();
           
            // One handler serves the control and all five group boxes; Element_Paint tells them
            // apart by the sender's type.
            this.Paint += new PaintEventHandler(Element_Paint);
            this.gb_pluvio.Paint += new PaintEventHandler(Element_Paint);
            this.gb_analisiDEM.Paint += new PaintEventHandler(Element_Paint);
            this.gb_analisiDTM.Paint += new PaintEventHandler(Element_Paint);
            this.gb_HH.Paint += new PaintEventHandler(Element_Paint);
            this.gb_HR.Paint += new PaintEventHandler(Element_Paint);

            // The close button lives in the tool strip, which the loop below does not inspect, so
            // it is wired separately.
            this.tsb_close.Click += new EventHandler(Close_Click);

            // Scans only one level of nesting: top-level buttons get LightBlue/Navy colors, while
            // buttons directly inside a group box get the shared palette button color; every
            // button in the designer sits in one of these two places.
            foreach (Control item in this.Controls)
            {
                if (item is Button)
                {
                    (item as Button).Click += new EventHandler(LaunchCommand_Click);
                    item.BackColor = Color.LightBlue;
                    item.ForeColor = Color.Navy;
                    (item as Button).FlatAppearance.BorderColor = Color.Navy;
                }
                else if (item is GroupBox)
                {
                    foreach(Control inItem in item.Controls)
                    {
                        if (inItem is Button)
                        {
                            (inItem as Button).Click += new EventHandler(LaunchCommand_Click);
                            // Overrides the LightBlue back color the designer assigned to the
                            // grouped buttons.
                            inItem.BackColor = CDPaletteCommand.BgButtonColor;
                        }
                    }
                }
            }
        }
        #region Function

        /// <summary>
        /// Shared click handler: it does nothing unless a project is initialized, and otherwise
        /// finds the clicked button by reference comparison and queues that button's command, where
        /// the trailing newline makes the command line run it.
        /// </summary>
        private void LaunchCommand_Click(object sender, EventArgs e)
        {
            if (!IsInit())
                return;

            // Shifts the mouse pointer right by the palette width before the command starts, for
            // example from X=100 to X=350 with the 250-pixel designer width; this happens even
            // when no button below matches the sender.
            System.Windows.Forms.Cursor.Position = new Point(System.Windows.Forms.Cursor.Position.X + this.Width, System.Windows.Forms.Cursor.Position.Y);

            // Button names and command strings do not always correspond, for example b_runoff
            // sends "rensafen" and b_starhler sends "cdstrahlerwgat", so check this chain when
            // renaming or adding buttons.
            if (sender == b_creasez)
                SendCommandLine("creasez\n");
            else if (sender == b_editsez)
                SendCommandLine("editsez\n");
            else if (sender == b_gumbel)
                SendCommandLine("gumb\n");
            else if (sender == b_lognorm)
                SendCommandLine("lognorm\n");
            else if (sender == b_cdwgat)
                SendCommandLine("cdbacwgat\n");
            else if (sender == b_starhler)
                SendCommandLine("cdstrahlerwgat\n");
            else if (sender == b_indbac)
                SendCommandLine("indbac\n");
            else if (sender == b_anbac)
                SendCommandLine("anbac\n");
            else if (sender == b_horton)
                SendCommandLine("cdhorton\n");
            else if (sender == b_runoff)
                SendCommandLine("rensafen\n");
            else if (sender == b_defasta)
                SendCommandLine("defasta\n");
            else if (sender == b_vhrsez)
                SendCommandLine("vhrsez\n");
            else if (sender == b_esphr)
                SendCommandLine("esphr\n");
            else if (sender == b_imphr)
                SendCommandLine("imphr\n");
            else if (sender == b_copyws)
                SendCommandLine("copyws\n");
            else if (sender == b_cdhmslink)
                SendCommandLine("cdhmslink\n");
            else if (sender == b_cdhmsedit)
                SendCommandLine("cdhmsedit\n");
            else if (sender == b_cdhmsexp)
                SendCommandLine("cdhmsexp\n");
            else if (sender == b_cdvsmu)
                SendCommandLine("cdvsmu\n");
            else if (sender == b_cdlamina)
                SendCommandLine("cdlamina\n");
            else if (sender == b_ipso)
                SendCommandLine("ipso\n");
        }
 
        /// <summary>
        /// For the user control it only resets BackColor to the shared palette color on every
        /// paint; group boxes are fully redrawn by DrawGroupBox with the shared foreground color
        /// for both caption and border.
        /// </summary>
        private void Element_Paint(object sender, PaintEventArgs e)
        {
            if (sender is UserControl)
                (sender as UserControl).BackColor = CDPaletteCommand.BgColor;
            else if (sender is GroupBox)
            {
                GroupBox box = (sender as GroupBox);
                DrawGroupBox(box, e.Graphics, CDPaletteCommand.FgColor, CDPaletteCommand.FgColor);
            }
        }

        /// <summary>
        /// Replaces the standard group-box look: it clears the box to this control's back color,
        /// draws the caption at the box's left padding, and draws the frame as four sides with a
        /// gap in the top edge as wide as the caption.
        /// </summary>
        private void DrawGroupBox(GroupBox box, Graphics g, Color textColor, Color borderColor)
        {
            if (box != null)
            {
                Brush textBrush = new SolidBrush(textColor);
                Brush borderBrush = new SolidBrush(borderColor);
                Pen borderPen = new Pen(borderBrush);
                SizeF strSize = g.MeasureString(box.Text, box.Font);
                // The frame starts half a caption height down so the top line runs through the
                // caption's middle; with a 15-pixel caption on a 244x51 box, rect is (0, 7, 243,
                // 36).
                Rectangle rect = new Rectangle(box.ClientRectangle.X,
                                               box.ClientRectangle.Y + (int)(strSize.Height/2),
                                               box.ClientRectangle.Width - 1,
                                               box.ClientRectangle.Height - (int)(strSize.Height/2) - 1);

                // Drawing Border
                //Vertical lines
                g.Clear(this.BackColor);
                // Caption is drawn at y=0, above the frame's top line, with its left edge at
                // Padding.Left.
                g.DrawString(box.Text, box.Font, textBrush, box.Padding.Left, 0);
                g.DrawLine(borderPen, rect.Location, new Point(rect.X, rect.Y + rect.Height));
                g.DrawLine(borderPen, new Point(rect.X + rect.Width, rect.Y), new Point(rect.X + rect.Width, rect.Y + rect.Height));
                g.DrawLine(borderPen, new Point(rect.X, rect.Y + rect.Height), new Point(rect.X + rect.Width, rect.Y + rect.Height));
                //Horizontal lines *2 the size of the text is skipped in between
                g.DrawLine(borderPen, new Point(rect.X, rect.Y), new Point(rect.X + box.Padding.Left, rect.Y));
                // The top line resumes after the caption; with Padding.Left 3 and a caption 120
                // pixels wide, the gap spans x=3 to x=123.
                g.DrawLine(borderPen, new Point(rect.X + box.Padding.Left + (int)strSize.Width, rect.Y), new Point(rect.X + rect.Width, rect.Y));
            }
        }

        /// <summary>
        /// Goes through this class's Close, which removes the palette from its parent rather than
        /// disposing the control.
        /// </summary>
        private void Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Interfaccia
        public string PaletteName
        {
            // The translated title also serves as the key Close passes to RemovePalette.
            get { return diz.TrMsg("BACINI IDROGRAFICI"); }
        }

        public Quatania.CDPalette.CDPaletteSet PaletteSet
        {
            get
            {
                return this._parent;
            }
            // Each assignment subscribes the handlers again, and a null value throws at the first
            // subscription.
            set
            {
                this._parent = value;
                this._parent.DwgBecameCurrent += new Autodesk.AutoCAD.ApplicationServices.DocumentCollectionEventHandler(_parent_DwgBecameCurrent);
                this._parent.DwgDestroyed += new Autodesk.AutoCAD.ApplicationServices.DocumentDestroyedEventHandler(_parent_DwgDestroyed);
            }
        }

        // WINDOWS STATE EVENTS
        private void _parent_StateChanged(object sender, Autodesk.AutoCAD.Windows.PaletteSetStateEventArgs e)
        {
            // Closes (removes) this palette when the parent set is visible and is switching to the
            // Show state.
            if (_parent != null && _parent.Visible == true
                && e.NewState == Autodesk.AutoCAD.Windows.StateEventIndex.Show)
            {
                this.Close();
            }
        }


        /// <summary>
        /// Redirects commands to the newly current drawing and makes the set visible, unless the
        /// palette was already removed.
        /// </summary>
        private void _parent_DwgBecameCurrent(object sender, Autodesk.AutoCAD.ApplicationServices.DocumentCollectionEventArgs e)
        {
            if (paletteRemoved)
                return;

            // Assigned before the null check, so a null document leaves dwg null and later button
            // clicks send nothing.
            dwg = e.Document;

            if (dwg == null || dwg.Database == null)
                return;

            if (_parent != null)
                _parent.Visible = true;
        }

        /// <summary>
        /// Hides the whole set once the document manager reports no active document, i.e. after the
        /// last drawing closes.
        /// </summary>
        private void _parent_DwgDestroyed(object sender, Autodesk.AutoCAD.ApplicationServices.DocumentDestroyedEventArgs e)
        {
            if ((_parent != null)
                 && (_parent.GetDwgManager().MdiActiveDocument == null))
                _parent.Visible = false;
        }

        #endregion

        #region Method
        /// <summary>
        /// Without a parent it does nothing, and paletteRemoved stays false.
        /// </summary>
        public void Close() //NO interfaccia
        {
            if (_parent != null)
            {
                _parent.RemovePalette(this.PaletteName);
                paletteRemoved = true;
            }
        }

        private bool IsInit()
        {
            //Verifica se l'utente ha selezionato un progetto
            if (!Quatania.ProjectManager.CDProjectManager.IsCDInizializzato())
                return false;

            return true;
        }

        /// <summary>
        /// Uses the AutoCAD SendStringToExecute call to queue the text with activate=true,
        /// wrapUpInactiveDoc=false and echoCommand=false.
        /// </summary>
        private void SendCommandLine(string msg)
        {
            if (dwg != null)
                dwg.SendStringToExecute(msg, true, false, false);
        }


        /// <summary>
        /// Every tooltip text is a translation key passed through diz, so its wording must match
        /// the translation manager's entries.
        /// </summary>
        private void SetTooltip()
        {
            // set up the ToolTip text for the Buttons.
            this.tt.SetToolTip(this.b_creasez, diz.TrMsg("Crea sezione di chiusura del bacino"));
            this.tt.SetToolTip(this.b_editsez, diz.TrMsg("Edita sezione di chiusura del bacino"));
            this.tt.SetToolTip(this.b_gumbel, diz.TrMsg("Calcolo curve di precipitazione con la distribuzione di Gumbel"));
            this.tt.SetToolTip(this.b_lognorm, diz.TrMsg("Calcolo curve di precipitazione con la distribuzione Log-Normale"));
            this.tt.SetToolTip(this.b_cdwgat, diz.TrMsg("Perimetrazione e analisi di bacino su modello DEM"));
            this.tt.SetToolTip(this.b_starhler, diz.TrMsg("Calcolo automatico del reticolo di Strahler su modello DEM"));
            this.tt.SetToolTip(this.b_indbac, diz.TrMsg("Perimetrazione bacino su modello DTM"));
            this.tt.SetToolTip(this.b_anbac, diz.TrMsg("Analisi bacino su modello DTM"));
            this.tt.SetToolTip(this.b_horton, diz.TrMsg("Calcolo dei parametri di Horton"));
            this.tt.SetToolTip(this.b_runoff, diz.TrMsg("Analisi idrogrammi di piena con vari metodi Afflussi-Deflussi"));
            this.tt.SetToolTip(this.b_defasta, diz.TrMsg("Definizione dell'asta idrografica"));
            this.tt.SetToolTip(this.b_vhrsez, diz.TrMsg("Definizione dei punti caratteristici delle sezioni in cartiglio"));
            this.tt.SetToolTip(this.b_esphr, diz.TrMsg("Esporta file GEO per Hec-Ras"));
            this.tt.SetToolTip(this.b_imphr, diz.TrMsg("Importa file SDF di Hec-Ras"));
            this.tt.SetToolTip(this.b_copyws, diz.TrMsg("Trasponi i livelli idrografici nei cartigli sezione"));
            this.tt.SetToolTip(this.b_cdhmslink, diz.TrMsg("Definizione dei collegamenti Hec-Hms"));
            this.tt.SetToolTip(this.b_cdhmsedit, diz.TrMsg("Editazione dei colegamenti GìHec-Hms"));
            this.tt.SetToolTip(this.b_cdhmsexp, diz.TrMsg("Esporta rete topologica per Hec-Hms"));
            this.tt.SetToolTip(this.b_cdvsmu, diz.TrMsg("Verifica idraulica delle sezioni a moto uniforme"));
            this.tt.SetToolTip(this.b_cdlamina, diz.TrMsg("Calcolo degli invasi di laminazione"));
            this.tt.SetToolTip(this.b_ipso, diz.TrMsg("Calcolo della curva ipsografica"));
        }
        #endregion


        #endregion

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer's component container; the ToolTip tt is not added to it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Tool strip with the close button and the title label; it is translated separately in the
        /// constructor.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStripUp;
        private System.Windows.Forms.ToolStripButton tsb_close;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
 
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripUp = new System.Windows.Forms.ToolStrip();
            this.tsb_close = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.gb_pluvio = new System.Windows.Forms.GroupBox();
            this.b_lognorm = new System.Windows.Forms.Button();
            this.b_gumbel = new System.Windows.Forms.Button();
            this.gb_analisiDEM = new System.Windows.Forms.GroupBox();
            this.b_starhler = new System.Windows.Forms.Button();
            this.b_cdwgat = new System.Windows.Forms.Button();
            this.gb_analisiDTM = new System.Windows.Forms.GroupBox();
            this.b_anbac = new System.Windows.Forms.Button();
            this.b_indbac = new System.Windows.Forms.Button();
            this.gb_HR = new System.Windows.Forms.GroupBox();
            this.b_imphr = new System.Windows.Forms.Button();
            this.b_esphr = new System.Windows.Forms.Button();
            this.b_vhrsez = new System.Windows.Forms.Button();
            this.b_copyws = new System.Windows.Forms.Button();
            this.b_defasta = new System.Windows.Forms.Button();
            this.gb_HH = new System.Windows.Forms.GroupBox();
            this.b_cdhmsedit = new System.Windows.Forms.Button();
            this.b_cdhmslink = new System.Windows.Forms.Button();
            this.b_cdhmsexp = new System.Windows.Forms.Button();
            this.b_runoff = new System.Windows.Forms.Button();
            this.b_horton = new System.Windows.Forms.Button();
            this.b_editsez = new System.Windows.Forms.Button();
            this.b_creasez = new System.Windows.Forms.Button();
            this.b_cdvsmu = new System.Windows.Forms.Button();
            this.b_cdlamina = new System.Windows.Forms.Button();
            this.b_ipso = new System.Windows.Forms.Button();
            this.toolStripUp.SuspendLayout();
            this.gb_pluvio.SuspendLayout();
            this.gb_analisiDEM.SuspendLayout();
            this.gb_analisiDTM.SuspendLayout();
            this.gb_HR.SuspendLayout();
            this.gb_HH.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripUp
            // 
            this.toolStripUp.BackColor = System.Drawing.Color.LightBlue;
            this.toolStripUp.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripUp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsb_close,
            this.toolStripLabel1});
            this.toolStripUp.Location = new System.Drawing.Point(0, 0);
            this.toolStripUp.Name = "toolStripUp";
            this.toolStripUp.Size = new System.Drawing.Size(250, 25);
            this.toolStripUp.TabIndex = 0;
            this.toolStripUp.Text = "toolStrip1";
            // 
            // tsb_close
            // 
            this.tsb_close.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsb_close.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_close.Image = global::Quatania.PaletteHyd.Properties.Resources.close;
            this.tsb_close.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_close.Name = "tsb_close";
            this.tsb_close.Size = new System.Drawing.Size(23, 22);
            this.tsb_close.Text = "Chiudi";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.ForeColor = System.Drawing.Color.Navy;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(96, 22);
            this.toolStripLabel1.Text = "Bacini Idrografici";
            this.toolStripLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gb_pluvio
            // 
            this.gb_pluvio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_pluvio.Controls.Add(this.b_lognorm);
            this.gb_pluvio.Controls.Add(this.b_gumbel);
            this.gb_pluvio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_pluvio.ForeColor = System.Drawing.Color.Blue;
            this.gb_pluvio.Location = new System.Drawing.Point(3, 77);
            this.gb_pluvio.Name = "gb_pluvio";
            this.gb_pluvio.Size = new System.Drawing.Size(244, 51);
            this.gb_pluvio.TabIndex = 2;
            this.gb_pluvio.TabStop = false;
            this.gb_pluvio.Text = "Analisi Pluviometrica";
            // 
            // b_lognorm
            // 
            this.b_lognorm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.b_lognorm.BackColor = System.Drawing.Color.LightBlue;
            this.b_lognorm.FlatAppearance.BorderColor = System.Drawing.Color.LightBlue;
            this.b_lognorm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_lognorm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_lognorm.ForeColor = System.Drawing.Color.Black;
            this.b_lognorm.Image = global::Quatania.PaletteHyd.Properties.Resources.LOGNORM;
            this.b_lognorm.Location = new System.Drawing.Point(126, 19);
            this.b_lognorm.Name = "b_lognorm";
            this.b_lognorm.Size = new System.Drawing.Size(112, 25);
            this.b_lognorm.TabIndex = 1;
            this.b_lognorm.Text = "Log-normale";
            this.b_lognorm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_lognorm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_lognorm.UseVisualStyleBackColor = false;
            // 
            // b_gumbel
            // 
            this.b_gumbel.BackColor = System.Drawing.Color.LightBlue;
            this.b_gumbel.FlatAppearance.BorderColor = System.Drawing.Color.LightBlue;
            this.b_gumbel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_gumbel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_gumbel.ForeColor = System.Drawing.Color.Black;
            this.b_gumbel.Image = global::Quatania.PaletteHyd.Properties.Resources.GUMB;
            this.b_gumbel.Location = new System.Drawing.Point(6, 19);
            this.b_gumbel.Name = "b_gumbel";
            this.b_gumbel.Size = new System.Drawing.Size(112, 25);
            this.b_gumbel.TabIndex = 1;
            this.b_gumbel.Text = "Gumbel";
            this.b_gumbel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_gumbel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_gumbel.UseVisualStyleBackColor = false;
            // 
            // gb_analisiDEM
            // 
            this.gb_analisiDEM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_analisiDEM.Controls.Add(this.b_starhler);
            this.gb_analisiDEM.Controls.Add(this.b_cdwgat);
            this.gb_analisiDEM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_analisiDEM.ForeColor = System.Drawing.Color.Blue;
            this.gb_analisiDEM.Location = new System.Drawing.Point(3, 134);
            this.gb_analisiDEM.Name = "gb_analisiDEM";
            this.gb_analisiDEM.Size = new System.Drawing.Size(244, 88);
            this.gb_analisiDEM.TabIndex = 2;
            this.gb_analisiDEM.TabStop = false;
            this.gb_analisiDEM.Text = "Analisi su DEM";
            // 
            // b_starhler
            // 
            this.b_starhler.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.b_starhler.BackColor = System.Drawing.Color.LightBlue;
            this.b_starhler.FlatAppearance.BorderColor = System.Drawing.Color.LightBlue;
            this.b_starhler.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_starhler.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_starhler.ForeColor = System.Drawing.Color.Black;
            this.b_starhler.Image = global::Quatania.PaletteHyd.Properties.Resources.cdstrahler;
            this.b_starhler.Location = new System.Drawing.Point(6, 55);
            this.b_starhler.Name = "b_starhler";
            this.b_starhler.Size = new System.Drawing.Size(232, 25);
            this.b_starhler.TabIndex = 1;
            this.b_starhler.Text = "Analisi reticolo di Strahler";
            this.b_starhler.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_starhler.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_starhler.UseVisualStyleBackColor = false;
            // 
            // b_cdwgat
            // 
            this.b_cdwgat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.b_cdwgat.BackColor = System.Drawing.Color.LightBlue;
            this.b_cdwgat.FlatAppearance.BorderColor = System.Drawing.Color.LightBlue;
            this.b_cdwgat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cdwgat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cdwgat.ForeColor = System.Drawing.Color.Black;
            this.b_cdwgat.Image = global::Quatania.PaletteHyd.Properties.Resources.cdwgat;
            this.b_cdwgat.Location = new System.Drawing.Point(6, 19);
            this.b_cdwgat.Name = "b_cdwgat";
            this.b_cdwgat.Size = new System.Drawing.Size(232, 25);
            this.b_cdwgat.TabIndex = 1;
            this.b_cdwgat.Text = "Perimetrazione e Analisi";
            this.b_cdwgat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_cdwgat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_cdwgat.UseVisualStyleBackColor = false;
            // 
            // gb_analisiDTM
            // 
            this.gb_analisiDTM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_analisiDTM.Controls.Add(this.b_anbac);
            this.gb_analisiDTM.Controls.Add(this.b_indbac);
            this.gb_analisiDTM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_analisiDTM.ForeColor = System.Drawing.Color.Blue;
            this.gb_analisiDTM.Location = new System.Drawing.Point(3, 230);
            this.gb_analisiDTM.Name = "gb_analisiDTM";
            this.gb_analisiDTM.Size = new System.Drawing.Size(244, 51);
            this.gb_analisiDTM.TabIndex = 2;
            this.gb_analisiDTM.TabStop = false;
            this.gb_analisiDTM.Text = "Analisi su DTM";
            // 
            // b_anbac
            // 
            this.b_anbac.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.b_anbac.BackColor = System.Drawing.Color.LightBlue;
            this.b_anbac.FlatAppearance.BorderColor = System.Drawing.Color.LightBlue;
            this.b_anbac.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_anbac.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_anbac.ForeColor = System.Drawing.Color.Black;
            this.b_anbac.Image = global::Quatania.PaletteHyd.Properties.Resources.ANBAC;
            this.b_anbac.Location = new System.Drawing.Point(124, 19);
            this.b_anbac.Name = "b_anbac";
            this.b_anbac.Size = new System.Drawing.Size(112, 25);
            this.b_anbac.TabIndex = 1;
            this.b_anbac.Text = "Analisi";
            this.b_anbac.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_anbac.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_anbac.UseVisualStyleBackColor = false;
            // 
            // b_indbac
            // 
            this.b_indbac.BackColor = System.Drawing.Color.LightBlue;
            this.b_indbac.FlatAppearance.BorderColor = System.Drawing.Color.LightBlue;
            this.b_indbac.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_indbac.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_indbac.ForeColor = System.Drawing.Color.Black;
            this.b_indbac.Image = global::Quatania.PaletteHyd.Properties.Resources.INDBAC;
            this.b_indbac.Location = new System.Drawing.Point(6, 19);
            this.b_indbac.Name = "b_indbac";
            this.b_indbac.Size = new System.Drawing.Size(112, 25);
            this.b_indbac.TabIndex = 1;
            this.b_indbac.Text = "Perimetrazione";
            this.b_indbac.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_indbac.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_indbac.UseVisualStyleBackColor = false;
            // 
            // gb_HR
            // 
            this.gb_HR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_HR.Controls.Add(this.b_imphr);
            this.gb_HR.Controls.Add(this.b_esphr);
            this.gb_HR.Controls.Add(this.b_vhrsez);
            this.gb_HR.Controls.Add(this.b_copyws);
            this.gb_HR.Controls.Add(this.b_defasta);
            this.gb_HR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_HR.ForeColor = System.Drawing.Color.Blue;
            this.gb_HR.Location = new System.Drawing.Point(3, 355);
            this.gb_HR.Name = "gb_HR";
            this.gb_HR.Size = new System.Drawing.Size(244, 131);
            this.gb_HR.TabIndex = 2;
            this.gb_HR.TabStop = false;
            this.gb_HR.Text = "HEC-RAS";
            // 
            // b_imphr
            // 
            this.b_imphr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.b_imphr.BackColor = System.Drawing.Color.LightBlue;
            this.b_imphr.FlatAppearance.BorderColor = System.Drawing.Color.LightBlue;
            this.b_imphr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_imphr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_imphr.ForeColor = System.Drawing.Color.Black;
            this.b_imphr.Image = global::Quatania.PaletteHyd.Properties.Resources.imphr;
            this.b_imphr.Location = new System.Drawing.Point(124, 50);
            this.b_imphr.Name = "b_imphr";
            this.b_imphr.Size = new System.Drawing.Size(112, 40);
            this.b_imphr.TabIndex = 1;
            this.b_imphr.Text = "Importa";
            this.b_imphr.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_imphr.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_imphr.UseVisualStyleBackColor = false;
            // 
            // b_esphr
            // 
            this.b_esphr.BackColor = System.Drawing.Color.LightBlue;
            this.b_esphr.FlatAppearance.BorderColor = System.Drawing.Color.LightBlue;
            this.b_esphr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_esphr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_esphr.ForeColor = System.Drawing.Color.Black;
            this.b_esphr.Image = global::Quatania.PaletteHyd.Properties.Resources.esphr;
            this.b_esphr.Location = new System.Drawing.Point(6, 50);
            this.b_esphr.Name = "b_esphr";
            this.b_esphr.Size = new System.Drawing.Size(112, 40);
            this.b_esphr.TabIndex = 1;
            this.b_esphr.Text = "Esporta";
            this.b_esphr.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_esphr.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_esphr.UseVisualStyleBackColor = false;
            // 
            // b_vhrsez
            // 
            this.b_vhrsez.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.b_vhrsez.BackColor = System.Drawing.Color.LightBlue;
            this.b_vhrsez.FlatAppearance.BorderColor = System.Drawing.Color.LightBlue;
            this.b_vhrsez.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_vhrsez.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_vhrsez.ForeColor = System.Drawing.Color.Black;
            this.b_vhrsez.Location = new System.Drawing.Point(124, 19);
            this.b_vhrsez.Name = "b_vhrsez";
            this.b_vhrsez.Size = new System.Drawing.Size(112, 25);
            this.b_vhrsez.TabIndex = 1;
            this.b_vhrsez.Text = "Vertici su sezioni";
            this.b_vhrsez.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_vhrsez.UseVisualStyleBackColor = false;
            // 
            // b_copyws
            // 
            this.b_copyws.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.b_copyws.BackColor = System.Drawing.Color.LightBlue;
            this.b_copyws.FlatAppearance.BorderColor = System.Drawing.Color.LightBlue;
            this.b_copyws.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_copyws.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_copyws.ForeColor = System.Drawing.Color.Black;
            this.b_copyws.Location = new System.Drawing.Point(6, 96);
            this.b_copyws.Name = "b_copyws";
            this.b_copyws.Size = new System.Drawing.Size(230, 25);
            this.b_copyws.TabIndex = 1;
            this.b_copyws.Text = "Trasponi livelli su sezioni";
            this.b_copyws.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_copyws.UseVisualStyleBackColor = false;
            // 
            // b_defasta
            // 
            this.b_defasta.BackColor = System.Drawing.Color.LightBlue;
            this.b_defasta.FlatAppearance.BorderColor = System.Drawing.Color.LightBlue;
            this.b_defasta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_defasta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_defasta.ForeColor = System.Drawing.Color.Black;
            this.b_defasta.Location = new System.Drawing.Point(6, 19);
            this.b_defasta.Name = "b_defasta";
            this.b_defasta.Size = new System.Drawing.Size(112, 25);
            this.b_defasta.TabIndex = 1;
            this.b_defasta.Text = "Definizione asta";
            this.b_defasta.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_defasta.UseVisualStyleBackColor = false;
            // 
            // gb_HH
            // 
            this.gb_HH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_HH.Controls.Add(this.b_cdhmsedit);
            this.gb_HH.Controls.Add(this.b_cdhmslink);
            this.gb_HH.Controls.Add(this.b_cdhmsexp);
            this.gb_HH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_HH.ForeColor = System.Drawing.Color.Blue;
            this.gb_HH.Location = new System.Drawing.Point(3, 491);
            this.gb_HH.Name = "gb_HH";
            this.gb_HH.Size = new System.Drawing.Size(244, 84);
            this.gb_HH.TabIndex = 2;
            this.gb_HH.TabStop = false;
            this.gb_HH.Text = "HEC-HMS";
            // 
            // b_cdhmsedit
            // 
            this.b_cdhmsedit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.b_cdhmsedit.BackColor = System.Drawing.Color.LightBlue;
            this.b_cdhmsedit.FlatAppearance.BorderColor = System.Drawing.Color.LightBlue;
            this.b_cdhmsedit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cdhmsedit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cdhmsedit.ForeColor = System.Drawing.Color.Black;
            this.b_cdhmsedit.Location = new System.Drawing.Point(112, 19);
            this.b_cdhmsedit.Name = "b_cdhmsedit";
            this.b_cdhmsedit.Size = new System.Drawing.Size(124, 25);
            this.b_cdhmsedit.TabIndex = 1;
            this.b_cdhmsedit.Text = "Edita collegamenti";
            this.b_cdhmsedit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_cdhmsedit.UseVisualStyleBackColor = false;
            // 
            // b_cdhmslink
            // 
            this.b_cdhmslink.BackColor = System.Drawing.Color.LightBlue;
            this.b_cdhmslink.FlatAppearance.BorderColor = System.Drawing.Color.LightBlue;
            this.b_cdhmslink.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cdhmslink.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cdhmslink.ForeColor = System.Drawing.Color.Black;
            this.b_cdhmslink.Image = global::Quatania.PaletteHyd.Properties.Resources.cdhmslink;
            this.b_cdhmslink.Location = new System.Drawing.Point(6, 19);
            this.b_cdhmslink.Name = "b_cdhmslink";
            this.b_cdhmslink.Size = new System.Drawing.Size(100, 25);
            this.b_cdhmslink.TabIndex = 1;
            this.b_cdhmslink.Text = "Collegamenti";
            this.b_cdhmslink.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_cdhmslink.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_cdhmslink.UseVisualStyleBackColor = false;
            // 
            // b_cdhmsexp
            // 
            this.b_cdhmsexp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.b_cdhmsexp.BackColor = System.Drawing.Color.LightBlue;
            this.b_cdhmsexp.FlatAppearance.BorderColor = System.Drawing.Color.LightBlue;
            this.b_cdhmsexp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cdhmsexp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cdhmsexp.ForeColor = System.Drawing.Color.Black;
            this.b_cdhmsexp.Image = global::Quatania.PaletteHyd.Properties.Resources.cdhmsexp1;
            this.b_cdhmsexp.Location = new System.Drawing.Point(6, 51);
            this.b_cdhmsexp.Name = "b_cdhmsexp";
            this.b_cdhmsexp.Size = new System.Drawing.Size(230, 25);
            this.b_cdhmsexp.TabIndex = 1;
            this.b_cdhmsexp.Text = "Esporta ";
            this.b_cdhmsexp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_cdhmsexp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_cdhmsexp.UseVisualStyleBackColor = false;
            // 
            // b_runoff
            // 
            this.b_runoff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.b_runoff.BackColor = System.Drawing.Color.LightBlue;
            this.b_runoff.FlatAppearance.BorderColor = System.Drawing.Color.LightBlue;
            this.b_runoff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_runoff.Image = global::Quatania.PaletteHyd.Properties.Resources.rensafen;
            this.b_runoff.Location = new System.Drawing.Point(3, 320);
            this.b_runoff.Name = "b_runoff";
            this.b_runoff.Size = new System.Drawing.Size(244, 25);
            this.b_runoff.TabIndex = 1;
            this.b_runoff.Text = "Analisi Afflussi-Deflussi";
            this.b_runoff.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_runoff.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_runoff.UseVisualStyleBackColor = false;
            // 
            // b_horton
            // 
            this.b_horton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.b_horton.BackColor = System.Drawing.Color.LightBlue;
            this.b_horton.FlatAppearance.BorderColor = System.Drawing.Color.LightBlue;
            this.b_horton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_horton.Image = global::Quatania.PaletteHyd.Properties.Resources.cdstrahler;
            this.b_horton.Location = new System.Drawing.Point(3, 287);
            this.b_horton.Name = "b_horton";
            this.b_horton.Size = new System.Drawing.Size(244, 25);
            this.b_horton.TabIndex = 1;
            this.b_horton.Text = "Calcolo Parametri di Horton";
            this.b_horton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_horton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_horton.UseVisualStyleBackColor = false;
            // 
            // b_editsez
            // 
            this.b_editsez.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.b_editsez.BackColor = System.Drawing.Color.LightBlue;
            this.b_editsez.FlatAppearance.BorderColor = System.Drawing.Color.LightBlue;
            this.b_editsez.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_editsez.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_editsez.Image = global::Quatania.PaletteHyd.Properties.Resources.EDITSEZ;
            this.b_editsez.Location = new System.Drawing.Point(127, 28);
            this.b_editsez.Name = "b_editsez";
            this.b_editsez.Size = new System.Drawing.Size(120, 40);
            this.b_editsez.TabIndex = 1;
            this.b_editsez.Text = "Edita sezione";
            this.b_editsez.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_editsez.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_editsez.UseVisualStyleBackColor = false;
            // 
            // b_creasez
            // 
            this.b_creasez.BackColor = System.Drawing.Color.LightBlue;
            this.b_creasez.FlatAppearance.BorderColor = System.Drawing.Color.LightBlue;
            this.b_creasez.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_creasez.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_creasez.ForeColor = System.Drawing.Color.Black;
            this.b_creasez.Image = global::Quatania.PaletteHyd.Properties.Resources.CREASEZ;
            this.b_creasez.Location = new System.Drawing.Point(3, 28);
            this.b_creasez.Name = "b_creasez";
            this.b_creasez.Size = new System.Drawing.Size(118, 40);
            this.b_creasez.TabIndex = 1;
            this.b_creasez.Text = "Crea sezione";
            this.b_creasez.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.b_creasez.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.b_creasez.UseVisualStyleBackColor = false;
            // 
            // b_cdvsmu
            // 
            this.b_cdvsmu.BackColor = System.Drawing.Color.LightBlue;
            this.b_cdvsmu.FlatAppearance.BorderColor = System.Drawing.Color.LightBlue;
            this.b_cdvsmu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cdvsmu.Image = global::Quatania.PaletteHyd.Properties.Resources.cdvsmu;
            this.b_cdvsmu.Location = new System.Drawing.Point(3, 584);
            this.b_cdvsmu.Name = "b_cdvsmu";
            this.b_cdvsmu.Size = new System.Drawing.Size(118, 25);
            this.b_cdvsmu.TabIndex = 1;
            this.b_cdvsmu.Text = "Moto uniforme";
            this.b_cdvsmu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_cdvsmu.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_cdvsmu.UseVisualStyleBackColor = false;
            // 
            // b_cdlamina
            // 
            this.b_cdlamina.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.b_cdlamina.BackColor = System.Drawing.Color.LightBlue;
            this.b_cdlamina.FlatAppearance.BorderColor = System.Drawing.Color.LightBlue;
            this.b_cdlamina.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cdlamina.Image = global::Quatania.PaletteHyd.Properties.Resources.cdlamina;
            this.b_cdlamina.Location = new System.Drawing.Point(127, 584);
            this.b_cdlamina.Name = "b_cdlamina";
            this.b_cdlamina.Size = new System.Drawing.Size(120, 25);
            this.b_cdlamina.TabIndex = 1;
            this.b_cdlamina.Text = "Laminazione";
            this.b_cdlamina.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_cdlamina.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_cdlamina.UseVisualStyleBackColor = false;
            // 
            // b_ipso
            // 
            this.b_ipso.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.b_ipso.BackColor = System.Drawing.Color.LightBlue;
            this.b_ipso.FlatAppearance.BorderColor = System.Drawing.Color.LightBlue;
            this.b_ipso.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_ipso.Location = new System.Drawing.Point(3, 618);
            this.b_ipso.Name = "b_ipso";
            this.b_ipso.Size = new System.Drawing.Size(244, 25);
            this.b_ipso.TabIndex = 1;
            this.b_ipso.Text = "Curva Ipsografica";
            this.b_ipso.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_ipso.UseVisualStyleBackColor = false;
            // 
            // CDPaletteWatershed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.gb_HR);
            this.Controls.Add(this.b_cdlamina);
            this.Controls.Add(this.b_cdvsmu);
            this.Controls.Add(this.b_ipso);
            this.Controls.Add(this.gb_HH);
            this.Controls.Add(this.gb_analisiDTM);
            this.Controls.Add(this.b_runoff);
            this.Controls.Add(this.b_horton);
            this.Controls.Add(this.gb_analisiDEM);
            this.Controls.Add(this.gb_pluvio);
            this.Controls.Add(this.b_editsez);
            this.Controls.Add(this.b_creasez);
            this.Controls.Add(this.toolStripUp);
            this.Name = "CDPaletteWatershed";
            this.Size = new System.Drawing.Size(250, 655);
            this.toolStripUp.ResumeLayout(false);
            this.toolStripUp.PerformLayout();
            this.gb_pluvio.ResumeLayout(false);
            this.gb_analisiDEM.ResumeLayout(false);
            this.gb_analisiDTM.ResumeLayout(false);
            this.gb_HR.ResumeLayout(false);
            this.gb_HH.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Designer-created controls; LaunchCommand_Click and SetTooltip refer to the buttons
        /// directly by these fields, so a button added in the designer needs entries in both
        /// methods.
        /// </summary>
        private System.Windows.Forms.GroupBox gb_pluvio;
        private System.Windows.Forms.Button b_lognorm;
        private System.Windows.Forms.Button b_gumbel;
        private System.Windows.Forms.GroupBox gb_analisiDEM;
        private System.Windows.Forms.Button b_cdwgat;
        private System.Windows.Forms.GroupBox gb_analisiDTM;
        private System.Windows.Forms.Button b_starhler;
        private System.Windows.Forms.Button b_indbac;
        private System.Windows.Forms.Button b_anbac;
        private System.Windows.Forms.Button b_horton;
        private System.Windows.Forms.Button b_runoff;
        private System.Windows.Forms.GroupBox gb_HR;
        private System.Windows.Forms.Button b_imphr;
        private System.Windows.Forms.Button b_esphr;
        private System.Windows.Forms.Button b_vhrsez;
        private System.Windows.Forms.Button b_defasta;
        private System.Windows.Forms.Button b_copyws;
        private System.Windows.Forms.GroupBox gb_HH;
        private System.Windows.Forms.Button b_cdhmsedit;
        private System.Windows.Forms.Button b_cdhmslink;
        private System.Windows.Forms.Button b_cdhmsexp;
        private System.Windows.Forms.Button b_cdvsmu;
        private System.Windows.Forms.Button b_cdlamina;
        private System.Windows.Forms.Button b_ipso;
        private System.Windows.Forms.Button b_editsez;
        private System.Windows.Forms.Button b_creasez;
    }
}
