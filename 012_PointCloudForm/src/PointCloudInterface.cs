/*
 * Two dialogs for point-cloud work. The first runs the altimetric analysis on one worker thread
 * while a second thread steps a progress bar. Every change to a control from those threads goes
 * through Invoke, and a shared termination routine reports the result and closes the form. While
 * it is open, the loader and triangulator forms registered in CRunningFormReference are disabled,
 * and they are re-enabled when it closes. The second dialog fills a grid with each layer's name,
 * state, colour and linetype from the CAD table utilities, and on OK returns the name in the
 * current row.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Quatania.GenericForms; // for progressform
using Quatania.CDFoundationMix;
using Quatania.GenericDatoMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CADFactoryMgd;
using Quatania.CDTranslatorMgd;
using PointCloudForm;
using PointCloudManager;
using PointCloudIsocurveThread;

namespace PointCloudForm
{
	#region IsocurveThreadForm
	/// <summary>
	/// Summary description for IsocurveThreadForm.
	/// </summary>
	public class CIsoThreadForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Created in the Load handler, not in the constructor, so the curves thread can run only
		/// after the form has loaded.
		/// </summary>
		private PointCloudIsocurveThread.CIsocurveThread _creaisocurvesThread;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// These delegates let each helper re-invoke itself on the UI thread when it is called from
		/// a worker thread.
		/// </summary>
		delegate void CloseFormCallback(Form oForm);
		delegate void SetControlPropertyCallback(Control oControl, string propName, object propValue);
		delegate void SetProgressBarCallback(Control oControl);

		/// <summary>
		/// Chooses the message, the buttons and whether threads are interrupted in Terminating.
		/// </summary>
		private enum FormCloseType
		{
			NORMAL_CLOSE = 0,
			ABORT_CLOSE,
			NORESULT_CLOSE
		};

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox_File;
		private System.Windows.Forms.ProgressBar progressBar_curve;
		private System.Windows.Forms.Button button_StopThread;
		private System.Windows.Forms.TextBox textBox_curves;
		/// <summary>
		/// Shown in the file text box on load and passed to CreateIsoCurves as the model.
		/// </summary>
		private string _modelName;
		private List<CDColorRangeMgd> _colorList = new List<CDColorRangeMgd>();			

		private string _selectionName;
		private string _layname;
		private double _minelev;
		private double _maxelev;
		private double _equidist;
		/// <summary>
		/// This value and the fields below are passed unchanged to CreateIsoCurves, in the order
		/// they are declared.
		/// </summary>
		private int _draw_isocurve;
		//Analisi altimetrica con passo variabile
		private int _draw_curveA;
		private int _passo_curveA;

		private int _draw_curveB;
		private int _passo_curveB;

		private int _draw_isocolor_pts;

		//Disegno legenda
		private Point3DMgd _legend_pt;

		/// <summary>
		/// Both threads are started in the Load handler, and Terminating interrupts them.
		/// </summary>
		private Thread _curvesThread;
		private Thread _progressThread;
		/// <summary>
		/// Translation dictionary, and TrMsg is given the Italian text as its key.
		/// </summary>
		private IDizionarioMgd _diz;

		public string ModelName
		{
			get
			{
				return _modelName;
			}
			set
			{
				_modelName = value;
			}
		}

		/// <summary>
		/// Leaves every analysis parameter at its default and the colour list empty, and only
		/// ModelName can be set afterwards.
		/// </summary>
		public CIsoThreadForm()
		{
			IDizionarioFactoryMgd factoryDiz = IDizionarioFactoryMgd.getFactory();
			_diz=(IDizionarioMgd)factoryDiz.getDizionario("PointCloudInterface.dll");
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			StringTranslate();
		}

		public CIsoThreadForm(string selModel, string selectionName, string layname, double minelev, double maxelev, 
			double equidist, int isocurve_princ, int draw_curveA, int passo_curveA, int draw_curveB, int passo_curveB, 
			int isocolor_pts, List<CDColorRangeMgd> colors, Point3DMgd legend_pt)
		{
			// _diz must be loaded before StringTranslate, and InitializeComponent must create the
			// controls before StringTranslate writes to them.
			IDizionarioFactoryMgd factoryDiz = IDizionarioFactoryMgd.getFactory();
			_diz=(IDizionarioMgd)factoryDiz.getDizionario("PointCloudInterface.dll");
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			StringTranslate();
			_modelName = selModel;
			_selectionName = selectionName;
			_layname = layname;
			_minelev = minelev;
			_maxelev = maxelev;
			_equidist = equidist;
			_draw_isocurve = isocurve_princ;
			_draw_curveA=draw_curveA;
			_passo_curveA=passo_curveA;
			_draw_curveB=draw_curveB;
			_passo_curveB=passo_curveB;
			_draw_isocolor_pts = isocolor_pts;
			_legend_pt=legend_pt;
			// colors must not be null; an empty list gives no colour ranges.
			for (int cont = 0; cont < colors.Count; cont++)
			{
                // Each range is rebuilt as a new object with its Color, Max and Min, so the form's
                // list does not share range objects with the caller's list.
                CDColorRangeMgd c = new CDColorRangeMgd();
				c.Color = colors[cont].Color;
				c.Max = colors[cont].Max;
				c.Min = colors[cont].Min;
				_colorList.Add(c);
			}
		}
		/// <summary>
		/// Replaces the designer texts with their translations, using each designer text as the
		/// key.
		/// </summary>
		private void StringTranslate()
		{
			button_StopThread.Text=_diz.TrMsg("Annulla");
			textBox_File.Text=_diz.TrMsg("Nome File");
			textBox_curves.Text=_diz.TrMsg("Analisi altimetrica in corso!...");
			this.Text=_diz.TrMsg("Analisi altimetrica su Nuvole Punti");			
		}


		public void WorkerThread1()
		{
			// A false result from CreateIsoCurves is reported as "not executed" and not as an
			// error. The abort interrupts this thread: the interrupt comes in its next wait and
			// ends it without a report.
			try
			{
				if(_creaisocurvesThread.CreateIsoCurves(_modelName, _selectionName, _layname, _minelev, _maxelev, 
					_equidist, _draw_isocurve, _draw_curveA, _passo_curveA, _draw_curveB, _passo_curveB, _draw_isocolor_pts, _colorList, _legend_pt) == false)
				{
					// Terminating runs here on the curves thread, so its message box blocks this
					// thread and the form is closed through CloseForm's Invoke.
					Terminating(FormCloseType.NORESULT_CLOSE);
					return;
				}
				Terminating(FormCloseType.NORMAL_CLOSE);
			}
			catch (ThreadInterruptedException)
			{
			}
		}

		public void WorkerThread2()
		{
			// The loop ends when Terminating has set the bar to its Maximum, or when it interrupts
			// the thread: the interrupt comes in the next wait, the Invoke of SetProgressBar.
			try
			{
				// SetProgressBar wraps the value back to 0 when it reaches Maximum, so only the
				// value set by Terminating ends this loop.
				while(progressBar_curve.Value != progressBar_curve.Maximum)
				{
					// An empty count loop spaces the steps apart, and how long it takes depends on
					// CPU speed.
					for(int cont=0; cont < 10000000; cont++)
					{
					}
					SetProgressBar(progressBar_curve);
				}
			}
			catch (ThreadInterruptedException)
			{
			}
		}

		private void SetProgressBar(Control oControl)
		{
			// From the progress thread this goes through Invoke, which blocks that thread until
			// the UI thread has run the step.
			if(oControl.InvokeRequired == true)
			{
				SetProgressBarCallback d = new SetProgressBarCallback(SetProgressBar);
				oControl.Invoke( d, new object[] {oControl} );
			}
			else if((oControl as ProgressBar).Value != (oControl as ProgressBar).Maximum)
			{
				(oControl as ProgressBar).PerformStep();
				// With Maximum 1000 and Step 1 the bar cycles 0 to 1000 and restarts, so it shows
				// activity rather than real progress. A bar that Terminating set to Maximum stays there.
				if((oControl as ProgressBar).Value == (oControl as ProgressBar).Maximum)
				{
					(oControl as ProgressBar).Value = 0;
				}
			}
		}

		private void SetControlProperty(Control oControl, string propName, object propValue)
		{
			if(oControl.InvokeRequired == true)
			{
				SetControlPropertyCallback d = new SetControlPropertyCallback(SetControlProperty);
				oControl.Invoke( d, new object[] {oControl, propName, propValue} );
			}
			else
			{
				// Public properties are matched by name without regard to case, so "value" matches
				// Value, and the first match is set. If no name matches, nothing changes.
				System.Reflection.PropertyInfo[] o = oControl.GetType().GetProperties();
				foreach(System.Reflection.PropertyInfo item in o)
				{
					if(item.Name.ToUpper() == propName.ToUpper())
					{
						item.SetValue(oControl, propValue, null);
						break;
					}
				}
			}
		}

		private void CloseForm(Form oForm)
		{
			// Terminating and CloseDialog can run off the UI thread, so the close is marshalled to
			// the thread that owns the form.
			if(oForm.InvokeRequired == true)
			{
				CloseFormCallback d = new CloseFormCallback(CloseForm);
				oForm.Invoke( d, new object[] {oForm} );
			}
			else
			{
				oForm.Close();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The component container is released only on an explicit Dispose, and only if it was
			// assigned.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			this.label1 = new System.Windows.Forms.Label();
			this.textBox_File = new System.Windows.Forms.TextBox();
			this.progressBar_curve = new System.Windows.Forms.ProgressBar();
			this.button_StopThread = new System.Windows.Forms.Button();
			this.textBox_curves = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "File:";
			// 
			// textBox_File
			// 
			this.textBox_File.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_File.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_File.Location = new System.Drawing.Point(64, 15);
			this.textBox_File.Margin = new System.Windows.Forms.Padding(4);
			this.textBox_File.Name = "textBox_File";
			this.textBox_File.Size = new System.Drawing.Size(309, 15);
			this.textBox_File.TabIndex = 1;
			this.textBox_File.Text = "Nome File";
			// 
			// progressBar_curve
			// 
			this.progressBar_curve.Location = new System.Drawing.Point(16, 74);
			this.progressBar_curve.Margin = new System.Windows.Forms.Padding(4);
			this.progressBar_curve.Maximum = 1000;
			this.progressBar_curve.Name = "progressBar_curve";
			this.progressBar_curve.Size = new System.Drawing.Size(364, 20);
			this.progressBar_curve.Step = 1;
			this.progressBar_curve.TabIndex = 3;
			// 
			// button_StopThread
			// 
			this.button_StopThread.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_StopThread.Location = new System.Drawing.Point(147, 118);
			this.button_StopThread.Margin = new System.Windows.Forms.Padding(4);
			this.button_StopThread.Name = "button_StopThread";
			this.button_StopThread.Size = new System.Drawing.Size(100, 28);
			this.button_StopThread.TabIndex = 4;
			this.button_StopThread.Text = "Annulla";
			this.button_StopThread.UseVisualStyleBackColor = true;
			this.button_StopThread.Click += new System.EventHandler(this.button_StopThread_Click);
			// 
			// textBox_curves
			// 
			this.textBox_curves.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_curves.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_curves.Location = new System.Drawing.Point(15, 44);
			this.textBox_curves.Margin = new System.Windows.Forms.Padding(4);
			this.textBox_curves.Name = "textBox_curves";
			this.textBox_curves.Size = new System.Drawing.Size(364, 15);
			this.textBox_curves.TabIndex = 5;
			this.textBox_curves.Text = "Analisi altimetrica in corso!...";
			// 
			// CIsoThreadForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.button_StopThread;
			this.ClientSize = new System.Drawing.Size(397, 160);
			this.Controls.Add(this.textBox_curves);
			this.Controls.Add(this.button_StopThread);
			this.Controls.Add(this.progressBar_curve);
			this.Controls.Add(this.textBox_File);
			this.Controls.Add(this.label1);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "CIsoThreadForm";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Analisi altimetrica su Nuvole Punti";
			this.TopMost = true;
			this.Closed += new System.EventHandler(this.CIsoThreadForm_Closed);
			this.Load += new System.EventHandler(this.IsoCurvesDialogInterface_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void IsoCurvesDialogInterface_Load(object sender, System.EventArgs e)
		{
			_creaisocurvesThread = new PointCloudIsocurveThread.CIsocurveThread();
			// Registers this form as the running one. The Closed handler clears the registration.
			CRunningFormReference.isocurveThreadForm = this;

			// Hidden button and bar plus a height of 100 leave only the label and the two text
			// boxes visible.
			button_StopThread.Visible = false;
			progressBar_curve.Visible = false;
			Size oSize = this.Size;
			oSize.Height = 100;
			this.Size = oSize;

			// The other running forms are disabled for as long as this form is open.
			if (CRunningFormReference.loaderForm != null)
				CRunningFormReference.loaderForm.ControlAbilitation(false);
			if (CRunningFormReference.triangulatorForm != null)
				CRunningFormReference.triangulatorForm.ControlAbilitation(false);

			// Overwrites the translated placeholder set in the constructor with the model name.
			textBox_File.Text = _modelName;
			textBox_curves.Text=_diz.TrMsg("Analisi altimetrica in corso!...");

			// The curves run on one thread and the bar steps on another; Terminating ends both.
			_curvesThread = new Thread(new ThreadStart(WorkerThread1));
			_progressThread = new Thread(new ThreadStart(WorkerThread2));
			_curvesThread.Start();
			_progressThread.Start();
		}

		/// <summary>
		/// Undoes what the Load handler did: it clears the registration and re-enables the other
		/// forms.
		/// </summary>
		private void CIsoThreadForm_Closed(object sender, System.EventArgs e)
		{
			CRunningFormReference.isocurveThreadForm = null;
			if (CRunningFormReference.loaderForm != null)
				CRunningFormReference.loaderForm.ControlAbilitation(true);
			if (CRunningFormReference.triangulatorForm != null)
				CRunningFormReference.triangulatorForm.ControlAbilitation(true);
		}

		/// <summary>
		/// NORMAL_CLOSE and NORESULT_CLOSE arrive from the curves thread, and ABORT_CLOSE arrives
		/// from the UI thread. The form closes only when the message box returns OK, so Cancel on
		/// the abort question leaves both threads running.
		/// </summary>
		private void Terminating(FormCloseType closeType)
		{
			string message = "";
			string caption = "";
			DialogResult dr = DialogResult.None;
			MessageBoxButtons mbb = MessageBoxButtons.OK;

			switch(closeType)
			{
				case FormCloseType.NORMAL_CLOSE:
					// The bar set to Maximum stays there: SetProgressBar steps it no more, and the
					// progress thread ends.
					_progressThread.Interrupt();
					SetControlProperty(progressBar_curve, "text", _diz.TrMsg("Analisi altimetrica terminata!"));
					// A value equal to Maximum also makes WorkerThread2's loop condition false.
					SetControlProperty(progressBar_curve, "value", progressBar_curve.Maximum);
					message=_diz.TrMsg("Analisi altimetrica terminata!");
					caption= _diz.TrMsg("Analisi altimetrica");
					dr = MessageBox.Show(message, caption, mbb, MessageBoxIcon.Exclamation);
					break;
				case FormCloseType.NORESULT_CLOSE:
					_progressThread.Interrupt();
					SetControlProperty(progressBar_curve, "text",_diz.TrMsg("Analisi altimetrica non eseguita!"));
					SetControlProperty(progressBar_curve, "value", progressBar_curve.Maximum);
					message= _diz.TrMsg("Analisi altimetrica non eseguita!");
					caption= _diz.TrMsg("Analisi altimetrica");
					dr = MessageBox.Show(message, caption, mbb, MessageBoxIcon.Exclamation);
					break;
				case FormCloseType.ABORT_CLOSE:
					message=_diz.TrMsg("Sospendere la creazione dell'analisi altimetrica ?");
					caption=_diz.TrMsg("Analisi altimetrica");
					mbb = MessageBoxButtons.OKCancel;
					dr = MessageBox.Show(message, caption, mbb, MessageBoxIcon.Exclamation);
					if(dr == DialogResult.OK)
					{
						// Disabled so that a second abort cannot start while the curves thread is
						// being waited for.
						SetControlProperty(button_StopThread, "enabled", false);
						SetControlProperty(textBox_curves, "text",_diz.TrMsg("Creazione analisi in sospensione!..."));
						// The value is set to Maximum before the interrupt, so the progress loop
						// ends even if the interrupt finds no wait.
						SetControlProperty(progressBar_curve, "value", progressBar_curve.Maximum);
						_progressThread.Interrupt();
					    // The UI thread waits until the curves thread has ended, serving its Invokes
					    // meanwhile, so CloseForm runs only after it.
					    _curvesThread.Interrupt();
					    while(!_curvesThread.Join(100)) Application.DoEvents();
					}
					break;
			}
			if(dr == DialogResult.OK)
			{
				CloseForm(this);
			}
		}

		/// <summary>
		/// Opens the OK/Cancel abort question in Terminating.
		/// </summary>
		private void button_StopThread_Click(object sender, System.EventArgs e)
		{
			Terminating(FormCloseType.ABORT_CLOSE);
		}

		/// <summary>
		/// Shows the same messages as the NORMAL_CLOSE and NORESULT_CLOSE branches of Terminating,
		/// chosen by ret, but interrupts neither thread. Every control change and the close go
		/// through Invoke, so it can be called from any thread.
		/// </summary>
		internal void CloseDialog(bool ret)
		{
			string message = "";
			string caption = "";
			DialogResult dr = DialogResult.None;
			MessageBoxButtons mbb = MessageBoxButtons.OK;

			if (ret)
			{
				SetControlProperty(progressBar_curve, "text",_diz.TrMsg("Analisi altimetrica terminata!"));
				SetControlProperty(progressBar_curve, "value", progressBar_curve.Maximum);
				message=_diz.TrMsg("Analisi altimetrica terminata!");
				caption= _diz.TrMsg("Analisi altimetrica");
				dr = MessageBox.Show(message, caption, mbb, MessageBoxIcon.Exclamation);
			}
			else
			{
				SetControlProperty(progressBar_curve, "text",_diz.TrMsg("Analisi altimetrica non eseguita!"));
				SetControlProperty(progressBar_curve, "value", progressBar_curve.Maximum);
				message= _diz.TrMsg("Analisi altimetrica non eseguita!");
				caption= _diz.TrMsg("Analisi altimetrica");
				dr = MessageBox.Show(message, caption, mbb, MessageBoxIcon.Exclamation);
			}
			if(dr == DialogResult.OK)
			{
				CloseForm(this);
			}
		}
	}
	#endregion
	
	#region SelectLayer
	/// <summary>
	/// Summary description for CLayerForm.
	/// </summary>
	public class PointCloud_LayerForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button button_ok;
		private System.Windows.Forms.Button button_cancel;
		private System.Windows.Forms.DataGridView dataGridView_layer;
		private System.Windows.Forms.DataGridViewTextBoxColumn col_name;
		private System.Windows.Forms.DataGridViewTextBoxColumn col_state;
		private System.Windows.Forms.DataGridViewTextBoxColumn col_color;
		private System.Windows.Forms.DataGridViewTextBoxColumn col_linetype;

		private string _selected_layer = "";
		/// <summary>
		/// Set by the OK click to the name in the first column of the current row, and left
		/// unchanged by Cancel.
		/// </summary>
		public string Selected_layer
		{
			get
			{
				return _selected_layer;
			}
			set 
			{
				_selected_layer = value;
			}
		}

		private IDizionarioMgd _diz;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// InitializeComponent runs first here because the column headers and the cancel text are
		/// translated from their designer texts. The OK text is left as it is.
		/// </summary>
		public PointCloud_LayerForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			IDizionarioFactoryMgd factoryDiz = IDizionarioFactoryMgd.getFactory();
			_diz=(IDizionarioMgd)factoryDiz.getDizionario("PointCloudInterface.dll");

			foreach (DataGridViewColumn column in dataGridView_layer.Columns)
				column.HeaderText = _diz.TrMsg(column.HeaderText);
			 button_cancel.Text=_diz.TrMsg(button_cancel.Text);

			CADFactory.GetGeneralUtils();
			ITableUtilsMgd tableUtils=CADFactory.GetTableUtils();
			
			//
			// Get all layers definition
			//
			CADDatoArrayMgd arLayerData=new CADDatoArrayMgd();
			// Fills arLayerData with table records, and the string of each one is then looked up
			// as a layer name.
			tableUtils.FindTableRecordsByNamePrefix(arLayerData, 10051,"",null);

			//
			// Select only: [0] name - [1] state - [2] color - [3] linetype attributes
			//
			CADDatoArrayMgd arLayerDataIn=new CADDatoArrayMgd();
			// GetDato fills these three requested attributes in order, and they are read back by
			// index: [0] into state, [1] into colour and [2] into linetype.
			arLayerDataIn.Add(10207);
			arLayerDataIn.Add(62);
			arLayerDataIn.Add(6);
			for (int i=0; i < arLayerData.GetCount(); i++)
			{
				ILayerIDMgd layerID;
				tableUtils.FindLayerByName(out layerID, arLayerData[i].GetStringa(), null);
				// The row is added before the lookup is checked, so a name whose layer is not
				// found leaves an empty row.
				int rowIndex=dataGridView_layer.Rows.Add();
				DataGridViewRow currentRow = dataGridView_layer.Rows[rowIndex];
				if (layerID!=null)
				{
					currentRow.Cells[0].Value=arLayerData[i].GetStringa();
					// Cells 1 to 3 are filled only when GetDato returns 0x001, and otherwise the
					// row shows just the name.
					if (layerID.GetDato(arLayerDataIn)==0x001)
					{
						int state=arLayerDataIn[0].GetIntero();
						string stateStr="";
						// State 0 shows "On" and any other value shows "Off", so 1 gives "Off".
						if (state==0)
							stateStr="On";
						else
							stateStr="Off";
						currentRow.Cells[1].Value=stateStr;
						currentRow.Cells[2].Value=arLayerDataIn[1].GetIntero().ToString();
						currentRow.Cells[3].Value=arLayerDataIn[2].GetStringa();
					}
				}
			}
			// set first row as selected ...
			if (dataGridView_layer.RowCount > 0)
				dataGridView_layer.Rows[0].Selected=true;
		}

		/// <summary>
		/// Sets the dialog result first, then copies the name in column 0 of the current row into
		/// _selected_layer for the caller to read.
		/// </summary>
		private void button_ok_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			// eval row index ... 
			string toSelect=dataGridView_layer.Rows[dataGridView_layer.CurrentRow.Index].Cells[0].Value.ToString();
			_selected_layer=toSelect;
		}

		/// <summary>
		/// Leaves Selected_layer at whatever value it already had.
		/// </summary>
		private void button_cancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PointCloud_LayerForm));
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.dataGridView_layer = new System.Windows.Forms.DataGridView();
            this.col_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_state = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_color = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_linetype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_layer)).BeginInit();
            this.SuspendLayout();
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(109, 220);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(66, 23);
            this.button_ok.TabIndex = 0;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(189, 220);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(66, 23);
            this.button_cancel.TabIndex = 1;
            this.button_cancel.Text = "Annulla";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // dataGridView_layer
            // 
            this.dataGridView_layer.AllowUserToAddRows = false;
            this.dataGridView_layer.AllowUserToDeleteRows = false;
            this.dataGridView_layer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_layer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_name,
            this.col_state,
            this.col_color,
            this.col_linetype});
            this.dataGridView_layer.Location = new System.Drawing.Point(18, 29);
            this.dataGridView_layer.Name = "dataGridView_layer";
            this.dataGridView_layer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_layer.Size = new System.Drawing.Size(322, 173);
            this.dataGridView_layer.TabIndex = 3;
            // 
            // col_name
            // 
            this.col_name.HeaderText = "Nome";
            this.col_name.Name = "col_name";
            this.col_name.ReadOnly = true;
            this.col_name.Width = 120;
            // 
            // col_state
            // 
            this.col_state.HeaderText = "Stato";
            this.col_state.Name = "col_state";
            this.col_state.ReadOnly = true;
            this.col_state.Width = 40;
            // 
            // col_color
            // 
            this.col_color.HeaderText = "Colore";
            this.col_color.Name = "col_color";
            this.col_color.ReadOnly = true;
            this.col_color.Width = 40;
            // 
            // col_linetype
            // 
            this.col_linetype.HeaderText = "Tipo linea";
            this.col_linetype.Name = "col_linetype";
            this.col_linetype.ReadOnly = true;
            this.col_linetype.Width = 80;
            // 
            // PointCloud_LayerForm
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(365, 266);
            this.Controls.Add(this.dataGridView_layer);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PointCloud_LayerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Layer";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_layer)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
	#endregion
}
