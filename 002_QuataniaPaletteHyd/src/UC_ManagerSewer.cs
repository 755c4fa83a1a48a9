/*
 * A palette panel whose buttons each queue one command string on the AutoCAD document it was
 * given. The constructor builds the layout and sets the tooltips. It then translates the captions,
 * attaches all eleven buttons to one shared click handler and applies the palette colours.
 * LaunchCommand_Click picks the command from the clicked button, and SendCommandLine sends it to
 * the stored document.
 */
using Autodesk.AutoCAD.ApplicationServices;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quatania.PaletteHyd;

public class UC_ManagerSewer : UserControl
{
    /// <summary>
    /// Supplies translated text for the tooltips and for the control captions.
    /// </summary>
    private TranslationManager diz;

    /// <summary>
    /// Document that receives the commands; when null, a click only moves the cursor.
    /// </summary>
    private Autodesk.AutoCAD.ApplicationServices.Document dwg;

    private System.ComponentModel.IContainer components = null;

    private TableLayoutPanel tlp;

    private Button b_lognorm;

    private Button b_gumb;

    private Button b_cdsewutils;

    private Button b_cdiosew;

    private Label label2;

    private Label label3;

    private Button b_cdcomputosew;

    private Button b_cdtablesew;

    private Button b_cdscalasew;

    private Button b_cdppsew;

    private Button b_cdprofsew;
    private Button b_disprof;
    private System.Windows.Forms.Button b_quotapro;

    /// <summary>
    /// One ToolTip instance shared by every button, configured in the constructor.
    /// </summary>
    private ToolTip tt = new ToolTip();
    private Label label1;

    public UC_ManagerSewer(TranslationManager _diz, Autodesk.AutoCAD.ApplicationServices.Document _dwg)
    {
        // Must run first, because every following line uses controls that are only created here.
        InitializeComponent();
        diz = _diz;
        dwg = _dwg;
        tt.InitialDelay = 500;
        tt.IsBalloon = false;
        SetTooltip();
        // Replaces the Italian default captions set by the designer with the translated ones.
        TranslateForm.Translate(base.Controls, diz);
        b_cdiosew.Click += new EventHandler(LaunchCommand_Click);
        b_cdsewutils.Click += new EventHandler(LaunchCommand_Click);
        b_cdcomputosew.Click += new EventHandler(LaunchCommand_Click);
        b_cdtablesew.Click += new EventHandler(LaunchCommand_Click);
        b_cdscalasew.Click += new EventHandler(LaunchCommand_Click);
        b_cdppsew.Click += new EventHandler(LaunchCommand_Click);
        b_cdprofsew.Click += new EventHandler(LaunchCommand_Click);
        b_disprof.Click += new EventHandler(LaunchCommand_Click);
        b_quotapro.Click += new EventHandler(LaunchCommand_Click);
        b_gumb.Click += new EventHandler(LaunchCommand_Click);
        b_lognorm.Click += new EventHandler(LaunchCommand_Click);
        // Palette colours from CDPaletteCommand override the LightBlue set in InitializeComponent.
        tlp.BackColor = CDPaletteCommand.BgColor3;
        Color bgButtonColor = CDPaletteCommand.BgButtonColor;
        b_cdiosew.BackColor = bgButtonColor;
        b_cdsewutils.BackColor = bgButtonColor;
        b_cdcomputosew.BackColor = bgButtonColor;
        b_cdtablesew.BackColor = bgButtonColor;
        b_cdscalasew.BackColor = bgButtonColor;
        b_cdppsew.BackColor = bgButtonColor;
        b_cdprofsew.BackColor = bgButtonColor;
        b_disprof.BackColor = bgButtonColor;
        b_disprof.BackColor = bgButtonColor;
        b_quotapro.BackColor = bgButtonColor;
        b_gumb.BackColor = bgButtonColor;
        this.b_lognorm.BackColor = bgButtonColor;
    }

