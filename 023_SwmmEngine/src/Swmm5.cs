/*
 * Each writer method here formats the fields of one network record and writes them as a text row
 * to the shared StreamWriter that the enclosing ReportWriter holds. Every row uses that writer's
 * Writer, Culture and Format fields as they stand at the moment of the call, so the owner must set
 * them before calling. Most element writers first emit an optional description line, then the row
 * itself; Divider and Storage choose their columns by the record's Type. The small helper classes
 * pair a parent ReportWriter with one series, link or subcatchment entry, so a per-item callback
 * can write rows carrying that entry's identity, or append parsed coordinate pairs to a polygon or
 * vertex list.
 */
using Services;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace SwmmEngine
{
    public partial class Swmm
    {
        private sealed partial class ReportWriter
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void WriteCurveNumber(CurveNumber b)
            {
                // The three shared ReportWriter fields are copied into locals before the value
                // array is built, and the formatter receives those locals; the same pattern
                // repeats in every row writer below.
                StreamWriter writer = this.Writer;
                CultureInfo culture = this.Culture;
                String format = this.Format;

                Services.TextWriting.Write(writer, Services.TextFormatter.WithProvider(culture, format, new Object[]
                {
                    b.Subc,
                    b.CN,
                    b.HydCon,
                    b.DryTime,
                    Module1.aaf<double>(253730762),
                    Module1.aaf<double>(253730762)
                }));
            }

            /// <summary>
            /// The description line is written only when Description differs from a Module1 value;
            /// on that path two lines are produced, the prefixed description followed by the data
            /// row.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void WriteJunction(Junction b)
            {
                if (StringTests.AreDifferent(b.Description, Module1.aae<string>(960057637)))
                {
                    // The description line uses WriteLine while the data row below uses Write, so
                    // the row writers add no line break of their own; any break after a row has to
                    // come from Format.
                    Services.TextWriting.WriteLine(this.Writer, Services.StringConcatenator.Concat(Module1.aae<string>(231405329), b.Description));
                }
                StreamWriter writer = this.Writer;
                CultureInfo culture = this.Culture;
                String format = this.Format;

                // Six junction columns in fixed order: Id, invert elevation, max depth, initial
                // depth, surcharge depth and ponded area, which Format must address in that order.
                Services.TextWriting.Write(writer, Services.TextFormatter.WithProvider(culture, format, new Object[]
                {
                    b.Id,
                    b.InvElev,
                    b.MaxDepth,
                    b.InitDepth,
                    b.SurDepth,
                    b.PondArea
                }));
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void WriteOutfall(Outfall b)
            {
                // The description is compared against the same Module1 value that later fills the
                // sixth column of the outfall row.
                if (StringTests.AreDifferent(b.Description, Module1.aaf<string>(1825094787)))
                {
                    Services.TextWriting.WriteLine(this.Writer, Services.StringConcatenator.Concat(Module1.aae<string>(231405329), b.Description));
                }
                StreamWriter writer = this.Writer;
                CultureInfo culture = this.Culture;
                String format = this.Format;

                // Type, FixedStage and Gate are passed as they are stored, so the formatter, not
                // this method, decides how they are rendered.
                Services.TextWriting.Write(writer, Services.TextFormatter.WithProvider(culture, format, new Object[]
                {
                    b.Id,
                    b.InvElev,
                    b.Type,
                    b.FixedStage,
                    b.Gate,
                    Module1.aaf<string>(1825094787)
                }));
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void WriteDivider(Divider b)
            {
                // The comparison value and the prefix both come from Module1 calls other than
                // those used in the other writers' description checks.
                if (StringTests.AreDifferent(b.Description, Module1.aab<string>(-87303117)))
                {
                    Services.TextWriting.WriteLine(this.Writer, Services.StringConcatenator.Concat(Module1.aab<string>(372988167), b.Description));
                }
                // Only three Type values produce a data row; if Type matches none of them, the
                // divider gets at most its description line and no row at all.
                if (StringTests.AreEqual(b.Type, Module1.aae<string>(1384119044)))
                {
                    StreamWriter writer = this.Writer;
                    CultureInfo culture = this.Culture;
                    String format = this.Format;

                    // Each of the three branches passes eleven values. In this branch no
                    // type-specific field is written, and three Module1 strings pad the remaining
                    // slots after PondArea.
                    Services.TextWriting.Write(writer, Services.TextFormatter.WithProvider(culture, format, new Object[]
                    {
                        b.Id,
                        b.InvElev,
                        b.DivLink,
                        b.Type,
                        b.MaxDepth,
                        b.InitDepth,
                        b.SurDepth,
                        b.PondArea,
                        Module1.aac<string>(-1301826456),
                        Module1.aad<string>(812682158),
                        Module1.aac<string>(-1301826456)
                    }));
                }
                else if (StringTests.AreEqual(b.Type, Module1.aae<string>(-931347355)))
                {
                    // The second branch inserts CutOff right after Type and pads the tail with two
                    // Module1 strings, which still gives eleven values.
                    StreamWriter writer = this.Writer;
                    CultureInfo culture = this.Culture;
                    String format = this.Format;

                    Services.TextWriting.Write(writer, Services.TextFormatter.WithProvider(culture, format, new Object[]
                    {
                        b.Id,
                        b.InvElev,
                        b.DivLink,
                        b.Type,
                        b.CutOff,
                        b.MaxDepth,
                        b.InitDepth,
                        b.SurDepth,
                        b.PondArea,
                        Module1.aad<string>(812682158),
                        Module1.aaf<string>(1825094787)
                    }));
                }
                else if (StringTests.AreEqual(b.Type, Module1.aad<string>(1015470675)))
                {
                    // The third branch adds three weir fields, minimum flow, height and
                    // coefficient, after Type; these fill the slots the other branches pad, so no
                    // padding is needed.
                    StreamWriter writer = this.Writer;
                    CultureInfo culture = this.Culture;
                    String format = this.Format;

                    Services.TextWriting.Write(writer, Services.TextFormatter.WithProvider(culture, format, new Object[]
                    {
                        b.Id,
                        b.InvElev,
                        b.DivLink,
                        b.Type,
                        b.WminFlow,
                        b.Wheight,
                        b.Wcoeff,
                        b.MaxDepth,
                        b.InitDepth,
                        b.SurDepth,
                        b.PondArea
                    }));
                }
            }

            /// <summary>
            /// Storage rows take one of two shapes by Type: six values with the coefficients joined
            /// into a single column, or seven values with a curve id and ponded area.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void WriteStorage(Storage b)
            {
                if (StringTests.AreDifferent(b.Description, Module1.aac<string>(-1301826456)))
                {
                    Services.TextWriting.WriteLine(this.Writer, Services.StringConcatenator.Concat(Module1.aaf<string>(-1771054937), b.Description));
                }
                // The matching branch builds its sixth column from Acoef, Bcoef, Ccoef and
                // PondArea, with Module1 separators between them; every other Type falls through
                // to the curve branch.
                if (StringTests.AreEqual(b.Type, Module1.aab<string>(1698004012)))
                {
                    StreamWriter writer = this.Writer;
                    CultureInfo culture = this.Culture;
                    String format = this.Format;

                    // The numeric parts of the joined column are turned into text with
                    // ToString(culture), so they follow the same Culture as the formatted columns,
                    // although they reach the formatter as one string.
                    Services.TextWriting.Write(writer, Services.TextFormatter.WithProvider(culture, format, new Object[]
                    {
                        b.Id,
                        b.InvElev,
                        b.MaxDepth,
                        b.InitDepth,
                        b.Type,
                        Services.ReportJoiner.JoinReportLines(new String[]
                        {
                            b.Acoef.ToString(culture),
                            Module1.aae<string>(1750201453),
                            b.Bcoef.ToString(culture),
                            Module1.aaf<string>(-2038990261),
                            b.Ccoef.ToString(culture),
                            Module1.aae<string>(1750201453),
                            b.PondArea.ToString(culture)
                        })
                    }));
                }
                else
                {
                    // In the fallback branch CurveId takes the sixth column and PondArea is passed
                    // as a separate seventh value.
                    StreamWriter writer = this.Writer;
                    CultureInfo culture = this.Culture;
                    String format = this.Format;

                    Services.TextWriting.Write(writer, Services.TextFormatter.WithProvider(culture, format, new Object[]
                    {
                        b.Id,
                        b.InvElev,
                        b.MaxDepth,
                        b.InitDepth,
                        b.Type,
                        b.CurveId,
                        b.PondArea
                    }));
                }
            }

            /// <summary>
            /// Nine conduit values are passed: Id, the two end nodes, length, roughness, the two
            /// offsets, initial flow and MaxFLow.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void WriteConduit(Conduit b)
            {
                if (StringTests.AreDifferent(b.Description, Module1.aad<string>(812682158)))
                {
                    // The description prefix here comes from a different Module1 call than the one
                    // used by the junction and outfall writers.
                    Services.TextWriting.WriteLine(this.Writer, Services.StringConcatenator.Concat(Module1.aad<string>(996924274), b.Description));
                }
                StreamWriter writer = this.Writer;
                CultureInfo culture = this.Culture;
                String format = this.Format;

                Services.TextWriting.Write(writer, Services.TextFormatter.WithProvider(culture, format, new Object[]
                {
                    b.Id,
                    b.NodeIN,
                    b.NodeOUT,
                    b.Length,
                    b.Manning,
                    b.OffsetIN,
                    b.OffsetOUT,
                    b.InitFlow,
                    b.MaxFLow
                }));
            }

            /// <summary>
            /// A pump row carries its end nodes, its curve id, its initial state and the start-up
            /// and shut-off fields.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void WritePump(Pump b)
            {
                if (StringTests.AreDifferent(b.Description, Module1.aad<string>(812682158)))
                {
                    Services.TextWriting.WriteLine(this.Writer, Services.StringConcatenator.Concat(Module1.aab<string>(372988167), b.Description));
                }
                StreamWriter writer = this.Writer;
                CultureInfo culture = this.Culture;
                String format = this.Format;

                Services.TextWriting.Write(writer, Services.TextFormatter.WithProvider(culture, format, new Object[]
                {
                    b.Id,
                    b.NodeIN,
                    b.NodeOUT,
                    b.CurveId,
                    b.InitState,
                    b.StUp,
                    b.ShOff
                }));
            }

            /// <summary>
            /// An orifice row passes eight values, ending with the flap setting and the time to
            /// close.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void WriteOrifice(Orifice b)
            {
                if (StringTests.AreDifferent(b.Description, Module1.aae<string>(960057637)))
                {
                    Services.TextWriting.WriteLine(this.Writer, Services.StringConcatenator.Concat(Module1.aaf<string>(-1771054937), b.Description));
                }
                StreamWriter writer = this.Writer;
                CultureInfo culture = this.Culture;
                String format = this.Format;

                Services.TextWriting.Write(writer, Services.TextFormatter.WithProvider(culture, format, new Object[]
                {
                    b.Id,
                    b.NodeIN,
                    b.NodeOUT,
                    b.Type,
                    b.OffsetIN,
                    b.DiscCoef,
                    b.Flap,
                    b.TimeToClose
                }));
            }

            /// <summary>
            /// A weir row passes thirteen values, the most of any writer in this class, and ends
            /// with the coefficient curve.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void WriteWeir(Weir b)
            {
                if (StringTests.AreDifferent(b.Description, Module1.aac<string>(-1301826456)))
                {
                    Services.TextWriting.WriteLine(this.Writer, Services.StringConcatenator.Concat(Module1.aab<string>(372988167), b.Description));
                }
                StreamWriter writer = this.Writer;
                CultureInfo culture = this.Culture;
                String format = this.Format;

                Services.TextWriting.Write(writer, Services.TextFormatter.WithProvider(culture, format, new Object[]
                {
                    b.Id,
                    b.NodeIN,
                    b.NodeOUT,
                    b.Type,
                    b.OffsetIN,
                    b.DiscCoef,
                    b.Flap,
                    b.EndContractions,
                    b.EndCoef,
                    b.Surcharge,
                    b.RoadWidth,
                    b.RoadSurf,
                    b.CoefCurve
                }));
            }

            /// <summary>
            /// An outlet row passes both RatingCurve and the Acoef and Bexponent pair, so all three
            /// appear whichever one the record actually uses.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void WriteOutlet(Outlet b)
            {
                if (StringTests.AreDifferent(b.Description, Module1.aad<string>(812682158)))
                {
                    Services.TextWriting.WriteLine(this.Writer, Services.StringConcatenator.Concat(Module1.aac<string>(318466164), b.Description));
                }
                StreamWriter writer = this.Writer;
                CultureInfo culture = this.Culture;
                String format = this.Format;

                Services.TextWriting.Write(writer, Services.TextFormatter.WithProvider(culture, format, new Object[]
                {
                    b.Id,
                    b.NodeIN,
                    b.NodeOUT,
                    b.OffsetIN,
                    b.RatingCurve,
                    b.Acoef,
                    b.Bexponent,
                    b.Flap
                }));
            }

            /// <summary>
            /// A cross-section row has no description line; it passes Shape, four geometry values,
            /// the barrel count and the culvert code after Id.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void WriteXsection(Xsection b)
            {
                StreamWriter writer = this.Writer;
                CultureInfo culture = this.Culture;
                String format = this.Format;

                Services.TextWriting.Write(writer, Services.TextFormatter.WithProvider(culture, format, new Object[]
                {
                    b.Id,
                    b.Shape,
                    b.Geom1,
                    b.Geom2,
                    b.Geom3,
                    b.Geom4,
                    b.Barrels,
                    b.CulvertCode
                }));
            }

            /// <summary>
            /// A loss row is keyed by LinkId rather than Id, and has no description line.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void WriteLinkLoss(LinkLoss b)
            {
                StreamWriter writer = this.Writer;
                CultureInfo culture = this.Culture;
                String format = this.Format;

                Services.TextWriting.Write(writer, Services.TextFormatter.WithProvider(culture, format, new Object[]
                {
                    b.LinkId,
                    b.Entry,
                    b.Exit,
                    b.Avg,
                    b.Flap,
                    b.Seepage
                }));
            }

            /// <summary>
            /// Unlike every other writer, this one passes no Culture, and it ends the line itself
            /// with WriteLine.
            /// </summary>
            internal void WriteTag(Tag b)
            {
                Services.TextWriting.WriteLine(this.Writer, Services.TextFormatter.WithoutProvider(this.Format, b.ElementType, b.Id, b.Text));
            }

            /// <summary>
            /// A coordinate row gets one line per call, with the node id followed by X and Y
            /// formatted under Culture.
            /// </summary>
            internal void WriteNodeCoordinate(NodeCoordinate b)
            {
                Services.TextWriting.WriteLine(this.Writer, Services.TextFormatter.WithProvider(this.Culture, this.Format, b.Id, b.Xcoord, b.Ycoord));
            }

            /// <summary>
            /// Same shape as the node coordinate row, but keyed by Gage instead of Id.
            /// </summary>
            internal void WriteSymbolsPoint(SymbolsPoint b)
            {
                Services.TextWriting.WriteLine(this.Writer, Services.TextFormatter.WithProvider(this.Culture, this.Format, b.Gage, b.Xcoord, b.Ycoord));
            }
        }

        /// <summary>
        /// Binds one series entry to a parent ReportWriter so that a per-value callback can stamp
        /// each row with that series' identity.
        /// </summary>
        private sealed class TimeSeriesWriter
        {
            /// <summary>
            /// Both fields must be assigned before WriteTimeSerieValue runs, because the method
            /// reads the parent writer's state and the series through them.
            /// </summary>
            public KeyValuePair<String, TimeSerie> Series;
            public Swmm.ReportWriter Parent;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void WriteTimeSerieValue(TimeSerieValue b)
            {
                // The writer, culture and format come from Parent, so series rows share the same
                // output stream and settings as every other row.
                StreamWriter writer = this.Parent.Writer;
                CultureInfo culture = this.Parent.Culture;
                String format = this.Parent.Format;

                // The first column comes from Series.Value.Id, not from the pair's Key; a series
                // with three values therefore yields three rows, each repeating that Id before
                // Data, Time and Value.
                Services.TextWriting.Write(writer, Services.TextFormatter.WithProvider(culture, format, new Object[]
                {
                    this.Series.Value.Id,
                    b.Data,
                    b.Time,
                    b.Value
                }));
            }
        }

        /// <summary>
        /// Pairs one link's vertex entry with the parent writer, so that each vertex of that link
        /// is written as its own row.
        /// </summary>
        private sealed class LinkCoordinateWriter
        {
            public KeyValuePair<String, LinkVertices> LinkEntry;
            public Swmm.ReportWriter Parent;

            /// <summary>
            /// Each call writes one full line: the entry's Key, then X and Y. A link with four
            /// vertices produces four lines that share the same Key.
            /// </summary>
            internal void WriteLinkCoord(Coord b)
            {
                Services.TextWriting.WriteLine(this.Parent.Writer, Services.TextFormatter.WithProvider(this.Parent.Culture, this.Parent.Format, this.LinkEntry.Key, b.X, b.Y));
            }
        }

        /// <summary>
        /// Works like the link version, but is keyed by a subcatchment polygon entry.
        /// </summary>
        private sealed class SubcCoordinateWriter
        {
            public KeyValuePair<String, SubcPolygon> SubcEntry;
            public Swmm.ReportWriter Parent;

            /// <summary>
            /// The polygon's Key is repeated on every vertex line, so each polygon of n points
            /// yields n rows.
            /// </summary>
            internal void WriteSubcCoord(Coord b)
            {
                Services.TextWriting.WriteLine(this.Parent.Writer, Services.TextFormatter.WithProvider(this.Parent.Culture, this.Parent.Format, this.SubcEntry.Key, b.X, b.Y));
            }
        }

        /// <summary>
        /// Collects parsed coordinate pairs into the Polygon it is bound to; Polygon must be set
        /// before AddSubcCoordinate is called.
        /// </summary>
        private sealed class SubcatchmentBuilder
        {
            public SubcPolygon Polygon;

            /// <summary>
            /// Item1 and Item2 become the Coord's first and second constructor arguments, and each
            /// call adds exactly one Coord.
            /// </summary>
            internal void AddSubcCoordinate(Tuple<Double, Double> b)
            {
                this.Polygon.Coordinates.Add(new Coord(b.Item1, b.Item2));
            }
        }

        /// <summary>
        /// The link counterpart of SubcatchmentBuilder; Link must be assigned before pairs are
        /// added to it.
        /// </summary>
        private sealed class ConduitBuilder
        {
            public LinkVertices Link;

            /// <summary>
            /// Each call builds a Coord from the tuple's two items in order and adds it to
            /// Link.Coordinates.
            /// </summary>
            internal void AddLinkCoordinate(Tuple<Double, Double> b)
            {
                this.Link.Coordinates.Add(new Coord(b.Item1, b.Item2));
            }
        }

        private sealed partial class CoordinateAppender
        {
            /// <summary>
            /// The vertex list that this appender instance works on.
            /// </summary>
            public LinkVertices Target;
        }
    }
}
