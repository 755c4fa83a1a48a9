/*
 * Computes a flow and a blended coefficient for a section at a given level by splitting it into a
 * main region and two side regions. Each region's coefficient is built from bit, biu and a power
 * of a ratio of two section quantities, and its flow is that coefficient times one of them.
 * UpdateSectionState picks which regions take part by comparing the level with startBound and
 * endBound, whichever is lower, and writes the totals into inherited fields. CalculateIterations
 * raises the level in steps of x.Bias until the total matches a target flow within a relative
 * tolerance, and BuildProfilePoints samples the same totals at even steps to build a level-flow
 * list. The region methods overwrite shared section fields, so their results hold only for the
 * level of the latest call.
 */
using App.Core;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Runtime.CompilerServices;
using ZedGraph;
using Idraulica;



internal class HydraulicSection : TrapezoidalChannel

{

    private double startBound;

    private double endBound;

    private double baseLevel;

    private double startLevel;

    private double startSlope;

    private double endSlope;

    /// <summary>
    /// Quantity of the main region that mainFlow multiplies once the level is above the lower
    /// bound; it is also mainCoefficient's weight when UpdateSectionState blends the coefficients.
    /// </summary>
    private double depth2;

    private double width;

    private double edgeWidth;

    private double wettedArea;

    private double wettedPerimeter;

    private double hydraulicRadius;

    /// <summary>
    /// Per-region flows. A side region method returns early at or below its bound and leaves its
    /// previous flow in place, so UpdateSectionState adds a side flow only in branches where the
    /// level is above that bound.
    /// </summary>
    private double mainFlow;

    private double startFlow;

    private double endFlow;

    /// <summary>
    /// Per-region coefficients, blended in UpdateSectionState by weighting each with its region's
    /// quantity (Depth2, Width, EdgeWidth).
    /// </summary>
    private double mainCoefficient;

    private double startCoefficient;

    private double endCoefficient;

    public double StartBound

    {
        get
        {
            return startBound;
        }

        set
        {
            startBound = value;
        }
    }

    public double EndBound

    {
        get
        {
            return endBound;
        }

        set
        {
            endBound = value;
        }
    }

    public double BaseLevel

    {
        get
        {
            return baseLevel;
        }

        set
        {
            baseLevel = value;
        }
    }

    public double StartLevel

    {
        get
        {
            return startLevel;
        }

        set
        {
            startLevel = value;
        }
    }

    public double StartSlope

    {
        get
        {
            return startSlope;
        }

        set
        {
            startSlope = value;
        }
    }

    public double EndSlope

    {
        get
        {
            return endSlope;
        }

        set
        {
            endSlope = value;
        }
    }

    public double Depth2

    {
        get
        {
            return depth2;
        }

        set
        {
            depth2 = value;
        }
    }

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

    public double EdgeWidth

    {
        get
        {
            return edgeWidth;
        }

        set
        {
            edgeWidth = value;
        }
    }

    public double WettedArea

    {
        get
        {
            return wettedArea;
        }

        set
        {
            wettedArea = value;
        }
    }

    public double WettedPerimeter

    {
        get
        {
            return wettedPerimeter;
        }

        set
        {
            wettedPerimeter = value;
        }
    }

    public double HydraulicRadius

    {
        get
        {
            return hydraulicRadius;
        }

        set
        {
            hydraulicRadius = value;
        }
    }


    /// <summary>
    /// Searches for the level whose total flow matches b. Starting at x.Bias, it calls
    /// UpdateSectionState; when the relative error against b is below x.Tolerance, it stores the
    /// level in SUWUAwKh3_ddQGqrAVowkNQ, and otherwise raises the level by x.Bias. It returns one
    /// of two Module1.qh values depending on whether a match was found.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int CalculateIterations(double b, ref ParameterSet x)
    {
        int j, n;
        bool done, found;
        double level;
        level = x.Bias;
        j = Module1.qf<int>(2128048178);
        // The step limit is about Depth / x.Bias, so the search ends once the level has passed
        // roughly the full depth; j is increased by the same value that is added here.
        n = (int)(Depth / x.Bias) + Module1.qj<int>(280368362);
        done = Module1.qj<int>(-469330733) != 0;
        found = Module1.qf<int>(2128048178) != 0;
        while (!done)
        {
            UpdateSectionState(level);
            // Relative test against the target b. With b of zero the ratio is infinite or NaN, so
            // it never passes and only the step limit ends the loop. Example: target 10, computed
            // 10.05, tolerance 0.01 gives 0.005, and the level is accepted.
            if (Calls.Abs.Invoke(P7EwDrTOY_CcQCyHfMWK5f0 - b) / b < x.Tolerance)
            {
                done = Module1.qg<int>(-1813522258) != 0;
                found = Module1.qi<int>(677072376) != 0;
                SUWUAwKh3_ddQGqrAVowkNQ = level;
            }
            else
            {
                j = j + Module1.qj<int>(280368362);
                level = level + x.Bias;
            }

            // When j exceeds n the loop ends and found takes the same value it started with. A
            // successful pass leaves j unchanged, so this branch cannot follow a match.
            if (!(j <= n))
            {
                done = Module1.qi<int>(677072376) != 0;
                found = Module1.qf<int>(2128048178) != 0;
            }
        }

        if (found)
            return Module1.qh<int>(188276390);
        return Module1.qh<int>(-1500551687);
    }


