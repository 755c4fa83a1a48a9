/*
 * Builds 3D road-sign assemblies in the current CAD drawing from block files and extruded solids.
 * DrawSignVertical places an optional pole, the sign panel, an optional direction symbol, text
 * meshes and support brackets, all offset from one ground point. Segpav_CreatePoles derives a
 * panel's width, height and rotation from a boundary entity, extrudes one or two steel poles and
 * hangs five bracket blocks on each. Every block drawn is split into its parts, which are tagged
 * with a shared assembly GUID and SignManager.SignAssemblyType before the block reference is
 * exploded and erased. Both methods lock the current document while drawing and unlock it before
 * returning.
 */
using Quatania.CDTranslatorMgd;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.GenericDatoMgd;
using System;
using System.Collections.Generic;
using System.IO;

namespace TALVIVIO
{
    public static partial class CadUtility
    {
        /// <summary>
        /// Esegue il disegno della segnaletica verticale
        /// </summary>
        /// <param name="pntSignDir">Punto sulla direzione del segnale</param>
        public static int DrawSignVertical(Point3DMgd ins, double rot, string layDTM, string signPath, double hSign, double hzPct,
            List<IEntityIDMgd> txtMeshes, SignSupport support, SupportStory ss, IEntityIDMgd simDir, string simDirPath, Point3DMgd pntSignDir)
        {
            IEntityUtilsMgd entUtils = CADFactory.GetEntityUtils();
            IDatabaseMgd db = null;
            // The database is used only to turn the 2D insertion point into pnt3d through
            // Point2DMod, against layer layDTM.
            CADFactory.GetGeneralUtils().GetCurDb(out db);
            int ret = 0;
            Point3DMgd pnt3d = new Point3DMgd();

            //PALO
            Point2DMod(ins, layDTM, db, out pnt3d);

            // A single GUID is shared by every part this call tags, so the pole, panel, symbol,
            // text and brackets all join one aggregation.
            string signAssGuid = Guid.NewGuid().ToString();

            // Paired with the unlock just before the return; no path in this method returns in
            // between.
            CADFactory.GetGeneralUtils().LockCurDoc(true);

            // Dichiarazione degli oggetti Block Ref
            IBlockRefIDMgd poleA = null;
            // This array is reused for the pole, the panel and every bracket: only entry 0 (code
            // 10, the point) is overwritten each time, while entry 1 (code 50) keeps rot.
            CADDatoArrayMgd insDatArr = new CADDatoArrayMgd();
            insDatArr.Add(10, pnt3d);
            insDatArr.Add(50, rot);
            // The pole is drawn only for the first sign on a support (SignNumber 0) and only if
            // the sign has height; with ss null no pole is drawn.
            if (ss != null && ss.SignNumber == 0 && hSign > 0)
            {
                ret = entUtils.DrawBlockRef(out poleA, support.PathPalo, insDatArr);
            }

            if (ss != null)
            {
                // FreeHeigth counts down as signs stack: with support.Heigth 3 and a first sign of
                // 0.6 it becomes 2.4; a second sign of 0.4 (SignNumber not 0) takes it to 2.0.
                ss.FreeHeigth = ss.SignNumber == 0 ? support.Heigth - hSign : ss.FreeHeigth - hSign;
            }
            IBlockRefIDMgd signP = null;
            Point3DMgd pnt3dSign = new Point3DMgd();
            // The panel is pushed off the pole axis by the pole radius plus 0.02 along (sin rot,
            // -cos rot), which is perpendicular to the rot direction; e.g. Diameter 0.06 and rot 0
            // keep x and lower y by 0.05.
            pnt3dSign.x = pnt3d.x + (support.Diameter / 2 + 0.02) * Math.Sin(rot);
            pnt3dSign.y = pnt3d.y - (support.Diameter / 2 + 0.02) * Math.Cos(rot);
            // With a support story and positive height the panel sits at the current free height
            // above ground, i.e. below the signs already placed; otherwise it sits at ground
            // level.
            if (ss != null && hSign > 0)
            {
                pnt3dSign.z = pnt3d.z + ss.FreeHeigth;
            }
            else
            {
                pnt3dSign.z = pnt3d.z;
            }
            insDatArr[0].Set(pnt3dSign);
            ret = entUtils.DrawBlockRef(out signP, signPath, insDatArr);

            // pntS is the reference the direction symbol is measured from: the given pntSignDir
            // when there is a support story, otherwise the ground point.
            Point3DMgd pntS = null;
            if (ss != null)
            {
                pntS = pntSignDir;
            }
            else
            {
                pntS = pnt3d;
            }
            // For graphical type 10032 the symbol's own codes 10, 50 and 41 are read into one
            // array; point and rotation are then overwritten while the 41 entry is passed on as
            // read.
            if (simDir != null && simDir.GetGraphicalType() == 10032 && File.Exists(simDirPath))
            {
                CADDatoArrayMgd blkParsDatArr = new CADDatoArrayMgd();
                blkParsDatArr.Add(10);
                blkParsDatArr.Add(50);
                blkParsDatArr.Add(41);
                simDir.GetDato(blkParsDatArr);
                Point3DMgd dirIns = blkParsDatArr[0].GetPunto();
                Point3DMgd simVtx = new Point3DMgd();
                // modRad is the horizontal distance from pntS to the symbol's insertion point.
                double modRad = Math.Sqrt(Math.Pow(dirIns.x - pntS.x, 2) + Math.Pow(dirIns.y - pntS.y, 2));
                // irregQ is that offset projected on the rot direction; with a support story only
                // the x difference is used instead.
                double irregQ = ((dirIns.x - pntS.x) * Math.Cos(rot) + (dirIns.y - pntS.y) * Math.Sin(rot));
                if (ss != null)
                {
                    irregQ = (dirIns.x - pntS.x);
                }
                // The symbol keeps irregQ along the panel and turns the rest of the horizontal
                // distance into height, 0.003 in front of the panel. Example: offset (3, 4), rot
                // 0, ss null gives irregQ 3, modRad 5, so the symbol is 3 along and 4 above the
                // panel point.
                simVtx.x = pnt3dSign.x + 0.003 * Math.Sin(rot) + irregQ * Math.Cos(rot);
                simVtx.y = pnt3dSign.y - 0.003 * Math.Cos(rot) + irregQ * Math.Sin(rot);
                simVtx.z = pnt3dSign.z + Math.Sqrt(Math.Pow(modRad, 2) - Math.Pow(irregQ, 2));
                blkParsDatArr[0].Set(simVtx);
                blkParsDatArr[1].Set(rot);
                IBlockRefIDMgd simDirBlk = null;
                ret = entUtils.DrawBlockRef(out simDirBlk, simDirPath, blkParsDatArr);
                // Parts are collected and tagged before Explode, because the block reference is
                // erased right after and could no longer be queried.
                if (simDirBlk != null)
                {
                    CADDatoArrayMgd subIdArr = new CADDatoArrayMgd();
                    GetBlockSubEnts(simDirBlk, subIdArr);
                    SetObjects3DAggregation(subIdArr, signAssGuid, SignManager.SignAssemblyType);
                    simDirBlk.Explode();
                    entUtils.EraseEntity(simDirBlk);
                }
            }
            else if (simDir != null && simDir.GetGraphicalType() == 10033 && File.Exists(simDirPath))
            {
                // For graphical type 10033 only codes 10 and 41 are read, both as points, and a
                // new array is built for drawing.
                CADDatoArrayMgd blkParsDatArr = new CADDatoArrayMgd();
                blkParsDatArr.Add(10);
                blkParsDatArr.Add(41);
                simDir.GetDato(blkParsDatArr);
                Point3DMgd dirIns = blkParsDatArr[0].GetPunto();
                Point3DMgd dirIns2 = blkParsDatArr[1].GetPunto();
                dirIns2.z = dirIns2.x;
                Point3DMgd simVtx = new Point3DMgd();
                double modRad = Math.Sqrt(Math.Pow(dirIns.x - pntS.x, 2) + Math.Pow(dirIns.y - pntS.y, 2));
                double irregQ = ((dirIns.x - pntS.x) * Math.Cos(rot) + (dirIns.y - pntS.y) * Math.Sin(rot));
                if (ss != null)
                {
                    irregQ = (dirIns.x - pntS.x);
                }
                simVtx.x = pnt3dSign.x + 0.003 * Math.Sin(rot) + irregQ * Math.Cos(rot);
                simVtx.y = pnt3dSign.y - 0.003 * Math.Cos(rot) + irregQ * Math.Sin(rot);
                simVtx.z = pnt3dSign.z + Math.Sqrt(Math.Pow(modRad, 2) - Math.Pow(irregQ, 2));
                // A fresh array supplies the computed vertex, the sign rotation and the adjusted
                // code 41 point.
                CADDatoArrayMgd blkParsDatArr2 = new CADDatoArrayMgd();
                blkParsDatArr2.Add(10, simVtx);
                blkParsDatArr2.Add(50, rot);
                blkParsDatArr2.Add(41, dirIns2);
                IBlockRefIDMgd simDirBlk = null;
                ret = entUtils.DrawBlockRef(out simDirBlk, simDirPath, blkParsDatArr2);
                if (simDirBlk != null)
                {
                    CADDatoArrayMgd subIdArr = new CADDatoArrayMgd();
                    GetBlockSubEnts(simDirBlk, subIdArr);
                    SetObjects3DAggregation(subIdArr, signAssGuid, SignManager.SignAssemblyType);
                    simDirBlk.Explode();
                    entUtils.EraseEntity(simDirBlk);
                }
            }

            // A null list skips text; each mesh is moved into place and all of them are tagged
            // together in one array.
            if (txtMeshes != null)
            {
                CADDatoArrayMgd objArr = new CADDatoArrayMgd();
                int c = 0;
                foreach (IEntityIDMgd txtMesh in txtMeshes)
                {
                    // Starts from the 4x4 identity, so the transform is a pure translation and
                    // each mesh keeps its orientation.
                    double[,] tMat = new double[4, 4];
                    for (int i = 0; i < 4; i++)
                    {
                        for (int j = 0; j < 4; j++)
                        {
                            if (i == j) { tMat[i, j] = 1; } else { tMat[i, j] = 0; };
                        }
                    }
                    // The text goes 0.005 in front of the panel point, slightly ahead of the 0.003
                    // used for the direction symbol.
                    tMat[0, 3] = pnt3dSign.x + 0.005 * Math.Sin(rot);
                    tMat[1, 3] = pnt3dSign.y - 0.005 * Math.Cos(rot);
                    tMat[2, 3] = pnt3dSign.z;
                    txtMesh.TransformBy(tMat);
                    // Keys are 0, 1, 2 and so on in list order.
                    objArr.Add(c++, txtMesh);
                }
                SetObjects3DAggregation(objArr, signAssGuid, SignManager.SignAssemblyType);
            }

            //ZANCHE
            if (support.Tipo.ToUpper() == "P1")
            {
                // Type P1 gets a single column of brackets on the pole axis; any other type gets
                // two columns.
                IBlockRefIDMgd zanca11 = null;
                IBlockRefIDMgd zanca12 = null;
                IBlockRefIDMgd zanca13 = null;
                Point3DMgd insZanca11 = null;
                Point3DMgd insZanca12 = null;
                Point3DMgd insZanca13 = null;
                // Bracket heights are measured from the panel base: with hSign 0.6 and hzPct 0.2
                // the first is at +0.12 and, since 0.6 >= 0.25, the second at +0.48; a middle one
                // at +0.3 is added only when hSign >= 2.
                insZanca11 = new Point3DMgd(pnt3d.x, pnt3d.y, pnt3dSign.z + hSign * hzPct);
                if (hSign >= 0.25)
                {
                    insZanca12 = new Point3DMgd(pnt3d.x, pnt3d.y, pnt3dSign.z + hSign * (1 - hzPct));
                }
                if (hSign >= 2)
                {
                    insZanca13 = new Point3DMgd(pnt3d.x, pnt3d.y, pnt3dSign.z + hSign * 0.5);
                }

                // An empty bracket path or a non-positive sign height draws no brackets, leaving
                // all bracket references null.
                if (support.PathZanca != "" && hSign > 0)
                {
                    insDatArr[0].Set(insZanca11);
                    ret = entUtils.DrawBlockRef(out zanca11, support.PathZanca, insDatArr);
                    if (insZanca12 != null)
                    {
                        insDatArr[0].Set(insZanca12);
                        ret = entUtils.DrawBlockRef(out zanca12, support.PathZanca, insDatArr);
                    }
                    if (insZanca13 != null)
                    {
                        insDatArr[0].Set(insZanca13);
                        ret = entUtils.DrawBlockRef(out zanca13, support.PathZanca, insDatArr);
                    }
                }

                // Each drawn bracket is tagged, exploded and erased the same way as the symbol.
                if (zanca11 != null)
                {
                    CADDatoArrayMgd subIdArr = new CADDatoArrayMgd();
                    GetBlockSubEnts(zanca11, subIdArr);
                    SetObjects3DAggregation(subIdArr, signAssGuid, SignManager.SignAssemblyType);
                    zanca11.Explode();
                    entUtils.EraseEntity(zanca11);
                }
                if (zanca12 != null)
                {
                    CADDatoArrayMgd subIdArr2 = new CADDatoArrayMgd();
                    GetBlockSubEnts(zanca12, subIdArr2);
                    SetObjects3DAggregation(subIdArr2, signAssGuid, SignManager.SignAssemblyType);
                    zanca12.Explode();
                    entUtils.EraseEntity(zanca12);
                }
                if (zanca13 != null)
                {
                    CADDatoArrayMgd subIdArr3 = new CADDatoArrayMgd();
                    GetBlockSubEnts(zanca13, subIdArr3);
                    SetObjects3DAggregation(subIdArr3, signAssGuid, SignManager.SignAssemblyType);
                    zanca13.Explode(subIdArr3);
                    entUtils.EraseEntity(zanca13);
                }
            }
            else
            {
                // The two bracket columns sit Interasse/2 either side of the pole point along the
                // rot direction; e.g. Interasse 0.8 and rot 0 give dx 0.4, dy 0.
                double dx = support.Interasse / 2 * Math.Cos(rot);
                double dy = support.Interasse / 2 * Math.Sin(rot);
                IBlockRefIDMgd zanca11 = null;
                IBlockRefIDMgd zanca21 = null;
                IBlockRefIDMgd zanca12 = null;
                IBlockRefIDMgd zanca22 = null;
                IBlockRefIDMgd zanca13 = null;
                IBlockRefIDMgd zanca23 = null;
                Point3DMgd insZanca11 = new Point3DMgd(pnt3d.x + dx, pnt3d.y + dy, pnt3dSign.z + hSign * hzPct);
                Point3DMgd insZanca21 = new Point3DMgd(pnt3d.x - dx, pnt3d.y - dy, pnt3dSign.z + hSign * hzPct);
                Point3DMgd insZanca12 = null;
                Point3DMgd insZanca22 = null;
                Point3DMgd insZanca13 = null;
                Point3DMgd insZanca23 = null;
                if (hSign >= 0.25)
                {
                    insZanca12 = new Point3DMgd(pnt3d.x + dx, pnt3d.y + dy, pnt3dSign.z + hSign * (1 - hzPct));
                    insZanca22 = new Point3DMgd(pnt3d.x - dx, pnt3d.y - dy, pnt3dSign.z + hSign * (1 - hzPct));
                }
                if (hSign >= 2)
                {
                    insZanca13 = new Point3DMgd(pnt3d.x + dx, pnt3d.y + dy, pnt3dSign.z + hSign * 0.5);
                    insZanca23 = new Point3DMgd(pnt3d.x - dx, pnt3d.y - dy, pnt3dSign.z + hSign * 0.5);
                }

                if (support.PathZanca != "" && hSign > 0)
                {
                    insDatArr[0].Set(insZanca11);
                    ret = entUtils.DrawBlockRef(out zanca11, support.PathZanca, insDatArr);
                    insDatArr[0].Set(insZanca21);
                    ret = entUtils.DrawBlockRef(out zanca21, support.PathZanca, insDatArr);
                    // Bracket heights are set in matching pairs, one per column, under the same
                    // hSign thresholds as the single column.
                    if (insZanca12 != null && insZanca22 != null)
                    {
                        insDatArr[0].Set(insZanca12);
                        ret = entUtils.DrawBlockRef(out zanca12, support.PathZanca, insDatArr);
                        insDatArr[0].Set(insZanca22);
                        ret = entUtils.DrawBlockRef(out zanca22, support.PathZanca, insDatArr);
                    }
                    if (insZanca13 != null && insZanca23 != null)
                    {
                        insDatArr[0].Set(insZanca13);
                        ret = entUtils.DrawBlockRef(out zanca13, support.PathZanca, insDatArr);
                        insDatArr[0].Set(insZanca23);
                        ret = entUtils.DrawBlockRef(out zanca23, support.PathZanca, insDatArr);
                    }
                }

                if (zanca11 != null)
                {
                    CADDatoArrayMgd subIdArr = new CADDatoArrayMgd();
                    GetBlockSubEnts(zanca11, subIdArr);
                    SetObjects3DAggregation(subIdArr, signAssGuid, SignManager.SignAssemblyType);
                    zanca11.Explode();
                    entUtils.EraseEntity(zanca11);
                }
                if (zanca21 != null)
                {
                    CADDatoArrayMgd subIdArr = new CADDatoArrayMgd();
                    GetBlockSubEnts(zanca21, subIdArr);
                    SetObjects3DAggregation(subIdArr, signAssGuid, SignManager.SignAssemblyType);
                    zanca21.Explode();
                    entUtils.EraseEntity(zanca21);
                }
                if (zanca12 != null)
                {
                    CADDatoArrayMgd subIdArr2 = new CADDatoArrayMgd();
                    GetBlockSubEnts(zanca12, subIdArr2);
                    SetObjects3DAggregation(subIdArr2, signAssGuid, SignManager.SignAssemblyType);
                    zanca12.Explode();
                    entUtils.EraseEntity(zanca12);
                }
                if (zanca22 != null)
                {
                    CADDatoArrayMgd subIdArr2 = new CADDatoArrayMgd();
                    GetBlockSubEnts(zanca22, subIdArr2);
                    SetObjects3DAggregation(subIdArr2, signAssGuid, SignManager.SignAssemblyType);
                    zanca22.Explode();
                    entUtils.EraseEntity(zanca22);
                }
                if (zanca13 != null)
                {
                    CADDatoArrayMgd subIdArr3 = new CADDatoArrayMgd();
                    GetBlockSubEnts(zanca13, subIdArr3);
                    SetObjects3DAggregation(subIdArr3, signAssGuid, SignManager.SignAssemblyType);
                    zanca13.Explode();
                    entUtils.EraseEntity(zanca13);
                }
                if (zanca23 != null)
                {
                    CADDatoArrayMgd subIdArr3 = new CADDatoArrayMgd();
                    GetBlockSubEnts(zanca23, subIdArr3);
                    SetObjects3DAggregation(subIdArr3, signAssGuid, SignManager.SignAssemblyType);
                    zanca23.Explode();
                    entUtils.EraseEntity(zanca23);
                }
            }

            // The pole and panel are split last, after the brackets; each is tagged with the same
            // GUID before its reference is erased.
            if (poleA != null)
            {
                CADDatoArrayMgd subIdArr = new CADDatoArrayMgd();
                GetBlockSubEnts(poleA, subIdArr);
                SetObjects3DAggregation(subIdArr, signAssGuid, SignManager.SignAssemblyType);
                ret = poleA.Explode();
                entUtils.EraseEntity(poleA);
            }
            if (signP != null)
            {
                CADDatoArrayMgd subIdArr = new CADDatoArrayMgd();
                GetBlockSubEnts(signP, subIdArr);
                SetObjects3DAggregation(subIdArr, signAssGuid, SignManager.SignAssemblyType);
                ret = signP.Explode();
                entUtils.EraseEntity(signP);
            }

            // ret holds the result of the last draw or explode call, not a combined status.
            CADFactory.GetGeneralUtils().LockCurDoc(false);
            return ret;
        }


