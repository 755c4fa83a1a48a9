/*
 * Base rain data for the hyetograph classes: gross lists that their calculateIeto methods fill,
 * and net lists derived from them through a RainLosses object. calcIntervalRain turns cumulative
 * depths into interval depths, and calcNetRain needs rainValues and rainValuesInterval filled
 * beforehand. AffDef's convolution reads rainVolumes_net when it holds values and rainVolumes
 * otherwise.
 */
using System.Collections.Generic;

namespace OOhy
{
    class Ieto
    {
        private double deltaT;
        private int tipo;
        public RainLosses losses;
        public List<double> rainValuesInterval = new List<double>();  // final rain Values
        public List<double> rainValues = new List<double>();  // final rain Values  accumulated
        public List<double> ietoValues = new List<double>();  // ieto rain Values
        public List<double> rainVolumes = new List<double>(); // Rain volumes

        /// <summary>
        /// The _net lists stay empty until calcNetRain fills them, and stay empty for any loss type
        /// other than 0 or 1.
        /// </summary>
        public List<double> rainValuesInterval_net = new List<double>();  // final rain Values
        public List<double> rainValues_net = new List<double>();  // final rain Values accumulated
        public List<double> ietoValues_net = new List<double>();  // ieto rain Values
        public List<double> rainVolumes_net = new List<double>(); // Rain volumes

        private double a;
        private double n;
        private double theta;
        public double DeltaT { get => deltaT; set => deltaT = value; }
        public int Tipo { get => tipo; set => tipo = value; }
        public double A { get => a; set => a = value; }
        public double N { get => n; set => n = value; }
        public double Theta { get => theta; set => theta = value; }

        /// <summary>
        /// Calcola la precipitazione di intervallo.
        /// </summary>
        /// <param name="riPass">Lista di pioggia in intervallo.</param>
        public void calcIntervalRain(List<double> riPass = null)
        {
            // Appends the rise between successive cumulative depths, taking the first one as is.
            // Example: [2, 5, 6] gives [2, 3, 1]. When riPass is given, the values go there and
            // rainValuesInterval is left untouched.
            for (int i = 0; i < rainValues.Count; i++)
            {
                double aa;
                if (i == 0)
                {
                    aa = rainValues[i];
                }
                else
                {
                    aa = rainValues[i] - rainValues[i - 1];
                }
                if (riPass == null)
                {
                    rainValuesInterval.Add(aa);
                }
                else
                {
                    riPass.Add(aa);
                }
            }
        }

        /// <summary>
        /// Calcola la precipitazione netta.
        /// </summary>
        public void calcNetRain()
        {
            // losses must be set. Type 0 multiplies every gross value by Fi, so Fi is the fraction
            // of rain kept: Fi 0.6 turns 10 mm into 6 mm.
            if (losses.TipoLoss == 0)  // fi index
            {
                for (int i = 0; i < rainValuesInterval.Count; i++)
                {
                    double aa = rainValuesInterval[i];
                    aa = aa * losses.Fi;
                    rainValuesInterval_net.Add(aa);
                }
                for (int i = 0; i < rainValues.Count; i++)
                {
                    double aa = rainValues[i];
                    aa = aa * losses.Fi;
                    rainValues_net.Add(aa);
                }
                for (int i = 0; i < ietoValues.Count; i++)
                {
                    double aa = ietoValues[i];
                    aa = aa * losses.Fi;
                    ietoValues_net.Add(aa);
                }
            }
            else if (losses.TipoLoss == 1) // CN
            {

                //// calcola P netto cumulata
                for (int i = 0; i < rainValues.Count; i++)
                {
                    // Cumulative net depth comes from the CN formula at each step; the first step
                    // is forced to 0.
                    double pn = rainValues[i];
                    double pnet = losses.calcCNpnet(pn);
                    if (i == 0)
                    {
                        pnet = 0;
                    }
                    rainValues_net.Add(pnet);
                }

                // Interval net depth is the rise in cumulative net depth, set to 0 when negative
                // or above the gross interval, then divided by the step for intensity. Example:
                // net 0, 1.5, 4 with gross intervals 5, 5, 2 gives 0, 1.5, 0. rainValuesInterval
                // must be at least as long as rainValues.
                for (int i = 0; i < rainValues_net.Count; i++)
                {
                    if (i == 0)
                    {
                        double pnet = rainValues_net[i];
                        if (pnet < 0)
                        {
                            pnet = 0;
                        }
                        if (pnet > rainValuesInterval[i])
                        {
                            pnet = 0;
                        }
                        rainValuesInterval_net.Add(pnet);
                        ietoValues_net.Add(pnet / deltaT);
                    }
                    else
                    {
                        double pnet = rainValues_net[i] - rainValues_net[i - 1];
                        if (pnet < 0)
                        {
                            pnet = 0;
                        }
                        if (pnet > rainValuesInterval[i])
                        {
                            pnet = 0;
                        }
                        rainValuesInterval_net.Add(pnet);
                        ietoValues_net.Add(pnet / DeltaT);
                    }
                }
            }
        }
    }
}
