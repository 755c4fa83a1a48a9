// Stand-in for the CAD program's WBLOCK: a block definition written as a drawing file, in the
// host's own drawing format.
using System.IO;
using System.Linq;
using CadHost;

namespace Quatania.CADFactoryMgd
{
    internal partial class TableRecordID
    {
        public int WBlock(string fileName)
        {
            string path = fileName.Replace('\\', Path.DirectorySeparatorChar);
            if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(path)))) return 0;
            var d = new Drawing();
            foreach (Entity e in Record.Entities.Where(x => !x.Erased))
                d.Add(new Entity
                {
                    Type = e.Type, Layer = e.Layer, Block = e.Block, Props = new System.Collections.Generic.SortedDictionary<int, object>(e.Props),
                    Points = e.Points.Select(p => new Quatania.GenericDatoMgd.Point3DMgd(p.x, p.y, p.z)).ToList(), Attribs = e.Attribs.ToList(),
                    XData = e.XData.ToDictionary(x => x.Key, x => x.Value.ToList()),
                });
            d.Save(path);
            return 1;
        }
    }
}
