/*
 * Computes a profile of values for a channel-like geometry held in the fields here and in the base
 * class. ComputeIntermediates turns elevation into slope, area and derived ratios.
 * ApplyBoundaryStep then takes a relative position, picks one of three formula branches, and
 * stores bix, biw, their ratio, biy and XLSqYiPBcHmnTdoxMJ_A3OQ in shared fields.
 * AdvanceUntilLimit searches for a position whose result matches a target. StepSimulation
 * evaluates one position, and BuildProfilePoints calls it at regular steps to fill tx.
 */
using App.Core;
    using System.Windows.Forms;
    
    internal class ChannelFlowSolver : FlowModelBase
    {
        
        private double width;
        
        private double slope;
        
        private double area;
        
        public double Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }
        
        /// <summary>
        /// Values assigned through Slope and Area do not last, because ComputeIntermediates
        /// overwrites both fields at the start of AdvanceUntilLimit and StepSimulation.
        /// </summary>
        public double Slope
        {
            get
            {
                return slope;
            }
            set
            {
                slope = value;
            }
        }
        
        public double Area
        {
            get
            {
                return area;
            }
            set
            {
                area = value;
            }
        }    
        public double Elevation
        {
            get
            {
                return elevation;
            }
            set
            {
                elevation = value;
            }
        }
        
        /// <summary>
        /// Elevation is the only input ComputeIntermediates reads from this class's own fields, so
        /// changing it changes every value derived afterwards.
        /// </summary>
        private double elevation = Module1.qi<double>(127649772);
        
        /// <summary>
        /// Must run before ApplyBoundaryStep, which divides area by slope and reads the values this
        /// method leaves behind.
        /// </summary>
        public void ComputeIntermediates()
        {
            double alfa_limite_attrito;
            double beta;
            double teta;
            alfa_limite_attrito = Calls.Cos.Invoke(elevation);
            beta = Module1.qh<double>(674257080);
            teta = Module1.qi<double>(-1680138960);
            slope = Calls.Asin.Invoke(teta) + Module1.qf<double>(1106204609) * elevation;
            area = Calls.Acos.Invoke(alfa_limite_attrito) - alfa_limite_attrito * Calls.Sqrt.Invoke(Module1.qf<double>(-574485299) - Calls.Pow.Invoke(alfa_limite_attrito, Module1.qg<double>(1248607486))) + elevation - (Module1.qf<double>(-574485299) - Calls.Cos.Invoke(elevation)) * Calls.Sin.Invoke(elevation) + beta * (Module1.qh<double>(1591568222) - Calls.Sqrt.Invoke(Module1.qf<double>(-574485299) - Calls.Pow.Invoke(beta, Module1.qg<double>(1248607486)))) - Calls.Asin.Invoke(beta) + Module1.qh<double>(-1786087932) * (teta * Calls.Sqrt.Invoke(Module1.qi<double>(-1680138960) - Calls.Pow.Invoke(teta, Module1.qh<double>(-1063169066))) + Calls.Asin.Invoke(teta));
            J6b8rDj7sTyC7V25E68fcxw = area * Calls.Pow.Invoke(Width, Module1.qg<double>(1248607486));
            _O2B2ZA0kQRDzd2aPejlhSI = slope * Width;
            // tr is J6b8rDj7sTyC7V25E68fcxw divided by _O2B2ZA0kQRDzd2aPejlhSI. That is area times
            // Width raised to a power, over slope times Width.
            tr = J6b8rDj7sTyC7V25E68fcxw / _O2B2ZA0kQRDzd2aPejlhSI;

        }
        /// <summary>
        /// Each branch writes bix, biw, KAZm3ivVOOhOMTaSo8tN6AM, biy and XLSqYiPBcHmnTdoxMJ_A3OQ.
        /// If b meets none of the three conditions, nothing is assigned and those fields keep their
        /// previous values.
        /// </summary>
        public void ApplyBoundaryStep(double b)
        {
            // The first branch's bound moves with elevation, because it is computed from the
            // cosine of elevation on every call.
            if (b <= Module1.qh<double>(1591568222) - Calls.Cos.Invoke(elevation))
            {
                double delta = Module1.qi<double>(-1680138960) - b;
                bix = Module1.qi<double>(-894401848) * Calls.Acos.Invoke(delta);
                biw = Calls.Acos.Invoke(delta) - delta * Calls.Sqrt.Invoke(Module1.qg<double>(327306678) - Calls.Pow.Invoke(delta, Module1.qg<double>(1248607486)));
                KAZm3ivVOOhOMTaSo8tN6AM = biw / bix;
                biy = Calls.Pow.Invoke(KAZm3ivVOOhOMTaSo8tN6AM, Module1.qf<double>(-954878799)) / Calls.Pow.Invoke(area / slope, Module1.qi<double>(1645950356));
                XLSqYiPBcHmnTdoxMJ_A3OQ = biy * biw / area;
            }
            else if (b > Module1.qh<double>(1591568222) - Calls.Cos.Invoke(elevation) && b <= Module1.qg<double>(-1742292784))
            {
                double alfa = Calls.Cos.Invoke(elevation);
                double shift = Module1.qj<double>(563851860) * (Module1.qf<double>(-574485299) - Module1.qh<double>(-1063169066) * b);
                bix = Module1.qh<double>(-1063169066) * (Module1.qh<double>(-1063169066) * elevation - Calls.Asin.Invoke(shift));
                biw = Calls.Acos.Invoke(alfa) - alfa * Calls.Sqrt.Invoke(Module1.qh<double>(1591568222) - Calls.Pow.Invoke(alfa, Module1.qj<double>(1009572282))) + elevation - (Module1.qf<double>(-574485299) - Calls.Cos.Invoke(elevation)) * Calls.Sin.Invoke(elevation) + shift * (Module1.qg<double>(327306678) - Calls.Sqrt.Invoke(Module1.qh<double>(1591568222) - Calls.Pow.Invoke(shift, Module1.qg<double>(1248607486)))) - Calls.Asin.Invoke(shift);
                KAZm3ivVOOhOMTaSo8tN6AM = biw / bix;
                biy = Calls.Pow.Invoke(KAZm3ivVOOhOMTaSo8tN6AM, Module1.qi<double>(1645950356)) / Calls.Pow.Invoke(area / slope, Module1.qi<double>(1645950356));
                XLSqYiPBcHmnTdoxMJ_A3OQ = biy * biw / area;
            }
            else if (b > Module1.qh<double>(1494372084) && b <= Module1.qj<double>(-773309406))
            {
                double alfa = Calls.Cos.Invoke(elevation);
                double beta = Module1.qh<double>(674257080);
                double teta = Module1.qi<double>(-894401848) * b - Module1.qh<double>(1591568222);
                bix = Calls.Asin.Invoke(teta) + Module1.qf<double>(1106204609) * elevation;
                biw = Calls.Acos.Invoke(alfa) - alfa * Calls.Sqrt.Invoke(Module1.qh<double>(1591568222) - Calls.Pow.Invoke(alfa, Module1.qj<double>(1009572282))) + elevation - (Module1.qh<double>(1591568222) - Calls.Cos.Invoke(elevation)) * Calls.Sin.Invoke(elevation) + beta * (Module1.qf<double>(-574485299) - Calls.Sqrt.Invoke(Module1.qi<double>(-1680138960) - Calls.Pow.Invoke(beta, Module1.qh<double>(-1063169066)))) - Calls.Asin.Invoke(beta) + Module1.qg<double>(710072896) * (teta * Calls.Sqrt.Invoke(Module1.qh<double>(1591568222) - Calls.Pow.Invoke(teta, Module1.qh<double>(-1063169066))) + Calls.Asin.Invoke(teta));
                KAZm3ivVOOhOMTaSo8tN6AM = biw / bix;
                biy = Calls.Pow.Invoke(KAZm3ivVOOhOMTaSo8tN6AM, Module1.qi<double>(1645950356)) / Calls.Pow.Invoke(area / slope, Module1.qh<double>(-243054062));
                XLSqYiPBcHmnTdoxMJ_A3OQ = biy * biw / area;
            }
        }
        /// <summary>
        /// Tries positions exact.Bias, 2·Bias, 3·Bias and so on until the computed result is close
        /// enough to the target. It returns 1 on a match and 0 once the trial position passes the
        /// upper limit. exact is only read here.
        /// </summary>
        public int AdvanceUntilLimit(double b, ref ParameterSet exact)
        {
            double deltat = exact.Bias;
            ComputeIntermediates();
            // The target is b scaled by dmB4bzHSrxGEGUgvIrzKQQM, the same factor StepSimulation
            // multiplies by to produce H9cLBn0QNq95vn6j9lHqXHU.
            double tetaR = b / dmB4bzHSrxGEGUgvIrzKQQM;
            bool flag = false;
            while (!flag)
            {
                ApplyBoundaryStep(deltat);
                // This is a relative error test. For example, with tetaR 0.5 and a result of 0.49,
                // the error is 0.01 / 0.5 = 0.02, which matches only if Tolerance is above 0.02.
                if (Calls.Abs.Invoke(XLSqYiPBcHmnTdoxMJ_A3OQ - tetaR) / tetaR < exact.Tolerance)
                {
                    // The matched position is scaled back by Width. For example, deltat 0.3 with
                    // Width 2 stores 0.6.
                    SUWUAwKh3_ddQGqrAVowkNQ = deltat * Width;
                    Y_iObN3iAHOGRPNiueGkhgY = biy * NRNF7s5Kim0dr2emceomec4;
                    flag = true;
                }
                else
                {
                    deltat = deltat + exact.Bias;
                    if (deltat > Module1.qg<double>(327306678))
                    {
                        return 0;
                    }
                }
            }
            return 1;
        }
        
        public void StepSimulation(double b)
        {
            // The position is normalised by Width before the branch selection. For example, b = 2
            // with Width = 4 gives 0.5.
            double dmd = b / Width;
            ComputeIntermediates();
            ApplyBoundaryStep(dmd);
            // Runs between the branch computation and the two assignments below, so it sees the
            // freshly written step fields.
            b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn();
            Y_iObN3iAHOGRPNiueGkhgY = biy * NRNF7s5Kim0dr2emceomec4;
            H9cLBn0QNq95vn6j9lHqXHU = XLSqYiPBcHmnTdoxMJ_A3OQ * dmB4bzHSrxGEGUgvIrzKQQM;
        }
        
        public override void BuildProfilePoints(double b, ParameterSet parameters)
        {
            // When b is at or past Width, or zero or below, tx is not replaced and keeps its earlier
            // contents.
            if (!(b >= Width) && b > 0)
            {
                // A new list replaces tx, so points from an earlier call are dropped.
                tx = new System.Collections.Generic.List<Idraulica.sp_coords>();
                double dmd = b;
                Idraulica.sp_coords sp;
                while (true)
                {
                    // Samples b, 2b, 3b and so on while they stay below Width. For example, b = 1
                    // and Width = 3.5 yields points at 1, 2 and 3, and the loop stops at 4.
                    if (dmd < Width)
                    {
                        sp = new Idraulica.sp_coords();
                        // Each point reruns ComputeIntermediates inside StepSimulation, so every
                        // sample uses the current elevation and Width.
                        StepSimulation(dmd);
                        sp.X = dmd;
                        sp.Y = H9cLBn0QNq95vn6j9lHqXHU;
                        tx.Add(sp);
                    }
                    else
                        break;
                    dmd = dmd + b;
                }
            }
        }
    }
