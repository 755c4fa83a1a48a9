/*
 * Shows a fixed dialog that runs a point-cloud triangulation on a BackgroundWorker for the model
 * name and selection list given to the constructor. On Load it registers itself in the shared
 * CRunningFormReference slots, calls ControlAbilitation(false) on the loader and triangulator
 * forms, starts the worker and starts a timer that cycles the progress bar. The stop button only
 * requests cancellation. When the worker finishes, HeavyWorkerCompleted stops the timer and
 * detaches handlers, then either reports the error, calls DestroyTriangulateSelectionMgd for a
 * cancelled run, or shows a completion message. In every case the form then closes, and its Closed
 * handler clears the slot and calls ControlAbilitation(true) on the other forms.
 */
using Quatania.CDTranslatorMgd;
using System.Collections;

namespace PointCloudForm
{
	public class CTriangulatorThreadForm: System.Windows.Forms.Form
	{
        /// <summary>
        ///	Utility enum to define the status of the triangulation
        /// </summary>
        private enum FormCloseType
        {
            /// <summary>
            /// NORMAL_CLOSE is chosen when the worker ends with neither error nor cancellation;
            /// ABORT_CLOSE is chosen after a cancellation.
            /// </summary>
            NORMAL_CLOSE = 0,
            ABORT_CLOSE = 1,
        }

        /// <summary>
        /// Matches SetControlProperty so that method can re-invoke itself through Control.Invoke.
        /// </summary>
        private delegate void SetControlPropertyCallback(System.Windows.Forms.Control oControl, string propName, object propValue);

        private delegate void SetProgressBarCallback(System.Windows.Forms.Control oControl);

        /// <summary>
        /// Matches CloseForm for the same Invoke marshalling.
        /// </summary>
        private delegate void CloseFormCallback(System.Windows.Forms.Form oForm);

