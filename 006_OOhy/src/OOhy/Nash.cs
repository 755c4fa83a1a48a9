/*
 * Builds the Nash cascade's S-curve by numerically integrating the kernel
 * (t/K)^(n−1)·e^(−t/K)/(Γ(n)·K) up to each multiple of the step, then differences it into the UH
 * that AffDef convolves. gamma supplies the Γ(n) factor once per call, and gFunc and UH are
 * appended to, not cleared.
 */
using System;

namespace OOhy
{
    class Nash: AD_Model
    {
        private double nNash;
        private double kNash;
        public double NNash { get => nNash; set => nNash = value; }
        public double KNash { get => kNash; set => kNash = value; }

        /// <summary>
        /// Applica il modello di Nash e determina l'IUH.
        /// </summary>
        public void determineIuh()
        {
            double dt = DeltaT * 60;
            double gn = gamma(nNash);
            double value = 0;
            int i = 0;
            gFunc.Add(0);
            do
            {
                i++;
                // Trapezoidal scheme with 50·i sub-steps of width dt/50: half the end value plus
                // the interior points, times subdt. The point at s = 0 is not added.
                Int64 numIterations = globalVar.g_iterations * i;
                double subdt = (i * dt) / numIterations ;
                value = Math.Pow(i * dt / kNash, nNash - 1) * Math.Exp(-i * dt / kNash);
                value = value / (gn * kNash);
                value = value / 2;
                double s = 0;
                for (Int64 j = 0; j < (numIterations - 1); j++)
                {
                    s = s + subdt;
                    value = value + Math.Pow((s / kNash), nNash - 1) * Math.Exp(-s / kNash) / (gn * kNash);
                }
                value = value * subdt;
                if (value < 1)
                {
                    gFunc.Add(value);
                }
            } while ((value < (1 - globalVar.toll)) && (gFunc[i - 1] <= gFunc[i]));
            UH.Add(0);
            for (int j = 0; j < gFunc.Count; j++)
            {
                if (j != (gFunc.Count - 1))
                {
                    double value1 = (gFunc[j + 1] - gFunc[j]) / (60 * DeltaT);
                    UH.Add(value1);
                }
            }
        }


        private double gamma(double nnash)
        {
            double num, den, gam;
            int i;
            // Splits n into its integer part m and fraction f. gam starts as a polynomial in f, or
            // 1 when f is 0, and is multiplied by f + i for i from 1 to m − 1, since den is m −
            // 0.9. It is then divided by n when n < 1. Example: n 3 gives 1·1·2 = 2, and n 4 gives
            // 6.
            int intpart = (int)Math.Floor(nnash);
            num = nnash - intpart;
            gam = 1.0;
            if (num != 0.0)
            {
                gam = gam - 0.57710166 * num + 0.98585399 * num * num - 0.87642182 * Math.Pow(num, 3.0) +
                    0.8328212 * Math.Pow(num, 4.0) - 0.5684729 * Math.Pow(num, 5.0) + 0.25482049 * Math.Pow(num, 6.0) -
                    0.0514993 * Math.Pow(num, 7.0);
            }
            den = nnash - num - .9;
            for (i = 1; i <= den; i++)
            {
                gam = gam * (num + i);
            }
            if (nnash < 1)
            {
                gam = gam / nnash;
            }
            return gam;
        }

    }
}
