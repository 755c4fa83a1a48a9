namespace Quatania.cdrilievo
{
    partial class NuovoPunto
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NuovoPunto));
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelNome = new System.Windows.Forms.Label();
            this.labelEst = new System.Windows.Forms.Label();
            this.labelNord = new System.Windows.Forms.Label();
            this.labelQuota = new System.Windows.Forms.Label();
            this.textBoxNome = new System.Windows.Forms.TextBox();
            this.textBoxEst = new System.Windows.Forms.TextBox();
            this.textBoxNord = new System.Windows.Forms.TextBox();
            this.textBoxQuota = new System.Windows.Forms.TextBox();
            this.treeViewStazAllStazGps = new System.Windows.Forms.TreeView();
            this.labelHA = new System.Windows.Forms.Label();
            this.textBoxHA = new System.Windows.Forms.TextBox();
            this.textBoxHS = new System.Windows.Forms.TextBox();
            this.labelHS = new System.Windows.Forms.Label();
            this.textBoxLatitudine = new System.Windows.Forms.TextBox();
            this.labelLatitudine = new System.Windows.Forms.Label();
            this.textBoxLongitudine = new System.Windows.Forms.TextBox();
            this.labelLongitudine = new System.Windows.Forms.Label();
            this.textBoxElevazione = new System.Windows.Forms.TextBox();
            this.labelElevazione = new System.Windows.Forms.Label();
            this.groupBoxAggiungiCome = new System.Windows.Forms.GroupBox();
            this.radioButtonStazioneGps = new System.Windows.Forms.RadioButton();
            this.radioButtonStazione = new System.Windows.Forms.RadioButton();
            this.radioButtonPuntoDettaglio = new System.Windows.Forms.RadioButton();
            this.b_selectPnt = new System.Windows.Forms.Button();
            this.b_clickPnt = new System.Windows.Forms.Button();
            this.labelSimbolo = new System.Windows.Forms.Label();
            this.textBoxSimbolo = new System.Windows.Forms.TextBox();
            this.labelNote = new System.Windows.Forms.Label();
            this.textBoxNote = new System.Windows.Forms.TextBox();
            this.labelCodice = new System.Windows.Forms.Label();
            this.textBoxCodice = new System.Windows.Forms.TextBox();
            this.b_simbolo = new System.Windows.Forms.Button();
            this.groupBoxAggiungiCome.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(12, 254);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 14;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(98, 254);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "Annulla";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // labelNome
            // 
            this.labelNome.AutoSize = true;
            this.labelNome.Location = new System.Drawing.Point(9, 15);
            this.labelNome.Name = "labelNome";
            this.labelNome.Size = new System.Drawing.Size(35, 13);
            this.labelNome.TabIndex = 2;
            this.labelNome.Text = "Nome";
            // 
            // labelEst
            // 
            this.labelEst.AutoSize = true;
            this.labelEst.Location = new System.Drawing.Point(9, 40);
            this.labelEst.Name = "labelEst";
            this.labelEst.Size = new System.Drawing.Size(22, 13);
            this.labelEst.TabIndex = 3;
            this.labelEst.Text = "Est";
            // 
            // labelNord
            // 
            this.labelNord.AutoSize = true;
            this.labelNord.Location = new System.Drawing.Point(9, 65);
            this.labelNord.Name = "labelNord";
            this.labelNord.Size = new System.Drawing.Size(30, 13);
            this.labelNord.TabIndex = 4;
            this.labelNord.Text = "Nord";
            // 
            // labelQuota
            // 
            this.labelQuota.AutoSize = true;
            this.labelQuota.Location = new System.Drawing.Point(9, 90);
            this.labelQuota.Name = "labelQuota";
            this.labelQuota.Size = new System.Drawing.Size(36, 13);
            this.labelQuota.TabIndex = 5;
            this.labelQuota.Text = "Quota";
            // 
            // textBoxNome
            // 
            this.textBoxNome.Location = new System.Drawing.Point(73, 12);
            this.textBoxNome.Name = "textBoxNome";
            this.textBoxNome.Size = new System.Drawing.Size(100, 20);
            this.textBoxNome.TabIndex = 1;
            // 
            // textBoxEst
            // 
            this.textBoxEst.Location = new System.Drawing.Point(73, 37);
            this.textBoxEst.Name = "textBoxEst";
            this.textBoxEst.Size = new System.Drawing.Size(100, 20);
            this.textBoxEst.TabIndex = 2;
            // 
            // textBoxNord
            // 
            this.textBoxNord.Location = new System.Drawing.Point(73, 62);
            this.textBoxNord.Name = "textBoxNord";
            this.textBoxNord.Size = new System.Drawing.Size(100, 20);
            this.textBoxNord.TabIndex = 3;
            // 
            // textBoxQuota
            // 
            this.textBoxQuota.Location = new System.Drawing.Point(73, 87);
            this.textBoxQuota.Name = "textBoxQuota";
            this.textBoxQuota.Size = new System.Drawing.Size(100, 20);
            this.textBoxQuota.TabIndex = 4;
            // 
            // treeViewStazAllStazGps
            // 
            this.treeViewStazAllStazGps.HideSelection = false;
            this.treeViewStazAllStazGps.Location = new System.Drawing.Point(183, 12);
            this.treeViewStazAllStazGps.Name = "treeViewStazAllStazGps";
            this.treeViewStazAllStazGps.Size = new System.Drawing.Size(121, 265);
            this.treeViewStazAllStazGps.TabIndex = 5;
            this.treeViewStazAllStazGps.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewStazAllStazGps_BeforeSelect);
            this.treeViewStazAllStazGps.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewStazAllStazGps_AfterSelect);
            // 
            // labelHA
            // 
            this.labelHA.Location = new System.Drawing.Point(310, 13);
            this.labelHA.Name = "labelHA";
            this.labelHA.Size = new System.Drawing.Size(99, 30);
            this.labelHA.TabIndex = 11;
            this.labelHA.Text = "Altezza Prisma / Antenna";
            // 
            // textBoxHA
            // 
            this.textBoxHA.Location = new System.Drawing.Point(405, 15);
            this.textBoxHA.Name = "textBoxHA";
            this.textBoxHA.Size = new System.Drawing.Size(68, 20);
            this.textBoxHA.TabIndex = 6;
            // 
            // textBoxHS
            // 
            this.textBoxHS.Enabled = false;
            this.textBoxHS.Location = new System.Drawing.Point(411, 137);
            this.textBoxHS.Name = "textBoxHS";
            this.textBoxHS.Size = new System.Drawing.Size(62, 20);
            this.textBoxHS.TabIndex = 10;
            // 
            // labelHS
            // 
            this.labelHS.Enabled = false;
            this.labelHS.Location = new System.Drawing.Point(310, 133);
            this.labelHS.Name = "labelHS";
            this.labelHS.Size = new System.Drawing.Size(77, 30);
            this.labelHS.TabIndex = 13;
            this.labelHS.Text = "Altezza Strumentale";
            // 
            // textBoxLatitudine
            // 
            this.textBoxLatitudine.Enabled = false;
            this.textBoxLatitudine.Location = new System.Drawing.Point(411, 176);
            this.textBoxLatitudine.Name = "textBoxLatitudine";
            this.textBoxLatitudine.Size = new System.Drawing.Size(62, 20);
            this.textBoxLatitudine.TabIndex = 11;
            // 
            // labelLatitudine
            // 
            this.labelLatitudine.AutoSize = true;
            this.labelLatitudine.Enabled = false;
            this.labelLatitudine.Location = new System.Drawing.Point(310, 186);
            this.labelLatitudine.Name = "labelLatitudine";
            this.labelLatitudine.Size = new System.Drawing.Size(53, 13);
            this.labelLatitudine.TabIndex = 16;
            this.labelLatitudine.Text = "Latitudine";
            // 
            // textBoxLongitudine
            // 
            this.textBoxLongitudine.Enabled = false;
            this.textBoxLongitudine.Location = new System.Drawing.Point(411, 215);
            this.textBoxLongitudine.Name = "textBoxLongitudine";
            this.textBoxLongitudine.Size = new System.Drawing.Size(62, 20);
            this.textBoxLongitudine.TabIndex = 12;
            // 
            // labelLongitudine
            // 
            this.labelLongitudine.AutoSize = true;
            this.labelLongitudine.Enabled = false;
            this.labelLongitudine.Location = new System.Drawing.Point(310, 222);
            this.labelLongitudine.Name = "labelLongitudine";
            this.labelLongitudine.Size = new System.Drawing.Size(62, 13);
            this.labelLongitudine.TabIndex = 18;
            this.labelLongitudine.Text = "Longitudine";
            // 
            // textBoxElevazione
            // 
            this.textBoxElevazione.Enabled = false;
            this.textBoxElevazione.Location = new System.Drawing.Point(411, 254);
            this.textBoxElevazione.Name = "textBoxElevazione";
            this.textBoxElevazione.Size = new System.Drawing.Size(62, 20);
            this.textBoxElevazione.TabIndex = 13;
            // 
            // labelElevazione
            // 
            this.labelElevazione.AutoSize = true;
            this.labelElevazione.Enabled = false;
            this.labelElevazione.Location = new System.Drawing.Point(310, 258);
            this.labelElevazione.Name = "labelElevazione";
            this.labelElevazione.Size = new System.Drawing.Size(59, 13);
            this.labelElevazione.TabIndex = 20;
            this.labelElevazione.Text = "Elevazione";
            // 
            // groupBoxAggiungiCome
            // 
            this.groupBoxAggiungiCome.Controls.Add(this.radioButtonStazioneGps);
            this.groupBoxAggiungiCome.Controls.Add(this.radioButtonStazione);
            this.groupBoxAggiungiCome.Controls.Add(this.radioButtonPuntoDettaglio);
            this.groupBoxAggiungiCome.Location = new System.Drawing.Point(310, 46);
            this.groupBoxAggiungiCome.Name = "groupBoxAggiungiCome";
            this.groupBoxAggiungiCome.Size = new System.Drawing.Size(163, 79);
            this.groupBoxAggiungiCome.TabIndex = 22;
            this.groupBoxAggiungiCome.TabStop = false;
            this.groupBoxAggiungiCome.Text = "Aggiungi come";
            // 
            // radioButtonStazioneGps
            // 
            this.radioButtonStazioneGps.AutoSize = true;
            this.radioButtonStazioneGps.Enabled = false;
            this.radioButtonStazioneGps.Location = new System.Drawing.Point(7, 55);
            this.radioButtonStazioneGps.Name = "radioButtonStazioneGps";
            this.radioButtonStazioneGps.Size = new System.Drawing.Size(88, 17);
            this.radioButtonStazioneGps.TabIndex = 9;
            this.radioButtonStazioneGps.TabStop = true;
            this.radioButtonStazioneGps.Text = "Stazione Gps";
            this.radioButtonStazioneGps.UseVisualStyleBackColor = true;
            this.radioButtonStazioneGps.CheckedChanged += new System.EventHandler(this.radioButtonStazioneGps_CheckedChanged);
            // 
            // radioButtonStazione
            // 
            this.radioButtonStazione.AutoSize = true;
            this.radioButtonStazione.Enabled = false;
            this.radioButtonStazione.Location = new System.Drawing.Point(7, 36);
            this.radioButtonStazione.Name = "radioButtonStazione";
            this.radioButtonStazione.Size = new System.Drawing.Size(66, 17);
            this.radioButtonStazione.TabIndex = 8;
            this.radioButtonStazione.TabStop = true;
            this.radioButtonStazione.Text = "Stazione";
            this.radioButtonStazione.UseVisualStyleBackColor = true;
            this.radioButtonStazione.CheckedChanged += new System.EventHandler(this.radioButtonStazione_CheckedChanged);
            // 
            // radioButtonPuntoDettaglio
            // 
            this.radioButtonPuntoDettaglio.AutoSize = true;
            this.radioButtonPuntoDettaglio.Location = new System.Drawing.Point(7, 17);
            this.radioButtonPuntoDettaglio.Name = "radioButtonPuntoDettaglio";
            this.radioButtonPuntoDettaglio.Size = new System.Drawing.Size(107, 17);
            this.radioButtonPuntoDettaglio.TabIndex = 7;
            this.radioButtonPuntoDettaglio.TabStop = true;
            this.radioButtonPuntoDettaglio.Text = "Punto di dettaglio";
            this.radioButtonPuntoDettaglio.UseVisualStyleBackColor = true;
            this.radioButtonPuntoDettaglio.CheckedChanged += new System.EventHandler(this.radioButtonPuntoDettaglio_CheckedChanged);
            // 
            // b_selectPnt
            // 
            this.b_selectPnt.Location = new System.Drawing.Point(12, 196);
            this.b_selectPnt.Name = "b_selectPnt";
            this.b_selectPnt.Size = new System.Drawing.Size(161, 23);
            this.b_selectPnt.TabIndex = 23;
            this.b_selectPnt.Text = "Seleziona Punto/Blocco...";
            this.b_selectPnt.UseVisualStyleBackColor = true;
            this.b_selectPnt.Click += new System.EventHandler(this.b_selectPnt_Click);
            // 
            // b_clickPnt
            // 
            this.b_clickPnt.Location = new System.Drawing.Point(12, 223);
            this.b_clickPnt.Name = "b_clickPnt";
            this.b_clickPnt.Size = new System.Drawing.Size(161, 23);
            this.b_clickPnt.TabIndex = 23;
            this.b_clickPnt.Text = "X Y Z <";
            this.b_clickPnt.UseVisualStyleBackColor = true;
            this.b_clickPnt.Click += new System.EventHandler(this.b_clickPnt_Click);
            // 
            // labelSimbolo
            // 
            this.labelSimbolo.AutoSize = true;
            this.labelSimbolo.Location = new System.Drawing.Point(9, 118);
            this.labelSimbolo.Name = "labelSimbolo";
            this.labelSimbolo.Size = new System.Drawing.Size(44, 13);
            this.labelSimbolo.TabIndex = 5;
            this.labelSimbolo.Text = "Simbolo";
            // 
            // textBoxSimbolo
            // 
            this.textBoxSimbolo.Enabled = false;
            this.textBoxSimbolo.Location = new System.Drawing.Point(112, 117);
            this.textBoxSimbolo.Name = "textBoxSimbolo";
            this.textBoxSimbolo.Size = new System.Drawing.Size(61, 20);
            this.textBoxSimbolo.TabIndex = 4;
            // 
            // labelNote
            // 
            this.labelNote.AutoSize = true;
            this.labelNote.Location = new System.Drawing.Point(9, 148);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(30, 13);
            this.labelNote.TabIndex = 5;
            this.labelNote.Text = "Note";
            // 
            // textBoxNote
            // 
            this.textBoxNote.Location = new System.Drawing.Point(73, 145);
            this.textBoxNote.Name = "textBoxNote";
            this.textBoxNote.Size = new System.Drawing.Size(100, 20);
            this.textBoxNote.TabIndex = 4;
            // 
            // labelCodice
            // 
            this.labelCodice.AutoSize = true;
            this.labelCodice.Location = new System.Drawing.Point(9, 173);
            this.labelCodice.Name = "labelCodice";
            this.labelCodice.Size = new System.Drawing.Size(40, 13);
            this.labelCodice.TabIndex = 5;
            this.labelCodice.Text = "Codice";
            // 
            // textBoxCodice
            // 
            this.textBoxCodice.Location = new System.Drawing.Point(73, 170);
            this.textBoxCodice.Name = "textBoxCodice";
            this.textBoxCodice.Size = new System.Drawing.Size(100, 20);
            this.textBoxCodice.TabIndex = 4;
            // 
            // b_simbolo
            // 
            this.b_simbolo.Location = new System.Drawing.Point(73, 109);
            this.b_simbolo.Name = "b_simbolo";
            this.b_simbolo.Size = new System.Drawing.Size(34, 34);
            this.b_simbolo.TabIndex = 24;
            this.b_simbolo.UseVisualStyleBackColor = true;
            this.b_simbolo.Click += new System.EventHandler(this.b_simbolo_Click);
            // 
            // NuovoPunto
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(486, 281);
            this.Controls.Add(this.b_simbolo);
            this.Controls.Add(this.b_clickPnt);
            this.Controls.Add(this.b_selectPnt);
            this.Controls.Add(this.textBoxElevazione);
            this.Controls.Add(this.labelElevazione);
            this.Controls.Add(this.textBoxLongitudine);
            this.Controls.Add(this.labelLongitudine);
            this.Controls.Add(this.textBoxLatitudine);
            this.Controls.Add(this.labelLatitudine);
            this.Controls.Add(this.textBoxHS);
            this.Controls.Add(this.labelHS);
            this.Controls.Add(this.textBoxHA);
            this.Controls.Add(this.labelHA);
            this.Controls.Add(this.treeViewStazAllStazGps);
            this.Controls.Add(this.textBoxCodice);
            this.Controls.Add(this.textBoxNote);
            this.Controls.Add(this.textBoxSimbolo);
            this.Controls.Add(this.textBoxQuota);
            this.Controls.Add(this.textBoxNord);
            this.Controls.Add(this.labelCodice);
            this.Controls.Add(this.textBoxEst);
            this.Controls.Add(this.labelNote);
            this.Controls.Add(this.textBoxNome);
            this.Controls.Add(this.labelSimbolo);
            this.Controls.Add(this.labelQuota);
            this.Controls.Add(this.labelNord);
            this.Controls.Add(this.labelEst);
            this.Controls.Add(this.labelNome);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBoxAggiungiCome);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "NuovoPunto";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nuovo Punto";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NuovoPunto_FormClosing);
            this.Load += new System.EventHandler(this.NuovoPunto_Load);
            this.groupBoxAggiungiCome.ResumeLayout(false);
            this.groupBoxAggiungiCome.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelNome;
        private System.Windows.Forms.Label labelEst;
        private System.Windows.Forms.Label labelNord;
        private System.Windows.Forms.Label labelQuota;
        private System.Windows.Forms.TextBox textBoxNome;
        private System.Windows.Forms.TextBox textBoxEst;
        private System.Windows.Forms.TextBox textBoxNord;
        private System.Windows.Forms.TextBox textBoxQuota;
        private System.Windows.Forms.TreeView treeViewStazAllStazGps;
        private System.Windows.Forms.Label labelHA;
        private System.Windows.Forms.TextBox textBoxHA;
        private System.Windows.Forms.TextBox textBoxHS;
        private System.Windows.Forms.Label labelHS;
        private System.Windows.Forms.TextBox textBoxLatitudine;
        private System.Windows.Forms.Label labelLatitudine;
        private System.Windows.Forms.TextBox textBoxLongitudine;
        private System.Windows.Forms.Label labelLongitudine;
        private System.Windows.Forms.TextBox textBoxElevazione;
        private System.Windows.Forms.Label labelElevazione;
        private System.Windows.Forms.GroupBox groupBoxAggiungiCome;
        private System.Windows.Forms.RadioButton radioButtonStazioneGps;
        private System.Windows.Forms.RadioButton radioButtonStazione;
        private System.Windows.Forms.RadioButton radioButtonPuntoDettaglio;
        private System.Windows.Forms.Button b_selectPnt;
        private System.Windows.Forms.Button b_clickPnt;
        private System.Windows.Forms.Label labelSimbolo;
        private System.Windows.Forms.TextBox textBoxSimbolo;
        private System.Windows.Forms.Label labelNote;
        private System.Windows.Forms.TextBox textBoxNote;
        private System.Windows.Forms.Label labelCodice;
        private System.Windows.Forms.TextBox textBoxCodice;
        private System.Windows.Forms.Button b_simbolo;
    }
}
