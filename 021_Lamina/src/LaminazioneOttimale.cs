using ZedGraph;

namespace Lamina
{
    /// <summary>
    /// Dati comuni ai tre metodi di dimensionamento dell'invaso (invaso, cinematico, sole piogge):
    /// pioggia h = A·θ^N, coefficiente di afflusso Fi, superficie, portata massima in uscita Qumax
    /// e i risultati.
    /// </summary>
    public class LaminazioneOttimale
    {
        public double Superficie { get; set; }
        public double Fi { get; set; }
        public double A { get; set; }
        public double N { get; set; }
        public double Qumax { get; set; }
        public double Qc { get; set; }
        public double Qw { get; set; }
        public double M { get; set; }
        public double Thetaw { get; set; }
        public double W0 { get; set; }
        public PointPairList IdrogrammaCritico { get; set; } = new PointPairList();
        public PointPairList IdrogrammaLaminato { get; set; } = new PointPairList();
        public Settings Impostazioni { get; set; } = new Settings();
        public bool IsCalculated { get; set; }
    }
}
