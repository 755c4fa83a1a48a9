// Stand-in for the CAD program: selection filters with -4 grouping operators ("<or" ... "or>",
// "<and", "<not", "<xor"), as 020's scan of the drawing writes them, over the host's drawing.
using System.Collections.Generic;
using System.Linq;
using CadHost;
using Quatania.CADInterfaceMgd;

namespace Quatania.CADFactoryMgd
{
    internal partial class EntityUtils
    {
        /// <summary>The items from i up to the group's closing operator, joined by op; a missing integer code (60-99) counts as 0.</summary>
        static bool Gruppo(Entity e, List<CADDatoArrayMgd.CADDato> f, ref int i, string op)
        {
            var r = new List<bool>();
            while (i < f.Count)
            {
                CADDatoArrayMgd.CADDato d = f[i++];
                if (d.Tipo == -4 && d.GetStringa().StartsWith("<"))
                    r.Add(Gruppo(e, f, ref i, d.GetStringa().Substring(1).ToLowerInvariant()));
                else if (d.Tipo == -4)
                    break;
                else if (d.Valore != null)
                    r.Add(d.Tipo >= 60 && d.Tipo < 100 && !e.Props.ContainsKey(d.Tipo) ? d.GetIntero() == 0 : Matches(e, new CADDatoArrayMgd { d }));
            }
            switch (op)
            {
                case "or": return r.Any(x => x);
                case "xor": return r.Count(x => x) == 1;
                case "not": return !r.All(x => x);
                default: return r.All(x => x);
            }
        }
    }
}
