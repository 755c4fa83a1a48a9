namespace CDIFCApp
{
    partial class FormBimSettings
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
            this.label1 = new System.Windows.Forms.Label();
            this.cb_ver = new System.Windows.Forms.ComboBox();
            this.b_ok = new System.Windows.Forms.Button();
            this.b_cancel = new System.Windows.Forms.Button();
            this.gbSpaces = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ck_bylay = new System.Windows.Forms.CheckBox();
            this.rb4 = new System.Windows.Forms.RadioButton();
            this.rb3 = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.gb_Person = new System.Windows.Forms.GroupBox();
            this.tb_organizzazione = new System.Windows.Forms.TextBox();
            this.tb_cognome = new System.Windows.Forms.TextBox();
            this.tb_nome = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.b_IfcClasses = new System.Windows.Forms.Button();
            this.b_help = new System.Windows.Forms.Button();
            this.b_scenari = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.tabc = new System.Windows.Forms.TabControl();
            this.tp_schema = new System.Windows.Forms.TabPage();
            this.tp_autore = new System.Windows.Forms.TabPage();
            this.tp_progetto = new System.Windows.Forms.TabPage();
            this.b_projPQset = new System.Windows.Forms.Button();
            this.tb_projObjPhase = new System.Windows.Forms.TextBox();
            this.tb_projObjType = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tb_projLongName = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tb_projDesc = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_projName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lp_name = new System.Windows.Forms.Label();
            this.tp_sito = new System.Windows.Forms.TabPage();
            this.b_sitePQset = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_siteElev = new System.Windows.Forms.TextBox();
            this.tb_siteLon3 = new System.Windows.Forms.TextBox();
            this.tb_siteLon2 = new System.Windows.Forms.TextBox();
            this.tb_siteLon1 = new System.Windows.Forms.TextBox();
            this.tb_siteLat3 = new System.Windows.Forms.TextBox();
            this.tb_siteLat2 = new System.Windows.Forms.TextBox();
            this.tb_siteLat1 = new System.Windows.Forms.TextBox();
            this.ls_elev = new System.Windows.Forms.Label();
            this.ls_lon = new System.Windows.Forms.Label();
            this.tb_siteLongName = new System.Windows.Forms.TextBox();
            this.ls_lat = new System.Windows.Forms.Label();
            this.tb_siteDesc = new System.Windows.Forms.TextBox();
            this.ls_longname = new System.Windows.Forms.Label();
            this.tb_siteName = new System.Windows.Forms.TextBox();
            this.ls_desc = new System.Windows.Forms.Label();
            this.ls_nome = new System.Windows.Forms.Label();
            this.tp_scenario = new System.Windows.Forms.TabPage();
            this.l_scenario = new System.Windows.Forms.Label();
            this.l_folder = new System.Windows.Forms.Label();
            this.tp_ids = new System.Windows.Forms.TabPage();
            this.b_IDScompatibility = new System.Windows.Forms.Button();
            this.b_IDSview = new System.Windows.Forms.Button();
            this.cb_ids = new System.Windows.Forms.ComboBox();
            this.l_IDScompatibility = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.gbSpaces.SuspendLayout();
            this.gb_Person.SuspendLayout();
            this.tabc.SuspendLayout();
            this.tp_schema.SuspendLayout();
            this.tp_autore.SuspendLayout();
            this.tp_progetto.SuspendLayout();
            this.tp_sito.SuspendLayout();
            this.tp_scenario.SuspendLayout();
            this.tp_ids.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(123, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Versione IFC del modello";
            // 
            // cb_ver
            // 
            this.cb_ver.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ver.FormattingEnabled = true;
            this.cb_ver.Location = new System.Drawing.Point(155, 12);
            this.cb_ver.Name = "cb_ver";
            this.cb_ver.Size = new System.Drawing.Size(132, 21);
            this.cb_ver.TabIndex = 1;
            // 
            // b_ok
            // 
            this.b_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.b_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.b_ok.Location = new System.Drawing.Point(12, 290);
            this.b_ok.Name = "b_ok";
            this.b_ok.Size = new System.Drawing.Size(75, 23);
            this.b_ok.TabIndex = 2;
            this.b_ok.Text = "OK";
            this.b_ok.UseVisualStyleBackColor = true;
            // 
            // b_cancel
            // 
            this.b_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.b_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancel.Location = new System.Drawing.Point(96, 290);
            this.b_cancel.Name = "b_cancel";
            this.b_cancel.Size = new System.Drawing.Size(75, 23);
            this.b_cancel.TabIndex = 2;
            this.b_cancel.Text = "Annulla";
            this.b_cancel.UseVisualStyleBackColor = true;
            // 
            // gbSpaces
            // 
            this.gbSpaces.Controls.Add(this.label6);
            this.gbSpaces.Controls.Add(this.ck_bylay);
            this.gbSpaces.Controls.Add(this.rb4);
            this.gbSpaces.Controls.Add(this.rb3);
            this.gbSpaces.Controls.Add(this.rb2);
            this.gbSpaces.Controls.Add(this.rb1);
            this.gbSpaces.Location = new System.Drawing.Point(14, 68);
            this.gbSpaces.Name = "gbSpaces";
            this.gbSpaces.Size = new System.Drawing.Size(273, 176);
            this.gbSpaces.TabIndex = 3;
            this.gbSpaces.TabStop = false;
            this.gbSpaces.Text = "Decomposizione spaziale";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(78, 51);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(181, 31);
            this.label6.TabIndex = 2;
            this.label6.Text = "Longitudinale (ROAD, RAILWAY)\nMista per gli altri spazi";
            // 
            // ck_bylay
            // 
            this.ck_bylay.AutoSize = true;
            this.ck_bylay.Location = new System.Drawing.Point(11, 147);
            this.ck_bylay.Name = "ck_bylay";
            this.ck_bylay.Size = new System.Drawing.Size(233, 17);
            this.ck_bylay.TabIndex = 1;
            this.ck_bylay.Text = "Suddividi gli spazi laterali e verticali per layer";
            this.ck_bylay.UseVisualStyleBackColor = true;
            // 
            // rb4
            // 
            this.rb4.AutoSize = true;
            this.rb4.Location = new System.Drawing.Point(11, 118);
            this.rb4.Name = "rb4";
            this.rb4.Size = new System.Drawing.Size(197, 17);
            this.rb4.TabIndex = 0;
            this.rb4.TabStop = true;
            this.rb4.Text = "Base + Verticale (ROAD, RAILWAY)";
            this.rb4.UseVisualStyleBackColor = true;
            // 
            // rb3
            // 
            this.rb3.AutoSize = true;
            this.rb3.Location = new System.Drawing.Point(11, 91);
            this.rb3.Name = "rb3";
            this.rb3.Size = new System.Drawing.Size(194, 17);
            this.rb3.TabIndex = 0;
            this.rb3.TabStop = true;
            this.rb3.Text = "Base + Laterale (ROAD, RAILWAY)";
            this.rb3.UseVisualStyleBackColor = true;
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Location = new System.Drawing.Point(11, 55);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(64, 17);
            this.rb2.TabIndex = 0;
            this.rb2.TabStop = true;
            this.rb2.Text = "Base =>";
            this.rb2.UseVisualStyleBackColor = true;
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Location = new System.Drawing.Point(11, 21);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(67, 17);
            this.rb1.TabIndex = 0;
            this.rb1.TabStop = true;
            this.rb1.Text = "Nessuna";
            this.rb1.UseVisualStyleBackColor = true;
            // 
            // gb_Person
            // 
            this.gb_Person.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_Person.Controls.Add(this.tb_organizzazione);
            this.gb_Person.Controls.Add(this.tb_cognome);
            this.gb_Person.Controls.Add(this.tb_nome);
            this.gb_Person.Controls.Add(this.label4);
            this.gb_Person.Controls.Add(this.label3);
            this.gb_Person.Controls.Add(this.label2);
            this.gb_Person.Location = new System.Drawing.Point(8, 6);
            this.gb_Person.Name = "gb_Person";
            this.gb_Person.Size = new System.Drawing.Size(280, 136);
            this.gb_Person.TabIndex = 4;
            this.gb_Person.TabStop = false;
            this.gb_Person.Text = "Persona e Organizzazione";
            // 
            // tb_organizzazione
            // 
            this.tb_organizzazione.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_organizzazione.Location = new System.Drawing.Point(116, 98);
            this.tb_organizzazione.Name = "tb_organizzazione";
            this.tb_organizzazione.Size = new System.Drawing.Size(158, 20);
            this.tb_organizzazione.TabIndex = 2;
            // 
            // tb_cognome
            // 
            this.tb_cognome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_cognome.Location = new System.Drawing.Point(116, 62);
            this.tb_cognome.Name = "tb_cognome";
            this.tb_cognome.Size = new System.Drawing.Size(158, 20);
            this.tb_cognome.TabIndex = 1;
            // 
            // tb_nome
            // 
            this.tb_nome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_nome.Location = new System.Drawing.Point(116, 27);
            this.tb_nome.Name = "tb_nome";
            this.tb_nome.Size = new System.Drawing.Size(158, 20);
            this.tb_nome.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Organizzazione";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Cognome";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Nome";
            // 
            // b_IfcClasses
            // 
            this.b_IfcClasses.Location = new System.Drawing.Point(14, 39);
            this.b_IfcClasses.Name = "b_IfcClasses";
            this.b_IfcClasses.Size = new System.Drawing.Size(273, 23);
            this.b_IfcClasses.TabIndex = 5;
            this.b_IfcClasses.Text = "Associazione Oggetti - Classi IFC";
            this.b_IfcClasses.UseVisualStyleBackColor = true;
            // 
            // b_help
            // 
            this.b_help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.b_help.Location = new System.Drawing.Point(217, 290);
            this.b_help.Name = "b_help";
            this.b_help.Size = new System.Drawing.Size(75, 23);
            this.b_help.TabIndex = 2;
            this.b_help.Text = "?";
            this.b_help.UseVisualStyleBackColor = true;
            // 
            // b_scenari
            // 
            this.b_scenari.Location = new System.Drawing.Point(62, 52);
            this.b_scenari.Name = "b_scenari";
            this.b_scenari.Size = new System.Drawing.Size(173, 33);
            this.b_scenari.TabIndex = 6;
            this.b_scenari.Text = "Gestione scenari";
            this.b_scenari.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(116, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Scenario BIM corrente:";
            // 
            // tabc
            // 
            this.tabc.Controls.Add(this.tp_schema);
            this.tabc.Controls.Add(this.tp_autore);
            this.tabc.Controls.Add(this.tp_progetto);
            this.tabc.Controls.Add(this.tp_sito);
            this.tabc.Controls.Add(this.tp_scenario);
            this.tabc.Controls.Add(this.tp_ids);
            this.tabc.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabc.Location = new System.Drawing.Point(0, 0);
            this.tabc.Name = "tabc";
            this.tabc.SelectedIndex = 0;
            this.tabc.Size = new System.Drawing.Size(304, 282);
            this.tabc.TabIndex = 8;
            // 
            // tp_schema
            // 
            this.tp_schema.Controls.Add(this.label1);
            this.tp_schema.Controls.Add(this.cb_ver);
            this.tp_schema.Controls.Add(this.b_IfcClasses);
            this.tp_schema.Controls.Add(this.gbSpaces);
            this.tp_schema.Location = new System.Drawing.Point(4, 22);
            this.tp_schema.Name = "tp_schema";
            this.tp_schema.Padding = new System.Windows.Forms.Padding(3);
            this.tp_schema.Size = new System.Drawing.Size(296, 256);
            this.tp_schema.TabIndex = 1;
            this.tp_schema.Text = "Schema IFC";
            this.tp_schema.UseVisualStyleBackColor = true;
            // 
            // tp_autore
            // 
            this.tp_autore.Controls.Add(this.gb_Person);
            this.tp_autore.Location = new System.Drawing.Point(4, 22);
            this.tp_autore.Name = "tp_autore";
            this.tp_autore.Padding = new System.Windows.Forms.Padding(3);
            this.tp_autore.Size = new System.Drawing.Size(296, 256);
            this.tp_autore.TabIndex = 0;
            this.tp_autore.Text = "Autore";
            this.tp_autore.UseVisualStyleBackColor = true;
            // 
            // tp_progetto
            // 
            this.tp_progetto.Controls.Add(this.b_projPQset);
            this.tp_progetto.Controls.Add(this.tb_projObjPhase);
            this.tp_progetto.Controls.Add(this.tb_projObjType);
            this.tp_progetto.Controls.Add(this.label12);
            this.tp_progetto.Controls.Add(this.tb_projLongName);
            this.tp_progetto.Controls.Add(this.label11);
            this.tp_progetto.Controls.Add(this.tb_projDesc);
            this.tp_progetto.Controls.Add(this.label10);
            this.tp_progetto.Controls.Add(this.tb_projName);
            this.tp_progetto.Controls.Add(this.label9);
            this.tp_progetto.Controls.Add(this.lp_name);
            this.tp_progetto.Location = new System.Drawing.Point(4, 22);
            this.tp_progetto.Name = "tp_progetto";
            this.tp_progetto.Size = new System.Drawing.Size(296, 256);
            this.tp_progetto.TabIndex = 5;
            this.tp_progetto.Text = "Progetto";
            this.tp_progetto.UseVisualStyleBackColor = true;
            // 
            // b_projPQset
            // 
            this.b_projPQset.Location = new System.Drawing.Point(20, 212);
            this.b_projPQset.Name = "b_projPQset";
            this.b_projPQset.Size = new System.Drawing.Size(268, 23);
            this.b_projPQset.TabIndex = 5;
            this.b_projPQset.Text = "Assegna/Modifica Proprietà";
            this.b_projPQset.UseVisualStyleBackColor = true;
            // 
            // tb_projObjPhase
            // 
            this.tb_projObjPhase.Location = new System.Drawing.Point(127, 167);
            this.tb_projObjPhase.Name = "tb_projObjPhase";
            this.tb_projObjPhase.Size = new System.Drawing.Size(161, 20);
            this.tb_projObjPhase.TabIndex = 4;
            // 
            // tb_projObjType
            // 
            this.tb_projObjType.Location = new System.Drawing.Point(127, 130);
            this.tb_projObjType.Name = "tb_projObjType";
            this.tb_projObjType.Size = new System.Drawing.Size(161, 20);
            this.tb_projObjType.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(17, 170);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(30, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Fase";
            // 
            // tb_projLongName
            // 
            this.tb_projLongName.Location = new System.Drawing.Point(127, 93);
            this.tb_projLongName.Name = "tb_projLongName";
            this.tb_projLongName.Size = new System.Drawing.Size(161, 20);
            this.tb_projLongName.TabIndex = 2;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(17, 133);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(28, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Tipo";
            // 
            // tb_projDesc
            // 
            this.tb_projDesc.Location = new System.Drawing.Point(127, 56);
            this.tb_projDesc.Name = "tb_projDesc";
            this.tb_projDesc.Size = new System.Drawing.Size(161, 20);
            this.tb_projDesc.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(17, 96);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(69, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Nome esteso";
            // 
            // tb_projName
            // 
            this.tb_projName.Location = new System.Drawing.Point(127, 19);
            this.tb_projName.Name = "tb_projName";
            this.tb_projName.Size = new System.Drawing.Size(161, 20);
            this.tb_projName.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(17, 59);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(62, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Descrizione";
            // 
            // lp_name
            // 
            this.lp_name.AutoSize = true;
            this.lp_name.Location = new System.Drawing.Point(17, 22);
            this.lp_name.Name = "lp_name";
            this.lp_name.Size = new System.Drawing.Size(35, 13);
            this.lp_name.TabIndex = 0;
            this.lp_name.Text = "Nome";
            // 
            // tp_sito
            // 
            this.tp_sito.Controls.Add(this.b_sitePQset);
            this.tp_sito.Controls.Add(this.label17);
            this.tp_sito.Controls.Add(this.label16);
            this.tp_sito.Controls.Add(this.label14);
            this.tp_sito.Controls.Add(this.label15);
            this.tp_sito.Controls.Add(this.label13);
            this.tp_sito.Controls.Add(this.label8);
            this.tp_sito.Controls.Add(this.tb_siteElev);
            this.tp_sito.Controls.Add(this.tb_siteLon3);
            this.tp_sito.Controls.Add(this.tb_siteLon2);
            this.tp_sito.Controls.Add(this.tb_siteLon1);
            this.tp_sito.Controls.Add(this.tb_siteLat3);
            this.tp_sito.Controls.Add(this.tb_siteLat2);
            this.tp_sito.Controls.Add(this.tb_siteLat1);
            this.tp_sito.Controls.Add(this.ls_elev);
            this.tp_sito.Controls.Add(this.ls_lon);
            this.tp_sito.Controls.Add(this.tb_siteLongName);
            this.tp_sito.Controls.Add(this.ls_lat);
            this.tp_sito.Controls.Add(this.tb_siteDesc);
            this.tp_sito.Controls.Add(this.ls_longname);
            this.tp_sito.Controls.Add(this.tb_siteName);
            this.tp_sito.Controls.Add(this.ls_desc);
            this.tp_sito.Controls.Add(this.ls_nome);
            this.tp_sito.Location = new System.Drawing.Point(4, 22);
            this.tp_sito.Name = "tp_sito";
            this.tp_sito.Size = new System.Drawing.Size(296, 256);
            this.tp_sito.TabIndex = 6;
            this.tp_sito.Text = "Sito";
            this.tp_sito.UseVisualStyleBackColor = true;
            // 
            // b_sitePQset
            // 
            this.b_sitePQset.Location = new System.Drawing.Point(16, 223);
            this.b_sitePQset.Name = "b_sitePQset";
            this.b_sitePQset.Size = new System.Drawing.Size(268, 23);
            this.b_sitePQset.TabIndex = 13;
            this.b_sitePQset.Text = "Assegna/Modifica Proprietà";
            this.b_sitePQset.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(277, 152);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(11, 13);
            this.label17.TabIndex = 12;
            this.label17.Text = "''";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(213, 152);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(9, 13);
            this.label16.TabIndex = 12;
            this.label16.Text = "'";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(277, 116);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(11, 13);
            this.label14.TabIndex = 12;
            this.label14.Text = "''";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(162, 152);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(11, 13);
            this.label15.TabIndex = 12;
            this.label15.Text = "°";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(213, 115);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(9, 13);
            this.label13.TabIndex = 5;
            this.label13.Text = "'";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(162, 115);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(11, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "°";
            // 
            // tb_siteElev
            // 
            this.tb_siteElev.Location = new System.Drawing.Point(123, 184);
            this.tb_siteElev.Name = "tb_siteElev";
            this.tb_siteElev.Size = new System.Drawing.Size(161, 20);
            this.tb_siteElev.TabIndex = 9;
            // 
            // tb_siteLon3
            // 
            this.tb_siteLon3.Location = new System.Drawing.Point(228, 149);
            this.tb_siteLon3.Name = "tb_siteLon3";
            this.tb_siteLon3.Size = new System.Drawing.Size(45, 20);
            this.tb_siteLon3.TabIndex = 8;
            // 
            // tb_siteLon2
            // 
            this.tb_siteLon2.Location = new System.Drawing.Point(179, 149);
            this.tb_siteLon2.Name = "tb_siteLon2";
            this.tb_siteLon2.Size = new System.Drawing.Size(28, 20);
            this.tb_siteLon2.TabIndex = 7;
            // 
            // tb_siteLon1
            // 
            this.tb_siteLon1.Location = new System.Drawing.Point(123, 149);
            this.tb_siteLon1.Name = "tb_siteLon1";
            this.tb_siteLon1.Size = new System.Drawing.Size(33, 20);
            this.tb_siteLon1.TabIndex = 6;
            // 
            // tb_siteLat3
            // 
            this.tb_siteLat3.Location = new System.Drawing.Point(228, 112);
            this.tb_siteLat3.Name = "tb_siteLat3";
            this.tb_siteLat3.Size = new System.Drawing.Size(45, 20);
            this.tb_siteLat3.TabIndex = 5;
            // 
            // tb_siteLat2
            // 
            this.tb_siteLat2.Location = new System.Drawing.Point(179, 112);
            this.tb_siteLat2.Name = "tb_siteLat2";
            this.tb_siteLat2.Size = new System.Drawing.Size(28, 20);
            this.tb_siteLat2.TabIndex = 4;
            // 
            // tb_siteLat1
            // 
            this.tb_siteLat1.Location = new System.Drawing.Point(123, 112);
            this.tb_siteLat1.Name = "tb_siteLat1";
            this.tb_siteLat1.Size = new System.Drawing.Size(33, 20);
            this.tb_siteLat1.TabIndex = 3;
            // 
            // ls_elev
            // 
            this.ls_elev.AutoSize = true;
            this.ls_elev.Location = new System.Drawing.Point(13, 187);
            this.ls_elev.Name = "ls_elev";
            this.ls_elev.Size = new System.Drawing.Size(59, 13);
            this.ls_elev.TabIndex = 2;
            this.ls_elev.Text = "Elevazione";
            // 
            // ls_lon
            // 
            this.ls_lon.AutoSize = true;
            this.ls_lon.Location = new System.Drawing.Point(13, 152);
            this.ls_lon.Name = "ls_lon";
            this.ls_lon.Size = new System.Drawing.Size(62, 13);
            this.ls_lon.TabIndex = 2;
            this.ls_lon.Text = "Longitudine";
            // 
            // tb_siteLongName
            // 
            this.tb_siteLongName.Location = new System.Drawing.Point(123, 79);
            this.tb_siteLongName.Name = "tb_siteLongName";
            this.tb_siteLongName.Size = new System.Drawing.Size(161, 20);
            this.tb_siteLongName.TabIndex = 2;
            // 
            // ls_lat
            // 
            this.ls_lat.AutoSize = true;
            this.ls_lat.Location = new System.Drawing.Point(13, 115);
            this.ls_lat.Name = "ls_lat";
            this.ls_lat.Size = new System.Drawing.Size(53, 13);
            this.ls_lat.TabIndex = 3;
            this.ls_lat.Text = "Latitudine";
            // 
            // tb_siteDesc
            // 
            this.tb_siteDesc.Location = new System.Drawing.Point(123, 44);
            this.tb_siteDesc.Name = "tb_siteDesc";
            this.tb_siteDesc.Size = new System.Drawing.Size(161, 20);
            this.tb_siteDesc.TabIndex = 1;
            // 
            // ls_longname
            // 
            this.ls_longname.AutoSize = true;
            this.ls_longname.Location = new System.Drawing.Point(13, 82);
            this.ls_longname.Name = "ls_longname";
            this.ls_longname.Size = new System.Drawing.Size(69, 13);
            this.ls_longname.TabIndex = 4;
            this.ls_longname.Text = "Nome esteso";
            // 
            // tb_siteName
            // 
            this.tb_siteName.Location = new System.Drawing.Point(123, 11);
            this.tb_siteName.Name = "tb_siteName";
            this.tb_siteName.Size = new System.Drawing.Size(161, 20);
            this.tb_siteName.TabIndex = 0;
            // 
            // ls_desc
            // 
            this.ls_desc.AutoSize = true;
            this.ls_desc.Location = new System.Drawing.Point(13, 47);
            this.ls_desc.Name = "ls_desc";
            this.ls_desc.Size = new System.Drawing.Size(62, 13);
            this.ls_desc.TabIndex = 5;
            this.ls_desc.Text = "Descrizione";
            // 
            // ls_nome
            // 
            this.ls_nome.AutoSize = true;
            this.ls_nome.Location = new System.Drawing.Point(13, 14);
            this.ls_nome.Name = "ls_nome";
            this.ls_nome.Size = new System.Drawing.Size(35, 13);
            this.ls_nome.TabIndex = 6;
            this.ls_nome.Text = "Nome";
            // 
            // tp_scenario
            // 
            this.tp_scenario.Controls.Add(this.l_scenario);
            this.tp_scenario.Controls.Add(this.l_folder);
            this.tp_scenario.Controls.Add(this.label5);
            this.tp_scenario.Controls.Add(this.b_scenari);
            this.tp_scenario.Location = new System.Drawing.Point(4, 22);
            this.tp_scenario.Name = "tp_scenario";
            this.tp_scenario.Size = new System.Drawing.Size(296, 256);
            this.tp_scenario.TabIndex = 2;
            this.tp_scenario.Text = "Scenari";
            this.tp_scenario.UseVisualStyleBackColor = true;
            // 
            // l_scenario
            // 
            this.l_scenario.AutoSize = true;
            this.l_scenario.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_scenario.ForeColor = System.Drawing.Color.Blue;
            this.l_scenario.Location = new System.Drawing.Point(130, 16);
            this.l_scenario.Name = "l_scenario";
            this.l_scenario.Size = new System.Drawing.Size(53, 17);
            this.l_scenario.TabIndex = 7;
            this.l_scenario.Text = "Default";
            // 
            // l_folder
            // 
            this.l_folder.AutoSize = true;
            this.l_folder.Location = new System.Drawing.Point(8, 104);
            this.l_folder.Name = "l_folder";
            this.l_folder.Size = new System.Drawing.Size(85, 13);
            this.l_folder.TabIndex = 7;
            this.l_folder.Text = "Cartella scenario";
            // 
            // tp_ids
            // 
            this.tp_ids.Controls.Add(this.b_IDScompatibility);
            this.tp_ids.Controls.Add(this.b_IDSview);
            this.tp_ids.Controls.Add(this.cb_ids);
            this.tp_ids.Controls.Add(this.l_IDScompatibility);
            this.tp_ids.Controls.Add(this.label7);
            this.tp_ids.Location = new System.Drawing.Point(4, 22);
            this.tp_ids.Name = "tp_ids";
            this.tp_ids.Size = new System.Drawing.Size(296, 256);
            this.tp_ids.TabIndex = 4;
            this.tp_ids.Text = "IDS";
            this.tp_ids.UseVisualStyleBackColor = true;
            // 
            // b_IDScompatibility
            // 
            this.b_IDScompatibility.Location = new System.Drawing.Point(83, 145);
            this.b_IDScompatibility.Name = "b_IDScompatibility";
            this.b_IDScompatibility.Size = new System.Drawing.Size(130, 23);
            this.b_IDScompatibility.TabIndex = 3;
            this.b_IDScompatibility.Text = "Verifica";
            this.b_IDScompatibility.UseVisualStyleBackColor = true;
            // 
            // b_IDSview
            // 
            this.b_IDSview.Location = new System.Drawing.Point(83, 78);
            this.b_IDSview.Name = "b_IDSview";
            this.b_IDSview.Size = new System.Drawing.Size(130, 23);
            this.b_IDSview.TabIndex = 3;
            this.b_IDSview.Text = "Visualizza IDS";
            this.b_IDSview.UseVisualStyleBackColor = true;
            // 
            // cb_ids
            // 
            this.cb_ids.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ids.FormattingEnabled = true;
            this.cb_ids.Location = new System.Drawing.Point(11, 38);
            this.cb_ids.Name = "cb_ids";
            this.cb_ids.Size = new System.Drawing.Size(277, 21);
            this.cb_ids.TabIndex = 2;
            // 
            // l_IDScompatibility
            // 
            this.l_IDScompatibility.AutoSize = true;
            this.l_IDScompatibility.Location = new System.Drawing.Point(8, 120);
            this.l_IDScompatibility.Name = "l_IDScompatibility";
            this.l_IDScompatibility.Size = new System.Drawing.Size(169, 13);
            this.l_IDScompatibility.TabIndex = 1;
            this.l_IDScompatibility.Text = "Compatibilità CIVIL Design IFC4X3";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "IDS corrente:";
            // 
            // FormBimSettings
            // 
            this.AcceptButton = this.b_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancel;
            this.ClientSize = new System.Drawing.Size(304, 321);
            this.Controls.Add(this.tabc);
            this.Controls.Add(this.b_help);
            this.Controls.Add(this.b_cancel);
            this.Controls.Add(this.b_ok);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(320, 360);
            this.Name = "FormBimSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Impostazioni BIM";
            this.gbSpaces.ResumeLayout(false);
            this.gbSpaces.PerformLayout();
            this.gb_Person.ResumeLayout(false);
            this.gb_Person.PerformLayout();
            this.tabc.ResumeLayout(false);
            this.tp_schema.ResumeLayout(false);
            this.tp_schema.PerformLayout();
            this.tp_autore.ResumeLayout(false);
            this.tp_progetto.ResumeLayout(false);
            this.tp_progetto.PerformLayout();
            this.tp_sito.ResumeLayout(false);
            this.tp_sito.PerformLayout();
            this.tp_scenario.ResumeLayout(false);
            this.tp_scenario.PerformLayout();
            this.tp_ids.ResumeLayout(false);
            this.tp_ids.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_ver;
        private System.Windows.Forms.Button b_ok;
        private System.Windows.Forms.Button b_cancel;
        private System.Windows.Forms.GroupBox gbSpaces;
        private System.Windows.Forms.RadioButton rb4;
        private System.Windows.Forms.RadioButton rb3;
        private System.Windows.Forms.RadioButton rb2;
        private System.Windows.Forms.RadioButton rb1;
        private System.Windows.Forms.GroupBox gb_Person;
        private System.Windows.Forms.TextBox tb_organizzazione;
        private System.Windows.Forms.TextBox tb_cognome;
        private System.Windows.Forms.TextBox tb_nome;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox ck_bylay;
        private System.Windows.Forms.Button b_IfcClasses;
        private System.Windows.Forms.Button b_help;
        private System.Windows.Forms.Button b_scenari;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabControl tabc;
        private System.Windows.Forms.TabPage tp_autore;
        private System.Windows.Forms.TabPage tp_schema;
        private System.Windows.Forms.TabPage tp_scenario;
        private System.Windows.Forms.Label l_scenario;
        private System.Windows.Forms.Label l_folder;
        private System.Windows.Forms.TabPage tp_ids;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cb_ids;
        private System.Windows.Forms.Button b_IDSview;
        private System.Windows.Forms.Button b_IDScompatibility;
        private System.Windows.Forms.Label l_IDScompatibility;
        private System.Windows.Forms.TabPage tp_progetto;
        private System.Windows.Forms.TextBox tb_projObjPhase;
        private System.Windows.Forms.TextBox tb_projObjType;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tb_projLongName;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tb_projDesc;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tb_projName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lp_name;
        private System.Windows.Forms.TabPage tp_sito;
        private System.Windows.Forms.TextBox tb_siteLon1;
        private System.Windows.Forms.TextBox tb_siteLat1;
        private System.Windows.Forms.Label ls_lon;
        private System.Windows.Forms.TextBox tb_siteLongName;
        private System.Windows.Forms.Label ls_lat;
        private System.Windows.Forms.TextBox tb_siteDesc;
        private System.Windows.Forms.Label ls_longname;
        private System.Windows.Forms.TextBox tb_siteName;
        private System.Windows.Forms.Label ls_desc;
        private System.Windows.Forms.Label ls_nome;
        private System.Windows.Forms.TextBox tb_siteElev;
        private System.Windows.Forms.Label ls_elev;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tb_siteLon3;
        private System.Windows.Forms.TextBox tb_siteLon2;
        private System.Windows.Forms.TextBox tb_siteLat3;
        private System.Windows.Forms.TextBox tb_siteLat2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button b_projPQset;
        private System.Windows.Forms.Button b_sitePQset;
    }
}
