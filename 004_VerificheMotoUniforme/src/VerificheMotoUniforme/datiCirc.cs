/*
 * Holds a circular section: datiSez supplies the shared values and labels, and this class adds a
 * diameter kept as unparsed text, with its translated label.
 */
using Quatania.CDTranslatorMgd;

namespace VerificheMotoUniforme
{
    public class datiCirc : datiSez
    {
        IDizionarioMgd dizionario = IDizionarioFactoryMgd.getFactory().getDizionario("Elrario.CDVsMu.IdiomaDizionarioMgd");
        private string d;
        public string LabelTitolo
        {
            get 
            {
                return dizionario.TrMsg("circolare");
            }
        }
        /// <summary>
        /// No conversion or range check happens here; the value is null until set.
        /// </summary>
        public string Diameter
        {
            get
            {
                return d;
            }
            set
            {
                d = value;
            }
        }
        public string LabelD
        {
            get
            {
                return dizionario.TrMsg("diametro");
            }
        }
    }
}
