/*
 * Builds 3D road signs from the lists held by a SignManager and shows progress while it runs. The
 * constructor sizes one progress bar per horizontal category and hides the error list. All the
 * work then runs in the Shown handler on the UI thread. It first draws the enabled horizontal
 * categories in a fixed order, then merges the enabled vertical sign categories into one
 * key-ordered pass, then draws the advance-warning signs. At the end it shows either the collected
 * errors or a completion message, and reveals the exit button.
 */
using Quatania.CADInterfaceMgd;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static TALVIVIO.SignResources;

namespace TALVIVIO
{
    public partial class FormCreatingSigns : Form
    {
        public bool Stop { get; set; }

        /// <summary>
        /// Every logged message goes through TrMsg on this object, and it is also passed to each
        /// SignManager creation call.
        /// </summary>
        Quatania.CDTranslatorMgd.IDizionarioMgd diz;
        SignManager sm;

        /// <summary>
        /// The SignManager lists must already be filled when the form is built, because the bar
        /// maxima are read from their counts here and are not recomputed later.
        /// </summary>
        public FormCreatingSigns(SignManager _sm, Quatania.CDTranslatorMgd.IDizionarioMgd _diz)
        {
            InitializeComponent();

            this.sm = _sm;
            this.diz = _diz;

            // La tabella con i messaggi ERRORI rimane "invisibile" fino alla fine del processing
            // **************************************************************************************
            tlp.RowStyles[1].Height = 0;
            // **************************************************************************************

            if (this.sm.PolyH.Count > 1)
            {
                // A bar's Maximum is the item count when there are two or more items, otherwise 2.
                // With Minimum 1, an empty or single-item list still gives a valid range: for 0
                // items the range is 1..2 and the one trailing step fills the bar.
                this.pBarStrip.Maximum = this.sm.PolyH.Count;
            }
            else
            {
                this.pBarStrip.Maximum = 2;
            }

            if (this.sm.BlkH.Count > 1)
            {
                this.pBarSimboli.Maximum = this.sm.BlkH.Count;
            }
            else
            {
                this.pBarSimboli.Maximum = 2;
            }

            if (this.sm.SolidH.Count > 1)
            {
                this.pBarAltro.Maximum = this.sm.SolidH.Count;
            }
            else
            {
                this.pBarAltro.Maximum = 2;
            }

            if (this.sm.TxtH.Count > 1)
            {
                this.pBarTxt.Maximum = this.sm.TxtH.Count;
            }
            else
            {
                this.pBarTxt.Maximum = 2;
            }

            // Each bar's Step is 1 (set in the designer), so every PerformStep advances by one
            // item. Raising Minimum to 1 also lifts Value to 1.
            this.pBarStrip.Minimum = 1;
            this.pBarAltro.Minimum = 1;
            this.pBarSimboli.Minimum = 1;
            this.pBarTxt.Minimum = 1;

            // The exit button stays hidden until the Shown handler has finished, so the form can
            // only be closed this way after processing ends.
            this.b_esci.Visible = false;
            this.b_esci.Click += new EventHandler(b_esci_Click);

            this.Shown += new EventHandler(FormCreatingSigns_Shown);
        }

        /// <summary>
        /// Adds voidLines blank rows before the message, then scrolls so the newest row is visible.
        /// The explicit Refresh repaints the list at once, because the long-running Shown handler
        /// keeps the message loop from painting.
        /// </summary>
        private void AddInfo(string info, int voidLines = 0)
        {
            for (int i = 0; i < voidLines; i++)
            {
                lb_info.Items.Add("");
            }

            lb_info.Items.Add(info);
            lb_info.TopIndex = lb_info.Items.Count - 1;
            lb_info.Refresh();
        }

