/*
 * Runs one point-cloud import on a BackgroundWorker and shows a progress dialog with a looping bar
 * until the import ends. Load creates the loader and registers this form in CRunningFormReference.
 * It disables the other registered form, then starts the worker and the timer. The worker picks
 * the Insert call by formatType, and its completion picks a FormCloseType for Terminating, which
 * shows a message box or removes a cancelled model and closes the form. Call SetIdzf,
 * SetDataFormat and SetDataFormatE57 before the form loads, because the worker reads those fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using Quatania.CDTranslatorMgd;
using System.Threading;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using PointCloudLoaderThread;
using dizfscloud;
using Dizfs_namespaceMgd;


namespace PointCloudForm
{
    public class CLoaderThreadForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stores the IDizf that HeavyWorker passes only to the ZFS import, so it must be set
        /// before the form is shown.
        /// </summary>
        public void SetIdzf(Dizfs_namespaceMgd.IDizf id)
        {
            idizf = id;
        }
        public Dizfs_namespaceMgd.IDizf GetIdzf()
        {
            return idizf;
        }
        /// <summary>
        /// Lets CloseForm re-invoke itself on the thread that owns the form when it is called from
        /// another thread.
        /// </summary>
        delegate void CloseFormCallback(System.Windows.Forms.Form oForm);
        /// <summary>
        /// Lets SetControlProperty re-invoke itself on the control's own thread with the same three
        /// arguments.
        /// </summary>
        delegate void SetControlPropertyCallback(Control oControl, string propName, object propValue);
        /// <summary>
        /// asciiPath and asciiName are passed to every format's Insert call, not only ASCII ones.
        /// Terminating joins them with a backslash to locate the binary file to delete.
        /// </summary>
        private string asciiPath = "";
        private string asciiName = "";
        /// <summary>
        /// Passed unchanged as the save flag to every Insert call. The parameterless constructor
        /// leaves it true.
        /// </summary>
        private bool checkSaveBpcOnLoad = true;
        // funzioni per la traduzione
        IDizionarioMgd diz = null;
        // oggetti su cui agire
        private CLoaderThread modelLoaderThread;
        private FormatType formatType;
        private BackgroundWorker importationProcess;
        private System.Windows.Forms.Timer progressBar_Timer;
        private ProgressBar progressBar_Tool;
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Button button_StopThread;
        private Label textBox_File;
        private Label textBox_Importation;
        /// <summary>
        /// Chosen in HeavyWorkerCompleted and used by Terminating to decide between a success
        /// message, cleanup after a cancel, or an error message.
        /// </summary>
        private enum FormCloseType
        {
            NORMAL_CLOSE,
            ABORT_CLOSE,
            ERROR_CLOSE
        };
        /// <summary>
        /// Leaves path and name empty and formatType at its default value, so a Load after this
        /// constructor runs with empty paths.
        /// </summary>
        public CLoaderThreadForm()
        {
            // The dictionary must exist and InitializeComponent must have created the controls
            // before StringTraduction, which needs both.
            diz = IDizionarioFactoryMgd.getFactory().getDizionario("PointCloudInterface.dll");
            this.InitializeComponent();
            StringTraduction();
        }
        /// <summary>
        /// funzione per il caricamento del form a seconda del formato del file
        /// </summary>
        /// <param name="path"></param>
        /// <param name="name"></param>
        /// <param name="saveBpcOnLoad"></param>
        /// <param name="format"></param>
        public CLoaderThreadForm(string path, string name, bool saveBpcOnLoad, FormatType format)
        {
            diz = IDizionarioFactoryMgd.getFactory().getDizionario("PointCloudInterface.dll");
            this.InitializeComponent();
            StringTraduction();
            this.asciiPath = path;
            this.asciiName = name;
            this.checkSaveBpcOnLoad = saveBpcOnLoad;
            this.formatType = format;
        }
        /// <summary>
        /// importationProcess is created only in Load, so it is null if the form is disposed
        /// without ever being shown.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (importationProcess != null)
                {
                    importationProcess.Dispose();
                }
                progressBar_Timer.Dispose();
                progressBar_Tool.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CLoaderThreadForm));
            this.button_StopThread = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_File = new System.Windows.Forms.Label();
            this.textBox_Importation = new System.Windows.Forms.Label();
            this.progressBar_Tool = new System.Windows.Forms.ProgressBar();
            this.progressBar_Timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // button_StopThread
            // 
            this.button_StopThread.BackColor = System.Drawing.SystemColors.Control;
            this.button_StopThread.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_StopThread.Location = new System.Drawing.Point(102, 123);
            this.button_StopThread.Name = "button_StopThread";
            this.button_StopThread.Size = new System.Drawing.Size(90, 22);
            this.button_StopThread.TabIndex = 2;
            this.button_StopThread.Text = "Annulla";
            this.button_StopThread.UseVisualStyleBackColor = false;
            this.button_StopThread.Click += new System.EventHandler(this.button_StopThread_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(11, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 15);
            this.label1.TabIndex = 7;
            this.label1.Text = "File :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_File
            // 
            this.textBox_File.AutoSize = true;
            this.textBox_File.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_File.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.textBox_File.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_File.Location = new System.Drawing.Point(57, 15);
            this.textBox_File.Name = "textBox_File";
            this.textBox_File.Size = new System.Drawing.Size(61, 15);
            this.textBox_File.TabIndex = 8;
            this.textBox_File.Text = "Nome File";
            // 
            // textBox_Importation
            // 
            this.textBox_Importation.AutoSize = true;
            this.textBox_Importation.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_Importation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_Importation.Location = new System.Drawing.Point(12, 47);
            this.textBox_Importation.Name = "textBox_Importation";
            this.textBox_Importation.Size = new System.Drawing.Size(134, 15);
            this.textBox_Importation.TabIndex = 11;
            this.textBox_Importation.Text = "Importazione in corso!...";
            // 
            // progressBar_Tool
            // 
            this.progressBar_Tool.BackColor = System.Drawing.Color.Silver;
            this.progressBar_Tool.Location = new System.Drawing.Point(11, 81);
            this.progressBar_Tool.Name = "progressBar_Tool";
            this.progressBar_Tool.Size = new System.Drawing.Size(271, 22);
            this.progressBar_Tool.Step = 1;
            this.progressBar_Tool.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar_Tool.TabIndex = 12;
            // 
            // progressBar_Timer
            // 
            this.progressBar_Timer.Tick += new System.EventHandler(this.progressBar_TimerAdvance);
            // 
            // CLoaderThreadForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(294, 157);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar_Tool);
            this.Controls.Add(this.textBox_File);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_Importation);
            this.Controls.Add(this.button_StopThread);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(150, 150);
            this.Name = "CLoaderThreadForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Importazione Nuvole Punti";
            this.TopMost = true;
            this.Closed += new System.EventHandler(this.ImportDialogInterface_Closed);
            this.Load += new System.EventHandler(this.ImportDialogInterface_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Replaces the Italian designer texts with translated ones. Load later overwrites the file
        /// label with asciiName.
        /// </summary>
        private void StringTraduction()
        {
            this.button_StopThread.Text = diz.TrMsg("Annulla");
            this.textBox_File.Text = diz.TrMsg("Nome File");
            this.textBox_Importation.Text = diz.TrMsg("Importazione in corso!...");
            this.Text = diz.TrMsg("Importazione Nuvole Punti");
        }
        /// <summary>
        /// metodo per il caricamento dalla form, avvio barra di caricamento e campione valori con un timer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImportDialogInterface_Load(Object sender, EventArgs e)
        {
            // A new loader is created on each Load, and Terminating uses the same instance for
            // cleanup after a cancel.
            modelLoaderThread = new CLoaderThread();
            // Registers this form globally until the Closed handler clears the reference again.
            CRunningFormReference.loaderThreadForm = this;
            if (CRunningFormReference.loaderForm != null)
            {
                CRunningFormReference.loaderForm.ControlAbilitation(false);
            }
            this.textBox_File.Text = asciiName;
            this.textBox_Importation.Text = diz.TrMsg("Importazione in corso!...");
            // The worker supports cancellation but not progress reports, so the bar is driven by
            // the timer and does not show real progress.
            importationProcess = new BackgroundWorker();
            importationProcess.WorkerSupportsCancellation = true;
            importationProcess.DoWork += new DoWorkEventHandler(HeavyWorker);
            importationProcess.RunWorkerCompleted += new RunWorkerCompletedEventHandler(HeavyWorkerCompleted);
            importationProcess.RunWorkerAsync();
            progressBar_Timer.Start();
        }
        /// <summary>
        /// Runs on the UI thread once HeavyWorker returns or throws. It stops the timer, fills the
        /// bar and detaches the handlers before choosing how to close.
        /// </summary>
        private void HeavyWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool operationCanceled = e.Cancelled;
            this.progressBar_Timer.Stop();
            this.button_StopThread.Visible = false;
            this.button_StopThread.Enabled = false;
            this.progressBar_Tool.Value = this.progressBar_Tool.Maximum;
            (sender as BackgroundWorker).RunWorkerCompleted -= new RunWorkerCompletedEventHandler(HeavyWorkerCompleted);
            (sender as BackgroundWorker).DoWork -= new DoWorkEventHandler(HeavyWorker);
            this.progressBar_Timer.Tick -= new EventHandler(this.progressBar_TimerAdvance);
            if (operationCanceled)
            {
                this.Terminating(FormCloseType.ABORT_CLOSE);
            }
            else
            {
                // This cast is reached only when the worker was not cancelled, since reading
                // Result after a cancellation throws. An exception inside HeavyWorker is checked
                // first, so Result is not read and the form reaches ERROR_CLOSE.
                int result = e.Error == null ? (int)e.Result : 0;
                // For example, if the loader returns 1, the form takes NORMAL_CLOSE. If it returns
                // any other value, such as 0 or 2, the form takes ERROR_CLOSE.
                if (result == 1) // andato tutto bene
                {
                    this.Terminating(FormCloseType.NORMAL_CLOSE);
                }
                else // c'è stata qualche validazione del tipo di oggetto da andare ad inserire
                {
                    this.Terminating(FormCloseType.ERROR_CLOSE);
                }
            }
        }
        /// <summary>
        /// The bar uses the default range 0–100 with Step 1, and the timer fires at its default 100
        /// ms. One sweep therefore takes about 10 s, after which the bar wraps back to 0 and
        /// repeats.
        /// </summary>
        private void progressBar_TimerAdvance(object sender, EventArgs e)
        {
            if (this.progressBar_Tool.Value < this.progressBar_Tool.Maximum)
            {
                this.progressBar_Tool.PerformStep();
            }
            else this.progressBar_Tool.Value = this.progressBar_Tool.Minimum;
        }
        /// <summary>
        /// Clears the global reference, then re-enables the other loader form and refreshes its
        /// list so a newly imported model appears.
        /// </summary>
        private void ImportDialogInterface_Closed(object sender, EventArgs e)
        {
            CRunningFormReference.loaderThreadForm = null;
            if (CRunningFormReference.loaderForm != null)
            {
                CRunningFormReference.loaderForm.ControlAbilitation(true);
                CRunningFormReference.loaderForm.ReloadList();
            }
        }
        /// <summary>
        /// CancelAsync only sets CancellationPending. HeavyWorker reads it after the Insert call
        /// returns, so the dialog stays open until the loader finishes, and then completion takes
        /// the cancelled path.
        /// </summary>
        private void button_StopThread_Click(object sender, EventArgs e)
        {
            this.progressBar_Timer.Stop();
            this.SetControlProperty(this.button_StopThread, "enabled", false);
            this.SetControlProperty(this.textBox_Importation, "text", diz.TrMsg("Importazione in sospensione!..."));
            this.SetControlProperty(this.progressBar_Tool, "value", this.progressBar_Tool.Maximum);
            if (this.importationProcess.IsBusy == true)
            {
                this.importationProcess.CancelAsync();
            }
        }
        /// <summary>
        /// Matches the property name case-insensitively through reflection, so "enabled" sets
        /// Enabled. If no property matches, nothing is set. From another thread it uses Invoke,
        /// which waits for the UI thread to apply the value.
        /// </summary>
        private void SetControlProperty(Control oControl, string propName, object propValue)
        {
            if (oControl.InvokeRequired)
            {
                SetControlPropertyCallback d = new SetControlPropertyCallback(SetControlProperty);
                oControl.Invoke(d, new object[] { oControl, propName, propValue });
            }
            else
            {
                Type t = oControl.GetType();
                System.Reflection.PropertyInfo[] props = t.GetProperties();
                foreach (System.Reflection.PropertyInfo p in props)
                {
                    if (p.Name.ToUpper() == propName.ToUpper())
                    {
                        p.SetValue(oControl, propValue, null);
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Closes the form on its owning thread, which raises Closed and runs
        /// ImportDialogInterface_Closed.
        /// </summary>
        private void CloseForm(System.Windows.Forms.Form oForm)
        {
            if (oForm.InvokeRequired)
            {
                CloseFormCallback d = new CloseFormCallback(CloseForm);
                oForm.Invoke(d, new object[] { oForm });
            }
            else
            {
                oForm.Close();
            }
        }
        /// <summary>
        /// funzione richiamata quando viene iniziato l'importo della nuvola di punti, richiama il metodo di importazione
        /// corrispondente al formato del file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HeavyWorker(object sender, DoWorkEventArgs e)
        {
            // Starts at 1, so a format not handled below reports success without importing
            // anything. The same happens for e57 when no entry has _inImport == 1.
            int status = 1;
            if (formatType == FormatType.xyz)
            {
                status = modelLoaderThread.InsertModelFromASCIIMgd(asciiPath, asciiName, checkSaveBpcOnLoad);
            }
            else if (formatType == FormatType.ply)
            {
                status = modelLoaderThread.InsertModelFromPLYMgd(asciiPath, asciiName, checkSaveBpcOnLoad);
            }
            else if (formatType == FormatType.zfs)
            {
                status = modelLoaderThread.InsertModelFromZFSMgd(asciiPath, asciiName, checkSaveBpcOnLoad, idizf);
            }
            else if(formatType == FormatType.las)
            {
                status = modelLoaderThread.InsertModelFromLASMgd(asciiPath, asciiName, checkSaveBpcOnLoad);
            }
            else if (formatType == FormatType.laz)
            {
                status = modelLoaderThread.InsertModelFromLAZMgd(asciiPath, asciiName, checkSaveBpcOnLoad);
            }
            else if(formatType == FormatType.fls)
            {
                // The FLS import uses the PCDataFormatMgd set through SetDataFormat.
                status = modelLoaderThread.InsertModelFromFLSMgd(asciiPath, asciiName, checkSaveBpcOnLoad, _dataFormat);
            }
            else if(formatType == FormatType.e57)
            {
                // Imports each entry flagged with _inImport == 1, one after another. status keeps
                // only the last imported entry's result. If _pcList is null, reading Count throws
                // and completion takes the error path.
                for(int i = 0; i<_pcList.Count; i++)
                {
                    if(_pcList[i]._inImport == 1)
                        status = modelLoaderThread.InsertModelFromE57Mgd(asciiPath, asciiName, checkSaveBpcOnLoad, _pcList[i]);
                }
            }
            else if (formatType == FormatType.asc)
            {
                status = modelLoaderThread.InsertModelFromASCMgd(asciiPath, asciiName, checkSaveBpcOnLoad);
            }
            // When a cancel was requested, the import has already run, and its status is dropped
            // in favour of Cancelled.
            if (importationProcess.CancellationPending)
            {
                e.Cancel = true;
            }
            else e.Result = status;
            
        }
        /// <summary>
        /// funzione chiamata per la terminazione del thread e la chiusura della form
        /// </summary>
        /// <param name="closeType"></param>
        private void Terminating(FormCloseType closeType)
        {
            // Called from HeavyWorkerCompleted on the UI thread. The message boxes block there
            // until dismissed, and the form closes afterwards.
            string errMsg = "";
            string errTitle = "";
            MessageBoxButtons err_button = MessageBoxButtons.OK;
            if (closeType == FormCloseType.NORMAL_CLOSE)
            {
                this.SetControlProperty(this.textBox_Importation, "text", diz.TrMsg("Importazione terminata!"));
                this.SetControlProperty(this.progressBar_Tool, "value", this.progressBar_Tool.Maximum);
                errMsg = diz.TrMsg("Importazione terminata!");
                errTitle = diz.TrMsg("Manager Modelli");
                MessageBox.Show(errMsg, errTitle, err_button, MessageBoxIcon.Exclamation);
            }
            else if (closeType == FormCloseType.ABORT_CLOSE)
            {
                // After a cancel, removes the model loaded under asciiName and the binary file at
                // path\name that the import may have written.
                modelLoaderThread.DestroyModelByNameMgd(asciiName);
                string asciiFile = asciiPath + "\\" + asciiName;
                modelLoaderThread.DestroyModelBinaryFileMgd(asciiFile);
            }
            else if (closeType == FormCloseType.ERROR_CLOSE)
            {
                this.SetControlProperty(this.textBox_Importation, "text", diz.TrMsg("Importazione terminata con errore!"));
                this.SetControlProperty(this.progressBar_Tool, "value", this.progressBar_Tool.Maximum);
                errMsg = diz.TrMsg("Importazione terminata con errore!");
                errTitle = diz.TrMsg("Manager Modelli");
                MessageBox.Show(errMsg, errTitle, err_button, MessageBoxIcon.Exclamation);
            }
            this.CloseForm(this);
        }

        /// <summary>
        /// idizf, _dataFormat and _pcList are filled only through the public setters. Each is read
        /// by just one format branch in HeavyWorker: zfs, fls and e57 respectively.
        /// </summary>
        private Dizfs_namespaceMgd.IDizf idizf;
        private PCDataFormatMgd _dataFormat = null;
        private List<PCDataFormatMgd> _pcList = null;

        /// <summary>
        /// Stores the list as given. HeavyWorker later reads each entry's _inImport flag when the
        /// worker runs.
        /// </summary>
        public void SetDataFormatE57(List<PCDataFormatMgd> pcList)
        {
            _pcList = pcList;
        }
        /// <summary>
        /// Sets the format used by the FLS branch. GetDataFormat returns the same object.
        /// </summary>
        public void SetDataFormat(PCDataFormatMgd format)
        {
            _dataFormat = format;
        }
        public PCDataFormatMgd GetDataFormat()
        {
            return _dataFormat;
        }
    }
}
