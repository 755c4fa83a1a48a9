/*
 * A modal WinForms dialog that collects the settings for automatically inserting sections along a
 * route of known length. The caller passes that length and a dictionary used to translate every
 * caption. The user picks one of five modes, and each click handler enables only the inputs that
 * mode uses. While the user types, the dialog shows the resulting spacing or section count, worked
 * out from the length. After the dialog closes, the caller reads the choices through the public
 * properties, which parse the text boxes on every read, and the two prefixes carry over to the
 * next instance through static fields.
 */
using System;
using System.Windows.Forms;
using Quatania.CDTranslatorMgd;
using System.Globalization;

namespace Quatania.CDPlSez {
  public class InserimentoAutomaticoForm : System.Windows.Forms.Form {

    	//Statiche che conservano gli ultimi prefissi inseriti dall'utente
    private static string preI = "PS-";
    private static string preF = "CS-"  ;


    private System.ComponentModel.IContainer components;

    IDizionarioMgd    _diz;
    /// <summary>
    /// Route length given to the constructor; the two preview handlers divide it by the user's
    /// input.
    /// </summary>
    double            _lunghezzaTracciato;
    private System.Windows.Forms.TextBox textBoxLunghezzaAsse;
    private System.Windows.Forms.Label labelLunghezzaAsse;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.CheckBox checkBoxUsaPasso;
    private System.Windows.Forms.CheckBox checkBoxProgressivaZero;
    private System.Windows.Forms.Label labelNumSez;
    private System.Windows.Forms.TextBox textBoxPasso;
    private System.Windows.Forms.Label labelDistanza;
    private System.Windows.Forms.TextBox textBoxParti;
    private System.Windows.Forms.RadioButton radioButtonPasso;
    private System.Windows.Forms.RadioButton radioButtonPunti;
    private System.Windows.Forms.RadioButton radioButtonParti;
    private System.Windows.Forms.TextBox textBoxDistanza;
    private System.Windows.Forms.TextBox textBoxNumSez;
    private System.Windows.Forms.Button buttonOk;
    private System.Windows.Forms.Button buttonCancel;
    private RadioButton radioButtonCDpunto;
    private RadioButton radioButtonScambi;
    private TextBox tb_prefissoFine;
    private TextBox tb_prefissoInizio;
    private Label labelPreFine;
    private Label labelPreInizio;

    /// <summary>
    /// Parsed with the current culture on each read; returns -1 when the text is not an integer.
    /// </summary>
    public int n_div {
      get {
        int n_div;
        if (int.TryParse(textBoxParti.Text, out n_div)) {
          return n_div;
        }
        return -1;
      }
    }

    /// <summary>
    /// Returns -1.0 when textBoxPasso does not parse as a double in the current culture.
    /// </summary>
    public double dist {
      get {
        double dist;
        if (double.TryParse(textBoxPasso.Text, out dist)) {
          return dist;
        }
        return -1.0;
      }
    }

    /// <summary>
    /// Checkbox states are exposed as 1 or 0 rather than bool.
    /// </summary>
    public int part0 {
      get {
        if (checkBoxProgressivaZero.Checked) {
          return 1;
        }
        return 0;
      }
    }

    public int usa_sempre_passo {
      get {
        if (checkBoxUsaPasso.Checked) {
          return 1;
        }
        return 0;
      }
    }

    /// <summary>
    /// Maps the checked radio button to a code: 0 parti, 1 passo, 2 punti, 3 CDpunto, 4 Scambi, and
    /// -1 if none is checked.
    /// </summary>
    public int pref {
      get {
        if (radioButtonParti.Checked) {
          return 0;
        }
        if (radioButtonPasso.Checked) {
          return 1;
        }
        if (radioButtonPunti.Checked) {
          return 2;
        }
        if (radioButtonCDpunto.Checked) {
          return 3;
        }
        //Scambi
        if (radioButtonScambi.Checked)
        {
            return 4;
        }

        return -1;
      }
    }

    public string ScabioPreInizio {
      get {
        return tb_prefissoInizio.Text;
      }
    }

    public string ScambioPreFine {
      get {
        return tb_prefissoFine.Text;
      }
    }
    
