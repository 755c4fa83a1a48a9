/*
 * Computes quantities for a channel given by Width and Slope, solves an equation by Newton
 * iteration, and fills tx with profile points. ComputeRatio and ComputeRatioOf store a product, a
 * weighted sum and their quotient in J6b8rDj7sTyC7V25E68fcxw, _O2B2ZA0kQRDzd2aPejlhSI and tr.
 * BuildProfilePoints calls AdvanceStep once per point. AdvanceStep calls ComputeRatioOf and then
 * writes Y_iObN3iAHOGRPNiueGkhgY and H9cLBn0QNq95vn6j9lHqXHU, so all of these fields hold values
 * for the last point afterwards. SolveDepthIteratively runs on its own and updates
 * SUWUAwKh3_ddQGqrAVowkNQ.
 */
using App.Core;
using Idraulica;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal class RectangularChannel : FlowModelBase
{
    private double width;

    private double slope;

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

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ComputeRatio()
    {
        // For example, width 3 and slope 2 give a product of 6. A weighted sum of zero makes tr
        // infinite or NaN, because double division does not throw.
        J6b8rDj7sTyC7V25E68fcxw = width * slope;
        _O2B2ZA0kQRDzd2aPejlhSI = width + Module1.qj<double>(1009572282) * slope;
        tr = J6b8rDj7sTyC7V25E68fcxw / _O2B2ZA0kQRDzd2aPejlhSI;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ComputeRatioOf(double b, double x)
    {
        // Same steps as ComputeRatio, applied to the passed pair, so Width and Slope stay
        // unchanged; AdvanceStep relies on this to evaluate each step value.
        J6b8rDj7sTyC7V25E68fcxw = b * x;
        _O2B2ZA0kQRDzd2aPejlhSI = b + Module1.qg<double>(1248607486) * x;
        tr = J6b8rDj7sTyC7V25E68fcxw / _O2B2ZA0kQRDzd2aPejlhSI;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int SolveDepthIteratively(double b, ref ParameterSet x)
    {
        // The starting guess scales Slope by b over dmB4bzHSrxGEGUgvIrzKQQM. Each pass then
        // computes the residual and its derivative and moves the estimate by -residual/derivative,
        // which is a Newton step.
        SUWUAwKh3_ddQGqrAVowkNQ = Slope * b / dmB4bzHSrxGEGUgvIrzKQQM;
        double coefficient = bit * Calls.Pow(biu, Module1.qi<double>(-1771709394));
        double numerator = Module1.qf<double>(-384288549);
        double denominator = Module1.qf<double>(-384288549);
        double derivative = Module1.qj<double>(-2110470672);
        double correction = Module1.qh<double>(674257080);
        int iterations = Module1.qj<int>(-469330733);
        bool finished = (byte)Module1.qf<int>(2128048178) != 0;
        bool converged = (byte)Module1.qg<int>(-395956309) != 0;
        while (!finished)
        {
            numerator = Calls.Pow(Width * SUWUAwKh3_ddQGqrAVowkNQ, Module1.qf<double>(-194091799));
            denominator = Calls.Pow(Width + Module1.qg<double>(1248607486) * SUWUAwKh3_ddQGqrAVowkNQ, Module1.qg<double>(-1359526566));
            double residual = b - coefficient * numerator / denominator;
            derivative = -coefficient * (Module1.qf<double>(-194091799) * Calls.Pow(Width * SUWUAwKh3_ddQGqrAVowkNQ, Module1.qj<double>(118131438)) * Width * denominator - Module1.qj<double>(118131438) * Calls.Pow(Width + Module1.qi<double>(-894401848) * SUWUAwKh3_ddQGqrAVowkNQ, Module1.qg<double>(1631373704)) * Module1.qf<double>(-1335272299) * numerator) / Calls.Pow(denominator, Module1.qi<double>(-894401848));
            correction = -residual / derivative;
            // The stop test is relative: it compares the correction, as a fraction of the current
            // estimate, with x.Tolerance. The small final correction that passes the test is not
            // applied.
            if (Calls.Abs(correction / SUWUAwKh3_ddQGqrAVowkNQ) >= x.Tolerance)
            {
                SUWUAwKh3_ddQGqrAVowkNQ += correction;
                iterations += Module1.qi<int>(677072376);
            }
            else
            {
                finished = (byte)Module1.qi<int>(677072376) != 0;
                converged = (byte)Module1.qi<int>(677072376) != 0;
                // Y_iObN3iAHOGRPNiueGkhgY is written only here, on convergence, so a run stopped
                // by the iteration limit leaves it as it was.
                Y_iObN3iAHOGRPNiueGkhgY = b / (Width * SUWUAwKh3_ddQGqrAVowkNQ);
            }
            // The count is checked against x.Seed after every pass, and going past it ends the
            // loop with converged false.
            if (iterations > x.Seed)
            {
                finished = (byte)Module1.qi<int>(677072376) != 0;
                converged = (byte)Module1.qh<int>(-1500551687) != 0;
            }
        }
        // Only the returned code separates the two outcomes; SUWUAwKh3_ddQGqrAVowkNQ holds the
        // last estimate in both cases.
        if (converged)
        {
            return Module1.qf<int>(-1065517595);
        }
        return Module1.qg<int>(-395956309);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void AdvanceStep(double b)
    {
        // This call has to come first, because it refreshes J6b8rDj7sTyC7V25E68fcxw,
        // _O2B2ZA0kQRDzd2aPejlhSI and tr for this step value before the next two lines run.
        ComputeRatioOf(Width, b);
        Y_iObN3iAHOGRPNiueGkhgY = bit * Calls.Pow(T3dlGO2vpHO97FYmX7WvlNg, Module1.qg<double>(-1359526566)) * Calls.Pow(biu, Module1.qi<double>(-1771709394));
        H9cLBn0QNq95vn6j9lHqXHU = Y_iObN3iAHOGRPNiueGkhgY * x0roO79IyBhC1tPyaVujQ5E;
    }

    public override void BuildProfilePoints(double b, ParameterSet x)
    {
        // A step of zero or below would never reach Slope, so like a step at or past Slope it
        // leaves tx unchanged.
        if (!(b >= Slope) && b > 0)
        {
            tx = new List<Idraulica.sp_coords>();
            // Floating accumulation can add or drop the last point; e.g. b = 0.1 and Slope = 0.3
            // may give three points, not two.
            for (double num = b; num < Slope; num += b)
            {
                Idraulica.sp_coords item = default(Idraulica.sp_coords);
                // H9cLBn0QNq95vn6j9lHqXHU holds the value for num only after AdvanceStep, so this
                // order matters.
                AdvanceStep(num);
                item.X = num;
                item.Y = H9cLBn0QNq95vn6j9lHqXHU;
                tx.Add(item);
            }
        }
    }
}
