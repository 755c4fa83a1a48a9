/*
 * Edits the page and font settings of a ReportRtf through a dialog. InizializzaDati copies the
 * report's margins, page size, fonts and colors into the controls and into private fields. The
 * user then changes them through text boxes, preset radio buttons and font or color pickers, and
 * b_OK_Click writes every value back to the report. Margins and page sizes are stored only as text
 * in the boxes and parsed on each read, while fonts and colors live in fields that the sample
 * buttons merely display. The Annulla button closes the dialog without running any code that
 * writes to the report.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace Quatania.cdrilievo
{
    public partial class FormReportSettings : Form
    {
        /// <summary>
        /// Fetched once per form instance; traduciStringhe passes each Italian designer text
        /// through it to get the text that is displayed.
        /// </summary>
        private IDizionarioMgd _diz1 = IDizionarioFactoryMgd.getFactory().getDizionario("cdrilievo.dll");

        /// <summary>
        /// Scratch targets for the TryParse out arguments, shared by the size and margin getters;
        /// they hold only the result of the last parse.
        /// </summary>
        private int tempInt;
        private float tempFloat;
        private ReportRtf _report;
        private bool _isLandscape;
        /// <summary>
        /// Must be assigned before InizializzaDati can load anything and before OK is clicked,
        /// since b_OK_Click writes into it without a null check.
        /// </summary>
        internal ReportRtf Report
        {
            get { return _report; }
            set { _report = value; }
        }

        #region Proprietà pubbliche

        public float MarginLeft
        {
            get
            {
                // Text is read with the current culture. Text that does not parse as a number,
                // such as "", reads as 0, and "15" reads as 15.
                return float.TryParse(tb_marginL.Text, out tempFloat) ? tempFloat : 0;
            }
            set
            {
                // Convert.ToString uses the current culture, so a fractional value like 12.5 is
                // written as text that the getter above reads back with the same culture.
                tb_marginL.Text = Convert.ToString(value);
            }
        }
        /// <summary>
        /// Same parsing rule as MarginLeft: text that does not parse as a float reads as 0.
        /// </summary>
        public float MarginRight
        {
            get
            {
                return float.TryParse(tb_marginR.Text, out tempFloat) ? tempFloat : 0;
            }
            set
            {
                tb_marginR.Text = Convert.ToString(value);
            }
        }

        public float MarginTop
        {
            get
            {
                return float.TryParse(tb_marginT.Text, out tempFloat) ? tempFloat : 0;
            }
            set
            {
                tb_marginT.Text = Convert.ToString(value);
            }
        }

        public float MarginBottom
        {
            get
            {
                return float.TryParse(tb_marginB.Text, out tempFloat) ? tempFloat : 0;
            }
            set
            {
                tb_marginB.Text = Convert.ToString(value);
            }
        }

        /// <summary>
        /// Unlike the margins, the text must parse as a whole number: "297" reads as 297, while ""
        /// or "297.5" reads as 0. The text is parsed twice, first by TryParse and then by
        /// int.Parse, and the int is widened to float.
        /// </summary>
        public float PaperHeight
        {
            get
            {
                return int.TryParse(tb_H.Text, out tempInt) ? int.Parse(tb_H.Text) : 0;
            }
            // Whole values such as 297f are written as "297", which the integer parse in the
            // getter reads back unchanged.
            set
            {
                tb_H.Text = Convert.ToString(value);
            }
        }

        public float PaperWidth
        {
            get
            {
                return int.TryParse(tb_W.Text, out tempInt) ? int.Parse(tb_W.Text) : 0;
            }
            set
            {
                tb_W.Text = Convert.ToString(value);
            }
        }
        /// <summary>
        /// This is not computed from PaperWidth and PaperHeight on read. It holds whatever the last
        /// preset handler or InizializzaDati stored; for the custom option OK recomputes it from
        /// the sizes before writing it to the report.
        /// </summary>
        public bool IsLandscape
        {
            get { return _isLandscape; }
            set { _isLandscape = value; }
        }
        #endregion Proprietà pubbliche
        
        #region Costruttori
        /// <summary>
        /// Checking rb_A4 fires rb_A4_CheckedChanged, which fills the size boxes with 297 by 210
        /// and sets portrait, so a new form starts on the A4 portrait preset even if
        /// InizializzaDati is never called.
        /// </summary>
        public FormReportSettings()
        {
            InitializeComponent();
            traduciStringhe();
            rb_A4.Checked = true;
            tb_H.Enabled = false;
            tb_W.Enabled = false;
        }
        #endregion Costruttori

        #region Metodi
        /// <summary>
        /// The Italian text of each control is used as the lookup key. The font sample buttons are
        /// translated too, and InizializzaDati later changes only their Font and ForeColor, not
        /// their text.
        /// </summary>
        private void traduciStringhe()
        {
            b_Annulla.Text = _diz1.TrMsg("Annulla");
            b_font_st1.Text = _diz1.TrMsg("AaBbYyZz...");
            b_font_st2.Text = _diz1.TrMsg("AaBbYyZz");
            b_font_t.Text = _diz1.TrMsg("AaBbYyZz");
            b_font_tab.Text = _diz1.TrMsg("AaBbYyZz");
            b_font_text.Text = _diz1.TrMsg("AaBbYyZz");

            groupBox1.Text = _diz1.TrMsg("Margini (Millimetri)");
            groupBox2.Text = _diz1.TrMsg("Dimensione Pagina (Millimetri)");
            groupBox3.Text = _diz1.TrMsg("Font e Colori");

            label1.Text = _diz1.TrMsg("Margine Alto");
            label10.Text = _diz1.TrMsg("Corpo del testo");
            label11.Text = _diz1.TrMsg("Intestazione Tabelle");
            label12.Text = _diz1.TrMsg("Colore sfondo intestazione tabelle");
            label2.Text = _diz1.TrMsg("Margine Sinistro");
            label3.Text = _diz1.TrMsg("Margine Destro");
            label4.Text = _diz1.TrMsg("Margine Basso");
            label5.Text = _diz1.TrMsg("Altezza");
            label6.Text = _diz1.TrMsg("Larghezza");
            label7.Text = _diz1.TrMsg("Titolo");
            label8.Text = _diz1.TrMsg("Sottotitolo 1");
            label9.Text = _diz1.TrMsg("Sottotitolo 2");

            rb_A3.Text = _diz1.TrMsg("A3 Verticale");
            rb_A3land.Text = _diz1.TrMsg("A3 Orizzontale");
            rb_A4.Text = _diz1.TrMsg("A4 Verticale");
            rb_A4land.Text = _diz1.TrMsg("A4 Orizzontale");
            rb_Altro.Text = _diz1.TrMsg("Altro");

            this.Text = _diz1.TrMsg("Impostazioni Report");
        }
        /// <summary>
        /// Does nothing when Report is null, which leaves the A4 preset from the constructor and
        /// the Calibri defaults from the field initializers.
        /// </summary>
        public void InizializzaDati()
        {
            if (_report != null)
            {
                //margini del report
                MarginLeft = _report.MarginLeft;
                MarginRight = _report.MarginRight;
                MarginTop = _report.MarginTop;
                MarginBottom = _report.MarginBottom;

                //formato pagina e orientamento
                if (_report.PageWidth==210 && _report.PageHeight == 297)
                {                    
                    // Pages are matched on exact width and height in millimetres: 210 by 297 is A4
                    // portrait, 297 by 210 A4 landscape, 297 by 420 A3 portrait and 420 by 297 A3
                    // landscape. Any other pair, such as 200 by 300, selects Altro.
                    rb_A4.Checked = true;
                    IsLandscape = false;
                }
                else if (_report.PageWidth == 297 && _report.PageHeight == 210)
                {
                    rb_A4land.Checked = true;
                    IsLandscape = true;
                }
                else if (_report.PageWidth == 297 && _report.PageHeight == 420)
                {
                    rb_A3.Checked = true;
                    IsLandscape = false;
                }
                else if (_report.PageWidth == 420 && _report.PageHeight == 297)
                {
                    rb_A3land.Checked = true;
                    IsLandscape = true;
                }
                else
                {
                    // Checking Altro fires rb_Altro_CheckedChanged, which judges orientation from
                    // the size boxes as they stood before this call. IsLandscape is therefore set
                    // again here from the report's own sizes, and equal sides count as portrait.
                    rb_Altro.Checked = true;
                    tb_H.Enabled = true;
                    tb_W.Enabled = true;
                    if (_report.PageHeight < _report.PageWidth)
                    {
                        IsLandscape=true;
                    }
                    else {
                        IsLandscape = false;
                    }
                }
                // Written after the radio button is checked, so these values replace whatever
                // sizes the preset handler has just put in the boxes; for a preset they are the
                // same numbers.
                PaperHeight = _report.PageHeight;
                PaperWidth = _report.PageWidth;

                //font report
                _titolo = _report.Titolo;
                // Each font and color is kept both in a field, which OK writes back, and on its
                // sample button, which only shows it.
                b_font_t.Font = _report.Titolo;
                _titolo_color = _report.Titolo_color;
                b_font_t.ForeColor = _report.Titolo_color;

                _sottotitolo1 = _report.Sottotitolo1;
                b_font_st1.Font = _report.Sottotitolo1;
                _sottotitolo1_color = _report.Sottotitolo1_color;
                b_font_st1.ForeColor = _report.Sottotitolo1_color;

                _sottotitolo2 = _report.Sottotitolo2;
                b_font_st2.Font = _report.Sottotitolo2;
                _sottotitolo2_color = _report.Sottotitolo2_color;
                b_font_st2.ForeColor = _report.Sottotitolo2_color;

                _corpo = _report.Corpo;
                b_font_text.Font = _report.Corpo;
                _corpo_color = _report.Corpo_color;
                b_font_text.ForeColor = _report.Corpo_color;

                _headerTab = _report.HeaderTab;
                b_font_tab.Font = _report.HeaderTab;
                _headerTab_color = _report.HeaderTab_color;
                b_font_tab.ForeColor = _report.HeaderTab_color;

                _headerTab_bgcolor = _report.HeaderTab_bgcolor;
                // The table header background appears as the swatch button's back color rather
                // than as a text color.
                b_font_color_tab.BackColor = _report.HeaderTab_bgcolor;
            }
        }
        #endregion Metodi

        #region Eventi
        /// <summary>
        /// Runs before the dialog closes with OK. Margins and sizes are read back through the
        /// parsing properties, so a box left blank or holding non-numeric text stores 0 in the
        /// report.
        /// </summary>
        private void b_OK_Click(object sender, EventArgs e)
        {
            _report.MarginBottom = MarginBottom;
            _report.MarginLeft= MarginLeft;
            _report.MarginRight = MarginRight;
            _report.MarginTop = MarginTop;
            _report.PageHeight = PaperHeight;
            _report.PageWidth = PaperWidth;
            // For presets, IsLandscape was already fixed by the preset handler. For Altro it is
            // recomputed here from the typed sizes, because the user may have edited the boxes
            // after choosing Altro; height 200 and width 300 gives landscape.
            if (rb_Altro.Checked)
            {
                IsLandscape = PaperHeight < PaperWidth;
            }
            _report.IsLandscape = IsLandscape;

            _report.Titolo = _titolo;
            _report.Titolo_color = _titolo_color;
            _report.Sottotitolo1 = _sottotitolo1;
            _report.Sottotitolo1_color = _sottotitolo1_color;
            _report.Sottotitolo2 = _sottotitolo2;
            _report.Sottotitolo2_color = _sottotitolo2_color;
            _report.Corpo = _corpo;
            _report.Corpo_color = _corpo_color;
            _report.HeaderTab = _headerTab;
            _report.HeaderTab_color = _headerTab_color;
            _report.HeaderTab_bgcolor = _headerTab_bgcolor;
        }

        /// <summary>
        /// Radio buttons in groupBox2 uncheck each other automatically, and CheckedChanged also
        /// fires on the button that loses its check, so each handler acts only when its own button
        /// becomes checked.
        /// </summary>
        private void rb_A4_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_A4.Checked)
            {
                // The preset sizes are locked so that the boxes always match the chosen format;
                // only Altro enables them for editing.
                tb_H.Enabled = false;
                tb_W.Enabled = false;
                PaperHeight = 297;
                PaperWidth = 210;
                IsLandscape = false;
            }
        }

        private void rb_A4land_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_A4land.Checked)
            {
                tb_H.Enabled = false;
                tb_W.Enabled = false;
                PaperHeight = 210;
                PaperWidth = 297;
                IsLandscape = true;
            }
        }

        private void rb_A3_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_A3.Checked)
            {
                tb_H.Enabled = false;
                tb_W.Enabled = false;
                PaperHeight = 420;
                PaperWidth = 297;
                IsLandscape = false;
            }
        }

        private void rb_A3land_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_A3land.Checked)
            {
                tb_H.Enabled = false;
                tb_W.Enabled = false;
                PaperHeight = 297;
                PaperWidth = 420;
                IsLandscape = true;
            }
        }

        /// <summary>
        /// Keeps the current box values as the starting custom size, so switching from a preset to
        /// Altro begins from that preset's dimensions.
        /// </summary>
        private void rb_Altro_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_Altro.Checked)
            {
                tb_H.Enabled = true;
                tb_W.Enabled = true;
                if (PaperHeight < PaperWidth)
                {
                    IsLandscape = true;
                }
                else
                {
                    IsLandscape = false;
                }
            }
        }
        #endregion Eventi

        /// <summary>
        /// Field initializers run before the constructor body, so these defaults exist even when no
        /// report is loaded; InizializzaDati replaces them with the report's fonts.
        /// </summary>
        private Font _titolo = new System.Drawing.Font("Calibri", 18, FontStyle.Bold),
            _sottotitolo1 = new System.Drawing.Font("Calibri", 14, FontStyle.Bold),
            _sottotitolo2 = new System.Drawing.Font("Calibri", 12, FontStyle.Bold),
            _corpo = new System.Drawing.Font("Calibri", 10, FontStyle.Regular),
            _headerTab = new System.Drawing.Font("Calibri", 10, FontStyle.Bold);

        /// <summary>
        /// Default colors that pair with the fonts above, one for each text style plus the table
        /// header background.
        /// </summary>
        private Color _titolo_color = Color.Red,
            _sottotitolo1_color = Color.Blue,
            _sottotitolo2_color = Color.Green,
            _corpo_color = Color.Black,
            _headerTab_color = Color.Red,
            _headerTab_bgcolor = Color.LightYellow;

        /// <summary>
        /// The dialog opens on the stored font and color. Only a result other than Cancel updates
        /// both the sample button and the field that OK writes to the report; cancelling leaves
        /// both as they were.
        /// </summary>
        private void b_font_titolo_Click(object sender, EventArgs e)
        {
            fontDialog1.ShowColor = true;
            fontDialog1.Font = _titolo;
            fontDialog1.Color = _titolo_color;

            if (fontDialog1.ShowDialog() != DialogResult.Cancel)
            {
                b_font_t.Font = fontDialog1.Font;
                b_font_t.ForeColor= fontDialog1.Color;
                _titolo = fontDialog1.Font;
                _titolo_color = fontDialog1.Color;
            }
        }

        /// <summary>
        /// Same pattern as the title button, applied to the first subtitle font and color.
        /// </summary>
        private void b_font_st1_Click(object sender, EventArgs e)
        {
            fontDialog1.ShowColor = true;
            fontDialog1.Font = _sottotitolo1;
            fontDialog1.Color = _sottotitolo1_color;
            if (fontDialog1.ShowDialog() != DialogResult.Cancel)
            {
                b_font_st1.Font = fontDialog1.Font;
                b_font_st1.ForeColor = fontDialog1.Color;
                _sottotitolo1 = fontDialog1.Font;
                _sottotitolo1_color = fontDialog1.Color;
            }
        }

        /// <summary>
        /// Same pattern, applied to the second subtitle.
        /// </summary>
        private void b_font_st2_Click(object sender, EventArgs e)
        {
            fontDialog1.ShowColor = true;
            fontDialog1.Font = _sottotitolo2;
            fontDialog1.Color = _sottotitolo2_color;

            if (fontDialog1.ShowDialog() != DialogResult.Cancel)
            {
                b_font_st2.Font = fontDialog1.Font;
                b_font_st2.ForeColor = fontDialog1.Color;
                _sottotitolo2 = fontDialog1.Font;
                _sottotitolo2_color = fontDialog1.Color;
            }
        }

        /// <summary>
        /// Same pattern, applied to the body text.
        /// </summary>
        private void b_font_text_Click(object sender, EventArgs e)
        {
            fontDialog1.ShowColor = true;
            fontDialog1.Font = _corpo;
            fontDialog1.Color = _corpo_color;

            if (fontDialog1.ShowDialog() != DialogResult.Cancel)
            {
                b_font_text.Font = fontDialog1.Font;
                b_font_text.ForeColor = fontDialog1.Color;
                _corpo = fontDialog1.Font;
                _corpo_color = fontDialog1.Color;
            }
        }

        /// <summary>
        /// Same pattern, applied to the table header font and text color, which are separate from
        /// the header background.
        /// </summary>
        private void b_font_tab_Click(object sender, EventArgs e)
        {
            fontDialog1.ShowColor = true;
            fontDialog1.Font = _headerTab;
            fontDialog1.Color = _headerTab_color;

            if (fontDialog1.ShowDialog() != DialogResult.Cancel)
            {
                b_font_tab.Font = fontDialog1.Font;
                b_font_tab.ForeColor = fontDialog1.Color;
                _headerTab = fontDialog1.Font;
                _headerTab_color = fontDialog1.Color;
            }
        }

        /// <summary>
        /// Uses the color dialog instead of the font dialog, since only a background color is
        /// chosen here; the result paints the swatch button and is stored for OK.
        /// </summary>
        private void b_font_color_tab_Click(object sender, EventArgs e)
        {
            colorDialog1.Color=_headerTab_bgcolor;
            if (colorDialog1.ShowDialog() != DialogResult.Cancel)
            {
                b_font_color_tab.BackColor = colorDialog1.Color;
                _headerTab_bgcolor = colorDialog1.Color;
            }
        }

    }
}
