// Stand-in for the CAD program's entity and table-record handles of the product's CAD bridge,
// over the host's in-memory drawing.
using System;
using System.Collections.Generic;
using System.Linq;
using CadHost;
using Quatania.CADInterfaceMgd;
using Quatania.GenericDatoMgd;

namespace Quatania.CADFactoryMgd
{
    internal partial class EntityID : IEntityIDMgd
    {
        internal readonly Entity Ent;
        protected EntityID(Entity e) { Ent = e; }

        internal static IEntityIDMgd Of(Entity e) =>
            e == null ? null : e.Type == "INSERT" ? new BlockRefID(e) : e.Type.EndsWith("POLYLINE") ? new PolylineID(e) : new EntityID(e);

        public override bool Equals(object o) => o is EntityID x && x.Ent == Ent;
        public override int GetHashCode() => Ent.GetHashCode();

        public int GetGraphicalType() => Drawing.Kinds.TryGetValue(Ent.Type, out int k) ? k : 0;
        public bool IsValid() => !Ent.Erased;
        public bool IsNull() => false;
        public int GetAsciiHandle(ref string handle) { handle = Ent.Handle; return 1; }
        public int GetLayer(ref string layer) { layer = Ent.Layer; return 1; }
        public int SetLayer(string layer) { Ent.Layer = layer; Host.Drawing.Layer(layer); return 1; }
        public int SetColor(int color) { Ent.Props[62] = color; return 1; }

        public int GetDato(CADDatoArrayMgd dati)
        {
            int n = 0;
            foreach (CADDato d in dati)
            {
                object v = Value(Ent, d.Tipo);
                if (v != null) { d.Set(v); n++; }
            }
            return n;
        }

        /// <summary>The value of a group code: 0 type, 5 handle, 8 layer, 2 block, 10-13 the points,
        /// 10090 all vertices, 10300 the length, others as stored.</summary>
        internal static object Value(Entity e, int code)
        {
            switch (code)
            {
                case 0: return e.Type;
                case 5: return e.Handle;
                case 8: return e.Layer;
                case 2: if (e.Block != null) return e.Block; break;
                case 62: return e.Props.TryGetValue(62, out object c) ? c : 256;
                case (int)IEntityIDMgd.CdDbCADCostanti.VERTICEPOLILINEA:
                case (int)CdInterfaceTypes.iPArray:
                    var a = new CADDatoArrayMgd();
                    foreach (Point3DMgd p in e.Points) a.Add(10, p);
                    return a;
                case (int)CdInterfaceTypes.iLunghezzaPolilinea:
                    double l = 0;
                    for (int i = 1; i < e.Points.Count; i++)
                        l += Math.Sqrt(Math.Pow(e.Points[i].x - e.Points[i - 1].x, 2) + Math.Pow(e.Points[i].y - e.Points[i - 1].y, 2) + Math.Pow(e.Points[i].z - e.Points[i - 1].z, 2));
                    return l;
            }
            if (code >= 10 && code <= 13 && code - 10 < e.Points.Count) return e.Points[code - 10];
            return e.Props.TryGetValue(code, out object v) ? v : null;
        }

        /// <summary>Writes data into an entity: 8 layer, 2 block, 10-13 the points by position, point
        /// lists (and points under other codes) as vertices, the rest by code.</summary>
        internal static Entity Apply(Entity e, CADDatoArrayMgd dati)
        {
            if (dati == null) return e;
            bool lista = e.Type.EndsWith("POLYLINE");
            foreach (CADDato d in dati)
            {
                object v = d.Valore;
                if (v == null) continue;
                if (d.Tipo == 8) { e.Layer = d.GetStringa(); Host.Drawing.Layer(e.Layer); }
                else if (d.Tipo == 2 && e.Type == "INSERT") e.Block = d.GetStringa();
                else if (v is CADDatoArrayMgd arr && arr.Any(x => x.Valore is Point3DMgd))
                    e.Points = arr.Select(x => x.GetPunto()).Where(p => p != null).Select(Copy).ToList();
                else if (v is Point3DMgd p)
                {
                    if (!lista && d.Tipo >= 10 && d.Tipo <= 13)
                    {
                        while (e.Points.Count <= d.Tipo - 10) e.Points.Add(new Point3DMgd());
                        e.Points[d.Tipo - 10] = Copy(p);
                    }
                    else e.Points.Add(Copy(p));
                }
                else if (!(v is CADDatoArrayMgd) && !(v is IEntityIDMgd)) e.Props[d.Tipo] = v;
            }
            return e;
        }

