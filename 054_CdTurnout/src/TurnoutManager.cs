using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix.GestOggetto;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.GenericDatoMgd;

namespace CdTurnout
{
    /// <summary>Which way a turnout is laid along the alignment.</summary>
    public enum TurnoutDirection { Forward = 0, Back = 1 }

    /// <summary>A 2D turnout drawing of the library: Rail\Turnouts\&lt;type&gt;\&lt;name&gt;.dwg, and its reversed
    /// form &lt;name&gt;_back.dwg.</summary>
    public class TurnoutDwg
    {
        public string DwgCDRelativeFolder { get; set; } = "";
        public string DwgName { get; set; } = "";
        public string DwgNameBack => DwgName + "_back";
        public int TurnoutDir { get; set; }
    }

    /// <summary>A turnout of the drawing on the alignment: its drawing, point, direction of the
    /// alignment there and the project profile's elevation and grade.</summary>
    public class TurnoutElement
    {
        public TurnoutDwg DwgFile { get; set; }
        public Point3DMgd Point { get; set; }
        public double Prog { get; set; }
        public double Azimuth { get; set; }
        public double ProfileElevation { get; set; }
        public double ProfileSlope { get; set; }
    }

    /// <summary>
    /// The turnouts of an alignment: the 2D turnout blocks of the drawing (references of a library
    /// drawing) whose insertion point lies on the alignment.
    /// </summary>
    public class TurnoutManager
    {
        private readonly string pathCd;
        private readonly ITracciato align;
        private readonly List<TurnoutDwg> resources = new List<TurnoutDwg>();

        public List<TurnoutElement> AlignmentTurnouts { get; } = new List<TurnoutElement>();

        public TurnoutManager(string _pathCd, ITracciato _align)
        {
            pathCd = _pathCd;
            align = _align;
        }

        /// <summary>Reads the library of 2D turnouts (Rail\Turnouts, a folder per type).</summary>
        public int LoadTurnoutResources()
        {
            resources.Clear();
            string root = pathCd + "Rail\\Turnouts\\";
            if (!Directory.Exists(root))
                return 0;
            foreach (string dir in Directory.GetDirectories(root))
                foreach (string f in Directory.GetFiles(dir, "*.dwg").Where(f => !Path.GetFileNameWithoutExtension(f).ToLower().EndsWith("_back")))
                    resources.Add(new TurnoutDwg { DwgCDRelativeFolder = "Rail\\Turnouts\\" + Path.GetFileName(dir), DwgName = Path.GetFileNameWithoutExtension(f) });
            return resources.Count;
        }

        /// <summary>
        /// The turnout blocks among the entities given (null: the whole drawing) and, with
        /// onAlignment, only those on the alignment, in chainage order.
        /// </summary>
        public int LoadTurnoutsFromDrawing(CADDatoArrayMgd ids, bool onAlignment)
        {
            AlignmentTurnouts.Clear();
            if (ids == null)
            {
                ids = new CADDatoArrayMgd();
                CADDatoArrayMgd filter = new CADDatoArrayMgd();
                filter.Add(0, "INSERT");
                CADFactory.GetEntityUtils().SSGetEntity(ids, "_X", null, null, filter);
            }
            foreach (CADDatoArrayMgd.CADDato d in ids)
            {
                if (!(d.GetEntityID() is IBlockRefIDMgd blk))
                    continue;
                CADDatoArrayMgd dati = new CADDatoArrayMgd();
                dati.Add(2);
                dati.Add(10);
                blk.GetDato(dati);
                string name = (dati[0].GetStringa() ?? "").ToLower();
                TurnoutDwg res = resources.FirstOrDefault(t => t.DwgName.ToLower() == name || t.DwgNameBack.ToLower() == name);
                if (res == null)
                    continue;
                Point3DMgd p = dati[1].GetPunto();
                double prog = 0, off = 0, ang = 0, dist = 0;
                if (align.getDatiSuPunto(p, ref prog, ref off, new Point3DMgd(), ref ang, new Point3DMgd(), ref dist) == 0 || (onAlignment && dist > 0.01))
                    continue;
                TurnoutElement te = new TurnoutElement
                {
                    DwgFile = new TurnoutDwg { DwgCDRelativeFolder = res.DwgCDRelativeFolder, DwgName = res.DwgName, TurnoutDir = (int)(name == res.DwgName.ToLower() ? TurnoutDirection.Forward : TurnoutDirection.Back) },
                    Point = new Point3DMgd(p.x, p.y, p.z),
                    Prog = prog,
                    Azimuth = ang,
                };
                int err = 0;
                te.ProfileElevation = align.getDato(20050, prog, ref err).reale;
                double z1 = align.getDato(20050, prog + 1, ref err).reale;
                te.ProfileSlope = z1 - te.ProfileElevation;
                AlignmentTurnouts.Add(te);
            }
            AlignmentTurnouts.Sort((a, b) => a.Prog.CompareTo(b.Prog));
            return AlignmentTurnouts.Count;
        }

        /// <summary>The project profile of the alignment (its profile title block), or null.</summary>
        public IGestioneOggettoMgd GetProfilo() => align.getCartiglioProfilo();
    }

    public static class CadHelper
    {
        /// <summary>
        /// The user picks a rail alignment (type 0); another alignment shows errNotRail and asks
        /// again. 1 when chosen, 0 when cancelled.
        /// </summary>
        public static int SelectRailAlignment(ref ITracciato align, string prompt, string errNotRail)
        {
            while (true)
            {
                ITracciato t = ITracciatoFactoryMgd.getFactory().selezionaTracciato(prompt, 0, 0);
                if (t == null)
                    return 0;
                if (t.getTipoTracciato() == 0)
                {
                    align = t;
                    return 1;
                }
                CADFactory.GetGeneralUtils().Prompt("\n" + errNotRail);
            }
        }
    }
}
