/*
 * Binds a panel of reduction settings to three shared data dictionaries. setData stores the
 * dictionaries and their code lists, labels the controls from those codes, and preselects the
 * stored choices. Preselection calls PerformClick on the matching radio button, so the click
 * handlers that serve the user also write the choice back under code 25505 or 25507 and show or
 * hide the dependent fields. Each text box uses a Validating/Validated pair: Validating rejects
 * text that is not a double, and Validated stores the value under its code. All reads and writes
 * pass through the two scratch objects dato and cod.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Quatania.GenericForms;
using Quatania.GenericDatoMgd;
using CDTOPOGRAFIA_MGD;



namespace Quatania.cdrilievo
{
    public partial class CalcoloTipoCalcolo2D : UserControl
    {
        /// <summary>
        /// Receives the two reduction choices under codes 25505 and 25507. setData must run before
        /// any handler fires, since every handler dereferences these dictionary fields.
        /// </summary>
        private IDatiDictionary _datiDictParCalc = null;
        /// <summary>
        /// Holds the values shown in textBoxQuotaRif (25126), textBoxRaggio (25121),
        /// textBoxRifrazione (25120) and comboBoxFuso (25125).
        /// </summary>
        private IDatiDictionary _datiDictDatiAmbGeo = null;
        /// <summary>
        /// Holds DYN_STANDARD_QUOTA_MEDIA as a real and DYN_STANDARD_COORDINATE_MEDIE as a string.
        /// </summary>
        private IDatiDictionary _datiDictDatiPregeo = null;
        /// <summary>
        /// Used only by the two mean "Calcola" buttons, which run a computation on it and then
        /// reread the result from _datiDictDatiPregeo.
        /// </summary>
        private ITO_Rilievo _rilievo;

        /// <summary>
        /// Scratch value shared by every read and write. getDato fills it in place, so its contents
        /// belong to the last read, and every write first assigns dato.tipo so the value lands
        /// under the intended code.
        /// </summary>
        DatoMgd dato = new DatoMgd();
        /// <summary>
        /// Filled by utility.getLabel: stringa gives label text, intero the dictionary code, and
        /// cdObj the option list for combo entries.
        /// </summary>
        DatoMgd cod = new DatoMgd();
        /// <summary>
        /// Code lists searched by utility.getLabel for captions; each pairs with the dictionary of
        /// the same suffix.
        /// </summary>
        private ArrayList _codiciParCalc;
        private ArrayList _codiciDatiAmbGeo;
        private ArrayList _codiciDatiPregeo;

        /// <summary>
        /// Only builds the controls; captions, options and values stay at their designer
        /// placeholders until setData runs.
        /// </summary>
        public CalcoloTipoCalcolo2D()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the passed objects by reference, so later writes from the handlers go directly
        /// into the caller's dictionaries. It returns true whether or not any code was found.
        /// </summary>
        public bool setData(ITO_Rilievo rilievo, IDatiDictionary datiDictParCalc, System.Collections.ArrayList codiciParCalc
            , IDatiDictionary datiDictDatiAmbGeo, System.Collections.ArrayList codiciDatiAmbGeo, IDatiDictionary datiDictDatiPregeo, System.Collections.ArrayList codiciDatiPregeo)
        {

            _rilievo = rilievo;


            _datiDictParCalc = datiDictParCalc;
            _datiDictDatiAmbGeo = datiDictDatiAmbGeo;
            _datiDictDatiPregeo = datiDictDatiPregeo;
            _codiciParCalc = codiciParCalc;
            _codiciDatiAmbGeo = codiciDatiAmbGeo;
            _codiciDatiPregeo = codiciDatiPregeo;

            //////////////////////////////////////////////////////////////////////
            // Tipo di riduzione 2D

            if (utility.getLabel(_codiciParCalc, 25505, ref cod))
            {
                // Reached only when code 25505 is in _codiciParCalc; otherwise the group keeps its
                // designer text and no option is preselected.
                groupBoxTipoRiduzione2D.Text = cod.stringa;
                // getDato loads the stored choice into dato. The radio texts are filled only when
                // its result has the COMBO bit and cod.cdObj holds the ICombo list.
                if (utility.hasBit(_datiDictParCalc.getDato(cod.intero, dato), DatoMgd.RES.COMBO))
                {
                    if (cod.cdObj != null)
                    {
                        ICombo indice = (ICombo)cod.cdObj;
                        ArrayList lista = new ArrayList();
                        indice.getLista(lista);
                        int i = 0;
                        // Only the first three list entries become radio texts, in order: a
                        // four-item list puts items 0 to 2 on the buttons and drops item 3. With
                        // fewer than three, the remaining buttons keep their placeholder text.
                        foreach (DatoMgd o in lista)
                        {
                            switch (i)
                            {
                                case 0:
                                    radioButtonRiduzione0.Text = o.stringa;
                                    break;
                                case 1:
                                    radioButtonRiduzione1.Text = o.stringa;
                                    break;
                                case 2:
                                    radioButtonRiduzione2.Text = o.stringa;
                                    break;
                                default:
                                    break;
                            }
                            i++;
                        }

                        // Matches the stored string against the button texts. PerformClick raises
                        // the Click handler, which writes the same string back under 25505 and
                        // sets field visibility. With no match, no button is checked and the
                        // dependent fields stay hidden as the designer left them.
                        if (dato.stringa == radioButtonRiduzione0.Text)
                            radioButtonRiduzione0.PerformClick();
                        else if (dato.stringa == radioButtonRiduzione1.Text)
                            radioButtonRiduzione1.PerformClick();
                        else if (dato.stringa == radioButtonRiduzione2.Text)
                            radioButtonRiduzione2.PerformClick();
                    }

                }
            }



            //////////////////////////////////////////////////////////////////////
            // Tipo di riduzione Cartografica

            if (utility.getLabel(_codiciParCalc, 25507, ref cod))
            {
                // Same pattern as the 2D group, under code 25507.
                groupBoxTipoRiduzioneCart.Text = cod.stringa;
                if (utility.hasBit(_datiDictParCalc.getDato(cod.intero, dato), DatoMgd.RES.COMBO))
                {
                    if (cod.cdObj != null)
                    {
                        ICombo indice = (ICombo)cod.cdObj;
                        ArrayList lista = new ArrayList();
                        indice.getLista(lista);
                        int i = 0;
                        foreach (DatoMgd o in lista)
                        {
                            switch (i)
                            {
                                case 0:
                                    radioButtonTipoRiduzioneCart0.Text = o.stringa;
                                    break;
                                case 1:
                                    radioButtonTipoRiduzioneCart1.Text = o.stringa;
                                    break;
                                case 2:
                                    radioButtonTipoRiduzioneCart2.Text = o.stringa;
                                    break;
                                default:
                                    break;
                            }
                            i++;
                        }

                        // Unlike the 2D group, these dependent controls start visible, so with no
                        // match they stay shown; only option 0 hides them.
                        if (dato.stringa == radioButtonTipoRiduzioneCart0.Text)
                            radioButtonTipoRiduzioneCart0.PerformClick();
                        else if (dato.stringa == radioButtonTipoRiduzioneCart1.Text)
                            radioButtonTipoRiduzioneCart1.PerformClick();
                        else if (dato.stringa == radioButtonTipoRiduzioneCart2.Text)
                            radioButtonTipoRiduzioneCart2.PerformClick();
                    }

                }
            }


            //////////////////////////////////////////////////////////////////////
            // EstMedia

            if (utility.getLabel(_codiciDatiPregeo, (int)TO_Tipi_DatiWindow.DYN_STANDARD_COORDINATE_MEDIE, ref cod))
            {
                labelEstMedia.Text = cod.stringa;
            }
            // Read even when the caption code is missing. The coordinate is kept as text, not as a
            // real.
            _datiDictDatiPregeo.getDato((int)TO_Tipi_DatiWindow.DYN_STANDARD_COORDINATE_MEDIE, dato);
            textBoxEstMedia.Text = dato.stringa;

            if (utility.getLabel(_codiciDatiAmbGeo, 25125, ref cod))
            {
                labelFuso.Text = cod.stringa;
            }
            // Uses the cod.intero left by the getLabel call just above; when that call finds
            // 25125, this reads the zone entry.
            if (utility.hasBit(_datiDictDatiAmbGeo.getDato(cod.intero, dato), DatoMgd.RES.COMBO))
            {
                if (cod.cdObj != null)
                {
                    ICombo indice = (ICombo)cod.cdObj;
                    ArrayList lista = new ArrayList();
                    indice.getLista(lista);
                    int i = 0;
                    // Options are added as text. Setting SelectedIndex raises
                    // comboBoxFuso_SelectedIndexChanged, which writes the same string back under
                    // 25125. If several entries equal the stored string, the last one ends up
                    // selected; if none does, the combo stays without a selection.
                    foreach (DatoMgd o in lista)
                    {
                        comboBoxFuso.Items.Add(o.stringa);
                        if (dato.stringa == o.stringa)
                        {
                            comboBoxFuso.SelectedIndex = i;
                        }
                        i++;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Stores option 0's text and hides every dependent field of the 2D group. The values
        /// behind the hidden boxes stay in the dictionaries unchanged.
        /// </summary>
        private void radioButtonRiduzione0_Click(object sender, EventArgs e)
        {
            dato.tipo = 25505;
            dato.stringa = radioButtonRiduzione0.Text;
            _datiDictParCalc.setDato(dato);

            labelQuotaRif.Visible = false;
            labelQuotaMedia.Visible = false;
            buttonCalcolaQuotaMedia.Visible = false;
            labelRaggio.Visible = false;
            buttonCalcolaRaggio.Visible = false;
            labelRifrazione.Visible = false;
            textBoxQuotaRif.Visible = false;
            textBoxQuotaMedia.Visible = false;
            textBoxRaggio.Visible = false;
            textBoxRifrazione.Visible = false;
        }

        /// <summary>
        /// Option 1 loads and shows reference elevation, mean elevation and radius, but not
        /// refraction. The choice is written before the reads because each getDato overwrites dato.
        /// </summary>
        private void radioButtonRiduzione1_Click(object sender, EventArgs e)
        {
            dato.tipo = 25505;
            dato.stringa = radioButtonRiduzione1.Text;
            _datiDictParCalc.setDato(dato);

            if (utility.getLabel(_codiciDatiAmbGeo, 25126, ref cod))
            {
                labelQuotaRif.Text = cod.stringa;
                
            }
            _datiDictDatiAmbGeo.getDato(25126, dato);
            // ToString and the TryParse in Validating both use the current culture, so the shown
            // text parses back: under an Italian culture 12.5 shows as "12,5" and "12,5" is
            // accepted.
            textBoxQuotaRif.Text = dato.reale.ToString();

            if (utility.getLabel(_codiciDatiAmbGeo, 25121, ref cod))
            {
                labelRaggio.Text = cod.stringa;
            }
            _datiDictDatiAmbGeo.getDato(25121, dato);
            textBoxRaggio.Text = dato.reale.ToString();

            if (utility.getLabel(_codiciDatiPregeo, (int)TO_Tipi_DatiWindow.DYN_STANDARD_QUOTA_MEDIA, ref cod))
            {
                labelQuotaMedia.Text = cod.stringa;
            }
            _datiDictDatiPregeo.getDato((int)TO_Tipi_DatiWindow.DYN_STANDARD_QUOTA_MEDIA, dato);
            textBoxQuotaMedia.Text = dato.reale.ToString();

            labelQuotaRif.Visible = true;
            labelQuotaMedia.Visible = true;
            buttonCalcolaQuotaMedia.Visible = true;
            labelRaggio.Visible = true;
            buttonCalcolaRaggio.Visible = true;
            labelRifrazione.Visible = false;
            textBoxQuotaRif.Visible = true;
            textBoxQuotaMedia.Visible = true;
            textBoxRaggio.Visible = true;
            textBoxRifrazione.Visible = false;
        }

        /// <summary>
        /// Same as option 1, plus the refraction field under 25120.
        /// </summary>
        private void radioButtonRiduzione2_Click(object sender, EventArgs e)
        {
            dato.tipo = 25505;
            dato.stringa = radioButtonRiduzione2.Text;
            _datiDictParCalc.setDato(dato);

            if (utility.getLabel(_codiciDatiAmbGeo, 25126, ref cod))
            {
                labelQuotaRif.Text = cod.stringa;
            }
            _datiDictDatiAmbGeo.getDato(25126, dato);
            textBoxQuotaRif.Text = dato.reale.ToString();

            if (utility.getLabel(_codiciDatiAmbGeo, 25121, ref cod))
            {
                labelRaggio.Text = cod.stringa;
            }
            _datiDictDatiAmbGeo.getDato(25121, dato);
            textBoxRaggio.Text = dato.reale.ToString();

            if (utility.getLabel(_codiciDatiPregeo, (int)TO_Tipi_DatiWindow.DYN_STANDARD_QUOTA_MEDIA, ref cod))
            {
                labelQuotaMedia.Text = cod.stringa;
            }
            _datiDictDatiPregeo.getDato((int)TO_Tipi_DatiWindow.DYN_STANDARD_QUOTA_MEDIA, dato);
            textBoxQuotaMedia.Text = dato.reale.ToString();

            if (utility.getLabel(_codiciDatiAmbGeo, 25120, ref cod))
            {
                labelRifrazione.Text = cod.stringa;
            }
            _datiDictDatiAmbGeo.getDato(25120, dato);
            textBoxRifrazione.Text = dato.reale.ToString();

            labelQuotaRif.Visible = true;
            labelQuotaMedia.Visible = true;
            buttonCalcolaQuotaMedia.Visible = true;
            labelRaggio.Visible = true;
            buttonCalcolaRaggio.Visible = true;
            labelRifrazione.Visible = true;
            textBoxQuotaRif.Visible = true;
            textBoxQuotaMedia.Visible = true;
            textBoxRaggio.Visible = true;
            textBoxRifrazione.Visible = true;
        }

        /// <summary>
        /// Cancelling keeps focus in the box until the text parses as a double, so empty text or
        /// "abc" cannot leave. Validated runs only after this check passes.
        /// </summary>
        private void textBoxQuotaRif_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double temp;
            if (!double.TryParse(textBoxQuotaRif.Text, out temp))
            {
                e.Cancel = true;
            }
        }

        private void textBoxQuotaRif_Validated(object sender, EventArgs e)
        {
            dato.tipo = 25126;
            // TryParse writes straight into dato.reale; the Validating check has already accepted
            // this text.
            double.TryParse(textBoxQuotaRif.Text, out dato.reale);
            _datiDictDatiAmbGeo.setDato(dato);
        }

        /// <summary>
        /// Same double check as textBoxQuotaRif_Validating.
        /// </summary>
        private void textBoxQuotaMedia_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double temp;
            if (!double.TryParse(textBoxQuotaMedia.Text, out temp))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Mean elevation goes to the pregeo dictionary, unlike the reference-elevation, radius and
        /// refraction values, which go to _datiDictDatiAmbGeo.
        /// </summary>
        private void textBoxQuotaMedia_Validated(object sender, EventArgs e)
        {
            dato.tipo = (int)TO_Tipi_DatiWindow.DYN_STANDARD_QUOTA_MEDIA;
            double.TryParse(textBoxQuotaMedia.Text, out dato.reale);
            _datiDictDatiPregeo.setDato(dato);
        }

        /// <summary>
        /// Same double check; the radius box is also refreshed by buttonCalcolaRaggio_Click.
        /// </summary>
        private void textBoxRaggio_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double temp;
            if (!double.TryParse(textBoxRaggio.Text, out temp))
            {
                e.Cancel = true;
            }
        }

        private void textBoxRaggio_Validated(object sender, EventArgs e)
        {
            dato.tipo = 25121;
            double.TryParse(textBoxRaggio.Text, out dato.reale);
            _datiDictDatiAmbGeo.setDato(dato);
        }

        /// <summary>
        /// Same double check, for the field shown only with option 2.
        /// </summary>
        private void textBoxRifrazione_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double temp;
            if (!double.TryParse(textBoxRifrazione.Text, out temp))
            {
                e.Cancel = true;
            }
        }

        private void textBoxRifrazione_Validated(object sender, EventArgs e)
        {
            dato.tipo = 25120;
            double.TryParse(textBoxRifrazione.Text, out dato.reale);
            _datiDictDatiAmbGeo.setDato(dato);
        }

        private void buttonCalcolaQuotaMedia_Click(object sender, EventArgs e)
        {
            // The result is read back from the dictionary under DYN_STANDARD_QUOTA_MEDIA, so the box shows whatever
            // that entry holds after the call.
            _rilievo.C_CalcolaQuotaMedia();

            _datiDictDatiPregeo.getDato((int)TO_Tipi_DatiWindow.DYN_STANDARD_QUOTA_MEDIA, dato);
            textBoxQuotaMedia.Text = dato.reale.ToString();
        }

        /// <summary>
        /// Opens a modal FormOk hosting a CDDictionaryControl bound to _datiDictDatiAmbGeo with
        /// 26186. After it closes, radius 25121 is reread whatever way the dialog was closed, since
        /// the ShowDialog result is not checked.
        /// </summary>
        private void buttonCalcolaRaggio_Click(object sender, EventArgs e)
        {

            FormOk form = new FormOk();
            CDDictionaryControl campi = new CDDictionaryControl();
            if (utility.getLabel(_codiciDatiAmbGeo, 25121, ref cod))
            {
                form.Text = cod.stringa;
            }
            // Docking to Fill makes the editor take the whole panel of the dialog.
            campi.Dock = DockStyle.Fill;
            campi.setDictionaryData(_datiDictDatiAmbGeo, 26186);

            form.panel.Controls.Add(campi);
            form.ShowDialog();

            _datiDictDatiAmbGeo.getDato(25121, dato);
            textBoxRaggio.Text = dato.reale.ToString();
        }




        /// <summary>
        /// Option 0 hides the mean-easting and zone controls; their stored values are left as they
        /// are.
        /// </summary>
        private void radioButtonTipoRiduzioneCart0_Click(object sender, EventArgs e)
        {
            dato.tipo = 25507;
            dato.stringa = radioButtonTipoRiduzioneCart0.Text;
            _datiDictParCalc.setDato(dato);

            labelEstMedia.Visible = false;
            textBoxEstMedia.Visible = false;
            buttonCalcolaEstMedia.Visible = false;
            labelFuso.Visible = false;
            comboBoxFuso.Visible = false;
        }

        /// <summary>
        /// Options 1 and 2 show the same controls; they differ only in the string stored under
        /// 25507.
        /// </summary>
        private void radioButtonTipoRiduzioneCart1_Click(object sender, EventArgs e)
        {
            dato.tipo = 25507;
            dato.stringa = radioButtonTipoRiduzioneCart1.Text;
            _datiDictParCalc.setDato(dato);

            labelEstMedia.Visible = true;
            textBoxEstMedia.Visible = true;
            buttonCalcolaEstMedia.Visible = true;
            labelFuso.Visible = true;
            comboBoxFuso.Visible = true;
        }

        private void radioButtonTipoRiduzioneCart2_Click(object sender, EventArgs e)
        {
            dato.tipo = 25507;
            dato.stringa = radioButtonTipoRiduzioneCart2.Text;
            _datiDictParCalc.setDato(dato);

            labelEstMedia.Visible = true;
            textBoxEstMedia.Visible = true;
            buttonCalcolaEstMedia.Visible = true;
            labelFuso.Visible = true;
            comboBoxFuso.Visible = true;
        }


        /// <summary>
        /// Accepts only text that parses as a double, although the Validated handler stores the
        /// text itself.
        /// </summary>
        private void textBoxEstMedia_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double temp;
            if (!double.TryParse(textBoxEstMedia.Text, out temp))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The value is stored as dato.stringa, matching how setData and
        /// buttonCalcolaEstMedia_Click read it back; dato.reale keeps whatever the last read left
        /// there.
        /// </summary>
        private void textBoxEstMedia_Validated(object sender, EventArgs e)
        {
            dato.tipo = (int)TO_Tipi_DatiWindow.DYN_STANDARD_COORDINATE_MEDIE;
            dato.stringa = textBoxEstMedia.Text;
           
            _datiDictDatiPregeo.setDato(dato);
        }

        private void buttonCalcolaEstMedia_Click(object sender, EventArgs e)
        {
            // The computed mean easting is read back from DYN_STANDARD_COORDINATE_MEDIE as text.
            _rilievo.C_CalcolaEstMedia();

            _datiDictDatiPregeo.getDato((int)TO_Tipi_DatiWindow.DYN_STANDARD_COORDINATE_MEDIE, dato);
            textBoxEstMedia.Text = dato.stringa;
        }

        /// <summary>
        /// Fires both on a user change and when setData assigns SelectedIndex. It stores the item
        /// text, not its index, under 25125.
        /// </summary>
        private void comboBoxFuso_SelectedIndexChanged(object sender, EventArgs e)
        {
            dato.tipo = 25125;
            dato.stringa = comboBoxFuso.SelectedItem.ToString();
            _datiDictDatiAmbGeo.setDato(dato);
        }
    }
}
