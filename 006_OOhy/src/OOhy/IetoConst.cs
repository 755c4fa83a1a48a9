/*
 * Builds a constant hyetograph: intensity A·Theta^(N−1) over Theta/DeltaT whole steps (Theta 65
 * with DeltaT 10 gives 6), with cumulative depth rising linearly, then interval depths.
 */
using System;

namespace OOhy
{
    class IetoConst: Ieto
    {
        /// <summary>
        /// Calcola lo ietogramma costante e la pioggia netta.
        /// </summary>
        public void calculateIeto()
        {
            double aa = A * Math.Pow(Theta, N - 1);
            double val = 0;
            int tot = (int)(Theta / DeltaT);
            for (int i = 0; i < tot; i++)
            {
                val = aa * (i + 1) * DeltaT;
                rainValues.Add(val);
                ietoValues.Add(aa);
            }
            calcIntervalRain();
        }
    }
}
