/*
 * Holds a section with one extra input, Dimension, kept as text beside the values from datiSez;
 * callers reach its title under the name LabeTitolo.
 */
using Quatania.CDTranslatorMgd;

namespace VerificheMotoUniforme
{
    public class datiOnorm : datiSez
    {
        IDizionarioMgd dizionario = IDizionarioFactoryMgd.getFactory().getDizionario("Elrario.CDVsMu.IdiomaDizionarioMgd");
        private string d;
        public string LabeTitolo
        {
            get 
            {
                return dizionario.TrMsg("altoreg");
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
                // Same key as LabelD in datiFC, so both show the same text.
                return dizionario.TrMsg("portataPerditaCarico");
            }
        }
    }
}
