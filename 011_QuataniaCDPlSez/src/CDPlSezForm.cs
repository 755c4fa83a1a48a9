/*
 * Hosts an editable grid of sections taken from a tracciato and keeps each section's derived
 * values in step with its progressive. The constructor fills the read-only header boxes;
 * aggiungiSezioni must run next, because it sets ISezioni, tableSezioni and gridControl, which
 * every later handler uses. Edits reach ISezioni through table and grid events: OnEdit validates
 * each edit, and accepted progressives are turned into coordinates and other values read from the
 * tracciato. Toolbar actions add sections by automatic spacing, from survey points, from turnouts,
 * from a file or from the profile, and each one refreshes the grid afterwards. Actions that pick
 * in the drawing enable and activate the main window and hide this form until the pick ends.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;

using Quatania.CADInterfaceMgd;
using Quatania.CADFactoryMgd;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.CDEngineeringMix;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.CDEngineeringMix.Sezione;
using Quatania.CDTranslatorMgd;
using Quatania.GenericForms;
using Quatania.GenericDatoMgd;

namespace Quatania.CDPlSez
{
  public partial class CDPlSezForm : Form
  {
    /// <summary>
    /// Translates every caption and message through TrMsg.
    /// </summary>
    private IDizionarioMgd _diz;
    /// <summary>
    /// Re-entrancy guard for tableSezioni_RecordChanged: any call that arrives while the handler is
    /// running, such as one raised by its own writes to the record, returns at once. Because it is
    /// static, all instances of the form share it.
    /// </summary>
    private static bool isRecordChanged;
    private ITracciato tracciato;
    /// <summary>
    /// Set only in aggiungiSezioni; the handlers dereference it without a null check.
    /// </summary>
    private ISezioniMgd ISezioni;
    /// <summary>
    /// Replaced with the group returned by ISezioni after each reload or import.
    /// </summary>
    private IGroup tableSezioni;
    /// <summary>
    /// Scratch item reused by aggiungiSezioni and aggiornaSezioni to send the layer string to
    /// ISezioni as item 4201.
    /// </summary>
    DatoMgd dato = new DatoMgd();
    /// <summary>
    /// Created once in aggiungiSezioni; aggiornaSezioni only rebinds it to the new group.
    /// </summary>
    private CDGridControl gridControl;
    /// <summary>
    /// Set when OnEdit returns -5, -6 or -7 during a batch grid change. The flags are cleared when
    /// the change starts and reported once when it ends, so a paste over many rows shows at most
    /// one message of each kind.
    /// </summary>
    private bool massiveWorkOnPartial;
    private bool massiveWorkOnProgIniziale;
    private bool massiveWorkOnProgFinale;
    /// <summary>
    /// Loaded from ISezioni by LoadDatiNomiSez; replaced as a whole when the naming dialog ends
    /// with OK.
    /// </summary>
    private DatiNomiSez datiNomiSez = new Quatania.CDEngineeringMix.Sezione.DatiNomiSez();

    public DatiTableEventArgs args;
    private string _pathcd = "";
    /// <summary>
    /// When false, the constructor hides the duplicate checkbox and the select button and disables
    /// the layer box, which leaves the layer read-only.
    /// </summary>
    private bool _isFull = false;

    /// <summary>
    /// Reads tracciato items 22400, 22153, 22154 and 22155 as descriptions (second argument 5) into
    /// the four read-only header boxes.
    /// </summary>
    public CDPlSezForm (ITracciato _tracciato, IDizionarioMgd diz, string pathcd, bool isFull)
    {
      InitializeComponent();
      this._diz = diz;
      this._pathcd = pathcd;
      tracciato = _tracciato;
      this._isFull = isFull;

      // Runs after InitializeComponent because it rewrites the designer texts in place, passing
      // each Italian text to TrMsg as its key.
      traduciStringhe();

      textBoxAsse.Text = tracciato.getDescrizioneDato(22400, 5);
      textBoxProgI.Text = tracciato.getDescrizioneDato(22153, 5);
      textBoxProgF.Text = tracciato.getDescrizioneDato(22154, 5);
      textBoxLunghezza.Text = tracciato.getDescrizioneDato(22155, 5);

      // Hiding the lower row leaves the group half empty, so the layer label and box move down to
      // y 36 and 33.
      if (!_isFull)
      {
        checkBoxDuplicaSezioni.Visible = false;
        buttonSelezionaSezioni.Visible = false;
        labelLayerSezioni.Location = new System.Drawing.Point(6, 36);
        textBoxLayerSezioni.Location = new System.Drawing.Point(67, 33);
        textBoxLayerSezioni.Enabled = false;
      }

      // Text typed into the layer box is forced to upper case; FormClosing only checks that it is
      // not empty.
      textBoxLayerSezioni.CharacterCasing = CharacterCasing.Upper;
    }

    /// <summary>
    /// Order matters: the layer is set on ISezioni before the tracciato loads its sections, and the
    /// group is fetched only after loading. The grid is then bound to it (argument 4017), docked
    /// and wired to the toolbar, and only then are its edit events subscribed.
    /// </summary>
    public void aggiungiSezioni(ISezioniMgd _ISezioni, string layerSezioni)
    {
      ISezioni = _ISezioni;
    
      dato.tipo = 4201;
      dato.stringa = layerSezioni;
      ISezioni.setDato(dato);
      tracciato.caricaSezioniPlanimetriche(ISezioni);
      LoadDatiNomiSez();

      tableSezioni = ISezioni.getSezioniGroup();
      tableSezioni.RecordRemoved += new DatiTableEventHandler(tableSezioni_RecordRemoved);
      tableSezioni.RecordChanged += new DatiTableEventHandler(tableSezioni_RecordChanged);
      tableSezioni.RecordAdded += new DatiTableEventHandler(tableSezioni_RecordAdded);

      textBoxLayerSezioni.Text = layerSezioni;
      
      gridControl = new CDGridControl();
      gridControl.CDButtonClick += new DatiTableEventHandler(gridControl_CDButtonClick);
      gridControl.setDatiTable(tableSezioni, 4017);
      impostaCDGridControl(gridControl);
      gridControl.CDGridControlUserDeletingRow += new DatiTableEventHandler(CDGridControlUserDeletingRow);
      gridControl.CDGridControlInitChange += new DatiTableEventHandler(gridControl_CDGridControlInitChange);
      gridControl.CDGridControlEndChange += new DatiTableEventHandler(gridControl_CDGridControlEndChange);
    }

    /// <summary>
    /// Starts a batch grid change: the warning flags are cleared and ISezioni enters
    /// MassiveWork(1), except while the grid is adding a new row.
    /// </summary>
    private void gridControl_CDGridControlInitChange(object sender, DatiTableEventArgs e)
    {
      massiveWorkOnPartial = false;
      massiveWorkOnProgFinale = false;
      massiveWorkOnProgIniziale = false;
      if (!gridControl.NewRowAdding)
        ISezioni.MassiveWork(1);
    }

    /// <summary>
    /// Shows one message for each flag raised during the batch, then always calls MassiveWork(0),
    /// including when InitChange skipped MassiveWork(1) for a new row.
    /// </summary>
    private void gridControl_CDGridControlEndChange(object sender, DatiTableEventArgs e)
    {
      if (massiveWorkOnPartial)
      {
        MessageBox.Show("Non è consentito incollare i valori di parziale!");
        massiveWorkOnPartial = false;
      }
      if (massiveWorkOnProgIniziale)
      {
        MessageBox.Show("Ci sono righe con progressiva minore di quella iniziale: viene impostata la progressiva iniziale!");
        massiveWorkOnProgIniziale = false;
      }
      if (massiveWorkOnProgFinale)
      {
        MessageBox.Show("Ci sono righe con progressiva maggiore di quella finale: viene impostata la progressiva finale!");
        massiveWorkOnProgFinale = false;
      }
      ISezioni.MassiveWork(0);
    }

    /// <summary>
    /// Reads the naming settings with argument 0. Only disnomesez == 1 checks the toggle and
    /// enables the settings button; any other value unchecks it and disables the button.
    /// </summary>
    private void LoadDatiNomiSez()
    {
      ISezioni.GetDatiNomeSezione(datiNomiSez, 0);

      if (datiNomiSez.disnomesez == 1)
      {
        toolStripButtonDisegnaNomi.Checked = true;
        toolStripButtonDisegnaNomi.Image = Quatania.CDPlSez.Properties.Resources.checkbox_full;
        toolStripButtonImpostaNomi.Enabled = true;
      }
      else
      {
        toolStripButtonDisegnaNomi.Checked = false;
        toolStripButtonDisegnaNomi.Image = Properties.Resources.checkbox_empty;
        toolStripButtonImpostaNomi.Enabled = false;
      }
    }

    /// <summary>
    /// Reloads sections for a new layer in the same order as aggiungiSezioni but keeps the existing
    /// grid, so aggiungiSezioni must have run first. The event handlers are attached to the group
    /// object returned by this reload.
    /// </summary>
    public void aggiornaSezioni(string layerSezioni)
    {
      dato.tipo = 4201;
      dato.stringa = layerSezioni;
      ISezioni.setDato(dato);
      tracciato.caricaSezioniPlanimetriche(ISezioni);
      LoadDatiNomiSez();

      tableSezioni = ISezioni.getSezioniGroup();
      tableSezioni.RecordRemoved += new DatiTableEventHandler(tableSezioni_RecordRemoved);
      tableSezioni.RecordChanged += new DatiTableEventHandler(tableSezioni_RecordChanged);
      tableSezioni.RecordAdded += new DatiTableEventHandler(tableSezioni_RecordAdded);

      textBoxLayerSezioni.Text = layerSezioni;
      
      gridControl.setDatiTable(tableSezioni, 4017);
    }

    /// <summary>
    /// Docks the grid in its panel and routes the five copy, paste and print toolbar buttons to
    /// grid methods. It also adds two context-menu items that open the rename dialog for all
    /// sections or for the selected ones.
    /// </summary>
    public void impostaCDGridControl(CDGridControl gridControl)
    {
      gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
      panelGridControl.Controls.Add(gridControl);

      Copia.Click += new EventHandler(gridControl.DataGridView1Copia);
      Incolla.Click += new EventHandler(gridControl.DataGridView1Incolla);
      ImpostaPagina.Click += new EventHandler(gridControl.DataGridView1ImpostaPagina);
      AnteprimaDiStampa.Click += new EventHandler(gridControl.DataGridView1AnteprimaDiStampa);
      Stampa.Click += new EventHandler(gridControl.DataGridView1Stampa);

      gridControl.aggiungiMenuItem("rinominaAll", _diz.TrMsg("Rinomina tutte le sezioni"), "").Click += new EventHandler(rinominaSezioniAll_Click);
      gridControl.aggiungiMenuItem("rinomina", _diz.TrMsg("Rinomina sezioni selezionate"), "").Click += new EventHandler(rinominaSezioni_Click);
    }


    /// <summary>
    /// Tells ISezioni about a new record with code 4204; the return value is not used.
    /// </summary>
    private void tableSezioni_RecordAdded(object sender, Quatania.GenericForms.DatiTableEventArgs args)
    {
      ISezioni.OnEdit(4204, args.Record);
    }

    /// <summary>
    /// Only records whose content reports instance type 2534 are handled, which is the type
    /// allocated for sections further down. OnEdit returns 0 or -1 to -4 for a rejected edit, shown
    /// as a message; -5 to -7 for batch warnings, which only set flags; and any other value for an
    /// accepted edit, which goes on to recompute the derived fields.
    /// </summary>
    private void tableSezioni_RecordChanged(object sender, DatiTableEventArgs args)
    {
      if (isRecordChanged)
        return;

      isRecordChanged = true;
      // The cast assumes every record in the table is an IGroupMember.
      if (((IGroupMember)args.Record).getContenuto().getCDIstanceType() == 2534)
      {
        int returnValue = ISezioni.OnEdit(args.Dato.tipo, args.Record);
        if (returnValue == 0)
        {
          MessageBox.Show(_diz.TrMsg("La prog. deve essere compresa fra la prec. e la succ. e fra la min e la max!"));
        }
        else if (returnValue == -1)
        {
          MessageBox.Show(_diz.TrMsg("La parziale della prima sezione deve essere zero!"));
        }
        else if (returnValue == -2)
        {
          MessageBox.Show(_diz.TrMsg("La parziale deve essere minore di quella corrente!"));
        }
        else if (returnValue == -3)
        {
          MessageBox.Show(_diz.TrMsg("La progressiva deve essere compresa fra la minima e la massima!"));
        }
        else if (returnValue == -4)
        {
          MessageBox.Show(_diz.TrMsg("Valore non valido!"));
        }
        else if (returnValue == -5)
        {
          massiveWorkOnPartial = true;
        }
        else if (returnValue == -6)
        {
          massiveWorkOnProgIniziale = true;
        }
        else if (returnValue == -7)
        {
          massiveWorkOnProgFinale = true;
        }
        else
        {
        	// For an accepted edit, reads the progressive (4002) and asks the tracciato for the
        	// point, distance, tangent and slope at it. It writes x, y and distance into 4004,
        	// 4005 and 4014, and copies tracciato item 22452 at that progressive into 4016.
        	Point3DMgd pt = new Point3DMgd();
          Point3DMgd tg = new Point3DMgd();
          DatoMgd prog = new DatoMgd();
          ((IDatiComplex)(args.Record)).getDato(4002, prog);

          double slope = 0, dist = 0;
          // prg keeps the progressive, because prog.reale is overwritten below and the later
          // getDato calls need the original value.
          double prg;
          prg = prog.reale;

          tracciato.getDatiAProg(prog.reale, pt, ref dist, tg, ref slope);

          prog.tipo = 4004;
          prog.reale = pt.x;
          ((IDatiComplex)(args.Record)).setDato(prog);

          prog.tipo = 4005;
          prog.reale = pt.y;
          ((IDatiComplex)(args.Record)).setDato(prog);

          prog.tipo = 4014;
          prog.reale = dist;
          ((IDatiComplex)(args.Record)).setDato(prog);

          int error = 0;
          prog = tracciato.getDato(22452, prg, ref error);
          prog.tipo = 4016;
          ((IDatiComplex)(args.Record)).setDato(prog);

          // Tracciato type 2 copies items 22005 and 22004, and type 0 copies items 22009 and
          // 22008, into 4023 and 4024. Any other type leaves those two fields as they are.
          if (tracciato.getTipoTracciato() == 2)
          {
            prog = tracciato.getDato(22005, prg, ref error);
            prog.tipo = 4023;
            ((IDatiComplex)(args.Record)).setDato(prog);
            prog = tracciato.getDato(22004, prg, ref error);
            prog.tipo = 4024;
            ((IDatiComplex)(args.Record)).setDato(prog);
          }
          else if (tracciato.getTipoTracciato() == 0)
          {
            prog = tracciato.getDato(22009, prg, ref error);
            prog.tipo = 4023;
            ((IDatiComplex)(args.Record)).setDato(prog);
            prog = tracciato.getDato(22008, prg, ref error);
            prog.tipo = 4024;
            ((IDatiComplex)(args.Record)).setDato(prog);
          }
          // Items 10050 and 20050 are copied into 4025 and 4026 whatever the tracciato type.
          prog = tracciato.getDato(10050, prg, ref error);
          prog.tipo = 4025;
          ((IDatiComplex)(args.Record)).setDato(prog);

          prog = tracciato.getDato(20050, prg, ref error);
          prog.tipo = 4026;
          ((IDatiComplex)(args.Record)).setDato(prog);
        }
      }

      isRecordChanged = false;
    }

    /// <summary>
    /// Passes the row the user is deleting to OnEdit with code 4203.
    /// </summary>
    private void CDGridControlUserDeletingRow(object sender, DatiTableEventArgs args)
    {
      ISezioni.OnEdit(4203, args.Record);
    }

    private void tableSezioni_RecordRemoved(object sender, DatiTableEventArgs e)
    {
    }

    /// <summary>
    /// Flags every section in the group with ActiveFlagRename, then makes one Rename call with the
    /// dialog's numbering, prefix, suffix and bis values. aggiornaRighe(false, 9999) then refreshes
    /// the grid.
    /// </summary>
    private void rinominaSezioniAll_Click(object sender, EventArgs e)
    {
      RinominaSezioniForm form = new RinominaSezioniForm(_diz);

      if (form.ShowDialog() == DialogResult.OK)
      {
        foreach (IGroupMember sez in ISezioni.getSezioniGroup())
        {
          ISezioni.ActiveFlagRename(sez);
        }

        ISezioni.Rename(form.num, form.prefisso, form.suffisso, form.bis0, form.bis1, form.bis2, form.bis3);

        gridControl.aggiornaRighe(false, 9999);
      }
    }

    /// <summary>
    /// Same as renaming all, except that only the sections in the rows selected in the grid are
    /// flagged before Rename.
    /// </summary>
    private void rinominaSezioni_Click(object sender, EventArgs e)
    {
      RinominaSezioniForm form = new RinominaSezioniForm(_diz);

      if (form.ShowDialog() == DialogResult.OK)
      {
        //Leggo le righe selezionate nel datagrid
        List<DataGridViewRow> alBoundRows = new List<DataGridViewRow>();
        utility.getSelectedRows(gridControl.DataGridView1, ref alBoundRows);

        foreach (DataGridViewRow row in alBoundRows)
        {
          int index = row.Index;
          // Each row's "record" column holds its section; the cast assumes that column always
          // holds an IGroupMember.
          IGroupMember sez = (IGroupMember)gridControl.DataGridView1["record", index].Value;
          ISezioni.ActiveFlagRename(sez);
        }
        
        ISezioni.Rename(form.num, form.prefisso, form.suffisso, form.bis0, form.bis1, form.bis2, form.bis3);

        gridControl.aggiornaRighe(false, 9999);
      }
    }

    /// <summary>
    /// Lets the user pick a section block in the drawing to take its layer. The main window is
    /// enabled and activated and this form is hidden for the pick. The loop repeats until a
    /// matching block is found or SelEntity returns anything other than 1, such as when the pick is
    /// cancelled.
    /// </summary>
    private void buttonSelezionaSezioni_Click(object sender, EventArgs e)
    {
      _EnableMainWindow(true);
      _SetActiveMainWindow();
      Visible = false;
      
      string layerSez = "";
      IEntityIDMgd res = null;
      Point3DMgd pt = null;
      bool finito = false;

      IEntityUtilsMgd entityUtils = CADFactory.GetEntityUtils();
      do
      {
        if (entityUtils.SelEntity(_diz.TrMsg("\nSelezionare la sezione"), out res, out pt) == 1)
        {
          // Only entities of graphical type 10020 are inspected; a pick of any other entity makes
          // the loop prompt again.
          if (res.GetGraphicalType() == 10020)
          {
            //Blocco
            CADDatoArrayMgd extendedEntityData = new CADDatoArrayMgd();
            if (res.GetXData(extendedEntityData) == 1 && extendedEntityData.GetCount() != 0)
            {
              for (int i = 0; i < extendedEntityData.GetCount(); i++)
              {
                // A block matches when one xdata entry holds the expected marker string and the
                // next entry holds the integer 200.
                if (extendedEntityData[i].GetStringa() == "CD-CIVIL_DESIGN-CD-PD" && extendedEntityData[i + 1].GetIntero() == 200)
                {
                  //LAYER SEZIONI
                  CADDatoArrayMgd data = new CADDatoArrayMgd();
                  // Asks the entity for item 8 and takes the first returned string as the layer.
                  data.Add(8);
                  res.GetDato(data);
                  layerSez = data[0].GetStringa();
                  finito = true;
                  break;
                }
              }
            }
          }
        }
        else
        {
          finito = true;
        }
      } while (!finito);
      
      // An empty layerSez means no matching block was picked, so the sections are reloaded only
      // when a layer was found.
      if (layerSez != "")
        aggiornaSezioni(layerSez);

      // Restores the form only after the picking loop has ended, so the main window accepts input
      // for the whole selection.
      Visible = true;
      _EnableMainWindow(false);
    }

    /// <summary>
    /// Passes the tracciato length (item 22155) to the insertion dialog. On OK, pref 3 inserts
    /// sections on survey points, pref 4 on turnouts, and any other value uses the tracciato's
    /// automatic spacing with the dialog's division, step and partial options. The grid is
    /// refreshed in every case.
    /// </summary>
    private void buttonInserimentoAutomatico_Click(object sender, EventArgs e)
    {
      DatoMgd long_as = new DatoMgd();
      long_as.tipo = 22155;

      tracciato.getDato(long_as);

      InserimentoAutomaticoForm form = new InserimentoAutomaticoForm(long_as.reale, _diz);
      if (form.ShowDialog() == DialogResult.OK)
      {
        int elimina = 0;
        int n_div = form.n_div;
        int pref = form.pref;
        int part0 = form.part0;
        int usa_sempre_passo = form.usa_sempre_passo;
        double dist = form.dist;    
      
        // isEmpty() returning 0 means the group has sections. The delete question is asked only
        // for the automatic modes (pref < 3), and elimina is passed only to the tracciato
        // insertion.
        if (ISezioni.getSezioniGroup().isEmpty() == 0 && pref < 3)
        {
          if (MessageBox.Show(_diz.TrMsg("Eliminare le sezioni esistenti?"), _diz.TrMsg("Attenzione"), MessageBoxButtons.YesNo) == DialogResult.Yes)
          {
            elimina = 1;
          }
          else
          {
            elimina = 0;
          }
        }

        if (pref == 3)
        {
          //sezioni su punti di piano
          inserisciSezioniSuPunti();          
        }
        else if(pref == 4)
        {
          //sezioni su scambi
          inserisciSezioniSuScambi(form.ScabioPreInizio, form.ScambioPreFine);
        }
        else
        {
          tracciato.inserimentoAutomaticoSezioniSuTracciato(ISezioni, elimina, n_div, dist, pref, part0, usa_sempre_passo);
        }

        gridControl.aggiornaRighe(false, 9999);
      }
    }

    /// <summary>
    /// Selects turnout blocks by the "_X" mode with an xdata and INSERT filter, then keeps only
    /// those whose xdata type string (index 1) equals tracciato item 22403. For each one it adds a
    /// start section and an end section named with preI or preF plus the TURNOUT attribute. It then
    /// runs the RecordChanged handler on each so the edit is validated and the derived fields are
    /// filled.
    /// </summary>
    private void inserisciSezioniSuScambi(string preI, string preF)
    {
      IEntityUtilsMgd entityUtils = CADFactory.GetEntityUtils();

      CADDatoArrayMgd gruppoSel = new CADDatoArrayMgd();
            
      CADDatoArrayMgd filtro = new CADDatoArrayMgd();
      filtro.Add(1001, "CD-C_TURNOUT");
      filtro.Add(5020, "INSERT");

      entityUtils.SSGetEntity(gruppoSel, "_X", null, null, filtro, 10002);

      foreach (CADDatoArrayMgd.CADDato dato in gruppoSel)
      {
                
        IBlockRefIDMgd blockRef = dato.GetEntityID() as IBlockRefIDMgd;
        if(blockRef != null)
        {

          CADDatoArrayMgd attrDefatt = new CADDatoArrayMgd();
          attrDefatt.Add(1);
          blockRef.GetAttribute("TURNOUT", attrDefatt);

          string isTurnout = attrDefatt[0].GetStringa();

          CADDatoArrayMgd datiXdati = new CADDatoArrayMgd();
          blockRef.GetXData("CD-C_TURNOUT", datiXdati);

          string typeTurnOut = datiXdati[1].GetStringa();

          DatoMgd datoBinario = new DatoMgd(22403);
          tracciato.getDato(datoBinario);

          if (datoBinario.stringa != typeTurnOut) continue;

          int senso = datiXdati[3].GetIntero();  //0 -> destro, 1 -> sinistro
          // xdata index 4 is the turnout's progressive and index 5 its length; both set the
          // section positions below.
          double progr = datiXdati[4].GetDouble();
          double length = datiXdati[5].GetDouble();

          IBlockIDMgd blockid = null;
          blockRef.GetBlockID(out blockid);
          CADDatoArrayMgd blockName = new CADDatoArrayMgd();
          blockName.Add(2);
          blockid.GetDato(blockName);
          string turnoutName = blockName[0].GetStringa();
          
          double pS = 0;
          double pE = 0;
          
          // Names starting with "I" (in any case) are centred on progr: progr 100 and length 30
          // give pS 85 and pE 115. Otherwise senso 0 gives 100 and 130, and senso 1 gives 100 and
          // 70, so the end section then lies before the start.
          if (turnoutName.ToUpper().StartsWith("I"))
          {
            pS = progr - (length / 2.0);
            pE = progr + (length / 2.0);
          }
          else
          {
            if (senso == 0)
            {
              pS = progr;
              pE = progr + length;
            }
            else
            {
              pS = progr;
              pE = progr - length;
            }
          }

          // Instance type 2534 is the one tableSezioni_RecordChanged checks, so the direct calls
          // below are handled rather than skipped.
          ISezioneMgd sezioneS = (ISezioneMgd)CDEngineeringFactory.allocaICDObject(2534);
          ISezioneMgd sezioneE = (ISezioneMgd)CDEngineeringFactory.allocaICDObject(2534);

          // crea le due sezioni, una di inizio ed una di fine scambio
          DatoMgd dt = new DatoMgd(4000);

          dt.stringa = String.Concat(preI, isTurnout);
          sezioneS.setDato(dt);

          dt.stringa = String.Concat(preF, isTurnout);
          sezioneE.setDato(dt);

          // imposta la posizione
          DatoMgd dt1 = new DatoMgd(4002);
          DatoMgd dt2 = new DatoMgd(4002);

          dt1.reale = pS;
          sezioneS.setDato(dt1);

          dt2.reale = pE;
          sezioneE.setDato(dt2);

          // addNew does not compute the derived fields here; the direct handler call with code
          // 4002 does, and it may show a rejection message for a progressive out of range.
          IDatiRecord gm1 = ISezioni.getSezioniGroup().addNew(sezioneS);
          DatiTableEventArgs args1 = new DatiTableEventArgs(4002, gm1, dt1);
          tableSezioni_RecordChanged(null, args1);

          IDatiRecord gm2 = ISezioni.getSezioniGroup().addNew(sezioneE);
          DatiTableEventArgs args2 = new DatiTableEventArgs(4002, gm2, dt2);
          tableSezioni_RecordChanged(null, args2);

        }
      }
    }

    /// <summary>
    /// Creates one section for each selected block named "CD-PX-PUNTO" that the tracciato can
    /// place. The form comes back right after the selection and before any processing, and a
    /// selection result of 0 or less adds nothing.
    /// </summary>
    private void inserisciSezioniSuPunti()
    {
      _EnableMainWindow(true);
      _SetActiveMainWindow();
      Visible = false;

      IEntityUtilsMgd entityUtils = CADFactory.GetEntityUtils();

      CADFactory.GetGeneralUtils().Prompt(_diz.TrMsg("\nSeleziona punti di piano quotato..."));

      //funzione di selezione punti di piano
      CADDatoArrayMgd gruppoSel = new CADDatoArrayMgd();

      CADDatoArrayMgd filtro = new CADDatoArrayMgd();
      filtro.Add(5020, "INSERT");
      filtro.Add(2, "CD-PX-PUNTO");

      int res = entityUtils.SSGetEntity(gruppoSel, null, null, null, filtro, 10002);

      Visible = true;
      _EnableMainWindow(false);

      if (res <= 0)
        return;

      foreach (CADDatoArrayMgd.CADDato dato in gruppoSel)
      {
        IEntityIDMgd entityID = dato.GetEntityID();
        string nome = "";
        Point3DMgd punto = new Point3DMgd();
        double progr = 0;

        if (entityID.IsValid() && entityID is IBlockRefIDMgd)
        {
          IBlockRefIDMgd strutturaRef = entityID as IBlockRefIDMgd;
          CADDatoArrayMgd attrDefatt = new CADDatoArrayMgd();
          // Requests attribute tags and values; the loop pairs them by index and takes the value
          // beside the tag "PUNTO1" as the name, or leaves it empty if no tag matches.
          attrDefatt.Add(2);
          attrDefatt.Add(1);
          strutturaRef.GetAttributes(attrDefatt);

          CADDatoArrayMgd att = attrDefatt.GetArray(2);
          CADDatoArrayMgd val = attrDefatt.GetArray(1);

          for (int i = 0; i < att.GetCount(); i++)
          {
            if (att[i].GetStringa() == "PUNTO1")
            {
              nome = val[i].GetStringa();
              break;
            }
          }

          // The block's position is read as item 10 and projected onto the tracciato.
          CADDatoArrayMgd coordOrigine = new CADDatoArrayMgd();
          coordOrigine.Add(10);
          entityID.GetDato(coordOrigine);
          punto = coordOrigine[0].GetPunto();

          // Only points for which getDatiSuPunto returns nonzero get a section, at the progressive
          // it returns through progr.
          if (tracciato.getDatiSuPunto(punto, ref progr) != 0)
          {
            ISezioneMgd SS = (ISezioneMgd)CDEngineeringFactory.allocaICDObject(2534);

            DatoMgd dt3 = new DatoMgd();
            dt3.tipo = 4000;
            dt3.stringa = nome;
            SS.setDato(dt3);

            dt3 = new DatoMgd();
            dt3.tipo = 4002;
            dt3.reale = progr;
            SS.setDato(dt3);

            IDatiRecord gm = ISezioni.getSezioniGroup().addNew(SS);
            DatiTableEventArgs args = new DatiTableEventArgs(4002, gm, dt3);
            tableSezioni_RecordChanged(null, args);
          }
        }
      }
    }

    /// <summary>
    /// On OK the form's object replaces datiNomiSez and is sent to ISezioni; on cancel both stay
    /// unchanged.
    /// </summary>
    private void buttonImpostaNomi_Click(object sender, EventArgs e)
    {
      ImpostaNomiCDPLSEZ form = new ImpostaNomiCDPLSEZ(datiNomiSez, _diz);
      
      if (form.ShowDialog() == DialogResult.OK)
      {
        datiNomiSez = form.DatiNomiSez;
        ISezioni.SetDatiNomeSezione(datiNomiSez);
      }
    }

    /// <summary>
    /// Format and separator start from "NP" and ";" on every click; the values chosen in the dialog
    /// apply to this import only.
    /// </summary>
    private void buttonImporta_Click(object sender, EventArgs e)
    {
      string formatoUltimaImportazione = "NP";
      string separatoreUltimaImportazione = ";";
      
      ImportaSezioniForm form = new ImportaSezioniForm(_diz, formatoUltimaImportazione, separatoreUltimaImportazione, false, 0);

      if (form.ShowDialog() == DialogResult.OK)
      {
        if (formatoUltimaImportazione != form.Formato || separatoreUltimaImportazione != form.Separatore)
        {
          formatoUltimaImportazione = form.Formato;
          separatoreUltimaImportazione = form.Separatore;
        }

        int elimina = 0;
        if (ISezioni.getSezioniGroup().isEmpty() == 0)
        {
          if (MessageBox.Show(_diz.TrMsg("Eliminare le sezioni esistenti?"), _diz.TrMsg("Attenzione!"), MessageBoxButtons.YesNo) == DialogResult.Yes)
          {
            elimina = 1;
          }
          else
          {
            elimina = 0;
          }
        }

        // A return of 0 shows a read error, but the recompute and the grid refresh below still
        // run.
        if (ISezioni.ImportaSezioniPlanimetriche(formatoUltimaImportazione, separatoreUltimaImportazione, form.Path, elimina) == 0)
        {
          MessageBox.Show(_diz.TrMsg("Problemi nella lettura del file!"));
        }

        // Aggiornamento progressive planimetriche e longitudinali
        tableSezioni = ISezioni.getSezioniGroup();
        foreach (IGroupMember sezione in tableSezioni)
        {
          Point3DMgd position = new Point3DMgd();
          Point3DMgd tang1 = new Point3DMgd();
          DatoMgd prog = new DatoMgd();
          ((IDatiComplex)sezione).getDato(4002, prog);
          double slope = 0, dist = 0;
          double prg;
          
          prg = prog.reale;
          
          tracciato.getDatiAProg(prog.reale, position, ref dist, tang1, ref slope);
          
          prog.tipo = 4004;
          prog.reale = position.x;
          ((IDatiComplex)(sezione)).setDato(prog);

          prog.tipo = 4005;
          prog.reale = position.y;
          ((IDatiComplex)(sezione)).setDato(prog);
          
          prog.tipo = 4014;
          prog.reale = dist;
          ((IDatiComplex)(sezione)).setDato(prog);

          int error = 0;
          prog = tracciato.getDato(22452, prg, ref error);
          prog.tipo = 4016;
          ((IDatiComplex)(sezione)).setDato(prog);
        }

        gridControl.aggiornaRighe(false, 9999);
      }
    }

    /// <summary>
    /// Sends the current text of the layer box as item 4201 before loading sections from the
    /// profile, so a layer typed but not yet confirmed is used. The local dato hides the field of
    /// the same name.
    /// </summary>
    private void buttonSezioniDaProfilo_Click(object sender, EventArgs e)
    {
      DatoMgd dato = new DatoMgd();
      dato.tipo = 4201;
      dato.stringa = textBoxLayerSezioni.Text;
      ISezioni.setDato(dato);
      tracciato.caricaSezioniPlanimetricheDaProfilo(ISezioni);

      gridControl.aggiornaRighe(false, 9999);
    }


    /// <summary>
    /// A grid button on an unnamed row (null record) shows a message and returns before the form is
    /// hidden. Otherwise the picked point is projected onto the tracciato: x goes into the clicked
    /// cell's item and the offset y sets one side. For example, y = -2.5 writes 2.5 into 4008, y =
    /// 2.5 writes 2.5 into 4007, and |y| ≤ 0.00001 sets neither.
    /// </summary>
    private void gridControl_CDButtonClick(object sender, DatiTableEventArgs _args)
    {
      if (_args.Record == null)
      {
        MessageBox.Show(_diz.TrMsg("Dare un nome alla sezione!"), "CIVIL Design");
        return;
      }

      _EnableMainWindow(true);
      _SetActiveMainWindow();
      Visible = false;

      Point3DMgd point3DMgd = null;
      if (CADFactory.GetGeneralUtils().GetPoint(null, _diz.TrMsg("Seleziona punto: "), out point3DMgd) > 0)
      {
        double x = 0, y = 0, d = 0, dist = 0;
        Point3DMgd pt = new Point3DMgd();
        Point3DMgd tg = new Point3DMgd();

        tracciato.getDatiSuPunto(point3DMgd, ref x, ref y, tg, ref d, pt, ref dist);

        _args.Dato.reale = x;

        if (y < -0.00001)
        {
          DatoMgd yDato = new DatoMgd();
          yDato.tipo = 4008;
          yDato.reale = -y;
          ((IDatiComplex)(_args.Record)).setDato(yDato);
        }
        else if (y > 0.00001)
        {
          DatoMgd yDato = new DatoMgd();
          yDato.tipo = 4007;
          yDato.reale = y;
          ((IDatiComplex)(_args.Record)).setDato(yDato);
        }
      }

      Visible = true;
      _EnableMainWindow(false);
    }

    /// <summary>
    /// Each caption's current text is passed to TrMsg as its key and replaced with the result; the
    /// loop covers every toolbar item, separators included.
    /// </summary>
    private void traduciStringhe()
    {
      Aiuto.Text = _diz.TrMsg(Aiuto.Text);
      AnteprimaDiStampa.Text = _diz.TrMsg(AnteprimaDiStampa.Text);
      Cancel.Text = _diz.TrMsg(Cancel.Text);
      Copia.Text = _diz.TrMsg(Copia.Text);
      ImpostaPagina.Text = _diz.TrMsg(ImpostaPagina.Text);
      Incolla.Text = _diz.TrMsg(Incolla.Text);
      Ok.Text = _diz.TrMsg(Ok.Text);
      Stampa.Text = _diz.TrMsg(Stampa.Text);
      toolStripTab.Text = _diz.TrMsg(toolStripTab.Text);
      foreach (ToolStripItem item in toolStripTab.Items)
        item.Text = _diz.TrMsg(item.Text);

      this.Text = _diz.TrMsg(this.Text);
      groupBoxLayerSezioni.Text = _diz.TrMsg(groupBoxLayerSezioni.Text);
      checkBoxDuplicaSezioni.Text = _diz.TrMsg(checkBoxDuplicaSezioni.Text);
      buttonSelezionaSezioni.Text = _diz.TrMsg(buttonSelezionaSezioni.Text);
      labelLayerSezioni.Text = _diz.TrMsg(labelLayerSezioni.Text);
      groupBoxAsse.Text = _diz.TrMsg(groupBoxAsse.Text);
      labelProgF.Text = _diz.TrMsg(labelProgF.Text);
      labelLunghezza.Text = _diz.TrMsg(labelLunghezza.Text);
      labelProI.Text = _diz.TrMsg(labelProI.Text);
      labelAsse.Text = _diz.TrMsg(labelAsse.Text);
      toolStripButtonDisegnaNomi.Text = _diz.TrMsg(toolStripButtonDisegnaNomi.Text);
      toolStripButtonImpostaNomi.Text = _diz.TrMsg(toolStripButtonImpostaNomi.Text);
      toolStripButtonInserimentoAutomatico.Text = _diz.TrMsg(toolStripButtonInserimentoAutomatico.Text);
      toolStripButtonSezioniDaProfilo.Text = _diz.TrMsg(toolStripButtonSezioniDaProfilo.Text);
      toolStripButtonImporta.Text = _diz.TrMsg(toolStripButtonImporta.Text);
    }

    /// <summary>
    /// Starts cdhelp.exe from the program path with one quoted argument, the path plus "|" plus the
    /// topic page. Any exception from Process.Start is caught and ignored, so the form stays open.
    /// </summary>
    private void Aiuto_Click(object sender, EventArgs e)
    {
      string param = "\"" + CADFactory.GetGeneralUtils().GetCDPath() + "|" + "_Comando_Sezioni_su_Tracciato_cdplsez_" + ".htm\"";

      try
      {
        Process.Start(CADFactory.GetGeneralUtils().GetCDPath() + "cdhelp.exe", param);
      }
      catch
      {
      }
    }

    /// <summary>
    /// Used before drawing picks to activate the process's main window.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetActiveWindow")]
    static extern IntPtr SetActiveWindow(IntPtr hwnd);

    private void _SetActiveMainWindow()
    {
      SetActiveWindow(Process.GetCurrentProcess().MainWindowHandle);
    }

    /// <summary>
    /// Called with true before a drawing pick and with false once the form is shown again.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    public static extern bool EnableWindow(IntPtr HWnd, bool Enabled);

    private void _EnableMainWindow(bool enable)
    {
      EnableWindow(Process.GetCurrentProcess().MainWindowHandle, enable);
    }

    /// <summary>
    /// Because the designer sets CheckOnClick, Checked already holds the new state when Click
    /// arrives. The handler sets disnomesez to match, saves the settings straight away and enables
    /// the settings button only when the toggle is checked.
    /// </summary>
    private void toolStripButtonDisegnaNomi_Click(object sender, EventArgs e)
    {
      if (toolStripButtonDisegnaNomi.Checked)
      {
        datiNomiSez.disnomesez = 1;
        ISezioni.SetDatiNomeSezione(datiNomiSez);
        toolStripButtonDisegnaNomi.Image = Quatania.CDPlSez.Properties.Resources.checkbox_full;
        toolStripButtonImpostaNomi.Enabled = true;
      }
      else
      {
        datiNomiSez.disnomesez = 0;
        ISezioni.SetDatiNomeSezione(datiNomiSez);
        toolStripButtonDisegnaNomi.Image = Quatania.CDPlSez.Properties.Resources.checkbox_empty;
        toolStripButtonImpostaNomi.Enabled = false;
      }
    }

    /// <summary>
    /// Every toggle writes the state to ISezioni as boolean item 4202 straight away, not only when
    /// the dialog ends with OK.
    /// </summary>
    private void checkBoxDuplicaSezioni_CheckedChanged(object sender, EventArgs e)
    {
      DatoMgd dato = new DatoMgd();      
      dato.tipo = 4202;
      dato.booleano = checkBoxDuplicaSezioni.Checked;
      ISezioni.setDato(dato);
    }

    //annulla evento chiusura form se ci sono errori
    private void CDPlSezForm_FormClosing(object sender, FormClosingEventArgs e)
    {

      // Only an OK close is checked: an empty layer cancels the close and keeps the form open, and
      // a non-empty one is written as item 4201. Any other close skips both steps.
      if (this.DialogResult == DialogResult.OK)
      {
        if (textBoxLayerSezioni.Text == "")
        {
              MessageBox.Show(_diz.TrMsg("Inserire un nome per il layer!"));
              e.Cancel = true;
              return;

        }

        //imposta layer
        DatoMgd dato = new DatoMgd();
        dato.tipo = 4201;
        dato.stringa = textBoxLayerSezioni.Text;
        ISezioni.setDato(dato);
      }



    }
  }
}
