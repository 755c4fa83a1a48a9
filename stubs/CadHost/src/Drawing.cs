// Stand-in for the CAD program's drawing: entities with handles, layers, blocks with attribute
// definitions, extended data by application, CAD symbols and variables; read from and written to
// a plain XML file (the host's own format).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Quatania.CADInterfaceMgd;
using Quatania.GenericDatoMgd;

namespace CadHost
{
    /// <summary>An entity: its DXF type name, handle, layer, points, other values by group code,
    /// attributes (block references) and extended data by application.</summary>
    public class Entity
    {
        public string Handle, Type, Layer = "0", Block;
        public List<Point3DMgd> Points = new List<Point3DMgd>();
        public SortedDictionary<int, object> Props = new SortedDictionary<int, object>();
        public List<KeyValuePair<string, string>> Attribs = new List<KeyValuePair<string, string>>();
        public Dictionary<string, List<CADDato>> XData = new Dictionary<string, List<CADDato>>();
        public bool Erased;
    }

    /// <summary>A layer or block definition record.</summary>
    public class TableRecord
    {
        public string Name;
        public SortedDictionary<int, object> Props = new SortedDictionary<int, object>();
        public List<Entity> Entities = new List<Entity>();   // block definitions only
        public bool Erased;
    }

    public class Drawing
    {
        /// <summary>DXF type name of each entity kind code (GetGraphicalType, DrawEntity).</summary>
        public static readonly Dictionary<string, int> Kinds = new Dictionary<string, int>
        {
            ["LINE"] = 10020, ["ARC"] = 10021, ["LWPOLYLINE"] = 10022, ["POLYLINE"] = 10023, ["3DFACE"] = 10024,
            ["INSERT"] = 10032, ["TEXT"] = 10026, ["POINT"] = 10029, ["HATCH"] = 10028, ["3DSOLID"] = 10042,
            ["MESH"] = 10044, ["IMAGE"] = 10031, ["SURFACE"] = 10045,
        };