    /// <summary>
    /// Below both bounds only the main region counts; between them the main region plus the side
    /// whose bound is lower; up to Depth all three. At b equal to Depth the totals go to tv and
    /// la976EFpczZVmyvhDJe2L_4 instead. Above Depth nothing is written, so earlier results stay.
    /// </summary>
    public void UpdateSectionState(double b)
    {
        if (startBound <= endBound)
        {
            if (b <= startBound)
            {
                ComputeMainRegion(b);
                P7EwDrTOY_CcQCyHfMWK5f0 = mainFlow;
                tw = mainCoefficient;
            }
            else if (b <= endBound)
            {
                ComputeMainRegion(b);
                ComputeStartRegion(b);
                P7EwDrTOY_CcQCyHfMWK5f0 = mainFlow + startFlow;
                // Weighted mean of the coefficients by region quantity. Example: mainCoefficient 2
                // with Depth2 3 and startCoefficient 1 with Width 1 give (6 + 1) / 4 = 1.75.
                tw = (mainCoefficient * Depth2 + startCoefficient * Width) / (Depth2 + Width);
            }
            else if (b <= Depth)
            {
                ComputeMainRegion(b);
                ComputeStartRegion(b);
                ComputeEndRegion(b);
                if (b == Depth)
                {
                    tv = mainFlow + startFlow + endFlow;
                    la976EFpczZVmyvhDJe2L_4 = (mainCoefficient * Depth2 + startCoefficient * Width + endCoefficient * EdgeWidth) / (Depth2 + Width + EdgeWidth);
                }
                else
                {
                    P7EwDrTOY_CcQCyHfMWK5f0 = mainFlow + startFlow + endFlow;
                    tw = (mainCoefficient * Depth2 + startCoefficient * Width + endCoefficient * EdgeWidth) / (Depth2 + Width + EdgeWidth);
                }
            }
        }
        else
        {
            // Mirror of the branch above for when endBound is the lower bound, so the end-side
            // region joins first.
            if (b <= endBound)
            {
                ComputeMainRegion(b);
                P7EwDrTOY_CcQCyHfMWK5f0 = mainFlow;
                tw = mainCoefficient;
            }
            else if (b <= startBound)
            {
                ComputeMainRegion(b);
                ComputeEndRegion(b);
                P7EwDrTOY_CcQCyHfMWK5f0 = mainFlow + endFlow;
                tw = (mainCoefficient * Depth2 + endCoefficient * EdgeWidth) / (Depth2 + EdgeWidth);
            }
            else if (b <= Depth)
            {
                ComputeMainRegion(b);
                ComputeEndRegion(b);
                ComputeStartRegion(b);
                if (b == Depth)
                {
                    tv = mainFlow + startFlow + endFlow;
                    la976EFpczZVmyvhDJe2L_4 = (mainCoefficient * Depth2 + startCoefficient * Width + endCoefficient * EdgeWidth) / (Depth2 + Width + EdgeWidth);
                }
                else
                {
                    P7EwDrTOY_CcQCyHfMWK5f0 = mainFlow + startFlow + endFlow;
                    tw = (mainCoefficient * Depth2 + startCoefficient * Width + endCoefficient * EdgeWidth) / (Depth2 + Width + EdgeWidth);
                }
            }
        }
    }

