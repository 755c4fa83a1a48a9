/*
 * Holds a section with one extra input, Dimension, kept as unparsed text next to the values from
 * datiSez, plus a title and a label translated on each read.
 */
using Quatania.CDTranslatorMgd;

namespace VerificheMotoUniforme
{
    public class datiOmod : datiSez
    {
        IDizionarioMgd dizionario = IDizionarioFactoryMgd.getFactory().getDizionario("Elrario.CDVsMu.IdiomaDizionarioMgd");
        private string d;
        public string LabelTitolo
        {
            get 
            {
                return dizionario.TrMsg("altomod");
            }
        }
        public string Dimension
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
                // Uses a key of its own, distinct from the key datiOnorm uses for its LabelD.
                return dizionario.TrMsg("portataPerditaCarico2");
            }
        }
    }
}
