// Stand-in for the CAD program: the bridge members the BIM libraries (019, 009, 017) call, over a
// plain in-memory drawing (entities with layer and XData, layers).
using System.Collections.Generic;
using System.Linq;
using Quatania.CADInterfaceMgd;
using Quatania.GenericDatoMgd;

namespace Quatania.CADFactoryMgd
{
    public static partial class CADFactory
    {
        private static readonly Drawing013 drawing013 = new Drawing013();

        public static IEntityUtilsMgd GetEntityUtils() => drawing013;
        public static ITableUtilsMgd GetTableUtils() => drawing013;
    }

    internal partial class GeneralUtils
    {
        public void LockCurDoc(bool lockDoc) { }
    }

    internal class Drawing013 : IEntityUtilsMgd, ITableUtilsMgd
    {
        internal class Entity : IEntityIDMgd
        {
            public string Kind, Layer;
            public Dictionary<string, List<CADDatoArrayMgd.CADDato>> XData = new Dictionary<string, List<CADDatoArrayMgd.CADDato>>();

            public int GetXData(string regApp, CADDatoArrayMgd data)
            {
                if (!XData.TryGetValue(regApp, out var l))
                    return 0;
                l.ForEach(d => data.Add(d.Codice, d.Valore));
                return 1;
            }

            public int SetXData(CADDatoArrayMgd data)
            {
                XData[data[0].GetStringa()] = data.ToList();
                return 1;
            }
        }

        internal class Layer : ILayerIDMgd
        {
            public CADDatoArrayMgd Props;
            public int SetDato(CADDatoArrayMgd props) { Props = props; return 1; }
        }

        internal readonly List<Entity> Entities = new List<Entity>();
        internal readonly Dictionary<string, Layer> Layers = new Dictionary<string, Layer>();

        public int SSGetEntity(CADDatoArrayMgd ids, string mode, Point3DMgd p1, Point3DMgd p2, CADDatoArrayMgd filter, int max)
        {
            foreach (Entity e in Entities.Where(e => filter.All(f => f.Codice == 1001 ? e.XData.ContainsKey(f.GetStringa())
                : f.Codice == 5020 ? e.Kind == f.GetStringa() : f.Codice != 8 || e.Layer == f.GetStringa())).Take(max))
                ids.Add(-1, e);
            return ids.GetCount();
        }

        public int DrawEntity(out IEntityIDMgd id, EntFactory kind, CADDatoArrayMgd data)
        {
            var e = new Entity { Kind = kind == EntFactory.LineEnum ? "LINE" : kind.ToString(), Layer = data.FirstOrDefault(d => d.Codice == 8)?.GetStringa() ?? "0" };
            Entities.Add(e);
            id = e;
            return 1;
        }

        public int EraseEntity(IEntityIDMgd id) => Entities.Remove(id as Entity) ? 1 : 0;

        public int AddLayer(out ILayerIDMgd id, string name, CADDatoArrayMgd props, string lineType)
        {
            if (!Layers.TryGetValue(name, out Layer l))
                Layers[name] = l = new Layer();
            id = l;
            return 1;
        }

        public int FindLayerNamesByNamePrefix(string prefix, CADDatoArrayMgd names, IDatabaseMgd db)
        {
            foreach (string n in Layers.Keys.Where(n => n.StartsWith(prefix)))
                names.Add(8, n);
            return names.GetCount();
        }
    }
}
