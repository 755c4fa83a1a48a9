using System;
using System.Collections.Generic;
using System.Diagnostics;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.GenericDatoMgd;

namespace TALVIVIO
{
    public static partial class CadUtility
    {
        /// <summary>What DrawObject3D made of the faces.</summary>
        public enum OBJECT3D_TYPE { NONE, SOLID3D, MESH }

        #region AutoCAD WinForm Helper
        internal static void _EnableMainWindow(bool enable)
        {
            EnableWindow(Process.GetCurrentProcess().MainWindowHandle, enable);
        }

        internal static void _SetActiveMainWindow()
        {
            SetActiveWindow(Process.GetCurrentProcess().MainWindowHandle);
        }

        internal static void _SetFocusMainWindow()
        {
            SetFocus(Process.GetCurrentProcess().MainWindowHandle);
        }
        #endregion

        /// <summary>The name of the block of a reference ("" when it has none).</summary>
        public static string GetBlockName(IBlockRefIDMgd blk)
        {
            CADDatoArrayMgd d = new CADDatoArrayMgd((int)IGeneralUtilsMgd.CdCADCostanti.BLOCKNAME);
            blk.GetDato(d);
            return d[0].GetStringa() ?? "";
        }

        /// <summary>The entities of the block definition of a reference.</summary>
        public static int GetBlockSubEnts(IBlockRefIDMgd blk, CADDatoArrayMgd ids)
        {
            IBlockIDMgd blkId = null;
            if (blk.GetBlockID(out blkId) == 0 || blkId == null)
                return 0;
            return CADFactory.GetEntityUtils().SSGetEntity(ids, "_X", null, null, null, blkId);
        }

        /// <summary>
        /// The 3D path through the given points that follows the alignment: between two points the
        /// chainage goes by step, the offset from the axis and the elevation change linearly.
        /// </summary>
        public static List<Point3DMgd> GetPol3Interpolata(List<Point3DMgd> pts, ITracciato tr, double step)
        {
            List<Point3DMgd> res = new List<Point3DMgd>();
            List<double> progs = new List<double>();
            List<double> offs = new List<double>();
            foreach (Point3DMgd p in pts)
            {
                double prog = 0, off = 0, ang = 0, dist = 0;
                tr.getDatiSuPunto(p, ref prog, ref off, new Point3DMgd(), ref ang, new Point3DMgd(), ref dist);
                progs.Add(prog);
                offs.Add(off);
            }
            for (int i = 0; i + 1 < pts.Count; i++)
            {
                double len = progs[i + 1] - progs[i];
                int n = Math.Max(1, (int)Math.Ceiling(Math.Abs(len) / step));
                for (int k = 0; k < n; k++)
                {
                    double t = (double)k / n;
                    Point3DMgd axis = new Point3DMgd(), tan = new Point3DMgd();
                    double ang = 0, curv = 0;
                    tr.getDatiAProg(progs[i] + len * t, axis, ref ang, tan, ref curv);
                    double off = offs[i] + (offs[i + 1] - offs[i]) * t;
                    res.Add(new Point3DMgd(axis.x - off * tan.y, axis.y + off * tan.x, pts[i].z + (pts[i + 1].z - pts[i].z) * t));
                }
            }
            if (pts.Count > 0)
                res.Add(new Point3DMgd(pts[pts.Count - 1].x, pts[pts.Count - 1].y, pts[pts.Count - 1].z));
            return res;
        }

        /// <summary>
        /// Explodes the texts into outlines with the CAD program's text explode: the texts go on the
        /// CD-TXTEXP layer, become the current selection and TXTEXP is sent.
        /// </summary>
        public static void TxtExp(CADDatoArrayMgd texts)
        {
            foreach (CADDatoArrayMgd.CADDato d in texts)
            {
                d.GetEntityID().SetLayer(SignManager.LayerVerticalPolyTxt);
                d.GetEntityID().Select();
            }
            CADFactory.GetGeneralUtils().SendToExecute("_txtexp\n");
        }

        /// <summary>
        /// Drapes a 2D polyline on the faces of layer lay with the native module (Pol2dMod): the
        /// draped polyline is named (third item) by the CD-C_POLIBASE_MODELLO extended data it
        /// leaves on the polyline. 1 with the draped polyline and its handle, else 0.
        /// </summary>
        public static int Poly2DMod(IPolylineIDMgd pol, string lay, IDatabaseMgd db, out IPolylineIDMgd draped, out string handle, double delta)
        {
            draped = null;
            handle = "";
            string hPol = "";
            pol.GetAsciiHandle(ref hPol);
            Program.Pol2dMod(hPol, lay, 0);
            CADDatoArrayMgd x = new CADDatoArrayMgd();
            pol.GetXData("CD-C_POLIBASE_MODELLO", x);
            if (x.GetCount() < 3)
                return 0;
            handle = x[2].GetStringa();
            db.GetEntityID(out draped, handle);
            return draped == null ? 0 : 1;
        }

        /// <summary>
        /// Fills a closed polyline (by handle) with 3DFACEs on layer lay with the native module
        /// (InternalDtmPoly), which lists the faces it made in the polyline's CD-C_DTMPOLY extended
        /// data; the faces get the colour given and go into faces. Returns their count.
        /// </summary>
        public static int PolyToDtm(string handle, int color, string lay, CADDatoArrayMgd faces)
        {
            IDatabaseMgd db = null;
            CADFactory.GetGeneralUtils().GetCurDb(out db);
            IEntityIDMgd pol = null;
            if (db.GetEntityID(out pol, handle) <= 0)
                return 0;
            Program.DtmPoly(handle, lay);
            CADDatoArrayMgd x = new CADDatoArrayMgd();
            pol.GetXData("CD-C_DTMPOLY", x);
            int n = 0;
            for (int i = 1; i < x.GetCount(); i++)
            {
                IEntityIDMgd face = null;
                if (db.GetEntityID(out face, x[i].GetStringa()) > 0)
                {
                    face.SetColor(color);
                    faces.Add(n++, face);
                }
            }
            return n;
        }

        /// <summary>
        /// The point on the faces of layer lay: a point-long polyline is draped with Poly2DMod.
        /// 1 when found; else 0 and the point as it is.
        /// </summary>
        public static int Point2DMod(Point3DMgd pt, string lay, IDatabaseMgd db, out Point3DMgd pt3d)
        {
            pt3d = new Point3DMgd(pt.x, pt.y, pt.z);
            IEntityUtilsMgd eu = CADFactory.GetEntityUtils();
            CADDatoArrayMgd v = new CADDatoArrayMgd();
            v.Add(0, new Point3DMgd(pt.x, pt.y, 0));
            v.Add(1, new Point3DMgd(pt.x, pt.y, 0));
            CADDatoArrayMgd d = new CADDatoArrayMgd();
            d.Add((int)CdInterfaceTypes.iPArray, v);
            IPolylineIDMgd pol = null, draped = null;
            eu.DrawPolyline(out pol, (int)Cad_Objects.CAD_NT_POLYLINE_LWQ, d);
            string h = "";
            int ret = Poly2DMod(pol, lay, db, out draped, out h, 0);
            if (ret == 1)
            {
                CADDatoArrayMgd dv = new CADDatoArrayMgd((int)IEntityIDMgd.CdDbCADCostanti.VERTICEPOLILINEA);
                draped.GetVertexes(dv);
                pt3d.z = dv[0].GetArray()[0].GetPunto().z;
                eu.EraseEntity(draped);
            }
            eu.EraseEntity(pol);
            return ret;
        }
    }
}
