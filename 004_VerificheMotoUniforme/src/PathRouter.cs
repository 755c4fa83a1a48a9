/*
 * Turns a polyline of points into sections and derives values for each section. Densify first
 * resamples the points in steps of height, which are set by Bias. Each search then scans pairs of
 * the resampled points whose heights lie close together. For each pair it computes the enclosed
 * area, the perimeter and their ratio, and writes the results into inherited fields that later
 * steps read. SearchForward looks for a pair whose derived product matches a target flow, and
 * records that pair in CurrentPoint and NextPoint. SearchBackward looks for a pair at a given
 * depth, and BuildProfilePoints repeats it across the full height to fill tx.
 */
using App.Core;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal class PathRouter : FlowModelBase
{
    /// <summary>
    /// Only SearchForward sets these two fields. It resets both to default at the start of each
    /// call, so after a failed search they hold default points.
    /// </summary>
    private PathRouter.Point2D currentPoint;
    private PathRouter.Point2D nextPoint;
    private List<PathRouter.Point2D> points = new List<Point2D>();
    /// <summary>
    /// The getter hands out the list itself, not a copy, so changes made through it affect every
    /// later search. Points must be filled before any search runs.
    /// </summary>
    public List<PathRouter.Point2D> Points
    {
        get
        {
            return this.points;
        }
        set
        {
            this.points = value;
        }
    }
    internal Point2D CurrentPoint
    {
        get
        {
            return this.currentPoint;
        }
        set
        {
            this.currentPoint = value;
        }
    }
    internal Point2D NextPoint
    {
        get
        {
            return this.nextPoint;
        }
        set
        {
            this.nextPoint = value;
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private double ComputeArea(List<PathRouter.Point2D> section, int first, int last)
    {
        // The loop adds one term per edge, made from the X difference and the Y sum of an edge's
        // two points. This has the shape of the trapezoid form of the shoelace formula.
        double area = Module1.qi<double>(-17094302);
        int index = first;
        while (index < last)
        {
            area += Module1.qi<double>(-1771709394) * (section[index + Module1.qf<int>(-1065517595)].X - section[index].X) * (section[index].Y + section[index + Module1.qh<int>(188276390)].Y);
            index += Module1.qg<int>(-1813522258);
        }
        // After the loop, index equals last, so this closing term joins the last point back to
        // first.
        area += Module1.qi<double>(-1771709394) * (section[first].X - section[index].X) * (section[index].Y + section[first].Y);
        // Taking the absolute value makes the area independent of the direction the points run in.
        area = Calls.Abs.Invoke(area);
        return area;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private double ComputePerimeter(List<PathRouter.Point2D> section, int first, int last)
    {
        double perimeter = Module1.qi<double>(-17094302);
        for (int index = first; index < last; index += Module1.qi<int>(677072376))
        {
            // Each term is the straight-line distance between two resampled points. The edge that
            // closes the section is not added, unlike in ComputeArea.
            perimeter += Calls.Sqrt.Invoke(Calls.Pow.Invoke(section[index + Module1.qh<int>(188276390)].X - section[index].X, Module1.qj<double>(1009572282)) + Calls.Pow.Invoke(section[index + Module1.qg<int>(-1813522258)].Y - section[index].Y, Module1.qg<double>(1248607486)));
        }
        return perimeter;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Densify(List<PathRouter.Point2D> source, double step, ref List<PathRouter.Point2D> result)
    {
        // An empty source adds nothing to result, not even the final point added below.
        if (source.Count == 0)
        {
            return;
        }
        for (int index = Module1.qg<int>(-395956309); index < source.Count - Module1.qg<int>(-1813522258); index += Module1.qg<int>(-1813522258))
        {
            PathRouter.Point2D start = source[index];
            // Point2D is a struct, so each Add stores a copy of it. The reused next variable
            // therefore never changes points that are already in the list.
            Point2D end = source[index + Module1.qj<int>(280368362)];
            PathRouter.Point2D next = default(Point2D);
            PathRouter.Point2D previous = default(Point2D);
            double deltaX = end.X - start.X;
            double deltaY = end.Y - start.Y;
            // The number of steps covers the height change in step-sized pieces, rounded up. For
            // example, a deltaY of 2.5 with a step of 1 gives Ceiling(2.5) = 3 steps, each rising
            // 2.5 / 3.
            int count = (int)Calls.Ceiling.Invoke(Calls.Abs.Invoke(deltaY / step));
            result.Add(start);
            previous = start;
            for (int added = Module1.qi<int>(677072376); added < count; added += Module1.qf<int>(-1065517595))
            {
                next.Y = previous.Y + deltaY / count;
                // The X rise works out to deltaX / count, so the added points stay on the straight
                // line from start to end.
                next.X = previous.X + deltaY / count * (deltaX / deltaY);
                result.Add(next);
                previous = next;
            }
        }
        // The final source point is added separately because the loop above only ever adds the
        // start point of each pair.
        result.Add(source[source.Count - Module1.qf<int>(-1065517595)]);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int ComputeSegments(ref ParameterSet parameters)
    {
        List<Point2D> segments = new List<Point2D>();
        // Densify appends to segments, so the list starts out empty here to avoid mixing in the
        // results of an earlier call.
        Densify(points, parameters.Bias, ref segments);
        for (int first = Module1.qi<int>(-1031757499); first < segments.Count; first += Module1.qh<int>(188276390))
        {
            Point2D current = segments[first];
            for (int last = first + Module1.qj<int>(280368362); last < segments.Count; last += Module1.qj<int>(280368362))
            {
                // Only pairs whose height gap falls below a threshold derived from Bias are used.
                // This threshold is narrower than the Bias check in SearchBackward.
                if (Calls.Abs.Invoke(current.Y - segments[last].Y) >= parameters.Bias - Module1.qi<double>(1004957318) * parameters.Bias)
                {
                    continue;
                }
                J6b8rDj7sTyC7V25E68fcxw = ComputeArea(segments, first, last);
                _O2B2ZA0kQRDzd2aPejlhSI = ComputePerimeter(segments, first, last);
                tr = J6b8rDj7sTyC7V25E68fcxw / _O2B2ZA0kQRDzd2aPejlhSI;
                // Only the first pair that qualifies is measured. The method then returns at once.
                b0GzVDYYLhcnEG5yL51T2XIP6GvfNdA5EuQzz1P2kFvn();
                return Module1.qi<int>(677072376);
            }
        }
        return Module1.qh<int>(-1500551687);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int SearchForward(double flow, ref ParameterSet parameters)
    {
        double minimum = FindMinimumY(points);
        List<Point2D> segments = new List<Point2D>();
        Densify(points, parameters.Bias, ref segments);
        currentPoint = default(Point2D);
        nextPoint = default(Point2D);
        // Pairs are scanned in order, and the first match ends the search.
        for (int first = Module1.qj<int>(-469330733); first < segments.Count; first += Module1.qj<int>(280368362))
        {
            Point2D current = segments[first];
            for (int last = first + Module1.qh<int>(188276390); last < segments.Count; last += Module1.qg<int>(-1813522258))
            {
                // A pair is skipped when its later point lies higher than current.
                if (current.Y < segments[last].Y)
                {
                    continue;
                }
                if (Calls.Abs.Invoke(current.Y - segments[last].Y) >= parameters.Bias - Module1.qi<double>(1004957318) * parameters.Bias)
                {
                    continue;
                }
                J6b8rDj7sTyC7V25E68fcxw = ComputeArea(segments, first, last);
                _O2B2ZA0kQRDzd2aPejlhSI = ComputePerimeter(segments, first, last);
                tr = J6b8rDj7sTyC7V25E68fcxw / _O2B2ZA0kQRDzd2aPejlhSI;
                tw = vmgstBLc4v1NJjKJ8kQ1vak * Calls.Pow.Invoke(tr, Module1.qg<double>(-1359526566)) * Calls.Pow.Invoke(biu, Module1.qf<double>(-1525469049));
                P7EwDrTOY_CcQCyHfMWK5f0 = tw * J6b8rDj7sTyC7V25E68fcxw;
                // afqbOJQ0EES0IlPmsfIyYn4 stores the height of current above the lowest point of
                // the unresampled list.
                afqbOJQ0EES0IlPmsfIyYn4 = current.Y - minimum;
                // This is a relative-error test. For example, with a flow of 10 and a product of
                // 10.4, the error is 0.04, which is accepted when Tolerance is 0.05.
                if (Calls.Abs.Invoke((P7EwDrTOY_CcQCyHfMWK5f0 - flow) / flow) < parameters.Tolerance)
                {
                    currentPoint = current;
                    nextPoint = segments[last];
                    return Module1.qj<int>(280368362);
                }
            }
        }
        return Module1.qh<int>(-1500551687);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int SearchBackward(double depth, ref ParameterSet parameters)
    {
        double minimum = FindMinimumY(points);
        List<PathRouter.Point2D> segments = new List<Point2D>();
        Densify(points, parameters.Bias, ref segments);
        for (int first = Module1.qi<int>(-1031757499); first < segments.Count; first += Module1.qi<int>(677072376))
        {
            Point2D current = segments[first];
            // Only resampled points within Bias of the height depth + minimum can start a pair.
            // For example, with a minimum of 1 and a depth of 2, only points near Y = 3 qualify.
            if (Calls.Abs.Invoke(current.Y - (depth + minimum)) >= parameters.Bias)
            {
                continue;
            }
            for (int last = first + Module1.qj<int>(280368362); last < segments.Count; last += Module1.qj<int>(280368362))
            {
                // The candidate at a fixed offset from first is skipped, so that point is never
                // paired with first.
                if (last == first + Module1.qg<int>(-1813522258))
                {
                    continue;
                }
                if (current.Y < segments[last].Y)
                {
                    continue;
                }
                if (Calls.Abs.Invoke(current.Y - segments[last].Y) > parameters.Bias)
                {
                    continue;
                }
                J6b8rDj7sTyC7V25E68fcxw = ComputeArea(segments, first, last);
                _O2B2ZA0kQRDzd2aPejlhSI = ComputePerimeter(segments, first, last);
                tr = J6b8rDj7sTyC7V25E68fcxw / _O2B2ZA0kQRDzd2aPejlhSI;
                tw = vmgstBLc4v1NJjKJ8kQ1vak * Calls.Pow.Invoke(tr, Module1.qg<double>(-1359526566)) * Calls.Pow.Invoke(biu, Module1.qg<double>(-1742292784));
                P7EwDrTOY_CcQCyHfMWK5f0 = tw * J6b8rDj7sTyC7V25E68fcxw;
                // Unlike SearchForward, this method leaves currentPoint, nextPoint and
                // afqbOJQ0EES0IlPmsfIyYn4 unchanged.
                return Module1.qg<int>(-1813522258);
            }
        }
        return Module1.qh<int>(-1500551687);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private double FindMinimumY(List<PathRouter.Point2D> section)
    {
        // The minimum starts at a seed value that any lower Y replaces. On an empty list the seed
        // itself is returned.
        double minimum = Module1.qh<double>(-1688891794);
        for (int index = Module1.qf<int>(2128048178); index < section.Count; index += Module1.qf<int>(-1065517595))
        {
            double value = section[index].Y;
            if (minimum > value)
            {
                minimum = value;
            }
        }
        return minimum;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private double FindMaximumY(List<PathRouter.Point2D> section)
    {
        // The maximum starts at a seed value that any higher Y replaces. On an empty list the seed
        // itself is returned.
        double maximum = Module1.qi<double>(1607553562);
        for (int index = Module1.qf<int>(2128048178); index < section.Count; index += Module1.qj<int>(280368362))
        {
            double value = section[index].Y;
            if (maximum < value)
            {
                maximum = value;
            }
        }
        return maximum;
    }
    public override void BuildProfilePoints(double step, ParameterSet parameters)
    {
        double minimum = FindMinimumY(points);
        double range = FindMaximumY(points) - minimum;
        // If the step cannot fit inside the height range, or is zero or below, the method returns
        // without replacing tx.
        if (step >= range || step <= 0)
        {
            return;
        }
        // tx is replaced only after the guard above has passed, so an early return keeps the
        // previous list.
        tx = new List<Idraulica.sp_coords>();
        // Depths run from step up to, but not including, the full height range. For example, a
        // step of 0.5 over a range of 2 tries 0.5, 1.0 and 1.5. Because the depths are built by
        // repeated addition, rounding can shift the last depth when the step is not exact in
        // binary.
        for (double depth = step; depth < range; depth += step)
        {
            Idraulica.sp_coords coordinate = default(Idraulica.sp_coords);
            if (SearchBackward(depth, ref parameters) != 0)
            {
                coordinate.X = depth;
                // Each depth with a matching section is stored together with the value
                // H9cLBn0QNq95vn6j9lHqXHU holds at that moment.
                coordinate.Y = H9cLBn0QNq95vn6j9lHqXHU;
                tx.Add(coordinate);
            }
        }
    }
    public PathRouter()
    {
    }
    public struct Point2D
    {
        public double X;
        public double Y;
    }
}
