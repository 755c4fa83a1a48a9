/*
 * Holds a rectangular section: Breadth and Elevation are stored as unparsed text on top of the
 * values from datiSez, each paired with a Label property translated on every read.
 */
using Quatania.CDTranslatorMgd;

namespace VerificheMotoUniforme
{
    public class datiRett : datiSez
    {
        IDizionarioMgd dizionario = IDizionarioFactoryMgd.getFactory().getDizionario("Elrario.CDVsMu.IdiomaDizionarioMgd");
        private string b;
        private string h;
        public string LabelTitolo
        {
            get 
            {
                return dizionario.TrMsg("rettangolare");
            }
        }
        /// <summary>
        /// Any string is accepted, empty or null included; conversion to a number and any check on
        /// sign are left to whoever reads it.
        /// </summary>
        public string Breadth
        {
            get
            {
                return b;
            }
            set
            {
                b = value;
            }
        }
        public string LabelB
        {
            get
            {
                return dizionario.TrMsg("base");
            }
        }
        public string Elevation
        {
            get
            {
                return h;
            }
            set
            {
                h = value;
            }
        }
        public string LabelH
        {
            get
            {
                return dizionario.TrMsg("altezza");
            }
        }
    }
}
