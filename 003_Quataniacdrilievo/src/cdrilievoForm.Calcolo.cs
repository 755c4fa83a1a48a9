/*
 * Adds known points to a survey's grid, switches between calculation sub-pages, runs the survey
 * calculation and loads the surveys stored in the drawing. Known points come either from rows
 * picked in Form_TAF or from a pipe-separated file written by the external dblinkerapp.exe helper,
 * and both paths add one record per point to gridControl's table. The five calculation toolbar
 * buttons all pass through setToolStripButtonCalcolo, so panelCalcolo shows at most one of those
 * sub-pages at a time. The tab handler and a System.Timers.Timer poll share tipoCalcoloCorrente,
 * which decides whether the panel shows the simplified page or the full toolbar. Most handlers
 * read and write rilievo_corrente, the survey being edited.
 */
using Quatania.CADFactoryMgd;
using Quatania.GenericDatoMgd;
using CDTOPOGRAFIA_MGD;
using Quatania.CADInterfaceMgd;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.CDTranslatorMgd;
using Quatania.GenericForms;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

namespace Quatania.cdrilievo;

public partial class cdrilievoForm : Form
{
    /// <summary>
    /// Copies each row picked in Form_TAF into gridControl's table as a new record. Each row's
    /// "record" cell holds an IGroupMember, and eight of its values are read by one code and
    /// written to the record under another. String values are copied as they are, and real values
    /// are turned into text. The two DatoMgd holders are reused for every field and every row.
    /// </summary>
    private void toolStripButtonTAF_Click(object sender, EventArgs e)
    {
        if (cdrilievoCommand.FromCdPalette)
        {
            // When called from the palette, gridControl is first pointed at the current survey's
            // known-points table, so the new records land there.
            setGridControl(rilievo_corrente.tablePuntiNoti, 7006, ElementiRilievo.puntiNoti);
        }
        Form_TAF form_TAF = new Form_TAF();
        form_TAF.addGridControl(tabelleGlobali, 7006);
        if (form_TAF.ShowDialog() == DialogResult.OK)
        {
            DatoMgd datoMgd = new DatoMgd();
            DatoMgd datoMgd2 = new DatoMgd();
            // SelectedRows is a shared field. Clearing it first keeps rows from an earlier
            // selection out of this import.
            SelectedRows.Clear();
            utility.getSelectedRows(form_TAF.gridcontrolTAF.DataGridView1, ref SelectedRows);
            foreach (DataGridViewRow selectedRow in SelectedRows)
            {
                // One new record is added per selected row. The row's Index is then used to read
                // the same row's "record" column in the dialog's grid.
                IDatiRecord datiRecord = gridControl.DataTable.addNew();
                int index = selectedRow.Index;
                IGroupMember groupMember = (IGroupMember)form_TAF.gridcontrolTAF.DataGridView1["record", index].Value;
                groupMember.getDato(26133, datoMgd);
                datoMgd2.tipo = 25070;
                datoMgd2.stringa = datoMgd.stringa;
                datiRecord.setDato(datoMgd2);
                groupMember.getDato(26143, datoMgd);
                datoMgd2.tipo = 25071;
                datoMgd2.stringa = datoMgd.stringa;
                datiRecord.setDato(datoMgd2);
                groupMember.getDato(26139, datoMgd);
                datoMgd2.tipo = 25072;
                datoMgd2.stringa = datoMgd.stringa;
                datiRecord.setDato(datoMgd2);
                groupMember.getDato(26141, datoMgd);
                datoMgd2.tipo = 25073;
                // From here on, the source values are reals written as text with ToString, which
                // uses the current culture. For example, 1234.5 becomes "1234.5", or "1234,5"
                // under a comma-decimal culture.
                datoMgd2.stringa = datoMgd.reale.ToString();
                datiRecord.setDato(datoMgd2);
                groupMember.getDato(26140, datoMgd);
                datoMgd2.tipo = 25074;
                datoMgd2.stringa = datoMgd.reale.ToString();
                datiRecord.setDato(datoMgd2);
                groupMember.getDato(26142, datoMgd);
                datoMgd2.tipo = 25075;
                datoMgd2.stringa = datoMgd.reale.ToString();
                datiRecord.setDato(datoMgd2);
                groupMember.getDato(26144, datoMgd);
                datoMgd2.tipo = 25077;
                datoMgd2.stringa = datoMgd.stringa;
                datiRecord.setDato(datoMgd2);
                groupMember.getDato(26145, datoMgd);
                datoMgd2.tipo = 25079;
                datoMgd2.stringa = datoMgd.stringa;
                datiRecord.setDato(datoMgd2);
            }
            // Only the non-palette path refreshes the grid rows at this point.
            if (!cdrilievoCommand.FromCdPalette)
            {
                gridControl.aggiornaRighe();
            }
        }
    }

