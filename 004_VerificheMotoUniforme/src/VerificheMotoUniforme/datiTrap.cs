/*
 * Holds a section given by a breadth, an elevation and two slants, all stored as unparsed text
 * beside the values inherited from datiSez. Each has a Label property translated on every read.
 */
using Quatania.CDTranslatorMgd;

namespace VerificheMotoUniforme
{
    public class datiTrap : datiSez
    {
        IDizionarioMgd dizionario = IDizionarioFactoryMgd.getFactory().getDizionario("Elrario.CDVsMu.IdiomaDizionarioMgd");
        /// <summary>
        /// b backs Breadth, h backs Elevation, and m1 and m2 back Slant1 and Slant2.
        /// </summary>
        private string b;
        private string h;
        private string m1;
        private string m2;
        public string LabelTitolo
        {
            get 
            {
                return dizionario.TrMsg("trapezio");
            }
        }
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
                // These keys end in Trap, unlike the datiGol keys, so the two shapes can show
                // different text for properties with the same name.
                return dizionario.TrMsg("bTrap");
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
                return dizionario.TrMsg("hTrap");
            }
        }
        /// <summary>
        /// The two slants are independent, so equal slants need both set to the same text; nothing
        /// here copies one to the other.
        /// </summary>
        public string Slant1
        {
            get
            {
                return m1;
            }
            set
            {
                m1 = value;
            }
        }
        public string LabelM1
        {
            get
            {
                return dizionario.TrMsg("m1Trap");
            }
        }
        public string Slant2
        {
            get
            {
                return m2;
            }
            set
            {
                m2 = value;
            }
        }
        public string LabelM2
        {
            get
            {
                return dizionario.TrMsg("m2Trap");
            }
        }
    }
}
