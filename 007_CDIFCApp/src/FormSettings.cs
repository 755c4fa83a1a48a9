/*
 * A settings dialog that copies export options from an IfcSettings object into its controls and
 * writes the edited values back only when it closes with OK. The constructor fills the controls,
 * wires two handlers and passes every control's text through the dictionary. The pick-point button
 * hides this form and its caller, gives the CAD main window back for an interactive point pick,
 * then restores both forms. On OK, FormClosing parses the numeric fields and cancels the close if
 * any field fails to parse.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Quatania.CDBIM_Objects;
using Quatania.CADFactoryMgd;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;

namespace CDIFCApp
{
  public class FormSettings : Form
  {
    private IfcSettings settings;
    private IDizionarioMgd diz;
    /// <summary>
    /// Main window handle of the host process, captured once in the constructor and used by the
    /// three user32 wrappers.
    /// </summary>
    private IntPtr _CADWindowHandle;
    Point3DMgd pntModel = new Point3DMgd();
    /// <summary>
    /// Origin coordinates are formatted and parsed with en-US, so they always use a dot as decimal
    /// separator; the thickness fields use the current culture instead.
    /// </summary>
    CultureInfo ci = new CultureInfo("en-US");

    [DllImport("user32.dll")]
    public static extern bool EnableWindow(IntPtr HWnd, bool Enabled);
    [DllImport("user32.dll")]
    static extern IntPtr SetActiveWindow(IntPtr hwnd);
    [DllImport("user32.dll")]
    static extern IntPtr SetFocus(IntPtr hwnd);

    public FormMain FormChiamante;

    private IContainer components;
    private Label l_representation;
    private ComboBox cb_representation;
    private Button b_ok;
    private Button b_annulla;
    private GroupBox gb_polypnt;
    private TextBox tb_poly;
    private TextBox tb_point;
    private Label l_poly;
    private Label l_point;
    private CheckBox ck_polypnt;
    private Label l_versione;
    private GroupBox gb_traslation;
    private CheckBox ck_traslazione;
    private Button b_pntModello;
    private GroupBox groupBox2;
    private TextBox tb_zo;
    private TextBox tb_xo;
    private TextBox tb_yo;
    private Label label5;
    private Label label6;
    private Label label7;
    private GroupBox gb_trac;
    private CheckBox ck_al_rot;
    private CheckBox ck_al_prof;
    private CheckBox ck_al_plsez;

    public FormSettings(IfcSettings _settings, IDizionarioMgd _diz)
    {
      InitializeComponent();
      settings = _settings;
      diz = _diz;

      _CADWindowHandle = Process.GetCurrentProcess().MainWindowHandle;

      Dictionary<int, string> cbItemsTitles = settings.GetRepresentationStrings();
      // Each key is used as the insert position, so a key larger than the current item count makes
      // Insert throw.
      foreach (int key in cbItemsTitles.Keys)
        cb_representation.Items.Insert(key, cbItemsTitles[key]);

      // Selection by index relies on the item positions matching the representation keys.
      cb_representation.SelectedIndex = settings.RepresentationType;

      // For IFC4 models the alignment group is disabled, but its checkboxes are still loaded and
      // saved.
      if (CdObjectsManager.GetIFCVersion() == CdObjectsManager.IFC4)
      {
        gb_trac.Enabled = false;
      }
      else
      {
        gb_trac.Enabled = true;
      }

      ck_al_prof.Checked = settings.Alignment_vertical;
      ck_al_plsez.Checked = settings.Alignment_plsez;
      ck_al_rot.Checked = settings.Alignment_rot;

      tb_point.Text = settings.PointThick.ToString();
      tb_poly.Text = settings.PolyThick.ToString();
      ck_polypnt.Checked = settings.IsPolyPntSolid;
      l_point.Enabled = l_poly.Enabled = tb_point.Enabled = tb_poly.Enabled = settings.IsPolyPntSolid;

      l_versione.Text = diz.TrMsg("Versione modello: ") + CdObjectsManager.GetIFCVersion();

      // Every child except the checkbox itself follows the stored flag, so the checkbox stays
      // clickable to re-enable the group.
      foreach (Control ctrl in gb_traslation.Controls)
        if (ctrl != ck_traslazione)
          ctrl.Enabled = settings.IsModelTraslation;

      pntModel = settings.PntFrom;
      ck_traslazione.Checked = settings.IsModelTraslation;

      tb_xo.Text = settings.PntFrom.x.ToString("0.00", ci);
      tb_yo.Text = settings.PntFrom.y.ToString("0.00", ci);
      tb_zo.Text = settings.PntFrom.z.ToString("0.00", ci);

      // These handlers are attached after the initial values are set, which is why the enabling
      // above is done by hand.
      ck_traslazione.CheckedChanged += new System.EventHandler(ck_traslazione_CheckedChanged);
      b_pntModello.Click += new System.EventHandler(B_pntModello_Click);

      TraduciForm(this);
    }

    /// <summary>
    /// Walks the control tree depth-first, replacing each control's text with its translation.
    /// </summary>
    private void TraduciForm(Control ctrl)
    {
      ctrl.Text = diz.TrMsg(ctrl.Text);

      foreach (Control c in ctrl.Controls)
        TraduciForm(c);
    }

    private void B_pntModello_Click(object sender, EventArgs e)
    {
      _EnableMainWindow(true);
      _SetActiveMainWindow();
      Visible = false;
      FormChiamante.Visible = false;
      _SetFocusMainWindow();
      // The text boxes change only when GetPoint returns nonzero; otherwise they keep their
      // earlier values.
      if (CADFactory.GetGeneralUtils().GetPoint(null, diz.TrMsg("\nSeleziona il punto di riferimento del modello..."), out pntModel) != 0)
      {
        tb_xo.Text = pntModel.x.ToString("0.00", ci);
        tb_yo.Text = pntModel.y.ToString("0.00", ci);
        tb_zo.Text = pntModel.z.ToString("0.00", ci);
      }
      Visible = true;
      FormChiamante.Visible = true;
      // Disables the CAD window again so that this dialog behaves modally once more.
      _EnableMainWindow(false);
    }

    /// <summary>
    /// The OK button's DialogResult closes the form, and only that result saves anything.
    /// </summary>
    private void FormSettings_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (DialogResult == DialogResult.OK)
      {
        settings.RepresentationType = cb_representation.SelectedIndex;
        settings.Alignment_vertical = ck_al_prof.Checked;
        settings.Alignment_plsez = ck_al_plsez.Checked;
        settings.Alignment_rot = ck_al_rot.Checked;

        double val;
        // A parse failure cancels the close without a message, and the values assigned above stay
        // written.
        if (!double.TryParse(tb_point.Text, out val))
        {
          e.Cancel = true;
          return;
        }
        settings.PointThick = val;
        if (!double.TryParse(tb_poly.Text, out val))
        {
          e.Cancel = true;
          return;
        }
        // Written only after both thickness fields have parsed.
        settings.IsPolyPntSolid = ck_polypnt.Checked;
        settings.PolyThick = val;

        if (ck_traslazione.Checked)
        {
          // Traslazione modello
          double X, Y, Z;
          // NumberStyles.Float has no thousands separator, so "12.50" gives 12.5 but "12,50" fails
          // and shows the message.
          bool okX = double.TryParse(tb_xo.Text, NumberStyles.Float, ci, out X);
          bool okY = double.TryParse(tb_yo.Text, NumberStyles.Float, ci, out Y);
          bool okZ = double.TryParse(tb_zo.Text, NumberStyles.Float, ci, out Z);
          if (!okX || !okY || !okZ)
          {
            MessageBox.Show(diz.TrMsg("Selezionare il punto di riferimento del modello!"), "CIVIL Design");
            e.Cancel = true;
            return;
          }

          pntModel.x = X;
          pntModel.y = Y;
          pntModel.z = Z;
          settings.IsModelTraslation = true;
          settings.PntFrom = pntModel;
        }
        else
        {
          // When translation is off, PntFrom keeps its previous value.
          settings.IsModelTraslation = false;
        }
      }
    }

    private void ck_polypnt_CheckedChanged(object sender, EventArgs e)
    {
      l_point.Enabled = l_poly.Enabled = tb_point.Enabled = tb_poly.Enabled = ck_polypnt.Checked;
    }

    private void ck_traslazione_CheckedChanged(object sender, EventArgs e)
    {
      foreach (Control ctrl in gb_traslation.Controls)
        if (ctrl != ck_traslazione)
          ctrl.Enabled = ck_traslazione.Checked;
    }

    /// <summary>
    /// Passing false blocks input to the CAD window while this dialog is in use.
    /// </summary>
    private void _EnableMainWindow(bool enable)
    {
      EnableWindow(_CADWindowHandle, enable);
    }

    private void _SetActiveMainWindow()
    {
      SetActiveWindow(_CADWindowHandle);
    }

    private void _SetFocusMainWindow()
    {
      SetFocus(_CADWindowHandle);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// OK and Annulla carry DialogResult values, so clicking either sets the form's result and
    /// closes a modally shown form.
    /// </summary>
    private void InitializeComponent()
    {
      this.l_representation = new System.Windows.Forms.Label();
      this.cb_representation = new System.Windows.Forms.ComboBox();
      this.b_ok = new System.Windows.Forms.Button();
      this.b_annulla = new System.Windows.Forms.Button();
      this.gb_polypnt = new System.Windows.Forms.GroupBox();
      this.ck_polypnt = new System.Windows.Forms.CheckBox();
      this.tb_poly = new System.Windows.Forms.TextBox();
      this.tb_point = new System.Windows.Forms.TextBox();
      this.l_poly = new System.Windows.Forms.Label();
      this.l_point = new System.Windows.Forms.Label();
      this.l_versione = new System.Windows.Forms.Label();
      this.gb_traslation = new System.Windows.Forms.GroupBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.b_pntModello = new System.Windows.Forms.Button();
      this.tb_zo = new System.Windows.Forms.TextBox();
      this.tb_xo = new System.Windows.Forms.TextBox();
      this.tb_yo = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.ck_traslazione = new System.Windows.Forms.CheckBox();
      this.gb_trac = new System.Windows.Forms.GroupBox();
      this.ck_al_plsez = new System.Windows.Forms.CheckBox();
      this.ck_al_prof = new System.Windows.Forms.CheckBox();
      this.ck_al_rot = new System.Windows.Forms.CheckBox();
      this.gb_polypnt.SuspendLayout();
      this.gb_traslation.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.gb_trac.SuspendLayout();
      this.SuspendLayout();
      // 
      // l_representation
      // 
      this.l_representation.AutoSize = true;
      this.l_representation.Location = new System.Drawing.Point(12, 47);
      this.l_representation.Name = "l_representation";
      this.l_representation.Size = new System.Drawing.Size(200, 13);
      this.l_representation.TabIndex = 0;
      this.l_representation.Text = "Tipo di rappresentazione solidi e superfici";
      // 
      // cb_representation
      // 
      this.cb_representation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.cb_representation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb_representation.FormattingEnabled = true;
      this.cb_representation.Location = new System.Drawing.Point(257, 44);
      this.cb_representation.Name = "cb_representation";
      this.cb_representation.Size = new System.Drawing.Size(110, 21);
      this.cb_representation.TabIndex = 1;
      // 
      // b_ok
      // 
      this.b_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.b_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.b_ok.Location = new System.Drawing.Point(118, 418);
      this.b_ok.Name = "b_ok";
      this.b_ok.Size = new System.Drawing.Size(75, 23);
      this.b_ok.TabIndex = 3;
      this.b_ok.Text = "OK";
      this.b_ok.UseVisualStyleBackColor = true;
      // 
      // b_annulla
      // 
      this.b_annulla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.b_annulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.b_annulla.Location = new System.Drawing.Point(199, 418);
      this.b_annulla.Name = "b_annulla";
      this.b_annulla.Size = new System.Drawing.Size(75, 23);
      this.b_annulla.TabIndex = 3;
      this.b_annulla.Text = "Annulla";
      this.b_annulla.UseVisualStyleBackColor = true;
      // 
      // gb_polypnt
      // 
      this.gb_polypnt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.gb_polypnt.Controls.Add(this.ck_polypnt);
      this.gb_polypnt.Controls.Add(this.tb_poly);
      this.gb_polypnt.Controls.Add(this.tb_point);
      this.gb_polypnt.Controls.Add(this.l_poly);
      this.gb_polypnt.Controls.Add(this.l_point);
      this.gb_polypnt.Location = new System.Drawing.Point(11, 188);
      this.gb_polypnt.Name = "gb_polypnt";
      this.gb_polypnt.Size = new System.Drawing.Size(356, 78);
      this.gb_polypnt.TabIndex = 4;
      this.gb_polypnt.TabStop = false;
      // 
      // ck_polypnt
      // 
      this.ck_polypnt.AutoSize = true;
      this.ck_polypnt.Location = new System.Drawing.Point(3, 0);
      this.ck_polypnt.Name = "ck_polypnt";
      this.ck_polypnt.Size = new System.Drawing.Size(210, 17);
      this.ck_polypnt.TabIndex = 5;
      this.ck_polypnt.Text = "Esporta punti e polilinee come solidi 3D";
      this.ck_polypnt.UseVisualStyleBackColor = true;
      this.ck_polypnt.CheckedChanged += new System.EventHandler(this.ck_polypnt_CheckedChanged);
      // 
      // tb_poly
      // 
      this.tb_poly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.tb_poly.Location = new System.Drawing.Point(265, 48);
      this.tb_poly.Name = "tb_poly";
      this.tb_poly.Size = new System.Drawing.Size(77, 20);
      this.tb_poly.TabIndex = 1;
      // 
      // tb_point
      // 
      this.tb_point.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.tb_point.Location = new System.Drawing.Point(265, 22);
      this.tb_point.Name = "tb_point";
      this.tb_point.Size = new System.Drawing.Size(77, 20);
      this.tb_point.TabIndex = 0;
      // 
      // l_poly
      // 
      this.l_poly.AutoSize = true;
      this.l_poly.Location = new System.Drawing.Point(16, 52);
      this.l_poly.Name = "l_poly";
      this.l_poly.Size = new System.Drawing.Size(208, 13);
      this.l_poly.TabIndex = 0;
      this.l_poly.Text = "Spessore delle polilinee (raggio del cilindro)";
      // 
      // l_point
      // 
      this.l_point.AutoSize = true;
      this.l_point.Location = new System.Drawing.Point(16, 25);
      this.l_point.Name = "l_point";
      this.l_point.Size = new System.Drawing.Size(176, 13);
      this.l_point.TabIndex = 0;
      this.l_point.Text = "Spessore dei punti (lato del cubetto)";
      // 
      // l_versione
      // 
      this.l_versione.AutoSize = true;
      this.l_versione.Location = new System.Drawing.Point(12, 12);
      this.l_versione.Name = "l_versione";
      this.l_versione.Size = new System.Drawing.Size(29, 13);
      this.l_versione.TabIndex = 6;
      this.l_versione.Text = "label";
      // 
      // gb_traslation
      // 
      this.gb_traslation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.gb_traslation.Controls.Add(this.groupBox2);
      this.gb_traslation.Controls.Add(this.ck_traslazione);
      this.gb_traslation.Location = new System.Drawing.Point(11, 272);
      this.gb_traslation.Name = "gb_traslation";
      this.gb_traslation.Size = new System.Drawing.Size(356, 126);
      this.gb_traslation.TabIndex = 8;
      this.gb_traslation.TabStop = false;
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.b_pntModello);
      this.groupBox2.Controls.Add(this.tb_zo);
      this.groupBox2.Controls.Add(this.tb_xo);
      this.groupBox2.Controls.Add(this.tb_yo);
      this.groupBox2.Controls.Add(this.label5);
      this.groupBox2.Controls.Add(this.label6);
      this.groupBox2.Controls.Add(this.label7);
      this.groupBox2.Location = new System.Drawing.Point(7, 23);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(341, 92);
      this.groupBox2.TabIndex = 4;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Punto origine";
      // 
      // b_pntModello
      // 
      this.b_pntModello.Location = new System.Drawing.Point(249, 22);
      this.b_pntModello.Name = "b_pntModello";
      this.b_pntModello.Size = new System.Drawing.Size(86, 61);
      this.b_pntModello.TabIndex = 3;
      this.b_pntModello.Text = "Scegli punto da disegno...";
      this.b_pntModello.UseVisualStyleBackColor = true;
      // 
      // tb_zo
      // 
      this.tb_zo.Location = new System.Drawing.Point(26, 67);
      this.tb_zo.Name = "tb_zo";
      this.tb_zo.Size = new System.Drawing.Size(202, 20);
      this.tb_zo.TabIndex = 2;
      // 
      // tb_xo
      // 
      this.tb_xo.Location = new System.Drawing.Point(26, 19);
      this.tb_xo.Name = "tb_xo";
      this.tb_xo.Size = new System.Drawing.Size(202, 20);
      this.tb_xo.TabIndex = 0;
      // 
      // tb_yo
      // 
      this.tb_yo.Location = new System.Drawing.Point(26, 43);
      this.tb_yo.Name = "tb_yo";
      this.tb_yo.Size = new System.Drawing.Size(202, 20);
      this.tb_yo.TabIndex = 1;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(6, 22);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(14, 13);
      this.label5.TabIndex = 1;
      this.label5.Text = "X";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(6, 46);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(14, 13);
      this.label6.TabIndex = 1;
      this.label6.Text = "Y";
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(6, 70);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(14, 13);
      this.label7.TabIndex = 1;
      this.label7.Text = "Z";
      // 
      // ck_traslazione
      // 
      this.ck_traslazione.AutoSize = true;
      this.ck_traslazione.Location = new System.Drawing.Point(6, 0);
      this.ck_traslazione.Name = "ck_traslazione";
      this.ck_traslazione.Size = new System.Drawing.Size(119, 17);
      this.ck_traslazione.TabIndex = 0;
      this.ck_traslazione.Text = "Traslazione modello";
      this.ck_traslazione.UseVisualStyleBackColor = true;
      // 
      // gb_trac
      // 
      this.gb_trac.Controls.Add(this.ck_al_plsez);
      this.gb_trac.Controls.Add(this.ck_al_prof);
      this.gb_trac.Controls.Add(this.ck_al_rot);
      this.gb_trac.Location = new System.Drawing.Point(11, 79);
      this.gb_trac.Name = "gb_trac";
      this.gb_trac.Size = new System.Drawing.Size(356, 92);
      this.gb_trac.TabIndex = 9;
      this.gb_trac.TabStop = false;
      this.gb_trac.Text = "Tracciati";
      // 
      // ck_al_plsez
      // 
      this.ck_al_plsez.AutoSize = true;
      this.ck_al_plsez.Location = new System.Drawing.Point(7, 41);
      this.ck_al_plsez.Name = "ck_al_plsez";
      this.ck_al_plsez.Size = new System.Drawing.Size(162, 17);
      this.ck_al_plsez.TabIndex = 1;
      this.ck_al_plsez.Text = "Esporta sezioni planimetriche";
      this.ck_al_plsez.UseVisualStyleBackColor = true;
      // 
      // ck_al_prof
      // 
      this.ck_al_prof.AutoSize = true;
      this.ck_al_prof.Location = new System.Drawing.Point(7, 20);
      this.ck_al_prof.Name = "ck_al_prof";
      this.ck_al_prof.Size = new System.Drawing.Size(220, 17);
      this.ck_al_prof.TabIndex = 0;
      this.ck_al_prof.Text = "Esporta anche geometria verticale (profili)";
      this.ck_al_prof.UseVisualStyleBackColor = true;
      // 
      // ck_al_rot
      // 
      this.ck_al_rot.AutoSize = true;
      this.ck_al_rot.Location = new System.Drawing.Point(7, 63);
      this.ck_al_rot.Name = "ck_al_rot";
      this.ck_al_rot.Size = new System.Drawing.Size(196, 17);
      this.ck_al_rot.TabIndex = 2;
      this.ck_al_rot.Text = "Esporta Rotazioni e Sopraelevazioni";
      this.ck_al_rot.UseVisualStyleBackColor = true;
      // 
      // FormSettings
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(379, 449);
      this.Controls.Add(this.gb_trac);
      this.Controls.Add(this.gb_traslation);
      this.Controls.Add(this.l_versione);
      this.Controls.Add(this.gb_polypnt);
      this.Controls.Add(this.b_annulla);
      this.Controls.Add(this.b_ok);
      this.Controls.Add(this.cb_representation);
      this.Controls.Add(this.l_representation);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormSettings";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Impostazioni";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSettings_FormClosing);
      this.gb_polypnt.ResumeLayout(false);
      this.gb_polypnt.PerformLayout();
      this.gb_traslation.ResumeLayout(false);
      this.gb_traslation.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.gb_trac.ResumeLayout(false);
      this.gb_trac.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

  }
}
