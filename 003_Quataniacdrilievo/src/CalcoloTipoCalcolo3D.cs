/*
 * A WinForms control for choosing one of three 3D reduction options and editing the values each
 * option needs. setData stores two data dictionaries and their code lists, takes the option
 * captions from the combo object attached to code 25506, and clicks the radio button whose caption
 * matches the stored value. Each radio handler writes its caption back under 25506, loads labels
 * and values, and shows or hides the parameter fields. The text boxes and combos write edits back
 * on Validated or SelectedIndexChanged. setData must run before any handler, because every handler
 * dereferences the stored dictionaries.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;

namespace Quatania.cdrilievo;

public class CalcoloTipoCalcolo3D : UserControl
{
	private IDatiDictionary _datiDictParCalc;

	private IDatiDictionary _datiDictDatiAmbGeo;

	private ArrayList _codiciParCalc;

	private ArrayList _codiciDatiAmbGeo;

	/// <summary>
	/// One scratch record is reused for every read and write. Each handler sets only tipo plus
	/// stringa or reale before setDato, so the other fields keep whatever the previous call left.
	/// </summary>
	private DatoMgd dato = new DatoMgd();

	/// <summary>
	/// Receives each utility.getLabel lookup; its stringa, intero and cdObj are read right after
	/// the lookup that filled it.
	/// </summary>
	private DatoMgd cod = new DatoMgd();

	private IContainer components;

	private GroupBox groupBoxTipoRiduzione3D;

	private Button buttonCalcola;

	private ComboBox comboBoxTrasformazioneCoordinate;

	private ComboBox comboBoxTrasformazionePNoti;

	private TextBox textBoxRifrazione;

	private TextBox textBoxQuota;

	private TextBox textBoxRaggio;

	private Label labelTrasformazioneCoordinate;

	private Label labelTrasformazionePNoti;

	private Label labelRifrazione;

	private Label labelQuota;

	private Label labelRaggio;

	private RadioButton radioButtonRiduzione2;

	private RadioButton radioButtonRiduzione1;

	private RadioButton radioButtonRiduzione0;

	public CalcoloTipoCalcolo3D()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Returns true on every path, whether or not the 25506 caption or its combo object was found.
	/// </summary>
	public bool setData(IDatiDictionary datiDictParCalc, ArrayList codiciParCalc, IDatiDictionary datiDictDatiAmbGeo, ArrayList codiciDatiAmbGeo)
	{
		_datiDictParCalc = datiDictParCalc;
		_datiDictDatiAmbGeo = datiDictDatiAmbGeo;
		_codiciParCalc = codiciParCalc;
		_codiciDatiAmbGeo = codiciDatiAmbGeo;
		if (utility.getLabel(_codiciParCalc, 25506, ref cod))
		{
			groupBoxTipoRiduzione3D.Text = cod.stringa;
			// getDato fills dato with the stored value for cod.intero and returns flags. The
			// option list is used only when the RES_CDOBJECT bit is set and cod carries an object.
			if (utility.hasBit(_datiDictParCalc.getDato(cod.intero, dato), DatoMgd.RES.RES_CDOBJECT) && (object)cod.cdObj != null)
			{
				ICombo iCombo = (ICombo)cod.cdObj;
				ArrayList arrayList = new ArrayList();
				iCombo.getLista(arrayList);
				// num maps list position to button: items 0, 1 and 2 set the three captions and
				// later items are ignored. With fewer than three items, the remaining buttons keep
				// their designer text.
				int num = 0;
				{
					foreach (DatoMgd item in arrayList)
					{
						switch (num)
						{
						case 0:
							radioButtonRiduzione0.Text = item.stringa;
							break;
						case 1:
							radioButtonRiduzione1.Text = item.stringa;
							break;
						case 2:
							radioButtonRiduzione2.Text = item.stringa;
							break;
						}
						num++;
					}
					// The loop does not touch dato, so dato.stringa still holds the stored value
					// read above. The first button whose caption equals it is clicked, which runs
					// its Click handler. If none matches, no handler runs and the parameter fields
					// stay hidden as the designer left them.
					if (dato.stringa == radioButtonRiduzione0.Text)
					{
						radioButtonRiduzione0.PerformClick();
					}
					else if (dato.stringa == radioButtonRiduzione1.Text)
					{
						radioButtonRiduzione1.PerformClick();
					}
					else if (dato.stringa == radioButtonRiduzione2.Text)
					{
						radioButtonRiduzione2.PerformClick();
					}
					return true;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// The first option takes no parameters. It records its caption under 25506 and hides every
	/// parameter field and the Calcola button.
	/// </summary>
	private void radioButtonRiduzione0_Click(object sender, EventArgs e)
	{
		dato.tipo = 25506;
		dato.stringa = radioButtonRiduzione0.Text;
		_datiDictParCalc.setDato(dato);
		labelQuota.Visible = false;
		buttonCalcola.Visible = false;
		labelRaggio.Visible = false;
		labelRifrazione.Visible = false;
		labelTrasformazionePNoti.Visible = false;
		labelTrasformazioneCoordinate.Visible = false;
		textBoxQuota.Visible = false;
		textBoxRaggio.Visible = false;
		textBoxRifrazione.Visible = false;
		comboBoxTrasformazionePNoti.Visible = false;
		comboBoxTrasformazioneCoordinate.Visible = false;
	}

	/// <summary>
	/// The second option shows the values under 25121 and 25126 and both transformation combos, but
	/// keeps the 25120 refraction field hidden. Captions come from the code lists and values from
	/// the dictionaries.
	/// </summary>
	private void radioButtonRiduzione1_Click(object sender, EventArgs e)
	{
		dato.tipo = 25506;
		dato.stringa = radioButtonRiduzione1.Text;
		_datiDictParCalc.setDato(dato);
		if (utility.getLabel(_codiciDatiAmbGeo, 25121, ref cod))
		{
			labelRaggio.Text = cod.stringa;
		}
		_datiDictDatiAmbGeo.getDato(25121, dato);
		textBoxRaggio.Text = dato.reale.ToString();
		if (utility.getLabel(_codiciDatiAmbGeo, 25126, ref cod))
		{
			labelQuota.Text = cod.stringa;
		}
		_datiDictDatiAmbGeo.getDato(25126, dato);
		textBoxQuota.Text = dato.reale.ToString();
		if (utility.getLabel(_codiciParCalc, 25509, ref cod))
		{
			labelTrasformazionePNoti.Text = cod.stringa;
			if (utility.hasBit(_datiDictParCalc.getDato(cod.intero, dato), DatoMgd.RES.RES_CDOBJECT) && (object)cod.cdObj != null)
			{
				ICombo iCombo = (ICombo)cod.cdObj;
				ArrayList arrayList = new ArrayList();
				iCombo.getLista(arrayList);
				// Clearing first keeps repeated clicks from appending the same entries again.
				comboBoxTrasformazionePNoti.Items.Clear();
				foreach (DatoMgd item in arrayList)
				{
					comboBoxTrasformazionePNoti.Items.Add(item.stringa);
				}
				// IndexOf gives -1 when the stored string is not among the items. Setting a
				// different index raises SelectedIndexChanged, which writes the selection back
				// under 25509 and overwrites dato. The 25510 block below therefore reads dato
				// again instead of relying on it.
				comboBoxTrasformazionePNoti.SelectedIndex = comboBoxTrasformazionePNoti.Items.IndexOf(dato.stringa);
			}
		}
		if (utility.getLabel(_codiciParCalc, 25510, ref cod))
		{
			labelTrasformazioneCoordinate.Text = cod.stringa;
			if (utility.hasBit(_datiDictParCalc.getDato(cod.intero, dato), DatoMgd.RES.RES_CDOBJECT) && (object)cod.cdObj != null)
			{
				ICombo iCombo2 = (ICombo)cod.cdObj;
				ArrayList arrayList2 = new ArrayList();
				iCombo2.getLista(arrayList2);
				comboBoxTrasformazioneCoordinate.Items.Clear();
				foreach (DatoMgd item2 in arrayList2)
				{
					comboBoxTrasformazioneCoordinate.Items.Add(item2.stringa);
				}
				comboBoxTrasformazioneCoordinate.SelectedIndex = comboBoxTrasformazioneCoordinate.Items.IndexOf(dato.stringa);
			}
		}
		labelRaggio.Visible = true;
		labelQuota.Visible = true;
		buttonCalcola.Visible = true;
		labelRifrazione.Visible = false;
		labelTrasformazionePNoti.Visible = true;
		labelTrasformazioneCoordinate.Visible = true;
		textBoxQuota.Visible = true;
		textBoxRaggio.Visible = true;
		textBoxRifrazione.Visible = false;
		comboBoxTrasformazionePNoti.Visible = true;
		comboBoxTrasformazioneCoordinate.Visible = true;
	}

	/// <summary>
	/// The third option loads the same fields as the second, adds the 25120 refraction value, and
	/// makes every parameter field visible.
	/// </summary>
	private void radioButtonRiduzione2_Click(object sender, EventArgs e)
	{
		dato.tipo = 25506;
		dato.stringa = radioButtonRiduzione2.Text;
		_datiDictParCalc.setDato(dato);
		if (utility.getLabel(_codiciDatiAmbGeo, 25121, ref cod))
		{
			labelRaggio.Text = cod.stringa;
		}
		_datiDictDatiAmbGeo.getDato(25121, dato);
		textBoxRaggio.Text = dato.reale.ToString();
		if (utility.getLabel(_codiciDatiAmbGeo, 25126, ref cod))
		{
			labelQuota.Text = cod.stringa;
		}
		_datiDictDatiAmbGeo.getDato(25126, dato);
		textBoxQuota.Text = dato.reale.ToString();
		if (utility.getLabel(_codiciDatiAmbGeo, 25120, ref cod))
		{
			labelRifrazione.Text = cod.stringa;
		}
		_datiDictDatiAmbGeo.getDato(25120, dato);
		textBoxRifrazione.Text = dato.reale.ToString();
		if (utility.getLabel(_codiciParCalc, 25509, ref cod))
		{
			labelTrasformazionePNoti.Text = cod.stringa;
			if (utility.hasBit(_datiDictParCalc.getDato(cod.intero, dato), DatoMgd.RES.RES_CDOBJECT) && (object)cod.cdObj != null)
			{
				ICombo iCombo = (ICombo)cod.cdObj;
				ArrayList arrayList = new ArrayList();
				iCombo.getLista(arrayList);
				comboBoxTrasformazionePNoti.Items.Clear();
				foreach (DatoMgd item in arrayList)
				{
					comboBoxTrasformazionePNoti.Items.Add(item.stringa);
				}
				comboBoxTrasformazionePNoti.SelectedIndex = comboBoxTrasformazionePNoti.Items.IndexOf(dato.stringa);
			}
		}
		if (utility.getLabel(_codiciParCalc, 25510, ref cod))
		{
			labelTrasformazioneCoordinate.Text = cod.stringa;
			if (utility.hasBit(_datiDictParCalc.getDato(cod.intero, dato), DatoMgd.RES.RES_CDOBJECT) && (object)cod.cdObj != null)
			{
				ICombo iCombo2 = (ICombo)cod.cdObj;
				ArrayList arrayList2 = new ArrayList();
				iCombo2.getLista(arrayList2);
				comboBoxTrasformazioneCoordinate.Items.Clear();
				foreach (DatoMgd item2 in arrayList2)
				{
					comboBoxTrasformazioneCoordinate.Items.Add(item2.stringa);
				}
				comboBoxTrasformazioneCoordinate.SelectedIndex = comboBoxTrasformazioneCoordinate.Items.IndexOf(dato.stringa);
			}
		}
		labelQuota.Visible = true;
		buttonCalcola.Visible = true;
		labelRaggio.Visible = true;
		labelRifrazione.Visible = true;
		labelTrasformazionePNoti.Visible = true;
		labelTrasformazioneCoordinate.Visible = true;
		textBoxQuota.Visible = true;
		textBoxRaggio.Visible = true;
		textBoxRifrazione.Visible = true;
		comboBoxTrasformazionePNoti.Visible = true;
		comboBoxTrasformazioneCoordinate.Visible = true;
	}

	/// <summary>
	/// Opens a modal FormOk that hosts a dictionary editor for the environment dictionary, using
	/// code 26186. The ShowDialog result is ignored, so 25121 is re-read into textBoxRaggio however
	/// the dialog closes.
	/// </summary>
	private void buttonCalcola_Click(object sender, EventArgs e)
	{
		FormOk formOk = new FormOk();
		if (utility.getLabel(_codiciDatiAmbGeo, 25121, ref cod))
		{
			formOk.Text = cod.stringa;
		}
		CDDictionaryControl cDDictionaryControl = new CDDictionaryControl();
		cDDictionaryControl.Dock = DockStyle.Fill;
		cDDictionaryControl.setDictionaryData(_datiDictDatiAmbGeo, 26186);
		formOk.panel.Controls.Add(cDDictionaryControl);
		formOk.ShowDialog();
		_datiDictDatiAmbGeo.getDato(25121, dato);
		textBoxRaggio.Text = dato.reale.ToString();
	}

	private void textBoxRaggio_Validating(object sender, CancelEventArgs e)
	{
		// Non-numeric text cancels validation and keeps focus in the box. Parsing uses the current
		// culture, so the decimal separator follows the system locale.
		if (!double.TryParse(textBoxRaggio.Text, out var result))
		{
			e.Cancel = true;
		}
	}

	private void textBoxRaggio_Validated(object sender, EventArgs e)
	{
		dato.tipo = 25121;
		// Validated follows only a successful Validating, so this parse succeeds. It writes
		// straight into dato.reale before storing under 25121.
		double.TryParse(textBoxRaggio.Text, out dato.reale);
		_datiDictDatiAmbGeo.setDato(dato);
	}

	private void textBoxQuota_Validating(object sender, CancelEventArgs e)
	{
		// Same numeric check as the radius box, applied to the 25126 field.
		if (!double.TryParse(textBoxQuota.Text, out var result))
		{
			e.Cancel = true;
		}
	}

	private void textBoxQuota_Validated(object sender, EventArgs e)
	{
		dato.tipo = 25126;
		// Stores the parsed value under 25126 in the environment dictionary.
		double.TryParse(textBoxQuota.Text, out dato.reale);
		_datiDictDatiAmbGeo.setDato(dato);
	}

	private void textBoxRifrazione_Validating(object sender, CancelEventArgs e)
	{
		// Same numeric check, applied to the 25120 refraction field.
		if (!double.TryParse(textBoxRifrazione.Text, out var result))
		{
			e.Cancel = true;
		}
	}

	private void textBoxRifrazione_Validated(object sender, EventArgs e)
	{
		dato.tipo = 25120;
		// Stores the parsed value under 25120 in the environment dictionary.
		double.TryParse(textBoxRifrazione.Text, out dato.reale);
		_datiDictDatiAmbGeo.setDato(dato);
	}

	/// <summary>
	/// Also fires when the radio handlers set SelectedIndex in code, so loading a list saves its
	/// selection under 25509 at once.
	/// </summary>
	private void comboBoxTrasformazionePNoti_SelectedIndexChanged(object sender, EventArgs e)
	{
		dato.tipo = 25509;
		dato.stringa = comboBoxTrasformazionePNoti.SelectedItem.ToString();
		_datiDictParCalc.setDato(dato);
	}

	private void comboBoxTrasformazioneCoordinate_SelectedIndexChanged(object sender, EventArgs e)
	{
		// Stores the chosen coordinate transformation under 25510, on user choice and on
		// programmatic selection alike.
		dato.tipo = 25510;
		dato.stringa = comboBoxTrasformazioneCoordinate.SelectedItem.ToString();
		_datiDictParCalc.setDato(dato);
	}

	/// <summary>
	/// Disposes the designer's component container, if one was created, before base disposal.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer layout. Every label, text box, combo and the Calcola button starts hidden, and only
	/// the radio handlers make them visible.
	/// </summary>
	private void InitializeComponent()
	{
		this.groupBoxTipoRiduzione3D = new System.Windows.Forms.GroupBox();
		this.buttonCalcola = new System.Windows.Forms.Button();
		this.comboBoxTrasformazioneCoordinate = new System.Windows.Forms.ComboBox();
		this.comboBoxTrasformazionePNoti = new System.Windows.Forms.ComboBox();
		this.textBoxRifrazione = new System.Windows.Forms.TextBox();
		this.textBoxQuota = new System.Windows.Forms.TextBox();
		this.textBoxRaggio = new System.Windows.Forms.TextBox();
		this.labelTrasformazioneCoordinate = new System.Windows.Forms.Label();
		this.labelTrasformazionePNoti = new System.Windows.Forms.Label();
		this.labelRifrazione = new System.Windows.Forms.Label();
		this.labelQuota = new System.Windows.Forms.Label();
		this.labelRaggio = new System.Windows.Forms.Label();
		this.radioButtonRiduzione2 = new System.Windows.Forms.RadioButton();
		this.radioButtonRiduzione1 = new System.Windows.Forms.RadioButton();
		this.radioButtonRiduzione0 = new System.Windows.Forms.RadioButton();
		this.groupBoxTipoRiduzione3D.SuspendLayout();
		base.SuspendLayout();
		this.groupBoxTipoRiduzione3D.Controls.Add(this.buttonCalcola);
		this.groupBoxTipoRiduzione3D.Controls.Add(this.comboBoxTrasformazioneCoordinate);
		this.groupBoxTipoRiduzione3D.Controls.Add(this.comboBoxTrasformazionePNoti);
		this.groupBoxTipoRiduzione3D.Controls.Add(this.textBoxRifrazione);
		this.groupBoxTipoRiduzione3D.Controls.Add(this.textBoxQuota);
		this.groupBoxTipoRiduzione3D.Controls.Add(this.textBoxRaggio);
		this.groupBoxTipoRiduzione3D.Controls.Add(this.labelTrasformazioneCoordinate);
		this.groupBoxTipoRiduzione3D.Controls.Add(this.labelTrasformazionePNoti);
		this.groupBoxTipoRiduzione3D.Controls.Add(this.labelRifrazione);
		this.groupBoxTipoRiduzione3D.Controls.Add(this.labelQuota);
		this.groupBoxTipoRiduzione3D.Controls.Add(this.labelRaggio);
		this.groupBoxTipoRiduzione3D.Controls.Add(this.radioButtonRiduzione2);
		this.groupBoxTipoRiduzione3D.Controls.Add(this.radioButtonRiduzione1);
		this.groupBoxTipoRiduzione3D.Controls.Add(this.radioButtonRiduzione0);
		this.groupBoxTipoRiduzione3D.Location = new System.Drawing.Point(3, 3);
		this.groupBoxTipoRiduzione3D.Name = "groupBoxTipoRiduzione3D";
		this.groupBoxTipoRiduzione3D.Size = new System.Drawing.Size(432, 204);
		this.groupBoxTipoRiduzione3D.TabIndex = 4;
		this.groupBoxTipoRiduzione3D.TabStop = false;
		this.groupBoxTipoRiduzione3D.Text = "groupBox1";
		this.buttonCalcola.Location = new System.Drawing.Point(356, 52);
		this.buttonCalcola.Name = "buttonCalcola";
		this.buttonCalcola.Size = new System.Drawing.Size(68, 23);
		this.buttonCalcola.TabIndex = 13;
		this.buttonCalcola.Text = "Calcola...";
		this.buttonCalcola.UseVisualStyleBackColor = true;
		this.buttonCalcola.Visible = false;
		this.buttonCalcola.Click += new System.EventHandler(buttonCalcola_Click);
		this.comboBoxTrasformazioneCoordinate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBoxTrasformazioneCoordinate.FormattingEnabled = true;
		this.comboBoxTrasformazioneCoordinate.Location = new System.Drawing.Point(209, 169);
		this.comboBoxTrasformazioneCoordinate.Name = "comboBoxTrasformazioneCoordinate";
		this.comboBoxTrasformazioneCoordinate.Size = new System.Drawing.Size(215, 21);
		this.comboBoxTrasformazioneCoordinate.TabIndex = 12;
		this.comboBoxTrasformazioneCoordinate.Visible = false;
		this.comboBoxTrasformazioneCoordinate.SelectedIndexChanged += new System.EventHandler(comboBoxTrasformazioneCoordinate_SelectedIndexChanged);
		this.comboBoxTrasformazionePNoti.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBoxTrasformazionePNoti.FormattingEnabled = true;
		this.comboBoxTrasformazionePNoti.Location = new System.Drawing.Point(209, 142);
		this.comboBoxTrasformazionePNoti.Name = "comboBoxTrasformazionePNoti";
		this.comboBoxTrasformazionePNoti.Size = new System.Drawing.Size(215, 21);
		this.comboBoxTrasformazionePNoti.TabIndex = 11;
		this.comboBoxTrasformazionePNoti.Visible = false;
		this.comboBoxTrasformazionePNoti.SelectedIndexChanged += new System.EventHandler(comboBoxTrasformazionePNoti_SelectedIndexChanged);
		this.textBoxRifrazione.Location = new System.Drawing.Point(259, 115);
		this.textBoxRifrazione.Name = "textBoxRifrazione";
		this.textBoxRifrazione.Size = new System.Drawing.Size(80, 20);
		this.textBoxRifrazione.TabIndex = 10;
		this.textBoxRifrazione.Visible = false;
		this.textBoxRifrazione.Validated += new System.EventHandler(textBoxRifrazione_Validated);
		this.textBoxRifrazione.Validating += new System.ComponentModel.CancelEventHandler(textBoxRifrazione_Validating);
		this.textBoxQuota.Location = new System.Drawing.Point(259, 86);
		this.textBoxQuota.Name = "textBoxQuota";
		this.textBoxQuota.Size = new System.Drawing.Size(80, 20);
		this.textBoxQuota.TabIndex = 9;
		this.textBoxQuota.Visible = false;
		this.textBoxQuota.Validated += new System.EventHandler(textBoxQuota_Validated);
		this.textBoxQuota.Validating += new System.ComponentModel.CancelEventHandler(textBoxQuota_Validating);
		this.textBoxRaggio.Location = new System.Drawing.Point(259, 55);
		this.textBoxRaggio.Name = "textBoxRaggio";
		this.textBoxRaggio.Size = new System.Drawing.Size(80, 20);
		this.textBoxRaggio.TabIndex = 8;
		this.textBoxRaggio.Visible = false;
		this.textBoxRaggio.Validated += new System.EventHandler(textBoxRaggio_Validated);
		this.textBoxRaggio.Validating += new System.ComponentModel.CancelEventHandler(textBoxRaggio_Validating);
		this.labelTrasformazioneCoordinate.AutoSize = true;
		this.labelTrasformazioneCoordinate.Location = new System.Drawing.Point(6, 172);
		this.labelTrasformazioneCoordinate.Name = "labelTrasformazioneCoordinate";
		this.labelTrasformazioneCoordinate.Size = new System.Drawing.Size(35, 13);
		this.labelTrasformazioneCoordinate.TabIndex = 7;
		this.labelTrasformazioneCoordinate.Text = "label5";
		this.labelTrasformazioneCoordinate.Visible = false;
		this.labelTrasformazionePNoti.AutoSize = true;
		this.labelTrasformazionePNoti.Location = new System.Drawing.Point(6, 142);
		this.labelTrasformazionePNoti.Name = "labelTrasformazionePNoti";
		this.labelTrasformazionePNoti.Size = new System.Drawing.Size(35, 13);
		this.labelTrasformazionePNoti.TabIndex = 6;
		this.labelTrasformazionePNoti.Text = "label4";
		this.labelTrasformazionePNoti.Visible = false;
		this.labelRifrazione.AutoSize = true;
		this.labelRifrazione.Location = new System.Drawing.Point(6, 116);
		this.labelRifrazione.Name = "labelRifrazione";
		this.labelRifrazione.Size = new System.Drawing.Size(35, 13);
		this.labelRifrazione.TabIndex = 5;
		this.labelRifrazione.Text = "label3";
		this.labelRifrazione.Visible = false;
		this.labelQuota.AutoSize = true;
		this.labelQuota.Location = new System.Drawing.Point(6, 87);
		this.labelQuota.Name = "labelQuota";
		this.labelQuota.Size = new System.Drawing.Size(35, 13);
		this.labelQuota.TabIndex = 4;
		this.labelQuota.Text = "label2";
		this.labelQuota.Visible = false;
		this.labelRaggio.AutoSize = true;
		this.labelRaggio.Location = new System.Drawing.Point(6, 58);
		this.labelRaggio.Name = "labelRaggio";
		this.labelRaggio.Size = new System.Drawing.Size(35, 13);
		this.labelRaggio.TabIndex = 3;
		this.labelRaggio.Text = "label1";
		this.labelRaggio.Visible = false;
		this.radioButtonRiduzione2.AutoSize = true;
		this.radioButtonRiduzione2.Location = new System.Drawing.Point(274, 23);
		this.radioButtonRiduzione2.Name = "radioButtonRiduzione2";
		this.radioButtonRiduzione2.Size = new System.Drawing.Size(85, 17);
		this.radioButtonRiduzione2.TabIndex = 2;
		this.radioButtonRiduzione2.TabStop = true;
		this.radioButtonRiduzione2.Text = "radioButton3";
		this.radioButtonRiduzione2.UseVisualStyleBackColor = true;
		this.radioButtonRiduzione2.Click += new System.EventHandler(radioButtonRiduzione2_Click);
		this.radioButtonRiduzione1.AutoSize = true;
		this.radioButtonRiduzione1.Location = new System.Drawing.Point(137, 23);
		this.radioButtonRiduzione1.Name = "radioButtonRiduzione1";
		this.radioButtonRiduzione1.Size = new System.Drawing.Size(85, 17);
		this.radioButtonRiduzione1.TabIndex = 1;
		this.radioButtonRiduzione1.TabStop = true;
		this.radioButtonRiduzione1.Text = "radioButton2";
		this.radioButtonRiduzione1.UseVisualStyleBackColor = true;
		this.radioButtonRiduzione1.Click += new System.EventHandler(radioButtonRiduzione1_Click);
		this.radioButtonRiduzione0.AutoSize = true;
		this.radioButtonRiduzione0.Location = new System.Drawing.Point(6, 23);
		this.radioButtonRiduzione0.Name = "radioButtonRiduzione0";
		this.radioButtonRiduzione0.Size = new System.Drawing.Size(85, 17);
		this.radioButtonRiduzione0.TabIndex = 0;
		this.radioButtonRiduzione0.TabStop = true;
		this.radioButtonRiduzione0.Text = "radioButton1";
		this.radioButtonRiduzione0.UseVisualStyleBackColor = true;
		this.radioButtonRiduzione0.Click += new System.EventHandler(radioButtonRiduzione0_Click);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.Controls.Add(this.groupBoxTipoRiduzione3D);
		base.Name = "CalcoloTipoCalcolo3D";
		base.Size = new System.Drawing.Size(439, 210);
		this.groupBoxTipoRiduzione3D.ResumeLayout(false);
		this.groupBoxTipoRiduzione3D.PerformLayout();
		base.ResumeLayout(false);
	}
}