    /// <summary>
    /// Runs the helper executable found in the CD path and waits for it to exit. The records are
    /// imported only when its exit code is 1 and its output file exists. Each line of that file
    /// becomes one new record, its fields split on '|' and mapped by position to record codes.
    /// </summary>
    private void aggiungiPuntiNotiDaPregeoToolStripMenuItem_Click(object sender, EventArgs e)
    {
        string cDPath = CADFactory.GetGeneralUtils().GetCDPath();
        // The query names 21 columns from the [taf] table, ordered by comune and idpf, and is
        // passed to the helper as a single argument.
        string text = "SELECT comune, foglio, pf, attendibilitaP, descrizioneP, NordX, EstY, ";
        text += "Quota, attendibilitaQ, descrizioneQ, Allegato, fdescrittore, xcs, ycs, ngb, egb, ";
        text += "Xwgs84, Ywgs84, Zwgs84, Hwgs84, idpf ";
        text += "FROM [taf] ORDER BY comune, idpf";
        string user = "Admin";
        int replaceEpsgCtm = 1;
        string text2 = cDPath + "Surveys\\PfPoints.txt";
        // num stays 0 when the process cannot be started, and the exception is shown in a message
        // box, so the import below is skipped.
        int num = 0;
        string text3 = user;
        string fileName = cDPath + "dblinkerapp.exe";
        string arguments = "Start_taf2";
        arguments = arguments + " " + text3;
        // The output path, the query and the flag are each wrapped in double quotes, so the spaces
        // inside them do not split the arguments. The result looks like: Start_taf2 Admin "<CD
        // path>Surveys\PfPoints.txt" "SELECT ... ORDER BY comune, idpf" "1".
        arguments = arguments + " \"" + text2 + "\"";
        arguments = arguments + " \"" + text + "\"";
        arguments = arguments + " \"" + replaceEpsgCtm + "\"";
        ProcessStartInfo processStartInfo = new ProcessStartInfo(fileName);
        processStartInfo.Arguments = arguments;
        processStartInfo.CreateNoWindow = false;
        processStartInfo.WindowStyle = ProcessWindowStyle.Normal;
        try
        {
            Process process = Process.Start(processStartInfo);
            // WaitForExit blocks the UI thread until the helper window is closed.
            process.WaitForExit();
            num = process.ExitCode;
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message + " " + fileName);
        }
        // Any exit code other than 1, or a missing output file, ends the handler without touching
        // the grid.
        if (num != 1 || !File.Exists(text2))
        {
            return;
        }
        string[] array = File.ReadAllLines(text2);
        foreach (string text4 in array)
        {
            DatoMgd datoMgd = new DatoMgd();
            // A record is added for every line, including an empty one. An empty line splits into
            // a single empty field at position 0, so that record gets an empty value under 25070.
            IDatiRecord datiRecord = gridControl.DataTable.addNew();
            int num2 = 0;
            // Take a line "a|b|c|d|e|f|g|h|i|j|k|l". Field 0 "a" goes to 25070. Fields 1 to 3 are
            // skipped. "e" goes to 25071 and "f" to 25072. "g" goes to 25074 and "h" to 25073, an
            // order that is not ascending. "i" goes to 25075, "j" to 25077 and "k" to 25079. "l"
            // and any later fields are ignored.
            string[] array2 = text4.Split('|');
            foreach (string value in array2)
            {
                // The code is reset to -1 for each field, so positions missing from the switch
                // fail the check below and are not stored.
                datoMgd.tipo = -1;
                switch (num2)
                {
                case 0:
                    datoMgd.tipo = 25070;
                    break;
                case 4:
                    datoMgd.tipo = 25071;
                    break;
                case 5:
                    datoMgd.tipo = 25072;
                    break;
                case 6:
                    datoMgd.tipo = 25074;
                    break;
                case 7:
                    datoMgd.tipo = 25073;
                    break;
                case 8:
                    datoMgd.tipo = 25075;
                    break;
                case 9:
                    datoMgd.tipo = 25077;
                    break;
                case 10:
                    datoMgd.tipo = 25079;
                    break;
                }
                if (datoMgd.tipo != -1)
                {
                    datoMgd.stringa = value;
                    datiRecord.setDato(datoMgd);
                }
                num2++;
            }
        }
        // The grid is refreshed once after all lines are added, on both the palette and
        // non-palette paths.
        gridControl.aggiornaRighe();
    }

    private void mutueDistanze_Click(object sender, EventArgs e)
    {
        // Opens the mutual-distances dialog modally with the survey and its Pregeo general data.
        MutueDistanze mutueDistanze = new MutueDistanze();
        mutueDistanze.setData(rilievo_corrente.rilievo, rilievo_corrente.datiPregeo);
        mutueDistanze.ShowDialog();
    }

    private void toolStripButtonErroriDiRicalcolo_Click(object sender, EventArgs e)
    {
        // Shows the recalculation errors by binding a dictionary control to the survey under code
        // 26164. The control is docked inside a FormOk dialog whose title is translated through
        // _diz1.
        FormOk formOk = new FormOk();
        formOk.Text = _diz1.TrMsg("Errori di ricalcolo");
        CDDictionaryControl cDDictionaryControl = new CDDictionaryControl();
        cDDictionaryControl.Dock = DockStyle.Fill;
        cDDictionaryControl.setDictionaryData(rilievo_corrente.rilievo, 26164);
        formOk.panel.Controls.Add(cDDictionaryControl);
        formOk.ShowDialog();
    }

    /// <summary>
    /// Makes the five calculation buttons act as a radio group and tells the caller whether to
    /// build a new sub-page. Values 1 to 5 stand for the five buttons. The result is true when that
    /// button was not already checked, and always true for -1. Any other value returns false and
    /// changes nothing. For example, clicking Compensazione (3) while it is checked returns false
    /// and keeps its page. Clicking it while Tipo is checked removes Tipo's page, unchecks Tipo and
    /// checks Compensazione. With -1 every page is removed and no button stays checked.
    /// </summary>
    private bool setToolStripButtonCalcolo(int selectedButton)
    {
        bool result = false;
        switch (selectedButton)
        {
        case -1:
            result = true;
            break;
        case 1:
            if (!toolStripButtonModalitaCalcolo.Checked)
            {
                result = true;
            }
            break;
        case 2:
            if (!toolStripButtonTipoCalcolo.Checked)
            {
                result = true;
            }
            break;
        case 3:
            if (!toolStripButtonCompensazione.Checked)
            {
                result = true;
            }
            break;
        case 4:
            if (!toolStripButtonOpzioniCalcolo.Checked)
            {
                result = true;
            }
            break;
        case 5:
            if (!toolStripButtonControlloErrori.Checked)
            {
                result = true;
            }
            break;
        }
        if (result)
        {
            // RemoveByKey matches a control's Name, so a sub-page is removed here only if its Name
            // equals one of these keys.
            panelCalcolo.Controls.RemoveByKey("CalcoloControlloErrori");
            panelCalcolo.Controls.RemoveByKey("CalcoloOpzioniCalcolo");
            panelCalcolo.Controls.RemoveByKey("CalcoloTipoCalcolo");
            panelCalcolo.Controls.RemoveByKey("CalcoloCompensazione");
            panelCalcolo.Controls.RemoveByKey("CalcoloModalitaCalcolo");
            toolStripButtonModalitaCalcolo.Checked = false;
            toolStripButtonTipoCalcolo.Checked = false;
            toolStripButtonCompensazione.Checked = false;
            toolStripButtonOpzioniCalcolo.Checked = false;
            toolStripButtonControlloErrori.Checked = false;
            switch (selectedButton)
            {
            case 1:
                toolStripButtonModalitaCalcolo.Checked = true;
                break;
            case 2:
                toolStripButtonTipoCalcolo.Checked = true;
                break;
            case 3:
                toolStripButtonCompensazione.Checked = true;
                break;
            case 4:
                toolStripButtonOpzioniCalcolo.Checked = true;
                break;
            case 5:
                toolStripButtonControlloErrori.Checked = true;
                break;
            }
        }
        return result;
    }

    private void toolStripButtonModalitaCalcolo_Click(object sender, EventArgs e)
    {
        // Each of the five button handlers builds its page only when the helper returns true, so a
        // second click on the active button keeps the existing page. The page is docked to fill
        // panelCalcolo.
        if (setToolStripButtonCalcolo(1))
        {
            CalcoloModalitaCalcolo calcoloModalitaCalcolo = new CalcoloModalitaCalcolo();
            calcoloModalitaCalcolo.setData(rilievo_corrente.parCalc);
            calcoloModalitaCalcolo.Dock = DockStyle.Fill;
            panelCalcolo.Controls.Add(calcoloModalitaCalcolo);
        }
    }

    private void toolStripButtonTipoCalcolo_Click(object sender, EventArgs e)
    {
        if (setToolStripButtonCalcolo(2))
        {
            CalcoloTipoCalcolo calcoloTipoCalcolo = new CalcoloTipoCalcolo();
            // The calculation-type page also receives the environmental/geodetic data and the
            // Pregeo data, besides the survey and its calculation parameters.
            calcoloTipoCalcolo.setData(rilievo_corrente.rilievo, rilievo_corrente.parCalc, rilievo_corrente.datiAmbGeo, rilievo_corrente.datiPregeo);
            calcoloTipoCalcolo.Dock = DockStyle.Fill;
            panelCalcolo.Controls.Add(calcoloTipoCalcolo);
        }
    }

    private void toolStripButtonCompensazione_Click(object sender, EventArgs e)
    {
        if (setToolStripButtonCalcolo(3))
        {
            CalcoloCompensazione calcoloCompensazione = new CalcoloCompensazione();
            calcoloCompensazione.setData(rilievo_corrente.parCalc);
            calcoloCompensazione.Dock = DockStyle.Fill;
            panelCalcolo.Controls.Add(calcoloCompensazione);
        }
    }

    private void toolStripButtonOpzioniCalcolo_Click(object sender, EventArgs e)
    {
        if (setToolStripButtonCalcolo(4))
        {
            CalcoloOpzioniCalcolo calcoloOpzioniCalcolo = new CalcoloOpzioniCalcolo();
            // The options page hosts a dictionary control held in a field rather than a new one.
            // It is refreshed with aggiorna and then added to each new page. In WinForms a control
            // has only one parent, so adding it moves it away from any earlier page.
            dictionaryCalcoloOpzioniCalcolo.aggiorna();
            calcoloOpzioniCalcolo.Controls.Add(dictionaryCalcoloOpzioniCalcolo);
            calcoloOpzioniCalcolo.Dock = DockStyle.Fill;
            panelCalcolo.Controls.Add(calcoloOpzioniCalcolo);
        }
    }

    private void toolStripButtonControlloErrori_Click(object sender, EventArgs e)
    {
        if (setToolStripButtonCalcolo(5))
        {
            CalcoloControlloErrori calcoloControlloErrori = new CalcoloControlloErrori();
            // The same dictionaryCalcoloControlloErrori instance is also handed to
            // CalcoloSemplificato. Whichever page added it last is its parent.
            dictionaryCalcoloControlloErrori.aggiorna();
            calcoloControlloErrori.Controls.Add(dictionaryCalcoloControlloErrori);
            calcoloControlloErrori.Dock = DockStyle.Fill;
            panelCalcolo.Controls.Add(calcoloControlloErrori);
        }
    }

    private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
    {
        DatoMgd datoMgd = new DatoMgd();
        // With no current survey, the calculation toolbar and button are hidden and the timer is
        // left as it was.
        if (rilievo_corrente == null)
        {
            toolStripCalcolo.Visible = false;
            buttonCalcola.Visible = false;
            return;
        }
        switch (tabControl1.SelectedIndex)
        {
        case 2:
            // Tab 2 converts the survey to the Pregeo internal form and shows tempDAT.txt from the
            // Surveys folder if that file exists. The mode poll is stopped on this tab.
            rilievo_corrente.rilievo.ConvToPregeoInternal();
            if (File.Exists(CADFactory.GetGeneralUtils().GetCDPath() + "Surveys\\tempDAT.txt"))
            {
                richTextBoxLibrettoDat.Text = "";
                richTextBoxLibrettoDat.Text = File.ReadAllText(CADFactory.GetGeneralUtils().GetCDPath() + "Surveys\\tempDAT.txt");
            }
            myTimer.Stop();
            break;
        case 3:
        {
            // Tab 3 reads the boolean under code 26237 from the general settings. False shows the
            // simplified calculation page with the toolbar hidden. True empties the panel and
            // shows the toolbar, so the user picks a sub-page.
            rilievo_corrente.impGen = rilievo_corrente.rilievo.getImpostazioni_Generali();
            rilievo_corrente.impGen.getDato(26237, datoMgd);
            // The mode being shown is remembered so that testTipoCalcolo rebuilds the panel only
            // when the setting changes.
            tipoCalcoloCorrente = datoMgd.booleano;
            if (!datoMgd.booleano)
            {
                panelCalcolo.Controls.Clear();
                toolStripCalcolo.Visible = false;
                CalcoloSemplificato calcoloSemplificato = new CalcoloSemplificato(dictionaryCalcoloControlloErrori);
                calcoloSemplificato.setData(rilievo_corrente.parCalc);
                calcoloSemplificato.Dock = DockStyle.Fill;
                panelCalcolo.Controls.Add(calcoloSemplificato);
            }
            else
            {
                panelCalcolo.Controls.Clear();
                toolStripCalcolo.Visible = true;
            }
            buttonCalcola.Visible = true;
            // The timer keeps polling the mode only while this tab is selected. Every other tab
            // stops it.
            myTimer.Start();
            break;
        }
        default:
            myTimer.Stop();
            break;
        }
    }

    /// <summary>
    /// Re-reads the mode flag and rebuilds panelCalcolo only when it differs from
    /// tipoCalcoloCorrente, in the same way as the tab handler. For example, if the flag turns from
    /// true to false, the panel is emptied, the toolbar is hidden and the simplified page is added.
    /// Later ticks with the flag still false do nothing.
    /// </summary>
    private void testTipoCalcolo()
    {
        if (rilievo_corrente != null)
        {
            DatoMgd datoMgd = new DatoMgd();
            rilievo_corrente.impGen = rilievo_corrente.rilievo.getImpostazioni_Generali();
            rilievo_corrente.impGen.getDato(26237, datoMgd);
            if (datoMgd.booleano != tipoCalcoloCorrente)
            {
                tipoCalcoloCorrente = datoMgd.booleano;
                if (!datoMgd.booleano)
                {
                    panelCalcolo.Controls.Clear();
                    toolStripCalcolo.Visible = false;
                    CalcoloSemplificato calcoloSemplificato = new CalcoloSemplificato(dictionaryCalcoloControlloErrori);
                    calcoloSemplificato.setData(rilievo_corrente.parCalc);
                    calcoloSemplificato.Dock = DockStyle.Fill;
                    panelCalcolo.Controls.Add(calcoloSemplificato);
                }
                else
                {
                    panelCalcolo.Controls.Clear();
                    toolStripCalcolo.Visible = true;
                }
            }
        }
    }

    private void myTimer_Elapsed(object sender, ElapsedEventArgs e)
    {
        // System.Timers.Timer raises Elapsed on a thread-pool thread. BeginInvoke queues the check
        // on the form's UI thread without waiting for it.
        BeginInvoke(new MethodInvoker(testTipoCalcolo));
    }

    private void treeViewRilievi_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
    {
        // A right-click on a level-0 or level-2 node selects that node first, so a context menu
        // acts on the node that was clicked.
        if (e.Node.Level == 0 || e.Node.Level == 2)
        {
            if (e.Button == MouseButtons.Right && !e.Node.IsSelected)
            {
                e.Node.TreeView.SelectedNode = e.Node;
            }
        }
        else if (e.Node.Level == 1 && e.Node.Text == ElementiRilievo.stazioniGPS && e.Button == MouseButtons.Right)
        {
            // A right-click on the level-1 GPS stations node opens cms_gps at the click point, in
            // the tree view's coordinates.
            cms_gps.Show(treeViewRilievi, e.X, e.Y);
        }
    }

    /// <summary>
    /// Runs the calculation and lets the user accept or reject its results. For a "3D" calculation
    /// whose 25506 setting is not "Nessuna" and whose environmental value under 25121 is above
    /// zero, an options dialog opens first, and its result is not checked. A return of 1 from
    /// C_CALCOLA_RILIEVO leads to the results grid. Any other value shows the failure message.
    /// </summary>
    private void buttonCalcola_Click(object sender, EventArgs e)
    {
        DatoMgd datoMgd = new DatoMgd();
        DatoMgd datoMgd2 = new DatoMgd();
        DatoMgd datoMgd3 = new DatoMgd();
        rilievo_corrente.parCalc.getDato(25504, datoMgd);
        rilievo_corrente.parCalc.getDato(25506, datoMgd2);
        rilievo_corrente.datiAmbGeo.getDato(25121, datoMgd3);
        if (datoMgd.stringa == "3D" && datoMgd2.stringa != "Nessuna" && datoMgd3.reale > 0.0)
        {
            FormOpzioniCalcoloPrimaDiCalcola formOpzioniCalcoloPrimaDiCalcola = new FormOpzioniCalcoloPrimaDiCalcola();
            formOpzioniCalcoloPrimaDiCalcola.setData(rilievo_corrente.rilievo, rilievo_corrente.datiAmbGeo);
            formOpzioniCalcoloPrimaDiCalcola.ShowDialog();
        }
        if (rilievo_corrente.rilievo.C_CALCOLA_RILIEVO(strumenti) == 1)
        {
            IGroup risultatiCalcolo = rilievo_corrente.rilievo.getRisultatiCalcolo();
            FormAccettaCalcolo formAccettaCalcolo = new FormAccettaCalcolo();
            CDGridControl gridRisultati = new CDGridControl();
            gridRisultati.setDatiTable(risultatiCalcolo, 7006);
            formAccettaCalcolo.panel.Controls.Add(gridRisultati);
            gridRisultati.Dock = DockStyle.Fill;
            formAccettaCalcolo.FileName = rilievo_corrente.fileName;
            // The OK button is relabelled "Disegna Rilievo" only when the form comes from the
            // palette but not through the CDRilievo call from it.
            if (cdrilievoCommand.FromCdPalette && !cdrilievoCommand.CDRilievoCallFromCdPalette)
            {
                formAccettaCalcolo.SetOkButtonText(_diz1.TrMsg("Disegna Rilievo"));
            }
            if (formAccettaCalcolo.ShowDialog() == DialogResult.OK)
            {
                // OK accepts the results with 1, refreshes the survey tree and records
                // calcoloAccettato as 1. Any other answer rejects them with 0.
                rilievo_corrente.rilievo.C_ACCETTA_CALCOLO(1);
                aggiornaRilievoCorrenteTreeView();
                calcoloAccettato = 1;
            }
            else
            {
                rilievo_corrente.rilievo.C_ACCETTA_CALCOLO(0);
                calcoloAccettato = 0;
            }
            // After either answer, the grid is detached and the survey's general settings are
            // shown in the dictionary tree.
            setGridControl(null, 7006, "");
            dictionaryTreeData.setDictionaryData(rilievo_corrente.impGen, 7006);
            dictionaryTreeData.Visible = true;
            labelDictionary.Visible = true;
            labelDictionary.Text = _diz1.TrMsg("Dati generali del rilievo");
            setParametriRilievo(rilievo_corrente);
        }
        else
        {
            MessageBox.Show(this, _diz1.TrMsg("Calcolo non riuscito!"), "CIVIL Design", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }

    private void cdrilievoForm_Load(object sender, EventArgs e)
    {
        // Keeps the host process's main window handle in _CADWindowHandle.
        _CADWindowHandle = Process.GetCurrentProcess().MainWindowHandle;
        // When the survey is not saved in the drawing, the form only restores the last file path
        // (which enables both save items) and shows the current survey's messages.
        if (!salvataggioSuDisegno)
        {
            if (lastRilPath != "")
            {
                setFileName(lastRilPath);
                SalvaConNomeRilievo.Enabled = true;
                SalvaRilievo.Enabled = true;
            }
            if (rilievo_corrente != null)
            {
                mostraMessaggiRilievo(0, bCleanMessagge: true);
            }
            return;
        }
        // Otherwise each survey stored in the drawing's dictionary is wrapped in a Rilievo and
        // given a .lll file path. It is then initialized, has its sub-objects cached, and is added
        // to the rilievi list and the tree.
        rilieviClass = (ITO_Rilievi)rilievoFactory.AllocaFromCADictionary();
        if (rilieviClass == null)
        {
            return;
        }
        string pszFilename = "";
        foreach (IGroupMember rilievo in rilieviClass.getRilievi())
        {
            ITO_Rilievo rilievo2 = rilievo.getContenuto() as ITO_Rilievo;
            Rilievo item = new Rilievo();
            item.rilievo = rilievo2;
            DatoMgd datoMgd = new DatoMgd();
            item.rilievo.getDato((int)TO_Tipi_DatiWindow.DYN_RILIEVO_NOME, datoMgd);
            string text = "";
            IGeneralUtilsMgd generalUtils = CADFactory.GetGeneralUtils();
            IDatabaseMgd pDb = null;
            // The load stops with a message when a current database is found but its file name
            // cannot be read. Surveys already added stay in the list.
            if (generalUtils.GetCurDb(out pDb) == 1 && pDb.GetFileName(ref pszFilename) == 0)
            {
                MessageBox.Show(_diz1.TrMsg("Impossibile recuperare il disegno"));
                return;
            }
            // For example, drawing D:\work\site.dwg with survey name R1 gives D:\work\site_R1.lll.
            // The path is stored on the survey under 26078.
            text = Path.GetDirectoryName(pszFilename) + "\\" + Path.GetFileNameWithoutExtension(pszFilename) + "_" + datoMgd.stringa + ".lll";
            datoMgd.stringa = text;
            datoMgd.tipo = 26078;
            item.rilievo.setDato(datoMgd);
            // Initialization runs after the path is set. The sub-objects cached below are read
            // from the survey after that call.
            item.rilievo.Inizializza(strumenti);
            item.fileName = text;
            item.datiAmbGeo = item.rilievo.getDati_Ambientali_Geodetici();
            item.datiDisegno = item.rilievo.getImpostazioni_Disegno();
            item.datiPregeo = item.rilievo.getDati_Generali_Pregeo();
            item.impGen = item.rilievo.getImpostazioni_Generali();
            item.parCalc = item.rilievo.getParametri_Calcolo();
            setParametriRilievo(item);
            rilievi.Add(item);
            AddLastRilievoToTree();
        }
    }

    private void UpValueBar(int value)
    {
        // Updates the survey book from the drawing with argument 0 and shows the survey messages.
        // A nonzero result leads to a second pass with argument 1, followed by the messages again.
        int num = rilievo_corrente.rilievo.AggiornaLibrettoDaDisegno(0);
        mostraMessaggiRilievo(0);
        if (num != 0)
        {
            rilievo_corrente.rilievo.AggiornaLibrettoDaDisegno(1);
            mostraMessaggiRilievo(0);
        }
    }

    private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        // Runs on the worker thread. BeginInvoke queues UpValueBar(1) on the UI thread without
        // waiting, so the worker reports 100 and finishes without waiting for the update.
        BeginInvoke(_ValueBar, 1);
        backgroundWorker.ReportProgress(100);
    }

    private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // On completion the progress bar is set back to block style and the progress form is
        // hidden.
        formProgress.ProgressBar1.Style = ProgressBarStyle.Blocks;
        formProgress.Hide();
    }
}
