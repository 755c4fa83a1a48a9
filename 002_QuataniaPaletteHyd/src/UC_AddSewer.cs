/*
 * Builds a palette panel whose buttons each queue a drawing command on an AutoCAD document, and
 * some of them also empty lists that the caller passed in. The constructor keeps the document, the
 * translation manager and five caller-owned lists, then sets tooltips, translates the controls,
 * routes every button's Click to one handler and applies the palette colors. LaunchCommand_Click
 * picks the command string by comparing the sender with each button field and passes it to
 * SendCommandLine. Because the lists are held by reference, clearing them here empties the
 * caller's own list objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Quatania;
using SwmmEngine;

namespace Quatania.PaletteHyd
{
    public class UC_AddSewer : UserControl
    {
        /// <summary>
        /// Source of the translated tooltip texts and of the control texts passed to
        /// TranslateForm.Translate.
        /// </summary>
        private TranslationManager diz;
        /// <summary>
        /// Shared ToolTip for every button, configured in the constructor with a 250 ms initial
        /// delay.
        /// </summary>
        private ToolTip tt = new ToolTip();
        private IContainer components;
        private TableLayoutPanel tlp;
        private Button b_cdcf;
        private Button b_curve;
        private Button b_tserie;
        private Button b_subc;
        private Button b_gage;
        private Label l_nodi;
        private Label l_rami;
        private Button b_cond;
        private Button b_junc;
        private Button b_stor;
        private Button b_pump;
        private Button b_weir;
        private Label l_idrologia;
        private Label l_serie;
        /// <summary>
        /// Document that receives the commands; when null, clicks send nothing but still move the
        /// pointer and clear lists.
        /// </summary>
        private Document dwg;
        private Button b_tratta;
        // SwmmData fields
        private List<Curve> curves;
        /// <summary>
        /// These are the caller's list instances. b_curve clears curves and transects, b_tserie
        /// clears timSeries, b_gage clears gages, and both b_junc and b_subc clear subc_outlets.
        /// </summary>
        private List<TimeSerie> timSeries;
        private List<string> gages;
        private List<CurveTransects> transects;
        private List<string> subc_outlets;
        private Button b_div;
        private Button b_orif;
        private Button b_outl;

        public UC_AddSewer(
            TranslationManager _diz,
            Autodesk.AutoCAD.ApplicationServices.Document _dwg,
            List<Curve> cur,
            List<CurveTransects> tr,
            List<TimeSerie> ts,
            List<string> _gages,
            List<string> _subc_outlets)
        {
            // This must run first, because the button fields are created here and every later step
            // in the constructor dereferences them.
            this.InitializeComponent();
            // SwmmDat acquisition
            this.diz = _diz;
            this.dwg = _dwg;
            this.curves = cur;
            this.transects = tr;
            this.timSeries = ts;
            this.gages = _gages;
            this.subc_outlets = _subc_outlets;

            // Imposta le proprietà del tool tip
            this.tt.InitialDelay = 250;
            this.tt.IsBalloon = false;
            // diz has to be assigned before this call and the next one, since both read it.
            this.SetTooltip();
            TranslateForm.Translate((Control.ControlCollection)this.Controls, this.diz);
            // Bind di eventi vari....
            this.Paint += new PaintEventHandler(this.Element_Paint);
            // All fourteen buttons share one handler, so a new button needs a subscription here
            // and a matching branch in LaunchCommand_Click.
            this.b_junc.Click += new EventHandler(this.LaunchCommand_Click);
            this.b_cond.Click += new EventHandler(this.LaunchCommand_Click);
            this.b_cdcf.Click += new EventHandler(this.LaunchCommand_Click);
            this.b_div.Click += new EventHandler(this.LaunchCommand_Click);
            this.b_orif.Click += new EventHandler(this.LaunchCommand_Click);
            this.b_outl.Click += new EventHandler(this.LaunchCommand_Click);
            this.b_pump.Click += new EventHandler(this.LaunchCommand_Click);
            this.b_stor.Click += new EventHandler(this.LaunchCommand_Click);
            this.b_weir.Click += new EventHandler(this.LaunchCommand_Click);
            this.b_gage.Click += new EventHandler(this.LaunchCommand_Click);
            this.b_subc.Click += new EventHandler(this.LaunchCommand_Click);
            this.b_tserie.Click += new EventHandler(this.LaunchCommand_Click);
            this.b_curve.Click += new EventHandler(this.LaunchCommand_Click);
            this.b_tratta.Click += new EventHandler(this.LaunchCommand_Click);
            // Setting colori di background...
            this.tlp.BackColor = CDPaletteCommand.BgColor3;
            // This replaces the LightBlue back color given to each button in InitializeComponent;
            // only the labels get the fixed blue text.
            Color c2 = CDPaletteCommand.BgButtonColor;
            Color c8 = Color.Blue;
            this.l_idrologia.ForeColor = c8;
            this.l_nodi.ForeColor = c8;
            this.l_rami.ForeColor = c8;
            this.l_serie.ForeColor = c8;
            // Nodi
            this.b_junc.BackColor = c2;
            this.b_cond.BackColor = c2;
            this.b_cdcf.BackColor = c2;
            this.b_div.BackColor = c2;
            this.b_orif.BackColor = c2;
            this.b_outl.BackColor = c2;
            this.b_pump.BackColor = c2;
            this.b_stor.BackColor = c2;
            this.b_weir.BackColor = c2;
            // Idrologia
            this.b_gage.BackColor = c2;
            this.b_subc.BackColor = c2;
            // Serie
            this.b_tserie.BackColor = c2;
            this.b_tratta.BackColor = c2;
            this.b_curve.BackColor = c2;
        }

        /// <summary>
        /// Draws black rectangle edges around the cells of the button rows so that related buttons
        /// appear boxed.
        /// </summary>
        private void Tlp_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Returns early for columns below 2, for column 6, and for any row other than 1, 3, 4,
            // 6 or 8.
            if (e.Column < 2 || e.Column == 6 || e.Row != 1 && e.Row != 6 && (e.Row != 8 && e.Row != 3) && e.Row != 4)
                return;
            Point location = e.CellBounds.Location;
            Point point1 = new Point(e.CellBounds.Right, e.CellBounds.Top);
            // Rows 3 and 4 make one box: row 3 skips its bottom edge and row 4 skips its top edge.
            // For example, the cell at row 3, column 2 gets a top line and a left line but no
            // bottom line.
            if (e.Row != 4)
                e.Graphics.DrawLine(Pens.Black, location, point1);
            Point point2 = new Point(e.CellBounds.Left, e.CellBounds.Bottom);
            Point point3 = new Point(e.CellBounds.Right, e.CellBounds.Bottom);
            if (e.Row != 3)
                e.Graphics.DrawLine(Pens.Black, point2, point3);
            if (e.Column == 2)
                e.Graphics.DrawLine(Pens.Black, location, point2);
            if (e.Column != 5)
                return;
            e.Graphics.DrawLine(Pens.Black, point1, point3);
        }

        /// <summary>
        /// Repaints reset the control's background to CDPaletteCommand.BgColor, overriding the
        /// AliceBlue set in InitializeComponent.
        /// </summary>
        private void Element_Paint(object sender, PaintEventArgs e)
        {
            if (sender is UserControl)
            {
                (sender as UserControl).BackColor = CDPaletteCommand.BgColor;
            }
            else
            {
                if (!(sender is ToolStripItem))
                    return;
                ToolStripItem toolStripItem = sender as ToolStripItem;
                // The width and height are reduced by 1 so that the right and bottom border lines
                // fall on the last visible pixel, not just outside it.
                ControlPaint.DrawBorder(e.Graphics, new Rectangle(0, 0, toolStripItem.Width - 1, toolStripItem.Height - 1), Color.Black, ButtonBorderStyle.Solid);
            }
        }

        private void LaunchCommand_Click(object sender, EventArgs e)
        {
            // Shifts the pointer right by the panel's width so that it leaves the palette. On a
            // 320-pixel panel, a pointer at x=500 moves to x=820.
            Cursor.Position = new Point(Cursor.Position.X + this.Width, Cursor.Position.Y);
            if (sender == this.b_junc)
            {
                this.SendCommandLine("cdsjunc\n");
                // A new junction empties subc_outlets, and so does a new subcatchment below.
                this.subc_outlets.Clear();
            }
            else if (sender == this.b_stor)
            {
                this.SendCommandLine("cdsstor\n");
            }
            else if (sender == this.b_div)
            {
                this.SendCommandLine("cdsdiv\n");
            }
            else if (sender == this.b_cond)
            {
                this.SendCommandLine("cdscond\n");
            }
            else if (sender == this.b_pump)
            {
                this.SendCommandLine("cdspump\n");
            }
            else if (sender == this.b_weir)
            {
                this.SendCommandLine("cdsweir\n");
            }
            else if (sender == this.b_orif)
            {
                this.SendCommandLine("cdsorif\n");
            }
            else if (sender == this.b_outl)
            {
                this.SendCommandLine("cdsoutl\n");
            }
            else if (sender == this.b_gage)
            {
                this.SendCommandLine("cdsgage\n");
                this.gages.Clear();
            }
            else if (sender == this.b_subc)
            {
                this.SendCommandLine("cdssubc\n");
                this.subc_outlets.Clear();
            }
            else if (sender == this.b_div)
            {
                this.SendCommandLine("cddivcond\n");
            }
            else if (sender == this.b_cdcf)
            {
                this.SendCommandLine("cdcf\n");
            }
            else if (sender == this.b_tratta)
            {
                this.SendCommandLine("cdtrattasew\n");
            }
            else if (sender == this.b_tserie)
            {
                this.SendCommandLine("cdtserie\n");
                this.timSeries.Clear();
            }
            else
            {
                // A sender that matches none of the buttons is ignored.
                if (sender != this.b_curve)
                    return;
                this.SendCommandLine("cdcurve\n");
                this.curves.Clear();
                this.transects.Clear();
            }
        }

        /// <summary>
        /// Each command string ends in a newline, which submits it. SendStringToExecute is called
        /// with activate set to true, wrapUpInactiveDoc set to false and echo set to false. The
        /// command runs later through the document's command queue, not inside this click handler.
        /// </summary>
        private void SendCommandLine(string msg)
        {
            if (!(this.dwg != null))
                return;
            this.dwg.SendStringToExecute(msg, true, false, false);
        }

        /// <summary>
        /// Each tooltip shows whatever diz.TrMsg returns for a fixed Italian key.
        /// </summary>
        private void SetTooltip()
        {
            this.tt.SetToolTip((Control)this.b_junc, this.diz.TrMsg("Aggiungi nodo (junction)"));
            this.tt.SetToolTip((Control)this.b_stor, this.diz.TrMsg("Aggiungi vasca (storage)"));
            this.tt.SetToolTip((Control)this.b_div, this.diz.TrMsg("Aggiungi ripartitore (divider)"));
            this.tt.SetToolTip((Control)this.b_cond, this.diz.TrMsg("Aggiungi condotta (conduit)"));
            this.tt.SetToolTip((Control)this.b_pump, this.diz.TrMsg("Aggiungi pompa (pump)"));
            this.tt.SetToolTip((Control)this.b_weir, this.diz.TrMsg("Aggiugi sfioratore (weir)"));
            this.tt.SetToolTip((Control)this.b_orif, this.diz.TrMsg("Aggiungi scarico di fondo (orifice)"));
            this.tt.SetToolTip((Control)this.b_outl, this.diz.TrMsg("Aggiungi scarico generico (outlet)"));
            this.tt.SetToolTip((Control)this.b_gage, this.diz.TrMsg("Aggiungi pluviometro (gage)"));
            this.tt.SetToolTip((Control)this.b_subc, this.diz.TrMsg("Aggiungi sottobacino (subcatchement)"));
            this.tt.SetToolTip((Control)this.b_tserie, this.diz.TrMsg("Gestione serie temporali"));
            this.tt.SetToolTip((Control)this.b_curve, this.diz.TrMsg("Gestione curve"));
            this.tt.SetToolTip((Control)this.b_cdcf, this.diz.TrMsg("Crea condotta da polilinea 3D"));
            this.tt.SetToolTip((Control)this.b_tratta, this.diz.TrMsg("Crea tratta a partire da un nodo e una polilinea 3D"));
        }

        /// <summary>
        /// Disposes the container created by the designer pattern, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 4-column grid of equal 25% widths and 10 rows. Header rows are 20 px and
        /// button rows are 30 px, with a final 2 px row, giving 232 px in a 240 px panel. Headers
        /// span all 4 columns, wide buttons span 2 columns and icon-only buttons take 1 column.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (UC_AddSewer));
            this.tlp = new TableLayoutPanel();
            this.b_cond = new Button();
            this.b_tratta = new Button();
            this.b_cdcf = new Button();
            this.b_curve = new Button();
            this.b_tserie = new Button();
            this.b_subc = new Button();
            this.b_gage = new Button();
            this.l_nodi = new Label();
            this.l_rami = new Label();
            this.b_junc = new Button();
            this.b_stor = new Button();
            this.b_div = new Button();
            this.b_pump = new Button();
            this.b_weir = new Button();
            this.b_orif = new Button();
            this.b_outl = new Button();
            this.l_idrologia = new Label();
            this.l_serie = new Label();
            this.tlp.SuspendLayout();
            this.SuspendLayout();
            this.tlp.AutoSize = true;
            this.tlp.BackColor = Color.White;
            this.tlp.ColumnCount = 4;
            this.tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            this.tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            this.tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            this.tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            this.tlp.Controls.Add((Control)this.b_cond, 0, 3);
            this.tlp.Controls.Add((Control)this.b_tratta, 3, 3);
            this.tlp.Controls.Add((Control)this.b_cdcf, 2, 3);
            this.tlp.Controls.Add((Control)this.b_curve, 2, 8);
            this.tlp.Controls.Add((Control)this.b_tserie, 0, 8);
            this.tlp.Controls.Add((Control)this.b_subc, 2, 6);
            this.tlp.Controls.Add((Control)this.b_gage, 0, 6);
            this.tlp.Controls.Add((Control)this.l_nodi, 0, 0);
            this.tlp.Controls.Add((Control)this.l_rami, 0, 2);
            this.tlp.Controls.Add((Control)this.b_junc, 0, 1);
            this.tlp.Controls.Add((Control)this.b_stor, 2, 1);
            this.tlp.Controls.Add((Control)this.b_div, 3, 1);
            this.tlp.Controls.Add((Control)this.b_pump, 0, 4);
            this.tlp.Controls.Add((Control)this.b_weir, 1, 4);
            this.tlp.Controls.Add((Control)this.b_orif, 2, 4);
            this.tlp.Controls.Add((Control)this.b_outl, 3, 4);
            this.tlp.Controls.Add((Control)this.l_idrologia, 0, 5);
            this.tlp.Controls.Add((Control)this.l_serie, 0, 7);
            this.tlp.Dock = DockStyle.Fill;
            this.tlp.Location = new Point(0, 0);
            this.tlp.Name = "tlp";
            this.tlp.RowCount = 10;
            this.tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            this.tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            this.tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            this.tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            this.tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            this.tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 2f));
            this.tlp.Size = new Size(320, 240);
            this.tlp.TabIndex = 0;
            this.b_cond.BackColor = Color.LightBlue;
            this.tlp.SetColumnSpan((Control)this.b_cond, 2);
            this.b_cond.Dock = DockStyle.Fill;
            this.b_cond.FlatAppearance.MouseOverBackColor = Color.SkyBlue;
            this.b_cond.FlatStyle = FlatStyle.Flat;
            this.b_cond.Image = (Image)Quatania.PaletteHyd.Properties.Resources.cdscond;
            this.b_cond.Location = new Point(3, 73);
            this.b_cond.Name = "b_cond";
            this.b_cond.Size = new Size(154, 24);
            this.b_cond.TabIndex = 15;
            this.b_cond.Text = "Condotta";
            this.b_cond.TextAlign = ContentAlignment.MiddleRight;
            this.b_cond.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.b_cond.UseVisualStyleBackColor = false;
            this.b_tratta.BackColor = Color.LightBlue;
            this.b_tratta.Dock = DockStyle.Fill;
            this.b_tratta.FlatAppearance.MouseOverBackColor = Color.SkyBlue;
            this.b_tratta.FlatStyle = FlatStyle.Flat;
            this.b_tratta.Image = (Image)Quatania.PaletteHyd.Properties.Resources.cdtrattasew;
            this.b_tratta.Location = new Point(243, 73);
            this.b_tratta.Name = "b_tratta";
            this.b_tratta.Size = new Size(74, 24);
            this.b_tratta.TabIndex = 12;
            this.b_tratta.TextAlign = ContentAlignment.BottomCenter;
            this.b_tratta.UseVisualStyleBackColor = false;
            this.b_cdcf.BackColor = Color.LightBlue;
            this.b_cdcf.Dock = DockStyle.Fill;
            this.b_cdcf.FlatAppearance.MouseOverBackColor = Color.SkyBlue;
            this.b_cdcf.FlatStyle = FlatStyle.Flat;
            this.b_cdcf.Image = (Image)Quatania.PaletteHyd.Properties.Resources.cdcf;
            this.b_cdcf.Location = new Point(163, 73);
            this.b_cdcf.Name = "b_cdcf";
            this.b_cdcf.Size = new Size(74, 24);
            this.b_cdcf.TabIndex = 11;
            this.b_cdcf.TextAlign = ContentAlignment.BottomCenter;
            this.b_cdcf.TextImageRelation = TextImageRelation.ImageAboveText;
            this.b_cdcf.UseVisualStyleBackColor = false;
            this.b_curve.BackColor = Color.LightBlue;
            this.tlp.SetColumnSpan((Control)this.b_curve, 2);
            this.b_curve.Dock = DockStyle.Fill;
            this.b_curve.FlatAppearance.MouseOverBackColor = Color.SkyBlue;
            this.b_curve.FlatStyle = FlatStyle.Flat;
            this.b_curve.Image = componentResourceManager.GetObject("b_curve.Image") as Image;
            this.b_curve.Location = new Point(163, 203);
            this.b_curve.Name = "b_curve";
            this.b_curve.Size = new Size(154, 24);
            this.b_curve.TabIndex = 10;
            this.b_curve.Text = "Curve";
            this.b_curve.TextAlign = ContentAlignment.MiddleRight;
            this.b_curve.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.b_curve.UseVisualStyleBackColor = false;
            this.b_tserie.BackColor = Color.LightBlue;
            this.tlp.SetColumnSpan((Control)this.b_tserie, 2);
            this.b_tserie.Dock = DockStyle.Fill;
            this.b_tserie.FlatAppearance.MouseOverBackColor = Color.SkyBlue;
            this.b_tserie.FlatStyle = FlatStyle.Flat;
            this.b_tserie.Image = componentResourceManager.GetObject("b_tserie.Image") as Image;
            this.b_tserie.Location = new Point(3, 203);
            this.b_tserie.Name = "b_tserie";
            this.b_tserie.Size = new Size(154, 24);
            this.b_tserie.TabIndex = 9;
            this.b_tserie.Text = "Serie temporali";
            this.b_tserie.TextAlign = ContentAlignment.MiddleRight;
            this.b_tserie.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.b_tserie.UseVisualStyleBackColor = false;
            this.b_subc.BackColor = Color.LightBlue;
            this.tlp.SetColumnSpan((Control)this.b_subc, 2);
            this.b_subc.Dock = DockStyle.Fill;
            this.b_subc.FlatAppearance.MouseOverBackColor = Color.SkyBlue;
            this.b_subc.FlatStyle = FlatStyle.Flat;
            this.b_subc.Image = (Image)Quatania.PaletteHyd.Properties.Resources.cdssubc;
            this.b_subc.Location = new Point(163, 153);
            this.b_subc.Name = "b_subc";
            this.b_subc.Size = new Size(154, 24);
            this.b_subc.TabIndex = 8;
            this.b_subc.Text = "Bacino";
            this.b_subc.TextAlign = ContentAlignment.MiddleRight;
            this.b_subc.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.b_subc.UseVisualStyleBackColor = false;
            this.b_gage.BackColor = Color.LightBlue;
            this.tlp.SetColumnSpan((Control)this.b_gage, 2);
            this.b_gage.Dock = DockStyle.Fill;
            this.b_gage.FlatAppearance.MouseOverBackColor = Color.SkyBlue;
            this.b_gage.FlatStyle = FlatStyle.Flat;
            this.b_gage.Image = (Image)Quatania.PaletteHyd.Properties.Resources.cdsgage;
            this.b_gage.Location = new Point(3, 153);
            this.b_gage.Name = "b_gage";
            this.b_gage.Size = new Size(154, 24);
            this.b_gage.TabIndex = 7;
            this.b_gage.Text = "Pluviometro";
            this.b_gage.TextAlign = ContentAlignment.MiddleRight;
            this.b_gage.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.b_gage.UseVisualStyleBackColor = false;
            this.l_nodi.AutoSize = true;
            this.tlp.SetColumnSpan((Control)this.l_nodi, 4);
            this.l_nodi.Dock = DockStyle.Fill;
            this.l_nodi.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.l_nodi.Location = new Point(3, 0);
            this.l_nodi.Name = "l_nodi";
            this.l_nodi.Size = new Size(314, 20);
            this.l_nodi.TabIndex = 13;
            this.l_nodi.Text = "NODI";
            this.l_nodi.TextAlign = ContentAlignment.BottomCenter;
            this.l_rami.AutoSize = true;
            this.tlp.SetColumnSpan((Control)this.l_rami, 4);
            this.l_rami.Dock = DockStyle.Fill;
            this.l_rami.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.l_rami.Location = new Point(3, 50);
            this.l_rami.Name = "l_rami";
            this.l_rami.Size = new Size(314, 20);
            this.l_rami.TabIndex = 14;
            this.l_rami.Text = "RAMI";
            this.l_rami.TextAlign = ContentAlignment.BottomCenter;
            this.b_junc.BackColor = Color.LightBlue;
            this.tlp.SetColumnSpan((Control)this.b_junc, 2);
            this.b_junc.Dock = DockStyle.Fill;
            this.b_junc.FlatAppearance.MouseOverBackColor = Color.SkyBlue;
            this.b_junc.FlatStyle = FlatStyle.Flat;
            this.b_junc.Image = (Image)Quatania.PaletteHyd.Properties.Resources.cdsjunc;
            this.b_junc.Location = new Point(3, 23);
            this.b_junc.Name = "b_junc";
            this.b_junc.Size = new Size(154, 24);
            this.b_junc.TabIndex = 16;
            this.b_junc.Text = "Nodo";
            this.b_junc.TextAlign = ContentAlignment.MiddleRight;
            this.b_junc.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.b_junc.UseVisualStyleBackColor = false;
            this.b_stor.BackColor = Color.LightBlue;
            this.b_stor.Dock = DockStyle.Fill;
            this.b_stor.FlatAppearance.MouseOverBackColor = Color.SkyBlue;
            this.b_stor.FlatStyle = FlatStyle.Flat;
            this.b_stor.Image = (Image)Quatania.PaletteHyd.Properties.Resources.cdsstor;
            this.b_stor.Location = new Point(163, 23);
            this.b_stor.Name = "b_stor";
            this.b_stor.Size = new Size(74, 24);
            this.b_stor.TabIndex = 17;
            this.b_stor.TextAlign = ContentAlignment.MiddleRight;
            this.b_stor.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.b_stor.UseVisualStyleBackColor = false;
            this.b_div.BackColor = Color.LightBlue;
            this.b_div.Dock = DockStyle.Fill;
            this.b_div.FlatAppearance.MouseOverBackColor = Color.SkyBlue;
            this.b_div.FlatStyle = FlatStyle.Flat;
            this.b_div.Image = (Image)Quatania.PaletteHyd.Properties.Resources.cdsdiv;
            this.b_div.Location = new Point(243, 23);
            this.b_div.Name = "b_div";
            this.b_div.Size = new Size(74, 24);
            this.b_div.TabIndex = 18;
            this.b_div.UseVisualStyleBackColor = false;
            this.b_pump.BackColor = Color.LightBlue;
            this.b_pump.Dock = DockStyle.Fill;
            this.b_pump.FlatAppearance.MouseOverBackColor = Color.SkyBlue;
            this.b_pump.FlatStyle = FlatStyle.Flat;
            this.b_pump.Image = (Image)Quatania.PaletteHyd.Properties.Resources.cdspump;
            this.b_pump.Location = new Point(3, 103);
            this.b_pump.Name = "b_pump";
            this.b_pump.Size = new Size(74, 24);
            this.b_pump.TabIndex = 19;
            this.b_pump.UseVisualStyleBackColor = false;
            this.b_weir.BackColor = Color.LightBlue;
            this.b_weir.Dock = DockStyle.Fill;
            this.b_weir.FlatAppearance.MouseOverBackColor = Color.SkyBlue;
            this.b_weir.FlatStyle = FlatStyle.Flat;
            this.b_weir.Image = (Image)Quatania.PaletteHyd.Properties.Resources.cdsweir;
            this.b_weir.Location = new Point(83, 103);
            this.b_weir.Name = "b_weir";
            this.b_weir.Size = new Size(74, 24);
            this.b_weir.TabIndex = 20;
            this.b_weir.UseVisualStyleBackColor = false;
            this.b_orif.BackColor = Color.LightBlue;
            this.b_orif.Dock = DockStyle.Fill;
            this.b_orif.FlatAppearance.MouseOverBackColor = Color.SkyBlue;
            this.b_orif.FlatStyle = FlatStyle.Flat;
            this.b_orif.Image = (Image)Quatania.PaletteHyd.Properties.Resources.cdsorif;
            this.b_orif.Location = new Point(163, 103);
            this.b_orif.Name = "b_orif";
            this.b_orif.Size = new Size(74, 24);
            this.b_orif.TabIndex = 21;
            this.b_orif.UseVisualStyleBackColor = false;
            this.b_outl.BackColor = Color.LightBlue;
            this.b_outl.Dock = DockStyle.Fill;
            this.b_outl.FlatAppearance.MouseOverBackColor = Color.SkyBlue;
            this.b_outl.FlatStyle = FlatStyle.Flat;
            this.b_outl.Image = (Image)Quatania.PaletteHyd.Properties.Resources.cdsoutl;
            this.b_outl.Location = new Point(243, 103);
            this.b_outl.Name = "b_outl";
            this.b_outl.Size = new Size(74, 24);
            this.b_outl.TabIndex = 22;
            this.b_outl.UseVisualStyleBackColor = false;
            this.l_idrologia.AutoSize = true;
            this.tlp.SetColumnSpan((Control)this.l_idrologia, 4);
            this.l_idrologia.Dock = DockStyle.Fill;
            this.l_idrologia.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.l_idrologia.Location = new Point(3, 130);
            this.l_idrologia.Name = "l_idrologia";
            this.l_idrologia.Size = new Size(314, 20);
            this.l_idrologia.TabIndex = 23;
            this.l_idrologia.Text = "IDROLOGIA";
            this.l_idrologia.TextAlign = ContentAlignment.BottomCenter;
            this.l_serie.AutoSize = true;
            this.tlp.SetColumnSpan((Control)this.l_serie, 4);
            this.l_serie.Dock = DockStyle.Fill;
            this.l_serie.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.l_serie.Location = new Point(3, 180);
            this.l_serie.Name = "l_serie";
            this.l_serie.Size = new Size(314, 20);
            this.l_serie.TabIndex = 24;
            this.l_serie.Text = "SERIE e CURVE";
            this.l_serie.TextAlign = ContentAlignment.BottomCenter;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.AliceBlue;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add((Control)this.tlp);
            this.Name = "UC_AddSewer";
            this.Size = new Size(320, 240);
            this.tlp.ResumeLayout(false);
            this.tlp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