        void FormCreatingSigns_Shown(object sender, EventArgs e)
        {
            // Paints the form before the blocking work starts, so the controls are visible while
            // the bars advance.
            this.Refresh();
            this.AddInfo(diz.TrMsg("CREAZIONE SEGNALETICA ORIZZONTALE"));

            // ************************************************************
            // HORIZONTAL SIGNALS
            // ************************************************************
            if (sm.DrawH_Strip)
            {
                if (this.sm.PolyH.Count > 0)
                    AddInfo(diz.TrMsg("\tDisegno strisce longitudinali..."));
                else
                    AddInfo(diz.TrMsg("\tStrisce longitudinali assenti"));

                // Each category steps its bar before creating the item, and takes one more step
                // after the loop. PerformStep clamps at Maximum, so for 3 strips the value goes
                // 1→2→3→3→3.
                for (int i = 0; i < this.sm.PolyH.Count; i++)
                {
                    this.pBarStrip.PerformStep();
                    this.sm.Create3DStrip(this.sm.PolyH[i], diz);
                }
                this.pBarStrip.PerformStep();
            }

            if (sm.DrawH_Altro)
            {
                if (this.sm.SolidH.Count > 0)
                    AddInfo(diz.TrMsg("\tDisegno strisce di arresto, precedenza e zebrature..."));
                else
                    AddInfo(diz.TrMsg("\tStrisce di arresto, precedenza e zebrature assenti"));

                for (int i = 0; i < this.sm.SolidH.Count; i++)
                {
                    this.pBarAltro.PerformStep();
                    this.sm.Create3DSolid(this.sm.SolidH[i], diz);
                }
                this.pBarAltro.PerformStep();
            }

            if (sm.DrawH_Simb)
            {
                if (this.sm.BlkH.Count > 0)
                    AddInfo(diz.TrMsg("\tDisegno simboli su pavimentazione..."));
                else
                    AddInfo(diz.TrMsg("\tSimboli su pavimentazione assenti"));

                for (int i = 0; i < this.sm.BlkH.Count; i++)
                {
                    this.pBarSimboli.PerformStep();
                    this.sm.Create3DSimbolo(this.sm.BlkH[i], diz);
                }
                this.pBarSimboli.PerformStep();
            }

            if (sm.DrawH_Iscr)
            {
                if (this.sm.TxtH.Count > 0)
                    AddInfo(diz.TrMsg("\tDisegno iscrizioni..."));
                else
                    AddInfo(diz.TrMsg("\tIscrizioni assenti"));

                for (int i = 0; i < this.sm.TxtH.Count; i++)
                {
                    this.pBarTxt.PerformStep();
                    this.sm.Create3DText(this.sm.TxtH[i], diz);
                }
                this.pBarTxt.PerformStep();
            }

            // ************************************************************
            // VERTICAL SIGNALS
            // ************************************************************
            SortedDictionary<long, Tuple<RES_TYPE, IBlockRefIDMgd>> sortedSegnali = new SortedDictionary<long, Tuple<RES_TYPE, IBlockRefIDMgd>>();

            // Each vertical category is used only when its DrawV flag is true. BlkV must then
            // contain an entry for that RES_TYPE, or the indexer throws.
            if (this.sm.DrawV_Per == true)
                foreach (KeyValuePair<long, IBlockRefIDMgd> item in this.sm.BlkV[RES_TYPE.PERICOLO_V])
                    sortedSegnali.Add(item.Key, new Tuple<RES_TYPE, IBlockRefIDMgd>(RES_TYPE.PERICOLO_V, item.Value));
            if (this.sm.DrawV_Pre == true)
                foreach (KeyValuePair<long, IBlockRefIDMgd> item in this.sm.BlkV[RES_TYPE.PRECEDENZA_V])
                    sortedSegnali.Add(item.Key, new Tuple<RES_TYPE, IBlockRefIDMgd>(RES_TYPE.PRECEDENZA_V, item.Value));
            if (this.sm.DrawV_Div == true)
                foreach (KeyValuePair<long, IBlockRefIDMgd> item in this.sm.BlkV[RES_TYPE.DIVIETO_V])
                    sortedSegnali.Add(item.Key, new Tuple<RES_TYPE, IBlockRefIDMgd>(RES_TYPE.DIVIETO_V, item.Value));
            if (this.sm.DrawV_Obb == true)
                foreach (KeyValuePair<long, IBlockRefIDMgd> item in this.sm.BlkV[RES_TYPE.OBBLIGO_V])
                    sortedSegnali.Add(item.Key, new Tuple<RES_TYPE, IBlockRefIDMgd>(RES_TYPE.OBBLIGO_V, item.Value));
            if (this.sm.DrawV_Alb == true)
                foreach (KeyValuePair<long, IBlockRefIDMgd> item in this.sm.BlkV[RES_TYPE.ALBERGHIERO_V])
                    sortedSegnali.Add(item.Key, new Tuple<RES_TYPE, IBlockRefIDMgd>(RES_TYPE.ALBERGHIERO_V, item.Value));
            if (this.sm.DrawV_Uti == true)
                foreach (KeyValuePair<long, IBlockRefIDMgd> item in this.sm.BlkV[RES_TYPE.UTILI_V])
                    sortedSegnali.Add(item.Key, new Tuple<RES_TYPE, IBlockRefIDMgd>(RES_TYPE.UTILI_V, item.Value));
            if (this.sm.DrawV_UsoC == true)
                foreach (KeyValuePair<long, IBlockRefIDMgd> item in this.sm.BlkV[RES_TYPE.USOCORSIE_V])
                    sortedSegnali.Add(item.Key, new Tuple<RES_TYPE, IBlockRefIDMgd>(RES_TYPE.USOCORSIE_V, item.Value));
            if (this.sm.DrawV_VarC == true)
                foreach (KeyValuePair<long, IBlockRefIDMgd> item in this.sm.BlkV[RES_TYPE.VARCORSIE_V])
                    sortedSegnali.Add(item.Key, new Tuple<RES_TYPE, IBlockRefIDMgd>(RES_TYPE.VARCORSIE_V, item.Value));
            if (this.sm.DrawV_Temp == true)
                foreach (KeyValuePair<long, IBlockRefIDMgd> item in this.sm.BlkV[RES_TYPE.TEMP_V])
                    sortedSegnali.Add(item.Key, new Tuple<RES_TYPE, IBlockRefIDMgd>(RES_TYPE.TEMP_V, item.Value));
            if (this.sm.DrawV_Comp == true)
                foreach (KeyValuePair<long, IBlockRefIDMgd> item in this.sm.BlkV[RES_TYPE.COMP_V])
                    sortedSegnali.Add(item.Key, new Tuple<RES_TYPE, IBlockRefIDMgd>(RES_TYPE.COMP_V, item.Value));

            if (this.sm.DrawV_Dir == true)
                foreach (KeyValuePair<long, IBlockRefIDMgd> item in this.sm.BlkV[RES_TYPE.DIREZIONE_V])
                    sortedSegnali.Add(item.Key, new Tuple<RES_TYPE, IBlockRefIDMgd>(RES_TYPE.DIREZIONE_V, item.Value));
            if (this.sm.DrawV_Ide == true)
                foreach (KeyValuePair<long, IBlockRefIDMgd> item in this.sm.BlkV[RES_TYPE.IDENT_V])
                    sortedSegnali.Add(item.Key, new Tuple<RES_TYPE, IBlockRefIDMgd>(RES_TYPE.IDENT_V, item.Value));
            if (this.sm.DrawV_Int == true)
                foreach (KeyValuePair<long, IBlockRefIDMgd> item in this.sm.BlkV[RES_TYPE.INTEG_V])
                    sortedSegnali.Add(item.Key, new Tuple<RES_TYPE, IBlockRefIDMgd>(RES_TYPE.INTEG_V, item.Value));

            // Advance-warning signs count toward the vertical bar only when DrawV_Pav is set,
            // matching the later loop that draws them.
            int count_preavvisi = 0;
            if (this.sm.DrawV_Pav == true)
                count_preavvisi = this.sm.SolidPreavvisoBound.Count;

            // Unlike the horizontal bars, the threshold here is "more than 2". For example, 1 sign
            // plus 0 warnings gives Maximum 2, and 5 plus 3 gives Maximum 8.
            if (sortedSegnali.Count + count_preavvisi > 2)
            {
                pBarV.Maximum = sortedSegnali.Count + count_preavvisi;
            }
            else
            {
                pBarV.Maximum = 2;
            }
            pBarV.Refresh();
            AddInfo(diz.TrMsg("CREAZIONE SEGNALETICA VERTICALE"), 1);

            foreach (KeyValuePair<long, Tuple<RES_TYPE, IBlockRefIDMgd>> item in sortedSegnali)
            {
                pBarV.PerformStep();

                // The log line shows the sorted key and the category description from
                // GetResTypeDescription, so the drawing order can be matched against the keys.
                AddInfo(diz.TrMsg("\tDisegno segnale ") + item.Key.ToString() + " -> (" + GetResTypeDescription(item.Value.Item1) + ")...");

                this.sm.Create3DVertical(item.Value.Item1, item.Value.Item2, diz);
            }

            if (this.sm.DrawV_Pav == true)
            {
                if (this.sm.SolidPreavvisoBound.Count > 0)
                {
                    AddInfo(diz.TrMsg("\tDisegno segnali di preavviso..."));
                }

                // Warning signs are drawn after every merged vertical sign, in the set's own
                // order, and share the same bar.
                foreach (IEntityIDMgd Ident in this.sm.SolidPreavvisoBound)
                {
                    pBarV.PerformStep();
                    this.sm.Create3DVerticalPreavviso(Ident, diz);
                }
            }
            pBarV.PerformStep();
            // Forces the vertical bar to full, whatever number of steps were taken, before the
            // results are shown.
            pBarV.Value = pBarV.Maximum;

            // Display errors
            // ************************************************************
            if (this.sm.Errors.Count > 0)
            {
                // Errors are collected in sm.Errors by the creation calls and read only here,
                // after every category has run.
                lb_errors.Items.Add(diz.TrMsg("ERRORI:"));
                lb_errors.Items.Add("");
                foreach (string i in this.sm.Errors)
                {
                    lb_errors.Items.Add(i);
                }
                // When there are errors, the info row is collapsed and the error row takes the
                // percent space. This is the reverse of the constructor's initial layout.
                tlp.RowStyles[0].Height = 0;
                tlp.RowStyles[1].Height = 100;
            }
            else
            {
                // With no errors, the info list stays in view with the completion message after
                // two blank rows. The hidden error list is still filled with a "no errors" line.
                AddInfo(diz.TrMsg("CREAZIONE SEGNALETICA BIM TERMINATA!"), 2);
                lb_errors.Items.Add(diz.TrMsg("ERRORI:"));
                lb_errors.Items.Add(diz.TrMsg("Nessun errore riscontrato."));
            }
            this.b_esci.Visible = true;
        }

        /// <summary>
        /// Applies one ProgressBarStyle to the strip, symbols, other and vertical bars. The text
        /// bar keeps its own style.
        /// </summary>
        public void SetBarStyle(ProgressBarStyle style)
        {
            this.pBarStrip.Style = style;
            this.pBarSimboli.Style = style;
            this.pBarAltro.Style = style;
            this.pBarV.Style = style;
        }

        /// <summary>
        /// Closing is the only action of the exit button, which becomes visible only when the Shown
        /// handler returns.
        /// </summary>
        void b_esci_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
