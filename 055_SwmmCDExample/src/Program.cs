using System;
using System.IO;
using SwmmEngine;

namespace SwmmCDExample
{
    /// <summary>
    /// The sewer module's part with the engine's CD entries, and no more: it creates the manager,
    /// loads a model with StartFromCD, writes the model to a new .inp with CDUpdateINPFields and runs
    /// it with CDRunSwmm. Usage: SwmmCDExample model.inp new.inp
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.WriteLine("SwmmCDExample model.inp new.inp");
                return 1;
            }
            string inp = Path.GetFullPath(args[0]), updated = Path.GetFullPath(args[1]);

            var manager = new SwmmManager("5.2", 1.0);
            // StartFromCD reads the model when the run's .rpt and .out stand beside it.
            Console.WriteLine("StartFromCD: " + manager.StartFromCD(inp));
            Console.WriteLine("nodes " + manager.Nodes.Count + ", links " + manager.Links.Count + ", subcatchments " + manager.Subcs.Count
                + ", raingages " + manager.Raingages.Count + ", curves " + manager.Curves.Count + ", time series " + manager.Timeseries.Count
                + ", transects " + manager.Transects.Count + ", profiles " + manager.Profiles.Count);

            manager.CDUpdateINPFields(updated, inp);
            Console.WriteLine("CDUpdateINPFields: " + updated);
            Console.WriteLine("CDRunSwmm: " + manager.CDRunSwmm(updated, 24));
            return 0;
        }
    }
}