    /// <summary>
    /// Below the lower bound it calls ComputeCoefficientsForPair at b and uses
    /// T3dlGO2vpHO97FYmX7WvlNg and x0roO79IyBhC1tPyaVujQ5E directly. Above that bound it calls
    /// ComputeCoefficientsForPair at the bound and extends _O2B2ZA0kQRDzd2aPejlhSI into WettedArea
    /// and J6b8rDj7sTyC7V25E68fcxw into Depth2 for the part above it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ComputeMainRegion(double b)
    {
        double rise, lowerWidth, upperWidth;
        if (startBound <= endBound)
        {
            if (b <= startBound)
            {
                ComputeCoefficientsForPair(Flow, b);
                mainCoefficient = bit * Calls.Pow.Invoke(T3dlGO2vpHO97FYmX7WvlNg, Module1.qi<double>(1645950356)) * Calls.Pow.Invoke(biu, Module1.qi<double>(-1771709394));
                mainFlow = mainCoefficient * x0roO79IyBhC1tPyaVujQ5E;
            }
            else if (b <= endBound)
            {
                ComputeCoefficientsForPair(Flow, startBound);
                // Between the bounds the main region's width grows from lowerWidth by ShapeTerm
                // per unit of rise, and Depth2 adds a strip built from the two widths.
                rise = b - startBound;
                lowerWidth = Flow + SlopeTerm * startBound + ShapeTerm * startBound;
                upperWidth = lowerWidth + rise * ShapeTerm;
                WettedArea = _O2B2ZA0kQRDzd2aPejlhSI + rise * Calls.Sqrt.Invoke(Module1.qh<double>(1591568222) + Calls.Pow.Invoke(ShapeTerm, Module1.qi<double>(-894401848)));
                Depth2 = J6b8rDj7sTyC7V25E68fcxw + (lowerWidth + upperWidth) * rise / Module1.qj<double>(1009572282);
                mainCoefficient = bit * Calls.Pow.Invoke(Depth2 / WettedArea, Module1.qi<double>(1645950356)) * Calls.Pow.Invoke(biu, Module1.qj<double>(563851860));
                mainFlow = mainCoefficient * Depth2;
            }
            else if (b <= Depth)
            {
                ComputeCoefficientsForPair(Flow, startBound);
                // Above the upper bound the widening stops at the gap between the bounds:
                // WettedArea stays fixed and Depth2 grows by upperWidth for each unit of level
                // above endBound. Example: bounds 1 and 2 with b 3 give rise 1 plus a further 1 ×
                // upperWidth.
                rise = endBound - startBound;
                lowerWidth = Flow + SlopeTerm * startBound + ShapeTerm * startBound;
                upperWidth = lowerWidth + rise * ShapeTerm;
                WettedArea = _O2B2ZA0kQRDzd2aPejlhSI + rise * Calls.Sqrt.Invoke(Module1.qf<double>(-574485299) + Calls.Pow.Invoke(ShapeTerm, Module1.qj<double>(1009572282)));
                Depth2 = J6b8rDj7sTyC7V25E68fcxw + (lowerWidth + upperWidth) * rise / Module1.qi<double>(-894401848) + (b - endBound) * upperWidth;
                mainCoefficient = bit * Calls.Pow.Invoke(Depth2 / WettedArea, Module1.qi<double>(1645950356)) * Calls.Pow.Invoke(biu, Module1.qj<double>(563851860));
                mainFlow = mainCoefficient * Depth2;
            }
        }
        else
        {
            if (b <= endBound)
            {
                ComputeCoefficientsForPair(Flow, b);
                mainCoefficient = bit * Calls.Pow.Invoke(T3dlGO2vpHO97FYmX7WvlNg, Module1.qj<double>(118131438)) * Calls.Pow.Invoke(biu, Module1.qh<double>(1494372084));
                mainFlow = mainCoefficient * x0roO79IyBhC1tPyaVujQ5E;
            }
            else if (b <= startBound)
            {
                // Mirror of the branch above, with endBound as the lower bound and startBound as
                // the upper.
                ComputeCoefficientsForPair(Flow, endBound);
                rise = b - endBound;
                lowerWidth = Flow + SlopeTerm * endBound + ShapeTerm * endBound;
                upperWidth = lowerWidth + rise * SlopeTerm;
                WettedArea = _O2B2ZA0kQRDzd2aPejlhSI + rise * Calls.Sqrt.Invoke(Module1.qh<double>(1591568222) + Calls.Pow.Invoke(ShapeTerm, Module1.qf<double>(-1335272299)));
                Depth2 = J6b8rDj7sTyC7V25E68fcxw + (lowerWidth + upperWidth) * rise / Module1.qg<double>(1248607486);
                mainCoefficient = bit * Calls.Pow.Invoke(Depth2 / WettedArea, Module1.qg<double>(-1359526566)) * Calls.Pow.Invoke(biu, Module1.qf<double>(-1525469049));
                mainFlow = mainCoefficient * Depth2;
            }
            else if (b <= Depth)
            {
                ComputeCoefficientsForPair(Flow, endBound);
                rise = startBound - endBound;
                lowerWidth = Flow + SlopeTerm * endBound + ShapeTerm * endBound;
                upperWidth = lowerWidth + rise * SlopeTerm;
                WettedArea = _O2B2ZA0kQRDzd2aPejlhSI + rise * Calls.Sqrt.Invoke(Module1.qf<double>(-574485299) + Calls.Pow.Invoke(ShapeTerm, Module1.qh<double>(-1063169066)));
                Depth2 = J6b8rDj7sTyC7V25E68fcxw + (lowerWidth + upperWidth) * rise / Module1.qf<double>(-1335272299) + (b - startBound) * upperWidth;
                mainCoefficient = bit * Calls.Pow.Invoke(Depth2 / WettedArea, Module1.qi<double>(1645950356)) * Calls.Pow.Invoke(biu, Module1.qi<double>(-1771709394));
                mainFlow = mainCoefficient * Depth2;
            }
        }
    }

