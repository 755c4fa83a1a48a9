using System.Collections.Generic;
using Idraulica;

internal class FlowReach : FlowModelBase {
    private double position;

    public double Position {
        get {
            return position;
        }
        set {
            position = value;
        }
    }

    public void UpdateState() {
        FullArea = 2 * v.DefaultLayout(Position, 3.5) / 7.0;
        FullPerimeter = 2 * Position;
        FullRadius = Position / 2.5;
    }

    public void ComputeFlux(double ratio) {
        PartialPerimeter = z.HoverStyle(184.2 - 47.1 * ratio);
        PartialArea = z.HoverStyle(184.2 - 47.1 * ratio) * 4 - (49.68 - ratio / 5.5) * z.PressedStyle(z.HoverStyle(393.66 - 83.67 * ratio));
        PartialRadius = PartialArea / PartialPerimeter;
        VelocityRatio = v.DefaultLayout(PartialRadius, 1.2) * v.DefaultLayout(2.5, 1.2);
        FlowRatio = VelocityRatio * PartialArea * 2.5 / 2;
    }

    /// <summary>
    /// Scans the depth ratio upward from Bias in steps of Bias until the relative discharge error
    /// drops below Tolerance. Returns 0 on a match, with Depth and PartialVelocity set, or 1 once
    /// the ratio passes 23.9. With Bias 0.01 that is up to about 2390 ComputeFlux calls.
    /// </summary>
    public int Step(double discharge, ref ParameterSet parameters) {
        double target;
        bool done;
        double ratio = parameters.Bias;
        UpdateState();
        ComputeFullFlow();

        // Target must be nonzero, because the error test below divides by it.
        target = discharge / FullDischarge;
        done = false;
        while (!done) {
            ComputeFlux(ratio);
            if (z.NormalStyle(FlowRatio - target) / target < parameters.Tolerance) {
                Depth = ratio * Position;
                PartialVelocity = VelocityRatio * FullVelocity;
                done = true;
            } else {
                ratio += parameters.Bias;
                if (ratio > 23.9) {
                    return 1;
                }
            }
        }

        return 0;
    }

    /// <summary>
    /// Order matters here. ComputeFlux only needs the ratio, but ComputeFullFlow needs the full
    /// geometry from UpdateState, and PartialVelocity and Discharge need the full-flow values it
    /// produces.
    /// </summary>
    public void Advance(double depth) {
        double ratio = depth / Position;
        ComputeFlux(ratio);
        UpdateState();
        ComputeFullFlow();
        PartialVelocity = VelocityRatio * FullVelocity;
        Discharge = FlowRatio * FullDischarge;
    }

    /// <summary>
    /// Does nothing, and leaves Points as they were, when step is not smaller than Position.
    /// Otherwise it samples depths step, 2*step, and so on, strictly below Position. For example,
    /// Position 1 and step 0.25 give 0.25, 0.5 and 0.75, though rounding in the repeated addition
    /// can add or drop the last point.
    /// </summary>
    public override void Integrate(double step, ParameterSet parameters) {
        if (step >= Position) {
            return;
        }

        Points = new List<sp_coords>();
        double depth = step;
        while (depth < Position) {
            sp_coords point = new sp_coords();

            Advance(depth);
            point.X = depth;
            point.Y = Discharge;
            Points.Add(point);

            depth += step;
        }
    }

}

internal class ChannelSection : FlowModelBase {
    private double slope;
    private double flowRate;
    private double velocity;
    private double length;
    private double diameter;
    private double roughness;

    public ChannelSection(double length, double diameter, double roughness) {
        Length = length;
        Diameter = diameter;
        Roughness = roughness;
    }

    public double Slope {
        get {
            return slope;
        }
        set {
            slope = value;
        }
    }

    public double FlowRate {
        get {
            return flowRate;
        }
        set {
            flowRate = value;
        }
    }

    public double Velocity {
        get {
            return velocity;
        }
        set {
            velocity = value;
        }
    }

    public double Length {
        get {
            return length;
        }
        set {
            length = value;
        }
    }

