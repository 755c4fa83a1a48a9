/*
 * Dialog that collects a new survey point: its name, East/North/Quota coordinates, symbol, code
 * and note and, in an elaborated survey, the station, GPS station or alignment it belongs to, with
 * prism and instrument heights. The caller first calls setTipoPunto, which stores the point kind
 * and the table used for name checks, fills the tree from the survey's groups and hides the
 * controls that mode does not use. Tree selection and the three radio buttons turn the height and
 * latitude/longitude/elevation inputs on and off. The two pick buttons hide the dialog and its
 * caller so coordinates, and for one block name its attributes, can be read from the CAD drawing.
 * On OK, FormClosing validates everything, keeps the dialog open on any error and saves valid
 * heights to the settings; the caller then reads the results through the public properties.
 */
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDFoundationMix;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;
using Quatania.CDFoundationMix.Group;
using System;
using System.Runtime.InteropServices;
using Quatania.cdrilievo.Properties;
using System.Windows.Forms;


namespace Quatania.cdrilievo
{
    public partial class NuovoPunto : Form
    {
        /// <summary>
        /// Translation dictionary for the MessageBox texts and the titles set in setTipoPunto;
        /// _diz1 below is fetched from the factory with the same key and is used only by
        /// traduciStringhe.
        /// </summary>
        IDizionarioMgd _diz = IDizionarioFactoryMgd.getFactory().getDizionario("cdrilievo.dll") as IDizionarioMgd;
        IDizionarioMgd _diz1 = IDizionarioFactoryMgd.getFactory().getDizionario("cdrilievo.dll") as IDizionarioMgd;

        private int _tipo;      //tipo di punto modificabile 1 - nuovo punto, 2 - punto noto
        /// <summary>
        /// Calling form. SelezionePunto hides and re-shows it around each CAD prompt, so it must be
        /// assigned before either pick button is used.
        /// </summary>
        public cdrilievoForm Form_chiamante;
        /// <summary>
        /// Records scanned in FormClosing for a point with the same name; when it is null the
        /// duplicate check is skipped.
        /// </summary>
        private IDatiTable _dataTable;
        /// <summary>
        /// The three groups are loaded only in the elaborated branch of setTipoPunto and stay null
        /// otherwise. Readers of them are guarded by treeViewStazAllStazGpsVisible or can only run
        /// once that tree exists.
        /// </summary>
        private IGroup tableStazioni;
        private IGroup tableAllineamenti;
        private IGroup tableStazioniGPS;
        /// <summary>
        /// True only when setTipoPunto filled and showed the tree; the selection properties return
        /// null while it is false.
        /// </summary>
        bool treeViewStazAllStazGpsVisible;
        private Boolean _isElab;

        /// <summary>
        /// Win32 calls on the host's main window, used to hand input to CAD while a point is picked
        /// and to take it back afterwards.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern Boolean EnableWindow(IntPtr HWnd, Boolean Enabled);
        [DllImport("user32.dll")]
        private static extern IntPtr SetActiveWindow(IntPtr hwnd);
        [DllImport("user32.dll")]
        private static extern IntPtr SetFocus(IntPtr hwnd);
        /// <summary>
        /// Filled in NuovoPunto_Load from the current process's main window, so the pick buttons
        /// work only after the form has loaded.
        /// </summary>
        private IntPtr _CADWindowHandle;

        /// <summary>
        /// Mirrors the isElaborato argument of setTipoPunto, which overwrites any value set here;
        /// FormClosing reads the field to decide whether tree and height checks apply.
        /// </summary>
        public bool IsElaborato
        {
            get { return _isElab; }
            set { _isElab = value; }

        }

        /// <summary>
        /// The text properties pass straight through to their text boxes with no parsing, so a
        /// caller gets exactly what was typed or picked, empty string included.
        /// </summary>
        public string Nome
        {
            get { return textBoxNome.Text; }
            set { textBoxNome.Text = value; }
        }

        public string Est
        {
            get { return textBoxEst.Text; }
            set { textBoxEst.Text = value; }
        }

        public string Nord
        {
            get { return textBoxNord.Text; }
            set { textBoxNord.Text = value; }
        }

        public string Quota
        {
            get { return textBoxQuota.Text; }
            set { textBoxQuota.Text = value; }
        }

        public string Codice
        {
            get { return textBoxCodice.Text; }
            set { textBoxCodice.Text = value; }
        }

        public string Simbolo
        {
            get { return textBoxSimbolo.Text; }
            set { textBoxSimbolo.Text = value; }
        }

        public string Note
        {
            get { return textBoxNote.Text; }
            set { textBoxNote.Text = value; }
        }

        /// <summary>
        /// Each numeric getter parses its box with double.TryParse under the current culture and
        /// returns -1 when parsing fails, e.g. an empty or disabled box gives -1. A typed -1
        /// therefore cannot be told apart from a missing value.
        /// </summary>
        public double Hs
        {
            get { double app; if (!double.TryParse(textBoxHS.Text, out app)) { return -1; } return app; }
        }

