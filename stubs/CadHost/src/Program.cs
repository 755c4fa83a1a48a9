// Stand-in for the CAD program: opens a drawing, loads the product's add-ins and runs the
// commands typed on standard input, one a line.
using System;

namespace CadHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0)
                    continue;
                if (line.Equals("QUIT", StringComparison.OrdinalIgnoreCase))
                    break;
                Console.WriteLine("Unknown command \"" + line + "\".");
            }
            return 0;
        }
    }
}
