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
        /// <summary>The turn (linear part of the matrices) a reference was transformed by.</summary>
        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Entity, double[,]> girate = new System.Runtime.CompilerServices.ConditionalWeakTable<Entity, double[,]>();

        /// <summary>A reference always has a scale (41): 1 on each axis when none was given.</summary>
        int IEntityIDMgd.GetDato(CADDatoArrayMgd dati)
        {
            int n = GetDato(dati);
            foreach (CADDato d in dati.Where(d => d.Tipo == 41 && d.Valore == null))
            {
                d.Set(new Point3DMgd(1, 1, 1));
                n++;
            }
            return n;
        }

        /// <summary>A reference keeps the whole transformation: its insertion point moves and its
        /// pieces will turn about it.</summary>
        int IEntityIDMgd.TransformBy(double[,] m)
        {
            double[,] r = girate.TryGetValue(Ent, out double[,] g) ? g : new double[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } }, n = new double[3, 3];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    n[i, j] = m[i, 0] * r[0, j] + m[i, 1] * r[1, j] + m[i, 2] * r[2, j];
            girate.Remove(Ent);
            girate.Add(Ent, n);
            return TransformBy(m);
        }

        int IBlockRefIDMgd.Explode() => ((IBlockRefIDMgd)this).Explode(null);

        /// <summary>Exploding copies the block's entities with their extended data, as the CAD program
        /// does, also when no array asks for them.</summary>
        int IBlockRefIDMgd.Explode(CADDatoArrayMgd entita)
        {
            List<Entity> pezzi = Pieces();
            if (girate.TryGetValue(Ent, out double[,] r) && Ent.Points.Count > 0)
            {
                Point3DMgd o = Ent.Points[0];
                foreach (Point3DMgd p in pezzi.SelectMany(x => x.Points))
                {
                    double x = p.x - o.x, y = p.y - o.y, z = p.z - o.z;
                    p.x = o.x + r[0, 0] * x + r[0, 1] * y + r[0, 2] * z;
                    p.y = o.y + r[1, 0] * x + r[1, 1] * y + r[1, 2] * z;
                    p.z = o.z + r[2, 0] * x + r[2, 1] * y + r[2, 2] * z;
                }
            }
            List<Entity> def = Host.Drawing.Blocks.TryGetValue(Ent.Block, out TableRecord rec) ? rec.Entities.Where(x => !x.Erased && x.Type != "ATTDEF").ToList() : new List<Entity>();
            for (int i = 0; i < pezzi.Count; i++)
            {
                if (i < def.Count)
                    foreach (var x in def[i].XData)
                        pezzi[i].XData[x.Key] = x.Value.Select(d => new CADDato(d.Tipo, d.Valore)).ToList();
                IEntityIDMgd id = Of(Host.Drawing.Add(pezzi[i]));
                entita?.Add(-1, id);
            }
            return 1;
        }
    }

    internal partial class EntityUtils
    {
        /// <summary>The file each block definition was read from.</summary>
        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<TableRecord, string> daFile = new System.Runtime.CompilerServices.ConditionalWeakTable<TableRecord, string>();

        /// <summary>Inserting a drawing file whose name a block of the drawing already has redefines
        /// that block with the file's entities, as the CAD program does.</summary>
        int IEntityUtilsMgd.DrawBlockRef(out IBlockRefIDMgd id, string blocco, CADDatoArrayMgd dati, CADDatoArrayMgd attributi)
        {
            string path = blocco.IndexOfAny(new[] { '\\', '/', '.' }) >= 0 ? Host.FindFile(blocco) : null;
            string nome = path == null ? null : System.IO.Path.GetFileNameWithoutExtension(blocco.Replace('\\', '/'));
            if (path != null && Host.Drawing.Blocks.TryGetValue(nome, out TableRecord def) && !(daFile.TryGetValue(def, out string f) && f == path))
                Host.Drawing.Blocks.Remove(nome);
            int r = DrawBlockRef(out id, blocco, dati, attributi);
            if (path != null && Host.Drawing.Blocks.TryGetValue(nome, out def) && !daFile.TryGetValue(def, out _))
                daFile.Add(def, path);
            return r;
        }

        /// <summary>The bridge's own bracket codes (eCADGroupCode.LISTA_ENTITA_OR 10500, and
        /// CdCADCostanti.OPENCURLY 1002 with "&lt;or"...) stand for the CAD program's -4.</summary>
        static CADDatoArrayMgd Brackets(CADDatoArrayMgd filtro)
        {
            bool b(CADDato d) => d.Tipo == (int)eCADGroupCode.LISTA_ENTITA_OR || d.Tipo == (int)IGeneralUtilsMgd.CdCADCostanti.OPENCURLY && d.Valore is string s && (s.StartsWith("<") || s.EndsWith(">"));
            if (filtro == null || !filtro.Any(b))
                return filtro;
            var f = new CADDatoArrayMgd();
            foreach (CADDato d in filtro)
                f.Add(new CADDatoArrayMgd.CADDato(b(d) ? -4 : d.Tipo, d.Valore));
            return f;
        }

        int IEntityUtilsMgd.SSGetEntity(CADDatoArrayMgd risultato, string modo, CADDatoArrayMgd punti, Point3DMgd punto2, CADDatoArrayMgd filtro) =>
            SSGetEntity(risultato, modo, punti, punto2, Brackets(filtro));

        int IEntityUtilsMgd.SSGetEntity(CADDatoArrayMgd risultato, string modo, CADDatoArrayMgd punti, Point3DMgd punto2, CADDatoArrayMgd filtro, int flags) =>
            SSGetEntity(risultato, modo, punti, punto2, Brackets(filtro), flags);
    }
}