        /// <summary>
        /// Created in the Load handler rather than the constructor, so it is null until the form
        /// has loaded.
        /// </summary>
        private PointCloudTriangulatorThread.CTriangulatorThread triangulatorThread;
        /// <summary>
        /// Set only by the two-argument constructor; the parameterless one leaves this and
        /// nameSelList null, and they are passed on unchanged.
        /// </summary>
        private string modelName;
        private ArrayList nameSelList;
        private IDizionarioMgd diz;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_StopThread;
        private System.Windows.Forms.TextBox textBox_File;
        private System.Windows.Forms.TextBox textBox_Triangulation;
        /// <summary>
        /// Not built by InitializeComponent; the Load handler creates and wires it.
        /// </summary>
        private System.ComponentModel.BackgroundWorker triangulationProcess;        
        private System.Windows.Forms.Timer progressBar_Timer;        
        private System.Windows.Forms.ProgressBar progressBar_Tool;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
                triangulationProcess.Dispose();
                progressBar_Timer.Dispose();
                progressBar_Tool.Dispose();
				
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CTriangulatorThreadForm));
			this.label1 = new System.Windows.Forms.Label();
			this.button_StopThread = new System.Windows.Forms.Button();
			this.textBox_File = new System.Windows.Forms.TextBox();
			this.textBox_Triangulation = new System.Windows.Forms.TextBox();
			this.progressBar_Tool = new System.Windows.Forms.ProgressBar();
			this.progressBar_Timer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Location = new System.Drawing.Point(9, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "File :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// button_StopThread
			// 
			this.button_StopThread.BackColor = System.Drawing.SystemColors.Control;
			this.button_StopThread.DialogResult = System.Windows.Forms.DialogResult.None;
			this.button_StopThread.Location = new System.Drawing.Point(110, 96);
			this.button_StopThread.Name = "button_StopThread";
			this.button_StopThread.Size = new System.Drawing.Size(75, 23);
			this.button_StopThread.TabIndex = 1;
			this.button_StopThread.Text = "Annulla";
			this.button_StopThread.UseVisualStyleBackColor = false;
			this.button_StopThread.Click += new System.EventHandler(this.button_StopThread_Click);
			// 
			// textBox_File
			// 
			this.textBox_File.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_File.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_File.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textBox_File.Location = new System.Drawing.Point(48, 12);
			this.textBox_File.Name = "textBox_File";
			this.textBox_File.Size = new System.Drawing.Size(236, 13);
			this.textBox_File.TabIndex = 3;
			this.textBox_File.Text = "Nome File";
			// 
			// textBox_Triangulation
			// 
			this.textBox_Triangulation.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_Triangulation.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_Triangulation.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textBox_Triangulation.Location = new System.Drawing.Point(11, 36);
			this.textBox_Triangulation.Name = "textBox_Triangulation";
			this.textBox_Triangulation.Size = new System.Drawing.Size(273, 13);
			this.textBox_Triangulation.TabIndex = 6;
			this.textBox_Triangulation.Text = "Triangolazione in corso!...";
			// 
			// progressBar_Tool
			// 
			this.progressBar_Tool.BackColor = System.Drawing.Color.Silver;
			this.progressBar_Tool.Location = new System.Drawing.Point(12, 60);
			this.progressBar_Tool.Maximum = 100;
			this.progressBar_Tool.Name = "progressBar_Tool";
			this.progressBar_Tool.Size = new System.Drawing.Size(272, 19);
			this.progressBar_Tool.Step = 1;
			this.progressBar_Tool.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBar_Tool.TabIndex = 13;
			// 
			// progressBar_Timer
			// 
			this.progressBar_Timer.Tick += new System.EventHandler(this.progressBar_TimerAdvance);
			// 
			// CTriangulatorThreadForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(294, 132);
			this.ControlBox = false;
			this.Controls.Add(this.progressBar_Tool);
			this.Controls.Add(this.textBox_File);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBox_Triangulation);
			this.Controls.Add(this.button_StopThread);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Location = new System.Drawing.Point(150, 150);
			this.Name = "CTriangulatorThreadForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Triangolazione Nuvole Punti";
			this.TopMost = true;
			this.Closed += new System.EventHandler(this.CTriangulatorThreadForm_Closed);
			this.Load += new System.EventHandler(this.TriangulationDialogInterface_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		public CTriangulatorThreadForm()
		{
			// The dictionary must exist before StringTraduction runs, and the controls must exist
			// too, so the order is dictionary, InitializeComponent, translation.
			diz=IDizionarioFactoryMgd.getFactory().getDizionario("PointCloudInterface.dll");

			InitializeComponent();

			this.StringTraduction();
		}

		public CTriangulatorThreadForm(string selModel, ArrayList indexList)
		{
			diz = IDizionarioFactoryMgd.getFactory().getDizionario("PointCloudInterface.dll");

			InitializeComponent();

			this.StringTraduction();

			modelName = selModel;
			nameSelList = indexList;
		}

		~CTriangulatorThreadForm()
		{}

		// X Dizionario
		private void StringTraduction()
		{
			// Each lookup key is the same text the designer assigned, so untranslated keys still
			// read sensibly.
			button_StopThread.Text = (diz.TrMsg("Annulla"));
			this.textBox_File.Text = (diz.TrMsg("Nome File"));
			this.textBox_Triangulation.Text = (diz.TrMsg("Triangolazione in corso!..."));
			this.Text = (diz.TrMsg("Triangolazione Nuvole Punti"));
		}

        /// <summary>
        ///	Function to launch the triangulation
        /// </summary>
		private void TriangulationDialogInterface_Load(object sender, System.EventArgs e)
		{
            triangulatorThread = new PointCloudTriangulatorThread.CTriangulatorThread();

            // Publishes this form in the shared static slot while the run is active; the Closed
            // handler resets it to null.
            CRunningFormReference.triangulatorThreadForm = this;

            if (CRunningFormReference.loaderForm != null)
			{
                CRunningFormReference.loaderForm.ControlAbilitation(false);
            }
                            
            if (CRunningFormReference.triangulatorForm != null)
			{
                CRunningFormReference.triangulatorForm.ControlAbilitation(false);
            }

			// Replaces the translated "Nome File" placeholder with the model being triangulated.
			textBox_File.Text = modelName;
			textBox_Triangulation.Text = diz.TrMsg("Triangolazione in corso!...");

            triangulationProcess = new System.ComponentModel.BackgroundWorker();

			triangulationProcess.WorkerSupportsCancellation = true;
            triangulationProcess.DoWork += new System.ComponentModel.DoWorkEventHandler(this.HeavyWorker);
            triangulationProcess.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.HeavyWorkerCompleted);
            
			// HeavyWorker runs on a pool thread; because the worker is started from the UI thread,
			// HeavyWorkerCompleted is raised back on the UI thread.
			triangulationProcess.RunWorkerAsync();

			// The designer sets no Interval, so the default of 100 ms applies: with Step 1 and
			// Maximum 100, one full sweep takes about 10 seconds.
			progressBar_Timer.Start();
		}

		/// <summary>
		/// Method to notify the main program that the triangulation is not running anymore.
		/// </summary>
		private void CTriangulatorThreadForm_Closed(object sender, System.EventArgs e)
		{
            CRunningFormReference.triangulatorThreadForm = null;

            if (CRunningFormReference.loaderForm != null)
			{
                CRunningFormReference.loaderForm.ControlAbilitation(true);
            }

            if (CRunningFormReference.triangulatorForm != null)
			{
                CRunningFormReference.triangulatorForm.ControlAbilitation(true);
            }
		}

        /// <summary>
        ///	Method launched by the STOP Button
        /// </summary>
		private void button_StopThread_Click(object sender, System.EventArgs e)
		{
			// Stopped first so a later tick cannot move the bar away from the full value set
			// below.
			progressBar_Timer.Stop();

			// Property names are matched ignoring case, so "enabled" reaches Enabled.
			this.SetControlProperty( button_StopThread, "enabled", false );
			this.SetControlProperty( textBox_Triangulation, "text", diz.TrMsg("Triangolazione in sospensione!...") );
            this.SetControlProperty( progressBar_Tool, "value", progressBar_Tool.Maximum );

			// Cancellation is only a flag. HeavyWorker checks it after TriangulateSelectionMgd
			// returns, so the running triangulation is not interrupted.
			if (triangulationProcess.IsBusy)
			{
			    triangulationProcess.CancelAsync();
            }
		}

		/// <summary>
		/// Method to advance the "progressBar_Tool" 
		/// </summary>
		private void progressBar_TimerAdvance(object sender, System.EventArgs e)
		{
			// The bar loops as an activity indicator, not real progress: at 99 a step reaches 100,
			// and the next tick resets it to Minimum.
			if (progressBar_Tool.Value < progressBar_Tool.Maximum)
			{
                progressBar_Tool.PerformStep();
            }
            else
            {
                progressBar_Tool.Value = progressBar_Tool.Minimum;
            }
		}

		/// <summary>
		/// This method is used to set the input property of a given control.
		/// </summary>
		private void SetControlProperty(System.Windows.Forms.Control oControl, string propName, object propValue)
		{
			// On a non-UI thread the call re-enters itself through Invoke on the control's thread
			// and blocks until the set has finished.
			if (oControl.InvokeRequired)
			{
				SetControlPropertyCallback d = new SetControlPropertyCallback(SetControlProperty);
				oControl.Invoke(d, new object[] { oControl, propName, propValue });
			}
			else
			{
				System.Type t = oControl.GetType();	
				
				// Only the first property whose name matches is set. If no name matches, nothing
				// happens, and a value of the wrong type makes SetValue throw.
				foreach(System.Reflection.PropertyInfo pi in t.GetProperties())
				{
					if(pi.Name.ToUpper() == propName.ToUpper())
					{
						pi.SetValue(oControl, propValue, null);
						break;
					}
				}
			}
		}

		/// <summary>
		/// This method is used to close the input form.
		/// </summary>
		private void CloseForm(System.Windows.Forms.Form oForm)
		{
			// Same marshalling pattern as SetControlProperty, so closing from the worker thread is
			// routed to the form's thread.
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
        ///	Eventhandler used to launch the triangulation
        /// </summary>
        private void HeavyWorker(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // A blocking call on the worker thread; an exception thrown here reaches the
            // completion handler as e.Error.
            triangulatorThread.TriangulateSelectionMgd(modelName, nameSelList);
            
            // If the STOP signal is sent
            if (triangulationProcess.CancellationPending)
            {
                // Setting e.Cancel makes the completion event report Cancelled as true.
                e.Cancel = true;
            }
        }

        /// <summary>
        ///	Eventhandler used to finalize the launch of the triangulation
        /// </summary>
        private void HeavyWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            bool Cancelled = e.Cancelled;
            progressBar_Timer.Stop();
            button_StopThread.Visible = false;
            button_StopThread.Enabled = false;
            progressBar_Tool.Value = progressBar_Tool.Maximum;

            (sender as System.ComponentModel.BackgroundWorker).RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(this.HeavyWorkerCompleted);
            (sender as System.ComponentModel.BackgroundWorker).DoWork -= new System.ComponentModel.DoWorkEventHandler(this.HeavyWorker);
            // Removing the Tick handler keeps any stray tick from moving the full bar.
            this.progressBar_Timer.Tick -= new System.EventHandler(this.progressBar_TimerAdvance);

            // The triangulation call threw on the worker thread
            if (e.Error != null)
            {
                // Error is tested before Cancelled, so a failed run only shows the message and
                // closes, without calling Terminating or DestroyTriangulateSelectionMgd.
                System.Windows.Forms.MessageBox.Show(e.Error.Message, diz.TrMsg("Triangolazioni"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                this.CloseForm(this);
            }
            // The process has been stopped in an abnormal way
            else if (Cancelled == true)
            {
                this.Terminating(FormCloseType.ABORT_CLOSE);
            }
            // The process has been stopped in an normal way
            else
            {
                this.Terminating(FormCloseType.NORMAL_CLOSE);
            }
        }

        /// <summary>
        ///	Method used to close the process of the triangulation
        /// </summary>
        private void Terminating(FormCloseType closeType)
        {
            string msg = "";
            System.Windows.Forms.MessageBoxButtons bottons = System.Windows.Forms.MessageBoxButtons.OK;

            switch (closeType)
            {
                case FormCloseType.NORMAL_CLOSE:
                    // For a ProgressBar, "text" resolves to its Text property through the
                    // reflection lookup.
                    SetControlProperty( progressBar_Tool, "text", diz.TrMsg("Triangolazione terminata!") );
                    SetControlProperty( progressBar_Tool, "value", progressBar_Tool.Maximum );

                    string text = diz.TrMsg("Triangolazione terminata!");

                    msg = diz.TrMsg("Triangolazioni");
                    System.Windows.Forms.MessageBox.Show(text, msg, bottons, System.Windows.Forms.MessageBoxIcon.Exclamation);

                    break;
                case FormCloseType.ABORT_CLOSE:
                    // Passes the same model name and selection used for the run; no message is
                    // shown on this path.
                    triangulatorThread.DestroyTriangulateSelectionMgd(modelName, nameSelList);
                    break;
            }

            // Both close types end here, which raises Closed and restores the other forms.
            this.CloseForm(this);
        }
    }
}
