using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Quatania.CDBIM_Objects;
using Xunit;

namespace Quatania.Tests
{
    /// <summary>The BIM object catalogue (019) on a copy of the support folder's CDBIM scenario.</summary>
    [Collection("CDPath")]
    public class CDBIMObjectsTests
    {
        [System.Runtime.InteropServices.DllImport("libc")]
        private static extern int symlink(string target, string link);

        /// <summary>A support folder holding a copy of support/CDBIM, also named "cdbim" as 019 spells it (like support/cdbim).</summary>
        internal static string CopyScenario()
        {
            string src = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(src, "support", "CDBIM")))
                src = Path.GetDirectoryName(src);
            src = Path.Combine(src, "support", "CDBIM");
            string cd = Path.Combine(Path.GetTempPath(), "qbim" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            foreach (string f in Directory.GetFiles(src, "*", SearchOption.AllDirectories))
            {
                string t = Path.Combine(cd, "CDBIM", f.Substring(src.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(t));
                File.Copy(f, t);
            }
            symlink("CDBIM", Path.Combine(cd, "cdbim"));
            return cd;
        }

        [Fact]
        public void Init_ReadsTheScenarioObjectFiles_ForBothIfcVersions()
        {
            using (new CDPathSetting(CopyScenario()))
            {
                CdObjectsManager.Init(true);
                Assert.Equal(CdObjectsManager.IFC4X3, CdObjectsManager.GetIFCVersion());
                Assert.True(CdObjectsManager.CheckObjectsStatus());
                Assert.Equal("Tubazione", CdObjectsManager.GetObjectName(3));
                Assert.Equal(3, CdObjectsManager.GetObjectType("Tubazione"));
                Assert.Equal("IfcCourse", CdObjectsManager.GetObjectIfcClass(12));
                Assert.Equal(new[] { "PAVEMENT", "USERDEFINED", "NOTDEFINED" }, CdObjectsManager.GetObjectEnumTypes(12));
                Assert.Equal("Non definito", CdObjectsManager.GetObjectName(999));
                Assert.Equal("Ponte", CdObjectsManager.GetObjects()[(int)BIM_OBJ.SpaceType.BRIDGE].Name);
                Assert.DoesNotContain("IfcCourse", CdObjectsManager.LoadIfcClasses(CdObjectsManager.IFC4));
                Assert.DoesNotContain("IfcBridge", CdObjectsManager.LoadIfcClasses(CdObjectsManager.IFC4X3));
                Assert.Contains("IfcBridge", CdObjectsManager.LoadIfcClasses(CdObjectsManager.IFC4X3, true));

                // A drawing without settings after one set to IFC4 is back on the default version.
                CadHost.Host.Open(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml"));
                CdObjectsManager.IfcGenData.IfcVersion = CdObjectsManager.IFC4;
                CdObjectsManager.WriteIFCGeneralData();
                Assert.Equal(CdObjectsManager.IFC4, CdObjectsManager.GetIFCVersion());
                CadHost.Host.Open(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml"));
                CdObjectsManager.ReadIFCGeneralData();
                Assert.Equal(CdObjectsManager.IFC4X3, CdObjectsManager.GetIFCVersion());
            }
        }

        [Fact]
        public void WriteObjectFile_KeepsTheFileFormat_AndRestoreBringsBackTheDefaults()
        {
            string cd = CopyScenario();
            using (new CDPathSetting(cd))
            {
                string file = Path.Combine(cd, "CDBIM", "cdifcobj43.set");
                string original = File.ReadAllText(file);
                CdObjectsManager.Init(true);
                Assert.Equal(1, CdObjectsManager.WriteObjectFile(CdObjectsManager.IFC4X3));
                Assert.Equal(original, File.ReadAllText(file));

                CdObjectsManager.GetObjects(CdObjectsManager.IFC4X3)[3].Name = "Condotta";
                CdObjectsManager.WriteObjectFile(CdObjectsManager.IFC4X3);
                CdObjectsManager.Init(true);
                Assert.Equal("Condotta", CdObjectsManager.GetObjectName(3));

                Assert.Equal(1, CdObjectsManager.RestoreObjectDataFiles(CdObjectsManager.IFC4X3));
                CdObjectsManager.Init(true);
                Assert.Equal("Tubazione", CdObjectsManager.GetObjectName(3));
            }
        }

        [Fact]
        public void IfcGeneralData_IsWrittenToTheDrawing_AndReadBackByInit()
        {
            using (new CDPathSetting(CopyScenario()))
            {
                CdObjectsManager.Init(true);
                try
                {
                    CdObjectsManager.IfcGenData.IfcVersion = CdObjectsManager.IFC4;
                    CdObjectsManager.IfcGenData.ProjectName = "Variante SS1";
                    CdObjectsManager.IfcGenData.ProjectObjectLongName = "Fase 2";
                    CdObjectsManager.IfcGenData.SiteRefElevation = "12.5";
                    CdObjectsManager.WriteIFCGeneralData();
                    CdObjectsManager.Init(true);
                    Assert.Equal(CdObjectsManager.IFC4, CdObjectsManager.GetIFCVersion());
                    Assert.Equal("Variante SS1", CdObjectsManager.IfcGenData.ProjectName);
                    Assert.Equal("Fase 2", CdObjectsManager.IfcGenData.ProjectObjectLongName);
                    Assert.Equal("12.5", CdObjectsManager.IfcGenData.SiteRefElevation);
                    Assert.Equal("IfcBuildingElementProxy", CdObjectsManager.GetObjectIfcClass(12));
                }
                finally
                {
                    CdObjectsManager.IfcGenData.IfcVersion = CdObjectsManager.IFC4X3;
                    CdObjectsManager.WriteIFCGeneralData();
                }
            }
        }

        [Fact]
        public void Aggregations_AreSavedLoadedAndDeleted_AsDrawingMarkers()
        {
            var mgr = new CdAggregationManager();
            mgr.SaveAggregation(new CdAssembly { Name = "Pila 1", Description = "pila", TypeEnum = "PIER" });
            mgr.SaveAggregation(new CdPavement { Name = "Pav A", Description = "", TypeEnum = "FLEXIBLE" });
            var loaded = new CdAggregationManager();
            loaded.LoadAggregationsFromDrawing();
            CdAssembly a = loaded.AssemblyList.Single(t => t.Name == "Pila 1");
            Assert.Equal("PIER", a.TypeEnum);
            Assert.Equal("FLEXIBLE", loaded.PavementList.Single(t => t.Name == "Pav A").TypeEnum);

            a.Name = "Pila 2";
            loaded.SaveAggregation(a);
            loaded.DeleteAggregation(loaded.PavementList.Single(t => t.Name == "Pav A"));
            var again = new CdAggregationManager();
            again.LoadAggregationsFromDrawing();
            Assert.Contains(again.AssemblyList, t => t.Name == "Pila 2");
            Assert.DoesNotContain(again.AssemblyList, t => t.Name == "Pila 1");
            Assert.DoesNotContain(again.PavementList, t => t.Name == "Pav A");
        }

        [Fact]
        public void TreeObj_ChecksAndReportsObjectTypes()
        {
            using (new CDPathSetting(CopyScenario()))
            {
                CdObjectsManager.Init(true);
                using (var tree = new UC_TreeObj("", 1, false, true))
                {
                    tree.SetCheckedObjects(new List<int> { 3, 8, (int)BIM_OBJ.SpaceType.BRIDGE });
                    Assert.Equal(new[] { 3, 8 }, tree.GetCheckedObjectsId().OrderBy(t => t));
                    tree.UncheckAll();
                    Assert.Empty(tree.GetCheckedObjectsId());
                }
                using (var tree = new UC_TreeObj("", 0))
                    Assert.Null(tree.GetCheckedObjectsId());
            }
        }
    }
}