        public string FileName;
        public List<Entity> Entities = new List<Entity>();
        public Dictionary<string, TableRecord> Layers = new Dictionary<string, TableRecord>(System.StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, TableRecord> Blocks = new Dictionary<string, TableRecord>(System.StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, List<CADDato>> Symbols = new Dictionary<string, List<CADDato>>(System.StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, object> Vars = new Dictionary<string, object>(System.StringComparer.OrdinalIgnoreCase);
        public int NextHandle = 0x100;

        public Drawing() { Layers["0"] = new TableRecord { Name = "0" }; Vars["CLAYER"] = "0"; Vars["LUPREC"] = 4; }

        public Entity Find(string handle) =>
            Entities.Concat(Blocks.Values.SelectMany(b => b.Entities)).FirstOrDefault(e => !e.Erased && string.Equals(e.Handle, handle, System.StringComparison.OrdinalIgnoreCase));

        public Entity Add(Entity e, TableRecord block = null)
        {
            e.Handle = (NextHandle++).ToString("X");
            Layer(e.Layer);
            (block?.Entities ?? Entities).Add(e);
            return e;
        }

        public TableRecord Layer(string name)
        {
            if (!Layers.TryGetValue(name, out TableRecord l) || l.Erased)
                Layers[name] = l = new TableRecord { Name = name };
            return l;
        }

        // --- the file: <drawing> with <var>, <sym>, <layer>, <block> and <entity> elements ---

        static readonly CultureInfo inv = CultureInfo.InvariantCulture;

        public static Drawing Load(string path)
        {
            var d = new Drawing { FileName = Path.GetFullPath(path) };
            if (!File.Exists(path))
                return d;
            XElement root = XDocument.Load(path).Root;
            foreach (XElement x in root.Elements("var"))
                d.Vars[(string)x.Attribute("name")] = ReadValue(x);
            foreach (XElement x in root.Elements("sym"))
                d.Symbols[(string)x.Attribute("name")] = x.Elements("d").Select(ReadDato).ToList();
            foreach (XElement x in root.Elements("layer"))
                d.Layers[(string)x.Attribute("name")] = ReadRecord(x, d);
            foreach (XElement x in root.Elements("block"))
                d.Blocks[(string)x.Attribute("name")] = ReadRecord(x, d);
            foreach (XElement x in root.Elements("entity"))
                d.Entities.Add(ReadEntity(x, d));
            return d;
        }

        public void Save(string path = null)
        {
            if (path != null)
                FileName = Path.GetFullPath(path);
            var root = new XElement("drawing",
                Vars.Select(v => WriteValue(new XElement("var", new XAttribute("name", v.Key)), v.Value)),
                Symbols.Select(s => new XElement("sym", new XAttribute("name", s.Key), s.Value.Select(WriteDato))),
                Layers.Values.Where(l => !l.Erased).Select(l => WriteRecord("layer", l)),
                Blocks.Values.Where(b => !b.Erased).Select(b => WriteRecord("block", b)),
                Entities.Where(e => !e.Erased).Select(WriteEntity));
            new XDocument(root).Save(FileName);
        }

        static TableRecord ReadRecord(XElement x, Drawing d)
        {
            var r = new TableRecord { Name = (string)x.Attribute("name") };
            foreach (XElement p in x.Elements("d"))
                r.Props[(int)p.Attribute("code")] = ReadValue(p);
            foreach (XElement e in x.Elements("entity"))
                r.Entities.Add(ReadEntity(e, d));
            return r;
        }

        static XElement WriteRecord(string tag, TableRecord r) =>
            new XElement(tag, new XAttribute("name", r.Name),
                r.Props.Select(p => WriteDato(new CADDato(p.Key, p.Value))), r.Entities.Where(e => !e.Erased).Select(WriteEntity));

        static Entity ReadEntity(XElement x, Drawing d)
        {
            var e = new Entity
            {
                Handle = (string)x.Attribute("handle"), Type = (string)x.Attribute("type"),
                Layer = (string)x.Attribute("layer") ?? "0", Block = (string)x.Attribute("block"),
            };
            if (int.TryParse(e.Handle, NumberStyles.HexNumber, inv, out int h) && h >= d.NextHandle)
                d.NextHandle = h + 1;
            foreach (XElement p in x.Elements("pt"))
                e.Points.Add(ReadPoint(p));
            foreach (XElement p in x.Elements("d"))
                e.Props[(int)p.Attribute("code")] = ReadValue(p);
            foreach (XElement a in x.Elements("attrib"))
                e.Attribs.Add(new KeyValuePair<string, string>((string)a.Attribute("tag"), (string)a.Attribute("value")));
            foreach (XElement a in x.Elements("xdata"))
                e.XData[(string)a.Attribute("app")] = a.Elements("d").Select(ReadDato).ToList();
            return e;
        }

        static XElement WriteEntity(Entity e) =>
            new XElement("entity", new XAttribute("handle", e.Handle), new XAttribute("type", e.Type), new XAttribute("layer", e.Layer),
                e.Block == null ? null : new XAttribute("block", e.Block),
                e.Points.Select(p => WritePoint(new XElement("pt"), p)),
                e.Props.Select(p => WriteDato(new CADDato(p.Key, p.Value))),
                e.Attribs.Select(a => new XElement("attrib", new XAttribute("tag", a.Key), new XAttribute("value", a.Value ?? ""))),
                e.XData.Select(a => new XElement("xdata", new XAttribute("app", a.Key), a.Value.Select(WriteDato))));

        static Point3DMgd ReadPoint(XElement x) =>
            new Point3DMgd((double?)x.Attribute("x") ?? 0, (double?)x.Attribute("y") ?? 0, (double?)x.Attribute("z") ?? 0);

        static XElement WritePoint(XElement x, Point3DMgd p)
        {
            x.Add(new XAttribute("x", p.x), new XAttribute("y", p.y), new XAttribute("z", p.z));
            return x;
        }

        /// <summary>A value: attribute s (string), i (integer), r (real), or x/y/z (point).</summary>
        static object ReadValue(XElement x) =>
            x.Attribute("s") != null ? (string)x.Attribute("s") : x.Attribute("i") != null ? (int)x.Attribute("i")
            : x.Attribute("r") != null ? (double)x.Attribute("r") : x.Attribute("x") != null ? ReadPoint(x) : (object)null;

        static XElement WriteValue(XElement x, object v)
        {
            if (v is Point3DMgd p) return WritePoint(x, p);
            if (v is IEntityIDMgd id) { string h = null; id.GetAsciiHandle(ref h); v = h; }
            if (v != null) x.Add(new XAttribute(v is string ? "s" : v is double ? "r" : "i", v));
            return x;
        }

        static CADDato ReadDato(XElement x) => new CADDato((int)x.Attribute("code"), ReadValue(x));
        static XElement WriteDato(CADDato d) => WriteValue(new XElement("d", new XAttribute("code", d.Tipo)), d.Valore);
    }
}
