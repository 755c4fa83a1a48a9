// The point-cloud engine behind PointCloudForm (the product's native engine, reached through the
// managed wrappers of Wrappers.cs): the clouds in memory, their files (ASCII .xyz, ESRI ASCII
// grid .asc, ASCII .ply and the product's own .bpc model), polygon crop, grid filter, Delaunay
// triangulation and contours, and the drawing side through the CAD bridge.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.GenericDatoMgd;

namespace PointCloudManager
{
	/// <summary>A cloud in memory: its points and the triangulations made on it, by selection name
	/// ("" the whole cloud, else the handle of the polyline bounding the selection).</summary>
	internal class Cloud
	{
		public string Name, Path;
		public bool Saved, Drawn;
		public List<Point3DMgd> Points = new List<Point3DMgd>();
		public Dictionary<string, List<int[]>> Tins = new Dictionary<string, List<int[]>>();
		public Dictionary<string, List<IEntityIDMgd>> Faces = new Dictionary<string, List<IEntityIDMgd>>();
	}

	internal static class Engine
	{
		public static readonly List<Cloud> Models = new List<Cloud>();
		public static bool SaveBpcOnLoad = true;
		static readonly CultureInfo inv = CultureInfo.InvariantCulture;
		static readonly char[] sep = { ' ', '\t', ',', ';', '\r', '\n' };

		public static Cloud Find(string name) => Models.FirstOrDefault(m => m.Name == name);

		/// <summary>Loads a file into memory (a .bpc written beside it when asked): 1 done, 0 unreadable.</summary>
		public static int Insert(string file, string format, bool saveBpc)
		{
			Cloud c = Read(file, format);
			if (c == null)
				return 0;
			if (format == "bpc")
				c.Saved = true;
			else if (saveBpc)
				c.Saved = WriteBpc(c, System.IO.Path.ChangeExtension(file, ".bpc"));
			lock (Models)
			{
				Models.RemoveAll(m => m.Name == c.Name);
				Models.Add(c);
			}
			return 1;
		}

		/// <summary>Reads xyz (x y z first on each line; lines that are no point are skipped), asc,
		/// ply (ASCII only) or bpc/bpcz. Null when the file can't be read or holds no point.</summary>
		public static Cloud Read(string file, string format)
		{
			var c = new Cloud { Name = System.IO.Path.GetFileNameWithoutExtension(file), Path = System.IO.Path.GetDirectoryName(file) };
			try
			{
				if (format == "xyz")
					foreach (string l in File.ReadLines(file))
					{
						double[] v = l.Split(sep, StringSplitOptions.RemoveEmptyEntries).Take(3).Select(D).ToArray();
						if (v.Length == 3 && !v.Any(double.IsNaN))
							c.Points.Add(new Point3DMgd(v[0], v[1], v[2]));
					}
				else if (format == "asc")
					ReadAsc(c, File.ReadAllText(file).Split(sep, StringSplitOptions.RemoveEmptyEntries));
				else if (format == "ply")
					ReadPly(c, File.ReadAllLines(file));
				else if (format == "bpc")
					ReadBpc(c, file);
			}
			catch (Exception)
			{
				return null;
			}
			return c.Points.Count > 0 ? c : null;
		}

		static double D(string s) => double.TryParse(s, NumberStyles.Float, inv, out double d) ? d : double.NaN;

		/// <summary>ESRI ASCII grid: the header (ncols, nrows, xll/yll corner or center, cellsize,
		/// NODATA_value), then the rows from north; a point at each cell centre that has a value.</summary>
		static void ReadAsc(Cloud c, string[] t)
		{
			var h = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
			int i = 0;
			for (; i + 1 < t.Length && char.IsLetter(t[i][0]); i += 2)
				h[t[i]] = D(t[i + 1]);
			int nc = (int)h["ncols"], nr = (int)h["nrows"];
			double cs = h["cellsize"];
			double x0 = h.TryGetValue("xllcenter", out double xc) ? xc : h["xllcorner"] + cs / 2;
			double y0 = h.TryGetValue("yllcenter", out double yc) ? yc : h["yllcorner"] + cs / 2;
			double nd = h.TryGetValue("NODATA_value", out double n) ? n : double.NaN;
			for (int r = 0; r < nr; r++)
				for (int k = 0; k < nc; k++)
				{
					double z = D(t[i++]);
					if (z != nd)
						c.Points.Add(new Point3DMgd(x0 + k * cs, y0 + (nr - 1 - r) * cs, z));
				}
		}

