/*
 * Edits the naming settings of a section drawing held in a DatiNomiSez object: drawing layer, text
 * type, orientation, position, name and progressive options, and text and line sizes. The caller
 * constructs the control with the data object and a dictionary. The dictionary translates the
 * designer captions at once. The caller then calls LoadForm, which fills the combos, check boxes
 * and text boxes from the data and clamps bad values. After that, the combo handlers and the name
 * and progressive check box handlers write selections straight back into the shared DatiNomiSez
 * and redraw the preview through LoadPicture. The text boxes and the line flag are read by the
 * caller through the read-only properties.
 */
using System.Windows.Forms;
using System.Drawing;
using Quatania.CDEngineeringMix.Sezione;
using Quatania.CDTranslatorMgd;

namespace Quatania.CDPlSez
{
	public class ImpostaNomiUC : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Dictionary used for every caption and for the option labels built in LoadForm. It must
        /// be non-null, because traduciStringhe uses it from the constructor.
        /// </summary>
        private IDizionarioMgd _diz = null;

        #region Proprietà
        /// <summary>
        /// Shared data object, stored by reference: LoadForm reads it and the selection handlers
        /// write into it, so the caller sees those edits in place.
        /// </summary>
        private Quatania.CDEngineeringMix.Sezione.DatiNomiSez datiNomiSez = null;
        /// <summary>
        /// Replacing the object through the setter does not repopulate the controls; only LoadForm
        /// copies data into them.
        /// </summary>
        public Quatania.CDEngineeringMix.Sezione.DatiNomiSez DatiNomiSez
        {
            set
            {
                datiNomiSez = value;
            }
            get
            {
                return datiNomiSez;
            }
        }
        #endregion


        #region Proprietà per gli oggetti del controllo,  utile per uso esterno a UC
        /// <summary>
        /// 1-based, matching DatiNomiSez.tipo. The combo's indices 0..2 show "1".."3", so this
        /// returns 1..3, or 0 while nothing is selected (SelectedIndex -1).
        /// </summary>
        public int Tipo
        {
            get
            {
                return comboBoxTipo.SelectedIndex + 1;
            }
        }
        public string Layer
        {
            get
            {
                return textBoxLayer.Text;
            }
        }
        /// <summary>
        /// The numeric boxes are returned as raw strings; parsing and validation are left to the
        /// caller.
        /// </summary>
        public string HTesto
        {
            get
            {
                return textBoxHtesto.Text;
            }
        }
        public string Lung
        {
            get
            {
                return textBoxLung.Text;
            }
        }
        public string PrefissoNome
        {
            get
            {
                return textBoxPrefissoNome.Text;
            }
        }
        public string Scostamento
        {
            get
            {
                return textBoxScostamento.Text;
            }
        }
        public string Spessore
        {
            get
            {
                return textBoxSpess.Text;
            }
        }
        public string PrefissoProg
        {
            get
            {
                return textBoxPrefissoProgressiva.Text;
            }
        }
        public bool Linea
        {
            get
            {
                return checkBoxDisLinea.Checked;
            }
        }
        public bool DisNome
        {
            get
            {
                return checkBoxDisNome.Checked;
            }
        }
        public bool DisProg
        {
            get
            {
                return checkBoxDisProgressiva.Checked;
            }
        }
        /// <summary>
        /// The index equals the digit count shown, 0..6, because LoadForm lists "0".."6" in order.
        /// </summary>
        public int Decimali
        {
            get
            {
                return comboBoxDecimali.SelectedIndex;
            }
        }
        /// <summary>
        /// TipoProg and the next three return zero-based indices that match the tipoprog, or, pos
        /// and posizione codes. Each is -1 until LoadForm selects an item.
        /// </summary>
        public int TipoProg
        {
            get
            {
                return comboBoxTipoProgressiva.SelectedIndex;
            }
        }
        public int Orient
        {
            get
            {
                return comboBoxOrientamento.SelectedIndex;
            }
        }
        public int Posiz
        {
            get
            {
                return comboBoxPosizione.SelectedIndex;
            }
        }
        public int PosNomeProg
        {
            get
            {
                return comboBoxPosNomeProg.SelectedIndex;
            }
        }
        #endregion

		/// <summary>
		/// Disposed in Dispose, which checks it for null first.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Order matters: the controls must exist before traduciStringhe reads their designer
		/// captions, and _diz must be set before that call. The data object is only stored here;
		/// the controls stay empty until LoadForm is called.
		/// </summary>
		public ImpostaNomiUC(DatiNomiSez _datiNomiSez , Quatania.CDTranslatorMgd.IDizionarioMgd diz)
		{
            InitializeComponent();

            _diz = diz;//caricamento dizionario
            traduciStringhe();//traduzione stringhe

            datiNomiSez = _datiNomiSez;
		}

