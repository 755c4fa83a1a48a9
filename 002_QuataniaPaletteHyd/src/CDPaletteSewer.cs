using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDPalette;
using SwmmEngine;

namespace Quatania.PaletteHyd
{
    /// <summary>
    /// The sewer palette: the current sewer network (CAD symbol CDRETESEW), the simulation state
    /// and the insert, calculation and management panels. The network's curves, transects, time
    /// series, rain gages and outlets are cached here for the panels, which clear them when the
    /// commands that change them are sent.
    /// </summary>
    public class CDPaletteSewer : UserControl, ICDPaletteSet
    {
        private Document dwg;
        private CDPaletteSet _parent;
        private TranslationManager diz;
        private IEntityIDMgd currentId;
        private bool paletteRemoved = false;
        private string rete = "";
        // SwmmData fields
        private List<Curve> curves = new List<Curve>();
        private List<CurveTransects> transects = new List<CurveTransects>();
        private List<TimeSerie> timeSeries = new List<TimeSerie>();
        private List<string> gages = new List<string>();
        private List<string> subc_outlets = new List<string>();

        private ToolStrip toolStripUp;
        private ToolStripButton tsb_close;
        private ToolStripLabel l_rete;
        private Label l_sim;
        private UC_AddSewer ucAdd;
        private UC_CalcSewer ucCalc;
        private UC_ManagerSewer ucManager;

        public CDPaletteSewer(TranslationManager _diz, Document _dwg)
        {
            diz = _diz;
            dwg = _dwg;
            InitializeComponent();
            TranslateForm.Translate(this.toolStripUp, diz);
            this.BackColor = CDPaletteCommand.BgColor;
            this.tsb_close.Click += (s, e) => Close();
            LoadReti();
            SetSimulationStatus(false);
        }

        public string PaletteName => diz.TrMsg("FOGNATURE");

        public CDPaletteSet PaletteSet
        {
            get { return _parent; }
            set
            {
                _parent = value;
                _parent.DwgBecameCurrent += _parent_DwgBecameCurrent;
                _parent.DwgDestroyed += _parent_DwgDestroyed;
            }
        }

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
                LoadReti();
            }
        }

        private void _parent_DwgDestroyed(object sender, DocumentDestroyedEventArgs e)
        {
            if (_parent != null && _parent.GetDwgManager().MdiActiveDocument == null)
                _parent.Visible = false;
        }

        public void Close()
        {
            if (_parent != null)
            {
                _parent.RemovePalette(PaletteName);
                paletteRemoved = true;
            }
        }

        /// <summary>Reads the current network again; the cached data of the previous one go.</summary>
        public void LoadReti()
        {
            var dati = new CADDatoArrayMgd();
            rete = CADFactory.GetGeneralUtils().GetSym("CDRETESEW", dati) != 0 && dati.GetCount() > 0 ? dati[0].GetStringa() : "";
            l_rete.Text = (rete == "") ? diz.TrMsg("Rete corrente:  -") : diz.TrMsg("Rete corrente:  ") + rete;
            curves.Clear();
            transects.Clear();
            timeSeries.Clear();
            gages.Clear();
            subc_outlets.Clear();
            currentId = null;
        }

        public void ManageReset()
        {
            currentId = null;
        }

        public void ManageSelect(int evento, IEntityIDMgd idmgd)
        {
            if (idmgd is null) return;
            currentId = idmgd;
        }

        public void SetSimulationStatus(bool simOk)
        {
            l_sim.Text = simOk ? diz.TrMsg("Simulazione aggiornata") : diz.TrMsg("Simulazione da eseguire");
            l_sim.ForeColor = simOk ? Color.LightGreen : Color.Orange;
        }

        private void InitializeComponent()
        {
            this.toolStripUp = new ToolStrip { BackColor = Color.LightBlue, GripStyle = ToolStripGripStyle.Hidden };
            this.tsb_close = new ToolStripButton { Alignment = ToolStripItemAlignment.Right, DisplayStyle = ToolStripItemDisplayStyle.Image, Image = Properties.Resources.close, Text = "Chiudi" };
            this.l_rete = new ToolStripLabel();
            this.toolStripUp.Items.AddRange(new ToolStripItem[] { this.tsb_close, this.l_rete });
            this.l_sim = new Label { Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleCenter };
            this.ucAdd = new UC_AddSewer(diz, dwg, curves, transects, timeSeries, gages, subc_outlets) { Dock = DockStyle.Top };
            this.ucCalc = new UC_CalcSewer(diz, dwg) { Dock = DockStyle.Top };
            this.ucManager = new UC_ManagerSewer(diz, dwg) { Dock = DockStyle.Top };
            this.AutoScroll = true;
            // Docked to the top in reverse order: the tool bar first, the management panel last.
            this.Controls.Add(this.ucManager);
            this.Controls.Add(this.ucCalc);
            this.Controls.Add(this.ucAdd);
            this.Controls.Add(this.l_sim);
            this.Controls.Add(this.toolStripUp);
            this.Name = "CDPaletteSewer";
            this.Size = new Size(320, 800);
        }
    }
}
