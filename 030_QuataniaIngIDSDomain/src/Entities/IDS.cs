using System.Collections.Generic;

namespace QuataniaIng.IDSDomain.Entities
{
    /// <summary>
    /// An Information Delivery Specification (buildingSMART IDS): its header and specifications.
    /// </summary>
    public class IDS
    {
        public Info Info { get; set; } = new Info();
        public List<Specification> Specifications { get; set; } = new List<Specification>();
    }

    public class Info
    {
        public string Title { get; set; } = "";
        public string Copyright { get; set; } = "";
        public string Version { get; set; } = "";
        public string Description { get; set; } = "";
        public string Author { get; set; } = "";
        public string Date { get; set; } = "";
        public string Purpose { get; set; } = "";
        public string Milestone { get; set; } = "";
    }

    /// <summary>
    /// One specification: the objects it applies to and what they must hold.
    /// </summary>
    public class Specification
    {
        public string Name { get; set; } = "";
        /// <summary>IFC schemas the specification is for (ifcVersion, e.g. IFC4, IFC4X3_ADD2).</summary>
        public List<string> IfcVersions { get; set; } = new List<string>();
        public string Identifier { get; set; } = "";
        public string Description { get; set; } = "";
        public string Instructions { get; set; } = "";
        public Applicability Applicability { get; set; }
        public Requirements Requirements { get; set; }

        public bool HasApplicability() => Applicability != null;
        public bool HasRequirements() => Requirements != null;
    }

    public class Applicability
    {
        public string MinOccurs { get; set; } = "";
        public string MaxOccurs { get; set; } = "";
        public Entity Entity { get; set; }
        public List<Attribute> Attributes { get; set; } = new List<Attribute>();
        public List<Classification> Classifications { get; set; } = new List<Classification>();
        public List<Material> Materials { get; set; } = new List<Material>();
        public List<Property> Properties { get; set; } = new List<Property>();
        public List<PartOf> PartOfs { get; set; } = new List<PartOf>();

        public bool HasEntity() => Entity != null;
    }

    public class Requirements
    {
        public string Description { get; set; } = "";
        public Entity Entity { get; set; }
        public List<AttributeEx> Attributes { get; set; } = new List<AttributeEx>();
        public List<ClassificationEx> Classifications { get; set; } = new List<ClassificationEx>();
        public List<MaterialEx> Materials { get; set; } = new List<MaterialEx>();
        public List<PropertyEx> Properties { get; set; } = new List<PropertyEx>();
        public List<PartOfEx> PartOfs { get; set; } = new List<PartOfEx>();

        public bool HasEntity() => Entity != null;
    }
}
