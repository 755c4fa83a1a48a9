/*
 * Imports survey files into the form's list of surveys and exposes entry points through which a
 * palette drives the form without its toolbar. On import, FormImportExport picks a format and a
 * file, and the file's text is read whole. The ASCII formats show an extra setup dialog first.
 * ConversionProvider.ConvertRil2LLL then turns the text into .lll content, which is written to
 * disk and handed to LoadRilievoToTree. That method rejects a path that is already loaded,
 * otherwise it calls setFileName. Most palette methods call an existing click handler with its own
 * control as sender, then return rilievo_corrente, calcoloAccettato or the message text, so they
 * share the form's state with the toolbar commands.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Quatania.CADFactoryMgd;
using Quatania.SurveyConv;
using Quatania.CDFoundationMix;
using CDTOPOGRAFIA_MGD;
namespace Quatania.cdrilievo
{

	public partial class cdrilievoForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Runs the whole import: pick the format, read the source, convert it to .lll, write the
        /// output and load it. Cancelling any dialog leaves the loaded surveys unchanged.
        /// </summary>
        private void Importazione_Click(object sender, EventArgs e)
        {
            List<string> lll_result = null;
            string lll_path = "";
            // The CD path and "Transfer" are joined as plain strings with no separator added
            // between them.
            string bar_transfer_dir = CADFactoryMgd.CADFactory.GetGeneralUtils().GetCDPath() + "Transfer";
            Quatania.SurveyConv.ConversionProvider.SetLanguage(getCDLanguage());
            List<FormatData> formatData = ConversionUtility.GetInputFormats(bar_transfer_dir, SurveyConv.Compatibility.DESKTOP_APPLICATION);

            // When no input formats are returned, the handler ends without showing anything.
            if (formatData != null)
            {
                FormImportExport Frm_SurveyFormat = new FormImportExport();
                Frm_SurveyFormat.Formatdata = formatData;
                Frm_SurveyFormat.TransferPath = bar_transfer_dir;
                Frm_SurveyFormat.InizializzaDialogo(0, salvataggioSuDisegno);
                if (Frm_SurveyFormat.ShowDialog() == DialogResult.OK)
                {
                    string SurveyText = "";
                    // With no file chosen, SurveyText and lll_path stay empty. The general branch
                    // then asks for an output file before writing.
                    if (Frm_SurveyFormat.getFullFileName() != "")
                    {
                        // The output goes next to the source with the extension swapped, e.g.
                        // C:\dati\rilievo.txt becomes C:\dati\rilievo.lll.
                        lll_path = Path.GetDirectoryName(Frm_SurveyFormat.getFullFileName()) + @"\" + Path.GetFileNameWithoutExtension(Frm_SurveyFormat.getFullFileName()) + ".lll";
                        StreamReader file = new StreamReader(Frm_SurveyFormat.getFullFileName());
                        SurveyText = file.ReadToEnd();
                        file.Close();
                    }
                    SurveyFormat.FormatCode FormatCode = Frm_SurveyFormat.getFormatCode();
                    // After OK, TXT and TXT2 fall through to the general conversion branch, since
                    // they are neither PREGEO nor W3D_IMPORT.
                    if (FormatCode == SurveyFormat.FormatCode.TXT)
                    {
                        FormAsciiImport importAsciiFrm = new FormAsciiImport(SurveyText, bar_transfer_dir);

                        // The ASCII dialog gets the already read text and the transfer folder;
                        // anything but OK stops the import.
                        if (importAsciiFrm.ShowDialog() != DialogResult.OK)
                        {
                            return; // utente ha annullato la scelta file
                        }
                    }
                    if (FormatCode == SurveyFormat.FormatCode.TXT2)
                    {
                        FormAscii2Import importAsciiFrm = new FormAscii2Import(bar_transfer_dir);

                        if (importAsciiFrm.ShowDialog() != DialogResult.OK)
                        {
                            return; // utente ha annullato la scelta file
                        }
                    }

                    if (FormatCode == SurveyFormat.FormatCode.PREGEO)
                    {
                        // PREGEO output goes under the CD root's Surveys folder, not next to the
                        // source, so this reassignment also changes the folder passed to the
                        // converter.
                        bar_transfer_dir = CADFactoryMgd.CADFactory.GetGeneralUtils().GetCDPath();
                        lll_result = ConversionProvider.ConvertRil2LLL((Form)this, SurveyText, FormatCode, bar_transfer_dir, "");
                        if (lll_result != null)
                        {
                            string filename = "";
                            // The converter's result is read by position: 0 is the .lll text, 1
                            // REL, 2 LLG, 3 CEN and 4 a base name. An empty name becomes
                            // "LibrettoPregeo", and a name F123 gives <CD path>Surveys\F123.lll.
                            if (lll_result[4] != "")
                            {
                                filename = lll_result[4];
                            }
                            else
                            {
                                filename = "LibrettoPregeo";
                            }
                            lll_path = bar_transfer_dir + "Surveys\\" + filename + ".lll";
                            // StreamWriter with only a path replaces any file of that name, so
                            // converting the same Pregeo source again overwrites the earlier
                            // output.
                            StreamWriter fileLLL = new StreamWriter(lll_path);
                            fileLLL.Write(lll_result[0]);
                            fileLLL.Close();
                            //gestisco anche rel
                            if (lll_result[1] != "")
                            {
                                StreamWriter fileRel = new StreamWriter(bar_transfer_dir + "Surveys\\" + filename + ".REL");
                                fileRel.Write(lll_result[1]);
                                fileRel.Close();
                            }
                            //gestisco anche gps
                            if (lll_result[2] != "")
                            {
                                StreamWriter fileGps = new StreamWriter(bar_transfer_dir + "Surveys\\" + filename + ".LLG");
                                fileGps.Write(lll_result[2]);
                                fileGps.Close();
                            }
                            //gestisco anche il cen
                            if (lll_result[3] != "")
                            {
                                StreamWriter fileCen = new StreamWriter(bar_transfer_dir + "Surveys\\" + filename + ".CEN");
                                fileCen.Write(lll_result[3]);
                                fileCen.Close();
                            }
                            // Loading happens only after all files are written, so the survey sees
                            // its companion files.
                            LoadRilievoToTree(lll_path);
                        }
                        else
                        {
                            MessageBox.Show(_diz1.TrMsg("Problemi durante la conversione del file Pregeo!"));
                        }
                    }
                    else if (FormatCode == SurveyFormat.FormatCode.W3D_IMPORT)
                    {
                        // This converter call also takes the source's full path. The output goes
                        // to the lll_path built from that source.
                        lll_result = ConversionProvider.ConvertRil2LLL((Form)this, SurveyText, FormatCode, bar_transfer_dir, "", Frm_SurveyFormat.getFullFileName());
                        if (lll_result != null)
                        {
                            StreamWriter fileLLL = new StreamWriter(lll_path);
                            fileLLL.Write(lll_result[0]);
                            fileLLL.Close();
                            LoadRilievoToTree(lll_path);
                            return;
                        }
                    }
                    else
                    {
                        // Every other format is converted with the transfer folder and no source
                        // path.
                        lll_result = ConversionProvider.ConvertRil2LLL((Form)this, SurveyText, FormatCode, bar_transfer_dir, "");
                        if (lll_result != null)
                        {
                            // lll_path is empty only when no source file name came back, so the
                            // user picks where to save.
                            if (lll_path == "")
                            {
                                using (SaveFileDialog dlgSalva = new SaveFileDialog())
                                {
                                    dlgSalva.Filter = "*.lll|*.lll";
                                    dlgSalva.DefaultExt = "lll";
                                    if (dlgSalva.ShowDialog() != DialogResult.OK)
                                    {
                                        return;
                                    }
                                    lll_path = dlgSalva.FileName;
                                }
                            }
                            StreamWriter fileLLL = new StreamWriter(lll_path);
                            fileLLL.Write(lll_result[0]);
                            fileLLL.Close();
                            LoadRilievoToTree(lll_path);
                            return;
                        }
                        else
                        {
                            MessageBox.Show(_diz1.TrMsg("Problemi durante la conversione del file!"));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads a survey file unless one with the same path is already in rilievi. It is reached
        /// from every import branch and is the common last step.
        /// </summary>
        private void LoadRilievoToTree(String lll_path)
        {
            int pos = 0;
            bool presente = true;
            // Linear scan that stops at the first match. Paths are compared as exact strings, so
            // the same file written with different letter case counts as a new one.
            while (pos < rilievi.Count & presente == true)
            {
                if (rilievi[pos].fileName == lll_path)
                {
                    // The flag turns false on a match, so !presente below means the path was
                    // found.
                    presente = false;
                }
                else
                {
                    pos++;
                }
            }
            if (!presente)
            {
                MessageBox.Show(_diz1.TrMsg("Rilievo già caricato"));
                return;
            }

            // Only a new path reaches setFileName.
            setFileName(lll_path);
            // When saving to the drawing, the file save buttons are left as they are.
            if (!salvataggioSuDisegno)
            {
                SalvaConNomeRilievo.Enabled = true;
                SalvaRilievo.Enabled = true;
            }
        }

        private void ordinaPuntiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sorts the current survey's book, then refreshes the grid so the new order shows.
            rilievo_corrente.rilievo.OrdinaLibretto(0, 1, 0, 0, 0, 0, 0, 0);
            gridControl.aggiornaRighe(false, 9999);
        }

        /// <summary>
        /// Opens the global GPS archive for editing. On OK it takes the dialog's tables and calls
        /// ScriviListaGPS. On any other result it calls LeggiListaGPS instead.
        /// </summary>
        private void toolStripArchivioGPS_Click(object sender, EventArgs e)
        {
            FormArchivioGPS archivioFrm = new FormArchivioGPS();
            archivioFrm.addGridControl(tabelleGlobali, 26282);
            if (archivioFrm.ShowDialog() == DialogResult.OK)
            {
                tabelleGlobali = archivioFrm.TabelleGlobali;
                tabelleGlobali.ScriviListaGPS();
                return;
            }
            tabelleGlobali.LeggiListaGPS();
        }

        /// <summary>
        /// Generates GPS readings for the current GPS station from the archive, but only if the
        /// archive dialog is confirmed.
        /// </summary>
        private void aggiungiLettureDaArchivioPuntiGPSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormArchivioGPS archivioFrm = new FormArchivioGPS();
            archivioFrm.addGridControl(tabelleGlobali, 26283);
            if (archivioFrm.ShowDialog() == DialogResult.OK)
            {
                rilievo_corrente.rilievo.GPS_GeneraLettureDaArchivioGPS(rilievo_corrente.stazioneGPSCorrente, tabelleGlobali);
                gridControl.aggiornaRighe(false, 9999);
                MessageBox.Show(_diz1.TrMsg("Generazione letture GPS terminata!"));
            }
        }

        /// <summary>
        /// Same flow as the previous handler, but with a different grid id and generation from
        /// latitude/longitude points.
        /// </summary>
        private void aggiungiLettureDaCoordinateGeograficheToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormArchivioGPS archivioFrm = new FormArchivioGPS();
            archivioFrm.addGridControl(tabelleGlobali, 26292);
            if (archivioFrm.ShowDialog() == DialogResult.OK)
            {
                rilievo_corrente.rilievo.GPS_GeneraLettureDaPuntiLATLON(rilievo_corrente.stazioneGPSCorrente, tabelleGlobali);
                gridControl.aggiornaRighe(false, 9999);
                MessageBox.Show(_diz1.TrMsg("Generazione letture GPS terminata!"));
            }
        }

        private void toolStripButtonMonitor_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only an explicit Cancel stops here. Any other result goes on to the archive dialog.
        /// </summary>
        private void creaLibrettoGPSDaPuntiGeograficiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormImportAsciiGPS importGpsFrm = new FormImportAsciiGPS(tabelleGlobali, _diz1);
            if (importGpsFrm.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            FormArchivioGPS archivioFrm = new FormArchivioGPS();
            archivioFrm.addGridControl(tabelleGlobali, 26292);
            if (archivioFrm.ShowDialog() == DialogResult.OK)
            {
                // A null station is passed here, where the other generators pass the current
                // station. The tree is refreshed too, not just the grid.
                rilievo_corrente.rilievo.GPS_GeneraLettureDaPuntiLATLON((ITO_StazioneGps)null, tabelleGlobali);
                gridControl.aggiornaRighe(false, 9999);
                aggiornaRilievoCorrenteTreeView();
                MessageBox.Show(_diz1.TrMsg("Generazione libretto GPS terminata!"));
            }
        }

        /// <summary>
        /// Runs the interactive import. If it was cancelled or the file was a duplicate, the survey
        /// returned is the one that was current before.
        /// </summary>
        public Rilievo paletteImport()
        {
            Importazione_Click(Importazione, new EventArgs());
            return rilievo_corrente;
        }

        public Rilievo paletteOpen()
        {
            toolStripCaricaRilievo_Click(toolStripCaricaRilievo, new EventArgs());
            return rilievo_corrente;
        }

        /// <summary>
        /// Calls setFileName directly, so the duplicate check in LoadRilievoToTree is skipped.
        /// </summary>
        public Rilievo paletteOpenDirectly(string file)
        {
            setFileName(file);
            return rilievo_corrente;
        }

        /// <summary>
        /// Saving runs before release because it needs the loaded surveys. Then each survey's
        /// pointer is released, the list is cleared and no survey is current.
        /// </summary>
        public void liberaPaletteRilievo(bool save)
        {
            if (save)
            {
                SalvaRilievo_Click(SalvaRilievo, new EventArgs());
            }
            rilievi.ForEach(r => ((ICDObjectMgd)r.rilievo).liberaPtr());
            rilievi.Clear();
            rilievo_corrente = null;
        }

        /// <summary>
        /// The palette owns creating, opening and saving-as, so those commands are hidden and plain
        /// save is enabled.
        /// </summary>
        public void SetCdRilievoForm_CalledByCdPalette()
        {
            NuovoRilievo.Visible = false;
            toolStripCaricaRilievo.Visible = false;
            SalvaConNomeRilievo.Visible = false;
            SalvaRilievo.Enabled = true;
        }

        /// <summary>
        /// Returns calcoloAccettato as the calculate handler left it.
        /// </summary>
        public int paletteCalcolaRilievo()
        {
            buttonCalcola_Click(buttonCalcola, new EventArgs());
            return calcoloAccettato;
        }

        public void paletteAddPnotiDis()
        {
            // Puts the cursor at the centre of the primary screen before picking in the drawing,
            // e.g. 1920×1080 gives (960, 540).
            Cursor.Position = new Point(Screen.PrimaryScreen.Bounds.Width / 2, Screen.PrimaryScreen.Bounds.Height / 2);
            // The grid is pointed at the known-points table first, so the add handler works on
            // that table.
            gridControl.setDatiTable((Quatania.GenericForms.IDatiTable)rilievo_corrente.tablePuntiNoti, 7006);
            toolStripButtonAddPNDis_Click(toolStripButtonAddPNDis, new EventArgs());
        }

        public void paletteAddPuntiDis(bool seleziona)
        {
            Cursor.Position = new Point(Screen.PrimaryScreen.Bounds.Width / 2, Screen.PrimaryScreen.Bounds.Height / 2);
            // With seleziona true, points are picked in the drawing; otherwise one new point is
            // inserted directly.
            if (seleziona)
            {
                toolStripButtonAddPDis_Click(toolStripButtonAddPDis, new EventArgs());
                return;
            }
            InsertNuovoPunto();
        }

        public void paletteAggiornaDaDisegno()
        {
            aggiornaLibrettoDaDisegnoToolStripMenuItem_Click(aggiornaLibrettoDaDisegnoToolStripMenuItem, new EventArgs());
        }

        public void paletteAddPnotiTAF()
        {
            toolStripButtonTAF_Click(toolStripButtonTAF, new EventArgs());
        }

        public void paletteSalvaRilievo()
        {
            SalvaRilievo_Click(SalvaRilievo, new EventArgs());
        }

        /// <summary>
        /// Reads and then clears a text box, so each message is returned once. A 0 selects the
        /// information box and any other value the messages box.
        /// </summary>
        public string paletteGetMessaggi(int where)
        {
            if (where == 0)
            {
                string informazioni = textBoxInformazioni.Text;
                textBoxInformazioni.Text = "";
                return informazioni;
            }
            string messaggi = textBoxMessaggi.Text;
            textBoxMessaggi.Text = "";
            return messaggi;
        }

        public void paletteEsportaRilievo()
        {
            esportaRilievoToolStripMenuItem_Click(esportaRilievoToolStripMenuItem, new EventArgs());
        }

        public void paletteReportRilievo()
        {
            reportToolStripMenuItem_Click(reportToolStripMenuItem, new EventArgs());
        }

        public void paletteGoogleEarth()
        {
            // Unlike the other wrappers, this one passes a null sender.
            Tsi_EsportaGE_Click(null, new EventArgs());
        }

        public void paletteStrumenti()
        {
            toolStripStrumenti_Click(toolStripStrumenti, new EventArgs());
        }

        public void paletteCodici()
        {
            toolStripCodici_Click(toolStripCodici, new EventArgs());
        }

        public void paletteArchivioGPS()
        {
            toolStripArchivioGPS_Click(toolStripArchivioGPS, new EventArgs());
        }

        public void paletteAssociaCNS()
        {
            associazioneAutomaticaCodiceNotaSimboloToolStripMenuItem_Click(associazioneAutomaticaCodiceNotaSimboloToolStripMenuItem, new EventArgs());
        }

        public void paletteRinominaCatastale()
        {
            rinominaCatastaleToolStripMenuItem_Click(rinominaCatastaleToolStripMenuItem, new EventArgs());
        }

        public void paletteOrdinaLibretto()
        {
            ordinaLibrettoToolStripMenuItem_Click(ordinaLibrettoToolStripMenuItem, new EventArgs());
        }

        public void paletteMutueDistanze()
        {
            mutueDistanze_Click(toolStripButtonMutueDistanze, new EventArgs());
        }

        /// <summary>
        /// Adds the reading to the global archive for the current GPS station, then calls
        /// ScriviListaGPS.
        /// </summary>
        public void paletteAddToArcGPS(ITO_LetturaGps lett)
        {
            rilievo_corrente.rilievo.GPS_AggiungiPunto_Ad_ArchivioGPS(rilievo_corrente.stazioneGPSCorrente, lett, tabelleGlobali);
            tabelleGlobali.ScriviListaGPS();
        }

        public void paletteCreaStazLett(Quatania.CDFoundationMix.Group.IGroupMember mem)
        {
            // The grid is switched to the current station's readings before the handler runs. The
            // group member is passed as the sender.
            setGridControl(rilievo_corrente.stazioneGPSCorrente.getLettureGps(), 7006, ElementiRilievo.stazioniGPSLetture);
            creaStazioneLettura_Click(mem, new EventArgs());
        }

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
