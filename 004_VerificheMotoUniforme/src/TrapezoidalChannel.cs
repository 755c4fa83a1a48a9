/*
 * Works out channel quantities from Flow, Depth, SlopeTerm and ShapeTerm, solves an equation by
 * Newton iteration, and builds profile points. ComputeCoefficients and ComputeCoefficientsForPair
 * first set Velocity, Curvature and Gradient. They then combine these into
 * J6b8rDj7sTyC7V25E68fcxw, _O2B2ZA0kQRDzd2aPejlhSI and tr. SolveDepthIteratively reads those three
 * coefficients without computing them, so one of these methods must run before it.
 * BuildProfilePoints calls AdvanceStep for each point, and each call overwrites the coefficients,
 * leaving them at the values for the last point.
 */
using App.Core;
using Idraulica;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal class TrapezoidalChannel : FlowModelBase
{
    private double flow;

    private double velocity;

    private double curvature;

    private double gradient;

    private double depth;

    private double slopeTerm;

    private double shapeTerm;

    public double Flow
    {
        get
        {
            return flow;
        }
        set
        {
            flow = value;
        }
    }

    public double Depth
    {
        get
        {
            return depth;
        }
        set
        {
            depth = value;
        }
    }

    public double SlopeTerm
    {
        get
        {
            return slopeTerm;
        }
        set
        {
            slopeTerm = value;
        }
    }

    public double ShapeTerm
    {
        get
        {
            return shapeTerm;
        }
        set
        {
            shapeTerm = value;
        }
    }

    public double Velocity
    {
        get
        {
            return velocity;
        }
        set
        {
            velocity = value;
        }
    }

    public double Curvature
    {
        get
        {
            return curvature;
        }
        set
        {
            curvature = value;
        }
    }

    public double Gradient
    {
        get
        {
            return gradient;
        }
        set
        {
            gradient = value;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ComputeCoefficients()
    {
        // Gradient and Curvature must be set before the last three lines, which use them. For
        // example, Depth 2, Flow 3 and Curvature 1 give J6b8rDj7sTyC7V25E68fcxw = 2 * (3 + 1 * 2)
        // = 10.
        Velocity = bit * Calls.Pow(biu, Module1.qg<double>(-1742292784));
        Curvature = (SlopeTerm + ShapeTerm) * Module1.qi<double>(-1771709394);
        Gradient = Calls.Pow(Module1.qh<double>(1591568222) + Calls.Pow(SlopeTerm, Module1.qh<double>(-1063169066)), Module1.qg<double>(-1742292784)) + Calls.Pow(Module1.qf<double>(-574485299) + Calls.Pow(ShapeTerm, Module1.qh<double>(-1063169066)), Module1.qh<double>(1494372084));
        J6b8rDj7sTyC7V25E68fcxw = Depth * (Flow + Curvature * Depth);
        _O2B2ZA0kQRDzd2aPejlhSI = Flow + Gradient * Depth;
        tr = J6b8rDj7sTyC7V25E68fcxw / _O2B2ZA0kQRDzd2aPejlhSI;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ComputeCoefficientsForPair(double b, double x)
    {
        // b takes the place of Flow and x the place of Depth, and neither field is read. Velocity,
        // Curvature and Gradient are still overwritten, so any earlier ComputeCoefficients result
        // is lost.
        Velocity = bit * Calls.Pow(biu, Module1.qj<double>(563851860));
        Curvature = (SlopeTerm + ShapeTerm) * Module1.qi<double>(-1771709394);
        Gradient = Calls.Pow(Module1.qh<double>(1591568222) + Calls.Pow(SlopeTerm, Module1.qh<double>(-1063169066)), Module1.qi<double>(-1771709394)) + Calls.Pow(Module1.qj<double>(-773309406) + Calls.Pow(ShapeTerm, Module1.qi<double>(-894401848)), Module1.qf<double>(-1525469049));
        J6b8rDj7sTyC7V25E68fcxw = x * (b + Curvature * x);
        _O2B2ZA0kQRDzd2aPejlhSI = b + Gradient * x;
        tr = J6b8rDj7sTyC7V25E68fcxw / _O2B2ZA0kQRDzd2aPejlhSI;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int SolveDepthIteratively(double b, ref ParameterSet x)
    {
        // The starting guess is Depth times b over dmB4bzHSrxGEGUgvIrzKQQM. Flow, Curvature,
        // Gradient and Velocity keep whatever values the last Compute call left.
        SUWUAwKh3_ddQGqrAVowkNQ = Depth * b / dmB4bzHSrxGEGUgvIrzKQQM;
        double numerator = Module1.qf<double>(-384288549);
        double wettedTerm = Module1.qf<double>(-384288549);
        double derivative = Module1.qh<double>(674257080);
        double correction = Module1.qg<double>(-976760348);
        int iterations = Module1.qg<int>(-395956309);
        bool finished = (byte)Module1.qh<int>(-1500551687) != 0;
        bool converged = (byte)Module1.qi<int>(-1031757499) != 0;
        while (!finished)
        {
            numerator = Calls.Pow(SUWUAwKh3_ddQGqrAVowkNQ * (Flow + Curvature * SUWUAwKh3_ddQGqrAVowkNQ), Module1.qh<double>(-1883284070));
            wettedTerm = Calls.Pow(Flow + Gradient * SUWUAwKh3_ddQGqrAVowkNQ, Module1.qf<double>(-954878799));
            double residual = b - Velocity * numerator / wettedTerm;
            // This has the quotient-rule shape for Velocity * numerator / wettedTerm with respect
            // to SUWUAwKh3_ddQGqrAVowkNQ, so -residual/derivative on the next line is a Newton
            // step.
            derivative = -Velocity * (Module1.qg<double>(2014139922) * Calls.Pow(SUWUAwKh3_ddQGqrAVowkNQ * (Flow + Curvature * SUWUAwKh3_ddQGqrAVowkNQ), Module1.qg<double>(-1359526566)) * (Flow + Module1.qj<double>(1009572282) * Curvature * SUWUAwKh3_ddQGqrAVowkNQ) * wettedTerm - Module1.qg<double>(-1359526566) * Calls.Pow(Flow + Gradient * SUWUAwKh3_ddQGqrAVowkNQ, Module1.qi<double>(1737520790)) * Gradient * numerator) / Calls.Pow(wettedTerm, Module1.qi<double>(-894401848));
            correction = -residual / derivative;
            // The stop test is relative to the current estimate; the correction that passes it is
            // dropped rather than added.
            if (Calls.Abs(correction / SUWUAwKh3_ddQGqrAVowkNQ) >= x.Tolerance)
            {
                SUWUAwKh3_ddQGqrAVowkNQ += correction;
                iterations += Module1.qg<int>(-1813522258);
            }
            else
            {
                finished = (byte)Module1.qj<int>(280368362) != 0;
                converged = (byte)Module1.qf<int>(-1065517595) != 0;
                // This is set only when the loop converges; it is b divided by
                // SUWUAwKh3_ddQGqrAVowkNQ * (Flow + Curvature * SUWUAwKh3_ddQGqrAVowkNQ).
                Y_iObN3iAHOGRPNiueGkhgY = b / (SUWUAwKh3_ddQGqrAVowkNQ * (Flow + Curvature * SUWUAwKh3_ddQGqrAVowkNQ));
            }
            // Once the count passes x.Seed the loop ends with converged false, even if the last
            // correction was still large.
            if (iterations > x.Seed)
            {
                finished = (byte)Module1.qf<int>(-1065517595) != 0;
                converged = (byte)Module1.qj<int>(-469330733) != 0;
            }
        }
        if (converged)
        {
            return Module1.qj<int>(280368362);
        }
        return Module1.qf<int>(2128048178);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void AdvanceStep(double b)
    {
        // Flow goes in as the first argument and the step value as the second, so b stands in for
        // Depth in every coefficient this call computes.
        ComputeCoefficientsForPair(Flow, b);
        Y_iObN3iAHOGRPNiueGkhgY = bit * Calls.Pow(T3dlGO2vpHO97FYmX7WvlNg, Module1.qh<double>(-243054062)) * Calls.Pow(biu, Module1.qi<double>(-1771709394));
        H9cLBn0QNq95vn6j9lHqXHU = Y_iObN3iAHOGRPNiueGkhgY * x0roO79IyBhC1tPyaVujQ5E;
    }

    public override void BuildProfilePoints(double b, ParameterSet x)
    {
        // A step of zero or below would never reach Depth, so it leaves tx unchanged.
        if (!(b >= Depth) && b > 0)
        {
            tx = new List<Idraulica.sp_coords>();
            // For example, Depth 2 with b 0.5 gives points at 0.5, 1.0 and 1.5; Depth itself is
            // never included.
            for (double num = b; !(num >= Depth); num += b)
            {
                Idraulica.sp_coords item = default(Idraulica.sp_coords);
                // AdvanceStep has to come before H9cLBn0QNq95vn6j9lHqXHU is read for this num.
                // After the loop, the coefficient fields describe the last point rather than
                // Depth.
                AdvanceStep(num);
                item.X = num;
                item.Y = H9cLBn0QNq95vn6j9lHqXHU;
                tx.Add(item);
            }
        }
    }
}
