/*
 * Provides a window for managing the scenarios held by a ScenarioManager. The constructor loads
 * the scenarios and builds a tree with a root node, a fixed Default node and one node per
 * scenario. It also fills the style combo boxes of the hidden right panel, which is used to create
 * a new scenario. The toolbar handlers create, archive to a .sczip file, import from one, delete,
 * or mark a scenario as current; they change both the scenario folders under ScenarioFolder and
 * the tree nodes. Which scenario is current lives only in the node icons (index 1) until the form
 * closes, when the first marked node is written back to the manager and saved.
 */
namespace CDIFCApp
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Quatania.CDTranslatorMgd;
    using System.IO;    
    using System.IO.Compression;
    using System.Linq;
    using System.Reflection;
    /// <summary>
    /// Finestra che gestisce gli scenari
    /// </summary>
    public class FormScenario : System.Windows.Forms.Form
    {
        /// <summary>
        /// Classe gestione scenari
        /// </summary>
        private ScenarioManager sm;
        /// <summary>
        /// Larghezza della finestra quando aperta solo la parte a sinistra
        /// </summary>
        private int w1 = 400;
        /// <summary>
        /// Larghezza della finestra quando aperta tutta la parte a a destra
        /// </summary>
        private int w2 = 600;
        /// <summary>
        /// treenode di tipo radice dell'albero
        /// </summary>
        private TreeNode root;
        /// <summary>
        /// treenode relativo allo scenario di default
        /// </summary>
        private TreeNode nodeDefault;
        /// <summary>
        /// Dizionario per le traduzioni
        /// </summary>
        private IDizionarioMgd diz;
        /// <summary>
        /// Inizializza e apre la Finestra relativa alla gestione degli scenari
        /// </summary>
        /// <param name="_diz">Dizionario per le traduzioni</param>
        /// <param name="_sm">Gestore degli scenari</param>
        public FormScenario(IDizionarioMgd _diz, ScenarioManager _sm)
        {
            // InitializeComponent must run first so the controls exist. LoadScenari must come
            // before InitTreeScenario and InitNuovoParam, because both read the scenario list and
            // the default style lists from the manager.
            InitializeComponent();
            diz = _diz;
            sm = _sm;
            TraduciForm();
            sm.LoadScenari();           
            InitTreeScenario();
            InitNuovoParam();
            sc1.Panel2Collapsed = true;//inizialmente pannello destro nascosto
            // The narrow width of 400 goes with the collapsed right panel; B_nuovo_Click and the
            // OK and cancel handlers keep these two settings in step.
            this.Width = w1;

            // Handlers are attached only after the tree and combo boxes are filled, so none of
            // them runs during setup.
            b_current.ButtonClick += new EventHandler(B_current_Click);
            b_archive.Click += new EventHandler(B_archive_Click);
            b_delete.Click += new EventHandler(B_delete_Click);
            b_nuovo.Click += new EventHandler(B_nuovo_Click);
            b_okNuovo.Click += new EventHandler(B_okNuovo_Click);
            b_cancelNuovo.Click += new EventHandler(B_cancelNuovo_Click);
            b_importa.Click += new EventHandler(B_importa_Click);
            ck_clas.CheckedChanged += new EventHandler(Ck_clas_CheckedChanged);
            ck_def.CheckedChanged += new EventHandler(Ck_def_CheckedChanged);
            this.FormClosing += FormScenario_Closing;
        }
        /// <summary>
        /// Traduzione finestra
        /// </summary>
        private void TraduciForm()
        {
            // Each text set in the designer is used as the lookup key for its translation. The
            // root node text is translated separately in InitTreeScenario.
            this.Text = diz.TrMsg(this.Text);
            b_current.Text = diz.TrMsg(b_current.Text);
            b_archive.Text = diz.TrMsg(b_archive.Text);
            b_delete.Text = diz.TrMsg(b_delete.Text);
            b_nuovo.Text = diz.TrMsg(b_nuovo.Text);
            b_importa.Text = diz.TrMsg(b_importa.Text);
            l1.Text = diz.TrMsg(l1.Text);
            gb1.Text = diz.TrMsg(gb1.Text);
            ck_clas.Text = diz.TrMsg(ck_clas.Text);
            ck_def.Text = diz.TrMsg(ck_def.Text);
            ck_mat.Text = diz.TrMsg(ck_mat.Text);
            ck_pq.Text = diz.TrMsg(ck_pq.Text);
            b_cancelNuovo.Text = diz.TrMsg(b_cancelNuovo.Text);
        }
        /// <summary>
        /// Abilita o disabilita la combobox relativa agli stili di oggetti definizione
        /// </summary>
        void Ck_def_CheckedChanged(object sender, EventArgs e)
        {
            cb_def.Enabled = ck_def.Checked;
            // Clearing the selection when unchecked means a later re-check starts with no style
            // chosen. B_okNuovo_Click also ignores this box while it is unchecked and passes null.
            if (!ck_def.Checked)
            {
                cb_def.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// Abilita o disabilita la combobox relativa agli stili di classificazione
        /// </summary>
        void Ck_clas_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as the definition box: unchecking empties the choice, and the OK handler
            // then sends null for the classification style.
            cb_clas.Enabled = ck_clas.Checked;
            if (!ck_clas.Checked)
            {
                cb_clas.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// Premendo il bottone annulla, pannello destro nasconsto e ritorno a stato iniziale
        /// </summary>
        private void B_cancelNuovo_Click(object sender, EventArgs e)
        {
            // Restores the layout set by the constructor without creating anything. Typed text and
            // checked boxes stay as they were for the next Nuovo.
            this.Width = w1;
            sc1.Panel2Collapsed = true;
            toolStrip1.Enabled = tvScenari.Enabled = true;
        }
        /// <summary>
        /// Premendo il bottone ok l'utente crea uno nuovo scenario e l'albero viene aggiornato con il nuovo scenario,
        /// ritornando allo stato iniziale
        /// </summary>
        private void B_okNuovo_Click(object sender, EventArgs e)
        {
            // An empty name or any casing of "default" is refused, since Default is a fixed node
            // built in InitTreeScenario.
            if (tb_nome.Text == "" || tb_nome.Text.ToLower() == "default")
            {
                MessageBox.Show(diz.TrMsg("Inserire un nome valido per lo scenario!"), "CIVIL Design");
                return;
            }
            var names = sm.Scenari.Select(t=>t.Name).ToList();
            // This duplicate check compares names ignoring letter case, as folder names do.
            if (names.Any(n => string.Equals(n, tb_nome.Text, StringComparison.OrdinalIgnoreCase)))
            {
                MessageBox.Show(diz.TrMsg("Nome dello scenario già esistente!\nAssegnare un'altro nome"),"CIVIL Design");
                return;
            }
            try
            {
                // The path is built by plain concatenation, so ScenarioFolder must end with a
                // separator. If a folder with this name already exists on disk, CreateDirectory
                // returns it without error.
                var folder = Directory.CreateDirectory(sm.ScenarioFolder + tb_nome.Text);
                // The classification value has the "key\name" form built in InitNuovoParam, for
                // example "Strutture\base"; an unchecked box gives null.
                string stile = ck_clas.Checked ? cb_clas.Text : null;
                string defId = ck_def.Checked ? cb_def.Text : null;
                // CreateScenario receives the folder name and the full path with a trailing
                // backslash. A null result is treated as failure, and the new folder is then
                // removed with all its contents. On success only a tree node is added here.
                var result = sm.CreateScenario(folder.Name, folder.FullName + @"\", ck_mat.Checked, stile, defId, ck_pq.Checked);
                if (result != null)
                    root.Nodes.Add(tb_nome.Text, tb_nome.Text, 0, 0);
                else
                {
                    MessageBox.Show(diz.TrMsg("Problemi nella creazione dei file e cartelle dello scenario!"), "CIVIL Design");
                    folder.Delete(true);
                }
            }
            catch
            {
                // Any exception from creating the folder or the scenario lands here. The partial
                // folder is removed and the method returns early, so the right panel stays open
                // for a corrected name.
                MessageBox.Show(diz.TrMsg("Impossibile creare lo scenario con questo nome!"), "CIVIL Design");
                if (Directory.Exists(sm.ScenarioFolder + tb_nome.Text))
                    Directory.Delete(sm.ScenarioFolder + tb_nome.Text, true);
                return;
            }
            // Reached both after success and after a null result, so the panel closes in either
            // case.
            this.Width = w1;
            sc1.Panel2Collapsed = true;
            toolStrip1.Enabled = tvScenari.Enabled = true;
        }
        /// <summary>
        /// Prima della chiusura viene aggiornato e salvato lo scenario corrente
        /// </summary>
        private void FormScenario_Closing(object sender, CancelEventArgs e)
        {
            // Only the first direct child with the current icon (index 1) is taken, and if none
            // has it CurrentScenario keeps its value. The Default node is also a child, so marking
            // it stores "Default".
            foreach (TreeNode t in root.Nodes)
            {
                if (t.ImageIndex == 1)
                {
                    sm.CurrentScenario = t.Text;
                    break;
                }
            }
            // Saving runs on every close, even when nothing changed.
            sm.SaveCurrentScenario();
        }
        /// <summary>
        /// Premendo nuovo mostra il pannello destro per la creazione di uno scenario e disabilita
        /// la barra dei comandi e l'albero
        /// </summary>
        private void B_nuovo_Click(object sender, EventArgs e)
        {
            // Disabling the toolbar and the tree keeps them fixed while the panel is open; only OK
            // or Annulla enable them again.
            this.Width = w2;
            sc1.Panel2Collapsed = false;
            toolStrip1.Enabled = tvScenari.Enabled = false;
        }
        /// <summary>
        /// Premendo il bottone il treenode selezionato cambia l'immagine da white page a current page (ovvero lo scenario corrente)
        /// e tutti gli altri treenode tornano a white page
        /// </summary>
        private void B_current_Click(object sender, EventArgs e)
        {
            // Only the icons change here; the manager learns the new current scenario when the
            // form closes. The Default node can be marked, but the root cannot.
            TreeNode selected = tvScenari.SelectedNode;
            if (selected != null && selected != root)
            {
                selected.ImageIndex = selected.SelectedImageIndex = 1;//metto icona current page
                //tutti gli altri li metto a white page
                foreach (TreeNode t in root.Nodes)
                {
                    if (t != selected)
                        t.ImageIndex = t.SelectedImageIndex = 0;
                }
            }
            else
                MessageBox.Show(diz.TrMsg("Selezionare uno scenario!"), "CIVIL Design");
        }
        /// <summary>
        /// Premendo archivia viene compressa la cartella dello scenario e salvata in formato zip nel percorso scelto
        /// </summary>
        private void B_archive_Click(object sender, EventArgs e)
        {
            TreeNode selected = tvScenari.SelectedNode;
            // Only a scenario node can be archived; the root and the Default node are refused.
            if (selected == null || selected == root || selected==nodeDefault)
            {
                MessageBox.Show(diz.TrMsg("Selezionare uno scenario valido!"), "CIVIL Design");
                return;
            }
            SaveFileDialog fd = new SaveFileDialog();
            fd.Filter = @"Scenario BIM|*.sczip";
            fd.RestoreDirectory = true;
            fd.FileName = selected.Text;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                var pathSource = sm.ScenarioFolder + selected.Text;           
                string pathDestination = fd.FileName;
                // ZipFile.CreateFromDirectory throws if the target file exists, so any file
                // already at the chosen path is deleted first. File.Delete does nothing when the
                // file is absent.
                File.Delete(pathDestination);
                // Entries are stored relative to the scenario folder, which is the layout
                // B_importa_Click extracts back under ScenarioFolder.
                ZipFile.CreateFromDirectory(pathSource, pathDestination);
            }
        }
        /// <summary>
        /// Premendo elimina viene cancellata, se non è lo scenario default, la cartella relativa e i relativi file in essa contenuti
        /// </summary>
        private void B_delete_Click(object sender, EventArgs e)
        {
            TreeNode selected = tvScenari.SelectedNode;
            if (selected == null || selected == root)
            {
                MessageBox.Show(diz.TrMsg("Selezionare uno scenario!"), "CIVIL Design");
                return;
            }
            if (selected == nodeDefault)
            {
                MessageBox.Show(diz.TrMsg("Lo scenario Default non può essere eliminato!"), "CIVIL Design");
                return;
            }
            if (MessageBox.Show(diz.TrMsg("Eliminare veramente lo scenario\"" + selected.Text + "\"?"), "CIVIL Design", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // A return of 0 is treated as failure and the node stays in the tree; any other
                // value removes the node.
                if (sm.DeleteScenario(selected.Text) == 0)
                {
                    MessageBox.Show(diz.TrMsg("Problemi durante l'eliminazione dello scenario!"), "CIVIL Design");
                    return;
                }
                root.Nodes.Remove(selected);
            }
        }
        /// <summary>
        /// Premendo importa viene aperto un file di tipo zip contenente uno scenario
        /// </summary>
        private void B_importa_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = @"Scenario BIM|*.sczip";
            fd.RestoreDirectory = true;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                // The scenario name comes from the archive's file name, e.g. "C:\arch\Ponte.sczip"
                // gives "Ponte", whatever folder the archive was made from.
                string fold = Path.GetFileNameWithoutExtension(fd.FileName);
                // The match ignores case, so "ponte" finds an existing "Ponte" and the user is
                // asked before overwriting it.
                Scenario esistente = sm.Scenari.FirstOrDefault(t => t.Name.ToLower() == fold.ToLower());
                // Defaults to Yes so that a new name skips the question; for a new name the target
                // folder is created at once.
                DialogResult result=DialogResult.Yes;
                if (esistente != null)
                {
                    result = MessageBox.Show(diz.TrMsg("Esiste già uno scenario con questo nome. Sovrascriverlo?"), "CIVIL Design", MessageBoxButtons.YesNo);
                }
                else
                    Directory.CreateDirectory(sm.ScenarioFolder + fold +@"\");
                if (result == DialogResult.Yes)
                {                    
                    // Entries with an empty Name are directory entries and are skipped. Each
                    // file's directory is created before extraction, and existing files are
                    // overwritten. Files already in the folder but absent from the archive are
                    // left in place.
                    using (ZipArchive zip = ZipFile.OpenRead(fd.FileName))
                        foreach (ZipArchiveEntry entry in zip.Entries.Where(t => t.Name != ""))
                        {
                            string file = Path.Combine(sm.ScenarioFolder + fold, entry.FullName);
                            Directory.CreateDirectory(Path.GetDirectoryName(file));
                            entry.ExtractToFile(file, true);
                        }                         
                    // Only a new name gets a Scenario object and a node. On overwrite the existing
                    // node and object stay as they are.
                    if (esistente == null)
                    {
                        //aggiunta cartella nodo e aggiunta nodo allo scenario manager
                        sm.Scenari.Add(new Scenario() { Name = fold});
                        root.Nodes.Add(fold, fold, 0, 0);
                    }
                }
            }
        }
        /// <summary>
        /// Inizializzazione dell'albero degli scenari
        /// </summary>
        private void InitTreeScenario()
        {
            // Image index 2 marks the root; its key "Scenari" is fixed while the shown text is
            // translated.
            root = tvScenari.Nodes.Add(@"Scenari", diz.TrMsg("SCENARI"), 2, 2);
            // Default starts with the current icon (1) and keeps it unless a loaded scenario
            // matches CurrentScenario.
            nodeDefault = root.Nodes.Add("Default", "Default", 1, 1);
            //nodo default deve sempre essere in corsivo
            nodeDefault.NodeFont = new Font(tvScenari.Font, FontStyle.Italic);            
            foreach (var s in sm.Scenari)
            {
                var nodo=root.Nodes.Add(s.Name, s.Name, 0, 0);
                // The comparison is case-sensitive. A match moves the current icon from Default to
                // this node.
                if (s.Name == sm.CurrentScenario)
                {
                    nodo.ImageIndex = nodo.SelectedImageIndex = 1;
                    nodeDefault.ImageIndex = nodeDefault.SelectedImageIndex = 0;
                }
            }
            root.Expand();
        }
        /// <summary>
        /// Inizializzazione combobox degli stili di classificazione e definizione
        /// </summary>
        private void InitNuovoParam()
        {                           
            //cb_clas usato per stili classificazioni
            foreach (string k in sm.Clas_dft.Keys)
            {
                // Each key of Clas_dft maps to a list of file paths, and every file becomes an
                // item "key\name". For example, key "Strutture" with "C:\stili\base.xml" gives
                // "Strutture\base".
                for (int i = 0; i < sm.Clas_dft[k].Count; i++)
                {
                    string item = k + @"\" + Path.GetFileNameWithoutExtension(sm.Clas_dft[k][i]);
                    cb_clas.Items.Add(item);
                }
            }
            //cb_def usato per stili definizioni oggetti
            foreach (string o in sm.Objdef_dft)
            {
                // Definition styles are listed by file name only, without the extension.
                cb_def.Items.Add(Path.GetFileNameWithoutExtension(o));
            }
            //disabilito inizialmente
            cb_clas.Enabled = cb_def.Enabled = false;
        }
           
        /// <summary>
        /// Pulisce le risorse in uso.
        /// </summary>
        /// <param name="disposing">true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the image list created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormScenario));
            this.sc1 = new System.Windows.Forms.SplitContainer();
            this.tvScenari = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            static System.Drawing.Image GetImage(string path)
            {
                var asm = System.Reflection.Assembly.GetExecutingAssembly();
                if (asm != null && !String.IsNullOrEmpty(path))
                {
                    return System.Drawing.Image.FromStream(asm.GetManifestResourceStream(path));
                }
                return null;
            }
            this.b_current = new System.Windows.Forms.ToolStripSplitButton();
            this.b_archive = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.b_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.b_nuovo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.b_importa = new System.Windows.Forms.ToolStripButton();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.ck_mat = new System.Windows.Forms.CheckBox();
            this.ck_clas = new System.Windows.Forms.CheckBox();
            this.cb_clas = new System.Windows.Forms.ComboBox();
            this.cb_def = new System.Windows.Forms.ComboBox();
            this.ck_def = new System.Windows.Forms.CheckBox();
            this.ck_pq = new System.Windows.Forms.CheckBox();
            this.b_cancelNuovo = new System.Windows.Forms.Button();
            this.b_okNuovo = new System.Windows.Forms.Button();
            this.tb_nome = new System.Windows.Forms.TextBox();
            this.l1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.sc1)).BeginInit();
            this.sc1.Panel1.SuspendLayout();
            this.sc1.Panel2.SuspendLayout();
            this.sc1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.gb1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sc1
            // 
            this.sc1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.sc1.Location = new System.Drawing.Point(0, 0);
            this.sc1.Name = "sc1";
            // 
            // sc1.Panel1
            // 
            this.sc1.Panel1.Controls.Add(this.tvScenari);
            this.sc1.Panel1.Controls.Add(this.toolStrip1);
            // 
            // sc1.Panel2
            // 
            this.sc1.Panel2.Controls.Add(this.gb1);
            this.sc1.Panel2.Controls.Add(this.b_cancelNuovo);
            this.sc1.Panel2.Controls.Add(this.b_okNuovo);
            this.sc1.Panel2.Controls.Add(this.tb_nome);
            this.sc1.Panel2.Controls.Add(this.l1);
            this.sc1.Size = new System.Drawing.Size(584, 271);
            this.sc1.SplitterDistance = 370;
            this.sc1.TabIndex = 0;
            // 
            // tvScenari
            // 
            this.tvScenari.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvScenari.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvScenari.ImageIndex = 0;
            this.tvScenari.ImageList = this.imageList1;
            this.tvScenari.Location = new System.Drawing.Point(0, 28);
            this.tvScenari.Name = "tvScenari";
            this.tvScenari.SelectedImageIndex = 0;
            this.tvScenari.Size = new System.Drawing.Size(370, 243);
            this.tvScenari.TabIndex = 2;
            // 
            // imageList1
            // 
            this.imageList1.Images.Add(GetImage("CDIFCApp.Icons.none.png"));
            this.imageList1.Images.Add(GetImage("CDIFCApp.Icons.current.png"));
            this.imageList1.Images.Add(GetImage("CDIFCApp.Icons.modelloTree.png"));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "none.png");
            this.imageList1.Images.SetKeyName(1, "current.png");
            this.imageList1.Images.SetKeyName(2, "modelloTree.png");
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.b_current,
            this.toolStripSeparator1,
            this.b_nuovo,
            this.toolStripSeparator3,
            this.b_importa});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(370, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // b_current
            // 
            this.b_current.DropDownButtonWidth = 25;
            this.b_current.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.b_archive,
            this.toolStripSeparator2,
            this.b_delete});
            this.b_current.Image = GetImage("CDIFCApp.Icons.current.png");
            this.b_current.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.b_current.Name = "b_current";
            this.b_current.Size = new System.Drawing.Size(143, 22);
            this.b_current.Text = "Imposta corrente";
            // 
            // b_archive
            // 
            this.b_archive.Image = GetImage("CDIFCApp.Icons.archive.png");
            this.b_archive.Name = "b_archive";
            this.b_archive.Size = new System.Drawing.Size(117, 22);
            this.b_archive.Text = "Archivia";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(114, 6);
            // 
            // b_delete
            // 
            this.b_delete.Image = GetImage("CDIFCApp.Icons.delete.png");
            this.b_delete.Name = "b_delete";
            this.b_delete.Size = new System.Drawing.Size(117, 22);
            this.b_delete.Text = "Elimina";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // b_nuovo
            // 
            this.b_nuovo.Image = GetImage("CDIFCApp.Icons.add.png");
            this.b_nuovo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.b_nuovo.Name = "b_nuovo";
            this.b_nuovo.Size = new System.Drawing.Size(63, 22);
            this.b_nuovo.Text = "Nuovo";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // b_importa
            // 
            this.b_importa.Image = GetImage("CDIFCApp.Icons.import.png");
            this.b_importa.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.b_importa.Name = "b_importa";
            this.b_importa.Size = new System.Drawing.Size(69, 22);
            this.b_importa.Text = "Importa";
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.ck_mat);
            this.gb1.Controls.Add(this.ck_clas);
            this.gb1.Controls.Add(this.cb_clas);
            this.gb1.Controls.Add(this.cb_def);
            this.gb1.Controls.Add(this.ck_def);
            this.gb1.Controls.Add(this.ck_pq);
            this.gb1.Location = new System.Drawing.Point(11, 35);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(185, 186);
            this.gb1.TabIndex = 5;
            this.gb1.TabStop = false;
            this.gb1.Text = "Eredita da Scenario Default";
            // 
            // ck_mat
            // 
            this.ck_mat.AutoSize = true;
            this.ck_mat.Location = new System.Drawing.Point(16, 30);
            this.ck_mat.Name = "ck_mat";
            this.ck_mat.Size = new System.Drawing.Size(65, 17);
            this.ck_mat.TabIndex = 1;
            this.ck_mat.Text = "Materiali";
            this.ck_mat.UseVisualStyleBackColor = true;
            // 
            // ck_clas
            // 
            this.ck_clas.AutoSize = true;
            this.ck_clas.Location = new System.Drawing.Point(16, 58);
            this.ck_clas.Name = "ck_clas";
            this.ck_clas.Size = new System.Drawing.Size(117, 17);
            this.ck_clas.TabIndex = 1;
            this.ck_clas.Text = "Stile classificazione";
            this.ck_clas.UseVisualStyleBackColor = true;
            // 
            // cb_clas
            // 
            this.cb_clas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_clas.DropDownWidth = 200;
            this.cb_clas.FormattingEnabled = true;
            this.cb_clas.Location = new System.Drawing.Point(15, 78);
            this.cb_clas.Name = "cb_clas";
            this.cb_clas.Size = new System.Drawing.Size(159, 21);
            this.cb_clas.TabIndex = 2;
            // 
            // cb_def
            // 
            this.cb_def.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_def.DropDownWidth = 159;
            this.cb_def.FormattingEnabled = true;
            this.cb_def.Location = new System.Drawing.Point(15, 129);
            this.cb_def.Name = "cb_def";
            this.cb_def.Size = new System.Drawing.Size(159, 21);
            this.cb_def.TabIndex = 2;
            // 
            // ck_def
            // 
            this.ck_def.AutoSize = true;
            this.ck_def.Location = new System.Drawing.Point(15, 109);
            this.ck_def.Name = "ck_def";
            this.ck_def.Size = new System.Drawing.Size(134, 17);
            this.ck_def.TabIndex = 1;
            this.ck_def.Text = "Stile definizione oggetti";
            this.ck_def.UseVisualStyleBackColor = true;
            // 
            // ck_pq
            // 
            this.ck_pq.AutoSize = true;
            this.ck_pq.Location = new System.Drawing.Point(16, 163);
            this.ck_pq.Name = "ck_pq";
            this.ck_pq.Size = new System.Drawing.Size(120, 17);
            this.ck_pq.TabIndex = 1;
            this.ck_pq.Text = "Proprietà e Quantità";
            this.ck_pq.UseVisualStyleBackColor = true;
            // 
            // b_cancelNuovo
            // 
            this.b_cancelNuovo.Location = new System.Drawing.Point(124, 236);
            this.b_cancelNuovo.Name = "b_cancelNuovo";
            this.b_cancelNuovo.Size = new System.Drawing.Size(74, 23);
            this.b_cancelNuovo.TabIndex = 4;
            this.b_cancelNuovo.Text = "Annulla";
            this.b_cancelNuovo.UseVisualStyleBackColor = true;
            // 
            // b_okNuovo
            // 
            this.b_okNuovo.Location = new System.Drawing.Point(11, 236);
            this.b_okNuovo.Name = "b_okNuovo";
            this.b_okNuovo.Size = new System.Drawing.Size(75, 23);
            this.b_okNuovo.TabIndex = 4;
            this.b_okNuovo.Text = "OK";
            this.b_okNuovo.UseVisualStyleBackColor = true;
            // 
            // tb_nome
            // 
            this.tb_nome.Location = new System.Drawing.Point(51, 9);
            this.tb_nome.Name = "tb_nome";
            this.tb_nome.Size = new System.Drawing.Size(145, 20);
            this.tb_nome.TabIndex = 3;
            // 
            // l1
            // 
            this.l1.AutoSize = true;
            this.l1.Location = new System.Drawing.Point(8, 12);
            this.l1.Name = "l1";
            this.l1.Size = new System.Drawing.Size(35, 13);
            this.l1.TabIndex = 0;
            this.l1.Text = "Nome";
            // 
            // FormScenario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 271);
            this.Controls.Add(this.sc1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormScenario";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gestione degli Scenari";
            this.sc1.Panel1.ResumeLayout(false);
            this.sc1.Panel1.PerformLayout();
            this.sc1.Panel2.ResumeLayout(false);
            this.sc1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sc1)).EndInit();
            this.sc1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Designer-created controls: the left panel of sc1 holds tvScenari and toolStrip1, and its
        /// right panel holds the new-scenario inputs.
        /// </summary>
        private SplitContainer sc1;
        private ToolStrip toolStrip1;
        private ToolStripButton b_nuovo;
        private Label l1;
        private ComboBox cb_def;
        private ComboBox cb_clas;
        private CheckBox ck_pq;
        private CheckBox ck_def;
        private CheckBox ck_clas;
        private CheckBox ck_mat;
        private TextBox tb_nome;
        private Button b_cancelNuovo;
        private Button b_okNuovo;
        private TreeView tvScenari;
        private GroupBox gb1;
        /// <summary>
        /// The handlers rely on the image order: 0 for a plain scenario, 1 for the current one, 2
        /// for the root.
        /// </summary>
        private ImageList imageList1;
        private ToolStripSplitButton b_current;
        private ToolStripMenuItem b_archive;
        private ToolStripMenuItem b_delete;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton b_importa;
        private System.ComponentModel.IContainer components;
    }  
}