        /// <summary>
        /// Estrude uno o due pali cilindrici alti hPole; se il pannello è largo almeno wSign i pali distano intSign
        /// </summary>
        public static int Segpav_CreatePoles(IEntityIDMgd bound, string pathSupporti, string layDTM, double hLibera, double wSign, double intSign, double hInteg, IDizionarioMgd diz, string assemblyGuid,
            out double hPole, out double hPanel, out double rot, out Point3DMgd insPalo1, out Point3DMgd insPalo2, out Point3DMgd pnt3d, out Point3DMgd pntSign)
        {
            // All outputs get defined values first so the early returns leave them usable.
            int ret = 0;
            hPole = 0;
            hPanel = 0;
            rot = 0;
            pntSign = new Point3DMgd();
            pnt3d = new Point3DMgd();
            insPalo1 = null;
            insPalo2 = null;
            IModelingUtilsMgd utils = CADFactory.GetModelingUtils();
            ITableUtilsMgd tabUtils = CADFactory.GetTableUtils();
            IGeneralUtilsMgd genUtils = CADFactory.GetGeneralUtils();
            IEntityUtilsMgd entUtils = CADFactory.GetEntityUtils();
            IDatabaseMgd db = null;
            genUtils.GetCurDb(out db);
            // The boundary supplies three points: pA and pB along the panel's lower edge, pC
            // giving its height from pA.
            CADDatoArrayMgd datArr = new CADDatoArrayMgd();
            datArr.Add(10);
            datArr.Add(11);
            datArr.Add(12);
            bound.GetDato(datArr);
            Point3DMgd insPoint = new Point3DMgd();
            Point3DMgd pA = datArr[0].GetPunto();
            Point3DMgd pB = datArr[1].GetPunto();
            Point3DMgd pC = datArr[2].GetPunto();
            // rot is the direction from pA to pB, and wLong the panel width.
            rot = Math.Atan2(pB.y - pA.y, pB.x - pA.x);
            double wLong = Math.Sqrt(Math.Pow(pB.x - pA.x, 2) + Math.Pow(pB.y - pA.y, 2));
            // The offset equals the pole radius used below (0.030 for one pole, 0.045 for two), so
            // the pole centre is placed one radius behind the edge line pA-pB along (-sin rot, cos
            // rot).
            double aggiunta = wLong < wSign ? 0.030 : 0.045;
            insPoint.x = (pA.x + pB.x) / 2 - aggiunta * Math.Sin(rot);
            insPoint.y = (pA.y + pB.y) / 2 + aggiunta * Math.Cos(rot);
            // A result of 0 from Point2DMod is treated as failure; this return happens before the
            // document is locked.
            ret = Point2DMod(insPoint, layDTM, db, out pnt3d);
            if (ret == 0)
            {
                return ret;
            }
            // hPanel is the distance pA-pC; the pole rises that much plus the free height and
            // hInteg.
            hPanel = Math.Sqrt(Math.Pow(pC.x - pA.x, 2) + Math.Pow(pC.y - pA.y, 2));
            hPole = hPanel + hLibera + hInteg;
            IEntityIDMgd sceA = null;
            IEntityIDMgd sceB = null;
            // All poles go on layer BIM_SIGN, created through AddLayer before drawing.
            string layFinaleTuttiPali = "BIM_SIGN";
            ILayerIDMgd lay = null;
            tabUtils.AddLayer(out lay, layFinaleTuttiPali);
            // From here every return unlocks the document first.
            genUtils.LockCurDoc(true);
            #region Disegno del/dei palo
            Point3DMgd paloA = new Point3DMgd();
            Point3DMgd paloB = new Point3DMgd();

            // A panel narrower than wSign gets one pole at the offset midpoint; otherwise two
            // poles.
            if (wLong < wSign)
            {
                CADDatoArrayMgd arrSect = new CADDatoArrayMgd();
                // 31 points from i = 0 to 30 trace a circle whose last point repeats the first,
                // closing the section.
                for (int i = 0; i <= 30; i++)
                {
                    Point3DMgd pnt01 = new Point3DMgd();
                    pnt01.x = 0.030 * Math.Cos(2 * Math.PI * i / 30);
                    pnt01.y = 0.030 * Math.Sin(2 * Math.PI * i / 30);
                    arrSect.Add(i, pnt01);
                }
                CADDatoArrayMgd arrPath = new CADDatoArrayMgd();
                // The path is vertical, from the ground point up by hPole.
                arrPath.Add(0, pnt3d);
                arrPath.Add(1, new Point3DMgd(pnt3d.x, pnt3d.y, pnt3d.z + hPole));
                ret = utils.CreateSolid3dFromSectionAndPath(out sceA, arrSect, null, arrPath, layFinaleTuttiPali);
                paloA = pnt3d;
                insPalo1 = paloA;
            }
            else
            {
                Point3DMgd pntA = new Point3DMgd();
                Point3DMgd pntB = new Point3DMgd();
                // The two poles are centred on the panel, intSign apart: wLong 1.5 and intSign 1.0
                // give pctA 0.1667 and pctB 0.8333, i.e. 0.25 and 1.25 along the edge.
                double pctA = (wLong - intSign) / 2 / wLong;
                double pctB = 1 - pctA;
                pntA.x = pA.x + pctA * wLong * Math.Cos(rot) - aggiunta * Math.Sin(rot);
                pntA.y = pA.y + pctA * wLong * Math.Sin(rot) + aggiunta * Math.Cos(rot);
                pntB.x = pA.x + pctB * wLong * Math.Cos(rot) - aggiunta * Math.Sin(rot);
                pntB.y = pA.y + pctB * wLong * Math.Sin(rot) + aggiunta * Math.Cos(rot);
                Point3DMgd pA01 = null;
                Point3DMgd pA02 = null;
                // If either pole foot cannot be found, no solid is created and 0 is returned.
                int A = Point2DMod(pntA, layDTM, db, out pA01);
                int B = Point2DMod(pntB, layDTM, db, out pA02);
                if (A == 0 || B == 0)
                {
                    genUtils.LockCurDoc(false);
                    return 0;
                }
                CADDatoArrayMgd arrSect = new CADDatoArrayMgd();
                for (int i = 0; i <= 30; i++)
                {
                    Point3DMgd pnt01 = new Point3DMgd();
                    pnt01.x = 0.045 * Math.Cos(2 * Math.PI * i / 30);
                    pnt01.y = 0.045 * Math.Sin(2 * Math.PI * i / 30);
                    arrSect.Add(i, pnt01);
                }
                CADDatoArrayMgd arrPathA = new CADDatoArrayMgd();
                arrPathA.Add(0, pA01);
                arrPathA.Add(1, new Point3DMgd(pA01.x, pA01.y, pA01.z + hPole));
                CADDatoArrayMgd arrPathB = new CADDatoArrayMgd();
                arrPathB.Add(0, pA02);
                arrPathB.Add(1, new Point3DMgd(pA02.x, pA02.y, pA02.z + hPole));
                ret = utils.CreateSolid3dFromSectionAndPath(out sceA, arrSect, null, arrPathA, layFinaleTuttiPali);
                ret = utils.CreateSolid3dFromSectionAndPath(out sceB, arrSect, null, arrPathB, layFinaleTuttiPali);
                paloA = pA01;
                paloB = pA02;
                insPalo1 = paloA;
                insPalo2 = paloB;
            }
            #endregion
            // One Obj3D description (steel, grey 75/75/75, length hPole, assemblyGuid) serves both
            // poles.
            Objects3D obj = new Objects3D(diz);
            Obj3D oo = new Obj3D();
            oo.Layer = layFinaleTuttiPali;
            oo.Length = hPole;
            oo.ObjType = 13;
            oo.ObjTypeEnum = "NOTDEFINED";
            Quatania.CDBIM_Materials.CDMaterial matStd = new Quatania.CDBIM_Materials.CDMaterial();
            matStd.Name = diz.TrMsg("Acciaio");
            matStd.Category = diz.TrMsg("Opere stradali e ferroviarie");
            matStd.ColorBLUE = matStd.ColorRED = matStd.ColorGREEN = 75;
            oo.Material = matStd;
            oo.AggregationName = assemblyGuid;
            oo.AggregationType = SignManager.SignAssemblyType;
            obj.Objs3D.Add(oo);
            string errMess = "";
            // Only EntId changes between the two calls, so both solids get identical properties.
            if (sceA != null)
            {
                oo.EntId = sceA;
                ret = DefineObjects3D(obj, null, ref errMess);
            }
            if (sceB != null)
            {
                oo.EntId = sceB;
                ret = DefineObjects3D(obj, null, ref errMess);
            }



            // Both bracket drawings must exist; otherwise 0 is returned after the poles are
            // already drawn and registered.
            if (!File.Exists(pathSupporti + "Z_60.dwg") || !File.Exists(pathSupporti + "Z_90.dwg"))
            {
                genUtils.LockCurDoc(false);
                return 0;
            }

            // Z_60 is used with a single pole, Z_90 with two.
            string pth = sceB == null ? pathSupporti + "Z_60.dwg" : pathSupporti + "Z_90.dwg";
            CADDatoArrayMgd datZanca = new CADDatoArrayMgd();
            datZanca.Add(10);
            datZanca.Add(50, rot);
            // Brackets span hPanel minus 0.2 in four equal steps: with hPanel 1.2 the step is
            // 0.25.
            double hTra = hPanel - 0.2;
            for (int i = 0; i <= 4; i++)
            {

                // Five brackets per pole run from 0.1 above the free height plus hInteg up to 0.1
                // below the panel top; e.g. from +0.1 to +1.1 above it for hPanel 1.2.
                double val = paloA.z + hLibera + hInteg + 0.1 + i * hTra / 4;
                IBlockRefIDMgd zancaA = null;
                datZanca[0].Set(new Point3DMgd(paloA.x, paloA.y, val));
                entUtils.DrawBlockRef(out zancaA, pth, datZanca);
                if (zancaA != null)
                {
                    CADDatoArrayMgd subIdArr2 = new CADDatoArrayMgd();
                    GetBlockSubEnts(zancaA, subIdArr2);
                    SetObjects3DAggregation(subIdArr2, assemblyGuid, SignManager.SignAssemblyType);
                    zancaA.Explode();
                    entUtils.EraseEntity(zancaA);
                }
                // The second pole gets a bracket at the same relative height, measured from its
                // own foot.
                if (sceB != null)
                {
                    double val2 = paloB.z + hLibera + hInteg + 0.1 + i * hTra / 4;
                    IBlockRefIDMgd zancaB = null;
                    datZanca[0].Set(new Point3DMgd(paloB.x, paloB.y, val2));
                    entUtils.DrawBlockRef(out zancaB, pth, datZanca);
                    if (zancaB != null)
                    {
                        CADDatoArrayMgd subIdArr2 = new CADDatoArrayMgd();
                        GetBlockSubEnts(zancaB, subIdArr2);
                        SetObjects3DAggregation(subIdArr2, assemblyGuid, SignManager.SignAssemblyType);
                        zancaB.Explode();
                        entUtils.EraseEntity(zancaB);
                    }
                }

            }
            // pntSign is the edge midpoint at the panel base height, i.e. ground plus hLibera plus
            // hInteg.
            pntSign.x = (pA.x + pB.x) / 2;
            pntSign.y = (pA.y + pB.y) / 2;
            pntSign.z = pnt3d.z + hPole - hPanel;
            genUtils.LockCurDoc(false);
            // As in the method above, ret is the result of the last solid creation or registration
            // call.
            return ret;
        }

    }
}
