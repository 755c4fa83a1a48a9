namespace Quatania.CDBIM_PQ_Set
{
    /// <summary>
    /// Maps the data types of bsDD (and of the IDS) to the property and quantity types of the sets.
    /// </summary>
    public static class bsDDAid
    {
        /// <summary>
        /// The IFC type of a property of bsDD data type String, Character, Boolean, Integer, Real or Time.
        /// </summary>
        public static string GetPsetIfcType(string dataType)
        {
            switch ((dataType ?? "").ToUpper())
            {
                case "BOOLEAN": return "IfcBoolean";
                case "INTEGER": return "IfcInteger";
                case "REAL": return "IfcReal";
                case "TIME": return "IfcDateTime";
                default: return "IfcLabel";
            }
        }

        /// <summary>
        /// The quantity type of a quantity: from a measure data type (IFCLENGTHMEASURE ...), else for
        /// a Real from its name (Width, NetArea, GrossVolume ...), Integer is a count; "" when it
        /// can be no quantity.
        /// </summary>
        public static string GetQtoType(string name, string dataType)
        {
            string d = (dataType ?? "").ToUpper();
            string n = (name ?? "").ToUpper();
            if (d == "INTEGER" || d.Contains("COUNT"))
                return "Q_COUNT";
            if (d != "REAL")
                n = d;
            if (n.Contains("AREA"))
                return "Q_AREA";
            if (n.Contains("VOLUME"))
                return "Q_VOLUME";
            if (n.Contains("WEIGHT") || n.Contains("MASS"))
                return "Q_WEIGHT";
            foreach (string l in new[] { "LENGTH", "WIDTH", "HEIGHT", "DEPTH", "PERIMETER", "THICKNESS", "DIAMETER" })
                if (n.Contains(l))
                    return "Q_LENGTH";
            return "";
        }
    }
}
