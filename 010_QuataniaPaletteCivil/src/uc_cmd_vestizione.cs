/*
 * Palette of eight buttons that forward fixed command strings, each ending in a newline, to
 * LaunchCommandCallBack. The constructor builds the layout and wires one handler per button. It
 * then passes every button in the table to ButtonHelper.Define and replaces its caption with the
 * TranslationManager's translation. The manager is used only there and is not kept.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quatania.PaletteCivil.Properties;

#endregion

namespace Quatania.PaletteCivil;

public class uc_cmd_vestizione : UserControl
{
    /// <summary>
    /// Must be set by the host before any click: handlers call Invoke on it directly, so an unset
    /// field throws NullReferenceException.
    /// </summary>
    public LaunchCommandDelegate LaunchCommandCallBack;

    private IContainer components;
    private TableLayoutPanel tbl_cmd;
    private Button b_quotatr;
    private Button b_ettotr;
    private Button b_cdnsez;
    private Button b_generalayout;
    private Button b_creatav;
    private Button b_delettotr;
    private Button b_delquotatr;
    private Button b_cdlabel;

    public uc_cmd_vestizione(TranslationManager diz)
    {
        InitializeComponent();

        b_quotatr.Click += B_quotatr_Click;
        b_creatav.Click += B_creatav_Click;
        b_cdnsez.Click += B_cdnsez_Click;        
        b_ettotr.Click += B_ettotr_Click;
        b_generalayout.Click += B_generalayout_Click;
        b_cdlabel.Click += B_cdlabel_Click;
        b_delettotr.Click += B_delettotr_Click;
        b_delquotatr.Click += B_delquotatr_Click;


        foreach (Control c in tbl_cmd.Controls)
        {
            if (c is Button)
            {
                ButtonHelper.Define(c as Button);
                c.Text = diz.TrMsg(c.Text);
            }
        }
    }

    /// <summary>
    /// The button is named quotatr, but the command it sends is cdqtr.
    /// </summary>
    private void B_quotatr_Click(object sender, EventArgs e)
    {
        LaunchCommandCallBack.Invoke("cdqtr\n");
    }

    private void B_creatav_Click(object sender, EventArgs e)
    {
        LaunchCommandCallBack.Invoke("creatav\n");
    }

    private void B_cdnsez_Click(object sender, EventArgs e)
    {
        LaunchCommandCallBack.Invoke("cdnsez\n");
    }

    private void B_ettotr_Click(object sender, EventArgs e)
    {
        LaunchCommandCallBack.Invoke("ettotr\n");
    }

    private void B_generalayout_Click(object sender, EventArgs e)
    {
        LaunchCommandCallBack.Invoke("generalayout\n");
    }

    private void B_cdlabel_Click(object sender, EventArgs e)
    {
        LaunchCommandCallBack.Invoke("cdlabel\n");
    }


    private void B_delettotr_Click(object sender, EventArgs e)
    {
        LaunchCommandCallBack.Invoke("delettotr\n");
    }

    private void B_delquotatr_Click(object sender, EventArgs e)
    {
        LaunchCommandCallBack.Invoke("delquotatr\n");
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// The table has four equal columns, but every button spans two, so the grid shows as two
    /// columns. Column 0 holds b_quotatr, b_ettotr, b_cdnsez and b_creatav from top to bottom.
    /// Column 2 holds b_delquotatr, b_delettotr, b_cdlabel and b_generalayout in the same rows.
    /// </summary>
    private void InitializeComponent()
    {
        tbl_cmd = new TableLayoutPanel();
        b_generalayout = new Button();
        b_creatav = new Button();
        b_quotatr = new Button();
        b_ettotr = new Button();
        b_cdnsez = new Button();
        b_delettotr = new Button();
        b_cdlabel = new Button();
        b_delquotatr = new Button();
        tbl_cmd.SuspendLayout();
        SuspendLayout();

        // tbl_cmd
        tbl_cmd.ColumnCount = 4;
        tbl_cmd.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
        tbl_cmd.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
        tbl_cmd.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
        tbl_cmd.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
        tbl_cmd.Controls.Add(b_quotatr, 0, 0);
        tbl_cmd.Controls.Add(b_ettotr, 0, 1);
        tbl_cmd.Controls.Add(b_cdnsez, 0, 2);
        tbl_cmd.Controls.Add(b_generalayout, 2, 3);
        tbl_cmd.Controls.Add(b_creatav, 0, 3);
        tbl_cmd.Controls.Add(b_delettotr, 2, 1);
        tbl_cmd.Controls.Add(b_cdlabel, 2, 2);
        tbl_cmd.Controls.Add(b_delquotatr, 2, 0);
        tbl_cmd.Dock = DockStyle.Fill;
        tbl_cmd.ForeColor = SystemColors.WindowText;
        tbl_cmd.Location = new Point(0, 0);
        tbl_cmd.Name = "tbl_cmd";
        tbl_cmd.RowCount = 4;
        tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        tbl_cmd.Size = new Size(300, 280);
        tbl_cmd.TabIndex = 0;

        // b_generalayout
        b_generalayout.BackColor = Color.White;
        tbl_cmd.SetColumnSpan(b_generalayout, 2);
        b_generalayout.Dock = DockStyle.Fill;
        b_generalayout.FlatStyle = FlatStyle.Flat;
        b_generalayout.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        b_generalayout.ForeColor = SystemColors.WindowText;
        b_generalayout.Location = new Point(160, 220);
        b_generalayout.Margin = new Padding(10);
        b_generalayout.Name = "b_generalayout";
        b_generalayout.Size = new Size(130, 50);
        b_generalayout.TabIndex = 4;
        b_generalayout.Text = "Genera Layout";
        b_generalayout.TextImageRelation = TextImageRelation.ImageAboveText;
        b_generalayout.UseVisualStyleBackColor = false;

        // b_creatav
        b_creatav.BackColor = Color.White;
        tbl_cmd.SetColumnSpan(b_creatav, 2);
        b_creatav.Dock = DockStyle.Fill;
        b_creatav.FlatStyle = FlatStyle.Flat;
        b_creatav.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        b_creatav.ForeColor = SystemColors.WindowText;
        b_creatav.Location = new Point(10, 220);
        b_creatav.Margin = new Padding(10);
        b_creatav.Name = "b_creatav";
        b_creatav.Size = new Size(130, 50);
        b_creatav.TabIndex = 5;
        b_creatav.Text = "Contorno tavola";
        b_creatav.TextImageRelation = TextImageRelation.ImageAboveText;
        b_creatav.UseVisualStyleBackColor = false;

        // b_quotatr
        b_quotatr.BackColor = Color.White;
        tbl_cmd.SetColumnSpan(b_quotatr, 2);
        b_quotatr.Dock = DockStyle.Fill;
        b_quotatr.FlatStyle = FlatStyle.Flat;
        b_quotatr.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        b_quotatr.ForeColor = SystemColors.WindowText;
        b_quotatr.Image = Resources.QUOTATR;
        b_quotatr.Location = new Point(10, 10);
        b_quotatr.Margin = new Padding(10);
        b_quotatr.Name = "b_quotatr";
        b_quotatr.Size = new Size(130, 50);
        b_quotatr.TabIndex = 0;
        b_quotatr.Text = "Quota tracciato";
        b_quotatr.TextAlign = ContentAlignment.BottomCenter;
        b_quotatr.TextImageRelation = TextImageRelation.ImageAboveText;
        b_quotatr.UseVisualStyleBackColor = false;

        // b_ettotr
        b_ettotr.BackColor = Color.White;
        tbl_cmd.SetColumnSpan(b_ettotr, 2);
        b_ettotr.Dock = DockStyle.Fill;
        b_ettotr.FlatStyle = FlatStyle.Flat;
        b_ettotr.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        b_ettotr.ForeColor = SystemColors.WindowText;
        b_ettotr.Image = Resources.ETTOTR;
        b_ettotr.Location = new Point(10, 80);
        b_ettotr.Margin = new Padding(10);
        b_ettotr.Name = "b_ettotr";
        b_ettotr.Size = new Size(130, 50);
        b_ettotr.TabIndex = 1;
        b_ettotr.Text = "Ettometriche";
        b_ettotr.TextAlign = ContentAlignment.BottomCenter;
        b_ettotr.TextImageRelation = TextImageRelation.ImageAboveText;
        b_ettotr.UseVisualStyleBackColor = false;

        // b_cdnsez
        b_cdnsez.BackColor = Color.White;
        tbl_cmd.SetColumnSpan(b_cdnsez, 2);
        b_cdnsez.Dock = DockStyle.Fill;
        b_cdnsez.FlatStyle = FlatStyle.Flat;
        b_cdnsez.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        b_cdnsez.ForeColor = SystemColors.WindowText;
        b_cdnsez.Image = Resources.NSEZ;
        b_cdnsez.Location = new Point(10, 150);
        b_cdnsez.Margin = new Padding(10);
        b_cdnsez.Name = "b_cdnsez";
        b_cdnsez.Size = new Size(130, 50);
        b_cdnsez.TabIndex = 3;
        b_cdnsez.Text = "Nome sezioni";
        b_cdnsez.TextAlign = ContentAlignment.BottomCenter;
        b_cdnsez.TextImageRelation = TextImageRelation.ImageAboveText;
        b_cdnsez.UseVisualStyleBackColor = false;

        // b_delettotr
        b_delettotr.BackColor = Color.White;
        tbl_cmd.SetColumnSpan(b_delettotr, 2);
        b_delettotr.Dock = DockStyle.Fill;
        b_delettotr.FlatStyle = FlatStyle.Flat;
        b_delettotr.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        b_delettotr.ForeColor = SystemColors.WindowText;
        b_delettotr.Image = Resources.DELETTOTR;
        b_delettotr.Location = new Point(160, 80);
        b_delettotr.Margin = new Padding(10);
        b_delettotr.Name = "b_delettotr";
        b_delettotr.Size = new Size(130, 50);
        b_delettotr.TabIndex = 6;
        b_delettotr.Text = "Cancella ettometriche";
        b_delettotr.TextAlign = ContentAlignment.BottomCenter;
        b_delettotr.TextImageRelation = TextImageRelation.ImageAboveText;
        b_delettotr.UseVisualStyleBackColor = false;

        // b_cdlabel
        b_cdlabel.BackColor = Color.White;
        tbl_cmd.SetColumnSpan(b_cdlabel, 2);
        b_cdlabel.Dock = DockStyle.Fill;
        b_cdlabel.FlatStyle = FlatStyle.Flat;
        b_cdlabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        b_cdlabel.ForeColor = SystemColors.WindowText;
        b_cdlabel.Image = Resources.CALCPROF;
        b_cdlabel.Location = new Point(160, 150);
        b_cdlabel.Margin = new Padding(10);
        b_cdlabel.Name = "b_cdlabel";
        b_cdlabel.Size = new Size(130, 50);
        b_cdlabel.TabIndex = 7;
        b_cdlabel.Text = "Etichette";
        b_cdlabel.TextAlign = ContentAlignment.BottomCenter;
        b_cdlabel.TextImageRelation = TextImageRelation.ImageAboveText;
        b_cdlabel.UseVisualStyleBackColor = false;

        // b_delquotatr
        b_delquotatr.BackColor = Color.White;
        tbl_cmd.SetColumnSpan(b_delquotatr, 2);
        b_delquotatr.Dock = DockStyle.Fill;
        b_delquotatr.FlatStyle = FlatStyle.Flat;
        b_delquotatr.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        b_delquotatr.ForeColor = SystemColors.WindowText;
        b_delquotatr.Image = Resources.DELQUOTATR;
        b_delquotatr.Location = new Point(160, 10);
        b_delquotatr.Margin = new Padding(10);
        b_delquotatr.Name = "b_delquotatr";
        b_delquotatr.Size = new Size(130, 50);
        b_delquotatr.TabIndex = 8;
        b_delquotatr.Text = "Cancella quote";
        b_delquotatr.TextAlign = ContentAlignment.BottomCenter;
        b_delquotatr.TextImageRelation = TextImageRelation.ImageAboveText;
        b_delquotatr.UseVisualStyleBackColor = false;

        // uc_cmd_vestizione
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        BorderStyle = BorderStyle.FixedSingle;
        Controls.Add(tbl_cmd);
        Name = "uc_cmd_vestizione";
        Size = new Size(300, 280);
        tbl_cmd.ResumeLayout(false);
        ResumeLayout(false);
    }

    public delegate void LaunchCommandDelegate(string cmd);
}
