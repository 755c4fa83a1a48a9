/*
 * A small color picker control made of a swatch label, a text label and a "..." button that opens
 * a color dialog. The color and a byte index live in fields and are exchanged as a comma-separated
 * schema string through the protected ColorSchema property. Its setter parses that string and
 * refreshes both labels. Picking a color in the dialog resets the index to 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Quatania.GenericForms
{
    public class CDColorTextButtonCtrl : UserControl
    {
        /// <summary>
        /// Holds the most recently built schema text; the ColorSchema getter rebuilds it from the
        /// color and index on every read.
        /// </summary>
        private string _colorSchema = "";
        private Color _colorData = Color.Black;
        private byte _colorIndex = 0;

        private IContainer components;
        protected Button buttonColor;
        protected Label labelColor;
        private Label labelText;
        private ColorDialog colorDialog1;

        protected string ColorSchema
        {
            get
            {
                // The format is "(index),R,G,B", so index 3 with color (10,20,30) gives
                // "(3),10,20,30".
                _colorSchema = "(" + _colorIndex.ToString() + ")" + "," + _colorData.R.ToString() + "," + _colorData.G.ToString() + "," + _colorData.B.ToString();
                return _colorSchema;
            }
            set
            {
                // Three parts are read as R,G,B and the index is reset to 0; four parts are read
                // as index,R,G,B; any other count leaves everything unchanged.
                string[] colorComps = value.Split(',');
                if (colorComps.Length == 3)
                {
                    byte cr, cg, cb;
                    try
                    {
                        // A component that is not a number or exceeds 255 falls back to 255, so
                        // both "abc" and "300" give a full channel.
                        cr = Convert.ToByte(colorComps[0]);
                    }
                    catch (Exception ex)
                    {
                        cr = 255;
                    }

                    try
                    {
                       cg = Convert.ToByte(colorComps[1]);
                    }
                    catch (Exception ex)
                    {
                        cg = 255;
                    }

                    try
                    {
                       cb = Convert.ToByte(colorComps[2]);
                    }
                    catch (Exception ex)
                    {
                        cb = 255;
                    }

                    _colorData = Color.FromArgb(cr, cg, cb);
                    _colorIndex = 0;
                    labelColor.BackColor = _colorData;
                    labelText.Text = "(" + this.ColorIndex.ToString() + ")" + "," + _colorData.R.ToString() + "," + _colorData.G.ToString() + "," + _colorData.B.ToString();
                }
                else if (colorComps.Length == 4)
                {
                    byte cr, cg, cb, ci;
                    try
                    {
                        // The parentheses are trimmed so the getter's own "(3)" output parses
                        // back; "(2),300,x,5" gives index 2 and color (255,255,5), and an
                        // unparsable index becomes 0.
                        ci = Convert.ToByte(colorComps[0].Trim(new char[] { '(', ')' }));
                    }
                    catch (Exception)
                    {
                        ci = 0;
                    }

                    try
                    {
                        cr = Convert.ToByte(colorComps[1]);
                    }
                    catch (Exception)
                    {
                        cr = 255;
                    }

                    try
                    {
                        cg = Convert.ToByte(colorComps[2]);
                    }
                    catch (Exception)
                    {
                        cg = 255;
                    }

                    try
                    {
                        cb = Convert.ToByte(colorComps[3]);
                    }
                    catch (Exception)
                    {
                        cb = 255;
                    }

                    _colorData = Color.FromArgb(cr, cg, cb);
                    _colorIndex = ci;
                    labelColor.BackColor = _colorData;
                    labelText.Text = "(" + this.ColorIndex.ToString() + ")" + "," + _colorData.R.ToString() + "," + _colorData.G.ToString() + "," + _colorData.B.ToString();

                }

            }
        }

        /// <summary>
        /// Setting this only stores the index; the labels show the new value only after the next
        /// ColorSchema assignment.
        /// </summary>
        public byte ColorIndex
        {
            get
            {
                return _colorIndex;
            }
            set
            {
                _colorIndex = value;
            }
        }
        

        public CDColorTextButtonCtrl()
        {
            InitializeComponent();
            
            // Fill docking stretches the control over its parent, and the button stays docked to
            // the right inside it.
            this.Dock = DockStyle.Fill;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.OnButtonClick();
        }


        protected virtual void OnButtonClick()
        {
            // Only an OK result changes state; cancelling keeps the previous color and index.
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                
                _colorData = this.colorDialog1.Color;
                // Unlike the getter, this text has no "(index)" prefix, so the label shows e.g.
                // "10,20,30" after a pick while ColorSchema returns "(0),10,20,30".
                _colorSchema = _colorData.R.ToString() + "," + _colorData.G.ToString() + "," + _colorData.B.ToString();

                _colorIndex = 0;
                

                this.labelText.Text = _colorSchema;


                this.labelColor.BackColor = _colorData;
                

            }
        }

        protected override void Dispose(bool disposing)
        {
            // Child controls in Controls are disposed by the base class, so only the components
            // container is handled here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonColor = new Button();
            this.labelColor = new Label();
            this.labelText = new Label();
            this.colorDialog1 = new ColorDialog();
            this.SuspendLayout();
            // 
            // buttonColor
            // 
            this.buttonColor.Dock = DockStyle.Right;
            this.buttonColor.Location = new Point(96, 0);
            this.buttonColor.Name = "buttonColor";
            this.buttonColor.Size = new Size(24, 20);
            this.buttonColor.TabIndex = 0;
            this.buttonColor.Text = "...";
            this.buttonColor.UseVisualStyleBackColor = true;
            this.buttonColor.Click += new EventHandler(this.button1_Click);
            // 
            // labelColor
            // 
            this.labelColor.BackColor = Color.White;
            this.labelColor.BorderStyle = BorderStyle.FixedSingle;
            this.labelColor.Location = new Point(0, 0);
            this.labelColor.Name = "labelColor";
            this.labelColor.Size = new Size(20, 20);
            this.labelColor.TabIndex = 1;
            // 
            // labelText
            // 
            this.labelText.AutoSize = true;
            this.labelText.BackColor = SystemColors.Window;
            this.labelText.Location = new Point(20, 0);
            this.labelText.Name = "labelText";
            this.labelText.Padding = new Padding(0, 3, 0, 0);
            this.labelText.Size = new Size(0, 16);
            this.labelText.TabIndex = 2;
            // 
            // CDColorTextButtonCtrl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.labelColor);
            this.Controls.Add(this.buttonColor);
            this.Name = "CDColorTextButtonCtrl";
            this.Size = new Size(120, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
    }
}
