using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Quatania.Tests
{
    public class VerificheMotoUniformeTests
    {
        static readonly Assembly Asm = typeof(VerificheMotoUniforme.FormVerificheMotoUniforme).Assembly;

        [Fact]
        public void StartStaysBehindTheEnablementCheck()
        {
            Assert.False((bool)Asm.GetType("CDConfigMgd").GetMethod("isApplicazioneAbilitata").Invoke(null, null));
            VerificheMotoUniforme.Program.Start();
            Assert.Empty(Application.OpenForms.Cast());
        }

        [Fact]
        public void RectangleFullFlowFollowsGaucklerStrickler()
        {
            // B = 2 m, H = 1 m, Ks = 70, i = 0.001 (the ratio's factor 2 is a hidden constant, so
            // the area and perimeter are set as the calculator would hold them).
            object c = Activator.CreateInstance(Asm.GetType("RectangularChannel"), true);
            Action<string, double> set = (n, x) => c.GetType().GetProperty(n).SetValue(c, x);
            Func<string, double> get = n => (double)c.GetType().GetProperty(n).GetValue(c);
            set("FullArea", 2.0); set("FullPerimeter", 4.0); set("FullRadius", 0.5); set("Roughness", 70.0); set("BedSlope", 0.001);
            c.GetType().GetMethod("ComputeFullFlow").Invoke(c, null);
            double v = 70 * Math.Pow(0.5, 2.0 / 3) * Math.Sqrt(0.001);
            Assert.Equal(v, get("FullVelocity"), 9);
            Assert.Equal(2 * v, get("FullDischarge"), 9);
        }

        [Fact]
        public void MainFormBuildsItsTabsAndTree()
        {
            using (var f = new VerificheMotoUniforme.FormVerificheMotoUniforme())
            {
                var tabs = (TabControl)typeof(VerificheMotoUniforme.FormVerificheMotoUniforme).GetField("mainTabs", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                Assert.Equal(8, tabs.TabPages.Count);
            }
        }
    }

    static class FormsExt
    {
        public static System.Collections.Generic.IEnumerable<Form> Cast(this FormCollection c) { foreach (Form f in c) yield return f; }
    }
}