    /// <summary>
    /// Compares the sender by reference against each button, and the first match sends its command.
    /// A sender that matches no button sends nothing.
    /// </summary>
    private void LaunchCommand_Click(object? sender, EventArgs e)
    {
        // Moves the pointer one panel width to the right, e.g. width 318 and cursor (100, 200)
        // become (418, 200).
        Cursor.Position = new Point(Cursor.Position.X + base.Width, Cursor.Position.Y);
        if (sender == b_cdiosew)
        {
            SendCommandLine("cdiosew\n");
            return;
        }

        if (sender == b_cdsewutils)
        {
            SendCommandLine("cdsewutils\n");
            return;
        }

        if (sender == b_cdcomputosew)
        {
            SendCommandLine("cdcomputosew\n");
            return;
        }

        if (sender == b_cdtablesew)
        {
            SendCommandLine("cdtablesew\n");
            return;
        }

        if (sender == b_cdscalasew)
        {
            SendCommandLine("cdscalasew\n");
            return;
        }

        if (sender == b_cdppsew)
        {
            SendCommandLine("cdppsew\n");
            return;
        }

        if (sender == b_cdprofsew)
        {
            SendCommandLine("cdprofsew\n");
            return;
        }

        if (sender == b_disprof)
        {
            SendCommandLine("disprof\n");
            return;
        }

        if (sender == b_quotapro)
        {
            SendCommandLine("quotapro\n");
            return;
        }

        if (sender == b_gumb)
        {
            SendCommandLine("gumb\n");
            return;
        }

        if (sender == b_lognorm)
        {
            SendCommandLine("lognorm\n");
        }
    }

    /// <summary>
    /// The trailing "\n" in each message acts as Enter, so the command starts. SendStringToExecute
    /// activates the document and does not echo the string on the command line.
    /// </summary>
    private void SendCommandLine(string msg)
    {
        if (dwg != null)
        {
            dwg.SendStringToExecute(msg, true, false, false);
        }
    }

    /// <summary>
    /// The Italian descriptions are the lookup text passed to TrMsg, so changing one changes what
    /// is looked up.
    /// </summary>
    private void SetTooltip()
    {
        tt.SetToolTip(b_cdiosew, diz.TrMsg("Importa/Esporta"));
        tt.SetToolTip(b_cdsewutils, diz.TrMsg("Utilità rete e disegno del modello 3D"));
        tt.SetToolTip(b_cdcomputosew, diz.TrMsg("Computo generale per la rete"));
        tt.SetToolTip(b_cdtablesew, diz.TrMsg("Disegno tabelle dati e risultati"));
        tt.SetToolTip(b_cdscalasew, diz.TrMsg("Scalatura tabelle"));
        tt.SetToolTip(b_cdppsew, diz.TrMsg("Progetto rete su profilo"));
        tt.SetToolTip(b_cdprofsew, diz.TrMsg("Estrazione profilo della rete"));
        tt.SetToolTip(b_disprof, diz.TrMsg("Impaginazione del profilo"));
        tt.SetToolTip(b_quotapro, diz.TrMsg("Quotatura del profilo"));
        tt.SetToolTip(b_gumb, diz.TrMsg("Analisi statistica di Gumbel"));
        tt.SetToolTip(b_lognorm, diz.TrMsg("Analisi statistica Log-Normale"));
    }