    /// <summary>
    /// InitializeComponent must run first because traduciStringhe reads the designer captions. The
    /// length is shown in en-US N3, so 1234.5 becomes "1,234.500".
    /// </summary>
    public InserimentoAutomaticoForm(double lunghezzaTracciato, IDizionarioMgd diz) {
      InitializeComponent();
      _diz=diz;
      traduciStringhe();
      _lunghezzaTracciato = lunghezzaTracciato;
      textBoxLunghezzaAsse.Text = lunghezzaTracciato.ToString("N3", new CultureInfo("en-US"));

      tb_prefissoInizio.Text = preI;
      tb_prefissoFine.Text = preF;
      FormClosing += new FormClosingEventHandler(this.Form_Closing); //Questo metodo viene chiamato al momento di chiusura della form
    }

    /// <summary>
    /// Each caption's designer text is passed to TrMsg as the input and replaced by the result;
    /// text boxes are left untouched.
    /// </summary>
    private void traduciStringhe()
        {
            Text= _diz.TrMsg(Text);
            labelLunghezzaAsse.Text= _diz.TrMsg(labelLunghezzaAsse.Text);
            groupBox1.Text= _diz.TrMsg(groupBox1.Text);
            checkBoxUsaPasso.Text= _diz.TrMsg(checkBoxUsaPasso.Text);
            checkBoxProgressivaZero.Text= _diz.TrMsg(checkBoxProgressivaZero.Text);
            labelNumSez.Text = _diz.TrMsg(labelNumSez.Text);
            labelDistanza.Text = _diz.TrMsg(labelDistanza.Text);
            radioButtonPasso.Text = _diz.TrMsg(radioButtonPasso.Text);
            radioButtonPunti.Text = _diz.TrMsg(radioButtonPunti.Text);
            radioButtonParti.Text = _diz.TrMsg(radioButtonParti.Text);
            radioButtonCDpunto.Text = _diz.TrMsg(radioButtonCDpunto.Text);
            radioButtonScambi.Text = _diz.TrMsg(radioButtonScambi.Text);
            buttonOk.Text= _diz.TrMsg(buttonOk.Text);
            buttonCancel.Text= _diz.TrMsg(buttonCancel.Text);
            labelPreInizio.Text= _diz.TrMsg(labelPreInizio.Text);
            labelPreFine.Text = _diz.TrMsg(labelPreFine.Text);

        }

    private void Form_Closing(object sender, FormClosingEventArgs e) { //Salvo gli ultimi prefissi inseriti
      preI = tb_prefissoInizio.Text;
      preF = tb_prefissoFine.Text;
    }

    /// <summary>
    /// Only the parts count is editable in this mode; the prefix boxes are never disabled by any
    /// handler.
    /// </summary>
    private void radioButtonParti_Click(object sender, EventArgs e) {
      textBoxParti.Enabled = true;
      textBoxPasso.Enabled = false;
      checkBoxProgressivaZero.Enabled = false;
      checkBoxUsaPasso.Enabled = false;
      textBoxParti.Focus();
    }

    private void radioButtonPasso_Click(object sender, EventArgs e) {
      textBoxParti.Enabled = false;
      textBoxPasso.Enabled = true;
      checkBoxProgressivaZero.Enabled = true;
      checkBoxUsaPasso.Enabled = true;
      textBoxPasso.Focus();
    }

    /// <summary>
    /// Notable-points mode uses none of the numeric inputs or checkboxes.
    /// </summary>
    private void radioButtonPunti_Click(object sender, EventArgs e) {
      textBoxParti.Enabled = false;
      textBoxPasso.Enabled = false;
      checkBoxProgressivaZero.Enabled = false;
      checkBoxUsaPasso.Enabled = false;
    }
    
    /// <summary>
    /// Also wired to radioButtonScambi's Click in the designer, so both modes disable the same
    /// inputs.
    /// </summary>
    private void RadioButtonCDpunto_Click(object sender, EventArgs e)
        {
            textBoxParti.Enabled = false;
            textBoxPasso.Enabled = false;
            checkBoxProgressivaZero.Enabled = false;
            checkBoxUsaPasso.Enabled = false;
        }
    /// <summary>
    /// Preview of spacing, for example a length of 100 with "4" gives "25.000"; "0" is an int
    /// divisor converted to double, so the quotient is infinite rather than an exception.
    /// </summary>
    private void textBoxParti_TextChanged(object sender, EventArgs e) {
      int n_div;
      if (int.TryParse(textBoxParti.Text, out n_div)) {
        textBoxDistanza.Text = (_lunghezzaTracciato / n_div).ToString("N3", new CultureInfo("en-US"));
      }
      else {
        textBoxDistanza.Text = "Err.";
      }
    }

