/*
 * Panel of five flat buttons in a two-column table. Each click hands a fixed command string,
 * ending in a newline, to LaunchCommandCallBack, which the host assigns. The constructor builds
 * the controls and wires the click handlers. It then translates the captions through the
 * TranslationManager and passes each button in the table to ButtonHelper.Define.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quatania.PaletteCivil.Properties;

#endregion

namespace Quatania.PaletteCivil;

public class uc_cmd_SezVestizioni : UserControl
{

    /// <summary>
    /// Must be assigned before any button is clicked: each handler calls Invoke on it directly, so
    /// a null field throws NullReferenceException.
    /// </summary>
    public LaunchCommandDelegate LaunchCommandCallBack;
   
    private TranslationManager diz;

    private IContainer components;
    private TableLayoutPanel tbl_cmd;
    private Button b_compse;
    private Button b_qs1;
    private Button b_atdispen;
    private Button b_diffqsez;
    private Button b_cdsesize;

    public uc_cmd_SezVestizioni(TranslationManager _diz)
    {
        InitializeComponent();

        diz = _diz;

        b_atdispen.Click += B_atdispen_Click;
        b_compse.Click += B_compse_Click;
        b_diffqsez.Click += B_diffqsez_Click;
        b_qs1.Click += B_qs1_Click;
        b_cdsesize.Click += B_cdsesize_Click;

        foreach (Control c in Controls)
            c.Text = diz.TrMsg(c.Text);

        // The leading newline goes only on the four buttons that show their image above the text;
        // b_cdsesize keeps its image beside the text on the short bottom row, so it gets no
        // prefix.
        b_atdispen.Text = "\n" + diz.TrMsg(b_atdispen.Text);
        b_compse.Text = "\n" + diz.TrMsg(b_compse.Text);
        b_diffqsez.Text = "\n" + diz.TrMsg(b_diffqsez.Text);
        b_qs1.Text = "\n" + diz.TrMsg(b_qs1.Text);

        foreach (Control c in tbl_cmd.Controls)
        {
            if (c is Button)
                ButtonHelper.Define(c as Button);
        }

    }

    private void B_qs1_Click(object sender, EventArgs e)
    {
        LaunchCommandCallBack.Invoke("qs1\n");
    }

    private void B_diffqsez_Click(object sender, EventArgs e)
    {
        LaunchCommandCallBack.Invoke("diffqsez\n");
    }

    private void B_compse_Click(object sender, EventArgs e)
    {
        LaunchCommandCallBack.Invoke("compse\n");
    }

    private void B_atdispen_Click(object sender, EventArgs e)
    {
        LaunchCommandCallBack.Invoke("atdispen\n");
    }

    private void B_cdsesize_Click(object sender, EventArgs e)
    {
        LaunchCommandCallBack.Invoke("cdsesize\n");
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        tbl_cmd = new TableLayoutPanel();
        b_diffqsez = new Button();
        b_cdsesize = new Button();
        b_compse = new Button();
        b_qs1 = new Button();
        b_atdispen = new Button();
        tbl_cmd.SuspendLayout();
        SuspendLayout();

        // tbl_cmd
        tbl_cmd.BackColor = SystemColors.Control;
        tbl_cmd.ColumnCount = 2;
        tbl_cmd.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tbl_cmd.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tbl_cmd.Controls.Add(b_cdsesize, 0, 2);
        tbl_cmd.Controls.Add(b_compse, 0, 0);
        tbl_cmd.Controls.Add(b_qs1, 1, 0);
        tbl_cmd.Controls.Add(b_atdispen, 0, 1);
        tbl_cmd.Controls.Add(b_diffqsez, 1, 1);
        tbl_cmd.Dock = DockStyle.Fill;
        tbl_cmd.ForeColor = SystemColors.WindowText;
        tbl_cmd.Location = new Point(0, 0);
        tbl_cmd.Name = "tbl_cmd";
        tbl_cmd.RowCount = 3;
        tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
        tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
        tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        tbl_cmd.Size = new Size(300, 230);
        tbl_cmd.TabIndex = 0;

        // b_diffqsez
        b_diffqsez.BackColor = SystemColors.Control;
        b_diffqsez.Dock = DockStyle.Fill;
        b_diffqsez.FlatStyle = FlatStyle.Flat;
        b_diffqsez.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        b_diffqsez.ForeColor = SystemColors.WindowText;
        b_diffqsez.Location = new Point(160, 102);
        b_diffqsez.Margin = new Padding(10);
        b_diffqsez.Name = "b_diffqsez";
        b_diffqsez.Size = new Size(130, 72);
        b_diffqsez.TabIndex = 3;
        b_diffqsez.Text = "Disegna differenza quota";
        b_diffqsez.UseVisualStyleBackColor = false;

        // b_cdsesize
        b_cdsesize.BackColor = SystemColors.Control;
        tbl_cmd.SetColumnSpan(b_cdsesize, 2);
        b_cdsesize.Dock = DockStyle.Fill;
        b_cdsesize.FlatStyle = FlatStyle.Flat;
        b_cdsesize.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        b_cdsesize.ForeColor = SystemColors.WindowText;
        b_cdsesize.Image = Resources.CDSESIZE;
        b_cdsesize.Location = new Point(10, 194);
        b_cdsesize.Margin = new Padding(10);
        b_cdsesize.Name = "b_cdsesize";
        b_cdsesize.Size = new Size(280, 26);
        b_cdsesize.TabIndex = 4;
        b_cdsesize.Text = "Ridimensiona Cartigli Sezione";
        b_cdsesize.TextAlign = ContentAlignment.MiddleRight;
        b_cdsesize.TextImageRelation = TextImageRelation.ImageBeforeText;
        b_cdsesize.UseVisualStyleBackColor = false;

        // b_compse
        b_compse.BackColor = SystemColors.Control;
        b_compse.Dock = DockStyle.Fill;
        b_compse.FlatStyle = FlatStyle.Flat;
        b_compse.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        b_compse.ForeColor = SystemColors.WindowText;
        b_compse.Image = Resources.COMPSE;
        b_compse.Location = new Point(10, 10);
        b_compse.Margin = new Padding(10);
        b_compse.Name = "b_compse";
        b_compse.Size = new Size(130, 72);
        b_compse.TabIndex = 0;
        b_compse.Text = "Quota sezioni";
        b_compse.TextAlign = ContentAlignment.BottomCenter;
        b_compse.TextImageRelation = TextImageRelation.ImageAboveText;
        b_compse.UseVisualStyleBackColor = false;

        // b_qs1
        b_qs1.BackColor = SystemColors.Control;
        b_qs1.Dock = DockStyle.Fill;
        b_qs1.FlatStyle = FlatStyle.Flat;
        b_qs1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        b_qs1.ForeColor = SystemColors.WindowText;
        b_qs1.Image = Resources.QS1;
        b_qs1.Location = new Point(160, 10);
        b_qs1.Margin = new Padding(10);
        b_qs1.Name = "b_qs1";
        b_qs1.Size = new Size(130, 72);
        b_qs1.TabIndex = 1;
        b_qs1.Text = "Quota singola";
        b_qs1.TextAlign = ContentAlignment.BottomCenter;
        b_qs1.TextImageRelation = TextImageRelation.ImageAboveText;
        b_qs1.UseVisualStyleBackColor = false;

        // b_atdispen
        b_atdispen.BackColor = SystemColors.Control;
        b_atdispen.Dock = DockStyle.Fill;
        b_atdispen.FlatStyle = FlatStyle.Flat;
        b_atdispen.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        b_atdispen.ForeColor = SystemColors.WindowText;
        b_atdispen.Image = Resources.ATDISPEN;
        b_atdispen.Location = new Point(10, 102);
        b_atdispen.Margin = new Padding(10);
        b_atdispen.Name = "b_atdispen";
        b_atdispen.Size = new Size(130, 72);
        b_atdispen.TabIndex = 2;
        b_atdispen.Text = "Disegna pendenza";
        b_atdispen.TextAlign = ContentAlignment.BottomCenter;
        b_atdispen.TextImageRelation = TextImageRelation.ImageAboveText;
        b_atdispen.UseVisualStyleBackColor = false;

        // uc_cmd_SezVestizioni
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.White;
        BorderStyle = BorderStyle.FixedSingle;
        Controls.Add(tbl_cmd);
        Name = "uc_cmd_SezVestizioni";
        Size = new Size(300, 230);
        tbl_cmd.ResumeLayout(false);
        ResumeLayout(false);
    }

    public delegate void LaunchCommandDelegate(string cmd);
}
