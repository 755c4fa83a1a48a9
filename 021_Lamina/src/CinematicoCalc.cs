/*
 * Computes power-law quantities from the time value Tc and the inherited parameters Superficie,
 * Fi, A, N and Qumax, then fills two point series for charting. ComputeQcAndVolumes sets Qc, M, Wp
 * and Wmarone. SolveThetawAndW0 runs a Newton iteration that starts at Tc to set Thetaw and W0,
 * and it reports through its int result which exit path it took. BuildCriticalCurve and
 * BuildLaminatedCurve clear and refill IdrogrammaCritico and IdrogrammaLaminato, scaling X and Y
 * by the units chosen in Impostazioni.UItempo and Impostazioni.UIvolume. BuildLaminatedCurve reads
 * Thetaw and writes Qw, so it relies on the solver's result.
 */
namespace Lamina
{
    public class CinematicoCalc : LaminazioneOttimale
    {
        /// <summary>
        /// Backing store for Tc, which every method below reads; SolveThetawAndW0 also uses it as
        /// the starting guess of its iteration.
        /// </summary>
        private double tc;

        /// <summary>
        /// Backing store for Wp, written by ComputeQcAndVolumes from Qc and Tc and read back there
        /// to derive Wmarone.
        /// </summary>
        private double wp;

        /// <summary>
        /// Backing store for Wmarone, written by ComputeQcAndVolumes as Wp scaled by a factor that
        /// depends on M.
        /// </summary>
        private double wmarone;

        public double Tc
        {
            get
            {
                return tc;
            }
            set
            {
                tc = value;
            }
        }

        public double Wp
        {
            get
            {
                return wp;
            }
            set
            {
                wp = value;
            }
        }

        public double Wmarone
        {
            get
            {
                return wmarone;
            }
            set
            {
                wmarone = value;
            }
        }

        /// <summary>
        /// Derives Qc as a power of Tc weighted by Superficie, Fi and A, then M as Qc relative to
        /// Qumax, then the two volumes from those values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ComputeQcAndVolumes()
        {
            // Qc must be assigned first, because M, Wp and Wmarone all read it in the lines
            // that follow.
            Qc = Module1.oq<double>(-271855574) * Superficie * Fi * A * App.Singletons.PowerFunction.Pow.Invoke(Tc, N - Module1.os<double>(-1385610037));
            // Division follows IEEE double rules: with Qumax at zero, M becomes infinite, or NaN
            // when Qc is also zero, and no exception is raised.
            M = Qc / Qumax;
            Wp = Qc * Tc * Module1.os<double>(-1989965843);
            // Wmarone depends on both Wp and M, so it has to be the last of the four
            // assignments.
            Wmarone = Wp * (Module1.ou<double>(-58820537) - Module1.ot<double>(-1057279847) / M);
        }

