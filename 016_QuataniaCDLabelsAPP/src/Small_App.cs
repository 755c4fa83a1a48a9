/*
 * Runs a small WinForms dialog built around one template etichetta object, etichettaTemp. The
 * constructor allocates it from the factory, configures it with the cartiglio and registers it
 * with stili. Its data is edited through a dictionary control and through a grid bound to
 * gruppoEtichetteUI. The insert button hides the form, asks the CAD window for one or two points
 * per placement, draws the template and stores a copy in gruppoEtichetteTemp. On closing, each
 * non-null stored copy is added to the caller's gruppoEtichette, the temporary groups are freed
 * and the window size is written to the settings file; the undo button instead deletes the copies
 * and drops the temporary group, so closing then adds nothing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Quatania.CADInterfaceMgd;
using Quatania.GenericForms;
using Quatania.GenericDatoMgd;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.CDGeometryMix;

using System.Reflection;

using Quatania.CDTranslatorMgd;

using Quatania.CDEngineeringMix.GestOggetto;

using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Quatania.CDLabels;
using Quatania.CDEngineeringMix;

namespace Quatania.CDLabelsAPP
{

    /// <summary>
    /// Keeps references passed in by the caller (stili, gruppoEtichette, factory, cartiglio) and
    /// owns the two groups it allocates itself, which are freed on close or undo.
    /// </summary>
    public class Small_App : Form
    {
        /// <summary>
        /// Obtained once from CADFactory; used only for the GetPoint prompts in the insert handler.
        /// </summary>
        private IGeneralUtilsMgd generalUtils = Quatania.CADFactoryMgd.CADFactory.GetGeneralUtils();

        /// <summary>
        /// Shared with the caller; etichettaTemp and every placed copy are registered on it as
        /// observers.
        /// </summary>
        ICDLabels_Observable stili;
        /// <summary>
        /// gruppoEtichetteTemp collects the copies placed in this session until close or undo;
        /// gruppoEtichetteUI holds only etichettaTemp and feeds the grid.
        /// </summary>
        IGroup gruppoEtichetteTemp, gruppoEtichetteUI;
        CDLabelsFactory factory;
        IDizionarioMgd diz;
        string prodotto;
        string cdPath;
        IEntityIDMgd idTracciato;
        int ambienteAttivo;

        /// <summary>
        /// Type code from CDLabelsUtils for the current ambienteAttivo, used to allocate
        /// etichettaTemp; the value 29507 also triggers presetting the project from idTracciato.
        /// </summary>
        int tipoEtichette;
        /// <summary>
        /// Placements draw this object and store copies of it, so it stays with the form and is
        /// reused for every insertion.
        /// </summary>
        ICDEtichetta etichettaTemp;
        /// <summary>
        /// Read from data 23 of etichettaTemp in the constructor; used in the selection prompts and
        /// the missing-project message.
        /// </summary>
        string descrizioneTipoProgetto = "";

        /// <summary>
        /// Caller's group that receives the placed copies when the form closes.
        /// </summary>
        IGroup gruppoEtichette;
        Quatania.CDEngineeringMix.GestOggetto.IGestioneOggettoMgd cartiglio;
        Quatania.GenericDatoMgd.Point3DMgd originecariglio = null;

        private CDGridControl datiStileEtichettaGrid = null;
        /// <summary>
        /// Dialog size settings; replaced by the deserialized instance in readSettings and written
        /// back on close.
        /// </summary>
        CDLabelsDialogSettings appSettings;

        /// <summary>
        /// Filled in Small_App_Load from descrizioneTipoProgetto and translated text; shown by the
        /// insert handler when no project is set.
        /// </summary>
        string selezionareProgettoMsg = "";
        string stileNonValidoMsg = "";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonUndo;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonInsert;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button buttonSTILI;
        private Quatania.GenericForms.CDDictionaryControl cdDictionaryControl_Dati;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Configures etichettaTemp first, then builds the controls; translateLabels,
        /// setDictionaryData and the grid setup all touch controls, so they must follow
        /// InitializeComponent.
        /// </summary>
        public Small_App(ref ICDLabels_Observable stili, ref IGroup gruppoEtichette,
                IGestioneOggettoMgd cartiglioAttivo, ref CDLabelsFactory factory, IDizionarioMgd diz, 
                string prodotto, int ambienteAttivo, string cdPath, IEntityIDMgd idTracciato)
        {
            this.stili = stili;
            this.gruppoEtichette = gruppoEtichette;
            this.cdPath = cdPath;
            this.factory = factory;
            this.diz = diz;
            this.prodotto = prodotto;
            this.ambienteAttivo = ambienteAttivo;
            this.cartiglio = cartiglioAttivo;
            this.idTracciato = idTracciato;

            this.originecariglio = cartiglio.getOrigine();


            this.tipoEtichette = CDLabelsUtils.getTipoIstanziabileEtichette(ambienteAttivo);
            this.etichettaTemp = (ICDEtichetta)factory.AllocaICDObject(tipoEtichette);
            // Data items are set and read by numeric code through DatoMgd: tipo selects the item
            // and intero, cdObj, punto or stringa carries the value.
            DatoMgd db = new DatoMgd();
            db.tipo = 41;
            db.intero = 1;
            this.etichettaTemp.setDato(db);
            // Registers the template with stili; the closing handler unregisters it.
            stili.registerObserver(this.etichettaTemp);
            // Only for this type is the project preset from idTracciato; otherwise it is chosen
            // through the dictionary control's button.
            if (this.tipoEtichette == 29507)
            {
                this.etichettaTemp.setProgetto(idTracciato);
            }
            DatoMgd dato2 = new DatoMgd();
            dato2.tipo = 21;
            dato2.cdObj = this.cartiglio;
            this.etichettaTemp.setDato(dato2);
                        
            DatoMgd datoDescTipo = new DatoMgd();
            // getDato fills the passed DatoMgd; its stringa becomes the description used in
            // prompts.
            this.etichettaTemp.getDato(23, datoDescTipo);
            this.descrizioneTipoProgetto = datoDescTipo.stringa;


            InitializeComponent();

            translateLabels();

            // Default size. MinimumSize and MaximumSize both have height 290, so only the width of
            // a saved size can differ, and WinForms clamps it to those limits.
            this.Size = new System.Drawing.Size(262, 290);

            this.appSettings = new CDLabelsDialogSettings("CDLabels_SmallDialog");
            // readSettings returns true only when the file exists and deserialized to a non-null
            // object.
            if (readSettings())
            {
                this.Size = this.appSettings.DialogSize;
            }

            this.cdDictionaryControl_Dati.setDictionaryData(this.etichettaTemp, 25);

            // Allocated through the static factory and linked to the instance factory; freed with
            // liberaPtr in the closing handler or in undo.
            this.gruppoEtichetteTemp = (IGroup) CDLabelsFactory.allocaICDObject(1700);
            this.gruppoEtichetteTemp.CDObjectFactory = this.factory;

            this.gruppoEtichetteUI = (IGroup) CDLabelsFactory.allocaICDObject(1700);
            this.gruppoEtichetteUI.CDObjectFactory = this.factory;
            IDatiRecord recordCorrente = null;
            // The UI group holds only the template, so the grid below shows and edits
            // etichettaTemp's data.
            this.gruppoEtichetteUI.addNew((ICDObjectMgd)this.etichettaTemp, recordCorrente);

            //GRIGLIA ETICHETTE
            this.datiStileEtichettaGrid = new CDGridControl();
            this.datiStileEtichettaGrid.DataGridView1.Margin = new Padding(3);
            this.datiStileEtichettaGrid.Dock = DockStyle.Fill;
            this.datiStileEtichettaGrid.DataGridView1.AllowUserToAddRows = false;
            this.datiStileEtichettaGrid.DataGridView1.RowHeadersVisible = false;
            this.datiStileEtichettaGrid.DataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // The two handlers keep the grid from offering a new row and re-expand its columns
            // whenever these properties change.
            this.datiStileEtichettaGrid.DataGridView1.AllowUserToAddRowsChanged += new EventHandler(DataGridView1_AllowUserToAddRowsChanged);
            this.datiStileEtichettaGrid.DataGridView1.AutoSizeColumnModeChanged += new DataGridViewAutoSizeColumnModeEventHandler(DataGridView1_AutoSizeColumnModeChanged);


            this.datiStileEtichettaGrid.setDatiTable(this.gruppoEtichetteUI, 24);
            this.panel3.Controls.Add(this.datiStileEtichettaGrid);
            //fine grillia UI
        }

        /// <summary>
        /// Checks that a project (data 26) is set and that the style (data 12) validates, then
        /// hides the form and places etichette by picking points until the user cancels or drawing
        /// fails.
        /// </summary>
        private void buttonInsert_Click(object sender, EventArgs e)
        {
            DatoMgd dato = new DatoMgd();
            this.etichettaTemp.getDato(26, dato);

            DatoMgd datoStile = new DatoMgd();
            etichettaTemp.getDato(12, datoStile);
            ICDStileEtichetta stile = (ICDStileEtichetta)datoStile.cdObj;
            int errore = stile.convalida();
            int errore_corretto = errore;
            bool stileNonValido = false;
            // Bit 1024 of the validation result is ignored by clearing it before the test: 1025
            // becomes 1 and still fails, while 1024 alone becomes 0 and passes.
            if ((errore & 1024) == 1024)
            {
                errore_corretto = errore - 1024;
            }
            StringBuilder sb = new StringBuilder();
            if (!CommonUtils.errorEqualsTO(errore_corretto, 0))
            {
                sb = GestioneStili_Form.mostraRapportoStile(errore_corretto, stile, false, false, true, true, this.diz);
                stileNonValido = true;
            }

            StringBuilder sb2 = new StringBuilder();
            // Both problems are reported in one message: the missing-project text first, then a
            // blank line and the style report.
            if (((ICDObjectMgd)dato.cdObj) == null)
            {
                sb2.Append(this.selezionareProgettoMsg);
                if (stileNonValido)
                {
                    sb2.Append("\n\n");
                    sb2.Append(sb.ToString());
                }
            }
            else if (stileNonValido)
            {
                sb2.Append(sb.ToString());
            }

            if (((ICDObjectMgd)dato.cdObj) == null || stileNonValido)
            {
                MessageBox.Show(sb2.ToString(), this.prodotto, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            DatoMgd datoRif = new DatoMgd();
            // Style data 301 gives the reference kind in intero; code 304 selects two-point
            // placement, any other value one point per etichetta.
            stile.getDato(301, datoRif);
            ICDObjectMgd rif = (ICDObjectMgd)datoRif.cdObj;
            int tipoRif = datoRif.intero;
            

            Point3DMgd punto = null;
            
            DatoMgd datoPunto = new DatoMgd();
            datoPunto.tipo = 27;

            // The CAD main window is enabled and focused and this form hidden so the user can pick
            // points; the end of the method reverses both.
            CommonUtils._EnableMainWindow(true);
            CommonUtils._SetActiveMainWindow();
            this.Visible = false;
            
            bool continua = true;
            string messaggio = "";
            string msgseleziona = this.diz.TrMsg("Seleziona punto");
            string msgselezionaIni = this.diz.TrMsg("Seleziona punto iniziale");
            string msgselezionaFin = this.diz.TrMsg("Seleziona punto finale");
            string msgpre = "";
            string msgpuntononval = this.diz.TrMsg("Punto selezionato non valido.");
            ICDEtichetta copiaEtichetta = null;
            if (tipoRif == 304)
            {
                DatoMgd datoPuntoTmp = new DatoMgd();
                int conta = 0;
                // conta counts accepted points of the current placement: 0 asks for the start, 1
                // for the end. A continue re-tests continua, still true, so only a cancelled
                // GetPoint reaches the exit below.
                do
                {
                    if (conta == 0)
                    {
                        messaggio = msgselezionaIni;
                    }
                    else
                    {
                        messaggio = msgselezionaFin;
                    }

                    // GetPoint returns a positive value when a point was picked; otherwise control
                    // falls to continua = false and the loop ends.
                    if (this.generalUtils.GetPoint(null, msgpre + messaggio, out punto) > 0)
                    {
                        if (conta == 0)
                        {
                            datoPuntoTmp.tipo = 27;
                            datoPunto.punto = punto;
                            // setDato with the extra 0 returns 0 when the etichetta rejects the
                            // point; the prompt then gets the invalid-point text as a prefix and
                            // the same point is asked for again.
                            if (this.etichettaTemp.setDato(datoPunto, 0) == 0)
                            {
                                msgpre = msgpuntononval + "\n";
                                continue;
                            }
                            else
                            {
                                conta = conta + 1;
                                msgpre = "";
                                if (conta == 1)
                                    continue;
                            }
                        }
                        else
                        {
                            datoPuntoTmp.tipo = 28;
                            datoPuntoTmp.punto = punto;
                            if (this.etichettaTemp.setDato(datoPuntoTmp, 0) == 0)
                            {
                                msgpre = msgpuntononval + "\n";
                                continue;
                            }
                            else
                            {
                                conta = conta + 1;
                                msgpre = "";
                                if (conta == 2)
                                {
                                    // Bit 8 of the etichetta's own validation rejects the pair:
                                    // conta goes back to 1, so only the end point is asked for
                                    // again.
                                    if ((this.etichettaTemp.convalida() & 8) == 8)
                                    {
                                        conta = conta - 1;
                                        msgpre = msgpuntononval + "\n";
                                        continue;
                                    }

                                    // Data 40 is set to 1 after every draw, before the result is
                                    // checked. A draw returning 0 leaves the loop; otherwise the
                                    // result is copied, stored in gruppoEtichetteTemp and
                                    // registered with stili, and conta resets to 0 for the next
                                    // etichetta.
                                    int check = etichettaTemp.disegna();
                                    DatoMgd datoStileRifer = new DatoMgd();
                                    datoStileRifer.tipo = 40;
                                    datoStileRifer.intero = 1;
                                    this.etichettaTemp.setDato(datoStileRifer);

                                    if (check == 0)
                                        break;
                                    copiaEtichetta = (ICDEtichetta)etichettaTemp.getCopia();
                                    this.gruppoEtichetteTemp.addRiferimento(copiaEtichetta, null);
                                    this.stili.registerObserver(copiaEtichetta);
                                    conta = 0;
                                    continue;
                                }
                            }
                        }

                    }
                    // Reached only when GetPoint returns 0 or less.
                    continua = false;
                } while (continua);
            }


            else
            {
                // Each accepted point draws one etichetta and stores a copy, then asks for the
                // next point; a rejected point repeats the prompt, and a cancelled pick or a draw
                // returning 0 ends the loop.
                do
                {
                    messaggio = msgseleziona;
                    if (this.generalUtils.GetPoint(null, msgpre + messaggio, out punto) > 0)
                    {
                        datoPunto.punto = punto;
                        if (this.etichettaTemp.setDato(datoPunto, 0) == 0)
                        {
                            msgpre = this.diz.TrMsg("Punto selezionato non valido.") + "\n";
                            continue;
                        }
                        else
                        {
                            msgpre = "";
                            int check = this.etichettaTemp.disegna();
                            if (check != 0)
                            {
                                copiaEtichetta = (ICDEtichetta)this.etichettaTemp.getCopia();
                                this.gruppoEtichetteTemp.addRiferimento(copiaEtichetta, null);
                                this.stili.registerObserver(copiaEtichetta);
                                continue;
                            }
                        }
                        continua = false;
                    }
                    else
                    {
                        //non fare nulla, esci dal ciclo
                        continua = false;
                    }
                } while (continua);

            }
            // Restores the form and disables the main window again, also when no etichetta was
            // placed.
            this.Visible = true;
            CommonUtils._EnableMainWindow(false);
        }

        /// <summary>
        /// Edits the style group taken from stili (data 801) in GestioneStili_Form. On OK the
        /// edited group is written back as data 800 and the grid refreshed; otherwise the group is
        /// freed here with CDLabelsFactory.libera.
        /// </summary>
        private void buttonSTILI_Click(object sender, EventArgs e)
        {
            DatoMgd dato = new DatoMgd();
            this.stili.getDato(801, dato);
            IGroup gruppoStili = (IGroup)dato.cdObj;

            GestioneStili_Form gestioneStili = new GestioneStili_Form(this.diz, ref this.factory, ref gruppoStili, this.prodotto, this.cdPath);

            if (gestioneStili.ShowDialog() == DialogResult.OK)
            {
                DatoMgd db = new DatoMgd();
                db.tipo = 800;
                db.cdObj = gruppoStili;
                this.stili.setDato(db, 0);
                this.datiStileEtichettaGrid.aggiorna();
            }
            else
            {
                CDLabelsFactory.libera(gruppoStili);
            }
        }

        /// <summary>
        /// Replaces each caption with its dictionary translation, so it needs the texts set by
        /// InitializeComponent and should run once.
        /// </summary>
        private void translateLabels()
        {
            this.Text = this.diz.TrMsg(this.Text);
            this.buttonInsert.Text = this.diz.TrMsg(this.buttonInsert.Text);
            this.buttonOK.Text = this.diz.TrMsg(this.buttonOK.Text);
            this.buttonSTILI.Text = this.diz.TrMsg(this.buttonSTILI.Text);
            this.buttonUndo.Text = this.diz.TrMsg(this.buttonUndo.Text);
        }

        /// <summary>
        /// Wires the closing, dictionary-button and help events and builds the translated messages;
        /// selezionareProgettoMsg depends on descrizioneTipoProgetto from the constructor.
        /// </summary>
        private void Small_App_Load(object sender, EventArgs e)
        {
            this.FormClosing += new FormClosingEventHandler(Small_App_FormClosing);
            
            this.cdDictionaryControl_Dati.CDButtonClick += new DatiDictionaryEventHandler(cdDictionaryControl_Dati_CDButtonClick);

            toolTip1.SetToolTip(this.buttonInsert, this.diz.TrMsg("Inserisci etichetta"));
            toolTip1.SetToolTip(this.buttonSTILI, this.diz.TrMsg("Crea/modifica stili"));
            this.selezionareProgettoMsg = this.descrizioneTipoProgetto + " " + this.diz.TrMsg("non selezionato.") + "\n" +
                this.diz.TrMsg("Selezionare") + " " + this.descrizioneTipoProgetto;
            this.stileNonValidoMsg = this.diz.TrMsg("Stile non valido.");

            this.HelpRequested += new HelpEventHandler(Small_App_HelpRequested);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(Small_App_HelpButtonClicked);
        }

        private void Small_App_HelpRequested(Object sender, HelpEventArgs hlpevent)
        {
            // Built by plain concatenation, so cdPath must end with a separator for the file to
            // resolve under it; the topic name also passes through the dictionary.
            string path = this.cdPath + @"Help\CDHelp.chm";

            Help.ShowHelp(this, path, this.diz.TrMsg("_Comando_Etichette_su_tracciato_cdlabel_.htm"));
        }

        private void Small_App_HelpButtonClicked(Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling stops the help button from switching the form into context-help mode.
            e.Cancel = true;
        }

        private void cdDictionaryControl_Dati_CDButtonClick(object sender, DatiDictionaryEventArgs e)
        {
            // Only entries of type 22 react; for them, selection runs with the form hidden and the
            // main window enabled, and both are restored afterwards.
            int tipoRappresentato = e.Dato.tipo;
            switch (tipoRappresentato)
            {
                case 22:
                    CommonUtils._EnableMainWindow(true);
                    CommonUtils._SetActiveMainWindow();
                    this.Visible = false;
                    this.gestisciSelezioneProfilo(tipoRappresentato, etichettaTemp, ref e);
                    this.Visible = true;
                    CommonUtils._EnableMainWindow(false);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Repeats selection until setProgetto accepts the picked entity or SelICDObject returns
        /// null, which ends without changing the event data. After a rejection the prompt switches
        /// to the invalid-entity text. On success, data 22 of the etichetta supplies the string
        /// written into the event's Dato.
        /// </summary>
        private void gestisciSelezioneProfilo(int tipoRappresentato, ICDEtichetta etichettaCorrente, ref DatiDictionaryEventArgs datiTableEventArgs)
        {
            // Also toggles the form and main window itself, so the caller's toggling is repeated
            // around the pick.
            CommonUtils._EnableMainWindow(true);
            CommonUtils._SetActiveMainWindow();
            this.Visible = false;

            Point3DMgd punto = new Point3DMgd();
            ICDObjectMgd profiloMgd = null;
            string messaggioSel = this.diz.TrMsg("Seleziona") + " " + this.descrizioneTipoProgetto + "\n";
            bool selezionato = false;
            do
            {
                IEntityIDMgd oggettoFinale = CDSelector.SelICDObject(0, messaggioSel, punto, out profiloMgd, this.cartiglio);
                if (oggettoFinale == null)
                {
                    break;
                }

                if (etichettaCorrente.setProgetto(oggettoFinale) == 0)
                {
                    messaggioSel = this.diz.TrMsg("Entita' selezionata non valida.") + "\n" + this.diz.TrMsg("Seleziona PROGETTO") + "\n";
                    continue;
                }
                else
                {
                    selezionato = true;
                    break;
                }
            } while (true);

            if (selezionato)
            {
                DatoMgd datoIdOggetto = new DatoMgd();
                etichettaCorrente.getDato(22, datoIdOggetto);
                datiTableEventArgs.Dato.stringa = datoIdOggetto.stringa;
            }

            this.Visible = true;
            CommonUtils._EnableMainWindow(false);
        }

        private void DataGridView1_AutoSizeColumnModeChanged(object sender, DataGridViewAutoSizeColumnModeEventArgs e)
        {
            // Re-expands the grid's columns through CommonUtils whenever the column auto-size mode
            // changes.
            CommonUtils.espandiColonne_CDGridControl(datiStileEtichettaGrid);
        }

        private void DataGridView1_AllowUserToAddRowsChanged(object sender, EventArgs e)
        {
            // Forces the setting back to false whenever it changes, so the grid never shows a row
            // for adding entries.
            this.datiStileEtichettaGrid.DataGridView1.AllowUserToAddRows = false;
        }

        /// <summary>
        /// Hands each non-null copy in gruppoEtichetteTemp to the caller's gruppoEtichette before
        /// freeing the temporary group; after undo the field is null and nothing is handed over.
        /// The template is then unregistered, the UI group freed and the current size saved under
        /// cdPath.
        /// </summary>
        private void Small_App_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (gruppoEtichetteTemp != null)
            {
                foreach (IGroupMember mb in gruppoEtichetteTemp)
                {
                    ICDObjectMgd label = mb.getContenuto();
                    if (label != null)
                    {
                        IDatiRecord recordCorrente = null;
                        gruppoEtichette.addNew(label, recordCorrente);
                    }
                }
                gruppoEtichetteTemp.liberaPtr();
            }
            stili.unRegisterObserver(etichettaTemp);
            gruppoEtichetteUI.liberaPtr();

            this.appSettings.DialogSize = this.Size;
            this.appSettings.writeSettings(this.cdPath);
        }

        /// <summary>
        /// Unregisters and deletes each stored copy, removes each member from gruppoEtichette, then
        /// frees the temporary group and nulls the field so the closing handler skips the transfer.
        /// The button's DialogResult is Cancel, which closes the form when it is shown modally.
        /// </summary>
        private void buttonUndo_Click(object sender, EventArgs e)
        {
            foreach (IGroupMember gm in gruppoEtichetteTemp)
            {
                ICDEtichetta etich = (ICDEtichetta)gm.getContenuto();
                if (etich != null)
                {
                    stili.unRegisterObserver(etich);
                    etich.cancella();
                }
                this.gruppoEtichette.Remove(gm);
            }
            gruppoEtichetteTemp.liberaPtr();
            gruppoEtichetteTemp = null;
        }
        /// <summary>
        /// buttonOK carries DialogResult OK, so when the form is shown modally it closes without
        /// code here and the closing handler performs the transfer.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns false when the file is missing, unreadable or deserializes to null. In that case
        /// appSettings keeps the defaults unless the file deserialized to null.
        /// </summary>
        private bool readSettings()
        {
            bool ret = true;
            XmlSerializer serializer = new XmlSerializer(this.appSettings.GetType());

            // The settings file name is appended directly to cdPath.
            string path = this.cdPath + this.appSettings.ShortFileName;
            if (!File.Exists(path))
            {
                return false;
            }

            using (TextReader reader = new StreamReader(path))
            {
                XmlReaderSettings xmlSettings = new XmlReaderSettings();
                // DTDs are rejected and no resolver is set, so reading fetches no external
                // resources.
                xmlSettings.DtdProcessing = DtdProcessing.Prohibit;
                xmlSettings.XmlResolver = null;
                try
                {
                    // XmlSerializer reports malformed content as InvalidOperationException, the
                    // only exception caught here, and in that case appSettings keeps its previous
                    // instance; as yields null for an object of another type.
                    this.appSettings = serializer.Deserialize(XmlReader.Create(reader, xmlSettings)) as CDLabelsDialogSettings;
                }
                catch (InvalidOperationException)
                {
                    return false;
                }
                if (this.appSettings == null)
                {
                    return false;
                }
                reader.Close();
            }
            return ret;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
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
        /// Loads an image embedded in this assembly by its manifest resource name; returns null for
        /// a null or empty name.
        /// </summary>
        private static System.Drawing.Image GetImage(string path)
        {
            Assembly thisExe = Assembly.GetExecutingAssembly();
            if (thisExe != null && !string.IsNullOrEmpty(path))
            {
                return System.Drawing.Image.FromStream(thisExe.GetManifestResourceStream(path));
            }
            return null;
        }




        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Small_App));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonUndo = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cdDictionaryControl_Dati = new Quatania.GenericForms.CDDictionaryControl();
            this.buttonInsert = new System.Windows.Forms.Button();
            this.buttonSTILI = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(-1, 3);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(247, 245);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonUndo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 216);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(241, 26);
            this.panel1.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(84, 3);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonUndo
            // 
            this.buttonUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonUndo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonUndo.Location = new System.Drawing.Point(165, 3);
            this.buttonUndo.Name = "buttonUndo";
            this.buttonUndo.Size = new System.Drawing.Size(75, 23);
            this.buttonUndo.TabIndex = 2;
            this.buttonUndo.Text = "Annulla";
            this.buttonUndo.UseVisualStyleBackColor = true;
            this.buttonUndo.Click += new System.EventHandler(this.buttonUndo_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.cdDictionaryControl_Dati);
            this.panel2.Controls.Add(this.buttonInsert);
            this.panel2.Controls.Add(this.buttonSTILI);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(241, 207);
            this.panel2.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(237, 44);
            this.panel3.TabIndex = 24;
            // 
            // cdDictionaryControl_Dati
            // 
            this.cdDictionaryControl_Dati.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cdDictionaryControl_Dati.Location = new System.Drawing.Point(3, 82);
            this.cdDictionaryControl_Dati.Name = "cdDictionaryControl_Dati";
            this.cdDictionaryControl_Dati.RowsHeight = 22;
            this.cdDictionaryControl_Dati.Size = new System.Drawing.Size(237, 91);
            this.cdDictionaryControl_Dati.TabIndex = 23;
            // 
            // buttonInsert
            // 
            this.buttonInsert.Image = GetImage("Quatania.CDLabelsAPP.tags_add.png");
            this.buttonInsert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonInsert.Location = new System.Drawing.Point(3, 179);
            this.buttonInsert.Name = "buttonInsert";
            this.buttonInsert.Size = new System.Drawing.Size(75, 23);
            this.buttonInsert.TabIndex = 0;
            this.buttonInsert.Text = "Inserisci";
            this.buttonInsert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonInsert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonInsert.UseVisualStyleBackColor = true;
            this.buttonInsert.Click += new System.EventHandler(this.buttonInsert_Click);
            // 
            // buttonSTILI
            // 
            this.buttonSTILI.Image = GetImage("Quatania.CDLabelsAPP.style_go.png");
            this.buttonSTILI.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSTILI.Location = new System.Drawing.Point(3, 53);
            this.buttonSTILI.Name = "buttonSTILI";
            this.buttonSTILI.Size = new System.Drawing.Size(75, 23);
            this.buttonSTILI.TabIndex = 17;
            this.buttonSTILI.Text = "Stili...";
            this.buttonSTILI.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSTILI.UseVisualStyleBackColor = true;
            this.buttonSTILI.Click += new System.EventHandler(this.buttonSTILI_Click);
            // 
            // Small_App
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(246, 251);
            this.Controls.Add(this.tableLayoutPanel1);
            this.HelpButton = true;
            this.ShowIcon = false;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(600, 290);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(181, 290);
            this.Name = "Small_App";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Inserisci Etichetta";
            this.Load += new System.EventHandler(this.Small_App_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
