/*
 * Holds one catchment's flood hydrograph and the rain and runoff-model objects that produce it.
 * calculateHydrograph picks a model by ptrModel.TipoADmodel and has it build its unit hydrograph.
 * convolution then combines that with AD_Ieto's rain volumes into Qval, Qmax and a trapezoidal
 * volume. exeHydrograph is a second route: it writes the parameters to in.txt, runs hy.exe and
 * reads Qmax and Qval back from out.txt. Azzera zeroes the parameters and clears the lists of each
 * non-null member it handles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;

namespace OOhy
{
    /// <summary>
    /// Contiene informazioni sulla affluenza della piena.
    /// </summary>
    class AffDef
    {
        private double deltaT;
        private double sup;
        private double qmax;
        private double volume;
        public List<double> Qval = new List<double>();
        /// <summary>
        /// Supplies both the type code that selects a model and the UH list that convolution reads,
        /// so a selected model's UH is used only when ptrModel is that same object.
        /// </summary>
        public AD_Model ptrModel;
        public Nash AD_Nash;
        public Clark AD_Clark;
        public SCS AD_SCS;
        public LinResv AD_LinResv;
        public LinCh AD_LinCh;
        public Ieto AD_Ieto;
        public IetoConst ietoConst;
        public IetoTrian ietoTrian;
        public IetoChicago ietoChicago;
        public IetoBlocchi ietoBlocchi;
        public double DeltaT { get => deltaT; set => deltaT = value; }
        public double Sup { get => sup; set => sup = value; }
        public double Qmax { get => qmax; set => qmax = value; }
        public double Volume { get => volume; set => volume = value; }

        /// <summary>
        /// Azzera tutti i parametri.
        /// </summary>
        public void Azzera()
        {
            // convolution appends to Qval, so clearing it here keeps an old hydrograph from
            // staying in front of the next one; volume is not reset.
            deltaT = 0;
            sup = 0;
            qmax = 0;
            Qval.Clear();
            // Each member is reset only when assigned; a null one is skipped.
            if (ptrModel != null)
            {
                ptrModel.DeltaT = 0;
                ptrModel.TipoADmodel = 0;
                ptrModel.gFunc.Clear();
                ptrModel.UH.Clear();
            }
            if (AD_Nash != null)
            {
                AD_Nash.DeltaT = 0;
                AD_Nash.KNash = 0;
                AD_Nash.NNash = 0;
                AD_Nash.TipoADmodel = 0;
                AD_Nash.gFunc.Clear();
                AD_Nash.UH.Clear();
            }
            if (AD_Clark != null)
            {
                AD_Clark.DeltaT = 0;
                AD_Clark.KClark = 0;
                AD_Clark.TcClark = 0;
                AD_Clark.TipoADmodel = 0;
                AD_Clark.gFunc.Clear();
                AD_Clark.UH.Clear();
            }
            if (AD_LinResv != null)
            {
                AD_LinResv.DeltaT = 0;
                AD_LinResv.KLinResv = 0;
                AD_LinResv.TipoADmodel = 0;
                AD_LinResv.gFunc.Clear();
                AD_LinResv.UH.Clear();
            }
            if (AD_Ieto != null)
            {
                AD_Ieto.A = 0;
                AD_Ieto.DeltaT = 0;
                AD_Ieto.N = 0;
                AD_Ieto.Theta = 0;
                AD_Ieto.ietoValues.Clear();
                AD_Ieto.ietoValues_net.Clear();
                AD_Ieto.rainValues.Clear();
                AD_Ieto.rainValues_net.Clear();
                AD_Ieto.rainValuesInterval.Clear();
                AD_Ieto.rainValuesInterval_net.Clear();
                AD_Ieto.rainVolumes.Clear();
                AD_Ieto.rainVolumes_net.Clear();
            }
            if (ietoConst != null)
            {
                ietoConst.A = 0;
                ietoConst.DeltaT = 0;
                ietoConst.N = 0;
                ietoConst.Theta = 0;
                ietoConst.ietoValues.Clear();
                ietoConst.ietoValues_net.Clear();
                ietoConst.rainValues.Clear();
                ietoConst.rainValues_net.Clear();
                ietoConst.rainValuesInterval.Clear();
                ietoConst.rainValuesInterval_net.Clear();
                ietoConst.rainVolumes.Clear();
                ietoConst.rainVolumes_net.Clear();
            }
            if (ietoTrian != null)
            {
                ietoTrian.A = 0;
                ietoTrian.DeltaT = 0;
                ietoTrian.N = 0;
                ietoTrian.Theta = 0;
                // Unlike the other rain parameters, K goes back to 0.5, the value IetoTrian starts
                // with.
                ietoTrian.K = 0.5;
                ietoTrian.ietoValues.Clear();
                ietoTrian.ietoValues_net.Clear();
                ietoTrian.rainValues.Clear();
                ietoTrian.rainValues_net.Clear();
                ietoTrian.rainValuesInterval.Clear();
                ietoTrian.rainValuesInterval_net.Clear();
                ietoTrian.rainVolumes.Clear();
                ietoTrian.rainVolumes_net.Clear();
            }
            if (ietoChicago != null)
            {
                ietoChicago.A = 0;
                ietoChicago.DeltaT = 0;
                ietoChicago.N = 0;
                ietoChicago.Theta = 0;
                // Chicago's K goes back to its starting value of 0.4.
                ietoChicago.K = 0.4;
                ietoChicago.ietoValues.Clear();
                ietoChicago.ietoValues_net.Clear();
                ietoChicago.rainValues.Clear();
                ietoChicago.rainValues_net.Clear();
                ietoChicago.rainValuesInterval.Clear();
                ietoChicago.rainValuesInterval_net.Clear();
                ietoChicago.rainVolumes.Clear();
                ietoChicago.rainVolumes_net.Clear();
            }
        }

        /// <summary>
        /// Calcola l'idrogramma di piena.
        /// </summary>
        public void calculateHydrograph()
        {
            // Only the first branch whose code matches and whose model is assigned runs; an
            // unknown code or a null model computes nothing and leaves Qval untouched. SCS builds
            // its result through determineUH rather than determineIuh.
            if (ptrModel.TipoADmodel == 0 && AD_Nash != null)
            {
                AD_Nash.determineIuh();
                convolution();
            }
            else if (ptrModel.TipoADmodel == 1 && AD_Clark != null)
            {
                AD_Clark.determineIuh();
                convolution();
            }
            else if (ptrModel.TipoADmodel == 2 && AD_LinResv != null)
            {
                AD_LinResv.determineIuh();
                convolution();
            }
            else if (ptrModel.TipoADmodel == 3 && AD_LinCh != null)
            {
                AD_LinCh.determineIuh();
                convolution();
            }
            else if (ptrModel.TipoADmodel == 4 && AD_SCS != null)
            {
                AD_SCS.determineUH();
                convolution();
            }
        }

        /// <summary>
        /// Esegue la convoluzione discreta per il calcolo dell'idrogramma.
        /// </summary>
        public void convolution()
        {
            // Discrete convolution Q[i-1] = sum of iet[j-1]·uh[i-j], which gives d_iet + d_uh - 1
            // values. Example: volumes [2, 3] with UH [0, 1, 0.5] give Q = [0, 2, 4, 1.5].
            // Uses the net rainVolumes of AD_Ieto when losses gave any, else the gross ones; they
            // must be filled beforehand. With no volumes the loop only adds d_uh - 1 zeros.
            List<double> iet = AD_Ieto.rainVolumes_net.Count > 0 ? AD_Ieto.rainVolumes_net : AD_Ieto.rainVolumes;
            int d_iet = iet.Count;
            int d_uh = ptrModel.UH.Count;
            List<double> uh = ptrModel.UH;
            int nmax = d_iet + d_uh - 1;
            double partSum;
            for (int i = 1; i <= nmax; i++)
            {
                partSum = 0;
                // While i is at most d_iet, every rain interval up to i can contribute; after that
                // all d_iet intervals are summed and only the UH length limits them.
                if (i <= d_iet)
                {
                    for (int j = 1; j <= i; j++)
                    {
                        // Skips terms whose UH index i-j would run past the end of UH, so in the
                        // tail the early rain intervals drop out once their UH has ended.
                        if ((i - j + 1) <= uh.Count)
                            partSum = partSum + iet[j - 1] * uh[i - j];
                    }
                    // Results go after anything already in Qval.
                    Qval.Add(partSum);
                }
                else
                {
                    for (int j = 1; j <= d_iet; j++)
                    {
                        if ((i - j + 1) <= uh.Count)
                            partSum = partSum + iet[j - 1] * uh[i - j];
                    }
                    Qval.Add(partSum);
                }
            }

            // Sentinel below any expected flow. If Qval is empty the loop never runs and Qmax
            // keeps its earlier value. On ties the first peak wins because the test is strict.
            double maxValue = -10000000000;

            for (int i = 0; i < Qval.Count; i++)
            {
                if (Qval[i] > maxValue)
                {
                    Qmax = Qval[i];
                    maxValue = Qmax;
                }
            }
            calculateVolume();
        }

        private void calculateVolume()
        {
            // Trapezoidal rule over consecutive flows, with this object's deltaT in minutes turned
            // into seconds. Example: Qval [0, 2, 4] with deltaT 10 gives 600 + 1800 = 2400. Fewer
            // than two values leave the volume at 0.
            volume = 0;
            if (Qval.Count > 0)
            {
                for (int i = 0; i < Qval.Count-1; i++)
                {
                    volume += (Qval[i + 1] + Qval[i]) * deltaT * 60 / 2;
                }
            }
        }

        /// <summary>
        /// Esegue il programma di calcolo dell'idrogramma.
        /// </summary>
        /// <returns>Restituisce 1 se l'operazione è andata a buon fine.</returns>
        public int exeHydrograph()
        {
            // in.txt, hy.exe and out.txt are all resolved against the process's current working
            // directory, using a Windows path separator.
            string dir = Directory.GetCurrentDirectory();
            StreamWriter sw;

            // Each of the three stages (writing input, running the program, reading output)
            // returns 0 on any exception, so a 0 does not tell which stage failed.
            try
            {
                sw = new StreamWriter(dir + "\\in.txt", false);
                // Numbers are written in the current culture's format.
                sw.WriteLine("dt[min] " + DeltaT.ToString());
                sw.WriteLine("S[mq] " + Sup.ToString());
                // Only model codes 0 to 2 add model lines; any other code writes just the time
                // step and area.
                if (ptrModel.TipoADmodel == 0)
                {
                    sw.WriteLine("n " + AD_Nash.NNash.ToString());
                    sw.WriteLine("k[sec] " + AD_Nash.KNash.ToString());
                }
                else if (ptrModel.TipoADmodel == 1)
                {
                    sw.WriteLine("k[sec] " + AD_Clark.KClark.ToString());
                    sw.WriteLine("Tc[sec] " + AD_Clark.TcClark.ToString());
                }
                else if (ptrModel.TipoADmodel == 2)
                {
                    sw.WriteLine("k[sec] " + AD_LinResv.KLinResv.ToString());
                }
                // Rain type 3 writes the count and then each stored cumulative value. Types 1 and
                // 2 take K from ietoTrian or ietoChicago rather than AD_Ieto, so those members
                // must be set.
                if (AD_Ieto.Tipo == 3)
                {
                    sw.WriteLine("Measured(mm) " + AD_Ieto.rainValues.Count.ToString());
                    for (int i = 0; i < AD_Ieto.rainValues.Count; i++)
                    {
                        double val = AD_Ieto.rainValues[i];
                        sw.WriteLine(val.ToString());
                    }
                }
                else if (AD_Ieto.Tipo == 0)
                {
                    sw.WriteLine("Syntetic Constant");
                    sw.WriteLine("a(mm/ora^n) " + AD_Ieto.A.ToString());
                    sw.WriteLine("n " + AD_Ieto.N.ToString());
                    sw.WriteLine("theta(ore) " + AD_Ieto.Theta.ToString());
                }
                else if (AD_Ieto.Tipo == 1)
                {
                    sw.WriteLine("Syntetic Triangular");
                    sw.WriteLine("a(mm/ora^n) " + AD_Ieto.A.ToString());
                    sw.WriteLine("n " + AD_Ieto.N.ToString());
                    sw.WriteLine("theta(ore) " + AD_Ieto.Theta.ToString());
                    sw.WriteLine("k(tp/theta) " + ietoTrian.K.ToString());
                }
                else if (AD_Ieto.Tipo == 2)
                {
                    sw.WriteLine("Syntetic Chicago");
                    sw.WriteLine("a(mm/ora^n) " + AD_Ieto.A.ToString());
                    sw.WriteLine("n " + AD_Ieto.N.ToString());
                    sw.WriteLine("theta(ore) " + AD_Ieto.Theta.ToString());
                    sw.WriteLine("k(tp/theta) " + ietoChicago.K.ToString());
                }
                sw.Close();
            }
            catch
            {
                return 0;
            }
            try
            {
                Process process = new Process();
                process.StartInfo.FileName = dir + "\\hy.exe";
                // Codes other than 0 to 2 leave Arguments empty.
                if (ptrModel.TipoADmodel == 0)
                {
                    process.StartInfo.Arguments = "-i in.txt -o out.txt -nash";
                }
                else if (ptrModel.TipoADmodel == 1)
                {
                    process.StartInfo.Arguments = "-i in.txt -o out.txt -clark";
                }
                else if (ptrModel.TipoADmodel == 2)
                {
                    process.StartInfo.Arguments = "-i in.txt -o out.txt -linresv";
                }
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardOutput = true;
                process.Start();
                // Standard output is drained before WaitForExit so the child cannot stall on a
                // full pipe; the text itself is discarded.
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
            }
            catch
            {
                return 0;
            }

            // Qval is cleared only after hy.exe has run, so a failure while writing or running
            // keeps the previous hydrograph.
            if (Qval.Count != 0)
            {
                Qval.Clear();
            }

            try
            {
                string s;
                char[] separator = { ' ' };
                StreamReader sr = new StreamReader(dir + "\\out.txt", false);
                // The first line is skipped, and the third space-separated token of the second
                // line becomes Qmax. The third line is skipped, and each later non-empty line is
                // one flow. Example: a second line "Q max 12.5" gives Qmax 12.5.
                s = sr.ReadLine();
                s = sr.ReadLine();
                string[] strs = s.Split(separator);
                Qmax = Convert.ToDouble(strs[2].ToString());
                s = sr.ReadLine();
                while (sr.EndOfStream != true)
                {
                    s = sr.ReadLine();
                    if (s.ToString() != "")
                    {
                        double a = Convert.ToDouble(s.ToString());
                        Qval.Add(a);
                    }
                }
                sr.Close();
            }
            catch
            {
                return 0;
            }
            return 1;
        }
    }
}
