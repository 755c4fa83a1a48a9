/*
 * Dialog that derives a curve number from a land-cover choice, a soil group A to D and one of
 * three AMC classes. The constructor fills both combo boxes with text from the _diz translator and
 * selects their first items. On OK, b_OK_Click copies the two selected indexes into Copertura and
 * Suolo and looks up the class II value in ValorizzaCN_II. Unless that lookup gives 0, it converts
 * the value for the checked class and stores it in CN. The caller reads CN_II and CN after the
 * dialog closes; the buttons' designer-set DialogResult values end it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace RensaFen
{
	/// <summary>
	/// Descrizione di riepilogo per BrowseCN.
	/// </summary>
	public class BrowseCN : System.Windows.Forms.Form
	{
		/// <summary>
		/// Class II value from the last OK; it stays 0 until then and is set to 0 when the lookup
		/// finds no entry.
		/// </summary>
		int cn_II;
		/// <summary>
		/// Value converted for the chosen AMC class; it is written only when cn_II is non-zero, so
		/// after a failed lookup it keeps its earlier value.
		/// </summary>
		int cn;
		/// <summary>
		/// Zero-based indexes of the land-cover and soil items, copied from the combo boxes on OK
		/// and used as the two keys of ValorizzaCN_II.
		/// </summary>
		int copertura, suolo;

		/// <summary>
		/// Translator created with each form for "RensaFen.dll"; every text shown, including the
		/// combo items, is passed through its TrMsg in Italian and the result is displayed.
		/// </summary>
		Quatania.CDTranslatorMgd.IDizionarioMgd _diz = Quatania.CDTranslatorMgd.IDizionarioFactoryMgd.getFactory().getDizionario("RensaFen.dll");

		/// <summary>
		/// Read by the caller after OK; the setter only stores the value, which b_OK_Click
		/// overwrites.
		/// </summary>
		public int CN_II
		{
			get { return cn_II; }
			set { cn_II = value; }
		}

		public int CN
		{
			get { return cn; }
			set { cn = value; }
		}
		/// <summary>
		/// Setting Copertura or Suolo before showing the form does not preselect the combos, since
		/// b_OK_Click overwrites both from SelectedIndex.
		/// </summary>
		public int Copertura
		{
			get { return copertura; }
			set { copertura = value; }
		}
		public int Suolo
		{
			get { return suolo; }
			set { suolo = value; }
		}

		/// <summary>
		/// Variabile di progettazione necessaria.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button b_OK;
		private System.Windows.Forms.Button b_Annulla;
		private System.Windows.Forms.ComboBox cb_copertura;
		private System.Windows.Forms.ComboBox cb_suolo;
		private System.Windows.Forms.Label labelCN1;
		private System.Windows.Forms.Label labelCN2;
		private System.Windows.Forms.Label labelCN3;
		private System.Windows.Forms.RadioButton rb_AMC2;
		private System.Windows.Forms.RadioButton rb_AMC1;
		private System.Windows.Forms.RadioButton rb_AMC3;
		private System.Windows.Forms.Label labelCN4;
		private System.Windows.Forms.Label labelCN5;
		private System.Windows.Forms.Label labelCN6;
		private System.Windows.Forms.Label labelCN7;
		private System.Windows.Forms.Label labelCN8;
		private System.Windows.Forms.Label labelCN9;
		private System.Windows.Forms.Label labelCN10;
		private System.Windows.Forms.Label labelCN11;
		private System.Windows.Forms.GroupBox groupBox1;

		public BrowseCN()
		{
			//
			// Necessario per il supporto di Progettazione Windows Form
			//
			InitializeComponent();
			
			// The order of these 21 items ties them to ValorizzaCN_II: item position i is case i
			// there, so inserting or reordering items here needs the same change in the table.
			cb_copertura.Items.Add(_diz.TrMsg("TERRENO COLTIVATO senza trattamento di conservazione"));
			cb_copertura.Items.Add(_diz.TrMsg("TERRENO COLTIVATO con interventi di conservazione"));
			cb_copertura.Items.Add(_diz.TrMsg("DISTRETTI INDUSTRIALI (Impermeabilità 72%)"));
			cb_copertura.Items.Add(_diz.TrMsg("AREE RESIDENZIALI (Impermeabilità media 65%)"));
			cb_copertura.Items.Add(_diz.TrMsg("AREE RESIDENZIALI (Impermeabilità media 38%)"));
			cb_copertura.Items.Add(_diz.TrMsg("AREE RESIDENZIALI (Impermeabilità media 30%)"));
			cb_copertura.Items.Add(_diz.TrMsg("AREE RESIDENZIALI (Impermeabilità media 25%)"));
			cb_copertura.Items.Add(_diz.TrMsg("AREE RESIDENZIALI (Impermeabilità media 20%)"));
			cb_copertura.Items.Add(_diz.TrMsg("AREE RESIDENZIALI (Impermeabilità media 12%)"));
			cb_copertura.Items.Add(_diz.TrMsg("PARCHEGGI IMPERMEABILIZZATI, TETTI"));
			cb_copertura.Items.Add(_diz.TrMsg("STRADE pavimentate con cordoli e fognature"));
			cb_copertura.Items.Add(_diz.TrMsg("STRADE inghiaiate o selciate con buche"));
			cb_copertura.Items.Add(_diz.TrMsg("TERRENO DA PASCOLO in cattive condizioni"));
			cb_copertura.Items.Add(_diz.TrMsg("STRADE in terra battuta (non asfaltate)"));
			cb_copertura.Items.Add(_diz.TrMsg("TERRENO DA PASCOLO in buone condizioni"));
			cb_copertura.Items.Add(_diz.TrMsg("PRATERIE in buone condizioni"));
			cb_copertura.Items.Add(_diz.TrMsg("TERRENI BOSCOSI O FORESTATI terreno sottile, sottobosco povero, senza foglie"));
			cb_copertura.Items.Add(_diz.TrMsg("TERRENI BOSCOSI O FORESTATI  sottobosco e copertura buoni"));
			cb_copertura.Items.Add(_diz.TrMsg("SPAZI APERTI, PRATI RASATI, PARCHI (copertura erbosa 75%, condizioni buone)"));
			cb_copertura.Items.Add(_diz.TrMsg("SPAZI APERTI, PRATI RASATI, PARCHI (copertura erbosa 50%, condizioni normali)"));
			cb_copertura.Items.Add(_diz.TrMsg("AREE COMMERCIALI (Impermeabilità 85%)"));

			// Soil items in the order A, B, C, D give Suolo 0 to 3, the inner key of the table.
			cb_suolo.Items.Add(_diz.TrMsg("A - suolo a scarsa potenzialità di deflusso"));
			cb_suolo.Items.Add(_diz.TrMsg("B - suolo a potenzialità di deflusso moderatamente bassa"));
			cb_suolo.Items.Add(_diz.TrMsg("C - suolo a potenzialità di deflusso moderatamente alta"));
			cb_suolo.Items.Add(_diz.TrMsg("D - suolo a potenzialità di deflusso molto alta"));

			// Runs after InitializeComponent so the designer texts exist to be translated; labels
			// holding only numbers and symbols are passed through TrMsg too.
			traduciStringhe();

			// Selection is set only after the items are added, because setting SelectedIndex on an
			// empty combo throws. With DropDownList style the user cannot type, so the indexes
			// stay within 0..20 and 0..3.
			cb_copertura.SelectedIndex = 0;
			cb_suolo.SelectedIndex = 0;
		}

		private void traduciStringhe()
		{
			this.Text = _diz.TrMsg("Determinazione CN");
			labelCN1.Text = _diz.TrMsg(labelCN1.Text);
			labelCN10.Text = _diz.TrMsg(labelCN10.Text);
			labelCN11.Text = _diz.TrMsg(labelCN11.Text);
			labelCN2.Text = _diz.TrMsg(labelCN2.Text);
			labelCN3.Text = _diz.TrMsg(labelCN3.Text);
			labelCN4.Text = _diz.TrMsg(labelCN4.Text);
			labelCN5.Text = _diz.TrMsg(labelCN5.Text);
			labelCN6.Text = _diz.TrMsg(labelCN6.Text);
			labelCN7.Text = _diz.TrMsg(labelCN7.Text);
			labelCN8.Text = _diz.TrMsg(labelCN8.Text);
			labelCN9.Text = _diz.TrMsg(labelCN9.Text);
			rb_AMC1.Text = _diz.TrMsg(rb_AMC1.Text);
			rb_AMC2.Text = _diz.TrMsg(rb_AMC2.Text);
			rb_AMC3.Text = _diz.TrMsg(rb_AMC3.Text);
		}

		private void b_OK_Click(object sender, System.EventArgs e)
		{
			this.Copertura = cb_copertura.SelectedIndex;
			this.Suolo = cb_suolo.SelectedIndex;
			// A result of 0 means the pair of indexes matched no table entry.
			this.cn_II = ValorizzaCN_II();

			// On failure the message is shown and cn is not updated, so CN keeps whatever it held
			// before.
			if (this.cn_II == 0)
			{
				MessageBox.Show(_diz.TrMsg("Calcolo non riuscito"));
				return;
			}

			if (rb_AMC2.Checked)
				this.cn = cn_II;
			else if (rb_AMC1.Checked)
				this.cn = (int)(4.2 * cn_II / (10 - 0.058 * cn_II));
			else if (rb_AMC3.Checked)
				this.cn = (int)(23 * cn_II / (10 + 0.13 * cn_II));
		}

		/// <summary>
		/// Nothing to do here: b_Annulla's DialogResult Cancel closes the dialog, and the
		/// properties keep their values.
		/// </summary>
		private void b_Annulla_Click(object sender, System.EventArgs e)
		{
			// non faccio niente
		}

		/// <summary>
		/// The three handlers keep at most one AMC button checked, with checking one clearing the
		/// other two. Clearing happens only when the sender became checked, so the CheckedChanged
		/// events raised by those clears do nothing further.
		/// </summary>
		private void rb_AMC2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rb_AMC2.Checked)
			{
				rb_AMC1.Checked = false;
				rb_AMC3.Checked = false;
			}
		}

		private void rb_AMC1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rb_AMC1.Checked)
			{
				rb_AMC2.Checked = false;
				rb_AMC3.Checked = false;
			}
		}

		/// <summary>
		/// Same rule with class III as the checked button.
		/// </summary>
		private void rb_AMC3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rb_AMC3.Checked)
			{
				rb_AMC1.Checked = false;
				rb_AMC2.Checked = false;
			}
		}

		/// <summary>
		/// Returns the class II curve number. The outer index is the land cover, as the combo's
		/// items; the inner index is soil group A to D. Only 0..20 by 0..3 yields a non-zero value.
		/// </summary>
		private int ValorizzaCN_II()
		{
			// parametri per il caso di precipitazioni antecedenti medie (AMC II)

			switch (Copertura)
			{
				// Outer cases are not in numeric order, with 12 to 20 before 2 to 11. Each inner
				// switch returns directly, and its break is reached only for a Suolo outside 0..3.
				case 0:
					switch (Suolo)
					{
						case 0: return 72;
						case 1: return 81;
						case 2: return 88;
						case 3: return 91;
					}
					break;
				case 1:
					switch (Suolo)
					{
						case 0: return 62;
						case 1: return 71;
						case 2: return 78;
						case 3: return 81;
					}
					break;
				case 12:
					switch (Suolo)
					{
						case 0: return 68;
						case 1: return 79;
						case 2: return 86;
						case 3: return 89;
					}
					break;
				case 14:
					switch (Suolo)
					{
						case 0: return 39;
						case 1: return 61;
						case 2: return 74;
						case 3: return 80;
					}
					break;
				case 15:
					switch (Suolo)
					{
						case 0: return 30;
						case 1: return 58;
						case 2: return 71;
						case 3: return 78;
					}
					break;
				case 16:
					switch (Suolo)
					{
						case 0: return 45;
						case 1: return 66;
						case 2: return 77;
						case 3: return 83;
					}
					break;
				case 17:
					switch (Suolo)
					{
						case 0: return 25;
						case 1: return 55;
						case 2: return 70;
						case 3: return 77;
					}
					break;
				case 18:
					switch (Suolo)
					{
						case 0: return 39;
						case 1: return 61;
						case 2: return 74;
						case 3: return 80;
					}
					break;
				case 19:
					switch (Suolo)
					{
						case 0: return 49;
						case 1: return 69;
						case 2: return 79;
						case 3: return 84;
					}
					break;
				case 20:
					switch (Suolo)
					{
						case 0: return 89;
						case 1: return 92;
						case 2: return 94;
						case 3: return 95;
					}
					break;
				case 2:
					switch (Suolo)
					{
						case 0: return 81;
						case 1: return 88;
						case 2: return 91;
						case 3: return 93;
					}
					break;
				case 3:
					switch (Suolo)
					{
						case 0: return 77;
						case 1: return 85;
						case 2: return 90;
						case 3: return 92;
					}
					break;
				case 4:
					switch (Suolo)
					{
						case 0: return 61;
						case 1: return 75;
						case 2: return 83;
						case 3: return 87;
					}
					break;
				case 5:
					switch (Suolo)
					{
						case 0: return 57;
						case 1: return 72;
						case 2: return 81;
						case 3: return 86;
					}
					break;
				case 6:
					switch (Suolo)
					{
						case 0: return 54;
						case 1: return 70;
						case 2: return 80;
						case 3: return 85;
					}
					break;
				case 7:
					switch (Suolo)
					{
						case 0: return 51;
						case 1: return 68;
						case 2: return 79;
						case 3: return 84;
					}
					break;
				case 8:
					switch (Suolo)
					{
						case 0: return 46;
						case 1: return 65;
						case 2: return 77;
						case 3: return 82;
					}
					break;
				case 9:
					switch (Suolo)
					{
						// Every soil group gives the same value for items 9 and 10, so Suolo does
						// not change their result.
						case 0: return 98;
						case 1: return 98;
						case 2: return 98;
						case 3: return 98;
					}
					break;
				case 10:
					switch (Suolo)
					{
						case 0: return 98;
						case 1: return 98;
						case 2: return 98;
						case 3: return 98;
					}
					break;
				case 11:
					switch (Suolo)
					{
						case 0: return 76;
						case 1: return 85;
						case 2: return 89;
						case 3: return 91;
					}
					break;
				case 13:
					switch (Suolo)
					{
						case 0: return 72;
						case 1: return 82;
						case 2: return 87;
						case 3: return 89;
					}
					break;
			}
			// Reached for any Copertura outside 0..20 or Suolo outside 0..3; b_OK_Click treats
			// this 0 as failure.
			return 0;
		}

		/// <summary>
		/// Pulire le risorse in uso.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is released only on an explicit Dispose, not on the finalizer path where
			// disposing is false.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Codice generato da Progettazione Windows Form
		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			this.b_OK = new System.Windows.Forms.Button();
			this.b_Annulla = new System.Windows.Forms.Button();
			this.cb_copertura = new System.Windows.Forms.ComboBox();
			this.cb_suolo = new System.Windows.Forms.ComboBox();
			this.labelCN1 = new System.Windows.Forms.Label();
			this.labelCN2 = new System.Windows.Forms.Label();
			this.labelCN3 = new System.Windows.Forms.Label();
			this.rb_AMC2 = new System.Windows.Forms.RadioButton();
			this.rb_AMC1 = new System.Windows.Forms.RadioButton();
			this.rb_AMC3 = new System.Windows.Forms.RadioButton();
			this.labelCN4 = new System.Windows.Forms.Label();
			this.labelCN5 = new System.Windows.Forms.Label();
			this.labelCN6 = new System.Windows.Forms.Label();
			this.labelCN7 = new System.Windows.Forms.Label();
			this.labelCN8 = new System.Windows.Forms.Label();
			this.labelCN9 = new System.Windows.Forms.Label();
			this.labelCN10 = new System.Windows.Forms.Label();
			this.labelCN11 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// b_OK
			// 
			this.b_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.b_OK.Location = new System.Drawing.Point(12, 297);
			this.b_OK.Margin = new System.Windows.Forms.Padding(4);
			this.b_OK.Name = "b_OK";
			this.b_OK.Size = new System.Drawing.Size(149, 28);
			this.b_OK.TabIndex = 0;
			this.b_OK.Text = "OK";
			this.b_OK.UseVisualStyleBackColor = true;
			this.b_OK.Click += new System.EventHandler(this.b_OK_Click);
			// 
			// b_Annulla
			// 
			this.b_Annulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.b_Annulla.Location = new System.Drawing.Point(437, 297);
			this.b_Annulla.Margin = new System.Windows.Forms.Padding(4);
			this.b_Annulla.Name = "b_Annulla";
			this.b_Annulla.Size = new System.Drawing.Size(149, 28);
			this.b_Annulla.TabIndex = 1;
			this.b_Annulla.Text = "Annulla";
			this.b_Annulla.UseVisualStyleBackColor = true;
			this.b_Annulla.Click += new System.EventHandler(this.b_Annulla_Click);
			// 
			// cb_copertura
			// 
			this.cb_copertura.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_copertura.DropDownWidth = 500;
			this.cb_copertura.FormattingEnabled = true;
			this.cb_copertura.Location = new System.Drawing.Point(133, 15);
			this.cb_copertura.Margin = new System.Windows.Forms.Padding(4);
			this.cb_copertura.Name = "cb_copertura";
			this.cb_copertura.Size = new System.Drawing.Size(451, 24);
			this.cb_copertura.TabIndex = 2;
			// 
			// cb_suolo
			// 
			this.cb_suolo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_suolo.FormattingEnabled = true;
			this.cb_suolo.Location = new System.Drawing.Point(133, 48);
			this.cb_suolo.Margin = new System.Windows.Forms.Padding(4);
			this.cb_suolo.Name = "cb_suolo";
			this.cb_suolo.Size = new System.Drawing.Size(451, 24);
			this.cb_suolo.TabIndex = 3;
			// 
			// labelCN1
			// 
			this.labelCN1.AutoSize = true;
			this.labelCN1.Location = new System.Drawing.Point(8, 18);
			this.labelCN1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelCN1.Name = "labelCN1";
			this.labelCN1.Size = new System.Drawing.Size(111, 16);
			this.labelCN1.TabIndex = 4;
			this.labelCN1.Text = "Tipo di Copertura";
			// 
			// labelCN2
			// 
			this.labelCN2.AutoSize = true;
			this.labelCN2.Location = new System.Drawing.Point(8, 52);
			this.labelCN2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelCN2.Name = "labelCN2";
			this.labelCN2.Size = new System.Drawing.Size(85, 16);
			this.labelCN2.TabIndex = 4;
			this.labelCN2.Text = "Tipo di suolo";
			// 
			// labelCN3
			// 
			this.labelCN3.AutoSize = true;
			this.labelCN3.Location = new System.Drawing.Point(4, 15);
			this.labelCN3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelCN3.Name = "labelCN3";
			this.labelCN3.Size = new System.Drawing.Size(534, 16);
			this.labelCN3.TabIndex = 4;
			this.labelCN3.Text = "Classe AMC - Antecedent Moisture Condition - Precipitazione nei 5 giorni precedenti (mm)\r\n";
			// 
			// rb_AMC2
			// 
			this.rb_AMC2.AutoSize = true;
			this.rb_AMC2.Checked = true;
			this.rb_AMC2.Location = new System.Drawing.Point(8, 73);
			this.rb_AMC2.Margin = new System.Windows.Forms.Padding(4);
			this.rb_AMC2.Name = "rb_AMC2";
			this.rb_AMC2.Size = new System.Drawing.Size(166, 20);
			this.rb_AMC2.TabIndex = 5;
			this.rb_AMC2.TabStop = true;
			this.rb_AMC2.Text = "Classe II (di riferimento)";
			this.rb_AMC2.UseVisualStyleBackColor = true;
			this.rb_AMC2.CheckedChanged += new System.EventHandler(this.rb_AMC2_CheckedChanged);
			// 
			// rb_AMC1
			// 
			this.rb_AMC1.AutoSize = true;
			this.rb_AMC1.Location = new System.Drawing.Point(8, 117);
			this.rb_AMC1.Margin = new System.Windows.Forms.Padding(4);
			this.rb_AMC1.Name = "rb_AMC1";
			this.rb_AMC1.Size = new System.Drawing.Size(76, 20);
			this.rb_AMC1.TabIndex = 5;
			this.rb_AMC1.TabStop = true;
			this.rb_AMC1.Text = "Classe I\r\n";
			this.rb_AMC1.UseVisualStyleBackColor = true;
			this.rb_AMC1.CheckedChanged += new System.EventHandler(this.rb_AMC1_CheckedChanged);
			// 
			// rb_AMC3
			// 
			this.rb_AMC3.AutoSize = true;
			this.rb_AMC3.Location = new System.Drawing.Point(8, 162);
			this.rb_AMC3.Margin = new System.Windows.Forms.Padding(4);
			this.rb_AMC3.Name = "rb_AMC3";
			this.rb_AMC3.Size = new System.Drawing.Size(82, 20);
			this.rb_AMC3.TabIndex = 5;
			this.rb_AMC3.TabStop = true;
			this.rb_AMC3.Text = "Classe III";
			this.rb_AMC3.UseVisualStyleBackColor = true;
			this.rb_AMC3.CheckedChanged += new System.EventHandler(this.rb_AMC3_CheckedChanged);
			// 
			// labelCN4
			// 
			this.labelCN4.AutoSize = true;
			this.labelCN4.Location = new System.Drawing.Point(284, 44);
			this.labelCN4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelCN4.Name = "labelCN4";
			this.labelCN4.Size = new System.Drawing.Size(116, 16);
			this.labelCN4.TabIndex = 6;
			this.labelCN4.Text = "Stagione di riposo";
			// 
			// labelCN5
			// 
			this.labelCN5.AutoSize = true;
			this.labelCN5.Location = new System.Drawing.Point(421, 44);
			this.labelCN5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelCN5.Name = "labelCN5";
			this.labelCN5.Size = new System.Drawing.Size(125, 16);
			this.labelCN5.TabIndex = 6;
			this.labelCN5.Text = "Stagione di crescita";
			// 
			// labelCN6
			// 
			this.labelCN6.AutoSize = true;
			this.labelCN6.Location = new System.Drawing.Point(320, 75);
			this.labelCN6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelCN6.Name = "labelCN6";
			this.labelCN6.Size = new System.Drawing.Size(48, 16);
			this.labelCN6.TabIndex = 6;
			this.labelCN6.Text = "13 ÷ 18";
			// 
			// labelCN7
			// 
			this.labelCN7.AutoSize = true;
			this.labelCN7.Location = new System.Drawing.Point(479, 75);
			this.labelCN7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelCN7.Name = "labelCN7";
			this.labelCN7.Size = new System.Drawing.Size(48, 16);
			this.labelCN7.TabIndex = 6;
			this.labelCN7.Text = "36 ÷ 54";
			// 
			// labelCN8
			// 
			this.labelCN8.AutoSize = true;
			this.labelCN8.Location = new System.Drawing.Point(320, 119);
			this.labelCN8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelCN8.Name = "labelCN8";
			this.labelCN8.Size = new System.Drawing.Size(31, 16);
			this.labelCN8.TabIndex = 6;
			this.labelCN8.Text = "< 13";
			// 
			// labelCN9
			// 
			this.labelCN9.AutoSize = true;
			this.labelCN9.Location = new System.Drawing.Point(488, 119);
			this.labelCN9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelCN9.Name = "labelCN9";
			this.labelCN9.Size = new System.Drawing.Size(31, 16);
			this.labelCN9.TabIndex = 6;
			this.labelCN9.Text = "< 36";
			// 
			// labelCN10
			// 
			this.labelCN10.AutoSize = true;
			this.labelCN10.Location = new System.Drawing.Point(320, 165);
			this.labelCN10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelCN10.Name = "labelCN10";
			this.labelCN10.Size = new System.Drawing.Size(31, 16);
			this.labelCN10.TabIndex = 6;
			this.labelCN10.Text = "> 28";
			// 
			// labelCN11
			// 
			this.labelCN11.AutoSize = true;
			this.labelCN11.Location = new System.Drawing.Point(488, 165);
			this.labelCN11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelCN11.Name = "labelCN11";
			this.labelCN11.Size = new System.Drawing.Size(31, 16);
			this.labelCN11.TabIndex = 6;
			this.labelCN11.Text = "> 54";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.labelCN5);
			this.groupBox1.Controls.Add(this.labelCN11);
			this.groupBox1.Controls.Add(this.labelCN9);
			this.groupBox1.Controls.Add(this.labelCN7);
			this.groupBox1.Controls.Add(this.labelCN10);
			this.groupBox1.Controls.Add(this.labelCN8);
			this.groupBox1.Controls.Add(this.labelCN6);
			this.groupBox1.Controls.Add(this.labelCN4);
			this.groupBox1.Controls.Add(this.rb_AMC3);
			this.groupBox1.Controls.Add(this.rb_AMC1);
			this.groupBox1.Controls.Add(this.rb_AMC2);
			this.groupBox1.Controls.Add(this.labelCN3);
			this.groupBox1.Location = new System.Drawing.Point(12, 81);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox1.Size = new System.Drawing.Size(573, 208);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			// 
			// BrowseCN
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(603, 333);
			this.Controls.Add(this.labelCN2);
			this.Controls.Add(this.labelCN1);
			this.Controls.Add(this.cb_suolo);
			this.Controls.Add(this.cb_copertura);
			this.Controls.Add(this.b_Annulla);
			this.Controls.Add(this.b_OK);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MinimumSize = new System.Drawing.Size(598, 360);
			this.Name = "BrowseCN";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Determinazione CN";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