    private void textBoxPasso_TextChanged(object sender, EventArgs e) {
      double passo;
      if (double.TryParse(textBoxPasso.Text, out passo)) {
        // Sections at a fixed step, counting the start: 100 / 30 = 3.33, truncated to 3, plus 1
        // gives 4.
        textBoxNumSez.Text = ((int)(_lunghezzaTracciato / passo) + 1).ToString();
      }
      else {
        textBoxNumSez.Text = "Err.";
      }
    }

    /// <summary>
    /// Frees the designer container's components only on explicit disposal, then lets the base Form
    /// release the controls.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing)
        if(components != null)
          components.Dispose();
      base.Dispose(disposing);
    }
        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxLunghezzaAsse = new System.Windows.Forms.TextBox();
            this.labelLunghezzaAsse = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tb_prefissoFine = new System.Windows.Forms.TextBox();
            this.tb_prefissoInizio = new System.Windows.Forms.TextBox();
            this.labelPreFine = new System.Windows.Forms.Label();
            this.labelPreInizio = new System.Windows.Forms.Label();
            this.textBoxDistanza = new System.Windows.Forms.TextBox();
            this.textBoxNumSez = new System.Windows.Forms.TextBox();
            this.checkBoxUsaPasso = new System.Windows.Forms.CheckBox();
            this.checkBoxProgressivaZero = new System.Windows.Forms.CheckBox();
            this.labelNumSez = new System.Windows.Forms.Label();
            this.textBoxPasso = new System.Windows.Forms.TextBox();
            this.labelDistanza = new System.Windows.Forms.Label();
            this.textBoxParti = new System.Windows.Forms.TextBox();
            this.radioButtonScambi = new System.Windows.Forms.RadioButton();
            this.radioButtonCDpunto = new System.Windows.Forms.RadioButton();
            this.radioButtonPasso = new System.Windows.Forms.RadioButton();
            this.radioButtonPunti = new System.Windows.Forms.RadioButton();
            this.radioButtonParti = new System.Windows.Forms.RadioButton();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxLunghezzaAsse
            // 
            this.textBoxLunghezzaAsse.Enabled = false;
            this.textBoxLunghezzaAsse.Location = new System.Drawing.Point(165, 10);
            this.textBoxLunghezzaAsse.Name = "textBoxLunghezzaAsse";
            this.textBoxLunghezzaAsse.ReadOnly = true;
            this.textBoxLunghezzaAsse.Size = new System.Drawing.Size(100, 20);
            this.textBoxLunghezzaAsse.TabIndex = 0;
            this.textBoxLunghezzaAsse.TabStop = false;
            // 
            // labelLunghezzaAsse
            // 
            this.labelLunghezzaAsse.AutoSize = true;
            this.labelLunghezzaAsse.Location = new System.Drawing.Point(10, 13);
            this.labelLunghezzaAsse.Name = "labelLunghezzaAsse";
            this.labelLunghezzaAsse.Size = new System.Drawing.Size(139, 13);
            this.labelLunghezzaAsse.TabIndex = 1;
            this.labelLunghezzaAsse.Text = "Lunghezza elemento / Asse";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tb_prefissoFine);
            this.groupBox1.Controls.Add(this.tb_prefissoInizio);
            this.groupBox1.Controls.Add(this.labelPreFine);
            this.groupBox1.Controls.Add(this.labelPreInizio);
            this.groupBox1.Controls.Add(this.textBoxDistanza);
            this.groupBox1.Controls.Add(this.textBoxNumSez);
            this.groupBox1.Controls.Add(this.checkBoxUsaPasso);
            this.groupBox1.Controls.Add(this.checkBoxProgressivaZero);
            this.groupBox1.Controls.Add(this.labelNumSez);
            this.groupBox1.Controls.Add(this.textBoxPasso);
            this.groupBox1.Controls.Add(this.labelDistanza);
            this.groupBox1.Controls.Add(this.textBoxParti);
            this.groupBox1.Controls.Add(this.radioButtonScambi);
            this.groupBox1.Controls.Add(this.radioButtonCDpunto);
            this.groupBox1.Controls.Add(this.radioButtonPasso);
            this.groupBox1.Controls.Add(this.radioButtonPunti);
            this.groupBox1.Controls.Add(this.radioButtonParti);
            this.groupBox1.Location = new System.Drawing.Point(13, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(513, 187);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parametri";
            // 
            // tb_prefissoFine
            // 
            this.tb_prefissoFine.Location = new System.Drawing.Point(460, 158);
            this.tb_prefissoFine.Name = "tb_prefissoFine";
            this.tb_prefissoFine.Size = new System.Drawing.Size(44, 20);
            this.tb_prefissoFine.TabIndex = 12;
            this.tb_prefissoFine.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_prefissoInizio
            // 
            this.tb_prefissoInizio.Location = new System.Drawing.Point(310, 158);
            this.tb_prefissoInizio.Name = "tb_prefissoInizio";
            this.tb_prefissoInizio.Size = new System.Drawing.Size(44, 20);
            this.tb_prefissoInizio.TabIndex = 12;
            this.tb_prefissoInizio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelPreFine
            // 
            this.labelPreFine.AutoSize = true;
            this.labelPreFine.Location = new System.Drawing.Point(384, 161);
            this.labelPreFine.Name = "labelPreFine";
            this.labelPreFine.Size = new System.Drawing.Size(64, 13);
            this.labelPreFine.TabIndex = 11;
            this.labelPreFine.Text = "Prefisso fine";
            // 
            // labelPreInizio
            // 
            this.labelPreInizio.AutoSize = true;
            this.labelPreInizio.Location = new System.Drawing.Point(234, 161);
            this.labelPreInizio.Name = "labelPreInizio";
            this.labelPreInizio.Size = new System.Drawing.Size(70, 13);
            this.labelPreInizio.TabIndex = 11;
            this.labelPreInizio.Text = "Prefisso inizio";
            // 
            // textBoxDistanza
            // 
            this.textBoxDistanza.Enabled = false;
            this.textBoxDistanza.Location = new System.Drawing.Point(451, 18);
            this.textBoxDistanza.Name = "textBoxDistanza";
            this.textBoxDistanza.ReadOnly = true;
            this.textBoxDistanza.Size = new System.Drawing.Size(53, 20);
            this.textBoxDistanza.TabIndex = 10;
            this.textBoxDistanza.TabStop = false;
            // 
            // textBoxNumSez
            // 
            this.textBoxNumSez.Enabled = false;
            this.textBoxNumSez.Location = new System.Drawing.Point(451, 64);
            this.textBoxNumSez.Name = "textBoxNumSez";
            this.textBoxNumSez.ReadOnly = true;
            this.textBoxNumSez.Size = new System.Drawing.Size(53, 20);
            this.textBoxNumSez.TabIndex = 9;
            this.textBoxNumSez.TabStop = false;
            // 
            // checkBoxUsaPasso
            // 
            this.checkBoxUsaPasso.AutoSize = true;
            this.checkBoxUsaPasso.Enabled = false;
            this.checkBoxUsaPasso.Location = new System.Drawing.Point(182, 113);
            this.checkBoxUsaPasso.Name = "checkBoxUsaPasso";
            this.checkBoxUsaPasso.Size = new System.Drawing.Size(303, 17);
            this.checkBoxUsaPasso.TabIndex = 6;
            this.checkBoxUsaPasso.Text = "Usa sempre questo passo negli aggiornamenti del tracciato";
            this.checkBoxUsaPasso.UseVisualStyleBackColor = true;
            // 
            // checkBoxProgressivaZero
            // 
            this.checkBoxProgressivaZero.AutoSize = true;
            this.checkBoxProgressivaZero.Enabled = false;
            this.checkBoxProgressivaZero.Location = new System.Drawing.Point(182, 90);
            this.checkBoxProgressivaZero.Name = "checkBoxProgressivaZero";
            this.checkBoxProgressivaZero.Size = new System.Drawing.Size(250, 17);
            this.checkBoxProgressivaZero.TabIndex = 5;
            this.checkBoxProgressivaZero.Text = "Usa la progressiva zero come punto di partenza";
            this.checkBoxProgressivaZero.UseVisualStyleBackColor = true;
            // 
            // labelNumSez
            // 
            this.labelNumSez.AutoSize = true;
            this.labelNumSez.Location = new System.Drawing.Point(299, 67);
            this.labelNumSez.Name = "labelNumSez";
            this.labelNumSez.Size = new System.Drawing.Size(145, 13);
            this.labelNumSez.TabIndex = 6;
            this.labelNumSez.Text = "-> Numero sezioni da inserire:";
            // 
            // textBoxPasso
            // 
            this.textBoxPasso.Enabled = false;
            this.textBoxPasso.Location = new System.Drawing.Point(182, 64);
            this.textBoxPasso.Name = "textBoxPasso";
            this.textBoxPasso.Size = new System.Drawing.Size(100, 20);
            this.textBoxPasso.TabIndex = 4;
            this.textBoxPasso.TextChanged += new System.EventHandler(this.textBoxPasso_TextChanged);
            // 
            // labelDistanza
            // 
            this.labelDistanza.AutoSize = true;
            this.labelDistanza.Location = new System.Drawing.Point(299, 21);
            this.labelDistanza.Name = "labelDistanza";
            this.labelDistanza.Size = new System.Drawing.Size(135, 13);
            this.labelDistanza.TabIndex = 4;
            this.labelDistanza.Text = "-> Distanza fra le sezioni m:";
            // 
            // textBoxParti
            // 
            this.textBoxParti.Location = new System.Drawing.Point(182, 18);
            this.textBoxParti.Name = "textBoxParti";
            this.textBoxParti.Size = new System.Drawing.Size(100, 20);
            this.textBoxParti.TabIndex = 1;
            this.textBoxParti.TextChanged += new System.EventHandler(this.textBoxParti_TextChanged);
            // 
            // radioButtonScambi
            // 
            this.radioButtonScambi.AutoSize = true;
            this.radioButtonScambi.Location = new System.Drawing.Point(6, 159);
            this.radioButtonScambi.Name = "radioButtonScambi";
            this.radioButtonScambi.Size = new System.Drawing.Size(197, 17);
            this.radioButtonScambi.TabIndex = 3;
            this.radioButtonScambi.Text = "Inserisci inizio e fine scambi ferroviari";
            this.radioButtonScambi.UseVisualStyleBackColor = true;
            this.radioButtonScambi.Click += new System.EventHandler(this.RadioButtonCDpunto_Click);
            // 
            // radioButtonCDpunto
            // 
            this.radioButtonCDpunto.AutoSize = true;
            this.radioButtonCDpunto.Location = new System.Drawing.Point(6, 136);
            this.radioButtonCDpunto.Name = "radioButtonCDpunto";
            this.radioButtonCDpunto.Size = new System.Drawing.Size(155, 17);
            this.radioButtonCDpunto.TabIndex = 3;
            this.radioButtonCDpunto.Text = "Inserisci su punti topografici";
            this.radioButtonCDpunto.UseVisualStyleBackColor = true;
            this.radioButtonCDpunto.Click += new System.EventHandler(this.RadioButtonCDpunto_Click);
            // 
            // radioButtonPasso
            // 
            this.radioButtonPasso.AutoSize = true;
            this.radioButtonPasso.Location = new System.Drawing.Point(6, 65);
            this.radioButtonPasso.Name = "radioButtonPasso";
            this.radioButtonPasso.Size = new System.Drawing.Size(154, 17);
            this.radioButtonPasso.TabIndex = 3;
            this.radioButtonPasso.Text = "Inserisci con passo di metri:";
            this.radioButtonPasso.UseVisualStyleBackColor = true;
            this.radioButtonPasso.Click += new System.EventHandler(this.radioButtonPasso_Click);
            // 
            // radioButtonPunti
            // 
            this.radioButtonPunti.AutoSize = true;
            this.radioButtonPunti.Location = new System.Drawing.Point(6, 42);
            this.radioButtonPunti.Name = "radioButtonPunti";
            this.radioButtonPunti.Size = new System.Drawing.Size(150, 17);
            this.radioButtonPunti.TabIndex = 2;
            this.radioButtonPunti.Text = "Inserisci nei Punti notevoli:";
            this.radioButtonPunti.UseVisualStyleBackColor = true;
            this.radioButtonPunti.Click += new System.EventHandler(this.radioButtonPunti_Click);
            // 
            // radioButtonParti
            // 
            this.radioButtonParti.AutoSize = true;
            this.radioButtonParti.Checked = true;
            this.radioButtonParti.Location = new System.Drawing.Point(6, 19);
            this.radioButtonParti.Name = "radioButtonParti";
            this.radioButtonParti.Size = new System.Drawing.Size(170, 17);
            this.radioButtonParti.TabIndex = 0;
            this.radioButtonParti.TabStop = true;
            this.radioButtonParti.Text = "Dividi il tracciato in parti uguali:";
            this.radioButtonParti.UseVisualStyleBackColor = true;
            this.radioButtonParti.Click += new System.EventHandler(this.radioButtonParti_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(191, 234);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(272, 234);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Annulla";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // InserimentoAutomaticoForm
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(538, 271);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelLunghezzaAsse);
            this.Controls.Add(this.textBoxLunghezzaAsse);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InserimentoAutomaticoForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Inserimento Automatico";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
