/*
 * Builds an SCS-type unit hydrograph by stretching a dimensionless table of flow ratios over time
 * ratios to a peak time, then scaling it. determineUH rebuilds the table and clears UH on each
 * call, so its result does not pile up across calls.
 */
using System.Collections.Generic;
using System.Linq;

namespace OOhy
{
    class SCS : AD_Model
    {
        private double fp;
        private double lag;
        /// <summary>
        /// Keys are time over peak time and values are a ratio that peaks at 1 at key 1, ending at
        /// key 5 with 0.
        /// </summary>
        private Dictionary<double, double> DUH = new Dictionary<double, double>(); 
        public double Fp { get => fp; set => fp = value; }
        public double Lag { get => lag; set => lag = value; }
        
        /// <summary>
        /// Riporta ai valori iniziali i valori del DUH.
        /// </summary>
        public void ResetDUH()
        {
            // Dictionary.Add throws on a repeated key, so the table is cleared before being
            // rebuilt.
            DUH.Clear();
            DUH.Add(0, 0);
            DUH.Add(0.1, 0.03);
            DUH.Add(0.2, 0.1);
            DUH.Add(0.3, 0.19);
            DUH.Add(0.4, 0.31);
            DUH.Add(0.5, 0.47);
            DUH.Add(0.6, 0.660);
            DUH.Add(0.7, 0.82);
            DUH.Add(0.8, 0.93);
            DUH.Add(0.9, 0.99);
            DUH.Add(1, 1);
            DUH.Add(1.1, 0.99);
            DUH.Add(1.2, 0.93);
            DUH.Add(1.3, 0.86);
            DUH.Add(1.4, 0.78);
            DUH.Add(1.5, 0.68);
            DUH.Add(1.6, 0.56);
            DUH.Add(1.7, 0.46);
            DUH.Add(1.8, 0.39);
            DUH.Add(1.9, 0.33);
            DUH.Add(2, 0.28);
            DUH.Add(2.2, 0.207);
            DUH.Add(2.4, 0.147);
            DUH.Add(2.6, 0.107);
            DUH.Add(2.8, 0.077);
            DUH.Add(3, 0.055);
            DUH.Add(3.2, 0.040);
            DUH.Add(3.4, 0.029);
            DUH.Add(3.6, 0.021);
            DUH.Add(3.8, 0.015);
            DUH.Add(4, 0.011);
            DUH.Add(4.5, 0.005);
            DUH.Add(5, 0);


        }


        /// <summary>
        /// Determina l'idrogramma unitario del metodo SCS. 
        /// </summary>
        public void determineUH()
        {
            ResetDUH();
            // DLag in hours is half the step (DeltaT in minutes) plus lag. tp is DLag in seconds,
            // and PuScale shrinks as DLag grows.
            double DLag = DeltaT / 2 / 60 + lag;  // in ore
            double PuScale = fp * 1e-6 * 100 / (232 * DLag);

            UH.Clear();
            double dt = DeltaT * 60; //sec
            double tp = DLag * 3600; //sec
            double endValue = DUH.Keys.Last();

            // Each ordinate at t = i·dt is interpolated linearly between the table points around
            // t/tp. Sampling stops before the ratio reaches 5, and a closing 0 is added. Example:
            // dt 600 s with tp 3600 s gives ratio 0.1667, between 0.03 and 0.1, so 0.0767 times
            // PuScale.
            for (int i = 0; (i * dt / tp) < endValue; i++)
            {
                double key = i * dt / tp;
                KeyValuePair<double, double> aPre = DUH.LastOrDefault(x => x.Key <= key);
                KeyValuePair<double, double> aSub = DUH.FirstOrDefault(x => x.Key > aPre.Key);
                double value = aPre.Value + (key - aPre.Key) * (aSub.Value - aPre.Value) / (aSub.Key - aPre.Key);
                UH.Add(value * PuScale);
            }
            UH.Add(0);
        }
    }
}
