/*
 * Handlers for the survey form's menu commands, acting on the main grid (gridControl) and the
 * current survey (rilievo_corrente). Most handlers fill the shared SelectedRows list with
 * utility.getSelectedRows and read each row's hidden "record" cell to reach the object behind that
 * row. They change that object through setDato, passing a DatoMgd whose tipo chooses the field and
 * whose stringa (or punto) carries the value. A modal dialog often collects the input first, and
 * nothing changes unless it returns OK. Handlers that change rows finish with
 * gridControl.aggiornaRighe, and some then update the tree view or call mostraMessaggiRilievo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using CDTOPOGRAFIA_MGD;

namespace Quatania.cdrilievo {
    partial class cdrilievoForm {
        /// <summary>
        /// Applies a code, a note and/or a symbol from the variaSimbolo dialog to every selected
        /// row. elemento picks the family of WTipoDato ids. Each checkbox acts on its own, so any
        /// mix of the three fields can be written in one pass. For known points the dialog gets
        /// setNoCodice, and the code block below has no puntiNoti branch.
        /// </summary>
        private void variaSimbolo_Click(string elemento) {
            variaSimbolo fSimbolo = new variaSimbolo();
            fSimbolo.setTabellaCodici(tabelleGlobali);
            if (elemento == ElementiRilievo.puntiNoti) {
                fSimbolo.setNoCodice();
            }
            // The selection is read only after the dialog closes, so it holds whatever rows are
            // selected in the grid at that moment.
            SelectedRows.Clear();
            if (fSimbolo.ShowDialog() == DialogResult.OK) {
                utility.getSelectedRows(gridControl.DataGridView1, ref SelectedRows);
                foreach (DataGridViewRow row in SelectedRows) {
                    int i = row.Index;
                    // One DatoMgd per row serves up to three setDato calls; tipo and stringa are
                    // overwritten before each call.
                    DatoMgd dato = new DatoMgd();
                    // The hidden "record" column holds the record behind the row. Edits go to that
                    // record, not to the cell values, and the grid shows them only after the
                    // refresh at the end.
                    IDatiRecord rec = ((IDatiRecord)gridControl.DataGridView1["record", i].Value);
                    // devo cambiare il dato codice e/o note e/o simbolo
                    if (fSimbolo.CheckCodice.Checked) {
                        if (elemento == ElementiRilievo.stazioni) {
                            dato.tipo = (int)WTipoDato.CDTopografia_Stazione_CodiceTipoDato_NET;
                        } else if (elemento == ElementiRilievo.stazioniLetture) {
                            dato.tipo = (int)WTipoDato.CDTopografia_Lettura_CodiceTipoDato_NET;
                        } else if (elemento == ElementiRilievo.allineamentiLetture) {
                            dato.tipo = (int)WTipoDato.CDTopografia_Allineamento_CodiceTipoDato_NET;
                        } else if (elemento == ElementiRilievo.stazioniGPS) {
                            dato.tipo = (int)WTipoDato.CDTopografia_GPS_Stazione_CodiceTipoDato_NET;
                        } else if (elemento == ElementiRilievo.stazioniGPSLetture) {
                            dato.tipo = (int)WTipoDato.CDTopografia_GPS_Lettura_CodiceTipoDato_NET;
                        } else if (elemento == ElementiRilievo.coordinate) {
                            dato.tipo = (int)WTipoDato.PuntoCDTipoDato_CodiceTipoDato_NET;
                        }
                        dato.stringa = fSimbolo.TextCodice.Text;
                        rec.setDato(dato);
                    }
                    if (fSimbolo.CheckNote.Checked) {
                        if (elemento == ElementiRilievo.stazioni) {
                            dato.tipo = (int)WTipoDato.CDTopografia_Stazione_NoteTipoDato_NET;
                        } else if (elemento == ElementiRilievo.stazioniLetture) {
                            dato.tipo = (int)WTipoDato.CDTopografia_Lettura_NoteTipoDato_NET;
                        } else if (elemento == ElementiRilievo.allineamentiLetture) {
                            dato.tipo = (int)WTipoDato.CDTopografia_Allineamento_NoteTipoDato_NET;
                        } else if (elemento == ElementiRilievo.stazioniGPS) {
                            dato.tipo = (int)WTipoDato.CDTopografia_GPS_Stazione_NoteTipoDato_NET;
                        } else if (elemento == ElementiRilievo.coordinate) {
                            dato.tipo = (int)WTipoDato.PuntoCDTipoDato_NoteTipoDato_NET;
                        } else if (elemento == ElementiRilievo.puntiNoti) {
                            dato.tipo = (int)WTipoDato.CDTopografia_Punto_NoteTipoDato_NET;
                        } else if (elemento == ElementiRilievo.stazioniGPSLetture) {
                            dato.tipo = (int)WTipoDato.CDTopografia_GPS_Lettura_NoteTipoDato_NET;
                        }

                        dato.stringa = fSimbolo.TextNote.Text;
                        rec.setDato(dato);
                    }
                    if (fSimbolo.CheckSimbolo.Checked) {
                        if (elemento == ElementiRilievo.stazioni) {
                            dato.tipo = (int)WTipoDato.CDTopografia_Stazione_SimboloTipoDato_NET;
                        } else if (elemento == ElementiRilievo.stazioniLetture) {
                            dato.tipo = (int)WTipoDato.CDTopografia_Lettura_SimboloTipoDato_NET;
                        } else if (elemento == ElementiRilievo.allineamentiLetture) {
                            dato.tipo = (int)WTipoDato.CDTopografia_Allineamento_SimboloTipoDato_NET;
                        } else if (elemento == ElementiRilievo.stazioniGPS) {
                            dato.tipo = (int)WTipoDato.CDTopografia_GPS_Stazione_SimboloTipoDato_NET;
                        } else if (elemento == ElementiRilievo.coordinate) {
                            dato.tipo = (int)WTipoDato.PuntoCDTipoDato_SimboloTipoDato_NET;
                        } else if (elemento == ElementiRilievo.puntiNoti) {
                            dato.tipo = (int)WTipoDato.CDTopografia_Punto_SimboloTipoDato_NET;
                        } else if (elemento == ElementiRilievo.stazioniGPSLetture) {
                            dato.tipo = (int)WTipoDato.CDTopografia_GPS_Lettura_SimboloTipoDato_NET;
                        }
                        // The symbol is stored as a relative file path. A symbol name "croce"
                        // becomes Resources\Symbols\croce.png.
                        dato.stringa = "Resources\\Symbols\\" + fSimbolo.TextSimbolo + ".png";
                        rec.setDato(dato);
                    }
                }
                // The shared list is emptied so the next handler starts from a clean selection.
                SelectedRows.Clear();
                gridControl.aggiornaRighe(true);
            }
        }
        /// <summary>
        /// Each variaSimbolo*_Click handler only forwards its element kind to variaSimbolo_Click.
        /// </summary>
        private void variaSimboloStazioni_Click(object sender, EventArgs e) {
            variaSimbolo_Click(ElementiRilievo.stazioni);
            
        }

        /// <summary>
        /// Lets the user apply one increment to the readings of a single station. More than one
        /// selected row stops with a message. With no selection the loop does not run and nothing
        /// happens.
        /// </summary>
        private void orientaLettureStazioni_Click(object sender, EventArgs e) {
            SelectedRows.Clear();
            utility.getSelectedRows(gridControl.DataGridView1, ref SelectedRows);
            if (SelectedRows.Count>1) {
                MessageBox.Show(_diz1.TrMsg("Selezionare una sola stazione"));
                return;
            }
            foreach (DataGridViewRow row in SelectedRows) {
                int i = row.Index;
                DatoMgd dato = new DatoMgd();
                // The direct cast throws InvalidCastException if the row's content is not an
                // ITO_Stazione.
                ITO_Stazione st = (ITO_Stazione)((IGroupMember)gridControl.DataGridView1["record", i].Value).getContenuto();
                OrientaLetture ol = new OrientaLetture();
                ol.setData(st);
                // The station seeds the OrientaLetture dialog, and ol.Incremento is applied only
                // on OK. The grid is not refreshed afterwards.
                if (ol.ShowDialog()==DialogResult.OK) {
                    st.OrientaLetture(ol.Incremento);
                }
            }


        }



        private void variaSimboloStazioniLetture_Click(object sender, EventArgs e) {
            variaSimbolo_Click(ElementiRilievo.stazioniLetture);
        }

        private void variaSimboloPuntiNoti_Click(object sender, EventArgs e) {
            variaSimbolo_Click(ElementiRilievo.puntiNoti);
        }

        private void variaSimboloCoordinate_Click(object sender, EventArgs e) {
            variaSimbolo_Click(ElementiRilievo.coordinate);

        }

        /// <summary>
        /// Calls Diff_AzimuthZenit(1) on each selected reading. mezzoZenithStazioniLetture_Click
        /// does the same with argument 0.
        /// </summary>
        private void mezzoAzimuthStazioniLetture_Click(object sender, EventArgs e) {
            SelectedRows.Clear();
            utility.getSelectedRows(gridControl.DataGridView1, ref SelectedRows);
            foreach (DataGridViewRow row in SelectedRows) {
                int i = row.Index;
                DatoMgd dato = new DatoMgd();
                // The row content is cast directly to ITO_Lettura, so a row of another kind
                // throws.
                ITO_Lettura lettura = (ITO_Lettura)((IGroupMember)gridControl.DataGridView1["record", i].Value).getContenuto();
                lettura.Diff_AzimuthZenit(1);
            }
            gridControl.aggiornaRighe(false);
            

        }

        private void mezzoZenithStazioniLetture_Click(object sender, EventArgs e) {
            SelectedRows.Clear();
            utility.getSelectedRows(gridControl.DataGridView1, ref SelectedRows);
            foreach (DataGridViewRow row in SelectedRows) {
                int i = row.Index;
                DatoMgd dato = new DatoMgd();
                ITO_Lettura lettura = (ITO_Lettura)((IGroupMember)gridControl.DataGridView1["record", i].Value).getContenuto();
                lettura.Diff_AzimuthZenit(0);
            }
            gridControl.aggiornaRighe(false);
        }

        /// <summary>
        /// Moves the selected readings to a station the user picks in FormElencoStazioni, which
        /// opens with the current station as its starting choice.
        /// </summary>
        private void spostaLettureStazioniLetture_Click(object sender, EventArgs e) {
            FormElencoStazioni fSt = new FormElencoStazioni();
            fSt.setStazioni(rilievo_corrente.tableStazioni, rilievo_corrente.stazioneCorrente);
            if (fSt.ShowDialog()==DialogResult.OK) {
                ITO_Stazione st = null;
                // Scans every station row for the one whose pointer equals the chosen station. The
                // loop does not break, so the last match wins.
                foreach (IGroupMember row in rilievo_corrente.tableStazioni) {
                    // The "as" cast yields null for non-station content, and the null check skips
                    // it.
                    ITO_Stazione itost = ((IGroupMember)row).getContenuto() as ITO_Stazione;
                    if ((itost != null) && (itost.isPtrEqual(fSt.StazioneSelezionata))) {
                        st = itost;
                    }
                }
                // If no station matched, no reading is moved and the grid is left as it is.
                if (st != null) {
                    SelectedRows.Clear();
                    utility.getSelectedRows(gridControl.DataGridView1, ref SelectedRows);
                    foreach (DataGridViewRow row in SelectedRows) {
                        int i = row.Index;
                        DatoMgd dato = new DatoMgd();
                        IGroupMember gruppoMember=(IGroupMember)gridControl.DataGridView1["record", i].Value;
                        // This is an "as" cast: content that is not a reading gives null, and the
                        // getCopia call then throws NullReferenceException.
                        ITO_Lettura lettura = ((IGroupMember)gruppoMember).getContenuto() as ITO_Lettura;
                        // The copy is added to the destination station before the original member
                        // is removed from tableLetture, so the reading's data is still available
                        // while it is copied.
                        st.getLetture().addNew(lettura.getCopia());
                        rilievo_corrente.tableLetture.Remove(gruppoMember);
                    }
                    gridControl.aggiornaRighe(false);
                }
            }
        }

        private void variaSimboloAllineamentiLetture_Click(object sender, EventArgs e) {
            variaSimbolo_Click(ElementiRilievo.allineamentiLetture);
        }

        private void variaSimboloStazioniGPS_Click(object sender, EventArgs e) {
            variaSimbolo_Click(ElementiRilievo.stazioniGPS);
        }

        private void variaSimboloStazioniGPSLetture_Click(object sender, EventArgs e) {
            variaSimbolo_Click(ElementiRilievo.stazioniGPSLetture);
        }

        /// <summary>
        /// Renames the selected readings as Pre + number + Post. The number starts at the value
        /// typed in the dialog and rises by one per row, in the order getSelectedRows returns. With
        /// Pre "P", start 10 and Post "a", three rows become P10a, P11a and P12a.
        /// </summary>
        private void rinominaPunti_click(string elemento) {
            rinominaPunti frmRinominaPunti = new rinominaPunti();
            int valore = 0;
            if (frmRinominaPunti.ShowDialog()== DialogResult.OK) {
                // A start value that is not an integer makes TryParse fail, and nothing is renamed
                // and no message is shown.
                if (Int32.TryParse(frmRinominaPunti.NumeroIniziale.Text, out valore)) {
                    SelectedRows.Clear();
                    utility.getSelectedRows(gridControl.DataGridView1, ref SelectedRows);
                    foreach (DataGridViewRow row in SelectedRows) {
                        int i = row.Index;
                        DatoMgd dato = new DatoMgd();
                        IGroupMember rec = ((IGroupMember)gridControl.DataGridView1["record", i].Value);
                        // devo cambiare il dato nome
                        if (elemento == ElementiRilievo.stazioniLetture) {
                            dato.tipo = (int)WTipoDato.CDTopografia_Lettura_NomeTipoDato_NET;
                        } else if (elemento == ElementiRilievo.stazioniGPSLetture) {
                            dato.tipo = (int)WTipoDato.CDTopografia_GPS_Lettura_NomeTipoDato_NET;
                        }

                        dato.stringa =frmRinominaPunti.Pre.Text + valore.ToString() + frmRinominaPunti.Post.Text;
                        rec.setDato(dato);
                        valore++;
                        
                    }
                    SelectedRows.Clear();
                    gridControl.aggiornaRighe(true);
                }
            }
        }

        private void rinominaPuntiStazioniLetture_Click(object sender, EventArgs e) {
            rinominaPunti_click(ElementiRilievo.stazioniLetture);
        }

        private void rinominaPuntiStazioniGPSLetture_Click(object sender, EventArgs e) {
            rinominaPunti_click(ElementiRilievo.stazioniGPSLetture);
        }

        /// <summary>
        /// First marks every selected reading with ActivateFalgDR. Then it makes a single AccorpaDR
        /// call on the current station, so the marks must all be set before that call. Rows whose
        /// record is null are skipped.
        /// </summary>
        private void accorpaDrittoRovescio_Click(object sender, EventArgs e) {
            SelectedRows.Clear();
            utility.getSelectedRows(gridControl.DataGridView1, ref SelectedRows);
            foreach (DataGridViewRow row in SelectedRows) {
                int i = row.Index;
                IGroupMember gruppoMember = (IGroupMember)gridControl.DataGridView1["record", i].Value;
                if (gruppoMember != null) {
                    // The direct cast runs before "as", so content that is not a reading throws
                    // here instead of giving null.
                    ITO_Lettura lettura = (ITO_Lettura)gruppoMember.getContenuto() as ITO_Lettura;
                    lettura.ActivateFalgDR();
                }
            }
            rilievo_corrente.stazioneCorrente.AccorpaDR();
            SelectedRows.Clear();
            gridControl.aggiornaRighe(true);
        }

        /// <summary>
        /// Writes the point (0, 0, 0) into both the ScarPunto field and the angles field of each
        /// selected GPS reading. One DatoMgd is shared by all rows, and only its tipo changes
        /// between the two calls.
        /// </summary>
        private void azzeraMatriceStazioniGPSLetture_Click(object sender, EventArgs e) {
            DatoMgd dato = new DatoMgd();
            dato.punto = new Point3DMgd(0.0f, 0.0f, 0.0f); 
            SelectedRows.Clear();
            utility.getSelectedRows(gridControl.DataGridView1, ref SelectedRows);
            foreach (DataGridViewRow row in SelectedRows) {
                int i = row.Index;
                IGroupMember rec = ((IGroupMember)gridControl.DataGridView1["record", i].Value);
                

                dato.tipo = (int)WTipoDato.CDTopografia_GPS_Lettura_ScarPuntoTipoDato_NET;
                rec.setDato(dato);

                dato.tipo = (int)WTipoDato.CDTopografia_GPS_Lettura_anglesTipoDato_NET;
                rec.setDato(dato);
            }
            SelectedRows.Clear();
            gridControl.aggiornaRighe(true);
        }
        /// <summary>
        /// Adds line or contour readings by picking points from the survey's point list. Lines and
        /// contours both reload the list with PLC_LoadElencoPunti. The list is shown in a temporary
        /// CDGridControl inside the elencoPunti dialog, and that grid's SelectionChanged is wired
        /// to this form's DataGridView1_SelectionChanged handler.
        /// </summary>
        private void scegliDaElencoLetture(string elemento) {
            if (elemento == ElementiRilievo.lineeLetture) {
                rilievo_corrente.rilievo.PLC_LoadElencoPunti();
            } else if (elemento == ElementiRilievo.contorniLetture) {
                rilievo_corrente.rilievo.PLC_LoadElencoPunti();
            }
            IGroup listaPunti = rilievo_corrente.rilievo.getElencoPunti_PLC();
            elencoPunti fE = new elencoPunti();
            CDGridControl g = new CDGridControl();

            g.Dock = DockStyle.Fill;
            g.setDatiTable(listaPunti, (int)CDGridControl.tipiDati_CDRilievo.Punto_CDRilievo_GridControlTipoDato);
            g.DataGridView1.SelectionChanged += DataGridView1_SelectionChanged;
            fE.addGridControl(g);

            if (fE.ShowDialog()== DialogResult.OK) {
                SelectedRows.Clear();
                // Here the selection comes from the dialog's grid g, not from the main grid, even
                // though it fills the same shared SelectedRows list.
                utility.getSelectedRows(g.DataGridView1, ref SelectedRows);
                foreach (DataGridViewRow row in SelectedRows) {
                    DatoMgd dato = new DatoMgd();
                    DatoMgd dato2 = new DatoMgd();
                    // Each chosen point gets its own new record in the main grid's table. The
                    // record is created before the point's name is read.
                    IDatiRecord rec = gridControl.DataTable.addNew();
                    int i = row.Index;
                    ((IGroupMember)g.DataGridView1["record", i].Value).getDato((int)TO_Tipi_DatiWindow.DYN_POINT_NAME, dato);
                    // The point name, read through DYN_POINT_NAME, is copied to the name field of
                    // a line or a contour. That field is chosen by elemento.
                    dato2.stringa = dato.stringa;
                    if (elemento == ElementiRilievo.lineeLetture) {
                        dato2.tipo = (int)WTipoDato.CDTopografia_Linea_NomeTipoDato_NET;
                    } else  if (elemento == ElementiRilievo.contorniLetture) {
                        dato2.tipo = (int)TO_Tipi_DatiWindow.DYN_ELEMENTIRILIEVO_CONTORNI_NOME;
                    }
                    rec.setDato(dato2);
                }
                gridControl.aggiornaRighe(true);
                // Refreshes both the grid and the current survey's tree node, because new elements
                // were added.
                aggiornaNodoRilievoCorrenteTreeView();
            }
            // The list is emptied whether the dialog returned OK or not.
            SelectedRows.Clear();
        }

        /// <summary>
        /// Does the same steps as scegliDaElencoLetture. Its return value is an empty string on
        /// every path.
        /// </summary>
        private string scegliSingoloDaElencoLetture(string elemento) {
            if (elemento == ElementiRilievo.lineeLetture) {
                rilievo_corrente.rilievo.PLC_LoadElencoPunti();
            } else if (elemento == ElementiRilievo.contorniLetture) {
                rilievo_corrente.rilievo.PLC_LoadElencoPunti();
            }
            IGroup listaPunti = rilievo_corrente.rilievo.getElencoPunti_PLC();
            elencoPunti fE = new elencoPunti();
            CDGridControl g = new CDGridControl();

            g.Dock = DockStyle.Fill;
            g.setDatiTable(listaPunti, (int)CDGridControl.tipiDati_CDRilievo.Punto_CDRilievo_GridControlTipoDato);
            g.DataGridView1.SelectionChanged += DataGridView1_SelectionChanged;
            fE.addGridControl(g);

            if (fE.ShowDialog() == DialogResult.OK) {
                SelectedRows.Clear();
                utility.getSelectedRows(g.DataGridView1, ref SelectedRows);
                foreach (DataGridViewRow row in SelectedRows) {
                    DatoMgd dato = new DatoMgd();
                    DatoMgd dato2 = new DatoMgd();
                    IDatiRecord rec = gridControl.DataTable.addNew();
                    int i = row.Index;
                    ((IGroupMember)g.DataGridView1["record", i].Value).getDato((int)TO_Tipi_DatiWindow.DYN_POINT_NAME, dato);
                    dato2.stringa = dato.stringa;
                    if (elemento == ElementiRilievo.lineeLetture) {
                        dato2.tipo = (int)WTipoDato.CDTopografia_Linea_NomeTipoDato_NET;
                    } else if (elemento == ElementiRilievo.contorniLetture) {
                        dato2.tipo = (int)TO_Tipi_DatiWindow.DYN_ELEMENTIRILIEVO_CONTORNI_NOME;
                    }
                    rec.setDato(dato2);
                }
                gridControl.aggiornaRighe(true);
                aggiornaNodoRilievoCorrenteTreeView();
            }
            SelectedRows.Clear();
            return "";
             
        }
        /// <summary>
        /// Both handlers forward their element kind to scegliDaElencoLetture.
        /// </summary>
        private void scegliDaElencoLineeLetture_Click(object sender, EventArgs e) {
            scegliDaElencoLetture(ElementiRilievo.lineeLetture);
        }
        private void scegliDaElencoContorniLetture_Click(object sender, EventArgs e) {
            scegliDaElencoLetture(ElementiRilievo.contorniLetture);
        }

        /// <summary>
        /// Creates a coordinate point from the NuovoPunto dialog, which gets the grid's table, the
        /// survey and its elaborated state through setTipoPunto(1, ...).
        /// </summary>
        private void nuovoPuntoCoordinate_Click(object sender, EventArgs e) {
            NuovoPunto frmNuovoPunto = new NuovoPunto();
            frmNuovoPunto.Form_chiamante = this;
            frmNuovoPunto.setTipoPunto(1, gridControl.DataTable, rilievo_corrente.rilievo, rilievo_corrente.isElaborato(), "", 0);
            if (frmNuovoPunto.ShowDialog() == DialogResult.OK) {
                DatoMgd dato = new DatoMgd();
                // The point is allocated from the survey's factory and filled field by field
                // before it is registered. Every value, coordinates included, is passed as a
                // string.
                ITO_Punto pto = (ITO_Punto)rilievoFactory.AllocaICDObject((int)CDTOPOGRAFIA_MGD.WFactoryID.Punto_CDFactory_NET);

                dato.tipo=(int)WTipoDato.PuntoCDTipoDato_NomeTipoDato_NET;
                dato.stringa = frmNuovoPunto.Nome;
                pto.setDato(dato);

                dato.tipo = (int)WTipoDato.PuntoCDTipoDato_EstTipoDato_NET;
                dato.stringa = frmNuovoPunto.Est;
                pto.setDato(dato);

                dato.tipo = (int)WTipoDato.PuntoCDTipoDato_NordTipoDato_NET;
                dato.stringa = frmNuovoPunto.Nord;
                pto.setDato(dato);

                dato.tipo = (int)WTipoDato.PuntoCDTipoDato_QuotaTipoDato_NET;
                dato.stringa = frmNuovoPunto.Quota;
                pto.setDato(dato);

                dato.tipo = (int)WTipoDato.PuntoCDTipoDato_NoteTipoDato_NET;
                dato.stringa = frmNuovoPunto.Note;
                pto.setDato(dato);

                dato.tipo = (int)WTipoDato.PuntoCDTipoDato_CodiceTipoDato_NET;
                dato.stringa = frmNuovoPunto.Codice;
                pto.setDato(dato);

                dato.tipo = (int)WTipoDato.PuntoCDTipoDato_SimboloTipoDato_NET;
                dato.stringa = "Resources\\symbols\\"+frmNuovoPunto.Simbolo + ".png";
                pto.setDato(dato);
                // Registers the point in the survey together with the station, GPS station and
                // alignment picked in the dialog, its heights and its latitude, longitude and
                // elevation. Only after that is it added to tablePunti and the grid refreshed.
                rilievo_corrente.rilievo.PNT_AggiungiPunto(pto, (IGroupMember)frmNuovoPunto.stSelected, (IGroupMember)frmNuovoPunto.stGpsSelected, (IGroupMember)frmNuovoPunto.allSelected, frmNuovoPunto.Ha, frmNuovoPunto.Ha, frmNuovoPunto.Hs, frmNuovoPunto.isStaz, frmNuovoPunto.isStazGps, frmNuovoPunto.Lat, frmNuovoPunto.Lon, frmNuovoPunto.Elev);
                rilievo_corrente.tablePunti.addNew(pto);
                gridControl.aggiornaRighe(false);
                mostraMessaggiRilievo(1, true);

            }
        }

        /// <summary>
        /// Creates a known point with setTipoPunto(2, ...). Unlike nuovoPuntoCoordinate_Click, it
        /// writes straight into a new record of the grid's table, makes no survey call and sets no
        /// code field.
        /// </summary>
        private void nuovoPuntoNotoPuntiNoti_Click(object sender, EventArgs e) {
            NuovoPunto frmNuovoPunto = new NuovoPunto();
            frmNuovoPunto.Form_chiamante = this;
            frmNuovoPunto.setTipoPunto(2, gridControl.DataTable, rilievo_corrente.rilievo,rilievo_corrente.isElaborato());
            if (frmNuovoPunto.ShowDialog() == DialogResult.OK) {
                DatoMgd dato = new DatoMgd();
                IDatiRecord rec = gridControl.DataTable.addNew();
                dato.tipo = (int)WTipoDato.CDTopografia_Punto_NomeTipoDato_NET;
                dato.stringa = frmNuovoPunto.Nome;
                rec.setDato(dato);

                dato.tipo = (int)WTipoDato.CDTopografia_Punto_EstTipoDato_NET;
                dato.stringa = frmNuovoPunto.Est;
                rec.setDato(dato);

                dato.tipo = (int)WTipoDato.CDTopografia_Punto_NordTipoDato_NET;
                dato.stringa = frmNuovoPunto.Nord;
                rec.setDato(dato);

                dato.tipo = (int)WTipoDato.CDTopografia_Punto_QuotaTipoDato_NET;
                dato.stringa = frmNuovoPunto.Quota;
                rec.setDato(dato);

                dato.tipo = (int)WTipoDato.CDTopografia_Punto_NoteTipoDato_NET;
                dato.stringa = frmNuovoPunto.Note;
                rec.setDato(dato);

                dato.tipo = (int)WTipoDato.CDTopografia_Punto_SimboloTipoDato_NET;
                dato.stringa = @"Resources\symbols\"+
                               frmNuovoPunto.Simbolo + ".png";
                rec.setDato(dato);

                gridControl.aggiornaRighe(false);
            }
        }

        /// <summary>
        /// With one selected row, opens CambiaStazAllPunto for that point by its name. With several
        /// rows, collects their points and opens SpostamentoPuntiDettaglio. With no rows nothing
        /// happens. Survey messages are shown only if the dialog returns OK.
        /// </summary>
        private void cambiaStazione_Click(object sender, EventArgs e) {
            SelectedRows.Clear();
            utility.getSelectedRows(gridControl.DataGridView1, ref SelectedRows);
            if (SelectedRows.Count==1) {
                CambiaStazAllPunto frm = new CambiaStazAllPunto();
                int i = SelectedRows[0].Index;
                IGroupMember rec = ((IGroupMember)gridControl.DataGridView1["record", i].Value);
                DatoMgd dato = new DatoMgd();
                rec.getDato((int)CDTOPOGRAFIA_MGD.WTipoDato.PuntoCDTipoDato_NomeTipoDato_NET, dato);

                frm.setRilievo(rilievo_corrente.rilievo, dato.stringa);
                if (frm.ShowDialog()== DialogResult.OK) {
                    mostraMessaggiRilievo(0, true);
                }
            } else if (SelectedRows.Count>1) {
                // The point list is a fresh group from the foundation factory, and it is given the
                // survey's object factory before any point is added.
                IGroup listPoints = (IGroup)CDFoundationFactory.allocaICDObject((int)WFoundationFactoryID.Group_CDFactory_NET);
                listPoints.CDObjectFactory=rilievoFactory;
                foreach (DataGridViewRow row in SelectedRows) {
                    int i = row.Index;
                    ITO_Punto pto=(ITO_Punto)((IGroupMember)gridControl.DataGridView1["record", i].Value).getContenuto();
                    listPoints.addNew(pto);
                }
                SpostamentoPuntiDettaglio frm = new SpostamentoPuntiDettaglio();
                frm.setRilievo(rilievo_corrente.rilievo, listPoints);
                if(frm.ShowDialog()== DialogResult.OK) {
                    mostraMessaggiRilievo(0, true);
                }
            }
        }

        /// <summary>
        /// Deletes each selected point through PNT_EliminaPunto and shows the survey messages after
        /// each deletion.
        /// </summary>
        private void eliminaPunti_Click(object sender, EventArgs e) {
            Boolean first = true;
            SelectedRows.Clear();
            utility.getSelectedRows(gridControl.DataGridView1, ref SelectedRows);
            foreach (DataGridViewRow row in SelectedRows) {
                int i = row.Index;
                IGroupMember rec = ((IGroupMember)gridControl.DataGridView1["record", i].Value);
                rilievo_corrente.rilievo.PNT_EliminaPunto(0, rec);
                // The second argument is true only on the first iteration and false on every later
                // one.
                mostraMessaggiRilievo(1, first);
                if (first) {
                    first = false;
                }
            }
            gridControl.aggiornaRighe(false);
        }

        /// <summary>
        /// Copies each selected point into a new known-point record: name, note, Est, Nord, Quota
        /// and symbol. The code field is not copied.
        /// </summary>
        private void portaInPuntiNoti_Click(object sender, EventArgs e) {
            // dato is the buffer read from the source point and dato2 is the buffer written to the
            // new record. Both are reused for every field and every row.
            DatoMgd dato = new DatoMgd();
            DatoMgd dato2 = new DatoMgd();
            SelectedRows.Clear();
            utility.getSelectedRows(gridControl.DataGridView1, ref SelectedRows);
            foreach (DataGridViewRow row in SelectedRows) {
                IDatiRecord rec = rilievo_corrente.tablePuntiNoti.addNew();
                int i = row.Index;
                IGroupMember stz = (IGroupMember)gridControl.DataGridView1["record", i].Value;

                stz.getDato((int)CDTOPOGRAFIA_MGD.WTipoDato.PuntoCDTipoDato_NomeTipoDato_NET, dato);
                dato2.tipo = (int)WTipoDato.CDTopografia_Punto_NomeTipoDato_NET;
                dato2.stringa = dato.stringa;
                rec.setDato(dato2);

                stz.getDato((int)CDTOPOGRAFIA_MGD.WTipoDato.PuntoCDTipoDato_NoteTipoDato_NET, dato);
                dato2.tipo = (int)WTipoDato.CDTopografia_Punto_NoteTipoDato_NET;
                dato2.stringa = dato.stringa;
                rec.setDato(dato2);

                stz.getDato((int)CDTOPOGRAFIA_MGD.WTipoDato.PuntoCDTipoDato_EstTipoDato_NET, dato);
                dato2.tipo = (int)WTipoDato.CDTopografia_Punto_EstTipoDato_NET;
                dato2.stringa = dato.stringa;
                rec.setDato(dato2);

                stz.getDato((int)CDTOPOGRAFIA_MGD.WTipoDato.PuntoCDTipoDato_NordTipoDato_NET, dato);
                dato2.tipo = (int)WTipoDato.CDTopografia_Punto_NordTipoDato_NET;
                dato2.stringa = dato.stringa;
                rec.setDato(dato2);

                stz.getDato((int)CDTOPOGRAFIA_MGD.WTipoDato.PuntoCDTipoDato_QuotaTipoDato_NET, dato);
                dato2.tipo = (int)WTipoDato.CDTopografia_Punto_QuotaTipoDato_NET;
                dato2.stringa = dato.stringa;
                rec.setDato(dato2);

                stz.getDato((int)CDTOPOGRAFIA_MGD.WTipoDato.PuntoCDTipoDato_SimboloTipoDato_NET, dato);
                dato2.tipo = (int)WTipoDato.CDTopografia_Punto_SimboloTipoDato_NET;
                dato2.stringa = dato.stringa;
                rec.setDato(dato2);
                // After its fields are set, each new record is passed to AggiornaPTR with the
                // known-point factory id. The grid is not refreshed here.
                rilievo_corrente.rilievo.AggiornaPTR((int)CDTOPOGRAFIA_MGD.WFactoryID.PuntoNoto_CDFactory_NET, rec);
            }
        }

        /// <summary>
        /// Generates the survey book from the points chosen in GeneraLibretto.
        /// </summary>
        private void generaLibretto_Click(object sender, EventArgs e) {
            GeneraLibretto fLibr = new GeneraLibretto();
            fLibr.TablePunti=rilievo_corrente.tablePunti;
            fLibr.aggiornaListBoxPunti();
            Boolean flag = false;
            // When isEmpty returns 0, the user must first confirm that the existing book will be
            // deleted, and answering No ends the handler. Otherwise the same steps run without
            // asking.
            if (rilievo_corrente.tableStazioni.isEmpty()==0) {
                if (MessageBox.Show(_diz1.TrMsg("Il libretto esistente sarà cancellato. Continuare?"), _diz1.TrMsg("Attenzione"), MessageBoxButtons.YesNo)==System.Windows.Forms.DialogResult.Yes) {
                    // Shows the survey's dictionary data in a FormOk panel titled for
                    // recalculation errors before the book dialog opens.
                    FormOk pnl = new FormOk();
                    pnl.Text = _diz1.TrMsg("Errori di ricalcolo");
                    CDDictionaryControl dictControl = new CDDictionaryControl();
                    dictControl.Dock = DockStyle.Fill;
                    dictControl.setDictionaryData(rilievo_corrente.rilievo, (int)CDTOPOGRAFIA_MGD.WDictionaryDataID.RilievoDictionaryCD_ID);
                    pnl.panel.Controls.Add(dictControl);
                    pnl.ShowDialog();
                    if (fLibr.ShowDialog() == DialogResult.OK) {
                        flag = true;
                    }
                }
            } else {
                FormOk pnl = new FormOk();
                pnl.Text = _diz1.TrMsg("Errori di ricalcolo");
                CDDictionaryControl dictControl = new CDDictionaryControl();
                dictControl.Dock = DockStyle.Fill;
                dictControl.setDictionaryData(rilievo_corrente.rilievo, (int)CDTOPOGRAFIA_MGD.WDictionaryDataID.RilievoDictionaryCD_ID);
                pnl.panel.Controls.Add(dictControl);
                pnl.ShowDialog();
                if (fLibr.ShowDialog() == DialogResult.OK) {
                    flag = true;
                }
            }
            // The book is generated, the tree refreshed and messages shown only if the
            // GeneraLibretto dialog returned OK. It uses the stations and the HP value chosen
            // there.
            if (flag) {
                rilievo_corrente.rilievo.PNT_GeneraLibretto(fLibr.TableStazioni, fLibr.HP);
                aggiornaRilievoCorrenteTreeView();
                mostraMessaggiRilievo(0, true);
            }
        }
    }
}
