using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using QuataniaIng.IDSDomain.Entities;
using Attribute = QuataniaIng.IDSDomain.Entities.Attribute;

namespace QuataniaIng.IDSInfrastructure.Services
{
    /// <summary>
    /// Reads an IDS file (buildingSMART IDS XML) into the IDS model. Elements are matched by their
    /// local names, so the ids: and xs: prefixes may be bound as the file likes.
    /// </summary>
    public class XMLToIDSService
    {
        public IDS GetIDS(string path)
        {
            XElement root = XDocument.Load(path).Root;
            if (root == null || root.Name.LocalName != "ids")
                throw new FormatException(path + ": not an IDS file");

            IDS ids = new IDS();
            XElement info = Child(root, "info");
            if (info != null)
            {
                ids.Info.Title = Text(info, "title");
                ids.Info.Copyright = Text(info, "copyright");
                ids.Info.Version = Text(info, "version");
                ids.Info.Description = Text(info, "description");
                ids.Info.Author = Text(info, "author");
                ids.Info.Date = Text(info, "date");
                ids.Info.Purpose = Text(info, "purpose");
                ids.Info.Milestone = Text(info, "milestone");
            }
            foreach (XElement xs in Children(Child(root, "specifications"), "specification"))
            {
                Specification s = new Specification
                {
                    Name = Attr(xs, "name"),
                    IfcVersions = Attr(xs, "ifcVersion").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList(),
                    Identifier = Attr(xs, "identifier"),
                    Description = Attr(xs, "description"),
                    Instructions = Attr(xs, "instructions"),
                };
                XElement xa = Child(xs, "applicability");
                if (xa != null)
                {
                    s.Applicability = new Applicability
                    {
                        MinOccurs = Attr(xa, "minOccurs"),
                        MaxOccurs = Attr(xa, "maxOccurs"),
                        Entity = ReadEntity(Child(xa, "entity")),
                        Attributes = Children(xa, "attribute").Select(t => Fill(new Attribute(), t)).ToList(),
                        Classifications = Children(xa, "classification").Select(t => Fill(new Classification(), t)).ToList(),
                        Materials = Children(xa, "material").Select(t => Fill(new Material(), t)).ToList(),
                        Properties = Children(xa, "property").Select(t => Fill(new Property(), t)).ToList(),
                        PartOfs = Children(xa, "partOf").Select(t => Fill(new PartOf(), t)).ToList(),
                    };
                }
                XElement xr = Child(xs, "requirements");
                if (xr != null)
                {
                    s.Requirements = new Requirements
                    {
                        Description = Attr(xr, "description"),
                        Entity = ReadEntity(Child(xr, "entity")),
                        Attributes = Children(xr, "attribute").Select(t => Ex(Fill(new AttributeEx(), t), t, (o, c, i) => { o.Cardinality = c; o.Instructions = i; })).ToList(),
                        Classifications = Children(xr, "classification").Select(t => Ex(Fill(new ClassificationEx(), t), t, (o, c, i) => { o.Cardinality = c; o.Instructions = i; })).ToList(),
                        Materials = Children(xr, "material").Select(t => Ex(Fill(new MaterialEx(), t), t, (o, c, i) => { o.Cardinality = c; o.Instructions = i; })).ToList(),
                        Properties = Children(xr, "property").Select(t => Ex(Fill(new PropertyEx(), t), t, (o, c, i) => { o.Cardinality = c; o.Instructions = i; })).ToList(),
                        PartOfs = Children(xr, "partOf").Select(t => Ex(Fill(new PartOfEx(), t), t, (o, c, i) => { o.Cardinality = c; o.Instructions = i; })).ToList(),
                    };
                }
                ids.Specifications.Add(s);
            }
            return ids;
        }

        static T Fill<T>(T o, XElement x)
        {
            switch (o)
            {
                case Attribute a:
                    a.Name = ReadValue(Child(x, "name"));
                    a.Value = ReadValue(Child(x, "value"));
                    break;
                case Classification c:
                    c.Value = ReadValue(Child(x, "value"));
                    c.System = ReadValue(Child(x, "system"));
                    c.Uri = Attr(x, "uri");
                    break;
                case Material m:
                    m.Value = ReadValue(Child(x, "value"));
                    m.Uri = Attr(x, "uri");
                    break;
                case Property p:
                    p.PropertySet = ReadValue(Child(x, "propertySet"));
                    p.BaseName = ReadValue(Child(x, "baseName") ?? Child(x, "name"));
                    p.Value = ReadValue(Child(x, "value"));
                    p.DataType = Attr(x, "dataType");
                    p.Uri = Attr(x, "uri");
                    break;
                case PartOf po:
                    po.Entity = ReadEntity(Child(x, "entity"));
                    po.Relation = Attr(x, "relation");
                    break;
            }
            return o;
        }

        /// <summary>Requirement facets: cardinality (required when absent) and instructions.</summary>
        static T Ex<T>(T o, XElement x, Action<T, Cardinality, string> set)
        {
            Enum.TryParse(Attr(x, "cardinality"), true, out Cardinality c);
            set(o, c, Attr(x, "instructions"));
            return o;
        }

        static Entity ReadEntity(XElement x) =>
            x == null ? null : new Entity { Name = ReadValue(Child(x, "name")), PredefinedType = ReadValue(Child(x, "predefinedType")) };

        static IdsValue ReadValue(XElement x)
        {
            if (x == null)
                return null;
            IdsValue v = new IdsValue();
            XElement simple = Child(x, "simpleValue");
            XElement res = Child(x, "restriction");
            if (simple != null)
                v.SimpleValue = simple.Value.Trim();
            else if (res != null)
            {
                v.Restriction = new Restriction { Base = Attr(res, "base") };
                foreach (XElement f in res.Elements().Where(t => t.Name.LocalName != "annotation"))
                    v.Restriction.Facets.Add(new Facet { Name = f.Name.LocalName, Value = Attr(f, "value") });
                XElement ann = Child(res, "annotation");
                if (ann != null)
                    v.Restriction.Annotation = new Annotation { Documentation = string.Join("\n", Children(ann, "documentation").Select(t => t.Value.Trim())) };
            }
            else
                v.SimpleValue = x.Value.Trim();
            return v;
        }

        static XElement Child(XElement x, string name) => x?.Elements().FirstOrDefault(t => t.Name.LocalName == name);
        static IEnumerable<XElement> Children(XElement x, string name) => x == null ? Enumerable.Empty<XElement>() : x.Elements().Where(t => t.Name.LocalName == name);
        static string Text(XElement x, string name) => Child(x, name)?.Value.Trim() ?? "";
        static string Attr(XElement x, string name) => x.Attribute(name)?.Value ?? "";
    }
}
