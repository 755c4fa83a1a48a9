/*
 * Dialog that runs one of five conversions between the CAD drawing and binary point-cloud (.bpc)
 * files: DTM or points to cloud, cloud to DTM or points, and cloud to cloud. The radio buttons
 * drive radioButtonAction, which enables the input, output and filter groups and relabels the OK
 * button for the chosen mode. The browse buttons fill the read-only path boxes and remember the
 * last paths in static fields. The real work runs in the FormClosing handler. When the dialog
 * closes with OK, that handler checks the grid size and paths, hides the form, calls CSelector
 * with a numeric mode and reports the result.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CADFactoryMgd;
using Quatania.GenericDatoMgd;

namespace PointCloudForm
{
    /// <summary>
    /// Form for converting between DTM, points and point cloud files
    /// </summary>
	public class DTMPCL_ConvertionForm : System.Windows.Forms.Form {

		/// <summary>
		/// Handle of the host process's main window, read in the Load handler; the user32 wrappers
		/// below activate, focus or enable that window.
		/// </summary>
		private nint _CADWindowHandle;
		/// <summary>
		/// Static, so it outlives each dialog; it is reloaded from the user settings on every open
		/// and passed as the third argument of every DTM_to_PointCloud_Model call.
		/// </summary>
		private static bool checkSaveRamDTMPCL = true;
		/// <summary>
		/// Last chosen input and output paths, static so that a new dialog reopens with the
		/// previous selection; they are set only when a browse dialog returns OK.
		/// </summary>
		private static string lastPathIN = "";
		private static string lastPathOUT = "";

		/// <summary>
		/// Performs all conversions; it is created in MyIntialize and called only from the
		/// FormClosing handler.
		/// </summary>
		private PointCloudSelector.CSelector selector;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBoxFileIN;
		private System.Windows.Forms.GroupBox groupBoxFileOUT;
		private System.Windows.Forms.GroupBox gb_filtro;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton DTM2PCL_Export;
		private System.Windows.Forms.RadioButton PCL2DTM_Import;
		private System.Windows.Forms.RadioButton PCL2POINT_Import;
		private System.Windows.Forms.RadioButton POINT2PCL_Export;
		private System.Windows.Forms.RadioButton PCL2PCL;
		private System.Windows.Forms.Button buttonSfogliaFileIN;
		private System.Windows.Forms.Button buttonSfogliaFileOUT;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonAnnulla;
		private System.Windows.Forms.TextBox tb_grid;
		private System.Windows.Forms.TextBox textBoxPathImport;
		private System.Windows.Forms.TextBox textBoxPathExport;
		private System.Windows.Forms.CheckBox ck_grid;
        private CheckBox onlyPointsCheckBox;

        /// <summary>
        /// Translator for the interface; every caption and message passes its Italian text through
        /// TrMsg.
        /// </summary>
        IDizionarioMgd diz = IDizionarioFactoryMgd.getFactory().getDizionario("PointCloudInterface.dll");

        /// <summary>The command cd_dtmpcl: the conversions, once the product's licence is accepted.</summary>
        public static void Start()
        {
            // Returns without showing the dialog when the general utilities report that the
            // environment is not initialised.
            if (!CADFactory.GetGeneralUtils().IsCDInizializzato())
                return;
            // Modal: ShowDialog returns only after the FormClosing handler has run the chosen
            // conversion.
            new DTMPCL_ConvertionForm().ShowDialog();
        }

        public DTMPCL_ConvertionForm()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because it reads and changes the controls created
			// there.
			MyIntialize();
		}

		private void MyIntialize()
		{
			selector = new PointCloudSelector.CSelector();

			//setto lo stato iniziale del form
			PCL2POINT_Import.Checked = true;
			// Applies the default mode: the input and filter groups are enabled and the output
			// group is disabled.
			radioButtonAction();
			buttonOK.Enabled = true;
			ck_grid.Checked = false;
			tb_grid.Enabled = false;

			// Overwrites the static default with the persisted setting each time a dialog is
			// created.
			checkSaveRamDTMPCL = Properties.Settings.Default.checkSaveRamDTMPCL;
			textBoxPathImport.Text = lastPathIN;
			textBoxPathExport.Text = lastPathOUT;

			PCL2POINT_Import.CheckedChanged += new System.EventHandler(PCL2POINT_Import_CheckedChanged);

            TraduciStringhe();

			// The Load handler sets this back to false once the form is shown.
			TopMost = true;
		}

		/// <summary>
		/// Replaces the designer captions of the form, radio buttons, browse and cancel buttons,
		/// check box and group boxes with their translations.
		/// </summary>
		private void TraduciStringhe()
		{
            this.Text = diz.TrMsg(this.Text);
            DTM2PCL_Export.Text = diz.TrMsg(DTM2PCL_Export.Text);
            PCL2DTM_Import.Text = diz.TrMsg(PCL2DTM_Import.Text);
            PCL2POINT_Import.Text = diz.TrMsg(PCL2POINT_Import.Text);
            PCL2PCL.Text = diz.TrMsg(PCL2PCL.Text);
            POINT2PCL_Export.Text = diz.TrMsg(POINT2PCL_Export.Text);

            buttonSfogliaFileIN.Text = diz.TrMsg(buttonSfogliaFileIN.Text);
            buttonSfogliaFileOUT.Text = diz.TrMsg(buttonSfogliaFileOUT.Text);
            buttonAnnulla.Text = diz.TrMsg(buttonAnnulla.Text);

            groupBox2.Text = diz.TrMsg(groupBox2.Text);
            gb_filtro.Text = diz.TrMsg(gb_filtro.Text);
            ck_grid.Text = diz.TrMsg(ck_grid.Text);
            groupBoxFileIN.Text = diz.TrMsg(groupBoxFileIN.Text);
        }

		private void radioButtonAction()
		{
            // Solo punti matters only for cloud-to-cloud without a grid, because the grid branch
            // in FormClosing ignores it.
            onlyPointsCheckBox.Enabled = PCL2PCL.Checked && !ck_grid.Checked;
            // Only one branch runs, since the radio buttons share groupBox2 and exclude each
            // other. The export modes read no input file, the import modes write no output file,
            // and cloud-to-cloud needs both.
            if (DTM2PCL_Export.Checked)
			{
				groupBoxFileIN.Enabled = false;
				gb_filtro.Text = "";

				groupBoxFileIN.Text = "";
				groupBoxFileOUT.Enabled = true;
				groupBoxFileOUT.Text = diz.TrMsg("Scegliere un file per l'esportazione del DTM");
				buttonOK.Text = diz.TrMsg("Seleziona DTM...");

				// The grid filter applies only to the point import and cloud-to-cloud modes.
				gb_filtro.Enabled = false;
			}
			else if (POINT2PCL_Export.Checked)
			{
				groupBoxFileIN.Enabled = false;
				gb_filtro.Text = "";

				groupBoxFileIN.Text = "";
				groupBoxFileOUT.Enabled = true;
				groupBoxFileOUT.Text = diz.TrMsg("Scegliere un file per l'esportazione dei PUNTI");
				buttonOK.Text = diz.TrMsg("Seleziona PUNTI...");

				gb_filtro.Enabled = false;
			}
			else if (PCL2DTM_Import.Checked)
			{
				groupBoxFileOUT.Enabled = false;
				groupBoxFileOUT.Text = "";

				groupBoxFileIN.Enabled = true;
				groupBoxFileIN.Text = diz.TrMsg("Scegliere un file per l'importazione del DTM");
				buttonOK.Text = diz.TrMsg("Importa DTM interno a polilinea");

				gb_filtro.Enabled = false;
			}
			else if (PCL2POINT_Import.Checked)
			{
				groupBoxFileIN.Enabled = true;
				groupBoxFileOUT.Enabled = false;
				groupBoxFileOUT.Text = "";

				gb_filtro.Text = diz.TrMsg("Opzioni di importazione");
				groupBoxFileIN.Text = diz.TrMsg("Scegliere un file per l'importazione dei PUNTI");
				buttonOK.Text = diz.TrMsg("Importa PUNTI interni a polilinea");

				gb_filtro.Enabled = true;
			}
			else if (PCL2PCL.Checked)
			{
				groupBoxFileIN.Enabled = true;
				groupBoxFileOUT.Enabled = true;

				gb_filtro.Enabled = true;
				gb_filtro.Text = "";

				groupBoxFileIN.Text = diz.TrMsg("Scegliere un file per l'importazione dei PUNTI");
				groupBoxFileOUT.Text = diz.TrMsg("Scegliere un file per l'esportazione dei PUNTI");

				buttonOK.Text = diz.TrMsg("Esporta PUNTI interni a polilinea");
			}
		}

		/// <summary>
		/// Also wired to POINT2PCL_Export in the designer; every mode handler just runs
		/// radioButtonAction again.
		/// </summary>
		private void DTM2PCL_Import_CheckedChanged(object sender, System.EventArgs e)
		{
			radioButtonAction();
		}

		private void POINT2PCL_Export_CheckedChanged(object sender, System.EventArgs e)
		{
			radioButtonAction();
		}

		private void PCL2DTM_Import_CheckedChanged(object sender, System.EventArgs e)
		{
			radioButtonAction();
		}

		private void PCL2POINT_Import_CheckedChanged(object sender, System.EventArgs e)
		{
			radioButtonAction();
		}

		private void PCL2PCL_IO_CheckedChanged(object sender, System.EventArgs e)
		{
			radioButtonAction();
		}

		private void buttonSfogliaFileIN_Click(object sender, System.EventArgs e)
		{
			// Input files are .bpc only, while the output dialog also offers .bpcz.
			if (PCL2DTM_Import.Checked ||
				PCL2POINT_Import.Checked ||
				PCL2PCL.Checked)
			{
				OpenFileDialog openFileDialog1 = new OpenFileDialog();
	
				openFileDialog1.Title = diz.TrMsg("Apri file bpc");
				openFileDialog1.Filter = @"bpc file (*.bpc)|*.bpc";
				openFileDialog1.RestoreDirectory = true;

				if ( openFileDialog1.ShowDialog() == DialogResult.OK )
				{
					this.textBoxPathImport.Text = openFileDialog1.FileName;

					// The paths are checked only when the form closes, not here.
					this.buttonOK.Enabled = true;//finestra di selezione file terminata

					// Kept for the next dialog opened in this process.
					lastPathIN = openFileDialog1.FileName;
				}
			}
		}

		private void buttonSfogliaFileOUT_Click(object sender, System.EventArgs e)
		{
			if (DTM2PCL_Export.Checked ||
				POINT2PCL_Export.Checked ||
				PCL2PCL.Checked)
			{
				SaveFileDialog saveFileDialog1 = new SaveFileDialog();
				
				saveFileDialog1.Title = diz.TrMsg("Salva DTM su file");
				saveFileDialog1.Filter = @"Binary Files (*.bpc)|*.bpc|Compressed Binary Files (*.bpcz)|*.bpcz";
				saveFileDialog1.RestoreDirectory = true;

				if ( saveFileDialog1.ShowDialog() == DialogResult.OK )
				{
					this.textBoxPathExport.Text = saveFileDialog1.FileName;

					this.buttonOK.Enabled = true;//finestra di selezione file terminata

					lastPathOUT = saveFileDialog1.FileName;
				}
			}
		}

		private void DTMPCL_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Stays -1 when the grid box is disabled or empty, and that value then reaches the
			// grid calls below.
			double gridFiltering = -1;
			// Only an OK close runs the conversion; any other result lets the form close
			// untouched.
			if(DialogResult == DialogResult.Cancel || DialogResult == DialogResult.None)
				return;
			//controllo sulla griglia di filtraggio
			if(tb_grid.Enabled==true && tb_grid.Text!="")
				if(!Double.TryParse(tb_grid.Text, out gridFiltering))
				{
					// A size that is not a number keeps the dialog open, with no message.
					e.Cancel = true;
					return;
				}
			//control sui file per import ed export
			if((DTM2PCL_Export.Checked || POINT2PCL_Export.Checked) && this.textBoxPathExport.Text=="")
			{
				System.Windows.Forms.MessageBox.Show(diz.TrMsg("Selezionare un file!"), "CIVIL Design");
				// Cancelling the close keeps the dialog open so the user can pick the missing
				// file.
				e.Cancel = true;
				return;
			}
			if((PCL2DTM_Import.Checked || PCL2POINT_Import.Checked) && this.textBoxPathImport.Text=="")
			{
				System.Windows.Forms.MessageBox.Show(diz.TrMsg("Selezionare un file!"), "CIVIL Design");
				e.Cancel = true;
				return;
			}
			if(PCL2PCL.Checked && (this.textBoxPathExport.Text=="" || this.textBoxPathImport.Text==""))
			{
				System.Windows.Forms.MessageBox.Show(diz.TrMsg("Selezionare un file!"), "CIVIL Design");
				e.Cancel = true;
				return;
			}

			// 1 is the success code checked after every selector call.
			int retVal = 1;
			string inFile = string.Empty;
			string outFile = string.Empty;
			string importPath = string.Empty;
			string outPath = string.Empty;
            string outFullPath = string.Empty;
            string outFileWithExt = string.Empty;

            // estraggo nomi e path per esportazione di nuvole
            if (textBoxPathImport.Text.Length > 0)
			{
				inFile = System.IO.Path.GetFileName(textBoxPathImport.Text);
				// Drops the last four characters, the ".bpc" extension, so "rilievo.bpc" gives
				// "rilievo"; the selector receives the name and the folder separately.
				inFile = inFile.Substring(0, inFile.Length - 4);
				// The folder, without a trailing separator: "C:\dati\rilievo.bpc" gives "C:\dati".
				importPath = System.IO.Path.GetDirectoryName(textBoxPathImport.Text);
			}

			if (textBoxPathExport.Text.Length > 0)
			{
				// Resolves a relative path against the current directory; the export calls take
				// this full path, while the model loader takes the name with extension and the
				// folder.
				outFullPath = System.IO.Path.GetFullPath(textBoxPathExport.Text);
				outFileWithExt = System.IO.Path.GetFileName(textBoxPathExport.Text);

				// Used below to find an in-memory model with the same name as the new file.
				outFile = System.IO.Path.GetFileNameWithoutExtension(textBoxPathExport.Text);
				outPath = System.IO.Path.GetDirectoryName(textBoxPathExport.Text);
			}

			if (PCL2PCL.Checked)
			{
				// Hidden before the long call; the form still closes afterwards because this path
				// never cancels the close.
				this.Hide();

				int exportMode;

                if (ck_grid.Checked)
				{
					// Mode 5, with the parsed grid side; the remaining numeric arguments are zero.
					retVal = selector.PointCloudBounded_2_PointCloudModel(inFile, importPath, outFullPath, outPath, 5, gridFiltering, 0, 0, 0);
				}
				else
				{
                    // Mode 6 when Solo punti is checked, otherwise 4; in both cases the grid
                    // argument is 0.
                    exportMode = onlyPointsCheckBox.Checked ? 6 : 4;
                    retVal = selector.PointCloudBounded_2_PointCloudModel(inFile, importPath, outFullPath, outPath, exportMode, 0, 0, 0, 0);
                }

				if (retVal==1)
				{
					String messageBoxText = diz.TrMsg("Esportazione terminata. Si vuole caricare il modello?");
					String caption = diz.TrMsg("Manager Modelli");
					MessageBoxButtons button = MessageBoxButtons.YesNo;
					DialogResult result = MessageBox.Show(messageBoxText, caption, button, MessageBoxIcon.Question);
					if(result == DialogResult.Yes)
					{
						bool loadModel = true;
						PointCloudLoader.CLoader loader = new PointCloudLoader.CLoader();
						// A null list leaves nothing to compare, and the load goes ahead.
						ArrayList list = loader.GetModelsInMemoryMgd();
						if (list != null)
						{
							foreach (PointCloudModel.CManagedModel pCl in list)
							{
								// Only the first model with the same name is examined; the loop
								// ends on either answer.
								if (pCl.Name==outFile)
								{
									messageBoxText = diz.TrMsg("Il modello verra' sovrascritto! Continuare?");
									caption = diz.TrMsg("Manager Modelli");
									button = MessageBoxButtons.YesNo;
									result = MessageBox.Show(messageBoxText, caption,button, MessageBoxIcon.Warning);
									if (result == DialogResult.Yes)
									{
										// The existing model is removed before the binary file is
										// inserted under the same name.
										loader.DestroyModelByNameMgd(pCl.Name);
										break;
									}
									else
									{
										loadModel = false;
										break;
									}
								}
							}
						}
						// Insertion uses the file name with its extension and the folder; a return
						// other than 1 shows no message.
						if (loadModel && loader.InsertModelFromBinaryMgd(outFileWithExt, outPath, false) == 1)
						{
							string[] messageLines = { diz.TrMsg("Modello caricato."), diz.TrMsg("Per disegnarlo, eseguire il comando CD_PCL"), diz.TrMsg("Selezionare il modello qui generato"), diz.TrMsg("e premere il pulsante disegna.") };
							caption = diz.TrMsg("Manager Modelli");
							button = System.Windows.Forms.MessageBoxButtons.OK;
							System.Windows.Forms.MessageBox.Show(string.Join(System.Environment.NewLine, messageLines), caption, button, System.Windows.Forms.MessageBoxIcon.Asterisk);
						}
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(diz.TrMsg("Esportazione non riuscita!"), "CIVIL Design");
				}
			}
			else if (DTM2PCL_Export.Checked || POINT2PCL_Export.Checked)
			{
				// Mode 0 for DTM2PCL_Export and -1 for POINT2PCL_Export; no input file is
				// involved.
				int exportMode = 0;
				if (POINT2PCL_Export.Checked)
				{
					exportMode = -1;
				}

				this.Hide();
				// The full output path goes where the import calls pass the bare file name; the
				// last argument is false here and true in the import calls.
				retVal = selector.DTM_to_PointCloud_Model(outFullPath, outPath, checkSaveRamDTMPCL, exportMode, 0, 0, 0, 0, false);//outPath = cartella in cui salvare il files pcl
				
				if(retVal==1)
					System.Windows.Forms.MessageBox.Show(diz.TrMsg("Esportazione terminata!"), "CIVIL Design");
				else
					System.Windows.Forms.MessageBox.Show(diz.TrMsg("Esportazione non riuscita!"), "CIVIL Design");
			}

			else
			{
				// All four values go to the selector as zero, and saveRamPCL2DTM is always true on
				// this path.
				double xEnn = 0.0, yEnn = 0.0, zEnn = 0.0, vEnn = 0.0;
				bool saveRamPCL2DTM = true;

				this.Hide();

				this.Cursor = Cursors.WaitCursor;

				// Mode 1 for the DTM import, 3 when the grid is checked (with its side as the
				// fifth argument), and 2 for a plain point import; all three read inFile from
				// importPath.
				if(PCL2DTM_Import.Checked)
					retVal = selector.DTM_to_PointCloud_Model(inFile, importPath, checkSaveRamDTMPCL, 1,
																xEnn, yEnn, zEnn, vEnn, saveRamPCL2DTM);//inFile = nome del file pcl da caricare e poi triangolare 
																										//importPath = cartella interna in cui c'è il files pcl
				else if(ck_grid.Checked)
					retVal = selector.DTM_to_PointCloud_Model(inFile, importPath, checkSaveRamDTMPCL, 3, gridFiltering,
																0, 0, 0, saveRamPCL2DTM);

				else
					retVal = selector.DTM_to_PointCloud_Model(inFile, importPath, checkSaveRamDTMPCL, 2,
																xEnn, yEnn, zEnn, vEnn, saveRamPCL2DTM);

				this.Cursor = Cursors.Default;
				// Only 1 and 0 are reported, and any other return closes the dialog silently; for
				// 0 the message depends on whether a DTM or points were requested.
				if(retVal==1)
					System.Windows.Forms.MessageBox.Show(diz.TrMsg("Importazione terminata!"), "CIVIL Design");
				else if(retVal==0)
				{
					if(PCL2DTM_Import.Checked)
						System.Windows.Forms.MessageBox.Show(diz.TrMsg("Il file bpc non contiene triangoli!"), "CIVIL Design");
					else
						System.Windows.Forms.MessageBox.Show(diz.TrMsg("Problemi nella lettura del file bpc!"), "CIVIL Design");
				}
			}
		}

		private void buttonAnnulla_Click(object sender, System.EventArgs e)
		{
			// The button carries DialogResult.Cancel, so FormClosing returns at once and nothing
			// is converted.
			this.Close();
		}



		/// <summary>
		/// The user32 wrappers act on _CADWindowHandle, which is zero until the Load handler has
		/// set it.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
		public static extern bool EnableWindow(System.IntPtr HWnd, bool Enabled);
		private void _EnableMainWindow(bool enable)
		{
			EnableWindow(_CADWindowHandle, enable);
		}

		[System.Runtime.InteropServices.DllImport("user32.dll", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		static extern System.IntPtr SetActiveWindow(System.IntPtr hwnd);

		private void _SetActiveMainWindow()
		{
			SetActiveWindow(_CADWindowHandle);
		}

		[System.Runtime.InteropServices.DllImport("user32.dll", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		static extern System.IntPtr SetFocus(System.IntPtr hwnd);

		private void _SetFocusMainWindow()
		{
			SetFocus(_CADWindowHandle);
		}

		private void DTMPCL_ConvertionForm_Load(object sender, EventArgs e)
		{
			// The main window of the process that hosts this dialog, used as the CAD window by the
			// focus helpers.
			_CADWindowHandle = Process.GetCurrentProcess().MainWindowHandle;
			TopMost = false;//altrimenti quando apro la finestra help e poi torno in  cad la finestra pcl non va in primo piano dietro il cad
		}

		/// <summary>
		/// procedura di selezione del punto
		/// </summary>
		private void bt_p1_Click(object sender, System.EventArgs e)
		{
			// Asks for the upper-left point at the CAD prompt; the point and the return code stay
			// local to this method.
			IGeneralUtilsMgd utils = CADFactory.GetGeneralUtils();
			Point3DMgd p = null;
			// The CAD window is activated before the form hides and focused after, so input goes
			// there while the form is invisible; the form reappears once GetPoint returns.
			_SetActiveMainWindow();
			this.Visible = false;
			_SetFocusMainWindow();
			int retVal = utils.GetPoint(null, diz.TrMsg("\nSeleziona punto in alto a sinistra: "), out p);
			this.Visible = true;
		}

		/// <summary>
		/// procedura di selezione del punto
		/// </summary>
		private void bt_p2_Click(object sender, System.EventArgs e)
		{
			// Same sequence as bt_p1_Click, for the lower-right point.
			IGeneralUtilsMgd utils = CADFactory.GetGeneralUtils();
			Point3DMgd p = null;
			_SetActiveMainWindow();
			this.Visible = false;
			_SetFocusMainWindow();
			int retVal = utils.GetPoint(null,diz.TrMsg("\nSeleziona punto in basso a destra: "), out p);
			this.Visible = true;
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			// The help file is looked up in a Help subfolder next to this assembly, and the topic
			// name is translated too.
			string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly ().Location);
			path += "\\Help\\CDHelp.chm";
            Help.ShowHelp(this, path,diz.TrMsg("CAD_lt_gt_Nuvola_Punti_cd_dtmpcl_.htm"));
        }

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// buttonOK carries DialogResult.OK, so this close runs the conversion in FormClosing.
			this.Close();
		}

		private void ck_grid_CheckedChanged(object sender, System.EventArgs e)
		{
			// The grid size box can be edited only while the check box is on.
			tb_grid.Enabled = ck_grid.Checked;
            if (PCL2PCL.Checked)
            {
                // per evitare conflitti grafici
                onlyPointsCheckBox.Enabled = !ck_grid.Checked;
                onlyPointsCheckBox.Checked = ck_grid.Checked;
            }
		}

		protected override void Dispose( bool disposing )
		{
			// Releases the designer components; the child controls are disposed with the form by
			// base.Dispose.
			if ( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region codice generato da Windows Form Designer
		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DTMPCL_ConvertionForm));
			this.groupBoxFileIN = new System.Windows.Forms.GroupBox();
			this.buttonSfogliaFileIN = new System.Windows.Forms.Button();
			this.textBoxPathImport = new System.Windows.Forms.TextBox();
			this.DTM2PCL_Export = new System.Windows.Forms.RadioButton();
			this.PCL2DTM_Import = new System.Windows.Forms.RadioButton();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.buttonAnnulla = new System.Windows.Forms.Button();
			this.gb_filtro = new System.Windows.Forms.GroupBox();
			this.ck_grid = new System.Windows.Forms.CheckBox();
			this.tb_grid = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.onlyPointsCheckBox = new System.Windows.Forms.CheckBox();
			this.PCL2PCL = new System.Windows.Forms.RadioButton();
			this.PCL2POINT_Import = new System.Windows.Forms.RadioButton();
			this.POINT2PCL_Export = new System.Windows.Forms.RadioButton();
			this.groupBoxFileOUT = new System.Windows.Forms.GroupBox();
			this.buttonSfogliaFileOUT = new System.Windows.Forms.Button();
			this.textBoxPathExport = new System.Windows.Forms.TextBox();
			this.groupBoxFileIN.SuspendLayout();
			this.gb_filtro.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBoxFileOUT.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxFileIN
			// 
			this.groupBoxFileIN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxFileIN.Controls.Add(this.buttonSfogliaFileIN);
			this.groupBoxFileIN.Controls.Add(this.textBoxPathImport);
			this.groupBoxFileIN.Location = new System.Drawing.Point(4, 171);
			this.groupBoxFileIN.Name = "groupBoxFileIN";
			this.groupBoxFileIN.Size = new System.Drawing.Size(400, 47);
			this.groupBoxFileIN.TabIndex = 0;
			this.groupBoxFileIN.TabStop = false;
			// 
			// buttonSfogliaFileIN
			// 
			this.buttonSfogliaFileIN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSfogliaFileIN.Location = new System.Drawing.Point(326, 15);
			this.buttonSfogliaFileIN.Name = "buttonSfogliaFileIN";
			this.buttonSfogliaFileIN.Size = new System.Drawing.Size(68, 22);
			this.buttonSfogliaFileIN.TabIndex = 1;
			this.buttonSfogliaFileIN.Text = "Sfoglia...";
			this.buttonSfogliaFileIN.UseVisualStyleBackColor = true;
			this.buttonSfogliaFileIN.Click += new System.EventHandler(this.buttonSfogliaFileIN_Click);
			// 
			// textBoxPathImport
			// 
			this.textBoxPathImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxPathImport.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxPathImport.Location = new System.Drawing.Point(8, 15);
			this.textBoxPathImport.Name = "textBoxPathImport";
			this.textBoxPathImport.ReadOnly = true;
			this.textBoxPathImport.Size = new System.Drawing.Size(301, 22);
			this.textBoxPathImport.TabIndex = 0;
			// 
			// DTM2PCL_Export
			// 
			this.DTM2PCL_Export.AutoSize = true;
			this.DTM2PCL_Export.Location = new System.Drawing.Point(212, 23);
			this.DTM2PCL_Export.Name = "DTM2PCL_Export";
			this.DTM2PCL_Export.Size = new System.Drawing.Size(150, 20);
			this.DTM2PCL_Export.TabIndex = 0;
			this.DTM2PCL_Export.Text = "DTM -> Nuvola Punti";
			this.DTM2PCL_Export.UseVisualStyleBackColor = true;
			this.DTM2PCL_Export.CheckedChanged += new System.EventHandler(this.DTM2PCL_Import_CheckedChanged);
			// 
			// PCL2DTM_Import
			// 
			this.PCL2DTM_Import.AutoSize = true;
			this.PCL2DTM_Import.Location = new System.Drawing.Point(8, 46);
			this.PCL2DTM_Import.Name = "PCL2DTM_Import";
			this.PCL2DTM_Import.Size = new System.Drawing.Size(150, 20);
			this.PCL2DTM_Import.TabIndex = 0;
			this.PCL2DTM_Import.Text = "Nuvola Punti -> DTM";
			this.PCL2DTM_Import.UseVisualStyleBackColor = true;
			this.PCL2DTM_Import.CheckedChanged += new System.EventHandler(this.PCL2DTM_Import_CheckedChanged);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(75, 290);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(238, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonHelp.Location = new System.Drawing.Point(12, 290);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(30, 23);
			this.buttonHelp.TabIndex = 2;
			this.buttonHelp.Text = "?";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// buttonAnnulla
			// 
			this.buttonAnnulla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonAnnulla.Location = new System.Drawing.Point(330, 290);
			this.buttonAnnulla.Name = "buttonAnnulla";
			this.buttonAnnulla.Size = new System.Drawing.Size(68, 23);
			this.buttonAnnulla.TabIndex = 2;
			this.buttonAnnulla.Text = "Annulla";
			this.buttonAnnulla.UseVisualStyleBackColor = true;
			this.buttonAnnulla.Click += new System.EventHandler(this.buttonAnnulla_Click);
			// 
			// gb_filtro
			// 
			this.gb_filtro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gb_filtro.Controls.Add(this.ck_grid);
			this.gb_filtro.Controls.Add(this.tb_grid);
			this.gb_filtro.Location = new System.Drawing.Point(4, 115);
			this.gb_filtro.Name = "gb_filtro";
			this.gb_filtro.Size = new System.Drawing.Size(400, 58);
			this.gb_filtro.TabIndex = 4;
			this.gb_filtro.TabStop = false;
			this.gb_filtro.Text = "Opzioni di importazione";
			// 
			// ck_grid
			// 
			this.ck_grid.AutoSize = true;
			this.ck_grid.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ck_grid.Location = new System.Drawing.Point(8, 24);
			this.ck_grid.Name = "ck_grid";
			this.ck_grid.Size = new System.Drawing.Size(266, 20);
			this.ck_grid.TabIndex = 9;
			this.ck_grid.Text = "Usa griglia di filtraggio. Lato griglia [m] =";
			this.ck_grid.UseVisualStyleBackColor = true;
			this.ck_grid.CheckedChanged += new System.EventHandler(this.ck_grid_CheckedChanged);
			// 
			// tb_grid
			// 
			this.tb_grid.Location = new System.Drawing.Point(279, 22);
			this.tb_grid.Name = "tb_grid";
			this.tb_grid.Size = new System.Drawing.Size(115, 22);
			this.tb_grid.TabIndex = 8;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.onlyPointsCheckBox);
            this.groupBox2.Controls.Add(this.PCL2PCL);
			this.groupBox2.Controls.Add(this.PCL2POINT_Import);
			this.groupBox2.Controls.Add(this.PCL2DTM_Import);
			this.groupBox2.Controls.Add(this.POINT2PCL_Export);
			this.groupBox2.Controls.Add(this.DTM2PCL_Export);
			this.groupBox2.Location = new System.Drawing.Point(4, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(400, 97);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Operazione";
			// 
			// onlyPointsCheckBox
			// 
			this.onlyPointsCheckBox.AutoSize = true;
            this.onlyPointsCheckBox.Enabled = false;
			this.onlyPointsCheckBox.Location = new System.Drawing.Point(273, 71);
			this.onlyPointsCheckBox.Name = "onlyPointsCheckBox";
			this.onlyPointsCheckBox.Size = new System.Drawing.Size(88, 20);
			this.onlyPointsCheckBox.TabIndex = 1;
			this.onlyPointsCheckBox.Text = "Solo punti";
			this.onlyPointsCheckBox.UseVisualStyleBackColor = true;
			// 
			// PCL2PCL
			// 
			this.PCL2PCL.AutoSize = true;
			this.PCL2PCL.Location = new System.Drawing.Point(8, 71);
			this.PCL2PCL.Name = "PCL2PCL";
			this.PCL2PCL.Size = new System.Drawing.Size(195, 20);
			this.PCL2PCL.TabIndex = 0;
			this.PCL2PCL.Text = "Nuvola Punti -> Nuvola Punti";
			this.PCL2PCL.UseVisualStyleBackColor = true;
			this.PCL2PCL.CheckedChanged += new System.EventHandler(this.PCL2PCL_IO_CheckedChanged);
			// 
			// PCL2POINT_Import
			// 
			this.PCL2POINT_Import.AutoSize = true;
			this.PCL2POINT_Import.Location = new System.Drawing.Point(8, 23);
			this.PCL2POINT_Import.Name = "PCL2POINT_Import";
			this.PCL2POINT_Import.Size = new System.Drawing.Size(149, 20);
			this.PCL2POINT_Import.TabIndex = 0;
			this.PCL2POINT_Import.Text = "Nuvola Punti -> Punti";
			this.PCL2POINT_Import.UseVisualStyleBackColor = true;
			this.PCL2POINT_Import.CheckedChanged += new System.EventHandler(this.PCL2POINT_Import_CheckedChanged);
			// 
			// POINT2PCL_Export
			// 
			this.POINT2PCL_Export.AutoSize = true;
			this.POINT2PCL_Export.Location = new System.Drawing.Point(212, 46);
			this.POINT2PCL_Export.Name = "POINT2PCL_Export";
			this.POINT2PCL_Export.Size = new System.Drawing.Size(149, 20);
			this.POINT2PCL_Export.TabIndex = 0;
			this.POINT2PCL_Export.Text = "Punti -> Nuvola Punti";
			this.POINT2PCL_Export.UseVisualStyleBackColor = true;
			this.POINT2PCL_Export.CheckedChanged += new System.EventHandler(this.DTM2PCL_Import_CheckedChanged);
			// 
			// groupBoxFileOUT
			// 
			this.groupBoxFileOUT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxFileOUT.Controls.Add(this.buttonSfogliaFileOUT);
			this.groupBoxFileOUT.Controls.Add(this.textBoxPathExport);
			this.groupBoxFileOUT.Enabled = false;
			this.groupBoxFileOUT.Location = new System.Drawing.Point(4, 224);
			this.groupBoxFileOUT.Name = "groupBoxFileOUT";
			this.groupBoxFileOUT.Size = new System.Drawing.Size(400, 47);
			this.groupBoxFileOUT.TabIndex = 6;
			this.groupBoxFileOUT.TabStop = false;
			// 
			// buttonSfogliaFileOUT
			// 
			this.buttonSfogliaFileOUT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSfogliaFileOUT.Location = new System.Drawing.Point(326, 16);
			this.buttonSfogliaFileOUT.Name = "buttonSfogliaFileOUT";
			this.buttonSfogliaFileOUT.Size = new System.Drawing.Size(68, 23);
			this.buttonSfogliaFileOUT.TabIndex = 1;
			this.buttonSfogliaFileOUT.Text = "Sfoglia...";
			this.buttonSfogliaFileOUT.UseVisualStyleBackColor = true;
			this.buttonSfogliaFileOUT.Click += new System.EventHandler(this.buttonSfogliaFileOUT_Click);
			// 
			// textBoxPathExport
			// 
			this.textBoxPathExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxPathExport.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxPathExport.Location = new System.Drawing.Point(8, 16);
			this.textBoxPathExport.Name = "textBoxPathExport";
			this.textBoxPathExport.ReadOnly = true;
			this.textBoxPathExport.Size = new System.Drawing.Size(301, 22);
			this.textBoxPathExport.TabIndex = 0;
			// 
			// DTMPCL_ConvertionForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(410, 325);
			this.Controls.Add(this.groupBoxFileOUT);
			this.Controls.Add(this.gb_filtro);
			this.Controls.Add(this.buttonAnnulla);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBoxFileIN);
			this.Controls.Add(this.groupBox2);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(370, 290);
			this.Name = "DTMPCL_ConvertionForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CAD <-> Nuvola Punti";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DTMPCL_FormClosing);
			this.Load += new System.EventHandler(this.DTMPCL_ConvertionForm_Load);
			this.groupBoxFileIN.ResumeLayout(false);
			this.groupBoxFileIN.PerformLayout();
			this.gb_filtro.ResumeLayout(false);
			this.gb_filtro.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBoxFileOUT.ResumeLayout(false);
			this.groupBoxFileOUT.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
