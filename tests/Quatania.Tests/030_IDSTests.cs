using System.Linq;
using QuataniaIng.IDSDomain.Entities;
using QuataniaIng.IDSDomain.Extensions;
using QuataniaIng.IDSDomain.Services;
using QuataniaIng.IDSInfrastructure.Services;
using Xunit;

namespace Quatania.Tests
{
    /// <summary>The IDS model (030/031) read from an IDS file.</summary>
    public class IDSTests
    {
        [Fact]
        public void IdsFile_IsReadWithItsHeaderClassesByVersionRestrictionsAndRequirementCardinality()
        {
            IDS ids = new XMLToIDSService().GetIDS(CDBIMPQSetTests.Data("fognature.ids"));
            Assert.Equal("Fognature", ids.Info.Title);
            var query = new IDSQueryService(ids);
            Assert.Equal(new[] { "IFCPIPESEGMENT", "IFCWALL" }, query.GetClassNamesByVersions().GetNames("IFC4"));
            Assert.Equal(new[] { "IFCPIPESEGMENT" }, query.GetClassNamesByVersions().GetNames("IFC4X3_ADD2"));
            Assert.Equal(2, query.GetSpecifications(new IDSQueryFilter()).SpecificationList.Count);

            Specification s = ids.Specifications[0];
            Assert.Equal("1..unbounded", s.Applicability.QOccurences());
            Assert.Equal("", ids.Specifications[1].Applicability.QOccurences());
            Assert.Equal("", ids.Specifications[1].Requirements?.Entity.QName() ?? "");
            PropertyEx p = s.Requirements.Properties[0];
            Assert.Equal(("CD_Tubazione", "Materiale", "", "IFCLABEL"), (p.QPropertySet(), p.QBaseName(), p.QValue(), p.DataType));
            Assert.Equal("xs:string", p.QValueRestriction().Base);
            Assert.Equal(("pattern", "PVC|PEAD|CLS"), (p.QValueRestriction().Facets[0].Name, p.QValueRestriction().Facets[0].Value));
            Assert.Equal("Materiali ammessi", p.QValueRestriction().Annotation.Documentation);
            Assert.Equal((Cardinality.Required, "Materiale del tubo"), (p.Cardinality, p.Instructions));
            Assert.Equal(Cardinality.Optional, s.Requirements.Properties[1].Cardinality);
            Assert.Equal(new[] { "PVC", "PEAD" }, s.Requirements.Materials[0].QValueRestriction().Facets.Select(t => t.Value));
        }
    }
}