        static Point3DMgd Copy(Point3DMgd p) => new Point3DMgd(p.x, p.y, p.z);

        public int SetDato(CADDatoArrayMgd dati) { Apply(Ent, dati); return 1; }

        public int GetGeomExtents(out Point3DMgd min, out Point3DMgd max)
        {
            List<Point3DMgd> pts = this is BlockRefID b ? b.Pieces().SelectMany(x => x.Points).ToList() : Ent.Points;
            min = max = null;
            if (pts.Count == 0) return 0;
            min = new Point3DMgd(pts.Min(p => p.x), pts.Min(p => p.y), pts.Min(p => p.z));
            max = new Point3DMgd(pts.Max(p => p.x), pts.Max(p => p.y), pts.Max(p => p.z));
            return 1;
        }

        public int TransformBy(double[,] m)
        {
            foreach (Point3DMgd p in Ent.Points) Transform(p, m);
            return 1;
        }

        internal static void Transform(Point3DMgd p, double[,] m)
        {
            double x = m[0, 0] * p.x + m[0, 1] * p.y + m[0, 2] * p.z + m[0, 3];
            double y = m[1, 0] * p.x + m[1, 1] * p.y + m[1, 2] * p.z + m[1, 3];
            p.z = m[2, 0] * p.x + m[2, 1] * p.y + m[2, 2] * p.z + m[2, 3];
            p.x = x; p.y = y;
        }

        public int GetXData(CADDatoArrayMgd dati)
        {
            foreach (string app in Ent.XData.Keys.ToList()) GetXData(app, dati);
            return Ent.XData.Count > 0 ? 1 : 0;
        }

        public int GetXData(string applicazione, CADDatoArrayMgd dati)
        {
            var app = Ent.XData.Keys.FirstOrDefault(k => k.Equals(applicazione, StringComparison.OrdinalIgnoreCase));
            if (app == null) return 0;
            dati.Add(1001, app);
            foreach (CADDato d in Ent.XData[app]) dati.Add(new CADDatoArrayMgd.CADDato(d.Tipo, d.Valore));
            return 1;
        }

        public int SetXData(CADDatoArrayMgd dati)
        {
            List<CADDato> corrente = null;
            foreach (CADDato d in dati)
            {
                if (d.Tipo == 1001)
                    Ent.XData[d.GetStringa()] = corrente = new List<CADDato>();
                else
                    corrente?.Add(new CADDato(d.Tipo, d.Valore));
            }
            foreach (string app in Ent.XData.Where(x => x.Value.Count == 0).Select(x => x.Key).ToList())
                Ent.XData.Remove(app);
            return corrente == null ? 0 : 1;
        }
    }

    internal partial class PolylineID : EntityID, IPolylineIDMgd
    {
        internal PolylineID(Entity e) : base(e) { }

        public int GetVertexes(CADDatoArrayMgd vertici)
        {
            foreach (Point3DMgd p in Ent.Points) vertici.Add(10, new Point3DMgd(p.x, p.y, p.z));
            return Ent.Points.Count;
        }
    }

    internal partial class BlockRefID : EntityID, IBlockRefIDMgd
    {
        internal BlockRefID(Entity e) : base(e) { }

        public int GetBlockID(out IBlockIDMgd id)
        {
            id = Host.Drawing.Blocks.TryGetValue(Ent.Block, out TableRecord r) ? new TableRecordID(r) : null;
            return id == null ? 0 : 1;
        }

        public int GetAttribute(string tag, CADDatoArrayMgd dati)
        {
            var a = Ent.Attribs.Where(x => x.Key.Equals(tag, StringComparison.OrdinalIgnoreCase)).ToList();
            if (a.Count == 0) return 0;
            foreach (CADDato d in dati) d.Set(d.Tipo == 2 ? a[0].Key : a[0].Value);
            return 1;
        }

