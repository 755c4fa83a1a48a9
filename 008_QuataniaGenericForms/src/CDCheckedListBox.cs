using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using Quatania.GenericDatoMgd;
using System.Drawing;

namespace Quatania.GenericForms
{
	/// <summary>
	/// controllo check list for dato bit
	/// </summary>
    class CDCheckedListBox : CheckedListBox
    {
        #region Costruttori
        /// <summary>
        /// Inizializzazione con caricamento della tabella di confronto
        /// </summary>
        public CDCheckedListBox()
        {
            // One click toggles an item without first having to select it.
            this.CheckOnClick = true;
        }
        #endregion
        #region Attributi privati e relative proprietà pubbliche
        /// <summary>
        /// Set while items are being added, so checks made during loading are not counted into the
        /// value a second time.
        /// </summary>
        private bool addingItems;
        private List<Bits> campoDiBits = new List<Bits>();
		private int cdCheckListBoxValue;
        /// <summary>
        /// proprietà di accesso all'attributo cdCheckListBoxValue
        /// </summary>
		public int CDCheckListBoxValue
		{
		    get => cdCheckListBoxValue;

		    set
		    {
		        cdCheckListBoxValue = value;
		    }
		}
        #endregion
        #region Gestori eventi
        /// <summary>
        /// Evento itemCheck da checkedlistctrl
        /// </summary>
        /// <param name="ice">Argomenti</param>
        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            if (!addingItems)
            {
                // Each item is one flag, so checking adds its bit and unchecking subtracts it. For
                // example, value 5 with bit 2 checked becomes 7, and unchecking brings it back to
                // 5.
                if (ice.NewValue == CheckState.Checked)
                {
                    // Modifico il bit
                    cdCheckListBoxValue += campoDiBits[ice.Index].Bit;
                }
                else
                {
                    cdCheckListBoxValue -= campoDiBits[ice.Index].Bit;
                }
            }
        }
        #endregion
        #region Metodi pubblici
        /// <summary>
        /// metodo pubblico di set di una checklist
        /// </summary>
        /// <param name="record">record di riferimento (per la tipologia del dato)</param>
        /// <param name="colonna">colonna per il dato inserito</param>
        /// <returns></returns>
        public bool setBits(IDatiRecord record, DatoMgd colonna)
        {
            //verifichiamo il record
            if (record == null)
            {
                // A null record yields false, and the caller then shows no dialog.
                return false;
            }
            // dichiariamo
            int i;
            ArrayList listatype = new ArrayList();
            DatoMgd dato = new DatoMgd();
            // Elenco dei bit da visualizzare
            record.getDato(colonna.intero, dato); ;
            // Filtro dei soli dati di tipo bit
            if ((dato.cdBase & CDBaseConst.Bit) == CDBaseConst.Bit)
            {
                campoDiBits.Clear();
                // Only fields flagged Bit whose object implements IBitDato supply a flag list.
                // Each entry carries a bit value in intero and a label in stringa.
                if (dato.cdObj is IBitDato)
                {
                    (dato.cdObj as IBitDato).getListaBit(listatype);
                    for (i = 0; i < listatype.Count; i++)
                    {
                        Bits bit = new Bits((listatype[i] as DatoMgd).intero,
                           (listatype[i] as DatoMgd).stringa);
                        campoDiBits.Add(bit);
                    }
                }
                Items.Clear();
                // da aggiungere
                addingItems = true;
                foreach (Bits bitz in campoDiBits)
                {
                    // Se il bit è nel valore allora lo simula come on (Vero)
                    if ((cdCheckListBoxValue & bitz.Bit) == bitz.Bit)
                    {
                        Items.Add(bitz.Str, true);
                    }
                    else
                    {
                        Items.Add(bitz.Str, false);
                    }
                }
                addingItems = false;
                this.Height = 0;
                for (int x = 0; x < Items.Count; ++x)
                {
                    Rectangle rect = this.GetItemRectangle(x);
                    if (rect.Width > this.Width)
                        this.Width = rect.Width;
                    this.Height += rect.Height;
                }
                // The final size follows PreferredSize.
                this.Width = PreferredSize.Width;
                this.Height = PreferredSize.Height;
                // An empty flag list returns false, so no dialog opens.
                if (Items.Count > 0)
                {
                    return true;
                }
            }
            // altrimenti
            return false;

        }
        #endregion
    }

    /// <summary>
    /// Pairs one flag value with the label shown for it.
    /// </summary>
    class Bits
    {
	    private int bit;
	    private string str;
        /// <summary>
        /// Costruttore di un ente di bits
        /// </summary>
        /// <param name="_bit"></param>
        /// <param name="_str"></param>
        public Bits(int _bit, string _str)
        {
            bit = _bit;
            str = _str;
        }
        /// <summary>
        /// proprietà di accesso all'attributo bit
        /// </summary>
		public int Bit
		{
		    get => bit;

		    set
		    {
		        bit = value;
		    }
		}
        /// <summary>
        /// proprietà di accesso all'attributo str
        /// </summary>
		public string Str
		{
		    get => str;

		    set
		    {
		        str = value;
		    }
		}
    }
}
