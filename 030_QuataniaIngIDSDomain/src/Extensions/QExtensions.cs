using QuataniaIng.IDSDomain.Entities;

namespace QuataniaIng.IDSDomain.Extensions
{
    /// <summary>
    /// Quick reads of facet values: QX() is the plain value of X ("" when absent or restricted),
    /// QXRestriction() its restriction (null when absent). Safe on a null facet.
    /// </summary>
    public static class QExtensions
    {
        static string Q(IdsValue v) => v?.SimpleValue ?? "";
        static Restriction R(IdsValue v) => v?.Restriction;

        public static string QName(this Entity e) => Q(e?.Name);
        public static Restriction QNameRestriction(this Entity e) => R(e?.Name);
        public static string QPredefinedType(this Entity e) => Q(e?.PredefinedType);
        public static Restriction QPredefinedTypeRestriction(this Entity e) => R(e?.PredefinedType);

        public static string QName(this Attribute a) => Q(a?.Name);
        public static Restriction QNameRestriction(this Attribute a) => R(a?.Name);
        public static string QValue(this Attribute a) => Q(a?.Value);
        public static Restriction QValueRestriction(this Attribute a) => R(a?.Value);

        public static string QSystem(this Classification c) => Q(c?.System);
        public static Restriction QSystemRestriction(this Classification c) => R(c?.System);
        public static string QValue(this Classification c) => Q(c?.Value);
        public static Restriction QValueRestriction(this Classification c) => R(c?.Value);

        public static string QValue(this Material m) => Q(m?.Value);
        public static Restriction QValueRestriction(this Material m) => R(m?.Value);

        public static string QPropertySet(this Property p) => Q(p?.PropertySet);
        public static Restriction QPropertySetRestriction(this Property p) => R(p?.PropertySet);
        public static string QBaseName(this Property p) => Q(p?.BaseName);
        public static Restriction QBaseNameRestriction(this Property p) => R(p?.BaseName);
        public static string QValue(this Property p) => Q(p?.Value);
        public static Restriction QValueRestriction(this Property p) => R(p?.Value);

        /// <summary>The occurrence range "min..max" of the applicability; "" when the IDS sets none.</summary>
        public static string QOccurences(this Applicability a)
        {
            if (a == null || (a.MinOccurs == "" && a.MaxOccurs == ""))
                return "";
            return (a.MinOccurs == "" ? "1" : a.MinOccurs) + ".." + (a.MaxOccurs == "" ? "1" : a.MaxOccurs);
        }
    }
}