		/// <summary>ASCII PLY: the vertex element (x, y, z among its properties) and the faces
		/// (triangles, quads as two) into the whole cloud's triangulation. Binary PLY is refused.</summary>
		static void ReadPly(Cloud c, string[] l)
		{
			if (l[0].Trim() != "ply" || !l[1].StartsWith("format ascii"))
				throw new InvalidDataException();
			int nv = 0, nf = 0, i = 2;
			var props = new List<string>();
			for (string elem = ""; l[i].Trim() != "end_header"; i++)
			{
				string[] w = l[i].Split(sep, StringSplitOptions.RemoveEmptyEntries);
				if (w[0] == "element")
				{
					elem = w[1];
					if (elem == "vertex") nv = int.Parse(w[2]); else if (elem == "face") nf = int.Parse(w[2]);
				}
				else if (w[0] == "property" && elem == "vertex")
					props.Add(w[w.Length - 1]);
			}
			int ix = props.IndexOf("x"), iy = props.IndexOf("y"), iz = props.IndexOf("z");
			for (int k = 1; k <= nv; k++)
			{
				string[] w = l[i + k].Split(sep, StringSplitOptions.RemoveEmptyEntries);
				c.Points.Add(new Point3DMgd(D(w[ix]), D(w[iy]), D(w[iz])));
			}
			var tin = new List<int[]>();
			for (int k = nv + 1; k <= nv + nf; k++)
			{
				int[] w = l[i + k].Split(sep, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
				for (int j = 3; j <= w[0]; j++)
					tin.Add(new[] { w[1], w[j - 1], w[j] });
			}
			if (tin.Count > 0)
				c.Tins[""] = tin;
		}

		/// <summary>The .bpc model: point count, x y z of each (doubles), then the triangulations:
		/// count, and for each its name, triangle count and three point indices a triangle.
		/// .bpcz is the same, gzip-compressed.</summary>
		static void ReadBpc(Cloud c, string file)
		{
			using (Stream s = Open(file, false))
			using (var r = new BinaryReader(s))
			{
				for (int n = r.ReadInt32(); n > 0; n--)
					c.Points.Add(new Point3DMgd(r.ReadDouble(), r.ReadDouble(), r.ReadDouble()));
				for (int n = r.ReadInt32(); n > 0; n--)
				{
					string name = r.ReadString();
					var tin = c.Tins[name] = new List<int[]>();
					for (int m = r.ReadInt32(); m > 0; m--)
						tin.Add(new[] { r.ReadInt32(), r.ReadInt32(), r.ReadInt32() });
				}
			}
		}

		public static bool WriteBpc(Cloud c, string file)
		{
			try
			{
				using (Stream s = Open(file, true))
				using (var w = new BinaryWriter(s))
				{
					w.Write(c.Points.Count);
					foreach (Point3DMgd p in c.Points)
					{
						w.Write(p.x); w.Write(p.y); w.Write(p.z);
					}
					w.Write(c.Tins.Count);
					foreach (var t in c.Tins)
					{
						w.Write(t.Key);
						w.Write(t.Value.Count);
						foreach (int k in t.Value.SelectMany(x => x))
							w.Write(k);
					}
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		static Stream Open(string file, bool write)
		{
			Stream s = write ? File.Create(file) : (Stream)File.OpenRead(file);
			return file.EndsWith(".bpcz", StringComparison.OrdinalIgnoreCase) ? new GZipStream(s, write ? CompressionMode.Compress : CompressionMode.Decompress) : s;
		}

		static string F(double v, int precision) => v.ToString("F" + precision, inv);

		public static bool WriteXyz(Cloud c, string file, int precision)
		{
			File.WriteAllLines(file, c.Points.Select(p => F(p.x, precision) + " " + F(p.y, precision) + " " + F(p.z, precision)));
			return true;
		}

		/// <summary>ASCII PLY with the points and the triangles of all the cloud's triangulations.</summary>
		public static bool WritePly(Cloud c, string file, int precision)
		{
			List<int[]> tin = c.Tins.Values.SelectMany(t => t).ToList();
			var l = new List<string> { "ply", "format ascii 1.0", "element vertex " + c.Points.Count, "property double x", "property double y", "property double z" };
			if (tin.Count > 0)
				l.AddRange(new[] { "element face " + tin.Count, "property list uchar int vertex_indices" });
			l.Add("end_header");
			l.AddRange(c.Points.Select(p => F(p.x, precision) + " " + F(p.y, precision) + " " + F(p.z, precision)));
			l.AddRange(tin.Select(t => "3 " + string.Join(" ", t)));
			File.WriteAllLines(file, l);
			return true;
		}

		// --- geometry ---

		/// <summary>Whether p lies inside the polygon (plan view).</summary>
		public static bool Inside(IList<Point3DMgd> poly, Point3DMgd p)
		{
			bool dentro = false;
			for (int i = 0, j = poly.Count - 1; i < poly.Count; j = i++)
				if ((poly[i].y > p.y) != (poly[j].y > p.y) && p.x < (poly[j].x - poly[i].x) * (p.y - poly[i].y) / (poly[j].y - poly[i].y) + poly[i].x)
					dentro = !dentro;
			return dentro;
		}

		/// <summary>The grid filter: the first point falling in each square cell of the side given.</summary>
		public static List<Point3DMgd> Grid(IEnumerable<Point3DMgd> pts, double side) =>
			pts.GroupBy(p => (Math.Floor(p.x / side), Math.Floor(p.y / side))).Select(g => g.First()).ToList();

		/// <summary>Delaunay triangulation in plan (Bowyer-Watson); points repeated in plan are left out.</summary>
		public static List<int[]> Triangulate(IList<Point3DMgd> p)
		{
			int n = p.Count;
			if (n < 3)
				return new List<int[]>();
			double x0 = p.Min(q => q.x), x1 = p.Max(q => q.x), y0 = p.Min(q => q.y), y1 = p.Max(q => q.y);
			double d = Math.Max(x1 - x0, y1 - y0) * 20 + 1, cx = (x0 + x1) / 2, cy = (y0 + y1) / 2;
			var v = new List<Point3DMgd>(p) { new Point3DMgd(cx - d, cy - d, 0), new Point3DMgd(cx + d, cy - d, 0), new Point3DMgd(cx, cy + d, 0) };
			var tris = new List<int[]> { new[] { n, n + 1, n + 2 } };
			for (int i = 0; i < n; i++)
			{
				var bad = tris.Where(t => InCircle(v[t[0]], v[t[1]], v[t[2]], v[i])).ToList();
				var edges = bad.SelectMany(t => new[] { (t[0], t[1]), (t[1], t[2]), (t[2], t[0]) })
					.GroupBy(e => (Math.Min(e.Item1, e.Item2), Math.Max(e.Item1, e.Item2))).Where(g => g.Count() == 1).Select(g => g.First()).ToList();
				tris.RemoveAll(bad.Contains);
				tris.AddRange(edges.Select(e => new[] { e.Item1, e.Item2, i }));
			}
			return tris.Where(t => t.All(k => k < n)).ToList();
		}

		static bool InCircle(Point3DMgd a, Point3DMgd b, Point3DMgd c, Point3DMgd q)
		{
			double ax = a.x - q.x, ay = a.y - q.y, bx = b.x - q.x, by = b.y - q.y, cx = c.x - q.x, cy = c.y - q.y;
			double det = (ax * ax + ay * ay) * (bx * cy - cx * by) - (bx * bx + by * by) * (ax * cy - cx * ay) + (cx * cx + cy * cy) * (ax * by - bx * ay);
			double o = (b.x - a.x) * (c.y - a.y) - (b.y - a.y) * (c.x - a.x);
			return o > 0 ? det > 0 : det < 0;
		}

		/// <summary>The contour lines of a level over a triangulation, joined into polylines.</summary>
		public static List<List<Point3DMgd>> Contour(IList<Point3DMgd> p, IEnumerable<int[]> tin, double level)
		{
			var segs = new List<Point3DMgd[]>();
			foreach (int[] t in tin)
			{
				var cut = new List<Point3DMgd>();
				for (int k = 0; k < 3; k++)
				{
					Point3DMgd a = p[t[k]], b = p[t[(k + 1) % 3]];
					if ((a.z >= level) != (b.z >= level))
					{
						double f = (level - a.z) / (b.z - a.z);
						cut.Add(new Point3DMgd(a.x + f * (b.x - a.x), a.y + f * (b.y - a.y), level));
					}
				}
				if (cut.Count == 2)
					segs.Add(cut.ToArray());
			}
			var lines = new List<List<Point3DMgd>>();
			while (segs.Count > 0)
			{
				var l = new List<Point3DMgd>(segs[0]);
				segs.RemoveAt(0);
				for (int i = 0; i < segs.Count; i++)
				{
					Point3DMgd[] s = segs[i];
					if (Same(s[0], l[l.Count - 1])) l.Add(s[1]);
					else if (Same(s[1], l[l.Count - 1])) l.Add(s[0]);
					else if (Same(s[0], l[0])) l.Insert(0, s[1]);
					else if (Same(s[1], l[0])) l.Insert(0, s[0]);
					else continue;
					segs.RemoveAt(i);
					i = -1;
				}
				lines.Add(l);
			}
			return lines;
		}

		static bool Same(Point3DMgd a, Point3DMgd b) => Math.Abs(a.x - b.x) < 1e-6 && Math.Abs(a.y - b.y) < 1e-6;

		// --- the drawing side ---

		/// <summary>The indices of the points of a selection: inside the polyline of that handle, or all.</summary>
		public static List<int> Selection(Cloud c, string name)
		{
			List<Point3DMgd> poly = null;
			if (name != "" && CADFactory.GetGeneralUtils().GetCurDb(out IDatabaseMgd db) == CADMgdReturnValue.RetSuccess && db.GetEntityID(out IPolylineIDMgd pl, name) > 0)
				poly = Vertexes(pl);
			return Enumerable.Range(0, c.Points.Count).Where(i => poly == null || Inside(poly, c.Points[i])).ToList();
		}

		public static List<Point3DMgd> Vertexes(IPolylineIDMgd pl)
		{
			var v = new CADDatoArrayMgd();
			pl.GetVertexes(v);
			return v.Select(d => d.GetPunto()).ToList();
		}

		/// <summary>The user picks the bounding polyline: its vertices, or null.</summary>
		public static List<Point3DMgd> PickPolyline() =>
			CADFactory.GetEntityUtils().SelPolyline("\nSelezionare la polilinea di contorno: ", out IPolylineIDMgd pl, out Point3DMgd pt) > 0 ? Vertexes(pl) : null;

		/// <summary>Draws an entity of a kind (10029 point, 10024 3DFACE, 10026 text) from its data.</summary>
		public static IEntityIDMgd Draw(int kind, CADDatoArrayMgd d, string layer)
		{
			if (layer != null)
				d.Add(8, layer);
			CADFactory.GetEntityUtils().DrawEntity(out IEntityIDMgd id, kind, d);
			return id;
		}

		public static IEntityIDMgd DrawPoint(Point3DMgd p, string layer) => Draw(10029, new CADDatoArrayMgd(10, p), layer);

		public static IEntityIDMgd DrawFace(IList<Point3DMgd> p, int[] t, string layer)
		{
			var d = new CADDatoArrayMgd();
			for (int k = 0; k < 4; k++)
				d.Add(10 + k, p[t[Math.Min(k, 2)]]);
			return Draw(10024, d, layer);
		}

		public static void DrawPolyline(List<Point3DMgd> pts, string layer, int color)
		{
			var v = new CADDatoArrayMgd();
			foreach (Point3DMgd p in pts)
				v.Add(10, p);
			var d = new CADDatoArrayMgd();
			d.Add((int)CdInterfaceTypes.iPArray, v);
			d.Add(8, layer);
			d.Add(62, color);
			CADFactory.GetEntityUtils().DrawPolyline(out IPolylineIDMgd id, (int)CdInterfaceTypes.iClsPolilinea, d);
		}
	}
}
