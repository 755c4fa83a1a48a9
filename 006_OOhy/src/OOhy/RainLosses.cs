using System;

namespace OOhy
{
    class RainLosses
    {
        private double fi;
        private double cN;
        public int TipoLoss { get => tipoLoss; set => tipoLoss = value; }
        public double Fi { get => fi; set => fi = value; }
        public double CN { get => cN; set => cN = value; }

        /// <summary>
        /// The default 2 matches no branch of calcNetRain, so no net rain is computed until this is
        /// set.
        /// </summary>
        private int tipoLoss = 2;   //0-fi infiltration, 1-CN method

        /// <summary>
        /// Calcola la precipitazione netta con il metodo del CN.
        /// </summary>
        /// <param name="p">Valore della precipitazione in mm.</param>
        /// <returns>Il valore della precipitazione netta in mm.</returns>
        public double calcCNpnet(double p)
        {
            // SCS curve number: S in mm, Ia = 0.2·S. Example: CN 80 with p 50 gives S 63.5, Ia
            // 12.7, pn ≈ 13.8.
            double s = 25400 / (double)cN - 254;
            double ia = 0.2 * s;
            double pn = (Math.Pow(p - ia, 2)) / (p - ia + s);
            if(pn > p || p < ia)
            {
                pn = 0;
            }
            return pn;
        }
    }
}
