namespace PointCloudForm {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Quatania.CDTranslatorMgd;
    using PointCloudLoader;
    using PointCloudModel;
    using WaitWnd;

    public partial class CLoaderForm : System.Windows.Forms.Form {
        private System.Windows.Forms.Button button_LoadAsciiFile;
        private CLoader modelLoader = null;
        private HashSet<string> selectedModel = null;
        private static string lastOpenFilePath = Application.StartupPath;
        private static bool save_bpcOnLoad = true;
        private System.Windows.Forms.ListView listView_Models;
        private System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
        private System.Windows.Forms.Button button_SaveAsciiFile;
        private System.Windows.Forms.Button button_WriteBinaryFileAs;
        private System.Windows.Forms.Button button_DeleteModel;
        private System.Windows.Forms.Button button_WriteBinaryFile;
        private System.Windows.Forms.Button button_DeleteAll;
        private System.Windows.Forms.Button button_LoadBinaryFile;
        private System.Windows.Forms.Button button_Ok;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_Help;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button button_Draw;
        private IDizionarioMgd diz;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader6;
        private Button button_CloudMerge;
        private string ascFileFromTif = "";
        private WaitWndFun waitControl;
        private System.ComponentModel.Container components = null;
        private CheckBox checkBox_saveBPC;
        public CLoaderForm() {
            diz = IDizionarioFactoryMgd.getFactory().getDizionario("PointCloudInterface.dll");
            waitControl = new WaitWndFun(diz.TrMsg("Esportazione in corso..."), GIF_TYPE.MoveCircles, Color.White, Color.Black);

            InitializeComponent();
            StringTraduction();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CLoaderForm));
            this.button_DeleteAll = new System.Windows.Forms.Button();
            this.button_Help = new System.Windows.Forms.Button();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.listView_Models = new System.Windows.Forms.ListView();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_Ok = new System.Windows.Forms.Button();
            this.button_Draw = new System.Windows.Forms.Button();
            this.button_LoadBinaryFile = new System.Windows.Forms.Button();
            this.button_DeleteModel = new System.Windows.Forms.Button();
            this.button_WriteBinaryFile = new System.Windows.Forms.Button();
            this.button_WriteBinaryFileAs = new System.Windows.Forms.Button();
            this.button_LoadAsciiFile = new System.Windows.Forms.Button();
            this.button_SaveAsciiFile = new System.Windows.Forms.Button();
            this.button_CloudMerge = new System.Windows.Forms.Button();
            this.checkBox_saveBPC = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // button_DeleteAll
            // 
            this.button_DeleteAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_DeleteAll.BackColor = System.Drawing.SystemColors.Control;
            this.button_DeleteAll.Enabled = false;
            this.button_DeleteAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_DeleteAll.Location = new System.Drawing.Point(638, 14);
            this.button_DeleteAll.Name = "button_DeleteAll";
            this.button_DeleteAll.Size = new System.Drawing.Size(34, 32);
            this.button_DeleteAll.TabIndex = 4;
            this.button_DeleteAll.TabStop = false;
            this.button_DeleteAll.Text = "ST";
            this.button_DeleteAll.UseVisualStyleBackColor = false;
            this.button_DeleteAll.Visible = false;
            this.button_DeleteAll.Click += new System.EventHandler(this.button_DeleteAll_Click);
            // 
            // button_Help
            // 
            this.button_Help.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button_Help.BackColor = System.Drawing.SystemColors.Control;
            this.button_Help.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_Help.Location = new System.Drawing.Point(401, 289);
            this.button_Help.Name = "button_Help";
            this.button_Help.Size = new System.Drawing.Size(90, 28);
            this.button_Help.TabIndex = 7;
            this.button_Help.Text = "?";
            this.button_Help.UseVisualStyleBackColor = false;
            this.button_Help.Click += new System.EventHandler(this.button_Help_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Nome";
            this.columnHeader1.Width = 200;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Punti";
            this.columnHeader2.Width = 70;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Entita";
            this.columnHeader3.Width = 50;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "File BPC";
            this.columnHeader4.Width = 66;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Min. Elev.";
            this.columnHeader5.Width = 80;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Max. Elev.";
            this.columnHeader6.Width = 80;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Percorso";
            this.columnHeader7.Width = 300;
            // 
            // listView_Models
            // 
            this.listView_Models.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_Models.BackColor = System.Drawing.SystemColors.Window;
            this.listView_Models.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.listView_Models.FullRowSelect = true;
            this.listView_Models.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView_Models.HideSelection = false;
            this.listView_Models.Location = new System.Drawing.Point(14, 65);
            this.listView_Models.Name = "listView_Models";
            this.listView_Models.Size = new System.Drawing.Size(658, 172);
            this.listView_Models.TabIndex = 1;
            this.listView_Models.UseCompatibleStateImageBehavior = false;
            this.listView_Models.View = System.Windows.Forms.View.Details;
            this.listView_Models.SelectedIndexChanged += new System.EventHandler(this.listView_Models_SelectedIndexChanged);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button_Cancel.BackColor = System.Drawing.SystemColors.Control;
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_Cancel.Location = new System.Drawing.Point(300, 289);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(90, 28);
            this.button_Cancel.TabIndex = 21;
            this.button_Cancel.Text = "Annulla";
            this.button_Cancel.UseVisualStyleBackColor = false;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_Ok
            // 
            this.button_Ok.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button_Ok.BackColor = System.Drawing.SystemColors.Control;
            this.button_Ok.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_Ok.Location = new System.Drawing.Point(202, 289);
            this.button_Ok.Name = "button_Ok";
            this.button_Ok.Size = new System.Drawing.Size(89, 28);
            this.button_Ok.TabIndex = 22;
            this.button_Ok.Text = "OK";
            this.button_Ok.UseVisualStyleBackColor = false;
            this.button_Ok.Click += new System.EventHandler(this.button_Ok_Click);
            // 
            // button_Draw
            // 
            this.button_Draw.BackColor = System.Drawing.SystemColors.Control;
            this.button_Draw.Image = ((System.Drawing.Image)(resources.GetObject("button_Draw.Image")));
            this.button_Draw.Location = new System.Drawing.Point(257, 14);
            this.button_Draw.Name = "button_Draw";
            this.button_Draw.Size = new System.Drawing.Size(33, 32);
            this.button_Draw.TabIndex = 27;
            this.button_Draw.UseVisualStyleBackColor = false;
            this.button_Draw.Click += new System.EventHandler(this.button_Draw_Click);
            // 
            // button_LoadBinaryFile
            // 
            this.button_LoadBinaryFile.BackColor = System.Drawing.SystemColors.Control;
            this.button_LoadBinaryFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_LoadBinaryFile.Image = ((System.Drawing.Image)(resources.GetObject("button_LoadBinaryFile.Image")));
            this.button_LoadBinaryFile.Location = new System.Drawing.Point(14, 14);
            this.button_LoadBinaryFile.Name = "button_LoadBinaryFile";
            this.button_LoadBinaryFile.Size = new System.Drawing.Size(34, 32);
            this.button_LoadBinaryFile.TabIndex = 2;
            this.button_LoadBinaryFile.UseVisualStyleBackColor = false;
            this.button_LoadBinaryFile.Click += new System.EventHandler(this.button_LoadBinaryFile_Click);
            // 
            // button_DeleteModel
            // 
            this.button_DeleteModel.BackColor = System.Drawing.SystemColors.Control;
            this.button_DeleteModel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_DeleteModel.Image = ((System.Drawing.Image)(resources.GetObject("button_DeleteModel.Image")));
            this.button_DeleteModel.Location = new System.Drawing.Point(49, 14);
            this.button_DeleteModel.Name = "button_DeleteModel";
            this.button_DeleteModel.Size = new System.Drawing.Size(34, 32);
            this.button_DeleteModel.TabIndex = 3;
            this.button_DeleteModel.UseVisualStyleBackColor = false;
            this.button_DeleteModel.Click += new System.EventHandler(this.button_DeleteModel_Click);
            // 
            // button_WriteBinaryFile
            // 
            this.button_WriteBinaryFile.BackColor = System.Drawing.SystemColors.Control;
            this.button_WriteBinaryFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_WriteBinaryFile.Image = ((System.Drawing.Image)(resources.GetObject("button_WriteBinaryFile.Image")));
            this.button_WriteBinaryFile.Location = new System.Drawing.Point(84, 14);
            this.button_WriteBinaryFile.Name = "button_WriteBinaryFile";
            this.button_WriteBinaryFile.Size = new System.Drawing.Size(32, 32);
            this.button_WriteBinaryFile.TabIndex = 5;
            this.button_WriteBinaryFile.UseVisualStyleBackColor = false;
            this.button_WriteBinaryFile.Click += new System.EventHandler(this.button_WriteBinaryFile_Click);
            // 
            // button_WriteBinaryFileAs
            // 
            this.button_WriteBinaryFileAs.BackColor = System.Drawing.SystemColors.Control;
            this.button_WriteBinaryFileAs.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_WriteBinaryFileAs.Image = ((System.Drawing.Image)(resources.GetObject("button_WriteBinaryFileAs.Image")));
            this.button_WriteBinaryFileAs.Location = new System.Drawing.Point(118, 14);
            this.button_WriteBinaryFileAs.Name = "button_WriteBinaryFileAs";
            this.button_WriteBinaryFileAs.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.button_WriteBinaryFileAs.Size = new System.Drawing.Size(34, 32);
            this.button_WriteBinaryFileAs.TabIndex = 6;
            this.button_WriteBinaryFileAs.UseVisualStyleBackColor = false;
            this.button_WriteBinaryFileAs.Click += new System.EventHandler(this.button_WriteBinaryFileAs_Click);
            // 
            // button_LoadAsciiFile
            // 
            this.button_LoadAsciiFile.BackColor = System.Drawing.SystemColors.Control;
            this.button_LoadAsciiFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_LoadAsciiFile.Image = ((System.Drawing.Image)(resources.GetObject("button_LoadAsciiFile.Image")));
            this.button_LoadAsciiFile.Location = new System.Drawing.Point(152, 14);
            this.button_LoadAsciiFile.Name = "button_LoadAsciiFile";
            this.button_LoadAsciiFile.Size = new System.Drawing.Size(34, 32);
            this.button_LoadAsciiFile.TabIndex = 10;
            this.button_LoadAsciiFile.UseVisualStyleBackColor = false;
            this.button_LoadAsciiFile.Click += new System.EventHandler(this.button_LoadAsciiFile_Click);
            // 
            // button_SaveAsciiFile
            // 
            this.button_SaveAsciiFile.BackColor = System.Drawing.SystemColors.Control;
            this.button_SaveAsciiFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_SaveAsciiFile.Image = ((System.Drawing.Image)(resources.GetObject("button_SaveAsciiFile.Image")));
            this.button_SaveAsciiFile.Location = new System.Drawing.Point(187, 14);
            this.button_SaveAsciiFile.Name = "button_SaveAsciiFile";
            this.button_SaveAsciiFile.Size = new System.Drawing.Size(34, 32);
            this.button_SaveAsciiFile.TabIndex = 11;
            this.button_SaveAsciiFile.UseVisualStyleBackColor = false;
            this.button_SaveAsciiFile.Click += new System.EventHandler(this.button_ExportFile_Click);
            // 
            // button_CloudMerge
            // 
            this.button_CloudMerge.BackColor = System.Drawing.SystemColors.Control;
            this.button_CloudMerge.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_CloudMerge.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.910448F);
            this.button_CloudMerge.Image = ((System.Drawing.Image)(resources.GetObject("button_CloudMerge.Image")));
            this.button_CloudMerge.Location = new System.Drawing.Point(222, 14);
            this.button_CloudMerge.Name = "button_CloudMerge";
            this.button_CloudMerge.Size = new System.Drawing.Size(34, 32);
            this.button_CloudMerge.TabIndex = 28;
            this.button_CloudMerge.UseVisualStyleBackColor = false;
            this.button_CloudMerge.Click += new System.EventHandler(this.Cloud_Merge_Click);
            // 
            // checkBox_saveBPC
            // 
            this.checkBox_saveBPC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_saveBPC.Checked = true;
            this.checkBox_saveBPC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_saveBPC.Location = new System.Drawing.Point(14, 244);
            this.checkBox_saveBPC.Name = "checkBox_saveBPC";
            this.checkBox_saveBPC.Size = new System.Drawing.Size(795, 22);
            this.checkBox_saveBPC.TabIndex = 29;
            this.checkBox_saveBPC.Text = "Save BPC";
            this.checkBox_saveBPC.UseVisualStyleBackColor = false;
            this.checkBox_saveBPC.CheckedChanged += new System.EventHandler(this.saveBPC_CheckedChanged);
            // 
            // CLoaderForm
            // 
            this.AcceptButton = this.button_Ok;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(686, 327);
            this.Controls.Add(this.button_CloudMerge);
            this.Controls.Add(this.button_Draw);
            this.Controls.Add(this.button_Ok);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.listView_Models);
            this.Controls.Add(this.button_LoadBinaryFile);
            this.Controls.Add(this.button_DeleteModel);
            this.Controls.Add(this.button_DeleteAll);
            this.Controls.Add(this.button_Help);
            this.Controls.Add(this.button_WriteBinaryFile);
            this.Controls.Add(this.button_WriteBinaryFileAs);
            this.Controls.Add(this.button_LoadAsciiFile);
            this.Controls.Add(this.button_SaveAsciiFile);
            this.Controls.Add(this.checkBox_saveBPC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(360, 231);
            this.Name = "CLoaderForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Carica Nuvole Punti";
            this.Closed += new System.EventHandler(this.PointCloudDialogInterface_Closed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PointCloudDialogInterface_FormClosing);
            this.Load += new System.EventHandler(this.PointCloudDialogInterface_Load);
            this.ResizeEnd += new System.EventHandler(this.CLoaderForm_Resize);
            this.ResumeLayout(false);

        }

        private void StringTraduction() {
            columnHeader1.Text = diz.TrMsg("Nome");
            columnHeader2.Text = diz.TrMsg("Punti");
            columnHeader3.Text = diz.TrMsg("Entita");
            columnHeader4.Text = diz.TrMsg("File BPC");
            columnHeader5.Text = diz.TrMsg("Min. Elev.");
            columnHeader6.Text = diz.TrMsg("Max. Elev.");
            columnHeader7.Text = diz.TrMsg("Percorso");
            button_Cancel.Text = diz.TrMsg("Annulla");
            button_Ok.Text = diz.TrMsg("OK");
            checkBox_saveBPC.Text = diz.TrMsg("Scrivi BPC in lettura");
            this.Text = diz.TrMsg("Carica Nuvole Punti");
        }

        ~CLoaderForm() {
        }

        private void PointCloudDialogInterface_Load(object sender, System.EventArgs e) {
            modelLoader = new CLoader();
            selectedModel = new HashSet<string>();
            CRunningFormReference.loaderForm = this;
            if (CRunningFormReference.loaderThreadForm == null) {
                save_bpcOnLoad = Properties.Settings.Default.check_SaveBpcOnLoad;
                modelLoader.SetDialogSaveBPC(save_bpcOnLoad);
                ArrayList modelList = modelLoader.GetModelsInMemoryMgd();
                if (modelList != null) {
                    foreach (CManagedModel mdl in modelList) {
                        ListViewItem item = new ListViewItem(mdl.Name);
                        item.SubItems.Add(mdl.PointsNum.ToString());
                        if (modelLoader.GetIsEntityMgd(mdl.Name) == 1)
                            item.SubItems.Add(diz.TrMsg("Si"));
                        else
                            item.SubItems.Add(diz.TrMsg("No"));
                        if (mdl.AutomaticSavedBPC == 1)
                            item.SubItems.Add(diz.TrMsg("Si"));
                        else
                            item.SubItems.Add(diz.TrMsg("No"));
                        item.SubItems.Add(mdl.MinElev.ToString("N3", ci));
                        item.SubItems.Add(mdl.MaxElev.ToString("N3", ci));
                        item.SubItems.Add(mdl.Path);
                        listView_Models.Items.Add(item);
                    }
                }
                this.Size = Properties.Settings.Default.LoaderForm_WindowSize;
            }
            else
                ControlAbilitation(false);

            //TOOLTIP
            ToolTip toolTip = new ToolTip();
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 1000;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;

            // Set up the ToolTip text for the Button and Checkbox.
            toolTip.SetToolTip(this.button_LoadBinaryFile, diz.TrMsg("Carica Modello"));
            toolTip.SetToolTip(this.button_DeleteModel, diz.TrMsg("Scarica Modello"));
            toolTip.SetToolTip(this.button_WriteBinaryFile, diz.TrMsg("Salva Modello"));
            toolTip.SetToolTip(this.button_WriteBinaryFileAs, diz.TrMsg("Salva Modello Come"));
            toolTip.SetToolTip(this.button_LoadAsciiFile, diz.TrMsg("Importa Modello Da File"));
            toolTip.SetToolTip(this.button_SaveAsciiFile, diz.TrMsg("Esporta Modello Su File"));
            toolTip.SetToolTip(this.button_Draw, diz.TrMsg("Disegna Modello"));
            toolTip.SetToolTip(this.button_CloudMerge, diz.TrMsg("Unisci Nuvole Punti"));
            toolTip.SetToolTip(this.checkBox_saveBPC, diz.TrMsg("Scrive file BPC quando importa un modello"));

            Refresh();
        }

        private void PointCloudDialogInterface_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
            if (this.WindowState == FormWindowState.Normal)
                Properties.Settings.Default.LoaderForm_WindowSize = Size;
            else
                Properties.Settings.Default.LoaderForm_WindowSize = RestoreBounds.Size;
            Properties.Settings.Default.Save();
        }

        private void PointCloudDialogInterface_Closed(object sender, System.EventArgs e) {
            CRunningFormReference.loaderForm = null;
        }

        public void ControlAbilitation(bool abilitation) {
            if (!abilitation) {
                button_LoadBinaryFile.Enabled = false;
                button_DeleteModel.Enabled = false;
                button_WriteBinaryFile.Enabled = false;
                button_WriteBinaryFileAs.Enabled = false;
                button_LoadAsciiFile.Enabled = false;
                button_SaveAsciiFile.Enabled = false;
                button_CloudMerge.Enabled = false;
                button_Draw.Enabled = false;
                checkBox_saveBPC.Enabled = false;
            }
            else {
                button_LoadBinaryFile.Enabled = true;
                button_DeleteModel.Enabled = true;
                button_WriteBinaryFile.Enabled = true;
                button_WriteBinaryFileAs.Enabled = true;
                button_LoadAsciiFile.Enabled = true;
                button_SaveAsciiFile.Enabled = true;
                button_CloudMerge.Enabled = true;
                button_Draw.Enabled = true;
                checkBox_saveBPC.Enabled = true;
            }
        }

        private void CLoaderForm_Resize(object sender, System.EventArgs e) {
        }

        public void ReloadList() {
            ArrayList modelList;
            listView_Models.Items.Clear();

            modelList = modelLoader.GetModelsInMemoryMgd();
            if (modelList != null) {
                foreach (CManagedModel mdl in modelList) {
                    ListViewItem item = new ListViewItem(mdl.Name);
                    item.SubItems.Add(mdl.PointsNum.ToString());
                    if (modelLoader.GetIsEntityMgd(mdl.Name) == 1)
                        item.SubItems.Add(diz.TrMsg("Si"));
                    else
                        item.SubItems.Add(diz.TrMsg("No"));

                    if (mdl.AutomaticSavedBPC == 1)
                        item.SubItems.Add(diz.TrMsg("Sì"));
                    else
                        item.SubItems.Add(diz.TrMsg("No"));
                    item.SubItems.Add(mdl.MinElev.ToString("N3", ci));
                    item.SubItems.Add(mdl.MaxElev.ToString("N3", ci));
                    item.SubItems.Add(mdl.Path);
                    listView_Models.Items.Add(item);
                }
            }
            if (ascFileFromTif != "") {
                try { System.IO.File.Delete(ascFileFromTif); } catch { }
                ascFileFromTif = "";
            }
            Refresh();
        }

        private void button_LoadBinaryFile_Click(object sender, System.EventArgs e) {
            // WINDOWS DIALOG
            using (System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog { 
                Filter = "Binary Files (*.bpc;*.bpcz)|*.bpc;*.bpcz|All files (*.*)|*.*", 
                CheckFileExists = true,
                InitialDirectory = Properties.Settings.Default.last_folder
            }) {
                string fileName = "";
                if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    string path = openFileDialog.FileName;
                    fileName = System.IO.Path.GetFileName(path);
                    lastOpenFilePath = System.IO.Path.GetDirectoryName(path);
                    Properties.Settings.Default.last_folder = lastOpenFilePath;
                    Properties.Settings.Default.Save();
                    string modelName = fileName;
                    if (!String.IsNullOrEmpty(System.IO.Path.GetExtension(fileName)))
                        modelName = System.IO.Path.GetFileNameWithoutExtension(fileName);

                    //SE L'ETICHETTA ESISTE GIA' MI FACCIO CONFERMARE LA SOSTITUZIONE
                    ArrayList modelList = modelLoader.GetModelsInMemoryMgd();
                    if (modelList != null) {
                        foreach (CManagedModel mdl in modelList) {
                            if (mdl.Name == modelName) {
                                string ovrWritingMessage = diz.TrMsg("Il modello verra' sovrascritto! Continuare?");
                                string ovrWritingTitle = diz.TrMsg("Manager Modelli");
                                System.Windows.Forms.MessageBoxButtons ynWritingButtons = System.Windows.Forms.MessageBoxButtons.OKCancel;

                                if (System.Windows.Forms.MessageBox.Show(ovrWritingMessage, ovrWritingTitle, ynWritingButtons, System.Windows.Forms.MessageBoxIcon.Warning) ==
                                    System.Windows.Forms.DialogResult.OK) {
                                    modelLoader.DestroyModelByNameMgd(mdl.Name);
                                    ReloadList();
                                    selectedModel.Remove(mdl.Name);
                                    break;
                                }
                                else
                                    return;
                            }
                        }
                    }
                    try {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        modelLoader.InsertModelFromBinaryMgd(fileName, lastOpenFilePath, save_bpcOnLoad);
                        ReloadList();
                    }
                    finally {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    }
                }
            }
        }

        private void button_DeleteModel_Click(object sender, System.EventArgs e) {
            ArrayList modelList = modelLoader.GetModelsInMemoryMgd();
            if (modelList != null && selectedModel.Count() > 0) {

                string ynMessage = diz.TrMsg("Il modello selezionato verrà cancellato! Continuare?");
                if (selectedModel.Count() > 1)
                    ynMessage = diz.TrMsg("I modelli selezionati verranno cancellati! Continuare?");

                string ynTitle = diz.TrMsg("Manager Modelli");
                System.Windows.Forms.MessageBoxButtons ynButtons = System.Windows.Forms.MessageBoxButtons.OKCancel;
                if (System.Windows.Forms.MessageBox.Show(ynMessage, ynTitle, ynButtons, System.Windows.Forms.MessageBoxIcon.Warning) ==
                    System.Windows.Forms.DialogResult.OK) {
                    foreach (CManagedModel mdl in modelList) {
                        if (selectedModel.Contains(mdl.Name)) {
                            modelLoader.DestroyModelByNameMgd(mdl.Name);
                            selectedModel.Remove(mdl.Name);
                        }
                    }
                    ReloadList();
                }
            }
        }

        private void button_DeleteAll_Click(object sender, System.EventArgs e) {
            ArrayList modelList = modelLoader.GetModelsInMemoryMgd();
            string ynMessage = diz.TrMsg("Tutti i modelli verranno cancellati! Continuare?");
            string ynTitle = diz.TrMsg("Manager Modelli");
            System.Windows.Forms.MessageBoxButtons ynButtons = System.Windows.Forms.MessageBoxButtons.OKCancel;
            var msgresult = System.Windows.Forms.MessageBox.Show(ynMessage, ynTitle, ynButtons, System.Windows.Forms.MessageBoxIcon.Warning);
            if (modelList != null) {
                if (msgresult == System.Windows.Forms.DialogResult.OK) {
                    foreach (CManagedModel mdl in modelList) {
                        modelLoader.DestroyModelByNameMgd(mdl.Name);
                    }
                    selectedModel.Clear();
                }
                ReloadList();
            }
        }

        private void button_WriteBinaryFile_Click(object sender, System.EventArgs e) {
            ArrayList modelList = modelLoader.GetModelsInMemoryMgd();
            if (modelList != null && selectedModel.Count() > 0) {
                string ynTitle = diz.TrMsg("Manager Modelli");
                string ynMessage = diz.TrMsg("Il file binario verrà sovrascritto! Continuare?");
                if (selectedModel.Count() > 1)
                    ynMessage = diz.TrMsg("I file binari verranno sovrascritti! Continuare?");
                System.Windows.Forms.MessageBoxButtons ynButtons = System.Windows.Forms.MessageBoxButtons.OKCancel;

                if (System.Windows.Forms.MessageBox.Show(ynMessage, ynTitle, ynButtons, System.Windows.Forms.MessageBoxIcon.Warning) ==
                    System.Windows.Forms.DialogResult.OK) {
                    try {
                        bool reloadNeeded = false;
                        foreach (CManagedModel mdl in modelList) {
                            int auto_saved = mdl.AutomaticSavedBPC;

                            if (selectedModel.Contains(mdl.Name)) {
                                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                                modelLoader.WriteBinaryMgd(mdl.Name);
                                if (auto_saved == 0)
                                    reloadNeeded = true;
                            }
                        }
                        if (reloadNeeded)
                            ReloadList();
                    }
                    finally {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    }
                }
            }
        }

        private void button_WriteBinaryFileAs_Click(object sender, System.EventArgs e) {
            // WINDOWS DIALOG
            using (System.Windows.Forms.SaveFileDialog saveFileDlg = new System.Windows.Forms.SaveFileDialog()) {
                saveFileDlg.Filter = "Binary Files (*.bpc)|*.bpc|Compressed Binary Files (*.bpcz)|*.bpcz";
                saveFileDlg.CheckFileExists = false;
                saveFileDlg.InitialDirectory = Properties.Settings.Default.last_folder;
                string path = "";

                ArrayList modelList = modelLoader.GetModelsInMemoryMgd();
                if (modelList != null && selectedModel.Count() > 0) {
                    foreach (CManagedModel mdl in modelList) {
                        if (selectedModel.Contains(mdl.Name)) {
                            saveFileDlg.FileName = mdl.Name;
                            if (saveFileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                                try {
                                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                                    path = saveFileDlg.FileName;
                                    modelLoader.WriteBinaryAsMgd(mdl.Name, path);
                                }
                                finally {
                                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                                }
                            }
                        }
                    }
                }
            }
        }

        private void button_ExportFile_Click(object sender, System.EventArgs e) {
            // WINDOWS DIALOG
            System.Windows.Forms.SaveFileDialog saveFileDlg = new System.Windows.Forms.SaveFileDialog();
            saveFileDlg.Filter = "ASCII Files (*.xyz)|*.XYZ|PLY Files (*.ply)|*.PLY|LAS Files (*.las;*.laz)|*.LAS;*.LAZ";
            saveFileDlg.CheckFileExists = false;
            saveFileDlg.InitialDirectory = lastOpenFilePath;
            string path = "";
            bool write = true;

            ArrayList modelList = modelLoader.GetModelsInMemoryMgd();
            if (modelList != null) {
                foreach (CManagedModel mdl in modelList) {
                    if (selectedModel.Contains(mdl.Name)) {
                        if (saveFileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                            try {
                                path = saveFileDlg.FileName;
                                if (saveFileDlg.FilterIndex == 1) {
                                    waitControl.Show();
                                    write = modelLoader.WriteASCIIMgd(mdl.Name, path);
                                }
                                else if (saveFileDlg.FilterIndex == 2) { //PLY
                                    PointCloudForm.Loader_pc.PlyExportMessageBox plyMsgBox = new PointCloudForm.Loader_pc.PlyExportMessageBox();
                                    if (plyMsgBox.ShowDialog() != System.Windows.Forms.DialogResult.Cancel) {
                                        CLOUDFILE_ENUM_CODES_MGD.FILE_TYPES curFileType = plyMsgBox.IsBinary ?
                                            CLOUDFILE_ENUM_CODES_MGD.FILE_TYPES.PLY_BINARY : CLOUDFILE_ENUM_CODES_MGD.FILE_TYPES.PLY_ASCII;
                                        CLOUDFILE_ENUM_CODES_MGD.FILE_MODE curFileMode = plyMsgBox.IsPixyCompliant ?
                                            CLOUDFILE_ENUM_CODES_MGD.FILE_MODE.PIXYCOMPLIANT : CLOUDFILE_ENUM_CODES_MGD.FILE_MODE.CANONICAL;
                                        int precision = 4;
                                        if (!plyMsgBox.IsBinary)
                                            precision = plyMsgBox.CoordinatePrecision;

                                        waitControl.Show();
                                        write = modelLoader.WriteFileCloudMgd((int)curFileMode, (int)curFileType, precision, mdl.Name, path);
                                    }
                                }
                                else if (saveFileDlg.FilterIndex == 3) { //LAS
                                    waitControl.Show();
                                    CLOUDFILE_ENUM_CODES_MGD.FILE_TYPES curFileType = CLOUDFILE_ENUM_CODES_MGD.FILE_TYPES.LAS_NON_COMPRESSED;
                                    write = modelLoader.WriteFileCloudMgd((int)CLOUDFILE_ENUM_CODES_MGD.FILE_MODE.CANONICAL, (int)curFileType,
                                        0, mdl.Name, path);
                                }
                            }
                            finally {
                                waitControl.Close();
                                if (write)
                                    System.Windows.Forms.MessageBox.Show(diz.TrMsg("Esportazione terminata!"), diz.TrMsg("Manager Modelli"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            }
                        }
                    }
                }
            }
        }

        private void listView_Models_SelectedIndexChanged(object sender, System.EventArgs e) {
            ListView.SelectedListViewItemCollection selection = listView_Models.SelectedItems;
            //LIBERO LE SELEZIONI PRECEDENTI
            foreach (ListViewItem lvi in listView_Models.Items) {
                if (lvi.BackColor == System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Highlight)) {
                    if (lvi.ForeColor == Color.Red) {
                        lvi.BackColor = System.Drawing.Color.GhostWhite;
                        lvi.ForeColor = Color.Red;
                    }
                    else {
                        lvi.BackColor = System.Drawing.Color.GhostWhite;
                        lvi.ForeColor = System.Drawing.Color.Black;
                    }
                }
            }
            //IMPOSTO LO SFONDO AZZURRO PER GLI ITEMS SELEZIONATI
            selectedModel.Clear();
            foreach (ListViewItem lvi in selection) {
                if (lvi.ForeColor == Color.Red) {
                    lvi.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Highlight);
                    lvi.ForeColor = System.Drawing.Color.Red;
                }
                else {
                    lvi.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Highlight);
                    lvi.ForeColor = System.Drawing.Color.White;
                }

                string label = lvi.SubItems[0].Text;
                selectedModel.Add(label);
            }
        }

        private void button_Draw_Click(object sender, System.EventArgs e) {
            ArrayList modelList = modelLoader.GetModelsInMemoryMgd();
            if (modelList != null && modelList.Count > 0 && selectedModel.Count() > 0) {
                foreach (CManagedModel mdl in modelList) {
                    if (selectedModel.Contains(mdl.Name)) {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        modelLoader.CreateCustomEntityMgd(mdl.Name);
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        this.Hide();
                    }
                }
                Close();
            }
            else {
                System.Windows.Forms.MessageBox.Show(diz.TrMsg("E' necessario selezionare almeno un modello"), diz.TrMsg("CIVIL Design"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        private void button_Ok_Click(object sender, System.EventArgs e) {
            Close();
        }

        private void button_Cancel_Click(object sender, System.EventArgs e) {
            Close();
        }

        private void button_Help_Click(object sender, System.EventArgs e) {
            string helpPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            helpPath += @"\Help\CDHelp.chm";
            Help.ShowHelp(this, helpPath, diz.TrMsg("Carica_Nuvole_Punti_cd_pcl_.htm"));
        }

        private void Cloud_Merge_Click(object sender, EventArgs e) {
            using (System.Windows.Forms.SaveFileDialog saveFileDlg = new System.Windows.Forms.SaveFileDialog
            {
                Filter = "Binary Files (*.bpc)|*.BPC|All files (*.*)|*.*",
                CheckFileExists = false,
                InitialDirectory = Properties.Settings.Default.last_folder
            }) {

                ArrayList modelList = modelLoader.GetModelsInMemoryMgd();

                if (modelList == null) {
                    System.Windows.Forms.MessageBox.Show(diz.TrMsg("Nessun modello caricato"), diz.TrMsg("CIVIL Design"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }

                if (modelList.Count < 2) {
                    System.Windows.Forms.MessageBox.Show(diz.TrMsg("E' necessario caricare un numero di modelli maggiore di 1"), diz.TrMsg("CIVIL Design"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }

                if(selectedModel.Count() > 0 && selectedModel.Count() < 2) {
                    System.Windows.Forms.MessageBox.Show(diz.TrMsg("E' necessario selezionare almeno 2 modelli"), diz.TrMsg("CIVIL Design"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }

                if (saveFileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    string ynYNMessageBox = diz.TrMsg("Si desidera mantenere eventuali sovrapposizioni ?");
                    string ynYNTitle = diz.TrMsg("Manager Modelli");
                    System.Windows.Forms.MessageBoxButtons ynYNButtons = System.Windows.Forms.MessageBoxButtons.YesNo;
                    bool isUserConfirm = (System.Windows.Forms.MessageBox.Show(ynYNMessageBox, ynYNTitle, ynYNButtons, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) ? true : false;

                    List<string> modelsToMerge = selectedModel.ToList();
                    if(modelsToMerge.Count() == 0) {
                        foreach (CManagedModel mdl in modelList)
                            modelsToMerge.Add(mdl.Name);
                    }

                    string path = saveFileDlg.FileName;
                    string fileName = System.IO.Path.GetFileName(path);
                    lastOpenFilePath = System.IO.Path.GetDirectoryName(path);
                    try {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        modelLoader.MergeBinaryMgd(modelsToMerge, lastOpenFilePath, fileName, isUserConfirm ? 1 : 0);
                    }
                    finally {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        System.Windows.Forms.MessageBox.Show(diz.TrMsg("Unione terminata"), diz.TrMsg("CIVIL Design"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                }
            }
        }

        private void saveBPC_CheckedChanged(object sender, EventArgs e) {
            save_bpcOnLoad = checkBox_saveBPC.Checked;
        }
    }
}
