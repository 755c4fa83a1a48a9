/*
 * Binds a parameter dictionary to seven radio buttons and two text boxes: setData reads labels and
 * current values into the controls, and each user change is written back with setDato. setData
 * must run before any control event, because every handler writes through _datiDictParCalc, which
 * only setData assigns. The radio choice, the iteration count and the minimum increment travel
 * under codes 25502, 25513 and 25514. All reads and writes go through the single shared dato
 * object, so each handler sets tipo and one value field and leaves the other fields as the last
 * read or write left them. The text boxes commit only after their Validating handler accepts the
 * parsed number.
 */
using Quatania.GenericForms;
using Quatania.GenericDatoMgd;
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Quatania.cdrilievo
{
    public partial class CalcoloCompensazione : UserControl
    {
        /// <summary>
        /// Every handler relies on this having been assigned by setData.
        /// </summary>
        private IDatiDictionary _datiDictParCalc;
        /// <summary>
        /// Filled by getCodici and then searched by utility.getLabel for each label and for the
        /// combo object.
        /// </summary>
        private ArrayList _codiciParCalc = new ArrayList();
        /// <summary>
        /// Shared buffer for every dictionary read and write; handlers set tipo to the code before
        /// each setDato.
        /// </summary>
        DatoMgd dato = new DatoMgd();
        /// <summary>
        /// Overwritten by every getLabel call, so its intero and cdObj are used right after the
        /// 25502 lookup, before the later lookups replace them.
        /// </summary>
        DatoMgd cod = new DatoMgd();
        public CalcoloCompensazione()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns false only when getCodici does not return 1. Otherwise it returns true,
        /// including the early return when the combo object is null, which skips filling the two
        /// text boxes.
        /// </summary>
        public bool setData(IDatiDictionary datiDictParCalc)
        {
            IParametri parametri = null;
            _datiDictParCalc = datiDictParCalc;
            if (_datiDictParCalc.getCodici(_codiciParCalc, ref parametri, 26177) != 1)
                return false;

            // The radio section is set up only when a label for 25502 exists; cod.intero is then
            // the code whose value is read into dato.
            if (utility.getLabel(_codiciParCalc, 25502, ref cod))
            {
                groupBoxCompensazione.Text = cod.stringa;
                if (utility.hasBit(_datiDictParCalc.getDato(cod.intero, dato), DatoMgd.RES.RES_COMBO))
                {
                    ICombo cbb = (ICombo)(cod.cdObj);
                    if (cbb == null) return true;
                    ArrayList lista = new ArrayList();
                    cbb.getLista(lista);
                    // Combo items fill the buttons in list order, so item 0 goes to button 0.
                    // Items past the seventh have no case and are dropped, and buttons beyond the
                    // list length keep their current text.
                    int i = 0;
                    foreach(DatoMgd li in lista)
                    {
                        switch (i)
                        {
                            case 0:
                                {
                                    radioButtonCompensazione0.Text = li.stringa;
                                    break;
                                }
                            case 1:
                                {
                                    radioButtonCompensazione1.Text = li.stringa;
                                    break;
                                }
                            case 2:
                                {
                                    radioButtonCompensazione2.Text = li.stringa;
                                    break;
                                }
                            case 3:
                                {
                                    radioButtonCompensazione3.Text = li.stringa;
                                    break;
                                }
                            case 4:
                                {
                                    radioButtonCompensazione4.Text = li.stringa;
                                    break;
                                }
                            case 5:
                                {
                                    radioButtonCompensazione5.Text = li.stringa;
                                    break;
                                }
                            case 6:
                                {
                                    radioButtonCompensazione6.Text = li.stringa;
                                    break;
                                }
                        }
                        i++;
                    }
                    // Selects the first button whose text equals the stored value, so with
                    // duplicate texts the lowest button wins. PerformClick goes through the same
                    // Click handler as a user click, so the value is written back unchanged. With
                    // no match nothing is selected.
                    if(dato.stringa == radioButtonCompensazione0.Text)
                    {
                        radioButtonCompensazione0.PerformClick();
                    }
                    else if (dato.stringa == radioButtonCompensazione1.Text)
                    {
                        radioButtonCompensazione1.PerformClick();
                    }
                    else if (dato.stringa == radioButtonCompensazione2.Text)
                    {
                        radioButtonCompensazione2.PerformClick();
                    }
                    else if (dato.stringa == radioButtonCompensazione3.Text)
                    {
                        radioButtonCompensazione3.PerformClick();
                    }
                    else if (dato.stringa == radioButtonCompensazione4.Text)
                    {
                        radioButtonCompensazione4.PerformClick();
                    }
                    else if (dato.stringa == radioButtonCompensazione5.Text)
                    {
                        radioButtonCompensazione5.PerformClick();
                    }
                    else if (dato.stringa == radioButtonCompensazione6.Text)
                    {
                        radioButtonCompensazione6.PerformClick();
                    }
                }
            }
            if (utility.getLabel(_codiciParCalc, 25513, ref cod))
            {
                labelNumeroIterazioni.Text = cod.stringa;
            }
            // Read even when no label was found; the return value is ignored, so the box shows
            // whatever intero dato holds afterwards.
            _datiDictParCalc.getDato(25513, this.dato);
            textBoxNumeroIterazioni.Text = this.dato.intero.ToString();

            if (utility.getLabel(_codiciParCalc, 25514, ref cod))
            {
                labelIncrementoMin.Text = cod.stringa;
            }
            _datiDictParCalc.getDato(25514, this.dato);
            // Formatted with the current culture, the same culture the Validating parse uses, so
            // the shown value parses back.
            textBoxIncrementoMin.Text = this.dato.reale.ToString();

            return true;
        }
        
        /// <summary>
        /// Each radio Click handler stores its button's text under 25502; only tipo and stringa of
        /// the shared dato change.
        /// </summary>
        private void radioButtonCompensazione0_Click(object sender, EventArgs e)
        {
            dato.tipo = 25502;
            dato.stringa = radioButtonCompensazione0.Text;
            _datiDictParCalc.setDato(dato);
        }

        private void radioButtonCompensazione1_Click(object sender, EventArgs e)
        {
            dato.tipo = 25502;
            dato.stringa = radioButtonCompensazione1.Text;
            _datiDictParCalc.setDato(dato);
        }

        private void radioButtonCompensazione2_Click(object sender, EventArgs e)
        {
            dato.tipo = 25502;
            dato.stringa = radioButtonCompensazione2.Text;
            _datiDictParCalc.setDato(dato);
        }

        private void radioButtonCompensazione3_Click(object sender, EventArgs e)
        {
            dato.tipo = 25502;
            dato.stringa = radioButtonCompensazione3.Text;
            _datiDictParCalc.setDato(dato);
        }

        private void radioButtonCompensazione4_Click(object sender, EventArgs e)
        {
            dato.tipo = 25502;
            dato.stringa = radioButtonCompensazione4.Text;
            _datiDictParCalc.setDato(dato);
        }

        private void radioButtonCompensazione5_Click(object sender, EventArgs e)
        {
            dato.tipo = 25502;
            dato.stringa = radioButtonCompensazione5.Text;
            _datiDictParCalc.setDato(dato);
        }

        private void radioButtonCompensazione6_Click(object sender, EventArgs e)
        {
            dato.tipo = 25502;
            dato.stringa = radioButtonCompensazione6.Text;
            _datiDictParCalc.setDato(dato);
            // Unlike the other buttons, this handler reads 25502 back after writing. If the stored
            // text now matches one of buttons 0 to 5, that button is clicked so the selection
            // follows what the dictionary kept. A match with button 6, or no match, leaves button
            // 6 as clicked.
            _datiDictParCalc.getDato(25502, dato);
            if (dato.stringa == radioButtonCompensazione0.Text)
            {
                radioButtonCompensazione0.PerformClick();
                return;
            }
            else if (dato.stringa == radioButtonCompensazione1.Text)
            {
                radioButtonCompensazione1.PerformClick();
                return;
            }
            else if (dato.stringa == radioButtonCompensazione2.Text)
            {
                radioButtonCompensazione2.PerformClick();
                return;
            }
            else if (dato.stringa == radioButtonCompensazione3.Text)
            {
                radioButtonCompensazione3.PerformClick();
                return;
            }
            else if (dato.stringa == radioButtonCompensazione4.Text)
            {
                radioButtonCompensazione4.PerformClick();
                return;
            }
            else if (dato.stringa == radioButtonCompensazione5.Text)
            {
                radioButtonCompensazione5.PerformClick();
                return;
            }

        }

        /// <summary>
        /// Cancelling keeps focus in the box and suppresses Validated, so text that does not parse
        /// as a double under the current culture is never written.
        /// </summary>
        private void textBoxIncrementoMin_Validating(object sender, CancelEventArgs e)
        {
            double valore;
            if (!double.TryParse( textBoxIncrementoMin.Text, out valore))
            {
                e.Cancel = true;
            }
        }

        private void textBoxIncrementoMin_Validated(object sender, EventArgs e)
        {
            dato.tipo = 25514;
            // Parses straight into the shared dato's reale field; Validating has already accepted
            // this text.
            double.TryParse(textBoxIncrementoMin.Text, out dato.reale );
            _datiDictParCalc.setDato(dato);
        }

        private void textBoxNumeroIterazioni_Validating(object sender, CancelEventArgs e)
        {
            int valore;
            // Only whole numbers in Int32 range pass, so "3.5" or an overflowing value cancels.
            if (!int.TryParse(textBoxNumeroIterazioni.Text, out valore))
            {
                e.Cancel = true;
            }
        }

        private void textBoxNumeroIterazioni_Validated(object sender, EventArgs e)
        {
            dato.tipo = 25513;
            // Same pattern as the increment: intero is filled in place, then written under 25513.
            int.TryParse(textBoxNumeroIterazioni.Text, out dato.intero);
            _datiDictParCalc.setDato(dato);
        }
    }
}
