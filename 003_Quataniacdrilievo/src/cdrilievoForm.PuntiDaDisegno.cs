/*
 * Turns points drawn in the CAD document into survey data and also deletes survey elements from
 * the tree. Drawing points come either from the survey's own list of drawing points or from
 * selected CD-PX-PUNTO block references, read through their insertion point and the attribute tags
 * PUNTO0, PUNTO1, PUNTO4, PUNTO5 and PUNTO6. Depending on the handler and on whether
 * rilievo_corrente is elaborated, each point goes through a NuovoPunto form into PNT_AggiungiPunto
 * and tablePunti, or is written straight into a new row of gridControl.DataTable. The handlers
 * share rilievo_corrente, gridControl and the _diz1 translator. When
 * cdrilievoCommand.FromCdPalette is false, the selection handlers hide the form and enable the CAD
 * window before picking, then refresh the grid, show the form and disable the CAD window again
 * afterwards, and this pairing must stay in that order.
 */
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CDTOPOGRAFIA_MGD;
using CDPuntiMGD;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;


namespace Quatania.cdrilievo
{
    public partial class cdrilievoForm : Form
    {
        #region Aggiunta contorni
        /// <summary>
        /// Syncs the survey book with points found in the drawing. A counting pass runs first, then
        /// the real update. Each drawing point then goes either through an edit dialog or through
        /// automatic insertion with a shared H value, and the tree view is refreshed at the end.
        /// </summary>
        private void aggiornaLibrettoDaDisegnoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The returned count gates everything below: zero leaves the survey, the tables and
            // the tree untouched, apart from the messages shown on the next line.
            int nuoviPunti = rilievo_corrente.rilievo.AggiornaLibrettoDaDisegno(0); // verifica senza aggiornamento file drw
            // Messages from the counting pass are shown even when there is nothing to add.
            mostraMessaggiRilievo(0, false);
            if (nuoviPunti == 0)
                return; // no punti nuovi da aggiungere

            // Declared outside the loop, so the H prompt of the automatic branch is shown at most
            // once per click.
            bool selecStazione = true;     // Per tutti i punti inseriti dopo questa istruzione, seleziona la stazione di misura

            // Argument 1 performs the actual update, and getPuntiDis is read only after it.
            rilievo_corrente.rilievo.AggiornaLibrettoDaDisegno(1);
            mostraMessaggiRilievo(0, false);

            DatoMgd libretto_autoStampa = new DatoMgd();
            (rilievo_corrente.datiDisegno as ICDObjectMgd).getDato(DATI_DISEGNO_CODE.LIBRETTO_AUTOSTAMPA, libretto_autoStampa);
            // When this flag is false, the station check is skipped: punto_dis_codice stays "" and
            // isStazioneEsistente stays false, so only the elaboration state picks the branch.
            bool isAutostampaAbilitata = libretto_autoStampa.booleano;

