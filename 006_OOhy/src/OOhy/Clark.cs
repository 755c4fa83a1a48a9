/*
 * Builds the Clark model's S-curve gFunc by numerically integrating its kernel up to each multiple
 * of the time step, then turns successive differences into the UH that AffDef convolves. DeltaT is
 * in minutes, and TcClark and KClark are in seconds; gFunc and UH are appended to, not cleared.
 */
using System;

namespace OOhy
{
    class Clark : AD_Model
    {
        private int tipo;
        private double tcClark;
        private double kClark;
        public int Tipo { get => tipo; set => tipo = value; }
        public double TcClark { get => tcClark; set => tcClark = value; }
        public double KClark { get => kClark; set => kClark = value; }

        /// <summary>
        /// Applica il modello di Clark e determina l'IUH.
        /// </summary>
        public void determineIuh()
        {
            double dt = DeltaT * 60;
            double value = 0;
            int i = 0;
            gFunc.Add(0);
            do
            {
                i++;
                // Trapezoidal rule over [0, i·dt] with 50·i sub-steps of width dt/50: half the end
                // value plus the interior points, times subdt. The start point is left out because
                // the kernel is 0 there.
                Int64 numIterations = globalVar.g_iterations * i;
                double subdt = (i * dt) / numIterations;
                if (i*dt <= tcClark)
                {
                    value = 1 / tcClark * (1 - Math.Exp(-i * dt / kClark));
                }
                else
                {
                    value = 1 / tcClark * Math.Exp(-i * dt / kClark) * (Math.Exp(tcClark / kClark) - 1);
                }
                value = value / 2;
                double s = 0;
                for (Int64 j = 0; j < (numIterations - 1); j++)
                {
                    s = s + subdt;
                    if (s <= tcClark)
                    {
                        value = value + 1 / tcClark * (1 - Math.Exp(-s / kClark));
                    }
                    else
                    {
                        value = value + 1 / tcClark * Math.Exp(-s / kClark) * (Math.Exp(tcClark / kClark) - 1);
                    }
                }
                value = value * subdt;
                // Values of 1 or more are not stored. The loop then ends on its first test, and
                // short-circuiting keeps the missing gFunc[i] from being read. It also stops once
                // g stops rising.
                if (value < 1)
                {
                    gFunc.Add(value);
                }
            } while ((value < (1 - globalVar.toll)) && (gFunc[i - 1] <= gFunc[i]));
            // UH opens with 0, then holds each rise of g divided by the step in seconds. Example:
            // g 0, 0.3, 0.7 with DeltaT 10 gives UH 0, 0.0005, 0.000667.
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
    }
}
