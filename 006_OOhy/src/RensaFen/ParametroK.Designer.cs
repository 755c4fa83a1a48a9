namespace RensaFen
{
    partial class ParametroK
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBoxMP = new System.Windows.Forms.GroupBox();
            this.cb_tc = new System.Windows.Forms.ComboBox();
            this.cb_MP = new System.Windows.Forms.CheckBox();
            this.tb_tc = new System.Windows.Forms.TextBox();
            this.l_tc = new System.Windows.Forms.Label();
            this.groupBoxPPH = new System.Windows.Forms.GroupBox();
            this.l_im_PPH = new System.Windows.Forms.Label();
            this.tb_i = new System.Windows.Forms.TextBox();
            this.tb_im_PPH = new System.Windows.Forms.TextBox();
            this.tb_n = new System.Windows.Forms.TextBox();
            this.tb_L = new System.Windows.Forms.TextBox();
            this.l_i = new System.Windows.Forms.Label();
            this.l_n = new System.Windows.Forms.Label();
            this.l_L = new System.Windows.Forms.Label();
            this.cb_PPH = new System.Windows.Forms.CheckBox();
            this.groupBoxD = new System.Windows.Forms.GroupBox();
            this.l_im_D = new System.Windows.Forms.Label();
            this.l_Aimp_D = new System.Windows.Forms.Label();
            this.l_S_D = new System.Windows.Forms.Label();
            this.cb_D = new System.Windows.Forms.CheckBox();
            this.tb_im_D = new System.Windows.Forms.TextBox();
            this.tb_Aimp_D = new System.Windows.Forms.TextBox();
            this.tb_S_D = new System.Windows.Forms.TextBox();
            this.groupBoxCP = new System.Windows.Forms.GroupBox();
            this.l_sr = new System.Windows.Forms.Label();
            this.cb_CP = new System.Windows.Forms.CheckBox();
            this.tb_Dr = new System.Windows.Forms.TextBox();
            this.l_Aimp_CP = new System.Windows.Forms.Label();
            this.tb_sr = new System.Windows.Forms.TextBox();
            this.l_S_CP = new System.Windows.Forms.Label();
            this.tb_Aimp_CP = new System.Windows.Forms.TextBox();
            this.l_Dr = new System.Windows.Forms.Label();
            this.tb_S_CP = new System.Windows.Forms.TextBox();
            this.b_OK = new System.Windows.Forms.Button();
            this.b_annulla = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.groupBoxMP.SuspendLayout();
            this.groupBoxPPH.SuspendLayout();
            this.groupBoxD.SuspendLayout();
            this.groupBoxCP.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxMP
            // 
            this.groupBoxMP.Controls.Add(this.cb_tc);
            this.groupBoxMP.Controls.Add(this.cb_MP);
            this.groupBoxMP.Controls.Add(this.tb_tc);
            this.groupBoxMP.Controls.Add(this.l_tc);
            this.groupBoxMP.Location = new System.Drawing.Point(16, 15);
            this.groupBoxMP.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBoxMP.Name = "groupBoxMP";
            this.groupBoxMP.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBoxMP.Size = new System.Drawing.Size(388, 69);
            this.groupBoxMP.TabIndex = 0;
            this.groupBoxMP.TabStop = false;
            this.groupBoxMP.Text = "Mignosa-Paoletti (1986)";
            // 
            // cb_tc
            // 
            this.cb_tc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_tc.FormattingEnabled = true;
            this.cb_tc.Location = new System.Drawing.Point(199, 30);
            this.cb_tc.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cb_tc.Name = "cb_tc";
            this.cb_tc.Size = new System.Drawing.Size(105, 24);
            this.cb_tc.TabIndex = 3;
            this.cb_tc.SelectedIndexChanged += new System.EventHandler(this.cb_tc_SelectedIndexChanged);
            // 
            // cb_MP
            // 
            this.cb_MP.AutoSize = true;
            this.cb_MP.Location = new System.Drawing.Point(168, 0);
            this.cb_MP.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cb_MP.Name = "cb_MP";
            this.cb_MP.Size = new System.Drawing.Size(18, 17);
            this.cb_MP.TabIndex = 2;
            this.cb_MP.UseVisualStyleBackColor = true;
            this.cb_MP.CheckedChanged += new System.EventHandler(this.cb_MP_CheckedChanged);
            // 
            // tb_tc
            // 
            this.tb_tc.Location = new System.Drawing.Point(316, 31);
            this.tb_tc.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tb_tc.Name = "tb_tc";
            this.tb_tc.Size = new System.Drawing.Size(64, 22);
            this.tb_tc.TabIndex = 1;
            // 
            // l_tc
            // 
            this.l_tc.AutoSize = true;
            this.l_tc.Location = new System.Drawing.Point(8, 34);
            this.l_tc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.l_tc.Name = "l_tc";
            this.l_tc.Size = new System.Drawing.Size(174, 16);
            this.l_tc.TabIndex = 0;
            this.l_tc.Text = "Tempo di corrivazione [sec]";
            // 
            // groupBoxPPH
            // 
            this.groupBoxPPH.Controls.Add(this.l_im_PPH);
            this.groupBoxPPH.Controls.Add(this.tb_i);
            this.groupBoxPPH.Controls.Add(this.tb_im_PPH);
            this.groupBoxPPH.Controls.Add(this.tb_n);
            this.groupBoxPPH.Controls.Add(this.tb_L);
            this.groupBoxPPH.Controls.Add(this.l_i);
            this.groupBoxPPH.Controls.Add(this.l_n);
            this.groupBoxPPH.Controls.Add(this.l_L);
            this.groupBoxPPH.Controls.Add(this.cb_PPH);
            this.groupBoxPPH.Location = new System.Drawing.Point(16, 95);
            this.groupBoxPPH.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBoxPPH.Name = "groupBoxPPH";
            this.groupBoxPPH.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBoxPPH.Size = new System.Drawing.Size(388, 134);
            this.groupBoxPPH.TabIndex = 1;
            this.groupBoxPPH.TabStop = false;
            this.groupBoxPPH.Text = "Pedersen, Peters, Helweg (1980)";
            // 
            // l_im_PPH
            // 
            this.l_im_PPH.AutoSize = true;
            this.l_im_PPH.Location = new System.Drawing.Point(13, 110);
            this.l_im_PPH.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.l_im_PPH.Name = "l_im_PPH";
            this.l_im_PPH.Size = new System.Drawing.Size(153, 16);
            this.l_im_PPH.TabIndex = 3;
            this.l_im_PPH.Text = "Pendenza media bacino";
            // 
            // tb_i
            // 
            this.tb_i.Location = new System.Drawing.Point(281, 48);
            this.tb_i.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tb_i.Name = "tb_i";
            this.tb_i.Size = new System.Drawing.Size(99, 22);
            this.tb_i.TabIndex = 3;
            // 
            // tb_im_PPH
            // 
            this.tb_im_PPH.Location = new System.Drawing.Point(281, 105);
            this.tb_im_PPH.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tb_im_PPH.Name = "tb_im_PPH";
            this.tb_im_PPH.Size = new System.Drawing.Size(99, 22);
            this.tb_im_PPH.TabIndex = 4;
            // 
            // tb_n
            // 
            this.tb_n.Location = new System.Drawing.Point(281, 76);
            this.tb_n.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tb_n.Name = "tb_n";
            this.tb_n.Size = new System.Drawing.Size(99, 22);
            this.tb_n.TabIndex = 2;
            // 
            // tb_L
            // 
            this.tb_L.Location = new System.Drawing.Point(281, 20);
            this.tb_L.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tb_L.Name = "tb_L";
            this.tb_L.Size = new System.Drawing.Size(99, 22);
            this.tb_L.TabIndex = 1;
            // 
            // l_i
            // 
            this.l_i.AutoSize = true;
            this.l_i.Location = new System.Drawing.Point(13, 53);
            this.l_i.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.l_i.Name = "l_i";
            this.l_i.Size = new System.Drawing.Size(203, 16);
            this.l_i.TabIndex = 3;
            this.l_i.Text = "Intensità media pioggia [mm/ora]";
            // 
            // l_n
            // 
            this.l_n.AutoSize = true;
            this.l_n.Location = new System.Drawing.Point(13, 81);
            this.l_n.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.l_n.Name = "l_n";
            this.l_n.Size = new System.Drawing.Size(126, 16);
            this.l_n.TabIndex = 3;
            this.l_n.Text = "n Manning [s/m^1/3]";
            // 
            // l_L
            // 
            this.l_L.AutoSize = true;
            this.l_L.Location = new System.Drawing.Point(13, 25);
            this.l_L.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.l_L.Name = "l_L";
            this.l_L.Size = new System.Drawing.Size(213, 16);
            this.l_L.TabIndex = 3;
            this.l_L.Text = "Lunghezza collettore principale [m]";
            // 
            // cb_PPH
            // 
            this.cb_PPH.AutoSize = true;
            this.cb_PPH.Location = new System.Drawing.Point(229, 0);
            this.cb_PPH.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cb_PPH.Name = "cb_PPH";
            this.cb_PPH.Size = new System.Drawing.Size(18, 17);
            this.cb_PPH.TabIndex = 2;
            this.cb_PPH.UseVisualStyleBackColor = true;
            this.cb_PPH.CheckedChanged += new System.EventHandler(this.cb_PPH_CheckedChanged);
            // 
            // groupBoxD
            // 
            this.groupBoxD.Controls.Add(this.l_im_D);
            this.groupBoxD.Controls.Add(this.l_Aimp_D);
            this.groupBoxD.Controls.Add(this.l_S_D);
            this.groupBoxD.Controls.Add(this.cb_D);
            this.groupBoxD.Controls.Add(this.tb_im_D);
            this.groupBoxD.Controls.Add(this.tb_Aimp_D);
            this.groupBoxD.Controls.Add(this.tb_S_D);
            this.groupBoxD.Location = new System.Drawing.Point(16, 236);
            this.groupBoxD.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBoxD.Name = "groupBoxD";
            this.groupBoxD.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBoxD.Size = new System.Drawing.Size(388, 123);
            this.groupBoxD.TabIndex = 2;
            this.groupBoxD.TabStop = false;
            this.groupBoxD.Text = "Desbordes (1975)";
            // 
            // l_im_D
            // 
            this.l_im_D.AutoSize = true;
            this.l_im_D.Location = new System.Drawing.Point(9, 58);
            this.l_im_D.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.l_im_D.Name = "l_im_D";
            this.l_im_D.Size = new System.Drawing.Size(153, 16);
            this.l_im_D.TabIndex = 3;
            this.l_im_D.Text = "Pendenza media bacino";
            // 
            // l_Aimp_D
            // 
            this.l_Aimp_D.AutoSize = true;
            this.l_Aimp_D.Location = new System.Drawing.Point(9, 94);
            this.l_Aimp_D.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.l_Aimp_D.Name = "l_Aimp_D";
            this.l_Aimp_D.Size = new System.Drawing.Size(137, 16);
            this.l_Aimp_D.TabIndex = 3;
            this.l_Aimp_D.Text = "% Area impermeabile";
            // 
            // l_S_D
            // 
            this.l_S_D.AutoSize = true;
            this.l_S_D.Location = new System.Drawing.Point(9, 22);
            this.l_S_D.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.l_S_D.Name = "l_S_D";
            this.l_S_D.Size = new System.Drawing.Size(93, 16);
            this.l_S_D.TabIndex = 3;
            this.l_S_D.Text = "Superficie [ha]";
            // 
            // cb_D
            // 
            this.cb_D.AutoSize = true;
            this.cb_D.Location = new System.Drawing.Point(132, 0);
            this.cb_D.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cb_D.Name = "cb_D";
            this.cb_D.Size = new System.Drawing.Size(18, 17);
            this.cb_D.TabIndex = 2;
            this.cb_D.UseVisualStyleBackColor = true;
            this.cb_D.CheckedChanged += new System.EventHandler(this.cb_D_CheckedChanged);
            // 
            // tb_im_D
            // 
            this.tb_im_D.Location = new System.Drawing.Point(316, 54);
            this.tb_im_D.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tb_im_D.Name = "tb_im_D";
            this.tb_im_D.Size = new System.Drawing.Size(64, 22);
            this.tb_im_D.TabIndex = 3;
            // 
            // tb_Aimp_D
            // 
            this.tb_Aimp_D.Location = new System.Drawing.Point(316, 90);
            this.tb_Aimp_D.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tb_Aimp_D.Name = "tb_Aimp_D";
            this.tb_Aimp_D.Size = new System.Drawing.Size(64, 22);
            this.tb_Aimp_D.TabIndex = 2;
            // 
            // tb_S_D
            // 
            this.tb_S_D.Location = new System.Drawing.Point(316, 18);
            this.tb_S_D.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tb_S_D.Name = "tb_S_D";
            this.tb_S_D.Size = new System.Drawing.Size(64, 22);
            this.tb_S_D.TabIndex = 1;
            // 
            // groupBoxCP
            // 
            this.groupBoxCP.Controls.Add(this.l_sr);
            this.groupBoxCP.Controls.Add(this.cb_CP);
            this.groupBoxCP.Controls.Add(this.tb_Dr);
            this.groupBoxCP.Controls.Add(this.l_Aimp_CP);
            this.groupBoxCP.Controls.Add(this.tb_sr);
            this.groupBoxCP.Controls.Add(this.l_S_CP);
            this.groupBoxCP.Controls.Add(this.tb_Aimp_CP);
            this.groupBoxCP.Controls.Add(this.l_Dr);
            this.groupBoxCP.Controls.Add(this.tb_S_CP);
            this.groupBoxCP.Location = new System.Drawing.Point(16, 367);
            this.groupBoxCP.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBoxCP.Name = "groupBoxCP";
            this.groupBoxCP.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBoxCP.Size = new System.Drawing.Size(388, 146);
            this.groupBoxCP.TabIndex = 3;
            this.groupBoxCP.TabStop = false;
            this.groupBoxCP.Text = "Ciaponi-Papiri (1992)";
            // 
            // l_sr
            // 
            this.l_sr.AutoSize = true;
            this.l_sr.Location = new System.Drawing.Point(13, 112);
            this.l_sr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.l_sr.Name = "l_sr";
            this.l_sr.Size = new System.Drawing.Size(135, 16);
            this.l_sr.TabIndex = 3;
            this.l_sr.Text = "Pendenza media rete";
            // 
            // cb_CP
            // 
            this.cb_CP.AutoSize = true;
            this.cb_CP.Location = new System.Drawing.Point(153, 0);
            this.cb_CP.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cb_CP.Name = "cb_CP";
            this.cb_CP.Size = new System.Drawing.Size(18, 17);
            this.cb_CP.TabIndex = 2;
            this.cb_CP.UseVisualStyleBackColor = true;
            this.cb_CP.CheckedChanged += new System.EventHandler(this.cb_CP_CheckedChanged);
            // 
            // tb_Dr
            // 
            this.tb_Dr.Location = new System.Drawing.Point(281, 47);
            this.tb_Dr.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tb_Dr.Name = "tb_Dr";
            this.tb_Dr.Size = new System.Drawing.Size(99, 22);
            this.tb_Dr.TabIndex = 3;
            // 
            // l_Aimp_CP
            // 
            this.l_Aimp_CP.AutoSize = true;
            this.l_Aimp_CP.Location = new System.Drawing.Point(13, 82);
            this.l_Aimp_CP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.l_Aimp_CP.Name = "l_Aimp_CP";
            this.l_Aimp_CP.Size = new System.Drawing.Size(137, 16);
            this.l_Aimp_CP.TabIndex = 3;
            this.l_Aimp_CP.Text = "% Area impermeabile";
            // 
            // tb_sr
            // 
            this.tb_sr.Location = new System.Drawing.Point(281, 111);
            this.tb_sr.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tb_sr.Name = "tb_sr";
            this.tb_sr.Size = new System.Drawing.Size(99, 22);
            this.tb_sr.TabIndex = 4;
            // 
            // l_S_CP
            // 
            this.l_S_CP.AutoSize = true;
            this.l_S_CP.Location = new System.Drawing.Point(13, 23);
            this.l_S_CP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.l_S_CP.Name = "l_S_CP";
            this.l_S_CP.Size = new System.Drawing.Size(93, 16);
            this.l_S_CP.TabIndex = 3;
            this.l_S_CP.Text = "Superficie [ha]";
            // 
            // tb_Aimp_CP
            // 
            this.tb_Aimp_CP.Location = new System.Drawing.Point(281, 79);
            this.tb_Aimp_CP.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tb_Aimp_CP.Name = "tb_Aimp_CP";
            this.tb_Aimp_CP.Size = new System.Drawing.Size(99, 22);
            this.tb_Aimp_CP.TabIndex = 2;
            // 
            // l_Dr
            // 
            this.l_Dr.AutoSize = true;
            this.l_Dr.Location = new System.Drawing.Point(13, 53);
            this.l_Dr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.l_Dr.Name = "l_Dr";
            this.l_Dr.Size = new System.Drawing.Size(173, 16);
            this.l_Dr.TabIndex = 3;
            this.l_Dr.Text = "Densità di drenaggio [m/ha]";
            // 
            // tb_S_CP
            // 
            this.tb_S_CP.Location = new System.Drawing.Point(281, 15);
            this.tb_S_CP.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tb_S_CP.Name = "tb_S_CP";
            this.tb_S_CP.Size = new System.Drawing.Size(99, 22);
            this.tb_S_CP.TabIndex = 1;
            // 
            // b_OK
            // 
            this.b_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.b_OK.Location = new System.Drawing.Point(25, 521);
            this.b_OK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.b_OK.Name = "b_OK";
            this.b_OK.Size = new System.Drawing.Size(100, 28);
            this.b_OK.TabIndex = 1;
            this.b_OK.Text = "OK";
            this.b_OK.UseVisualStyleBackColor = true;
            this.b_OK.Click += new System.EventHandler(this.b_OK_Click);
            // 
            // b_annulla
            // 
            this.b_annulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_annulla.Location = new System.Drawing.Point(297, 521);
            this.b_annulla.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.b_annulla.Name = "b_annulla";
            this.b_annulla.Size = new System.Drawing.Size(100, 28);
            this.b_annulla.TabIndex = 1;
            this.b_annulla.Text = "Annulla";
            this.b_annulla.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.textBox2);
            this.groupBox1.Controls.Add(this.textBox3);
            this.groupBox1.Location = new System.Drawing.Point(16, 236);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Size = new System.Drawing.Size(388, 123);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Desbordes (1975)";
            this.groupBox1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 58);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(153, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "Pendenza media bacino";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 94);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(137, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "% Area impermeabile";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 22);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "Superficie [ha]";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(132, 0);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(18, 17);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.cb_D_CheckedChanged);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(281, 54);
            this.textBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(99, 22);
            this.textBox1.TabIndex = 3;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(281, 90);
            this.textBox2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(99, 22);
            this.textBox2.TabIndex = 2;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(281, 18);
            this.textBox3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(99, 22);
            this.textBox3.TabIndex = 1;
            // 
            // ParametroK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 560);
            this.Controls.Add(this.b_annulla);
            this.Controls.Add(this.b_OK);
            this.Controls.Add(this.groupBoxCP);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxD);
            this.Controls.Add(this.groupBoxPPH);
            this.Controls.Add(this.groupBoxMP);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MinimumSize = new System.Drawing.Size(434, 595);
            this.Name = "ParametroK";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Calcolo parametro k";
            this.groupBoxMP.ResumeLayout(false);
            this.groupBoxMP.PerformLayout();
            this.groupBoxPPH.ResumeLayout(false);
            this.groupBoxPPH.PerformLayout();
            this.groupBoxD.ResumeLayout(false);
            this.groupBoxD.PerformLayout();
            this.groupBoxCP.ResumeLayout(false);
            this.groupBoxCP.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxMP;
        private System.Windows.Forms.GroupBox groupBoxPPH;
        private System.Windows.Forms.GroupBox groupBoxD;
        private System.Windows.Forms.GroupBox groupBoxCP;
        private System.Windows.Forms.Button b_OK;
        private System.Windows.Forms.Button b_annulla;
        private System.Windows.Forms.Label l_tc;
        private System.Windows.Forms.TextBox tb_tc;
        private System.Windows.Forms.CheckBox cb_MP;
        private System.Windows.Forms.Label l_im_PPH;
        private System.Windows.Forms.TextBox tb_im_PPH;
        private System.Windows.Forms.TextBox tb_n;
        private System.Windows.Forms.TextBox tb_L;
        private System.Windows.Forms.Label l_i;
        private System.Windows.Forms.Label l_n;
        private System.Windows.Forms.Label l_L;
        private System.Windows.Forms.CheckBox cb_PPH;
        private System.Windows.Forms.CheckBox cb_D;
        private System.Windows.Forms.CheckBox cb_CP;
        private System.Windows.Forms.TextBox tb_i;
        private System.Windows.Forms.Label l_im_D;
        private System.Windows.Forms.Label l_Aimp_D;
        private System.Windows.Forms.Label l_S_D;
        private System.Windows.Forms.Label l_sr;
        private System.Windows.Forms.TextBox tb_Dr;
        private System.Windows.Forms.Label l_Aimp_CP;
        private System.Windows.Forms.TextBox tb_sr;
        private System.Windows.Forms.Label l_S_CP;
        private System.Windows.Forms.TextBox tb_Aimp_CP;
        private System.Windows.Forms.Label l_Dr;
        private System.Windows.Forms.TextBox tb_S_CP;
        private System.Windows.Forms.TextBox tb_im_D;
        private System.Windows.Forms.TextBox tb_Aimp_D;
        private System.Windows.Forms.TextBox tb_S_D;
        private System.Windows.Forms.ComboBox cb_tc;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox3;
    }
}
