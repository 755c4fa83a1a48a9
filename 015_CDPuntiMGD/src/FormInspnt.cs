/*
 * A Windows Forms dialog for entering a new surveyed point, or editing an existing one, against a
 * shared DrawUtlity object that holds the current point data (CDP) and two parallel lists:
 * quoted-plane names and the last point number used in each. Callers construct the form, assign
 * DrawUtils, call InizializzaDati to fill the fields from that state, and then show it. The OK
 * buttons, or closing with an OK result, run impostaDatiDaForm. That method validates the fields
 * and writes them back into DrawUtils.CDP, and if it fails the form stays open. All visible text
 * passes through the translation dictionary.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quatania.CADFactoryMgd;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;
using Quatania.cdrilievo;
using System.Runtime.InteropServices;

namespace CDPuntiMGD
{
    /// <summary>
    /// Form di inserimento di un punto sul database
    /// </summary>
    public class FormInspnt : System.Windows.Forms.Form
    {
        /// <summary>
        /// One dictionary per form, keyed by this library's name; every caption and message is
        /// passed through its TrMsg before display.
        /// </summary>
        private IDizionarioMgd _diz = IDizionarioFactoryMgd.getFactory().getDizionario("CDPuntiMGD.dll");
        //Dati
        private DrawUtlity drawUtils;
        private System.ComponentModel.IContainer components = null;
        private Button b_OKsingolo;
        private Button b_annulla;
        private Button b_help;
        private ComboBox cb_piani;
        private Label labelPianoQuotato;
        private GroupBox gb_punto;
        private Label labelNome;
        public TextBox tb_quota;
        private TextBox tb_descrizione;
        private TextBox tb_codice;
        private TextBox tb_simbolo;
        public TextBox tb_nome;
        private Label labelQuota;
        private Label labelDescrizione;
        private Label labelCodice;
        private Label labelSimbolo;
        private Button b_simbolo;
        //Valore usato per scegliere se fare inserimento singolo o continuo
        private bool isInserimentoSingolo = false;
        private Button b_nuovo;
        private CheckBox ck_quota;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool EnableWindow(IntPtr HWnd, bool Enabled);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SetActiveWindow(IntPtr hwnd);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SetFocus(IntPtr hwnd);

        private IntPtr _CADWindowHandle;

        /// <summary>
        /// Set only by the constructor; it switches InizializzaDati to the edit layout and makes
        /// impostaDatiDaForm skip the quoted-plane selection check.
        /// </summary>
        private bool edit;
        private TextBox tb_suffisso;
        private TextBox tb_prefisso;
        private Label labelPrefisso;
        private Label labelSuffisso;
        public Button b_OKcontinuo;
        /// <summary>
        /// Kept in step with ck_quota by its CheckedChanged handler: true while the elevation is
        /// taken from the drawing, false when typed in tb_quota.
        /// </summary>
        public bool Z_daDisegno { get; set; } = true;

        public event EventHandler ButtonContinuoClick;

        public bool IsInserimentoSingolo
        {
            get { return isInserimentoSingolo; }
            set { isInserimentoSingolo = value; }
        }

        public DrawUtlity DrawUtils
        {
            get { return drawUtils; }
            set { drawUtils = value; }
        }

        /// <summary>
        /// Exposes the raw text of tb_quota with no parsing or rounding.
        /// </summary>
        public string quota
        {
            get { return tb_quota.Text; }
            set { tb_quota.Text = value; }
        }

        /// <summary>
        /// Costruttore del form
        /// </summary>
        /// <param name="_edit">Indica se il form è usato per la modifica di un punto</param>
        public FormInspnt(bool _edit)
        {
            edit = _edit;

            InitializeComponent();

            // Runs after InitializeComponent because it translates the design-time texts that
            // InitializeComponent assigns to each control.
            traduciStringhe();
        }

        private void traduciStringhe()
        {
            this.Text = _diz.TrMsg("Inserisci punto/i");
            b_annulla.Text = _diz.TrMsg(b_annulla.Text);
            b_help.Text = _diz.TrMsg(b_help.Text);
            b_nuovo.Text = _diz.TrMsg(b_nuovo.Text);
            b_OKcontinuo.Text = _diz.TrMsg(b_OKcontinuo.Text);
            b_OKsingolo.Text = _diz.TrMsg(b_OKsingolo.Text);
            ck_quota.Text = _diz.TrMsg(ck_quota.Text);
            gb_punto.Text = _diz.TrMsg(gb_punto.Text);

            labelCodice.Text = _diz.TrMsg(labelCodice.Text);
            labelDescrizione.Text = _diz.TrMsg(labelDescrizione.Text);
            labelNome.Text = _diz.TrMsg(labelNome.Text);
            labelPianoQuotato.Text = _diz.TrMsg(labelPianoQuotato.Text);
            labelPrefisso.Text = _diz.TrMsg(labelPrefisso.Text);
            labelQuota.Text = _diz.TrMsg(labelQuota.Text);
            labelSimbolo.Text = _diz.TrMsg(labelSimbolo.Text);
            labelSuffisso.Text = _diz.TrMsg(labelSuffisso.Text);
        }

        /// <summary>
        /// Inizializza gli oggetti di form con le informazioni standard quando
        /// viene inserito un nuovo punto.
        /// </summary>
        public void InizializzaDati()
        {
            //Inizializza per default l'assegnazione della quota ( da disegno)
            ck_quota.Checked = true;
            // ck_quota starts unchecked in the designer, so setting Checked to true also fires
            // ck_quota_CheckedChanged, which sets Z_daDisegno to true.
            labelQuota.Enabled = false;
            tb_quota.Enabled = false;

            //Se la lista dei piani quotati è inizializzata imposta piani, nome, simbolo e quota
            if (drawUtils.ElencoPianiQuotati != null)
            {
                //Imposta i nomi dei piani quotati nelle combobox
                foreach (string diaz in drawUtils.ElencoPianiQuotati)
                    cb_piani.Items.Add(diaz);

                //Se esiste almeno un elemento inizializza la forma a quell'elemento
                if (drawUtils.ElencoPianiQuotati.Count != 0)
                {
                    //Se il nome del piano quotato non è vuoto, inizializza la schermata
                    //A quel piano, se non esiste, si posiziona al primo elemento...
                    if (drawUtils.CDP.NomePianoQuotato != "")
                    {
                        // Scans the plane names for the one stored in CDP; each miss selects
                        // element 0, and a later hit overwrites that and breaks out. With planes
                        // ["A","B"] and stored "B", index 0 selects "A", then index 1 selects "B"
                        // and stops; with stored "C" the form ends on "A".
                        for (int i = 0; i < drawUtils.ElencoPianiQuotati.Count; i++)
                        {
                            if (drawUtils.CDP.NomePianoQuotato == drawUtils.ElencoPianiQuotati[i])
                            {
                                cb_piani.SelectedItem = drawUtils.ElencoPianiQuotati[i];
                                // The proposed name is the plane's last point number plus one,
                                // e.g. 7 gives "8"; the lists are parallel, so index i in both
                                // refers to the same plane.
                                tb_nome.Text = Convert.ToString(drawUtils.LastPointPianiQuotati[i] + 1);
                                tb_simbolo.Text = drawUtils.CDP.Simbolo;
                                b_simbolo.Image = FormSimboli.GetImageDaSimbolo(drawUtils.CDP.Simbolo);
                                tb_codice.Text = drawUtils.CDP.Codice;
                                tb_descrizione.Text = drawUtils.CDP.Descrizione;
                                tb_prefisso.Text = drawUtils.CDP.Prefisso;
                                tb_suffisso.Text = drawUtils.CDP.Suffiso;
                                break;//piano trovato, esco
                            }
                            else
                            {
                                cb_piani.SelectedItem = drawUtils.ElencoPianiQuotati[0];
                                tb_nome.Text = Convert.ToString(drawUtils.LastPointPianiQuotati[0] + 1);
                                tb_simbolo.Text = drawUtils.CDP.Simbolo;
                                b_simbolo.Image = FormSimboli.GetImageDaSimbolo(drawUtils.CDP.Simbolo);
                                tb_codice.Text = drawUtils.CDP.Codice;
                                tb_descrizione.Text = drawUtils.CDP.Descrizione;
                                tb_prefisso.Text = drawUtils.CDP.Prefisso;
                                tb_suffisso.Text = drawUtils.CDP.Suffiso;
                            }
                        }
                    }
                    else
                    {
                        cb_piani.SelectedItem = drawUtils.ElencoPianiQuotati[0];
                        tb_nome.Text = Convert.ToString(drawUtils.LastPointPianiQuotati[0] + 1);
                        tb_simbolo.Text = drawUtils.CDP.Simbolo;
                        b_simbolo.Image = FormSimboli.GetImageDaSimbolo(drawUtils.CDP.Simbolo);
                        tb_codice.Text = drawUtils.CDP.Codice;
                        tb_descrizione.Text = drawUtils.CDP.Descrizione;
                        tb_prefisso.Text = drawUtils.CDP.Prefisso;
                        tb_suffisso.Text = drawUtils.CDP.Suffiso;

                    }
                }
                else
                {
                    // With an empty plane list nothing is selected, and the name and symbol
                    // default to "1".
                    tb_nome.Text = "1";
                    tb_simbolo.Text = "1";
                    b_simbolo.Image = FormSimboli.GetImageDaSimbolo("1");
                    tb_codice.Text = drawUtils.CDP.Codice;
                    tb_descrizione.Text = drawUtils.CDP.Descrizione;
                    tb_prefisso.Text = drawUtils.CDP.Prefisso;
                    tb_suffisso.Text = drawUtils.CDP.Suffiso;
                }

                //Imposto la quota del punto (0 se il punto non esiste)
                if (DrawUtils.CDP.Pnt != null)
                {
                    // Shows the point's z rounded to the drawing's decimal count, e.g. 12.3456
                    // with 2 decimals gives "12.35", formatted in the current culture, which is
                    // also the culture Double.TryParse reads it back with.
                    double numeroRoundato = Math.Round(DrawUtils.CDP.Pnt.z, drawUtils.GetDecimali());
                    tb_quota.Text = numeroRoundato.ToString();
                }
                else
                {
                    double numeroRoundato = Math.Round(0.0, drawUtils.GetDecimali());
                    tb_quota.Text = numeroRoundato.ToString();
                }
            }

            //Se in modifica gestisco form in modifica
            if (edit)
            {
                //Per prima cosa rendo visibili le label
                labelPianoQuotato.Visible = true;
                // Editing does not change the plane, so the combo box is replaced by a label
                // naming the point's current plane.
                labelPianoQuotato.Text = _diz.TrMsg("Piano quotato") + ": " + drawUtils.CDP.NomePianoQuotato;
                //Nascondo i controlli in base alla modifica o inserimento
                b_nuovo.Visible = false;
                cb_piani.Visible = false;
                labelPrefisso.Visible = false;
                labelSuffisso.Visible = false;
                tb_prefisso.Visible = false;
                tb_suffisso.Visible = false;
                ck_quota.Visible = false;
                b_OKcontinuo.Visible = false;
                b_OKsingolo.Text = "OK";

                b_annulla.Text = _diz.TrMsg("Annulla");

                //Abilito la possibilità di inserire quota
                tb_quota.Enabled = true;
                labelQuota.Enabled = true;
                //Sistemo il nome del punto
                tb_nome.Location = new Point(tb_codice.Location.X, tb_nome.Location.Y);

                //Cambio il valore del form
                this.Text = _diz.TrMsg("Modifica punto");

                //Inserisco i dati del punto da poter editare
                tb_nome.Text = drawUtils.CDP.Nome;
                // Edit mode overwrites the defaults filled above with the point's own name,
                // symbol, code and description; prefix and suffix are hidden but keep the values
                // set above.
                tb_simbolo.Text = drawUtils.CDP.Simbolo;
                b_simbolo.Image = FormSimboli.GetImageDaSimbolo(drawUtils.CDP.Simbolo);
                tb_codice.Text = drawUtils.CDP.Codice;
                tb_descrizione.Text = drawUtils.CDP.Descrizione;
                //L'azione in Invio è simile a un click sul pulsante singolo 
                this.AcceptButton = b_OKsingolo;

            }
        }

        /// <summary>
        /// Apre la form per la scelta del simbolo e imposta i campi per questo simbolo.
        /// </summary>
        /// <param name="sender">Oggetto che invia il comando</param>
        /// <param name="e">Parametri del comando</param>
        private void b_simbolo_Click(object sender, EventArgs e)
        {
            // The picker opens on the current symbol, and the text and image change only if the
            // picker returns OK.
            FormSimboli formsimboli = new FormSimboli();
            formsimboli.setCellFromSimbolo(tb_simbolo.Text);
            if (formsimboli.ShowDialog() == DialogResult.OK)
            {
                tb_simbolo.Text = formsimboli.TextSimbolo;
                b_simbolo.Image = formsimboli.GetImageSimbolo();
            }
        }

        /// <summary>
        /// Blocco la chiusure della finestra e controllo il funzionamento di tutte le proprietà delle form
        /// </summary>
        /// <param name="sender">Form</param>
        /// <param name="e">Evento</param>
        private void FormInspnt_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {

            // Only an OK close is validated; Cancel from b_annulla or the window's close box
            // passes straight through. A failed validation cancels the close, so the user keeps
            // the entered values.
            if (DialogResult == DialogResult.OK)
            {
                if (impostaDatiDaForm() == 0)
                {
                    e.Cancel = true;
                    return;


                }



            }



        }

        /// <summary>
        /// Returns 1 after copying every field into DrawUtils.CDP, or 0 after showing a message on
        /// the first failed check. The checks run in order: numeric name in continuous mode,
        /// non-empty name, no hyphen in name, prefix or suffix, then a selected plane unless
        /// editing.
        /// </summary>
        int impostaDatiDaForm()
        {
            if (!isInserimentoSingolo)
            {
                //Se l'inserimento non è singolo ma è continuo devo chiedere i valori NON validi dei num
                int result = 0;
                // In continuous mode the name must parse as an integer, e.g. "12" passes and "P12"
                // fails; an empty name also fails here and gets this message.
                if (!int.TryParse(tb_nome.Text, out result))
                {
                    MessageBox.Show(_diz.TrMsg("E' richiesto un nome numerico per l'inserimento continuo!"), _diz.TrMsg("Attenzione!"));
                    return 0;
                }
            }
            //Se non c'è il nome non voglio che inserisca
            if (tb_nome.Text == "")
            {
                MessageBox.Show(_diz.TrMsg("Inserire un nome per il punto"), _diz.TrMsg("Attenzione!"));
                return 0;
            }

            // A hyphen is rejected in the name, prefix and suffix alike.
            if (tb_nome.Text.Contains("-"))
            {
                MessageBox.Show(_diz.TrMsg("Il carattere \"-\" non è consentito per il nome del piano quotato!"), _diz.TrMsg("Attenzione!"));
                return 0;
            }

            if (tb_prefisso.Text.Contains("-"))
            {
                MessageBox.Show(_diz.TrMsg("Il carattere \"-\" non è consentito per il prefisso del piano quotato!"), _diz.TrMsg("Attenzione!"));
                return 0;
            }

            if (tb_suffisso.Text.Contains("-"))
            {
                MessageBox.Show(_diz.TrMsg("Il carattere \"-\" non è consentito per il suffisso del piano quotato!"), _diz.TrMsg("Attenzione!"));
                return 0;
            }

            //Imposto tutti i valori
            DrawUtils.CDP.Nome = tb_nome.Text;

            // cb_piani is a DropDownList, so the user cannot type a value; outside edit mode a
            // plane must be selected, and an item whose text is empty is also refused.
            if (cb_piani.SelectedItem != null && !edit)
            {
                //Se il nome del piano quotato non è vuoto imposta i dati e permette la cosa.
                if (cb_piani.SelectedItem.ToString() != "")
                    DrawUtils.CDP.NomePianoQuotato = cb_piani.SelectedItem.ToString();
                else
                {
                    MessageBox.Show(_diz.TrMsg("Scegliere o digitare un nome per il piano quotato!"), _diz.TrMsg("Attenzione!"));
                    return 0;
                }
            }
            else if (cb_piani.SelectedItem == null && !edit)
            {
                MessageBox.Show(_diz.TrMsg("Scegliere o digitare un nome per il piano quotato!"), _diz.TrMsg("Attenzione!"));
                return 0;
            }

            double valore = 0;
            // Text that does not parse in the current culture sets z to 0.0 without warning; the
            // value is written whether or not ck_quota is checked.
            if (Double.TryParse(tb_quota.Text, out valore))
                DrawUtils.CDP.Pnt.z = valore;
            else
                DrawUtils.CDP.Pnt.z = 0.0;

            DrawUtils.CDP.Codice = tb_codice.Text;
            DrawUtils.CDP.Simbolo = tb_simbolo.Text;
            DrawUtils.CDP.Descrizione = tb_descrizione.Text;
            DrawUtils.CDP.Prefisso = tb_prefisso.Text;
            DrawUtils.CDP.Suffiso = tb_suffisso.Text;
            return 1;


        }


        /// <summary>
        /// Apre la finestra di dialogo per la creazione di un piano quotato nuovo,
        /// dopo la creazione riempie la combo box con le informazioni e imposta i valori
        /// a default.
        /// </summary>
        /// <param name="sender">Oggetto che invia il comando</param>
        /// <param name="e">Parametri del comando</param>
        private void b_nuovo_Click(object sender, EventArgs e)
        {
            // A new plane is added to both parallel lists at once with last point 0, keeping their
            // indices aligned; selecting it fires SelectedIndexChanged, which proposes the name
            // "1".
            FormNuovoPiano formNP = new FormNuovoPiano();
            if (formNP.ShowDialog() == DialogResult.OK)
            {
                drawUtils.ElencoPianiQuotati.Add(formNP.NomePianoQuotato);
                drawUtils.LastPointPianiQuotati.Add(0);
                cb_piani.Items.Add(formNP.NomePianoQuotato);
                cb_piani.SelectedItem = formNP.NomePianoQuotato;
            }
        }

        /// <summary>
        /// Evento che rileva il cambiamento di sezione tra piani quotati e aggiorna
        /// il nome in base alla scelta dell'oggetto.
        /// </summary>
        /// <param name="sender">Oggetto che invia il comando</param>
        /// <param name="e">Parametri del comando</param>
        private void cb_piani_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Looks the selected name up in the plane list and proposes the next free number for
            // it; if the name is not found, tb_nome keeps its current text.
            string nome = cb_piani.SelectedItem.ToString();
            for (int i = 0; i < drawUtils.ElencoPianiQuotati.Count; i++)
            {
                //Quando lo trova imposta il tb_nome sulla base del numero di punto memorizzato
                //sulla classe di supporto
                if (nome == drawUtils.ElencoPianiQuotati[i])
                    tb_nome.Text = Convert.ToString(drawUtils.LastPointPianiQuotati[i] + 1);
            }

        }
        /// <summary>
        /// Rileva il clic sul pulsante "Inserimento Continuo"
        /// </summary>
        /// <param name="sender">Oggetto che invia il comando</param>
        /// <param name="e">Parametri del comando</param>
        private void b_OKcontinuo_Click(object sender, EventArgs e)
        {
            // Validation runs here first so that a failure returns before any close is attempted;
            // closing with OK then runs FormClosing, which validates and copies the fields a
            // second time.
            isInserimentoSingolo = false;
            if (impostaDatiDaForm() == 0)
                return;

            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
        /// <summary>
        /// Rileva il clic sul pulsante "Inserimento Singolo"
        /// </summary>
        /// <param name="sender">Oggetto che invia il comando</param>
        /// <param name="e">Parametri del comando</param>
        private void b_OKsingolo_Click(object sender, EventArgs e)
        {
            // The flag is set first, then OK closes the form, and FormClosing validates with the
            // single-insertion rules (Mono closes a modal form as soon as a button's own
            // DialogResult is set, before this handler runs). In edit mode Enter also goes through
            // this handler, since this button is the AcceptButton.
            isInserimentoSingolo = true;
            DialogResult = System.Windows.Forms.DialogResult.OK;

        }

        /// <summary>
        /// These helpers apply the user32 calls to the handle captured in FormInspnt_Load.
        /// </summary>
        void _EnableMainWindow(bool enable)
        {
            EnableWindow(_CADWindowHandle, enable);
        }

        void _SetActiveMainWindow()
        {
            SetActiveWindow(_CADWindowHandle);
        }

        void _SetFocusMainWindow()
        {
            SetFocus(_CADWindowHandle);
        }

        private void FormInspnt_Load(object sender, EventArgs e)
        {
            // Captures the main window handle of the current process, which is the handle the
            // user32 helpers act on.
            _CADWindowHandle = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;

         }

        private void ck_quota_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means the elevation comes from the drawing, so the manual elevation field
            // and its label are disabled; unchecked enables them for typing.
            if (ck_quota.Checked)
            {
                labelQuota.Enabled = false;
                tb_quota.Enabled = false;
                this.Z_daDisegno = true;
            }
            else
            {
                labelQuota.Enabled = true;
                tb_quota.Enabled = true;
                this.Z_daDisegno = false;
            }
        }

        private void b_help_Click(object sender, EventArgs e)
        {
            // Starts cdhelp.exe from the program folder, passing the folder and this command's
            // help page joined by "|" in one quoted argument; any exception from starting it is
            // discarded so the dialog stays usable.
            var path = CADFactory.GetGeneralUtils().GetCDPath();
            string parametri = "\"" + path + "|Comando_Inserisci_Punto_i_Inspnt2_.htm\"";
            try
            {
                
                System.Diagnostics.Process.Start(path  + "cdhelp.exe", parametri);  //Process.Start restituisce NULL se l'eseguibile c'è già
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            // Frees designer components only on explicit disposal, then lets the base form release
            // its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: b_annulla carries DialogResult.Cancel so it closes without validation,
        /// and cb_piani is a DropDownList that accepts only listed planes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInspnt));
            this.b_OKsingolo = new System.Windows.Forms.Button();
            this.b_annulla = new System.Windows.Forms.Button();
            this.b_help = new System.Windows.Forms.Button();
            this.cb_piani = new System.Windows.Forms.ComboBox();
            this.labelPianoQuotato = new System.Windows.Forms.Label();
            this.gb_punto = new System.Windows.Forms.GroupBox();
            this.ck_quota = new System.Windows.Forms.CheckBox();
            this.b_simbolo = new System.Windows.Forms.Button();
            this.tb_quota = new System.Windows.Forms.TextBox();
            this.tb_descrizione = new System.Windows.Forms.TextBox();
            this.tb_codice = new System.Windows.Forms.TextBox();
            this.tb_simbolo = new System.Windows.Forms.TextBox();
            this.tb_suffisso = new System.Windows.Forms.TextBox();
            this.tb_prefisso = new System.Windows.Forms.TextBox();
            this.tb_nome = new System.Windows.Forms.TextBox();
            this.labelQuota = new System.Windows.Forms.Label();
            this.labelDescrizione = new System.Windows.Forms.Label();
            this.labelCodice = new System.Windows.Forms.Label();
            this.labelSimbolo = new System.Windows.Forms.Label();
            this.labelPrefisso = new System.Windows.Forms.Label();
            this.labelSuffisso = new System.Windows.Forms.Label();
            this.labelNome = new System.Windows.Forms.Label();
            this.b_nuovo = new System.Windows.Forms.Button();
            this.b_OKcontinuo = new System.Windows.Forms.Button();
            this.gb_punto.SuspendLayout();
            this.SuspendLayout();
            // 
            // b_OKsingolo
            // 
            this.b_OKsingolo.Location = new System.Drawing.Point(7, 289);
            this.b_OKsingolo.Name = "b_OKsingolo";
            this.b_OKsingolo.Size = new System.Drawing.Size(151, 34);
            this.b_OKsingolo.TabIndex = 2;
            this.b_OKsingolo.Text = "Inserimento Singolo";
            this.b_OKsingolo.UseVisualStyleBackColor = true;
            this.b_OKsingolo.Click += new System.EventHandler(this.b_OKsingolo_Click);
            // 
            // b_annulla
            // 
            this.b_annulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_annulla.Location = new System.Drawing.Point(357, 289);
            this.b_annulla.Name = "b_annulla";
            this.b_annulla.Size = new System.Drawing.Size(75, 34);
            this.b_annulla.TabIndex = 4;
            this.b_annulla.Text = "Annulla";
            this.b_annulla.UseVisualStyleBackColor = true;
            // 
            // b_help
            // 
            this.b_help.Location = new System.Drawing.Point(442, 289);
            this.b_help.Name = "b_help";
            this.b_help.Size = new System.Drawing.Size(44, 34);
            this.b_help.TabIndex = 5;
            this.b_help.Text = "?";
            this.b_help.UseVisualStyleBackColor = true;
            this.b_help.Click += new System.EventHandler(this.b_help_Click);
            // 
            // cb_piani
            // 
            this.cb_piani.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_piani.FormattingEnabled = true;
            this.cb_piani.Location = new System.Drawing.Point(274, 13);
            this.cb_piani.Name = "cb_piani";
            this.cb_piani.Size = new System.Drawing.Size(212, 21);
            this.cb_piani.TabIndex = 1;
            this.cb_piani.SelectedIndexChanged += new System.EventHandler(this.cb_piani_SelectedIndexChanged);
            // 
            // labelPianoQuotato
            // 
            this.labelPianoQuotato.AutoSize = true;
            this.labelPianoQuotato.Location = new System.Drawing.Point(9, 15);
            this.labelPianoQuotato.Name = "labelPianoQuotato";
            this.labelPianoQuotato.Size = new System.Drawing.Size(73, 13);
            this.labelPianoQuotato.TabIndex = 5;
            this.labelPianoQuotato.Text = "Piano quotato";
            // 
            // gb_punto
            // 
            this.gb_punto.Controls.Add(this.ck_quota);
            this.gb_punto.Controls.Add(this.b_simbolo);
            this.gb_punto.Controls.Add(this.tb_quota);
            this.gb_punto.Controls.Add(this.tb_descrizione);
            this.gb_punto.Controls.Add(this.tb_codice);
            this.gb_punto.Controls.Add(this.tb_simbolo);
            this.gb_punto.Controls.Add(this.tb_suffisso);
            this.gb_punto.Controls.Add(this.tb_prefisso);
            this.gb_punto.Controls.Add(this.tb_nome);
            this.gb_punto.Controls.Add(this.labelQuota);
            this.gb_punto.Controls.Add(this.labelDescrizione);
            this.gb_punto.Controls.Add(this.labelCodice);
            this.gb_punto.Controls.Add(this.labelSimbolo);
            this.gb_punto.Controls.Add(this.labelPrefisso);
            this.gb_punto.Controls.Add(this.labelSuffisso);
            this.gb_punto.Controls.Add(this.labelNome);
            this.gb_punto.Location = new System.Drawing.Point(7, 44);
            this.gb_punto.Name = "gb_punto";
            this.gb_punto.Size = new System.Drawing.Size(479, 224);
            this.gb_punto.TabIndex = 6;
            this.gb_punto.TabStop = false;
            this.gb_punto.Text = "Dati del Punto";
            // 
            // ck_quota
            // 
            this.ck_quota.AutoSize = true;
            this.ck_quota.Location = new System.Drawing.Point(146, 184);
            this.ck_quota.Name = "ck_quota";
            this.ck_quota.Size = new System.Drawing.Size(78, 17);
            this.ck_quota.TabIndex = 3;
            this.ck_quota.Text = "da disegno";
            this.ck_quota.UseVisualStyleBackColor = true;
            this.ck_quota.CheckedChanged += new System.EventHandler(this.ck_quota_CheckedChanged);
            // 
            // b_simbolo
            // 
            this.b_simbolo.Location = new System.Drawing.Point(295, 79);
            this.b_simbolo.Name = "b_simbolo";
            this.b_simbolo.Size = new System.Drawing.Size(34, 34);
            this.b_simbolo.TabIndex = 3;
            this.b_simbolo.UseVisualStyleBackColor = true;
            this.b_simbolo.Click += new System.EventHandler(this.b_simbolo_Click);
            // 
            // tb_quota
            // 
            this.tb_quota.Location = new System.Drawing.Point(295, 182);
            this.tb_quota.Name = "tb_quota";
            this.tb_quota.Size = new System.Drawing.Size(168, 20);
            this.tb_quota.TabIndex = 6;
            this.tb_quota.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tb_descrizione
            // 
            this.tb_descrizione.Location = new System.Drawing.Point(295, 152);
            this.tb_descrizione.Name = "tb_descrizione";
            this.tb_descrizione.Size = new System.Drawing.Size(168, 20);
            this.tb_descrizione.TabIndex = 5;
            this.tb_descrizione.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tb_codice
            // 
            this.tb_codice.Location = new System.Drawing.Point(295, 122);
            this.tb_codice.Name = "tb_codice";
            this.tb_codice.Size = new System.Drawing.Size(168, 20);
            this.tb_codice.TabIndex = 4;
            this.tb_codice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tb_simbolo
            // 
            this.tb_simbolo.Enabled = false;
            this.tb_simbolo.Location = new System.Drawing.Point(342, 85);
            this.tb_simbolo.Name = "tb_simbolo";
            this.tb_simbolo.Size = new System.Drawing.Size(121, 20);
            this.tb_simbolo.TabIndex = 1;
            this.tb_simbolo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tb_suffisso
            // 
            this.tb_suffisso.Location = new System.Drawing.Point(379, 45);
            this.tb_suffisso.Name = "tb_suffisso";
            this.tb_suffisso.Size = new System.Drawing.Size(84, 20);
            this.tb_suffisso.TabIndex = 2;
            this.tb_suffisso.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tb_prefisso
            // 
            this.tb_prefisso.Location = new System.Drawing.Point(379, 17);
            this.tb_prefisso.Name = "tb_prefisso";
            this.tb_prefisso.Size = new System.Drawing.Size(84, 20);
            this.tb_prefisso.TabIndex = 0;
            this.tb_prefisso.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tb_nome
            // 
            this.tb_nome.Location = new System.Drawing.Point(78, 32);
            this.tb_nome.Name = "tb_nome";
            this.tb_nome.Size = new System.Drawing.Size(168, 20);
            this.tb_nome.TabIndex = 1;
            this.tb_nome.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelQuota
            // 
            this.labelQuota.AutoSize = true;
            this.labelQuota.Location = new System.Drawing.Point(12, 185);
            this.labelQuota.Name = "labelQuota";
            this.labelQuota.Size = new System.Drawing.Size(36, 13);
            this.labelQuota.TabIndex = 0;
            this.labelQuota.Text = "Quota";
            // 
            // labelDescrizione
            // 
            this.labelDescrizione.AutoSize = true;
            this.labelDescrizione.Location = new System.Drawing.Point(10, 155);
            this.labelDescrizione.Name = "labelDescrizione";
            this.labelDescrizione.Size = new System.Drawing.Size(62, 13);
            this.labelDescrizione.TabIndex = 0;
            this.labelDescrizione.Text = "Descrizione";
            // 
            // labelCodice
            // 
            this.labelCodice.AutoSize = true;
            this.labelCodice.Location = new System.Drawing.Point(10, 125);
            this.labelCodice.Name = "labelCodice";
            this.labelCodice.Size = new System.Drawing.Size(40, 13);
            this.labelCodice.TabIndex = 0;
            this.labelCodice.Text = "Codice";
            // 
            // labelSimbolo
            // 
            this.labelSimbolo.AutoSize = true;
            this.labelSimbolo.Location = new System.Drawing.Point(10, 88);
            this.labelSimbolo.Name = "labelSimbolo";
            this.labelSimbolo.Size = new System.Drawing.Size(44, 13);
            this.labelSimbolo.TabIndex = 0;
            this.labelSimbolo.Text = "Simbolo";
            // 
            // labelPrefisso
            // 
            this.labelPrefisso.AutoSize = true;
            this.labelPrefisso.Location = new System.Drawing.Point(289, 17);
            this.labelPrefisso.Name = "labelPrefisso";
            this.labelPrefisso.Size = new System.Drawing.Size(44, 13);
            this.labelPrefisso.TabIndex = 0;
            this.labelPrefisso.Text = "Prefisso";
            // 
            // labelSuffisso
            // 
            this.labelSuffisso.AutoSize = true;
            this.labelSuffisso.Location = new System.Drawing.Point(290, 48);
            this.labelSuffisso.Name = "labelSuffisso";
            this.labelSuffisso.Size = new System.Drawing.Size(44, 13);
            this.labelSuffisso.TabIndex = 0;
            this.labelSuffisso.Text = "Suffisso";
            // 
            // labelNome
            // 
            this.labelNome.AutoSize = true;
            this.labelNome.Location = new System.Drawing.Point(12, 35);
            this.labelNome.Name = "labelNome";
            this.labelNome.Size = new System.Drawing.Size(35, 13);
            this.labelNome.TabIndex = 0;
            this.labelNome.Text = "Nome";
            // 
            // b_nuovo
            // 
            this.b_nuovo.Location = new System.Drawing.Point(159, 12);
            this.b_nuovo.Name = "b_nuovo";
            this.b_nuovo.Size = new System.Drawing.Size(94, 26);
            this.b_nuovo.TabIndex = 0;
            this.b_nuovo.Text = "Nuovo...";
            this.b_nuovo.UseVisualStyleBackColor = true;
            this.b_nuovo.Click += new System.EventHandler(this.b_nuovo_Click);
            // 
            // b_OKcontinuo
            // 
            this.b_OKcontinuo.Location = new System.Drawing.Point(164, 289);
            this.b_OKcontinuo.Name = "b_OKcontinuo";
            this.b_OKcontinuo.Size = new System.Drawing.Size(178, 34);
            this.b_OKcontinuo.TabIndex = 3;
            this.b_OKcontinuo.Text = "Inserimento Continuo";
            this.b_OKcontinuo.UseVisualStyleBackColor = true;
            this.b_OKcontinuo.Click += new System.EventHandler(this.b_OKcontinuo_Click);
            // 
            // FormInspnt
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(496, 332);
            this.Controls.Add(this.b_nuovo);
            this.Controls.Add(this.gb_punto);
            this.Controls.Add(this.labelPianoQuotato);
            this.Controls.Add(this.cb_piani);
            this.Controls.Add(this.b_help);
            this.Controls.Add(this.b_annulla);
            this.Controls.Add(this.b_OKcontinuo);
            this.Controls.Add(this.b_OKsingolo);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInspnt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Inserisci punto/i";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormInspnt_FormClosing);
            this.Load += new System.EventHandler(this.FormInspnt_Load);
            this.gb_punto.ResumeLayout(false);
            this.gb_punto.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
