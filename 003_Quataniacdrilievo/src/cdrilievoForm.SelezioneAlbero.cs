/*
 * Reacts to a selection in the survey tree by deciding what the grid, the dictionary panel, the
 * tab caption and the operations menu show. Climbing from the selected node to its root picks the
 * current survey from `rilievi`. The node's text then chooses a branch: the root shows general
 * data, a category node binds that category's table, and a child of a category binds the sub-table
 * of the matching member. Every selection first hides all operation buttons, so each branch turns
 * on only the ones it needs. A separate menu handler asks for a report type and builds the report
 * from the same current survey.
 */
using System;
using System.Windows.Forms;
using CDTOPOGRAFIA_MGD;
using Quatania.CADFactoryMgd;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;

namespace Quatania.cdrilievo
{
    public partial class cdrilievoForm : Form
    {
        /// <summary>
        /// Static field, so the path is computed once, from the CD path returned at first use of
        /// the class; later changes to that path are not picked up.
        /// </summary>
        private static string pathNewTemSurvey = CADFactory.GetGeneralUtils().GetCDPath() +
                                                 "NewTemp_CD_Survey.lll";

        /// <summary>
        /// Works in three stages: reset the operation buttons, pick the current survey from the
        /// root ancestor, then dispatch on the node. Category names are compared before the
        /// `e.Node.Parent != null` branch, so a child whose text equals a category name is handled
        /// as that category.
        /// </summary>
        private void treeViewRilievi_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Runs before any branch, so buttons shown for an earlier selection do not stay
            // visible after switching nodes.
            setPulsantiOperazioniNotVisible();
            // Brings the first tab to the front; several branches repeat this after binding their
            // data.
            tabControl1.SelectedIndex = 0;
            TreeNode n = e.Node;
            // Empty-bodied loop that only climbs parents until it reaches a level-0 node. For a
            // reading under a station, it goes from level 1 to level 0.
            for (; n != null && n.Level != 0; n = n.Parent)
            {
            }
            // The root's position among the tree's top-level nodes is used as the index into
            // `rilievi`. The roots must therefore be in the same order as that list.
            rilievo_corrente = rilievi[n.Index];
            toolStripCalcolo.Enabled = true;
            textBoxMessaggi.Visible = false;
            if (e.Node != null)
            {
                if (e.Node.Level == 0)
                {
                    // The root node has no table, so the grid is bound to null and the survey's
                    // general data (`impGen`) fills the dictionary panel instead.
                    this.setGridControl(null, 7006, "");
                    this.dictionaryTreeData.setDictionaryData(rilievo_corrente.impGen, 7006);
                    this.dictionaryTreeData.Visible = true;
                    this.labelDictionary.Visible = true;
                    this.labelDictionary.Text = _diz1.TrMsg("Dati generali del rilievo");
                    // Pushes the selected survey's parameters into the form.
                    setParametriRilievo(rilievo_corrente);
                }
                else if (e.Node.Text == ElementiRilievo.stazioni)
                {
                    // Category nodes bind the category's whole table to the grid and hide the
                    // dictionary panel, since no single member is selected.
                    this.setGridControl(rilievo_corrente.tableStazioni, 7006, ElementiRilievo.stazioni);
                    this.dictionaryTreeData.Visible = false;
                    this.labelDictionary.Visible = false;
                    this.TabLetture.Text = ElementiRilievo.stazioni;
                }
                else if (e.Node.Text == ElementiRilievo.stazioniGPS)
                {
                    // The GPS stations category is one of the categories that enable the
                    // operations drop-down, exposing the GPS-specific entries (removing empty
                    // stations, grouping stations with the same name).
                    this.setGridControl(rilievo_corrente.tableStazioniGPS, 7006, ElementiRilievo.stazioniGPS);
                    toolStripDropDownButtonOperazioni.Enabled = true;
                    eliminaStazioniGPSVuote.Visible = true;
                    raggruppaStazioniConStessoNome.Visible = true;
                    GpsStazioniELettureToolStripMenuItem.Visible = true;
                    this.dictionaryTreeData.Visible = false;
                    this.labelDictionary.Visible = false;
                    this.TabLetture.Text = ElementiRilievo.stazioniGPS;
                }
                else if (e.Node.Text == ElementiRilievo.allineamenti)
                {
                    this.setGridControl(rilievo_corrente.tableAllineamenti, 7006, ElementiRilievo.allineamenti);
                    this.dictionaryTreeData.Visible = false;
                    this.labelDictionary.Visible = false;
                    this.TabLetture.Text = ElementiRilievo.allineamenti;
                }
                else if (e.Node.Text == ElementiRilievo.contorni)
                {
                    this.setGridControl(rilievo_corrente.tableContorni, 7006, ElementiRilievo.contorni);
                    this.dictionaryTreeData.Visible = false;
                    this.labelDictionary.Visible = false;
                    this.TabLetture.Text = ElementiRilievo.contorni;
                }
                else if (e.Node.Text == ElementiRilievo.linee)
                {
                    this.setGridControl(rilievo_corrente.tableLinee, 7006, ElementiRilievo.linee);
                    this.dictionaryTreeData.Visible = false;
                    this.labelDictionary.Visible = false;
                    this.TabLetture.Text = ElementiRilievo.linee;
                }
                else if (e.Node.Text == ElementiRilievo.puntiNoti)
                {
                    // Known points enable their own tools, and also the entry that adds known
                    // points from a Pregeo source.
                    this.setGridControl(rilievo_corrente.tablePuntiNoti, 7006, ElementiRilievo.puntiNoti);
                    toolStripDropDownButtonOperazioni.Enabled = true;
                    toolStripButtonTAF.Visible = true;
                    toolStripButtonMutueDistanze.Visible = true;
                    toolStripButtonAddPNDis.Visible = true;
                    aggiungiPuntiNotiDaPregeoToolStripMenuItem.Visible = true;
                    this.dictionaryTreeData.Visible = false;
                    this.labelDictionary.Visible = false;
                    this.TabLetture.Text = ElementiRilievo.puntiNoti;
                }
                else if (e.Node.Text == ElementiRilievo.coordinate)
                {
                    // mostro i menu delle coordinate
                    toolStripDropDownButtonOperazioni.Enabled = true;
                    // The coordinates branch exposes the tools that work on the point table:
                    // booklet generation, roto-translation, the two projections, point sorting.
                    generaLibretto.Visible = true;
                    rototraslazione.Visible = true;
                    proiezioneDal.Visible = true;
                    proiezioneNel.Visible = true;
                    toolStripButtonAddPDis.Visible = true;
                    ordinaPuntiToolStripMenuItem.Visible = true;
                    this.setGridControl(rilievo_corrente.tablePunti, 7006, ElementiRilievo.coordinate);
                    this.dictionaryTreeData.Visible = false;
                    this.labelDictionary.Visible = false;
                    this.TabLetture.Text = ElementiRilievo.coordinate;
                    // messaggi di errore sulle coordinate
                    labelDictionary.Visible = true;
                    // The label was hidden a few lines above and is shown again here as the
                    // caption of the warnings box. The box is cleared so that messages from an
                    // earlier selection do not remain.
                    labelDictionary.Text = _diz1.TrMsg("Avvertimenti...");
                    textBoxMessaggi.Clear();
                    textBoxMessaggi.Visible = true;
                }
                else if (e.Node.Text == ElementiRilievo.poligonali)
                {
                    this.setGridControl(rilievo_corrente.tablePoligonali, 7006, ElementiRilievo.poligonali);
                    this.dictionaryTreeData.Visible = false;
                    this.labelDictionary.Visible = false;
                    this.TabLetture.Text = ElementiRilievo.poligonali;
                }
                else if (e.Node.Text == ElementiRilievo.livellazione)
                {
                    // Levelling is the only category that also shows the dictionary panel. The
                    // grid holds the levelling table, while the panel edits the calculation
                    // parameters (`parCalc`) with argument 26081 instead of the survey's general
                    // data.
                    this.setGridControl(rilievo_corrente.tableLivellazioni, 7006, ElementiRilievo.livellazione);
                    this.dictionaryTreeData.Visible = true; // includo anche la descrizione dei campi
                    this.labelDictionary.Visible = true;
                    this.labelDictionary.Text = _diz1.TrMsg("Tolleranze di calcolo livellazione");
                    this.toolStripDropDownButtonOperazioni.Enabled = true;
                    this.ricalcoladaquoteassegnate.Visible = true;
                    tabControl1.SelectedIndex = 0;
                    this.dictionaryTreeData.setDictionaryData(rilievo_corrente.parCalc, 26081);
                    this.TabLetture.Text = ElementiRilievo.livellazione;
                }
                else if (e.Node.Parent != null)
                {
                    // Cleared on every child selection. Only the GPS station branch below sets it
                    // again, so it stays null while another kind of child is selected.
                    rilievo_corrente.stazioneGPSCorrente = null;
                    // `i` tracks the position reached while enumerating the group and is compared
                    // with the node's index among its siblings. Child nodes must be in the same
                    // order as the group's members. For example, the third station node (Index 2)
                    // selects the third member. The loop does not stop at the match, so the whole
                    // group is always enumerated.
                    int i = 0;
                    if (e.Node.Parent.Text == ElementiRilievo.stazioni)
                    {
                        foreach (IGroupMember memb in rilievo_corrente.tableStazioni)
                        {
                            if (i == e.Node.Index)
                            {
                                // The selected station becomes the current station on
                                // `rilievo_corrente`. Its readings table is stored there as well
                                // as bound to the grid.
                                rilievo_corrente.stazioneCorrente = memb.getContenuto() as ITO_Stazione;
                                rilievo_corrente.tableLetture = rilievo_corrente.stazioneCorrente.getLetture();
                                this.setGridControl(rilievo_corrente.tableLetture, 7006,
                                    ElementiRilievo.stazioniLetture);
                                this.dictionaryTreeData.Visible = true;
                                this.labelDictionary.Visible = true;
                                this.labelDictionary.Text = _diz1.TrMsg("Dati stazione");
                                this.dictionaryTreeData.setDictionaryData(rilievo_corrente.stazioneCorrente, 7006);
                                tabControl1.SelectedIndex = 0;
                            }
                            i++;
                        }
                        // Set after the loop, so the caption changes even when no member matched
                        // the index.
                        this.TabLetture.Text = _diz1.TrMsg("Letture");
                    }
                    else if (e.Node.Parent.Text == ElementiRilievo.stazioniGPS)
                    {
                        foreach (IGroupMember memb in rilievo_corrente.tableStazioniGPS)
                        {
                            if (i == e.Node.Index)
                            {
                                // Same index matching as for stations, but over the GPS stations.
                                // This is the only place in this method that sets
                                // `stazioneGPSCorrente` after it was cleared.
                                rilievo_corrente.stazioneGPSCorrente = memb.getContenuto() as ITO_StazioneGps;
                                rilievo_corrente.tableLettureGPS = rilievo_corrente.stazioneGPSCorrente.getLettureGps();
                                this.setGridControl(rilievo_corrente.tableLettureGPS, 7006,
                                    ElementiRilievo.stazioniGPSLetture);
                                toolStripDropDownButtonOperazioni.Enabled = true;
                                // Selecting a GPS station also enables the actions that add GPS
                                // readings from the point archive or from geographic coordinates.
                                aggiungiLetturaDaArchivioPuntiGPSToolStripMenuItem.Visible = true;
                                aggiungiLettureDaCoordinateGeograficheToolStripMenuItem.Visible = true;

                                this.dictionaryTreeData.Visible = true;
                                this.labelDictionary.Visible = true;
                                this.labelDictionary.Text = _diz1.TrMsg("Dati stazione GPS");
                                this.dictionaryTreeData.setDictionaryData(rilievo_corrente.stazioneGPSCorrente, 7006);
                                tabControl1.SelectedIndex = 0;
                            }
                            i++;
                            // Unlike the other branches, this runs inside the loop, once per
                            // member. With an empty GPS group the tab caption keeps its previous
                            // text.
                            this.TabLetture.Text = _diz1.TrMsg("Letture Gps");
                        }
                    }
                    else if (e.Node.Parent.Text == ElementiRilievo.allineamenti)
                    {
                        foreach (IGroupMember memb in rilievo_corrente.tableAllineamenti)
                        {
                            if (i == e.Node.Index)
                            {
                                ITO_Allineamento ally = memb.getContenuto() as ITO_Allineamento;
                                // An alignment's squares are stored on `rilievo_corrente` and
                                // shown in the grid. The alignment itself goes into the dictionary
                                // panel.
                                rilievo_corrente.tableSquadri = ally.getSquadri();
                                this.setGridControl(rilievo_corrente.tableSquadri, 7006,
                                    ElementiRilievo.allineamentiLetture);
                                this.dictionaryTreeData.Visible = true;
                                this.labelDictionary.Visible = true;
                                this.labelDictionary.Text = _diz1.TrMsg("Dati allineamento");
                                this.dictionaryTreeData.setDictionaryData(ally, 7006);
                                tabControl1.SelectedIndex = 0;
                            }
                            i++;
                        }
                        this.TabLetture.Text = _diz1.TrMsg("Squadri");
                    }
                    else if (e.Node.Parent.Text == ElementiRilievo.linee)
                    {
                        foreach (IGroupMember memb in rilievo_corrente.tableLinee)
                        {
                            if (i == e.Node.Index)
                            {
                                ITO_Linea te = memb.getContenuto() as ITO_Linea;
                                rilievo_corrente.tableLineeDT = te.getVertici_linea();
                                // Lines pass 27010 to `setGridControl`, and contours below pass
                                // 27001, where the other branches pass 7006.
                                this.setGridControl(rilievo_corrente.tableLineeDT, 27010, ElementiRilievo.lineeLetture);
                                this.dictionaryTreeData.Visible = true;
                                this.labelDictionary.Visible = true;
                                this.labelDictionary.Text = _diz1.TrMsg("Dati linea");
                                this.dictionaryTreeData.setDictionaryData(te, 7006);
                                tabControl1.SelectedIndex = 0;
                            }
                            i++;
                        }
                        this.TabLetture.Text = _diz1.TrMsg("Linee");
                    }
                    else if (e.Node.Parent.Text == ElementiRilievo.poligonali)
                    {
                        foreach (IGroupMember memb in rilievo_corrente.tablePoligonali)
                        {
                            if (i == e.Node.Index)
                            {
                                ITO_Poligonale te = memb.getContenuto() as ITO_Poligonale;
                                rilievo_corrente.tablePoligonaliDT = te.getVertici_poligonale();
                                // A traverse is not shown in the generic grid. The grid and its
                                // toolbar are hidden, and the dedicated `poligonaliLettureControl`
                                // is shown in their place.
                                this.gridControl.Visible = false;
                                this.toolStripTab.Visible = false;
                                // A fresh `DatoMgd` is filled by `getDato` with data type 25090 of
                                // the traverse. Its string is handed to the traverse control
                                // together with the survey and the vertex table.
                                DatoMgd ds = new DatoMgd();
                                te.getDato(25090, ds);
                                poligonaliLettureControl.setPoligonale(rilievo_corrente.rilievo,
                                    rilievo_corrente.tablePoligonaliDT, ds.stringa);

                                poligonaliLettureControl.Visible = true;

                                this.dictionaryTreeData.Visible = true;
                                this.labelDictionary.Visible = true;
                                this.labelDictionary.Text = _diz1.TrMsg("Dati poligonale");
                                this.dictionaryTreeData.setDictionaryData(te, 7006);
                                tabControl1.SelectedIndex = 0;
                            }
                            i++;
                        }
                        this.TabLetture.Text = _diz1.TrMsg("Poligonali");
                    }
                    else if (e.Node.Parent.Text == ElementiRilievo.contorni)
                    {
                        foreach (IGroupMember memb in rilievo_corrente.tableContorni)
                        {
                            if (i == e.Node.Index)
                            {
                                ITO_Contorno te = memb.getContenuto() as ITO_Contorno;
                                // Contours follow the same pattern as lines: the vertex table is
                                // stored on `rilievo_corrente`, bound to the grid, and the contour
                                // goes into the dictionary panel.
                                rilievo_corrente.tableContorniDT = te.getVertici_contorno();
                                this.setGridControl(rilievo_corrente.tableContorniDT, 27001,
                                    ElementiRilievo.contorniLetture);
                                this.dictionaryTreeData.Visible = true;
                                this.labelDictionary.Visible = true;
                                this.labelDictionary.Text = _diz1.TrMsg("Dati contorno");
                                this.dictionaryTreeData.setDictionaryData(te, 7006);
                                tabControl1.SelectedIndex = 0;
                            }
                            i++;
                        }
                        this.TabLetture.Text = _diz1.TrMsg("Contorni");
                    }
                }
            }
        }
        /// <summary>
        /// Builds a report for the current survey. The survey's name (DYN_RILIEVO_NOME) is used in the
        /// dialog title and in the error message.
        /// </summary>
        void reportToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            DatoMgd da=new DatoMgd();
            rilievo_corrente.rilievo.getDato((int)TO_Tipi_DatiWindow.DYN_RILIEVO_NOME, da);
            FormReport frReport = new FormReport();
            frReport.Text = _diz1.TrMsg("Report del rilievo ") + da.stringa;
            // The elaboration state and `Inizializza` are applied before the dialog is shown.
            frReport.IsElaborato = rilievo_corrente.isElaborato();
            frReport.Inizializza();
            // Nothing happens on Cancel. On OK the report chosen in the dialog receives the whole
            // current survey. If the dialog gives no report, the survey-named error message is
            // shown instead.
            if (frReport.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (frReport.Report != null)
                {
                    frReport.Report.CreaReport(rilievo_corrente);
                }
                else
                {
                    MessageBox.Show(_diz1.TrMsg("Impossibile creare il report del rilievo ") + da.stringa);
                }
            }
        }
        /// <summary>
        /// Delegate type for a callback that takes a single integer value.
        /// </summary>
        private delegate void ValueBar(int value);
    }
}
