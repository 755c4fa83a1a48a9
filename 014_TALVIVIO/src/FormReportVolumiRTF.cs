/*
 * Shows a volume report in a read-only rich text box, built from a list of VolumeReport entries
 * with labels translated through the dictionary object. The constructor stores the dictionary and
 * list, sets the number format, and calls WriteReport before translating the caption and the save
 * button. WriteReport adds a centered title, then a colored block for each model giving its
 * volumes and areas. The save handler exports the box as RTF and closes the form. The help handler
 * starts an external help program.
 */
using Quatania.CADFactoryMgd;
using Quatania.CDTranslatorMgd;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace TALVIVIO
{
    public partial class FormReportVolumi : Form
    {
        private IDizionarioMgd diz { get; set; }
        /// <summary>
        /// Cloned so the group separator can be changed without affecting the culture shared by the
        /// rest of the program.
        /// </summary>
        private System.Globalization.CultureInfo ci = (System.Globalization.CultureInfo)
                System.Globalization.CultureInfo.CurrentCulture.Clone();
        List<VolumeReport> res { get; set; }

        public FormReportVolumi(IDizionarioMgd _diz, List<VolumeReport> _res)
        {
            InitializeComponent();
            diz = _diz;
            res = _res;
            rtb.ReadOnly = true;

            // With "N2", 1234567.891 prints as 1'234'567.89; the decimal separator stays the
            // culture's own.
            ci.NumberFormat.NumberGroupSeparator = "'";

            WriteReport();
            Text = diz.TrMsg(Text);
            b_salva.Text = diz.TrMsg(b_salva.Text);
        }

        void WriteReport()
        {
            System.Drawing.Font fontTitle = new System.Drawing.Font("Arial", 16, FontStyle.Bold);
            System.Drawing.Font fontData = new System.Drawing.Font("Arial", 12, FontStyle.Regular);
            // Tab stops are in pixels and line up the tab-indented rows written below.
            rtb.SelectionTabs=new int[] { 50, 100, 150, 200 };

            rtb.BackColor = System.Drawing.Color.Black;
            rtb.Margin = new Padding(10);
            rtb.SelectionFont = fontTitle;
            rtb.SelectionColor = System.Drawing.Color.AliceBlue;

            rtb.AppendText(diz.TrMsg("REPORT dei VOLUMI"));
            // Centering is set after appending, while the caret is still in the title paragraph;
            // Left then applies to the paragraphs that follow.
            rtb.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            rtb.AppendText("\n");
            rtb.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Left;

            foreach (var rep in res)
            {
                // Labels are looked up with their leading newlines and tabs, so translations must
                // be keyed on these exact strings.
                string modello = diz.TrMsg("\n\nModello di riferimento: ") + rep.Model;

                string _sup = diz.TrMsg("\n\n\tSuperfici [mq]");
                string _vol = diz.TrMsg("\n\n\tVolumi [mc]");

                string valSts = diz.TrMsg("\n\t\t\tSterro:  ") + rep.TotStArea.ToString("N2", ci);
                string valStv = diz.TrMsg("\n\t\t\tSterro:  ") + rep.TotStVolume.ToString("N2", ci);

                string valRis = diz.TrMsg("\n\t\t\tRiporto: ") + rep.TotRiArea.ToString("N2", ci);
                string valRiv = diz.TrMsg("\n\t\t\tRiporto: ") + rep.TotRiVolume.ToString("N2", ci);
                string valNes = diz.TrMsg("\n\t\t\tNeutra:  ") + rep.TotNeArea.ToString("N2", ci);

                // Color and font set here apply only to the text appended after them.
                rtb.SelectionColor = System.Drawing.Color.White;
                rtb.SelectionFont = fontData;
                rtb.AppendText(modello);

                // Volumes are written before areas, in a different order from the strings built
                // above.
                rtb.AppendText(_vol);

                rtb.SelectionColor = System.Drawing.Color.Yellow;                
                rtb.AppendText(valStv);
                rtb.SelectionColor = System.Drawing.Color.Red;
                rtb.AppendText(valRiv);


                rtb.SelectionColor = System.Drawing.Color.White;
                rtb.AppendText(_sup);

                rtb.SelectionColor = System.Drawing.Color.Yellow;
                rtb.AppendText(valSts);
                rtb.SelectionColor = System.Drawing.Color.Red;
                rtb.AppendText(valRis);
                rtb.SelectionColor = System.Drawing.Color.White;
                rtb.AppendText(valNes);

                rtb.AppendText("\r\n");
            }
            // Scrolls back to the title after all the text has been appended.
            rtb.SelectionStart = 0;
            rtb.ScrollToCaret();
        }

        private void b_salva_Click(object sender, EventArgs e)
        {
            SaveFileDialog sa = new SaveFileDialog();
            sa.Filter = "RTF file *.rtf|*.rtf";
            sa.RestoreDirectory=true;
            if( sa.ShowDialog()==DialogResult.OK)
            {
                rtb.SelectAll();
                // All text becomes black before saving, so the colors are lost in the shown box as
                // well.
                rtb.SelectionColor = Color.Black;
                rtb.SaveFile(sa.FileName, RichTextBoxStreamType.RichText);
                this.Close();
            }
        }

        private void b_help_Click(object sender, EventArgs e)
        {
            string sPage = "\"" + CADFactory.GetGeneralUtils().GetCDPath()
                + "|Comando_Sterri_e_riporti_cdbimvol_.htm\"";

            // If the help program cannot be started, the error is ignored and nothing is shown.
            try
            {
                System.Diagnostics.Process dummyWord2 = System.Diagnostics.Process.Start(
                    CADFactory.GetGeneralUtils().GetCDPath() + "cdhelp.exe", sPage);

            }
            catch
            {
            }

        }
    }
}
