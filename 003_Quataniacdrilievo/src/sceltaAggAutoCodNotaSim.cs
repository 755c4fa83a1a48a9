/*
 * Dialog that asks which survey tables to update, which fields to update (symbol, notes) and
 * whether codes are searched in the code or in the notes. The constructor translates the captions
 * and checks every option. Clicking OK packs the choices into BitAggiornamento, Aggiornamento and
 * Ricerca, which the caller reads after the dialog closes. With Cancel the three properties keep
 * whatever values they had, zero unless the caller set them.
 */
using System;
using System.Windows.Forms;

using Quatania.CDTranslatorMgd;

namespace Quatania.cdrilievo
{
    public partial class sceltaAggAutoCodNotaSim : Form
    {
        public sceltaAggAutoCodNotaSim()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it overwrites the captions the designer has
            // just created.
            traduciStringhe();

            ck_Stazioni.Checked         = true; 
            ck_letture.Checked          = true; 
            ck_allineamenti.Checked     = true; 
            ck_squadri.Checked          = true; 
            ck_stgps.Checked            = true; 
            ck_letturegps.Checked       = true; 
            ck_punti.Checked            = true; 
            ck_simbolo.Checked          = true; 
            ck_note.Checked             = true;
            rb_codice.Checked           = true;
            rb_note.Checked             = false;
        }

        /// <summary>
        /// Field initializer, so the dictionary exists before the constructor body calls
        /// traduciStringhe.
        /// </summary>
        IDizionarioMgd _diz1 = (IDizionarioMgd)IDizionarioFactoryMgd.getFactory().getDizionario("cdrilievo.dll");
        void traduciStringhe()
        {
            b_annulla.Text          = _diz1.TrMsg("Annulla");
            ck_allineamenti.Text    = _diz1.TrMsg("Allineamenti");
            ck_letture.Text         = _diz1.TrMsg("Letture");
            ck_letturegps.Text      = _diz1.TrMsg("Letture GPS");
            ck_note.Text            = _diz1.TrMsg("Note");
            ck_punti.Text           = _diz1.TrMsg("Coordinate (Punti)");
            ck_simbolo.Text         = _diz1.TrMsg("Simbolo");
            ck_squadri.Text         = _diz1.TrMsg("Squadri");
            ck_Stazioni.Text        = _diz1.TrMsg("Stazioni");
            ck_stgps.Text           = _diz1.TrMsg("Stazioni GPS");
            groupBox1.Text          = _diz1.TrMsg("Tabelle da aggiornare");
            groupBox2.Text          = _diz1.TrMsg("Cerca sigle in");
            groupBox3.Text          = _diz1.TrMsg("Aggiorna");
            rb_codice.Text          = _diz1.TrMsg("Codice");
            rb_note.Text            = _diz1.TrMsg("Note");
            Text                    = _diz1.TrMsg("Aggiornamento codice-nota-simbolo");
        }
        private int bitAggiornamento;
        public int BitAggiornamento
        {
            get { return bitAggiornamento; }
            set { bitAggiornamento = value; }
        }
        private int aggiornamento;
        public int Aggiornamento
        {
            get { return aggiornamento; }
            set { aggiornamento = value; }
        }
        private int ricerca;
        public int Ricerca
        {
            get { return ricerca; }
            set { ricerca = value; }
        }

        private void b_Ok_Click(object sender, EventArgs e)
        {
            // Each table adds a distinct power of two, so the sum is a bit mask: Stazioni, Squadri
            // and Punti checked give 1 + 8 + 64 = 73, and all seven give 127.
            bitAggiornamento = 0;

            if (ck_Stazioni.Checked)
                bitAggiornamento += 1;
            if (ck_letture.Checked)
                bitAggiornamento += 2;
            if (ck_allineamenti.Checked)
                bitAggiornamento += 4;
            if (ck_squadri.Checked)
                bitAggiornamento += 8;
            if (ck_stgps.Checked)
                bitAggiornamento += 16;
            if (ck_letturegps.Checked)
                bitAggiornamento += 32;
            if (ck_punti.Checked)
                bitAggiornamento += 64;

            // Symbol adds 1 and notes add 2, giving 0 to 3; both checked give 3.
            aggiornamento = 0;
            if (ck_simbolo.Checked)
                aggiornamento += 1;
            if (ck_note.Checked)
                aggiornamento += 2;
            // 0 means search in the code, 1 in the notes; the two radio buttons share groupBox2,
            // so from the constructor on exactly one of them is checked.
            if (rb_codice.Checked)
                ricerca = 0;
            else
                ricerca = 1;

        }
    }
}
