/*
 * Shows a fixed-size dialog that lets the user either choose automatic scaling or type four axis
 * values for a diagram. Before showing it, the caller fills the text boxes with the set* methods.
 * After it closes, the caller reads DialogResult, Autoscale and the four axis properties. The
 * first button returns OK with the autoscale flag set. The second returns OK with the parsed
 * values, and the third returns Cancel. Captions are translated through the dictionary when the
 * form is built.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;

namespace VerificheMotoUniforme
{
    public class FormSetAssiScalaPortate : Form
    {
        /// <summary>
        /// Holds 1 after the first button and 0 after the other two. Until a button is pressed, it
        /// keeps whatever the caller assigned through Autoscale.
        /// </summary>
        private int _autoscale;
        /// <summary>
        /// The four axis fields change only through their properties or a fully successful parse in
        /// OnButton2Click. The set* methods write to the text boxes, not to these fields.
        /// </summary>
        private double _xmin;
        private double _xmaj;
        private double _ymin;
        private double _ymaj;
        private System.ComponentModel.IContainer components;
        private Label my_x_max;
        private TextBox my_x_maggiori;
        private Label my_x_min;
        private TextBox my_x_minori;
        private Label my_y_max;
        private TextBox my_y_maggiori;
        private Label my_y_min;
        private TextBox my_y_minori;
        private Button button1;
        private Button button2;
        private Button button3;
        public int Autoscale
        {
            get
            {
                return _autoscale;
            }
            set
            {
                _autoscale = value;
            }
        }

        public double Xmaj
        {
            get
            {
                return _xmaj;
            }
            set
            {
                _xmaj = value;
            }
        }

        public double Xmin
        {
            get
            {
                return _xmin;
            }
            set
            {
                _xmin = value;
            }
        }

        public double Ymaj
        {
            get
            {
                return _ymaj;
            }
            set
            {
                _ymaj = value;
            }
        }

        public double Ymin
        {
            get
            {
                return _ymin;
            }
            set
            {
                _ymin = value;
            }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the dictionary already exists
        /// when TranslateCaptions is called.
        /// </summary>
        private IDizionarioMgd dizionario = IDizionarioFactoryMgd.getFactory().getDizionario("VeMUN_LIV1_ITA");

        public FormSetAssiScalaPortate()
{
InitializeComponent();
                // Must run after InitializeComponent, because each caption's designer text is the
                // key passed to TrMsg.
                TranslateCaptions();
        }

        private void TranslateCaptions()
        {
                // The title uses a fixed key rather than its designer text.
                this.Text = dizionario.TrMsg("SCALE DIAGRAM");
                this.my_x_max.Text = dizionario.TrMsg(this.my_x_max.Text);
                this.my_x_min.Text = dizionario.TrMsg(this.my_x_min.Text);
                this.my_y_max.Text = dizionario.TrMsg(this.my_y_max.Text);
                this.my_y_min.Text = dizionario.TrMsg(this.my_y_min.Text);
                this.button3.Text = dizionario.TrMsg(this.button3.Text);
                this.button1.Text = dizionario.TrMsg(this.button1.Text);
                this.button2.Text = dizionario.TrMsg(this.button2.Text);
        }

        private void OnButton1Click(object sender, System.EventArgs e)
        {
            // The axis fields are left unchanged on this path, so they keep their earlier values.
            this._autoscale = 1;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void OnButton2Click(object sender, EventArgs e)
        {
            // Parsing uses the current culture, so text written by the set* methods round-trips; a
            // blank or non-numeric entry is rejected here before DialogResult is set, leaving the
            // dialog open.
            double xmaj, xmin, ymaj, ymin;
            if (!double.TryParse(this.my_x_maggiori.Text, out xmaj)
                || !double.TryParse(this.my_x_minori.Text, out xmin)
                || !double.TryParse(this.my_y_maggiori.Text, out ymaj)
                || !double.TryParse(this.my_y_minori.Text, out ymin))
            {
                return;
            }
            // Nothing is assigned until all four parses succeed, so a rejected entry leaves every
            // earlier value intact.
            this._autoscale = 0;
            this._xmaj = xmaj;
            this._xmin = xmin;
            this._ymaj = ymaj;
            this._ymin = ymin;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void OnButton3Click(object sender, EventArgs e)
        {
            // Cancel also clears the autoscale flag.
            this._autoscale = 0;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Only prefills the text box. The Xmaj property stays unchanged until the second button
        /// succeeds.
        /// </summary>
        public void setXmaj(double xmaj)
        {
            this.my_x_maggiori.Text = xmaj.ToString();
        }

        public void setXmin(double xmin)
        {
            this.my_x_minori.Text = xmin.ToString();
        }

        public void setYmaj(double ymaj)
        {
            this.my_y_maggiori.Text = ymaj.ToString();
        }

        public void setYmin(double ymin)
        {
            this.my_y_minori.Text = ymin.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires each button's Click to its handler. The equal minimum and
        /// maximum sizes, together with the fixed dialog border and the disabled maximize box, keep
        /// the window from being resized.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetAssiScalaPortate));
this.my_x_max = new System.Windows.Forms.Label();
this.my_x_maggiori = new System.Windows.Forms.TextBox();
this.my_x_min = new System.Windows.Forms.Label();
this.my_x_minori = new System.Windows.Forms.TextBox();
this.my_y_max = new System.Windows.Forms.Label();
this.my_y_maggiori = new System.Windows.Forms.TextBox();
this.my_y_min = new System.Windows.Forms.Label();
this.my_y_minori = new System.Windows.Forms.TextBox();
this.button1 = new System.Windows.Forms.Button();
this.button2 = new System.Windows.Forms.Button();
this.button3 = new System.Windows.Forms.Button();
this.SuspendLayout();
this.my_x_max.AutoSize = true;
this.my_x_max.Location = new System.Drawing.Point( 16, 24 );
this.my_x_max.Name = "my_x_max";
this.my_x_max.Size = new System.Drawing.Size( 168, 22 );
this.my_x_max.TabIndex = 1;
this.my_x_max.Text = "Major X axis";
this.my_x_maggiori.Location = new System.Drawing.Point( 248, 24 );
this.my_x_maggiori.Name = "my_x_maggiori";
this.my_x_maggiori.Size = new System.Drawing.Size( 168, 24 );
this.my_x_maggiori.TabIndex = 0;
this.my_x_min.AutoSize = true;
this.my_x_min.Location = new System.Drawing.Point( 16, 64 );
this.my_x_min.Name = "my_x_min";
this.my_x_min.Size = new System.Drawing.Size( 168, 22 );
this.my_x_min.TabIndex = 2;
this.my_x_min.Text = "Minor X axis";
this.my_x_minori.Location = new System.Drawing.Point( 248, 64 );
this.my_x_minori.Name = "my_x_minori";
this.my_x_minori.Size = new System.Drawing.Size( 168, 20 );
this.my_x_minori.TabIndex = 0;
this.my_y_max.AutoSize = true;
this.my_y_max.Location = new System.Drawing.Point( 16, 104 );
this.my_y_max.Name = "my_y_max";
this.my_y_max.Size = new System.Drawing.Size( 168, 22 );
this.my_y_max.TabIndex = 0;
this.my_y_max.Text = "Major Y axis";
this.my_y_maggiori.Location = new System.Drawing.Point( 248, 104 );
this.my_y_maggiori.Name = "my_y_maggiori";
this.my_y_maggiori.Size = new System.Drawing.Size( 168, 20 );
this.my_y_maggiori.TabIndex = 0;
this.my_y_min.AutoSize = true;
this.my_y_min.Location = new System.Drawing.Point( 16, 144 );
this.my_y_min.Name = "my_y_min";
this.my_y_min.Size = new System.Drawing.Size( 168, 22 );
this.my_y_min.TabIndex = 1;
this.my_y_min.Text = "Minor Y axis";
this.my_y_minori.Location = new System.Drawing.Point( 248, 144 );
this.my_y_minori.Name = "my_y_minori";
this.my_y_minori.Size = new System.Drawing.Size( 168, 24 );
this.my_y_minori.TabIndex = 1;
this.button1.Location = new System.Drawing.Point( 328, 176 );
this.button1.Name = "button1";
this.button1.Size = new System.Drawing.Size( 88, 24 );
this.button1.TabIndex = 11;
this.button1.Text = "Calcola";
this.button1.UseVisualStyleBackColor = true;
this.button1.Click += new System.EventHandler( this.OnButton1Click );
this.button2.Location = new System.Drawing.Point( 200, 176 );
this.button2.Name = "button2";
this.button2.Size = new System.Drawing.Size( 88, 24 );
this.button2.TabIndex = 10;
this.button2.Text = "Conferma";
this.button2.UseVisualStyleBackColor = true;
this.button2.Click += new System.EventHandler( this.OnButton2Click );
this.button3.Location = new System.Drawing.Point( 72, 176 );
this.button3.Name = "button3";
this.button3.Size = new System.Drawing.Size( 88, 24 );
this.button3.TabIndex = 9;
this.button3.Text = "Annulla";
this.button3.UseVisualStyleBackColor = true;
this.button3.Click += new System.EventHandler( this.OnButton3Click );
this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.ClientSize = new System.Drawing.Size( 440, 212 );
this.MaximumSize = new System.Drawing.Size( 456, 251 );
this.MinimumSize = new System.Drawing.Size( 456, 251 );
this.Controls.Add( this.button3 );
this.Controls.Add( this.button2 );
this.Controls.Add( this.button1 );
this.Controls.Add( this.my_y_minori );
this.Controls.Add( this.my_y_min );
this.Controls.Add( this.my_y_maggiori );
this.Controls.Add( this.my_y_max );
this.Controls.Add( this.my_x_minori );
this.Controls.Add( this.my_x_min );
this.Controls.Add( this.my_x_maggiori );
this.Controls.Add( this.my_x_max );
this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
this.Icon = ((System.Drawing.Icon)(resources.GetObject( "$this.Icon" )));
this.MaximizeBox = false;
this.Name = "FormSetAssiScalaPortate";
this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
this.Text = "Diagram axes";
this.ResumeLayout();
        }
    }
}
