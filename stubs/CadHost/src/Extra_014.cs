// Stand-in for the CAD program: what 014 asks of the bridge in the CAD program's own way, over the
// host's drawing. Explicit implementations, so the bridge's calls take these forms.
using System.Collections.Generic;
using System.Linq;
using CadHost;
using Quatania.CADInterfaceMgd;
using Quatania.GenericDatoMgd;

namespace Quatania.CADFactoryMgd
{
    internal partial class PolylineID
    {
        /// <summary>Items asking for a group code (no value yet) each get the vertices as an array;
        /// otherwise the vertices are appended as point items.</summary>
        int IPolylineIDMgd.GetVertexes(CADDatoArrayMgd vertici)
        {
            if (vertici.GetCount() == 0 || vertici.Any(d => d.Valore != null))
                return GetVertexes(vertici);
            foreach (CADDato d in vertici)
            {
                var a = new CADDatoArrayMgd();
                foreach (Point3DMgd p in Ent.Points) a.Add(10, new Point3DMgd(p.x, p.y, p.z));
                d.Set(a);
            }
            return Ent.Points.Count > 0 ? 1 : 0;
        }
    }

    internal partial class BlockRefID
    {
        int IBlockRefIDMgd.Explode() => ((IBlockRefIDMgd)this).Explode(null);

        /// <summary>Exploding copies the block's entities with their extended data, as the CAD program does.</summary>
        int IBlockRefIDMgd.Explode(CADDatoArrayMgd entita)
        {
            List<Entity> pezzi = Pieces();
            List<Entity> def = Host.Drawing.Blocks.TryGetValue(Ent.Block, out TableRecord r) ? r.Entities.Where(x => !x.Erased && x.Type != "ATTDEF").ToList() : new List<Entity>();
            for (int i = 0; i < pezzi.Count; i++)
            {
                if (i < def.Count)
                    foreach (var x in def[i].XData)
                        pezzi[i].XData[x.Key] = x.Value.Select(d => new CADDato(d.Tipo, d.Valore)).ToList();
                entita?.Add(-1, Of(Host.Drawing.Add(pezzi[i])));
            }
            return 1;
        }
    }

    internal partial class EntityUtils
    {
        /// <summary>The bridge's own bracket code (eCADGroupCode.LISTA_ENTITA_OR, 10500) stands for the CAD program's -4.</summary>
        int IEntityUtilsMgd.SSGetEntity(CADDatoArrayMgd risultato, string modo, CADDatoArrayMgd punti, Point3DMgd punto2, CADDatoArrayMgd filtro, int flags)
        {
            CADDatoArrayMgd f = filtro;
            if (filtro != null && filtro.Any(d => d.Tipo == (int)eCADGroupCode.LISTA_ENTITA_OR))
            {
                f = new CADDatoArrayMgd();
                foreach (CADDato d in filtro)
                    f.Add(new CADDatoArrayMgd.CADDato(d.Tipo == (int)eCADGroupCode.LISTA_ENTITA_OR ? -4 : d.Tipo, d.Valore));
            }
            return SSGetEntity(risultato, modo, punti, punto2, f, flags);
        }
    }
}
