using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quatania.CDBIM_Materials;
using Xunit;
using static Quatania.Tests.CDBIMClassificationsTests;

namespace Quatania.Tests
{
    /// <summary>The material library (033) of a copy of the support scenario.</summary>
    [Collection("CDPath")]
    public class CDBIMMaterialsTests
    {
        [Fact]
        public void Dialog_ShowsTheIdsMaterialsMissing_RefusesATwiceNamedMaterial_AndSavesTheLibrary()
        {
            string cd = CDBIMObjectsTests.CopyScenario();
            using (new CDPathSetting(cd))
            {
                var mm = new CDMaterialManager("CDBIM", CDBIMPQSetTests.Specs(), "fognature");
                bool refused = false;
                Answer<FormMaterials>(f =>
                {
                    var g = Get<DataGridView>(f, "dgv");
                    Assert.Equal(5, g.RowCount);
                    Assert.EndsWith("(fognature): PEAD", Get<Label>(f, "l_ids").Text);
                    Get<Button>(f, "b_add").PerformClick();
                    g[0, 5].Value = "Tubazioni";
                    g[1, 5].Value = "PVC";
                    Answer<Form>(m => { refused = true; m.Close(); });
                    Get<Button>(f, "b_ok").PerformClick();
                    g[1, 5].Value = "PEAD";
                    g[5, 5].Value = "BIM_FOGNA; BIM_ACQ";
                    g.ClearSelection();
                    g[1, 0].Selected = true;
                    Get<Button>(f, "b_del").PerformClick();
                    Get<Button>(f, "b_ok").PerformClick();
                });
                Assert.Equal(1, mm.ShowMaterialsDialog());
                Assert.True(refused);

                var again = new CDMaterialManager(Path.Combine(cd, "CDBIM"), null, "");
                Assert.Equal(1, again.LoadMaterials());
                CDMaterial pead = again.Materials.Single(t => t.Name == "PEAD");
                Assert.Equal(new[] { "BIM_FOGNA", "BIM_ACQ" }, pead.Layers);
                Assert.Equal(255, pead.ColorGREEN);
                Assert.DoesNotContain(again.Materials, t => t.Name == "Calcestruzzo C25/30");
                Assert.Equal(new[] { "Pavimentazioni", "Tubazioni", "Opere stradali e ferroviarie" }, again.GetAllCategories());

                File.Delete(Path.Combine(cd, "CDBIM", "Materials.xml"));
                Assert.Equal(0, again.LoadMaterials());
                Assert.StartsWith("Errore nella lettura dei materiali", again.ErrMsg);
            }
        }
    }
}