        /// <summary>
        /// Finds a root of residual(theta) by Newton's method starting at theta = Tc, and on
        /// convergence derives Thetaw and W0 from it; callers should check the int result, because
        /// the other exit path sets Thetaw to a fixed value and leaves W0 unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int SolveThetawAndW0()
        {
            // coefficientA, coefficientB and offset stay fixed through the loop; only theta
            // changes, so each pass evaluates the same function at a new point.
            double coefficientA = Module1.ot<double>(1906493683) * N * Fi * Superficie * A;
            // coefficientB divides by Fi * Superficie * A, so a zero in any of them makes it
            // infinite or NaN.
            double coefficientB = Module1.os<double>(1700645647) * (Module1.op<double>(583244775) - N) * Tc * App.Singletons.PowerFunction.Pow.Invoke(Qumax * Module1.op<double>(366656207), Module1.ou<double>(389673169)) / (Fi * Superficie * A);
            double offset = -Qumax * Module1.os<double>(-759762013);
            double theta = Tc;
            // The loop test runs before the first pass, so the starting step must exceed
            // Impostazioni.Tolleranza in magnitude for any iteration to happen; otherwise theta
            // stays at Tc.
            double step = Module1.ou<double>(-1831494381);
            int iterations = Module1.os<int>(-856476994);
            // The starting value of flag and the value set when the limit is exceeded both come
            // from Module1; only its state after the loop selects the exit path.
            bool flag = (byte)Module1.ot<int>(658159384) != 0;
            while (App.Singletons.SquareRootAndAbs.Abs.Invoke(step) > Impostazioni.Tolleranza)
            {
                double residual = coefficientA * App.Singletons.PowerFunction.Pow.Invoke(theta, N - Module1.oq<double>(-2027613906)) + coefficientB * App.Singletons.PowerFunction.Pow.Invoke(theta, -N) + offset;
                double derivative = (N - Module1.os<double>(-1385610037)) * coefficientA * App.Singletons.PowerFunction.Pow.Invoke(theta, N - Module1.ou<double>(389673169)) - N * coefficientB * App.Singletons.PowerFunction.Pow.Invoke(theta, -N - Module1.oq<double>(-2027613906));
                // Newton update: with residual 2 and derivative 4, step is -0.5 and theta moves
                // down by 0.5; the loop ends once a step's magnitude falls to the tolerance or
                // below.
                step = -residual / derivative;
                theta += step;
                iterations += Module1.os<int>(1593184557);
                // The limit is tested after theta has been updated, so a break leaves theta at its
                // last, possibly unconverged, value.
                if (iterations > Impostazioni.Iterazioni)
                {
                    flag = (byte)Module1.oq<int>(431177704) != 0;
                    break;
                }
            }
            // On this path W0 is not written and Thetaw gets a value from Module1 instead of one
            // derived from theta.
            if (flag)
            {
                Thetaw = Module1.oq<double>(997748908);
                return Module1.oq<int>(1943859111);
            }
            // Thetaw is theta scaled by a factor, while W0 below is evaluated at the unscaled
            // theta.
            Thetaw = theta * Module1.oq<double>(-1541460056);
            // W0 combines a power of theta weighted by Fi, Superficie and A, a term in Tc and
            // Qumax divided by that same product, and two terms linear in Qumax, one proportional
            // to theta and one to Tc.
            W0 = Module1.oq<double>(1970056608) * Fi * Superficie * A * App.Singletons.PowerFunction.Pow.Invoke(theta, N) + Module1.oq<double>(-460712642) * Tc * App.Singletons.PowerFunction.Pow.Invoke(Qumax * Module1.ou<double>(-1835754577), Module1.oq<double>(-1135723560)) * App.Singletons.PowerFunction.Pow.Invoke(theta, Module1.ou<double>(-58820537) - N) / (Fi * Superficie * A) - Module1.ot<double>(-911595493) * Qumax * Module1.os<double>(-759762013) * theta - Module1.ot<double>(-911595493) * Qumax * Module1.ot<double>(1313738977) * Tc;
            return Module1.os<int>(1593184557);
        }