        /// <summary>
        /// Traduzione stringhe
        /// </summary>
        private void traduciStringhe()
        {
            // Each caption's current designer text is the lookup key, so this runs once, before
            // any caption is changed.
            buttonSeleziona.Text = _diz.TrMsg(buttonSeleziona.Text);
            checkBoxDisLinea.Text = _diz.TrMsg(checkBoxDisLinea.Text);
            checkBoxDisNome.Text = _diz.TrMsg(checkBoxDisNome.Text);
            checkBoxDisProgressiva.Text = _diz.TrMsg(checkBoxDisProgressiva.Text);
            groupBoxLayer.Text = _diz.TrMsg(groupBoxLayer.Text);
            groupBoxNome.Text = _diz.TrMsg(groupBoxNome.Text);
            groupBoxProgressiva.Text = _diz.TrMsg(groupBoxProgressiva.Text);
            label1.Text = _diz.TrMsg(label1.Text);
            labelPrefissoProgressiva.Text = _diz.TrMsg(labelPrefissoProgressiva.Text);
            labelDecimali.Text = _diz.TrMsg(labelDecimali.Text);
            labelTipoProgressiva.Text = _diz.TrMsg(labelTipoProgressiva.Text);
            label2.Text = _diz.TrMsg(label2.Text);
            label3.Text = _diz.TrMsg(label3.Text);
            label4.Text = _diz.TrMsg(label4.Text);
            label5.Text = _diz.TrMsg(label5.Text);
            label6.Text = _diz.TrMsg(label6.Text);
            labelLung.Text = _diz.TrMsg(labelLung.Text);
            labelSpess.Text = _diz.TrMsg(labelSpess.Text);
            labelPrefissoNome.Text = _diz.TrMsg(labelPrefissoNome.Text);
        }

        public void LoadForm()
        {
            // Setting TextBox.Text to null leaves the box empty.
            textBoxLayer.Text = datiNomiSez.layer_dis;

            // Any non-zero flag counts as checked. The box starts unchecked, so only setting true
            // raises CheckedChanged, which enables the prefix controls and stores 1 in disnome. A
            // zero flag leaves the designer's disabled state as it is.
            if (datiNomiSez.disnome != 0)
                checkBoxDisNome.Checked = true;
            else
                checkBoxDisNome.Checked = false;

            textBoxPrefissoNome.Text = datiNomiSez.prefnome;

            if (datiNomiSez.disprog != 0)
                checkBoxDisProgressiva.Checked = true;
            else
                checkBoxDisProgressiva.Checked = false;

            textBoxPrefissoProgressiva.Text = datiNomiSez.prefprog;

            // Items are appended on every call, so LoadForm is run once per instance. Setting
            // SelectedIndex below changes it from -1 and raises comboBoxTipo_SelectedIndexChanged.
            // That handler writes the same tipo back and redraws the preview before or, pos and
            // posizione have been clamped.
            string[] tipo = { "1", "2", "3" };
            comboBoxTipo.Items.AddRange(tipo);
            // Out-of-range values are corrected in the data object as well as on screen: tipo 0 or
            // 4 becomes 1, which selects index 0.
            if (datiNomiSez.tipo > 3 || datiNomiSez.tipo < 1) datiNomiSez.tipo = 1;
            comboBoxTipo.SelectedIndex = datiNomiSez.tipo - 1;

            string[] decimali = { "0", "1", "2", "3", "4", "5", "6" };
            comboBoxDecimali.Items.AddRange(decimali);
            // Same clamp for the decimals: decprog 7 or -1 becomes 0, and the selected index
            // equals the digit count.
            if (datiNomiSez.decprog > 6 || datiNomiSez.decprog < 0) datiNomiSez.decprog = 0;
            comboBoxDecimali.SelectedIndex = datiNomiSez.decprog;

            // Sample formats for the progressive, left untranslated; the selected index 0..2 is
            // the tipoprog code.
            string[] tipoP = { "1234.25", "1+234.25", "Km 1+234.25" };
            comboBoxTipoProgressiva.Items.AddRange(tipoP);
            if (datiNomiSez.tipoprog > 2 || datiNomiSez.tipoprog < 0) datiNomiSez.tipoprog = 0;
            comboBoxTipoProgressiva.SelectedIndex = datiNomiSez.tipoprog;

            // The labels are translated at run time, but the data keeps only the index: 0 for the
            // first entry, 1 for the second. The same holds for the two combos that follow.
            string[] orient = new[] { _diz.TrMsg("Orizzontale"), _diz.TrMsg("Allineato") };
            comboBoxOrientamento.Items.AddRange(orient);
            if (datiNomiSez.or > 1 || datiNomiSez.or < 0) datiNomiSez.or = 0;
            comboBoxOrientamento.SelectedIndex = datiNomiSez.or;

            string[] posiz = new[] { _diz.TrMsg("Destra"), _diz.TrMsg("Sinistra") };
            comboBoxPosizione.Items.AddRange(posiz);
            if (datiNomiSez.pos > 1 || datiNomiSez.pos < 0) datiNomiSez.pos = 0;
            comboBoxPosizione.SelectedIndex = datiNomiSez.pos;

            string[] posizioneNP = new[] { _diz.TrMsg("Unico lato"), _diz.TrMsg("Lati opposti") };
            comboBoxPosNomeProg.Items.AddRange(posizioneNP);
            if (datiNomiSez.posizione > 1 || datiNomiSez.posizione < 0) datiNomiSez.posizione = 0;
            comboBoxPosNomeProg.SelectedIndex = datiNomiSez.posizione;

            // "N2" in the current culture, the one the forms parse these boxes with. For example, in
            // en-US 1234.5 becomes "1,234.50" and 2.5 becomes "2.50".
            textBoxHtesto.Text = datiNomiSez.h_testo.ToString("N2");
            textBoxScostamento.Text = datiNomiSez.sco.ToString("N2");
            textBoxLung.Text = datiNomiSez.lunglinea.ToString("N2");
            textBoxSpess.Text = datiNomiSez.speslinea.ToString("N2");

            // The line flag is only read here. checkBoxDisLinea_CheckedChanged toggles the length
            // and thickness fields but writes nothing back, so callers read the flag through
            // Linea.
            if (datiNomiSez.dislinea != 0)
                checkBoxDisLinea.Checked = true;
            else
                checkBoxDisLinea.Checked = false;

            // Final redraw once all four selectors are clamped; the earlier redraws raised by the
            // SelectedIndex assignments ran on partly loaded data.
            LoadPicture();
        }