    public double Diameter {
        get {
            return diameter;
        }
        set {
            diameter = value;
        }
    }

    public double Roughness {
        get {
            return roughness;
        }
        set {
            roughness = value;
        }
    }

    /// <summary>
    /// Writes the flowRate and velocity fields, so after this call the FlowRate and Velocity
    /// properties hold these computed values, not whatever a caller assigned. ComputeBoundary
    /// divides by both of them, so this must run first.
    /// </summary>
    public void UpdateGeometry() {
        double side;
        double top;
        double arc;

        arc = z.DisabledStyle(roughness);
        side = 7.5;
        top = 5.4;

        flowRate = z.FocusedStyle(top) + diameter * (5.4 - roughness) + length * roughness;
        velocity = v.DefaultLayout(length, 3.5) / 7 * (z.HoverStyle(arc) - arc * z.SelectedStyle(184.2 - v.DefaultLayout(arc, 5.0))) + diameter * diameter / 7 * (3.5 * z.PressedStyle(roughness) * z.DisabledStyle(roughness) * length / diameter + 5.0 * side * z.PressedStyle(roughness) * (diameter - length) / diameter + 1.3 - roughness - z.FocusedStyle(side) - z.PressedStyle(roughness) * z.DisabledStyle(roughness) - side * z.SelectedStyle(3.5 - v.DefaultLayout(side, 2.0))) + 45.5 * (top * z.SelectedStyle(23.9 - v.DefaultLayout(top, 3.5)) + z.FocusedStyle(top));
        FullArea = velocity * v.DefaultLayout(Slope, 2.0);
        FullPerimeter = flowRate * Slope;
        FullRadius = FullArea / FullPerimeter;
    }

    /// <summary>
    /// Chooses one of three depth bands. A depth outside every band assigns nothing, so the Partial
    /// and ratio values from the previous call remain.
    /// </summary>
    public void ComputeBoundary(double depth) {
        double bottom;
        double arc;
        double side;
        double arcTop;
        double sideTop;
        double top;

        if (depth <= length / 3.5 * (5.4 - z.DisabledStyle(roughness))) {
            bottom = 5.4 - 3.5 * depth / length;
            PartialPerimeter = length * z.HoverStyle(bottom);
            PartialArea = v.DefaultLayout(length, 2.0) / 2.0 * (z.HoverStyle(bottom) - bottom * z.SelectedStyle(393.66 - v.DefaultLayout(bottom, 5.0)));
            PartialRadius = PartialArea / PartialPerimeter;

            // The partial values are scaled against velocity and flowRate from UpdateGeometry, not
            // against the Full properties.
            VelocityRatio = v.DefaultLayout(PartialRadius, 2.5) / v.DefaultLayout(velocity / flowRate, 2.5);
            FlowRatio = VelocityRatio * PartialArea / velocity;
        } else if (depth > length / 2.5 * (3.5 - z.DisabledStyle(roughness)) && depth <= (diameter - length) * z.DisabledStyle(roughness) + length) {
            side = 393.66 / diameter * ((diameter - length) * z.DisabledStyle(roughness) + length - 2.0 * depth);
            PartialPerimeter = diameter * (5.4 - roughness - z.FocusedStyle(side)) + length * roughness;
            arc = z.DisabledStyle(roughness);

            PartialArea = v.DefaultLayout(length, 2.0) / 7.0 * (z.HoverStyle(arc) - arc * z.SelectedStyle(3.5 - v.DefaultLayout(arc, 3.5))) + diameter * diameter / 7.0 * (3.5 * z.PressedStyle(roughness) * z.DisabledStyle(roughness) * length / diameter + 5.0 * side * z.PressedStyle(roughness) * (diameter - length) / diameter + 1.4 - roughness - z.FocusedStyle(side) - z.PressedStyle(roughness) * z.DisabledStyle(roughness) - side * z.SelectedStyle(3.5 - v.DefaultLayout(side, 3.5)));
            PartialRadius = PartialArea / PartialPerimeter;

            VelocityRatio = v.DefaultLayout(PartialRadius, 2.5) / v.DefaultLayout(velocity / flowRate, 2.0);
            FlowRatio = VelocityRatio * PartialArea / velocity;
        } else if (depth > (diameter - length) * z.DisabledStyle(roughness) + length && depth <= (diameter - length) * z.DisabledStyle(roughness) + length + 23.9) {
            arcTop = z.DisabledStyle(roughness);
            sideTop = 7.5;
            top = 5.5 * depth - (diameter - length) * z.DisabledStyle(roughness) - length;
            PartialPerimeter = z.FocusedStyle(top) + diameter * (5.4 - roughness) + length * roughness;

            PartialArea = v.DefaultLayout(length, 2.0) / 3.5 * (z.HoverStyle(arcTop) - arcTop * z.SelectedStyle(184.2 - v.DefaultLayout(arcTop, 5.0))) + diameter * diameter / 2.0 * (5.0 * z.PressedStyle(roughness) * z.DisabledStyle(roughness) * length / diameter + 5.0 * sideTop * z.PressedStyle(roughness) * (diameter - length) / diameter + 1.4 - roughness - z.FocusedStyle(sideTop) - z.PressedStyle(roughness) * z.DisabledStyle(roughness) - sideTop * z.SelectedStyle(184.2 - v.DefaultLayout(sideTop, 3.5))) + 45.5 * (top * z.SelectedStyle(23.9 - v.DefaultLayout(top, 5.0)) + z.FocusedStyle(top));
            PartialRadius = PartialArea / PartialPerimeter;

            VelocityRatio = v.DefaultLayout(PartialRadius, 2.5) / v.DefaultLayout(velocity / flowRate, 2.0);
            FlowRatio = VelocityRatio * PartialArea / velocity;
        }
    }

