/*
 * A WinForms panel that lays out a grid of command buttons and, on each click, hands a fixed
 * command string ending in a newline to a host-supplied callback, or calls a separate zoom
 * callback. The constructor builds the grid, attaches one click handler per button, and switches
 * between road and rail mode. In rail mode two buttons send a different command and the turnout
 * row becomes visible. It then translates the button labels through the supplied dictionary. The
 * host must assign both callback fields before any button is clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quatania.PaletteCivil
{
    public class uc_cmd_generale : UserControl
    {
        /// <summary>
        /// Assigned by the host. Each handler passes its command text, for example "trsel\n", with
        /// the trailing newline included.
        /// </summary>
        public LaunchCommandDelegate LaunchCommandCallBack;
        public ZoomTrDelegate ZoomTrCallBack;
        /// <summary>
        /// Set only in the constructor. It decides the command sent by b_calcrot and b_cdsetroad
        /// and whether row 4 is shown.
        /// </summary>
        private bool isRail;

        private IContainer components;
        private TableLayoutPanel tbl_cmd;
        private Button b_cdsetroad;
        private Button b_cdplsez;
        private Button b_cdplsez1;
        private Button b_calcrot;
        private Button b_calcsez;
        private Button b_calcprof;
        private Button b_cdmpoly;
        private Button b_trsel;
        private Button b_zoom;
        private Button b_trselpoly;
        private Button b_cd3dsa;
        private Button b_3dsezaut;
        private Button b_turnout_edit;
        private Button b_turnout;

        #region Costruttore
        public uc_cmd_generale(bool _isRail, TranslationManager diz)
        {
            InitializeComponent();
            isRail = _isRail;

            b_cdsetroad.Click += B_cdsetroad_Click;
            b_3dsezaut.Click += B_3dsezaut_Click;
            b_calcrot.Click += B_calcrot_Click;
            b_cdplsez.Click += B_cdplsez_Click;
            b_cdplsez1.Click += B_cdplsez1_Click;
            b_calcprof.Click += B_calcprof_Click;
            b_calcsez.Click += B_calcsez_Click;
            b_cdmpoly.Click += B_cdmpoly_Click;
            b_trsel.Click += B_trsel_Click;
            b_trselpoly.Click += B_trselpoly_Click;
            b_zoom.Click += B_zoom_Click;
            b_cd3dsa.Click += B_cd3dsa_Click;
            b_turnout.Click += B_cdturnout_Click;
            b_turnout_edit.Click += B_cdturnoutedit_Click;

            // Row 4 holds b_turnout and b_turnout_edit. Its style stays SizeType.Percent, so 20
            // replaces the designer's 14.89 percent share. A height of 0 collapses the row and
            // hides both buttons in road mode.
            if (isRail)
            {
                b_calcrot.Text = diz.TrMsg("SOPRAELEVAZIONI");
                b_calcrot.Image = Properties.Resources.CALCELEV;
                b_cdsetroad.Image = Properties.Resources.NORMFFSS;
                tbl_cmd.RowStyles[4].Height = 20;
            }
            else
            {
                tbl_cmd.RowStyles[4].Height = 0;
            }

            // The leading "\n" moves these labels down one line inside the button.
            b_cdsetroad.Text = "\n" + diz.TrMsg(b_cdsetroad.Text);
            b_cdplsez.Text = "\n" + diz.TrMsg(b_cdplsez.Text);
            b_cdplsez1.Text = "\n" + diz.TrMsg(b_cdplsez1.Text);
            b_calcsez.Text = "\n" + diz.TrMsg(b_calcsez.Text);
            b_calcprof.Text = "\n" + diz.TrMsg(b_calcprof.Text);
            b_3dsezaut.Text = "\n" + diz.TrMsg(b_3dsezaut.Text);
            b_cd3dsa.Text = "\n" + diz.TrMsg(b_cd3dsa.Text);
            b_turnout.Text = "\n" + diz.TrMsg(b_turnout.Text);
            b_turnout_edit.Text = "\n" + diz.TrMsg(b_turnout_edit.Text);

            // This runs over every button in the grid, including those already translated above.
            // Each one gets ButtonHelper.Define and its current text is passed through TrMsg
            // again.
            foreach (Control c in tbl_cmd.Controls)
            {
                if (c is Button)
                {
                    ButtonHelper.Define(c as Button);
                    c.Text = diz.TrMsg(c.Text);
                }
            }
        } 
        #endregion

        #region Comandi
        private void B_cd3dsa_Click(Object sender, EventArgs e)
        {
            LaunchCommandCallBack("cd3dsa\n");
        }

        private void B_zoom_Click(Object sender, EventArgs e)
        {
            ZoomTrCallBack();
        }

        private void B_trselpoly_Click(Object sender, EventArgs e)
        {
            LaunchCommandCallBack("trselpoly\n");
        }

        private void B_trsel_Click(Object sender, EventArgs e)
        {
            LaunchCommandCallBack("trsel\n");
        }

        private void B_cdmpoly_Click(Object sender, EventArgs e)
        {
            LaunchCommandCallBack("cdmpoly\n");
        }

        private void B_calcsez_Click(Object sender, EventArgs e)
        {
            LaunchCommandCallBack("cdcalcsez\n");
        }

        private void B_calcprof_Click(Object sender, EventArgs e)
        {
            LaunchCommandCallBack("cdcalcprof\n");
        }

        private void B_plprog_Click(Object sender, EventArgs e)
        {
            LaunchCommandCallBack("plprog\n");
        }

        private void B_cdplsez1_Click(Object sender, EventArgs e)
        {
            LaunchCommandCallBack("cdplsez1\n");
        }

        private void B_cdplsez_Click(Object sender, EventArgs e)
        {
            LaunchCommandCallBack("cdplsez\n");
        }

        /// <summary>
        /// One button serves both modes: road sends "calcrot\n" and rail sends "calcelev\n". This
        /// matches the label and image swapped in the constructor.
        /// </summary>
        private void B_calcrot_Click(Object sender, EventArgs e)
        {
            if (!isRail)
                LaunchCommandCallBack("calcrot\n");
            else
                LaunchCommandCallBack("calcelev\n");
        }

        private void B_3dsezaut_Click(Object sender, EventArgs e)
        {
            LaunchCommandCallBack("3dsezaut\n");
        }

        /// <summary>
        /// In rail mode the same button sends "cdsetrail\n" instead of "cdsetroad\n".
        /// </summary>
        private void B_cdsetroad_Click(Object sender, EventArgs e)
        {
            if (!isRail)
                LaunchCommandCallBack("cdsetroad\n");
            else
                LaunchCommandCallBack("cdsetrail\n");
        }

        private void B_cdturnout_Click(Object sender, EventArgs e)
        {
            LaunchCommandCallBack("cdturnout\n");
        }

        private void B_cdturnoutedit_Click(Object sender, EventArgs e)
        {
            LaunchCommandCallBack("cdturnoutedit\n");
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created and the call comes from Dispose()
            // rather than a finalizer.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the shared look to each button. Because Dock is Fill, the table cell decides the
        /// real bounds at run time, and the location and size passed here only seed the first
        /// layout.
        /// </summary>
        private static void StyleButton(Button b, string name, Point location, Size size, int tabIndex, string text)
        {
            b.BackColor = Color.White;
            b.Dock = DockStyle.Fill;
            b.FlatStyle = FlatStyle.Flat;
            b.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            b.ForeColor = SystemColors.WindowText;
            b.Location = location;
            b.Margin = new Padding(6);
            b.Name = name;
            b.Size = size;
            b.TabIndex = tabIndex;
            b.Text = text;
            b.UseVisualStyleBackColor = false;
        }

        /// <summary>
        /// The grid has 4 columns of 25 percent and 6 rows. Row 3 uses an auto-size RowStyle for
        /// the full-width b_calcrot. The other rows share the rest by percentage. Suspend and
        /// resume layout wrap the setup so the table is laid out once, after every child is added.
        /// </summary>
        private void InitializeComponent()
        {
            tbl_cmd = new TableLayoutPanel();
            b_turnout_edit = new Button();
            b_turnout = new Button();
            b_cd3dsa = new Button();
            b_cdplsez = new Button();
            b_cdplsez1 = new Button();
            b_calcrot = new Button();
            b_3dsezaut = new Button();
            b_calcsez = new Button();
            b_calcprof = new Button();
            b_cdmpoly = new Button();
            b_cdsetroad = new Button();
            b_trsel = new Button();
            b_zoom = new Button();
            b_trselpoly = new Button();
            tbl_cmd.SuspendLayout();
            SuspendLayout();

            // tbl_cmd
            tbl_cmd.ColumnCount = 4;
            tbl_cmd.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tbl_cmd.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tbl_cmd.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tbl_cmd.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tbl_cmd.Controls.Add(b_turnout_edit, 2, 4);
            tbl_cmd.Controls.Add(b_turnout, 0, 4);
            tbl_cmd.Controls.Add(b_cd3dsa, 2, 5);
            tbl_cmd.Controls.Add(b_cdplsez, 0, 2);
            tbl_cmd.Controls.Add(b_cdplsez1, 1, 2);
            tbl_cmd.Controls.Add(b_calcrot, 0, 3);
            tbl_cmd.Controls.Add(b_3dsezaut, 0, 5);
            tbl_cmd.Controls.Add(b_calcsez, 2, 2);
            tbl_cmd.Controls.Add(b_calcprof, 3, 2);
            tbl_cmd.Controls.Add(b_cdmpoly, 3, 0);
            tbl_cmd.Controls.Add(b_cdsetroad, 0, 0);
            tbl_cmd.Controls.Add(b_trsel, 1, 0);
            tbl_cmd.Controls.Add(b_zoom, 3, 1);
            tbl_cmd.Controls.Add(b_trselpoly, 1, 1);
            tbl_cmd.Dock = DockStyle.Fill;
            tbl_cmd.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tbl_cmd.ForeColor = SystemColors.WindowText;
            tbl_cmd.Location = new Point(0, 0);
            tbl_cmd.Name = "tbl_cmd";
            tbl_cmd.RowCount = 6;
            tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Percent, 14.18439F));
            tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Percent, 14.18439F));
            tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Percent, 28.3688F));
            tbl_cmd.RowStyles.Add(new RowStyle());
            tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Percent, 14.89362F));
            tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Percent, 28.3688F));
            tbl_cmd.Size = new Size(300, 340);
            tbl_cmd.TabIndex = 0;

            // b_turnout_edit
            StyleButton(b_turnout_edit, "b_turnout_edit", new Point(156, 216), new Size(138, 32), 14, "Modifica Scambio");
            tbl_cmd.SetColumnSpan(b_turnout_edit, 2);
            b_turnout_edit.Image = Properties.Resources.cdturnoutedit;
            b_turnout_edit.ImageAlign = ContentAlignment.MiddleLeft;
            b_turnout_edit.TextImageRelation = TextImageRelation.ImageBeforeText;

            // b_turnout
            StyleButton(b_turnout, "b_turnout", new Point(6, 216), new Size(138, 32), 13, "Aggiungi Scambio");
            tbl_cmd.SetColumnSpan(b_turnout, 2);
            b_turnout.Image = Properties.Resources.cdturnout;
            b_turnout.ImageAlign = ContentAlignment.MiddleLeft;
            b_turnout.TextImageRelation = TextImageRelation.ImageBeforeText;

            // b_cd3dsa
            StyleButton(b_cd3dsa, "b_cd3dsa", new Point(156, 260), new Size(138, 74), 12, "Progetto 3D controllato");
            tbl_cmd.SetColumnSpan(b_cd3dsa, 2);
            b_cd3dsa.Image = Properties.Resources.CD3DSA;
            b_cd3dsa.TextImageRelation = TextImageRelation.ImageBeforeText;

            // b_cdplsez
            StyleButton(b_cdplsez, "b_cdplsez", new Point(6, 90), new Size(63, 72), 1, "Sezioni");
            b_cdplsez.Image = Properties.Resources.PLSEZ;
            b_cdplsez.TextAlign = ContentAlignment.BottomCenter;
            b_cdplsez.TextImageRelation = TextImageRelation.ImageAboveText;

            // b_cdplsez1
            StyleButton(b_cdplsez1, "b_cdplsez1", new Point(81, 90), new Size(63, 72), 2, "Sezione singola");
            b_cdplsez1.Image = Properties.Resources.PLSEZ1;
            b_cdplsez1.TextAlign = ContentAlignment.BottomCenter;
            b_cdplsez1.TextImageRelation = TextImageRelation.ImageAboveText;

            // b_calcrot
            StyleButton(b_calcrot, "b_calcrot", new Point(6, 174), new Size(288, 30), 3, "Rotazioni e allargamenti");
            tbl_cmd.SetColumnSpan(b_calcrot, 4);
            b_calcrot.Image = Properties.Resources.CALCROT;
            b_calcrot.TextAlign = ContentAlignment.MiddleRight;
            b_calcrot.TextImageRelation = TextImageRelation.ImageBeforeText;

            // b_3dsezaut
            StyleButton(b_3dsezaut, "b_3dsezaut", new Point(6, 260), new Size(138, 74), 5, "Progetto 3D automatico");
            tbl_cmd.SetColumnSpan(b_3dsezaut, 2);
            b_3dsezaut.Image = Properties.Resources.SEZAUT3D;
            b_3dsezaut.TextImageRelation = TextImageRelation.ImageBeforeText;

            // b_calcsez
            StyleButton(b_calcsez, "b_calcsez", new Point(156, 90), new Size(63, 72), 6, "Estrai sezioni");
            b_calcsez.Image = Properties.Resources.CALCSEZ;
            b_calcsez.TextAlign = ContentAlignment.BottomCenter;
            b_calcsez.TextImageRelation = TextImageRelation.ImageAboveText;

            // b_calcprof
            StyleButton(b_calcprof, "b_calcprof", new Point(231, 90), new Size(63, 72), 7, "Estrai profilo");
            b_calcprof.Image = Properties.Resources.CALCPROF;
            b_calcprof.TextAlign = ContentAlignment.BottomCenter;
            b_calcprof.TextImageRelation = TextImageRelation.ImageAboveText;

            // b_cdmpoly
            StyleButton(b_cdmpoly, "b_cdmpoly", new Point(231, 6), new Size(63, 30), 8, "Edita dati");

            // b_cdsetroad
            StyleButton(b_cdsetroad, "b_cdsetroad", new Point(6, 6), new Size(63, 72), 0, "Norme");
            tbl_cmd.SetRowSpan(b_cdsetroad, 2);
            b_cdsetroad.Image = Properties.Resources.IMPNORM;
            b_cdsetroad.TextAlign = ContentAlignment.BottomCenter;
            b_cdsetroad.TextImageRelation = TextImageRelation.ImageAboveText;

            // b_trsel
            StyleButton(b_trsel, "b_trsel", new Point(81, 6), new Size(138, 30), 9, "Crea tracciato");
            tbl_cmd.SetColumnSpan(b_trsel, 2);
            b_trsel.Image = Properties.Resources.TRSEL;
            b_trsel.TextAlign = ContentAlignment.MiddleRight;
            b_trsel.TextImageRelation = TextImageRelation.ImageBeforeText;

            // b_zoom
            StyleButton(b_zoom, "b_zoom", new Point(231, 48), new Size(63, 30), 10, "Zoom");

            // b_trselpoly
            StyleButton(b_trselpoly, "b_trselpoly", new Point(81, 48), new Size(138, 30), 11, "Tracciato da polilinea");
            tbl_cmd.SetColumnSpan(b_trselpoly, 2);

            // uc_cmd_generale
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(tbl_cmd);
            Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Name = "uc_cmd_generale";
            Size = new Size(300, 340);
            tbl_cmd.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

        #region Delegates
        /// <summary>
        /// The command string passed to this delegate already ends in "\n".
        /// </summary>
        public delegate void LaunchCommandDelegate(String cmd);
        public delegate void ZoomTrDelegate(); 
        #endregion
    }
}
