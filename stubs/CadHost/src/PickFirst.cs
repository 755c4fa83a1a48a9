// Stand-in for the CAD program: the current (pick-first) selection the road palette sets, over
// the host's drawing.
using System.Collections.Generic;
using CadHost;

namespace CadHost
{
    /// <summary>The entities selected last by the code (the CAD program's pick-first set).</summary>
    public static class PickFirst
    {
        public static readonly List<Entity> Entities = new List<Entity>();
    }
}

namespace Quatania.CADFactoryMgd
{
    internal partial class EntityID
    {
        public int Select()
        {
            PickFirst.Entities.Clear();
            PickFirst.Entities.Add(Ent);
            return 1;
        }
    }
}
