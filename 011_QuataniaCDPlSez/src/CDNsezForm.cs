/*
 * Shows an alignment's read-only description values, loads the plan sections found on a chosen
 * layer into a grid, and collects the settings for drawing section names. The constructor fills
 * the top fields and embeds an ImpostaNomiUC; aggiungiSezioni must run next, because
 * aggiornaSezioni, the layer text box and the OK check all use ISezioni, and the grid exists only
 * after that call. Picking a layer hides the dialog, hands control to the main CAD window and
 * repeats the pick until a section is chosen or the pick ends. On OK the name settings are
 * checked, copied into datiNomiSez and passed to ISezioni.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Quatania.CADInterfaceMgd;
using Quatania.CADFactoryMgd;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;
using Quatania.CDEngineeringMix;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.GenericForms;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.CDEngineeringMix.Sezione;
namespace Quatania.CDPlSez
{
	/// <summary>
	/// Maschera di CDNSEZ
	/// </summary>
	public partial class CDNsezForm : System.Windows.Forms.Form
	{

		IDizionarioMgd _diz;
		ITracciato tracciato;
		ISezioniMgd ISezioni;
		IGroup  tableSezioni;
		/// <summary>
		/// Reused by aggiungiSezioni and aggiornaSezioni to pass the layer to ISezioni.
		/// </summary>
		DatoMgd dato = new DatoMgd();

		CDGridControl gridControl;
		bool _isFull;
		ImpostaNomiUC impNomiUC;
		DatiNomiSez datiNomiSez = new DatiNomiSez();
		public DatiTableEventArgs args;
		string _pathcd = "";

		[DllImport("user32.dll")]
		private static extern IntPtr SetActiveWindow(IntPtr hwnd);

		[System.Runtime.InteropServices.DllImport("user32.dll")]
		public static extern bool EnableWindow(IntPtr HWnd, bool Enabled);

		/// <summary>
		/// Costruttore
		/// </summary>
		public CDNsezForm(ITracciato _tracciato, IDizionarioMgd diz, string pathcd, bool isFull, DatiNomiSez _datiNomiSez)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			_diz = diz;
			_pathcd = pathcd;
			tracciato  = _tracciato;
			_isFull = isFull;
			traduciStringhe();
			impNomiUC   = new ImpostaNomiUC(_datiNomiSez, diz);
			impNomiUC.Dock = DockStyle.Fill;
			groupBoxDisNomi.Controls.Add(impNomiUC);
			impNomiUC.LoadForm();


			// Filled once here; later section reloads do not refresh these fields.
			textBoxAsse.Text = tracciato.getDescrizioneDato(22400, 5);
			textBoxProgI.Text = tracciato.getDescrizioneDato(22153, 5);
			textBoxProgF.Text = tracciato.getDescrizioneDato(22154, 5);
			textBoxLunghezza.Text = tracciato.getDescrizioneDato(22155, 5);

			// Changing Checked raises CheckedChanged, which enables groupBoxDisNomi; ISezioni is
			// still null, so the handler skips SetDatiNomeSezione.
			checkBoxDisegnaNomi.Checked = true;
			// Without full mode the layer can be neither picked nor typed, so it comes only from
			// aggiungiSezioni.
			if (!_isFull)
			{
				buttonSelezionaSezioni.Visible = false;
				textBoxLayerSezioni.Enabled = false;
			}
		}
		public void aggiungiSezioni (ISezioniMgd _ISezioni, string layerSezioni)
		{

			ISezioni    = _ISezioni;
			dato.tipo = 4201;
			dato.stringa = layerSezioni;
			ISezioni.setDato(dato);
			// The layer is set on ISezioni before the tracciato loads sections into it.
			tracciato.caricaSezioniPlanimetriche(ISezioni);
			tableSezioni  = ISezioni.getSezioniGroup();
			// Assigning Text raises TextChanged, which sets the same layer on ISezioni again.
			textBoxLayerSezioni.Text = layerSezioni;

			// The grid is created only here; aggiornaSezioni reuses it and would fail on a null
			// gridControl if called first.
			gridControl = new CDGridControl();
			gridControl.setDatiTable(tableSezioni,4019);
			impostaCDGridControl(gridControl);

		}
		public void aggiornaSezioni (string layerSezioni)
		{

			dato.tipo = 4201;
			dato.stringa = layerSezioni;
			ISezioni.setDato(dato);
			tracciato.caricaSezioniPlanimetriche(ISezioni);
			tableSezioni  = ISezioni.getSezioniGroup();
			textBoxLayerSezioni.Text = layerSezioni;
			gridControl.setDatiTable(tableSezioni,4019);
			

		}
		/// <summary>
		/// Ancora la griglia 
		/// </summary>
		public void impostaCDGridControl(CDGridControl gridControl)
		{
			gridControl.Dock = DockStyle.Fill;
			this.panelGridControl.Controls.Add(gridControl);
		}
		/// <summary>
		/// Seleziona il layer delle sezioni
		/// </summary>
		void buttonSelezionaSezioni_Click(object sender, System.EventArgs e)
		{
			// The main window is enabled and activated so the user can pick in the drawing while
			// this dialog is hidden; the state is restored after the loop.
			_EnableMainWindow(true);
			_SetActiveMainWindow();
			this.Visible=false;
			string ls = "";
			IEntityIDMgd     IEntityID;
			Point3DMgd           point = null ;
			bool sel = false;
			int exRes = 0;
			// Seleziono un oggetto grafico
			IEntityUtilsMgd IEntityUtils	=  CADFactory.GetEntityUtils();
			do
			{
				// A result of 1 means an entity was picked; any other result ends the loop with ls
				// still empty.
				exRes=IEntityUtils.SelEntity(_diz.TrMsg("\nSelezionare una sezione"),out IEntityID,out point);
				if( exRes==1 )
				{
					// Only graphical type 10020 is checked further; any other pick repeats the
					// prompt.
					if (IEntityID.GetGraphicalType() == 10020 )
					{
						bool ok=false;
						// controllo se e' una sezione
						CADDatoArrayMgd xd = new CADDatoArrayMgd();
						// An entity counts as a section when its first xdata item is this tag
						// string and its second is the integer 200.
						if ( IEntityID.GetXData(xd)==1 && xd.GetCount()!=0 && xd[0].GetStringa( )=="CD-CIVIL_DESIGN-CD-PD" )
						{
							// TipoElemento e' sempre sezione perche' sceglie solo sezioni
							if ( xd[1].GetIntero() ==200)
							{
								ok=true;
							}
						}									
						if ( ok )
						{
							CADDatoArrayMgd v = new CADDatoArrayMgd();
							// Item 8 is requested from the entity, and the first returned string
							// is used as the layer.
							v.Add (8);
							IEntityID.GetDato(v);
							ls = v[0].GetStringa();
							sel = true;
						}
					}
				}
				else
				{
					sel = true;
				}
			} while (!sel);
			// An empty ls means the pick ended without a section, so the current sections stay as
			// they are.
			if (ls != "")
				aggiornaSezioni(ls);

			this.Visible=true;
			_EnableMainWindow(false);

		}
		private void traduciStringhe()
		{
			Aiuto.Text = _diz.TrMsg(Aiuto.Text);
			Cancel.Text = _diz.TrMsg(Cancel.Text);
			Ok.Text = _diz.TrMsg(Ok.Text);

			this.Text = _diz.TrMsg(this.Text);
			groupBoxLayerSezioni.Text = _diz.TrMsg(groupBoxLayerSezioni.Text);
			buttonSelezionaSezioni.Text = _diz.TrMsg(buttonSelezionaSezioni.Text);
			labelLayerSezioni.Text = _diz.TrMsg(labelLayerSezioni.Text);
			groupBoxAsse.Text = _diz.TrMsg(groupBoxAsse.Text);
			labelProgF.Text = _diz.TrMsg(labelProgF.Text);
			labelLunghezza.Text = _diz.TrMsg(labelLunghezza.Text);
			labelProI.Text = _diz.TrMsg(labelProI.Text);
			labelAsse.Text = _diz.TrMsg(labelAsse.Text);
			checkBoxDisegnaNomi.Text = _diz.TrMsg(checkBoxDisegnaNomi.Text);
			groupBoxDisNomi.Text = _diz.TrMsg(groupBoxDisNomi.Text);
		}
		private void Aiuto_Click(object sender, System.EventArgs e)
		{
			// The help key is quoted and has the form path|page; any failure to start the help
			// program is ignored.
			string hltkey = "\"" + CADFactory.GetGeneralUtils().GetCDPath()+"|"+"_Comando_Nome_Sezioni_cdnsez_.htm"+"\"";
			try
			{
				System.Diagnostics.Process.Start(CADFactory.GetGeneralUtils().GetCDPath()+ "cdhelp.exe", hltkey);
			}
			catch{}
		}
		
		private void _SetActiveMainWindow()
		{
			Process curr_proc = System.Diagnostics.Process.GetCurrentProcess();
			SetActiveWindow(curr_proc.MainWindowHandle); 
		}

		private void _EnableMainWindow(bool enable)
		{
			Process curr_proc = System.Diagnostics.Process.GetCurrentProcess();
			EnableWindow(curr_proc.MainWindowHandle, enable);
		}

		/// <summary>
		/// Only updates the layer on ISezioni; sections and grid are reloaded only through the pick
		/// button.
		/// </summary>
		private void textBoxLayerSezioni_TextChanged(object sender, System.EventArgs e)
		{
			DatoMgd dato = new DatoMgd();
			dato.tipo = 4201;
			dato.stringa = textBoxLayerSezioni.Text;
			ISezioni.setDato(dato);
		}

		private void CDNsezForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			double v = 0.0;
			// Checks run only for OK. Each failure shows a message, cancels the close and stops,
			// so fields before it are already written: with HTesto "abc", layer_dis is set,
			// h_testo keeps its old value and the dialog stays open.
			if (DialogResult == DialogResult.OK)
			{
				if (impNomiUC.Layer == "")
				{
					MessageBox.Show(_diz.TrMsg("Inserire un nome per il layer!"));
					e.Cancel = true;
					return;
				}
				datiNomiSez.layer_dis = impNomiUC.Layer;
				// TryParse uses the current culture, so the decimal separator follows the system
				// settings.
				if (!double.TryParse(impNomiUC.HTesto, out v))
				{
					MessageBox.Show(_diz.TrMsg("Altezza testo: valore non valido!"));
					e.Cancel = true;
					return;
				}
				datiNomiSez.h_testo = v;
				if (!double.TryParse(impNomiUC.Scostamento, out v))
				{
					MessageBox.Show(_diz.TrMsg("Scostamento: valore non valido!"));
					e.Cancel = true;
					return;
				}
				datiNomiSez.sco = v;
				if (!double.TryParse(impNomiUC.Lung, out v))
				{
					MessageBox.Show(_diz.TrMsg("Lunghezza: valore non valido!"));
					e.Cancel = true;
					return;
				}
				datiNomiSez.lunglinea = v;
				if (!double.TryParse(impNomiUC.Spessore, out v))
				{
					MessageBox.Show(_diz.TrMsg("Spessore: valore non valido!"));
					e.Cancel = true;
					return;
				}
				datiNomiSez.speslinea = v;
				datiNomiSez.tipo = impNomiUC.Tipo;
				// Boolean options are stored as 1 or 0.
				if (impNomiUC.Linea)
					datiNomiSez.dislinea = 1;
				else
					datiNomiSez.dislinea = 0;
				if (impNomiUC.DisNome)
					datiNomiSez.disnome = 1;
				else
					datiNomiSez.disnome = 0;
				datiNomiSez.prefnome = impNomiUC.PrefissoNome;
				if (impNomiUC.DisProg)
					datiNomiSez.disprog = 1;
				else
					datiNomiSez.disprog = 0;
				datiNomiSez.prefprog = impNomiUC.PrefissoProg;
				datiNomiSez.decprog = impNomiUC.Decimali;
				datiNomiSez.tipoprog = impNomiUC.TipoProg;
				datiNomiSez.or = impNomiUC.Orient;
				datiNomiSez.pos = impNomiUC.Posiz;
				datiNomiSez.posizione = impNomiUC.PosNomeProg;
				// The form's datiNomiSez is sent, carrying the disnomesez flag set by the
				// checkbox.
				ISezioni.SetDatiNomeSezione(datiNomiSez);
			}
		}

		/// <summary>
		/// Stores the drawing flag as 1 or 0 and enables or disables the name-settings group;
		/// ISezioni is checked for null because this also runs during construction.
		/// </summary>
		private void checkBoxDisegnaNomi_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBoxDisegnaNomi.Checked)
			{
				datiNomiSez.disnomesez = 1;
				if (ISezioni != null)
					ISezioni.SetDatiNomeSezione(impNomiUC.DatiNomiSez);
				groupBoxDisNomi.Enabled = true;
			}
			else
			{
				datiNomiSez.disnomesez = 0;
				if (ISezioni != null)
					ISezioni.SetDatiNomeSezione(impNomiUC.DatiNomiSez);
				groupBoxDisNomi.Enabled = false;
			}
		}
	}
}
