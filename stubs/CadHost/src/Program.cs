// Stand-in for the CAD program: opens a drawing, loads the product's add-ins and runs the
// commands typed on standard input, one a line, its windows live while it waits.
namespace CadHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Host.Open(args.Length > 0 ? args[0] : "drawing.xml");
            Host.Interactive = true;
            Host.LoadPlugins();
            string line;
            while ((line = Host.ReadLine(true)) != null)
                if (!Host.Run(line))
                    break;
            return 0;
        }
    }
}