        /// <summary>Each code gets the array of the attributes' values: 10 the insertion point, 2 the tag,
        /// 1 the value, other codes (50 rotation, 7 style...) as the attribute definition of that tag holds them.</summary>
        public int GetAttributes(CADDatoArrayMgd dati)
        {
            foreach (CADDato d in dati)
            {
                var arr = new CADDatoArrayMgd();
                foreach (var a in Ent.Attribs)
                    if (d.Tipo == 10) arr.Add(10, Ent.Points[0]);
                    else if (d.Tipo == 1 || d.Tipo == 2) arr.Add(d.Tipo, d.Tipo == 2 ? a.Key : a.Value);
                    else arr.Add(new CADDatoArrayMgd.CADDato(d.Tipo, Host.Drawing.Blocks[Ent.Block].Entities
                        .Where(x => x.Type == "ATTDEF" && a.Key.Equals(Value(x, 2) as string, StringComparison.OrdinalIgnoreCase)).Select(x => Value(x, d.Tipo)).FirstOrDefault()));
                d.Set(arr);
            }
            return Ent.Attribs.Count;
        }

        /// <summary>The block's entities placed by the insertion point, scale (41) and rotation (50, radians); attributes as texts.</summary>
        internal List<Entity> Pieces()
        {
            var res = new List<Entity>();
            if (!Host.Drawing.Blocks.TryGetValue(Ent.Block, out TableRecord def)) return res;
            double s = Value(Ent, 41) is double sc ? sc : 1, r = Value(Ent, 50) is double rot ? rot : 0;
            Point3DMgd o = Ent.Points.Count > 0 ? Ent.Points[0] : new Point3DMgd();
            var m = new double[,] { { s * Math.Cos(r), -s * Math.Sin(r), 0, o.x }, { s * Math.Sin(r), s * Math.Cos(r), 0, o.y }, { 0, 0, s, o.z }, { 0, 0, 0, 1 } };
            foreach (Entity x in def.Entities.Where(x => !x.Erased && x.Type != "ATTDEF"))
            {
                var c = new Entity { Type = x.Type, Layer = x.Layer == "0" ? Ent.Layer : x.Layer, Block = x.Block, Props = new SortedDictionary<int, object>(x.Props), Attribs = x.Attribs.ToList() };
                c.Points = x.Points.Select(p => new Point3DMgd(p.x, p.y, p.z)).ToList();
                foreach (Point3DMgd p in c.Points) Transform(p, m);
                res.Add(c);
            }
            foreach (var a in Ent.Attribs)
                res.Add(new Entity { Type = "TEXT", Layer = Ent.Layer, Points = { new Point3DMgd(o.x, o.y, o.z) }, Props = { [1] = a.Value } });
            return res;
        }

        public int Explode() => Explode(null);

        public int Explode(CADDatoArrayMgd entita)
        {
            foreach (Entity e in Pieces())
                entita?.Add(-1, Of(Host.Drawing.Add(e)));
            return 1;
        }
    }

    /// <summary>A layer or block definition.</summary>
    internal partial class TableRecordID : ILayerIDMgd, IBlockIDMgd
    {
        internal readonly TableRecord Record;
        internal TableRecordID(TableRecord r) { Record = r; }

        public override bool Equals(object o) => o is TableRecordID x && x.Record == Record;
        public override int GetHashCode() => Record.GetHashCode();

        public int IsValid() => Record.Erased ? 0 : 1;

        /// <summary>2 the name, 10 the base point, 62 the colour (7 when unset), other codes as stored;
        /// 1 (RetSuccess) when anything was read.</summary>
        public int GetDato(CADDatoArrayMgd dati)
        {
            int n = 0;
            foreach (CADDato d in dati)
            {
                object v = d.Tipo == 2 ? Record.Name : Record.Props.TryGetValue(d.Tipo, out object x) ? x : d.Tipo == 62 ? 7 : d.Tipo == 10 ? new Point3DMgd() : null;
                if (v != null) { d.Set(v); n++; }
            }
            return n > 0 ? 1 : 0;
        }

        public int SetDato(CADDatoArrayMgd dati)
        {
            foreach (CADDato d in dati.Where(d => d.Valore != null && d.Tipo != 2))
                Record.Props[d.Tipo] = d.Valore;
            return 1;
        }
    }
}
