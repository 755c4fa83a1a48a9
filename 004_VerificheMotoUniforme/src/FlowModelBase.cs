using System;
using System.Collections.Generic;
using Idraulica;

/// <summary>
/// Base of the section calculators: roughness Ks and bed slope, the full-section geometry and its
/// uniform-flow values (Gauckler-Strickler, V = Ks R^(2/3) i^(1/2), Q = V A), the partial-filling
/// ratios, the result at a depth and the rating-curve points. The build calls several members by
/// two names; both lead to the same value.
/// </summary>
internal class FlowModelBase
{
    public double Roughness { get; set; }
    public double BedSlope { get; set; }
    public double bit { get { return Roughness; } set { Roughness = value; } }
    public double biu { get { return BedSlope; } set { BedSlope = value; } }

    public double FullArea { get; set; }
    public double FullPerimeter { get; set; }
    public double FullRadius { get; set; }
    public double FullVelocity { get; set; }
    public double FullDischarge { get; set; }
    public double J6b8rDj7sTyC7V25E68fcxw { get { return FullArea; } set { FullArea = value; } }
    public double x0roO79IyBhC1tPyaVujQ5E { get { return FullArea; } set { FullArea = value; } }
    public double _O2B2ZA0kQRDzd2aPejlhSI { get { return FullPerimeter; } set { FullPerimeter = value; } }
    public double tr { get { return FullRadius; } set { FullRadius = value; } }
    public double T3dlGO2vpHO97FYmX7WvlNg { get { return FullRadius; } set { FullRadius = value; } }
    public double NRNF7s5Kim0dr2emceomec4 { get { return FullVelocity; } set { FullVelocity = value; } }
    public double dmB4bzHSrxGEGUgvIrzKQQM { get { return FullDischarge; } set { FullDischarge = value; } }

    public double PartialPerimeter { get; set; }
    public double PartialArea { get; set; }
    public double PartialRadius { get; set; }
    public double VelocityRatio { get; set; }
    public double FlowRatio { get; set; }
    public double bix { get { return PartialPerimeter; } set { PartialPerimeter = value; } }
    public double biw { get { return PartialArea; } set { PartialArea = value; } }
    public double KAZm3ivVOOhOMTaSo8tN6AM { get { return PartialRadius; } set { PartialRadius = value; } }
    public double biy { get { return VelocityRatio; } set { VelocityRatio = value; } }
    public double XLSqYiPBcHmnTdoxMJ_A3OQ { get { return FlowRatio; } set { FlowRatio = value; } }

    public double Depth { get; set; }
    public double PartialVelocity { get; set; }
    public double Discharge { get; set; }
    public double SUWUAwKh3_ddQGqrAVowkNQ { get { return Depth; } set { Depth = value; } }
    public double Y_iObN3iAHOGRPNiueGkhgY { get { return PartialVelocity; } set { PartialVelocity = value; } }
    public double H9cLBn0QNq95vn6j9lHqXHU { get { return Discharge; } set { Discharge = value; } }

    public double vmgstBLc4v1NJjKJ8kQ1vak { get { return Roughness; } set { Roughness = value; } }
    public double P7EwDrTOY_CcQCyHfMWK5f0, afqbOJQ0EES0IlPmsfIyYn4, la976EFpczZVmyvhDJe2L_4, tv, tw;

    public List<sp_coords> Results { get; set; }
    public List<sp_coords> Points { get { return Results; } set { Results = value; } }
    public List<sp_coords> tx { get { return Results; } set { Results = value; } }

    /// <summary>Full-section velocity and discharge from FullArea and FullRadius.</summary>
    public void ComputeFullFlow()
    {
        FullVelocity = Roughness * Math.Pow(FullRadius, 2.0 / 3.0) * Math.Sqrt(BedSlope);
        FullDischarge = FullVelocity * FullArea;
    }

    public void b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn() { ComputeFullFlow(); }

    /// <summary>Fills Results with (depth, discharge) pairs every step.</summary>
    public virtual void BuildProfilePoints(double step, ParameterSet parameters) { }
}
