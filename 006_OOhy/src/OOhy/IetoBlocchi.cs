using System;
using System.Collections.Generic;
using System.Linq;

namespace OOhy
{
    class IetoBlocchi : Ieto
    {

        public double K { get; set; } = 0.5;

        /// <summary>
        /// Calcola lo ietogramma con il metodo dei blocchi e la pioggia netta.
        /// </summary>
        public void calculateIeto()
        {
            double aa = 0;
            double ietVal = 0;
            int tot = (int)Math.Ceiling(Theta / DeltaT);
            
            List<double> tempRainInterval = new List<double>();

            // Cumulative depth a·d^n at each multiple of DeltaT.
            for (int i = 1; i <= tot; i++)
            {
                double d = i * DeltaT;
                aa = A * Math.Pow(d, N);
                rainValues.Add(aa);
            }

            // Intervals go to a scratch list. rainValues is rebuilt below from the reordered
            // blocks.
            calcIntervalRain(tempRainInterval); //utilizzo questo elenco perchè tanto verrà ricalcolato un nuovo
                                                //intervallo con i valori corretti.
            rainValues.Clear();


            //Popolo il vettore dei valori nel corretto ordine dell'intervallo
            int a = Math.Min((int)(tot * K), tot - 1); // Valore corretto del vettore risultato
            // One slot per interval.
            double[] result = new double[tot];
            // The first interval goes to slot (int)(tot·K), the last slot for K 1, and later
            // intervals alternate before and after it. Example: tot 5 with K 0.5 gives slots
            // [b3, b1, b0, b2, b4].
            result[a] = tempRainInterval.ElementAt(0);
            int n = 1;
            for (int i = 1; i < tempRainInterval.Count; i++)
            {
                if (a - n >= 0)
                {
                    result[a - n] = tempRainInterval.ElementAt(i);
                }
                if ((a + n) < result.Count())
                {
                    if (a - n >= 0)
                    {
                        result[a + n] = tempRainInterval.ElementAt(i = i + 1);
                    }
                    else
                    {
                        // Once no slot is left before the peak, the block is added to the slot
                        // after it.
                        result[a + n] += tempRainInterval.ElementAt(i);
                    }
                }
                n = n + 1;
            }

            foreach (double value in result)
            {
                rainValuesInterval.Add(value);
            }
            // rainValuesInterval is filled directly, not through calcIntervalRain.
            double sum = 0;
            for (int i = 0; i < rainValuesInterval.Count; i++)
            {
                sum = sum + rainValuesInterval[i];
                rainValues.Add(sum);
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
        }
    }
}
