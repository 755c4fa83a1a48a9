/*
 * Shows a borderless dialog that describes one IFC property or quantity type and, for date and
 * time types, lets the user pick a value. The caller creates the form with a translator, the type
 * key and an only-manage flag, then calls SetDescription. SetDescription fills the read-only text
 * box and decides which pickers are visible and enabled. When OK is clicked, B_ok_Click reads
 * those Enabled flags to build the string that GetRetVal hands back. The Documentation button maps
 * the key to an IFC 4.3 lexical page and opens it in the shell.
 */
using Quatania.CDTranslatorMgd;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Quatania.CDBIM_PQ_Set
{
    public partial class FormInfoType : Form
    {
        /// <summary>
        /// Translator: every explanation text in SetDescription passes through its TrMsg before
        /// being shown.
        /// </summary>
        IDizionarioMgd diz;
        /// <summary>
        /// When true, OK sets DialogResult to Cancel and SetDescription never shows the pickers, so
        /// the form only informs.
        /// </summary>
        bool onlyManage;

        /// <summary>
        /// Stays null unless OK is pressed with onlyManage false and at least one picker enabled.
        /// </summary>
        string retVal;
        public string GetRetVal() { return retVal; }

        /// <summary>
        /// Type key that drives both the description switch and the documentation link. It is
        /// either an Ifc-prefixed name or a quantity key such as LENGTH or CD_AREA.
        /// </summary>
        string ifctype = "";
        public FormInfoType(IDizionarioMgd _diz, string _ifctype, bool _onlyManage)
        {
            this.InitializeComponent();
            this.diz = _diz;
            this.ifctype = _ifctype;
            this.onlyManage = _onlyManage;

            // Pickers start hidden and disabled, and only SetDescription turns them on. B_ok_Click
            // treats Enabled as the sign of which parts of a value to return, so this reset must
            // come before SetDescription.
            this.pDate.Visible = this.pDate.Enabled = false;
            this.pTime.Visible = this.pTime.Enabled = false;

            this.b_ok.Click += new EventHandler(this.B_ok_Click);
            this.b_info.Click += new EventHandler(this.B_info_Click);
            this.KeyDown += new KeyEventHandler(this.FormInfoType_KeyDown);

            this.KeyDown += new KeyEventHandler(FormInfoType_KeyDown);
        }
        private void FormInfoType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }
        private void B_info_Click(object sender, EventArgs e)
        {
            string ifcType = ifctype;

            // Names that already start with Ifc go straight into the link. Other keys use Contains
            // for length, area and volume, so CD_LENGTH also becomes IfcQuantityLength. WEIGHT and
            // COUNT need an exact match, and any other key opens nothing.
            if (!ifctype.StartsWith("Ifc"))
            {
                if (ifcType.Contains("LENGTH")) ifcType = "IfcQuantityLength";
                else if (ifcType.Contains("AREA")) ifcType = "IfcQuantityArea";
                else if (ifcType.Contains("VOLUME")) ifcType = "IfcQuantityVolume";
                else if (ifcType == "WEIGHT") ifcType = "IfcQuantityWeight";
                else if (ifcType == "COUNT") ifcType = "IfcCount";
                else return;
            }
            string url = "https://standards.buildingsmart.org/IFC/RELEASE/IFC4_3/HTML/lexical/"
                + ifcType + ".htm";
            // UseShellExecute lets the URL open in the default browser; any failure to start it is
            // ignored without a message.
            try
            {
                Process.Start(
                    new ProcessStartInfo(url) { UseShellExecute = true });
            }
            catch { }
        }

        private void B_ok_Click(object sender, EventArgs e)
        {
            // In only-manage mode nothing is returned and retVal keeps its previous value.
            if (this.onlyManage) this.DialogResult = DialogResult.Cancel;
            else
            {
                this.DialogResult = DialogResult.OK;
                // An enabled pDate covers IfcDate and IfcDateTime. With pTime disabled, only the
                // day is returned as yyyy-MM-dd.
                if (this.pDate.Enabled)
                {
                    DateTime d = this.pDate.Value;
                    // Both pickers enabled means IfcDateTime. The time of day in pDate is dropped
                    // through Date, then the hour, minute and second of pTime are added, and
                    // fractions of a second are lost. If 10:30:20 is picked, the result is the
                    // chosen day at 10:30:20 in the round-trip "o" format.
                    if (this.pTime.Enabled)
                    {
                        DateTime t = this.pTime.Value;
                        d = d.Date.AddHours(t.Hour);
                        t = this.pTime.Value;
                        d = d.AddMinutes(t.Minute);
                        t = pTime.Value;
                        d = d.AddSeconds(t.Second);
                        this.retVal = d.ToString("o", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                        this.retVal = d.ToString("yyyy-MM-dd");
                }
                else
                {
                    // Only pTime enabled means IfcTime. Picking 10:30:20 returns "10:30:20" on a
                    // 24-hour clock.
                    if (this.pTime.Enabled)
                    {
                        DateTime t = pTime.Value;
                        this.retVal = t.ToString("HH:mm:ss");
                    }
                }                   
            }
            // Close runs in every branch after DialogResult is set, so a ShowDialog caller sees OK
            // or Cancel.
            this.Close();
        }
        public void SetDescription(string idsInfo)
        {
            // The base height fits the text alone. Date and time cases raise it to 200 to expose
            // the picker row, unless onlyManage is set.
            this.Height = 170;
            // The text shows the quoted key, then the description from
            // PQ_Manager.GetPropertyTypeDesc, then a translated explanation chosen by the switch.
            string s = PQ_Manager.GetPropertyTypeDesc(this.ifctype);
            string s1 = "\"" + ifctype + "\"\n";
            s1 += "Tipo = " + s + "\n\n";

            switch (ifctype)
            {
                case "IfcText": s1 += diz.TrMsg("Testo semplice"); break;
                case "IfcReal": s1 += diz.TrMsg("Numero decimale"); break;
                case "IfcInteger": s1 += diz.TrMsg("Numero intero"); break;
                case "IfcBoolean": s1 += diz.TrMsg("Valore booleano (TRUE o FALSE)"); break;
                case "IfcURIReference": s1 += diz.TrMsg("Indirizzo web o locale"); break;
                case "IfcDate":
                    s1 += diz.TrMsg(
                          "Data rappresentata nel formato YYYY-MM-DD" + "\n"
                        + "Altri formati devono rispettare lo standard ISO 8601");
                    if(this.onlyManage) break;
                    this.Height = 200;
                    // Both pickers become visible but only pDate is enabled, so OK returns a date
                    // alone.
                    this.pDate.Visible = this.pTime.Visible = true;
                    this.pDate.Enabled = true;
                    this.pTime.Enabled = false;
                    break;
                case "IfcTime":
                    s1 += diz.TrMsg(
                          "Ora rappresentata nel formato hh:mm::ss" + "\n"
                        + "Altri formati devono rispettare lo standard ISO 8601");
                    if (this.onlyManage) break;
                    this.Height = 200;
                    // Both pickers are visible but only pTime is enabled, so OK returns a time
                    // alone.
                    this.pDate.Visible = this.pTime.Visible = true;
                    this.pTime.Enabled = true;
                    this.pDate.Enabled = false;
                    break;
                case "IfcDateTime":
                    s1 += diz.TrMsg(
                          "Data e ora rappresentati nel formato YYYY-MM-DDThh:mm:ss (T = separatore)" + "\n"
                        + "Altri formati devono rispettare lo standard ISO 8601");
                    if (this.onlyManage) break;
                    this.Height = 200;
                    this.pDate.Visible = this.pTime.Visible = true;
                    // Enabling both pickers is what makes B_ok_Click combine them into one
                    // date-time value.
                    this.pDate.Enabled = this.pTime.Enabled = true;
                    break;
                case "IfcDuration":
                    s1 += diz.TrMsg( "Durata di un evento nel formato: PnYnMnDTnHnMnS" + "\n");
                    // IfcDuration shows no picker, and this example line is appended without
                    // translation.
                    s1 += "Ex: P2Y10M15DT10H30M20S (2 years, 10 months, 15 days, 10 h, 30 min, 20 sec)";
                    break;


                case "IfcIdentifier": s1 += diz.TrMsg("Identificativo di un oggetto" + "\n"+ "Max 255 caratteri");break;
                case "IfcLabel": s1 += diz.TrMsg("Etichetta" + "\n" + "Max 255 caratteri");break;
                case "IfcLengthMeasure": s1 += diz.TrMsg("Valore di distanza");break;
                case "IfcNonNegativeLengthMeasure": s1 += diz.TrMsg("Valore di distanza maggiore o uguale a zero");break;
                case "IfcPositiveLengthMeasure": s1 += diz.TrMsg("Valore di distanza maggiore zero");break;
                case "IfcRatioMeasure": s1 += diz.TrMsg("Numero reale indicante il rapporto fra due quantità fisiche");break;
                case "IfcPositiveRatioMeasure": s1 += diz.TrMsg("Numero reale maggiore di zero indicante il rapporto fra due quantità fisiche"); break;
                case "IfcNormalisedRatioMeasure": s1 += diz.TrMsg("Numero reale compreso tra 0.0 e 1.0"); break;
                case "IfcPlaneAngleMeasure": s1 += diz.TrMsg("Angolo piano espresso solitamente in radianti");break;
                case "IfcThermalTransmittanceMeasure": s1 += diz.TrMsg("Trasmittività termica solitamente espressa in W/m2K");break;
                case "IfcCountMeasure": s1 += diz.TrMsg("Numero di occorrenze");break;
                case "IfcNumericMeasure": s1 += diz.TrMsg("Valore numerico di una quantità fisica");break;
                case "IfcAreaMeasure": s1 += diz.TrMsg("Valore di area espressa solitamente in m2");break;
                case "IfcThermodynamicTemperatureMeasure": s1 += diz.TrMsg("Valore di temperatura espresso solitamente in Kelvin"); break;
                case "IfcTimeMeasure": s1 += diz.TrMsg("Valore di durata di un periodo espresso in sec o giorni o altra unità di tempo"); break;
                case "IfcVolumeMeasure": s1 += diz.TrMsg("Valore di volume espresso solitamente in m3"); break;
                case "IfcLogical": s1 += diz.TrMsg("Valore logico"); break;
                case "IfcPropertyEnumeratedValue": s1 += diz.TrMsg("Valore stringa di un enumeratore"); break;
                case "IfcPressureMeasure": s1 += diz.TrMsg("Valore di pressione espressa solitamente in Pa"); break;
                case "IfcMassMeasure": s1 += diz.TrMsg("Valore di massa espressa solitamente in Kg o g"); break;
                case "IfcRotationalFrequencyMeasure": s1 += diz.TrMsg("Valore di frequenza di rotazione espressa solitamente in cicli/s"); break;

                // Quantity keys, with or without the CD_ prefix, only name the matching IFC
                // quantity type; just the word Tipo is translated.
                case "LENGTH": s1 += diz.TrMsg("Tipo") + " IFC = IfcQuantityLength"; break;
                case "CD_LENGTH": s1 += diz.TrMsg("Tipo") + " IFC = IfcQuantityLength"; break;
                case "AREA": s1 += diz.TrMsg("Tipo") + " IFC = IfcQuantityArea"; break;
                case "CD_AREA": s1 += diz.TrMsg("Tipo") + " IFC = IfcQuantityArea"; break;
                case "VOLUME": s1 += diz.TrMsg("Tipo") + " IFC = IfcQuantityVolume"; break;
                case "CD_VOLUME": s1 += diz.TrMsg("Tipo") + " IFC =IfcQuantityVolume"; break;
                case "WEIGHT": s1 += diz.TrMsg("Tipo") + " IFC = IfcQuantityWeight"; break;
                case "COUNT": s1 += diz.TrMsg("Tipo") + "  IFC = IfcQuantityCount"; break;

                // Unknown keys get no explanation, only the header lines.
                default:; break;
            }
            // A null idsInfo also passes this test and appends only two line breaks.
            if (idsInfo != "") s1 += "\n\n" + idsInfo;
            this.l_desc.Text = s1;
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.pTime = new DateTimePicker();
            this.pDate = new DateTimePicker();
            this.b_info = new System.Windows.Forms.Button();
            this.l_desc = new System.Windows.Forms.RichTextBox();
            this.b_ok = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pTime);
            this.panel1.Controls.Add(this.pDate);
            this.panel1.Controls.Add(this.b_info);
            this.panel1.Controls.Add(this.l_desc);
            this.panel1.Controls.Add(this.b_ok);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 261);
            this.panel1.TabIndex = 0;
            // 
            // pTime
            // 
            this.pTime.Format = DateTimePickerFormat.Time;
            this.pTime.Location = new Point(216, 194);
            this.pTime.Margin = new Padding(4, 4, 4, 4);
            this.pTime.Name = "pTime";
            this.pTime.Size = new Size(165, 23);
            this.pTime.TabIndex = 3;
            // 
            // pDate
            // 
            this.pDate.Format = DateTimePickerFormat.Short;
            this.pDate.Location = new Point(15, 194);
            this.pDate.Margin = new Padding(4, 4, 4, 4);
            this.pDate.Name = "pDate";
            this.pDate.Size = new Size(165, 23);
            this.pDate.TabIndex = 2;
            // 
            // b_info
            // 
            this.b_info.Location = new System.Drawing.Point(261, 4);
            this.b_info.Margin = new System.Windows.Forms.Padding(4);
            this.b_info.Name = "b_info";
            this.b_info.Size = new System.Drawing.Size(132, 30);
            this.b_info.TabIndex = 1;
            this.b_info.Text = "Documentation";
            this.b_info.UseVisualStyleBackColor = true;
            // 
            // l_desc
            // 
            this.l_desc.BackColor = System.Drawing.Color.White;
            this.l_desc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l_desc.Dock = System.Windows.Forms.DockStyle.Top;
            this.l_desc.Location = new System.Drawing.Point(0, 0);
            this.l_desc.Margin = new System.Windows.Forms.Padding(4);
            this.l_desc.Name = "l_desc";
            this.l_desc.ReadOnly = true;
            this.l_desc.Size = new System.Drawing.Size(398, 186);
            this.l_desc.TabIndex = 0;
            this.l_desc.Text = "description";
            // 
            // b_ok
            // 
            this.b_ok.Dock = DockStyle.Bottom;
            this.b_ok.Location = new System.Drawing.Point(0, 229);
            this.b_ok.Margin = new System.Windows.Forms.Padding(4);
            this.b_ok.Name = "b_ok";
            this.b_ok.Size = new System.Drawing.Size(398, 30);
            this.b_ok.TabIndex = 4;
            this.b_ok.Text = "OK";
            this.b_ok.UseVisualStyleBackColor = true;
            // 
            // FormInfoType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 261);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormInfoType";
            this.Text = "FormInfoType";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RichTextBox l_desc;
        private System.Windows.Forms.Button b_ok;
        private System.Windows.Forms.Button b_info;
        /// <summary>
        /// pTime shows time only and pDate a short date. Both sit on the row below the text box
        /// that the taller height reveals.
        /// </summary>
        private DateTimePicker pTime;
        private DateTimePicker pDate;
    }
}
