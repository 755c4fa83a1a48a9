/*
 * Base of every section type shown: it stores a name, a description and ten further values as
 * strings, and pairs each with a Label property that asks the dictionary for text on every read.
 * Subclasses add their own values and titles but reach these fields only through the public
 * properties. Nothing is parsed, validated or computed here, so all values stay null until a
 * caller sets them.
 */
using Quatania.CDTranslatorMgd;

namespace VerificheMotoUniforme
{
    public class datiSez
    {
        /// <summary>
        /// Private, so subclasses cannot use it and each declares its own; creating a subclass
        /// instance therefore calls the factory twice, once for each declaring class.
        /// </summary>
        IDizionarioMgd dizionario = IDizionarioFactoryMgd.getFactory().getDizionario("Elrario.CDVsMu.IdiomaDizionarioMgd");
        private string nome;
        private string descrizione;
        /// <summary>
        /// Some fields are reached through a property named differently from the field: ks through
        /// ShearFactor, qes through Flow, yqes through Width, vqes through Depth and qmax through
        /// MaxFlow. In each case the Label property named after the field holds its text.
        /// </summary>
        private string ks;
        private string pend;
        private string qes;
        private string yes;
        private string yqes;
        private string vqes;
        private string qyes;
        private string vyes;
        private string qmax;
        private string vmax;
        public string LabelTitolo1
        {
            get 
            {
                return dizionario.TrMsg("solareInfo");
            }
        }
        /// <summary>
        /// LabelTitolo1 and LabelTitolo2 are headings only; no stored value goes with them.
        /// </summary>
        public string LabelTitolo2
        {
            get
            {
                return dizionario.TrMsg("solareCalcol");
            }
        }
        public string Nome 
        {
            get 
            {
                return nome;
            }
            set 
            {
                nome = value;
            }
        }
        public string LabelNome
        {
            get
            {
                return dizionario.TrMsg("nomeCondotto");
            }
        }
        public string Descrizione 
        {
            get
            {
                return descrizione;
            }
            set
            {
                descrizione = value;
            }
        }
        public string LabelDescrizione
        {
            get
            {
                return dizionario.TrMsg("descrizioneCondotto");
            }
        }
        /// <summary>
        /// Setters accept any string, empty or null included; parsing and range checks belong to
        /// the code that reads the values.
        /// </summary>
        public string ShearFactor 
        {
            get
            {
                return ks;
            }
            set
            {
                ks = value;
            }
        }
        public string LabelKs
        {
            get
            {
                return dizionario.TrMsg("coeffScabrezz");
            }
        }
        public string Pend 
        {
            get
            {
                return pend;
            }
            set
            {
                pend = value;
            }
        }
        public string LabelPend
        {
            get
            {
                return dizionario.TrMsg("pendSponda");
            }
        }
        public string Flow 
        {
            get
            {
                return qes;
            }
            set
            {
                qes = value;
            }
        }
        public string LabelQes
        {
            get
            {
                return dizionario.TrMsg("portVeicolab");
            }
        }
        public string Yes 
        {
            get
            {
                return yes;
            }
            set
            {
                yes = value;
            }
        }
        public string LabelYes
        {
            get
            {
                return dizionario.TrMsg("profonditaU");
            }
        }
        /// <summary>
        /// Width holds yqes, so its matching text is LabelYQes, not a label named after Width.
        /// </summary>
        public string Width 
        {
            get
            {
                return yqes;
            }
            set
            {
                yqes = value;
            }
        }
        public string LabelYQes
        {
            get
            {
                return dizionario.TrMsg("profonditaCritica2");
            }
        }
        /// <summary>
        /// Depth holds vqes and pairs with LabelVQes in the same way.
        /// </summary>
        public string Depth 
        {
            get
            {
                return vqes;
            }
            set
            {
                vqes = value;
            }
        }
        public string LabelVQes
        {
            get
            {
                return dizionario.TrMsg("velocitaCritica");
            }
        }
        public string Qyes 
        {
            get
            {
                return qyes;
            }
            set
            {
                qyes = value;
            }
        }
        public string LabelQYes
        {
            get
            {
                return dizionario.TrMsg("portataCritica");
            }
        }
        public string Vyes 
        {
            get
            {
                return vyes;
            }
            set
            {
                vyes = value;
            }
        }
        public string LabelVYes
        {
            get
            {
                return dizionario.TrMsg("velocitaU");
            }
        }
        /// <summary>
        /// MaxFlow and Vmax are kept apart from Flow and Vyes; setting one pair leaves the other
        /// unchanged.
        /// </summary>
        public string MaxFlow 
        {
            get
            {
                return qmax;
            }
            set
            {
                qmax = value;
            }
        }
        public string LabelQmax
        {
            get
            {
                return dizionario.TrMsg("portataMax");
            }
        }
        public string Vmax 
        {
            get
            {
                return vmax;
            }
            set
            {
                vmax = value;
            }
        }
        public string LabelVmax
        {
            get
            {
                return dizionario.TrMsg("velocitaMax");
            }
        }
    }
}
