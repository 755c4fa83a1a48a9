/*
 * Combines an X part and a Y part into one string. Each side's drop-down chooses nothing ("-"), a
 * plain control or an "R" control, and the chosen child is shown in that side's panel. The four
 * children are created once as fields, so switching away and back reuses the same instance with
 * its earlier input. Any child change or selection change raises LeggeChanged with both panels'
 * strings concatenated.
 */
using System;
using System.Windows.Forms;

namespace Quatania.SezioniParametriche
{
    public partial class XYControl : UserControl, ILeggeControl
    {
        public XControl _xControl = new XControl();
        public XRControl _xrControl = new XRControl();
        public YControl _yControl = new YControl();
        public YRControl _yrControl = new YRControl();

        public XYControl()
        {
            InitializeComponent();

            // Setting index 0 runs the selection handlers now; they leave both panels empty and
            // raise LeggeChanged before anyone can subscribe.
            comboBoxX.SelectedIndex = 0;
            comboBoxY.SelectedIndex = 0;

            // All four children stay subscribed even when hidden, and leggeChanged ignores the
            // sender and rebuilds the full string.
            _xControl.LeggeChanged += new LeggeControlEventHandler(leggeChanged);
            _xrControl.LeggeChanged += new LeggeControlEventHandler(leggeChanged);
            _yControl.LeggeChanged += new LeggeControlEventHandler(leggeChanged);
            _yrControl.LeggeChanged += new LeggeControlEventHandler(leggeChanged);

            _xControl.Dock = DockStyle.Fill;
            _xrControl.Dock = DockStyle.Fill;
            _yControl.Dock = DockStyle.Fill;
            _yrControl.Dock = DockStyle.Fill;
        }

        void traduciStringhe()
        {
        }

        void leggeChanged(object sender, LeggeControlEventArgs e)
        {
            OnLeggeChanged();
        }

        #region Impostazione UserControl
        private void comboBoxX_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first keeps at most one child in the panel, which getStringa relies on when
            // it reads only Controls[0]. Clear detaches the child without disposing it.
            this.panelX.Controls.Clear();

            switch (comboBoxX.SelectedIndex)
            {
                case (0):
                    OnLeggeChanged();
                    break;
                case (1):
                    this.panelX.Controls.Add(this._xControl);
                    OnLeggeChanged();
                    break;
                case (2):
                    this.panelX.Controls.Add(this._xrControl);
                    OnLeggeChanged();
                    break;
            }
        }

        private void comboBoxY_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same as the X side: at most one child, reused when chosen again.
            this.panelY.Controls.Clear();

            switch (comboBoxY.SelectedIndex)
            {
                case (0):
                    OnLeggeChanged();
                    break;
                case (1):
                    this.panelY.Controls.Add(this._yControl);
                    OnLeggeChanged();
                    break;
                case (2):
                    this.panelY.Controls.Add(this._yrControl);
                    OnLeggeChanged();
                    break;
            }
        }
        #endregion

        private void OnLeggeChanged()
        {
            LeggeControlEventArgs e = new LeggeControlEventArgs(getStringa());

            if (LeggeChanged != null)
                LeggeChanged(this, e); //alert 
        }
        #region interfaccia ILeggeControl
        public event LeggeControlEventHandler LeggeChanged;

        public string getStringa()
        {
            string parametriche = "";
            string X = "";
            string Y = "";

            // An empty panel contributes an empty string; the cast expects the panel child to
            // implement ILeggeControl.
            if (this.panelX.Controls.Count > 0)
            { X = ((ILeggeControl)this.panelX.Controls[0]).getStringa(); }

            if (this.panelY.Controls.Count > 0)
            { Y = ((ILeggeControl)this.panelY.Controls[0]).getStringa(); }

            // Example: X with polyline "CDX" and Y set to "-" gives "X(CDX)"; setting both to "-"
            // gives an empty string.
            parametriche = X + Y;
            return parametriche;
        }
        #endregion
    }
    }
