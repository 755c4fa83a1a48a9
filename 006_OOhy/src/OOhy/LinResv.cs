/*
 * Builds the linear-reservoir S-curve g = 1 − exp(−t/K) at each multiple of the step, stopping
 * within globalVar.toll of 1 or when g stops rising, and differences it into the UH that AffDef
 * convolves.
 */
using System;

namespace OOhy
{
    class LinResv : AD_Model
    {
        private double kLinResv;
        public double KLinResv { get => kLinResv; set => kLinResv = value; }

        /// <summary>
        /// Applica il modello del serbatoio lineare.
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
                // Closed form with no numerical integration. Example: K 600 s with DeltaT 10 gives
                // g 0.632, 0.865, 0.950.
                value = 1 - Math.Exp(-i * dt / kLinResv);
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
    }
}
