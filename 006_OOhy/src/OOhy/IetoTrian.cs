/*
 * Builds a triangular hyetograph as a cumulative depth curve with its peak at K·Theta, sampled at
 * each step, then differences it into intensities and interval depths.
 */
using System;

namespace OOhy
{
    class IetoTrian: Ieto
    {
        private double k = 0.5;
        public double K { get => k; set => k = value; }

        /// <summary>
        /// Calcola lo ietogramma con metodo triangolare e la pioggia netta.
        /// </summary>
        public void calculateIeto()
        {
            double aa = 0;
            double ietVal = 0;
            double timeRise = k * Theta;
            int tot = (int)Math.Ceiling(Theta / DeltaT);
            for (int i = 1; i <= tot; i++)
            {
                // Both branches give A·Theta^N·k at t = K·Theta, and the second reaches A·Theta^N
                // at t = Theta. Example: A 30, N 0.5, Theta 1 and K 0.5 give 15 at the peak.
                if (i * DeltaT <= timeRise)
                {
                    aa = A * Math.Pow(Theta, N - 2) * Math.Pow(i * DeltaT, 2) / (k);
                }
                else
                {
                    aa = A * Math.Pow(Theta, N - 2) * (Math.Pow(Theta, 2) -
                        Math.Pow((Theta - i * DeltaT), 2) / (1 - k));
                }
                rainValues.Add(aa);
            }
            for (int i = 0; i < rainValues.Count; i++)
            {
                if (i == 0)
                {
                    ietVal = rainValues[i] / DeltaT;
                }
                else
                {
                    ietVal = (rainValues[i] - rainValues[i - 1]) / DeltaT;
                }
                ietoValues.Add(ietVal);
            }
            calcIntervalRain();
        }
    }
}
