// Stand-in for the CAD program's symbol tables (layers, blocks) and 3D modelling of the product's
// CAD bridge, over the host's in-memory drawing. Solids, meshes and surfaces are plain records
// holding the vertices they were built from.
using System.Collections.Generic;
using System.Linq;
using CadHost;
using Quatania.CADInterfaceMgd;
using Quatania.GenericDatoMgd;

namespace Quatania.CADFactoryMgd
{
    internal partial class TableUtils : ITableUtilsMgd
    {
        static Drawing Dwg => Host.Drawing;

        public int AddLayer(out ILayerIDMgd id, string nome, CADDatoArrayMgd dati = null, CADDatoArrayMgd dati2 = null)
        {
            var l = new TableRecordID(Dwg.Layer(nome));
            if (dati != null) l.SetDato(dati);
            if (dati2 != null) l.SetDato(dati2);
            id = l;
            return 1;
        }

        public int FindLayerByName(out ILayerIDMgd id, string nome, CADDatoArrayMgd dati = null)
        {
            id = nome != null && Dwg.Layers.TryGetValue(nome, out TableRecord r) && !r.Erased ? new TableRecordID(r) : null;
            if (id != null && dati != null) id.GetDato(dati);
            return id == null ? 0 : 1;
        }

        public int FindLayerNamesByNamePrefix(string prefisso, CADDatoArrayMgd nomi, CADDatoArrayMgd dati = null) =>
            FindTableRecordsByNamePrefix(nomi, TableConst.LAYER, prefisso, dati);

        public int FindTableRecordsByNamePrefix(CADDatoArrayMgd nomi, int tabella, string prefisso, CADDatoArrayMgd dati)
        {
            var tab = tabella == TableConst.BLOCK ? Dwg.Blocks : Dwg.Layers;
            int n = 0;
            foreach (TableRecord r in tab.Values.Where(r => !r.Erased && r.Name.StartsWith(prefisso ?? "", System.StringComparison.OrdinalIgnoreCase)))
            {
                nomi.Add(2, r.Name);
                n++;
            }
            return n;
        }

        public int AddTableRecord(out ITableRecordIDMgd id, int tabella, string nome, CADDatoArrayMgd dati)
        {
            id = null;
            if (tabella == TableConst.LAYER)
            {
                int r = AddLayer(out ILayerIDMgd l, nome, dati);
                id = l;
                return r;
            }
            if (tabella != TableConst.BLOCK) return 0;
            if (nome == "*X")
                for (int i = 1; ; i++)
                    if (!Dwg.Blocks.ContainsKey(nome = "*X" + i)) break;
            if (!Dwg.Blocks.TryGetValue(nome, out TableRecord b) || b.Erased)
                Dwg.Blocks[nome] = b = new TableRecord { Name = nome };
            var t = new TableRecordID(b);
            if (dati != null) t.SetDato(dati);
            id = t;
            return 1;
        }

        public int EraseTableRecord(ITableRecordIDMgd id)
        {
            if (!(id is TableRecordID t) || t.Record.Name == "0") return 0;
            t.Record.Erased = true;
            return 1;
        }
    }

    internal partial class ModelingUtils : IModelingUtilsMgd
    {
        static int Record(out IEntityIDMgd id, string tipo, IEnumerable<Point3DMgd> punti, string layer)
        {
            var e = new Entity { Type = tipo, Layer = layer ?? (string)Host.Drawing.Vars["CLAYER"] };
            e.Points.AddRange(punti.Select(p => new Point3DMgd(p.x, p.y, p.z)));
            id = e.Points.Count == 0 ? null : EntityID.Of(Host.Drawing.Add(e));
            return id == null ? 0 : 1;
        }

        /// <summary>The points of the entities (or of the points) listed in an array.</summary>
        static IEnumerable<Point3DMgd> Punti(CADDatoArrayMgd arr) =>
            arr == null ? Enumerable.Empty<Point3DMgd>() : arr.SelectMany(d =>
                d.GetEntityID() is EntityID e ? e.Ent.Points
                : d.GetPunto() != null ? new[] { d.GetPunto() }
                : d.GetArray() != null ? Punti(d.GetArray()) : Enumerable.Empty<Point3DMgd>());

        public int CreateMeshFromFaces(out IEntityIDMgd id, CADDatoArrayMgd facce, string layer, bool solido) =>
            Record(out id, solido ? "3DSOLID" : "MESH", Punti(facce), layer);
        public int CreateSolid3dFromFaces(out IEntityIDMgd id, CADDatoArrayMgd facce, string layer, bool chiuso) =>
            Record(out id, "3DSOLID", Punti(facce), layer);
        public int CreateSurfaceFromFaces(out IEntityIDMgd id, CADDatoArrayMgd facce, string layer, double spessore) =>
            Record(out id, spessore != 0 ? "3DSOLID" : "SURFACE", Punti(facce), layer);
        public int CreateLoftedSolid3d(out IEntityIDMgd id, CADDatoArrayMgd sezioni, IPolylineIDMgd percorso, CADDatoArrayMgd dati, string layer) =>
            Record(out id, "3DSOLID", Punti(sezioni), layer);
        public int CreateSolid3dFromSectionAndPath(out IEntityIDMgd id, CADDatoArrayMgd sezione, IPolylineIDMgd percorso, CADDatoArrayMgd dati, string layer) =>
            Record(out id, "3DSOLID", Punti(sezione).Concat(Punti(dati)), layer);

        /// <summary>Both records must exist; the result stays in the first.</summary>
        public int ManageInterference(IEntityIDMgd id1, IEntityIDMgd id2, int operazione) =>
            id1 != null && id2 != null && id1.IsValid() && id2.IsValid() ? 1 : 0;

        public int SurfaceToMesh(IEntityIDMgd superficie, ref IEntityIDMgd mesh, double passo) =>
            superficie is EntityID s ? Record(out mesh, "MESH", s.Ent.Points, s.Ent.Layer) : 0;

        public int GetMaterialData(IEntityIDMgd id, CADDatoArrayMgd dati)
        {
            if (!(id is EntityID e) || !e.Ent.Props.TryGetValue(347, out object m)) return 0;
            dati.Add(347, m as string);
            return 1;
        }

        /// <summary>The record's points taken four by four as faces (two triangles each): the sum of
        /// their areas, and the volume they enclose.</summary>
        public int GetQuantities(IEntityIDMgd id, ref double area, ref double volume)
        {
            if (!(id is EntityID e)) return 0;
            List<Point3DMgd> p = e.Ent.Points;
            area = volume = 0;
            for (int i = 0; i + 3 < p.Count; i += 4)
                foreach (var t in new[] { new[] { p[i], p[i + 1], p[i + 2] }, new[] { p[i], p[i + 2], p[i + 3] } })
                {
                    double ux = t[1].x - t[0].x, uy = t[1].y - t[0].y, uz = t[1].z - t[0].z, vx = t[2].x - t[0].x, vy = t[2].y - t[0].y, vz = t[2].z - t[0].z;
                    double cx = uy * vz - uz * vy, cy = uz * vx - ux * vz, cz = ux * vy - uy * vx;
                    area += System.Math.Sqrt(cx * cx + cy * cy + cz * cz) / 2;
                    volume += (t[0].x * (t[1].y * t[2].z - t[1].z * t[2].y) - t[0].y * (t[1].x * t[2].z - t[1].z * t[2].x) + t[0].z * (t[1].x * t[2].y - t[1].y * t[2].x)) / 6;
                }
            volume = System.Math.Abs(volume);
            return 1;
        }
    }
}
