/*
 * Holds a section described by ten text values on top of those inherited from datiSez: one
 * breadth, two groove values, three elevations, two slants and two margins. Each value has a Label
 * property that passes its own key to TrMsg on every read, so the shown text follows the
 * dictionary while the stored values never change on their own. No value is parsed, checked or
 * derived from another here.
 */
using Quatania.CDTranslatorMgd;

namespace VerificheMotoUniforme
{
    public class datiGol : datiSez
    {
        /// <summary>
        /// Separate from the private dictionary field in datiSez; both are obtained when an
        /// instance is created.
        /// </summary>
        IDizionarioMgd dizionario = IDizionarioFactoryMgd.getFactory().getDizionario("Elrario.CDVsMu.IdiomaDizionarioMgd");
        /// <summary>
        /// Backing fields follow the short letter names of the labels: b for Breadth, g1 and g2 for
        /// Groove1 and Groove2, h, h1 and h2 for the three Elevation properties, m1 and m2 for the
        /// Slant pair, mg1 and mg2 for the Margin pair.
        /// </summary>
        private string b;
        private string g1;
        private string g2;
        private string h;
        private string h1;
        private string h2;
        private string m1;
        private string m2;
        private string mg1;
        private string mg2;
        public string LabelTitolo
        {
            get 
            {
                return dizionario.TrMsg("tuboAGola");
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
                return dizionario.TrMsg("bGol");
            }
        }
        public string Groove1
        {
            get
            {
                return g1;
            }
            set
            {
                g1 = value;
            }
        }
        public string LabelG1
        {
            get
            {
                return dizionario.TrMsg("g1Gol");
            }
        }
        public string Groove2
        {
            get
            {
                return g2;
            }
            set
            {
                g2 = value;
            }
        }
        public string LabelG2
        {
            get
            {
                return dizionario.TrMsg("g2Gol");
            }
        }
        /// <summary>
        /// Elevation, Elevation1 and Elevation2 are three independent values; setting one leaves
        /// the others untouched, so any relation between them must be kept by the caller.
        /// </summary>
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
                return dizionario.TrMsg("hGol");
            }
        }
        public string Elevation1
        {
            get
            {
                return h1;
            }
            set
            {
                h1 = value;
            }
        }
        public string LabelH1
        {
            get
            {
                return dizionario.TrMsg("h1Gol");
            }
        }
        public string Elevation2
        {
            get
            {
                return h2;
            }
            set
            {
                h2 = value;
            }
        }
        public string LabelH2
        {
            get
            {
                return dizionario.TrMsg("h2Gol");
            }
        }
        /// <summary>
        /// The numbered pairs are stored separately, so the two slants or the two margins may
        /// differ; the Label keys carry the same 1 or 2 suffix.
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
                return dizionario.TrMsg("m1Gol");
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
                return dizionario.TrMsg("m2Gol");
            }
        }
        /// <summary>
        /// Null until set, like every value in this class.
        /// </summary>
        public string Margin1
        {
            get
            {
                return mg1;
            }
            set
            {
                mg1 = value;
            }
        }
        public string LabelMg1
        {
            get
            {
                return dizionario.TrMsg("mg1Gol");
            }
        }
        public string Margin2
        {
            get
            {
                return mg2;
            }
            set
            {
                mg2 = value;
            }
        }
        public string LabelMg2
        {
            get
            {
                return dizionario.TrMsg("mg2Gol");
            }
        }
    }
}