        /// <summary>
        /// Caricamento immagini in base al tipo selezionato
        /// </summary>
        private void LoadPicture()
        {
            // Picks one of 24 images from four keys: tipo 1..3 chooses the set, or 0 picks the
            // plain image over the "all" one, pos 0 picks dx over sx, and posizione 0 picks the
            // _ul variant. Only zero is tested, so any non-zero value takes the second branch.
            // Example: tipo 2, or 1, pos 0, posizione 0 gives img2all_dx_ul. A tipo outside 1..3
            // matches no case and leaves the current image.
            switch (datiNomiSez.tipo)
            {
                case 1:
                    if (datiNomiSez.or == 0)
                    {
                        if (datiNomiSez.pos == 0)
                        {
                            if (datiNomiSez.posizione == 0)
                                pictureBoxTipo.Image = Properties.Resources.img1dx_ul;
                            else
                                pictureBoxTipo.Image = Properties.Resources.img1dx;
                        }
                        else
                        {
                            if (datiNomiSez.posizione == 0)
                                pictureBoxTipo.Image = Properties.Resources.img1sx_ul;
                            else
                                pictureBoxTipo.Image = Properties.Resources.img1sx;
                        }
                    }
                    else
                    {
                        if (datiNomiSez.pos == 0)
                        {
                            if (datiNomiSez.posizione == 0)
                                pictureBoxTipo.Image = Properties.Resources.img1all_dx_ul;
                            else
                                pictureBoxTipo.Image = Properties.Resources.img1all_dx;
                        }
                        else
                        {
                            if (datiNomiSez.posizione == 0)
                                pictureBoxTipo.Image = Properties.Resources.img1all_sx_ul;
                            else
                                pictureBoxTipo.Image = Properties.Resources.img1all_sx;
                        }
                    }
                    break;
                // Same decision tree as case 1, using the type-2 image set.
                case 2:
                    if (datiNomiSez.or == 0)
                    {
                        if (datiNomiSez.pos == 0)
                        {
                            if (datiNomiSez.posizione == 0)
                                pictureBoxTipo.Image = Properties.Resources.img2dx_ul;
                            else
                                pictureBoxTipo.Image = Properties.Resources.img2dx;
                        }
                        else
                        {
                            if (datiNomiSez.posizione == 0)
                                pictureBoxTipo.Image = Properties.Resources.img2sx_ul;
                            else
                                pictureBoxTipo.Image = Properties.Resources.img2sx;
                        }
                    }
                    else
                    {
                        if (datiNomiSez.pos == 0)
                        {
                            if (datiNomiSez.posizione == 0)
                                pictureBoxTipo.Image = Properties.Resources.img2all_dx_ul;
                            else
                                pictureBoxTipo.Image = Properties.Resources.img2all_dx;
                        }
                        else
                        {
                            if (datiNomiSez.posizione == 0)
                                pictureBoxTipo.Image = Properties.Resources.img2all_sx_ul;
                            else
                                pictureBoxTipo.Image = Properties.Resources.img2all_sx;
                        }
                    }
                    break;
                // Same decision tree, using the type-3 image set.
                case 3:
                    if (datiNomiSez.or == 0)
                    {
                        if (datiNomiSez.pos == 0)
                        {
                            if (datiNomiSez.posizione == 0)
                                pictureBoxTipo.Image = Properties.Resources.img3dx_ul;
                            else
                                pictureBoxTipo.Image = Properties.Resources.img3dx;
                        }
                        else
                        {
                            if (datiNomiSez.posizione == 0)
                                pictureBoxTipo.Image = Properties.Resources.img3sx_ul;
                            else
                                pictureBoxTipo.Image = Properties.Resources.img3sx;
                        }
                    }
                    else
                    {
                        if (datiNomiSez.pos == 0)
                        {
                            if (datiNomiSez.posizione == 0)
                                pictureBoxTipo.Image = Properties.Resources.img3all_dx_ul;
                            else
                                pictureBoxTipo.Image = Properties.Resources.img3all_dx;
                        }
                        else
                        {
                            if (datiNomiSez.posizione == 0)
                                pictureBoxTipo.Image = Properties.Resources.img3all_sx_ul;
                            else
                                pictureBoxTipo.Image = Properties.Resources.img3all_sx;
                        }
                    }
                    break;
            }
        }

