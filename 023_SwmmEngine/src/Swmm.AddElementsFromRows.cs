/*
 * Turns one data row per network element into model records held in the shared collections of this
 * Swmm partial class. Each Add method parses the row with the element type's FromDataRow and
 * returns -1 if that yields null. Otherwise it appends the element to its list, stores its
 * geometry keyed by the element Id (a node coordinate, link vertices or a subcatchment polygon),
 * and calls AddTag under TAG_SUBCATCH, TAG_NODE or TAG_LINK when the element's Tag starts with
 * "!". Subcatchments and conduits also create companion records tied to the element by Id.
 * AddTransect builds a transect from a list of strings instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using SwmmEngine;
using System.Runtime.CompilerServices;

namespace SwmmEngine
{
    public partial class Swmm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddSubcatchment(DataRow dr, List<Tuple<double, double>> verts)
        {
        // The polygon is keyed by the row's "Name" column and is built before the null check, so a
        // rejected row leaves no trace.
        SubcPolygon p = new SubcPolygon();
        p.Subc = dr["Name"].ToString();



        Subcatchment s = Subcatchment.FromDataRow(dr);
            if (s == null) return (-1);
            verts.ForEach(a => p.Coordinates.Add(new Coord(a.Item1, a.Item2)));


            // The subarea and the three infiltration records (Horton, Green-Ampt, curve number)
            // are each parsed from the same row and linked to the subcatchment only through s.Id.
            // All four are added whatever infiltration model the row names.
            SubArea sa = SubArea.FromDatatRow(dr);
            sa.Subc = s.Id;
            SubAreas.Add(sa);
            Horton horton = Horton.FromDataRow(dr);
            horton.Subc = s.Id;
            Hortons.Add(horton);
            GreenAmpt green = GreenAmpt.FromDataRow(dr);
            green.Subc = s.Id;
            GreenAmpts.Add(green);
            CurveNumber cn = CurveNumber.FromDataRow(dr);
            cn.Subc = s.Id;
            CurveNumbers.Add(cn);
            Subcatchments.Add(s);

            // Unlike the link methods, this has no ContainsKey check, so a repeated name reaches
            // SubcPolygons.Add unchanged.
            SubcPolygons.Add(p.Subc, p);

            if (s.Tag.StartsWith("!"))
            AddTag("TAG_SUBCATCH", s.Id, s.Tag);
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddJunction(DataRow dr, double x, double y)
        {
            Junction j = Junction.FromDataRow(dr);
            if (j == null) return (-1);
            Junctions.Add(j);
            // The node is tied to its map position only by Id; x and y come from the caller, not
            // from the row.
            NodeCoordinate nc = new NodeCoordinate(j.Id, x, y);
            NodeCoordinates.Add(nc);
            if (j.Tag.StartsWith("!"))
            AddTag("TAG_NODE", j.Id, j.Tag);

            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddOutfall(DataRow dr, double x, double y)
        {
            Outfall o = Outfall.FromDataRow(dr);
            if (o == null) return (-1);
            // Same pattern as AddJunction: Outfalls gets the outfall and NodeCoordinates gets its
            // position.
            NodeCoordinate nc = new NodeCoordinate(o.Id, x, y);
            Outfalls.Add(o);
            NodeCoordinates.Add(nc);
            if (o.Tag.StartsWith("!"))
            AddTag("TAG_NODE", o.Id, o.Tag);
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddDivider(DataRow dr, double x, double y)
        {
            Divider d = Divider.FromDataRow(dr);
            if (d == null) return (-1);
            Dividers.Add(d);
            NodeCoordinate nc = new NodeCoordinate(d.Id, x, y);
            NodeCoordinates.Add(nc);
            if (d.Tag.StartsWith("!"))
            AddTag("TAG_NODE", d.Id, d.Tag);
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddStorage(DataRow dr, double x, double y)
        {
            Storage s = Storage.FromDataRow(dr);
            if (s == null) return (-1);
            Storages.Add(s);

            // The storage node's position comes from the caller's x and y, as with the other node
            // types.
            NodeCoordinate nc = new NodeCoordinate(s.Id, x, y);
            NodeCoordinates.Add(nc);
            if (s.Tag.StartsWith("!"))
            AddTag("TAG_NODE", s.Id, s.Tag);
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddConduit(DataRow dr, List<Tuple<double, double> > verts)
        {
            Conduit conduit = Conduit.FromDataRow(dr);
            if (conduit == null) return (-1);

            // Here the tag is registered before anything is added to Conduits, so a tag exists
            // even if a later step stops early.
            if (conduit.Tag.StartsWith("!"))
            AddTag("TAG_LINK",conduit.Id, conduit.Tag);

            Xsection section = Xsection.FromDataRow(dr);

            LinkVertices vert = new LinkVertices();
            vert.Id = conduit.Id;

            verts.ForEach(a => vert.Coordinates.Add(new Coord(a.Item1, a.Item2)));


            Conduits.Add(conduit);

            // If vertices already exist for this Id, the first set is kept and the new one is
            // discarded.
            if (LinkVerts.ContainsKey(conduit.Id))
            { }
            else
            { 
            LinkVerts.Add(conduit.Id, vert);
            }
            // The cross section is optional: when the row yields none, the conduit is still added,
            // just without an Xsections entry.
            if (section != null)
            {
                section.Id = conduit.Id;
                Xsections.Add(section);
            }

            // A null loss returns 1, not -1. By then the conduit, its vertices and any cross
            // section are already stored, so callers should read 1 as a partial success.
            LinkLoss loss = LinkLoss.FromDataRow(dr);
            if (loss == null) return (1);

            // A loss record is kept when any of exit, average, entry or seepage is non-zero. When
            // all four are zero, it is kept only if Flap is "Yes" in any case (SWMM writes YES), so
            // an all-zero row without a flap gate adds nothing to Losses.
            if (loss.Exit != 0.0)
            {
                loss.LinkId = conduit.Id;
                Losses.Add(loss);
            } else if (loss.Avg != 0)
            {
                loss.LinkId = conduit.Id;
                Losses.Add(loss);
            } else if (loss.Entry != 0)
            {
                loss.LinkId = conduit.Id;
                Losses.Add(loss);
            } else if (loss.Seepage != 0)
            {
                loss.LinkId = conduit.Id;
                Losses.Add(loss);
            } else
            {
                if (loss.Flap.Equals("Yes", StringComparison.OrdinalIgnoreCase))
                {
                    loss.LinkId = conduit.Id;
                    Losses.Add(loss);
                }
            }

            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        public int AddPump(DataRow dr, List<Tuple<double, double>> verts)
        {
            Pump p = Pump.FromDataRow(dr);
            if (p == null) return (-1);
            LinkVertices vert = new LinkVertices();
            vert.Id = p.Id;
            verts.ForEach(a => vert.Coordinates.Add(new Coord(a.Item1, a.Item2)));

            Pumps.Add(p);

            // Pumps keep their first vertex set if the Id repeats, as conduits do. Unlike
            // conduits, there are no cross section or loss records.
            if (!LinkVerts.ContainsKey(p.Id))
            {
                LinkVerts.Add(p.Id, vert);
            }
            if (p.Tag.StartsWith("!"))
            AddTag("TAG_LINK", p.Id, p.Tag);

            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        public int AddOrifice(DataRow dr, List<Tuple<double, double>> verts)
        {
            Orifice o = Orifice.FromDataRow(dr);

            if (o == null) return (-1);
            LinkVertices vert = new LinkVertices();
            vert.Id = o.Id;
            verts.ForEach(a => vert.Coordinates.Add(new Coord(a.Item1, a.Item2)));
            // Vertices are stored before the orifice is added to Orifices; only the first set is
            // kept for a repeated Id.
            if (!LinkVerts.ContainsKey(o.Id))
            {
                LinkVerts.Add(o.Id, vert);
            }
            Orifices.Add(o);
            if (o.Tag.StartsWith("!"))
            AddTag("TAG_LINK", o.Id, o.Tag);
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        public int AddWeir(DataRow dr, List<Tuple<double, double>> verts)
        {
            Weir w = Weir.FromDataRow(dr);
            if (w == null) return (-1);
            LinkVertices vert = new LinkVertices();
            vert.Id = w.Id;
            verts.ForEach(a => vert.Coordinates.Add(new Coord(a.Item1, a.Item2)));
            // The weir's vertex set goes in only if the Id has no vertices yet.
            if (!LinkVerts.ContainsKey(w.Id))
            {
                LinkVerts.Add(w.Id, vert);
            }
            Weirs.Add(w);

            if (w.Tag.StartsWith("!"))
            AddTag("TAG_LINK", w.Id, w.Tag);

            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        public int AddOutlet(DataRow dr, List<Tuple<double, double>> verts)
        {
            Outlet o = Outlet.FromDataRow(dr);
            if (o == null) return (-1);

            LinkVertices vert = new LinkVertices();
            vert.Id = o.Id;
            verts.ForEach(a => vert.Coordinates.Add(new Coord(a.Item1, a.Item2)));
            // The outlet's vertices are skipped when the Id already has a set, as for the other
            // link types.
            if (!LinkVerts.ContainsKey(o.Id))
            {
                LinkVerts.Add(o.Id, vert);
            }

            Outlets.Add(o);

            if (o.Tag.StartsWith("!"))
            AddTag("TAG_LINK", o.Id, o.Tag);

            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        public int AddTransect(List<String> list)
        {
            CurveTransects c;

            // A list with fewer entries than the CurveTransects table has columns is ignored, and
            // the method still returns 0, so the caller cannot tell a skipped transect from an
            // added one.
            if (list.Count < CurveTransects.GetDataTable().Columns.Count) return (0);
            c = new CurveTransects();
            // Fixed positions: 0 is the Id, 1 to 3 are the left, right and channel roughness, and
            // 4 and 5 are the left and right values stored in sLeft and sRight.
            c.Id = list[0];
            c.nLeft = Utility.ToDouble(list[1]);
            c.nRight = Utility.ToDouble(list[2]);
            c.nChannel = Utility.ToDouble(list[3]);

            c.sLeft = Utility.ToDouble(list[4]);
            c.sRight = Utility.ToDouble(list[5]);

            string[] del1  ={ "\t" };

            // Entry 7 holds the x values and entry 6 the y values, each as one tab-separated
            // string. For example, "0\t10\t20" and "5\t3\t5" give (0,5), (10,3) and (20,5).
            var x1s = list[7].Split(del1, StringSplitOptions.RemoveEmptyEntries);
            var y1s = list[6].Split(del1, StringSplitOptions.RemoveEmptyEntries);

            // When the two counts differ, no points are added, yet the transect is still stored
            // below with an empty coordinate list.
            if (x1s.Length == y1s.Length)
            {
                for (int x = 0; x < x1s.Length; x++)
                {
                    if (x < x1s.Length)
                    {
                        c.Coords.Add(new Coord(Utility.ToDouble(x1s[x]), Utility.ToDouble(y1s[x])));
                    }
                }
            }

            Transects.Add(c);

            return 0;
        }
    }
}
