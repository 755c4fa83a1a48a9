/*
 * Docked command panel for section drawing. Each button sends a fixed command string, ending in a
 * newline, through LaunchCommandCallBack. A report button toggles a list box filled from
 * LastSezAutErrors.txt under the GetCDPath folder: the list is shown by growing table row 2 and
 * docking the control Fill, and hidden by shrinking that row to 1 and docking Top, with errClose
 * tracking which state is on screen. The two section-generation buttons delete the error file and
 * collapse the list before launching. Double-clicking a listed error passes its section name to
 * ZoomCartiglioCallBack, and SetNomeTracciato sets the name that the file's first line must
 * contain.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Quatania.PaletteCivil
{
    public class uc_cmd_SezDisegno : UserControl
    {
        /// <summary>
        /// Both callbacks are invoked without a null check, so they must be assigned before any
        /// button is clicked or any list entry is double-clicked.
        /// </summary>
        public LaunchCommandDelegate LaunchCommandCallBack;
        public ZoomCartiglioDelegate ZoomCartiglioCallBack;
        TranslationManager diz;
        private IContainer components = null;
        private TableLayoutPanel tbl_cmd;
        private Button b_sezaut;
        private Button b_aggsezaut;
        private Button b_cdsezpedit;
        private Button b_scotico;
        private Button b_infosezut;
        private Button b_selezobj;
        private Button b_sezauterr;
        private ListBox lb_err;
        /// <summary>
        /// True while the error list is collapsed; the report button flips it and the two
        /// generation buttons reset it to true.
        /// </summary>
        private bool errClose = true;
        public uc_cmd_SezDisegno(TranslationManager _diz)
        {
            InitializeComponent();

            diz = _diz;
            // Start collapsed: row styles are percentages, so 1 against the other rows'
            // 25+10+25+25 leaves the list row almost no height.
            this.tbl_cmd.RowStyles[2].Height = 1;
            this.Dock = DockStyle.Top;
            lb_err.Visible = false;

            this.b_aggsezaut.Click += B_aggsezaut_Click;
            this.b_cdsezpedit.Click += B_cdsezpedit_Click;
            this.b_infosezut.Click += B_infosezut_Click;
            this.b_scotico.Click += B_scotico_Click;
            this.b_sezaut.Click += B_sezaut_Click;
            this.b_selezobj.Click += B_selezobj_Click;
            this.b_sezauterr.Click += B_sezauterr_Click;

            foreach (Control ctrl in Controls)
                ctrl.Text = diz.TrMsg(ctrl.Text);
            // The four image-above-text buttons get a leading newline added to their translated
            // caption.
            this.b_sezaut.Text = "\n" + diz.TrMsg(this.b_sezaut.Text);
            this.b_aggsezaut.Text = "\n" + diz.TrMsg(this.b_aggsezaut.Text);
            this.b_cdsezpedit.Text = "\n" + diz.TrMsg(this.b_cdsezpedit.Text);
            this.b_selezobj.Text = "\n" + diz.TrMsg(this.b_selezobj.Text);

            lb_err.DoubleClick += Lb_err_DoubleClick;

            // The file name is appended directly to GetCDPath's result, with no separator
            // inserted.
            fileSezautErr = ProjectManager.CDProjectManager.Utils().GetCDPath() + "LastSezAutErrors.txt";

            foreach (Control item in this.tbl_cmd.Controls)
            {
                if (item is Button)
                {
                    ButtonHelper.Define(item as Button);
                    item.Text = diz.TrMsg(item.Text);
                }
            }
        }

        private void Lb_err_DoubleClick(object sender, EventArgs e)
        {
            if (lb_err.Items.Count == 0) return;
            int ind = lb_err.SelectedIndex;
            // Index 0 is the creation-date line that LoadSezAutErr puts first, so that line is
            // skipped, as is no selection (-1).
            if (ind <= 0) return;
            // Example: if the translated prefix is "Sezione n.", then "Sezione n. 12: ..." becomes
            // "12: ...", the colon is found at 2, and "12" is passed on; entries with no colon
            // after the first character are ignored.
            string val = lb_err.Items[ind].ToString().Replace(diz.TrMsg("Sezione n.") + " ", "");
            int pos = val.IndexOf(':');
            if (pos > 0)
            {
                string nomeSez = val.Substring(0, pos);
                ZoomCartiglioCallBack(nomeSez);
            }
        }
        string nome_tra = "";

        public void SetNomeTracciato(string _nome_tra)
        {
            nome_tra = _nome_tra;
        }

        string fileSezautErr = "";

        private void B_sezauterr_Click(object sender, EventArgs e)
        {
            LoadSezAutErr();
            // The list is empty when the file is missing or its first line lacks nome_tra; in that
            // case the panel collapses and a no-errors message is shown.
            if (lb_err.Items.Count == 0)
            {
                this.tbl_cmd.RowStyles[2].Height = 1;
                lb_err.Visible = false;
                this.Dock = DockStyle.Top;
                MessageBox.Show(diz.TrMsg("Nessun errore trovato!"), "CIVIL Design");
                return;
            }

            if (errClose)
            {
                // With percentages 25, 10, 80, 25, 25 the list row gets 80 of 165, about 48% of
                // the height.
                this.tbl_cmd.RowStyles[2].Height = 80;
                lb_err.Visible = true;
                errClose = false;
                this.Dock = DockStyle.Fill;
            }
            else
            {
                this.tbl_cmd.RowStyles[2].Height = 1;
                lb_err.Visible = false;
                errClose = true;
                this.Dock = DockStyle.Top;
            }
        }

        private void B_selezobj_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("selezobj\n");
        }

        private void B_sezaut_Click(object sender, EventArgs e)
        {
            // The previous report is removed first, so a report left by an earlier run is not
            // shown after this command.
            if (File.Exists(fileSezautErr))
                File.Delete(fileSezautErr);
            this.tbl_cmd.RowStyles[2].Height = 1;
            lb_err.Visible = false;
            this.Dock = DockStyle.Top;
            errClose = true;
            LaunchCommandCallBack("sezaut\n");
        }

        private void B_scotico_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("scotico\n");
        }

        private void B_infosezut_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("infosezaut\n");
        }

        private void B_cdsezpedit_Click(object sender, EventArgs e)
        {
            LaunchCommandCallBack("cdsezpedit\n");
        }

        private void B_aggsezaut_Click(object sender, EventArgs e)
        {
            if (File.Exists(fileSezautErr))
                File.Delete(fileSezautErr);
            this.tbl_cmd.RowStyles[2].Height = 1;
            lb_err.Visible = false;
            this.Dock = DockStyle.Top;
            errClose = true;
            LaunchCommandCallBack("aggsezaut\n");
        }
        private void LoadSezAutErr()
        {
            lb_err.Items.Clear();
            if (File.Exists(fileSezautErr))
            {
                // The first line is only tested against nome_tra and is never listed; on a match,
                // a line with the file's creation date and time takes its place, otherwise the
                // list stays empty.
                System.IO.StreamReader file = new System.IO.StreamReader(fileSezautErr);
                int occ = 0;
                if (file != null)
                {
                    for (int i = 0; !file.EndOfStream; i++)
                    {
                        if (occ == 0)
                        {
                            occ++;
                            if (file.ReadLine().Contains(nome_tra))
                            {
                                string value = diz.TrMsg("Data di creazione: ") +
                                    File.GetCreationTime(fileSezautErr).ToShortDateString() + " " +
                                    File.GetCreationTime(fileSezautErr).ToShortTimeString();
                                lb_err.Items.Add(value);
                            }
                            else
                            {
                                file.Close();
                                return;
                            }
                        }
                        else
                        {
                            // Each later line is added verbatim as one list item.
                            string item = file.ReadLine();
                            lb_err.Items.Add(item);
                        }
                    }
                    file.Close();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tbl_cmd = new TableLayoutPanel();
            this.b_sezaut = new Button();
            this.b_aggsezaut = new Button();
            this.b_cdsezpedit = new Button();
            this.b_scotico = new Button();
            this.b_infosezut = new Button();
            this.b_selezobj = new Button();
            this.b_sezauterr = new Button();
            this.lb_err = new ListBox();
            this.tbl_cmd.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbl_cmd
            // 
            this.tbl_cmd.ColumnCount = 3;
            this.tbl_cmd.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33332F));
            this.tbl_cmd.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
            this.tbl_cmd.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
            this.tbl_cmd.Controls.Add(this.b_sezaut, 0, 0);
            this.tbl_cmd.Controls.Add(this.b_aggsezaut, 2, 0);
            this.tbl_cmd.Controls.Add(this.b_cdsezpedit, 1, 3);
            this.tbl_cmd.Controls.Add(this.b_scotico, 0, 4);
            this.tbl_cmd.Controls.Add(this.b_infosezut, 1, 4);
            this.tbl_cmd.Controls.Add(this.b_selezobj, 0, 3);
            this.tbl_cmd.Controls.Add(this.b_sezauterr, 0, 1);
            this.tbl_cmd.Controls.Add(this.lb_err, 0, 2);
            this.tbl_cmd.Dock = DockStyle.Fill;
            this.tbl_cmd.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbl_cmd.ForeColor = SystemColors.WindowText;
            this.tbl_cmd.Location = new Point(0, 0);
            this.tbl_cmd.Name = "tbl_cmd";
            this.tbl_cmd.RowCount = 5;
            this.tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            this.tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Percent, 15F));
            this.tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tbl_cmd.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tbl_cmd.Size = new Size(300, 300);
            this.tbl_cmd.TabIndex = 0;
            // 
            // b_sezaut
            // 
            this.b_sezaut.BackColor = Color.White;
            this.tbl_cmd.SetColumnSpan(this.b_sezaut, 2);
            this.b_sezaut.Dock = DockStyle.Fill;
            this.b_sezaut.FlatStyle = FlatStyle.Flat;
            this.b_sezaut.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.b_sezaut.ForeColor = SystemColors.WindowText;
            this.b_sezaut.Image = Properties.Resources.SEZAUT;
            this.b_sezaut.Location = new Point(10, 10);
            this.b_sezaut.Margin = new Padding(10);
            this.b_sezaut.Name = "b_sezaut";
            this.b_sezaut.Size = new Size(179, 55);
            this.b_sezaut.TabIndex = 0;
            this.b_sezaut.Text = "Sezioni automatiche";
            this.b_sezaut.TextAlign = ContentAlignment.BottomCenter;
            this.b_sezaut.TextImageRelation = TextImageRelation.ImageAboveText;
            this.b_sezaut.UseVisualStyleBackColor = false;
            // 
            // b_aggsezaut
            // 
            this.b_aggsezaut.BackColor = Color.White;
            this.b_aggsezaut.Dock = DockStyle.Fill;
            this.b_aggsezaut.FlatStyle = FlatStyle.Flat;
            this.b_aggsezaut.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.b_aggsezaut.ForeColor = SystemColors.WindowText;
            this.b_aggsezaut.Image = Properties.Resources.AGGSEZAUT;
            this.b_aggsezaut.Location = new Point(209, 10);
            this.b_aggsezaut.Margin = new Padding(10);
            this.b_aggsezaut.Name = "b_aggsezaut";
            this.b_aggsezaut.Size = new Size(81, 55);
            this.b_aggsezaut.TabIndex = 1;
            this.b_aggsezaut.Text = "Aggiorna";
            this.b_aggsezaut.TextAlign = ContentAlignment.BottomCenter;
            this.b_aggsezaut.TextImageRelation = TextImageRelation.ImageAboveText;
            this.b_aggsezaut.UseVisualStyleBackColor = false;
            // 
            // b_cdsezpedit
            // 
            this.b_cdsezpedit.BackColor = Color.White;
            this.tbl_cmd.SetColumnSpan(this.b_cdsezpedit, 2);
            this.b_cdsezpedit.Dock = DockStyle.Fill;
            this.b_cdsezpedit.FlatStyle = FlatStyle.Flat;
            this.b_cdsezpedit.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.b_cdsezpedit.ForeColor = SystemColors.WindowText;
            this.b_cdsezpedit.Image = Properties.Resources.cdsezpedit;
            this.b_cdsezpedit.Location = new Point(109, 160);
            this.b_cdsezpedit.Margin = new Padding(10);
            this.b_cdsezpedit.Name = "b_cdsezpedit";
            this.b_cdsezpedit.Size = new Size(181, 55);
            this.b_cdsezpedit.TabIndex = 2;
            this.b_cdsezpedit.Text = "Edita blocco sezioni tipo";
            this.b_cdsezpedit.TextAlign = ContentAlignment.BottomCenter;
            this.b_cdsezpedit.TextImageRelation = TextImageRelation.ImageAboveText;
            this.b_cdsezpedit.UseVisualStyleBackColor = false;
            // 
            // b_scotico
            // 
            this.b_scotico.BackColor = Color.White;
            this.b_scotico.Dock = DockStyle.Fill;
            this.b_scotico.FlatStyle = FlatStyle.Flat;
            this.b_scotico.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.b_scotico.ForeColor = SystemColors.WindowText;
            this.b_scotico.Location = new Point(10, 235);
            this.b_scotico.Margin = new Padding(10);
            this.b_scotico.Name = "b_scotico";
            this.b_scotico.Size = new Size(79, 55);
            this.b_scotico.TabIndex = 3;
            this.b_scotico.Text = "Scotico";
            this.b_scotico.UseVisualStyleBackColor = false;
            // 
            // b_infosezut
            // 
            this.b_infosezut.BackColor = Color.White;
            this.tbl_cmd.SetColumnSpan(this.b_infosezut, 2);
            this.b_infosezut.Dock = DockStyle.Fill;
            this.b_infosezut.FlatStyle = FlatStyle.Flat;
            this.b_infosezut.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.b_infosezut.ForeColor = SystemColors.WindowText;
            this.b_infosezut.Location = new Point(109, 235);
            this.b_infosezut.Margin = new Padding(10);
            this.b_infosezut.Name = "b_infosezut";
            this.b_infosezut.Size = new Size(181, 55);
            this.b_infosezut.TabIndex = 4;
            this.b_infosezut.Text = "Informazioni sezioni tipo";
            this.b_infosezut.UseVisualStyleBackColor = false;
            // 
            // b_selezobj
            // 
            this.b_selezobj.BackColor = Color.White;
            this.b_selezobj.Dock = DockStyle.Fill;
            this.b_selezobj.FlatStyle = FlatStyle.Flat;
            this.b_selezobj.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.b_selezobj.ForeColor = SystemColors.WindowText;
            this.b_selezobj.Image = Properties.Resources.SELEZOBJ;
            this.b_selezobj.Location = new Point(10, 160);
            this.b_selezobj.Margin = new Padding(10);
            this.b_selezobj.Name = "b_selezobj";
            this.b_selezobj.Size = new Size(79, 55);
            this.b_selezobj.TabIndex = 5;
            this.b_selezobj.Text = "Attiva sezione";
            this.b_selezobj.TextAlign = ContentAlignment.BottomCenter;
            this.b_selezobj.TextImageRelation = TextImageRelation.ImageAboveText;
            this.b_selezobj.UseVisualStyleBackColor = false;
            // 
            // b_sezauterr
            // 
            this.b_sezauterr.BackColor = Color.White;
            this.tbl_cmd.SetColumnSpan(this.b_sezauterr, 3);
            this.b_sezauterr.Dock = DockStyle.Fill;
            this.b_sezauterr.FlatStyle = FlatStyle.Flat;
            this.b_sezauterr.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.b_sezauterr.ForeColor = SystemColors.WindowText;
            this.b_sezauterr.Location = new Point(10, 78);
            this.b_sezauterr.Margin = new Padding(10, 3, 10, 3);
            this.b_sezauterr.Name = "b_sezauterr";
            this.b_sezauterr.Size = new Size(280, 24);
            this.b_sezauterr.TabIndex = 6;
            this.b_sezauterr.Text = "Report errori sezioni automatiche";
            this.b_sezauterr.UseVisualStyleBackColor = false;
            // 
            // lb_err
            // 
            this.tbl_cmd.SetColumnSpan(this.lb_err, 3);
            this.lb_err.Dock = DockStyle.Fill;
            this.lb_err.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lb_err.ForeColor = SystemColors.WindowText;
            this.lb_err.FormattingEnabled = true;
            this.lb_err.ItemHeight = 15;
            this.lb_err.Location = new Point(10, 115);
            this.lb_err.Margin = new Padding(10);
            this.lb_err.Name = "lb_err";
            this.lb_err.Size = new Size(280, 25);
            this.lb_err.TabIndex = 7;
            // 
            // uc_cmd_SezDisegno
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.tbl_cmd);
            this.Name = "uc_cmd_SezDisegno";
            this.Size = new Size(300, 300);
            this.tbl_cmd.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Receives the command text including its trailing newline.
        /// </summary>
        public delegate void LaunchCommandDelegate(string cmd);
        public delegate void ZoomCartiglioDelegate(string nomeSez);
    }
}
