/*
 * Holds a section whose only extra input is Factor, kept as unparsed text beside the values
 * inherited from datiSez, with a title and a label translated on each read.
 */
using Quatania.CDTranslatorMgd;

namespace VerificheMotoUniforme
{
    public class datiFC : datiSez
    {
        IDizionarioMgd dizionario = IDizionarioFactoryMgd.getFactory().getDizionario("Elrario.CDVsMu.IdiomaDizionarioMgd");
        private string d;
        public string LabelTitolo
        {
            get 
            {
                return dizionario.TrMsg("ferrocemento");
            }
        }
        /// <summary>
        /// Backed by the field d; no conversion or range check happens here.
        /// </summary>
        public string Factor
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
                return dizionario.TrMsg("portataPerditaCarico");
            }
        }
    }
}