    /// <summary>
    /// Disposes the designer container only when disposing and when it exists, then lets the base
    /// class dispose the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a two-column table at 50% each, with ten fixed-height rows totalling 320 pixels.
    /// Section labels span both columns in rows 0, 4 and 7, and row 9 is a 5-pixel spacer.
    /// </summary>
    private void InitializeComponent()
    {
        this.tlp = new System.Windows.Forms.TableLayoutPanel();
        this.b_lognorm = new System.Windows.Forms.Button();
        this.b_gumb = new System.Windows.Forms.Button();
        this.b_cdsewutils = new System.Windows.Forms.Button();
        this.b_cdiosew = new System.Windows.Forms.Button();
        this.label2 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.b_cdcomputosew = new System.Windows.Forms.Button();
        this.b_cdtablesew = new System.Windows.Forms.Button();
        this.b_cdscalasew = new System.Windows.Forms.Button();
        this.b_cdppsew = new System.Windows.Forms.Button();
        this.b_cdprofsew = new System.Windows.Forms.Button();
        this.b_disprof = new System.Windows.Forms.Button();
        this.b_quotapro = new System.Windows.Forms.Button();
        this.label1 = new System.Windows.Forms.Label();
        this.tlp.SuspendLayout();
        this.SuspendLayout();
        this.tlp.ColumnCount = 2;
        this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tlp.Controls.Add(this.b_lognorm, 1, 8);
        this.tlp.Controls.Add(this.b_gumb, 0, 8);
        this.tlp.Controls.Add(this.b_cdsewutils, 1, 1);
        this.tlp.Controls.Add(this.b_cdiosew, 0, 1);
        this.tlp.Controls.Add(this.label2, 0, 4);
        this.tlp.Controls.Add(this.label3, 0, 7);
        this.tlp.Controls.Add(this.b_cdcomputosew, 0, 2);
        this.tlp.Controls.Add(this.b_cdtablesew, 0, 3);
        this.tlp.Controls.Add(this.b_cdscalasew, 1, 3);
        this.tlp.Controls.Add(this.b_cdppsew, 0, 5);
        this.tlp.Controls.Add(this.b_cdprofsew, 1, 5);
        this.tlp.Controls.Add(this.b_disprof, 0, 6);
        this.tlp.Controls.Add(this.b_quotapro, 1, 6);
        this.tlp.Controls.Add(this.label1, 0, 0);
        this.tlp.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tlp.Location = new System.Drawing.Point(0, 0);
        this.tlp.Name = "tlp";
        this.tlp.RowCount = 10;
        this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
        this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
        this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
        this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
        this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
        this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
        this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
        this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
        this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
        this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
        this.tlp.Size = new System.Drawing.Size(318, 321);
        this.tlp.TabIndex = 0;
        this.b_lognorm.BackColor = System.Drawing.Color.LightBlue;
        this.b_lognorm.Dock = System.Windows.Forms.DockStyle.Fill;
        this.b_lognorm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SkyBlue;
        this.b_lognorm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.b_lognorm.Image = global::Quatania.PaletteHyd.Properties.Resources.LOGNORM;
        this.b_lognorm.Location = new System.Drawing.Point(162, 283);
        this.b_lognorm.Name = "b_lognorm";
        this.b_lognorm.Size = new System.Drawing.Size(153, 29);
        this.b_lognorm.TabIndex = 5;
        this.b_lognorm.Text = "Log - Normale";
        this.b_lognorm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.b_lognorm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.b_lognorm.UseVisualStyleBackColor = false;
        this.b_gumb.BackColor = System.Drawing.Color.LightBlue;
        this.b_gumb.Dock = System.Windows.Forms.DockStyle.Fill;
        this.b_gumb.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SkyBlue;
        this.b_gumb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.b_gumb.Image = global::Quatania.PaletteHyd.Properties.Resources.GUMB;
        this.b_gumb.Location = new System.Drawing.Point(3, 283);
        this.b_gumb.Name = "b_gumb";
        this.b_gumb.Size = new System.Drawing.Size(153, 29);
        this.b_gumb.TabIndex = 4;
        this.b_gumb.Text = "Gumbel";
        this.b_gumb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.b_gumb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.b_gumb.UseVisualStyleBackColor = false;
        this.b_cdsewutils.BackColor = System.Drawing.Color.LightBlue;
        this.b_cdsewutils.Dock = System.Windows.Forms.DockStyle.Fill;
        this.b_cdsewutils.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SkyBlue;
        this.b_cdsewutils.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.b_cdsewutils.Image = global::Quatania.PaletteHyd.Properties.Resources.cdsewutils;
        this.b_cdsewutils.Location = new System.Drawing.Point(162, 33);
        this.b_cdsewutils.Name = "b_cdsewutils";
        this.b_cdsewutils.Size = new System.Drawing.Size(153, 44);
        this.b_cdsewutils.TabIndex = 1;
        this.b_cdsewutils.Text = "Utilità e Modello 3D";
        this.b_cdsewutils.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.b_cdsewutils.UseVisualStyleBackColor = false;
        this.b_cdiosew.BackColor = System.Drawing.Color.LightBlue;
        this.b_cdiosew.Dock = System.Windows.Forms.DockStyle.Fill;
        this.b_cdiosew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SkyBlue;
        this.b_cdiosew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.b_cdiosew.Image = global::Quatania.PaletteHyd.Properties.Resources.cdiosew;
        this.b_cdiosew.Location = new System.Drawing.Point(3, 33);
        this.b_cdiosew.Name = "b_cdiosew";
        this.b_cdiosew.Size = new System.Drawing.Size(153, 44);
        this.b_cdiosew.TabIndex = 0;
        this.b_cdiosew.Text = "Importa/Esporta";
        this.b_cdiosew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.b_cdiosew.UseVisualStyleBackColor = false;
        this.label2.AutoSize = true;
        this.tlp.SetColumnSpan(this.label2, 2);
        this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.label2.Location = new System.Drawing.Point(3, 150);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(312, 30);
        this.label2.TabIndex = 7;
        this.label2.Text = "PROFILI";
        this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.label3.AutoSize = true;
        this.tlp.SetColumnSpan(this.label3, 2);
        this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
        this.label3.Location = new System.Drawing.Point(3, 250);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(312, 30);
        this.label3.TabIndex = 8;
        this.label3.Text = "ANALISI PLUVIOMETRICA";
        this.label3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.b_cdcomputosew.BackColor = System.Drawing.Color.LightBlue;
        this.tlp.SetColumnSpan(this.b_cdcomputosew, 2);
        this.b_cdcomputosew.Dock = System.Windows.Forms.DockStyle.Fill;
        this.b_cdcomputosew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SkyBlue;
        this.b_cdcomputosew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.b_cdcomputosew.Image = global::Quatania.PaletteHyd.Properties.Resources.cdcomputosew;
        this.b_cdcomputosew.Location = new System.Drawing.Point(3, 83);
        this.b_cdcomputosew.Name = "b_cdcomputosew";
        this.b_cdcomputosew.Size = new System.Drawing.Size(312, 29);
        this.b_cdcomputosew.TabIndex = 9;
        this.b_cdcomputosew.Text = "Computo generale";
        this.b_cdcomputosew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.b_cdcomputosew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.b_cdcomputosew.UseVisualStyleBackColor = false;
        this.b_cdtablesew.BackColor = System.Drawing.Color.LightBlue;
        this.b_cdtablesew.Dock = System.Windows.Forms.DockStyle.Fill;
        this.b_cdtablesew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SkyBlue;
        this.b_cdtablesew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.b_cdtablesew.Image = global::Quatania.PaletteHyd.Properties.Resources.cdtablesew;
        this.b_cdtablesew.Location = new System.Drawing.Point(3, 118);
        this.b_cdtablesew.Name = "b_cdtablesew";
        this.b_cdtablesew.Size = new System.Drawing.Size(153, 29);
        this.b_cdtablesew.TabIndex = 10;
        this.b_cdtablesew.Text = "Disegna Tabelle";
        this.b_cdtablesew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.b_cdtablesew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.b_cdtablesew.UseVisualStyleBackColor = false;
        this.b_cdscalasew.BackColor = System.Drawing.Color.LightBlue;
        this.b_cdscalasew.Dock = System.Windows.Forms.DockStyle.Fill;
        this.b_cdscalasew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SkyBlue;
        this.b_cdscalasew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.b_cdscalasew.Image = global::Quatania.PaletteHyd.Properties.Resources.cdscalesew;
        this.b_cdscalasew.Location = new System.Drawing.Point(162, 118);
        this.b_cdscalasew.Name = "b_cdscalasew";
        this.b_cdscalasew.Size = new System.Drawing.Size(153, 29);
        this.b_cdscalasew.TabIndex = 11;
        this.b_cdscalasew.Text = "Scala Tabelle";
        this.b_cdscalasew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.b_cdscalasew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.b_cdscalasew.UseVisualStyleBackColor = false;
        this.b_cdppsew.BackColor = System.Drawing.Color.LightBlue;
        this.b_cdppsew.Dock = System.Windows.Forms.DockStyle.Fill;
        this.b_cdppsew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SkyBlue;
        this.b_cdppsew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.b_cdppsew.Image = global::Quatania.PaletteHyd.Properties.Resources.cdppsew;
        this.b_cdppsew.Location = new System.Drawing.Point(3, 183);
        this.b_cdppsew.Name = "b_cdppsew";
        this.b_cdppsew.Size = new System.Drawing.Size(153, 29);
        this.b_cdppsew.TabIndex = 12;
        this.b_cdppsew.Text = "Progetto su Profilo";
        this.b_cdppsew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.b_cdppsew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.b_cdppsew.UseVisualStyleBackColor = false;
        this.b_cdprofsew.BackColor = System.Drawing.Color.LightBlue;
        this.b_cdprofsew.Dock = System.Windows.Forms.DockStyle.Fill;
        this.b_cdprofsew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SkyBlue;
        this.b_cdprofsew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.b_cdprofsew.Image = global::Quatania.PaletteHyd.Properties.Resources.cdprofsew;
        this.b_cdprofsew.Location = new System.Drawing.Point(162, 183);
        this.b_cdprofsew.Name = "b_cdprofsew";
        this.b_cdprofsew.Size = new System.Drawing.Size(153, 29);
        this.b_cdprofsew.TabIndex = 13;
        this.b_cdprofsew.Text = "Estrai profilo rete";
        this.b_cdprofsew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.b_cdprofsew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.b_cdprofsew.UseVisualStyleBackColor = false;
        this.b_disprof.BackColor = System.Drawing.Color.LightBlue;
        this.b_disprof.Dock = System.Windows.Forms.DockStyle.Fill;
        this.b_disprof.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SkyBlue;
        this.b_disprof.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.b_disprof.Image = global::Quatania.PaletteHyd.Properties.Resources.DISPROF;
        this.b_disprof.Location = new System.Drawing.Point(3, 218);
        this.b_disprof.Name = "b_disprof";
        this.b_disprof.Size = new System.Drawing.Size(153, 29);
        this.b_disprof.TabIndex = 14;
        this.b_disprof.Text = "Impagina profilo";
        this.b_disprof.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.b_disprof.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.b_disprof.UseVisualStyleBackColor = false;
        this.b_quotapro.BackColor = System.Drawing.Color.LightBlue;
        this.b_quotapro.Dock = System.Windows.Forms.DockStyle.Fill;
        this.b_quotapro.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SkyBlue;
        this.b_quotapro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.b_quotapro.Image = global::Quatania.PaletteHyd.Properties.Resources.QUOTAPRO;
        this.b_quotapro.Location = new System.Drawing.Point(162, 218);
        this.b_quotapro.Name = "b_quotapro";
        this.b_quotapro.Size = new System.Drawing.Size(153, 29);
        this.b_quotapro.TabIndex = 15;
        this.b_quotapro.Text = "Quota profilo";
        this.b_quotapro.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.b_quotapro.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.b_quotapro.UseVisualStyleBackColor = false;
        this.label1.AutoSize = true;
        this.tlp.SetColumnSpan(this.label1, 2);
        this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.label1.Location = new System.Drawing.Point(3, 0);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(312, 30);
        this.label1.TabIndex = 16;
        this.label1.Text = "UTILITA\'";
        this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.AliceBlue;
        base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        base.Controls.Add(this.tlp);
        base.Name = "UC_ManagerSewer";
        base.Size = new System.Drawing.Size(318, 321);
        this.tlp.ResumeLayout(false);
        this.tlp.PerformLayout();
        this.ResumeLayout(false);

    }
}