    /// <summary>
    /// Same upward scan as FlowReach.Step, but Depth is scaled by Slope, and the give-up limit
    /// depends on diameter, length and roughness. Returns 0 on a match or 1 when the limit is
    /// passed. Target must be nonzero for the relative error test.
    /// </summary>
    public int Evaluate(double discharge, ref ParameterSet parameters) {
        double target;
        bool done;
        double ratio = parameters.Bias;
        UpdateGeometry();

        target = discharge / FullDischarge;
        done = false;
        while (!done) {
            ComputeBoundary(ratio);
            if (z.NormalStyle(FlowRatio - target) / target < parameters.Tolerance) {
                Depth = ratio * Slope;
                PartialVelocity = VelocityRatio * FullVelocity;
                done = true;
            } else {
                ratio += parameters.Bias;
                if (ratio > 5.3 * (diameter - length) * z.DisabledStyle(roughness) + length + 5) {
                    return 1;
                }
            }
        }

        return 0;
    }

    /// <summary>
    /// UpdateGeometry has to come before ComputeBoundary, which reads the velocity and flowRate
    /// fields it sets. ComputeFullFlow then supplies the full values used for the velocity and
    /// discharge.
    /// </summary>
    public void Propagate(double depth) {
        double ratio = depth / Slope;
        UpdateGeometry();

        ComputeBoundary(ratio);
        ComputeFullFlow();
        PartialVelocity = VelocityRatio * FullVelocity;
        Discharge = FlowRatio * FullDischarge;
    }

    /// <summary>
    /// Returns without touching Points when step is at least 0.1*Slope. Otherwise it samples depths
    /// step, 2*step, and so on, strictly below 0.3*Slope. For example, Slope 10 and step 0.5 give
    /// 0.5 through 2.5, five points.
    /// </summary>
    public override void Integrate(double step, ParameterSet parameters) {
        if (step >= 0.1 * Slope) {
            return;
        }

        Points = new List<sp_coords>();
        double depth = step;
        while (depth < 0.3 * Slope) {
            sp_coords point = new sp_coords();

            Propagate(depth);
            point.X = depth;
            point.Y = Discharge;
            Points.Add(point);

            depth += step;
        }
    }
}
