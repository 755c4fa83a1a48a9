namespace Quatania.cdrilievo
{
    partial class FormImportAsciiGPS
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
            this.l_file = new System.Windows.Forms.Label();
            this.b_file = new System.Windows.Forms.Button();
            this.b_cancel = new System.Windows.Forms.Button();
            this.b_importa = new System.Windows.Forms.Button();
            this.ck_intestazione = new System.Windows.Forms.CheckBox();
            this.gb_file = new System.Windows.Forms.GroupBox();
            this.gb_campi = new System.Windows.Forms.GroupBox();
            this.b_save = new System.Windows.Forms.Button();
            this.cb_rms = new System.Windows.Forms.ComboBox();
            this.cb_gdop = new System.Windows.Forms.ComboBox();
            this.cb_ha = new System.Windows.Forms.ComboBox();
            this.cb_elev = new System.Windows.Forms.ComboBox();
            this.cb_lat = new System.Windows.Forms.ComboBox();
            this.cb_descrizione = new System.Windows.Forms.ComboBox();
            this.cb_codice = new System.Windows.Forms.ComboBox();
            this.cb_nome = new System.Windows.Forms.ComboBox();
            this.cb_long = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_formati = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.b_elimina = new System.Windows.Forms.Button();
            this.gb_file.SuspendLayout();
            this.gb_campi.SuspendLayout();
            this.SuspendLayout();
            // 
            // l_file
            // 
            this.l_file.AutoSize = true;
            this.l_file.Location = new System.Drawing.Point(6, 52);
            this.l_file.Name = "l_file";
            this.l_file.Size = new System.Drawing.Size(20, 13);
            this.l_file.TabIndex = 0;
            this.l_file.Text = "file";
            // 
            // b_file
            // 
            this.b_file.Location = new System.Drawing.Point(189, 15);
            this.b_file.Name = "b_file";
            this.b_file.Size = new System.Drawing.Size(126, 23);
            this.b_file.TabIndex = 1;
            this.b_file.Text = "Seleziona file...";
            this.b_file.UseVisualStyleBackColor = true;
            // 
            // b_cancel
            // 
            this.b_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.b_cancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.b_cancel.Location = new System.Drawing.Point(201, 473);
            this.b_cancel.Name = "b_cancel";
            this.b_cancel.Size = new System.Drawing.Size(131, 23);
            this.b_cancel.TabIndex = 2;
            this.b_cancel.Text = "Continua senza file";
            this.b_cancel.UseVisualStyleBackColor = true;
            // 
            // b_importa
            // 
            this.b_importa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.b_importa.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.b_importa.Location = new System.Drawing.Point(7, 473);
            this.b_importa.Name = "b_importa";
            this.b_importa.Size = new System.Drawing.Size(120, 23);
            this.b_importa.TabIndex = 2;
            this.b_importa.Text = "Importa";
            this.b_importa.UseVisualStyleBackColor = true;
            // 
            // ck_intestazione
            // 
            this.ck_intestazione.AutoSize = true;
            this.ck_intestazione.Location = new System.Drawing.Point(6, 19);
            this.ck_intestazione.Name = "ck_intestazione";
            this.ck_intestazione.Size = new System.Drawing.Size(165, 17);
            this.ck_intestazione.TabIndex = 3;
            this.ck_intestazione.Text = "La prima riga è di intestazione";
            this.ck_intestazione.UseVisualStyleBackColor = true;
            // 
            // gb_file
            // 
            this.gb_file.Controls.Add(this.ck_intestazione);
            this.gb_file.Controls.Add(this.b_file);
            this.gb_file.Controls.Add(this.l_file);
            this.gb_file.Location = new System.Drawing.Point(8, 63);
            this.gb_file.Name = "gb_file";
            this.gb_file.Size = new System.Drawing.Size(325, 79);
            this.gb_file.TabIndex = 4;
            this.gb_file.TabStop = false;
            this.gb_file.Text = "File";
            // 
            // gb_campi
            // 
            this.gb_campi.Controls.Add(this.b_save);
            this.gb_campi.Controls.Add(this.cb_rms);
            this.gb_campi.Controls.Add(this.cb_gdop);
            this.gb_campi.Controls.Add(this.cb_ha);
            this.gb_campi.Controls.Add(this.cb_elev);
            this.gb_campi.Controls.Add(this.cb_lat);
            this.gb_campi.Controls.Add(this.cb_descrizione);
            this.gb_campi.Controls.Add(this.cb_codice);
            this.gb_campi.Controls.Add(this.cb_nome);
            this.gb_campi.Controls.Add(this.cb_long);
            this.gb_campi.Controls.Add(this.label10);
            this.gb_campi.Controls.Add(this.label9);
            this.gb_campi.Controls.Add(this.label8);
            this.gb_campi.Controls.Add(this.label7);
            this.gb_campi.Controls.Add(this.label4);
            this.gb_campi.Controls.Add(this.label3);
            this.gb_campi.Controls.Add(this.label2);
            this.gb_campi.Controls.Add(this.label6);
            this.gb_campi.Controls.Add(this.label5);
            this.gb_campi.Controls.Add(this.label1);
            this.gb_campi.Location = new System.Drawing.Point(7, 152);
            this.gb_campi.Name = "gb_campi";
            this.gb_campi.Size = new System.Drawing.Size(325, 309);
            this.gb_campi.TabIndex = 5;
            this.gb_campi.TabStop = false;
            this.gb_campi.Text = "Corrispondenza campi";
            // 
            // b_save
            // 
            this.b_save.Location = new System.Drawing.Point(165, 269);
            this.b_save.Name = "b_save";
            this.b_save.Size = new System.Drawing.Size(145, 23);
            this.b_save.TabIndex = 2;
            this.b_save.Text = "Salva formato";
            this.b_save.UseVisualStyleBackColor = true;
            // 
            // cb_rms
            // 
            this.cb_rms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_rms.FormattingEnabled = true;
            this.cb_rms.Location = new System.Drawing.Point(165, 234);
            this.cb_rms.Name = "cb_rms";
            this.cb_rms.Size = new System.Drawing.Size(145, 21);
            this.cb_rms.TabIndex = 1;
            // 
            // cb_gdop
            // 
            this.cb_gdop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_gdop.FormattingEnabled = true;
            this.cb_gdop.Location = new System.Drawing.Point(165, 207);
            this.cb_gdop.Name = "cb_gdop";
            this.cb_gdop.Size = new System.Drawing.Size(145, 21);
            this.cb_gdop.TabIndex = 1;
            // 
            // cb_ha
            // 
            this.cb_ha.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ha.FormattingEnabled = true;
            this.cb_ha.Location = new System.Drawing.Point(165, 181);
            this.cb_ha.Name = "cb_ha";
            this.cb_ha.Size = new System.Drawing.Size(145, 21);
            this.cb_ha.TabIndex = 1;
            // 
            // cb_elev
            // 
            this.cb_elev.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_elev.FormattingEnabled = true;
            this.cb_elev.Location = new System.Drawing.Point(165, 155);
            this.cb_elev.Name = "cb_elev";
            this.cb_elev.Size = new System.Drawing.Size(145, 21);
            this.cb_elev.TabIndex = 1;
            // 
            // cb_lat
            // 
            this.cb_lat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_lat.FormattingEnabled = true;
            this.cb_lat.Location = new System.Drawing.Point(165, 129);
            this.cb_lat.Name = "cb_lat";
            this.cb_lat.Size = new System.Drawing.Size(145, 21);
            this.cb_lat.TabIndex = 1;
            // 
            // cb_descrizione
            // 
            this.cb_descrizione.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_descrizione.FormattingEnabled = true;
            this.cb_descrizione.Location = new System.Drawing.Point(165, 76);
            this.cb_descrizione.Name = "cb_descrizione";
            this.cb_descrizione.Size = new System.Drawing.Size(145, 21);
            this.cb_descrizione.TabIndex = 1;
            // 
            // cb_codice
            // 
            this.cb_codice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_codice.FormattingEnabled = true;
            this.cb_codice.Location = new System.Drawing.Point(165, 51);
            this.cb_codice.Name = "cb_codice";
            this.cb_codice.Size = new System.Drawing.Size(145, 21);
            this.cb_codice.TabIndex = 1;
            // 
            // cb_nome
            // 
            this.cb_nome.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_nome.FormattingEnabled = true;
            this.cb_nome.Location = new System.Drawing.Point(165, 25);
            this.cb_nome.Name = "cb_nome";
            this.cb_nome.Size = new System.Drawing.Size(145, 21);
            this.cb_nome.TabIndex = 1;
            // 
            // cb_long
            // 
            this.cb_long.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_long.FormattingEnabled = true;
            this.cb_long.Location = new System.Drawing.Point(165, 103);
            this.cb_long.Name = "cb_long";
            this.cb_long.Size = new System.Drawing.Size(145, 21);
            this.cb_long.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 274);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(109, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "(*) = Campi obbligatori";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 237);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(31, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "RMS";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 210);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "GDOP";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 184);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(113, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Altezza antenna [m] (*)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 158);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Elevazione [m] (*)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 132);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Latitudine [°] (*)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Longitudine [°] (*)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 80);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Descrizione";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 54);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Codice";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nome (*)";
            // 
            // cb_formati
            // 
            this.cb_formati.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_formati.FormattingEnabled = true;
            this.cb_formati.Location = new System.Drawing.Point(7, 32);
            this.cb_formati.Name = "cb_formati";
            this.cb_formati.Size = new System.Drawing.Size(215, 21);
            this.cb_formati.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(11, 9);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(74, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Formati utente";
            // 
            // b_elimina
            // 
            this.b_elimina.Location = new System.Drawing.Point(228, 32);
            this.b_elimina.Name = "b_elimina";
            this.b_elimina.Size = new System.Drawing.Size(104, 23);
            this.b_elimina.TabIndex = 6;
            this.b_elimina.Text = "Elimina formato";
            this.b_elimina.UseVisualStyleBackColor = true;
            // 
            // FormImportAsciiGPS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 503);
            this.Controls.Add(this.b_elimina);
            this.Controls.Add(this.gb_campi);
            this.Controls.Add(this.gb_file);
            this.Controls.Add(this.b_importa);
            this.Controls.Add(this.b_cancel);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cb_formati);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormImportAsciiGPS";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Importazione GPS da file di testo";
            this.gb_file.ResumeLayout(false);
            this.gb_file.PerformLayout();
            this.gb_campi.ResumeLayout(false);
            this.gb_campi.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label l_file;
        private System.Windows.Forms.Button b_file;
        private System.Windows.Forms.Button b_cancel;
        private System.Windows.Forms.Button b_importa;
        private System.Windows.Forms.CheckBox ck_intestazione;
        private System.Windows.Forms.GroupBox gb_file;
        private System.Windows.Forms.GroupBox gb_campi;
        private System.Windows.Forms.ComboBox cb_ha;
        private System.Windows.Forms.ComboBox cb_elev;
        private System.Windows.Forms.ComboBox cb_lat;
        private System.Windows.Forms.ComboBox cb_descrizione;
        private System.Windows.Forms.ComboBox cb_codice;
        private System.Windows.Forms.ComboBox cb_nome;
        private System.Windows.Forms.ComboBox cb_long;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_rms;
        private System.Windows.Forms.ComboBox cb_gdop;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button b_save;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cb_formati;
        private System.Windows.Forms.Button b_elimina;
    }
}
