// Stand-in for the CAD program's side of the product's CAD bridge: CADFactory hands out the
// implementations of Quatania.CADInterfaceMgd, which work on the host's in-memory drawing
// (CadHost.Host.Drawing).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using CadHost;
using Quatania.CADInterfaceMgd;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;

namespace Quatania.CADFactoryMgd
{
    public static partial class CADFactory
    {
        private static readonly GeneralUtils generalUtils = new GeneralUtils();
        private static readonly EntityUtils entityUtils = new EntityUtils();
        private static readonly TableUtils tableUtils = new TableUtils();
        private static readonly ModelingUtils modelingUtils = new ModelingUtils();

        public static IGeneralUtilsMgd GetGeneralUtils() => generalUtils;
        public static IEntityUtilsMgd GetEntityUtils() => entityUtils;
        public static ITableUtilsMgd GetTableUtils() => tableUtils;
        public static IModelingUtilsMgd GetModelingUtils() => modelingUtils;
    }

    internal partial class GeneralUtils : IGeneralUtilsMgd
    {
        static Drawing Dwg => Host.Drawing;

        public string GetCDPath() => IDizionarioFactoryMgd.CDPath();

        // The licence gate: nothing accepts the licence here.
        public bool IsCDInizializzato() => false;

        public int SendToExecute(string command) { Host.Queue(command); return 1; }
        public int PostCommand(string command) => SendToExecute(command + "\n");

        public int GetSym(string name, CADDatoArrayMgd dati)
        {
            if (!Dwg.Symbols.TryGetValue(name, out List<CADDato> l)) return 0;
            foreach (CADDato d in l) dati.Add(new CADDatoArrayMgd.CADDato(d.Tipo, d.Valore));
            return 1;
        }

        public int PutSym(string name, CADDatoArrayMgd dati)
        {
            Dwg.Symbols[name] = dati.Select(d => new CADDato(d.Tipo, d.Valore)).ToList<CADDato>();
            return 1;
        }

        public int GetVar(string name, CADDatoArrayMgd dati)
        {
            if (!Dwg.Vars.TryGetValue(name, out object v)) return 0;
            dati.Add(new CADDatoArrayMgd.CADDato(0, v));
            return 1;
        }

        public int GetCurDb(out IDatabaseMgd db) { db = new Database(); return CADMgdReturnValue.RetSuccess; }
        public string GetCurDocFullFileName() => Dwg.FileName;
        public int LockCurDoc(bool lockDoc) => 1;
        public int UpdateDisplay() => 1;
        public int Prompt(string message) { Console.Write(message); return 1; }

        public int GetPoint(Point3DMgd basePoint, string prompt, out Point3DMgd point)
        {
            point = Host.ParsePoint(Host.Ask(prompt));
            return point == null ? 0 : 1;
        }

        public int GetString(int allowSpaces, string prompt, out string value)
        {
            value = Host.Ask(prompt);
            return value == null ? 0 : 1;
        }

        public int GetReal(string prompt, ref double value)
        {
            if (!double.TryParse(Host.Ask(prompt), NumberStyles.Float, CultureInfo.InvariantCulture, out double v)) return 0;
            value = v;
            return 1;
        }

        /// <summary>The active object: the entity whose handle the drawing variable CDOGGETTOATTIVO holds.</summary>
        public IEntityIDMgd GetOggettoAttivo() =>
            Dwg.Vars.TryGetValue("CDOGGETTOATTIVO", out object h) ? EntityID.Of(Dwg.Find(h as string)) : null;

        public int GrDraw(CADDatoArrayMgd vertici, int color, int highlight) => 1;
    }

    internal partial class Database : IDatabaseMgd
    {
        public int GetEntityID(out IEntityIDMgd id, string handle) { id = EntityID.Of(Host.Drawing.Find(handle)); return id == null ? 0 : 1; }
        public int GetEntityID(out IPolylineIDMgd id, string handle) { id = EntityID.Of(Host.Drawing.Find(handle)) as IPolylineIDMgd; return id == null ? 0 : 1; }
        public int GetEntityID(ref IBlockRefIDMgd id, string handle) { id = EntityID.Of(Host.Drawing.Find(handle)) as IBlockRefIDMgd; return id == null ? 0 : 1; }

