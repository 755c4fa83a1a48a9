/*
 * Lets the user edit a profile's vertices and their TipoRacc types through dialogs, then writes
 * the result back into the CAD drawing. raccordiProfilo runs the flow. It checks the dictionary
 * and the project and loads the active cartiglio object. It then builds a profile with a norma and
 * a tracciato and shows profiloForm, looping through polyline selection for as long as the form
 * asks for it. On OK the profile is translated back by the cartiglio origin and either updated
 * through aggiornaDisegno or drawn with disegna on the form's layer, and the profile and tracciato
 * handles are released at the end. ProfiloTable, VerticeRecord and TipoRaccCombo feed a generic
 * grid of vertices and share a static list of TipoRacc entries that every ProfiloTable constructor
 * rebuilds. VerificheForm lists the check rows of one vertex.
 */
using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix.GestOggetto;
using Quatania.CDEngineeringMix.Norma;
using Quatania.CDEngineeringMix.Profilo;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;
using Quatania.ProjectManager;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Quatania.raccordiProfiloForm {
  /// <summary>
  /// Supplies the dropdown entries for the TipoRacc column. getLista refills the given list from
  /// the shared ProfiloTable.TipiRaccordo, so it yields nothing until a ProfiloTable has been
  /// constructed.
  /// </summary>
  public class TipoRaccCombo : Quatania.GenericForms.ICombo, Quatania.GenericDatoMgd.IDatiComplex {
    public int getLista(System.Collections.ArrayList items) {
      items.Clear();
      foreach (DatoMgd dm in ProfiloTable.TipiRaccordo)
        items.Add(dm);
      return 1;
    }
    public int getDato(int tipo_dato, Quatania.GenericDatoMgd.DatoMgd datoMgd) {
      switch (tipo_dato) {
        // Only code 0 is answered, with the value 3; every other code returns 0 and leaves datoMgd
        // untouched.
        case 0: datoMgd.intero = 3; return 1;
      }
      return 0;
    }
    public int setDato(Quatania.GenericDatoMgd.DatoMgd dato) {
      throw new System.Exception("The method or operation is not implemented.");
    }
  }

  /// <summary>
  /// One vertex row of the grid. Its values are read and written through the numeric codes 3139,
  /// 3148, 3117 and 3143, the same codes ProfiloTable.getCodiciRecord declares for its columns.
  /// </summary>
  public class VerticeRecord : Quatania.GenericForms.IDatiRecord, Quatania.GenericDatoMgd.IDatiComplex, IEnumerator {
    private double _prog;
    private double _quota;
    private double _raggio;
    /// <summary>
    /// Defaults to 3114, the code the ProfiloTable constructor gives the first TipiRaccordo entry,
    /// so a new row starts with that type.
    /// </summary>
    private int _tipoRacc = 3114;

    public double Prog {
      get { return _prog; }
      set { _prog = value; }
    }

    public double Quota {
      get { return _quota; }
      set { _quota = value; }
    }

    public double Raggio {
      get { return _raggio; }
      set { _raggio = value; }
    }

    public int TipoRacc {
      get { return _tipoRacc; }
      set { _tipoRacc = value; }
    }

    public string getDescrizioneDato(int tipo_dato, int tipo_descrizione) {
      switch (tipo_dato) {
        case 3139: return Prog.ToString();
        case 3148: return Quota.ToString();
        case 3117: return Raggio.ToString();
        case 3143: {
            // Relies on the constructor's order, where index 0 holds 3114 and index 1 holds 3113;
            // any other code falls through to an empty string.
            if (TipoRacc == 3113)
              return (ProfiloTable.TipiRaccordo[1] as DatoMgd).stringa;
            else if (TipoRacc == 3114)
              return (ProfiloTable.TipiRaccordo[0] as DatoMgd).stringa;
            break;
          }
      }
      return "";
    }

    public string getDescrizioneRecord() {
      throw new System.Exception("The method or operation is not implemented.");
    }

    public int getTipo() {
      throw new System.Exception("The method or operation is not implemented.");
    }

    public int moveAfter(Quatania.GenericForms.IDatiRecord target) {
      return 0;
    }

    /// <summary>
    /// Numeric codes are copied into reale. Code 3143 searches TipiRaccordo for the entry whose
    /// intero equals TipoRacc and returns its translated text; if no entry matches, it returns 0.
    /// </summary>
    public int getDato(int tipo_dato, Quatania.GenericDatoMgd.DatoMgd datoMgd) {
      switch (tipo_dato) {
        case 3139: datoMgd.reale = Prog; return 1;
        case 3148: datoMgd.reale = Quota; return 1;
        case 3117: datoMgd.reale = Raggio; return 1;
        case 3143: {
            foreach (DatoMgd dm in ProfiloTable.TipiRaccordo) {
              if (dm.intero == TipoRacc) {
                datoMgd.stringa = dm.stringa;
                return 1;
              }
            }
            break;
          }
      }
      return 0;
    }

    public int setDato(Quatania.GenericDatoMgd.DatoMgd dato) {
      switch (dato.tipo) {
        case 3139: Prog = dato.reale; return 1;
        case 3148: Quota = dato.reale; return 1;
        case 3117: Raggio = dato.reale; return 1;
        case 3143: {
            foreach (DatoMgd dm in ProfiloTable.TipiRaccordo) {
              // The match is on the translated display text, so the incoming string must equal a
              // TipiRaccordo entry exactly; with no match TipoRacc keeps its value and 0 is
              // returned.
              if (dm.stringa == dato.stringa) {
                TipoRacc = dm.intero;
                return 1;
              }
            }
            break;
          }
      }
      return 0;
    }

    public object Current {
      get { throw new System.Exception("The method or operation is not implemented."); }
    }

    public bool MoveNext() {
      throw new System.Exception("The method or operation is not implemented.");
    }

    public void Reset() {
      throw new System.Exception("The method or operation is not implemented.");
    }
  }

  /// <summary>
  /// Table model for the grid: it holds the ordered vertex list and describes its columns to the
  /// grid.
  /// </summary>
  public class ProfiloTable : Quatania.GenericForms.IDatiTable, Quatania.GenericDatoMgd.IDatiComplex, IEnumerable {
    /// <summary>
    /// Static, so one list is shared by every ProfiloTable, VerticeRecord and TipoRaccCombo.
    /// </summary>
    private static ArrayList _tipiRaccordo = new ArrayList();
    private List<VerticeRecord> _vertici = new List<VerticeRecord>();
    public IDizionarioMgd _diz = IDizionarioFactoryMgd.getFactory().getDizionario("raccordiProfiloForm.dll");

    public ProfiloTable() {
      // Clearing first keeps the list at exactly two entries, however many tables are created.
      _tipiRaccordo.Clear();
      DatoMgd dm = new DatoMgd();
      dm.intero = 3114;
      dm.stringa = _diz.TrMsg("Parabolico");
      _tipiRaccordo.Add(dm);
      dm = new DatoMgd();
      dm.intero = 3113;
      dm.stringa = _diz.TrMsg("Circolare");
      _tipiRaccordo.Add(dm);
    }

    public List<VerticeRecord> Vertici {
      get { return _vertici; }
      set { _vertici = value; }
    }

    /// <summary>
    /// VerticeRecord does not override Equals, so this matches by reference. Returning right after
    /// Remove ends the loop before the enumerator can see the changed list.
    /// </summary>
    public int Remove(Quatania.GenericForms.IDatiRecord record) {
      foreach (VerticeRecord vr in _vertici) {
        if (vr.Equals(record)) {
          _vertici.Remove(vr);
          return 1;
        }
      }
      return 0;
    }

    /// <summary>
    /// A null beforeThis appends the new record. Otherwise the record goes at the index of
    /// beforeThis: with three vertices and beforeThis the second, it is inserted at index 1 and the
    /// old second moves to index 2.
    /// </summary>
    public Quatania.GenericForms.IDatiRecord addNew(Quatania.GenericForms.IDatiRecord beforeThis) {
      VerticeRecord vr = new VerticeRecord();
      // Devo inserirlo prima di beforeThis
      if (beforeThis != null) {
        int i = 0;
        foreach (VerticeRecord record in _vertici) {
          if (record.Equals(beforeThis)) {
            _vertici.Insert(i, vr);
            break;
          }
          ++i;
        }
      }
      else
        _vertici.Add(vr);
      return vr;
    }

    public static ArrayList TipiRaccordo {
      get { return _tipiRaccordo; }
    }

    /// <summary>
    /// Appends, without clearing, four column descriptors in display order. The first three have
    /// tipo 3; the last has tipo 4 and carries a TipoRaccCombo in cdObj as its dropdown source. The
    /// codes in intero are the ones VerticeRecord's getDato and setDato switch on.
    /// </summary>
    public int getCodiciRecord(System.Collections.ArrayList arrayCodiciMgd, out Quatania.GenericDatoMgd.IParametri parametriMgd, int cmd) {
      DatoMgd dm = new DatoMgd();
      dm.tipo = 3;
      dm.intero = 3139;
      dm.stringa = _diz.TrMsg("Progressiva");
      arrayCodiciMgd.Add(dm);
      dm = new DatoMgd();
      dm.tipo = 3;
      dm.intero = 3148;
      dm.stringa = _diz.TrMsg("Quota");
      arrayCodiciMgd.Add(dm);
      dm = new DatoMgd();
      dm.tipo = 3;
      dm.intero = 3117;
      dm.stringa = _diz.TrMsg("Raggio");
      arrayCodiciMgd.Add(dm);
      dm = new DatoMgd();
      dm.tipo = 4;
      dm.intero = 3143;
      dm.stringa = _diz.TrMsg("Tipo Raccordo");
      TipoRaccCombo trc = new TipoRaccCombo();
      dm.cdObj = trc;
      arrayCodiciMgd.Add(dm);
      parametriMgd = new ProfiloTableParametri();
      return 1;
    }

    public string getDescrizioneTable() {
      return _diz.TrMsg("Vertici Profilo");
    }

    public int getTipo() {
      return 0;
    }

    public int getDato(int tipo_dato, Quatania.GenericDatoMgd.DatoMgd datoMgd) {
      throw new System.Exception("The method or operation is not implemented.");
    }

    public int setDato(Quatania.GenericDatoMgd.DatoMgd dato) {
      throw new System.Exception("The method or operation is not implemented.");
    }

    #region IEnumerable
    /// <summary>
    /// Enumerates vertices in list order, the order that addNew and Remove maintain.
    /// </summary>
    public IEnumerator GetEnumerator() {
      return _vertici.GetEnumerator();
    }
    #endregion
  }

  /// <summary>
  /// Parameter object handed out by getCodiciRecord. Only the two code-list getters and isAllowed
  /// return a value; every other member throws.
  /// </summary>
  public class ProfiloTableParametri : Quatania.GenericDatoMgd.IParametri {
    public int getAllCodici(System.Collections.ArrayList arrayCodiciMgd, out Quatania.GenericDatoMgd.IParametri parametri) {
      parametri = null;
      return 0;
    }

    public int getCodici(System.Collections.ArrayList arrayCodici, out Quatania.GenericDatoMgd.IParametri parametri) {
      parametri = null;
      return 0;
    }

    public int getDato(int tipo_dato, Quatania.GenericDatoMgd.DatoMgd datoMgd) {
      throw new System.Exception("The method or operation is not implemented.");
    }

    public string getDescrizioneDato(int tipo_dato) {
      throw new System.Exception("The method or operation is not implemented.");
    }

    public string getDescrizioneDato(int tipo_dato, int tipo_descrizione) {
      throw new System.Exception("The method or operation is not implemented.");
    }

    public string getDescrizioneDato(int tipo_dato, int tipo_descrizione, int decimali) {
      throw new System.Exception("The method or operation is not implemented.");
    }

    public string getDescrizioneTipo() {
      throw new System.Exception("The method or operation is not implemented.");
    }

    public int getElencoCodici(int tipo_CDatoRES, System.Collections.ArrayList arrayCodici) {
      throw new System.Exception("The method or operation is not implemented.");
    }

    public int getTipo() {
      throw new System.Exception("The method or operation is not implemented.");
    }

    public int isA(int tipo) {
      throw new System.Exception("The method or operation is not implemented.");
    }

    /// <summary>
    /// Code 7 is refused with 0; any other code is allowed with 1.
    /// </summary>
    public int isAllowed(int enumallowed) {
      if (enumallowed == 7)
        return 0;
      else
        return 1;
    }

    public int isValido() {
      throw new System.Exception("The method or operation is not implemented.");
    }

    public void liberaPtr() {
      throw new System.Exception("The method or operation is not implemented.");
    }

    public int setDato(Quatania.GenericDatoMgd.DatoMgd dato) {
      throw new System.Exception("The method or operation is not implemented.");
    }

    public int setDato(Quatania.GenericDatoMgd.DatoMgd dato, int ricalcola_tutto) {
      throw new System.Exception("The method or operation is not implemented.");
    }

    public int setDatoAt(int index, Quatania.GenericDatoMgd.DatoMgd datoMgd) {
      throw new System.Exception("The method or operation is not implemented.");
    }
  }


  /// <summary>
  /// Dialog that hosts a CDGridControl bound to a new ProfiloTable; OK and Annulla close it by
  /// setting DialogResult.
  /// </summary>
  public class ProfiloTableForm : System.Windows.Forms.Form {
    private ProfiloTable _profTable;
    private Quatania.GenericForms.CDGridControl _gridCtrl;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button buttonAnnulla;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Panel panel1;

    public ProfiloTable ProfTable {
      get { return _profTable; }
    }

    public IDizionarioMgd _diz = IDizionarioFactoryMgd.getFactory().getDizionario("raccordiProfiloForm.dll");
    public ProfiloTableForm() {
      // The controls must exist before traduciStringhe translates their designer texts, and the
      // table must exist before the grid is bound on Load.
      InitializeComponent();
      traduciStringhe();
      _profTable = new ProfiloTable();
      _gridCtrl = new CDGridControl();
      _gridCtrl.Dock = DockStyle.Fill;
      this.panel1.Controls.Add(_gridCtrl);
    }

    private void traduciStringhe() {
      this.Text = _diz.TrMsg(this.Text);
      this.buttonAnnulla.Text = _diz.TrMsg(this.buttonAnnulla.Text);
      this.buttonOK.Text = _diz.TrMsg(this.buttonOK.Text);
    }

    private void ProfiloTableForm_Load(object sender, System.EventArgs e) {
      // Binds the table to the grid when the form loads; aggiorna then fills the grid from it.
      _gridCtrl.setDatiTable(_profTable, 0);
      _gridCtrl.aggiorna();
    }

    private void buttonOK_Click(object sender, System.EventArgs e) {
      this.DialogResult = DialogResult.OK;
    }

    private void buttonAnnulla_Click(object sender, System.EventArgs e) {
      this.DialogResult = DialogResult.Cancel;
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

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.buttonAnnulla = new System.Windows.Forms.Button();
      this.buttonOK = new System.Windows.Forms.Button();
      this.panel1 = new System.Windows.Forms.Panel();
      this.SuspendLayout();
      // 
      // buttonAnnulla
      // 
      this.buttonAnnulla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonAnnulla.Location = new System.Drawing.Point(356, 226);
      this.buttonAnnulla.Name = "buttonAnnulla";
      this.buttonAnnulla.Size = new System.Drawing.Size(75, 23);
      this.buttonAnnulla.TabIndex = 0;
      this.buttonAnnulla.Text = "Annulla";
      this.buttonAnnulla.UseVisualStyleBackColor = true;
      this.buttonAnnulla.Click += new System.EventHandler(this.buttonAnnulla_Click);
      // 
      // buttonOK
      // 
      this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonOK.Location = new System.Drawing.Point(275, 226);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(75, 23);
      this.buttonOK.TabIndex = 1;
      this.buttonOK.Text = "OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // panel1
      // 
      this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
      this.panel1.Location = new System.Drawing.Point(12, 12);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(419, 208);
      this.panel1.TabIndex = 2;
      // 
      // ProfiloTableForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(443, 261);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.buttonAnnulla);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.MinimumSize = new System.Drawing.Size(451, 287);
      this.Name = "ProfiloTableForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Importa/Esporta profilo da tabella";
      this.Load += new System.EventHandler(this.ProfiloTableForm_Load);
      this.ResumeLayout(false);

    }
    #endregion
  }



  public class raccordiProfilo {
    /// <summary>
    /// Entry point: the constructor does all the work, and the instance is not kept.
    /// </summary>
    public static void Start() {
      new raccordiProfilo();
    }

    public raccordiProfilo() {

      IDizionarioMgd _diz = IDizionarioFactoryMgd.getFactory().getDizionario("raccordiProfiloForm.dll");
      // Without the dictionary no message can be translated, so this failure is shown as plain
      // text.
      if (_diz == null) {
        MessageBox.Show("Errore nel caricamento del dizionario");
        return;
      }

      // Leaves silently when the project manager is not initialized.
      if (!CDProjectManager.IsCDInizializzato())
        return;

      IEntityIDMgd contornoCorrente;
      contornoCorrente = CDProjectManager.Utils().GetOggettoAttivo();
      if (contornoCorrente == null) {
        MessageBox.Show(_diz.TrMsg("Nessun oggetto cartiglio attivo"));
        return;
      }

      int res = 0;
      profiloForm pf = new profiloForm();
      Point3DMgd origine_cartiglio = new Point3DMgd();
      Point3DMgd origine_cartiglio_neg = new Point3DMgd();

      // If the loaded object is valid it must report getTipoCartiglio 3, or the command stops. If
      // it is not valid, the flow goes on without setting the origins.
      IGestioneOggettoMgd cart = (IGestioneOggettoFactoryMgd.getFactory(4)).getGestioneOggetto(4);
      cart.caricaDaId(contornoCorrente);
      if (cart.isValido()) {
        if (cart.getTipoCartiglio() == 3) {
          origine_cartiglio = cart.getOrigine();
          // Kept for later: after a selection the profile is moved by this negated origin, and the
          // OK branch translates it back by origine_cartiglio.
          origine_cartiglio_neg.x = -origine_cartiglio.x;
          origine_cartiglio_neg.y = -origine_cartiglio.y;
          origine_cartiglio_neg.z = -origine_cartiglio.z;
        }
        else {
          MessageBox.Show(_diz.TrMsg("Nessun oggetto cartiglio attivo"));
          return;
        }
      }

      // Mi trovo il profilo associato, se presente
      IProfiloFactoryMgd provider = IProfiloFactoryMgd.getFactory(3102);
      // Starts from a new profile from the factory, tied to the active cartiglio and given the
      // norma from code 999; a selected polyline may replace it later.
      pf.profilo = provider.getProfilo(3103) as IProfilo;
      pf.profilo.setCartiglio(cart);
      INormaFactoryMgd normaProvider = INormaFactoryMgd.getFactory(0);
      INormaMgd norma = normaProvider.getNorma(999) as INormaMgd;
      pf.profilo.setNorma(norma);
      // Without an alignment the form works on an empty, not valid one.
      pf.tracciatoAssociato = pf.profilo.getCartiglio().getTracciatoAssociato() ?? Quatania.CDEngineeringMix.Tracciato.ITracciatoFactoryMgd.getFactory(0).getTracciato();

      // Imposto le modalita' di disegno a default:         
      // Sto lavorando in modalita' locale alla paratia
      pf.profilo.setFlagCoordinateLocali(1);

      // First modal show; after it closes, pf.Seleziona decides whether the user is sent to pick a
      // polyline.
      pf.ShowDialog();

      IEntityIDMgd profiloSel;
      profiloSel = null;
      // Each pass lets the user pick a polyline, loads it into a fresh profile and reopens the
      // form. The loop ends when the form closes with Seleziona false. If nothing is picked,
      // profiloSel stays null and the form is simply shown again.
      while (pf.Seleziona) {
        pf.profilo.seleziona(out profiloSel, _diz.TrMsg("Selezionare la polilinea di profilo [ESC per nessuna]:"));
        if (profiloSel != null) {
          IProfilo pr = provider.getProfilo(3103) as IProfilo;
          res = pr.caricaDaId(profiloSel);
          // A positive result means the load worked. The previous profile and tracciato are
          // released before their references are overwritten, so each handle is released once.
          if (res > 0) {
            if (pf.profilo.isValido())
              pf.profilo.liberaPtr();
            if (pf.tracciatoAssociato.isValido())
              pf.tracciatoAssociato.liberaPtr();
            pf.profilo = pr;
            // A result of 2 also gets the norma from code 999, as the initial profile did.
            if (res == 2) {
              INormaMgd norma_traccia = normaProvider.getNorma(999) as INormaMgd;
              pf.profilo.setNorma(norma_traccia);
            }
            IGestioneOggettoMgd carti = pf.profilo.getCartiglio();
            if (carti.isValido()) {
              origine_cartiglio = carti.getOrigine();
              origine_cartiglio_neg.x = -origine_cartiglio.x;
              origine_cartiglio_neg.y = -origine_cartiglio.y;
              origine_cartiglio_neg.z = -origine_cartiglio.z;
              // Puts the selected profile into cartiglio-local coordinates. For example, origin
              // (100, 50, 0) gives (-100, -50, 0), which moves a vertex at (130, 60, 0) to (30,
              // 10, 0).
              pf.profilo.trasla(origine_cartiglio_neg);
              pf.profilo.setFlagCoordinateLocali(1);
              pf.tracciatoAssociato = carti.getTracciatoAssociato() ?? Quatania.CDEngineeringMix.Tracciato.ITracciatoFactoryMgd.getFactory(0).getTracciato();
            }
          }
          else
            MessageBox.Show(_diz.TrMsg("Profilo selezionato non valido"));
          // Refreshes the form's grids after any pick, valid or not, before the form is shown
          // again.
          pf.popolaDataGrids();
        }

        pf.ShowDialog();
      }

      if (pf.DialogResult == System.Windows.Forms.DialogResult.OK) {
        // Moves the profile back to drawing coordinates and clears the local-coordinates flag
        // before any drawing.
        pf.profilo.trasla(origine_cartiglio);
        pf.profilo.setFlagCoordinateLocali(0);
        int ret = 0;
        // When a polyline was selected and the original is not kept, the layer is set through code
        // 3145, aggiornaDisegno runs and its result becomes ret, and then aggiornaDisegnoAltro
        // runs. Otherwise disegna draws on the form's layer, and a non-null result counts as
        // success.
        if (!pf.MantieniOriginale() && profiloSel != null) {
          // Devo disegnare un nuovo profilo e rimuovere quello originale
          Quatania.GenericDatoMgd.DatoMgd dm = new Quatania.GenericDatoMgd.DatoMgd(3145);
          dm.stringa = pf.Layer();
          ret = pf.profilo.setDato(null, dm);

          // Prima di rimuovere l'attuale profilo aggiorno le coordinate dei vertici all'interno del record
          ret = pf.profilo.aggiornaDisegno();

          pf.profilo.aggiornaDisegnoAltro(-1, -1, 6999);
        }
        else {
          if (pf.profilo.disegna(pf.Layer()) != null)
            ret = 1;
        }
        // ret stays 0 only when the chosen drawing step reports failure.
        if (ret == 0)
          MessageBox.Show(_diz.TrMsg("Errore nel disegno del profilo"));
        // Alcune normative potrebbero cambiare per effetto del cambiamento del tracciato
        if (pf._normativaTracciatoModificata)
          pf.tracciatoAssociato.aggiornaDisegno();
      }

      // Runs on every path past the dialog, including Cancel.
      if (pf.profilo.isValido())
        pf.profilo.liberaPtr();
      if (pf.tracciatoAssociato.isValido())
        pf.tracciatoAssociato.liberaPtr();
    }
  }

  /// <summary>
  /// Shows the check rows of one vertex, with a coloured image per result.
  /// </summary>
  public class VerificheForm : System.Windows.Forms.Form {
    private System.Windows.Forms.DataGridView dataGridVerifiche;
    private System.Windows.Forms.DataGridViewTextBoxColumn N;
    private System.Windows.Forms.DataGridViewTextBoxColumn Descrizione;
    private System.Windows.Forms.DataGridViewTextBoxColumn Verifica;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;
    public IDizionarioMgd diz = IDizionarioFactoryMgd.getFactory().getDizionario("raccordiProfiloForm.dll");


    /// <summary>
    /// Scans dataViewVerifiche.Table.Rows, the underlying table, so the view's own filter and sort
    /// are not applied. A row is kept when its N column as text equals rowIndex; for example,
    /// rowIndex 2 keeps rows whose N is "2".
    /// </summary>
    public VerificheForm(System.Data.DataView dataViewVerifiche, int rowIndex) {
      // Required for Windows Form Designer support
      InitializeComponent();
      // Display in table only those verifica rows which are relative to the vertice nrVertice
      string nrVert = rowIndex.ToString();
      List<DataRow> verRows = new List<DataRow>();
      foreach (DataRow dr in dataViewVerifiche.Table.Rows) {

        if (dr["N"].ToString() == nrVert) {
          verRows.Add(dr);
        }
      }
      // Imposto le intestazioni delle colonne
      this.N.HeaderText = "N";
      // These replace the designer headers, with the N header dropping the designer's "N."; trForm
      // then translates them.
      this.Descrizione.HeaderText = "Descrizione";
      this.Verifica.HeaderText = "Verifica";
      // The result column is created here and added after the three designer columns, so cell
      // indexes 0 to 3 below match this order.
      DataGridViewColumn colonnaEsito = new DataGridViewImageColumn();
      colonnaEsito.HeaderText = diz.TrMsg("Esito");
      colonnaEsito.Width = 33;
      dataGridVerifiche.Columns.AddRange(new DataGridViewColumn[] { this.N, this.Descrizione, this.Verifica, colonnaEsito });
      foreach (DataRow dr in verRows) {
        int index = dataGridVerifiche.Rows.Add(new DataGridViewRow());
        DataGridViewRow riga = dataGridVerifiche.Rows[index];
        riga.Cells[0].Value = dr["N"].ToString();
        riga.Cells[1].Value = dr["Descrizione"].ToString();
        riga.Cells[2].Value = dr["Verifica"].ToString();
        string esito = dr["Esito"].ToString();
        // Picks the image by the prefix of the Esito text: red, green or yellow, and grey for
        // anything else, including an empty value.
        if (esito.StartsWith("red"))
          riga.Cells[3].Value = raccordiProfiloForm17.Resources.red;
        else if (esito.StartsWith("green"))
          riga.Cells[3].Value = raccordiProfiloForm17.Resources.green;
        else if (esito.StartsWith("yellow"))
          riga.Cells[3].Value = raccordiProfiloForm17.Resources.yellow;
        else
          riga.Cells[3].Value = raccordiProfiloForm17.Resources.grey;
      }
      // Runs after the headers are set above, so the translated texts are the ones that stay.
      trForm();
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

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.dataGridVerifiche = new System.Windows.Forms.DataGridView();
      this.N = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Descrizione = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Verifica = new System.Windows.Forms.DataGridViewTextBoxColumn();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridVerifiche)).BeginInit();
      this.SuspendLayout();
      // 
      // dataGridVerifiche
      // 
      this.dataGridVerifiche.AllowUserToOrderColumns = false;
      this.dataGridVerifiche.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.dataGridVerifiche.DataMember = "";
      this.dataGridVerifiche.Location = new System.Drawing.Point(0, 0);
      this.dataGridVerifiche.Name = "dataGridVerifiche";
      this.dataGridVerifiche.ReadOnly = true;
      this.dataGridVerifiche.Size = new System.Drawing.Size(445, 160);
      this.dataGridVerifiche.TabIndex = 0;
      this.dataGridVerifiche.TabStop = false;
      this.dataGridVerifiche.AllowUserToAddRows = false;
      this.dataGridVerifiche.AllowUserToDeleteRows = false;
      this.dataGridVerifiche.AllowUserToOrderColumns = false;
      // 
      // N
      // 
      this.N.HeaderText = "N.";
      this.N.Width = 20;
      this.N.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;

      // 
      // Descrizione
      // 
      this.Descrizione.HeaderText = "Descrizione";
      this.Descrizione.Width = 200;
      this.Descrizione.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      // 
      //
      // Verifica
      // 
      this.Verifica.HeaderText = "Verifica";
      this.Verifica.Width = 150;
      this.Verifica.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      // 
      // VerificheForm
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(445, 158);
      this.Controls.Add(this.dataGridVerifiche);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.Name = "VerificheForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Verifiche Normativa";
      ((System.ComponentModel.ISupportInitialize)(this.dataGridVerifiche)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Translates the title and the three text column headers; the Esito header was already
    /// translated when its column was created.
    /// </summary>
    private void trForm() {
      this.Text = diz.TrMsg(this.Text);
      this.Descrizione.HeaderText = diz.TrMsg(this.Descrizione.HeaderText);
      this.N.HeaderText = diz.TrMsg(this.N.HeaderText);
      this.Verifica.HeaderText = diz.TrMsg(this.Verifica.HeaderText);
    }
  }
}
