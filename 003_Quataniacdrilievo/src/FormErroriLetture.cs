/*
 * Shows a small borderless popup that lists reading errors. Each non-empty error string passed to
 * the constructor becomes one row with the parameter label, the error and a maximum read from the
 * calculation parameters. The constructor stores its inputs, hooks the owner-draw handlers, then
 * calls Init, which reads the maxima, builds the columns and rows and sizes the window to the row
 * count. Escape or the X button closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Quatania.GenericDatoMgd;

namespace Quatania.cdrilievo
{
    public partial class FormErroriLetture : Form
    {
        private CDTOPOGRAFIA_MGD.ITO_Parametri_Calcolo par = null;
        private CDTranslatorMgd.IDizionarioMgd diz = null;
        string a = ""; // Errore Azimuth
        string ar = ""; // Errore Azimuth rovescio
        string z = ""; // Errore Zenith
        string zr = ""; // Errore Zenith rovescio
        string dr = ""; // Errore Distanza Ridotta
        string dh = ""; // Errore Dislivello

        public FormErroriLetture(string _a, string _ar, string _z, string _zr, string _dr, string _dh, CDTOPOGRAFIA_MGD.ITO_Parametri_Calcolo _par, CDTranslatorMgd.IDizionarioMgd _diz)
        {
            InitializeComponent();
            a = _a; ar = _ar; z = _z; zr = _zr; dr = _dr; dh = _dh;
            par = _par; diz = _diz;
            // Owner drawing is switched on before Init adds rows, so every header and cell is
            // painted by the handlers below.
            lv_errori.OwnerDraw = true;
            lv_errori.DrawColumnHeader += Lv_errori_DrawColumnHeader;
            lv_errori.DrawItem += Lv_errori_DrawItem;
            lv_errori.DrawSubItem += Lv_errori_DrawSubItem;
            // KeyPreview is set in the designer, so this handler sees Escape even while the list
            // has focus.
            KeyDown += FormErroriLetture_KeyDown;
            Init();
        }

        private void FormErroriLetture_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void Lv_errori_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Column 0, the parameter label, keeps its default colour.
            if (e.ColumnIndex == 1) // Colore delle tolleranze raggiunte
            {
                e.SubItem.ForeColor = Color.Red;
            }
            else
            if (e.ColumnIndex == 2) // Colore delle tolleranze di input
            {
                e.SubItem.ForeColor = Color.Blue;
            }
            e.DrawText();
        }

        /// <summary>
        /// Left empty because each cell, column 0 included, is painted by Lv_errori_DrawSubItem.
        /// </summary>
        private void Lv_errori_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
        }

        private void Lv_errori_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Headers are centred, bold and on an Azure fill; the StringFormat and Font are
            // disposed after each header.
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Center;
                using (Font headerFont = new Font("Microsoft Sans Serif", 8, FontStyle.Bold))
                {
                    e.Graphics.FillRectangle(Brushes.Azure, e.Bounds);
                    e.Graphics.DrawString(e.Header.Text, headerFont, Brushes.Black, e.Bounds, sf);
                }
            }
        }

        /// <summary>
        /// Inizializza i titoli delle colonne e le intestazioni delle righe.
        /// L'altezza della finestra viene calcolata dinamicamente in base al numero di letture caricate.
        /// </summary>
        private void Init()
        {
            double AzEmax = 0;
            DatoMgd dMgd = new DatoMgd();
            // One DatoMgd is reused for all three reads, so reale is copied into a local after
            // each call, before the object goes to the next read.
            par.getDato(25520, dMgd);
            AzEmax = dMgd.reale;
            double DRmax = 0;
            par.getDato(25521, dMgd);
            DRmax = dMgd.reale;
            double DHmax = 0;
            par.getDato(25522, dMgd);
            DHmax = dMgd.reale;
            lv_errori.Columns.Add(diz.TrMsg("Parametro"), 120);
            lv_errori.Columns.Add(diz.TrMsg("Errore"), 100); 
            // The last column takes the remaining width: with the designer width of 298 px this is
            // 298 - 225 = 73 px.
            lv_errori.Columns.Add(diz.TrMsg("Errore Max."), lv_errori.Width - 120 - 100 - 5);
            int tot = 0;
            // Rows are added only for non-empty strings; the four angle rows all show AzEmax as
            // their maximum, the Distanza ridotta row DRmax and the Dislivello row DHmax.
            if (a != "")
            {
                ListViewItem it = lv_errori.Items.Add(@"Azimuth [gg]");
                it.SubItems.Add(a);
                it.SubItems.Add(AzEmax.ToString());
                tot++;
            }
            if (ar != "")
            {
                ListViewItem it = lv_errori.Items.Add(@"Azimuth rovescio [gg]");
                it.SubItems.Add(ar);
                it.SubItems.Add(AzEmax.ToString());
                tot++;
            }
            if (z != "")
            {
                ListViewItem it = lv_errori.Items.Add(@"Zenith [gg]");
                it.SubItems.Add(z);
                it.SubItems.Add(AzEmax.ToString());
                tot++;
            }
            if (zr != "")
            {
                ListViewItem it = lv_errori.Items.Add(@"Zenith rovescio [gg]");
                it.SubItems.Add(zr);
                it.SubItems.Add(AzEmax.ToString());
                tot++;
            }
            if (dr != "")
            {
                ListViewItem it = lv_errori.Items.Add(@"Distanza ridotta [m]");
                it.SubItems.Add(dr);
                it.SubItems.Add(DRmax.ToString());
                tot++;
            }
            if (dh != "")
            {
                ListViewItem it = lv_errori.Items.Add(@"Dislivello [m]");
                it.SubItems.Add(dh);
                it.SubItems.Add(DHmax.ToString());
                tot++;
            }
            // For example three rows give 3 * 25 + 50 = 125 px; with every string empty the window
            // is 50 px tall.
            Height = tot * 25 + 50; // 25px per riga + 50px di margin
        }

        /// <summary>
        /// b_OK is also the form's AcceptButton and CancelButton, so Enter reaches this Close as
        /// well.
        /// </summary>
        private void b_OK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