        public double Ha
        {
            get { double app; if (!double.TryParse(textBoxHA.Text, out app)) { return -1; } return app; }
        }

        public double Lat
        {
            get { double app; if (!double.TryParse(textBoxLatitudine.Text, out app)) { return -1; } return app; }
        }

        public double Lon
        {
            get { double app; if (!double.TryParse(textBoxLongitudine.Text, out app)) { return -1; } return app; }
        }

        public double Elev
        {
            get { double app; if (!double.TryParse(textBoxElevazione.Text, out app)) { return -1; } return app; }
        }


        /// <summary>
        /// Returns 1 when the point is added as a station and 0 otherwise, including when the radio
        /// button is disabled or hidden.
        /// </summary>
        public int isStaz
        {
            get
            {
                if (radioButtonStazione.Checked) return 1; else return 0;
            }
        }

        public int isStazGps
        {
            get
            {
                if (radioButtonStazioneGps.Checked) return 1; else return 0;
            }
        }



        /// <summary>
        /// Walks from the selected node up to its level-0 root. If that root is the stations
        /// branch, it returns the member of tableStazioni whose position in the group matches the
        /// node's index. This relies on the tree children having been added in the same order as
        /// the group enumerates.
        /// </summary>
        public IDatiRecord stSelected
        {
            get
            {
                if (treeViewStazAllStazGpsVisible == true)
                {
                    TreeNode app = treeViewStazAllStazGps.SelectedNode;
                    while (app != null)
                    {
                        if (app.Level == 0)
                            break;
                        app = app.Parent;
                    }
                    // Selecting a node under alignments or GPS stations makes this property null,
                    // so at most one of stSelected, stGpsSelected and allSelected is non-null for
                    // a given selection.
                    if (app.Text != ElementiRilievo.stazioni)
                        return null;

                    // Linear scan: for a selected node with Index 2 the loop returns the third
                    // record the group yields, or null if the group is shorter.
                    int i = 0;
                    foreach (IDatiRecord obj in tableStazioni)
                    {
                        if (i == treeViewStazAllStazGps.SelectedNode.Index)
                            return obj;
                        i++;
                    }
                    return null;
                }
                else
                    return null;
            }
            // Selects the stations child at the same position as the given record. The bound check
            // against Nodes[0].Nodes.Count keeps the index inside the tree; a record that is not
            // found leaves the selection unchanged.
            set
            {
                if (treeViewStazAllStazGpsVisible == true)
                {
                    int i = 0;
                    foreach (IDatiRecord obj in tableStazioni)
                    {
                        if (obj == value && i < treeViewStazAllStazGps.Nodes[0].Nodes.Count)
                        {
                            treeViewStazAllStazGps.SelectedNode = treeViewStazAllStazGps.Nodes[0].Nodes[i];
                            break;
                        }
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Same walk as stSelected, but for the GPS stations root and tableStazioniGPS.
        /// </summary>
        public IDatiRecord stGpsSelected
        {
            get
            {
                if (treeViewStazAllStazGpsVisible == true)
                {
                    TreeNode app = treeViewStazAllStazGps.SelectedNode;
                    while (app != null)
                    {
                        if (app.Level == 0)
                            break;
                        app = app.Parent;
                    }
                    if (app.Text != ElementiRilievo.stazioniGPS)
                        return null;

                    int i = 0;
                    foreach (IDatiRecord obj in tableStazioniGPS)
                    {
                        if (i == treeViewStazAllStazGps.SelectedNode.Index)
                            return obj;
                        i++;
                    }
                    return null;
                }
                else
                    return null;
            }
            set
            {
                if (treeViewStazAllStazGpsVisible == true)
                {
                    int i = 0;
                    foreach (IDatiRecord obj in tableStazioniGPS)
                    {
                        // Nodes[2] is the GPS stations root because setTipoPunto adds the roots in
                        // the order stations, alignments, GPS stations.
                        if (obj == value && i < treeViewStazAllStazGps.Nodes[2].Nodes.Count)
                        {
                            treeViewStazAllStazGps.SelectedNode = treeViewStazAllStazGps.Nodes[2].Nodes[i];
                            break;
                        }
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Same lookup for the alignments root; it has no setter, so an alignment can only be
        /// chosen by the user in the tree.
        /// </summary>
        public IDatiRecord allSelected
        {
            get
            {
                if (treeViewStazAllStazGpsVisible == true)
                {
                    TreeNode app = treeViewStazAllStazGps.SelectedNode;
                    while (app != null)
                    {
                        if (app.Level == 0)
                            break;
                        app = app.Parent;
                    }
                    if (app.Text != ElementiRilievo.allineamenti)
                        return null;

                    int i = 0;
                    foreach (IDatiRecord obj in tableAllineamenti)
                    {
                        if (i == treeViewStazAllStazGps.SelectedNode.Index)
                            return obj;
                        i++;
                    }
                    return null;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Controls must exist before traduciStringhe overwrites their designer texts. The symbol
        /// starts as code "1", with its matching resource image on the symbol button.
        /// </summary>
        public NuovoPunto()
        {
            InitializeComponent();

            traduciStringhe();

            this.b_simbolo.Image = Resources._1;
            textBoxSimbolo.Text = "1";
        }

         /// <summary>
         /// Replaces the designer's Italian captions with their translations through the
         /// dictionary; setTipoPunto may later overwrite the window title again depending on the
         /// point kind.
         /// </summary>
         void traduciStringhe()
        {
            b_selectPnt.Text = _diz1.TrMsg("Seleziona Punto/Blocco...");
            buttonCancel.Text = _diz1.TrMsg("Annulla");
            groupBoxAggiungiCome.Text = _diz1.TrMsg("Aggiungi come");
            labelCodice.Text = _diz1.TrMsg("Codice");
            labelElevazione.Text = _diz1.TrMsg("Elevazione");
            labelEst.Text = _diz1.TrMsg("Est");
            labelHA.Text = _diz1.TrMsg("Altezza Prisma / Antenna");
            labelHS.Text = _diz1.TrMsg("Altezza Strumentale");
            labelLatitudine.Text = _diz1.TrMsg("Latitudine");
            labelLongitudine.Text = _diz1.TrMsg("Longitudine");
            labelNome.Text = _diz1.TrMsg("Nome");
            labelNord.Text = _diz1.TrMsg("Nord");
            labelNote.Text = _diz1.TrMsg("Note");
            labelQuota.Text = _diz1.TrMsg("Quota");
            labelSimbolo.Text = _diz1.TrMsg("Simbolo");
            radioButtonPuntoDettaglio.Text = _diz1.TrMsg("Punto di dettaglio");
            radioButtonStazione.Text = _diz1.TrMsg("Stazione");
            radioButtonStazioneGps.Text = _diz1.TrMsg("Stazione Gps");
            Text = _diz1.TrMsg("Nuovo Punto");
        }

        IDatiRecord findSt()
        {
            IDatiRecord stpiu = null;
            foreach (IDatiRecord record in tableStazioni)
            {
                DatoMgd app = new DatoMgd();

                foreach (IGroupMember obj in tableStazioni)
                {
                    CDTOPOGRAFIA_MGD.ITO_Stazione stazione = obj.getContenuto() as CDTOPOGRAFIA_MGD.ITO_Stazione;
                    if (stazione != null)
                    {
                        stazione.getDato(CDTOPOGRAFIA_MGD.STAZIONI.NOME, app);
                        if (app.stringa == treeViewStazAllStazGps.SelectedNode.Text)
                            stpiu = obj;
                    }
                }
            }
            return stpiu;
        }

        IDatiRecord findStGps()
        {
            IDatiRecord stpiu = null;

            DatoMgd app = new DatoMgd();
            foreach (IGroupMember obj in tableStazioniGPS)
            {
                CDTOPOGRAFIA_MGD.ITO_StazioneGps stazione = obj.getContenuto() as CDTOPOGRAFIA_MGD.ITO_StazioneGps;
                if (stazione != null)
                {
                    stazione.getDato(CDTOPOGRAFIA_MGD.STAZIONIGPS.NOME, app);
                    if (app.stringa == treeViewStazAllStazGps.SelectedNode.Text)
                        stpiu = obj;
                }
            }
            return stpiu;
        }

        IDatiRecord findAll()
        {
            IDatiRecord stpiu = null;

            DatoMgd app = new DatoMgd();
            string stAllExport;
            foreach (IGroupMember member in tableAllineamenti)
            {
                CDTOPOGRAFIA_MGD.ITO_Allineamento allineamento = member.getContenuto() as CDTOPOGRAFIA_MGD.ITO_Allineamento;
                if (allineamento != null)
                {
                    allineamento.getDato(25050, app);
                    stAllExport = app.stringa;
                    allineamento.getDato(25051, app);
                    if (stAllExport + " - " + app.stringa == treeViewStazAllStazGps.SelectedNode.Text)
                        stpiu = member;
                }
            }
            return stpiu;
        }

        /// <summary>
        /// tipo selects the kind (1 new point, 2 known point), dataTable is kept for the
        /// duplicate-name check, and rilievo supplies the tree content. nomeStazione preselects a
        /// station or GPS station by name, and a non-zero daDisegno hides both CAD pick buttons.
        /// Call it once, after construction and before the dialog is shown, because the tree roots
        /// are appended on every call.
        /// </summary>
        public void setTipoPunto(int tipo, IDatiTable dataTable, CDTOPOGRAFIA_MGD.ITO_Rilievo rilievo, bool isElaborato,
             string nomeStazione = "",int daDisegno = 0)
        {
            _isElab = isElaborato;
            _dataTable = dataTable;
            _tipo = tipo;
            // Only the title and the Quota controls depend on the kind here; any other value of
            // tipo leaves the designer title.
            switch (_tipo)
            {
                case 1: this.Text = _diz.TrMsg("Nuovo Punto");
                    break;
                case 2: this.Text = _diz.TrMsg("Nuovo Punto noto");
                    labelQuota.Visible = false;
                    textBoxQuota.Visible = false;
                    break;
            }
            // The tree, heights and "add as" group are used only for a new point in an elaborated
            // survey; every other combination takes the compact layout in the else branch.
            if (_tipo == 1 & isElaborato == true)//punto di dettaglio, elaborato
            {
                DatoMgd dato = new DatoMgd();
                treeViewStazAllStazGpsVisible = true;
                string name;

                // The stations root is added first so it sits at Nodes[0], which stSelected's
                // setter and the default selection below depend on.
                TreeNode stazioni = treeViewStazAllStazGps.Nodes.Add(ElementiRilievo.stazioni);
                tableStazioni = rilievo.getStazioni();
                foreach (IGroupMember member in tableStazioni)
                {
                    CDTOPOGRAFIA_MGD.ITO_Stazione stazione = member.getContenuto() as CDTOPOGRAFIA_MGD.ITO_Stazione;
                    if (stazione != null)
                    {
                        stazione.getDato(CDTOPOGRAFIA_MGD.STAZIONI.NOME, dato);
                        name = dato.stringa;
                        TreeNode stazTree = new TreeNode(name);
                        stazioni.Nodes.Add(stazTree);
                        // Setting SelectedNode raises BeforeSelect and AfterSelect, so the radio
                        // and height controls are set up as if the user had clicked. If the name
                        // occurs under both stations and GPS stations, the GPS match, selected
                        // later, wins.
                        if (name==nomeStazione)
                            treeViewStazAllStazGps.SelectedNode = stazTree;
                    }
                }

                // Alignment nodes are labelled with the values of data codes 25050 and 25051
                // joined by " - ".
                TreeNode allineamenti = treeViewStazAllStazGps.Nodes.Add(ElementiRilievo.allineamenti);
                tableAllineamenti = rilievo.getAllineamenti();
                foreach (IGroupMember member in tableAllineamenti)
                {
                    CDTOPOGRAFIA_MGD.ITO_Allineamento allineamento = member.getContenuto() as CDTOPOGRAFIA_MGD.ITO_Allineamento;
                    if (allineamento != null)
                    {
                        allineamento.getDato(25050, dato);
                        name = dato.stringa;
                        allineamento.getDato(25051, dato);
                        name = name + " - " + dato.stringa;
                        allineamenti.Nodes.Add(new TreeNode(name));
                    }
                }

                // The GPS stations root is the third root, Nodes[2].
                TreeNode stazioniGPS = treeViewStazAllStazGps.Nodes.Add(ElementiRilievo.stazioniGPS);
                tableStazioniGPS = rilievo.getStazioniGps();
                foreach (IGroupMember member in tableStazioniGPS)
                {
                    CDTOPOGRAFIA_MGD.ITO_StazioneGps stgps = member.getContenuto() as CDTOPOGRAFIA_MGD.ITO_StazioneGps;
                    if (stgps != null)
                    {
                        stgps.getDato(CDTOPOGRAFIA_MGD.STAZIONIGPS.NOME, dato);
                        name = dato.stringa;
                        TreeNode stazTree = new TreeNode(name);
                        stazioniGPS.Nodes.Add(stazTree);
                        if (name == nomeStazione)
                            treeViewStazAllStazGps.SelectedNode = stazTree;
                    }
                }
                // With no station name given, the first station is selected when there is one; a
                // name that matches nothing leaves no node selected, which FormClosing later
                // reports.
                if (nomeStazione == "" && treeViewStazAllStazGps.Nodes[0].Nodes.Count >0)
                {
                    treeViewStazAllStazGps.SelectedNode = treeViewStazAllStazGps.Nodes[0].Nodes[0];
                }

                // Height boxes start from the last values saved by a successful OK, so repeated
                // entries keep the same prism and instrument heights.
                treeViewStazAllStazGps.ExpandAll();

                textBoxHA.Text = Settings.Default.HPrisma;
                textBoxHS.Text = Settings.Default.HStazione;

                radioButtonPuntoDettaglio.Checked = true;

                // daDisegno == 0 shows both pick buttons, anything else hides them.
                if (daDisegno==0)
                {
                    b_clickPnt.Visible = true;
                    b_selectPnt.Visible = true;
                }
                else
                {
                    b_clickPnt.Visible = false;
                    b_selectPnt.Visible = false;
                }
            }
            else
            {
                // Compact layout: the tree and all GPS and height inputs are hidden. Shrinking the
                // form to 192x313 leaves only the left column (controls up to x = 173) inside the
                // window.
                treeViewStazAllStazGpsVisible = false;
                treeViewStazAllStazGps.Visible = false;
                labelHA.Visible = false;
                labelHS.Visible = false;
                labelQuota.Visible = true;
                labelCodice.Visible = false;

                textBoxHA.Visible = false;
                textBoxHS.Visible = false;
                textBoxQuota.Visible = true;
                textBoxCodice.Visible = false;

                groupBoxAggiungiCome.Visible = false;

                labelLongitudine.Visible = false;
                textBoxLongitudine.Visible = false;
                labelElevazione.Visible = false;
                textBoxElevazione.Visible = false;

                if (daDisegno == 0)
                {
                    b_clickPnt.Visible = true;
                    b_selectPnt.Visible = true;
                }
                else
                {
                    b_clickPnt.Visible = false;
                    b_selectPnt.Visible = false;
                }
                this.Width = 192;
                this.Height = 313;
            }
        }

        /// <summary>
        /// Validation runs only when the close comes from OK; Annulla or the close box closes
        /// without checks. Setting e.Cancel keeps the dialog open with its inputs intact.
        /// </summary>
        private void NuovoPunto_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK) // premuto ok
            {

                // An empty name is rejected before any other check.
                if (textBoxNome.Text == "")
                {
                    MessageBox.Show(_diz.TrMsg("Inserire il nome del punto"), _diz.TrMsg("Attenzione!"));
                    e.Cancel = true;//non chiude la finestra
                    return;
                }

                Double nd;

                // Comparison is case-insensitive through ToUpper, so "p1" clashes with an existing
                // "P1". The name field read depends on the kind: the LIBRETTO name for 1, the PDIS
                // name for 2.
                bool presente = false;//per cercare i duplicati: se il nome del punto è già inserito sul disegno
                if (_dataTable != null)
                {
                    foreach (IDatiRecord datiRecordIn in _dataTable)
                    {
                        DatoMgd dato = new DatoMgd();
                        switch (_tipo)
                        {
                            case 1:
                                datiRecordIn.getDato(CDTOPOGRAFIA_MGD.LIBRETTO.NOME, dato);
                                break;

                            case 2:
                                datiRecordIn.getDato(CDTOPOGRAFIA_MGD.PDIS.NOME, dato);
                                break;
                        }

                        if (dato.stringa.ToUpper() == textBoxNome.Text.ToUpper())
                        {
                            presente = true;
                        }
                    }
                }

                if (presente == true)
                {
                    MessageBox.Show(_diz.TrMsg("Nome del punto già presente"), _diz.TrMsg("Attenzione!"));
                    e.Cancel = true;//non chiude la finestra   

                }

                // The remaining checks run even after a duplicate name, so more than one message
                // can appear before the dialog stays open.
                switch (_tipo)
                {
                    case 1:
                        // Kind 1 accepts either both East and North or neither. With neither,
                        // Quota alone must be given and numeric; with only one, e.g. Est "100" and
                        // Nord "", the user is asked for both.
                        if (textBoxEst.Text == "" && textBoxNord.Text == "")
                        {
                            if (textBoxQuota.Text != "")
                            {
                                if (!double.TryParse(textBoxQuota.Text, out nd))
                                {
                                    MessageBox.Show(_diz.TrMsg("Valore della Quota non corretto"), _diz.TrMsg("Attenzione!"));
                                    e.Cancel = true;//non chiude la finestra                            
                                }
                            }
                            else
                            {
                                MessageBox.Show(_diz.TrMsg("Inserire coordinate Est-Nord o la Quota"), _diz.TrMsg("Attenzione!"));
                                e.Cancel = true;//non chiude la finestra                            
                            }
                        }
                        else if (textBoxEst.Text != "" && textBoxNord.Text != "")
                        {
                            if (!double.TryParse(textBoxEst.Text, out nd))
                            {
                                MessageBox.Show(_diz.TrMsg("Valore della coordinata Est non corretto"), _diz.TrMsg("Attenzione!"));
                                e.Cancel = true;//non chiude la finestra                            
                            }
                            else if (!double.TryParse(textBoxNord.Text, out nd))
                            {
                                MessageBox.Show(_diz.TrMsg("Valore della coordinata Nord non corretto"), _diz.TrMsg("Attenzione!"));
                                e.Cancel = true;//non chiude la finestra                            
                            }
                        }
                        else
                        {
                            MessageBox.Show(_diz.TrMsg("Inserire entrambe le coordinate Est e Nord"), _diz.TrMsg("Attenzione!"));
                            e.Cancel = true;//non chiude la finestra                            
                        }

                        // Tree and height checks apply only to new points in an elaborated survey.
                        if (_isElab && _tipo == 1)
                        {
                            // Climb to the level-0 root so the branch (stations, GPS stations or
                            // alignments) of the chosen node can be compared by its text.
                            TreeNode stPunto = treeViewStazAllStazGps.SelectedNode;
                            while (stPunto != null)
                            {
                                if (stPunto.Level == 0)
                                    break;
                                stPunto = stPunto.Parent;
                            }
                            // Null here means nothing is selected in the tree.
                            if (stPunto == null)
                            {
                                MessageBox.Show(_diz.TrMsg("Selezionare una Stazione/Stazione Gps/Allineamento"));
                                e.Cancel = true;
                            }

                            if (e.Cancel == false)
                            {
                                // Prism height is checked only when the branch is stations or GPS
                                // stations, the same branches for which AfterSelect enables its
                                // box; alignments skip it. A valid value is saved at once as the
                                // new default.
                                if (stPunto.Text == ElementiRilievo.stazioni || stPunto.Text == ElementiRilievo.stazioniGPS)
                                {
                                    if (!double.TryParse(textBoxHA.Text, out nd))
                                    {
                                        MessageBox.Show(_diz.TrMsg("Altezza prisma non valida"), _diz.TrMsg("Attenzione!"));
                                        e.Cancel = true;//non chiude la finestra
                                    }
                                    else
                                    {
                                        Settings.Default.HPrisma = textBoxHA.Text;
                                        Settings.Default.Save();
                                    }
                                }

                            }

                            // Stop before the instrument-height check so only one error is
                            // reported for these fields.
                            if (e.Cancel)
                            {
                                return;
                            }

                            // Instrument height is required only when the point becomes a station
                            // or GPS station, the only cases in which its box is enabled; a valid
                            // value becomes the new default.
                            if (radioButtonStazione.Checked || radioButtonStazioneGps.Checked)
                            {
                                if (!double.TryParse(textBoxHS.Text, out nd))
                                {
                                    MessageBox.Show(_diz.TrMsg("Altezza strumentale non valida"), _diz.TrMsg("Attenzione!"));
                                    e.Cancel = true;//non chiude la finestra  
                                }
                                else
                                {
                                    Settings.Default.HStazione = textBoxHS.Text;
                                    Settings.Default.Save();
                                }

                            }
                            if (e.Cancel)
                            {
                                return;
                            }

                            // Latitude, longitude and elevation are required only when three
                            // things hold: the point hangs under the stations root, it is added as
                            // a GPS station, and tableStazioniGPS.isEmpty() returns 0.
                            if (stPunto.Text == ElementiRilievo.stazioni && radioButtonStazioneGps.Checked && tableStazioniGPS.isEmpty() == 0)
                            {
                                if (!double.TryParse(textBoxLatitudine.Text, out nd))
                                {
                                    MessageBox.Show(_diz.TrMsg("Latitudine non valida"), _diz.TrMsg("Attenzione!"));
                                    e.Cancel = true;//non chiude la finestra
                                    return;
                                }

                                if (!double.TryParse(textBoxLongitudine.Text, out nd))
                                {
                                    MessageBox.Show(_diz.TrMsg("Longitudine non valida"), _diz.TrMsg("Attenzione!"));
                                    e.Cancel = true;//non chiude la finestra
                                    return;
                                }

                                if (!double.TryParse(textBoxElevazione.Text, out nd))
                                {
                                    MessageBox.Show(_diz.TrMsg("Elevazione non valida"), _diz.TrMsg("Attenzione!"));
                                    e.Cancel = true;//non chiude la finestra 
                                    return;
                                }
                            }

                        }
                        break;


                    // Kind 2 needs both coordinates as numbers, and each failure returns
                    // immediately, so only the first error is shown.
                    case 2:                                 //Punto noto
                        if (textBoxEst.Text == "" || textBoxNord.Text == "")
                        {
                            MessageBox.Show(_diz.TrMsg("Inserire entrambe le coordinate Est e Nord"), _diz.TrMsg("Attenzione!"));
                            e.Cancel = true;//non chiude la finestra                            
                            return;
                        }

                        if (!double.TryParse(textBoxEst.Text, out nd))
                        {
                            MessageBox.Show(_diz.TrMsg("Valore della coordinata Est non corretto"), _diz.TrMsg("Attenzione!"));
                            e.Cancel = true;//non chiude la finestra                            
                            return;
                        }

                        if (!double.TryParse(textBoxNord.Text, out nd))
                        {
                            MessageBox.Show(_diz.TrMsg("Valore della coordinata Nord non corretto"), _diz.TrMsg("Attenzione!"));
                            e.Cancel = true;//non chiude la finestra                            
                        }

                        break;

                }//switch
            }//if retdial
        }

        /// <summary>
        /// Root nodes cannot be selected, so any selected node lies under one of the three roots,
        /// which the root walks throughout the class assume.
        /// </summary>
        private void treeViewStazAllStazGps_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node.Level == 0)
                e.Cancel = true;
        }

        /// <summary>
        /// On each new selection the point falls back to detail point, and the station options and
        /// prism height are enabled only for stations and GPS stations. Under alignments they are
        /// disabled, so an alignment point can never be added as a station.
        /// </summary>
        private void treeViewStazAllStazGps_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode app = treeViewStazAllStazGps.SelectedNode;
            while (app != null)
            {
                if (app.Level == 0)
                    break;
                app = app.Parent;
            }
            // Checking detail point also runs its CheckedChanged handler, which disables
            // instrument height and latitude/longitude/elevation.
            radioButtonPuntoDettaglio.Checked = true;
            if (app.Text == ElementiRilievo.stazioni || app.Text == ElementiRilievo.stazioniGPS)
            {
                radioButtonStazione.Enabled = true;
                radioButtonStazioneGps.Enabled = true;
                labelHA.Enabled = true;
                textBoxHA.Enabled = true;
            }
            else if (app.Text == ElementiRilievo.allineamenti)
            {
                radioButtonStazione.Enabled = false;
                radioButtonStazioneGps.Enabled = false;
                labelHA.Enabled = false;
                textBoxHA.Enabled = false;
            }
        }

        /// <summary>
        /// CheckedChanged fires on both check and uncheck; each of the three handlers acts only for
        /// the button that has just become checked, so the last one checked decides which inputs
        /// are enabled.
        /// </summary>
        private void radioButtonStazione_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonStazione.Checked)
            {
                labelHS.Enabled = true;
                textBoxHS.Enabled = true;

                labelLatitudine.Enabled = false;
                textBoxLatitudine.Enabled = false;
                labelLongitudine.Enabled = false;
                textBoxLongitudine.Enabled = false;
                labelElevazione.Enabled = false;
                textBoxElevazione.Enabled = false;
            }

        }

        /// <summary>
        /// Instrument height is always enabled for a GPS station.
        /// </summary>
        private void radioButtonStazioneGps_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonStazioneGps.Checked)
            {
                labelHS.Enabled = true;
                textBoxHS.Enabled = true;
                // Latitude, longitude and elevation are enabled only when isEmpty() returns 0, the
                // same condition FormClosing uses to require them. tableStazioniGPS is not null
                // here because this radio button can only be enabled by a tree selection made
                // after setTipoPunto loaded the groups.
                if (tableStazioniGPS.isEmpty() == 0)
                {
                    labelLatitudine.Enabled = true;
                    textBoxLatitudine.Enabled = true;
                    labelLongitudine.Enabled = true;
                    textBoxLongitudine.Enabled = true;
                    labelElevazione.Enabled = true;
                    textBoxElevazione.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Detail points need no instrument height or GPS position, so all of those inputs are
        /// disabled.
        /// </summary>
        private void radioButtonPuntoDettaglio_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonPuntoDettaglio.Checked)
            {
                labelHS.Enabled = false;
                textBoxHS.Enabled = false;

                labelLatitudine.Enabled = false;
                textBoxLatitudine.Enabled = false;
                labelLongitudine.Enabled = false;
                textBoxLongitudine.Enabled = false;
                labelElevazione.Enabled = false;
                textBoxElevazione.Enabled = false;
            }

        }

        /// <summary>
        /// Mode 0 picks an existing point or block entity; mode 1, below, picks a bare position.
        /// </summary>
        private void b_selectPnt_Click(object sender, EventArgs e)
        {
            SelezionePunto(0);
        }

        private void b_clickPnt_Click(object sender, EventArgs e)
        {
            SelezionePunto(1);
        }

        /// <summary>
        /// Gives the CAD window control while the dialog and its caller are hidden, prompts once
        /// per loop pass, then restores both forms and disables the CAD window. Results are written
        /// through the Nome, Est, Nord, Quota, Simbolo, Codice and Note properties.
        /// </summary>
        private void SelezionePunto(int tipoSelezione)
        {
            //********************CADFactory************************
            IEntityUtilsMgd entUtils = CADFactory.GetEntityUtils();
            IGeneralUtilsMgd genUtils = CADFactory.GetGeneralUtils();

            IBlockRefIDMgd bid = null;
            IEntityIDMgd eid = null;
            Point3DMgd pt = null;
            Point3DMgd pt2 = null;

            //Visualizzo la window di CAD
            bool flag=false;            
            // The order matters: the CAD window is enabled and activated before the forms are
            // hidden, so focus moves to it rather than to another window.
            _EnableMainWindow(true);
            _SetActiveMainWindow();
            this.Visible = false;
            Form_chiamante.Visible = false;
            _SetFocusMainWindow();
                        
            // The loop repeats only after an entity of the wrong type, which re-hides the forms; a
            // successful pick or a cancelled prompt ends it.
            while (flag == false)
            {
                int ret = 0;
                switch (tipoSelezione)
                {
                    case 0:
                        ret = entUtils.SelEntity(_diz.TrMsg("\nSelezionare un punto o un blocco..."), out eid, out pt);
                        break;

                    case 1:
                        ret = genUtils.GetPoint(pt2, _diz.TrMsg("\nPunto di inserimento: "), out pt);
                        break;
                }

                // Both forms come back and CAD input is blocked after every prompt, whatever its
                // outcome.
                this.Visible = true;
                Form_chiamante.Visible = true;
                _EnableMainWindow(false);

                // A positive return from the CAD call means a pick was made; zero or below ends
                // the loop and leaves the fields as they were.
                if (ret > 0)
                {
                    if (tipoSelezione == 1)
                    {
                        // Coordinates are turned into text with the current culture, the same one
                        // TryParse uses in FormClosing, so picked values pass validation. The
                        // picked x fills Est, y fills Nord and z fills Quota.
                        Nord = pt.y.ToString();
                        Est = pt.x.ToString();
                        Quota = pt.z.ToString();
                        break;
                    }
                    else
                    {
                        // Only the two graphical types tested below are accepted; any other type
                        // shows an error and prompts again.
                        int tipo = eid.GetGraphicalType();
                        if (tipo == 10029) //punto
                        {
                            CADDatoArrayMgd datoA = new CADDatoArrayMgd();
                            pt = new Point3DMgd();

                            datoA.Add(10);
                            eid.GetDato(datoA);

                            pt = datoA[0].GetPunto();

                            Nord = pt.y.ToString();
                            Est = pt.x.ToString();
                            Quota = pt.z.ToString();
                            flag = true;

                        }

                        else if (tipo == 10032)//blocco
                        {
                            bid = (IBlockRefIDMgd)eid;             
                            if (bid == null)
                                continue;
                            CADDatoArrayMgd datoA = new CADDatoArrayMgd();
                            CADDatoArrayMgd datoAsimbolo = new CADDatoArrayMgd();
                            pt = new Point3DMgd();

                            datoA.Add(10);
                            bid.GetDato(datoA);

                            pt = datoA[0].GetPunto();

                            Nord = pt.y.ToString();
                            Est = pt.x.ToString();
                            Quota = pt.z.ToString();

                            // The block name comes from the block definition. If GetBlockID
                            // returns 0 the name stays empty and the attribute mapping below is
                            // skipped, leaving only the coordinates.
                            IBlockIDMgd blId;
                            String bName = "";
                            if (bid.GetBlockID(out blId) != 0)
                            {
                                CADDatoArrayMgd appo = new CADDatoArrayMgd();
                                appo.Add(2);
                                blId.GetDato(appo);
                                bName = appo[0].GetStringa();
                            }


                            // Requests attribute tags and values as two parallel arrays, read back
                            // with GetArray(2) and GetArray(1); position i in one matches position
                            // i in the other.
                            datoAsimbolo.Add(2);
                            datoAsimbolo.Add(1);

                            // Attributes are copied only for blocks named "CD-PX-PUNTO". The tags
                            // PUNTO0, 1, 4, 5 and 6 fill symbol, name, quota, code and note; a
                            // PUNTO4 value replaces the z just written to Quota, and any other tag
                            // is ignored.
                            if (bid.GetAttributes(datoAsimbolo) != 0 && bName == "CD-PX-PUNTO")
                            {
                                //setto i valori dei punti su schermo
                                CADDatoArrayMgd datoAtags=datoAsimbolo.GetArray(2);
                                CADDatoArrayMgd datoAvalue = datoAsimbolo.GetArray(1);
                                for (int i = 0; i < datoAtags.GetCount(); i++ )
                                {
                                    CADDatoArrayMgd.CADDato tag = datoAtags[i];
                                    if (tag.GetStringa() == "PUNTO0")//simbolo
                                    {
                                        Simbolo = datoAvalue[i].GetStringa();
                                        this.b_simbolo.Image = FormSimboli.GetImageDaSimbolo(Simbolo);
                                    }

                                    else if (tag.GetStringa() == "PUNTO1")//nome
                                        Nome = datoAvalue[i].GetStringa();

                                    else if (tag.GetStringa() == "PUNTO4")//quota
                                        Quota = datoAvalue[i].GetStringa();

                                    else if (tag.GetStringa() == "PUNTO5")//codice
                                        Codice = datoAvalue[i].GetStringa();

                                    else if (tag.GetStringa() == "PUNTO6")//note
                                        Note = datoAvalue[i].GetStringa();
                                }
                            }

                            flag = true;
                        }
                        else
                        {
                            // Wrong entity: after the message the forms are hidden and CAD is
                            // given focus again, and flag stays false, so the loop prompts once
                            // more.
                            MessageBox.Show(_diz.TrMsg("Entità non valida!"));
                            flag = false;
                            _EnableMainWindow(true);
                            _SetActiveMainWindow();
                            this.Visible = false;
                            Form_chiamante.Visible = false;
                            _SetFocusMainWindow();
                        }
                    }
                }
                else if (ret <= 0)
                {
                    // A cancelled or failed prompt ends the selection without changing any field.
                    flag = true;
                }
            }
        }

        /// <summary>
        /// The three wrappers act on the handle captured in NuovoPunto_Load.
        /// </summary>
        private void _EnableMainWindow(bool enable)
        {
            EnableWindow(_CADWindowHandle, enable);
        }

        private void _SetActiveMainWindow()
        {
            SetActiveWindow(_CADWindowHandle);
        }

        private void _SetFocusMainWindow()
        {
            SetFocus(_CADWindowHandle);
        }

        /// <summary>
        /// Captures the host process's main window, the window SelezionePunto hands control to
        /// during a pick.
        /// </summary>
        private void NuovoPunto_Load(object sender, EventArgs e)
        {
            _CADWindowHandle = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
        }

        /// <summary>
        /// Opens the symbol picker on the current symbol code; only OK copies back the new code and
        /// its image, so cancelling keeps both unchanged.
        /// </summary>
        private void b_simbolo_Click(object sender, EventArgs e)
        {
            FormSimboli fsimboli = new FormSimboli();
            fsimboli.setCellFromSimbolo(textBoxSimbolo.Text);
            DialogResult button = fsimboli.ShowDialog();
            if (button == DialogResult.OK)
            {           
                textBoxSimbolo.Text = fsimboli.TextSimbolo;
                this.b_simbolo.Image = fsimboli.GetImageSimbolo();

            }
        }   
    }
}
