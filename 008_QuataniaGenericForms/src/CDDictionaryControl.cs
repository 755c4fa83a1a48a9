/*
 * Shows the entries of an IDatiDictionary in a two-column grid. The left cell is a read-only
 * label, and the right cell is an editor chosen from each entry's type and result bits: checkbox,
 * slider, combo, text with button, colour, image button or plain text. setDictionaryData stores
 * the dictionary and calls aggiorna, which runs caricaGrid to fetch the entry list into _codici
 * and to fill or reuse one grid row per entry. _codici stays index-aligned with the grid rows, so
 * every edit handler maps e.RowIndex back to an entry code. Edits go back through setDato,
 * button-style cells raise CDButtonClick so the host can supply a value, and reloads requested
 * during an edit are flagged in _daAggiornare and run when the edit ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

using Quatania.GenericDatoMgd;

namespace Quatania.GenericForms
{
    /// <summary>
    /// UserControl whose whole surface is _grid; a host loads data with setDictionaryData, reads it
    /// back with getCurrentDictionaryData and listens to CDButtonClick for cells whose value it
    /// must provide.
    /// </summary>
    public class CDDictionaryControl : UserControl
    {
        /// <summary>
        /// Requester id passed unchanged to getCodici on every load.
        /// </summary>
        private int _richiedente;
        /// <summary>
        /// Dictionary currently shown; after resetta it is null, and aggiorna then does nothing and
        /// returns 0.
        /// </summary>
        private IDatiDictionary _datiDict = null;

        /// <summary>
        /// One DatoMgd per displayed entry, in grid row order: intero is the entry code, tipo its
        /// ParDictionary.TIPO, stringa the label, booleano the read-only flag of the value cell and
        /// cdObj an optional helper such as ICombo, IText or IRange. Cleared and refilled on each
        /// load.
        /// </summary>
        private ArrayList _codici = null;
        /// <summary>
        /// Filled by getCodici through its out argument on each load.
        /// </summary>
        private IParametri _parametri = null;

        /// <summary>
        /// Traffic-light bitmaps keyed by colour name, created by creaSemaforo the first time a
        /// SEMAFORO entry is loaded and kept for the life of the control.
        /// </summary>
        private Dictionary<string, Bitmap> _semaforo = null;

        /// <summary>
        /// Set by a validated edit or by a CDButtonClick subscriber through ForceUpdate;
        /// _grid_CellEndEdit reloads and clears it, so rows are not rebuilt while a cell is still
        /// being edited.
        /// </summary>
        private bool _daAggiornare = false;

        private System.ComponentModel.IContainer components = null;
        private DataGridView _grid;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn ColumnEtichetta;
        private DataGridViewTextBoxColumn ColumnValore;

        /// <summary>
        /// Raised for combo selections, clicks on text, colour and image buttons, and checkbox
        /// clicks; subscribers may change the DatoMgd inside the args, set Cancel to stop the
        /// write-back, or set ForceUpdate to request a reload.
        /// </summary>
        public event DatiDictionaryEventHandler CDButtonClick = null;

        private String currentPath;
        /// <summary>
        /// Prefix joined directly to the file name of drawing entries, with no separator added, so
        /// it must end with the directory separator; while unset, string concatenation treats it as
        /// empty and the file name is used alone.
        /// </summary>
        public string CurrentPath
        {
            set { currentPath = value; }
        }

        private int _rowsHeight = 22;
        /// <summary>
        /// Applied to every row at each load, so a new value shows only after the next aggiorna.
        /// </summary>
        public int RowsHeight
        {
            get { return _rowsHeight; }
            set { _rowsHeight = value; }
        }

        /// <summary>
        /// Passes through to the grid; when true, _grid_CellContentClick also ignores checkbox
        /// clicks.
        /// </summary>
        public bool ReadOnly
        {
            get { return _grid.ReadOnly; }
            set { _grid.ReadOnly = value; }
        }

        /// <summary>
        /// The field initializer is overwritten with the grid's row template height, so RowsHeight
        /// starts at that value.
        /// </summary>
        public CDDictionaryControl()
        {
            InitializeComponent();
            _codici = new ArrayList();

            _rowsHeight = _grid.RowTemplate.Height;
        }

        public IDatiDictionary getCurrentDictionaryData()
        {
            return _datiDict;
        }

        /// <summary>
        /// Returns 1 on success, 0 otherwise. A first pass returning 0, because getCodici failed or
        /// a reused row holds a cell type that no longer matches its entry, is followed by resetta,
        /// which empties rows and codes and nulls _datiDict, so obj is stored again and the load
        /// repeats on an empty grid where every row is built fresh. Example: row 0 held a checkbox
        /// and the new dictionary puts a slider there; the first pass returns 0 and the second
        /// builds a slider row.
        /// </summary>
        public int setDictionaryData(IDatiDictionary obj, int richiedente)
        {
            _datiDict = obj;
            _richiedente = richiedente;
            int ret = aggiorna();
            if (ret == 0)
            {
                this.resetta();
                _datiDict = obj;
                ret = aggiorna();
            }
            return ret;
        }

        /// <summary>
        /// Clears dictionary, rows and codes together so that _codici and the grid rows stay
        /// index-aligned.
        /// </summary>
        public void resetta()
        {
            _datiDict = null;

            _grid.Rows.Clear();
            _codici.Clear();
        }

        /// <summary>
        /// Reloads the current dictionary into the existing rows; returns caricaGrid's result, or 0
        /// when no dictionary is set.
        /// </summary>
        public int aggiorna()
        {
            if (_datiDict != null)
                return this.caricaGrid();
            else
                return 0;
        }

        /// <summary>
        /// True only when every bit of the mask is set in num: with a mask of 4, a result of 6
        /// passes and a result of 3 fails.
        /// </summary>
        bool hasBit(int num, DatoMgd.RES bit)
        {
            if ((num & (int)bit) == (int)bit)
                return true;

            return false;
        }

        /// <summary>
        /// Builds or refreshes one row per entry code. The kind is chosen in this order: drawing by
        /// c.tipo, then by the bits of getDato's result slider, logical, traffic light, selection
        /// (only with a non-null cdObj), text with button, colour, and otherwise a plain label, so
        /// with several bits set the first match wins. A reused row must already hold the matching
        /// cell type in column 1, otherwise the method returns 0 at once with the grid partly
        /// updated, leaving the caller to reset. Returns 1 after removing rows beyond the new entry
        /// count.
        /// </summary>
        private int caricaGrid()
        {
            // Commits any open edit first, since the values of all rows are overwritten below.
            _grid.EndEdit();
            _codici.Clear();
            int num_row = 0;

            //Lista codici, parametri e stato dati
            if (_datiDict.getCodici(_codici, out _parametri, _richiedente) != 1)
                return 0;

            //Cicla sui codici
            foreach (DatoMgd c in _codici)
            {
                DatoMgd dato = new DatoMgd();
                // res carries RES flag bits describing the entry; dato receives its current value
                // in booleano, intero or stringa, and may carry a cdObj with text styling.
                int res = _datiDict.getDato(c.intero, dato);

                //Tipo disegno bmp
                if (c.tipo == (int)ParDictionary.TIPO.CD_DISEGNO)
                {
                    //Se non ci sono ancora righe, aggiunge riga
                    if (_grid.Rows.Count <= num_row)
                    {
                        // Drawing rows are built here rather than in newRow, with the same label
                        // plus image-button cells as a traffic-light row.
                        DataGridViewRow row = new DataGridViewRow();
                        DataGridViewTextBoxCell textBoxCell = new DataGridViewTextBoxCell();
                        DataGridViewCell dtCell = null;
                        row.Cells.Add(textBoxCell);
                        textBoxCell.ReadOnly = true;

                        dtCell = new DataGridViewCDImageButtonCell();
                        row.Cells.Add(dtCell);
                        _grid.Rows.Add(row);
                    }
                    //Controlla se il tipo della cella bottone immagine
                    else if (!(_grid[1, num_row] is DataGridViewCDImageButtonCell))
                        return 0;

                    //Sempre (se non ci sono ancora righe o ci sono e sono giuste)

                    //Carica i valori (ImageButton)
                    _grid[0, num_row].Value = c.stringa;    //Descrizione
                    // The stored value is a file name relative to currentPath; when the file is
                    // missing the cell keeps whatever image it already had.
                    if (System.IO.File.Exists(currentPath + dato.stringa))
                    {
                        Bitmap bmp = new Bitmap(currentPath + dato.stringa);
                        if (bmp != null)
                            _grid[1, num_row].Value = bmp;
                    }

                }

                //Tipo slider
                else if (hasBit(res, DatoMgd.RES.SLIDER))
                {
                    //Se non ci sono ancora righe, aggiunge riga
                    if (_grid.Rows.Count <= num_row)
                        _grid.Rows.Add(newRow(DatoMgd.RES.SLIDER));
                    //Controlla se il tipo della cella slider
                    else if (!(_grid[1, num_row] is DataGridViewCDSliderCell))
                        return 0;

                    //Sempre (se non ci sono ancora righe o ci sono e sono giuste)

                    //Carica i valori etichetta
                    _grid[0, num_row].Value = c.stringa;    //Descrizione
                    // Extended description becomes the label tooltip; the value cell gets the
                    // value as text.
                    _grid[0, num_row].ToolTipText = _datiDict.getDescrizioneDato(c.intero, (Int32)Desc.ESTESA);
                    //Carica i valori nella cella2 (CDSlider)
                    _grid[1, num_row].Value = _datiDict.getDescrizioneDato(c.intero, (Int32)Desc.STRINGA_VALORE);	//Valore (non obbligatorio)

                }
                //Tipo check box
                else if (hasBit(res, DatoMgd.RES.LOGICO))
                {
                    //Se non ci sono ancora righe, aggiunge riga
                    if (_grid.Rows.Count <= num_row)
                        _grid.Rows.Add(newRow(DatoMgd.RES.LOGICO));
                    //Controlla se il tipo della cella checkBox
                    else if (!(_grid[1, num_row] is DataGridViewCheckBoxCell))
                        return 0;
                    //Sempre (se non ci sono ancora righe o ci sono e sono giuste)

                    //Carica i valori etichetta
                    _grid[0, num_row].Value = c.stringa;    //Descrizione
                    _grid[0, num_row].ToolTipText = _datiDict.getDescrizioneDato(c.intero, (Int32)Desc.ESTESA);
                    //Carica i valori nella cella2 (CheckBox)
                    _grid[1, num_row].Value = dato.booleano;

                }
                //Tipo semaforo
                else if (hasBit(res, DatoMgd.RES.SEMAFORO))
                {
                    //Crea risorse semaforo
                    if (_semaforo == null)
                        creaSemaforo();

                    //Se non ci sono ancora righe, aggiunge riga
                    if (_grid.Rows.Count <= num_row)
                        _grid.Rows.Add(newRow(DatoMgd.RES.SEMAFORO));
                    //Controlla se il tipo della cella ImageButton
                    else if (!(_grid[1, num_row] is DataGridViewCDImageButtonCell))
                        return 0;
                    //Sempre (se non ci sono ancora righe o ci sono e sono giuste)

                    //Carica i valori etichetta
                    _grid[0, num_row].Value = c.stringa;    //Descrizione
                    _grid[0, num_row].ToolTipText = _datiDict.getDescrizioneDato(c.intero, (Int32)Desc.ESTESA);
                    //Carica i valori nella cella2 (ImageButton)
                    _grid[1, num_row].Value = this.getBitmapSemaforo((TIPO_RISULTATO_SEMAFORO)dato.intero);

                }
                //Tipo lista selezione
                else if (hasBit(res, DatoMgd.RES.SELEZIONE) && c.cdObj != null)
                {
                    //Se non ci sono ancora righe, aggiunge riga
                    if (_grid.Rows.Count <= num_row)
                        _grid.Rows.Add(newRow(DatoMgd.RES.SELEZIONE));
                    //Controlla se il tipo della cella combobox
                    else if (!(_grid[1, num_row] is DataGridViewCDComboBoxCell))
                        return 0;
                    //Sempre (se non ci sono ancora righe o ci sono e sono giuste)
                    DataGridViewCDComboBoxCell cell = (DataGridViewCDComboBoxCell)_grid[1, num_row];
                    // Items are cleared and rebuilt from the ICombo list on every load, so a
                    // reused cell drops the previous entry's choices.
                    cell.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                    cell.Items.Clear();
                    ICombo combo = (ICombo)c.cdObj;
                    ArrayList citems = new ArrayList();
                    combo.getLista(citems);

                    DatoMgd dInt = new DatoMgd();
                    combo.getDato(0, dInt);
                    // Only the DROPDOWN setting is applied; any other value leaves DropDownStyle
                    // as it was, including whatever a reused cell had before.
                    if (dInt.intero == (int)IComboEnum_dropDownStyle.DROPDOWN)
                        cell.DropDownStyle = ComboBoxStyle.DropDown;

                    //Carica i valori etichetta
                    _grid[0, num_row].Value = c.stringa;    //Descrizione
                    _grid[0, num_row].ToolTipText = _datiDict.getDescrizioneDato(c.intero, (Int32)Desc.ESTESA);
                    //Carica i valori nella cella2 (ComboBox)
                    if (c.tipo != (int)ParDictionary.TIPO.CD_DISEGNO)
                    {
                        foreach (DatoMgd cItem in citems)
                            cell.Items.Add(cItem.stringa);

                        //Se l'elemento corrente e' fuori lista, aggiunge anche quello alla lista
                        string currentStr = _datiDict.getDescrizioneDato(c.intero, (Int32)Desc.STRINGA_VALORE);
                        // A current value missing from the list is appended, so the value assigned
                        // below is always one of the items.
                        if (!cell.Items.Contains(currentStr))
                            cell.Items.Add(currentStr);

                        _grid[1, num_row].Value = _datiDict.getDescrizioneDato(c.intero, (Int32)Desc.STRINGA_VALORE);
                    }
                }

                //Tipo testo con bottone di inserimento
                else if (hasBit(res, DatoMgd.RES.WINDOWTEXTBUTTON))
                {
                    //Se non ci sono ancora righe, aggiunge riga
                    if (_grid.Rows.Count <= num_row)
                        _grid.Rows.Add(newRow(DatoMgd.RES.WINDOWTEXTBUTTON));
                    //Controlla se il tipo della cella textbuttoninput
                    else if (!(_grid[1, num_row] is DataGridViewCDTextButtonCell))
                        return 0;

                    //Sempre (se non ci sono ancora righe o ci sono e sono giuste)
                    DataGridViewCDTextButtonCell cell2 = (_grid[1, num_row] as DataGridViewCDTextButtonCell);
                    // Index 1 of the IText helper holds the read-only flag of the text part; it is
                    // applied only when getDato returns 1.
                    if (c.cdObj != null && c.cdObj is IText)
                    {
                        IText iit = (c.cdObj as IText);
                        DatoMgd dInt = new DatoMgd();
                        if (iit.getDato(1, dInt) == 1)
                            cell2.TextBoxEditingReadOnly = dInt.booleano;
                    }

                    //Carica i valori etichetta
                    _grid[0, num_row].Value = c.stringa;    //Descrizione
                    _grid[0, num_row].ToolTipText = _datiDict.getDescrizioneDato(c.intero, (Int32)Desc.ESTESA);
                    //Carica i valori nella cella2 (TextButtonInput)
                    _grid[1, num_row].Value = _datiDict.getDescrizioneDato(c.intero, (Int32)Desc.STRINGA_VALORE);	//Valore
                }
                //Colore
                else if (hasBit(res, DatoMgd.RES.COLOR))
                {
                    //Se non ci sono ancora righe, aggiunge riga
                    if (_grid.Rows.Count <= num_row)
                        _grid.Rows.Add(newRow(DatoMgd.RES.COLOR));
                    //Controlla se il tipo della cella textbuttoninput
                    else if (!(_grid[1, num_row] is DataGridViewCDColorTextButtonCell))
                        return 0;

                    //Sempre (se non ci sono ancora righe o ci sono e sono giuste)

                    //Carica i valori etichetta
                    _grid[0, num_row].Value = c.stringa;    //Descrizione
                    _grid[0, num_row].ToolTipText = _datiDict.getDescrizioneDato(c.intero, (Int32)Desc.ESTESA);
                    //Carica i valori nella cella2 (TextButtonInput)
                    _grid[1, num_row].Value = dato.stringa;	//Valore
                }
                //Altro, quello che rimane, va messo come label
                else
                {
                    //Se non ci sono ancora righe, aggiunge riga
                    if (_grid.Rows.Count <= num_row)
                        _grid.Rows.Add(new string[] { "", "" });
                    //Controlla se il tipo della cella è label (textboxcell)
                    else if (!(_grid[1, num_row] is DataGridViewTextBoxCell))
                        return 0;

                    //Sempre (se non ci sono ancora righe o ci sono e sono giuste)

                    //Carica i valori etichetta
                    _grid[0, num_row].Value = c.stringa;    //Descrizione
                    _grid[0, num_row].ToolTipText = _datiDict.getDescrizioneDato(c.intero, (Int32)Desc.ESTESA);
                    // In label rows the value cell stays editable unless c.booleano says otherwise
                    // below; only the label is locked here.
                    _grid[0, num_row].ReadOnly = true;

                    //Carica i valori nella cella2 (TextBoxCell)
                    _grid[1, num_row].Value = _datiDict.getDescrizioneDato(c.intero, (Int32)Desc.STRINGA_VALORE);	//Valore

                }

                // Styles are reset to the grid defaults before ImpostaProprietaTesto runs, so
                // colours and fonts left by a previous entry on a reused row do not carry over.
                _grid[1, num_row].Style.BackColor = _grid.DefaultCellStyle.BackColor;
                _grid[1, num_row].Style.ForeColor = _grid.DefaultCellStyle.ForeColor;
                _grid[1, num_row].Style.Font = _grid.DefaultCellStyle.Font;
                // The entry's booleano decides whether the value cell can be edited.
                _grid[1, num_row].ReadOnly = c.booleano;

                //Imposta le proprietà del text
                if (dato.cdObj != null)
                    ImpostaProprietaTesto(dato, num_row);

                _grid.Rows[num_row].Height = _rowsHeight;
                num_row++;
            }

            //Cancella le ultime righe se e' rimasto materiale. Così se ci sono campi in meno, li cancella
            int tot_rows = _grid.Rows.Count;
            // Removes surplus rows from the end backwards so the remaining indices stay valid;
            // with 7 old rows and 5 entries, rows 6 and then 5 are removed.
            for (int i = tot_rows - 1; i >= num_row; i--)
            {
                _grid.Rows.RemoveAt(i);
            }

            return 1;
        }

        /*
         * Imposta le features del testo ai controlli della griglia
         */
        private void ImpostaProprietaTesto(DatoMgd dato, Int32 rowIndex)
        {
            // Applies an IText helper's back and fore colour and bold/italic flags to the value
            // cell, and its read-only text flag to text-button cells; other cdObj types change
            // nothing.
            if(dato.cdObj is IText)
            {
                IText iTesto = (dato.cdObj as IText);

                _grid[1, rowIndex].Style.BackColor = iTesto.BackColor;
                _grid[1, rowIndex].Style.ForeColor = iTesto.ForeColor;
                
                Font att;
                // Starts from the cell's own font, which caricaGrid sets to the grid default, or
                // falls back to the grid font.
                if (_grid[1, rowIndex].Style.Font != null)
                    att = _grid[1, rowIndex].Style.Font;
                else
                    att = _grid.Font;

                // Only bold and italic are toggled and other style bits are kept; a Bold font with
                // IsBold false and IsItalic true becomes Italic.
                FontStyle fs = att.Style;
                if (iTesto.IsBold && ((att.Style & FontStyle.Bold) != FontStyle.Bold))
                    fs |= FontStyle.Bold;
                else if (!iTesto.IsBold && ((att.Style & FontStyle.Bold) == FontStyle.Bold))
                    fs = fs & ~(FontStyle.Bold);
                if (iTesto.IsItalic && ((att.Style & FontStyle.Italic) != FontStyle.Italic))
                    fs |= FontStyle.Italic;
                else if (!iTesto.IsItalic && ((att.Style & FontStyle.Italic) == FontStyle.Italic))
                    fs = fs & ~(FontStyle.Italic);
                // A new Font is created only when the style differs, so an unchanged cell keeps
                // its font instance.
                if (!fs.Equals(att.Style))
                    _grid[1, rowIndex].Style.Font = new Font(att, fs);

                if (_grid[1, rowIndex] is DataGridViewCDTextButtonCell)
                    (_grid[1, rowIndex] as DataGridViewCDTextButtonCell).TextBoxEditingReadOnly = iTesto.TextBoxEditingReadOnly;
            }
        }

        /// <summary>
        /// Before an edit starts, copies MIN, MAX and DIVISIONI from the entry's IRange helper into
        /// a slider cell's Min, Max and NStep. It goes on only when getDato's result has the
        /// READ_ONLY bit, then only with the RANGE bit, an IRange helper and a slider cell; the
        /// edit itself is never cancelled here.
        /// </summary>
        private void _grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            //Se non è editabile mi fermo.
            DatoMgd dCodice = new DatoMgd();
            // Because _codici is index-aligned with the rows, the row index gives the entry code.
            int codice = (_codici[e.RowIndex] as DatoMgd).intero;
            int res = _datiDict.getDato(codice, dCodice);
            if (!hasBit(res, DatoMgd.RES.READ_ONLY))
                return;

            DataGridViewCell cCell = _grid[e.ColumnIndex, e.RowIndex] as DataGridViewCell;
            if (hasBit(res, DatoMgd.RES.RANGE) && !(dCodice.cdObj is DataGridViewCDTextButtonCell))
            {
                if (dCodice.cdObj is IRange && cCell is DataGridViewCDSliderCell)
                {
                    DataGridViewCDSliderCell dsct = (cCell as DataGridViewCDSliderCell);
                    IRange ir = (IRange)dCodice.cdObj;

                    DatoMgd dMin = new DatoMgd();
                    ir.getDato((int)IRangeDato.MIN, dMin);
                    DatoMgd dMax = new DatoMgd();
                    ir.getDato((int)IRangeDato.MAX, dMax);
                    DatoMgd dStep = new DatoMgd();
                    ir.getDato((int)IRangeDato.DIVISIONI, dStep);

                    dsct.Min = dMin.reale;
                    dsct.Max = dMax.reale;
                    dsct.NStep = dStep.intero;
                }
            }
        }

        /// <summary>
        /// Under the same bit and type checks as _grid_CellBeginEdit, writes the slider's Min, Max
        /// and NStep back to the IRange helper, each as a DatoMgd built with its IRangeDato index.
        /// It then runs any reload flagged during the edit.
        /// </summary>
        private void _grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DatoMgd dCodice = new DatoMgd();
            int codice = (_codici[e.RowIndex] as DatoMgd).intero;
            int res = _datiDict.getDato(codice, dCodice);
            if (!hasBit(res, DatoMgd.RES.READ_ONLY))
                return;

            DataGridViewCell cCell = _grid[e.ColumnIndex, e.RowIndex] as DataGridViewCell;
            if (hasBit(res, DatoMgd.RES.RANGE) && !(dCodice.cdObj is DataGridViewCDTextButtonCell))
            {
                if (dCodice.cdObj is IRange && cCell is DataGridViewCDSliderCell)
                {
                    DataGridViewCDSliderCell dsct = (cCell as DataGridViewCDSliderCell);
                    IRange ir = (IRange)dCodice.cdObj;

                    DatoMgd dMin = new DatoMgd((int)IRangeDato.MIN);

                    dMin.reale = dsct.Min;
                    ir.setDato(dMin);
                    DatoMgd dMax = new DatoMgd((int)IRangeDato.MAX);
                    dMax.reale = dsct.Max;
                    ir.setDato(dMax);
                    DatoMgd dStep = new DatoMgd((int)IRangeDato.DIVISIONI);
                    dStep.intero = dsct.NStep;
                    ir.setDato(dStep);
                }
            }

            // The reload comes here, once the cell has left edit mode; the flag is cleared after
            // aggiorna returns.
            if (_daAggiornare)
            {
                aggiorna();
                _daAggiornare = false;
            }
        }

        /// <summary>
        /// Builds a row with a read-only label cell plus the value cell for the given RES kind; any
        /// other kind returns null, and caricaGrid passes only the six kinds listed.
        /// </summary>
        private DataGridViewRow newRow(DatoMgd.RES tipoDato)
        {
            DataGridViewRow row = new DataGridViewRow();
            DataGridViewTextBoxCell textBoxCell = new DataGridViewTextBoxCell();
            DataGridViewCell dtCell = null;
            row.Cells.Add(textBoxCell);
            textBoxCell.ReadOnly = true;

            switch (tipoDato)
            {
                case DatoMgd.RES.LOGICO:
                    dtCell = new DataGridViewCheckBoxCell();
                    row.Cells.Add(dtCell);
                    return row;
                case DatoMgd.RES.SLIDER:
                    dtCell = new DataGridViewCDSliderCell();
                    row.Cells.Add(dtCell);
                    return row;
                case DatoMgd.RES.SEMAFORO:
                    dtCell = new DataGridViewCDImageButtonCell();
                    row.Cells.Add(dtCell);
                    return row;
                case DatoMgd.RES.SELEZIONE:
                    dtCell = new DataGridViewCDComboBoxCell();
                    row.Cells.Add(dtCell);
                    return row;
                case DatoMgd.RES.WINDOWTEXTBUTTON:
                    dtCell = new DataGridViewCDTextButtonCell();
                    row.Cells.Add(dtCell);
                    return row;
                case DatoMgd.RES.COLOR:
                    dtCell = new DataGridViewCDColorTextButtonCell();
                    row.Cells.Add(dtCell);
                    return row;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Handles the EditingControlShowing event of the DataGridView control.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void _grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
        	// Runs each time the grid shows an editing control. The slider handler is removed
        	// before being added so it stays attached once when the grid reuses the same control;
        	// the other controls report through their own check whether a handler is already
        	// attached.
        	if (e.Control is CDSliderEditingControl)
            {
                CDSliderEditingControl control = e.Control as CDSliderEditingControl;
                control.CDSliderEditingControlTextChanged -= new CDSliderEditingControl.DataGridViewCDSliderEditingControlEventHandler(this.sliderCtrl_CDSliderEditingControlTextChanged);
                control.CDSliderEditingControlTextChanged += new CDSliderEditingControl.DataGridViewCDSliderEditingControlEventHandler(this.sliderCtrl_CDSliderEditingControlTextChanged);
            }
            else if (e.Control.GetType() == typeof(DataGridViewCDComboBoxEditingControl))
            {
                // Matched by exact type, unlike the other branches, which also accept derived
                // controls.
                DataGridViewCDComboBoxEditingControl control = e.Control as DataGridViewCDComboBoxEditingControl;

                if (!control.IsSelectionChangeCommittedHandled())
                {
                    control.SelectionChangeCommitted += new DataGridViewCDComboBoxEditingControl.
                        DataGridViewCDComboBoxCellEventHandler(this.comboBoxCtrl_SelectionChangeCommitted);
                }
            }
            else if (e.Control is DataGridViewCDTextButtonEditingControl)
            {
                DataGridViewCDTextButtonEditingControl control = e.Control as DataGridViewCDTextButtonEditingControl;

                if (!control.IsButtonClickHandled())
                {
                    control.ButtonClick += new DataGridViewCDTextButtonEditingControl.
                        DataGridViewCDTextButtonCellEventHandler(this.CDTextButtonEditCtrl_ButtonClick);
                }
            }
            else if (e.Control is DataGridViewCDColorTextButtonEditingControl)
            {
                DataGridViewCDColorTextButtonEditingControl control = e.Control as DataGridViewCDColorTextButtonEditingControl;

                if (!control.IsButtonClickHandled())
                {
                    control.ButtonClick += new DataGridViewCDColorTextButtonEditingControl.
                        DataGridViewCDColorTextButtonCellEventHandler(this.CDColorTextButtonEditCtrl_ButtonClick);
                }
            }
            else if (e.Control is DataGridViewCDImageButtonEditingControl)
            {
                DataGridViewCDImageButtonEditingControl control = e.Control as DataGridViewCDImageButtonEditingControl;

                if (!control.IsButtonClickHandled())
                    control.ButtonClick += new DataGridViewCDImageButtonEditingControl.
                        DataGridViewCDImageButtonCellEventHandler
                        (this.CDImageButtonEditCtrl_ButtonClick);
            }
        }

        /// <summary>
        /// Forwards args to CDButtonClick subscribers. With none attached nothing is raised and
        /// ForceUpdate is not read, so callers continue with args as they built them; a ForceUpdate
        /// set by a subscriber only flags the reload, which runs at the next CellEndEdit.
        /// </summary>
        private void OnCDButtonClick(object sender, DatiDictionaryEventArgs args)
        {
            if (this.CDButtonClick == null)
                return;

            this.CDButtonClick(sender, args);

            if (args.ForceUpdate)
                _daAggiornare = true;
        }

        /// <summary>
        /// With no CDButtonClick subscriber the committed text stays as chosen. Otherwise the
        /// chosen text is looked up in the ICombo list and its item's tipo is sent as SubType, or
        /// -1 when the text is not listed, as with an out-of-list value added by caricaGrid.
        /// </summary>
        private void comboBoxCtrl_SelectionChangeCommitted(object sender, DataGridViewCDComboBoxCellEventArgs e)
        {
            if (this.CDButtonClick == null)
                return;

            DatoMgd dCodice = _codici[e.RowIndex] as DatoMgd;
            int tipoDato = dCodice.tipo;
            int codice = dCodice.intero;
            ICombo iCmb = (ICombo)dCodice.cdObj;
            ArrayList citems = new ArrayList();
            iCmb.getLista(citems);
            int nCodice = -1;
            foreach (DatoMgd cItem in citems)
            {
                if (cItem.stringa == e.InputValue)
                {
                    nCodice = cItem.tipo;
                    break;
                }
            }

            DatoMgd d = new DatoMgd(codice);
            d.stringa = e.InputValue;
            // InputValue is cleared before the event, so a cancelled event leaves it null;
            // otherwise the subscriber's version of d becomes the value.
            e.InputValue = null;
            DatiDictionaryEventArgs args = new DatiDictionaryEventArgs(d);
            args.SubType = nCodice;
            OnCDButtonClick(sender, args);
            if (args.Cancel)
                return;

            switch (tipoDato)
            {
                case (int)ParDictionary.TIPO.CD_REALE:
                    // For real entries the subscriber's d.reale, formatted with ToString, becomes
                    // the cell value instead of the picked text.
                    e.InputValue = d.reale.ToString();
                    return;
                case (int)ParDictionary.TIPO.CD_STRING:
                    e.InputValue = d.stringa;
                    return;
                default:
                    e.InputValue = d.stringa;
                    return;
            }
        }

        /// <summary>
        /// Sends the cell's top-left corner in screen coordinates in d.punto so a subscriber can
        /// place a window next to the cell. Only drawing entries get a result: the subscriber's
        /// d.stringa is read as a file name under currentPath, the bitmap becomes the cell value
        /// and d is stored with setDato; traffic-light clicks change nothing here.
        /// </summary>
        private void CDImageButtonEditCtrl_ButtonClick(object sender, DataGridViewCDImageButtonCellEventArgs e)
        {
            int tipoDato = (_codici[e.RowIndex] as DatoMgd).tipo;
            DatoMgd d = new DatoMgd((_codici[e.RowIndex] as DatoMgd).intero);
            Rectangle cellDisplRect = _grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            Point p = new Point(cellDisplRect.X, cellDisplRect.Y);
            p = _grid.PointToScreen(p);
            d.punto.x = p.X;
            d.punto.y = p.Y;
            DatiDictionaryEventArgs args = new DatiDictionaryEventArgs(d);
            OnCDButtonClick(sender, args);
            if (args.Cancel)
                return;

            switch (tipoDato)
            {
                case (int)ParDictionary.TIPO.CD_DISEGNO:
                    Bitmap bmp = new Bitmap(currentPath + d.stringa);
                    if (bmp != null)
                    {
                        e.InputValue = bmp;
                        _datiDict.setDato(d);
                    }
                    return;
            }
        }

        /// <summary>
        /// Packs the cell's current text into d before raising the event: parsed into reale for
        /// real entries, which stays 0 when the text does not parse, and kept in stringa for all
        /// other types. After an event that is not cancelled, the subscriber's value is written to
        /// InputValue, formatted back from reale for real entries.
        /// </summary>
        private void CDTextButtonEditCtrl_ButtonClick(object sender, DataGridViewCDTextButtonCellEventArgs e)
        {
            int tipoDato = (_codici[e.RowIndex] as DatoMgd).tipo;
            DatoMgd d = new DatoMgd((_codici[e.RowIndex] as DatoMgd).intero);

            switch (tipoDato)
            {
                case (int)ParDictionary.TIPO.CD_REALE:
                    double.TryParse(_grid[e.ColumnIndex, e.RowIndex].Value.ToString(), out d.reale);
                    break;
                case (int)ParDictionary.TIPO.CD_STRING:
                    d.stringa = _grid[e.ColumnIndex, e.RowIndex].Value.ToString();
                    break;
                default:
                    d.stringa = _grid[e.ColumnIndex, e.RowIndex].Value.ToString();
                    break;
            }

            // Same screen-coordinate anchor as the image button, taken from the cell's display
            // rectangle.
            Rectangle cellDisplRect = _grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            Point p = new Point(cellDisplRect.X, cellDisplRect.Y);
            p = _grid.PointToScreen(p);
            d.punto.x = p.X;
            d.punto.y = p.Y;
            DatiDictionaryEventArgs args = new DatiDictionaryEventArgs(d);
            OnCDButtonClick(sender, args);
            if (args.Cancel)
                return;

            switch (tipoDato)
            {
                case (int)ParDictionary.TIPO.CD_REALE:
                    e.InputValue = d.reale.ToString();
                    return;
                case (int)ParDictionary.TIPO.CD_STRING:
                    e.InputValue = d.stringa;
                    return;
                default:
                    e.InputValue = d.stringa;
                    return;
            }
        }

        /// <summary>
        /// Only string entries send the editing control's value and receive a result. The returned
        /// string is accepted only when it splits on commas into exactly four parts; its first
        /// part, stripped of '(' and ')' at the ends, is parsed as a byte, so "(10, 20, 30, 40)"
        /// gives InputIndex 10 and the whole string as InputValue.
        /// </summary>
        private void CDColorTextButtonEditCtrl_ButtonClick(object sender, DataGridViewCDColorTextButtonCellEventArgs e)
        {
            int tipoDato = (_codici[e.RowIndex] as DatoMgd).tipo;
            DatoMgd d = new DatoMgd((_codici[e.RowIndex] as DatoMgd).intero);

            switch (tipoDato)
            {
                case (int)ParDictionary.TIPO.CD_STRING:
                    d.stringa = (sender as DataGridViewCDColorTextButtonEditingControl).Value.ToString();
                    break;
            }

            DatiDictionaryEventArgs args = new DatiDictionaryEventArgs(d);
            OnCDButtonClick(sender, args);
            if (args.Cancel)
                return;


            switch (tipoDato)
            {
                case (int)ParDictionary.TIPO.CD_STRING:
                    string[] values = d.stringa.Split(new char[] { ',' });
                    if (values.Length == 4)
                    {
                        e.InputValue = d.stringa;
                        e.InputIndex = byte.Parse(values[0].Trim(new char[] { '(' }).Trim(new char[] { ')' }));
                    }
                    return;
            }
        }

        /// <summary>
        /// Every slider text change that parses as a double is written straight to the dictionary
        /// with the entry code in tipo, as the other handlers do; text that does not parse is
        /// ignored.
        /// </summary>
        private void sliderCtrl_CDSliderEditingControlTextChanged(object sender, DataGridViewCDSliderEditingControlEventArgs e)
        {
            DatoMgd toUpdate = new DatoMgd();
            toUpdate.tipo = (_codici[e.RowIndex] as DatoMgd).intero;
            if (double.TryParse(e.Text, out toUpdate.reale))
                _datiDict.setDato(toUpdate);
        }

        /// <summary>
        /// Acts only on cells in edit mode and only when the formatted text differs from the stored
        /// value. Text is parsed by entry type (double for CD_REALE, int for CD_INTERO and CD_ENUM,
        /// as is for CD_STRING), and other types send only the code. A parse failure, or a setDato
        /// result without the READ_ONLY bit, cancels the edit and restores the old value; a write
        /// that passes flags a reload for _grid_CellEndEdit.
        /// </summary>
        private void _grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridViewCell cCell = _grid[e.ColumnIndex, e.RowIndex] as DataGridViewCell;
            if (!cCell.IsInEditMode)
                return;

            // A null value compares as empty text, so leaving an empty cell empty sends nothing.
            string oDati = "";
            if (cCell.Value != null)
                oDati = cCell.Value.ToString();
            string nDati = e.FormattedValue.ToString();
            //Non è cambiato nulla...
            if (oDati == nDati)
                return;

            DatoMgd dato = new DatoMgd();
            // As in the other handlers, the entry code travels in tipo.
            dato.tipo = (_codici[e.RowIndex] as DatoMgd).intero;

            switch ((_codici[e.RowIndex] as DatoMgd).tipo)
            {
                case (int)ParDictionary.TIPO.CD_REALE:
                    if (!double.TryParse((string)e.FormattedValue, out dato.reale))
                    {
                        _grid.CancelEdit();
                        return;
                    }
                    break;
                case (int)ParDictionary.TIPO.CD_INTERO:
                case (int)ParDictionary.TIPO.CD_ENUM:
                    if (!int.TryParse((string)e.FormattedValue, out dato.intero))
                    {
                        _grid.CancelEdit();
                        return;
                    }
                    break;
                case (int)ParDictionary.TIPO.CD_STRING:
                    dato.stringa = (string)e.FormattedValue;
                    break;
            }

            int res = _datiDict.setDato(dato);
            if (!hasBit(res, DatoMgd.RES.READ_ONLY))
            {
                _grid.CancelEdit();
                return;
            }

            //Update
            _daAggiornare = true;
        }

        /// <summary>
        /// Handles checkbox clicks; a row index of -1 is the header row, and a read-only grid
        /// ignores the click.
        /// </summary>
        private void _grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            if (_grid.ReadOnly)
                return;

            DataGridViewCell dtCell = _grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (dtCell is DataGridViewCheckBoxCell)
            {
                DatoMgd dato = new DatoMgd();
                dato.tipo = (_codici[e.RowIndex] as DatoMgd).intero;	//voluto!!!

                // EndEdit commits the click so dtCell.Value already holds the new state.
                _grid.EndEdit();

                dato.booleano = (bool)dtCell.Value;

                int res = _datiDict.setDato(dato);
                // A result without the READ_ONLY bit flips the checkbox back; otherwise the whole
                // grid reloads at once, because no cell edit stays open.
                if (!hasBit(res, DatoMgd.RES.READ_ONLY))
                    dtCell.Value = !dato.booleano;
                else
                    aggiorna();

                // Subscribers are told after the value is written or reverted; Cancel is not read
                // here, while a ForceUpdate still flags a reload.
                if (CDButtonClick != null)
                {
                    DatiDictionaryEventArgs args = new DatiDictionaryEventArgs(dato);
                    OnCDButtonClick(sender, args);
                }
            }
        }

        /// <summary>
        /// Loads five embedded bitmaps into _semaforo under their colour names;
        /// GetManifestResourceStream returns null for a name not embedded, so each resource name
        /// must match exactly.
        /// </summary>
        private void creaSemaforo()
        {
            _semaforo = new Dictionary<string, Bitmap>();
            System.IO.Stream sSemaforo = null;
            sSemaforo = this.GetType().Assembly.GetManifestResourceStream("Quatania.GenericForms.yellow.bmp");
            _semaforo.Add("yellow", new Bitmap(sSemaforo));

            sSemaforo = this.GetType().Assembly.GetManifestResourceStream("Quatania.GenericForms.red.bmp");
            _semaforo.Add("red", new Bitmap(sSemaforo));

            sSemaforo = this.GetType().Assembly.GetManifestResourceStream("Quatania.GenericForms.green.bmp");
            _semaforo.Add("green", new Bitmap(sSemaforo));

            sSemaforo = this.GetType().Assembly.GetManifestResourceStream("Quatania.GenericForms.grey.bmp");
            _semaforo.Add("grey", new Bitmap(sSemaforo));

            sSemaforo = this.GetType().Assembly.GetManifestResourceStream("Quatania.GenericForms.lime.bmp");
            _semaforo.Add("lime", new Bitmap(sSemaforo));
        }

        /// <summary>
        /// Maps a traffic-light state to its bitmap, with IN_CORSO and IN_TIMEOUT sharing yellow
        /// and any other state giving null; _semaforo must already be filled, which caricaGrid does
        /// before calling this.
        /// </summary>
        private Bitmap getBitmapSemaforo(TIPO_RISULTATO_SEMAFORO res)
        {
            switch (res)
            {
                case TIPO_RISULTATO_SEMAFORO.NON_RICHIESTO:
                    return _semaforo["grey"];
                case TIPO_RISULTATO_SEMAFORO.ERRORE:
                    return _semaforo["red"];
                case TIPO_RISULTATO_SEMAFORO.OK:
                    return _semaforo["green"];
                case TIPO_RISULTATO_SEMAFORO.IN_CORSO:
                case TIPO_RISULTATO_SEMAFORO.IN_TIMEOUT:
                    return _semaforo["yellow"];
                case TIPO_RISULTATO_SEMAFORO.INFO_STAT:
                    return _semaforo["lime"];
            }
            return null;
        }

        /// <summary>
        /// Disposes the component container when disposing managed resources, then lets the base
        /// class release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with a label column and a value column that fills the remaining width.
        /// It hides the headers, stops users from adding or resizing rows and wires the five grid
        /// handlers; each row's cell types come from caricaGrid and newRow rather than from the
        /// columns.
        /// </summary>
        private void InitializeComponent()
        {
            this._grid = new DataGridView();
            this.ColumnEtichetta = new DataGridViewTextBoxColumn();
            this.ColumnValore = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            this.SuspendLayout();
            //
            // _grid
            //
            this._grid.AllowUserToAddRows = false;
            this._grid.AllowUserToResizeRows = false;
            this._grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this._grid.BackgroundColor = Color.White;
            this._grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._grid.ColumnHeadersVisible = false;
            this._grid.Columns.AddRange(new DataGridViewColumn[] {
            this.ColumnEtichetta,
            this.ColumnValore});
            this._grid.Dock = DockStyle.Fill;
            this._grid.Location = new Point(0, 0);
            this._grid.Name = "_grid";
            this._grid.RowHeadersVisible = false;
            this._grid.Size = new Size(181, 241);
            this._grid.TabIndex = 0;
            this._grid.CellBeginEdit += new DataGridViewCellCancelEventHandler(this._grid_CellBeginEdit);
            this._grid.CellValidating += new DataGridViewCellValidatingEventHandler(this._grid_CellValidating);
            this._grid.CellEndEdit += new DataGridViewCellEventHandler(this._grid_CellEndEdit);
            this._grid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this._grid_EditingControlShowing);
            this._grid.CellContentClick += new DataGridViewCellEventHandler(this._grid_CellContentClick);
            //
            // ColumnEtichetta
            //
            this.ColumnEtichetta.HeaderText = "Etichetta";
            this.ColumnEtichetta.Name = "ColumnEtichetta";
            this.ColumnEtichetta.Width = 5;
            //
            // ColumnValore
            //
            this.ColumnValore.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnValore.HeaderText = "Valore";
            this.ColumnValore.Name = "ColumnValore";
            //
            // dataGridViewTextBoxColumn1
            //
            this.dataGridViewTextBoxColumn1.HeaderText = "Etichetta";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 89;
            //
            // dataGridViewTextBoxColumn2
            //
            this.dataGridViewTextBoxColumn2.HeaderText = "Valore";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 89;
            //
            // CDDictionaryControl
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._grid);
            this.Name = "CDDictionaryControl";
            this.Size = new Size(181, 241);
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            this.ResumeLayout(false);
        }
    }//CDDictionaryControl
}//Namespace
