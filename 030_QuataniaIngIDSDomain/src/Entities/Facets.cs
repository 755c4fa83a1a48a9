using System.Collections.Generic;

namespace QuataniaIng.IDSDomain.Entities
{
    /// <summary>
    /// A value of a facet: a plain value or an XML Schema restriction (enumerations, pattern,
    /// bounds).
    /// </summary>
    public class IdsValue
    {
        public string SimpleValue { get; set; }
        public Restriction Restriction { get; set; }
    }

    public class Restriction
    {
        /// <summary>The restricted type as written, e.g. "xs:string".</summary>
        public string Base { get; set; } = "";
        public List<Facet> Facets { get; set; } = new List<Facet>();
        public Annotation Annotation { get; set; }

        public bool HasAnnotation() => Annotation != null;
    }

    /// <summary>One constraint of a restriction: Name is its kind (enumeration, pattern, minInclusive, ...).</summary>
    public class Facet
    {
        public string Name { get; set; } = "";
        public string Value { get; set; } = "";
    }

    public class Annotation
    {
        public string Documentation { get; set; } = "";
    }

    /// <summary>How a requirement applies: it must be there, may be there, or must not.</summary>
    public enum Cardinality { Required, Optional, Prohibited }

    public class Entity
    {
        public IdsValue Name { get; set; }
        public IdsValue PredefinedType { get; set; }
    }

    public class Attribute
    {
        public IdsValue Name { get; set; }
        public IdsValue Value { get; set; }
    }

    public class Classification
    {
        public IdsValue Value { get; set; }
        public IdsValue System { get; set; }
        public string Uri { get; set; } = "";
    }

    public class Material
    {
        public IdsValue Value { get; set; }
        public string Uri { get; set; } = "";
    }

    public class Property
    {
        public IdsValue PropertySet { get; set; }
        public IdsValue BaseName { get; set; }
        public IdsValue Value { get; set; }
        /// <summary>IFC data type of the value, e.g. IFCLABEL.</summary>
        public string DataType { get; set; } = "";
        public string Uri { get; set; } = "";
    }

    public class PartOf
    {
        public Entity Entity { get; set; }
        public string Relation { get; set; } = "";
    }

    public class AttributeEx : Attribute
    {
        public Cardinality Cardinality { get; set; }
        public string Instructions { get; set; } = "";
    }

    public class ClassificationEx : Classification
    {
        public Cardinality Cardinality { get; set; }
        public string Instructions { get; set; } = "";
    }

    public class MaterialEx : Material
    {
        public Cardinality Cardinality { get; set; }
        public string Instructions { get; set; } = "";
    }

    public class PropertyEx : Property
    {
        public Cardinality Cardinality { get; set; }
        public string Instructions { get; set; } = "";
    }

    public class PartOfEx : PartOf
    {
        public Cardinality Cardinality { get; set; }
        public string Instructions { get; set; } = "";
    }
}
