using QuataniaIng.IDSDomain.Entities;

namespace QuataniaIng.IDSEditorUI.Extensions
{
    public static class CardinalityExtensions
    {
        /// <summary>The cardinality as the IDS schema writes it: required, optional, prohibited.</summary>
        public static string BuildCardinalityText(this Cardinality cardinality) => cardinality.ToString().ToLowerInvariant();
    }
}
