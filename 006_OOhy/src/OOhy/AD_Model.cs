/*
 * Shared state of the runoff models: the time step, a model-type code, and the gFunc and UH lists
 * that subclasses fill; globalVar holds their stopping tolerance and sub-step count.
 */
using System;
using System.Collections.Generic;

namespace OOhy
{
    public struct globalVar
    {
        public static double toll = 0.00001;
        public static Int64 g_iterations = 50;
    }

    class AD_Model
    {
        private double deltaT;
        private int tipoADmodel;
        public List<double> gFunc = new List<double>();
        public List<double> UH = new List<double>();
        public int TipoADmodel { get => tipoADmodel; set => tipoADmodel = value; }
        public double DeltaT { get => deltaT; set => deltaT = value; }
    }
}
