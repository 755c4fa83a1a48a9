/*
 * Builds a Chicago hyetograph as a cumulative depth curve sampled at each step up to Theta, with
 * its peak at K·Theta. It then differences the curve into intensities and fills interval depths
 * through calcIntervalRain, appending to the lists without clearing them.
 */
using System;

namespace OOhy
{
    class IetoChicago: Ieto
    {
        private double k = 0.4;
        public double K { get => k; set => k = value; }

        /// <summary>
        /// Calcola lo ietogramma con metodo di Chicago e la pioggia netta.
        /// </summary>
        public void calculateIeto()
        {
            double aa = 0;
            double ietVal = 0;
            double t_r = k * Theta;
            int tot = (int)Math.Ceiling(Theta / DeltaT);
            for (int i = 1; i <= tot; i++)
            {
                // Both branches give k·A·(t_r/k)^N at t = t_r, so the curve is continuous, and at
                // t = Theta the second gives A·Theta^N. Ceiling adds a last step past Theta when
                // Theta is not a multiple of DeltaT.
                if ((i * DeltaT) <= t_r)
                {
                    aa = k * A *(Math.Pow((t_r / k), N) - Math.Pow(((t_r - i * DeltaT) / k), N));

                }
                else
                {
                    aa = A * (k * Math.Pow(t_r / k, N) + (1 - k) * (Math.Pow((i * DeltaT - t_r) / (1 - k), N)));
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