    /// <summary>
    /// Builds the end-side region from startLevel and endSlope. EdgeWidth and HydraulicRadius both
    /// grow with the rise above endBound, and endFlow is endCoefficient times EdgeWidth. At or
    /// below endBound it returns at once and keeps the values of the previous call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ComputeEndRegion(double b)
    {
        double rise;
        if (b <= endBound)
            return;
        rise = b - endBound;
        EdgeWidth = (Module1.qg<double>(1248607486) * startLevel + rise * endSlope) * rise / Module1.qi<double>(-894401848);
        HydraulicRadius = startLevel + rise * Calls.Sqrt.Invoke(Module1.qi<double>(-1680138960) + Calls.Pow.Invoke(EndSlope, Module1.qg<double>(1248607486)));
        endCoefficient = bit * Calls.Pow.Invoke(EdgeWidth / HydraulicRadius, Module1.qf<double>(-954878799)) * Calls.Pow.Invoke(biu, Module1.qj<double>(563851860));
        endFlow = endCoefficient * EdgeWidth;
    }

    /// <summary>
    /// Builds the start-side region from baseLevel and startSlope. Width and WettedPerimeter grow
    /// with the rise above startBound, and startFlow is startCoefficient times Width. At or below
    /// startBound it returns and keeps the earlier values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ComputeStartRegion(double b)
    {
        double rise;
        if (b <= startBound)
            return;
        rise = b - startBound;
        WettedPerimeter = baseLevel + rise * Calls.Sqrt.Invoke(Module1.qf<double>(-574485299) + Calls.Pow.Invoke(StartSlope, Module1.qh<double>(-1063169066)));
        Width = (Module1.qh<double>(-1063169066) * baseLevel + rise * startSlope) * rise / Module1.qj<double>(1009572282);
        startCoefficient = bit * Calls.Pow.Invoke(Width / WettedPerimeter, Module1.qh<double>(-243054062)) * Calls.Pow.Invoke(biu, Module1.qg<double>(-1742292784));
        startFlow = startCoefficient * Width;
    }

    /// <summary>
    /// Builds level–flow points from b up to just below Depth, using b both as the first level and
    /// as the step. When b is zero or below, or at or above Depth, tx is left unchanged.
    /// </summary>
    public override void BuildProfilePoints(double b, ParameterSet x)
    {
        double n;
        Idraulica.sp_coords p;
        // Guards the loop, since a step of zero or below would never advance n past Depth.
        if (b >= Depth || b <= 0)
        {
            return;
        }

        tx = new List<Idraulica.sp_coords>();
        n = b;
        // n stays below Depth, so UpdateSectionState never takes its at-Depth branch here, and
        // each point reads P7EwDrTOY_CcQCyHfMWK5f0 for its own level. Example: Depth 1 and b 0.25
        // give points at 0.25, 0.5 and 0.75.
        while (n < Depth)
        {
            p = default(Idraulica.sp_coords);
            UpdateSectionState(n);
            p.X = n;
            p.Y = P7EwDrTOY_CcQCyHfMWK5f0;
            tx.Add(p);
            n += b;
        }
    }

    public HydraulicSection()
    {
    }

    // UpdateSectionState keeps the totals at the full depth apart from those at a level below it.
    public double MaxFlow { get { return tv; } }
    public double MaxVelocity { get { return la976EFpczZVmyvhDJe2L_4; } }
    /// <summary>
    /// CalculateIterations sets this when it accepts a level; a search that finds no match leaves
    /// it unchanged.
    /// </summary>
    public double ResultDepth { get { return SUWUAwKh3_ddQGqrAVowkNQ; } }
    /// <summary>
    /// Holds the total from the latest UpdateSectionState call at a level below Depth, which after
    /// CalculateIterations is the last level tried.
    /// </summary>
    public double ResultFlow { get { return P7EwDrTOY_CcQCyHfMWK5f0; } }
    public double ResultVelocity { get { return tw; } }

}
