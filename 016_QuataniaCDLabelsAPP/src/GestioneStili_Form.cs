/*
 * Lets the user browse, edit, copy, delete and save the label styles of a group. The group is
 * shown in a grid, and the selected style's data object appears in a dictionary control. Selecting
 * a row sets stileCorrente and datiStileCorrente, then setDatiStile pushes that data into
 * datiStile; button clicks in the dictionary open a block-file picker or a sub-object editor.
 * Deleting a row only queues the style's file path, and buttonOK_Click later deletes queued files,
 * validates the group and writes each style to pathStili + name + ".xml". On closing, the form
 * compares the group's modification date with the one stored at the last OK and asks before
 * discarding edits. The static verificaStili, mostraRapportoStile and componiReportParziale turn
 * the bit-coded result of convalida into the text shown in textBox_Report.
 */
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.CDLabels;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Text;
using System.IO;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Quatania.CDLabelsAPP
{
	/// <summary>
	/// Dialogo di gestione degli stili delle etichette.
	/// </summary>
	public class GestioneStili_Form : System.Windows.Forms.Form
	{
		/// <summary>
		/// Base folder that the code joins directly with "CDLabels", "Help" and the settings file
		/// name, so it is expected to end with a directory separator.
		/// </summary>
		private string cdpath;
		/// <summary>
		/// Used only as the caption of the message boxes this form shows.
		/// </summary>
		private string prodotto;
		// il percorso dei files stile
		private string pathStili;

		// lo stile selezionato ( e il corrispondente membro del gruppo )
		private ICDStileEtichetta stileCorrente;
		// lo stile selezionato ( dati )
		private ICD_DatiStileEtichetta datiStileCorrente;

		// il gruppo degli stili
		private IGroup gruppoStili;
		
		// la data dell'ultima modifica
		private System.DateTime dataModifica_ClickSuOK;
		// la data di creazione del gruppo degli stili
		private System.DateTime dataCreazioneGruppoStili;
		
		// gli stili da cancellare
		private IList<string> listaStiliInCancellazione;

		// factory pre creare insieme di stili
		private CDLabelsFactory factory;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonCanc;
		private System.Windows.Forms.Button buttonOK;
        private SplitContainer splitContainer1;
        private Panel panel2;
        private Panel panel1;
		/// <summary>
		/// Shows datiStileCorrente through setDictionaryData and raises CDButtonClick for the
		/// editable fields, handled in datiStile_CDButtonClick.
		/// </summary>
		private CDDictionaryControl datiStile;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Button buttonRicarica;
		private System.Windows.Forms.Button buttonExit;

		/// <summary>
		/// Every user-visible string goes through TrMsg, and so do the help topic and the file
		/// filters.
		/// </summary>
		private IDizionarioMgd diz;

		/// <summary>
		/// sostituisce le stringhe relative alle label nel dizionario
		/// </summary>
		private void translateLabels()
		{
			// The texts set by InitializeComponent are used as lookup keys, so this must run after
			// it; the constructor calls it once.
			Text = diz.TrMsg(Text);
			buttonCanc.Text = diz.TrMsg(buttonCanc.Text);
			buttonExit.Text = diz.TrMsg(buttonExit.Text);
			buttonOK.Text = diz.TrMsg(buttonOK.Text);
			saveFileDialog1.Filter = diz.TrMsg(saveFileDialog1.Filter);
		}

		/// <summary>
		/// The constructor assigns a second new grid to this field before use, and only that
		/// instance is docked and placed in panel2.
		/// </summary>
		private CDGridControl listaStili = new CDGridControl();
		private TextBox textBox_Report;
		private SplitContainer splitContainer2;
		private Label label1;

		/// <summary>
		/// The group passed in is the same object the grid edits, so changes reach it at once;
		/// files on disk change only in buttonOK_Click.
		/// </summary>
		public GestioneStili_Form( IDizionarioMgd diz, ref CDLabelsFactory factory, ref IGroup gruppoStili,
			string prodotto, string cdPath )
		{
			InitializeComponent();

			// gestione percorsi (before the saved size is read from there)
			this.cdpath = cdPath;
			// This default size stays unless readSettings succeeds, and then the stored DialogSize
			// replaces it.
			this.Size = new Size ( 792, 415 );
			appSettings = new CDLabelsDialogSettings("CDLabels_StylesDialog");
			if (readSettings())
			{
				Size = appSettings.DialogSize;
			}

			// creazione del dizionario
			this.diz = diz;
			// apposta la traduzione per le label
			translateLabels();

			// factory stile
			this.factory = factory;

			// il prodotto
			this.prodotto = prodotto;
			// percorso file stili
			pathStili = cdpath + "CDLabels" + Path.DirectorySeparatorChar + "Styles" + Path.DirectorySeparatorChar;

			// lista contente tutti gli stili da cancellare
			listaStiliInCancellazione = new List<string>();

			// il gruppo stili
			this.gruppoStili = gruppoStili;
			// la data creazione del gruppo stili
			this.dataCreazioneGruppoStili = this.gruppoStili.getDataCreazione();
			// la data dell'ultima modifica
			this.dataModifica_ClickSuOK = this.gruppoStili.getDataModifica();

			// griglia stili
			listaStili = new CDGridControl();
			// The menu item and the grid handlers are attached before setDatiTable and aggiorna,
			// so row events raised while the grid fills reach this form.
			listaStili.Dock = DockStyle.Fill;
			// menu
			listaStili.aggiungiMenuItem( "creaNuovoDaCorrente", diz.TrMsg("Crea nuovo da corrente"), "" ).Click
				+= new System.EventHandler(creaNuovoDaCorrente_Click);
			DatoMgd nuovo = new DatoMgd();
			// rilevamento eventi di uso utente
			listaStili.CDGridControlCurrentRowChanged += new DatiTableEventHandler(listaStili_CDGridControlCurrentRowChanged);
			// UserDeletingRow can turn the deletion down or queue a file; RowDeleted then runs to
			// clear the editor if the group has become empty.
			listaStili.CDGridControlUserDeletingRow += new DatiTableEventHandler(listaStili_CDGridControlUserDeletingRow);
			listaStili.CDGridControlRowDeleted += new EventHandler(listaStili_CDGridControlRowDeleted);
			// e per la chiusura del programma
			gruppoStili.RecordRemoved += new DatiTableEventHandler(gruppoStili_RecordRemoved);

			listaStili.setDatiTable( this.gruppoStili, 0 );

			listaStili.aggiorna();

			listaStili.Dock = System.Windows.Forms.DockStyle.Fill;
			// The grid goes into the left half of splitContainer1, and the dictionary control sits
			// in the right half.
			panel2.Controls.Add( listaStili );

			// serve per la gestione della domanda all'uscita
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(GestioneStili_Form_FormClosing);

            // Fill mode makes columns share the grid width;
            // DataGridView1_AutoSizeColumnModeChanged re-expands them when the mode changes.
            listaStili.DataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		}

		/// <summary>
		/// dataModifica_ClickSuOK is refreshed by buttonOK_Click, so the question comes only when
		/// the group changed after the last OK. It also runs when Cancel or Exit close the form
		/// through DialogResult. Answering No sets e.Cancel and keeps the dialog open.
		/// </summary>
		private void GestioneStili_Form_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			System.DateTime dataMdf = gruppoStili.getDataModifica();
			if ( dataModifica_ClickSuOK < dataMdf )
			{
				if ( MessageBox.Show( diz.TrMsg("Le modifiche effettuate non verranno salvate.")
					+ "\n" + diz.TrMsg("Uscire comunque?"), prodotto,
					System.Windows.Forms.MessageBoxButtons.YesNo,
					System.Windows.Forms.MessageBoxIcon.Warning,
					System.Windows.Forms.MessageBoxDefaultButton.Button2 ) == DialogResult.No )
				{
					e.Cancel = true;
				}
			}

			// The size is written on every closing attempt, including one where e.Cancel was just
			// set.
			appSettings.DialogSize = this.Size;
			appSettings.writeSettings(cdpath);
		}

		private void gruppoStili_RecordRemoved(object sender, DatiTableEventArgs e)
		{
		}

		/// <summary>
		/// These handlers are attached on Load rather than in the constructor, so events raised
		/// while the grid was first filled do not reach them.
		/// </summary>
		private void GestioneStili_Form_Load(object sender, System.EventArgs e)
		{
			// evento di aggiornamento text_Report
			textBox_Report.TextChanged += new EventHandler(textBox_TextChanged);
			// ClientSizeChanged reuses the same handler, so the scroll bars are recomputed when
			// the report area is resized, not only when text is added.
			textBox_Report.ClientSizeChanged += new EventHandler(textBox_TextChanged);

			// gruppoStili_RecordAdded gives new members a unique name; creaNuovoDaCorrente
			// detaches it around its own addNew.
			gruppoStili.RecordChanged += new DatiTableEventHandler(gruppoStili_RecordChanged);
			gruppoStili.RecordAdded += new DatiTableEventHandler(gruppoStili_RecordAdded);

			datiStile.CDButtonClick += new DatiDictionaryEventHandler( datiStile_CDButtonClick );

            listaStili.DataGridView1.AutoSizeColumnModeChanged += new DataGridViewAutoSizeColumnModeEventHandler(DataGridView1_AutoSizeColumnModeChanged);

			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(GestioneStili_Form_HelpRequested);
		}

		private void GestioneStili_Form_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// The help file is looked for under cdpath in a Help folder, and the topic name itself
			// is translated before use.
			string fileCDHelp = cdpath + "Help" + Path.DirectorySeparatorChar + "CDHelp.chm";
			Help.ShowHelp( this, fileCDHelp, diz.TrMsg("_Comando_Etichette_su_tracciato_cdlabel_.htm") );
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			string fileCDHelp = cdpath + "Help" + Path.DirectorySeparatorChar + "CDHelp.chm";
			Help.ShowHelp( this, fileCDHelp, diz.TrMsg("_Comando_Etichette_su_tracciato_cdlabel_.htm") );
		}

		/// <summary>
		/// Changing ScrollBars can change the client size, which raises ClientSizeChanged and calls
		/// textBox_TextChanged again; this flag returns at once from such nested calls.
		/// </summary>
		private bool	busy = false;
		/// <summary>
		///  gestione delle barre di scorrimento del TextBox
		/// </summary>
		private void textBox_TextChanged(object sender, System.EventArgs e)
		{
			if ( busy ) return;
			busy = true;

			TextBox tb = sender as TextBox;
			// dimensione del testo contenuto nel box
			Size textSize  = TextRenderer.MeasureText( tb.Text, tb.Font );

			// The vertical test adds the font size in points as a margin, while the horizontal one
			// has none. Example: client height 80, measured height 75, font 8: 80 < 83, so a
			// vertical bar is needed.
			bool	toV = tb.ClientSize.Height < ( textSize.Height + Convert.ToInt32( tb.Font.Size ) );
			bool	toH = tb.ClientSize.Width  <   textSize.Width;

			// The four branches cover every combination of toV and toH, so exactly one ScrollBars
			// value is set on each call.
			if ( toV & toH )
			{
				tb.ScrollBars = ScrollBars.Both;
			}
			else if ( !toV && !toH )
			{
				tb.ScrollBars = ScrollBars.None;
			}
			else if ( toV && !toH )
			{
				tb.ScrollBars = ScrollBars.Vertical;
			}
			else if ( !toV & toH )
			{
				tb.ScrollBars = ScrollBars.Horizontal;
			}

			sender = tb;

			busy = false;
		}

        // ripristina l'autosize delle colonne 
        //  (  L'evento non si verifica in caso di ridimensionamento di colonna da parte dell'utente o di ridimensionamento con mousedoubleclick )
        private void DataGridView1_AutoSizeColumnModeChanged(object sender, DataGridViewAutoSizeColumnModeEventArgs e)
        {
            // Reapplies the column expansion for listaStili whenever the grid reports a change of
            // autosize mode.
            CommonUtils.espandiColonne_CDGridControl( listaStili );
        }

		/// <summary>
		/// Works on stileCorrente, which the row-change handler sets; the copy is shallow and gets
		/// a new unique name before becoming the current style.
		/// </summary>
		private void creaNuovoDaCorrente_Click(object sender, System.EventArgs e)
		{
			// copia dello stile corrente
			ICDStileEtichetta stileCopiato = stileCorrente.getShallowCopy();

			DatoMgd dato = new DatoMgd();
			stileCopiato.getDato( ( int )datitipo.STILE_NOME, dato );
			string nomeOriginale = dato.stringa;

			// aggiunge la copia al gruppo senza passare per l'impostazione del nuovo stile
			IDatiRecord recordPrecedente = null;
			// Without this, gruppoStili_RecordAdded would rename the copy to the "[nuovo]" pattern
			// and reset stileCorrente, losing the name derived from the original.
			gruppoStili.RecordAdded -= new DatiTableEventHandler(gruppoStili_RecordAdded);
			IDatiRecord recordCopiato = gruppoStili.addNew( stileCopiato as ICDObjectMgd, recordPrecedente );
			gruppoStili.RecordAdded += new DatiTableEventHandler(gruppoStili_RecordAdded);

			// nome univoco per la copia
			dato.tipo = ( int )datitipo.STILE_NOME;
			// The name is set with booleano true, the same way gruppoStili_RecordAdded sets names.
			dato.booleano = true;
			string copia = diz.TrMsg("Copia");
			int err = 0;
			int n = 0;
			// Tries names until setDato on the new record returns non-zero. Example: original
			// "Base", translation "Copia": "Base [Copia]", then "Base [Copia(1)]", then "Base
			// [Copia(2)]".
			do
			{
				string naux = "";
				if ( n == 0 )
				{
					naux = "";
				}
				else
				{
					naux = "(" + n.ToString() + ")";
				}
				StringBuilder	sb = new StringBuilder();
				sb.Append( nomeOriginale + " [" + copia + naux + "]" );
				dato.stringa = sb.ToString();
				err = ( recordCopiato as IDatiComplex ).setDato( dato );
				n++;
			}
			while ( err == 0 );

			// Refreshes the rows so the new member and its final name appear in the grid.
			listaStili.aggiornaRighe( false, 0 );

			// la copia diventa lo stile corrente
			stileCorrente = stileCopiato;
			DatoMgd dato2 = new DatoMgd();
			// The data object is read from the copy, so the dictionary then edits the copy and not
			// the style it came from.
			stileCorrente.getDato( ( int )csdatitipo.STILE_VARIABILI, dato2 );
			datiStileCorrente = dato2.cdObj as ICD_DatiStileEtichetta;
			setDatiStile();
		}

		/// <summary>
		/// A member with an empty STILE_PATH is removed with no question and no file queued.
		/// Otherwise the user confirms; answering No sets e.Dato.booleano and returns.
		/// </summary>
		private void listaStili_CDGridControlUserDeletingRow(object sender, DatiTableEventArgs e)
		{
			IGroupMember	membro = e.Record as IGroupMember;
			if ( membro != null )
			{
				ICDObjectMgd	cdoMgd = membro.getContenuto();
				DatoMgd			dato = new DatoMgd();
				cdoMgd.getDato( ( int )datitipo.STILE_PATH, dato );
				string			pathFileStile = dato.stringa;
				if ( pathFileStile == "" )
				{
					return;
				}

				cdoMgd.getDato( ( int )datitipo.STILE_NOME, dato );
				string nomeStile = dato.stringa;
				if ( MessageBox.Show( diz.TrMsg("La cancellazione di uno stile puo' avere effetti indesiderati sul disegno.")
					+ "\n" + diz.TrMsg("Eliminare lo stile:") + " \""  + nomeStile + "\" ?", prodotto,
					System.Windows.Forms.MessageBoxButtons.YesNo,
					System.Windows.Forms.MessageBoxIcon.Warning,
					System.Windows.Forms.MessageBoxDefaultButton.Button2 ) == DialogResult.No )
				{
					e.Dato.booleano = true;
					return;
				}
				// segnala nella lista stili da cancellare
				listaStiliInCancellazione.Add( pathFileStile );
			}
			else
			{
				// A record that is not a group member clears the current style and empties the
				// dictionary control.
				stileCorrente = null;
				datiStileCorrente = null;
				datiStile.setDictionaryData( null, 0 );
			}
		}

		private void listaStili_CDGridControlRowDeleted(object sender, EventArgs e)
		{
			DatoMgd	dato = new DatoMgd();
			// Read after the grid has removed the row; a count of zero means no row is left to
			// select, so the dictionary is cleared by hand.
			gruppoStili.getDato( ( int )grtipo.QTA_MEMBRI, dato );
			if ( dato.intero == 0 )
			{
				datiStile.setDictionaryData( null, 0 );
			}
		}

		/// <summary>
		/// Selection buttons open the block-file picker; STILE_QUOTA, STILE_SIMBOLO and
		/// STILE_FAMILY write e.Dato straight into datiStileCorrente; types 1001 and 1002 edit a
		/// composite sub-object through a separate dialog.
		/// </summary>
		private void datiStile_CDButtonClick(object sender, DatiDictionaryEventArgs e)
		{
			switch ( e.Dato.tipo )
			{
				case (int)datitipo.STILE_SELEZIONA_QUOTA:
				case (int)datitipo.STILE_SELEZIONA_MTEXT:
				case (int)datitipo.STILE_SELEZIONA_SIMBOLO:
				case (int)datitipo.STILE_SELEZIONA_FAMILY:
					// e is passed by ref so that selezionaBlocco can set e.Cancel when the choice
					// is dropped or rejected.
					selezionaBlocco( ref e );
					break;

				case (int)csdatitipo.STILE_QUOTA:
				case (int)csdatitipo.STILE_SIMBOLO:
				case (int)csdatitipo.STILE_FAMILY:
					{
						// risultato del p_o di selezione stile
						DatoMgd	datoPO = new DatoMgd();
						datoPO.tipo = e.Dato.tipo;
						datoPO.stringa = e.Dato.stringa;
						( datiStileCorrente as ICDObjectMgd ).setDato( e.Dato );
						datiStile.aggiorna();
						break;
					}

                // modifica di un dato composto
                case 1001:
                case 1002:
                    {
                        DatoMgd				dato = new DatoMgd();

                        ICDObjectMgd datoZero = ( datiStileCorrente as ICDObjectMgd );
                        datoZero.getDato( e.Dato.tipo, dato );
                        ICDObjectMgd datoUno = ( dato.cdObj as ICDObjectMgd );

						// The sub-object is edited on a copy; it is written back with
						// setDato(dato2, 0) only after OK, so cancelling FormatoDato_Form leaves
						// the style unchanged.
						ICDObjectMgd	datoCopiato = datoUno.getCopia();

                        FormatoDato_Form formatoForm = new FormatoDato_Form(ref datoCopiato, diz);
                        if ( formatoForm.ShowDialog() == DialogResult.OK )
                        {
                            DatoMgd		dato2 = new DatoMgd();
                            dato2.tipo = e.Dato.tipo;
                            dato2.cdObj = datoCopiato;
                            // The dictionary is redrawn only when setDato returns non-zero.
                            if ( ( datiStileCorrente as ICDObjectMgd ).setDato( dato2, 0 ) != 0 )
							{
								datiStile.aggiorna();
							}
                        }
                        break;
                    }
            }
		}

		private void listaStili_CDGridControlCurrentRowChanged(object sender, DatiTableEventArgs e)
		{
			// The report is cleared and greyed on every row change, and turns white only when the
			// newly selected style fails validation.
			textBox_Report.Clear();
			textBox_Report.BackColor = SystemColors.Control;

			IGroupMember	membro = e.Record as IGroupMember;
			if ( membro != null )
			{
				stileCorrente = membro.getContenuto() as ICDStileEtichetta;

				// stampa delle variabili di stile nella lista
				DatoMgd dato = new DatoMgd();
				// The editable variables live in a separate data object stored in the style under
				// STILE_VARIABILI, and that object is what the dictionary control edits.
				stileCorrente.getDato( ( int )csdatitipo.STILE_VARIABILI, dato );
				datiStileCorrente = dato.cdObj as ICD_DatiStileEtichetta;
				setDatiStile();

                // -------------------------

                // convalida dello stile
                int errore = stileCorrente.convalida();
                if (!CommonUtils.errorEqualsTO(errore, 0))
                {
                    if (textBox_Report.BackColor != SystemColors.Window)
                    {
                        textBox_Report.BackColor = SystemColors.Window;
                    }

                    StringBuilder reportCorr = new StringBuilder();
                    // Arguments: prompt-style layout, no style name, no separator line, and a
                    // reset text style is reported.
                    reportCorr = mostraRapportoStile(errore, stileCorrente, true, false, true, false, diz);

                    if (reportCorr.ToString() != "")
                    {
                        textBox_Report.AppendText(reportCorr.ToString());
                    }
                }
            }
			else
			{
				stileCorrente = null;
				datiStileCorrente = null;
				datiStile.setDictionaryData( null, 0 );
			}
        }

        // ----------------------------------
        //  impostazioni di default
        // ----------------------------------

        private void gruppoStili_RecordAdded(object sender, DatiTableEventArgs e)
		{
			// Gives a new member a unique name built from the translated "[nuovo]": "[nuovo]",
			// then "[nuovo](1)", "[nuovo](2)", until setDato returns non-zero. It then makes the
			// member the current style.
			IGroupMember	membro = e.Record as IGroupMember;
			if ( membro != null )
			{
				// seleziona il nome della nuova stringa
				DatoMgd	dato = new DatoMgd();
				dato.tipo = ( int )datitipo.STILE_NOME;

				string nome = diz.TrMsg("[nuovo]");
				dato.stringa = nome;
				dato.booleano = true;
				if ( membro.setDato( dato ) == 0 )
				{
					int n = 1;
					do
					{
						string  naux = "(" + n.ToString() + ")";
						StringBuilder	sb = new StringBuilder();
						sb.Append( nome + naux );
						dato.stringa = sb.ToString();
						n++;
					}
					while ( membro.setDato( dato ) == 0 );
				}

				// lavora sulla copia interna dello stile

				stileCorrente = membro.getContenuto() as ICDStileEtichetta;

				// stampa delle variabili di stile nella lista
				DatoMgd dato2 = new DatoMgd();
				stileCorrente.getDato( ( int )csdatitipo.STILE_VARIABILI, dato2 );
				datiStileCorrente = dato2.cdObj as ICD_DatiStileEtichetta;
            }
		}

		private void gruppoStili_RecordChanged(object sender, DatiTableEventArgs e)
		{
			// setDatiStile reads the row height, so a change to STILE_ALTEZZA_RIGA_DATI rebuilds
			// the dictionary with the new height.
			switch ( e.Dato.tipo )
			{
				case 301:
				case ( int )csdatitipo.STILE_ALTEZZA_RIGA_DATI:
					setDatiStile();
					break;
				
                default:
					break;
			}
		}
		//------------------------------------------------------------------------------
		/// <summary>
		/// mostra i dati dello stile corrente nel dizionario
		/// </summary>
		private void setDatiStile()
		{
			// Needs both stileCorrente and datiStileCorrente to be set: the row height comes from
			// the style, the displayed data from its variables object.
			DatoMgd	dato = new DatoMgd();
			stileCorrente.getDato( ( int )csdatitipo.STILE_ALTEZZA_RIGA_DATI, dato );
			int altezzaRiga = dato.intero;

			// evento datochanged per il refresh nella griglia
			( datiStileCorrente as ICDObjectMgd ).DatoChanged += new CDFoundationMix.DatoEventHandler(datiStileCorrente_DatoChanged);

			datiStile.setDictionaryData( datiStileCorrente, altezzaRiga );
		}

		//------------------------------------------------------------------------------
		private void datiStileCorrente_DatoChanged(object sender, CDFoundationMix.DatoEventArgs e)
		{
			// The selected row index is read before the refresh so that aggiornaRighe can keep the
			// same row selected.
			int rigaSelezionata = listaStili.DataGridView1.CurrentRow.Index;
			switch ( e.Dato.tipo )
			{
				case ( int )datitipo.STILE_SELEZIONA_QUOTA:
				case ( int )datitipo.STILE_SELEZIONA_MTEXT:
				case ( int )datitipo.STILE_SELEZIONA_SIMBOLO:
				case ( int )datitipo.STILE_SELEZIONA_FAMILY:
				case ( int )csdatitipo.STILE_QUOTA:
				case ( int )csdatitipo.STILE_MTEXT:
				case ( int )csdatitipo.STILE_SIMBOLO:
				case ( int )csdatitipo.STILE_FAMILY:
					// aggiorna le righe nella griglia senza rieseguire gli eventi di selezione e modifica

					listaStili.CDGridControlCurrentRowChanged -= new DatiTableEventHandler(listaStili_CDGridControlCurrentRowChanged);
					gruppoStili.RecordChanged -= new DatiTableEventHandler(gruppoStili_RecordChanged);
					listaStili.aggiornaRighe( false, rigaSelezionata );
					gruppoStili.RecordChanged += new DatiTableEventHandler(gruppoStili_RecordChanged);
					listaStili.CDGridControlCurrentRowChanged += new DatiTableEventHandler(listaStili_CDGridControlCurrentRowChanged);
					break;
			}
		}

		/// <summary>
		/// Validates every member and appends a report for each style that fails. Returns false if
		/// any style is unusable, null if some are only inconsistent, and true if all pass.
		/// Unusable wins: one of each gives false.
		/// </summary>
		internal static bool? verificaStili( IGroup gruppo_Stili, TextBox textBox, bool chiamanteGestioneStili, bool ignoraEventualeReimpostazioni, IDizionarioMgd diz )
		{
			// flag di convalida del singolo stile
			int nStiliInconsistenti = 0;
			// flag di convalida di tutti gli stili
			int nStiliInutilizzabili = 0;

			// convalida dello stile
			foreach ( object item in gruppo_Stili )
			{
				// prendi lo stile
				ICDStileEtichetta stile = ( ( IGroupMember )item ).getContenuto() as ICDStileEtichetta;
				int err = stile.convalida();
				if ( CommonUtils.errorEqualsTO( err, 0 ) == false )
				{
					// A style counts as inconsistent when errorEqualsTO matches 1 or 1024, or when
					// bit 2 is set; any other failure counts it as unusable. Example: 3 has bit 2
					// set, so it is inconsistent; 4 does not, so it is unusable.
					if ( CommonUtils.errorEqualsTO( err, 1 )		 // E_CD_2301 condizioni di default ricostruito
						 || CommonUtils.errorEqualsTO( err, 1024 )	// w2304 condizioni di default
							|| ( err & 2 ) == 2						// condizioni di default - stile potenzialmente utilizzabile
							|| ( err & 1026 ) == 1026 )				// condizioni di default - stile potenzialmente utilizzabile
					{
						nStiliInconsistenti++;
					}
					else
					{
						nStiliInutilizzabili++;
					}

					// report dello stile
					if ( textBox.BackColor != System.Drawing.SystemColors.Window )
					{
						textBox.BackColor = System.Drawing.SystemColors.Window;
					}

					StringBuilder newReport = new StringBuilder();

					// mostraNome is false whichever way chiamanteGestioneStili goes, so
					// mostraRapportoStile uses its layout without the style name here.
					bool mostraNome = false;
					if ( chiamanteGestioneStili )
					{
						mostraNome = false;
					}

					// Each failing style is reported with prompt layout and a trailing separator
					// line.
					newReport = mostraRapportoStile( err, stile, true, true, mostraNome, ignoraEventualeReimpostazioni, diz );

					if ( newReport.ToString() != "" )
					{
						textBox.AppendText( newReport.ToString() );
					}
				}
			}


			// Unusable styles are checked first so that their result is not hidden by inconsistent
			// ones.
			if ( nStiliInutilizzabili > 0 )
			{
				return false;
			}
			if( nStiliInconsistenti > 0 )
			{
				return null;
			}

			return true;
		}

		// stampa dell'errore e relativi
		// per stili e per dati stili
		internal static StringBuilder mostraRapportoStile( int codiceErrore, ICDStileEtichetta stile, bool impaginaComePrompt, bool mostraNome, bool nascondiSeparatore, bool ignoraEventualeReimpostazioni, IDizionarioMgd diz )
		{
			#region stringhe
			// All messages are translated up front; the four layout strings stay empty unless
			// impaginaComePrompt is set.
			string reportAux = ""; // per report generico di stile
			string titoloStile = ""; // per il nome dello stile corrente
			string auxSpace = ""; // 2 spazi aux
			string dashSpace = "";// trattino con spazio
			string indentationSpace = "";// prompt per allineazione report
			string indentationAux = "";// 3 spazi per allineazione report
			string stileNonValido = diz.TrMsg( "Stile non valido." );
			string notFileModello = diz.TrMsg( "File modello non trovato:" );
			string noAccesFileModello = diz.TrMsg( "Impossibile accedere al file modello:" );
			string fileModelloAttributiNonValidi = diz.TrMsg( "Il file modello non contiene gli attributi attesi:" );
			string reimpostato = diz.TrMsg( "file non trovato." );
			string notLoaded = diz.TrMsg( "impossibile accedere al file." );
			string attriNonValidi = diz.TrMsg( "il file non contiene gli attributi attesi." );
			string noReimpostazione = diz.TrMsg( "Impossibile selezionare il file modello predefinito:" );
			string reimpostata = diz.TrMsg( "E' stato selezionato il file modello predefinito." );
			string errReboot = diz.TrMsg( "La ricostruzione dello stile con impostazioni predefinite non e' andata a buon fine." );
			string styleNotFound = diz.TrMsg( "Stile non trovato." );

			if ( impaginaComePrompt )
			{
				// In prompt layout a header starts with "> ", a bullet with "- ", detail lines are
				// indented by three spaces, and continuation lines add two more.
				auxSpace = "  ";
				dashSpace = "- ";
				indentationSpace = "> ";
				indentationAux = "   ";
			}

			#endregion stringhe

			StringBuilder retReport = new StringBuilder();

			DatoMgd d = new DatoMgd();
			stile.getDato( ( int )datitipo.STILE_NOME, d );
			string nomeStile = d.stringa;

			int			err = codiceErrore;

			// se al codice errore si somma 1024 significa che
			// lo stile di testo e' stato reimpostato con quello predefinito

			bool errStStile = false;
			// Bit 1024 is split off so that the branches below test only the rest. Example: 1040
			// becomes err 16 with errStStile true; 1026 becomes err 2.
			if ( ( codiceErrore & 1024 ) == 1024 )
			{
				err = codiceErrore - 1024;
				errStStile = true;
			}

			// file modello
			DatoMgd d1 = new DatoMgd();
			stile.getDato( ( int )csdatitipo.STILE_VARIABILI, d1 );
			ICDObjectMgd datiStile = d1.cdObj as ICDObjectMgd;

			// Branch order matters: the exact values 1, 512, 768 and 256 come first, then bit 4,
			// then bit 64, then bits 16, 128 and 32 alone. Example: 20 (4+16) takes the bit-4
			// branch; 48 (16+32) takes the bit-16 branch and never reaches the bit-32 one.
			if ( CommonUtils.errorEqualsTO( err, 0 ) == false )
			{
				// se il file modello è stato ricreato con impostazioni standard.
				if ( CommonUtils.errorEqualsTO( err, 1 ) ) //E_CD_2301
				{
					// stile ricostruito con impostazioni standard.

					titoloStile = styleNotFound;
					reportAux = dashSpace
						+ diz.TrMsg("Lo stile e' stato ricostruito con impostazioni predefinite.") + "\r\n";
				}
				else if ( CommonUtils.errorEqualsTO( err, 512 ) )
				{
					titoloStile = stileNonValido;
					reportAux = diz.TrMsg("Nessun blocco utilizzabile.") + "\r\n";
				}
				else if ( CommonUtils.errorEqualsTO( err, 768 ) )
				{
					titoloStile = stileNonValido;
					reportAux = dashSpace
						+ diz.TrMsg("Definizione blocco non trovata.") + "\r\n" + indentationAux + dashSpace
						+ diz.TrMsg("Nessun blocco utilizzabile.") + "\r\n";
				}
				else if ( CommonUtils.errorEqualsTO( err, 256 ) )
				{
					titoloStile = stileNonValido;
					reportAux = dashSpace + diz.TrMsg("Definizione blocco non trovata.") + "\r\n";
				}
				// SELEZIONE NON VALIDA E NON RIPRISTINABILE
				else if ( ( err & 4 ) == 4 )
				{
					// file non trovato già inizializzato a default
					if ( ( err & 16 ) == 16 )
					{
						// ripristino con default
						if ( ( err & 1 ) == 1 )
						{
							titoloStile = styleNotFound + " " + stileNonValido;

							reportAux = dashSpace
								+ errReboot + "\r\n" + indentationAux + auxSpace
								+ noReimpostazione + " " + reimpostato + "\r\n";
						}
						else
						{
							titoloStile = stileNonValido;
							reportAux = componiReportParziale( err, datiStile, notFileModello, reimpostato, dashSpace, auxSpace, indentationAux, noReimpostazione );
						}
					}
					// file non accessibile già inizializzato a default
					else if ( ( err & 128 ) == 128 )
					{
						titoloStile = stileNonValido;
						reportAux = componiReportParziale( err, datiStile, notFileModello, notLoaded, dashSpace, auxSpace, indentationAux, noReimpostazione );
					}
					// file non valido già inizializzato a default
					else if ( ( err & 32 ) == 32 )
					{
						titoloStile = stileNonValido;
						reportAux = componiReportParziale( err, datiStile, notFileModello, attriNonValidi, dashSpace, auxSpace, indentationAux, noReimpostazione );
					}
					// file valido, ok
					else
					{
						reportAux = componiReportParziale( err, datiStile, notFileModello, reimpostata, dashSpace, auxSpace, indentationAux, noReimpostazione );
					}
				}
				// SELEZIONE VALIDA
				else if ( ( err & 64 ) == 64 )
				{
					// file non trovato
					if ( ( err & 16 ) == 16 )
					{
						titoloStile = stileNonValido;

						reportAux = componiReportParziale( err, datiStile, noAccesFileModello, reimpostato, dashSpace, auxSpace, indentationAux, noReimpostazione );
					}
					// file non accessibile
					else if ( ( err & 128 ) == 128 )
					{
						// ripristino con default
						if ( ( err & 1 ) == 1 )
						{
							titoloStile = styleNotFound + " " + stileNonValido;
							reportAux = dashSpace
								+ errReboot + "\r\n" + indentationAux + auxSpace
								+ noReimpostazione + " " + notLoaded + "\r\n";
						}
						else
						{
							titoloStile = stileNonValido;
							reportAux = componiReportParziale( err, datiStile, noAccesFileModello, notLoaded, dashSpace, auxSpace, indentationAux, noReimpostazione );
						}
					}
					// file non valido
					else if ( ( err & 32 ) == 32 )
					{
						titoloStile = stileNonValido;

						reportAux = componiReportParziale( err, datiStile, noAccesFileModello, attriNonValidi, dashSpace, auxSpace, indentationAux, noReimpostazione );
					}
				}
				// SELEZIONE NON VALIDA MA RIPRISTINABILE
				else if ( ( err & 16 ) == 16 )
				{
					titoloStile = stileNonValido;

					reportAux = componiReportParziale( err, datiStile, fileModelloAttributiNonValidi, attriNonValidi, dashSpace, auxSpace, indentationAux, noReimpostazione );
				}
				else if ( ( err & 128 ) == 128 )
				{
					titoloStile = stileNonValido;

					reportAux = componiReportParziale( err, datiStile, fileModelloAttributiNonValidi, notLoaded, dashSpace, auxSpace, indentationAux, noReimpostazione );
				}
				else if ( ( err & 32 ) == 32 )
				{
					// ripristino con default
					if ( ( err & 1 ) == 1 )
					{
						titoloStile = styleNotFound + " " + stileNonValido;
						reportAux = dashSpace
							+ errReboot + "\r\n" + indentationAux + auxSpace
							+ noReimpostazione + " " + attriNonValidi + "\r\n";
					}
					else
					{
						titoloStile = stileNonValido;

						reportAux = componiReportParziale( err, datiStile, fileModelloAttributiNonValidi, attriNonValidi, dashSpace, auxSpace, indentationAux, noReimpostazione );
					}
				}
			}

			// report per stile di testo reimpostato con quello predefinito
			if ( !ignoraEventualeReimpostazioni & errStStile )
			{
				DatoMgd  nomeStileDiTestoNonTrovato = new DatoMgd();
				datiStile.getDato( ( int )datitipo.TESTO_STILE_NOME, nomeStileDiTestoNonTrovato );
				reportAux = reportAux
					+ indentationAux + dashSpace
					+ diz.TrMsg("Stile di testo non trovato:") + " "
					+ nomeStileDiTestoNonTrovato.stringa + "\r\n" + indentationAux + auxSpace
					+ diz.TrMsg("E' stato selezionato lo stile di testo predefinito.") + "\r\n";
			}


			// Callers test ToString() for an empty result and then add nothing to their report.
			if ( reportAux == "" )
			{
				return retReport;
			}

			// With ignoraEventualeReimpostazioni, a style whose remaining code is exactly 2
			// produces nothing even with mostraNome; example: 1026 gives err 2.
			if ( mostraNome )
			{
				// se lo stile e' valido ma solo reimpostato non viene mostrato nulla

				if ( err == 2 && ignoraEventualeReimpostazioni )
				{ }
				else
				{
					retReport.Append( indentationSpace + "\"" + nomeStile + "\": "
					+ titoloStile + "\r\n" );

					retReport.Append( indentationAux + reportAux );
				}
			}
			else
			{
				// Without a name, a title gets its own line and the details follow indented; with
				// no title the details come straight after the header prefix.
				if ( titoloStile != "" )
				{
					retReport.Append( indentationSpace + titoloStile + "\r\n" );
					retReport.Append( indentationAux + reportAux );
				}
				else
				{
					retReport.Append( indentationSpace + reportAux );
				}
			}

			// The separator is left out whenever nascondiSeparatore is true, as in the row-change
			// report.
			if ( nascondiSeparatore == false )
			{
				retReport.Append( "   " + "--------------------------------------------------------------------------------------------------------------------------------------" + "\r\n" );
			}

			return retReport;
		}

		/// <summary>
		/// Checks four path flags of Etype in a fixed order: text, dimension, symbol, family. For
		/// each flag fully set it reads the matching file-path attribute and writes three lines:
		/// heading A, the path, then noReimpostazione and B. The parameter indentationSpace
		/// receives the caller's indentationAux.
		/// </summary>
		private static string componiReportParziale ( int codiceErrore, ICDObjectMgd datiStile,
			string A, string B, string dashSpace, string auxSpace, string indentationSpace,
			string noReimpostazione )
		{
			StringBuilder	report = new StringBuilder();

			string			datoMFile_Pred = "";
			DatoMgd			dato = new DatoMgd();
			int				attributo = 0;

			int				errore = 0;

			for ( int i = 0; i < 4; i++ )
			{
				switch (i)
				{
				case 0:
					errore = ( int )Etype.ErrTestoPATH;
					attributo = (int)datitipo.TESTO_STILE_FILEPATH;
					break;
				case 1:
					errore = (int)Etype.ErrQuotaPATH;
					attributo = (int)datitipo.QUOTA_STILE_FILEPATH;
					break;
				case 2:
					errore = (int)Etype.ErrSimboloPATH;
					attributo = (int)datitipo.SIMBOLO_FILEPATH;
					break;
				case 3:
					errore = (int)Etype.ErrFamilyPATH;
					attributo = (int)datitipo.FAMILY_STILE_FILEPATH;
					break;
				}

				// verifica errori su finestra
				if ( ( codiceErrore & errore ) == errore )
				{
					// stringa nome file modello predefinito
					datiStile.getDato( attributo, dato );
					datoMFile_Pred = dato.stringa;
					// Entries 0 and 1 start a new builder, replacing what earlier entries built;
					// entries 2 and 3 append, with the indent placed before the bullet.
					if ( i == 0 || i == 1 )
					{
						report = new StringBuilder(
							dashSpace + A + "\r\n" + indentationSpace + auxSpace
							+ datoMFile_Pred + "\r\n" + indentationSpace + auxSpace
							+ noReimpostazione + " " + B + "\r\n" );
					}
					else
					{
						report.Append(
							indentationSpace + dashSpace + A + "\r\n" + indentationSpace + auxSpace
							+ datoMFile_Pred + "\r\n" + indentationSpace + auxSpace
							+ noReimpostazione + " " + B  + "\r\n" );
					}
					// The flag is checked as fully set before this, so subtracting it clears
					// exactly its bits from the local copy before the next entry is tested.
					codiceErrore -= errore;
				}
			}

			// ritorna
			return report.ToString();
		}

		/// <summary>
		/// Steps in order: validate, stop on unusable styles, require at least one member, delete
		/// queued files, save every member, then swap Cancel for Exit and refresh the grid after
		/// failures. The dialog closes with OK only if nothing failed.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			bool	consistente = true;

			#region verifiche preliminari e pulizia stili
			// verifica stili e mostra reports
			textBox_Report.Clear();
			textBox_Report.BackColor = SystemColors.Control;
			// Lets the cleared report repaint before validation, which may take time.
			System.Windows.Forms.Application.DoEvents();

            int storeStyle = 0;
            bool? allOk = verificaStili( gruppoStili, textBox_Report, true, true, diz );
            // A null result (only inconsistent styles) does not stop the save; only false returns
            // here, leaving the report shown.
            if ( allOk == false )
            {
                return;
			}

			bool uscitaA_Modelli = false;

            // ----------------------------------------
            //  verifico che ci sia almeno uno stile
            // ----------------------------------------

            DatoMgd dato = new DatoMgd();
            gruppoStili.getDato( (int)grtipo.QTA_MEMBRI, dato );
            if ( dato.intero == 0 )
            {
                MessageBox.Show( diz.TrMsg("E' necessario creare almeno uno stile."), prodotto, MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }

			#region cancellazione vecchi stili selezionati per la cancellazione

			// Stored before any file is touched; FormClosing compares against it, so edits made up
			// to now stop triggering the unsaved-changes question.
			dataModifica_ClickSuOK = gruppoStili.getDataModifica();

			// cancella gli stili la cui scomparsa è stata richiesta
			int nStiliNonCancellati = 0;
			// Each failed deletion is reported with its full path and counted; a path that no
			// longer exists is skipped with no error.
			foreach ( string stile in listaStiliInCancellazione )
			{
				FileInfo	finfo = new FileInfo( stile );
				try
				{
					if ( finfo.Exists )
					{
						finfo.Delete();
					}
				}
				catch ( System.Exception )
				{
					if ( textBox_Report.BackColor != SystemColors.Window )
					{
						textBox_Report.BackColor = SystemColors.Window;
					}
					textBox_Report.AppendText( "> " + diz.TrMsg( "Impossibile cancellare il file di stile:" ) + "\r\n" );
					textBox_Report.AppendText( "   " + finfo.FullName + "\r\n" );
					System.Windows.Forms.Application.DoEvents();
					nStiliNonCancellati++;
				}
			}

			// Example: 3 queued, 1 fails gives consistente false and uscitaA_Modelli true; 3 of 3
			// failing gives consistente false with uscitaA_Modelli still false.
			if ( nStiliNonCancellati > 0 )
			{
				consistente = false;
				if ( nStiliNonCancellati < listaStiliInCancellazione.Count )
				{
					uscitaA_Modelli = true;
				}
			}

			#endregion

			#region salvataggio file

			IList<string> pathStiliNonCancellati = new List<string>();
			IList<string> nomeStiliDaModificare = new List<string>();
			IList<string> pathStiliDaModificare = new List<string>();

            // ----------------------------------------
            //  salvo gli stili
            // ----------------------------------------

            foreach ( object obj in gruppoStili )
			{
				ICDObjectMgd stile = (( IGroupMember )obj).getContenuto();

				DatoMgd d = new DatoMgd();
				stile.getDato( ( int )datitipo.STILE_NOME, d );
				string nomeStile = d.stringa;

				DatoMgd d2 = new DatoMgd();
				stile.getDato( ( int )datitipo.STILE_PATH, d2 );
				string pathStileAttuale = d2.stringa;

				// The file name comes from the current style name, so renaming a style moves it to
				// a new file; the old file is removed below.
				string		pathStile = pathStili + nomeStile + ".xml";

				int err = CDLabelsUtils.salvaSuFile( stile, pathStile );

				// esito del salvataggio dello stile
				DatoMgd	datoEsito = new DatoMgd();
				datoEsito.tipo = 309;
				// A return of 0 from salvaSuFile is handled as a failed save: it is reported, the
				// name is kept for the grid refresh, and the dialog stays open.
				if ( err == 0 )
				{
					consistente = false;
					storeStyle = 2;
					nomeStiliDaModificare.Add( nomeStile );
					datoEsito.intero = 311;
					if ( textBox_Report.BackColor != SystemColors.Window )
					{
						textBox_Report.BackColor = SystemColors.Window;
						System.Windows.Forms.Application.DoEvents();
					}
					textBox_Report.AppendText( "> " + diz.TrMsg( "Impossibile salvare lo stile:" ) + "\"" + nomeStile + "\"" + "\r\n" );
					System.Windows.Forms.Application.DoEvents();
				}
				else
				{
					pathStiliDaModificare.Add( pathStile );
					datoEsito.intero = 310;

					// se lo stile e' stato salvato con un nuovo nome cancella il vecchio file
					if ( pathStile != pathStileAttuale && File.Exists( pathStileAttuale )
						&& pathStiliDaModificare.IndexOf( pathStileAttuale ) == -1 )
					{
						try
						{
							File.Delete( pathStileAttuale );
						}
						catch
						{
							consistente = false;
							storeStyle = 2;
							if ( textBox_Report.BackColor != SystemColors.Window )
							{
								textBox_Report.BackColor = SystemColors.Window;
								System.Windows.Forms.Application.DoEvents();
							}
							textBox_Report.AppendText( "> " + diz.TrMsg( "Impossibile cancellare il file di stile:" ) + "\r\n" );
							textBox_Report.AppendText( "   " + pathStileAttuale + "\r\n" );
							textBox_Report.AppendText( "   " + diz.TrMsg( "Stile salvato:" ) + "\r\n" );
							textBox_Report.AppendText( "   " + pathStile + "\r\n" );
							System.Windows.Forms.Application.DoEvents();
							pathStiliNonCancellati.Add( pathStileAttuale );
						}
					}
				}
				// The save outcome is written back into the style as type 309, with 310 after a
				// successful save and 311 after a failed one.
				stile.setDato( datoEsito, 0 );
			}

			#endregion

			#region abilitazione pulsanti

			// After a partial deletion failure or a save or delete failure, Cancel is hidden and
			// Exit takes its place; Exit closes with OK even though the dialog did not close by
			// itself.
			if ( uscitaA_Modelli || storeStyle == 2 )
			{
				// disabilito bottonecancel e rendo visibile bottone esci
				buttonCanc.Enabled = false;
				buttonCanc.Visible = false;

				Point	loc = buttonCanc.Location;
				buttonExit.Location = new System.Drawing.Point( loc.X, loc.Y );
				buttonExit.Enabled = true;
				buttonExit.Visible = true;
			}

			#endregion

			#region ripristino stili

			// Rows are redrawn without the row-change handler, so the selection, editor and report
			// stay as they are.
			if ( nomeStiliDaModificare.Count > 0 )
			{
				listaStili.CDGridControlCurrentRowChanged -= new DatiTableEventHandler(listaStili_CDGridControlCurrentRowChanged);
				listaStili.aggiornaRighe( false, 0 );
				listaStili.CDGridControlCurrentRowChanged += new DatiTableEventHandler(listaStili_CDGridControlCurrentRowChanged);
			}

			#endregion
			#endregion

            #region chiudo
            // When consistente is false the form stays open with the report listing what failed.
            if ( consistente )
			{
				DialogResult = DialogResult.OK;
			}
			#endregion chiudo
		}


		/// <summary>
		/// Cancel closes through the DialogResult set in the designer, and FormClosing then asks
		/// about unsaved edits.
		/// </summary>
		private void buttonCanc_Click(object sender, System.EventArgs e)
		{
		}

		private void selezionaBlocco( ref DatiDictionaryEventArgs e )
		{
			// prossimo dato
			int		tipo_piu1 = 0;
			// Maps each selection type to the type that holds the block name. Example:
			// STILE_SELEZIONA_QUOTA goes with STILE_QUOTA.
			switch ( e.Dato.tipo )
			{
				case ( int )datitipo.STILE_SELEZIONA_QUOTA:
					tipo_piu1 = ( int )csdatitipo.STILE_QUOTA;
					break;
				
				case ( int )datitipo.STILE_SELEZIONA_MTEXT:
					tipo_piu1 = ( int )csdatitipo.STILE_MTEXT;
					break;
				
				case ( int )datitipo.STILE_SELEZIONA_FAMILY:
					tipo_piu1 = ( int )csdatitipo.STILE_FAMILY;
					break;
				
				case ( int )datitipo.STILE_SELEZIONA_SIMBOLO:
					tipo_piu1 = ( int )csdatitipo.STILE_SIMBOLO;
					break;
			
			}

			string path = "";
			path = "Disegno|*.dwg|Tutti i file|*.*";

			OpenFileDialog open = new OpenFileDialog();
			// The whole filter string goes through the dictionary, so its translation must keep
			// the description|pattern pairs.
			open.Filter = diz.TrMsg( path );
			bool restart = true;
			// restart is cleared at the end of each pass, so the picker reopens only through
			// continue after a wrong extension; any other outcome ends the loop after one pass.
			while (restart)
			{
				if (open.ShowDialog() == DialogResult.OK)
				{
					string filePath = open.FileName;

					string nomeblocco = Path.GetFileNameWithoutExtension(filePath);

					// The extension is lower-cased, so "Q.DWG" is accepted the same as "Q.dwg".
					string fileExtension = Path.GetExtension(filePath).ToLower();

					if (fileExtension != ".dwg")
					{
						MessageBox.Show(diz.TrMsg("Formato file non valido.") + "\n" +
							diz.TrMsg("Selezionare un file DWG."), prodotto, MessageBoxButtons.OK,
							MessageBoxIcon.Error);
						continue;
					}

					//assegna il path al dizionario
					if (datiStileCorrente.verificaFileBlocco(filePath, e.Dato.tipo) == 0)
					{
						MessageBox.Show(diz.TrMsg("Il file selezionato non contiene gli attributi attesi."), prodotto, MessageBoxButtons.OK,
						MessageBoxIcon.Error );
						e.Cancel = true;
					}
					else
					{
						DatoMgd dato = new DatoMgd();
						dato.tipo = e.Dato.tipo;
						dato.stringa = filePath;
						( datiStileCorrente as ICDObjectMgd ).setDato( dato );

						dato.tipo = tipo_piu1;
						dato.stringa = nomeblocco;
						( datiStileCorrente as ICDObjectMgd ).setDato( dato );

						datiStile.aggiorna();
					}
				}
				else
				{
					// Closing the picker without a file also cancels the button event.
					e.Cancel = true;
				}

				restart = false;
			}
		}

		/// <summary>
		/// Saves the selected styles together into one file chosen by the user, reading each member
		/// from the grid's "record" column; nothing is saved with no selection.
		/// </summary>
		private void buttonSalva_Click(object sender, System.EventArgs e)
		{
			List<System.Windows.Forms.DataGridViewRow> stiliDaSalvare = new List<System.Windows.Forms.DataGridViewRow>();
			CommonUtils.getSelectedRows( listaStili.DataGridView1, ref stiliDaSalvare );
			if ( stiliDaSalvare.Count == 0 )
			{
				MessageBox.Show( diz.TrMsg( "Selezione non valida." ), prodotto );
				return;
			}

			if ( saveFileDialog1.ShowDialog() == DialogResult.OK )
			{
				string percorsoDestinazione = saveFileDialog1.FileName;

				IList<ICDObjectMgd> stili = new List<ICDObjectMgd>();
				foreach ( System.Windows.Forms.DataGridViewRow item in stiliDaSalvare )
				{
					IGroupMember	membro = ( IGroupMember )( IDatiRecord )listaStili.DataGridView1["record", item.Index].Value;
					ICDObjectMgd	stile = membro.getContenuto();
					stili.Add( stile );
				}
				CDLabelsUtils.salvaSuFile( stili, percorsoDestinazione );
			}
		}

		private void buttonRicarica_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Shown only after a save with failures; FormClosing still runs and may ask about unsaved
		/// edits.
		/// </summary>
		private void buttonExit_Click(object sender, System.EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		#region CDLabelsDialogSettings

		/// <summary>
		/// Created in the constructor with its dialog name and replaced by the deserialized
		/// instance when readSettings succeeds.
		/// </summary>
		private CDLabelsDialogSettings appSettings;

		private bool readSettings()
		{
			// Returns false when the settings file is missing or unreadable, so the constructor
			// keeps the default size.
			bool retVal = true;

			// The file is looked for at cdpath + ShortFileName. XmlSerializer reports malformed
			// content as InvalidOperationException, which becomes false; other exceptions, such as
			// those from opening the file, reach the constructor.
			XmlSerializer s = new XmlSerializer(appSettings.GetType());
			string path = cdpath + appSettings.ShortFileName;

			if(!System.IO.File.Exists(path))
			{
				return false;
			}

			using(TextReader t = new StreamReader(path))
			{
				try
				{
					appSettings = s.Deserialize(t) as CDLabelsDialogSettings;
				}
				catch (InvalidOperationException)
				{
					return false;
				}
				if (appSettings == null)
				{
					return false;
				}

				t.Close();
			}

			return retVal;
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container; the grid and dictionary are children of the form's
			// panels.
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Layout: a three-row table holds a horizontal split with the grid/dictionary split on top
		/// and the read-only report below, then the button strip. Cancel returns
		/// DialogResult.Cancel; Exit, Ricarica and its label start hidden and disabled.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GestioneStili_Form));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.datiStile = new CDDictionaryControl();
			this.textBox_Report = new System.Windows.Forms.TextBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonExit = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.buttonCanc = new System.Windows.Forms.Button();
			this.buttonRicarica = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.tableLayoutPanel1.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48.24561F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51.75439F));
			this.tableLayoutPanel1.Controls.Add(this.splitContainer2, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 2);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(798, 545);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// splitContainer2
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.splitContainer2, 2);
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(3, 8);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.splitContainer1);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.textBox_Report);
			this.splitContainer2.Size = new System.Drawing.Size(792, 505);
			this.splitContainer2.SplitterDistance = 415;
			this.splitContainer2.TabIndex = 1;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.panel2);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.panel1);
			this.splitContainer1.Size = new System.Drawing.Size(792, 415);
			this.splitContainer1.SplitterDistance = 377;
			this.splitContainer1.TabIndex = 6;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(377, 415);
			this.panel2.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.datiStile);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(411, 415);
			this.panel1.TabIndex = 1;
			// 
			// datiStile
			// 
			this.datiStile.Dock = System.Windows.Forms.DockStyle.Fill;
			this.datiStile.Location = new System.Drawing.Point(0, 0);
			this.datiStile.Name = "datiStile";
			this.datiStile.RowsHeight = 22;
			this.datiStile.Size = new System.Drawing.Size(411, 415);
			this.datiStile.TabIndex = 0;
			// 
			// textBox_Report
			// 
			this.textBox_Report.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_Report.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox_Report.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_Report.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBox_Report.Location = new System.Drawing.Point(0, 0);
			this.textBox_Report.Multiline = true;
			this.textBox_Report.Name = "textBox_Report";
			this.textBox_Report.ReadOnly = true;
			this.textBox_Report.Size = new System.Drawing.Size(792, 86);
			this.textBox_Report.TabIndex = 0;
			this.textBox_Report.WordWrap = false;
			// 
			// panel3
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.panel3, 2);
			this.panel3.Controls.Add(this.label1);
			this.panel3.Controls.Add(this.buttonExit);
			this.panel3.Controls.Add(this.buttonHelp);
			this.panel3.Controls.Add(this.buttonCanc);
			this.panel3.Controls.Add(this.buttonRicarica);
			this.panel3.Controls.Add(this.buttonOK);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(3, 519);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(792, 23);
			this.panel3.TabIndex = 5;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.AutoSize = true;
			this.label1.Enabled = false;
			this.label1.Location = new System.Drawing.Point(84, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 13);
			this.label1.TabIndex = 16;
			this.label1.Text = "Ricarica Stili";
			this.label1.Visible = false;
			// 
			// buttonExit
			// 
			this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonExit.Enabled = false;
			this.buttonExit.Location = new System.Drawing.Point(471, -1);
			this.buttonExit.Name = "buttonExit";
			this.buttonExit.Size = new System.Drawing.Size(75, 23);
			this.buttonExit.TabIndex = 15;
			this.buttonExit.Text = "Esci";
			this.buttonExit.UseVisualStyleBackColor = true;
			this.buttonExit.Visible = false;
			this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonHelp.Location = new System.Drawing.Point(714, -1);
			this.buttonHelp.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(75, 23);
			this.buttonHelp.TabIndex = 2;
			this.buttonHelp.Text = "?";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// buttonCanc
			// 
			this.buttonCanc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCanc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCanc.Location = new System.Drawing.Point(633, -1);
			this.buttonCanc.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.buttonCanc.Name = "buttonCanc";
			this.buttonCanc.Size = new System.Drawing.Size(75, 23);
			this.buttonCanc.TabIndex = 1;
			this.buttonCanc.Text = "Annulla";
			this.buttonCanc.UseVisualStyleBackColor = true;
			this.buttonCanc.Click += new System.EventHandler(this.buttonCanc_Click);
			// 
			// buttonRicarica
			// 
			this.buttonRicarica.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonRicarica.Enabled = false;
			this.buttonRicarica.Location = new System.Drawing.Point(3, -1);
			this.buttonRicarica.Name = "buttonRicarica";
			this.buttonRicarica.Size = new System.Drawing.Size(75, 23);
			this.buttonRicarica.TabIndex = 13;
			this.buttonRicarica.Text = "Ricarica stili";
			this.buttonRicarica.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.buttonRicarica.UseVisualStyleBackColor = true;
			this.buttonRicarica.Visible = false;
			this.buttonRicarica.Click += new System.EventHandler(this.buttonRicarica_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Location = new System.Drawing.Point(552, -1);
			this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.Filter = "File XML|*.xml|Tutti i file|*.*";
			// 
			// GestioneStili_Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(804, 556);
			this.Controls.Add(this.tableLayoutPanel1);
			this.ShowIcon = false;
			this.MinimumSize = new System.Drawing.Size(450, 250);
			this.Name = "GestioneStili_Form";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Gestione Stili";
			this.Load += new System.EventHandler(this.GestioneStili_Form_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.Panel2.PerformLayout();
			this.splitContainer2.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