        public int GetFileName(ref string fileName)
        {
            fileName = Host.Drawing.FileName;
            return fileName == null ? -1 : 0;
        }

        public int GetLuprec(ref int luprec)
        {
            luprec = Host.Drawing.Vars.TryGetValue("LUPREC", out object v) ? Convert.ToInt32(v) : 4;
            return 1;
        }
    }

    internal partial class EntityUtils : IEntityUtilsMgd
    {
        static Drawing Dwg => Host.Drawing;

        public int SSGetEntity(CADDatoArrayMgd risultato, string modo, CADDatoArrayMgd punti, Point3DMgd punto2, CADDatoArrayMgd filtro) =>
            Select(risultato, modo, punti, punto2, filtro, Dwg.Entities);
        public int SSGetEntity(CADDatoArrayMgd risultato, string modo, CADDatoArrayMgd punti, Point3DMgd punto2, CADDatoArrayMgd filtro, int flags) =>
            Select(risultato, modo, punti, punto2, filtro, Dwg.Entities);
        public int SSGetEntity(CADDatoArrayMgd risultato, string modo, CADDatoArrayMgd punti, Point3DMgd punto2, CADDatoArrayMgd filtro, IBlockIDMgd blocco) =>
            Select(risultato, modo, punti, punto2, filtro, (blocco as TableRecordID)?.Record.Entities ?? Dwg.Entities);

        static int Select(CADDatoArrayMgd risultato, string modo, CADDatoArrayMgd punti, Point3DMgd p2, CADDatoArrayMgd filtro, List<Entity> fonte)
        {
            string m = (modo ?? "").TrimStart('_').ToUpperInvariant();
            IEnumerable<Entity> scelte = fonte.Where(e => !e.Erased);
            Point3DMgd p1 = punti != null && punti.GetCount() > 0 ? punti[0].GetPunto() : null;
            if ((m == "W" || m == "C") && p1 != null && p2 != null)
            {
                Func<Point3DMgd, bool> dentro = p => p.x >= Math.Min(p1.x, p2.x) && p.x <= Math.Max(p1.x, p2.x) && p.y >= Math.Min(p1.y, p2.y) && p.y <= Math.Max(p1.y, p2.y);
                scelte = scelte.Where(e => e.Points.Count > 0 && (m == "W" ? e.Points.All(dentro) : e.Points.Any(dentro)));
            }
            else if (m != "X")
            {
                // The user's pick: the handles typed on the answer line.
                string risposta = Host.Ask("\nSelezionare oggetti: ");
                var handles = (risposta ?? "").Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                scelte = handles.Select(h => fonte.FirstOrDefault(e => !e.Erased && e.Handle.Equals(h, StringComparison.OrdinalIgnoreCase))).Where(e => e != null);
            }
            int n = 0;
            foreach (Entity e in scelte.Where(e => Matches(e, filtro)).ToList())
            {
                risultato.Add(-1, EntityID.Of(e));
                n++;
            }
            return n > 0 ? CADMgdReturnValue.RetSuccess : CADMgdReturnValue.RetError;
        }

        /// <summary>(group code, value) filter: values of one code are alternatives, codes all apply;
        /// 0 (or 5020) type, 8 layer, 2 block name, 1001 application of the extended data, others the entity's value.</summary>
        internal static bool Matches(Entity e, CADDatoArrayMgd filtro)
        {
            if (filtro == null) return true;
            foreach (var g in filtro.Where(d => d.Valore != null && d.Tipo != -4 && !(d.Valore is CADDatoArrayMgd)).GroupBy(d => d.Tipo))
            {
                bool ok = g.Any(d =>
                {
                    string v = d.GetStringa();
                    switch (d.Tipo)
                    {
                        case 0:
                        case 5020: return Wild(e.Type, v) || (v.Equals("POLYLINE", StringComparison.OrdinalIgnoreCase) && e.Type == "LWPOLYLINE");
                        case 8: return Wild(e.Layer, v);
                        case 2: return e.Block != null && Wild(e.Block, v);
                        case 1001: return e.XData.Keys.Any(a => Wild(a, v));
                        default: return e.Props.TryGetValue(d.Tipo, out object p) && Convert.ToString(p, CultureInfo.InvariantCulture) == v;
                    }
                });
                if (!ok) return false;
            }
            return true;
        }

