/*
 * Acts as the AutoCAD palette for water supply networks. It reads the current network name from
 * the drawing, shows it in the top strip, and turns most button clicks into command strings queued
 * on the bound document. When a network entity is selected, the property grid fills with an EPANET
 * node or link read through CadManager, and grid edits are written back to the entity unless they
 * create a duplicate name. The calculation button writes an INP file through the native module,
 * runs the calculation dialog and imports the resulting RPT file. The parent palette set supplies
 * document-switch and document-destroyed events, and Close removes the palette and stops the
 * document-switch reload.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDPalette;
using Quatania.PaletteHyd;
using Quatania.ProjectManager;
using PropertyGridEx;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Quatania.PaletteHyd
{
    public partial class CDPaletteAcq : UserControl, ICDPaletteSet
    {
        /// <summary>
        /// Native export that writes the network to an input file. Both strings are marshalled as
        /// UTF-16; Calc_Click ignores the return value and checks whether the file exists instead.
        /// </summary>
        [DllImport("epa-cd.arx", CharSet = CharSet.Unicode)]
        public static extern int ScriviInp([MarshalAs(UnmanagedType.LPWStr)] string file, [MarshalAs(UnmanagedType.LPWStr)] string nomerete);

        /// <summary>
        /// Native import of a report file into the named network; Calc_Click calls it only when the
        /// .rpt file exists after the calculation dialog closes.
        /// </summary>
        [DllImport("epa-cd.arx", CharSet = CharSet.Unicode)]
        public static extern int ImportaRpt([MarshalAs(UnmanagedType.LPWStr)] string file, [MarshalAs(UnmanagedType.LPWStr)] string nomerete);

        /// <summary>
        /// The managed name Creat3DAcq is bound to the export Create3DAcq through EntryPoint. The
        /// bool is marshalled as a 4-byte Win32 BOOL and the doubles as 8-byte reals.
        /// </summary>
        [DllImport("epa-cd.arx", EntryPoint = "Create3DAcq", CharSet = CharSet.Unicode)]
        public static extern int Creat3DAcq([MarshalAs(UnmanagedType.LPWStr)] string nomeRete, [MarshalAs(UnmanagedType.Bool)] bool resolveInterf, [MarshalAs(UnmanagedType.R8)] double nDimX, [MarshalAs(UnmanagedType.R8)] double nDimY, [MarshalAs(UnmanagedType.R8)] double nh, [MarshalAs(UnmanagedType.R8)] double nSp, [MarshalAs(UnmanagedType.I4)] int select);

        /// <summary>
        /// Document that receives queued commands and is checked by Calc_Click; it is replaced on
        /// every DwgBecameCurrent event and may become null there, which SendCommandLine tolerates.
        /// </summary>
        private Document dwg;
        private CDPaletteSet _parent;
        private TranslationManager diz;
        /// <summary>
        /// Entity whose properties are shown in the grid; the edit handler writes changes to it,
        /// and ManageReset clears it.
        /// </summary>
        private IEntityIDMgd currentId;
        private CultureInfo cu = new System.Globalization.CultureInfo("en-US");
        /// <summary>
        /// Tooltips for the plain buttons only; the toolstrip buttons use their own ToolTipText in
        /// SetTooltips.
        /// </summary>
        private ToolTip tt = new ToolTip();
        /// <summary>
        /// Current network name; the empty string means no network, which blocks element insertion,
        /// calculation and grid filling.
        /// </summary>
        private string rete = "";
        /// <summary>
        /// Rebuilt on every LoadRete; supplies the settings, the materials list and the
        /// duplicate-name lookups used by the edit handler.
        /// </summary>
        private AcqManager acq;
        /// <summary>
        /// Set to true after launching network management or INP import; the code shown here never
        /// resets it.
        /// </summary>
        public bool CanUpdate { get; set; }
        /// <summary>
        /// Set by Close once the palette has been removed, after which document switches no longer
        /// reload anything.
        /// </summary>
        private bool paletteRemoved = false;

        /// <summary>
        /// InitializeComponent must run first, because every later step touches designer-created
        /// controls. Translation runs before LoadRete so the network label text written by LoadRete
        /// is not overwritten by the translated designer text.
        /// </summary>
        public CDPaletteAcq(TranslationManager _diz, Document _dwg)
        {
            InitializeComponent();

            diz = _diz;
            dwg = _dwg;

            tt.InitialDelay = 500;
            tt.IsBalloon = false;
            TranslateForm.Translate(this.Controls, diz);
            TranslateForm.Translate(this.toolStripUp, diz);
            TranslateForm.Translate(this.pGrid.ToolStrip, diz);

            SetTooltips();
            // Toolbar items are hidden by position, so inserting or reordering items in the grid's
            // toolbar changes which ones disappear.
            pGrid.ToolStrip.Items[0].Visible = false;
            pGrid.ToolStrip.Items[1].Visible = false;
            pGrid.ToolStrip.Items[2].Visible = false;
            pGrid.ToolStrip.Items[3].Visible = false;
            pGrid.ToolStrip.Items[4].Visible = false;
            LoadRete();
            gbCalcolo.ForeColor = Color.White;
            gbDisegno.ForeColor = Color.White;
            gbGestione.ForeColor = Color.White;
            gbIO.ForeColor = Color.White;
            pGrid.BackColor = CDPaletteCommand.BgButtonColor;
            pGrid.ViewBackColor = CDPaletteCommand.BgColor;
            pGrid.ViewForeColor = CDPaletteCommand.FgColor;
            pGrid.LineColor = CDPaletteCommand.BgColor2;
            pGrid.CategorySplitterColor = CDPaletteCommand.BgColor2;
            pGrid.CategoryForeColor = CDPaletteCommand.FgColor;

            // Recolours only buttons that sit directly inside a group box in the lower split
            // panel; deeper nesting is not visited.
            foreach (Control c in sc1.Panel2.Controls)
            {
                if (c is GroupBox)
                {
                    foreach (Control b in c.Controls)
                    {
                        if (b is Button)
                        {
                            b.BackColor = CDPaletteCommand.BgButtonColor;
                        }
                    }
                }
            }

            // Reapplies the shared background colour on every paint, so the control picks up a
            // changed CDPaletteCommand.BgColor the next time it repaints.
            this.Paint += new PaintEventHandler(Element_Paint);
            this.tsb_getsioneReti.Click += new System.EventHandler(this.LaunchCommand_Click);
            this.tsb_close.Click += new EventHandler(Close_Click);
            // Every group-box button, including b_calc and b_pzz, is routed to
            // LaunchCommand_Click. Those two match no command branch there, apart from the cursor
            // shift; their real work is done by the handlers attached below, so a calc click runs
            // both handlers.
            foreach (Control c in sc1.Panel2.Controls)
            {
                if (c is GroupBox)
                {
                    foreach (Control b in c.Controls)
                    {
                        if (b is Button)
                        {
                            (b as Button).Click += new System.EventHandler(this.LaunchCommand_Click);
                        }
                    }
                }
            }
            this.tsb_junc.Click += new System.EventHandler(this.LaunchCommand_Click);
            this.tsb_resv.Click += new System.EventHandler(this.LaunchCommand_Click);
            this.tsb_tank.Click += new System.EventHandler(this.LaunchCommand_Click);
            this.tsb_pipe.Click += new System.EventHandler(this.LaunchCommand_Click);
            this.tsb_valv.Click += new System.EventHandler(this.LaunchCommand_Click);
            this.tsb_pump.Click += new System.EventHandler(this.LaunchCommand_Click);
            this.tsb_edit.Click += new System.EventHandler(this.LaunchCommand_Click);
            this.b_calc.Click += new EventHandler(Calc_Click);
            // MouseDown is used here instead of Click because the handler needs the pointer
            // location to place the menu.
            this.b_pzz.MouseDown += new MouseEventHandler(Pzz_Click);
            this.tsmi_arporet.Click += new EventHandler(this.LaunchCommand_Click);
            this.tsmi_geporet.Click += new System.EventHandler(this.LaunchCommand_Click);
            this.tsmi_pzzmod.Click += new System.EventHandler(this.LaunchCommand_Click);
            pGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(pGrid_PropertyValue_Changed);
        }

        /// <summary>
        /// Only the left button opens the menu at the click point; e.Location is relative to the
        /// button and is converted to screen coordinates. Assigning ContextMenuStrip also makes the
        /// same menu available on a later right click.
        /// </summary>
        private void Pzz_Click(object sender,  MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                b_pzz.ContextMenuStrip = cms_pzz;
                cms_pzz.Show(b_pzz.PointToScreen(e.Location));
            }
        }


        private void Element_Paint(Object sender, PaintEventArgs e)
        {
            if (sender is UserControl)
            {
                (sender as UserControl).BackColor = CDPaletteCommand.BgColor;
            }
        }

        /// <summary>
        /// Does nothing until the project is initialized. It then moves the pointer right by the
        /// control width (300 px at the designer size) and queues a command string. Each newline
        /// acts as Enter, so "cdaddepa\n\ns\n" starts the command, gives an empty answer to its
        /// first prompt, then answers "s". The element-insertion buttons send nothing while rete is
        /// empty.
        /// </summary>
        private void LaunchCommand_Click(Object sender, EventArgs e)
        {
            if (!IsInit())
                return;

            Cursor.Position = new System.Drawing.Point(Cursor.Position.X + this.Width, Cursor.Position.Y);
            if (sender == this.tsb_getsioneReti)
            {
                // With a current network the first prompt is answered with "g"; without one the
                // command is only started.
                if (rete != "")
                    SendCommandLine("cdaddepa\ng\n");
                else
                    SendCommandLine("cdaddepa\n");
                this.CanUpdate = true;
            }
            else if (sender == this.tsb_resv && rete != "")
                SendCommandLine("cdaddepa\n\ns\n");
            else if (sender == this.tsb_tank && rete != "")
                SendCommandLine("cdaddepa\n\nt\n");
            else if (sender == this.tsb_junc && rete != "")
                SendCommandLine("cdaddepa\n\nn\n");
            else if (sender == this.tsb_pump && rete != "")
                SendCommandLine("cdaddepa\n\np\n");
            else if (sender == this.tsb_valv && rete != "")
                SendCommandLine("cdaddepa\n\nv\n");
            else if (sender == this.tsb_pipe && rete != "")
                SendCommandLine("cdaddepa\n\nr\n");
            else if (sender == this.tsb_edit)
                SendCommandLine("cdmodepa\n");
            else if (sender == this.b_Mat)
                SendCommandLine("cdmatepa\n");
            else if (sender == this.b_setmat)
                SendCommandLine("cdsetmat\n");
            else if (sender == this.b_pat)
                SendCommandLine("cdsetpat\n");
            else if (sender == this.b_settings)
                SendCommandLine("epacalc\n");
            else if (sender == this.b_view)
                SendCommandLine("netvis\n");
            else if (sender == this.b_piezo)
                SendCommandLine("epapiezo\n");
            else if (sender == this.b_3D)
                acq3D();
            else if (sender == this.b_table)
                SendCommandLine("epatables\n");
            else if (sender == this.tsmi_pzzmod)
                SendCommandLine("cdpzzpmod\n");
            else if (sender == this.tsmi_arporet)
                SendCommandLine("arporet\n");
            else if (sender == this.tsmi_geporet)
                SendCommandLine("geporet\n");
            else if (sender == this.b_scale)
                SendCommandLine("epascale\n");
            else if (sender == this.b_prof)
                SendCommandLine("cdepaprof\n");
            else if (sender == this.b_disprof)
                SendCommandLine("disprof\n");
            else if (sender == this.b_quotapro)
                SendCommandLine("quotapro\n");
            else if (sender == this.b_impinp)
            {
                SendCommandLine("impinp\n");
                this.CanUpdate = true;
            }
            else if (sender == this.b_imprpt)
                SendCommandLine("imprpt\n");
            else if (sender == this.b_expinp)
                SendCommandLine("expinp\n");
        }

        private void Close_Click(Object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// The calculation needs three things: an initialized project, a drawing saved to disk (its
        /// folder holds the files) and a current network. For a drawing folder\plan.dwg and network
        /// R1, the files are folder\R1.inp and folder\R1.rpt.
        /// </summary>
        private void Calc_Click(Object sender, EventArgs e)
        {
            if (!IsInit())
                return;
            if (!dwg.IsNamedDrawing)
            {
                System.Windows.Forms.MessageBox.Show("Salvare il disegno prima di effettuare il calcolo!");
                return;
            }

            if (rete == "")
            {
                MessageBox.Show(null, diz.TrMsg("Nessuna rete corrente impostata!"), "CIVIL Design");
                return;
            }
            String filedir = Path.GetDirectoryName(dwg.Name) + "\\";
            String filein = filedir + rete + ".inp";
            String fileout = filedir + rete + ".rpt";
            ScriviInp(filein, rete);
            // The existence of the input file stands in for the ignored return value of ScriviInp.
            if (File.Exists(filein))
            {
                FormCalcEpanet f = new FormCalcEpanet();
                // The dialog is shown only when Init returns nonzero, and the report is imported
                // only if the dialog run left an .rpt file behind.
                if (f.Init(filein, rete, diz) != 0)
                {
                    f.ShowDialog();
                    if (File.Exists(fileout))
                        ImportaRpt(fileout, rete);
                }
            }
            else
            {
                MessageBox.Show(null, diz.TrMsg("Impossibile scrivere il file di input!"), "CIVIL Design");
                return;
            }
        }

        /// <summary>
        /// The translated name is also the key that Close passes to RemovePalette.
        /// </summary>
        public string PaletteName
        {
            get
            {
                return diz.TrMsg("ACQUEDOTTI");
            }
        }

        public CDPaletteSet PaletteSet
        {
            get
            {
                return _parent;
            }

            // Each assignment subscribes the two document handlers again, so setting the same
            // parent twice makes each event fire its handler twice.
            set
            {
                _parent = value;
                _parent.DwgBecameCurrent += _parent_DwgBecameCurrent;
                _parent.DwgDestroyed += _parent_DwgDestroyed;
            }
        }

        private void _parent_StateChanged(object sender, PaletteSetStateEventArgs e)
        {
            if (_parent != null && _parent.Visible && e.NewState == StateEventIndex.Hide)
                Close();
        }

        /// <summary>
        /// Rebinds to the newly current document, shows the palette and reloads the network. dwg is
        /// assigned before the null check, so a null document leaves dwg null and the reload is
        /// skipped.
        /// </summary>
        private void _parent_DwgBecameCurrent(object sender, DocumentCollectionEventArgs e)
        {
            if (paletteRemoved)
                return;

            dwg = e.Document;

            if (dwg == null || dwg.Database == null)
                return;

            if (_parent != null)
            {
                _parent.Visible = true;
                LoadRete();
            }
        }
        /// <summary>
        /// The palette is hidden only when the destroyed document leaves no active document behind.
        /// </summary>
        private void _parent_DwgDestroyed(object sender, DocumentDestroyedEventArgs e)
        {
            if (_parent != null)
            {
                if (_parent.GetDwgManager().MdiActiveDocument == null)
                {
                    _parent.Visible = false;
                }
            }
        }

        /// <summary>
        /// Without a parent nothing happens and paletteRemoved stays false, so document switches
        /// keep reloading.
        /// </summary>
        public void Close()
        {
            if (_parent != null)
            {
                _parent.RemovePalette(PaletteName);
                paletteRemoved = true;
            }
        }

        private bool IsInit()
        {
            return CDProjectManager.IsCDInizializzato();
        }

        /// <summary>
        /// Commands are queued asynchronously with activation on and echo off, so they run after
        /// this handler returns, not inside it.
        /// </summary>
        private void SendCommandLine(string msg)
        {
            if (dwg != null)
                dwg.SendStringToExecute(msg, true, false, false);
        }

        private void SetTooltips()
        {
            tsb_junc.ToolTipText = diz.TrMsg("Aggiungi nodo");
            tsb_resv.ToolTipText = diz.TrMsg("Aggiungi serbatoio");
            tsb_tank.ToolTipText = diz.TrMsg("Aggiungi piezometro");
            tsb_pipe.ToolTipText = diz.TrMsg("Aggiungi condotta");
            tsb_valv.ToolTipText = diz.TrMsg("Aggiungi valvola");
            tsb_pump.ToolTipText = diz.TrMsg("Aggiungi pompa");
            tsb_edit.ToolTipText = diz.TrMsg("Edita elemento rete");
            tt.SetToolTip(b_Mat, diz.TrMsg("Gestione materiali"));
            tt.SetToolTip(b_setmat, diz.TrMsg("Assegna materiale"));
            tt.SetToolTip(b_pat, diz.TrMsg("Gestione Patterns e Curve"));
            tt.SetToolTip(b_3D, diz.TrMsg("Disegna linea dei carichi 3D"));
            tt.SetToolTip(b_table, diz.TrMsg("Disegna tabelle"));
            tt.SetToolTip(b_pzz, diz.TrMsg("Pozzetti profilo/modello"));
            tt.SetToolTip(b_scale, diz.TrMsg("Scala tabelle/simboli"));
            tt.SetToolTip(b_prof, diz.TrMsg("Estrai profilo"));
            tt.SetToolTip(b_disprof, diz.TrMsg("Impagina profilo"));
            tt.SetToolTip(b_quotapro, diz.TrMsg("Quota profilo"));
            tt.SetToolTip(b_impinp, diz.TrMsg("Importa INP di Epanet"));
            tt.SetToolTip(b_imprpt, diz.TrMsg("Importa RPT di Epanet"));
            tt.SetToolTip(b_expinp, diz.TrMsg("Esporta INP per Epanet"));
        }

        /// <summary>
        /// Builds a fresh AcqManager, asks CadManager for the network stored in the drawing using
        /// its settings, and updates the label. Materials and patterns/curves are loaded only when
        /// a network exists, and the optional zoom sends the global "_zoom" command with "_e" as
        /// its answer.
        /// </summary>
        public void LoadRete(bool zoom = false)
        {
            acq = new AcqManager();
            rete = CadManager.GetReteAcq(acq.Settings);
            acq.NomeRete = rete;
            l_rete.Text = (rete == "") ? diz.TrMsg("Rete corrente:  -") : diz.TrMsg("Rete corrente:  ") + rete;
            if (rete != "")
            {
                acq.LeggiMateriali();
                acq.LoadPatternsAndCurves();
                if (zoom)
                    SendCommandLine("_zoom\n_e\n");
            }
        }

        /// <summary>
        /// The network name returned here is discarded, so rete, acq.NomeRete and the label stay
        /// unchanged; nothing happens before the first LoadRete.
        /// </summary>
        public void ReloadSettings()
        {
            if (acq != null)
                CadManager.GetReteAcq(acq.Settings);
        }

        /// <summary>
        /// Clearing currentId together with the grid keeps edits from reaching an entity that is no
        /// longer shown.
        /// </summary>
        public void ManageReset()
        {
            pGrid.SelectedObject = null;
            currentId = null;
            pGrid.Refresh();
        }
        /// <summary>
        /// A null id is ignored, leaving the current grid contents in place.
        /// </summary>
        public void ManageSelect(int elementType, IEntityIDMgd id)
        {
            if (id is null) return;

            SetPropertyGrid(elementType, id);
        }

        /// <summary>
        /// Accepts the entity only when its layer name contains the network name as a substring;
        /// for example, network "R1" also accepts a layer named "R10_PIPE".
        /// </summary>
        private void SetPropertyGrid(int elType, IEntityIDMgd id)
        {
            if (rete == "")
                return;
            String layer = "";
            id.GetLayer(ref layer);
            if (!layer.Contains(rete))
            {
                MessageBox.Show(null, diz.TrMsg("L'oggetto non appartiene alla rete selezionata!"), "CIVIL Design");
                return;
            }
            // The grid is cleared only after the layer check, so a rejected object leaves the
            // previous properties on screen, and the element they belong to stays the current one.
            currentId = id;
            pGrid.Item.Clear();
            pGrid.ShowCustomProperties = true;
            pGrid.PropertySort = PropertySort.Categorized;

            // Each supported type creates an empty object of the matching concrete class, fills it
            // from the entity, builds the grid items from it and keeps it in Tag for the edit
            // handler. Any other type leaves the grid empty.
            var type = CadManager.GetEpanetElementType(id);
            if (type == CadManager.EPANET_TYPE.JUNC)
            {
                EpanetNode junc = new EpaJunc();
                CadManager.GetEpanetNode(id, ref junc);
                acq.GetEpanetNodePropertyCollection(pGrid.Item, junc, diz);
                pGrid.Tag = junc;
            }
            else if (type == CadManager.EPANET_TYPE.RESV)
            {
                EpanetNode resv = new EpaResv();
                CadManager.GetEpanetNode(id, ref resv);
                acq.GetEpanetNodePropertyCollection(pGrid.Item, resv, diz);
                pGrid.Tag = resv;
            }
            else if (type == CadManager.EPANET_TYPE.TANK)
            {
                EpanetNode tank = new EpaTank();
                CadManager.GetEpanetNode(id, ref tank);
                acq.GetEpanetNodePropertyCollection(pGrid.Item, tank, diz);
                pGrid.Tag = tank;
            }
            else if (type == CadManager.EPANET_TYPE.PIPE)
            {
                EpanetLink pipe = new EpaPipe();
                CadManager.GetEpanetLink(id, ref pipe);
                acq.GetEpanetLinkPropertyCollection(pGrid.Item, pipe, diz);
                pGrid.Tag = pipe;
            }
            else if (type == CadManager.EPANET_TYPE.VALV)
            {
                EpanetLink valv = new EpaValv();
                CadManager.GetEpanetLink(id, ref valv);
                acq.GetEpanetLinkPropertyCollection(pGrid.Item, valv, diz);
                pGrid.Tag = valv;
            }
            else if (type == CadManager.EPANET_TYPE.PUMP)
            {
                EpanetLink pump = new EpaPump();
                CadManager.GetEpanetLink(id, ref pump);
                acq.GetEpanetLinkPropertyCollection(pGrid.Item, pump, diz);
                pGrid.Tag = pump;
            }
            pGrid.Refresh();
        }

        /// <summary>
        /// Only custom grid items are handled. An item's Tag selects which property is written
        /// back, and a missing Tag becomes NONE. A rename to a name that already exists in the
        /// network restores the old value and writes nothing.
        /// </summary>
        private void pGrid_PropertyValue_Changed(object sender, PropertyValueChangedEventArgs e)
        {
            if (pGrid.Tag is null)
                return;
            var customDescriptor = e.ChangedItem.PropertyDescriptor as CustomProperty.CustomPropertyDescriptor;
            if (customDescriptor is null)
                return;
            var item = (CustomProperty)customDescriptor.CustomProperty;

            if (pGrid.Tag is EpanetNode)
            {
                EpanetNode.PROPERTY_TAG tag = EpanetNode.PROPERTY_TAG.NONE;
                if (item.Tag is not null)
                {
                    tag = (EpanetNode.PROPERTY_TAG)item.Tag;
                }
                EpanetNode node = (EpanetNode)pGrid.Tag;
                if (tag == EpanetNode.PROPERTY_TAG.NOME && acq.FindNode(item.Value as string))
                {
                    item.Value = e.OldValue;
                    pGrid.Refresh();
                    return;
                }
                CadManager.SetEpanetNode(currentId, node, tag);
            }
            else if (pGrid.Tag is EpanetLink)
            {
                EpanetLink.PROPERTY_TAG tag = EpanetLink.PROPERTY_TAG.NONE;
                if (item.Tag is not null)
                {
                    tag = (EpanetLink.PROPERTY_TAG)item.Tag;
                }
                EpanetLink link = (EpanetLink)pGrid.Tag;
                // SetEpanetLink receives the old name so the stored link can be found. For a
                // rename this is the previous grid value; for any other property it is the link's
                // Nome.
                string oldName = link.Nome;
                if (tag == EpanetLink.PROPERTY_TAG.NOME)
                {
                    if (acq.FindLink(item.Value as string))
                    {
                        item.Value = e.OldValue;
                        pGrid.Refresh();
                        return;
                    }
                    else
                        oldName = e.OldValue as string;
                }
                else if (tag == EpanetLink.PROPERTY_TAG.MATERIALE && acq.Settings.FormulaLoss == "D-W")
                {
                    string? mat = item.Value as string;
                    if (mat != "")
                    {
                        var mmat = acq.Materiali.FirstOrDefault(t => t.Nome == mat);
                        if (mmat is not null)
                        {
                            ((EpaPipe)link).Scab = mmat.Scab_mm;
                        }
                    }
                }
                CadManager.SetEpanetLink(currentId, link, tag, oldName, rete);
            }

            pGrid.Refresh();
        }

        /// <summary>
        /// Runs only if the dialog returns OK. The current document is locked for the native 3D
        /// drawing call and unlocked afterwards, and the network name comes from the last LoadRete.
        /// </summary>
        private void acq3D()
        {
            FormAcq3D acq3d = new FormAcq3D(diz);
            if (acq3d.ShowDialog() == DialogResult.OK)
            {
                CADFactory.GetGeneralUtils().LockCurDoc(true);
                Creat3DAcq(acq.NomeRete, acq3d.GetResolveInterfere(), acq3d.GetX(), acq3d.GetY(), acq3d.GetH(), acq3d.Getsp(), 1);
                CADFactory.GetGeneralUtils().LockCurDoc(false);
            }
        }
    }
}
