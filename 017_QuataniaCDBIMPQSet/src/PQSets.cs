using System;
using System.Collections.Generic;

namespace Quatania.CDBIM_PQ_Set
{
    /// <summary>
    /// A property set: its properties (name -> IFC type) and, in the same order, their values.
    /// </summary>
    public class PropertySet
    {
        public string Name { get; set; } = "";
        /// <summary>False for the ISO standard sets, true for the user's own.</summary>
        public bool IsCustom { get; set; } = true;
        public Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();
        public Dictionary<string, PropertyValue> Values { get; set; } = new Dictionary<string, PropertyValue>();
    }

    /// <summary>
    /// A quantity set: its quantities (name -> quantity type, Q_LENGTH ... or CD_LENGTH ... for the
    /// measures taken from the drawn object) and, in the same order, their values.
    /// </summary>
    public class QuantitySet
    {
        public string Name { get; set; } = "";
        public bool IsCustom { get; set; } = true;
        public Dictionary<string, string> Quantities { get; set; } = new Dictionary<string, string>();
        public Dictionary<string, QuantityValue> Values { get; set; } = new Dictionary<string, QuantityValue>();
    }

    public class PropertyValue
    {
        public Type Type { get; set; }
        public object Value { get; set; }
        /// <summary>On OK the value is also written to the other objects the user selects.</summary>
        public bool Extend { get; set; }
    }

    public class QuantityValue
    {
        public object Value { get; set; }
    }

    /// <summary>
    /// An IFC property type: its name, the .NET type a value is edited as and the IFC base type.
    /// </summary>
    public class PropertyInfo
    {
        public string TypeName { get; set; }
        public Type Type { get; set; }
        public string Desc { get; set; }

        public PropertyInfo(string typeName, Type type, string desc)
        {
            TypeName = typeName;
            Type = type;
            Desc = desc;
        }
    }
}