            // La stampa però include il primo punto nuovo, che in realtà è una stazione
            foreach (IGroupMember member in rilievo_corrente.rilievo.getPuntiDis())
            {
                // Works on the object returned by getCopia, not on the group member itself. That
                // object is edited and passed to PNT_AggiungiPunto and tablePunti.
                ITO_Punto member_punto_dis = ((member.getContenuto() as CDTOPOGRAFIA_MGD.ITO_Punto) as ICDObjectMgd).getCopia() as CDTOPOGRAFIA_MGD.ITO_Punto;

                #region Verifica se il punto_dis si riferisce ad una stazione già presente e inserita.
                string punto_dis_codice = "";
                bool puntoInserisciAggiungi = true;
                bool isStazioneEsistente = false;
                // An unelaborated survey always goes to the automatic branch, whatever the station
                // check finds.
                if (!(rilievo_corrente.isElaborato()))
                    puntoInserisciAggiungi = false;

                if (isAutostampaAbilitata)
                {
                    DatoMgd punto_dis_nome = new DatoMgd();
                    (member_punto_dis as ICDObjectMgd).getDato(LIBRETTO.NOME, punto_dis_nome);
                    punto_dis_codice = punto_dis_nome.stringa;
                    int punto_dis_codice_len = 0;
                    int punto_dis_codice_len_ok = 0;
                    int p = 0;
                    punto_dis_codice_len = punto_dis_codice.Length;
                    // Counts the leading decimal digits of the point name and stops at the first
                    // non-digit. For example, "1001A" gives 4 and "A12" gives 0.
                    while (punto_dis_codice_len_ok < punto_dis_codice_len && (punto_dis_codice[punto_dis_codice_len_ok] >= '0' && punto_dis_codice[punto_dis_codice_len_ok] <= '9'))
                        punto_dis_codice_len_ok++;

                    // Keeps only the digit prefix. A name that does not start with a digit gives
                    // "", which skips station matching.
                    punto_dis_codice = punto_dis_codice.Substring(0, punto_dis_codice_len_ok);
                    if (punto_dis_codice_len_ok > 0)
                    {
                        // Builds a station code by zeroing digits of the prefix. With up to 4
                        // digits only the first digit is kept ("1023" becomes "1000", "57" becomes
                        // "50"). With more digits the last three are zeroed ("12345" becomes
                        // "12000").
                        StringBuilder punto_dis_codice_trimmed = new StringBuilder(punto_dis_codice);
                        // ricopia il codice della stazione con 4 cifre (es: 1001 / 0101 / 1002)
                        if (punto_dis_codice.Length <= 4)
                        {
                            p = 1; // partenza dal secondo carattere
                            while (p < punto_dis_codice_len_ok)
                            {
                                punto_dis_codice_trimmed[p] = '0';
                                ++p;
                            }
                        }
                        else
                        { // parte da caratteri finali
                            // The prefix length equals punto_dis_codice_len_ok here, so the loop
                            // below zeroes exactly the last three digits.
                            p = punto_dis_codice.Length - 3;
                            while (p < punto_dis_codice_len_ok)
                            {
                                punto_dis_codice_trimmed[p] = '0';
                                ++p;
                            }
                        }
                        punto_dis_codice = punto_dis_codice_trimmed.ToString();

                        // Every station is scanned with no early exit. A match needs exact string
                        // equality between the station name and the derived code.
                        foreach (IGroupMember member_staz in rilievo_corrente.rilievo.getStazioni())
                        {
                            ITO_Stazione member_stazione = member_staz.getContenuto() as ITO_Stazione;
                            DatoMgd staz_nome = new DatoMgd();
                            (member_stazione as ICDObjectMgd).getDato(STAZIONI.NOME, staz_nome);

                            if (staz_nome.stringa == punto_dis_codice) //La stazione esiste.
                                isStazioneEsistente = true;
                        }

                        // GPS stations are checked the same way, and a match in either collection
                        // marks the station as existing for this point.
                        foreach (IGroupMember member_stazgps in rilievo_corrente.rilievo.getStazioniGps())
                        {
                            ITO_StazioneGps member_stazioneGps = member_stazgps.getContenuto() as ITO_StazioneGps;
                            DatoMgd staz_nome = new DatoMgd();
                            (member_stazioneGps as ICDObjectMgd).getDato(STAZIONIGPS.NOME, staz_nome);
                            if (staz_nome.stringa == punto_dis_codice) //La stazione esiste.
                                isStazioneEsistente = true;
                        }
                    }
                    else
                        isStazioneEsistente = false;
                }
                #endregion

                // The dialog branch runs only for an elaborated survey with no matching station.
                // Points whose derived code matches an existing station, and every point of an
                // unelaborated survey, take the automatic branch.
                if (puntoInserisciAggiungi && !isStazioneEsistente)
                {
                    NuovoPunto f = new NuovoPunto();
                    f.Form_chiamante = this;
                    f.setTipoPunto(PDIS.PUNTO, gridControl.DataTable, rilievo_corrente.rilievo, rilievo_corrente.isElaborato(), punto_dis_codice, 1);
                    DatoMgd v = new DatoMgd();
                    (member_punto_dis as ICDObjectMgd).getDato(LIBRETTO.NOME, v);
                    f.Nome = v.stringa;
                    (member_punto_dis as ICDObjectMgd).getDato(LIBRETTO.CODICE, v);
                    f.Codice = v.stringa;
                    (member_punto_dis as ICDObjectMgd).getDato(LIBRETTO.SIMBO_LO, v);
                    f.Simbolo = System.IO.Path.GetFileNameWithoutExtension(v.stringa);
                    (member_punto_dis as ICDObjectMgd).getDato(LIBRETTO.NOTE, v);
                    f.Note = v.stringa;
                    (member_punto_dis as ICDObjectMgd).getDato(LIBRETTO.EST, v);
                    f.Est = v.stringa;
                    (member_punto_dis as ICDObjectMgd).getDato(LIBRETTO.NORD, v);
                    f.Nord = v.stringa;
                    (member_punto_dis as ICDObjectMgd).getDato(LIBRETTO.QUOTA, v);
                    f.Quota = v.stringa;
                    // On Cancel the point is added neither to the survey nor to tablePunti, and
                    // the loop moves on to the next drawing point.
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        // A single DatoMgd is reused, with tipo and stringa switched before each
                        // setDato.
                        DatoMgd def = new DatoMgd();
                        def.tipo = LIBRETTO.NOME;
                        def.stringa = f.Nome;
                        (member_punto_dis as ICDObjectMgd).setDato(def);
                        def.tipo = LIBRETTO.EST;
                        def.stringa = f.Est;
                        (member_punto_dis as ICDObjectMgd).setDato(def);
                        def.tipo = LIBRETTO.NORD;
                        def.stringa = f.Nord;
                        (member_punto_dis as ICDObjectMgd).setDato(def);
                        def.tipo = LIBRETTO.QUOTA;
                        def.stringa = f.Quota;
                        (member_punto_dis as ICDObjectMgd).setDato(def);
                        def.tipo = LIBRETTO.NOTE;
                        def.stringa = f.Note;
                        (member_punto_dis as ICDObjectMgd).setDato(def);
                        def.tipo = LIBRETTO.CODICE;
                        def.stringa = f.Codice;
                        (member_punto_dis as ICDObjectMgd).setDato(def);
                        def.tipo = LIBRETTO.SIMBO_LO;
                        def.stringa = "Resources\\Symbols\\" + f.Simbolo + ".png";
                        (member_punto_dis as ICDObjectMgd).setDato(def);
                        // f.Ha fills both height parameters. The station, GPS station and
                        // alignment chosen in the dialog are cast with "as", which yields null if
                        // a selection does not implement IGroupMember.
                        rilievo_corrente.rilievo.PNT_AggiungiPunto(member_punto_dis, f.stSelected as IGroupMember, f.stGpsSelected as IGroupMember, f.allSelected as IGroupMember, f.Ha, f.Ha, f.Hs, f.isStaz, f.isStazGps, f.Lat, f.Lon, f.Elev, PDIS.PUNTO); //tutti i punti disegno nuovi sono sempre PDIS.PUNTO
                        // The point goes into tablePunti right after it is added to the survey, so
                        // the points table shows it.
                        rilievo_corrente.tablePunti.addNew(member_punto_dis as ICDObjectMgd, null);
                    }
                }
                else //punto da inserire
                {
                    // In this branch the NuovoPunto form is configured but never shown. The
                    // selections and the Hs, Lat, Lon and Elev values passed below are whatever
                    // setTipoPunto left in it.
                    NuovoPunto f = new NuovoPunto();
                    double hDefault = 0.0;
                    f.Form_chiamante = this;
                    f.setTipoPunto(PDIS.PUNTO, gridControl.DataTable, rilievo_corrente.rilievo, rilievo_corrente.isElaborato(), punto_dis_codice, 1);
                    // Trace: on the first pass, OK with "1.6" gives hDefault 1.6; OK with a
                    // non-numeric text shows a message and uses 1.50; Cancel leaves hDefault at
                    // 0.0. TryParse follows the current culture.
                    if (selecStazione) // alloca solo una volta il form ed impiega il media H di stazione...
                    {
                        singleDatoForm forma = new singleDatoForm();
                        forma.setTitle(_diz1.TrMsg("Agg. con assegnazione automantica"));
                        forma.setLabel(_diz1.TrMsg("Valore di H prisma/antenna da utilizzare"));
                        if (forma.ShowDialog() == DialogResult.OK)
                            if (!Double.TryParse(forma.GetTextBoxDato, out hDefault))
                            {
                                  MessageBox.Show(_diz1.TrMsg("Valore non valido! Viene usato il valore H = 1.50"));
                                hDefault = 1.50;
                            }
                        // Cleared whatever the dialog result was, so a cancelled prompt is not
                        // asked again for later points of this click.
                        selecStazione = false;
                    }
                    // hDefault fills both height parameters here, in place of f.Ha.
                    rilievo_corrente.rilievo.PNT_AggiungiPunto(member_punto_dis, f.stSelected as IGroupMember, f.stGpsSelected as IGroupMember, f.allSelected as IGroupMember, hDefault, hDefault, f.Hs, f.isStaz, f.isStazGps, f.Lat, f.Lon, f.Elev, PDIS.PUNTO);
                    rilievo_corrente.tablePunti.addNew(member_punto_dis as ICDObjectMgd, null);
                }
            }
            // Messages and the tree are refreshed once, after all drawing points have been
            // handled.
            mostraMessaggiRilievo(0, false);
            aggiornaRilievoCorrenteTreeView();
        }
        #endregion

        /// <summary>
        /// Reads the CD-PX-PUNTO block references the user selects in CAD and appends one grid row
        /// per block, filled with PDIS fields. Nothing is added to the survey itself.
        /// </summary>
        private void toolStripButtonAddPNDis_Click(object sender, EventArgs e)
        {
            if (!cdrilievoCommand.FromCdPalette)
            {
                _EnableMainWindow(true);
                _SetActiveMainWindow();
                this.Visible = false;
            }

            IEntityUtilsMgd entityUtils1 = CADFactory.GetEntityUtils();
            CADDatoArrayMgd selection1 = new CADDatoArrayMgd();
            // The selection filter keeps only INSERT entities whose block name is CD-PX-PUNTO.
            selection1.Add(GENERIC_CADINTERFACEMGD.CAD_DATILIGHT.GRUPPO, "INSERT"); //entita di un tipo
            selection1.Add(GENERIC_CADINTERFACEMGD.CAD_DATILIGHT.NOME_BLOCCO, "CD-PX-PUNTO"); // stesso gruppo
            CADDatoArrayMgd data1 = new CADDatoArrayMgd();
            // A result of zero or less means nothing was selected, and control goes straight to
            // restoring the window.
            if (entityUtils1.SSGetEntity(data1, null, null, null, selection1, GENERIC_CADINTERFACEMGD.CAD_SELECTIONMODEMGD.SS_NOVARS) > 0)
            {
                foreach (CADDatoArrayMgd.CADDato selezione in data1)
                {
                    IBlockRefIDMgd punto = selezione.GetEntityID() as IBlockRefIDMgd;
                    CADDatoArrayMgd aDatiPUN = new CADDatoArrayMgd();
                    CADDatoArrayMgd blockAttributes = new CADDatoArrayMgd();
                    blockAttributes.Add(GENERIC_CADINTERFACEMGD.CAD_DATILIGHT.TAG); //get attributi
                    blockAttributes.Add(GENERIC_CADINTERFACEMGD.CAD_DATILIGHT.TESTO);  //con testo

                    // A block whose GetAttributes returns 0 produces no row.
                    if (punto.GetAttributes(blockAttributes) != 0)
                    {
                        // Tags and values are parallel arrays read at the same index i.
                        CADDatoArrayMgd tags = blockAttributes.GetArray(GENERIC_CADINTERFACEMGD.CAD_DATILIGHT.TAG);
                        CADDatoArrayMgd values = blockAttributes.GetArray(GENERIC_CADINTERFACEMGD.CAD_DATILIGHT.TESTO);
                        aDatiPUN.Add(GENERIC_CADINTERFACEMGD.CAD_DATILIGHT.PUNTO);
                        punto.GetDato(aDatiPUN);
                        // The insertion point supplies only EST (x) and NORD (y). The elevation
                        // comes from the PUNTO4 attribute, not from pp.z.
                        Point3DMgd pp = aDatiPUN[0].GetPunto(); // inserisce nuovo punto disegno in griglia 
                        DatoMgd p = new DatoMgd();
                        // The row is created before any field is set, so a block without any
                        // recognised tag still adds a row holding only coordinates.
                        IDatiRecord pRec = gridControl.DataTable.addNew(null);
                        p.tipo = PDIS.EST;
                        p.stringa = Convert.ToString(pp.x);
                        (pRec as IDatiComplex).setDato(p);
                        p.tipo = PDIS.NORD;
                        p.stringa = Convert.ToString(pp.y);
                        (pRec as IDatiComplex).setDato(p);
                        // Maps tags to fields: PUNTO0 becomes a symbol path under
                        // Resources\symbols with ".png", PUNTO1 the name, PUNTO4 the elevation and
                        // PUNTO6 the note. Other tags, PUNTO5 included, are ignored by this
                        // handler.
                        for (int i = 0; i < tags.GetCount(); i++)
                        {
                            CADDatoArrayMgd.CADDato tag = tags[i];
                            if (tag.GetStringa() == "PUNTO0")
                            { // Simbolo
                                p.tipo = PDIS.SIMBOLO;
                                p.stringa = "Resources\\symbols\\" + values[i].GetStringa() + ".png";
                                (pRec as IDatiComplex).setDato(p);
                            }
                            else if (tag.GetStringa() == "PUNTO1")
                            { // Nome Punto
                                p.tipo = PDIS.NOME;
                                p.stringa = values[i].GetStringa();
                                (pRec as IDatiComplex).setDato(p);
                            }
                            else if (tag.GetStringa() == "PUNTO4")
                            { // Z
                                p.tipo = PDIS.QUOTA;
                                p.stringa = values[i].GetStringa();
                                (pRec as IDatiComplex).setDato(p);
                            }
                            else if (tag.GetStringa() == "PUNTO6")
                            { // Note
                                p.tipo = PDIS.NOTE;
                                p.stringa = values[i].GetStringa();
                                (pRec as IDatiComplex).setDato(p);
                            }
                        }
                    }
                }
            }
            if (!cdrilievoCommand.FromCdPalette)
            {
                // Redraws the grid rows, shows the form again and disables the CAD window, making
                // the form the active surface once more.
                gridControl.aggiornaRighe(false, 9999);
                this.Visible = true;
                _EnableMainWindow(false);
            }
        }

        /// <summary>
        /// Lets the user pick a point in the drawing, edits it in NuovoPunto prefilled with the
        /// picked coordinates, then adds a new survey point and draws the matching CD point in CAD.
        /// </summary>
        private void InsertNuovoPunto()
        {
            DrawUtlity du_punto = new DrawUtlity();
            // Only a result greater than zero means a point was picked. Otherwise the method does
            // nothing.
            if (du_punto.ScegliPunto(false) > 0)
            {
                NuovoPunto f = new NuovoPunto();
                f.Form_chiamante = this;
                // The elaborated argument is always true here, whatever the state of the survey.
                f.setTipoPunto(PDIS.PUNTO, gridControl.DataTable, rilievo_corrente.rilievo, true, "", 1);
                f.Est = du_punto.CDP.Pnt.x.ToString();
                f.Nord = du_punto.CDP.Pnt.y.ToString();
                f.Quota = du_punto.CDP.Pnt.z.ToString();
                if (f.ShowDialog() == DialogResult.OK)
                {
                    du_punto.CDP.Nome = f.Nome;
                    du_punto.CDP.Simbolo = f.Simbolo;
                    du_punto.CDP.Codice = f.Codice;
                    du_punto.CDP.Descrizione = f.Note;
                    du_punto.CDP.Pnt.x = Convert.ToDouble(f.Est);
                    du_punto.CDP.Pnt.y = Convert.ToDouble(f.Nord);
                    du_punto.CDP.Pnt.z = Convert.ToDouble(f.Quota);
                    DatoMgd d = new DatoMgd();
                    // A new ITO_Punto is allocated from the factory and filled with the same field
                    // set and symbol-path rule as the other handlers.
                    ITO_Punto punto = (rilievoFactory as ICDFactory).AllocaICDObject(CDTOPOGRAFIA_MGD.CDOBJECTIDS.CDO_TO_PUNTO) as ITO_Punto;
                    d.tipo = LIBRETTO.NOME;
                    d.stringa = f.Nome;
                    (punto as ICDObjectMgd).setDato(d);
                    d.tipo = LIBRETTO.EST;
                    d.stringa = f.Est;
                    (punto as ICDObjectMgd).setDato(d);
                    d.tipo = LIBRETTO.NORD;
                    d.stringa = f.Nord;
                    (punto as ICDObjectMgd).setDato(d);
                    d.tipo = LIBRETTO.QUOTA;
                    d.stringa = f.Quota;
                    (punto as ICDObjectMgd).setDato(d);
                    d.tipo = LIBRETTO.NOTE;
                    d.stringa = f.Note;
                    (punto as ICDObjectMgd).setDato(d);
                    d.tipo = LIBRETTO.CODICE;
                    d.stringa = f.Codice;
                    (punto as ICDObjectMgd).setDato(d);
                    d.tipo = LIBRETTO.SIMBO_LO;
                    d.stringa = "Resources\\symbols\\" + f.Simbolo + ".png";
                    (punto as ICDObjectMgd).setDato(d);
                    // The last argument is 0 here, while the book-update handler passes
                    // PDIS.PUNTO.
                    rilievo_corrente.rilievo.PNT_AggiungiPunto(punto, f.stSelected as IGroupMember, f.stGpsSelected as IGroupMember, f.allSelected as IGroupMember, f.Ha, f.Ha, f.Hs, f.isStaz, f.isStazGps, f.Lat, f.Lon, f.Elev, 0);
                    rilievo_corrente.tablePunti.addNew(punto as ICDObjectMgd, null);
                    d = new DatoMgd();
                    (rilievo_corrente.rilievo as ICDObjectMgd).getDato(DATIRILIEVO.DATUM, d);
                    // The survey's DATUM becomes the quota-plane name of the point to be drawn.
                    du_punto.CDP.NomePianoQuotato = d.stringa;
                    // The document lock is taken and released around DisegnaCDPunto, so the
                    // drawing call always runs inside the lock.
                    CADFactory.GetGeneralUtils().LockCurDoc(true);
                    du_punto.DisegnaCDPunto();
                    CADFactory.GetGeneralUtils().LockCurDoc(false);
                }
            }
        }

        /// <summary>
        /// Reads selected CD-PX-PUNTO blocks. In an elaborated survey each block becomes a survey
        /// point, and the dialog is shown only until one is accepted. Otherwise each block becomes
        /// a raw grid row with LIBRETTO fields.
        /// </summary>
        private void toolStripButtonAddPDis_Click(object sender, EventArgs e)
        {
            if (!cdrilievoCommand.FromCdPalette)
            {
                _EnableMainWindow(true);
                _SetActiveMainWindow();
                this.Visible = false;
            }

            IEntityUtilsMgd entityUtils1 = CADFactory.GetEntityUtils();
            CADDatoArrayMgd selection1 = new CADDatoArrayMgd();
            selection1.Add(GENERIC_CADINTERFACEMGD.CAD_DATILIGHT.GRUPPO, "INSERT"); //entita di un tipo
            selection1.Add(GENERIC_CADINTERFACEMGD.CAD_DATILIGHT.NOME_BLOCCO, "CD-PX-PUNTO"); // stesso gruppo
            CADDatoArrayMgd data1 = new CADDatoArrayMgd();
            if (entityUtils1.SSGetEntity(data1, null, null, null, selection1, GENERIC_CADINTERFACEMGD.CAD_SELECTIONMODEMGD.SS_NOVARS) > 0)
            {
                // One form serves all blocks. Each block overwrites only the fields whose tags it
                // carries.
                NuovoPunto f = new NuovoPunto();
                f.Form_chiamante = this;
                DialogResult fd = DialogResult.OK;
                // selecStazione stays true until a dialog is accepted, and fd keeps the last
                // dialog result for the blocks that follow.
                bool selecStazione = true;
                IDatiRecord stR = null, stRGps = null, allR = null;
                foreach (CADDatoArrayMgd.CADDato selezione in data1)
                {
                    IBlockRefIDMgd punto = selezione.GetEntityID() as IBlockRefIDMgd;
                    CADDatoArrayMgd aDatiPUN = new CADDatoArrayMgd();
                    CADDatoArrayMgd blockAttributes = new CADDatoArrayMgd();
                    blockAttributes.Add(GENERIC_CADINTERFACEMGD.CAD_DATILIGHT.TAG); //get attributi
                    blockAttributes.Add(GENERIC_CADINTERFACEMGD.CAD_DATILIGHT.TESTO);  //con testo

                    if (punto.GetAttributes(blockAttributes) != 0)
                    {
                        CADDatoArrayMgd tags = blockAttributes.GetArray(GENERIC_CADINTERFACEMGD.CAD_DATILIGHT.TAG);
                        CADDatoArrayMgd values = blockAttributes.GetArray(GENERIC_CADINTERFACEMGD.CAD_DATILIGHT.TESTO);
                        aDatiPUN.Add(GENERIC_CADINTERFACEMGD.CAD_DATILIGHT.PUNTO);
                        punto.GetDato(aDatiPUN);
                        Point3DMgd pp = aDatiPUN[0].GetPunto();
                        // An elaborated survey turns each block into a survey point. Otherwise the
                        // block's data goes into a plain grid row.
                        if (rilievo_corrente.isElaborato())
                        {
                            f.Est = Convert.ToString(pp.x);
                            f.Nord = Convert.ToString(pp.y);
                            for (int i = 0; i < tags.GetCount(); i++)
                            {
                                CADDatoArrayMgd.CADDato tag = tags[i];
                                if (tag.GetStringa() == "PUNTO0")
                                {
                                    f.Simbolo = values[i].GetStringa();
                                }
                                else if (tag.GetStringa() == "PUNTO1")
                                {
                                    f.Nome = values[i].GetStringa();
                                }
                                else if (tag.GetStringa() == "PUNTO4")
                                {
                                    f.Quota = values[i].GetStringa();
                                }
                                else if (tag.GetStringa() == "PUNTO5")
                                {
                                    f.Codice = values[i].GetStringa();
                                }
                                else if (tag.GetStringa() == "PUNTO6")
                                {
                                    f.Note = values[i].GetStringa();
                                }
                            }
                            // setTipoPunto runs after the fields are filled, on every block.
                            f.setTipoPunto(PDIS.PUNTO, gridControl.DataTable, rilievo_corrente.rilievo, rilievo_corrente.isElaborato(), "", 1);
                            // Trace: the first block shows the dialog. On OK its selections are
                            // stored in stR, stRGps and allR, selecStazione becomes false, and
                            // later blocks are added without a dialog. On Cancel that block is
                            // skipped and selecStazione stays true, so the next block shows the
                            // dialog again.
                            if (selecStazione)
                                fd = f.ShowDialog();
                            if (fd == DialogResult.OK)
                            {
                                if (selecStazione)
                                {
                                    stR = f.stSelected;
                                    stRGps = f.stGpsSelected;
                                    allR = f.allSelected;
                                }
                                DatoMgd d = new DatoMgd();
                                ITO_Punto punto2 = (rilievoFactory as ICDFactory).AllocaICDObject(CDTOPOGRAFIA_MGD.CDOBJECTIDS.CDO_TO_PUNTO) as ITO_Punto;
                                d.tipo = LIBRETTO.NOME;
                                d.stringa = f.Nome;
                                (punto2 as ICDObjectMgd).setDato(d);
                                d.tipo = LIBRETTO.EST;
                                d.stringa = f.Est;
                                (punto2 as ICDObjectMgd).setDato(d);
                                d.tipo = LIBRETTO.NORD;
                                d.stringa = f.Nord;
                                (punto2 as ICDObjectMgd).setDato(d);
                                d.tipo = LIBRETTO.QUOTA;
                                d.stringa = f.Quota;
                                (punto2 as ICDObjectMgd).setDato(d);
                                d.tipo = LIBRETTO.NOTE;
                                d.stringa = f.Note;
                                (punto2 as ICDObjectMgd).setDato(d);
                                d.tipo = LIBRETTO.CODICE;
                                d.stringa = f.Codice;
                                (punto2 as ICDObjectMgd).setDato(d);
                                d.tipo = LIBRETTO.SIMBO_LO;
                                d.stringa = "Resources\\symbols\\" + f.Simbolo + ".png";
                                (punto2 as ICDObjectMgd).setDato(d);
                                // Passes the stored selections rather than the form's current
                                // ones, and f.Ha for both heights.
                                rilievo_corrente.rilievo.PNT_AggiungiPunto(punto2, stR as IGroupMember, stRGps as IGroupMember, allR as IGroupMember, f.Ha, f.Ha, f.Hs, f.isStaz, f.isStazGps, f.Lat, f.Lon, f.Elev, 0);
                                rilievo_corrente.tablePunti.addNew(punto2 as ICDObjectMgd, null);
                                if (!cdrilievoCommand.FromCdPalette)
                                    gridControl.aggiornaRighe(false, 9999);
                                // The grid (outside the palette) and the messages are refreshed
                                // after every added point, not once at the end.
                                mostraMessaggiRilievo(1, false);
                                selecStazione = false;
                            }
                        }
                        else
                        {
                            // Unlike the other selection handler, this row uses LIBRETTO
                            // identifiers and also maps PUNTO5 to the code.
                            DatoMgd p = new DatoMgd();
                            IDatiRecord pRec = gridControl.DataTable.addNew(null);
                            p.tipo = LIBRETTO.EST;
                            p.stringa = Convert.ToString(pp.x);
                            (pRec as IDatiComplex).setDato(p);
                            p.tipo = LIBRETTO.NORD;
                            p.stringa = Convert.ToString(pp.y);
                            (pRec as IDatiComplex).setDato(p);
                            for (int i = 0; i < tags.GetCount(); i++)
                            {
                                CADDatoArrayMgd.CADDato tag = tags[i];
                                if (tag.GetStringa() == "PUNTO0")
                                { // Simbolo
                                    p.tipo = LIBRETTO.SIMBO_LO;
                                    p.stringa = "Resources\\symbols\\" + values[i].GetStringa() + ".png";
                                    (pRec as IDatiComplex).setDato(p);
                                }
                                else if (tag.GetStringa() == "PUNTO1")
                                { // Nome Punto
                                    p.tipo = LIBRETTO.NOME;
                                    p.stringa = values[i].GetStringa();
                                    (pRec as IDatiComplex).setDato(p);
                                }
                                else if (tag.GetStringa() == "PUNTO4")
                                { // Z
                                    p.tipo = LIBRETTO.QUOTA;
                                    p.stringa = values[i].GetStringa();
                                    (pRec as IDatiComplex).setDato(p);
                                }
                                else if (tag.GetStringa() == "PUNTO5")
                                { // Codice
                                    p.tipo = LIBRETTO.CODICE;
                                    p.stringa = values[i].GetStringa();
                                    (pRec as IDatiComplex).setDato(p);
                                }
                                else if (tag.GetStringa() == "PUNTO6")
                                { // Note
                                    p.tipo = LIBRETTO.NOTE;
                                    p.stringa = values[i].GetStringa();
                                    (pRec as IDatiComplex).setDato(p);
                                }
                            }
                        }
                    }
                }
            }
            // Same restore step as the other selection handler.
            if (!cdrilievoCommand.FromCdPalette)
            {
                gridControl.aggiornaRighe(false, 9999);
                this.Visible = true;
                _EnableMainWindow(false);
            }
        }

        //cancella elemento
        private void elimina2LevelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Expects a selected node that has a parent. With a null node or a top-level node,
            // tr.Parent access throws NullReferenceException.
            TreeNode tr = treeViewRilievi.SelectedNode;
            // Only Yes deletes anything; No and Cancel leave everything unchanged.
            if (MessageBox.Show(_diz1.TrMsg("Cancellare l'elemento corrente?"), _diz1.TrMsg("Attenzione"), MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
            {
                int i = 0;
                IGroupMember member_da_elimina = null;
                IGroup collezioneDellaSelezione=null;
                // The parent node's text picks the table. Any other parent leaves
                // collezioneDellaSelezione null, and then nothing is removed or refreshed.
                if (tr.Parent.Text == ElementiRilievo.stazioni)
                    collezioneDellaSelezione = rilievo_corrente.tableStazioni;
                else if (tr.Parent.Text == ElementiRilievo.allineamenti)
                    collezioneDellaSelezione = rilievo_corrente.tableAllineamenti;
                else if (tr.Parent.Text == ElementiRilievo.stazioniGPS)
                    collezioneDellaSelezione = rilievo_corrente.tableStazioniGPS;
                else if (tr.Parent.Text == ElementiRilievo.linee)
                    collezioneDellaSelezione = rilievo_corrente.tableLinee;
                else if (tr.Parent.Text == ElementiRilievo.poligonali)
                    collezioneDellaSelezione = rilievo_corrente.tablePoligonali;
                else if (tr.Parent.Text == ElementiRilievo.contorni)
                    collezioneDellaSelezione = rilievo_corrente.tableContorni;

                if (collezioneDellaSelezione!=null)
                {
                    // Finds the member whose enumeration position equals tr.Index. This relies on
                    // the tree children being in the same order as the collection. The loop runs
                    // to the end, and an index past the count removes nothing.
                    foreach (IGroupMember member in collezioneDellaSelezione)
                    {
                        if (i == tr.Index)
                        {
                            member_da_elimina = member;
                        }
                        i++;
                    }
                    if (member_da_elimina != null)
                    {
                        (collezioneDellaSelezione as IDatiTable).Remove(member_da_elimina as IDatiRecord);
                    }
                    
                    // Selection moves to the category node, then the tree and the grid are rebuilt
                    // from the collection. This happens even when nothing was removed.
                    treeViewRilievi.SelectedNode = tr.Parent;
                    aggiornaNodoRilievoCorrenteTreeView();
                    setGridControl(collezioneDellaSelezione,7006, tr.Text);
                }
            }
        }

        /// <summary>
        /// Passes the CAD main window handle to EnableWindow. The selection handlers pass true
        /// while the form is hidden for picking and false once it is shown again.
        /// </summary>
        private void _EnableMainWindow(bool enable)
        {
            EnableWindow(_CADWindowHandle, enable);
        }

        /// <summary>
        /// Passes the same handle to SetActiveWindow, used before picking so the CAD window
        /// receives input.
        /// </summary>
        private void _SetActiveMainWindow()
        {
            SetActiveWindow(_CADWindowHandle);
        }

        /// <summary>
        /// Passes the same handle to SetFocus.
        /// </summary>
        private void _SetFocusMainWindow()
        {
            SetFocus(_CADWindowHandle);
        }
    }
}
