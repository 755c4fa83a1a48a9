// Stand-in for the CAD program's session: the open drawing, the command loop (host commands,
// support/commands.set, [CommandMethod] commands of the loaded add-ins), the queue that
// SendToExecute fills and the answers to prompts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.Runtime;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;

namespace CadHost
{
    public static class Host
    {
        /// <summary>The open drawing.</summary>
        public static Drawing Drawing { get; private set; } = new Drawing();
        /// <summary>True in the exe: prompts with no queued answer read the next line of standard input.</summary>
        public static bool Interactive;

        static readonly Queue<string> answers = new Queue<string>();
        static readonly Queue<string> commands = new Queue<string>();
        static readonly Dictionary<string, string> assemblies = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        static readonly List<Assembly> plugins = new List<Assembly>();
        static string repo;

        static Host()
        {
            string dir = Path.GetDirectoryName(typeof(Host).Assembly.Location);
            for (string d = dir; d != null && repo == null; d = Path.GetDirectoryName(d))
                if (File.Exists(Path.Combine(d, "Quatania.sln"))) repo = d;
            // Assemblies by name: beside the host first, then the build outputs of the repository.
            var dirs = new List<string> { dir };
            if (repo != null)
                dirs.AddRange(Directory.GetDirectories(repo).Concat(Directory.GetDirectories(Path.Combine(repo, "stubs")))
                    .Select(d => Path.Combine(d, "bin", "Debug")).Where(Directory.Exists));
            foreach (string d in dirs)
                foreach (string f in Directory.GetFiles(d, "*.dll").Concat(Directory.GetFiles(d, "*.exe")))
                    if (!assemblies.ContainsKey(Path.GetFileNameWithoutExtension(f)))
                        assemblies[Path.GetFileNameWithoutExtension(f)] = f;
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
                assemblies.TryGetValue(new AssemblyName(e.Name).Name, out string p) ? Assembly.LoadFrom(p) : null;
        }

        /// <summary>Opens a drawing file (a new empty drawing when it does not exist).</summary>
        public static Drawing Open(string path)
        {
            Drawing = Drawing.Load(path);
            commands.Clear();
            answers.Clear();
            return Drawing;
        }

        /// <summary>Writes the drawing (to its own file when <paramref name="path"/> is null).</summary>
        public static void Save(string path = null) => Drawing.Save(path);

        /// <summary>Answers for the next prompts, in order.</summary>
        public static void Answer(params string[] lines) { foreach (string l in lines) answers.Enqueue(l); }

        /// <summary>Queues command text as SendToExecute does: lines end with a newline, ESC cancels nothing here.</summary>
        public static void Queue(string text)
        {
            foreach (string l in text.Replace("\x1b", "").Split('\n').Select(x => x.Trim()).Where(x => x.Length > 0))
                commands.Enqueue(l);
        }

        /// <summary>The answer to a prompt: the next queued answer, else (in the exe) the next input line; null cancels.</summary>
        public static string Ask(string prompt)
        {
            Console.Write(prompt);
            string a = answers.Count > 0 ? answers.Dequeue() : Interactive ? ReadLine() : null;
            Console.WriteLine(a);
            return a;
        }

        static System.Collections.Concurrent.BlockingCollection<string> input;

        /// <summary>The next line of standard input (null at its end). While it waits, the open windows handle their
        /// messages; at the command line a command that they queue ends the wait with an empty line, so it runs at once.</summary>
        public static string ReadLine(bool commandLine = false)
        {
            if (input == null)
            {
                input = new System.Collections.Concurrent.BlockingCollection<string>();
                new System.Threading.Thread(() => { string l; while ((l = Console.ReadLine()) != null) input.Add(l); input.CompleteAdding(); }) { IsBackground = true }.Start();
            }
            string line;
            while (!input.TryTake(out line, System.Windows.Forms.Application.OpenForms.Count > 0 ? 20 : -1))
            {
                if (input.IsCompleted) return null;
                System.Windows.Forms.Application.DoEvents();
                if (commandLine && commands.Count > 0) return "";
            }
            return line;
        }

