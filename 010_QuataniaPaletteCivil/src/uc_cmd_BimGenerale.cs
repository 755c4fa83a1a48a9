/*
 * Builds a panel of icon buttons in a two-column table and turns each click into a fixed command
 * string, such as "cdbimvol\n", handed to the host through LaunchCommandCallBack. The constructor
 * builds the layout, attaches one click handler per named button, replaces each caption with the
 * result of TranslationManager.TrMsg, then passes every Button in the table to
 * ButtonHelper.Define. The host must assign LaunchCommandCallBack before the user clicks, because
 * each handler invokes it without a null check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quatania.PaletteCivil;

public class uc_cmd_BimGenerale : UserControl
{
    /// <summary>
    /// Receives the command text exactly as built by a handler, trailing newline included.
    /// </summary>
    public delegate void LaunchCommandDelegate(string cmd);

    public delegate void ZoomTrDelegate();

    /// <summary>
    /// Invoked directly by every click handler, so if it is still null when a button is clicked, a
    /// NullReferenceException is thrown.
    /// </summary>
    public LaunchCommandDelegate LaunchCommandCallBack;

    public ZoomTrDelegate ZoomTrCallBack;

    private IContainer components;

    private TableLayoutPanel tbl_cmd;

    private Button b_cd3dobj;

    private Button b_cdbimpqman;

    private Button b_cddef3dobj;

    private Button b_cdinsert3dobj;

    private Button b_cdbimpqset;

    private Button b_cdbimclas;

    private Button b_cdbimmat;

    private Button b_cdbimvol;

    private Button b_cddef3dobjs;

    private Button b_cdsweepsez;

    private Button b_cdbimset;

    private Button b_cdbimspaces;

    private Button button3;

    private Button button2;

    private Button b_cdbimsign;

    private Button b_cdbimagg;

    /// <summary>
    /// InitializeComponent must run first because it creates the buttons that the following lines
    /// subscribe to and relabel; each caption set in the designer is passed to TrMsg and replaced
    /// by the returned text.
    /// </summary>
    public uc_cmd_BimGenerale(TranslationManager diz)
    {
        InitializeComponent();
        b_cd3dobj.Click += B_cd3dobj_Click;
        b_cdbimclas.Click += B_cdbimclas_Click;
        b_cdbimmat.Click += B_cdbimmat_Click;
        b_cdbimpqman.Click += B_cdbimpqman_Click;
        b_cdbimpqset.Click += B_cdbimpqset_Click;
        b_cdbimvol.Click += B_cdbimvol_Click;
        b_cddef3dobj.Click += B_cddef3dobj_Click;
        b_cddef3dobjs.Click += B_cddef3dobjs_Click;
        b_cdinsert3dobj.Click += B_cdinsert3dobj_Click;
        b_cdsweepsez.Click += B_cdsweepsez_Click;
        b_cdbimset.Click += B_cdbimset_Click;
        b_cdbimspaces.Click += B_cdbimspaces_Click;
        b_cdbimsign.Click += B_cdbimsign_Click;
        b_cdbimagg.Click += B_cdbimagg_Click;
        b_cd3dobj.Text = diz.TrMsg(b_cd3dobj.Text);
        b_cdbimclas.Text = diz.TrMsg(b_cdbimclas.Text);
        b_cdbimmat.Text = diz.TrMsg(b_cdbimmat.Text);
        b_cdbimpqman.Text = diz.TrMsg(b_cdbimpqman.Text);
        b_cdbimpqset.Text = diz.TrMsg(b_cdbimpqset.Text);
        b_cdbimvol.Text = diz.TrMsg(b_cdbimvol.Text);
        b_cddef3dobj.Text = diz.TrMsg(b_cddef3dobj.Text);
        b_cddef3dobjs.Text = diz.TrMsg(b_cddef3dobjs.Text);
        b_cdinsert3dobj.Text = diz.TrMsg(b_cdinsert3dobj.Text);
        b_cdsweepsez.Text = diz.TrMsg(b_cdsweepsez.Text);
        b_cdbimset.Text = diz.TrMsg(b_cdbimset.Text);
        b_cdbimspaces.Text = diz.TrMsg(b_cdbimspaces.Text);
        b_cdbimsign.Text = diz.TrMsg(b_cdbimsign.Text);
        b_cdbimagg.Text = diz.TrMsg(b_cdbimagg.Text);
        // Iterates all controls in the table, so button2 and button3 are also styled, even though
        // they get neither a click handler nor a translated caption.
        foreach (Control control in tbl_cmd.Controls)
        {
            if (control is Button)
            {
                ButtonHelper.Define(control as Button);
            }
        }
    }

    private void B_cddef3dobjs_Click(object sender, EventArgs e)
    {
        // Every handler follows this pattern, sending the command name plus "\n" in a single call,
        // for example "cddef3dobjs\n" from the global-definition button.
        LaunchCommandCallBack("cddef3dobjs\n");
    }

    private void B_cdsweepsez_Click(object sender, EventArgs e)
    {
        LaunchCommandCallBack("cdsweepsez\n");
    }

    private void B_cdinsert3dobj_Click(object sender, EventArgs e)
    {
        LaunchCommandCallBack("cdinsert3dobj\n");
    }

    private void B_cddef3dobj_Click(object sender, EventArgs e)
    {
        LaunchCommandCallBack("cddef3dobj\n");
    }

    private void B_cdbimvol_Click(object sender, EventArgs e)
    {
        LaunchCommandCallBack("cdbimvol\n");
    }

    private void B_cdbimpqset_Click(object sender, EventArgs e)
    {
        LaunchCommandCallBack("cdbimpqset\n");
    }

    private void B_cdbimpqman_Click(object sender, EventArgs e)
    {
        LaunchCommandCallBack("cdbimpqman\n");
    }

    private void B_cdbimmat_Click(object sender, EventArgs e)
    {
        LaunchCommandCallBack("cdbimmat\n");
    }

    private void B_cdbimclas_Click(object sender, EventArgs e)
    {
        LaunchCommandCallBack("cdbimclas\n");
    }

    private void B_cd3dobj_Click(object sender, EventArgs e)
    {
        LaunchCommandCallBack("cd3dobj\n");
    }

    private void B_cdbimset_Click(object sender, EventArgs e)
    {
        LaunchCommandCallBack("cdbimset\n");
    }

    private void B_cdbimspaces_Click(object sender, EventArgs e)
    {
        LaunchCommandCallBack("cdbimspaces\n");
    }

    private void B_cdbimsign_Click(object sender, EventArgs e)
    {
        LaunchCommandCallBack("cdbimsign\n");
    }

    private void B_cdbimagg_Click(object sender, EventArgs e)
    {
        LaunchCommandCallBack("cdbimagg\n");
    }

    /// <summary>
    /// Releases the designer component container only when called from Dispose(true), then lets the
    /// base UserControl dispose its child controls.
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
    /// Lays out a 2-column table where each column takes 50% of the width; the first seven rows
    /// take about 14.29% each and the eighth is an absolute 1 pixel, so the two buttons placed at
    /// column 0, row 7 are 1 pixel tall.
    /// </summary>
    private void InitializeComponent()
    {
        tbl_cmd = new TableLayoutPanel();
        b_cdbimagg = new Button();
        button3 = new Button();
        button2 = new Button();
        b_cdbimsign = new Button();
        b_cdbimpqman = new Button();
        b_cddef3dobj = new Button();
        b_cdsweepsez = new Button();
        b_cdinsert3dobj = new Button();
        b_cdbimpqset = new Button();
        b_cdbimclas = new Button();
        b_cdbimmat = new Button();
        b_cdbimvol = new Button();
        b_cddef3dobjs = new Button();
        b_cd3dobj = new Button();
        b_cdbimset = new Button();
        b_cdbimspaces = new Button();
        tbl_cmd.SuspendLayout();
        SuspendLayout();
        tbl_cmd.ColumnCount = 2;
        tbl_cmd.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
        tbl_cmd.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
        tbl_cmd.Controls.Add(b_cdbimagg, 1, 2);
        tbl_cmd.Controls.Add(button3, 0, 7);
        tbl_cmd.Controls.Add(button2, 0, 7);
        tbl_cmd.Controls.Add(b_cdbimsign, 1, 6);
        tbl_cmd.Controls.Add(b_cdbimpqman, 0, 4);
        tbl_cmd.Controls.Add(b_cddef3dobj, 1, 3);
        tbl_cmd.Controls.Add(b_cdsweepsez, 0, 5);
        tbl_cmd.Controls.Add(b_cdinsert3dobj, 1, 5);
        tbl_cmd.Controls.Add(b_cdbimpqset, 1, 4);
        tbl_cmd.Controls.Add(b_cdbimclas, 1, 1);
        tbl_cmd.Controls.Add(b_cdbimmat, 0, 1);
        tbl_cmd.Controls.Add(b_cdbimvol, 0, 6);
        tbl_cmd.Controls.Add(b_cddef3dobjs, 0, 3);
        tbl_cmd.Controls.Add(b_cd3dobj, 1, 0);
        tbl_cmd.Controls.Add(b_cdbimset, 0, 0);
        tbl_cmd.Controls.Add(b_cdbimspaces, 0, 2);
        tbl_cmd.Dock = DockStyle.Fill;
        tbl_cmd.ForeColor = SystemColors.WindowText;
        tbl_cmd.Location = new Point(0, 0);
        tbl_cmd.Name = "tbl_cmd";
        tbl_cmd.RowCount = 8;
        tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571f));
        tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571f));
        tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571f));
        tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571f));
        tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571f));
        tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571f));
        tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571f));
        tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Absolute, 1f));
        tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
        tbl_cmd.Size = new Size(300, 410);
        tbl_cmd.TabIndex = 0;
        b_cdbimagg.BackColor = Color.White;
        b_cdbimagg.Dock = DockStyle.Fill;
        b_cdbimagg.FlatStyle = FlatStyle.Flat;
        b_cdbimagg.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        b_cdbimagg.ForeColor = SystemColors.WindowText;
        b_cdbimagg.Image = Quatania.PaletteCivil.Properties.Resources.cdbimagg;
        b_cdbimagg.Location = new Point(156, 122);
        b_cdbimagg.Margin = new Padding(6);
        b_cdbimagg.Name = "b_cdbimagg";
        b_cdbimagg.Size = new Size(138, 46);
        b_cdbimagg.TabIndex = 15;
        b_cdbimagg.Text = "Aggregazioni";
        b_cdbimagg.TextAlign = ContentAlignment.BottomCenter;
        b_cdbimagg.TextImageRelation = TextImageRelation.ImageAboveText;
        b_cdbimagg.UseVisualStyleBackColor = false;
        button3.BackColor = Color.White;
        button3.Dock = DockStyle.Fill;
        button3.FlatStyle = FlatStyle.Flat;
        button3.ForeColor = SystemColors.WindowText;
        button3.Image = Quatania.PaletteCivil.Properties.Resources.cdbimvol;
        button3.Location = new Point(153, 409);
        button3.Name = "button3";
        button3.Size = new Size(144, 1);
        button3.TabIndex = 14;
        button3.Text = "STERRI e RIPORTI";
        button3.TextAlign = ContentAlignment.BottomCenter;
        button3.TextImageRelation = TextImageRelation.ImageAboveText;
        button3.UseVisualStyleBackColor = false;
        button2.BackColor = Color.White;
        button2.Dock = DockStyle.Fill;
        button2.FlatStyle = FlatStyle.Flat;
        button2.ForeColor = SystemColors.WindowText;
        button2.Image = Quatania.PaletteCivil.Properties.Resources.cdbimvol;
        button2.Location = new Point(3, 409);
        button2.Name = "button2";
        button2.Size = new Size(144, 1);
        button2.TabIndex = 13;
        button2.Text = "STERRI e RIPORTI";
        button2.TextAlign = ContentAlignment.BottomCenter;
        button2.TextImageRelation = TextImageRelation.ImageAboveText;
        button2.UseVisualStyleBackColor = false;
        b_cdbimsign.BackColor = Color.White;
        b_cdbimsign.Dock = DockStyle.Fill;
        b_cdbimsign.FlatStyle = FlatStyle.Flat;
        b_cdbimsign.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        b_cdbimsign.ForeColor = SystemColors.WindowText;
        b_cdbimsign.Image = Quatania.PaletteCivil.Properties.Resources.sign0;
        b_cdbimsign.Location = new Point(156, 354);
        b_cdbimsign.Margin = new Padding(6);
        b_cdbimsign.Name = "b_cdbimsign";
        b_cdbimsign.Size = new Size(138, 46);
        b_cdbimsign.TabIndex = 12;
        b_cdbimsign.Text = "Segnaletica";
        b_cdbimsign.TextAlign = ContentAlignment.BottomCenter;
        b_cdbimsign.TextImageRelation = TextImageRelation.ImageAboveText;
        b_cdbimsign.UseVisualStyleBackColor = false;
        b_cdbimpqman.BackColor = Color.White;
        b_cdbimpqman.Dock = DockStyle.Fill;
        b_cdbimpqman.FlatStyle = FlatStyle.Flat;
        b_cdbimpqman.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        b_cdbimpqman.ForeColor = SystemColors.WindowText;
        b_cdbimpqman.Image = Quatania.PaletteCivil.Properties.Resources.cdbimpqman;
        b_cdbimpqman.Location = new Point(6, 238);
        b_cdbimpqman.Margin = new Padding(6);
        b_cdbimpqman.Name = "b_cdbimpqman";
        b_cdbimpqman.Size = new Size(138, 46);
        b_cdbimpqman.TabIndex = 1;
        b_cdbimpqman.Text = "Proprietà e Quantità";
        b_cdbimpqman.TextAlign = ContentAlignment.BottomCenter;
        b_cdbimpqman.TextImageRelation = TextImageRelation.ImageAboveText;
        b_cdbimpqman.UseVisualStyleBackColor = false;
        b_cddef3dobj.BackColor = Color.White;
        b_cddef3dobj.Dock = DockStyle.Fill;
        b_cddef3dobj.FlatStyle = FlatStyle.Flat;
        b_cddef3dobj.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        b_cddef3dobj.ForeColor = SystemColors.WindowText;
        b_cddef3dobj.Image = Quatania.PaletteCivil.Properties.Resources.cddef3dobj;
        b_cddef3dobj.Location = new Point(156, 180);
        b_cddef3dobj.Margin = new Padding(6);
        b_cddef3dobj.Name = "b_cddef3dobj";
        b_cddef3dobj.Size = new Size(138, 46);
        b_cddef3dobj.TabIndex = 2;
        b_cddef3dobj.Text = "Definizione singola";
        b_cddef3dobj.TextAlign = ContentAlignment.BottomCenter;
        b_cddef3dobj.TextImageRelation = TextImageRelation.ImageAboveText;
        b_cddef3dobj.UseVisualStyleBackColor = false;
        b_cdsweepsez.BackColor = Color.White;
        b_cdsweepsez.Dock = DockStyle.Fill;
        b_cdsweepsez.FlatStyle = FlatStyle.Flat;
        b_cdsweepsez.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        b_cdsweepsez.ForeColor = SystemColors.WindowText;
        b_cdsweepsez.Image = Quatania.PaletteCivil.Properties.Resources.cdsweepsez;
        b_cdsweepsez.Location = new Point(6, 296);
        b_cdsweepsez.Margin = new Padding(6);
        b_cdsweepsez.Name = "b_cdsweepsez";
        b_cdsweepsez.Size = new Size(138, 46);
        b_cdsweepsez.TabIndex = 5;
        b_cdsweepsez.Text = "Oggetti 3D lineari";
        b_cdsweepsez.TextAlign = ContentAlignment.BottomCenter;
        b_cdsweepsez.TextImageRelation = TextImageRelation.ImageAboveText;
        b_cdsweepsez.UseVisualStyleBackColor = false;
        b_cdinsert3dobj.BackColor = Color.White;
        b_cdinsert3dobj.Dock = DockStyle.Fill;
        b_cdinsert3dobj.FlatStyle = FlatStyle.Flat;
        b_cdinsert3dobj.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        b_cdinsert3dobj.ForeColor = SystemColors.WindowText;
        b_cdinsert3dobj.Image = Quatania.PaletteCivil.Properties.Resources.cdinsert3dobj;
        b_cdinsert3dobj.Location = new Point(156, 296);
        b_cdinsert3dobj.Margin = new Padding(6);
        b_cdinsert3dobj.Name = "b_cdinsert3dobj";
        b_cdinsert3dobj.Size = new Size(138, 46);
        b_cdinsert3dobj.TabIndex = 6;
        b_cdinsert3dobj.Text = "Oggetti 3D puntuali";
        b_cdinsert3dobj.TextAlign = ContentAlignment.BottomCenter;
        b_cdinsert3dobj.TextImageRelation = TextImageRelation.ImageAboveText;
        b_cdinsert3dobj.UseVisualStyleBackColor = false;
        b_cdbimpqset.BackColor = Color.White;
        b_cdbimpqset.Dock = DockStyle.Fill;
        b_cdbimpqset.FlatStyle = FlatStyle.Flat;
        b_cdbimpqset.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        b_cdbimpqset.ForeColor = SystemColors.WindowText;
        b_cdbimpqset.Image = Quatania.PaletteCivil.Properties.Resources.cdbimpqset;
        b_cdbimpqset.Location = new Point(156, 238);
        b_cdbimpqset.Margin = new Padding(6);
        b_cdbimpqset.Name = "b_cdbimpqset";
        b_cdbimpqset.Size = new Size(138, 46);
        b_cdbimpqset.TabIndex = 7;
        b_cdbimpqset.Text = "Assegna/Modifica";
        b_cdbimpqset.TextAlign = ContentAlignment.BottomCenter;
        b_cdbimpqset.TextImageRelation = TextImageRelation.ImageAboveText;
        b_cdbimpqset.UseVisualStyleBackColor = false;
        b_cdbimclas.BackColor = Color.White;
        b_cdbimclas.Dock = DockStyle.Fill;
        b_cdbimclas.FlatStyle = FlatStyle.Flat;
        b_cdbimclas.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        b_cdbimclas.ForeColor = SystemColors.WindowText;
        b_cdbimclas.Image = Quatania.PaletteCivil.Properties.Resources.cdbimclass;
        b_cdbimclas.Location = new Point(156, 64);
        b_cdbimclas.Margin = new Padding(6);
        b_cdbimclas.Name = "b_cdbimclas";
        b_cdbimclas.Size = new Size(138, 46);
        b_cdbimclas.TabIndex = 8;
        b_cdbimclas.Text = "Classificazioni";
        b_cdbimclas.TextAlign = ContentAlignment.BottomCenter;
        b_cdbimclas.TextImageRelation = TextImageRelation.ImageAboveText;
        b_cdbimclas.UseVisualStyleBackColor = false;
        b_cdbimmat.BackColor = Color.White;
        b_cdbimmat.Dock = DockStyle.Fill;
        b_cdbimmat.FlatStyle = FlatStyle.Flat;
        b_cdbimmat.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        b_cdbimmat.ForeColor = SystemColors.WindowText;
        b_cdbimmat.Image = Quatania.PaletteCivil.Properties.Resources.cdbimmat;
        b_cdbimmat.Location = new Point(6, 64);
        b_cdbimmat.Margin = new Padding(6);
        b_cdbimmat.Name = "b_cdbimmat";
        b_cdbimmat.Size = new Size(138, 46);
        b_cdbimmat.TabIndex = 9;
        b_cdbimmat.Text = "Materiali";
        b_cdbimmat.TextAlign = ContentAlignment.BottomCenter;
        b_cdbimmat.TextImageRelation = TextImageRelation.ImageAboveText;
        b_cdbimmat.UseVisualStyleBackColor = false;
        b_cdbimvol.BackColor = Color.White;
        b_cdbimvol.Dock = DockStyle.Fill;
        b_cdbimvol.FlatStyle = FlatStyle.Flat;
        b_cdbimvol.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        b_cdbimvol.ForeColor = SystemColors.WindowText;
        b_cdbimvol.Image = Quatania.PaletteCivil.Properties.Resources.cdbimvol;
        b_cdbimvol.Location = new Point(6, 354);
        b_cdbimvol.Margin = new Padding(6);
        b_cdbimvol.Name = "b_cdbimvol";
        b_cdbimvol.Size = new Size(138, 46);
        b_cdbimvol.TabIndex = 10;
        b_cdbimvol.Text = "Sterri e Riporti";
        b_cdbimvol.TextAlign = ContentAlignment.BottomCenter;
        b_cdbimvol.TextImageRelation = TextImageRelation.ImageAboveText;
        b_cdbimvol.UseVisualStyleBackColor = false;
        b_cddef3dobjs.BackColor = Color.White;
        b_cddef3dobjs.Dock = DockStyle.Fill;
        b_cddef3dobjs.FlatStyle = FlatStyle.Flat;
        b_cddef3dobjs.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        b_cddef3dobjs.ForeColor = SystemColors.WindowText;
        b_cddef3dobjs.Image = Quatania.PaletteCivil.Properties.Resources.cddef3dobjs;
        b_cddef3dobjs.Location = new Point(6, 180);
        b_cddef3dobjs.Margin = new Padding(6);
        b_cddef3dobjs.Name = "b_cddef3dobjs";
        b_cddef3dobjs.Size = new Size(138, 46);
        b_cddef3dobjs.TabIndex = 11;
        b_cddef3dobjs.Text = "Definizione globale";
        b_cddef3dobjs.TextAlign = ContentAlignment.BottomCenter;
        b_cddef3dobjs.TextImageRelation = TextImageRelation.ImageAboveText;
        b_cddef3dobjs.UseVisualStyleBackColor = false;
        b_cd3dobj.BackColor = Color.White;
        b_cd3dobj.Dock = DockStyle.Fill;
        b_cd3dobj.FlatStyle = FlatStyle.Flat;
        b_cd3dobj.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        b_cd3dobj.ForeColor = SystemColors.WindowText;
        b_cd3dobj.Image = Quatania.PaletteCivil.Properties.Resources.cd3dobj;
        b_cd3dobj.Location = new Point(156, 6);
        b_cd3dobj.Margin = new Padding(6);
        b_cd3dobj.Name = "b_cd3dobj";
        b_cd3dobj.Size = new Size(138, 46);
        b_cd3dobj.TabIndex = 0;
        b_cd3dobj.Text = "Progetto -> Oggetti 3D";
        b_cd3dobj.TextAlign = ContentAlignment.BottomCenter;
        b_cd3dobj.TextImageRelation = TextImageRelation.ImageAboveText;
        b_cd3dobj.UseVisualStyleBackColor = false;
        b_cdbimset.BackColor = Color.White;
        b_cdbimset.Dock = DockStyle.Fill;
        b_cdbimset.FlatStyle = FlatStyle.Flat;
        b_cdbimset.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        b_cdbimset.ForeColor = SystemColors.WindowText;
        b_cdbimset.Image = Quatania.PaletteCivil.Properties.Resources.CDBIMSET;
        b_cdbimset.Location = new Point(6, 6);
        b_cdbimset.Margin = new Padding(6);
        b_cdbimset.Name = "b_cdbimset";
        b_cdbimset.Size = new Size(138, 46);
        b_cdbimset.TabIndex = 0;
        b_cdbimset.Text = "Impostazioni";
        b_cdbimset.TextAlign = ContentAlignment.BottomCenter;
        b_cdbimset.TextImageRelation = TextImageRelation.ImageAboveText;
        b_cdbimset.UseVisualStyleBackColor = false;
        b_cdbimspaces.BackColor = Color.White;
        b_cdbimspaces.Dock = DockStyle.Fill;
        b_cdbimspaces.FlatStyle = FlatStyle.Flat;
        b_cdbimspaces.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        b_cdbimspaces.ForeColor = SystemColors.WindowText;
        b_cdbimspaces.Image = Quatania.PaletteCivil.Properties.Resources.cdbimspaces;
        b_cdbimspaces.Location = new Point(6, 122);
        b_cdbimspaces.Margin = new Padding(6);
        b_cdbimspaces.Name = "b_cdbimspaces";
        b_cdbimspaces.Size = new Size(138, 46);
        b_cdbimspaces.TabIndex = 9;
        b_cdbimspaces.Text = "Gestione degli spazi";
        b_cdbimspaces.TextAlign = ContentAlignment.MiddleRight;
        b_cdbimspaces.TextImageRelation = TextImageRelation.ImageAboveText;
        b_cdbimspaces.UseVisualStyleBackColor = false;
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        BorderStyle = BorderStyle.FixedSingle;
        Controls.Add(tbl_cmd);
        Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        Name = "uc_cmd_BimGenerale";
        Size = new Size(300, 410);
        tbl_cmd.ResumeLayout(false);
        ResumeLayout(false);
    }
}
