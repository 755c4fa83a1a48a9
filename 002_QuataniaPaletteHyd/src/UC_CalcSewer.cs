/*
 * Provides a palette panel whose seven buttons each queue a fixed command string in the AutoCAD
 * document it was built with. The constructor builds the designer layout, stores the translation
 * manager and document, sets translated tooltips, translates the control texts, wires every button
 * to one shared click handler and applies the palette colours. On a click the handler first moves
 * the mouse pointer sideways, then matches the sender to a button and passes its command to
 * SendCommandLine. SendCommandLine sends nothing when no document was given.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Quatania.CDPalette;


namespace Quatania.PaletteHyd
{
	public class UC_CalcSewer : UserControl
    {
        //---------------------------------
        private TranslationManager diz;
        //---------------------------------
        private Document dwg;
        /// <summary>
        /// One tooltip instance serves all seven buttons; SetTooltip registers a text per button on
        /// it.
        /// </summary>
        ToolTip tt = new ToolTip();

        private System.ComponentModel.IContainer components;
        //------------------------------------------------------------------
        public UC_CalcSewer(TranslationManager _diz, Document _dwg)
        {
            // Must run first: it creates the table, buttons and labels that every later line of
            // the constructor dereferences.
            InitializeComponent();
            //-----------------------
            this.diz = _diz;
            // May be null; SendCommandLine checks for that before sending, so the panel still
            // works as a layout without a document.
            this.dwg = _dwg;
            //-----------------------
            //--------------
            tt.InitialDelay = 500;
            tt.IsBalloon = false;
            //--------------
            SetTooltip();
            //---------------------------------
            TranslateForm.Translate(this.Controls, diz);
            //---------------------------------------------
            this.b_cdcs.Click += new System.EventHandler(this.LaunchCommand_Click);
            // Every button shares this handler, which tells them apart by reference, so a new
            // button needs both a line here and a branch in LaunchCommand_Click.
            this.b_cdcs2.Click += new System.EventHandler(this.LaunchCommand_Click);
            this.b_cdbiancasew.Click += new System.EventHandler(this.LaunchCommand_Click);
            this.b_cdviewversew.Click += new System.EventHandler(this.LaunchCommand_Click);
            this.b_cdnerasew.Click += new System.EventHandler(this.LaunchCommand_Click);
            this.b_cdvsmu.Click += new System.EventHandler(this.LaunchCommand_Click);
            this.b_cdlamina.Click += new System.EventHandler(this.LaunchCommand_Click);
            //------------------------------------------------------------------
            Color _bg = CDPaletteCommand.BgColor3;
            // These colours run after InitializeComponent, so they replace the LightBlue button
            // backgrounds set in the designer code.
            Color _bt = CDPaletteCommand.BgButtonColor;
            Color _bir = Color.Blue;

            this.tlp.BackColor = _bg;
            this.label1.ForeColor = _bir;
            this.label2.ForeColor = _bir;
            this.label3.ForeColor = _bir;
            this.b_cdcs.BackColor = _bt;
            this.b_cdcs2.BackColor = _bt;
            this.b_cdbiancasew.BackColor = _bt;
            this.b_cdviewversew.BackColor = _bt;
            this.b_cdnerasew.BackColor = _bt;
            this.b_cdvsmu.BackColor = _bt;
            this.b_cdlamina.BackColor = _bt;
            //-------------------

        }
        //------------------------------------------------------------------
        private void LaunchCommand_Click(object sender, System.EventArgs e)
        {
            // Moves the pointer right by the panel's width before the command is queued; with the
            // pointer at X=100 and the designer width of 318 it lands at X=418.
            System.Windows.Forms.Cursor.Position = new Point(System.Windows.Forms.Cursor.Position.X + this.Width, System.Windows.Forms.Cursor.Position.Y);
            //---------------------------------------------------------------
            if (sender == this.b_cdcs)
            {
                // Each command string ends with a newline so the command line receives it as an
                // entered command rather than as pending text.
                SendCommandLine("cdcs\n");
                return;
            }
            if (sender == this.b_cdcs2)
            {
                SendCommandLine("cdcs2\n");
                return;
            }
            if (sender == this.b_cdbiancasew)
            {
                SendCommandLine("cdbiancasew\n");
                return;
            }
            if (sender == this.b_cdviewversew)
            {
                SendCommandLine("cdviewversew\n");
                return;
            }
            if (sender == this.b_cdnerasew)
            {
                SendCommandLine("cdnerasew\n");
                return;
            }
            if (sender == this.b_cdvsmu)
            {
                SendCommandLine("cdvsmu\n");
                return;
            }
            if (sender == this.b_cdlamina)
            {
                SendCommandLine("cdlamina\n");
                // A sender matching no button falls through and sends nothing.
                return;
            }
        }
        //------------------------------------------------------------------
        private void SendCommandLine(string msg)
        {
            if (dwg != null)
            {
                // Queues the string to run when the document is ready; the first true activates
                // the document, and the final false keeps the command from being echoed.
                dwg.SendStringToExecute(msg, true, false, false);
            }
        }
        //------------------------------------------------------------------
        void SetTooltip()
        {
            // The Italian texts serve as keys for TrMsg, and its returned translation becomes the
            // tooltip.
            this.tt.SetToolTip(this.b_cdcs, diz.TrMsg("Assegna una superficie ad una condotta"));
            this.tt.SetToolTip(this.b_cdcs2, diz.TrMsg("Distribuisce una superficie su più condotte"));
            this.tt.SetToolTip(this.b_cdbiancasew, diz.TrMsg("Esegue la verifica con il metodo cinematico"));
            this.tt.SetToolTip(this.b_cdviewversew, diz.TrMsg("Visualizza la tabella delle verifiche di calcolo"));
            this.tt.SetToolTip(this.b_cdnerasew, diz.TrMsg("Esegue la verifica delle acque nere a moto uniforme"));
            this.tt.SetToolTip(this.b_cdvsmu, diz.TrMsg("Verifica a moto uniforme di una sezione idraulica"));
            this.tt.SetToolTip(this.b_cdlamina, diz.TrMsg("Calcolo degli invasi di laminazione"));
        }
        //------------------------------------------------------------------
        //Clean up any resources being used
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Base disposal releases the child controls added in InitializeComponent.
            base.Dispose(disposing);
        }
        //------------------------------------------------------------------
        //NOTA: il metodo seguente è richiesto dal Progettazione Windows Form
        //È possibile modificarlo utilizzando Progettazione Windows Form.  
        //Non modificarlo mediante l'editor del codice.

        private void InitializeComponent()
        {
            this.tlp = new System.Windows.Forms.TableLayoutPanel();
            this.b_cdviewversew = new System.Windows.Forms.Button();
            this.b_cdlamina = new System.Windows.Forms.Button();
            this.b_cdvsmu = new System.Windows.Forms.Button();
            this.b_cdnerasew = new System.Windows.Forms.Button();
            this.b_cdbiancasew = new System.Windows.Forms.Button();
            this.b_cdcs2 = new System.Windows.Forms.Button();
            this.b_cdcs = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tlp.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp
            // 
            this.tlp.ColumnCount = 2;
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp.Controls.Add(this.b_cdviewversew, 1, 2);
            this.tlp.Controls.Add(this.b_cdlamina, 1, 6);
            this.tlp.Controls.Add(this.b_cdvsmu, 0, 6);
            this.tlp.Controls.Add(this.b_cdnerasew, 0, 4);
            this.tlp.Controls.Add(this.b_cdbiancasew, 0, 2);
            this.tlp.Controls.Add(this.b_cdcs2, 1, 1);
            this.tlp.Controls.Add(this.b_cdcs, 0, 1);
            this.tlp.Controls.Add(this.label1, 0, 0);
            this.tlp.Controls.Add(this.label2, 0, 3);
            this.tlp.Controls.Add(this.label3, 0, 5);
            this.tlp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp.Location = new System.Drawing.Point(0, 0);
            this.tlp.Name = "tlp";
            this.tlp.RowCount = 8;
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlp.Size = new System.Drawing.Size(318, 279);
            this.tlp.TabIndex = 0;
            // 
            // b_cdviewversew
            // 
            this.b_cdviewversew.BackColor = System.Drawing.Color.LightBlue;
            this.b_cdviewversew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cdviewversew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SkyBlue;
            this.b_cdviewversew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cdviewversew.Image = global::Quatania.PaletteHyd.Properties.Resources.cdviewver;
            this.b_cdviewversew.Location = new System.Drawing.Point(162, 73);
            this.b_cdviewversew.Name = "b_cdviewversew";
            this.b_cdviewversew.Size = new System.Drawing.Size(153, 44);
            this.b_cdviewversew.TabIndex = 10;
            this.b_cdviewversew.Text = "Tabella VERIFICHE";
            this.b_cdviewversew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_cdviewversew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_cdviewversew.UseVisualStyleBackColor = false;
            // 
            // b_cdlamina
            // 
            this.b_cdlamina.BackColor = System.Drawing.Color.LightBlue;
            this.b_cdlamina.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cdlamina.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SkyBlue;
            this.b_cdlamina.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cdlamina.Image = global::Quatania.PaletteHyd.Properties.Resources.cdlamina;
            this.b_cdlamina.Location = new System.Drawing.Point(162, 218);
            this.b_cdlamina.Name = "b_cdlamina";
            this.b_cdlamina.Size = new System.Drawing.Size(153, 29);
            this.b_cdlamina.TabIndex = 5;
            this.b_cdlamina.Text = "Invasi di laminazione";
            this.b_cdlamina.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_cdlamina.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_cdlamina.UseVisualStyleBackColor = false;
            // 
            // b_cdvsmu
            // 
            this.b_cdvsmu.BackColor = System.Drawing.Color.LightBlue;
            this.b_cdvsmu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cdvsmu.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SkyBlue;
            this.b_cdvsmu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cdvsmu.Image = global::Quatania.PaletteHyd.Properties.Resources.cdvsmu;
            this.b_cdvsmu.Location = new System.Drawing.Point(3, 218);
            this.b_cdvsmu.Name = "b_cdvsmu";
            this.b_cdvsmu.Size = new System.Drawing.Size(153, 29);
            this.b_cdvsmu.TabIndex = 4;
            this.b_cdvsmu.Text = "Moto Uniforme";
            this.b_cdvsmu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_cdvsmu.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_cdvsmu.UseVisualStyleBackColor = false;
            // 
            // b_cdnerasew
            // 
            this.b_cdnerasew.BackColor = System.Drawing.Color.LightBlue;
            this.tlp.SetColumnSpan(this.b_cdnerasew, 2);
            this.b_cdnerasew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cdnerasew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SkyBlue;
            this.b_cdnerasew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cdnerasew.Image = global::Quatania.PaletteHyd.Properties.Resources.cdnerasew;
            this.b_cdnerasew.Location = new System.Drawing.Point(3, 153);
            this.b_cdnerasew.Name = "b_cdnerasew";
            this.b_cdnerasew.Size = new System.Drawing.Size(312, 29);
            this.b_cdnerasew.TabIndex = 3;
            this.b_cdnerasew.Text = "VERIFICA a Moto Uniforme";
            this.b_cdnerasew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_cdnerasew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_cdnerasew.UseVisualStyleBackColor = false;
            // 
            // b_cdbiancasew
            // 
            this.b_cdbiancasew.BackColor = System.Drawing.Color.LightBlue;
            this.b_cdbiancasew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cdbiancasew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SkyBlue;
            this.b_cdbiancasew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cdbiancasew.Image = global::Quatania.PaletteHyd.Properties.Resources.cdbiancasew;
            this.b_cdbiancasew.Location = new System.Drawing.Point(3, 73);
            this.b_cdbiancasew.Name = "b_cdbiancasew";
            this.b_cdbiancasew.Size = new System.Drawing.Size(153, 44);
            this.b_cdbiancasew.TabIndex = 2;
            this.b_cdbiancasew.Text = "CALCOLO Metodo Cinematico";
            this.b_cdbiancasew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_cdbiancasew.UseVisualStyleBackColor = false;
            // 
            // b_cdcs2
            // 
            this.b_cdcs2.BackColor = System.Drawing.Color.LightBlue;
            this.b_cdcs2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cdcs2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SkyBlue;
            this.b_cdcs2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cdcs2.Image = global::Quatania.PaletteHyd.Properties.Resources.cdcs2;
            this.b_cdcs2.Location = new System.Drawing.Point(162, 33);
            this.b_cdcs2.Name = "b_cdcs2";
            this.b_cdcs2.Size = new System.Drawing.Size(153, 34);
            this.b_cdcs2.TabIndex = 1;
            this.b_cdcs2.Text = "Distribuisci AREA";
            this.b_cdcs2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_cdcs2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_cdcs2.UseVisualStyleBackColor = false;
            // 
            // b_cdcs
            // 
            this.b_cdcs.BackColor = System.Drawing.Color.LightBlue;
            this.b_cdcs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.b_cdcs.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SkyBlue;
            this.b_cdcs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_cdcs.Image = global::Quatania.PaletteHyd.Properties.Resources.cdcs;
            this.b_cdcs.Location = new System.Drawing.Point(3, 33);
            this.b_cdcs.Name = "b_cdcs";
            this.b_cdcs.Size = new System.Drawing.Size(153, 34);
            this.b_cdcs.TabIndex = 0;
            this.b_cdcs.Text = "Assegna AREA";
            this.b_cdcs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.b_cdcs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.b_cdcs.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.tlp.SetColumnSpan(this.label1, 2);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(312, 30);
            this.label1.TabIndex = 6;
            this.label1.Text = "ACQUE METEORICHE";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.tlp.SetColumnSpan(this.label2, 2);
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(3, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(312, 30);
            this.label2.TabIndex = 7;
            this.label2.Text = "ACQUE NERE";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.tlp.SetColumnSpan(this.label3, 2);
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(3, 185);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(312, 30);
            this.label3.TabIndex = 8;
            this.label3.Text = "UTILITA\'";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // UC_CalcSewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tlp);
            this.Name = "UC_CalcSewer";
            this.Size = new System.Drawing.Size(318, 279);
            this.tlp.ResumeLayout(false);
            this.tlp.PerformLayout();
            this.ResumeLayout(false);

        }

        #region Componenti generati da Progettazione Windows Form

        // Richiesto da Progettazione Windows Form
        private System.Windows.Forms.TableLayoutPanel tlp;
        /// <summary>
        /// Each button field is compared by reference in LaunchCommand_Click and coloured in the
        /// constructor.
        /// </summary>
        private System.Windows.Forms.Button b_cdcs;
        private System.Windows.Forms.Button b_cdbiancasew;
        private System.Windows.Forms.Button b_cdcs2;
        private System.Windows.Forms.Button b_cdlamina;
        private System.Windows.Forms.Button b_cdvsmu;
        private System.Windows.Forms.Button b_cdnerasew;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button b_cdviewversew;
        #endregion
    }
}
