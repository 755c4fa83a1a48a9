// Stand-in for the CAD program: the kinds of 3D object the BIM code (007, 014) counts as a
// 3D body (10042) and a mesh (10044), for the entities BODY and SUBDMESH of the host's drawing.
using CadHost;

namespace Quatania.CADFactoryMgd
{
    internal partial class EntityID
    {
        static EntityID()
        {
            Drawing.Kinds["BODY"] = 10042;
            Drawing.Kinds["SUBDMESH"] = 10044;
        }
    }
}
