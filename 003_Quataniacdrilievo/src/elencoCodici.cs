/*
 * Dialog for editing the list of codes held by the global tables. `addGridControl` must run first:
 * it stores the tables, takes their code group, binds the group to a grid and places that grid in
 * the upper panel. The Apri button reloads the list from a .tbs file and rebinds the grid. Salva
 * writes the list to a .tbs file. Nuovo removes every record shown and rebinds. A grid cell button
 * on the symbol field opens a symbol picker and writes the chosen image path into that record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CDTOPOGRAFIA_MGD;
using Quatania.CADFactoryMgd;
using Quatania.CDFoundationMix.Group;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;

namespace Quatania.cdrilievo
{
    public partial class elencoCodici : Form
    {
        /// <summary>
        /// Created in the constructor but added to the form only by `addGridControl`, so the dialog
        /// shows no grid until that call.
        /// </summary>
        private CDGridControl gridControl;
        private ITO_TabelleGlobali tabelleGlobali;
        private IGroup codici_group;
        private int command;
        /// <summary>
        /// Translator for the dialog's texts, taken from the dictionary registered for
        /// "cdrilievo.dll".
        /// </summary>
        private IDizionarioMgd _diz1 = IDizionarioFactoryMgd.getFactory().getDizionario("cdrilievo.dll");
        public elencoCodici()
        {
            InitializeComponent();
            traduciStringhe();
            gridControl = new CDGridControl();
            gridControl.Dock = DockStyle.Fill;
        }

        private void traduciStringhe()
        {
            buttonApri.Text = _diz1.TrMsg("Apri");
            buttonNuovo.Text = _diz1.TrMsg("Nuovo");
            buttonSalva.Text = _diz1.TrMsg("Salva");
            this.Text = _diz1.TrMsg("Elenco Codici");
        }
        public ITO_TabelleGlobali TabelleGlobali
        {
            get { return tabelleGlobali; }
        }

        public CDGridControl GridControl
        {
            get { return gridControl; }
        }

        public Button ButtonSalva
        {
            get { return buttonSalva; }
        }

        public Button ButtonApri
        {
            get { return buttonApri; }
        }

        internal void addGridControl(ITO_TabelleGlobali _tabelleGlobali, int _command)
        {
            tabelleGlobali = _tabelleGlobali;
            command = _command;
            // Keeps this group reference: Nuovo later removes records from this same group, and
            // Apri replaces it.
            codici_group = tabelleGlobali.getListaCodici();
            gridControl.CurrentPath = CADFactory.GetGeneralUtils().GetCDPath();
            gridControl.setDatiTable(codici_group, _command);
            // Each call adds another subscription to the grid's button event.
            gridControl.CDButtonClick += gridControl_CDButtonClick;
            splitContainer1.Panel1.Controls.Add(gridControl);
        }

        private void gridControl_CDButtonClick(object sender, DatiTableEventArgs e)
        {
            //nel caso ci sia il codice simbolo
            if (e.Dato.tipo == 26094)
            {
                FormSimboli frmSimb = new FormSimboli();
                if(frmSimb.ShowDialog()==DialogResult.OK)
                {
                    DatoMgd dst=new DatoMgd();
                    dst.tipo = e.Dato.tipo;
                    // Stores a relative image path built from the chosen symbol name. For example,
                    // "albero" becomes "Resources\Symbols\albero.png".
                    dst.stringa ="Resources\\Symbols\\" + frmSimb.TextSimbolo + ".png";
                    e.Record.setDato(dst);
                    // Refreshes the grid rows so the new symbol path shows up in the edited
                    // record.
                    gridControl.aggiornaRighe(true, 9999);
                }
            }
        }
        private void buttonApri_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "File TBS (*.tbs)|*.tbs";
            dlg.RestoreDirectory = true;
            string path = CADFactory.GetGeneralUtils().GetCDPath();
            dlg.InitialDirectory = path;

            if (dlg.ShowDialog() == DialogResult.OK)
	        {
            	// Compared in lower case, so "CODICI.TBS" is also accepted. Any other extension
            	// typed in the dialog is ignored silently.
            	if (Path.GetExtension(dlg.FileName).ToLower() == ".tbs")
	            {
		            tabelleGlobali.LeggiListaCodici(dlg.FileName);
                    // After reading, the group is fetched again from the tables and rebound, so
                    // the grid shows the list just loaded.
                    codici_group = tabelleGlobali.getListaCodici();
                    gridControl.setDatiTable(codici_group, command);
	            }
	        }
        }

        private void buttonSalva_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "File TBS (*.tbs)|*.tbs";
            dlg.RestoreDirectory = true;
            string path = CADFactory.GetGeneralUtils().GetCDPath();
            dlg.InitialDirectory = path;

            if (dlg.ShowDialog() != DialogResult.OK)
	        {
	            // Cancelling the dialog returns without writing anything.
	            return;
	        }
            tabelleGlobali.ScriviListaCodici(dlg.FileName);
        }

        private void buttonNuovo_Click(object sender, EventArgs e)
        {
            // Walks backwards from `Count - 2`, so the last grid row is never read. For example,
            // with 5 rows, rows 3, 2, 1 and 0 are removed. Each row's record is taken from its
            // "record" cell and removed from the group. The grid is only rebound afterwards, so
            // row indices stay valid during the loop.
            for (int i = gridControl.DataGridView1.Rows.Count - 2; i >= 0; i--)
            {
                codici_group.Remove((IDatiRecord)gridControl.DataGridView1["record", i].Value);
            }
            gridControl.setDatiTable(codici_group, command);
        }
    }
}