        /// <summary>
        /// Refills IdrogrammaCritico with a first point, a point whose X comes from Tc and whose Y
        /// is flow, and a closing point, and returns a value proportional to Tc whose factor is
        /// picked by the same UItempo test.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double BuildCriticalCurve()
        {
            IdrogrammaCritico.Clear();
            // One PointPair is reused for the middle point; if UIvolume matches neither test in
            // the chosen branch, its Y keeps the value it had from EmptyPointPairFactory.
            ZedGraph.PointPair pointPair = App.Singletons.EmptyPointPairFactory.Create.Invoke();
            App.Singletons.CurveXYAppender.AddXY.Invoke(IdrogrammaCritico, Module1.op<double>(294107033), Module1.op<double>(294107033));
            // flow is computed here directly from Tc, Fi, Superficie and A rather than read from
            // Qc, so this method does not need ComputeQcAndVolumes to run first.
            double flow = Module1.op<double>(474950491) * Fi * Superficie * A * App.Singletons.PowerFunction.Pow.Invoke(Tc, N - Module1.op<double>(583244775));
            // Only the SECONDO case is matched by enum member; the other time units are matched by
            // comparing the enum's integer value with numbers from Module1, and if none matches,
            // no middle point is added.
            if (Impostazioni.UItempo == UI_TEMPO.SECONDO)
            {
                pointPair.X = Tc * Module1.op<double>(-1618386015);
                if (Impostazioni.UIvolume == UI_VOLUME.METERCUBO)
                    pointPair.Y = flow;
                else if ((int)Impostazioni.UIvolume == Module1.os<int>(1593184557))
                    pointPair.Y = flow * Module1.os<double>(-759762013);
                App.Singletons.CurveAppender.AddPoint.Invoke(IdrogrammaCritico, pointPair);
            }
            else if ((int)Impostazioni.UItempo == Module1.op<int>(943872737))
            {
                pointPair.X = Tc * Module1.op<double>(-1799229473);
                if (Impostazioni.UIvolume == UI_VOLUME.METERCUBO)
                    pointPair.Y = flow;
                else if ((int)Impostazioni.UIvolume == Module1.op<int>(943872737))
                    pointPair.Y = flow * Module1.os<double>(-759762013);
                App.Singletons.CurveAppender.AddPoint.Invoke(IdrogrammaCritico, pointPair);
            }
            else if ((int)Impostazioni.UItempo == Module1.oq<int>(-784206921))
            {
                pointPair.X = Tc;
                if (Impostazioni.UIvolume == UI_VOLUME.METERCUBO)
                    pointPair.Y = flow;
                else if ((int)Impostazioni.UIvolume == Module1.oq<int>(431177704))
                    pointPair.Y = flow * Module1.oq<double>(1483902758);
                App.Singletons.CurveAppender.AddPoint.Invoke(IdrogrammaCritico, pointPair);
            }

            // The closing point and the return value come from a second UItempo test, which,
            // unlike the block above, has a fallback: an unmatched unit still gets a closing point
            // and a result from the last two lines.
            if (Impostazioni.UItempo == UI_TEMPO.SECONDO)
            {
                App.Singletons.CurveXYAppender.AddXY.Invoke(IdrogrammaCritico, Module1.op<double>(510695601) * Tc * Module1.os<double>(-1989965843), Module1.ot<double>(1032387559));
                return Module1.ot<double>(-1338631265) * Tc * Module1.op<double>(-1618386015);
            }
            if ((int)Impostazioni.UItempo == Module1.ot<int>(-1785701617))
            {
                App.Singletons.CurveXYAppender.AddXY.Invoke(IdrogrammaCritico, Module1.ou<double>(389673169) * Tc * Module1.os<double>(-219882861), Module1.oq<double>(-1919174192));
                return Module1.oq<double>(-1135723560) * Tc * Module1.oq<double>(1889639254);
            }
            if ((int)Impostazioni.UItempo == Module1.op<int>(167940194))
            {
                App.Singletons.CurveXYAppender.AddXY.Invoke(IdrogrammaCritico, Module1.op<double>(510695601) * Tc, Module1.ot<double>(1032387559));
                return Module1.ot<double>(-1338631265) * Tc;
            }
            App.Singletons.CurveXYAppender.AddXY.Invoke(IdrogrammaCritico, Module1.ot<double>(-1338631265) * Tc * Module1.os<double>(-1989965843), Module1.os<double>(-824238667));
            return Module1.ou<double>(389673169) * Tc * Module1.ou<double>(-503054047);
        }

