/*
 * Computes a duration Thetaw and a volume W0 from Qumax, Superficie, Fi, A and N, then fills two
 * ZedGraph curves for display. ComputeTheta should run before BuildCriticalCurve and
 * BuildLaminateCurve, since both read Thetaw. The critical curve is sampled step by step as a
 * power law of time, while the laminated curve is a single segment ending at the Thetaw bound.
 * Both curves are expressed in the time and volume units selected in Impostazioni.
 */
using App.Singletons;
using ZedGraph;

namespace Lamina
{
    public class SolePioggeCalc : LaminazioneOttimale
    {
        // Calcolo della durata critica e della portata in uscita.
        internal void ComputeTheta()
        {
            // Thetaw is a power of the ratio between Qumax and the product Superficie·Fi·A·N; a
            // zero among those factors makes the double division give infinity or NaN rather than
            // throw.
            Thetaw = PowerFunction.Pow.Invoke(Qumax * Module1.os<double>(-176898425) / (Superficie * Fi * A * N), Module1.os<double>(-1385610037) / (N - Module1.oq<double>(-2027613906))) * Module1.oq<double>(-1541460056);
            // W0 subtracts a Qumax-times-duration term, which repeats the Thetaw expression, from
            // a power-law volume term built on the same ratio.
            W0 = Module1.ou<double>(2014979209) * Superficie * Fi * A * PowerFunction.Pow.Invoke(Qumax * Module1.ot<double>(-318840787) / (Superficie * Fi * A * N), N / (N - Module1.ou<double>(-58820537))) - Qumax * Module1.oq<double>(-1541460056) * PowerFunction.Pow.Invoke(Qumax * Module1.ou<double>(-206188341) / (Superficie * Fi * A * N), Module1.os<double>(-1385610037) / (N - Module1.oq<double>(-2027613906)));
        }

        // Idrogramma critico.
        internal double BuildCriticalCurve()
        {
            // Clearing first makes repeated calls redraw the curve instead of appending to the old
            // one.
            IdrogrammaCritico.Clear();
            PointPair point = EmptyPointPairFactory.Create.Invoke();
            double time = Module1.ou<double>(-1387260871);
            double q0 = Module1.op<double>(294107033);
            CurveXYAppender.AddXY.Invoke(IdrogrammaCritico, Module1.ou<double>(-1387260871), Module1.oq<double>(-1919174192));
            // Sampling stops at the first time at or past the bound tied to Thetaw;
            // GraphSecTimeInterval must be positive or the loop never ends.
            while (!(time >= Module1.ot<double>(273913919) * Thetaw))
            {
                // Discharge grows as time raised to N, scaled by Fi, Superficie and A; time itself
                // stays in seconds, and only the plotted X is converted.
                q0 = Module1.os<double>(-1364117819) * Fi * Superficie * A * PowerFunction.Pow.Invoke(time / Module1.oq<double>(-1541460056), N);
                // A unit combination not matched below leaves X and Y as they were for the
                // previous sample.
                if (Impostazioni.UItempo == UI_TEMPO.SECONDO)
                {
                    point.X = time;
                    if (Impostazioni.UIvolume == UI_VOLUME.METERCUBO)
                    {
                        point.Y = q0;
                    }
                    else if ((int)Impostazioni.UIvolume == Module1.ot<int>(-1785701617))
                    {
                        point.Y = q0 * Module1.os<double>(-759762013);
                    }
                }
                else if ((int)Impostazioni.UItempo == Module1.op<int>(943872737))
                {
                    point.X = time / Module1.ot<double>(-745876559);
                    if (Impostazioni.UIvolume == UI_VOLUME.METERCUBO)
                    {
                        point.Y = q0;
                    }
                    else if ((int)Impostazioni.UIvolume == Module1.oq<int>(431177704))
                    {
                        point.Y = q0 * Module1.oq<double>(1483902758);
                    }
                }
                else if ((int)Impostazioni.UItempo == Module1.ou<int>(1647624748))
                {
                    point.X = time / Module1.ou<double>(-503054047);
                    if (Impostazioni.UIvolume == UI_VOLUME.METERCUBO)
                    {
                        point.Y = q0;
                    }
                    else if ((int)Impostazioni.UIvolume == Module1.ot<int>(-1785701617))
                    {
                        point.Y = q0 * Module1.ot<double>(1313738977);
                    }
                }

                CurveAppender.AddPoint.Invoke(IdrogrammaCritico, point);
                time += Impostazioni.GraphSecTimeInterval;
            }

            // The returned value is the first sample time that reached the bound, so it can exceed
            // the bound by less than one interval; it is converted to the selected time unit.
            if (Impostazioni.UItempo == UI_TEMPO.SECONDO)
            {
                return time;
            }
            if ((int)Impostazioni.UItempo == Module1.ou<int>(-1833624479))
            {
                return time / Module1.ou<double>(-943027361);
            }
            if ((int)Impostazioni.UItempo == Module1.op<int>(167940194))
            {
                return time / Module1.ot<double>(720984271);
            }
            return time;
        }

        // Idrogramma laminato.
        internal void BuildLaminateCurve()
        {
            IdrogrammaLaminato.Clear();
            double Num2 = Module1.oq<double>(-1919174192);
            double Num3 = Module1.ot<double>(1032387559);
            CurveXYAppender.AddXY.Invoke(IdrogrammaLaminato, Module1.oq<double>(-1919174192), Module1.ou<double>(-1387260871));
            // The end X is the Thetaw bound in the selected time unit, matching the X axis of the
            // critical curve.
            if (Impostazioni.UItempo == UI_TEMPO.SECONDO)
            {
                Num2 = Module1.ot<double>(273913919) * Thetaw;
            }
            else if ((int)Impostazioni.UItempo == Module1.ot<int>(-1785701617))
            {
                Num2 = Module1.op<double>(-1185208879) * Thetaw / Module1.os<double>(-219882861);
            }
            else if ((int)Impostazioni.UItempo == Module1.ou<int>(1647624748))
            {
                Num2 = Module1.op<double>(-1185208879) * Thetaw / Module1.ou<double>(-503054047);
            }

            // The end Y is proportional to Qumax times Thetaw.
            if (Impostazioni.UIvolume == UI_VOLUME.METERCUBO)
            {
                Num3 = Qumax * Module1.oq<double>(25441208) * Thetaw;
            }
            else if ((int)Impostazioni.UIvolume == Module1.oq<int>(431177704))
            {
                Num3 = Qumax * Module1.op<double>(366656207) * Module1.ou<double>(238045169) * Thetaw;
            }

            // With only the start point and this end point, the laminated curve is drawn as one
            // straight segment.
            CurveXYAppender.AddXY.Invoke(IdrogrammaLaminato, Num2, Num3);
        }
    }
}
