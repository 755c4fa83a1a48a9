/*
 * Shows the records of an IDatiTable in a CDDataGridView and writes the user's edits back into
 * those records. setDatiTable and aggiorna first build one grid column per column descriptor the
 * table returns (creaColonne), then rebuild every row (aggiornaRighe); each row keeps its record
 * in a hidden trailing "record" column, and the edit, copy, delete and move handlers all read the
 * record back from there. Cell validation, paste, the Varia dialog and content clearing all write
 * through verificaDato, which parses the text for the column's type and calls setDato on the
 * record. A successful write sets gridReload, so the rows are rebuilt afterward, often deferred
 * with BeginInvoke. Bulk writes are wrapped in CDGridControlInitChange and CDGridControlEndChange,
 * and the newRowAdding, rowDeleting, varying and deletingContent flags tell listeners which
 * operation is running.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DgvFilterPopup;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;
using SpreadsheetLight;
using System.IO;

namespace Quatania.GenericForms
{
	///////////////////////////////////////////////////////////////////////
	/// <summary>
	/// It' user control to represent list of datos set TO DATAGRID VIEW
	/// </summary>

	[ToolboxBitmapAttribute(typeof(CDGridControl))]
	public class CDGridControl : UserControl
	{
		/// <summary>Commands (setDatiTable) of the survey's tables that the grid hands on to getCodiciRecord.</summary>
		public enum tipiDati_CDRilievo { Punto_CDRilievo_GridControlTipoDato }
		// nome colonne
		public ArrayList ColonneVisual { get { return colonneVisual; } }

		// percorso dell'eventuale immagine
		public string CurrentPath { set { currentPath = value; } }
		/// <summary>
		/// Only creaColonne reads this flag, so it must be set before setDatiTable or aggiorna to
		/// have any effect. When true, the row headers widen to 35 pixels and
		/// dataGridView1_RowPostPaint draws each row's 1-based number in them.
		/// </summary>
		public bool RowNumbers { set { rowNumbers = value; } }

		/// <summary>
		/// Raised by dataGridView1_RowEnter and by setCurrentRecord when a different record becomes
		/// current. The args carry the table type and the new record, with a null datum.
		/// </summary>
		public event DatiTableEventHandler CDGridControlCurrentRowChanged;
		/// <summary>
		/// CDGridControlInitChange and CDGridControlEndChange wrap each batch of record writes:
		/// paste, row deletion, content clearing, Varia, and the editing of a user-added row. Both
		/// pass the shared dataGridEvent, whose record and datum are null.
		/// </summary>
		public event DatiTableEventHandler CDGridControlInitChange;
		public event DatiTableEventHandler CDGridControlEndChange;
		/// <summary>
		/// Raised for cell buttons and for committed combo selections. The text-button and combo
		/// handlers copy the args' datum (stringa or reale) back into the editing control after the
		/// call, so a listener can replace the value.
		/// </summary>
		public event DatiTableEventHandler CDButtonClick;
		/// <summary>
		/// Raised when the grid adds a row, before the new record is created with addNew.
		/// </summary>
		public event DatiTableEventHandler CDGridControlUserAddedRow;
		/// <summary>
		/// Raised after records are removed from the table, once per delete operation rather than
		/// once per record.
		/// </summary>
		public event EventHandler CDGridControlRowDeleted;
		/// <summary>
		/// When this has a listener, it replaces the default "Nuovo" behaviour of jumping to the
		/// last row; CDGridControlCustomizedInsert replaces the default insert in the same way.
		/// </summary>
		public event EventHandler CDGridControlCustomizedAdd;
		public event EventHandler CDGridControlCustomizedInsert;
		public event DatiTableEventHandler CDGridControlEndEdit;
		public event DatiTableEventHandler CDGridControlColumnChange;
		/// <summary>
		/// A listener vetoes the deletion of the record in the args by setting the datum's booleano
		/// to true. Both the grid's own delete key and the "Elimina righe" menu ask this event.
		/// </summary>
		public event DatiTableEventHandler CDGridControlUserDeletingRow;
		///////////////////////////////////////////////////////////////////////
		/// <summary>
		/// List of columns to be filtered
		/// </summary>
		public List<CFilterExpression> FilterExpressionList
		{
			// isRecordValid reads this list on every row rebuild and matches each entry to a
			// column by DataPropertyName, which is the descriptor string. If a non-null list is
			// set before setDatiTable, the DgvFilterManager is never created.
			get { return filterExpressionList; }
			set { filterExpressionList = value; }
		}
		///////////////////////////////////////////////////////////////////////
		public IDatiRecord CurrentRecord { get { return currentRecord; } }
		public IDatiTable DataTable { get { return dataTable; } }
		public ArrayList ArrayRows { get { return arrayRows; } }
		public ArrayList ArrayCols { get { return arrayCols; } }
		/// <summary>
		/// NewRowAdding stays true from a user-added row until RowEnter moves to another record.
		/// While it is set, verificaDato accepts empty non-string input as the record's default
		/// value. DeletingRow, Varying and DeletingContent are true only while the matching
		/// operation raises its events.
		/// </summary>
		public bool NewRowAdding { get { return newRowAdding; } }
		public bool DeletingRow { get { return rowDeleting; } }
		public bool Varying { get { return varying; } }
		public bool DeletingContent { get { return deletingContent; } }
		public DataGridView DataGridView1
		{
			get { return dataGridView1; }
			// The value is stored through an as-cast, so a grid that is not a CDDataGridView
			// leaves the field null.
			set { dataGridView1 = value as CDDataGridView; }
		}
		///////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Colonne visualizzate e il loro ordine
		/// </summary>
		ArrayList colonneVisual = new ArrayList();
		/// <summary>
		/// List of rows
		/// </summary>
		ArrayList arrayRows = new ArrayList();
		/// <summary>
		/// List of columns
		/// </summary>
		ArrayList arrayCols = new ArrayList();

		/// <summary>
		/// Row index where a drag on a row header started, or -1 when no move is pending.
		/// CellMouseDown sets it and CellMouseUp clears it.
		/// </summary>
		int BeginingRowIndex = -1;
		///////////////////////////////////////////////////////////////////////
		private IDatiRecord currentRecord = null;
		/// <summary>
		/// The table that is shown; every rebuild reads all of its records again, and adds, removes
		/// and moves go straight to it.
		/// </summary>
		private IDatiTable dataTable = null;
		private bool newRowAdding = false;
		private bool rowDeleting = false;
		/// <summary>
		/// Shared args for the Init/End change events and the user-added-row event. setDatiTable
		/// and the table constructor rebuild it from the table type.
		/// </summary>
		private DatiTableEventArgs dataGridEvent = null;
		/// <summary>
		/// Command passed to getCodiciRecord to choose the column set. Nested grids opened from
		/// image-button cells receive the same value.
		/// </summary>
		private int _command;
		/// <summary>
		/// Parameters returned by getCodiciRecord. When null, creaColonne grants every permission.
		/// Ctrl+V paste needs it to be non-null and isAllowed(5) to be nonzero.
		/// </summary>
		private IParametri parametri = null;
		/// <summary>
		/// Set when verificaDato writes a record, so CellEndEdit, RowEnter and the bulk editors
		/// rebuild the rows. Every aggiornaRighe call clears it.
		/// </summary>
		private bool gridReload = false;
		/// <summary>
		/// Record captured in UserDeletingRow while its row still exists; UserDeletedRow removes it
		/// from the table and sets this back to null.
		/// </summary>
		private IDatiRecord rowToDelete = null;
		// per varia e cancella
		private bool varying = false;
		private bool deletingContent = false;
		/// <summary>
		/// Description returned by the last verificaDato call. CellValidated copies it into the
		/// edited cell.
		/// </summary>
		private string newCellValue;
		/// <summary>
		/// Set by CellValidating on editable columns so that CellValidated replaces the typed text
		/// with newCellValue; CellValidated clears it again.
		/// </summary>
		private bool cellValidating = false;
		/// <summary>
		/// True when the column list came from getAllCodici. It turns on saving of column order in
		/// ColumnDisplayIndexChanged and selects CHECK mode in the column dialog.
		/// </summary>
		private bool allCodici = false;
		/// <summary>
		/// Taken from isAllowed(5) == 0. creaColonne then makes every column except TIPO_XIMAGE
		/// columns read-only.
		/// </summary>
		private bool dataGridView1ReadOnly = false;
		/// <summary>
		/// Turns on reordering rows by dragging their headers, and goes with CellSelect selection
		/// mode.
		/// </summary>
		private bool moveRecords = false;
		/// <summary>
		/// Prefix joined directly onto a record's image name to form the file path, so it needs its
		/// own trailing directory separator.
		/// </summary>
		private string currentPath = "";
		private bool rowNumbers = false;
		private List<CFilterExpression> filterExpressionList = null;
		private DgvFilterManager dgvFilterManager;

		// traduttore
		private IDizionarioMgd _diz = (IDizionarioMgd)IDizionarioFactoryMgd.getFactory().getDizionario("genericforms.dll");
		///////////////////////////////////////////////////////////////////////
		public CDGridControl()
		{
			InitializeComponent();
			// The captions from InitializeComponent are the translation keys, so translation must
			// come after it.
			TraduciStringhe();
		}
		///////////////////////////////////////////////////////////////////////
		public CDGridControl(IDatiTable table, int command)
		{
			// Prepares the grid the same way setDatiTable does, but does not call aggiorna. A
			// caller must call aggiorna to build columns and rows, as the image-button handler
			// does for nested grids.
			InitializeComponent();
			TraduciStringhe();
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();

			dataTable = table;
			if (dataTable != null)
			{
                currentRecord = null;

				// datatable event
				int tipo = dataTable.getTipo();
				dataGridEvent = new DatiTableEventArgs(tipo, null, null);
                _command = command;

				// merging del menu filtri
				if (filterExpressionList == null && dgvFilterManager == null)
				{
					// Created at most once per control, and only when no filter list was supplied.
					dgvFilterManager = new DgvFilterManager(this, true);
				}
				colonneVisual.Clear();
			}
		}
		///////////////////////////////////////////////////////////////////////
		public void TraduciStringhe()
		{
			// Each caption set in InitializeComponent is passed to TrMsg and replaced by the
			// result.
			DataGridView1MenuNuovo.Text = _diz.TrMsg(DataGridView1MenuNuovo.Text);
			DataGridView1MenuInserisci.Text = _diz.TrMsg(DataGridView1MenuInserisci.Text);
			DataGridView1MenuCopia.Text = _diz.TrMsg(DataGridView1MenuCopia.Text);
			DataGridView1MenuIncolla.Text = _diz.TrMsg(DataGridView1MenuIncolla.Text);
			cancellaRigaToolStripMenuItem.Text = _diz.TrMsg(cancellaRigaToolStripMenuItem.Text);
			cancellaContenutiToolStripMenuItem.Text = _diz.TrMsg(cancellaContenutiToolStripMenuItem.Text);
			variaToolStripMenuItem.Text = _diz.TrMsg(variaToolStripMenuItem.Text);
			ImpostaPaginaToolStripMenuItem.Text = _diz.TrMsg(ImpostaPaginaToolStripMenuItem.Text);
			AnteprimaDiStampaToolStripMenuItem.Text = _diz.TrMsg(AnteprimaDiStampaToolStripMenuItem.Text);
			StampaToolStripMenuItem.Text = _diz.TrMsg(StampaToolStripMenuItem.Text);
			impostazioneColonneToolStripMenuItem.Text = _diz.TrMsg(impostazioneColonneToolStripMenuItem.Text);
		}
		///////////////////////////////////////////////////////////////////////
		public bool setDatiTable(IDatiTable table, int command = 0)
		{
            // The rows and columns are cleared even when table is null, which leaves an empty
            // grid. The method returns true in every case.
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            
            dataTable = table;
			if (dataTable != null)
			{
                // Resetting currentRecord to null means the first RowEnter after the rebuild sees
                // a different record and raises CDGridControlCurrentRowChanged.
                currentRecord = null;

				// datatable event
				int tipo = dataTable.getTipo();
				dataGridEvent = new DatiTableEventArgs(tipo, null, null);
                _command = command;

				// merging del menu filtri 
                if (filterExpressionList == null && dgvFilterManager == null)
                {
                    dgvFilterManager = new DgvFilterManager(this, true);
                }
				// Cleared so that creaColonne refills it from the new table's parameters.
				colonneVisual.Clear();
				aggiorna();
			}
			return true;
		}
		///////////////////////////////////////////////////////////////////////
		public bool aggiorna()
		{
			// Rebuilds the columns and then the rows, sets the grid width to its preferred width,
			// and selects the first row if there is one. With no table it does nothing. It always
			// returns true.
			if (dataTable != null)
			{
				creaColonne();
				aggiornaRighe(false, 0);
				this.dataGridView1.Width = this.dataGridView1.PreferredSize.Width;
				if (dataGridView1.Rows.Count > 0)
				{
					dataGridView1.Rows[0].Selected = true;
				}
            }
            return true;
 		}
		///////////////////////////////////////////////////////////////////////
		private bool creaColonne()
		{
			// getCodiciRecord fills arrayCols with one DatoMgd per column. tipo is the value type,
			// stringa is the header and data name, intero is the code passed to the record's
			// getDato and getDescrizioneDato, cdObj is an optional editor object, and booleano
			// marks a read-only column.
			dataGridView1.Columns.Clear();
			arrayCols.Clear();
			parametri = null;
			// Scratch datum that the IText and IImage getDato(0) calls below fill to read the
			// button and check-box settings.
			DatoMgd dato = new DatoMgd();
			dataTable.getCodiciRecord(arrayCols, out parametri, _command);
			// Each isAllowed check sets one group of menu items and grid flags: 0 controls
			// Inserisci, 7 record moving, 3 row adding and Nuovo, 4 both delete items and grid
			// deletion, and 5 editing.
			if (parametri != null)
			{
				// impostazione del record
				if (parametri.isAllowed(0) == 0) 
				{
					DataGridView1MenuInserisci.Enabled = false;
				}
				else
				{
					DataGridView1MenuInserisci.Enabled = true;
				}
				// When moving is on, selection works per cell, and CellMouseDown selects the cells
				// of a dragged row itself.
				if (parametri.isAllowed(7) == 1)// movimento record
				{
					moveRecords = true;
					dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
				}
				else
				{
					moveRecords = false;
					dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
				}

				if (parametri.isAllowed(3) == 0)
				{
					this.dataGridView1.AllowUserToAddRows = false;
					DataGridView1MenuNuovo.Enabled = false;
				}
				else
				{
					this.dataGridView1.AllowUserToAddRows = true;
					DataGridView1MenuNuovo.Enabled = true;
				}
				if (parametri.isAllowed(4) == 0)
				{
					cancellaRigaToolStripMenuItem.Enabled = false;
					cancellaContenutiToolStripMenuItem.Enabled = false;
					this.dataGridView1.AllowUserToDeleteRows = false;
				}
				else
				{
					cancellaRigaToolStripMenuItem.Enabled = true;
					cancellaContenutiToolStripMenuItem.Enabled = true;
					this.dataGridView1.AllowUserToDeleteRows = true;
				}
				// Only stored here; the column loop below applies it to each column.
				if (parametri.isAllowed(5) == 0)
				{
					dataGridView1ReadOnly = true;
				}
				else
				{
					dataGridView1ReadOnly = false;
				}
				// columns width and display
				// colonneVisual indica le colonne visualizzate e il loro ordine
				// possono avvenire solo delle cose all'apertura :
				// - non ci sono colonne impostate
				// - ci sono colonne impostate ma devo adeguarne l'ordine
				// - ci sono colonne impostate ma non tutti i parametri
				// devo aggiornare i parametri
				if (rowNumbers)
				{
					// A 35-pixel header leaves room for the numbers that
					// dataGridView1_RowPostPaint draws.
					dataGridView1.RowHeadersWidth = 35;
					dataGridView1.RowPostPaint += new DataGridViewRowPostPaintEventHandler(dataGridView1_RowPostPaint);
				}
				IParametri p = null;
				// getCodici fills colonneVisual with the saved column list. If it returns 0,
				// getAllCodici is tried instead, and a non-empty result sets allCodici and makes r
				// equal 1. Any nonzero r turns on the column dialog and lets the user reorder
				// columns; if both lists are empty, the dialog stays as it was.
				int r = parametri.getCodici(colonneVisual, out p);
				if (r == 0)
				{
					r = parametri.getAllCodici(colonneVisual, out p);
					if (colonneVisual.Count != 0)
					{
						allCodici = true;
						r = 1;
					}
					else
					{
						r = 0;
					}
				}
				if (r != 0) // non ci sono codici oppure sono da impostare
				{
					impostazioneColonneToolStripMenuItem.Enabled = true;
					dataGridView1.AllowUserToOrderColumns = true;
				}
			}
			else
			{
				// impostazione del record
				DataGridView1MenuInserisci.Enabled = true;
				// Without parameters every permission is granted: moving, adding, deleting,
				// editing and the column dialog are all on.
				moveRecords = true;
				dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
				this.dataGridView1.AllowUserToAddRows = true;
				DataGridView1MenuNuovo.Enabled = true;
				cancellaRigaToolStripMenuItem.Enabled = true;
				cancellaContenutiToolStripMenuItem.Enabled = true;
				this.dataGridView1.AllowUserToDeleteRows = true;
				dataGridView1ReadOnly = false;
				impostazioneColonneToolStripMenuItem.Enabled = true;
				dataGridView1.AllowUserToOrderColumns = true; 
			}

			// Columns are added unsized and sized once at the end (Mono sizes each added column over
			// rows that do not have its cell yet).
			DataGridViewAutoSizeColumnsMode autoSize = dataGridView1.AutoSizeColumnsMode;
			// Set to None only while columns are added; the saved mode is restored after the
			// hidden column is added.
			dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
			// Builds one grid column per descriptor, in arrayCols order. Grid column i therefore
			// matches arrayCols[i], and copy, paste, validation, Varia and export all rely on
			// that.
			foreach (DatoMgd d in arrayCols)
			{
				DataGridViewColumn colonna = null;
				switch (d.tipo)
				{
					// A two-state check box that holds bool values. aggiornaRiga maps the record's
					// TRUE and FALSE description strings onto it.
					case ITipo.TIPO_BOOLEANO:
						DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn();
						col.ThreeState = false; 
						colonna = col;
						colonna.CellTemplate = new DataGridViewCheckBoxCell();
						colonna.CellTemplate.ValueType = typeof(bool);
						break;
					// A code column becomes a check-box-list column only when its IText editor
					// reports the button flag and dato.booleano is true; otherwise it is a text
					// column. Either way it has a fixed width and an int value type, and
					// aggiornaRiga fills it with the record's description.
					case ITipo.TIPO_CODICE:
						if (d.cdObj != null)
						{
							if (d.cdObj is IText)
							{
								IText t = (IText)d.cdObj;
								// verifica se ha bottone
								int paramBot = t.getDato(0, dato);
								if ((paramBot & ITipo.SDOItemHasButton) == ITipo.SDOItemHasButton)
								{
									// se ha bottone e booleano è una checkbox
									if (dato.booleano)
									{
										colonna = new DataGridViewCDCheckBoxsColumn();
										(colonna as DataGridViewCDCheckBoxsColumn).CDCheckBoxsValues = d;
										(colonna as DataGridViewCDCheckBoxsColumn).TextBoxEditingReadOnly = true;
									}
									else
									{
										colonna = new DataGridViewTextBoxColumn();
									}
								}
								else
								{
									colonna = new DataGridViewTextBoxColumn();
								}
							}
							else
							{
								colonna = new DataGridViewTextBoxColumn();
							}
						}
						else
						{
							colonna = new DataGridViewTextBoxColumn();
						}
						colonna.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
						colonna.CellTemplate.ValueType = typeof(int);
						break;
					// A pattern case that covers both image types. A button column is used only
					// when the IImage reports the button flag and booleano; every other case gets
					// a plain image column, left-aligned.
					case ITipo.TIPO_XIMAGE or ITipo.TIPO_XPNGIMAGE:
						if (d.cdObj != null)
						{
							if (d.cdObj is IImage)
							{
								IImage img = (IImage)d.cdObj;
								int param = img.getDato(0, dato);
								if ((param & ITipo.SDOItemHasButton) == ITipo.SDOItemHasButton)
								{
									if (dato.booleano)
									{
										colonna = new DataGridViewCDImageButtonColumn();
										((DataGridViewCDImageButtonColumn)colonna).ButtonOverCell = false;
									}
									else
										colonna = new DataGridViewImageColumn();
								}
								else
								{
									colonna = new DataGridViewImageColumn();
								}
							}
							else
							{
								colonna = new DataGridViewImageColumn();		
							}
						}
						else 
						{
							colonna = new DataGridViewImageColumn();
						}
						colonna.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
						break;
					// For other types: an ICombo editor gives a combo column, an IText editor
					// gives a text-button column or a string text column, and no editor gives a
					// string text column.
					default:
						if (d.cdObj != null)
						{
							if (d.cdObj is ICombo)
							{
								DataGridViewCDComboBoxColumn cmbColonna = new DataGridViewCDComboBoxColumn();
								cmbColonna.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
								colonna = cmbColonna;
								// Items hold only the display strings.
								// comboBoxCtrl_SelectionChangeCommitted finds the chosen element
								// again by comparing strings.
								cmbColonna.Items.Clear();
								ICombo cmb = (ICombo)d.cdObj;
								ArrayList lista = new ArrayList();
								cmb.getLista(lista);
								foreach (DatoMgd element in lista)
								{
									cmbColonna.Items.Add(element.stringa);
								}
								DatoMgd dato1 = new DatoMgd();
								// If getDato(0) returns intero == 2, the template becomes editable
								// (DropDown). EditingControlShowing copies the template's style
								// onto the editing control.
								cmb.getDato(0, dato1);
								// se rigeneri le righe (aggiornaRigheAfterMove) i parametri settano l'editing debole dopo il primo
								// per questo controllo l'editabilità di ogni cella
								if (dato1.intero == 2)
								{
									((DataGridViewCDComboBoxCell)cmbColonna.CellTemplate).DropDownStyle = ComboBoxStyle.DropDown;
								}
							}
							else if (d.cdObj is IText)
							{
								IText t = (IText)d.cdObj;
								// verifica se ha bottone
								int paramBot = t.getDato(0, dato);
								if ((paramBot & ITipo.SDOItemHasButton) == ITipo.SDOItemHasButton)
								{
									// se ha bottone e booleano è una checkbox
									if (dato.booleano)
									{
										DataGridViewCDTextButtonColumn colTB = new DataGridViewCDTextButtonColumn();
										DatoMgd param1 = new DatoMgd();
										// getDato(1) gives the read-only state of the text box
										// inside the text-button editor.
										t.getDato(1, param1);
										colTB.TextBoxEditingReadOnly = param1.booleano;
										colonna = colTB;
										colonna.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
									}
									else
									{
										// non esiste la colonna di text senza button
										colonna = new DataGridViewTextBoxColumn();
										colonna.CellTemplate = new DataGridViewTextBoxCell();
										colonna.CellTemplate.ValueType = typeof(string);
									}
								}
								else
								{
									colonna = new DataGridViewTextBoxColumn();
									colonna.CellTemplate = new DataGridViewTextBoxCell();
									colonna.CellTemplate.ValueType = typeof(string);
								}
							}
						}
						else
						{
							colonna = new DataGridViewTextBoxColumn();
							colonna.CellTemplate = new DataGridViewTextBoxCell();
							colonna.CellTemplate.ValueType = typeof(string);
						}
						break;
				}
				// A read-only grid, or a descriptor with booleano set, makes the column read-only.
				// TIPO_XIMAGE columns are always left editable.
				if ((dataGridView1ReadOnly == true)|| d.booleano == true) 
				{
					if (d.tipo != ITipo.TIPO_XIMAGE)
						colonna.ReadOnly = true; 
				}
				// Header, Name and DataPropertyName all use the descriptor string. Lookup by
				// column name, filter matching and ColumnDisplayIndexChanged all depend on it.
				colonna.HeaderText = d.stringa;
				colonna.Name = d.stringa;
				colonna.DataPropertyName = d.stringa;
				// Sorting is turned off so grid rows keep the table's order, which row moving and
				// Inserisci depend on.
				colonna.SortMode = DataGridViewColumnSortMode.NotSortable;
				dataGridView1.Columns.Add(colonna);
			}

			// colonna row 
			DataGridViewTextBoxColumn col1=new DataGridViewTextBoxColumn();
			// The hidden "record" column is always last, at index arrayCols.Count. aggiornaRiga
			// puts the IDatiRecord there, and every handler reads rows back through
			// dataGridView1["record", row].
			col1.Visible= false;
			col1.HeaderText = "record";
			col1.Name = "record";
			col1.DataPropertyName = "record";
		
			dataGridView1.Columns.Add(col1);
			dataGridView1.AutoSizeColumnsMode = autoSize;

			// No column ever shows a sort arrow, which matches the NotSortable mode set above.
			foreach (DataGridViewColumn column in dataGridView1.Columns)
			{
				column.HeaderCell.SortGlyphDirection = SortOrder.None;
			}
			return true;
		}
		///////////////////////////////////////////////////////////////////////
		/// <param name="columnName"></param>
		/// <param name="iFilterExpressionList">indice sulla lista se true</param>
		/// <returns>true se la colonna è in lista per filtro</returns>
		private bool colonnaIsInFiltro(string columnName, out int iFilterExpressionList)
		{
			// Searches the filter list by column name in order. On a match, iFilterExpressionList
			// is the index of the first matching entry; otherwise it is the list length, or 0 when
			// there is no list.
			bool inLista = false;

			iFilterExpressionList = 0;
			if (filterExpressionList != null)
			{
				while (iFilterExpressionList < filterExpressionList.Count && inLista == false)
				{
					if (filterExpressionList[iFilterExpressionList].ColumnName == columnName)
					{
						inLista = true;
					}
					else
					{
						iFilterExpressionList++;
					}
				}
			}

			return inLista;
		}
		///////////////////////////////////////////////////////////////////////
		/// <param name="filterExpression">oggetto che contiene informazioni sul filtraggio richiesto</param>
		/// <param name="value">valore di confronto</param>
		/// <param name="tipo">tipo per dire se la colonna deffinisce un codice o un testo</param>
		private bool valoreInFiltro(CFilterExpression filterExpression, string value, int tipo)
		{
			// Returns true unless the value fails the entry's test. Unknown operations, boolean
			// columns and other types keep the row. Text tests ignore case by lowering both sides.
			bool inFiltro = true;

			switch (tipo)
			{
				case ITipo.TIPO_STRINGA:
				case ITipo.TIPO_ARRAY_BYTE:
					switch (filterExpression.ColumnOperation)
					{
						// "= Ø" keeps only empty values, and "<> Ø" keeps only non-empty ones.
						case "= Ø":
							if (value.ToString().ToLower() != "")
							{
								inFiltro = false;
							}
							break;
						case "<> Ø":
							if (value.ToString().ToLower() == "")
							{
								inFiltro = false;
							}
							break;
						case "=":
							if (!value.ToString().ToLower().Equals(filterExpression.ColumnValue.ToLower()))
							{
								inFiltro = false;
							}
							break;
						case "<>":
							if (value.ToString().ToLower() == filterExpression.ColumnValue.ToLower())
							{
								inFiltro = false;
							}
							break;
						// "..xxx.." means contains, "xxx.." means starts with and "..xxx" means
						// ends with, all ignoring case.
						case "..xxx..":
							if (!value.ToString().ToLower().Contains(filterExpression.ColumnValue.ToLower()))
							{
								inFiltro = false;
							}
							break;
						case "xxx..":
							if (!value.ToString().ToLower().StartsWith(filterExpression.ColumnValue.ToLower()))
							{
								inFiltro = false;
							}
							break;
						case "..xxx":
							if (!value.ToString().ToLower().EndsWith(filterExpression.ColumnValue.ToLower()))
							{
								inFiltro = false;
							}
							break;
					}
					break;
				// Numeric tests parse both sides as double in the current culture. If either side
				// does not parse, the row is kept. For example, with "> 5" the value "abc" stays
				// and "3" is dropped.
				case ITipo.TIPO_INTERO:
				case ITipo.TIPO_REALE:
				case ITipo.TIPO_XREALENOSEP:
				case ITipo.TIPO_XDATA:
					double val1;
					double val2;
					switch (filterExpression.ColumnOperation)
					{
						// Keeps values from ColumnValue to ColumnValue1, both included. With
						// bounds 2 and 5, the value 5 stays and 5.1 is dropped.
						case "[...]":
							double val3;
							//Between Range
							if (((double.TryParse(value.ToString(), out val1) &&
								double.TryParse(filterExpression.ColumnValue.ToString(), out val2) &&
								double.TryParse(filterExpression.ColumnValue1.ToString(), out val3) &&
								(val1 < val2 || val1 > val3))))
							{
								inFiltro = false;
							}
							break;
						case "=":
							if (double.TryParse(value.ToString(), out val1) &&
								double.TryParse(filterExpression.ColumnValue.ToString(), out val2) &&
								val1 != val2)
							{
								inFiltro = false;
							}
							break;
						case "<>":
							if (double.TryParse(value.ToString(), out val1) &&
								double.TryParse(filterExpression.ColumnValue.ToString(), out val2) &&
								val1 == val2)
							{
								inFiltro = false;
							}
							break;
						case ">":
							if (double.TryParse(value.ToString(), out val1) &&
								double.TryParse(filterExpression.ColumnValue.ToString(), out val2) &&
								val1 <= val2)
							{
								inFiltro = false;
							}
							break;
						case "<":
							if (double.TryParse(value.ToString(), out val1) &&
								double.TryParse(filterExpression.ColumnValue.ToString(), out val2) &&
								val1 >= val2)
							{
								inFiltro = false;
							}
							break;
						case "<=":
							if (double.TryParse(value.ToString(), out val1) &&
								double.TryParse(filterExpression.ColumnValue.ToString(), out val2) &&
								val1 > val2)
							{
								inFiltro = false;
							}
							break;
						case ">=":
							if (double.TryParse(value.ToString(), out val1) &&
								double.TryParse(filterExpression.ColumnValue.ToString(), out val2) &&
								val1 < val2)
							{
								inFiltro = false;
							}
							break;
						// These empty tests compare without lowering the text, which makes no
						// difference for an empty string.
						case "= Ø":
							if (value.ToString() != "")
							{
								inFiltro = false;
							}
							break;
						case "<> Ø":
							if (value.ToString() == "")
							{
								inFiltro = false;
							}
							break;
					}
					break;
				case ITipo.TIPO_BOOLEANO:
					// per ora declino
					break;
				default:
					break;
			}
			return inFiltro;
		}
		///////////////////////////////////////////////////////////////////////
		public bool aggiornaRigheAfterMove(bool update, int currentRow, int FirstDisplayedScrollingRowIndex)
		{
			// Rebuilds the rows and then sets the scroll position the caller passed. aggiornaRighe
			// always returns true, so the scroll step always runs.
			if (aggiornaRighe(update, currentRow))
			{
				dataGridView1.FirstDisplayedScrollingRowIndex = FirstDisplayedScrollingRowIndex;
				return true;
			}
			return false;
		}
		///////////////////////////////////////////////////////////////////////
		public bool aggiornaRighe(bool update = false, int currentRow = -1)
		{
			// Rebuilds every row from the table. It copies the table into arrayRows, fills the
			// column tooltips once, and clears the rows with CellValidating unhooked, so that
			// leaving the current cell does not run verificaDato on rows being removed. It then
			// adds one row per record that passes the filters and restores the current cell and
			// scroll position.
			if (dataTable != null)
			{
				// selected cells
				int R = 0;
				// The first selected cell (C, R) is remembered so it can be restored when no
				// currentRow is given. With nothing selected it defaults to (0, 0).
				int C = 0;
				if (dataGridView1.SelectedCells.Count > 0)
				{
					R = dataGridView1.SelectedCells[0].RowIndex;
					C = dataGridView1.SelectedCells[0].ColumnIndex;
				}

				// salvo la prima riga impostata per lo scorrimento della finestra
				int firstDisplayedScrollingRowIndex = dataGridView1.FirstDisplayedScrollingRowIndex;

				// ricompilo la lista definita da dataTable
				arrayRows.Clear();
				// arrayRows holds every record, filtered or not, so its indexes match grid rows
				// only when no filter hides a record.
				foreach (IDatiRecord di in dataTable)
					arrayRows.Add(di);

				// Tooltips are filled only while the first column still has none. With an empty
				// table, a temporary record is added to read the descriptions and then removed.
				if ((dataGridView1.Columns.Count > 0) && (dataGridView1.Columns[0].ToolTipText == ""))
				{
					IDatiRecord record = null;
					
					if (arrayRows.Count == 0)
						record = dataTable.addNew(null);
					else
						record = (IDatiRecord)arrayRows[0];

					if (record != null)
					{
						int i = 0;			
						foreach (DatoMgd d in arrayCols)
						{
							dataGridView1.Columns[i].ToolTipText = record.getDescrizioneDato(d.intero, 0);
							i++;
						}

						if (arrayRows.Count == 0)
						{
							dataTable.Remove(record);
						}
					}
				}

				// tolgo il validate
				dataGridView1.CellValidating -= new DataGridViewCellValidatingEventHandler(dataGridView1_CellValidating);

				// aggiorno le righe
				dataGridView1.Rows.Clear();

				// rimetto il validate
				dataGridView1.CellValidating += new DataGridViewCellValidatingEventHandler(dataGridView1_CellValidating);

				// preparo l'aggiunta
				List<DataGridViewRow> dgvrowsToAdd = new List<DataGridViewRow>();

				// aggiungo le righe
				foreach (IDatiRecord record in arrayRows)
				{
					// Records rejected by the filter list get no grid row but stay in arrayRows.
					if (isRecordValid(record) == true)
					{
						DataGridViewRow nuovorecord = new DataGridViewRow();
						nuovorecord.CreateCells(dataGridView1);

						aggiornaRiga(ref nuovorecord, record);
						dgvrowsToAdd.Add(nuovorecord);
					}
				}
				// Rows are built detached with CreateCells and aggiornaRiga, then added in a
				// single AddRange call.
				dataGridView1.Rows.AddRange(dgvrowsToAdd.ToArray());

				// metto il current
				if (currentRow < dataGridView1.Rows.Count && currentRow != -1)
				{
					// A currentRow inside the new row count puts the current cell on its first
					// column, provided at least one data column exists besides the hidden one, and
					// restores the saved scroll.
					if (dataGridView1.Columns.Count > 1)
					{
						dataGridView1.CurrentCell = dataGridView1[0, currentRow];

						if (firstDisplayedScrollingRowIndex >= 0)
						{
							dataGridView1.FirstDisplayedScrollingRowIndex = firstDisplayedScrollingRowIndex;
						}
					}
				}
				else
				{
					// Otherwise the remembered cell (C, R) is restored, but only if the grid
					// already has a current cell. The saved scroll is restored if it was valid.
					if (dataGridView1.CurrentCell != null)
					{
						dataGridView1.CurrentCell = dataGridView1[C, R];
					}
					if (firstDisplayedScrollingRowIndex >= 0)
					{
						dataGridView1.FirstDisplayedScrollingRowIndex = firstDisplayedScrollingRowIndex;
					}

				}
			}
			// Cleared even when there is no table, so any rebuild uses up a pending reload
			// request.
			gridReload = false;
			return true;
		}
		///////////////////////////////////////////////////////////////////////
		private bool aggiornaRigheDaInvoke(bool update, int currentRow, int currentColumn)
		{
			// Rebuilds with the current row and then puts the current cell back on the same
			// column; aggiornaRighe alone would leave it on column 0.
			aggiornaRighe(update, currentRow);

			if (currentRow < dataGridView1.Rows.Count && currentRow != -1 && dataGridView1.Columns.Count > currentColumn)
			{
				dataGridView1.CurrentCell = dataGridView1[currentColumn, currentRow];
				dataGridView1.Refresh();
			}
			return true;
		}
		///////////////////////////////////////////////////////////////////////
		private bool isRecordValid(IDatiRecord record)
		{
			// di default è valido
			bool isValid = true;
			// With no filter list every record is valid. Otherwise each filtered column is tested
			// against getDescrizioneDato(.., 5), the same text the cells show, and testing stops
			// at the first failure.
			if (FilterExpressionList != null && FilterExpressionList.Count > 0)
			{
				for (int iColumn = 0; iColumn < arrayCols.Count && isValid == true; iColumn++)
				{
					DatoMgd colonna = (DatoMgd)arrayCols[iColumn];
					// The grid column at iColumn has the same descriptor as arrayCols[iColumn], so
					// its DataPropertyName names this column in the filter list.
					string description = record.getDescrizioneDato(colonna.intero, 5);

					bool colonnaInFiltro = false;
					int colonnaIndice;
					if (colonnaIsInFiltro(dataGridView1.Columns[iColumn].DataPropertyName, out colonnaIndice) == true)
					{
						colonnaInFiltro = true;
					}

					if (colonnaInFiltro == true)
					{
						isValid = valoreInFiltro(FilterExpressionList[colonnaIndice], description, colonna.tipo);
					}
				}
			}
			return isValid;
		}
		///////////////////////////////////////////////////////////////////////
		private DataGridViewRow aggiornaRiga(ref DataGridViewRow row, IDatiRecord record)
		{
			// Fills one detached row. Each data cell is filled according to its descriptor's type,
			// then the cell after them, at index arrayCols.Count, receives the record itself. It
			// returns the same row it was given.
			int iColonna;
			for (iColonna = 0; iColonna < arrayCols.Count; iColonna++)
			{
				DatoMgd colonna = (DatoMgd)arrayCols[iColonna];
				switch (colonna.tipo)
				{
					// Code columns show the record's description, not the integer code.
					case ITipo.TIPO_CODICE:
						row.Cells[iColonna].Value = record.getDescrizioneDato(colonna.intero, 5);
						break;
					case ITipo.TIPO_XPNGIMAGE:
						DatoMgd dato1 = new DatoMgd();
						Stream stream = null;
						// Bit 1 of getDato's result enables the image. dato1.intero selects an
						// embedded bitmap by resource name, and any value not listed uses the grey
						// one. When bit 1 is clear, the cell stays empty.
						if ((record.getDato(colonna.intero, dato1) & 1) == 1)
						{
							switch (dato1.intero)
							{
								case 2: stream = this.GetType().Assembly.GetManifestResourceStream("Quatania.GenericForms.yellow.bmp");break;
								case 0: stream = this.GetType().Assembly.GetManifestResourceStream("Quatania.GenericForms.red.bmp");break;
								case 1: stream = this.GetType().Assembly.GetManifestResourceStream("Quatania.GenericForms.green.bmp");break;
								case 3: stream = this.GetType().Assembly.GetManifestResourceStream("Quatania.GenericForms.yellow.bmp");break;
								case 5: stream = this.GetType().Assembly.GetManifestResourceStream("Quatania.GenericForms.lime.bmp");break;
								default: stream = this.GetType().Assembly.GetManifestResourceStream("Quatania.GenericForms.grey.bmp"); break;
							}
							if (stream != null)
							{
								row.Cells[iColonna].Value = new Bitmap(stream);
							}
						}
						break;
					case ITipo.TIPO_XIMAGE:
						DatoMgd dato2 = new DatoMgd();
						// The file path is currentPath plus the record's string. A missing file
						// leaves the cell empty. An image taller than the row makes the row its
						// height plus 2: a 40-pixel image in a 22-pixel row gives a row 42 pixels
						// high.
						if ((record.getDato(colonna.intero, dato2) & 1) == 1)
						{
							if (File.Exists(this.currentPath + dato2.stringa))
							{
								Bitmap im = new Bitmap(this.currentPath + dato2.stringa);
								if (im != null)
								{
									row.Cells[iColonna].Value = im;
									if (im.Height > row.Height)
										row.Height = im.Height + 2;
								}
							}
						}
						break;
					default:
						// Combo cells: a description not yet in the column's items is added first,
						// so the cell value is always one of its items.
						string g = record.getDescrizioneDato(colonna.intero, 5);
						DataGridViewColumn col = dataGridView1.Columns[iColonna];
						if (col.GetType() == typeof(DataGridViewCDComboBoxColumn))
						{
							DataGridViewCDComboBoxColumn comboBoxCol = (DataGridViewCDComboBoxColumn)col;
							if (!comboBoxCol.Items.Contains(g))
							{
								comboBoxCol.Items.Add(g);
							}
							row.Cells[iColonna].Value = g;
						}
						else if (col.GetType() == typeof(DataGridViewCheckBoxColumn))
						{
							// Check-box cells get a bool only from the exact TRUE and FALSE
							// description strings; any other text leaves the cell unset.
							if (g == ITipo.SDOStringaFALSE)
							{
								row.Cells[iColonna].Value = false;
							}
							else if (g == ITipo.SDOStringaTRUE)
							{
								row.Cells[iColonna].Value = true;
							}
						}
						else
						{
							row.Cells[iColonna].Value = g;
						}


                        // The default colours are written on every rebuild, so
                        // ImpostaProprietaTesto can then override them from the datum's IText.
                        DatoMgd dato = new DatoMgd();
                        record.getDato(colonna.intero, dato);

                        // imposto stilo di default 
                        row.Cells[iColonna].Style.BackColor = this.dataGridView1.DefaultCellStyle.BackColor;
                        // ImpostaProprietaTesto is called only when the record's datum carries an
                        // editor object.
                        row.Cells[iColonna].Style.ForeColor = this.dataGridView1.DefaultCellStyle.ForeColor;

                        // convalido le proprietà della colonna dal dato
						if (dato.cdObj != null)
						{
							// imposto i testi per le celle relative ai campi testi
							// validando anche statement ForeColor,etc..
							ImpostaProprietaTesto(dato, ref row, iColonna);
						}
	
						break;
				}
			}
			// After the loop, iColonna equals arrayCols.Count, which is the hidden record column.
			row.Cells[iColonna].Value = record;
			return row;
		}
		///////////////////////////////////////////////////////////////////////
		private void pasteFromClipboard()
		{
			// Pastes tab-separated text starting at the top-left selected cell. Each field goes
			// through verificaDato, so only values the record accepts land; rejected ones are
			// skipped without a message. Lines past the last row shown become new records only when
			// adding rows is allowed; otherwise they are dropped.
			if (dataGridView1.ReadOnly == true)
			{
				// Checks only the grid-wide ReadOnly flag; the keyboard path has already checked
				// isAllowed(5).
				return;
			}

			// clipboard
			string s = Clipboard.GetText();
			// Splits on CRLF or LF, so text from Windows and from Unix sources both split into
			// lines.
			string[] lines_delim ={ "\r\n", "\n" };
			string[] field_delim ={ "\t" };
			if (s == "")
			{
				return;
			}
			// Empty lines are dropped, so a trailing newline adds no row. For example,
			// "1\t2\r\n3\t4\r\n" gives two lines of two fields each.
			string[] lines = s.Split(lines_delim, StringSplitOptions.RemoveEmptyEntries);
			int row_count = lines.Length;
			// The column count comes from the first line only; a shorter line fills its own fields.
			string[] field_values = lines[0].Split(field_delim, StringSplitOptions.None);
			// col_count is later narrowed to fit the data columns, and that narrowing carries over
			// to every following line.
			int col_count = field_values.Length;

			// selezione partenza
			DataGridViewSelectedCellCollection selectedCells = dataGridView1.SelectedCells;
			// Pasting needs a start cell; with nothing selected the clipboard is ignored.
			if (selectedCells.Count == 0)
			{
				return;
			}

			// prendo la prima cella della selezione
			int firstCell_ColIndex = 9999;
			// The start position uses the smallest column and the smallest row across all selected
			// cells, which may come from different cells.
			int selectionStart_RowIndex = 9999;
			foreach (DataGridViewCell cell in selectedCells)
			{
				if (cell.ColumnIndex < firstCell_ColIndex)
				{
					firstCell_ColIndex = cell.ColumnIndex;
				}
				if (cell.RowIndex < selectionStart_RowIndex)
				{
					selectionStart_RowIndex = cell.RowIndex;
				}
			}

			// evento di start
			if (CDGridControlInitChange != null)
			{
				// Raised before any record is written, even if every field is later rejected.
				this.CDGridControlInitChange(this, this.dataGridEvent);
			}

			// incollo
			for (int iRow = 0; iRow < row_count; iRow++)
			{
				// Fields are split with None, so an empty field between two tabs still takes its
				// column.
				field_values = lines[iRow].Split(field_delim, StringSplitOptions.None);

				// Lines past the last row, or on the new-row placeholder, create new records.
				if (iRow + selectionStart_RowIndex >= dataGridView1.RowCount || dataGridView1.Rows[iRow + selectionStart_RowIndex].IsNewRow)
				{
					// se la selezione esce dalle righe e posso aggiungere faccio un nuovo record
					if (dataGridView1.AllowUserToAddRows == true)
					{
						// The new record comes from addNew(null) and is written field by field. It
						// shows in the grid only after the rebuild at the end.
						IDatiRecord newrecord = dataTable.addNew(null);
						// incollo le altre colonne
						if ((col_count + firstCell_ColIndex) > arrayCols.Count - 1)
						{
							// Narrows the fields so they stop before the hidden column. With 5
							// data columns and a start at column 3, a 3-field line is cut to 2
							// fields, which land in columns 3 and 4.
							col_count = arrayCols.Count - firstCell_ColIndex;
						}
						for (int iCol = 0; iCol < col_count && iCol < field_values.Length; iCol++)
						{
							string value = field_values[iCol];
							if (this.verificaDato((DatoMgd)arrayCols[iCol + firstCell_ColIndex], newrecord, value, out newCellValue) == true)
							{
								this.gridReload = true;
							}
						}

					}
				}
				else
				{
					// incollo le altre colonne
					if ((col_count + firstCell_ColIndex) > arrayCols.Count - 1)
					{
						col_count = arrayCols.Count - firstCell_ColIndex;
					}

					for (int iCol = 0; iCol < col_count && iCol < field_values.Length; iCol++)
					{
						string value = field_values[iCol];
						// An existing row is written through the record stored in its hidden cell.
						if (this.verificaDato((DatoMgd)arrayCols[iCol + firstCell_ColIndex], (IDatiRecord)dataGridView1["record",
							iRow + selectionStart_RowIndex].Value, value, out newCellValue) == true)
						{
							this.gridReload = true;
						}
					}
				}
			}

			// deseleziono
			dataGridView1.ClearSelection();

			// evento di stop
			if (CDGridControlEndChange != null)
			{
				this.CDGridControlEndChange(this, dataGridEvent);
			}

			// evento di aggiorna
			if (gridReload == true)
			{
				// Rebuilds only if at least one field was accepted, and keeps the current row.
				this.aggiornaRighe(false, dataGridView1.CurrentCell.RowIndex);
			}
		}
		///////////////////////////////////////////////////////////////////////
		private void dataGridView1_UserAddedRow(object sender, DataGridViewRowEventArgs e)
		{
			// The listener is told before the record exists. The record is then created with
			// addNew(null), added to arrayRows and stored in the row's hidden cell. InitChange is
			// raised here, and the matching EndChange comes from RowEnter when the user leaves the
			// record.
			if (CDGridControlUserAddedRow != null)
			{
				this.CDGridControlUserAddedRow(this, this.dataGridEvent);
			}

			// arrayRows changes here without a rebuild, so until the next aggiornaRighe it holds
			// one entry more than the table had when it was copied.
			arrayRows.Add(dataTable.addNew(null));
			currentRecord = (IDatiRecord)arrayRows[arrayRows.Count - 1];
			// The added row is the current one. Its index matches the arrayRows entry only when
			// no filter hides a record.
			dataGridView1["record", dataGridView1.CurrentCell.RowIndex].Value = currentRecord;
			// While this is set, verificaDato treats empty non-string input as the record's
			// default, and CellEndEdit defers its rebuild.
			this.newRowAdding = true;


			// evento di start
			if (CDGridControlInitChange != null)
			{
				this.CDGridControlInitChange(this, this.dataGridEvent);
			}

		}
		///////////////////////////////////////////////////////////////////////
		private void dataGridView1_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
		{
			// Runs only when UserDeletingRow captured a record. It removes the record inside an
			// Init/End change pair, raises CDGridControlRowDeleted, then rebuilds with no current
			// row, so the previously selected cell is restored.
			if (this.rowToDelete != null)
			{
				this.rowDeleting = true;
				// evento di start
				if (CDGridControlInitChange != null)
				{
					this.CDGridControlInitChange(this, this.dataGridEvent);
				}

				dataTable.Remove(this.rowToDelete);
				this.rowToDelete = null;

				// evento di stop
				if (CDGridControlEndChange != null)
				{
					this.CDGridControlEndChange(this, this.dataGridEvent);
				}

				if (CDGridControlRowDeleted != null)
				{
					this.CDGridControlRowDeleted(this, new EventArgs());
				}
				this.rowDeleting = false;
				// The rebuild runs after rowDeleting is cleared, so listeners of the rebuild see
				// no deletion in progress.
				this.aggiornaRighe(false, -1);
			}
		}
		///////////////////////////////////////////////////////////////////////
		private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			// Captures the record while its row still exists, because UserDeletedRow runs after
			// the grid has dropped the row.
			IDatiRecord record = null;

			if (CDGridControlUserDeletingRow != null)
			{
				DatoMgd param = new DatoMgd();
				DatiTableEventArgs args = null;
				// For the new-row placeholder the record is read from the current row and the
				// listener is not called. For a real row the listener is asked first.
				if (e.Row.IsNewRow == true)
				{
					record = (IDatiRecord)dataGridView1["record", dataGridView1.CurrentCell.RowIndex].Value;
					args = new DatiTableEventArgs(dataTable.getTipo(), record, param);
				}
				else
				{
					record = (IDatiRecord)dataGridView1["record", e.Row.Index].Value;
					args = new DatiTableEventArgs(dataTable.getTipo(), record, param);
					this.CDGridControlUserDeletingRow(this, args);
				}
				// se booleano è vero il delete della riga viene cancellato
				if (args.Dato.booleano == true)
				{
					// The listener's veto keeps the row in the grid and leaves rowToDelete unset,
					// so UserDeletedRow does nothing.
					e.Cancel = true;
				}
			}

			// Without a veto, rowToDelete is taken from the same row the listener was shown.
			if (e.Cancel == false)
			{
				if (e.Row.IsNewRow == true)
				{
					this.rowToDelete = (IDatiRecord)dataGridView1["record", dataGridView1.CurrentCell.RowIndex].Value;
				}
				else
				{
					this.rowToDelete = (IDatiRecord)dataGridView1["record", e.Row.Index].Value;
				}
			}
		}
		///////////////////////////////////////////////////////////////////////
		private bool verificaTipo(DatoMgd colonna, string value, ref DatoMgd dato)
		{
			// Parses the text into the field of dato that matches the column type, and rejects any
			// type not listed, including code and image-path columns. Numbers use the current
			// culture, so "1,5" means 1.5 only where the comma is the decimal separator. Booleans
			// accept "True" or "False" in any case.
			switch (colonna.tipo)
			{
				case ITipo.TIPO_STRINGA:
					dato.stringa = value;
					break;
				case ITipo.TIPO_INTERO:
					if (int.TryParse(value, out dato.intero) == false)
					{
						return false;
					}
					break;
				case ITipo.TIPO_REALE:
					if (double.TryParse(value, out dato.reale) == false)
					{
						return false;
					}
					break;
				case ITipo.TIPO_XREALENOSEP:
					if (double.TryParse(value, out dato.reale) == false)
					{
						return false;
					}
					break;
				case ITipo.TIPO_XDATA:
					if (double.TryParse(value, out dato.reale) == false)
					{
						return false;
					}
					break;
				case ITipo.TIPO_BOOLEANO:
					if (bool.TryParse(value, out dato.booleano) == false)
					{
						return false;
					}
					break;
				case ITipo.TIPO_XCOMBO:
					if (int.TryParse(value, out dato.intero) == false)
					{
						return false;
					}
					break;
				case ITipo.TIPO_XPNGIMAGE:
					if (int.TryParse(value, out dato.intero) == false)
					{
						return false;
					}
					break;
				default:
					return false;
			}
			return true;
		}
		///////////////////////////////////////////////////////////////////////
		/// <summary>
		/// restituisce il valore (value in out) e un codice di errore come risultato
		/// </summary>
		/// <returns>false if fail, true if it is ok</returns>
		private bool verificaDato(DatoMgd colonna, IDatiRecord riga, string valueIn, out string valueOut)
		{
			// Returns false with the input echoed back when there is no record. Otherwise valueOut
			// is always the record's description after the attempt, so callers show what the
			// record actually holds.
			if (riga != null)
			{
				DatoMgd dato = new DatoMgd();
				// dato.tipo carries the descriptor's field code (intero), not the value type, so
				// setDato knows which field to write.
				dato.tipo = colonna.intero;
				// While a row is being added, an empty non-string input is accepted without a
				// write, and the record's default description is reported.
				if (valueIn == "" && this.newRowAdding)
				{
					// attribuisco il valore di default
					if (colonna.tipo != ITipo.TIPO_STRINGA)
					{
						valueOut = riga.getDescrizioneDato(colonna.intero, 5);
						return true;
					}
				}
				else if (valueIn == "" && !newRowAdding)
				{
					// se il valore è "" lo trasformo in 0 per i numeric
					switch (colonna.tipo)
					{
						// Outside row adding, empty numeric input becomes zero and an empty image
						// state becomes -1. Other types keep the empty text, which verificaTipo
						// rejects for every type except strings.
						case ITipo.TIPO_REALE:
						case ITipo.TIPO_XREALENOSEP:
						case ITipo.TIPO_XDATA:
							valueIn = "0.00";
							break;
						case ITipo.TIPO_INTERO:
							valueIn = "0";
							break;
						case ITipo.TIPO_XPNGIMAGE:
							valueIn = "-1";
							break;
                        default:
                            break;
					}
				}
				// vale solo per i tipi che non hanno un valore di default
				if (this.verificaTipo(colonna, valueIn, ref dato) == false)
				{
					// When parsing fails, nothing is written, and the caller gets back the value
					// the record still holds.
					valueOut = riga.getDescrizioneDato(colonna.intero, 5);
					return false;
				}
				else
				{
					// Only a result of 1 from setDato counts as success. Any other result is a
					// failure, but the description is still returned.
					if (riga.setDato(dato) == 1)
					{
						valueOut = riga.getDescrizioneDato(colonna.intero, 5);
						return true;
					}
					else
					{
						valueOut = riga.getDescrizioneDato(colonna.intero, 5);
						return false;
					}
				}
			}
			else
			{
				valueOut = valueIn;
				return false;
			}
		}
		///////////////////////////////////////////////////////////////////////
		private void dataGridView1_CellValidated(object sender, DataGridViewCellEventArgs e)
		{
			// After a validated edit, replaces the typed text with newCellValue, the record's own
			// description, so the cell shows what setDato stored. Check-box cells receive a bool
			// only from the TRUE and FALSE strings.
			if (cellValidating == true)
			{
				if (dataGridView1.Columns[e.ColumnIndex].GetType() == typeof(DataGridViewCheckBoxColumn))
				{
					if (newCellValue == ITipo.SDOStringaFALSE)
					{
						dataGridView1[e.ColumnIndex, e.RowIndex].Value = false;
					}
					else if (newCellValue == ITipo.SDOStringaTRUE)
					{
						dataGridView1[e.ColumnIndex, e.RowIndex].Value = true;
					}
				}
				else
				{
					dataGridView1[e.ColumnIndex, e.RowIndex].Value = newCellValue;
				}
				cellValidating = false;
			}
		}
		///////////////////////////////////////////////////////////////////////
		private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Clears the row error and skips the placeholder row. On an editable column with
			// changed text, it writes the input through verificaDato. A rejected value cancels
			// validation, which keeps the user in the cell.
			dataGridView1.Rows[e.RowIndex].ErrorText = "";
			if (dataGridView1.Rows[e.RowIndex].IsNewRow)
			{
				return;
			}

			if (dataGridView1.Columns[e.ColumnIndex].ReadOnly == false)
			{
				// The formatted text is compared with the cell's current value as a string; if
				// they match, nothing was edited and nothing is written.
				string input = e.FormattedValue.ToString();

				// non ci sono modifiche
				if (dataGridView1[e.ColumnIndex, e.RowIndex].Value != null)
				{
					if (input == dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString())
					{
						return;
					}
				}

				// The record is read from the hidden cell of the row being validated, and the
				// descriptor from the same column index.
				if (this.verificaDato((DatoMgd)arrayCols[e.ColumnIndex],
					(IDatiRecord)dataGridView1["record", e.RowIndex].Value,
					input, out newCellValue) == true)
				{
					gridReload = true;
				}
				else
				{
					// Cancelling keeps the editor open on the rejected text; newCellValue still
					// receives the stored description.
					e.Cancel = true;
				}
				cellValidating = true;
			}
			else
			{
				cellValidating = false;
			}
		}
		///////////////////////////////////////////////////////////////////////
		private void copyToClipboard()
		{
			// Copies the selection as a rectangle of tab-separated lines; cells inside the
			// bounding box that are not selected become empty fields.
			DataGridViewSelectedCellCollection selectedCells = dataGridView1.SelectedCells;
			if (selectedCells.Count != 0)
			{
				// Hidden columns and the placeholder row are deselected first, which also changes
				// the selection the user sees.
				foreach (DataGridViewCell cell in selectedCells)
				{
					if ((dataGridView1.Columns[cell.ColumnIndex].Visible == false) ||
						(dataGridView1.Rows[cell.RowIndex].IsNewRow == true))
					{
						cell.Selected = false;
					}
				}

				// The bounding box starts inverted (MaxValue and MinValue), so the first selected
				// cell sets all four edges.
				int col_first = Int32.MaxValue;
				int col_last = Int32.MinValue;
				int row_first = Int32.MaxValue;
				int row_last = Int32.MinValue;
				string sourceClipBoard = "";
				selectedCells = dataGridView1.SelectedCells;
				foreach (DataGridViewCell activeCell in selectedCells)
				{
					DataGridViewCell cell = activeCell;
					if (cell.ColumnIndex > col_last) col_last = cell.ColumnIndex;
					if (cell.ColumnIndex < col_first) col_first = cell.ColumnIndex;
					if (cell.RowIndex > row_last) row_last = cell.RowIndex;
					if (cell.RowIndex < row_first) row_first = cell.RowIndex;
				}

				// For example, cells selected in rows 2 and 3 and in columns 1 and 3 give a 2 by 3
				// array, with column 2 left empty.
				string[,] array = new string[row_last - row_first + 1, col_last - col_first + 1];
				foreach (DataGridViewCell activeCell in selectedCells)
				{
					DataGridViewCell cell = activeCell;
					DataGridViewRow row = dataGridView1.Rows[cell.RowIndex];
					// The hidden record column is skipped, so its array slot stays null and is
					// written as empty text.
					if (cell.ColumnIndex < arrayCols.Count)
					{
						DatoMgd param = (DatoMgd)arrayCols[cell.ColumnIndex];
						DatoMgd param1 = new DatoMgd();
						IDatiRecord record = (IDatiRecord)dataGridView1["record", cell.RowIndex].Value;
						// Values come from the record's raw datum, not the cell text. Numbers use
						// ToString in the current culture and booleans copy as True/False, both of
						// which verificaTipo parses back on paste. Combo columns copy their
						// description.
						int sd = record.getDato(param.intero, param1);
						switch (param.tipo)
						{
							case ITipo.TIPO_BOOLEANO:
								array[cell.RowIndex - row_first, cell.ColumnIndex - col_first] = param1.booleano.ToString();
								break;
							case ITipo.TIPO_STRINGA:
								array[cell.RowIndex - row_first, cell.ColumnIndex - col_first] = param1.stringa;
								break;
							case ITipo.TIPO_INTERO:
								array[cell.RowIndex - row_first, cell.ColumnIndex - col_first] = param1.intero.ToString();
								break;
							case ITipo.TIPO_REALE:
								array[cell.RowIndex - row_first, cell.ColumnIndex - col_first] = param1.reale.ToString();
								break;
							case ITipo.TIPO_XREALENOSEP:
								array[cell.RowIndex - row_first, cell.ColumnIndex - col_first] = param1.reale.ToString();
								break;
							case ITipo.TIPO_XDATA:
								array[cell.RowIndex - row_first, cell.ColumnIndex - col_first] = param1.reale.ToString();
								break;
							case ITipo.TIPO_XCOMBO:
								array[cell.RowIndex - row_first, cell.ColumnIndex - col_first] = record.getDescrizioneDato(param.intero, 5);
								break;
							case ITipo.TIPO_XPNGIMAGE:
								array[cell.RowIndex - row_first, cell.ColumnIndex - col_first] = "";
								break;
							default:
								array[cell.RowIndex - row_first, cell.ColumnIndex - col_first] = "";
								break;
						}
					}
				}

				// Rows are joined with CRLF and fields with tabs, with no trailing separator. For
				// example, a 2 by 2 block becomes "a\tb\r\nc\td".
				for (int iRow = 0; iRow < row_last + 1 - row_first; iRow++)
				{
					for (int iCol = 0; iCol < col_last + 1 - col_first; iCol++)
					{
						sourceClipBoard += array[iRow, iCol];
						if (iCol < col_last + 1 - col_first - 1)
						{
							sourceClipBoard += "\t";
						}
					}
					if (iRow < row_last + 1 - row_first - 1)
					{
						sourceClipBoard += "\r\n";
					}
				}
				Clipboard.SetText(sourceClipBoard);
			}
		}
		///////////////////////////////////////////////////////////////////////
		private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+C and Ctrl+Insert copy. Ctrl+V and Shift+Insert paste only when parametri
			// exists and isAllowed(5) is nonzero; they are marked handled either way, so the
			// grid's own paste never runs.
			if ((e.Control && e.KeyCode == Keys.C) || (e.Control && e.KeyCode == Keys.Insert))
			{
				copyToClipboard();
				e.Handled = true;
			}
			else if ((e.Control && e.KeyCode == Keys.V) || (e.Shift && e.KeyCode == Keys.Insert))
			{
				// Without parameters nothing is pasted from the keyboard, even though creaColonne
				// treats a null parametri as full permission.
				if (parametri != null)
				{
					if (parametri.isAllowed(5) != 0)
					{
						this.pasteFromClipboard();
					}
				}
				// annullo la pressione di ctrl-v
				e.Handled = true;
			}

			// copia
			if ((e.Control && e.KeyCode == Keys.C) || (e.Control && e.KeyCode == Keys.Insert))
			{
				copyToClipboard();
				e.Handled = true;
			}
		}
		///////////////////////////////////////////////////////////////////////
		public void DataGridView1Copia(object sender, EventArgs e)
		{
			// Menu handlers; they share the copy and paste code with the keyboard shortcuts.
			copyToClipboard();
		}
		///////////////////////////////////////////////////////////////////////
		public void DataGridView1Incolla(object sender, EventArgs e)
		{
			pasteFromClipboard();
		}
		///////////////////////////////////////////////////////////////////////
		private void DataGridView1CancellaRiga(object sender, EventArgs e)
		{
			// Collects distinct row indexes from both the selected rows and the selected cells,
			// and skips the placeholder.
			ArrayList selectedRows = new ArrayList();
			DataGridViewSelectedRowCollection selectedDataGridRows = dataGridView1.SelectedRows;
			if (selectedDataGridRows.Count != 0)
			{
				foreach (DataGridViewRow selectedDataGridRow in selectedDataGridRows)
				{
					int k = selectedDataGridRow.Index;
					if (selectedRows.Contains(k) == false && selectedDataGridRow.IsNewRow == false)
						selectedRows.Add(k);
				}
			}

			DataGridViewSelectedCellCollection selectedCells = dataGridView1.SelectedCells;
			if (selectedCells.Count != 0)
			{
				foreach (DataGridViewCell selectedCell in selectedCells)
				{
					if (selectedRows.Contains(selectedCell.RowIndex) == false && selectedCell.OwningRow.IsNewRow == false)
						selectedRows.Add(selectedCell.RowIndex);
				}

			}
			// Each record is read from the hidden column before any rebuild, so the grid indexes
			// stay valid throughout the loop even though records are removed from the table.
			if (selectedRows.Count > 0)
			{
				this.rowDeleting = true;
				// evento di start
				if (this.CDGridControlInitChange != null)
				{
					this.CDGridControlInitChange(this, this.dataGridEvent);
				}
				for (int i = 0; i < selectedRows.Count; i++)
				{
					// With a listener, a record is removed only if the listener leaves booleano
					// false; without a listener, every collected record is removed.
					if (this.CDGridControlUserDeletingRow != null)
					{
						DatoMgd param = new DatoMgd();
						IDatiRecord record = (IDatiRecord)dataGridView1["record", (int)selectedRows[i]].Value;
						DatiTableEventArgs args = new DatiTableEventArgs(dataTable.getTipo(), record, param);
						this.CDGridControlUserDeletingRow(this, args);
						if (args.Dato.booleano == false)
						{
							dataTable.Remove((IDatiRecord)dataGridView1["record", (int)selectedRows[i]].Value);
						}
					}
					else
					{
						dataTable.Remove((IDatiRecord)dataGridView1["record", (int)selectedRows[i]].Value);
					}
				}
				// evento di stop
				if (this.CDGridControlEndChange != null)
				{
					this.CDGridControlEndChange(this, this.dataGridEvent);
				}

				dataGridView1.ClearSelection();
				// The new current row is the last index collected, which follows the order of the
				// selection collections, not necessarily the highest row. aggiornaRighe ignores it
				// if it is past the new row count.
				this.aggiornaRighe(false, (int)selectedRows[selectedRows.Count - 1]);
				
				if (CDGridControlRowDeleted != null)
				{
					this.CDGridControlRowDeleted(this, new EventArgs());
				}
				this.rowDeleting = false;
			}
		}
		///////////////////////////////////////////////////////////////////////
		/// <summary>
		/// restitusce "corretto" se tutto è stato fatto bene
		/// </summary>
		private bool aggiornaValore(DatoMgd colonna, string valueIn, ref string valueOut, Varia variaDlg)
		{
			// Computes a cell's new text from the Varia dialog. It returns false when a number
			// does not parse or the column cannot be varied. Types not listed, and image columns
			// with no option chosen, return true and leave valueOut unchanged.
			DatoMgd datoIn = new DatoMgd();
			DatoMgd datoVaria = new DatoMgd();
			bool bRet = true;
			switch (colonna.tipo)
			{
				// Image columns take the integer state code of the chosen option.
				case ITipo.TIPO_XPNGIMAGE:
					if (variaDlg.RadioButtonVNo == true)
					{
						valueOut = ((int)ITipo.SDOPngImageConta).ToString();
					}
					else if (variaDlg.RadioButtonVOk == true)
					{
						valueOut = ((int)ITipo.SDOPngImageOk).ToString();
					}
					else if (variaDlg.RadioButtonVLimite == true)
					{
						valueOut = ((int)ITipo.SDOPngImageWarning).ToString();
					}
					else if (variaDlg.RadioButtonVGrey == true)
					{
						valueOut = ((int)ITipo.SDOPngImageNoCheck).ToString();
					}
					break;
				case ITipo.TIPO_BOOLEANO:
					valueOut = variaDlg.RadioButtonSi.ToString();
					break;
				// Integers are assigned, increased or multiplied by the dialog value. For example,
				// 4 with Incrementa 3 gives 7, and with Incrementascala 3 gives 12. With no mode
				// chosen, the parsed value is written back as it is.
				case ITipo.TIPO_INTERO:
					if (int.TryParse(valueIn, out datoIn.intero) == false)
					{
						bRet = false;
					}
					else if (int.TryParse(variaDlg.Valore, out datoVaria.intero) == false)
					{
						bRet = false;
					}

					if (bRet == true)
					{
						if (variaDlg.Assegna == true)
						{
							datoIn.intero = datoVaria.intero;
						}
						else if (variaDlg.Incrementa == true)
						{
							datoIn.intero = datoIn.intero + datoVaria.intero;
						}
						else if (variaDlg.Incrementascala == true)
						{
							datoIn.intero = datoIn.intero * datoVaria.intero;
						}
						valueOut = datoIn.intero.ToString();
					}
					break;
				case (ITipo.TIPO_STRINGA):
				case (ITipo.TIPO_REALE):
				case (ITipo.TIPO_XREALENOSEP):
				case (ITipo.TIPO_XDATA):
					// String, real, date and unseparated-real columns vary as doubles, so a string
					// column changes only when its text parses as a number.
					if (colonna.cdObj == null || colonna.cdObj is IText)
					{
						if (colonna.cdObj is IText)
						{
							IText t = colonna.cdObj as IText;
							// A text column with a button, or with a read-only text box, is never
							// varied.
							if (t.HasButton == true || t.TextBoxEditingReadOnly == true)
							{
								bRet = false;
							}
						}

						if (double.TryParse(valueIn, out datoIn.reale) == false)
						{
							bRet = false;
						}
						else if (double.TryParse(variaDlg.Valore, out datoVaria.reale) == false)
						{
							bRet = false;
						}

						if (bRet == true)
						{
							if (variaDlg.Assegna == true)
							{
								datoIn.reale = datoVaria.reale;
							}
							else if (variaDlg.Incrementa == true)
							{
								datoIn.reale = datoIn.reale + datoVaria.reale;
							}
							else if (variaDlg.Incrementascala == true)
							{
								datoIn.reale = datoIn.reale * datoVaria.reale;
							}
							valueOut = datoIn.reale.ToString();
						}
					}
					else if (colonna.cdObj is ICombo)
					{
						// Combo columns take the chosen item text.
						valueOut = variaDlg.Scelta;
					}
					else
					{
						bRet = false;
					}
					break;
			}
			return bRet;
		}
		///////////////////////////////////////////////////////////////////////
		private void cancellaContenutiToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Writes an empty string into every selected data cell through verificaDato. That
			// becomes 0 for numbers and -1 for image states, and is rejected for types that need
			// text; during a row-adding session it leaves non-string values at their defaults.
			DataGridViewSelectedCellCollection selectedCells = dataGridView1.SelectedCells;
			if (selectedCells.Count != 0)
			{
				this.deletingContent = true;

				// evento di start
				if (this.CDGridControlInitChange != null)
				{
					this.CDGridControlInitChange(this, this.dataGridEvent);
				}
				foreach (DataGridViewCell cell in selectedCells)
				{
					// metto empty
					string val = "";
					// The hidden record column is skipped.
					if (cell.ColumnIndex < arrayCols.Count)
					{
						if (this.verificaDato((DatoMgd)arrayCols[cell.ColumnIndex],
							(IDatiRecord)dataGridView1["record", cell.RowIndex].Value,
							val, out newCellValue) == true)
						{
							gridReload = true;
						}
					}
				}
				// evento di stop
				if (this.CDGridControlEndChange != null)
				{
					this.CDGridControlEndChange(this, this.dataGridEvent);
				}

				this.deletingContent = false;
				// evento di aggiorna
				if (gridReload == true)
				{
					this.aggiornaRighe(false, dataGridView1.CurrentCell.RowIndex);
				}
			}
		}
		///////////////////////////////////////////////////////////////////////
		public void DataGridView1ImpostaPagina(object sender, EventArgs e)
		{
			// Page setup, preview and printing are handled by PrintDGV; preview and print receive
			// the grid and the table's description.
			PrintDGV.Page_Setup_DataGridView();
		}
		///////////////////////////////////////////////////////////////////////
		public void DataGridView1AnteprimaDiStampa(object sender, EventArgs e)
		{
			// Anteprima stampa
			PrintDGV.Print_Preview_DataGridView(dataGridView1, this.dataTable.getDescrizioneTable());
		}
		///////////////////////////////////////////////////////////////////////
		public void DataGridView1Stampa(object sender, EventArgs e)
		{
			// Stampa
			PrintDGV.Print_DataGridView(dataGridView1, this.dataTable.getDescrizioneTable());
		}
		///////////////////////////////////////////////////////////////////////
		public Point getDataGridViewSize()
		{
			// Size in pixels the grid needs to show everything: the row header width plus every
			// visible column's width, and the column header height plus every row's height. The
			// nested grid dialog is sized from it.
			Point size = new Point(0, 0);
			size.X = dataGridView1.RowHeadersWidth;
			for (int i = 0; i < dataGridView1.Columns.Count; i++)
			{
				if (dataGridView1.Columns[i].Visible == true)
				{
					size.X = size.X + dataGridView1.Columns[i].Width;
				}
			}
			size.Y = dataGridView1.ColumnHeadersHeight;
			for (int i = 0; i < dataGridView1.Rows.Count; i++)
			{
				size.Y = size.Y + dataGridView1.Rows[i].Height;
			}
			return size;
		}
		///////////////////////////////////////////////////////////////////////
		public void DataGridView1ImpostazioneColonne(object sender, EventArgs e)
		{
			// se non ci sono colonne non so farmene nulla
			if (colonneVisual.Count > 0)
			{
				// CHECK mode is used when the list came from getAllCodici, DATA mode otherwise.
				// With an empty colonneVisual the dialog never opens.
				ImpostazioneColonne.TIPO tipo = ImpostazioneColonne.TIPO.DATA;
				if (allCodici == true)
				{
					tipo = ImpostazioneColonne.TIPO.CHECK;
				}

				ImpostazioneColonne IC = new ImpostazioneColonne(colonneVisual, parametri, tipo);
				IC.ShowDialog();

				// Columns and rows are rebuilt only when the user confirms and setNewParameters
				// returns true.
				if (IC.ButtonOkPressed == true)
				{
					if (IC.setNewParameters(colonneVisual, parametri, tipo) == true)
					{
						this.aggiorna();
					}
				}
			}
		}
		///////////////////////////////////////////////////////////////////////
		private void dataGridView1_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
		{
			// Only with allCodici: swaps the moved column's entry in colonneVisual with the entry
			// at its new display index, applies the same swap to parametri, and then rebuilds.
			if (allCodici == false)
			{
				return;
			}

			// The entry is found by header text, which equals the descriptor string. For example,
			// moving the column of entry 1 to display index 3 swaps entries 1 and 3.
			int indice = 0;
			bool trovato = false;
			while (trovato == false && indice < colonneVisual.Count)
			{
				if (((DatoMgd)colonneVisual[indice]).stringa == dataGridView1.Columns[e.Column.Name].HeaderText)
				{
					trovato = true;
				}
				else
				{
					indice++;
				}
			}
			if (trovato == true)
			{
				DatoMgd dato = new DatoMgd();
				dato = (DatoMgd)colonneVisual[indice];
				DatoMgd dato1 = new DatoMgd();
				dato1 = (DatoMgd)colonneVisual[e.Column.DisplayIndex];
				if (this.parametri != null)
				{
					// Both positions are written, so parametri keeps the same order as
					// colonneVisual.
					parametri.setDatoAt(e.Column.DisplayIndex, dato);
					parametri.setDatoAt(indice, dato1);
				}
				colonneVisual[indice] = dato1;
				colonneVisual[e.Column.DisplayIndex] = dato;
			}

			// The rebuild is deferred with BeginInvoke so the columns are not replaced while the
			// grid is still handling the display-index change.
			this.BeginInvoke(new MethodInvoker(InvokeAggiorna));
		}
		///////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Imposta il valore stringa in double nella colonna voluta nel record 
		/// voluto. Il record esprime il riferimento alla colonna record della tabella di dati. 
		/// </summary>
		/// <param name="newValue">il valore dellla stringa</param>
		/// <param name="record">il record IDatiRecord identificativo </param>
		/// <param name="column">la colonna a cui è associato il dato</param>
		public void setValueAt(double newValue, IDatiRecord record, int column)
		{
			// Finds the row whose hidden cell holds this exact record reference and sets the given
			// grid column to the number. Only the cell changes, not the record.
			int i = 0;
			bool trovato = false;
			// The search stops at RowCount - 1, so the last grid row is never checked.
			while (i < dataGridView1.RowCount - 1 && trovato == false)
			{
				if (record == (IDatiRecord)dataGridView1["record", i].Value)
				{
					this.dataGridView1[column, i].Value = newValue;
					trovato = true;
				}
				else
				{
					i++;
				}
			}
		}
		///////////////////////////////////////////////////////////////////////
		public void setCurrentRecord(IDatiRecord newCurrentRecord)
		{
			// Moves the current cell to column 0 of the record's row and raises
			// CDGridControlCurrentRowChanged, with the control as sender, but only when that
			// record is not already current. A record not in the grid changes nothing.
			int i = 0;
			bool found = false;
			while (i < dataGridView1.RowCount && found == false)
			{
				if ((IDatiRecord)dataGridView1["record", i].Value == newCurrentRecord)
				{
					found = true;
					// Setting CurrentCell can raise RowEnter, which may already update
					// currentRecord before the event below is raised.
					if (currentRecord != (IDatiRecord)dataGridView1["record", i].Value)
					{
						dataGridView1.CurrentCell = dataGridView1[0, i];
						dataGridView1.Refresh();
						currentRecord = (IDatiRecord)dataGridView1["record", i].Value;
						if (this.CDGridControlCurrentRowChanged != null)
						{
							DatiTableEventArgs args = new DatiTableEventArgs(dataTable.getTipo(), currentRecord, null);
							this.CDGridControlCurrentRowChanged(this, args);
						}
					}
				}
				if (found == false)
				{
					i++;
				}
			}
		}
		///////////////////////////////////////////////////////////////////////
		public bool updateCurrentRecord()
		{
			// Rewrites the current row's cells from currentRecord without a full rebuild, using
			// the same column indexes as creaColonne. It needs both a current cell and a current
			// record. Columns of other types, such as code columns, keep their cells.
			int riga = dataGridView1.CurrentCell.RowIndex;
			int cella = 0;
			foreach (DatoMgd colonna in arrayCols)
			{
				if ((colonna.tipo == ITipo.TIPO_STRINGA) ||
					(colonna.tipo == ITipo.TIPO_REALE) ||
					(colonna.tipo == ITipo.TIPO_INTERO) ||
					(colonna.tipo == ITipo.TIPO_XREALENOSEP) ||
					(colonna.tipo == ITipo.TIPO_XDATA))
				{
					// Text, number, boolean and combo columns receive the record's description.
					dataGridView1[cella, riga].Value = currentRecord.getDescrizioneDato(colonna.intero, 5);
				}
				else if (colonna.tipo == ITipo.TIPO_BOOLEANO)
				{
					dataGridView1[cella, riga].Value = currentRecord.getDescrizioneDato(colonna.intero, 5);
				}
				else if (colonna.tipo == ITipo.TIPO_XCOMBO)
				{
					dataGridView1[cella, riga].Value = currentRecord.getDescrizioneDato(colonna.intero, 5);
				}
				else if (colonna.tipo == ITipo.TIPO_XPNGIMAGE)
				{
					// Image-state cells reload their embedded bitmap with the same mapping as
					// aggiornaRiga.
					new DataGridViewImageCell();
					Stream stream = null;
					DatoMgd dato1 = new DatoMgd();
					if ((currentRecord.getDato(colonna.intero, dato1) & 1) == 1)
					{
						switch (dato1.intero)
						{
							case 2: stream = this.GetType().Assembly.GetManifestResourceStream("Quatania.GenericForms.yellow.bmp");break;
							case 0: stream = this.GetType().Assembly.GetManifestResourceStream("Quatania.GenericForms.red.bmp");break;
							case 1: stream = this.GetType().Assembly.GetManifestResourceStream("Quatania.GenericForms.green.bmp");break;
							case 3: stream = this.GetType().Assembly.GetManifestResourceStream("Quatania.GenericForms.yellow.bmp");break;
							case 5: stream = this.GetType().Assembly.GetManifestResourceStream("Quatania.GenericForms.lime.bmp");break;
							default: stream = this.GetType().Assembly.GetManifestResourceStream("Quatania.GenericForms.grey.bmp"); break;
						}
						if (stream != null)
						{
							dataGridView1[cella, riga].Value = new Bitmap(stream);
						}
					}
				}
				else if (colonna.tipo == ITipo.TIPO_XIMAGE)
				{
					new DataGridViewImageCell();
					DatoMgd dato1 = new DatoMgd();
					// Image-file cells load currentPath plus the stored name whenever bit 1 of
					// getDato's result is set.
					if ((currentRecord.getDato(colonna.intero, dato1) & 1) == 1)
					{
						Bitmap im = new Bitmap(this.currentPath + dato1.stringa);
						if (im != null)
						{
							dataGridView1[cella, riga].Value = im;
						}
					}
				}
				cella++;
			}
			return true;
		}
		///////////////////////////////////////////////////////////////////////
		private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			// Hooks the combo, text-button and image-button editing controls. The grid reuses
			// editing controls between cells, so the selection and button handlers are added only
			// when not already present, and the Enter key handler is taken off before it is added.
			if (e.Control is DataGridViewCDComboBoxEditingControl)
			{
				DataGridViewCDComboBoxEditingControl comboBoxCtrl = (DataGridViewCDComboBoxEditingControl)e.Control;
				// The column's cell template holds the drop-down style chosen in creaColonne.
				comboBoxCtrl.DropDownStyle = ((DataGridViewCDComboBoxCell)(dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].CellTemplate)).DropDownStyle;
				
				if (comboBoxCtrl.IsSelectionChangeCommittedHandled() == false)
				{
					comboBoxCtrl.SelectionChangeCommitted +=
						new DataGridViewCDComboBoxEditingControl.DataGridViewCDComboBoxCellEventHandler(comboBoxCtrl_SelectionChangeCommitted);
				}
			}
			else if (e.Control is DataGridViewCDTextButtonEditingControl)
			{
				DataGridViewCDTextButtonEditingControl textButtonCtrl = (DataGridViewCDTextButtonEditingControl)(e.Control as DataGridViewCDTextButtonEditingControl);
				if (textButtonCtrl.IsButtonClickHandled() == false)
				{
					textButtonCtrl.ButtonClick += new DataGridViewCDTextButtonEditingControl.DataGridViewCDTextButtonCellEventHandler(CDTextButtonEditCtrl_ButtonClick);
				}
			}
			else if (e.Control is DataGridViewCDImageButtonEditingControl)
			{
				DataGridViewCDImageButtonEditingControl imageButtonCtrl = (DataGridViewCDImageButtonEditingControl)(e.Control as DataGridViewCDImageButtonEditingControl);
				if (imageButtonCtrl.IsButtonClickHandled() == false)
				{
					imageButtonCtrl.ButtonClick += new DataGridViewCDImageButtonEditingControl.DataGridViewCDImageButtonCellEventHandler(CDImageButtonEditCtrl_ButtonClick);
				}
			}
			// The Enter handler is attached to whichever editing control the grid shows, including
			// plain text boxes.
			dataGridView1.EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
			dataGridView1.EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
		}
		///////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Tasto ENTER per spostarsi di una colonna a destra
		/// inoltre se si esce dalle colonne ci si sposta a sinistra e riga successiva
		/// </summary>
		private void EditingControl_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter moves one column right. After the last data column (Columns.Count - 2, since
			// the "record" column is last) it goes to column 0 of the next row. On the new-row
			// placeholder, and after the last data column of the last row, Enter is swallowed
			// without moving.
			if (e.KeyData == Keys.Enter)
			{
				int iCol = dataGridView1.CurrentCell.ColumnIndex;
				int iRow = dataGridView1.CurrentCell.RowIndex;
				if (iRow != dataGridView1.NewRowIndex)
				{
					// For example, with 4 data columns plus the hidden one (Count 5), Enter on
					// column 3 of row 2 moves to column 0 of row 3.
					if (iCol == dataGridView1.Columns.Count - 2)// perché c'è il dato record in fondo
					{
						iCol = -1;
						iRow = iRow + 1;
					}
					if (iRow < dataGridView1.RowCount)
						dataGridView1.CurrentCell = dataGridView1[iCol + 1, iRow];
				}
				e.Handled = true;
			}
		}
		///////////////////////////////////////////////////////////////////////
		private void OnCDButtonClick(object sender, DatiTableEventArgs args)
		{
			if (CDButtonClick != null)
			{
				CDButtonClick(sender, args);
			}
		}
		///////////////////////////////////////////////////////////////////////
		/// <summary>
		/// utilizzato per il cambiamento di un combobox le modifiche dalle altre celle
		/// del datagrid vengono gestite dai validate
		/// </summary>
		private void comboBoxCtrl_SelectionChangeCommitted(object sender, DataGridViewCDComboBoxCellEventArgs e)
		{
			// Runs only when CDButtonClick has a listener. It sends the chosen text in
			// param.stringa and the field code in param.tipo, then writes param back into
			// e.InputValue so the listener can replace the chosen value. The record sent is
			// currentRecord, the record of the row last entered.
			if (CDButtonClick != null)
			{
				DatoMgd param = new DatoMgd();
				DatoMgd tmppar = (DatoMgd)arrayCols[e.ColumnIndex];
				param.tipo = tmppar.intero;
				param.stringa = e.InputValue;
				DatiTableEventArgs args = new DatiTableEventArgs(dataTable.getTipo(), currentRecord, param);
				if (tmppar.cdObj is ICombo)
				{
					// The combo's list is read again on each commit to find the chosen element.
					ICombo c = (ICombo)tmppar.cdObj;
					ArrayList lista = new ArrayList();
					c.getLista(lista);
					int indice = -1;
					foreach (DatoMgd element in lista)
					{
						if (element.stringa == e.InputValue)
						{
							// SubType is the matched element's tipo, not its position in the list;
							// it stays -1 when no element's text matches.
							indice = element.tipo;
							break;
						}
					}
					args.SubType = indice;
				}
				// InputValue is cleared before the listener runs; the switch below sets it again
				// from param.
				e.InputValue = null;
				OnCDButtonClick(sender, args);
				// The switch uses the descriptor's value type, so real columns return param.reale
				// as text and every other type returns param.stringa.
				switch (tmppar.tipo)
				{
					case ITipo.TIPO_REALE:
						e.InputValue = param.reale.ToString();
						break;
					case ITipo.TIPO_STRINGA:
					default:
						e.InputValue = param.stringa;
						break;
				}
			}
		}
		///////////////////////////////////////////////////////////////////////
		private void CDImageButtonEditCtrl_ButtonClick(object sender, DataGridViewCDImageButtonCellEventArgs e)
		{
			// Placeholder rows are ignored.
			if (dataGridView1.Rows[e.RowIndex].IsNewRow)
			{
				return;
			}
			DatoMgd tmppar = (DatoMgd)arrayCols[e.ColumnIndex];
			if (tmppar.cdObj != null)
			{
				switch (tmppar.tipo)
				{
					// An image-file button sends the full path (currentPath plus the stored name),
					// but only when getDato returns exactly 1; otherwise stringa stays unset.
					case ITipo.TIPO_XIMAGE:
						{
							DatoMgd dato = new DatoMgd();
							dato.tipo = tmppar.intero;

							IDatiRecord record = (IDatiRecord)dataGridView1["record", e.RowIndex].Value;
							DatoMgd dato1 = new DatoMgd();
							if (record.getDato(((DatoMgd)this.arrayCols[e.ColumnIndex]).intero, dato1) == 1)
							{
								dato.stringa = this.currentPath + dato1.stringa;
							}

							DatiTableEventArgs args = new DatiTableEventArgs(dataTable.getTipo(), currentRecord, dato);
							e.InputValue = null;
							OnCDButtonClick(sender, args);
						}
						break;
					case ITipo.TIPO_XPNGIMAGE:
						{
							IDatiRecord record = (IDatiRecord)dataGridView1["record", e.RowIndex].Value;
							DatoMgd dato1 = new DatoMgd();
							// Image-state buttons act only when the bit with value 1024 is set in
							// getDato's result.
							if ((record.getDato(((DatoMgd)this.arrayCols[e.ColumnIndex]).intero, dato1) & 1024) == 1024)
							{
								if (dato1.cdObj != null && dato1.cdObj is IDatiTable)
								{
									CellDetailsForm f = new CellDetailsForm();
									// The nested grid uses the same command and is filled by an
									// explicit aggiorna, because its constructor does not build
									// it. The dialog is placed over the clicked cell.
									CDGridControl g = new CDGridControl((IDatiTable)dato1.cdObj, this._command);
									g.Height = 100;
									f.Controls.Add(g);
									Rectangle rect = dataGridView1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
									Point p = new Point(rect.X, rect.Y);
									g.aggiorna();
									Point s = g.getDataGridViewSize();
									int width = s.X;
									s = g.getDataGridViewSize();
									int height = s.Y;
									// Fixed margins are added to the measured grid: 90 pixels of
									// width and 80 of height, plus the dialog button's height and
									// 2 pixels.
									g.Width = width + 90;
									g.Height = height + 80;
									f.Width = g.Width;
									f.Height = g.Height + f.Button1.Height + 2;
									f.Location = dataGridView1.PointToScreen(p);
									f.ShowDialog();
								}
								else
								{
									Rectangle rect = dataGridView1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
									Point p = new Point(rect.X, rect.Y);
									p = dataGridView1.PointToScreen(p);
									// Without a detail table, dato1.punto receives the cell's
									// top-left corner in screen coordinates for the listener.
									dato1.punto.x = p.X;
									dato1.punto.y = p.Y;
									DatiTableEventArgs args = new DatiTableEventArgs(dataTable.getTipo(), currentRecord, dato1);
									OnCDButtonClick(sender, args);
								}
							}
						}
						break;
				}
			}
		}
		///////////////////////////////////////////////////////////////////////
		private void CDTextButtonEditCtrl_ButtonClick(object sender, DataGridViewCDTextButtonCellEventArgs e)
		{
			// Sends the cell's current text to CDButtonClick, then puts the possibly changed param
			// value into e.InputValue for the editing control.
			DatoMgd tmppar = (DatoMgd)arrayCols[e.ColumnIndex];
			DatoMgd param = new DatoMgd();
			param.tipo = tmppar.intero;
			if (dataGridView1[e.ColumnIndex, e.RowIndex].Value != null)
			{
				switch (tmppar.tipo)
				{
					case ITipo.TIPO_REALE:
						// An unparsable value leaves param.reale at 0, because TryParse writes its
						// default on failure.
						double.TryParse(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), out param.reale);
						break;
					case ITipo.TIPO_STRINGA:
					default:
						param.stringa = dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString();
						break;
				}
			}

			DatiTableEventArgs args = new DatiTableEventArgs(dataTable.getTipo(), currentRecord, param);
			OnCDButtonClick(sender, args);
			// Uses the same type switch as the combo handler: real columns return reale as text,
			// all others return stringa.
			switch (tmppar.tipo)
			{
				case ITipo.TIPO_REALE:
					e.InputValue = param.reale.ToString();
					break;
				case ITipo.TIPO_STRINGA:
				default:
					e.InputValue = param.stringa;
					break;
			}
		}
		///////////////////////////////////////////////////////////////////////
		private void InvokeAggiornaRighe()
		{
			// Runs later through BeginInvoke, once the grid has finished the edit or row change
			// that asked for it. It keeps both the current row and the current column, so a
			// current cell must exist by then.
			aggiornaRigheDaInvoke(false, dataGridView1.CurrentCell.RowIndex, dataGridView1.CurrentCell.ColumnIndex);
		}
		///////////////////////////////////////////////////////////////////////
		private void InvokeAggiorna()
		{
			// Deferred target used by ColumnDisplayIndexChanged to rebuild columns and rows.
			aggiorna();
		}
		///////////////////////////////////////////////////////////////////////
		private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// During a row-adding session the rebuild waits until RowEnter leaves the row.
			// Otherwise, a write recorded by CellValidating triggers a rebuild deferred with
			// BeginInvoke, because the grid is still inside its end-edit handling.
			if (this.newRowAdding == false)
			{
				if (this.gridReload == true)
				{
					this.gridReload = false;
					this.BeginInvoke(new MethodInvoker(InvokeAggiornaRighe));
				}
			}
		}
		///////////////////////////////////////////////////////////////////////
		private void DataGridView1MenuNuovo_Click(object sender, EventArgs e)
		{
			// Without a listener, moves to column 0 of the last row, which is the new-row
			// placeholder when adding is allowed. A listener replaces this behaviour completely.
			if (CDGridControlCustomizedAdd == null)
			{
				dataGridView1.CurrentCell = dataGridView1[0, dataGridView1.RowCount - 1];
				return;
			}
			else
			{
				this.CDGridControlCustomizedAdd(sender, new EventArgs());
			}
		}
		///////////////////////////////////////////////////////////////////////
		private void DataGridView1MenuInserisci_Click(object sender, EventArgs e)
		{
			// The default insert passes the current record to addNew, rebuilds the rows, and makes
			// current the record that is now at the old row index in arrayRows.
			if (this.CDGridControlCustomizedInsert == null)
			{
				int currentRow = 0;
				if (this.dataGridView1.CurrentRow != null)
				{
					currentRow = this.dataGridView1.CurrentRow.Index;
				}
				// If no row was current, currentRow stays 0 and the first record becomes current
				// after the rebuild.
				dataTable.addNew(currentRecord);
				this.aggiornaRighe(false, this.dataGridView1.CurrentCell.RowIndex);

				if (this.dataGridView1.CurrentRow != null)
				{
					// arrayRows was refilled by the rebuild, so this index points into the new
					// record order.
					setCurrentRecord((IDatiRecord)arrayRows[currentRow]);
				}
				return;
			}
			else
			{
				// evento customizzabile (addState)

				this.CDGridControlCustomizedInsert(sender, new EventArgs());
			}
		}
		///////////////////////////////////////////////////////////////////////
		private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			// An empty record list means there is nothing to track.
			if (arrayRows.Count == 0)
			{
				return;
			}
			if ((IDatiRecord)dataGridView1["record", e.RowIndex].Value != currentRecord)
			{
				// Leaving the row-adding session raises the EndChange that pairs with the
				// InitChange from dataGridView1_UserAddedRow.
				if (this.newRowAdding == true)
				{
					// evento di stop
					if (this.CDGridControlEndChange != null)
					{
						this.CDGridControlEndChange(this, this.dataGridEvent);
					}
					this.newRowAdding = false;
				}
				// A pending write causes a deferred rebuild instead of a change of currentRecord;
				// a later RowEnter, such as one raised during the rebuild, updates it.
				if (this.gridReload == true)
				{
					this.gridReload = false;
					this.BeginInvoke(new MethodInvoker(InvokeAggiornaRighe));
				}
				else
				{
					// currentRecord follows the entered row, and the event is raised with the grid
					// as sender, unlike setCurrentRecord.
					currentRecord = (IDatiRecord)dataGridView1["record", e.RowIndex].Value;
					if (this.CDGridControlCurrentRowChanged != null)
					{
						DatiTableEventArgs args = new DatiTableEventArgs(dataTable.getTipo(), currentRecord, null);
						this.CDGridControlCurrentRowChanged(sender, args);
					}
				}
			}
		}
		///////////////////////////////////////////////////////////////////////
		/// <summary>
		/// attribuisce delle proprietà contenute nel dato 
		/// </summary>
		private void ImpostaProprietaTesto(DatoMgd dato, ref DataGridViewRow row, int j)
		{
			// Applies an IText's colours, bold and italic to one cell, and reads the read-only
			// state of its text box for text-button cells.
			if (dato.cdObj is IText)
			{
				// casting a IText 
				IText t = dato.cdObj as IText;

				// imposto il colore di sfondo e primo piano 
				row.Cells[j].Style.BackColor = t.BackColor;
				// The colours replace the grid defaults that aggiornaRiga has just written.
				row.Cells[j].Style.ForeColor = t.ForeColor;

				//link: https://learn.microsoft.com/en-us/dotnet/api/system.drawing.font?view=windowsdesktop-8.0
				// imposto il font
				Font rowFont = null;
				// The style starts from the cell's own font or, if it has none, the grid font.
				if (row.Cells[j].Style.Font != null)
				{
					rowFont = row.Cells[j].Style.Font;
				}
				else
				{
					rowFont = dataGridView1.Font;
				}

				// For example, a Regular grid font with IsBold true and IsItalic false becomes
				// Bold; the other flags of the font stay as they were.
				FontStyle fs = rowFont.Style;
				if (t.IsBold == true && (rowFont.Style & FontStyle.Bold) != FontStyle.Bold)
				{
					fs |= FontStyle.Bold;
				}
				else if (t.IsBold == false && (rowFont.Style & FontStyle.Bold) == FontStyle.Bold)
				{
					fs &= ~FontStyle.Bold;
				}
				if (t.IsItalic == true && (rowFont.Style & FontStyle.Italic) != FontStyle.Italic)
				{
					fs |= FontStyle.Italic;
				}
				else if (t.IsItalic == false && (rowFont.Style & FontStyle.Italic) == FontStyle.Italic)
				{
					fs &= ~FontStyle.Italic;
				}
				// A new Font is created only when the style actually changes.
				if (fs.Equals(rowFont.Style) == false)
				{
					row.Cells[j].Style.Font = new Font(rowFont, fs);
				}


				// valido TextBoxEditingReadOnly 
				if (row.Cells[j] is DataGridViewCDTextButtonCell)
				{
					(row.Cells[j] as DataGridViewCDTextButtonCell).TextBoxEditingReadOnly = t.TextBoxEditingReadOnly;
				}
				
			}
		}
		///////////////////////////////////////////////////////////////////////
		public void rimuoviMenuItems()
		{
			// Removes every top-level item whose name starts with "commandMenu", which are the
			// separators and items added by aggiungiMenuItem. It walks backwards so each removal
			// does not shift indexes not yet visited.
			for (int i = DataGridView1MenuStrip.Items.Count - 1; i >= 0; i--)
			{
				if (DataGridView1MenuStrip.Items[i].Name.StartsWith("commandMenu"))
				{
					DataGridView1MenuStrip.Items.RemoveAt(i);
				}
			}
		}
		///////////////////////////////////////////////////////////////////////
		public ToolStripMenuItem aggiungiMenuItem(string name, string text, string subName)
		{
			// Returns the new item so the caller can attach its Click handler. An empty subName
			// adds a separator and a top-level item.
			ToolStripMenuItem toolStripMenuItem = null;
			if (subName == "")
			{
				ToolStripSeparator toolStripSeparator = new ToolStripSeparator();
				toolStripSeparator.Name = "commandMenuSeparator" + name;
				toolStripSeparator.Size = new System.Drawing.Size(200, 6);
				DataGridView1MenuStrip.Items.Add(toolStripSeparator);

				toolStripMenuItem = new ToolStripMenuItem();
				toolStripMenuItem.Name = "commandMenuItem" + name;
				toolStripMenuItem.Size = new System.Drawing.Size(203, 22);
				toolStripMenuItem.Text = text;
				DataGridView1MenuStrip.Items.Add(toolStripMenuItem);
			}
			else
			{
				// Otherwise the item goes under the top-level entry whose Text equals subName; if
				// several match, the last one is used.
				bool found = false;
				ToolStripMenuItem tsMenuItem = null;
				foreach (ToolStripItem item in DataGridView1MenuStrip.Items)
				{
					if (item.Text == subName)
					{
						found = true;
						tsMenuItem = (ToolStripMenuItem)item;
					}
				}
				if (found == false)
				{
					ToolStripSeparator toolStripSeparator = new ToolStripSeparator();
					toolStripSeparator.Name = "commandMenuSeparator" + name;
					toolStripSeparator.Size = new System.Drawing.Size(200, 6);
					DataGridView1MenuStrip.Items.Add(toolStripSeparator);

					tsMenuItem = new ToolStripMenuItem(subName);
					DataGridView1MenuStrip.Items.Add(tsMenuItem);
				}
				// A missing submenu header is created after a separator, with no name, so
				// rimuoviMenuItems leaves the header in place.
				toolStripMenuItem = new ToolStripMenuItem();
				toolStripMenuItem.Name = "commandMenuItem" + name;
				toolStripMenuItem.Size = new System.Drawing.Size(203, 22);
				toolStripMenuItem.Text = text;
				tsMenuItem.DropDownItems.Add(toolStripMenuItem);
			}
			return toolStripMenuItem;
		}
		///////////////////////////////////////////////////////////////////////
		private bool selezioneIsDataGridViewCDComboBox(DataGridViewSelectedCellCollection selectedCells, ref ArrayList values)
		{
			// True only when every selected cell is in an ICombo column. values receives each
			// cell's list, so items repeat once per selected cell; a cell in the hidden column
			// makes the result false.
			bool ret = true;
			foreach (DataGridViewCell cell in selectedCells)
			{
				if (cell.ColumnIndex < arrayCols.Count)
				{
					DatoMgd tmppar = (DatoMgd)arrayCols[cell.ColumnIndex];
					if (tmppar.cdObj != null)
					{
						if (tmppar.cdObj is ICombo)
						{
							((ICombo)tmppar.cdObj).getLista(values);
						}
						else
						{
							ret = false;
						}
					}
					else
					{
						ret = false;
					}
				}
				else
				{
					ret = false;
				}
			}
			return ret;
		}
		///////////////////////////////////////////////////////////////////////
		private bool selezioneIsDataGridViewCDCheckBoxs(DataGridViewSelectedCellCollection selectedCells)
		{
			// True only when every selected cell is in a boolean column; the hidden column makes
			// it false.
			bool ret = true;
			foreach (DataGridViewCell cell in selectedCells)
			{
				if (cell.ColumnIndex < arrayCols.Count)
				{
					if (((DatoMgd)arrayCols[cell.ColumnIndex]).tipo != ITipo.TIPO_BOOLEANO)
					{
						ret = false;
					}
				}
				else
				{
					ret = false;
				}
			}
			return ret;
		}
		///////////////////////////////////////////////////////////////////////
		private bool selezioneIsDataGridViewVerifica(DataGridViewSelectedCellCollection selectedCells)
		{
			// True only when every selected cell is in an image-state column; the hidden column
			// makes it false.
			bool ret = true;
			foreach (DataGridViewCell cell in selectedCells)
			{
				if (cell.ColumnIndex < arrayCols.Count)
				{
					if (((DatoMgd)arrayCols[cell.ColumnIndex]).tipo != ITipo.TIPO_XPNGIMAGE)
					{
						ret = false;
					}
				}
				else
				{
					ret = false;
				}
			}
			return ret;
		}
		///////////////////////////////////////////////////////////////////////
		private void variaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Sets up the Varia dialog from the kind of selection, testing combo, then check box,
			// then image state; any other or mixed selection gets the plain-text mode.
			DataGridViewSelectedCellCollection selectedCells = dataGridView1.SelectedCells;
			if (selectedCells.Count != 0)
			{
				Varia variaDlg = new Varia();

				// valido se la selezione è un combo
				ArrayList values = new ArrayList();
				// An empty selection never reaches this point.
				if (this.selezioneIsDataGridViewCDComboBox(selectedCells, ref values) == true)
				{
					variaDlg.setDataGridViewCDComboBox(values);
				}
				else if (this.selezioneIsDataGridViewCDCheckBoxs(selectedCells) == true)
				{
					variaDlg.setDataGridViewCDCheckBoxs();
				}
				else if (this.selezioneIsDataGridViewVerifica(selectedCells) == true)
				{
					variaDlg.setDataGridViewVerifica();
				}
				else
				{
					variaDlg.setDataGridViewTextCell();
				}
				// On OK, each selected non-empty data cell is recalculated by aggiornaValore and
				// written through verificaDato, inside an Init/End change pair with varying set.
				if (variaDlg.ShowDialog() == DialogResult.OK)
				{
					varying = true;
					// evento di start
					if (CDGridControlInitChange != null)
					{
						CDGridControlInitChange(this, dataGridEvent);
					}
					foreach (DataGridViewCell cell in selectedCells)
					{
						// cell.Value is the displayed description, so numeric variation starts
						// from the shown text, parsed in the current culture.
						if ((cell.Value != null) && (cell.ColumnIndex < arrayCols.Count))
						{
							string input = cell.Value.ToString();
							if (aggiornaValore((DatoMgd)arrayCols[cell.ColumnIndex],
								input, ref input, variaDlg) == true)
							{
								if (cell.ColumnIndex != dataGridView1.Columns.Count - 1)
								{
									if (this.verificaDato((DatoMgd)arrayCols[cell.ColumnIndex],
										(IDatiRecord)dataGridView1["record", cell.RowIndex].Value,
										input, out newCellValue) == true)
									{
										gridReload = true;
									}
								}
							}
						}
					}
					// evento di stop
					if (CDGridControlEndChange != null)
					{
						CDGridControlEndChange(this, dataGridEvent);
					}
					varying = false;
					if (gridReload == true)
					{
						this.aggiornaRighe(false, dataGridView1.CurrentCell.RowIndex);
					}
				}
			}
		}
		///////////////////////////////////////////////////////////////////////
		private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			// A move starts only when moveRecords is set, with a left-button press on the header
			// (column -1) of a real row.
			if (moveRecords == false)
			{
				return;
			}
			if (e.RowIndex < 0)
			{
				return;
			}
			if (dataGridView1.Rows[e.RowIndex].IsNewRow == true)
			{
				return;
			}

			// A press anywhere other than a row header cancels any pending move.
			if (e.ColumnIndex == -1)
			{// se sono sulla colonna di intestazione
				if (e.Button != MouseButtons.Left || e.RowIndex < 0)
				{
					return;
				}
				// Remembers the source row, shows the vertical-move cursor, and selects all the
				// cells of that row.
				this.BeginingRowIndex = e.RowIndex;

				// cambio cursore
				dataGridView1.Cursor = System.Windows.Forms.Cursors.NoMoveVert;

				// seleziono tutta la riga
				this.dataGridView1.ClearSelection();
				foreach (DataGridViewCell c in dataGridView1.Rows[e.RowIndex].Cells)
				{
					c.Selected = true;
				}
			}
			else
			{
				this.BeginingRowIndex = -1;
			}
		}
		///////////////////////////////////////////////////////////////////////
		private void dataGridView1_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
		{
			// While a move is pending, hovering the first displayed row scrolls up one row, and
			// hovering the row just after the fully shown rows scrolls down one, so a drag can
			// reach rows off screen.
			if (this.moveRecords == true)
			{
				if (this.BeginingRowIndex != -1)
				{
					// Scrolling stops at row 0 going up and at the last row going down.
					if (e.RowIndex == dataGridView1.FirstDisplayedScrollingRowIndex)
					{
						if (dataGridView1.FirstDisplayedScrollingRowIndex > 0)
						{
							dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.FirstDisplayedScrollingRowIndex - 1;
						}
					}
					else if (e.RowIndex == (dataGridView1.FirstDisplayedScrollingRowIndex + dataGridView1.DisplayedRowCount(false)))
					{
						if ((dataGridView1.FirstDisplayedScrollingRowIndex +
							dataGridView1.DisplayedRowCount(false)) < dataGridView1.Rows.Count)
						{
							dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.FirstDisplayedScrollingRowIndex + 1;
						}
					}
				}
			}
		}
		///////////////////////////////////////////////////////////////////////
		private void dataGridView1_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
		{
			// A move completes only when the button is released on the header of a different real
			// row; every other release resets BeginingRowIndex.
			if (moveRecords == false)
			{
				return;
			}
			// riporto il cursore allo stato normale
			dataGridView1.Cursor = Cursors.Arrow;

			// The cursor is reset before this check, so it goes back to the arrow even when no
			// move was pending.
			if (this.BeginingRowIndex == -1)
			{
				return;
			}
			if (e.RowIndex < 0)
			{
				this.BeginingRowIndex = -1;
				return;
			}
			if (dataGridView1.Rows[e.RowIndex].IsNewRow == true)
			{
				this.BeginingRowIndex = -1;
				return;
			}

			// se non sono sulla intestazione non conta
			if (e.ColumnIndex != -1)
			{
				this.BeginingRowIndex = -1;
				return;
			}

			// se ho fatto non ho mosso la riga
			if (BeginingRowIndex == e.RowIndex)
			{
				BeginingRowIndex = -1;
				return;
			}

			// metto il record dopo in maniera temporanea
			IDatiRecord record = (IDatiRecord)dataGridView1["record", BeginingRowIndex].Value;
			// Moving down places the record after the drop row. Moving up places it after the row
			// above the drop row, or first (null) when dropped on row 0. For example, dragging row
			// 1 onto row 4 anchors on row 4, and dragging row 4 onto row 1 anchors on row 0.
			IDatiRecord afterRecord = null;
			// setto il record dopo quello che voglio muovere
			if (e.RowIndex > BeginingRowIndex)
			{
				afterRecord = (IDatiRecord)dataGridView1["record", e.RowIndex].Value;
			}
			else if (e.RowIndex == 0)
			{
				// se la riga è la prima lo metto in prima 
				afterRecord = null;
			}
			else
			{
				// se non è la prima riga ma non parte dall'inizio
				afterRecord = (IDatiRecord)dataGridView1["record", e.RowIndex - 1].Value;
			}

			// moveAfter changes the order in the table, and the rebuild below then shows the new
			// order.
			record.moveAfter(afterRecord);
			// rimetto il dato iniziale per posizionare la colonna
			DatoMgd param = (DatoMgd)arrayCols[0];
			DatoMgd dato1 = new DatoMgd();
			record.getDato(param.intero, dato1);
			// The first column's datum is written back to the record unchanged; arrayCols must
			// contain at least one descriptor.
			record.setDato(dato1);


			// ripristino l'indice originale
			BeginingRowIndex = -1;

			// aggiorno le righe
			this.aggiornaRigheAfterMove(false, e.RowIndex, dataGridView1.FirstDisplayedScrollingRowIndex);
		}
		///////////////////////////////////////////////////////////////////////
		private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			// Draws the 1-based row number, right-aligned and vertically centred, in the row
			// header, 5 pixels from the header's right edge.
			DataGridView grid = sender as DataGridView;
			string number = (e.RowIndex + 1).ToString();
			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Far;
			format.LineAlignment = StringAlignment.Center;
			// The rectangle starts at the row's left edge and is RowHeadersWidth - 5 wide, so with
			// a 35-pixel header the text ends at pixel 30.
			Rectangle rectangle = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, grid.RowHeadersWidth - 5, e.RowBounds.Height);

			e.Graphics.DrawString(number, this.Font, SystemBrushes.ControlText, rectangle, format);
		}
		///////////////////////////////////////////////////////////////////////
		private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// A left click on a column header selects that column in every row, including the
			// placeholder row.
			if (e.Button == MouseButtons.Left && e.RowIndex == -1 && e.ColumnIndex > -1)
			{
				dataGridView1.ClearSelection();
				for (int i = 0; i < dataGridView1.Rows.Count; i++)
				{
					dataGridView1[e.ColumnIndex, i].Selected = true;
				}
				return;
			}

			// A right click on a row or its header opens the context menu at the mouse position;
			// clicks on the column header row or on empty space do not.
			if (e.Button == MouseButtons.Right)
			{
				if (e.RowIndex > -1)
				{
					// non sono nel bianco
					DataGridView1MenuStrip.Show(Control.MousePosition);
				}
			}
		}
		///////////////////////////////////////////////////////////////////////
		/////////////////////////// ESPORTA IN EXCEL //////////////////////////
		public void DataGridView1EsportaInExcel(object sender, EventArgs e)
		{
			// Writes the grid into a temporary .xlsx file and opens it with the shell's default
			// program. The "Data" sheet has the headers in row 1 and one row per grid row starting
			// at row 2; the hidden column is left out.
			if (dataGridView1.RowCount == 0)
			{
				return;
			}
			// The wait cursor stays on until the end, including when saving fails.
			Cursor.Current = Cursors.WaitCursor;

			string tempPath = System.IO.Path.GetTempPath();
			// The export always uses the same file name, so each export overwrites the previous
			// one.
			string filePath = tempPath + "\\CdGenericExport.xlsx";
			SpreadsheetLight.SLDocument spreadSheet = new SpreadsheetLight.SLDocument();

			// worksheet
			spreadSheet.RenameWorksheet(SLDocument.DefaultFirstSheetName, "Data");

			// stile del testo
			SLStyle slStyle0 = spreadSheet.CreateStyle();
			// Base style: thin borders on all sides, a solid fill, and three decimals.
			slStyle0.Border.TopBorder.BorderStyle = DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Thin;
			slStyle0.Border.RightBorder.BorderStyle = DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Thin;
			slStyle0.Border.BottomBorder.BorderStyle = DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Thin;
			slStyle0.Border.LeftBorder.BorderStyle = DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Thin;
			slStyle0.Fill.SetPatternType(DocumentFormat.OpenXml.Spreadsheet.PatternValues.Solid);
			slStyle0.Fill.SetPatternForegroundColor(System.Drawing.Color.Transparent);
			// The other styles are clones of this one and change only the fill colour, the bold
			// font or the number format.
			slStyle0.FormatCode = "0.000"; // numeri con 3 cifre decimali

			// stile intero
			SLStyle slStyle1 = slStyle0.Clone();
			slStyle1.FormatCode = "0";

			// stile intestazione
			SLStyle slStyle2 = slStyle0.Clone();
			slStyle2.Fill.SetPatternForegroundColor(System.Drawing.Color.Yellow);
			slStyle2.Font.Bold = true;

			// stile warning
			SLStyle slStyle3 = slStyle0.Clone();
			slStyle3.Fill.SetPatternForegroundColor(System.Drawing.Color.Yellow);

			// stile err
			SLStyle slStyle4 = slStyle0.Clone();
			slStyle4.Fill.SetPatternForegroundColor(System.Drawing.Color.Red);

			// stile ok
			SLStyle slStyle5 = slStyle0.Clone();
			slStyle5.Fill.SetPatternForegroundColor(System.Drawing.Color.FromArgb(255, 0, 255, 0));

			// stile no data
			SLStyle slStyle6 = slStyle0.Clone();
			slStyle6.Fill.SetPatternForegroundColor(System.Drawing.Color.LightGray);

			// stile ok ma concorda
			SLStyle slStyle7 = slStyle0.Clone();
			slStyle7.Fill.SetPatternForegroundColor(System.Drawing.Color.FromArgb(255, 223, 255, 127));

			// contatore stile
			int StileCount = spreadSheet.GetStyles().Count;

			// intestazione colonne
			for (int col = 0; col < dataGridView1.ColumnCount - 1; col++)
			{
				// ColumnCount - 1 leaves out the hidden record column. Grid column col corresponds
				// to arrayCols[col] and to spreadsheet column col + 1.
				string colName = dataGridView1.Columns[col].HeaderText;
				spreadSheet.SetCellStyle(1, col + 1, slStyle2);
				spreadSheet.SetCellValue(1, col + 1, colName);
			}

			// dati
			for (int col = 0; col < dataGridView1.ColumnCount - 1; col++)
			{
				// The record is taken from the last grid column, the hidden one. The placeholder
				// row has no record and is skipped.
				for (int row = 0; row < dataGridView1.RowCount; row++)
				{
					// prelevo il record
					IDatiRecord record = (IDatiRecord)dataGridView1[dataGridView1.ColumnCount - 1, row].Value;
					// Data rows start at spreadsheet row 2, below the header, so grid row r
					// becomes row r + 2.
					if (record != null)
					{
						DatoMgd param = (DatoMgd)arrayCols[col];
						DatoMgd param1 = new DatoMgd();
						record.getDato(param.intero, param1);
						// The cell content comes from the record's raw datum, not from the grid
						// text, except for strings and booleans.
						switch (param.tipo)
						{
							// Image-state cells get a short text code and a fill colour chosen by
							// the record's integer state. Any state not listed is grey with a
							// dash.
							case ITipo.TIPO_XPNGIMAGE:
								{
									// in base al valore cambio sfondo
									switch (param1.intero)
									{
										case (int)ITipo.SDOPngImageWarning:
											spreadSheet.SetCellStyle(row + 2, col + 1, slStyle3);
											spreadSheet.SetCellValue(row + 2, col + 1, "LI");
											break;
										case (int)ITipo.SDOPngImageConta:
											spreadSheet.SetCellStyle(row + 2, col + 1, slStyle4);
											spreadSheet.SetCellValue(row + 2, col + 1, "NO");
											break;
										case (int)ITipo.SDOPngImageOk:
											spreadSheet.SetCellStyle(row + 2, col + 1, slStyle5);
											spreadSheet.SetCellValue(row + 2, col + 1, "OK");
											break;
										case (int)ITipo.SDOPngImageOkAutomatiche:
											spreadSheet.SetCellStyle(row + 2, col + 1, slStyle7);
											spreadSheet.SetCellValue(row + 2, col + 1, "*OK*");
											break;
										case (int)ITipo.SDOPngImageNoData:
											spreadSheet.SetCellStyle(row + 2, col + 1, slStyle3);
											spreadSheet.SetCellValue(row + 2, col + 1, "!");
											break;
										default:
											spreadSheet.SetCellStyle(row + 2, col + 1, slStyle6);
											spreadSheet.SetCellValue(row + 2, col + 1, "-");
											break;
									}
								}
								break;
							case ITipo.TIPO_BOOLEANO:
							case ITipo.TIPO_STRINGA:
							case ITipo.TIPO_INTERO:
							case ITipo.TIPO_REALE:
							case ITipo.TIPO_XREALENOSEP:
							case ITipo.TIPO_XDATA:
								// sfondo cella // porto fuori della selezione 
								System.Drawing.Color sfondoCella = dataGridView1[col, row].Style.BackColor;
								// Cells with a non-white background keep that colour in a cloned
								// style, so colours set by ImpostaProprietaTesto carry into the
								// file. White is compared both by name and by ARGB because Color
								// equality also compares whether the colour is named.
								if (sfondoCella == System.Drawing.Color.White || sfondoCella == System.Drawing.Color.FromArgb(255, 255, 255, 255))
								{
									if (param.tipo == ITipo.TIPO_INTERO)
									{
										spreadSheet.SetCellStyle(row + 2, col + 1, slStyle1);
									}
									else
									{
										spreadSheet.SetCellStyle(row + 2, col + 1, slStyle0);
									}
								}
								else
								{
									SLStyle stile = null;
									if (param.tipo == ITipo.TIPO_INTERO)
									{
										stile = slStyle1;
									}
									else
									{
										stile = slStyle0;
									}
									SLStyle Stile4 = stile.Clone();
									Stile4.Fill.SetPatternForegroundColor(sfondoCella);


									spreadSheet.SetCellStyle(row + 2, col + 1, Stile4);
								}
								// Strings and booleans export the displayed text. Integers go in
								// as numeric text. Reals, dates and unseparated reals go in as
								// doubles from the datum.
								if (param.tipo == ITipo.TIPO_STRINGA || param.tipo == ITipo.TIPO_BOOLEANO)
								{
									spreadSheet.SetCellValue(row + 2, col + 1, dataGridView1[col, row].FormattedValue.ToString());
								}
								else if (param.tipo == ITipo.TIPO_INTERO)
								{
									spreadSheet.SetCellValueNumeric(row + 2, col + 1, param1.intero.ToString());
								}
								else
								{
									spreadSheet.SetCellValue(row + 2, col + 1, param1.reale);
								}
								break;
							// The picture file is copied into the temp folder and inserted there.
							// Any failure, such as a missing file, writes the file name without
							// its extension instead.
							case ITipo.TIPO_XIMAGE:
								{
									spreadSheet.SetCellStyle(row + 2, col + 1, slStyle0);
									// The source path is currentPath plus the stored name, the
									// same path aggiornaRiga loads.
									string fileName = this.currentPath + param1.stringa;
									string tempFileName = tempPath + Path.GetFileName(fileName);
									try
									{
										File.Copy(fileName, tempFileName, true);
										if (File.Exists(tempFileName))
										{
											SpreadsheetLight.Drawing.SLPicture picture = new SpreadsheetLight.Drawing.SLPicture(tempFileName);
											// Pictures are 50 by 50 pixels and anchored a tenth of
											// a cell inside their cell; row + 1 skips the header
											// row in the zero-based anchor.
											picture.ResizeInPixels(50, 50);
											picture.SetPosition(row + 1 + 0.1, col + 0.1);
											spreadSheet.InsertPicture(picture);
										}
									}
									catch
									{
										spreadSheet.SetCellValue(row + 2, col + 1, System.IO.Path.GetFileNameWithoutExtension(fileName));
									}
								}
								break;
							default:
								spreadSheet.SetCellStyle(row + 2, col + 1, slStyle0);
								break;
						}
					}
				}
			}
			// Sizes the data sheet's columns to their content once all values are written.
			spreadSheet.AutoFitColumn(0, dataGridView1.ColumnCount);



			// pagina delle legende
			// worksheet
			spreadSheet.AddWorksheet("Legend");
			// The legend sheet is made active so the writes below go to it.
			spreadSheet.SelectWorksheet("Legend");

			// intestazione colonne
			int iRow = 1;
			for (int col = 0; col < dataGridView1.ColumnCount - 1; col++)
			{
				// prendo testi
				string caption = dataGridView1.Columns[col].ToolTipText.Trim();
				string colName = dataGridView1.Columns[col].HeaderText.Trim();

				// A column is listed only when both its header and its tooltip are non-empty and
				// they differ ignoring case. The tooltip comes from getDescrizioneDato, filled in
				// aggiornaRighe.
				if (colName != null && caption != null &&
					colName.Length > 0 && caption.Length > 0 &&
					colName.Equals(caption, System.StringComparison.OrdinalIgnoreCase) == false)
				{
					// intestazione
					spreadSheet.SetCellStyle(iRow, 1, slStyle2);
					// nome
					spreadSheet.SetCellValue(iRow, 1, colName);

					// stile testo
					spreadSheet.SetCellStyle(iRow, 2, slStyle0);
					// Descrizione
					spreadSheet.SetCellValue(iRow, 2, caption);

					// incremento indice
					iRow++;
				}
			}
			// ridimensione colonna 
			if (iRow > 1)
			{
				// Only the name and description columns of the legend are sized.
				spreadSheet.AutoFitColumn(0, 2);

				// torno al primo fglio
				spreadSheet.SelectWorksheet("Data");
			}
			else
			{
				// cancello il worksheet delle legende
				spreadSheet.SelectWorksheet("Data");
				// With no legend rows, the sheet is deleted after "Data" is selected again, so the
				// file has only the data sheet.
				spreadSheet.DeleteWorksheet("Legend");
			}


			// apertura del file
			try
			{
				// Saving or launching errors are shown in a message box instead of being thrown.
				spreadSheet.SaveAs(filePath);
				System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
				{
					FileName = filePath,
					UseShellExecute = true
				});
			}
			catch (Exception ex)
			{
				// Only errors from saving and launching reach this handler; errors earlier in the
				// export are not caught here.
				MessageBox.Show(ex.Message, "CIVIL Design");
			}

			// The cursor is reset whether or not the save succeeded.
			Cursor.Current = Cursors.Default;
		}
		///////////////////////////////////////////////////////////////////////
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer components container, which owns the context menu.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		///////////////////////////////////////////////////////////////////////
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.DataGridView1MenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.DataGridView1MenuNuovo = new System.Windows.Forms.ToolStripMenuItem();
			this.DataGridView1MenuInserisci = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.DataGridView1MenuCopia = new System.Windows.Forms.ToolStripMenuItem();
			this.DataGridView1MenuIncolla = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.cancellaRigaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cancellaContenutiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.variaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.ImpostaPaginaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.AnteprimaDiStampaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StampaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.impostazioneColonneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.esportaInExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dataGridView1 = new CDDataGridView();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.DataGridView1MenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// DataGridView1MenuStrip
			// 
			this.DataGridView1MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.DataGridView1MenuNuovo,
			this.DataGridView1MenuInserisci,
			this.toolStripSeparator4,
			this.DataGridView1MenuCopia,
			this.DataGridView1MenuIncolla,
			this.toolStripSeparator1,
			this.cancellaRigaToolStripMenuItem,
			this.cancellaContenutiToolStripMenuItem,
			this.toolStripSeparator5,
			this.variaToolStripMenuItem,
			this.toolStripSeparator2,
			this.ImpostaPaginaToolStripMenuItem,
			this.AnteprimaDiStampaToolStripMenuItem,
			this.StampaToolStripMenuItem,
			this.toolStripSeparator6,
			this.esportaInExcelToolStripMenuItem,
			this.toolStripSeparator3,
			this.impostazioneColonneToolStripMenuItem});
			this.DataGridView1MenuStrip.Name = "DataGridView1MenuStrip";
			this.DataGridView1MenuStrip.Size = new System.Drawing.Size(203, 326);
			// 
			// DataGridView1MenuNuovo
			// 
			this.DataGridView1MenuNuovo.Name = "DataGridView1MenuNuovo";
			this.DataGridView1MenuNuovo.Size = new System.Drawing.Size(202, 22);
			this.DataGridView1MenuNuovo.Text = "Nuovo...";
			this.DataGridView1MenuNuovo.Click += new System.EventHandler(this.DataGridView1MenuNuovo_Click);
			// 
			// DataGridView1MenuInserisci
			// 
			this.DataGridView1MenuInserisci.Name = "DataGridView1MenuInserisci";
			this.DataGridView1MenuInserisci.Size = new System.Drawing.Size(202, 22);
			this.DataGridView1MenuInserisci.Text = "Inserisci";
			this.DataGridView1MenuInserisci.Click += new System.EventHandler(this.DataGridView1MenuInserisci_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(199, 6);
			// 
			// DataGridView1MenuCopia
			// 
			this.DataGridView1MenuCopia.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.DataGridView1MenuCopia.Name = "DataGridView1MenuCopia";
			this.DataGridView1MenuCopia.Size = new System.Drawing.Size(202, 22);
			this.DataGridView1MenuCopia.Text = "Copia";
			this.DataGridView1MenuCopia.Click += new System.EventHandler(this.DataGridView1Copia);
			// 
			// DataGridView1MenuIncolla
			// 
			this.DataGridView1MenuIncolla.Name = "DataGridView1MenuIncolla";
			this.DataGridView1MenuIncolla.Size = new System.Drawing.Size(202, 22);
			this.DataGridView1MenuIncolla.Text = "Incolla";
			this.DataGridView1MenuIncolla.Click += new System.EventHandler(this.DataGridView1Incolla);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(199, 6);
			// 
			// cancellaRigaToolStripMenuItem
			// 
			this.cancellaRigaToolStripMenuItem.Name = "cancellaRigaToolStripMenuItem";
			this.cancellaRigaToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.cancellaRigaToolStripMenuItem.Text = "Elimina righe";
			this.cancellaRigaToolStripMenuItem.Click += new System.EventHandler(this.DataGridView1CancellaRiga);
			// 
			// cancellaContenutiToolStripMenuItem
			// 
			this.cancellaContenutiToolStripMenuItem.Name = "cancellaContenutiToolStripMenuItem";
			this.cancellaContenutiToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.cancellaContenutiToolStripMenuItem.Text = "Elimina contenuti";
			this.cancellaContenutiToolStripMenuItem.Click += new System.EventHandler(this.cancellaContenutiToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(199, 6);
			// 
			// variaToolStripMenuItem
			// 
			this.variaToolStripMenuItem.Name = "variaToolStripMenuItem";
			this.variaToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.variaToolStripMenuItem.Text = "Varia...";
			this.variaToolStripMenuItem.Click += new System.EventHandler(this.variaToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(199, 6);
			// 
			// ImpostaPaginaToolStripMenuItem
			// 
			this.ImpostaPaginaToolStripMenuItem.Name = "ImpostaPaginaToolStripMenuItem";
			this.ImpostaPaginaToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.ImpostaPaginaToolStripMenuItem.Text = "Imposta pagina...";
			this.ImpostaPaginaToolStripMenuItem.Click += new System.EventHandler(this.DataGridView1ImpostaPagina);
			// 
			// AnteprimaDiStampaToolStripMenuItem
			// 
			this.AnteprimaDiStampaToolStripMenuItem.Name = "AnteprimaDiStampaToolStripMenuItem";
			this.AnteprimaDiStampaToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.AnteprimaDiStampaToolStripMenuItem.Text = "Anteprima di stampa";
			this.AnteprimaDiStampaToolStripMenuItem.Click += new System.EventHandler(this.DataGridView1AnteprimaDiStampa);
			// 
			// StampaToolStripMenuItem
			// 
			this.StampaToolStripMenuItem.Name = "StampaToolStripMenuItem";
			this.StampaToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.StampaToolStripMenuItem.Text = "Stampa...";
			this.StampaToolStripMenuItem.Click += new System.EventHandler(this.DataGridView1Stampa);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(199, 6);
			// 
			// impostazioneColonneToolStripMenuItem
			// 
			this.impostazioneColonneToolStripMenuItem.Enabled = false;
			this.impostazioneColonneToolStripMenuItem.Name = "impostazioneColonneToolStripMenuItem";
			this.impostazioneColonneToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.impostazioneColonneToolStripMenuItem.Text = "Impostazione Colonne...";
			this.impostazioneColonneToolStripMenuItem.Click += new System.EventHandler(this.DataGridView1ImpostazioneColonne);
			// 
			// esportaInExcelToolStripMenuItem
			// 
			this.esportaInExcelToolStripMenuItem.Name = "esportaInExcelToolStripMenuItem";
			this.esportaInExcelToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.esportaInExcelToolStripMenuItem.Text = "Esporta in Excel";
			this.esportaInExcelToolStripMenuItem.Click += new System.EventHandler(this.DataGridView1EsportaInExcel);
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowDrop = true;
			this.dataGridView1.AllowUserToResizeRows = false;
			this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
			this.dataGridView1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView1.Location = new System.Drawing.Point(0, 0);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowHeadersWidth = 25;
			this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridView1.Size = new System.Drawing.Size(693, 296);
			this.dataGridView1.TabIndex = 1;
			this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
			this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
			this.dataGridView1.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDown);
			this.dataGridView1.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseMove);
			this.dataGridView1.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseUp);
			this.dataGridView1.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValidated);
			this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
			this.dataGridView1.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView1_ColumnDisplayIndexChanged);
			this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
			this.dataGridView1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowEnter);
			this.dataGridView1.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridView1_UserAddedRow);
			this.dataGridView1.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridView1_UserDeletedRow);
			this.dataGridView1.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridView1_UserDeletingRow);
			this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(199, 6);
			// 
			// CDGridControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dataGridView1);
			this.Name = "CDGridControl";
			this.Size = new System.Drawing.Size(693, 296);
			this.DataGridView1MenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The context menu is not attached to the grid; dataGridView1_CellMouseClick shows it on
		/// right clicks over rows.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip DataGridView1MenuStrip;
		private System.Windows.Forms.ToolStripMenuItem DataGridView1MenuCopia;
		private System.Windows.Forms.ToolStripMenuItem DataGridView1MenuIncolla;
		private System.Windows.Forms.ToolStripMenuItem cancellaRigaToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem ImpostaPaginaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem AnteprimaDiStampaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem StampaToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem impostazioneColonneToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem DataGridView1MenuNuovo;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem DataGridView1MenuInserisci;
		private System.Windows.Forms.ToolStripMenuItem variaToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem cancellaContenutiToolStripMenuItem;
		/// <summary>
		/// A CDDataGridView, the grid subclass that the DataGridView1 setter requires.
		/// </summary>
		private CDDataGridView dataGridView1;
		private System.Windows.Forms.ToolStripMenuItem esportaInExcelToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
	}
}
