/*
 * Handles the survey form's user actions: buttons in grid cells and dictionary editors, loading,
 * creating and saving surveys, editing instruments, and the prompts shown when the form closes.
 * Open surveys are kept as Rilievo wrappers in rilievi, and rilievo_corrente is the one that the
 * editors, messages and save act on. setFileName is the single route by which both loaded and
 * newly created surveys join that list. setRilievo must supply the factory and instruments before
 * any survey is loaded or created. Grid record events pass edits back into the current survey and
 * refresh its tree node, and on close the surveys may be saved and drawn, then released and the
 * list cleared.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Globalization;
using Quatania.GenericDatoMgd;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.CDTranslatorMgd;
using Quatania.GenericForms;


using CDTOPOGRAFIA_MGD;
using Quatania.CADInterfaceMgd;
using Quatania.CADFactoryMgd;
using Quatania.cdrilievo.Properties;

namespace Quatania.cdrilievo
{
	public partial class cdrilievoForm : Form
	{
        /// <summary>
        /// Handles the button in a grid cell, choosing by the cell's datum type: symbol cells open
        /// a picker, line and contour name cells offer a single choice from the survey's readings,
        /// and the station error cell shows a dialog of computed errors; other types do nothing.
        /// </summary>
        private void gridControl_CDButtonClick(object sender, DatiTableEventArgs e)
        {
			switch (e.Dato.tipo)
			{
				case (int)TO_Tipi_DatiWindow.DYN_POL_LIST_VERT_SIMBOLO1:
				case (int)TO_Tipi_DatiWindow.DYN_INFORMAZIONE_RILIEVO_SFERICO_DESCRIZIONEPUNTO:
				case (int)TO_Tipi_DatiWindow.DYN_INFORMAZIONE_TOPOGRAFICA_CELERIMETRICA_2D_3D_DESCRIZIONEPUNTO:
				case (int)TO_Tipi_DatiWindow.DYN_INFORMAZIONE_TOPOGRAFICA_DESCRIZIONEPUNTO:
				case (int)TO_Tipi_DatiWindow.DYN_INFORMAZIONE_TOPOGRAFICA_COLORECLASSESIMBOLI:
				case (int)TO_Tipi_DatiWindow.DYN_INFORMAZIONE_TOPOGRAFICA_SQUADRA_CELERIMETRICA_2D_3D_DESCRIZIONEPUNTO_3:
				case (int)TO_Tipi_DatiWindow.DYN_INFORMAZIONE_TOPOGRAFICA_SQUADRA_CELERIMETRICA_2D_3D_DESCRIZIONEPUNTO_6:
				case (int)TO_Tipi_DatiWindow.DYN_INFORMAZIONE_TOPOGRAFICA_SQUADRA_DESCRIZIONEPUNTO_LINEA:
					// The picked symbol is stored as a relative image path, so a choice "X"
					// becomes "Resources\Symbols\X.png"; a new DatoMgd of the same type is written
					// into the record and the rows are redrawn, while a cancelled picker leaves
					// the cell as it was.
					FormSimboli FS = new FormSimboli();
					if (FS.ShowDialog() == DialogResult.OK)
					{
						DatoMgd dMgd = new DatoMgd();
						dMgd.tipo = e.Dato.tipo;
						dMgd.stringa = "Resources\\Symbols\\" + FS.TextSimbolo + ".png" ;
						((IDatiComplex)e.Record).setDato(dMgd);
						gridControl.aggiornaRighe(true, 9999);
					}
					break;

				case (int)TO_Tipi_DatiWindow.DYN_ELEMENTIRILIEVO_LINEE_NOME:
					// The chosen name is written straight into the clicked datum, and the rows are
					// then refreshed so the grid shows it.
					string nomeLinea = scegliSingoloDaElencoLetture(ElementiRilievo.lineeLetture);
					e.Dato.stringa = nomeLinea;
					gridControl.aggiornaRighe(true, 9999);
					break;

				case (int)TO_Tipi_DatiWindow.DYN_ELEMENTIRILIEVO_CONTORNI_NOME:
					string nomeContorno = scegliSingoloDaElencoLetture(ElementiRilievo.contorniLetture);
					e.Dato.stringa = nomeContorno;
					gridControl.aggiornaRighe(true, 9999);
					break;

				case (int)TO_Tipi_DatiWindow.DYN_INFORMAZIONE_TOPOGRAFICA_STAZIONE_CELERIMETRICA_2D_3D_ERRORI:
					DatoMgd erroriStazDato = new DatoMgd();
					// The dialog opens only when the datum's integer is zero; the record's content
					// is then taken as the station reading whose errors are read.
					if (e.Dato.intero == 0)
					{
						ITO_Lettura letturaStazione = (ITO_Lettura)((IGroupMember)e.Record).getContenuto();
						// Marks an error that was not computed: each error is shown only when it
						// is greater than this value, otherwise its text stays empty, so a reading
						// that returns -999999.0 gives a blank field.
						double DB_NON_CALCOLATO = -999999.0;
						string erroreAngolo = "";
						string erroreAngoloZ = "";
						string erroreElHz = "";
						string erroreSpHz = "";
						string erroreElVert = "";
						string erroreSpVert = "";
						// A fixed en-US culture makes "N7" use a dot for decimals, comma grouping
						// and seven decimals, e.g. 1234.5 becomes "1,234.5000000" whatever the
						// user's locale.
						System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");

						double temp = DB_NON_CALCOLATO;
						temp = letturaStazione.GetErrore((int)TO_Errori.DB_POL_APER);
						if (temp > DB_NON_CALCOLATO)
							erroreAngolo = temp.ToString("N7", ci);
						temp = letturaStazione.GetErrore((int)TO_Errori.DB_POL_APERZ);
						if (temp > DB_NON_CALCOLATO)
							erroreAngoloZ = temp.ToString("N7", ci);
						temp = letturaStazione.GetErrore((int)TO_Errori.DB_POL_ELHZ);
						if (temp > DB_NON_CALCOLATO)
							erroreElHz = temp.ToString("N7", ci);
						temp = letturaStazione.GetErrore((int)TO_Errori.DB_POL_SPHZ);
						if (temp > DB_NON_CALCOLATO)
							erroreSpHz = temp.ToString("N7", ci);
						temp = letturaStazione.GetErrore((int)TO_Errori.DB_POL_INTELVERT);
						if (temp > DB_NON_CALCOLATO)
							erroreSpVert = temp.ToString("N7", ci);
						temp = letturaStazione.GetErrore((int)TO_Errori.DB_POL_INTELORIZZ);
						if (temp > DB_NON_CALCOLATO)
							erroreElVert = temp.ToString("N7", ci);

						FormErroriLetture erroriStazForm = new FormErroriLetture(erroreAngolo, erroreAngoloZ,
																				 erroreElHz, erroreSpHz,
																				 erroreSpVert, erroreElVert,
																				 rilievo_corrente.parCalc, _diz1);
						// The form is placed so that its bottom edge sits at the clicked point:
						// for a point (300, 500) and a form 200 high, its top-left corner is (300,
						// 300); fractional coordinates are truncated by the casts.
						Point3DMgd pt = e.Dato.punto;
						erroriStazForm.Location = new System.Drawing.Point((int)pt.x, (int)pt.y - erroriStazForm.Height);
						erroriStazForm.ShowDialog();
					}
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Loads a survey file and adds it to the open surveys. The extension decides the reader
		/// and is compared case-insensitively: ".xml" goes through the factory's XML allocation,
		/// after which the file name is stored in the survey as a datum and Inizializza is called
		/// with the instruments; any other extension is read with LeggiFileRilievo. rilievoFactory
		/// and strumenti must already be set by setRilievo.
		/// </summary>
		public void setFileName(string fileName)
		{
			Rilievo rilievo  = null;
			string cc = Path.GetExtension(fileName).ToLower();

			if (Path.GetExtension(fileName).ToLower() == ".xml")
			{
				rilievo = new Rilievo();
				rilievo.rilievo = (ITO_Rilievo)rilievoFactory.AllocaFromXml(fileName);
				DatoMgd dato = new DatoMgd();
				dato.stringa = fileName;
				//imposto il nome del file 
				dato.tipo = (int)TO_Tipi_DatiWindow.DYN_Rilievo_File;
				((ICDObjectMgd)rilievo.rilievo).setDato(dato);
				rilievo.rilievo.Inizializza(strumenti);
			}
			else
			{
				rilievo = new Rilievo(rilievoFactory);
				rilievo.rilievo.LeggiFileRilievo(fileName, strumenti);
			}
			// After loading, the sub-objects are cached in the Rilievo wrapper and later code
			// reads them from there, so they are fetched only once the survey has been read.
			rilievo.fileName = fileName;
			// carico i dati nelle variabili di classe
			rilievo.datiAmbGeo =  rilievo.rilievo.getDati_Ambientali_Geodetici();
			rilievo.datiDisegno = rilievo.rilievo.getImpostazioni_Disegno();
			rilievo.datiPregeo = rilievo.rilievo.getDati_Generali_Pregeo();
			rilievo.impGen = rilievo.rilievo.getImpostazioni_Generali();
			rilievo.parCalc = rilievo.rilievo.getParametri_Calcolo();

			// Parameters are applied before the survey joins rilievi; the tree call that follows
			// takes no argument and runs after the append.
			setParametriRilievo(rilievo);

			// modifiche per gestione riferimenti multipli
			// aggiungo all'elenco dei rilievi aperti
			rilievi.Add(rilievo);
			// nuove (singolo rilievo)
			AddLastRilievoToTree();
		}

		/// <summary>
		/// Writes text to a file, wrapping each input line at word boundaries to at most 70
		/// characters where the words allow it. The input is split on CRLF, CR or LF, and each
		/// piece is split on single spaces. A word stays on the current line while length + word +
		/// 1 is 70 or less: at length 64 a five-letter word gives 70 and stays, while at length 65
		/// it gives 71 and starts a new line.
		/// </summary>
		private void writeFileRel(string fileName, string text)
		{
			ArrayList lines = new ArrayList();
			string[] textLines = text.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
			// preparo il testo con gli accapo come di prassi
			foreach (string tl in textLines)
			{
				string[] words = tl.Split(' ');
				string newLine = "";
				int length = 0;
				foreach (string word in words)
				{
					// The +1 counts the joining space even for the first word, so a word of 70 or
					// more characters at the start of a line first emits the empty current line
					// and then stands alone on a line of its own.
					if (length + word.Length + 1 > 70)
					{
						lines.Add(newLine);
						newLine = word;
						length = word.Length;
					}
					else
					{
						if (newLine == "")
						{
							newLine = word;
							length = word.Length;
						}
						else
						{
							newLine = newLine + " " + word;
							length += (1 + word.Length);
						}
					}
				}
				// Every input line adds at least one output line, so empty input lines are kept as
				// blank lines.
				lines.Add(newLine);
			}
			// StreamWriter creates or replaces the file and writes UTF-8 by default.
			StreamWriter newTask = new StreamWriter(fileName);
			foreach (string line in lines)
			{
				newTask.WriteLine(line);
			}
			newTask.Close();
		}

		/// <summary>
		/// Handles buttons in the tree's dictionary: the three ASCII file types open the computed
		/// result file of the current survey, and the symbol types open the symbol picker.
		/// </summary>
		private void dictionaryTreeData_CDButtonClick(object sender, DatiDictionaryEventArgs e)
        {
			// gestisco esportazioni e visualizzazione file
			if (e.Dato.tipo == (int)TO_Tipi_DatiWindow.DYN_TXT_ASCII_FILE_NAME
				|| e.Dato.tipo == (int)TO_Tipi_DatiWindow.DYN_TXT_ASCII_FILE_NAME_1
				|| e.Dato.tipo == (int)TO_Tipi_DatiWindow.DYN_TXT_ASCII_FILE_NAME_2)
			{
				// creo il nome del file ascii ricalcolandolo per il livello 0,6 o 7
				string fileName = Path.GetDirectoryName(rilievo_corrente.fileName) + "\\" +
								Path.GetFileNameWithoutExtension(rilievo_corrente.fileName) + ".";
				// The extension follows the type: "ll0", "ll6" or "ll7". For a survey at
				// C:\dir\survey.lll, type _1 and a non-empty datum, the path becomes
				// C:\dir\survey.ll6.
				string ext = "";
				switch (e.Dato.tipo)
				{
					case (int)TO_Tipi_DatiWindow.DYN_TXT_ASCII_FILE_NAME:
						ext = "ll0";
						break;
					case (int)TO_Tipi_DatiWindow.DYN_TXT_ASCII_FILE_NAME_1:
						ext = "ll6";
						break;
					case (int)TO_Tipi_DatiWindow.DYN_TXT_ASCII_FILE_NAME_2:
						ext = "ll7";
						break;
					default:
						break;
				}
				if (e.Dato.stringa != "")
					fileName = fileName + ext;
				//prima controllo se esiste
				if (System.IO.File.Exists(fileName))
				{
					//c'è il file lo visualizzo come testo
					try
					{
						// The viewer is AsciiEdit.exe in the program folder, given the file and a
						// line width of 130; if starting it throws, the file opens in Notepad
						// instead.
						ProcessStartInfo InfoStart = new ProcessStartInfo(CADFactory.GetGeneralUtils().GetCDPath() + "AsciiEdit.exe");
						InfoStart.Arguments = " -f:\"" + fileName + "\" -l:130";
						Process.Start(InfoStart);
					}
					catch
					{
						System.Diagnostics.Process.Start("notepad.exe", fileName);
					}

				}
				else
				{
					// A missing file means the matching calculation has not been run, so the user
					// gets a translated message naming it and nothing is opened.
					switch (ext)
					{ 
						case "ll0":
							MessageBox.Show(_diz1.TrMsg("Calcolo Livellazione Geometrica mancante!\nEffettuare prima il calcolo."));
							break;
						case "ll6":
							MessageBox.Show(_diz1.TrMsg("Calcolo Celerimetrico 2D/3D mancante!\nEffettuare prima il calcolo."));
							break;
						case "ll7":
							MessageBox.Show(_diz1.TrMsg("Calcolo Livellazione Trigonometrica mancante!\nEffettuare prima il calcolo."));
							break;
						default:
							break;
					}
				}
			}
			else if(e.Dato.tipo == (int)TO_Tipi_DatiWindow.DYN_POL_LIST_VERT_SIMBOLO1 ||
                e.Dato.tipo == (int)TO_Tipi_DatiWindow.DYN_INFORMAZIONE_TOPOGRAFICA_SQUADRA_DESCRIZIONEPUNTO_LINEA)
			{
					// Unlike the grid handler, the path is written into the event's datum, and a
					// cancelled picker sets e.Cancel so the caller can drop the edit.
					FormSimboli FS = new FormSimboli();
					if (FS.ShowDialog() == DialogResult.OK)
					{
						e.Dato.stringa = "Resources\\Symbols\\" + FS.TextSimbolo + ".png";
					}
                    else
                    {
						e.Cancel = true;
					}
			}
        }
        /// <summary>
        /// Handles buttons in the general data dictionary of datiPregeo. The form, file dialog and
        /// grid are created on every click, whichever case uses them. Computed cases run a survey
        /// calculation and read the result back from datiPregeo. File cases let the user pick or
        /// edit a file whose name is stored in the datum.
        /// </summary>
        private void dictionaryDatiGenPregeo_CDButtonClick(object sender, DatiDictionaryEventArgs e)
		{
			FormRelazione fRel = new FormRelazione();
			OpenFileDialog fd = new OpenFileDialog();
			CDGridControl cdgrid = new CDGridControl();
			
			DatoMgd dMgd = new DatoMgd();

			switch (e.Dato.tipo)
			{
				case (int)TO_Tipi_DatiWindow.DYN_STANDARD_QUOTA_MEDIA:
					// The calculation stores its result in datiPregeo, and getDato then reads it
					// into dMgd for copying into the datum, so the call must come before getDato.
					rilievo_corrente.rilievo.C_CalcolaQuotaMedia();
					((ICDObjectMgd)rilievo_corrente.datiPregeo).getDato((int)TO_Tipi_DatiWindow.DYN_STANDARD_QUOTA_MEDIA, dMgd);
					e.Dato.reale = dMgd.reale;
					break;

				case (int)TO_Tipi_DatiWindow.DYN_STANDARD_COORDINATE_MEDIE:
					rilievo_corrente.rilievo.C_CalcolaEstMedia();
					((ICDObjectMgd)rilievo_corrente.datiPregeo).getDato((int)TO_Tipi_DatiWindow.DYN_STANDARD_COORDINATE_MEDIE, dMgd);
					e.Dato.stringa = dMgd.stringa;
					break;

				case (int)TO_Tipi_DatiWindow.DYN_NOME_FILE_EMP_DIS:
					fd.Filter = "Dis (*.dis)|*.dis|Emp (*.emp)|*.emp";
					fd.RestoreDirectory = true;
					// Cancelling returns at once and leaves the datum unchanged.
					if (fd.ShowDialog() != DialogResult.OK)
						return;
					e.Dato.stringa = fd.FileName;
					break;

				case (int)TO_Tipi_DatiWindow.DYN_NOME_FILE_EMP:
					fd.Filter = "Emp (*.emp)|*.emp";
					fd.RestoreDirectory = true;
					if (fd.ShowDialog() != DialogResult.OK)
						return;
					e.Dato.stringa = fd.FileName;
					break;


				// gestisco carica o visualizza il file relazione
				case (int)TO_Tipi_DatiWindow.DYN_NOME_FILE_RELAZIONI:
					// The datum holds a name relative to the survey's folder; when it is set, the
					// existing file's text is loaded into the editor.
					if (e.Dato.stringa != "")
						fRel.setData(Path.GetDirectoryName(rilievo_corrente.fileName) + "\\" + e.Dato.stringa);
					if (fRel.ShowDialog() == DialogResult.OK)
					{
						// With no name yet, the report is named after the survey, e.g.
						// "survey.rel" beside "survey.lll", and that name is kept in the datum;
						// the text is wrapped by writeFileRel.
						if (e.Dato.stringa == "")
							e.Dato.stringa = Path.GetFileNameWithoutExtension(rilievo_corrente.fileName) + ".rel";
						writeFileRel(Path.GetDirectoryName(rilievo_corrente.fileName) + "\\" + e.Dato.stringa, fRel.TextRelazione);
					}
					break;
				

				case (int)TO_Tipi_DatiWindow.DYN_PLC_LIBRETTO_PIANTINE:
					// caso plc_libretto_piantine
					((ICDObjectMgd)rilievo_corrente.datiPregeo).getDato((int)TOstdDim.DYN_ELENCO_PIANTINE, dMgd);
					// The sketch list is shown only when the datum's object is an IDatiTable;
					// otherwise the click does nothing.
					if (dMgd.cdObj != null && dMgd.cdObj is IDatiTable)
					{
						IDatiTable gridEPlc = (IDatiTable)dMgd.cdObj;
						cdgrid.setDatiTable(gridEPlc, (int)TO_TipoViewControl.DYN_TVC_LIST_FIELD_RWINDOW);
						cdgrid.Dock = DockStyle.Fill;
						cdgrid.Visible = true;
						fRel.addCDGridControl(cdgrid);
						fRel.ShowDialog();
					}

					break;

				// gestisco la visualizzazione e il caricamento dei files messi nel file di pre-geo
				case (int)TO_Tipi_DatiWindow.DYN_FILE_CDS:
				case (int)TO_Tipi_DatiWindow.DYN_FILE_LDS:
				case (int)TO_Tipi_DatiWindow.DYN_FILE_LLG:
					// Each of the three types maps to a file extension and an editor title. The
					// load-edit-save steps match the report case, and the default name is the
					// survey name plus this extension.
					string ext;
					switch (e.Dato.tipo)
					{
						case (int)TO_Tipi_DatiWindow.DYN_FILE_CDS:
							ext = ".cen";
							fRel.Title = "Dati censuari";
							break;
						case (int)TO_Tipi_DatiWindow.DYN_FILE_LDS:
							ext = ".lle";
							fRel.Title = "Dati rilievo adattati all'estratto";
							break;
						case (int)TO_Tipi_DatiWindow.DYN_FILE_LLG:
							ext = ".llg";
							fRel.Title = "Dati proposta di aggiornamento";
							break;
						default:
							ext = "";
							break;
					}
					if (e.Dato.stringa != "")
						fRel.setData(Path.GetDirectoryName(rilievo_corrente.fileName) + "\\" + e.Dato.stringa);
					if (fRel.ShowDialog() == DialogResult.OK)
					{
						if (e.Dato.stringa == "")
							e.Dato.stringa = Path.GetFileNameWithoutExtension(rilievo_corrente.fileName) +ext;
						StreamWriter newTask = new StreamWriter(Path.GetDirectoryName(rilievo_corrente.fileName) + "\\" + e.Dato.stringa);
						// Unlike the report file, these texts are written line by line without
						// wrapping.
						string[] textLines = fRel.TextRelazione.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
						foreach (string tl in textLines)
						{
							newTask.WriteLine(tl);
						}
						newTask.Close();
					}
					break;

			}
		}

        private void dictionaryParamCalcolo_CDButtonClick(object sender, DatiDictionaryEventArgs e)
        {
			// Only the personal tables path button does something: a chosen folder replaces the
			// datum, and cancel keeps the old value.
			if (e.Dato.tipo == (int)TO_Tipi_DatiWindow.DYN_PAR_CALC_PATH_TAB)
			{
				//	cartella tabelle personali
				FolderBrowserDialog FOpen = new FolderBrowserDialog();
				if (FOpen.ShowDialog() == DialogResult.OK)
				{
					e.Dato.stringa = FOpen.SelectedPath;
				}
			}
		}
		#region public methods

		/// <summary>
		/// Stores the factory, instruments, global tables and last path used by loading, creating
		/// and instrument editing; call it before any of those.
		/// </summary>
		public void setRilievo(CDRilievoFactory _rilievoFactory, ITO_Strumenti _strumenti, ITO_TabelleGlobali _tabelleGlobali, string _lastRilPath)
		{
			rilievoFactory = _rilievoFactory;
			strumenti = _strumenti;
			tabelleGlobali = _tabelleGlobali;
			lastRilPath = _lastRilPath;
		}

		/// <summary>
		/// Asks whether to save one survey and returns the answer. On Yes with no stored path, a
		/// save dialog opens, and the format then follows the extension: ".xml" gives XML, anything
		/// else gives LLL. On every Yes, RilievoLast.set in the program folder is rewritten with
		/// the survey's file name, which is empty if no path was chosen.
		/// </summary>
		private DialogResult salvaRilievo(Rilievo rilievo, string nomeRilievo)
		{
			DialogResult result = MessageBox.Show(_diz1.TrMsg("Salvare il rilievo ") + nomeRilievo + "?", _diz1.TrMsg("Attenzione"), MessageBoxButtons.YesNoCancel);

			if (result == System.Windows.Forms.DialogResult.Yes)
			{
				// controllo che il rilievo contenga il path in cui salvarlo.. 
				if (rilievo.fileName == "")
				{
					SaveFileDialog fd = new SaveFileDialog();
					fd.Filter = "Rilievo (*.lll)|*.lll|Rilievo (*.xml)|*.xml";
					fd.RestoreDirectory = true;
					fd.FileName = nomeRilievo;

					if (fd.ShowDialog() == DialogResult.OK)
					{
						rilievo.fileName = fd.FileName;
					}
				}


				if (rilievo.fileName != "")
				{
					//controllo se lll o xml
					if (System.IO.Path.GetExtension(rilievo.fileName).ToLower() == ".xml")
						rilievo.rilievo.ScriviFileRilievoXML(rilievo.fileName, 1);
					else
						rilievo.rilievo.ScriviFileRilievoLLL(rilievo.fileName, 1);
				}
				StreamWriter writer = new StreamWriter(CADFactory.GetGeneralUtils().GetCDPath() + "RilievoLast.set");
				writer?.WriteLine(rilievo.fileName);
				writer?.Close();
			}
			return result;
		}

		private DialogResult disegnaRilievo(Rilievo rilievo, string nomeRilievo)
		{
			// Starts as Yes, so when the drawing setting is off the method returns Yes without
			// asking and callers never get Cancel from it.
			DialogResult result = DialogResult.Yes;
			//controllo come prima cosa se è settato il parametro 
			DatoMgd dato = new DatoMgd();
			((ICDObjectMgd)rilievo.impGen).getDato((int)TO_Tipi_DatiWindow.DYN_IMPOSTAZIONI_GENERALI_DISEGNA_ELABORAZIONE, dato);
			if (dato.booleano)
			{
				result = MessageBox.Show(_diz1.TrMsg("Disegnare il rilievo ") + nomeRilievo + "?", _diz1.TrMsg("Attenzione"), MessageBoxButtons.YesNoCancel);
				if (result == System.Windows.Forms.DialogResult.Yes)
				{
					rilievo.rilievo.DisegnaRilievo();
				}
			}
			return result;
		}
		#endregion

		/// <summary>
		/// Runs the save and draw prompts for all open surveys before the form closes. Any Cancel
		/// answer sets e.Cancel and returns at once. That skips the release of the surveys, the
		/// timer stop and the size save, so the surveys stay open.
		/// </summary>
		private void cdrilievoForm_FormClosing(object sender, FormClosingEventArgs e)
		{

			bool repListaRilieviConModifiche = false;

			// A form DialogResult of Cancel limits each survey to the save question, with no draw
			// prompt.
			if(DialogResult == DialogResult.Cancel) //l'utente ha scelto di uscire senza salvare alcunchè
            {
				repListaRilieviConModifiche = true;
			}

			// salvaTutti stays None unless the save-all question is asked. It is assigned inside
			// the else-if test, so the Cancel branch below checks the same answer, and a No falls
			// through to the per-survey draw prompts.
			DialogResult salvaTutti = DialogResult.None;
			if (!salvataggioSuDisegno)
			{
				foreach (Rilievo rilievo in rilievi)
				{
					DatoMgd datoMgd1 = new DatoMgd();
					((ICDObjectMgd)rilievo.rilievo).getDato((int)TO_Tipi_DatiWindow.DYN_RILIEVO_NOME, datoMgd1);
					if (!repListaRilieviConModifiche)
					{
						// For each survey, Cancel stops the close; No leads to the draw question,
						// which appears only when the drawing setting is on; Yes saves and then
						// draws without asking.
						DialogResult result = salvaRilievo(rilievo, datoMgd1.stringa);
						if (result == System.Windows.Forms.DialogResult.Cancel)
						{
							e.Cancel = true;
							return;
						}
						if (result == System.Windows.Forms.DialogResult.No)
						{
							if (disegnaRilievo(rilievo, datoMgd1.stringa) == System.Windows.Forms.DialogResult.Cancel)
							{
								e.Cancel = true;
								return;
							}
						}
						if (result == System.Windows.Forms.DialogResult.Yes)
						{
							rilievo.rilievo.DisegnaRilievo();
						}
					}
					else
					{
						DialogResult result = salvaRilievo(rilievo, datoMgd1.stringa);
						if (result == System.Windows.Forms.DialogResult.Cancel)
						{
							e.Cancel = true;
							return;
						}
					}
				}
			}
			else if ((salvaTutti = MessageBox.Show(_diz1.TrMsg("Salvare tutti i rilievi?"), _diz1.TrMsg("Attenzione"), MessageBoxButtons.YesNoCancel)) == System.Windows.Forms.DialogResult.Yes)
			{
				// A temporary surveys collection is allocated from a new factory and every open
				// survey is added to it. It is saved with SalvaDizionarioRilievi given an empty
				// name, and each survey is then drawn.
				CDRilievoFactory factoryRilievi = new CDRilievoFactory();
				// allocco una classe rilievi fittizia e salvo
				rilieviClass = (ITO_Rilievi)((ICDFactory)factoryRilievi).AllocaICDObject((int)TO_TipiClassi.DYN_CD_RILIEVI);
				rilieviGroup = rilieviClass.getRilievi();
				Quatania.GenericForms.IDatiRecord datiNulli = null;
				foreach (Rilievo rilievo in rilievi)
				{
					rilieviGroup.addNew((ICDObjectMgd)rilievo.rilievo, datiNulli);
				}
				rilieviClass.SalvaDizionarioRilievi("");
				foreach (Rilievo rilievo in rilievi)
				{
					rilievo.rilievo.DisegnaRilievo();
				}
			}
			else if (salvaTutti == System.Windows.Forms.DialogResult.Cancel)
			{
				// Cancel at the save-all question stops the close, as it does in the prompts above.
				e.Cancel = true;
				return;
			}
			else if (!repListaRilieviConModifiche)
			{
				// Reached on No at the save-all question: each survey is offered for drawing
				// unless the form was closed with Cancel.
				foreach (Rilievo rilievo in rilievi)
				{
					DatoMgd datoMgd1 = new DatoMgd();
					((ICDObjectMgd)rilievo.rilievo).getDato((int)TO_Tipi_DatiWindow.DYN_RILIEVO_NOME, datoMgd1);
					if (disegnaRilievo(rilievo, datoMgd1.stringa) == System.Windows.Forms.DialogResult.Cancel)
					{
						e.Cancel = true;
						return;
					}
				}
			}
			// Each survey's object is released with liberaPtr and the list emptied; this runs only
			// when no prompt was cancelled.
			foreach (Rilievo rilievo in rilievi)
			{
				((ICDObjectMgd)rilievo.rilievo).liberaPtr();
			}
			rilievi.Clear();

			// se tutto è andato bene preparo il cambio di form
			ExitCode = cdrilievoFormExitCode.None;

			if (!e.Cancel)
			{
				myTimer.Stop();
			}


			// The window size is saved to user settings so it can be restored; this is reached
			// only when no prompt cancelled the close.
			Settings.Default.SizeH = this.Height;
			Settings.Default.SizeW = this.Width;
			Settings.Default.Save();
		}

		/// <summary>
		/// Opens the help page through cdhelp.exe in the program folder. The single quoted argument
		/// is made of the folder, a "|" and the page name, and any failure to start the program is
		/// ignored.
		/// </summary>
		private void Aiuto_Click(object sender, EventArgs e)
		{
			string path = "\"" + CADFactory.GetGeneralUtils().GetCDPath()+"|" + @"Comando_Rilievo_cdrilievo_.htm" + "\"";

			try
			{
				System.Diagnostics.Process.Start(CADFactory.GetGeneralUtils().GetCDPath() + "cdhelp.exe", path);
			}
			catch
			{
			}
		}

		//event delegates 
		private void group_RecordAdded(object sender, Quatania.GenericForms.DatiTableEventArgs args)
		{
			// A new grid record is passed to the current survey with its type so the survey's data
			// stays in step, then the tree node is refreshed.
			rilievo_corrente.rilievo.AggiornaPTR(args.Tipo, args.Record);
			aggiornaNodoRilievoCorrenteTreeView();
		}

		private void group_RecordChanged(object sender, Quatania.GenericForms.DatiTableEventArgs args)
		{
			// Messages left from a previous change are cleared before the class of the record is
			// checked.
			textBoxMessaggi.Clear();

			// controllo se la modifica è su una lettura o su un punto
			//cambiano alcune cose poi

			IGroupMember igroupMemberTemp = (IGroupMember)args.Record;
			ICDObjectMgd cdObj = igroupMemberTemp.getContenuto();
			int cl = cdObj.getCDIstanceType();
			//aggiornamento del quaderno di campagna se si cambia qualcosa nella tabella delle letture
			switch (cl)
			{
				case CD_CLASS_MGD.CD_CLS_LETTURA:
					rilievo_corrente.rilievo.LV_AggiornaLivellazioneLocale(args.Tipo, args.Record);
					break;

				case CD_CLASS_MGD.CD_CLS_IDENTIFICATIVO_VERTICE:
					// aggiorno i punti solo se il rilievo è elaborato
					if (rilievo_corrente.isElaborato())
					{
						// Point edits are applied only to an elaborated survey, and the survey's
						// messages are then listed in the messages box.
						rilievo_corrente.rilievo.PNT_AggiornaPunto(0, args.Record);

						mostraMessaggiRilievo(1, true);
					}
					break;

				case CD_CLASS_MGD.CD_CLS_IMPOSTAZIONI_RILIEVO:
					// controllo se il nome del Vertice esiste nel dictionary del libretto
					if (args.Dato.tipo == (int)TO_Tipi_DatiWindow.DYN_CHI_INIZIALE_NOME)
					{
						DatoMgd datoTemp = new DatoMgd();
						IGroup libGroup = rilievo_corrente.rilievo.getElencoPunti_PLC();
						// controllo se il dizionario del libretto è aperto se no lo apro
						if (libGroup.isEmpty() != 0)
							rilievo_corrente.rilievo.PLC_LoadElencoPunti();


						foreach (IGroupMember igroupVertice in libGroup)
						{
							igroupMemberTemp = igroupVertice;


							cdObj = igroupMemberTemp.getContenuto();

							ITO_Identificativo_Vertice vertice = cdObj as ITO_Identificativo_Vertice;

							vertice.getDato((int)TO_Tipi_DatiWindow.DYN_POINT_NAME, datoTemp);
							if (args.Dato.stringa == datoTemp.stringa)
								return;
						}
						MessageBox.Show(_diz1.TrMsg("Vertice non presente nel libretto!\nUsare il pulsante per selezionare un vertice esistente."));
					}
					if (args.Dato.tipo == (int)TO_Tipi_DatiWindow.DYN_CHI_FINALE_NOME)
					{
						DatoMgd datoTemp = new DatoMgd();
						IGroup libGroup = rilievo_corrente.rilievo.getElencoPunti_PLC();
						// controllo se il dizionario del libretto è aperto se no lo apro
						if (libGroup.isEmpty() != 0)
							rilievo_corrente.rilievo.PLC_LoadElencoPunti();


						foreach (IGroupMember igroupVertice in libGroup)
						{
							igroupMemberTemp = igroupVertice;


							cdObj = igroupMemberTemp.getContenuto();

							ITO_Identificativo_Vertice vertice = cdObj as ITO_Identificativo_Vertice;

							vertice.getDato((int)TO_Tipi_DatiWindow.DYN_POINT_NAME, datoTemp);
							if (args.Dato.stringa == datoTemp.stringa)
								return;
						}
						MessageBox.Show(_diz1.TrMsg("Vertice non presente nel libretto!\nUsare il pulsante per selezionare un vertice esistente."));
					}
					break;

				default:
					break;
			}
			aggiornaNodoRilievoCorrenteTreeView();
		}

		private void group_RecordRemoved(object sender, DatiTableEventArgs e)
		{
			aggiornaNodoRilievoCorrenteTreeView();
		}
		//event delegates

		private void toolStripStrumenti_Click(object sender, EventArgs e)
		{
			// controllo se c'è classe strumenti
			if (strumenti == null)
				return;

			// The instruments group is shown in an editable grid; ScriviStrumenti runs after the
			// dialog closes whatever the result, writing any edits.
			IGroup strGroup = strumenti.getStrumenti();
			Form_strumenti frmStrumenti = new Form_strumenti();
			CDGridControl cdgrid = new CDGridControl();

			cdgrid.Dock = DockStyle.Fill;
			cdgrid.setDatiTable((IDatiTable)strGroup, (int)TO_TipoViewControl.DYN_TVC_LIST_FIELD_RWINDOW);
			frmStrumenti.addGridControl(cdgrid);

			frmStrumenti.ShowDialog();
			strumenti.ScriviStrumenti();
		}


		/// <summary>
		/// Lets the user pick one or more survey files and loads them unless one is already open.
		/// Each path is compared by exact, case-sensitive string equality with each open survey's
		/// fileName. For example, selecting A and B while B is open shows "already loaded" and
		/// reopens the dialog for a new selection; cancelling ends without loading anything.
		/// </summary>
		private void toolStripCaricaRilievo_Click(object sender, EventArgs e)
		{
			OpenFileDialog FOpen = new OpenFileDialog();
			FOpen.Multiselect = true;
			FOpen.Filter = "Rilievo (*.lll)|*.lll|Rilievo (*.xml)|*.xml";
			if (Properties.Settings.Default.openFileDir != "")
				FOpen.InitialDirectory = Properties.Settings.Default.openFileDir;
			FOpen.RestoreDirectory = true;
			bool notDuplicated = false;
			bool cancel = false;

			// modifiche per gestione riferimenti multipli
			// preparo per eventuale apertura uno alla volta
			// metto il while esterno
			while ((notDuplicated == false) && (cancel == false))
			{
				if (FOpen.ShowDialog() != DialogResult.OK)
				{
					cancel = true;
					break;
				}

				foreach (string fileOpener in FOpen.FileNames)
				{
					// controlla se file non è gia aperto .. quindi controlla se esiste in caso esca
					int nRil = 0;
					// notDuplicated is reset for each file; the first file already open is reported
					// and ends the loop, so the whole selection is chosen again.
					notDuplicated = true;


					while (nRil < rilievi.Count && notDuplicated)
					{
						if (rilievi[nRil].fileName == fileOpener)
							notDuplicated = false;
						else
							nRil++;
					}
					// file già aperto presenta un messaggio di errore lascia il controllo 
					//al FOpen per ridare la possibilità di scegliere

					if (notDuplicated == false)
					{
						MessageBox.Show(_diz1.TrMsg("Rilievo già caricato"));
						break;
					}
				}
			}
			if (notDuplicated)
			{
				// The remembered folder comes from FileName, which is the first selected file.
				Properties.Settings.Default.openFileDir = Path.GetDirectoryName(FOpen.FileName);
				Properties.Settings.Default.Save();
				// riabilito il salvataggio
				foreach (string fileOpener in FOpen.FileNames)
				{
					setFileName(fileOpener);
				}
				// The save buttons are enabled only when salvataggioSuDisegno is false.
				if (!salvataggioSuDisegno)
				{
					SalvaConNomeRilievo.Enabled = true;
					SalvaRilievo.Enabled = true;
				}
				// The current survey's messages go to the information box, which is cleared first.
				mostraMessaggiRilievo(0, true);
			}
		}

		#region private methods
		private void gridControl_CDGridControlInitChange(object sender, Quatania.GenericForms.DatiTableEventArgs args)
		{

		}

		private void gridControl_CDGridControlEndChange(object sender, Quatania.GenericForms.DatiTableEventArgs args)
		{

		}
		/// <summary>
		/// Lists the current survey's messages in the information box when where is 0, otherwise in
		/// the messages box, clearing that box first when asked. The information tab is brought to
		/// the front only when where is 0 and at least one message exists.
		/// </summary>
		private void mostraMessaggiRilievo(int where, bool bCleanMessagge = false)
		{
			if (bCleanMessagge)
			{
				if (where == 0)
					textBoxInformazioni.Clear();
				else
					textBoxMessaggi.Clear();
			}

			int nMessages = 0;
			foreach (IGroupMember igroupMember in rilievo_corrente.rilievo.getMessaggi())
			{
				DatoMgd datoMgd1 = new DatoMgd();
				igroupMember.getDato((int)TO_Tipi_DatiWindow.DYN_MESSAGGI_RILIEVO_DESCRIZIONE, datoMgd1);
				if (where == 0)
					textBoxInformazioni.AppendText(datoMgd1.stringa + Environment.NewLine);
				else
					textBoxMessaggi.AppendText(datoMgd1.stringa + Environment.NewLine);
				nMessages++;
			}
			if (where == 0 && nMessages != 0)
				tabControl1.SelectedIndex = tabControl1.TabPages.IndexOf(tabPageInformazioni);
		}
		#endregion

		/// <summary>
		/// Creates a survey, sets its file datum to pathNewTemSurvey, initialises it with the
		/// instruments and writes it as LLL to that path. The written file is then opened through
		/// setFileName like any loaded survey. Because its file name equals pathNewTemSurvey, its
		/// first save asks for a real path.
		/// </summary>
		private void NuovoRilievo_Click(object sender, EventArgs e)
		{
			// a questo punto devo aggiungere l'apertura automatica del rilievo creato
			// allochiamo il rilievo
			Rilievo rilievo = new Rilievo(rilievoFactory);
			// gli assegnamo il nome del file
			DatoMgd dMgd1 = new DatoMgd();
			dMgd1.stringa = pathNewTemSurvey;
			dMgd1.tipo = (int)TO_Tipi_DatiWindow.DYN_Rilievo_File;
			((ICDObjectMgd)rilievo.rilievo).setDato(dMgd1);

			// inizitalizziamo il rilievo (carichiamo le informazioni degli strumenti e il nome del rilievo)
			rilievo.rilievo.Inizializza(strumenti);

			//scriviamo come file rilievo il temporaneo
			rilievo.rilievo.ScriviFileRilievoLLL(pathNewTemSurvey, 1);
			//preparo per aprirlo preparo un'altro rilievo dove carico l'lll
			Rilievo rilievoAperitivo = new Rilievo(rilievoFactory);
			rilievoAperitivo.rilievo.LeggiFileRilievo(pathNewTemSurvey, strumenti);


			rilievoAperitivo.fileName = pathNewTemSurvey;
			// modifiche per gestione riferimenti multipli
			setFileName(pathNewTemSurvey);

				// rendo disponibile il bottone di salvataggio
				if (!salvataggioSuDisegno)
				{
					SalvaConNomeRilievo.Enabled = true;
					SalvaRilievo.Enabled = true;
				}
		}
		/// <summary>
		/// Salva il rilievo sul file selezionato dall'utente
		/// </summary>

		private void SalvaRilievo_Click(object sender, EventArgs e)
		{
			// An unsaved or temporary survey needs a path: the dialog proposes the survey's name
			// and starts in the last save folder, and cancelling aborts without writing.
			if (rilievo_corrente.fileName == "" || rilievo_corrente.fileName == pathNewTemSurvey)
			{
				SaveFileDialog FSave = new SaveFileDialog();
				FSave.Filter = "Rilievo (*.lll)|*.lll|Rilievo (*.xml)|*.xml";
				FSave.RestoreDirectory = true;
				if (Properties.Settings.Default.saveFileDir != "")
					FSave.InitialDirectory = Properties.Settings.Default.saveFileDir;
				DatoMgd datoMgd = new DatoMgd();
				((ICDObjectMgd)rilievo_corrente.rilievo).getDato((int)TO_Tipi_DatiWindow.DYN_RILIEVO_NOME, datoMgd);
				FSave.FileName = datoMgd.stringa;

				if (FSave.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				Properties.Settings.Default.saveFileDir = Path.GetDirectoryName(FSave.FileName);
				Properties.Settings.Default.Save();

				// The chosen path becomes the survey's file name, so later saves write there
				// without asking; the format follows the extension, with .xml giving XML and
				// anything else LLL.
				rilievo_corrente.fileName = FSave.FileName;
			}
			//controllo se lll o xml
			if (System.IO.Path.GetExtension(rilievo_corrente.fileName).ToLower() == ".xml")
				rilievo_corrente.rilievo.ScriviFileRilievoXML(rilievo_corrente.fileName, 1);
			else
				rilievo_corrente.rilievo.ScriviFileRilievoLLL(rilievo_corrente.fileName, 1);

			// modifiche per gestione riferimenti multipli
			// aggiorno il nodo del tree se l'ho cambiato
			aggiornaRilievoCorrenteTreeView();
		}
	}
}
