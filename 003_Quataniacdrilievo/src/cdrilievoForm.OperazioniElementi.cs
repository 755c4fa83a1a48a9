/*
 * Binds the form's data grid to whichever survey group is chosen and gives it a context menu whose
 * items depend on the element type. It also holds the handlers those menu items call: building a
 * station pair from a GPS reading, swapping vertex and station, adding GPS readings to the GPS
 * archive, moving baselines to another GPS station, and generating lines or contours from point
 * codes. The handlers work on rilievo_corrente and read the grid's hidden "record" column to reach
 * each row's group member. Several handlers share the SelectedRows collection, which
 * DataGridView1_SelectionChanged also toggles, so each handler clears it before gathering rows and
 * again after using them. The two code-based generation handlers run the same dialog loop and
 * differ only in the numeric key they pass, 26119 for lines and 26118 for contours.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Quatania.GenericForms;
using Quatania.CDFoundationMix.Group;
using System.Collections;
using Quatania.CDTranslatorMgd;
using Quatania.CDFoundationMix;
using Quatania.GenericDatoMgd;
using CDTOPOGRAFIA_MGD;

namespace Quatania.cdrilievo
{
    public partial class cdrilievoForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// With a non-null group it binds the grid with the given command, moves the record event
        /// subscriptions from the previously shown group to this one, rebuilds the context menu for
        /// the element type and enables the copy, paste and print items. With a null group it binds
        /// the grid with command 7006 and disables those items, but leaves the menu, the grid's
        /// visibility and the existing subscriptions on lastIGroup as they were.
        /// </summary>
        private void setGridControl(IGroup group, int command, string elemento)
        {
            if (group != null)
            {
                string title = group.getDescrizioneTable();
                gridControl.setDatiTable(group, command);
                // The previous group is unsubscribed so its record events no longer reach the
                // handlers. If the same group is shown twice, its handlers are removed here and
                // added again below, so each handler stays attached exactly once.
                if(lastIGroup != null)
                {
                    (lastIGroup as IGroup).RecordRemoved -= group_RecordRemoved;
                    (lastIGroup as IGroup).RecordChanged -= group_RecordChanged;
                    (lastIGroup as IGroup).RecordAdded -= group_RecordAdded;
                }

                // lastIGroup is the only reference kept to the subscribed group, so it must be
                // updated before subscribing, or the next call would detach handlers from the
                // wrong group.
                lastIGroup = (IGroup)group;
                group.RecordRemoved += group_RecordRemoved;
                group.RecordChanged += group_RecordChanged;
                group.RecordAdded += group_RecordAdded;

                // Menu items are removed first so that items from the previously shown element
                // type do not pile up. The branches below then add only the items for the matching
                // element.
                gridControl.rimuoviMenuItems();
                // elemento is compared with the ElementiRilievo strings, so a value that matches
                // none of them leaves the context menu empty.
                if (elemento == ElementiRilievo.stazioni)
                {
                    // Each element type has its own "variaSimbolo" handler, even though the menu
                    // key and caption are the same in every branch.
                    gridControl.aggiungiMenuItem("variaSimbolo", _diz1.TrMsg("Varia Punto"), "").Click += new EventHandler(variaSimboloStazioni_Click);
                    gridControl.aggiungiMenuItem("orientaLetture", _diz1.TrMsg("Orienta Letture"), "").Click += new EventHandler(orientaLettureStazioni_Click);
                }
                else if (elemento == ElementiRilievo.stazioniLetture)
                {
                    gridControl.aggiungiMenuItem("rinominaPunti", _diz1.TrMsg("Rinomina Punti"), "").Click += new EventHandler(rinominaPuntiStazioniLetture_Click);
                    gridControl.aggiungiMenuItem("accorpaDrittoRovescio", _diz1.TrMsg("Accorpa Diritto e Rovescio Consecutivi"), "").Click += new EventHandler(accorpaDrittoRovescio_Click);
                    gridControl.aggiungiMenuItem("variaSimbolo", _diz1.TrMsg("Varia Punto"), "").Click += new EventHandler(variaSimboloStazioniLetture_Click);
                    gridControl.aggiungiMenuItem("mezzoAzimuth", _diz1.TrMsg("1/2 Azimuth"), "").Click += new EventHandler(mezzoAzimuthStazioniLetture_Click);
                    gridControl.aggiungiMenuItem("mezzoZenith", _diz1.TrMsg("1/2 Zenith"), "").Click += new EventHandler(mezzoZenithStazioniLetture_Click);
                    gridControl.aggiungiMenuItem("spostaLetture", _diz1.TrMsg("Sposta Letture"), "").Click += new EventHandler(spostaLettureStazioniLetture_Click);
                }
                else if (elemento == ElementiRilievo.puntiNoti)
                {
                    gridControl.aggiungiMenuItem("nuovoPuntoNoto", _diz1.TrMsg("Nuovo Punto Noto"), "").Click += new EventHandler(nuovoPuntoNotoPuntiNoti_Click);
                    gridControl.aggiungiMenuItem("variaSimbolo", _diz1.TrMsg("Varia Punto"), "").Click += new EventHandler(variaSimboloPuntiNoti_Click);
                }
                else if (elemento == ElementiRilievo.allineamentiLetture)
                {
                    gridControl.aggiungiMenuItem("variaSimbolo", _diz1.TrMsg("Varia Punto"), "").Click += new EventHandler(variaSimboloAllineamentiLetture_Click);
                }
                else if (elemento == ElementiRilievo.stazioniGPSLetture)
                {
                    gridControl.aggiungiMenuItem("rinominaPunti", _diz1.TrMsg("Rinomina Punti"), "").Click += new EventHandler(rinominaPuntiStazioniGPSLetture_Click);
                    gridControl.aggiungiMenuItem("azzeraMatrice", _diz1.TrMsg("Azzera Matrice di Varianza-Covarianza"), "").Click += new EventHandler(azzeraMatriceStazioniGPSLetture_Click);
                    gridControl.aggiungiMenuItem("variaSimbolo", _diz1.TrMsg("Varia Punto"), "").Click += new EventHandler(variaSimboloStazioniGPSLetture_Click);
                    gridControl.aggiungiMenuItem("scambiaverticestazione", _diz1.TrMsg("Scambia Vertice/Stazione"), "").Click += new EventHandler(scambiaVerticeStazione_Click);
                    gridControl.aggiungiMenuItem("creastazionelettura", _diz1.TrMsg("Crea Stazione/Lettura"), "").Click += new EventHandler(creaStazioneLettura_Click);
                    gridControl.aggiungiMenuItem("spostabaseline", _diz1.TrMsg("Sposta Baseline"), "").Click += new EventHandler(spostaBaselinee_Click);
                    gridControl.aggiungiMenuItem("aggiungiadarchiviogps", _diz1.TrMsg("Aggiungi ad Archivio GPS"), "").Click += new EventHandler(aggiungiAdArchivioGPS_Click);
                }
                else if (elemento == ElementiRilievo.stazioniGPS)
                {
                    gridControl.aggiungiMenuItem("variaSimbolo", _diz1.TrMsg("Varia Punto"), "").Click += new EventHandler(variaSimboloStazioniGPS_Click);
                }
                else if (elemento == ElementiRilievo.coordinate)
                {
                    gridControl.aggiungiMenuItem("nuovoPunto", _diz1.TrMsg("Nuovo Punto"), "").Click += new EventHandler(nuovoPuntoCoordinate_Click);
                    gridControl.aggiungiMenuItem("variaSimbolo", _diz1.TrMsg("Varia Punto"), "").Click += new EventHandler(variaSimboloCoordinate_Click);
                    // Changing the station or alignment is offered only when the survey has
                    // already been elaborated. The check runs when the menu is built, so the menu
                    // does not change afterwards until setGridControl runs again.
                    if (rilievo_corrente.isElaborato())
                    {
                        gridControl.aggiungiMenuItem("cambiastazione", _diz1.TrMsg("Cambia stazione/allineamento"), "").Click += new EventHandler(cambiaStazione_Click);
                    }
                    gridControl.aggiungiMenuItem("cancellapunti", _diz1.TrMsg("Elimina Punti"), "").Click += new EventHandler(eliminaPunti_Click);
                    gridControl.aggiungiMenuItem("portainpuntinoti", _diz1.TrMsg("Porta in punti noti"), "").Click += new EventHandler(portaInPuntiNoti_Click);
                }
                else if (elemento == ElementiRilievo.lineeLetture)
                {
                    gridControl.aggiungiMenuItem("sceglidaelenco", _diz1.TrMsg("Elenco..."), "").Click += new EventHandler(scegliDaElencoLineeLetture_Click);
                }
                else if (elemento == ElementiRilievo.contorniLetture)
                {
                    gridControl.aggiungiMenuItem("sceglidaelenco", _diz1.TrMsg("Elenco..."), "").Click += new EventHandler(scegliDaElencoContorniLetture_Click);
                }
                else if (elemento == ElementiRilievo.linee)
                {
                    gridControl.aggiungiMenuItem("genautomaticadacodici", _diz1.TrMsg("Generazione automatica da codici"), "").Click += new EventHandler(genAutomaticaDaCodiciLinee_Click);
                }
                else if (elemento == ElementiRilievo.contorni)
                {
                    gridControl.aggiungiMenuItem("genautomaticadacodici", _diz1.TrMsg("Generazione automatica da codici"), "").Click += new EventHandler(genAutomaticaDaCodiciContorni_Click);
                }

                // The grid and the tab toolbar with its separators become visible only for a
                // non-null group. The null branch does not hide them again.
                gridControl.Visible = true;
                toolStripTab.Visible = true;
                toolStripSeparator5.Visible = true;
                toolStripSeparator6.Visible = true;
                // The dates are read from gridControl.DataTable, the table just bound, and only
                // the first ten characters of their text are kept. For example, a value that
                // prints as "dd/MM/yyyy hh:mm:ss" shows as "dd/MM/yyyy".
                DataCreazione.Text = _diz1.TrMsg("Data creaz:") + "\r\n" + (gridControl.DataTable as IGroup).getDataCreazione().ToString().Substring(0, 10);
                DataModifica.Text = _diz1.TrMsg("Data mod:") + "\r\n" + (gridControl.DataTable as IGroup).getDataModifica().ToString().Substring(0, 10);
                // Customisation is enabled only when the bound table has at least one visual
                // column.
                if (gridControl.ColonneVisual.Count > 0)
                {
                    Personalizza.Enabled = true;
                }
                else
                {
                    Personalizza.Enabled = false;
                }
                CopiaLetture.Enabled = true;
                IncollaLetture.Enabled = true;
                ImpostaPaginaLetture.Enabled = true;
                AnteprimaDiStampaLetture.Enabled = true;
                StampaLetture.Enabled = true;
                // The polygonal readings control is hidden whenever a group is shown in the grid.
                poligonaliLettureControl.Visible = false;
            }
            else
            {
                // In this branch lastIGroup stays subscribed, so its record events still reach the
                // handlers.
                gridControl.setDatiTable(group, 7006);
                Personalizza.Enabled = false;
                CopiaLetture.Enabled = false;
                IncollaLetture.Enabled = false;
                ImpostaPaginaLetture.Enabled = false;
                AnteprimaDiStampaLetture.Enabled = false;
                StampaLetture.Enabled = false;
            }
        }

        /// <summary>
        /// Turns the GPS reading in the current grid row into a new station/reading block of the
        /// survey. The method needs an elaborated survey, a current GPS station and a current grid
        /// record. It builds a group of two stations, generates a booklet from that group with
        /// PNT_GeneraLibretto, and then refreshes the tree.
        /// </summary>
        private void creaStazioneLettura_Click(object sender, System.EventArgs e)
        {
            // The elaboration check comes first, so on an unelaborated survey nothing is read or
            // allocated.
            if (rilievo_corrente.isElaborato() == false)
            {
                System.Windows.Forms.MessageBox.Show(_diz1.TrMsg("Libretto non elaborato! Calcolare prima il libretto."));
                return;
            }

            if (rilievo_corrente.stazioneGPSCorrente != null)
            {
                if (gridControl.CurrentRecord != null)
                {
                    IGroupMember mem = (IGroupMember)gridControl.CurrentRecord;
                    // When the command comes from the palette, the member is taken from sender
                    // instead of the grid row. The grid must still have a current record to get
                    // this far.
                    if (cdrilievoCommand.FromCdPalette == true)
                    {
                        mem = sender as IGroupMember;
                    }
                    // The reading is taken from the member's content. The new group is allocated
                    // by the foundation factory, while the two stations come from the survey
                    // factory.
                    ITO_LetturaGps letturaGPS = mem.getContenuto() as CDTOPOGRAFIA_MGD.ITO_LetturaGps;
                    IGroup group = CDFoundationFactory.allocaICDObject(1700) as IGroup;
                    ITO_Stazione stazione = (ITO_Stazione)rilievoFactory.AllocaICDObject(CD_CLASS_MGD.CD_CLS_STAZIONE);  //Allochiamo una nuova stazione.

                    ITO_Stazione baseline = (ITO_Stazione)rilievoFactory.AllocaICDObject(CD_CLASS_MGD.CD_CLS_STAZIONE);

                    // dato receives each value that is read, and datoDaSet is reused for every
                    // setDato call, with its tipo and value overwritten for each field.
                    DatoMgd dato = new DatoMgd();
                    DatoMgd datoDaSet = new DatoMgd();
                    // The new station is named after the GPS reading.
                    letturaGPS.getDato((int)WTipoDato.CDTopografia_GPS_Lettura_NomeTipoDato_NET, dato);
                    datoDaSet.tipo = STAZIONI.NOME;
                    datoDaSet.stringa = dato.stringa;
                    stazione.setDato(datoDaSet);
                    // The reading's field 25242 is copied into field 25002 as the default height.
                    // The dialog below can replace this value.
                    letturaGPS.getDato(25242, dato);
                    datoDaSet.tipo = 25002;
                    datoDaSet.reale = dato.reale;

                    datoDaSet.tipo = 25002;
                    datoDaSet.reale = dato.reale;

                    // The dialog starts empty. Its text is parsed only when the user confirms with
                    // OK.
                    singleDatoForm newSingleDato = new singleDatoForm();
                    newSingleDato.setTitle(_diz1.TrMsg("Altezza antenna"));
                    newSingleDato.setLabel(_diz1.TrMsg("Altezza antenna:"));


                    // On OK with valid text, the typed value replaces the default. On OK with
                    // invalid text, a message shows the default and the default is kept. On Cancel
                    // the method returns before anything is added to the group.
                    if (newSingleDato.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        double result;
                        // double.TryParse uses the current culture, so the decimal separator the
                        // user types must match that culture.
                        if (false == double.TryParse(newSingleDato.GetTextBoxDato, out result))
                        {
                            MessageBox.Show(_diz1.TrMsg("Valore non valido! Altezza antenna = " + datoDaSet.reale.ToString()));
                        }
                        else
                        {
                            datoDaSet.reale = result;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // The height is written only after the dialog, because the typed value may
                    // replace the default copied earlier.
                    stazione.setDato(datoDaSet);

                    // The new station is added before the baseline station, so the group holds
                    // them in that order when the booklet is generated.
                    group.addNew(stazione, null);

                    // The second station copies the name and field 25202 of the current GPS
                    // station into the same field ids used for the first station.
                    rilievo_corrente.stazioneGPSCorrente.getDato(STAZIONIGPS.NOME, dato);
                    datoDaSet.tipo = STAZIONI.NOME;
                    datoDaSet.stringa = dato.stringa;
                    baseline.setDato(datoDaSet);
                    rilievo_corrente.stazioneGPSCorrente.getDato(25202, dato);
                    datoDaSet.tipo = 25002;
                    datoDaSet.reale = dato.reale;
                    baseline.setDato(datoDaSet);

                    group.addNew(baseline, null);
                    // The booklet is generated from the two-station group. The tree is refreshed
                    // afterwards so it shows the new elements.
                    rilievo_corrente.rilievo.PNT_GeneraLibretto(group, 0, true);
                    aggiornaRilievoCorrenteTreeView();
                }
            }
        }

        /// <summary>
        /// Swaps the vertex and station roles of the current GPS station and the reading in the
        /// current row. It then renames the selected tree node and refreshes that grid row.
        /// </summary>
        private void scambiaVerticeStazione_Click(object sender, System.EventArgs e)
        {
            if (rilievo_corrente.stazioneGPSCorrente != null)
            {
                if (gridControl.CurrentRecord != null)
                {
                    IGroupMember mem = (IGroupMember)gridControl.CurrentRecord;
                    ITO_LetturaGps letturaGPS = mem.getContenuto() as CDTOPOGRAFIA_MGD.ITO_LetturaGps;
                    DatoMgd dato = new DatoMgd();
                    // The reading's name is read before the swap and then used as the new text of
                    // the selected tree node. For example, a reading named P10 under the selected
                    // station leaves that node labelled "P10".
                    letturaGPS.getDato((int)WTipoDato.CDTopografia_GPS_Lettura_NomeTipoDato_NET, dato);
                    rilievo_corrente.rilievo.GPS_ScambiaVerticeStazione(rilievo_corrente.stazioneGPSCorrente, letturaGPS);
                    treeViewRilievi.SelectedNode.Text = dato.stringa;
                    // Only the current row is refreshed, identified by its index in DataGridView1.
                    gridControl.aggiornaRighe(true, gridControl.DataGridView1.CurrentRow.Index);
                }
            }
        }

        /// <summary>
        /// Adds every selected GPS reading to the GPS archive for the current GPS station,
        /// refreshes the grid, reports the result and then writes the GPS list through
        /// tabelleGlobali.
        /// </summary>
        private void aggiungiAdArchivioGPS_Click(object sender, System.EventArgs e)
        {
            // SelectedRows is shared with other handlers and with the selection-change handler, so
            // it is cleared before gathering and again after the loop.
            SelectedRows.Clear();
            utility.getSelectedRows(gridControl.DataGridView1, ref SelectedRows);
            IEnumerator ie = SelectedRows.GetEnumerator();
            int contaCicli = 0;
            while (ie.MoveNext())
            {
                DataGridViewRow SelectedRow = ie.Current as DataGridViewRow;
                int CurrentRowIndex = SelectedRow.Index;
                DatoMgd dato = new DatoMgd();
                // Each row's group member is read from the hidden "record" column, using the row's
                // index.
                IGroupMember record = gridControl.DataGridView1["record", CurrentRowIndex].Value as IGroupMember;
                record.getDato((int)WTipoDato.CDTopografia_GPS_Lettura_NomeTipoDato_NET, dato);
                String punto = dato.stringa;
                ITO_LetturaGps letturaGeodetica = record.getContenuto() as CDTOPOGRAFIA_MGD.ITO_LetturaGps;
                rilievo_corrente.rilievo.GPS_AggiungiPunto_Ad_ArchivioGPS(rilievo_corrente.stazioneGPSCorrente, letturaGeodetica, tabelleGlobali);
                contaCicli++;
            }
            SelectedRows.Clear();
            gridControl.aggiornaRighe(true, 9999);
            // The singular message appears only when exactly one row was processed. Zero rows and
            // two or more rows both get the plural message.
            if (contaCicli == 1)
            {
                MessageBox.Show(_diz1.TrMsg("Elemento aggiunto all'archivio punti GPS!"));
            }
            else
            {
                MessageBox.Show(_diz1.TrMsg("Elementi aggiunti all'archivio punti GPS!"));
            }
            // The list is written only after the message box has been closed.
            tabelleGlobali.ScriviListaGPS();
        }

        /// <summary>
        /// Asks the user for a destination GPS station and moves the selected readings of the
        /// current GPS station to it. The readings are collected into a temporary group, which
        /// GPS_SpostaBaseline then moves.
        /// </summary>
        private void spostaBaselinee_Click(object sender, System.EventArgs e)
        {
            elencoPunti formStazioniDaSelezionare = new elencoPunti();
            CDGridControl grid = new CDGridControl();
            grid.Dock = System.Windows.Forms.DockStyle.Fill;
            // The picker grid is bound to the survey's GPS station table with command 26122, and
            // the destination is the record that is current in that grid when the user confirms
            // with OK.
            grid.setDatiTable(rilievo_corrente.tableStazioniGPS, 26122);
            formStazioniDaSelezionare.addGridControl(grid);
            formStazioniDaSelezionare.Caption = _diz1.TrMsg("Seleziona stazione di destinazione");
            if (formStazioniDaSelezionare.ShowDialog() == DialogResult.OK)
            {
                ITO_StazioneGps stazioneDestinazione = (((IGroupMember)grid.CurrentRecord).getContenuto() as ITO_StazioneGps);
                // This is a reference comparison. Choosing the station already shown makes the
                // method do nothing.
                if (stazioneDestinazione != rilievo_corrente.stazioneGPSCorrente)
                {
                    IGroup gr2 = CDFoundationFactory.allocaICDObject(1700) as IGroup;
                    // Unlike the group built in creaStazioneLettura, this temporary group is given
                    // the survey's object factory.
                    gr2.CDObjectFactory = rilievoFactory;
                    SelectedRows.Clear();
                    utility.getSelectedRows(gridControl.DataGridView1, ref SelectedRows);
                    IEnumerator ie = SelectedRows.GetEnumerator();
                    while (ie.MoveNext())
                    {
                        DataGridViewRow SelectedRow = ie.Current as DataGridViewRow;
                        int CurrentRowIndex = SelectedRow.Index;
                        IGroupMember record = gridControl.DataGridView1["record", CurrentRowIndex].Value as IGroupMember;
                        ITO_LetturaGps letturaGeodetica = record.getContenuto() as CDTOPOGRAFIA_MGD.ITO_LetturaGps;
                        // Each selected reading is added to gr2 in the order that
                        // utility.getSelectedRows returns the rows.
                        gr2.addNew(letturaGeodetica, null);
                    }
                    rilievo_corrente.rilievo.GPS_SpostaBaseline(rilievo_corrente.stazioneGPSCorrente, gr2, stazioneDestinazione);
                    // After the move, the grid is refreshed at its current row index.
                    gridControl.aggiornaRighe(true, gridControl.DataGridView1.CurrentRow.Index);
                }
            }
        }

        /// <summary>
        /// Opens the code-based generation dialog for lines and repeats it until the user either
        /// cancels or confirms one of the six recognised options. Field 26106 holds the chosen
        /// codes and field 26109 holds the option text.
        /// </summary>
        private void genAutomaticaDaCodiciLinee_Click(object sender, System.EventArgs e)
        {
            genAutomaticaDaCodici genAutomatica = new genAutomaticaDaCodici();
            CDDictionaryControl dictionaryCodici = null;
            ITO_GenAutoLineeContorni_daCodici genAutoLineeContorni = rilievo_corrente.rilievo.getGenAutoDaCodici();
            dictionaryCodici = new CDDictionaryControl();
            dictionaryCodici.Dock = System.Windows.Forms.DockStyle.Fill;
            dictionaryCodici.setDictionaryData(genAutoLineeContorni, 26119);
            // The button on the dictionary control opens the code picker in
            // dictionaryCodici_CDButtonClick, which fills field 26106.
            dictionaryCodici.CDButtonClick += new DatiDictionaryEventHandler(dictionaryCodici_CDButtonClick);
            genAutomatica.setDictionary(dictionaryCodici);
            Boolean isExit = false;
            // The loop shows the same dialog again after an error, or when the option text matches
            // none of the branches, because isExit is then still false.
            while (isExit == false)
            {
                if (genAutomatica.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    DatoMgd dato = new DatoMgd();
                    DatoMgd opzioni = new DatoMgd();
                    genAutoLineeContorni.getDato(26106, dato);
                    genAutoLineeContorni.getDato(26109, opzioni);

                    // An empty code string is an error only for the two options that need a chosen
                    // code. The other options go ahead without codes.
                    if (dato.stringa == "") //codice non sceto
                    {
                        // Options are told apart by their translated label, so these strings must
                        // match exactly the text that the dictionary stores in field 26109.
                        if (opzioni.stringa == _diz1.TrMsg("Unisci solo i punti consecutivi con codice scelto") ||
                            opzioni.stringa == _diz1.TrMsg("Unisci tutti i punti con codice scelto"))
                        {
                            //messaggio di errore
                            MessageBox.Show(_diz1.TrMsg("Scegliere almeno un codice!"));
                            isExit = false;
                            // continue shows the dialog again with the values already entered,
                            // because the same settings object and dialog are reused.
                            continue;
                        }
                    }
                    // Each recognised option calls its own GC_ routine with key 26119, refreshes
                    // the grid and the current survey node, and ends the loop.
                    if (opzioni.stringa == _diz1.TrMsg("Unisci solo i punti consecutivi con codice scelto"))
                    {
                        rilievo_corrente.rilievo.GC_UnisciPuntiConsecutivi_CodUgualeA(26119);
                        gridControl.aggiorna();
                        aggiornaNodoRilievoCorrenteTreeView();
                        isExit = true;
                    }
                    else if (opzioni.stringa == _diz1.TrMsg("Unisci tutti i punti con codice scelto"))
                    {
                        rilievo_corrente.rilievo.GC_UnisciPunti_CodUgualeA(26119);
                        gridControl.aggiorna();
                        aggiornaNodoRilievoCorrenteTreeView();
                        isExit = true;
                    }
                    else if (opzioni.stringa == _diz1.TrMsg("Unisci tutti i punti consecutivi con codice uguale"))
                    {
                        rilievo_corrente.rilievo.GC_UnisciPunti_CodUguale(26119);
                        gridControl.aggiorna();
                        aggiornaNodoRilievoCorrenteTreeView();
                        isExit = true;
                    }
                    else if (opzioni.stringa == _diz1.TrMsg("Unisci punti consecutivi fra codici di inizio e fine linee"))
                    {
                        rilievo_corrente.rilievo.GC_UnisciPuntiCod_IF(26119);
                        gridControl.aggiorna();
                        aggiornaNodoRilievoCorrenteTreeView();
                        isExit = true;
                    }
                    else if (opzioni.stringa == _diz1.TrMsg("Unisci punti con codice uguale fra prefisso di inizio e fine linee"))
                    {
                        // The prefix and suffix variants also receive strumenti.
                        rilievo_corrente.rilievo.GC_UnisciPuntiPreCod_IF(26119, strumenti);
                        gridControl.aggiorna();
                        aggiornaNodoRilievoCorrenteTreeView();
                        isExit = true;
                    }
                    else if (opzioni.stringa == _diz1.TrMsg("Unisci punti con codice uguale fra suffisso di inizio e fine linee"))
                    {
                        rilievo_corrente.rilievo.GC_UnisciPuntiSufCod_IF(26119, strumenti);
                        gridControl.aggiorna();
                        aggiornaNodoRilievoCorrenteTreeView();
                        isExit = true;
                    }
                }
                else
                {
                    // Cancel ends the loop without changing anything.
                    isExit = true;
                }
            }
        }

        /// <summary>
        /// Same flow as genAutomaticaDaCodiciLinee, with key 26118 in place of 26119 in the
        /// dictionary binding and in every GC_ call. The two methods must be kept in step.
        /// </summary>
        private void genAutomaticaDaCodiciContorni_Click(object sender, System.EventArgs e)
        {
            genAutomaticaDaCodici genAutomatica = new genAutomaticaDaCodici();
            CDDictionaryControl dictionaryCodici = null;
            ITO_GenAutoLineeContorni_daCodici genAutoLineeContorni = rilievo_corrente.rilievo.getGenAutoDaCodici();
            dictionaryCodici = new CDDictionaryControl();
            dictionaryCodici.Dock = System.Windows.Forms.DockStyle.Fill;
            dictionaryCodici.setDictionaryData(genAutoLineeContorni, 26118);
            dictionaryCodici.CDButtonClick += new DatiDictionaryEventHandler(dictionaryCodici_CDButtonClick);
            genAutomatica.setDictionary(dictionaryCodici);
            Boolean isExit = false;
            while (isExit == false)
            {
                if (genAutomatica.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    DatoMgd dato = new DatoMgd();
                    DatoMgd opzioni = new DatoMgd();
                    genAutoLineeContorni.getDato(26106, dato);
                    genAutoLineeContorni.getDato(26109, opzioni);

                    if (dato.stringa == "") //codice non sceto
                    {
                        if (opzioni.stringa == _diz1.TrMsg("Unisci solo i punti consecutivi con codice scelto") ||
                            opzioni.stringa == _diz1.TrMsg("Unisci tutti i punti con codice scelto"))
                        {
                            //messaggio di errore
                            MessageBox.Show(_diz1.TrMsg("Scegliere almeno un codice!"));
                            isExit = false;
                            continue;
                        }
                    }
                    // Each recognised option calls its own GC_ routine with key 26118, refreshes
                    // the grid and the current survey node, and ends the loop.
                    if (opzioni.stringa == _diz1.TrMsg("Unisci solo i punti consecutivi con codice scelto"))
                    {
                        rilievo_corrente.rilievo.GC_UnisciPuntiConsecutivi_CodUgualeA(26118);
                        gridControl.aggiorna();
                        aggiornaNodoRilievoCorrenteTreeView();
                        isExit = true;
                    }
                    else if (opzioni.stringa == _diz1.TrMsg("Unisci tutti i punti con codice scelto"))
                    {
                        rilievo_corrente.rilievo.GC_UnisciPunti_CodUgualeA(26118);
                        gridControl.aggiorna();
                        aggiornaNodoRilievoCorrenteTreeView();
                        isExit = true;
                    }
                    else if (opzioni.stringa == _diz1.TrMsg("Unisci tutti i punti consecutivi con codice uguale"))
                    {
                        rilievo_corrente.rilievo.GC_UnisciPunti_CodUguale(26118);
                        gridControl.aggiorna();
                        aggiornaNodoRilievoCorrenteTreeView();
                        isExit = true;
                    }
                    else if (opzioni.stringa == _diz1.TrMsg("Unisci punti consecutivi fra codici di inizio e fine linee"))
                    {
                        rilievo_corrente.rilievo.GC_UnisciPuntiCod_IF(26118);
                        gridControl.aggiorna();
                        aggiornaNodoRilievoCorrenteTreeView();
                        isExit = true;
                    }
                    else if (opzioni.stringa == _diz1.TrMsg("Unisci punti con codice uguale fra prefisso di inizio e fine linee"))
                    {
                        rilievo_corrente.rilievo.GC_UnisciPuntiPreCod_IF(26118, strumenti);
                        gridControl.aggiorna();
                        aggiornaNodoRilievoCorrenteTreeView();
                        isExit = true;
                    }
                    else if (opzioni.stringa == _diz1.TrMsg("Unisci punti con codice uguale fra suffisso di inizio e fine linee"))
                    {
                        rilievo_corrente.rilievo.GC_UnisciPuntiSufCod_IF(26118, strumenti);
                        gridControl.aggiorna();
                        aggiornaNodoRilievoCorrenteTreeView();
                        isExit = true;
                    }
                }
                else
                {
                    isExit = true;
                }
            }
        }

        /// <summary>
        /// Toggles the row that owns the current cell in SelectedRows: the first event for a row
        /// adds it, and the next event whose current cell is still in that row removes it. For
        /// example, an event with the current cell in row 3 adds row 3, and a later event still in
        /// row 3 removes it again.
        /// </summary>
        private void DataGridView1_SelectionChanged(object sender, System.EventArgs e)
        {
            DataGridViewCell CurrentCell = ((DataGridView)sender).CurrentCell;
            if (SelectedRows.Contains(CurrentCell.OwningRow))
            {
                SelectedRows.Remove(CurrentCell.OwningRow);
            }
            else
            {
                SelectedRows.Add(CurrentCell.OwningRow);
            }
        }

        /// <summary>
        /// Responds only to the button on field 26106. It shows the survey's code list in a picker,
        /// and on OK writes the selected codes into that field as a comma-separated string.
        /// </summary>
        private void dictionaryCodici_CDButtonClick(System.Object sender, Quatania.GenericForms.DatiDictionaryEventArgs e)
        {
            if (e.Dato.tipo == 26106)
            {
                // The code list is loaded again on every click, so the picker shows the survey's
                // current codes.
                rilievo_corrente.rilievo.LoadElencoCodici();
                IGroup codici = rilievo_corrente.rilievo.getElencoCodici();
                elencoPunti formStazioniDaSelezionare = new elencoPunti();
                CDGridControl grid = new CDGridControl();
                grid.Dock = System.Windows.Forms.DockStyle.Fill;
                grid.setDatiTable(codici, 26120);
                formStazioniDaSelezionare.addGridControl(grid);
                // On Cancel, or on OK with no rows selected, e.Dato is left unchanged.
                String codiciScelti = "";
                if (formStazioniDaSelezionare.ShowDialog() == DialogResult.OK)
                {
                    DatoMgd dato = new DatoMgd();
                    SelectedRows.Clear();
                    // SelectedRows now gathers rows from the picker grid rather than the main
                    // grid, so any earlier contents are discarded here and cleared again after
                    // use.
                    utility.getSelectedRows(grid.DataGridView1, ref SelectedRows);
                    IEnumerator ie = SelectedRows.GetEnumerator();
                    while (ie.MoveNext())
                    {
                        DataGridViewRow SelectedRow = ie.Current as DataGridViewRow;
                        int CurrentRowIndex = SelectedRow.Index;
                        IGroupMember record = grid.DataGridView1["record", CurrentRowIndex].Value as IGroupMember;
                        // Each code is taken from field 26093 of the row's member and followed by
                        // a comma.
                        record.getDato(26093, dato);
                        codiciScelti = codiciScelti + dato.stringa + ",";
                    }
                    if (codiciScelti != "")
                    {
                        // For example, codes A and B build "A,B,", and removing the last character
                        // leaves "A,B".
                        e.Dato.stringa = codiciScelti.Substring(0, codiciScelti.Length - 1); //toglie la virgola finale
                    }
                    SelectedRows.Clear();
                }
            }
        }
    }
}