        /// <summary>Wild-card match as the CAD program does it: * ? and comma-separated alternatives.</summary>
        internal static bool Wild(string s, string pattern) =>
            pattern.Split(',').Any(p => Regex.IsMatch(s ?? "", "^" + Regex.Escape(p).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase));

        public int SelEntity(string prompt, out IEntityIDMgd id, out Point3DMgd punto)
        {
            // The answer: a handle, optionally followed by the picked point "x,y[,z]".
            string[] r = (Host.Ask(prompt) ?? "").Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            id = r.Length > 0 ? EntityID.Of(Dwg.Find(r[0])) : null;
            punto = r.Length > 1 ? Host.ParsePoint(r[1]) : id != null ? ((EntityID)id).Ent.Points.FirstOrDefault() : null;
            return id == null ? 0 : 1;
        }

        public int SelPolyline(string prompt, out IPolylineIDMgd id, out Point3DMgd punto)
        {
            int r = SelEntity(prompt, out IEntityIDMgd e, out punto);
            id = e as IPolylineIDMgd;
            return id == null ? 0 : r;
        }

        public int DrawEntity(out IEntityIDMgd id, int tipo, CADDatoArrayMgd dati, ITableRecordIDMgd blocco = null)
        {
            string nome = Drawing.Kinds.FirstOrDefault(k => k.Value == tipo).Key;
            id = nome == null ? null : EntityID.Of(Dwg.Add(EntityID.Apply(new Entity { Type = nome, Layer = (string)Dwg.Vars["CLAYER"] }, dati), (blocco as TableRecordID)?.Record));
            return id == null ? 0 : 1;
        }

        public int DrawPolyline(out IPolylineIDMgd id, int tipo, CADDatoArrayMgd dati, ITableRecordIDMgd blocco = null)
        {
            var e = new Entity { Type = tipo == (int)Cad_Objects.CAD_NT_POLYLINE_LWQ ? "LWPOLYLINE" : "POLYLINE", Layer = (string)Dwg.Vars["CLAYER"] };
            id = (IPolylineIDMgd)EntityID.Of(Dwg.Add(EntityID.Apply(e, dati), (blocco as TableRecordID)?.Record));
            return 1;
        }

        public int DrawBlockRef(out IBlockRefIDMgd id, ITableRecordIDMgd blocco, CADDatoArrayMgd dati)
        {
            id = null;
            return blocco is TableRecordID b ? DrawBlockRef(out id, b.Record.Name, dati) : 0;
        }

        public int DrawBlockRef(out IBlockRefIDMgd id, string blocco, CADDatoArrayMgd dati, CADDatoArrayMgd attributi = null)
        {
            id = null;
            string nome = blocco;
            if (blocco.IndexOfAny(new[] { '\\', '/', '.' }) >= 0)
            {
                // A drawing file: its entities become the block definition, once.
                nome = System.IO.Path.GetFileNameWithoutExtension(blocco.Replace('\\', '/'));
                if (!Dwg.Blocks.ContainsKey(nome))
                {
                    string path = Host.FindFile(blocco);
                    if (path == null) return 0;
                    Dwg.Blocks[nome] = new TableRecord { Name = nome, Entities = Drawing.Load(path).Entities };
                }
            }
            if (!Dwg.Blocks.TryGetValue(nome, out TableRecord def) || def.Erased) return 0;
            var e = new Entity { Type = "INSERT", Block = def.Name, Layer = (string)Dwg.Vars["CLAYER"] };
            e.Points.Add(new Point3DMgd());
            var valori = attributi?.Where(d => d.Valore is string).Select(d => d.GetStringa()).ToList() ?? new List<string>();
            foreach (Entity ad in def.Entities.Where(x => x.Type == "ATTDEF"))
            {
                int i = e.Attribs.Count;
                e.Attribs.Add(new KeyValuePair<string, string>(ad.Props.TryGetValue(2, out object t) ? (string)t : "", i < valori.Count ? valori[i] : ad.Props.TryGetValue(1, out object v) ? (string)v : ""));
            }
            id = (IBlockRefIDMgd)EntityID.Of(Dwg.Add(EntityID.Apply(e, dati)));
            return 1;
        }

        public int EraseEntity(IEntityIDMgd id)
        {
            if (!(id is EntityID e) || e.Ent.Erased) return 0;
            e.Ent.Erased = true;
            return 1;
        }
    }
}
