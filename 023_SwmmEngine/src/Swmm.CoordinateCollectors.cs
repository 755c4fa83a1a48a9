/*
 * Four nested collectors each turn a pair of doubles into a Coord and append it to their Target's
 * Coordinates. Each call adds one point at the end, so call order sets vertex order.
 */
using System;

namespace SwmmEngine
{
    public partial class Swmm
    {
        private sealed partial class CoordinateAppender
        {
            internal void AddCoordinate(Tuple<double, double> b)
            {
                // Item1 and Item2 pass to Coord in that order; repeated points are kept.
                Target.Coordinates.Add(new Coord(b.Item1, b.Item2));
            }
        }

        private sealed class CoordinateCollector
        {
            /// <summary>
            /// Must be set before AppendCoordinate, or the call throws NullReferenceException.
            /// </summary>
            public LinkVertices Target;

            internal void AppendCoordinate(Tuple<double, double> b)
            {
                Target.Coordinates.Add(new Coord(b.Item1, b.Item2));
            }
        }

        private sealed class VertexCoordinateWriter
        {
            public LinkVertices Target;

            internal void StoreCoordinate(Tuple<double, double> b)
            {
                Target.Coordinates.Add(new Coord(b.Item1, b.Item2));
            }
        }

        private sealed class LinkCoordinateRecorder
        {
            public LinkVertices Target;

            internal void RecordCoordinate(Tuple<double, double> b)
            {
                Target.Coordinates.Add(new Coord(b.Item1, b.Item2));
            }
        }
    }
}
