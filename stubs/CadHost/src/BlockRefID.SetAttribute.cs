// Stand-in for the CAD program: an attribute's text of a block reference, over the host's drawing.
using System;
using System.Collections.Generic;

namespace Quatania.CADFactoryMgd
{
    internal partial class BlockRefID
    {
        public int SetAttribute(string tag, string valore)
        {
            int i = Ent.Attribs.FindIndex(a => a.Key.Equals(tag, StringComparison.OrdinalIgnoreCase));
            if (i < 0) return 0;
            Ent.Attribs[i] = new KeyValuePair<string, string>(Ent.Attribs[i].Key, valore ?? "");
            return 1;
        }
    }
}