        /// <summary>
        /// Refills IdrogrammaLaminato with a first point, two points of equal height flow at X
        /// values from start and Thetaw, and a closing point at start + Thetaw, writes flow to Qw,
        /// and returns start + Thetaw, divided by a factor for some time units.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double BuildLaminatedCurve()
        {
            IdrogrammaLaminato.Clear();
            ZedGraph.PointPair pointPair = App.Singletons.EmptyPointPairFactory.Create.Invoke();
            // The curve starts at a time offset derived from Tc. The final point sits at
            // start plus Thetaw.
            double start = Tc * Module1.ot<double>(720984271);
            App.Singletons.CurveXYAppender.AddXY.Invoke(IdrogrammaLaminato, Module1.op<double>(294107033), Module1.oq<double>(-1919174192));
            // This reads Thetaw, so SolveThetawAndW0 has to run before this method. Otherwise the
            // previous or failure value of Thetaw is used.
            double flow = Module1.os<double>(1074797623) * Fi * Superficie * A * App.Singletons.PowerFunction.Pow.Invoke(Thetaw / Module1.ou<double>(-503054047), N - Module1.ou<double>(-58820537));
            // Qw takes the unscaled flow before any unit test, so UIvolume has no effect on it.
            Qw = flow;
            if (Impostazioni.UItempo == UI_TEMPO.SECONDO)
            {
                pointPair.X = start;
                if (Impostazioni.UIvolume == UI_VOLUME.METERCUBO)
                    pointPair.Y = flow;
                else if ((int)Impostazioni.UIvolume == Module1.ou<int>(-1833624479))
                    pointPair.Y = flow * Module1.op<double>(366656207);
                App.Singletons.CurveAppender.AddPoint.Invoke(IdrogrammaLaminato, pointPair);
                // Y is not reassigned, so this point shares its height with the one just added at
                // start.
                pointPair.X = Thetaw;
                App.Singletons.CurveAppender.AddPoint.Invoke(IdrogrammaLaminato, pointPair);
            }
            else if ((int)Impostazioni.UItempo == Module1.op<int>(943872737))
            {
                // In this time unit, as in the other branches, two points are added: one at start
                // and one at Thetaw.
                if (Impostazioni.UIvolume == UI_VOLUME.METERCUBO)
                    pointPair.Y = flow;
                else if ((int)Impostazioni.UIvolume == Module1.ou<int>(-1833624479))
                    pointPair.Y = flow * Module1.ou<double>(-1835754577);
                pointPair.X = start / Module1.os<double>(-219882861);
                App.Singletons.CurveAppender.AddPoint.Invoke(IdrogrammaLaminato, pointPair);
                pointPair.X = Thetaw / Module1.os<double>(-219882861);
                App.Singletons.CurveAppender.AddPoint.Invoke(IdrogrammaLaminato, pointPair);
            }
            else if ((int)Impostazioni.UItempo == Module1.op<int>(167940194))
            {
                pointPair.X = start / Module1.oq<double>(-1541460056);
                if (Impostazioni.UIvolume == UI_VOLUME.METERCUBO)
                    pointPair.Y = flow;
                else if ((int)Impostazioni.UIvolume == Module1.op<int>(943872737))
                    pointPair.Y = flow * Module1.oq<double>(1483902758);
                App.Singletons.CurveAppender.AddPoint.Invoke(IdrogrammaLaminato, pointPair);
                pointPair.X = Thetaw / Module1.ou<double>(-503054047);
                App.Singletons.CurveAppender.AddPoint.Invoke(IdrogrammaLaminato, pointPair);
            }
            // Appends pointPair once more after whichever branch ran; if no branch matched, the
            // point is added as it came from EmptyPointPairFactory.
            App.Singletons.CurveAppender.AddPoint.Invoke(IdrogrammaLaminato, pointPair);

            // As in BuildCriticalCurve, a time unit that matches none of these tests falls through
            // to the final AddXY and return, which use start + Thetaw undivided.
            if (Impostazioni.UItempo == UI_TEMPO.SECONDO)
            {
                App.Singletons.CurveXYAppender.AddXY.Invoke(IdrogrammaLaminato, start + Thetaw, Module1.ou<double>(-1387260871));
                return start + Thetaw;
            }
            if ((int)Impostazioni.UItempo == Module1.os<int>(1593184557))
            {
                App.Singletons.CurveXYAppender.AddXY.Invoke(IdrogrammaLaminato, (start + Thetaw) / Module1.ou<double>(-943027361), Module1.op<double>(294107033));
                return (start + Thetaw) / Module1.op<double>(-1799229473);
            }
            if ((int)Impostazioni.UItempo == Module1.oq<int>(-784206921))
            {
                App.Singletons.CurveXYAppender.AddXY.Invoke(IdrogrammaLaminato, (start + Thetaw) / Module1.os<double>(-1989965843), Module1.ot<double>(1032387559));
                return (start + Thetaw) / Module1.ot<double>(720984271);
            }
            App.Singletons.CurveXYAppender.AddXY.Invoke(IdrogrammaLaminato, start + Thetaw, Module1.os<double>(-824238667));
            return start + Thetaw;
        }
    }
}
