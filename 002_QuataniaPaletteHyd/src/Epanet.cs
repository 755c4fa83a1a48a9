using System.ComponentModel;

namespace Quatania.PaletteHyd
{
    /// <summary>
    /// A node of an EPANET network as its drawing entity keeps it. Each property's tag is the
    /// PROPERTY_TAG of the same name in capitals.
    /// </summary>
    public abstract class EpanetNode
    {
        public enum PROPERTY_TAG { NONE, NOME, QUOTA, DOMANDA, PATTERN, LIVELLOINIZIALE, LIVELLOMINIMO, LIVELLOMASSIMO, DIAMETRO, CURVAVOLUME }

        [DisplayName("Nome")]
        public string Nome { get; set; } = "";
        [DisplayName("Quota [m]")]
        public double Quota { get; set; }
    }

    public class EpaJunc : EpanetNode
    {
        [DisplayName("Domanda [l/s]")]
        public double Domanda { get; set; }
        [DisplayName("Pattern")]
        public string Pattern { get; set; } = "";
    }

    public class EpaResv : EpanetNode
    {
        [DisplayName("Pattern")]
        public string Pattern { get; set; } = "";
    }

    public class EpaTank : EpanetNode
    {
        [DisplayName("Livello iniziale [m]")]
        public double LivelloIniziale { get; set; }
        [DisplayName("Livello minimo [m]")]
        public double LivelloMinimo { get; set; }
        [DisplayName("Livello massimo [m]")]
        public double LivelloMassimo { get; set; }
        [DisplayName("Diametro [m]")]
        public double Diametro { get; set; }
        [DisplayName("Curva volume")]
        public string CurvaVolume { get; set; } = "";
    }

    /// <summary>A link of an EPANET network as its drawing entity keeps it; tags as for the nodes.</summary>
    public abstract class EpanetLink
    {
        public enum PROPERTY_TAG { NONE, NOME, NODOINIZIALE, NODOFINALE, LUNGHEZZA, DIAMETRO, SCAB, MATERIALE, STATO, TIPO, SETTING, CURVA, VELOCITA }

        [DisplayName("Nome")]
        public string Nome { get; set; } = "";
        [DisplayName("Nodo iniziale"), ReadOnly(true)]
        public string NodoIniziale { get; set; } = "";
        [DisplayName("Nodo finale"), ReadOnly(true)]
        public string NodoFinale { get; set; } = "";
    }

    public class EpaPipe : EpanetLink
    {
        [DisplayName("Lunghezza [m]")]
        public double Lunghezza { get; set; }
        [DisplayName("Diametro [mm]")]
        public double Diametro { get; set; }
        [DisplayName("Scabrezza")]
        public double Scab { get; set; }
        [DisplayName("Materiale")]
        public string Materiale { get; set; } = "";
        [DisplayName("Stato")]
        public string Stato { get; set; } = "OPEN";
    }

    public class EpaValv : EpanetLink
    {
        [DisplayName("Diametro [mm]")]
        public double Diametro { get; set; }
        [DisplayName("Tipo")]
        public string Tipo { get; set; } = "PRV";
        [DisplayName("Setting")]
        public double Setting { get; set; }
    }

    public class EpaPump : EpanetLink
    {
        [DisplayName("Curva")]
        public string Curva { get; set; } = "";
        [DisplayName("Velocità relativa")]
        public double Velocita { get; set; } = 1;
    }
}