        #region Events

        /// <summary>
        /// Opens the layer picker modally. Only DialogResult.OK copies the chosen name, so
        /// cancelling keeps whatever is already in the box.
        /// </summary>
        private void buttonSeleziona_Click(object sender, System.EventArgs e)
        {
            SelLayerForm SLF = new SelLayerForm(_diz);
            SLF.caricaListaLayer();

            if (SLF.ShowDialog() == DialogResult.OK)
            {
                textBoxLayer.Text = SLF.NomeLayer;
            }
        }

        private void comboBoxTipo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Stores the 1-based type into the shared data before redrawing, because LoadPicture
            // reads the data object, not the combos.
            datiNomiSez.tipo = comboBoxTipo.SelectedIndex+1;
            LoadPicture();
        }

        private void comboBoxOrientamento_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The same write-then-redraw step as the type combo; the index 0 or 1 becomes the or
            // code.
            datiNomiSez.or= comboBoxOrientamento.SelectedIndex;
            LoadPicture();
        }

        private void comboBoxPosizione_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            datiNomiSez.pos = comboBoxPosizione.SelectedIndex;
            LoadPicture();
        }

        private void comboBoxPosNomeProg_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            datiNomiSez.posizione = comboBoxPosNomeProg.SelectedIndex;
            LoadPicture();
        }

        private void checkBoxDisLinea_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only enables or disables the length and thickness fields. Their text is kept and is
            // still returned by Lung and Spessore while disabled.
            if (checkBoxDisLinea.Checked)
            {
                labelLung.Enabled = true;
                labelSpess.Enabled = true;
                textBoxLung.Enabled = true;
                textBoxSpess.Enabled = true;
            }
            else
            {
                labelLung.Enabled = false;
                labelSpess.Enabled = false;
                textBoxLung.Enabled = false;
                textBoxSpess.Enabled = false;
            }
        }

        private void checkBoxDisNome_CheckedChanged(object sender, System.EventArgs e)
        {
            // Unlike the line box, this handler keeps disnome in step as 1 or 0. The prefix field
            // is editable only while the box is checked.
            if (checkBoxDisNome.Checked)
            {
                datiNomiSez.disnome = 1;

                labelPrefissoNome.Enabled = true;
                textBoxPrefissoNome.Enabled = true;
            }
            else
            {
                datiNomiSez.disnome = 0;

                labelPrefissoNome.Enabled = false;
                textBoxPrefissoNome.Enabled = false;
            }
        }

        private void checkBoxDisProgressiva_CheckedChanged(object sender, System.EventArgs e)
        {
            // Enables the prefix, decimals and format controls together and stores 1 or 0 in
            // disprog. The combos keep their selection while disabled.
            if (checkBoxDisProgressiva.Checked)
            {
                datiNomiSez.disprog = 1;

                labelPrefissoProgressiva.Enabled = true;
                labelDecimali.Enabled = true;
                labelTipoProgressiva.Enabled = true;
                textBoxPrefissoProgressiva.Enabled = true;
                comboBoxDecimali.Enabled = true;
                comboBoxTipoProgressiva.Enabled = true;
            }
            else
            {
                datiNomiSez.disprog = 0;

                labelPrefissoProgressiva.Enabled = false;
                labelDecimali.Enabled = false;
                labelTipoProgressiva.Enabled = false;
                textBoxPrefissoProgressiva.Enabled = false;
                comboBoxDecimali.Enabled = false;
                comboBoxTipoProgressiva.Enabled = false;
            }
        }
        #endregion

        #region Disposed

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only when called with disposing true; the base class is
            // disposed in every case.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer
        /// <summary>
        /// Designer layout. The dependent labels, text boxes and combos start disabled to match the
        /// unchecked boxes. Every combo is a DropDownList, so only SelectedIndex can change. The
        /// four selector combos and three check boxes are wired here, which is why LoadForm's
        /// assignments raise the handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBoxProgressiva = new System.Windows.Forms.GroupBox();
            this.labelTipoProgressiva = new System.Windows.Forms.Label();
            this.labelDecimali = new System.Windows.Forms.Label();
            this.comboBoxTipoProgressiva = new System.Windows.Forms.ComboBox();
            this.comboBoxDecimali = new System.Windows.Forms.ComboBox();
            this.labelPrefissoProgressiva = new System.Windows.Forms.Label();
            this.textBoxPrefissoProgressiva = new System.Windows.Forms.TextBox();
            this.checkBoxDisProgressiva = new System.Windows.Forms.CheckBox();
            this.groupBoxLinea = new System.Windows.Forms.GroupBox();
            this.checkBoxDisLinea = new System.Windows.Forms.CheckBox();
            this.textBoxLung = new System.Windows.Forms.TextBox();
            this.textBoxSpess = new System.Windows.Forms.TextBox();
            this.labelLung = new System.Windows.Forms.Label();
            this.labelSpess = new System.Windows.Forms.Label();
            this.pictureBoxTipo = new System.Windows.Forms.PictureBox();
            this.comboBoxPosNomeProg = new System.Windows.Forms.ComboBox();
            this.groupBoxNome = new System.Windows.Forms.GroupBox();
            this.labelPrefissoNome = new System.Windows.Forms.Label();
            this.textBoxPrefissoNome = new System.Windows.Forms.TextBox();
            this.checkBoxDisNome = new System.Windows.Forms.CheckBox();
            this.comboBoxPosizione = new System.Windows.Forms.ComboBox();
            this.textBoxScostamento = new System.Windows.Forms.TextBox();
            this.comboBoxOrientamento = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxTipo = new System.Windows.Forms.ComboBox();
            this.textBoxHtesto = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBoxLayer = new System.Windows.Forms.GroupBox();
            this.textBoxLayer = new System.Windows.Forms.TextBox();
            this.buttonSeleziona = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBoxProgressiva.SuspendLayout();
            this.groupBoxLinea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTipo)).BeginInit();
            this.groupBoxNome.SuspendLayout();
            this.groupBoxLayer.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBoxProgressiva);
            this.groupBox2.Controls.Add(this.groupBoxLinea);
            this.groupBox2.Controls.Add(this.pictureBoxTipo);
            this.groupBox2.Controls.Add(this.comboBoxPosNomeProg);
            this.groupBox2.Controls.Add(this.groupBoxNome);
            this.groupBox2.Controls.Add(this.comboBoxPosizione);
            this.groupBox2.Controls.Add(this.textBoxScostamento);
            this.groupBox2.Controls.Add(this.comboBoxOrientamento);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.comboBoxTipo);
            this.groupBox2.Controls.Add(this.textBoxHtesto);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(3, 64);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(454, 383);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            // 
            // groupBoxProgressiva
            // 
            this.groupBoxProgressiva.Controls.Add(this.labelTipoProgressiva);
            this.groupBoxProgressiva.Controls.Add(this.labelDecimali);
            this.groupBoxProgressiva.Controls.Add(this.comboBoxTipoProgressiva);
            this.groupBoxProgressiva.Controls.Add(this.comboBoxDecimali);
            this.groupBoxProgressiva.Controls.Add(this.labelPrefissoProgressiva);
            this.groupBoxProgressiva.Controls.Add(this.textBoxPrefissoProgressiva);
            this.groupBoxProgressiva.Controls.Add(this.checkBoxDisProgressiva);
            this.groupBoxProgressiva.Location = new System.Drawing.Point(280, 247);
            this.groupBoxProgressiva.Name = "groupBoxProgressiva";
            this.groupBoxProgressiva.Size = new System.Drawing.Size(165, 122);
            this.groupBoxProgressiva.TabIndex = 11;
            this.groupBoxProgressiva.TabStop = false;
            this.groupBoxProgressiva.Text = "Progressiva";
            // 
            // labelTipoProgressiva
            // 
            this.labelTipoProgressiva.AutoSize = true;
            this.labelTipoProgressiva.Enabled = false;
            this.labelTipoProgressiva.Location = new System.Drawing.Point(24, 97);
            this.labelTipoProgressiva.Name = "labelTipoProgressiva";
            this.labelTipoProgressiva.Size = new System.Drawing.Size(28, 13);
            this.labelTipoProgressiva.TabIndex = 11;
            this.labelTipoProgressiva.Text = "Tipo";
            // 
            // labelDecimali
            // 
            this.labelDecimali.AutoSize = true;
            this.labelDecimali.Enabled = false;
            this.labelDecimali.Location = new System.Drawing.Point(24, 70);
            this.labelDecimali.Name = "labelDecimali";
            this.labelDecimali.Size = new System.Drawing.Size(47, 13);
            this.labelDecimali.TabIndex = 11;
            this.labelDecimali.Text = "Decimali";
            // 
            // comboBoxTipoProgressiva
            // 
            this.comboBoxTipoProgressiva.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTipoProgressiva.Enabled = false;
            this.comboBoxTipoProgressiva.FormattingEnabled = true;
            this.comboBoxTipoProgressiva.Location = new System.Drawing.Point(77, 94);
            this.comboBoxTipoProgressiva.Name = "comboBoxTipoProgressiva";
            this.comboBoxTipoProgressiva.Size = new System.Drawing.Size(82, 21);
            this.comboBoxTipoProgressiva.TabIndex = 2;
            // 
            // comboBoxDecimali
            // 
            this.comboBoxDecimali.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDecimali.Enabled = false;
            this.comboBoxDecimali.FormattingEnabled = true;
            this.comboBoxDecimali.Location = new System.Drawing.Point(77, 67);
            this.comboBoxDecimali.Name = "comboBoxDecimali";
            this.comboBoxDecimali.Size = new System.Drawing.Size(83, 21);
            this.comboBoxDecimali.TabIndex = 1;
            // 
            // labelPrefissoProgressiva
            // 
            this.labelPrefissoProgressiva.AutoSize = true;
            this.labelPrefissoProgressiva.Enabled = false;
            this.labelPrefissoProgressiva.Location = new System.Drawing.Point(24, 44);
            this.labelPrefissoProgressiva.Name = "labelPrefissoProgressiva";
            this.labelPrefissoProgressiva.Size = new System.Drawing.Size(44, 13);
            this.labelPrefissoProgressiva.TabIndex = 9;
            this.labelPrefissoProgressiva.Text = "Prefisso";
            // 
            // textBoxPrefissoProgressiva
            // 
            this.textBoxPrefissoProgressiva.Enabled = false;
            this.textBoxPrefissoProgressiva.Location = new System.Drawing.Point(102, 41);
            this.textBoxPrefissoProgressiva.Name = "textBoxPrefissoProgressiva";
            this.textBoxPrefissoProgressiva.Size = new System.Drawing.Size(57, 20);
            this.textBoxPrefissoProgressiva.TabIndex = 0;
            // 
            // checkBoxDisProgressiva
            // 
            this.checkBoxDisProgressiva.AutoSize = true;
            this.checkBoxDisProgressiva.Location = new System.Drawing.Point(10, 19);
            this.checkBoxDisProgressiva.Name = "checkBoxDisProgressiva";
            this.checkBoxDisProgressiva.Size = new System.Drawing.Size(123, 17);
            this.checkBoxDisProgressiva.TabIndex = 7;
            this.checkBoxDisProgressiva.Text = "Disegna Progressiva";
            this.checkBoxDisProgressiva.UseVisualStyleBackColor = true;
            this.checkBoxDisProgressiva.CheckedChanged += new System.EventHandler(this.checkBoxDisProgressiva_CheckedChanged);
            // 
            // groupBoxLinea
            // 
            this.groupBoxLinea.Controls.Add(this.checkBoxDisLinea);
            this.groupBoxLinea.Controls.Add(this.textBoxLung);
            this.groupBoxLinea.Controls.Add(this.textBoxSpess);
            this.groupBoxLinea.Controls.Add(this.labelLung);
            this.groupBoxLinea.Controls.Add(this.labelSpess);
            this.groupBoxLinea.Location = new System.Drawing.Point(14, 271);
            this.groupBoxLinea.Name = "groupBoxLinea";
            this.groupBoxLinea.Size = new System.Drawing.Size(243, 98);
            this.groupBoxLinea.TabIndex = 7;
            this.groupBoxLinea.TabStop = false;
            this.groupBoxLinea.Text = "Linea di collegamento";
            // 
            // checkBoxDisLinea
            // 
            this.checkBoxDisLinea.AutoSize = true;
            this.checkBoxDisLinea.Location = new System.Drawing.Point(10, 19);
            this.checkBoxDisLinea.Name = "checkBoxDisLinea";
            this.checkBoxDisLinea.Size = new System.Drawing.Size(193, 17);
            this.checkBoxDisLinea.TabIndex = 6;
            this.checkBoxDisLinea.Text = "Disegna linea di collegamento testo";
            this.checkBoxDisLinea.UseVisualStyleBackColor = true;
            this.checkBoxDisLinea.CheckedChanged += new System.EventHandler(this.checkBoxDisLinea_CheckedChanged);
            // 
            // textBoxLung
            // 
            this.textBoxLung.Enabled = false;
            this.textBoxLung.Location = new System.Drawing.Point(167, 44);
            this.textBoxLung.Name = "textBoxLung";
            this.textBoxLung.Size = new System.Drawing.Size(67, 20);
            this.textBoxLung.TabIndex = 0;
            // 
            // textBoxSpess
            // 
            this.textBoxSpess.Enabled = false;
            this.textBoxSpess.Location = new System.Drawing.Point(167, 70);
            this.textBoxSpess.Name = "textBoxSpess";
            this.textBoxSpess.Size = new System.Drawing.Size(67, 20);
            this.textBoxSpess.TabIndex = 1;
            // 
            // labelLung
            // 
            this.labelLung.AutoSize = true;
            this.labelLung.Enabled = false;
            this.labelLung.Location = new System.Drawing.Point(24, 44);
            this.labelLung.Name = "labelLung";
            this.labelLung.Size = new System.Drawing.Size(107, 13);
            this.labelLung.TabIndex = 4;
            this.labelLung.Text = "Lunghezza [mm plot.]";
            // 
            // labelSpess
            // 
            this.labelSpess.AutoSize = true;
            this.labelSpess.Enabled = false;
            this.labelSpess.Location = new System.Drawing.Point(24, 70);
            this.labelSpess.Name = "labelSpess";
            this.labelSpess.Size = new System.Drawing.Size(99, 13);
            this.labelSpess.TabIndex = 4;
            this.labelSpess.Text = "Spessore [mm plot.]";
            // 
            // pictureBoxTipo
            // 
            this.pictureBoxTipo.BackColor = System.Drawing.Color.White;
            this.pictureBoxTipo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBoxTipo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxTipo.InitialImage = null;
            this.pictureBoxTipo.Location = new System.Drawing.Point(280, 16);
            this.pictureBoxTipo.Name = "pictureBoxTipo";
            this.pictureBoxTipo.Size = new System.Drawing.Size(165, 220);
            this.pictureBoxTipo.TabIndex = 3;
            this.pictureBoxTipo.TabStop = false;
            // 
            // comboBoxPosNomeProg
            // 
            this.comboBoxPosNomeProg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPosNomeProg.FormattingEnabled = true;
            this.comboBoxPosNomeProg.Location = new System.Drawing.Point(161, 100);
            this.comboBoxPosNomeProg.Name = "comboBoxPosNomeProg";
            this.comboBoxPosNomeProg.Size = new System.Drawing.Size(96, 21);
            this.comboBoxPosNomeProg.TabIndex = 3;
            this.comboBoxPosNomeProg.SelectedIndexChanged += new System.EventHandler(this.comboBoxPosNomeProg_SelectedIndexChanged);
            // 
            // groupBoxNome
            // 
            this.groupBoxNome.Controls.Add(this.labelPrefissoNome);
            this.groupBoxNome.Controls.Add(this.textBoxPrefissoNome);
            this.groupBoxNome.Controls.Add(this.checkBoxDisNome);
            this.groupBoxNome.Location = new System.Drawing.Point(14, 184);
            this.groupBoxNome.Name = "groupBoxNome";
            this.groupBoxNome.Size = new System.Drawing.Size(243, 73);
            this.groupBoxNome.TabIndex = 10;
            this.groupBoxNome.TabStop = false;
            this.groupBoxNome.Text = "Nome";
            // 
            // labelPrefissoNome
            // 
            this.labelPrefissoNome.AutoSize = true;
            this.labelPrefissoNome.Enabled = false;
            this.labelPrefissoNome.Location = new System.Drawing.Point(24, 44);
            this.labelPrefissoNome.Name = "labelPrefissoNome";
            this.labelPrefissoNome.Size = new System.Drawing.Size(44, 13);
            this.labelPrefissoNome.TabIndex = 9;
            this.labelPrefissoNome.Text = "Prefisso";
            // 
            // textBoxPrefissoNome
            // 
            this.textBoxPrefissoNome.Enabled = false;
            this.textBoxPrefissoNome.Location = new System.Drawing.Point(167, 44);
            this.textBoxPrefissoNome.Name = "textBoxPrefissoNome";
            this.textBoxPrefissoNome.Size = new System.Drawing.Size(67, 20);
            this.textBoxPrefissoNome.TabIndex = 0;
            // 
            // checkBoxDisNome
            // 
            this.checkBoxDisNome.AutoSize = true;
            this.checkBoxDisNome.Location = new System.Drawing.Point(12, 19);
            this.checkBoxDisNome.Name = "checkBoxDisNome";
            this.checkBoxDisNome.Size = new System.Drawing.Size(96, 17);
            this.checkBoxDisNome.TabIndex = 7;
            this.checkBoxDisNome.Text = "Disegna Nome";
            this.checkBoxDisNome.UseVisualStyleBackColor = true;
            this.checkBoxDisNome.CheckedChanged += new System.EventHandler(this.checkBoxDisNome_CheckedChanged);
            // 
            // comboBoxPosizione
            // 
            this.comboBoxPosizione.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPosizione.FormattingEnabled = true;
            this.comboBoxPosizione.Location = new System.Drawing.Point(161, 73);
            this.comboBoxPosizione.Name = "comboBoxPosizione";
            this.comboBoxPosizione.Size = new System.Drawing.Size(96, 21);
            this.comboBoxPosizione.TabIndex = 2;
            this.comboBoxPosizione.SelectedIndexChanged += new System.EventHandler(this.comboBoxPosizione_SelectedIndexChanged);
            // 
            // textBoxScostamento
            // 
            this.textBoxScostamento.Location = new System.Drawing.Point(209, 155);
            this.textBoxScostamento.Name = "textBoxScostamento";
            this.textBoxScostamento.Size = new System.Drawing.Size(48, 20);
            this.textBoxScostamento.TabIndex = 5;
            // 
            // comboBoxOrientamento
            // 
            this.comboBoxOrientamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOrientamento.FormattingEnabled = true;
            this.comboBoxOrientamento.Location = new System.Drawing.Point(161, 46);
            this.comboBoxOrientamento.Name = "comboBoxOrientamento";
            this.comboBoxOrientamento.Size = new System.Drawing.Size(96, 21);
            this.comboBoxOrientamento.TabIndex = 1;
            this.comboBoxOrientamento.SelectedIndexChanged += new System.EventHandler(this.comboBoxOrientamento_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(117, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Pos. Nome-Progressiva";
            // 
            // comboBoxTipo
            // 
            this.comboBoxTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTipo.FormattingEnabled = true;
            this.comboBoxTipo.Location = new System.Drawing.Point(161, 20);
            this.comboBoxTipo.Name = "comboBoxTipo";
            this.comboBoxTipo.Size = new System.Drawing.Size(96, 21);
            this.comboBoxTipo.TabIndex = 0;
            this.comboBoxTipo.SelectedIndexChanged += new System.EventHandler(this.comboBoxTipo_SelectedIndexChanged);
            // 
            // textBoxHtesto
            // 
            this.textBoxHtesto.Location = new System.Drawing.Point(209, 129);
            this.textBoxHtesto.Name = "textBoxHtesto";
            this.textBoxHtesto.Size = new System.Drawing.Size(48, 20);
            this.textBoxHtesto.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 159);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(186, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Scostamento testo-linea [mm su carta]";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Posizione";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Orientamento";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Tipo";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 132);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(133, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Altezza testo [mm su carta]";
            // 
            // groupBoxLayer
            // 
            this.groupBoxLayer.Controls.Add(this.textBoxLayer);
            this.groupBoxLayer.Controls.Add(this.buttonSeleziona);
            this.groupBoxLayer.Location = new System.Drawing.Point(3, 3);
            this.groupBoxLayer.Name = "groupBoxLayer";
            this.groupBoxLayer.Size = new System.Drawing.Size(454, 55);
            this.groupBoxLayer.TabIndex = 4;
            this.groupBoxLayer.TabStop = false;
            this.groupBoxLayer.Text = "Layer di disegno";
            // 
            // textBoxLayer
            // 
            this.textBoxLayer.Location = new System.Drawing.Point(9, 22);
            this.textBoxLayer.Name = "textBoxLayer";
            this.textBoxLayer.Size = new System.Drawing.Size(358, 20);
            this.textBoxLayer.TabIndex = 0;
            // 
            // buttonSeleziona
            // 
            this.buttonSeleziona.Location = new System.Drawing.Point(378, 20);
            this.buttonSeleziona.Name = "buttonSeleziona";
            this.buttonSeleziona.Size = new System.Drawing.Size(68, 24);
            this.buttonSeleziona.TabIndex = 1;
            this.buttonSeleziona.Text = "...";
            this.buttonSeleziona.UseVisualStyleBackColor = true;
            this.buttonSeleziona.Click += new System.EventHandler(this.buttonSeleziona_Click);
            // 
            // ImpostaNomiUC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBoxLayer);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimumSize = new System.Drawing.Size(463, 453);
            this.Name = "ImpostaNomiUC";
            this.Size = new System.Drawing.Size(463, 453);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBoxProgressiva.ResumeLayout(false);
            this.groupBoxProgressiva.PerformLayout();
            this.groupBoxLinea.ResumeLayout(false);
            this.groupBoxLinea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTipo)).EndInit();
            this.groupBoxNome.ResumeLayout(false);
            this.groupBoxNome.PerformLayout();
            this.groupBoxLayer.ResumeLayout(false);
            this.groupBoxLayer.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        #region GroupBox e componenti

        /// <summary>
        /// Control fields created in InitializeComponent; the numbered labels carry only captions
        /// and are touched only by traduciStringhe.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBoxProgressiva;
        private System.Windows.Forms.Label labelTipoProgressiva;
        private System.Windows.Forms.Label labelDecimali;
        private System.Windows.Forms.ComboBox comboBoxTipoProgressiva;
        private System.Windows.Forms.ComboBox comboBoxDecimali;
        private System.Windows.Forms.Label labelPrefissoProgressiva;
        private System.Windows.Forms.TextBox textBoxPrefissoProgressiva;
        private System.Windows.Forms.CheckBox checkBoxDisProgressiva;
        private System.Windows.Forms.GroupBox groupBoxLinea;
        private System.Windows.Forms.CheckBox checkBoxDisLinea;
        private System.Windows.Forms.TextBox textBoxLung;
        private System.Windows.Forms.TextBox textBoxSpess;
        private System.Windows.Forms.Label labelLung;
        private System.Windows.Forms.Label labelSpess;
        private System.Windows.Forms.PictureBox pictureBoxTipo;
        private System.Windows.Forms.ComboBox comboBoxPosNomeProg;
        private System.Windows.Forms.GroupBox groupBoxNome;
        private System.Windows.Forms.Label labelPrefissoNome;
        private System.Windows.Forms.TextBox textBoxPrefissoNome;
        private System.Windows.Forms.CheckBox checkBoxDisNome;
        private System.Windows.Forms.ComboBox comboBoxPosizione;
        private System.Windows.Forms.TextBox textBoxScostamento;
        private System.Windows.Forms.ComboBox comboBoxOrientamento;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxTipo;
        private System.Windows.Forms.TextBox textBoxHtesto;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBoxLayer;
        private System.Windows.Forms.TextBox textBoxLayer;
        private System.Windows.Forms.Button buttonSeleziona;
        
        #endregion
    }
}