        public static Point3DMgd ParsePoint(string s)
        {
            double[] v = (s ?? "").Split(',').Select(x => double.TryParse(x.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : double.NaN).ToArray();
            return v.Length >= 2 && v.Length <= 3 && !v.Any(double.IsNaN) ? new Point3DMgd(v[0], v[1], v.Length > 2 ? v[2] : 0) : null;
        }

        /// <summary>A file named by the code (drawing paths with backslashes, relative to the support folder).</summary>
        public static string FindFile(string path)
        {
            string p = path.Replace('\\', Path.DirectorySeparatorChar);
            if (File.Exists(p)) return p;
            p = Path.Combine(IDizionarioFactoryMgd.CDPath(), p);
            return File.Exists(p) ? p : null;
        }

        /// <summary>Loads the add-ins (each numbered part's own assembly) and starts 001's application.</summary>
        public static void LoadPlugins()
        {
            if (repo == null || plugins.Count > 0) return;
            foreach (string proj in Directory.GetDirectories(repo, "0*").SelectMany(d => Directory.GetFiles(d, "*.csproj")))
                if (assemblies.TryGetValue(Path.GetFileNameWithoutExtension(proj), out string p))
                    try { plugins.Add(Assembly.LoadFrom(p)); } catch (System.Exception e) { Console.WriteLine(e.Message); }
            Type app = plugins.Select(a => a.GetType("Quatania.CdinizMgd.CdinizMgd")).FirstOrDefault(t => t != null);
            if (app != null && typeof(IExtensionApplication).IsAssignableFrom(app))
                try { ((IExtensionApplication)Activator.CreateInstance(app)).Initialize(); } catch (System.Exception e) { Console.WriteLine(e.Message); }
        }

        /// <summary>Runs a command line, then whatever it queued. False after QUIT.</summary>
        public static bool Run(string line)
        {
            Queue(line);
            while (commands.Count > 0)
            {
                string[] w = commands.Dequeue().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                string name = w[0].TrimStart('_').ToUpperInvariant();
                // The words after the command name answer its prompts (SELECT's: the handles picked).
                if (name != "SELECT") Answer(w.Skip(1).ToArray());
                if (name == "QUIT" || name == "EXIT") return false;
                if (name == "SAVE") { Save(answers.Count > 0 ? answers.Dequeue() : null); continue; }
                try
                {
                    // SELECT h1 h2...: the user's selection before a command (the implied, pick-first set).
                    if (name == "SELECT") Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.SelectImplied(w.Skip(1));
                    int prima = Drawing.NextHandle;
                    if (name != "SELECT" && !Execute(name)) continue;
                    // As the product's host: the palettes hear of each command run, with the entity it made (the
                    // stand-in knows no other), and of each selection, with the entity picked.
                    Notify(name == "SELECT" ? PickFirst.Entities.FirstOrDefault() : Drawing.NextHandle != prima ? Drawing.Find((Drawing.NextHandle - 1).ToString("X")) : null, name);
                }
                catch (TargetInvocationException e) { Console.WriteLine(e.InnerException); }
                catch (System.Exception e) { Console.WriteLine(e); }
            }
            return true;
        }

        /// <summary>The palettes' callbacks (002's Update, 010's UpdateRoad) in the add-ins loaded, event 0.</summary>
        static void Notify(Entity e, string cmd)
        {
            object[] args = { Quatania.CADFactoryMgd.EntityID.Of(e), 0, cmd };
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                foreach (var (t, m) in new[] { ("Quatania.PaletteHyd.CDPaletteCommand", "Update"), ("Quatania.PaletteCivil.CDPaletteCommand", "UpdateRoad") })
                    a.GetType(t)?.GetMethod(m)?.Invoke(null, args);
        }

        static bool Execute(string name)
        {
            // support/commands.set: name|assembly|type|static method|activation argument
            string set = Path.Combine(IDizionarioFactoryMgd.CDPath(), "commands.set");
            string[] entry = File.Exists(set) ? File.ReadAllLines(set).Where(l => !l.StartsWith("#")).Select(l => l.Split('|'))
                .FirstOrDefault(c => c.Length >= 4 && c[0].Trim().Equals(name, StringComparison.OrdinalIgnoreCase)) : null;
            MethodInfo m;
            object[] args = null;
            if (entry != null)
            {
                if (!assemblies.TryGetValue(entry[1].Trim(), out string p)) { Console.WriteLine("Command \"" + name + "\": " + entry[1] + " not built."); return false; }
                m = Assembly.LoadFrom(p).GetType(entry[2].Trim(), true).GetMethod(entry[3].Trim(), BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
                if (m.GetParameters().Length == 1)
                    args = new[] { Convert.ChangeType(entry.Length > 4 ? entry[4].Trim() : "0", m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
            }
            else
            {
                LoadPlugins();
                m = plugins.SelectMany(Types).SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance))
                    .FirstOrDefault(x => x.GetCustomAttributes<CommandMethodAttribute>().Any(a => a.GlobalName.Equals(name, StringComparison.OrdinalIgnoreCase)));
                if (m == null) { Console.WriteLine("Unknown command \"" + name + "\"."); return false; }
            }
            m.Invoke(m.IsStatic ? null : Activator.CreateInstance(m.DeclaringType), args);
            return true;
        }

        static IEnumerable<Type> Types(Assembly a)
        {
            try { return a.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }
    }
}
