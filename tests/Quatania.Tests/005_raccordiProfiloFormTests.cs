using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CadHost;
using Xunit;

namespace Quatania.Tests
{
    /// <summary>The road drawing of 005, 013 and 020 (tests/data/005/strada.xml) and the dialog driver their tests share.</summary>
    internal static class Strada
    {
        public static Drawing Apri([System.Runtime.CompilerServices.CallerFilePath] string here = "")
        {
            string file = Path.Combine(Path.GetTempPath(), "strada005.xml");
            File.Copy(Path.Combine(Path.GetDirectoryName(here), "..", "data", "005", "strada.xml"), file, true);
            return Host.Open(file);
        }

        public static T F<T>(object o, string nome) => (T)o.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

        public static object Call(object o, string metodo, params object[] args) =>
            o.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);

        /// <summary>Runs act; each form of a type in passi gets its step (in order); message boxes are noted and answered Yes/OK.</summary>
        public static List<string> Dialoghi(Action act, params (Type tipo, Action<Form> passo)[] passi)
        {
            var testi = new List<string>();
            var coda = passi.ToList();
            var fatti = new HashSet<Form>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.GetType().Name == "MessageBoxForm" && fatti.Add(f))
                        {
                            testi.Add(F<string>(f, "msgbox_text"));
                            Button si = f.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes);
                            f.BeginInvoke((Action)(() => { if (si != null) si.PerformClick(); else f.Close(); }));
                        }
                        else if (f.Visible && !fatti.Contains(f) && coda.FindIndex(p => p.tipo == f.GetType()) is int i && i >= 0)
                        {
                            fatti.Add(f);
                            var passo = coda[i].passo;
                            coda.RemoveAt(i);
                            f.BeginInvoke((Action)(() => passo(f)));
                        }
                };
                timer.Start();
                act();
            }
            Assert.Empty(coda);
            return testi;
        }
    }
}
