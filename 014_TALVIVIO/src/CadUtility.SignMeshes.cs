/*
 * Turns 2D sign geometry into 3D mesh or solid entities. DrawSignStrips builds a continuous or
 * dashed band along a polyline. DrawSignSolid meshes the outline of a three- or four-vertex solid,
 * and DrawSignSimbolo meshes the polylines of a block definition placed at a block reference's
 * insertion. CreateLocalVerticalTextMesh builds one coloured mesh per colour from polylines in a
 * window. Most paths draw temporary 2D polylines, pass them through Pol2dMod or Poly2DMod with the
 * DTM layer, turn them into faces (PolyToDtm) or a strip (Mesh2PolyStrip), build the result on the
 * BIM layer and erase the temporaries, with the edits wrapped in LockCurDoc(true) and
 * LockCurDoc(false).
 */
using System;
using System.Collections.Generic;
using Quatania.CADInterfaceMgd;
using Quatania.CADFactoryMgd;
using Quatania.CDGeometryMix;
using Quatania.GenericDatoMgd;
using Quatania.CDEngineeringMix;
using Quatania.CDFoundationMix;


namespace TALVIVIO
{
    public static partial class CadUtility
    {


        /// <summary>
        /// Builds the band along pol from two edge polylines derived with thick. With strip_len 0
        /// it makes a single piece over the whole length; otherwise it cuts the band into strips of
        /// strip_len separated by gaps of space_len, with shorter end strips that split the
        /// leftover length evenly. Each created entity goes into mesh and its length into lens at
        /// the same index. The return value is ret as last set by the creation steps, with 0 on a
        /// failed lookup.
        /// </summary>
        static public int DrawSignStrips(out List<IEntityIDMgd> mesh, out List<double> lens, 
            IPolylineIDMgd pol, double strip_len, double space_len, double thick,  string layDTM, string layBIM, double dz)
        {
            mesh = new List<IEntityIDMgd>();
            lens = new List<double>();
            int ret = 0;
            IGeneralUtilsMgd iGeneralUtilsMgd = CADFactory.GetGeneralUtils();
            IEntityUtilsMgd iEntityUtilsMgd= CADFactory.GetEntityUtils();
            IDatabaseMgd iDatabaseMgd = null;
            iGeneralUtilsMgd.GetCurDb(out iDatabaseMgd);
            
            string layout_nam = "";
            // pol's layer name, handed on to Offset2DPolyByWidth.
            pol.GetLayer(ref layout_nam);

           

            string layBIM_ = layBIM;
            double len = 0;
                CADDatoArrayMgd lenArgs = new CADDatoArrayMgd();
            lenArgs.Add((int)CdInterfaceTypes.iLunghezzaPolilinea);
            pol.GetDato(lenArgs);
            // Full length of pol; in continuous mode this is the value stored in lens.
            len = lenArgs[0].GetDouble();
            // id is the identity matrix with dz at row 2, column 3, which makes it a pure
            // translation along Z by dz when applied to the created entities.
            double[,] id = new double[4, 4];
            for (int i = 0; i < 4; i++)
			{
                for (int j = 0; j < 4; j++)
                {
                    if (i == j)
                        id[i, j] = 1;
                    else
                        id[i, j] = 0;

                    id[2, 3] = dz;

                }
			}

            IPolylineIDMgd pol1 = null;
            IPolylineIDMgd pol2 = null;
            IPolilinea newPoly = null;
            // Produces the edge polylines pol1 and pol2 and the engineering polyline newPoly that
            // dashed mode samples; all three are released or erased in the cleanup at the end.
            ret = Offset2DPolyByWidth(pol, thick, layout_nam, out pol1, out pol2, out newPoly);

            // Declared outside the branches so the final cleanup can erase whatever the
            // continuous-mode lookup found.
            IPolylineIDMgd item1 = null;
            IPolylineIDMgd item2 = null;

            //VOLUMI
            iGeneralUtilsMgd.LockCurDoc(true);
            // Continuous mode needs both edge polylines; any other combination falls to the dashed
            // branch.
            if (strip_len == 0 && pol1 != null && pol2 != null)
            {
                // do … while (false) runs once so that each failed lookup can leave with break,
                // with ret 0, and still reach the cleanup below.
                do
                {
                    string handle1 = "";
                    pol1.GetAsciiHandle(ref handle1);
                    // Each edge is passed through Pol2dMod with layDTM, and the entity to build on
                    // is then found through that edge's XData.
                    Program.Pol2dMod(handle1, layDTM, 0);
                    string handle2 = "";
                    pol2.GetAsciiHandle(ref handle2);
                    Program.Pol2dMod(handle2, layDTM, 0);
                    CADDatoArrayMgd datoEstruArgs = new CADDatoArrayMgd();
                    pol1.GetXData("CD-C_POLIBASE_MODELLO", datoEstruArgs);

                    // The third value of the CD-C_POLIBASE_MODELLO XData is read as an entity
                    // handle; fewer than three values, or a handle that resolves to nothing, ends
                    // the attempt with ret 0.
                    if (datoEstruArgs.GetCount() >= 3)
                    {
                        string handle = datoEstruArgs[2].GetStringa();
                        iDatabaseMgd.GetEntityID(out item1, handle);
                        if (item1 == null)
                        {
                            ret = 0;
                            break;
                        }
                    }
                    else
                    {
                        ret = 0;
                        break;
                    }
                    datoEstruArgs = new CADDatoArrayMgd();
                    pol2.GetXData("CD-C_POLIBASE_MODELLO", datoEstruArgs);
                    if (datoEstruArgs.GetCount() >= 3)
                    {
                        string handle = datoEstruArgs[2].GetStringa();
                        iDatabaseMgd.GetEntityID(out item2, handle);
                        if (item2 == null)
                        {
                            ret = 0;
                            break;
                        }
                    }
                    else
                    {
                        ret = 0;
                        break;
                    }

                    IModelingUtilsMgd modelingUtilsMgd = CADFactory.GetModelingUtils();


                    CADDatoArrayMgd inArgs = new CADDatoArrayMgd();
                    inArgs.Add(0, 1);
                    inArgs.Add(1, 0);

                    CADDatoArrayMgd polArgs = new CADDatoArrayMgd();
                    polArgs.Add(0, (IEntityIDMgd)item1);
                    polArgs.Add(1, (IEntityIDMgd)item2);

              
                    IEntityIDMgd mesh1 = null;
                    // First tries a lofted solid between item1 and item2 on layBIM; if that yields
                    // nothing, Mesh2PolyStrip builds a mesh between the same two entities, and
                    // either result is moved by id.
                    modelingUtilsMgd.CreateLoftedSolid3d(out mesh1, polArgs, null, inArgs, layBIM_);
                    if (mesh1 != null)
                    {
                        mesh1.TransformBy(id);

                        ret = 1;
                    }
                    else
                    {
                       ret= Mesh2PolyStrip(out mesh1, item1, item2, layBIM_);
                        if (mesh1 == null)
                            ret = 0;
                        else
                            mesh1.TransformBy(id);
                    }

                    // Added whatever the outcome of the two attempts, so if both produced nothing
                    // the list gets a null entry while ret is 0.
                    mesh.Add(mesh1);
                    lens.Add(len);
                } while (false);
            }
            else
            {
                // Dashed mode wraps both edge polylines as IPolilinea objects so sample points can
                // be projected onto them; both wrappers are released after the loop.
                IPolilinea icdArgPoly = (IPolilinea)CDEngineeringFactory.allocaICDObject(pol1, ICDObjectMgd.CdInterfaceTypes.Polilinea);
                IPolilinea icdArgPoly2 = (IPolilinea)CDEngineeringFactory.allocaICDObject(pol2, ICDObjectMgd.CdInterfaceTypes.Polilinea);
                if (icdArgPoly != null && pol2 != null)
                {
                    double pol_len = 0;
                    DatoMgd datoLengthArgs = new DatoMgd();
                    (newPoly as ICDObjectMgd).getDato(22502, datoLengthArgs);
                    // pol_len, read from newPoly, is the range over which the strips are laid out.
                    pol_len = datoLengthArgs.reale;
                    // len_sp is the span covered by whole strip+gap pairs plus one trailing gap;
                    // the cast truncates toward zero. E.g. pol_len 11, strip_len 2, space_len 1:
                    // (11-1)/3 = 3.33 → 3, so len_sp = 3·3+1 = 10.
                    double len_sp = (int)((pol_len - space_len) / (strip_len + space_len)) * (strip_len + space_len) + space_len;
                    // Half the leftover becomes the length of both the start strip and the end
                    // strip; with the numbers above main_sp = (11-10)/2 = 0.5.
                    double main_sp = (pol_len - len_sp) / 2.0;
                    double t = 0;
                    bool last = false;
                    double dist = 0;
                    double ptLen = 0;
                    double ptLen_ = 0;
                    // t steps from strip start to strip start; the bound of twice pol_len only
                    // caps iteration, since the end strip sets last and breaks. With pol_len 11,
                    // strip_len 2, space_len 1 the strips cover 0–0.5, 1.5–3.5, 4.5–6.5, 7.5–9.5
                    // and 10.499–10.999.
                    while (t <= 2*pol_len)
                    {

                        double t1 = t;
                        IPolylineIDMgd draw_pol1=null;
                        IPolylineIDMgd draw_pol2=null;
                        CADDatoArrayMgd createPolArgs = new CADDatoArrayMgd();
                        CADDatoArrayMgd createPolArgs2 = new CADDatoArrayMgd();
                        int c = 0;
                        double steep = strip_len;
                        // Interior strips are sampled every 0.5 from t to t+strip_len; strip_len 2
                        // gives five samples, at t, t+0.5, …, t+2.
                        double delta_t = 0.5;
                       
                        // The start strip has length main_sp and is sampled at 0, main_sp/2 and
                        // main_sp; when main_sp is 0, the check below moves t straight to
                        // space_len.
                        if (t==0) //inizio
                        {
                            steep = main_sp;
                            delta_t = main_sp / 2.0;
                            // An end segment too short to advance the sampling is skipped.
                            if (t + delta_t <= t)
                            {
                                t = t + steep + space_len;
                                continue;
                            }
                        }
                        else if (t>=len_sp) //fine
                        {
                            t1 = pol_len - main_sp-0.001;
                            t = pol_len - main_sp - 0.001;
                            steep = main_sp;
                            delta_t = main_sp / 2.0;
                            last = true;
                            if (t + delta_t <= t)
                                break;
                        }

                         // Samples from t1 up to t+steep inclusive in steps of delta_t.
                         while (t1 <= ( t+ steep))
                        {
                            Point3DMgd pt = new Point3DMgd();

                            Point3DMgd pt1 = new Point3DMgd();
                            Point3DMgd pt2 = new Point3DMgd();

                            // Takes the point of newPoly at t1, and the points pt1 and pt2 that
                            // DistPtPoly returns for it on each edge wrapper; these become the
                            // vertices of the two strip edges.
                            newPoly.XYdaProgsuPoli(t1, pt, out dist);
                            icdArgPoly.DistPtPoly(pt, ref ptLen, pt1, ref ptLen_, 0);
                            icdArgPoly2.DistPtPoly(pt, ref ptLen, pt2, ref ptLen_, 0);

                            createPolArgs.Add(c, pt1);
                            createPolArgs2.Add(c, pt2);
                           

                            t1 += delta_t;
                        }
                        CADDatoArrayMgd pol3Args = new CADDatoArrayMgd();
                        pol3Args.Add((int)CdInterfaceTypes.iPArray, createPolArgs);
                        CADDatoArrayMgd pol4Args = new CADDatoArrayMgd();
                        pol4Args.Add((int)CdInterfaceTypes.iPArray, createPolArgs2);

                        // The two strip edges are drawn as temporary polylines; the length stored
                        // in lens for this strip is that of draw_pol1.
                        iEntityUtilsMgd.DrawPolyline(out draw_pol1, (int)CdInterfaceTypes.iClsPolilinea, pol3Args, null);
                        iEntityUtilsMgd.DrawPolyline(out draw_pol2, (int)CdInterfaceTypes.iClsPolilinea, pol4Args, null);
                        CADDatoArrayMgd datoLenArgs = new CADDatoArrayMgd();
                        datoLenArgs.Add((int)CdInterfaceTypes.iLunghezzaPolilinea);
                        draw_pol1.GetDato(datoLenArgs);
                        len = datoLenArgs[0].GetDouble();
                        IPolylineIDMgd iPol1 = null;
                        IPolylineIDMgd iPol2 = null;
                        //PARTE ALTEZZE

                        string handle1 = "";
                        string handle2 = "";
                        draw_pol1.GetAsciiHandle(ref handle1);
                        draw_pol2.GetAsciiHandle(ref handle2);
                        // Same Pol2dMod and XData lookup as in continuous mode. If either lookup
                        // finds nothing, this strip gets no mesh, but the loop carries on.
                        Program.Pol2dMod(handle1, layDTM, 0);
                        Program.Pol2dMod(handle2, layDTM, 0);

                        datoLenArgs = new CADDatoArrayMgd();
                        draw_pol1.GetXData("CD-C_POLIBASE_MODELLO", datoLenArgs);

                        if (datoLenArgs.GetCount() >= 3)
                        {
                            string handle = datoLenArgs[2].GetStringa();
                            iDatabaseMgd.GetEntityID(out iPol1, handle);
                        }

                        datoLenArgs = new CADDatoArrayMgd();
                        draw_pol2.GetXData("CD-C_POLIBASE_MODELLO", datoLenArgs);
                        if (datoLenArgs.GetCount() >= 3)
                        {
                            string handle = datoLenArgs[2].GetStringa();
                            iDatabaseMgd.GetEntityID(out iPol2, handle);
                        }

                        IEntityIDMgd mesh1 = null;
                        if (iPol1 != null & iPol2 != null)
                        {
                            // Dashed strips always use Mesh2PolyStrip, with no loft attempt; mesh
                            // and lens only receive non-null meshes here.
                            ret = Mesh2PolyStrip(out mesh1, iPol1, iPol2, layBIM_);
                            if (mesh1 != null)
                            {
                                mesh1.TransformBy(id);
                                mesh.Add(mesh1);
                                lens.Add(len);
                            }
                        }

                        // The four helper polylines of the strip are erased whether or not a mesh
                        // was made.
                        iEntityUtilsMgd.EraseEntity(draw_pol1);
                        iEntityUtilsMgd.EraseEntity(draw_pol2);
                        iEntityUtilsMgd.EraseEntity(iPol1);
                        iEntityUtilsMgd.EraseEntity(iPol2);

                        // The next strip starts one gap after this one ends; after the start strip
                        // that is main_sp + space_len.
                        t = t + steep + space_len;

                        if (last)
                            break;
                        
                        
                    }

                    icdArgPoly.liberaPtr();
                    icdArgPoly2.liberaPtr();
                }
                else
                {
                    // Without the first wrapper or pol2, no strips are drawn and ret is 0.
                    ret = 0;
                }


            }

            // Cleanup shared by both modes: newPoly is released and the edge polylines and
            // looked-up entities are erased before the document is unlocked.
            newPoly.liberaPtr();

            if (pol1 != null)
                iEntityUtilsMgd.EraseEntity((IEntityIDMgd)pol1);

            if (pol2 != null)
                iEntityUtilsMgd.EraseEntity((IEntityIDMgd)pol2);
            if (item1 != null)
                iEntityUtilsMgd.EraseEntity((IEntityIDMgd)item1);
                if (item2 != null)
                iEntityUtilsMgd.EraseEntity((IEntityIDMgd)item2);

            iGeneralUtilsMgd.LockCurDoc(false);

            return ret;
        }
        /// <summary>
        /// Esegue Mesh per solidi
        /// </summary>
        static public int DrawSignSolid(out IEntityIDMgd mesh, IEntityIDMgd solid, string layDTM, string layBIM,double dz)
        {
            // Meshes the outline of solid. Its four stored vertices become a closed polygon, which
            // goes through Poly2DMod and PolyToDtm, and the resulting faces become one mesh on
            // layBIM moved up by dz. mesh stays null if a step fails, and ret is the status of the
            // last step reached.
            mesh = null;
            int ret = 0;
            IEntityUtilsMgd iEntityUtilsMgd = CADFactory.GetEntityUtils();
            IDatabaseMgd iDatabaseMgd = null;
            CADFactory.GetGeneralUtils().GetCurDb(out iDatabaseMgd);

            string layBIM_SIGN_ = layBIM;

            // Same Z translation by dz as in DrawSignStrips.
            double[,] id = new double[4, 4];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    if (i == j)
                        id[i, j] = 1;
                    else
                        id[i, j] = 0;

                    id[2, 3] = dz;

                }
            }

            //VOLUMI
            string layout_nam = "";
            // The solid's layer name is passed to PolyToDtm.
            solid.GetLayer(ref layout_nam);

            CADFactory.GetGeneralUtils().LockCurDoc(true);

            CADDatoArrayMgd argSolid = new CADDatoArrayMgd();
            argSolid.Add((int)CdInterfaceTypes.iPVertice1);
            argSolid.Add((int)CdInterfaceTypes.iPVertice2);
            argSolid.Add((int)CdInterfaceTypes.iPVertice3);
            argSolid.Add((int)CdInterfaceTypes.iPVertice4);

            // Reads the four stored vertices in one call; argSolid then holds them at indexes 0 to
            // 3.
            solid.GetDato(argSolid);
            IPolylineIDMgd pol1 = null;
            IPolylineIDMgd draw_pol1 = null;

            CADDatoArrayMgd polygonData = new CADDatoArrayMgd();
            CADDatoArrayMgd polygonVertexes= new CADDatoArrayMgd();
            // The outline takes the stored vertices in the order 1, 2, 4, 3, with the third and
            // fourth swapped.
            polygonVertexes.Add(0, argSolid[0].GetPunto());
            polygonVertexes.Add(1, argSolid[1].GetPunto());
            polygonVertexes.Add(2, argSolid[3].GetPunto());

            Point3DMgd pntDiff43 = argSolid[2].GetPunto();
            Point3DMgd pntDiff34 = argSolid[3].GetPunto();


            // If vertices 3 and 4 coincide in XY within 0.0001, the outline is a triangle and
            // closes back on vertex 1 after three points; otherwise vertex 3 is added before
            // closing, giving 1-2-4-3-1.
            if (Math.Abs(pntDiff43.x - pntDiff34.x) < 0.0001 && Math.Abs(pntDiff43.y - pntDiff34.y) < 0.0001)

            {
                polygonVertexes.Add(3, argSolid[0].GetPunto());
            }
            else
            {
                polygonVertexes.Add(3, argSolid[2].GetPunto());
                polygonVertexes.Add(4, argSolid[0].GetPunto());
            }


            polygonData.Add(10, polygonVertexes);

            // A nonzero ret from DrawPolyline is taken as success.
            ret = iEntityUtilsMgd.DrawPolyline(out pol1, (int)CdInterfaceTypes.iClsPolilinea, polygonData, null);

            if (ret != 0 && pol1 != null)
            {
                string handle1 = "";
                // Poly2DMod gives the layDTM polyline draw_pol1 and the handle that PolyToDtm
                // works from.
                ret = Poly2DMod(pol1, layDTM, iDatabaseMgd, out draw_pol1, out handle1, 0);

                if (draw_pol1 != null)
                {
                    CADDatoArrayMgd dat = new CADDatoArrayMgd();
                    // PolyToDtm fills dat with face entities; these only feed the mesh and are
                    // erased right after.
                    PolyToDtm(handle1, 256, layout_nam, dat);
                    ret = CADFactory.GetModelingUtils().CreateMeshFromFaces(out mesh, dat, layBIM_SIGN_,false);
                    if (mesh != null)
                    {
                        mesh.TransformBy(id);
                    }
                    foreach (CADDatoArrayMgd.CADDato ent in dat)
                    {
                        iEntityUtilsMgd.EraseEntity(ent.GetEntityID());
                    }
                }
            }
            // Temporary outline polylines are erased on every path, including when a step failed.
            if (pol1 != null)
                iEntityUtilsMgd.EraseEntity((IEntityIDMgd)pol1);
            if (draw_pol1 != null)
                iEntityUtilsMgd.EraseEntity((IEntityIDMgd)draw_pol1);

            CADFactory.GetGeneralUtils().LockCurDoc(false);

            return ret;
        }

        /// <summary>
        /// Esegue mesh per SimboloSegnaristico
        /// </summary>
        static public int DrawSignSimbolo(out IEntityIDMgd mesh, IBlockRefIDMgd blk, string layDTM, string layBIM, double dz, string pathBlk3d=null)
        {

            // Meshes the polylines of a block definition as placed by blk. Each polyline is scaled
            // by blk's scale, rotated by its angle, moved in XY to its insertion point and
            // converted to faces. All faces then form one mesh on layBIM, moved up by dz. With
            // pathBlk3d set, the polylines come from the block inserted from that path, while the
            // placement still comes from blk.
            mesh = null;
            int ret = 0;

            IEntityUtilsMgd iEntityUtilsMgd = CADFactory.GetEntityUtils();
            IGeneralUtilsMgd iGeneralUtilsMgd= CADFactory.GetGeneralUtils();
            IBlockRefIDMgd iBlockRefIDMgd = null;
                IDatabaseMgd iDatabaseMgd=null;
                iGeneralUtilsMgd.GetCurDb(out iDatabaseMgd);

            // The block from pathBlk3d is inserted at the origin so that its block definition can
            // be read.
            if (pathBlk3d != null)
            {
                CADDatoArrayMgd arg= new CADDatoArrayMgd();
                arg.Add(10, new Point3DMgd(0, 0, 0));
                iEntityUtilsMgd.DrawBlockRef(out iBlockRefIDMgd,pathBlk3d,arg, null);
            }

            IBlockIDMgd blkID = null;
            if (iBlockRefIDMgd == null)
                 blk.GetBlockID(out blkID);
            else
                iBlockRefIDMgd.GetBlockID(out blkID);
            // An invalid block definition returns 0 before the document is locked.
            if (blkID.IsValid() == 0)
                return 0;

                CADDatoArrayMgd blkArgs = new CADDatoArrayMgd();
                blkArgs.Add((int)CdInterfaceTypes.iPDest);
                blkArgs.Add((int)CdInterfaceTypes.iFAngolo);
                blkArgs.Add((int)CdInterfaceTypes.iPScale);

                blkArgs.Add((int)CdInterfaceTypes.iNlayerStr);
                // Insertion point, rotation, scale and layer of blk drive the placement of every
                // polyline.
                blk.GetDato(blkArgs);

            Point3DMgd pntDest = blkArgs[0].GetPunto();
            double rot_ = blkArgs[1].GetDouble();
            Point3DMgd scale = blkArgs[2].GetPunto();
            string layout_nam = blkArgs[3].GetStringa();

            // id rotates by rot_ about Z and moves to pntDest in X and Y only; the insertion
            // point's Z is not applied. E.g. rot_ = π/2 takes vertex (1,0) to (pntDest.x,
            // pntDest.y+1).
            double[,] id = new double[4, 4];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    if (i == j)
                        id[i, j] = 1;
                    else
                        id[i, j] = 0;

                }
            }
            id[0, 0] = Math.Cos(rot_);
            id[0, 1] = -Math.Sin(rot_);
            id[1, 0] = Math.Sin(rot_);
            id[1, 1] = Math.Cos(rot_);
            id[0, 3] = pntDest.x;
            id[1, 3] = pntDest.y;

            // id1 is a pure Z shift by dz, applied once to the final mesh.
            double[,] id1 = new double[4, 4];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    if (i == j)
                        id1[i, j] = 1;
                    else
                        id1[i, j] = 0;

                    id1[2, 3] = dz;

                }
            }

                CADDatoArrayMgd entColl = new CADDatoArrayMgd();
                CADDatoArrayMgd selArgs = new CADDatoArrayMgd();
                // Collects the POLYLINE entities inside the block definition blkID.
                selArgs.Add((int)CdInterfaceTypes.DxfTypeTag, "POLYLINE");
                ret = iEntityUtilsMgd.SSGetEntity(entColl, "_X", null, null, selArgs, blkID);

                //VOLUMI
                CADFactory.GetGeneralUtils().LockCurDoc(true);
            
                CADDatoArrayMgd meshToDtmArg = new CADDatoArrayMgd();

                int k = 0;
                foreach (CADDatoArrayMgd.CADDato ent in entColl)
                {
                    IPolylineIDMgd pol = ent.GetEntityID() as IPolylineIDMgd;
                    if (pol != null)
                    {
                        CADDatoArrayMgd argsDrawPol1 = new CADDatoArrayMgd();

                        CADDatoArrayMgd MpArrVertex = new CADDatoArrayMgd();
                        CADDatoArrayMgd polDato = new CADDatoArrayMgd();

                        MpArrVertex.Add((int)CdInterfaceTypes.iPArray);
                        polDato.Add((int)CdInterfaceTypes.iConstWidthPolyline);

                        pol.GetVertexes(MpArrVertex);
                        pol.GetDato(polDato);
                        if (MpArrVertex.GetCount() != 0)
                        {
                            CADDatoArrayMgd pAr = MpArrVertex[0].GetArray();
                            foreach (CADDatoArrayMgd.CADDato vert in pAr)
                            {
                                Point3DMgd vertArg = vert.GetPunto();
                                // Scaling acts on the definition coordinates before id rotates and
                                // moves them, so the order is scale, rotate, translate; scale
                                // (2,2,1) turns vertex (1,3,0) into (2,6,0).
                                vertArg.x *= scale.x;
                                vertArg.y *= scale.y;
                                vertArg.z *= scale.z;
                                vert.Set(vertArg);
                            }
                            argsDrawPol1.Add((int)CdInterfaceTypes.iPArray, pAr);
                            // The copy keeps the source polyline's constant width.
                            argsDrawPol1.Add((int)CdInterfaceTypes.iConstWidthPolyline,polDato[0].GetIntero());
                            IPolylineIDMgd draw_pol1 = null;
                            ret = iEntityUtilsMgd.DrawPolyline(out draw_pol1, (int)CdInterfaceTypes.iClsPolilinea, argsDrawPol1, null);
                            if (draw_pol1 != null)
                            {
                                draw_pol1.TransformBy(id);
                                string handle1 = "";
                                IPolylineIDMgd draw_pol2 = null;
                                // If Poly2DMod gives nothing, this polyline is skipped and its
                                // scaled copy erased.
                                Poly2DMod(draw_pol1, layDTM, iDatabaseMgd, out draw_pol2, out handle1, 0);
                                    
                                if (draw_pol2 == null)
                                {

                                    iEntityUtilsMgd.EraseEntity(draw_pol1);
                                    continue;
                                }



                                CADDatoArrayMgd meshToDtmArgLoc = new CADDatoArrayMgd();
                                // PolyToDtm fills a local array, and its entities are appended to
                                // meshToDtmArg under the running index k so that all polylines
                                // feed a single mesh.
                                PolyToDtm(handle1, 256, layout_nam, meshToDtmArgLoc);
                                for (int i = 0; i < meshToDtmArgLoc.GetCount(); i++)
                                {
                                    meshToDtmArg.Add(k++, meshToDtmArgLoc[i].GetEntityID());
                                }

                                if (draw_pol1 != null)
                                    iEntityUtilsMgd.EraseEntity(draw_pol1);
                                if (draw_pol2 != null)
                                    iEntityUtilsMgd.EraseEntity(draw_pol2);

                            }
                        }
                    }
                }

                // ret from this call replaces every earlier status.
                ret = CADFactory.GetModelingUtils().CreateMeshFromFaces(out mesh, meshToDtmArg, layBIM, false);

                if (mesh != null)
                {
                    mesh.TransformBy(id1);
                }
                // The collected face entities are erased once the mesh is built, even if mesh is
                // null.
                foreach (CADDatoArrayMgd.CADDato ent1 in meshToDtmArg)
                {
                    iEntityUtilsMgd.EraseEntity(ent1.GetEntityID());
                }

                CADFactory.GetGeneralUtils().LockCurDoc(false);
            return ret;
        }


        /// <summary>
        /// Builds one mesh per colour from the polylines on layer CD-TXTEXP inside the window from
        /// bl to ur, on layer BIM_SIGN. Each mesh is moved so pntBlk lies at the origin, turned by
        /// Rot90onZ (only when palo) and then Rot90onXY using rot, and finally raised by zPlus. The
        /// meshes are returned in txtMeshes.
        /// </summary>
        static public void CreateLocalVerticalTextMesh(out List<IEntityIDMgd> txtMeshes, Point3DMgd bl, Point3DMgd ur, Point3DMgd pntBlk, double rot, bool palo, double zPlus)
        {

            txtMeshes = new List<IEntityIDMgd>();

            // Both window corners are set to Z 0 before the window selection.
            bl.z = 0;
            ur.z = 0;
            IEntityUtilsMgd iEntityUtilsMgd = CADFactory.GetEntityUtils();
            IGeneralUtilsMgd iGeneralUtilsMgd = CADFactory.GetGeneralUtils();
            ITableUtilsMgd iTableUtilsMgd = CADFactory.GetTableUtils();
            IModelingUtilsMgd iModelingUtilsMgd = CADFactory.GetModelingUtils();

            ILayerIDMgd iLayerIDMgd = null;
            string bim_sign_layout_nam = "BIM_SIGN";

            // Makes sure the BIM_SIGN layer is available for the meshes.
            iTableUtilsMgd.AddLayer(out iLayerIDMgd, bim_sign_layout_nam, null, null);

            CADDatoArrayMgd selentColl = new CADDatoArrayMgd();
            CADDatoArrayMgd selArgs = new CADDatoArrayMgd();
            selArgs.Add((int)CdInterfaceTypes.iNlayerStr, "CD-TXTEXP");
            selArgs.Add((int)CdInterfaceTypes.DxfTypeTag, "POLYLINE");
            iEntityUtilsMgd.SSGetEntity(selentColl, "_w", new CADDatoArrayMgd(0, bl) , ur, selArgs, (int)CdInterfaceTypes.ibs_Lsp);

                CADDatoArrayMgd arrP = new CADDatoArrayMgd();
                foreach (CADDatoArrayMgd.CADDato item in selentColl)
                {
                    IPolylineIDMgd pol1 = item.GetEntityID()as IPolylineIDMgd;
                    if (pol1 != null)
                    {
                        CADDatoArrayMgd dataColArgs = new CADDatoArrayMgd();
                        dataColArgs.Add((int)CdInterfaceTypes.iClsEntityColor);
                        pol1.GetDato(dataColArgs);

                        int color = dataColArgs[0].GetIntero();
                        string handle1 = "";
                        pol1.GetAsciiHandle(ref handle1);

                        

                        // Each polyline is converted on layer 0 with its own colour, and the same
                        // arrP is passed to every call.
                        PolyToDtm(handle1, color, "0",  arrP);

                    }
                }

                // Faces are grouped by colour so each colour becomes one mesh; face colours 1, 3,
                // 1 give two groups, colour 1 with two faces and colour 3 with one.
                Dictionary<int, List<IEntityIDMgd>> blocks=new Dictionary<int, List<IEntityIDMgd>>();

                foreach (CADDatoArrayMgd.CADDato item in arrP)
                {
                    IEntityIDMgd pol = item.GetEntityID();
                    CADDatoArrayMgd dataColArgs = new CADDatoArrayMgd();
                    dataColArgs.Add((int)CdInterfaceTypes.iClsEntityColor);
                    pol.GetDato(dataColArgs);

                    int color = dataColArgs[0].GetIntero();

                    if (!blocks.ContainsKey(color))
                        blocks.Add(color, new List<IEntityIDMgd>() { pol });
                    else
                        blocks[color].Add(pol);
                }

            // The lock covers mesh creation, transforms and the erasing of faces.
            iGeneralUtilsMgd.LockCurDoc(true);

            foreach (int color in blocks.Keys)
            {
                List<IEntityIDMgd> blocks1= blocks[color];
                CADDatoArrayMgd blocks_ = new CADDatoArrayMgd();
                int j = 0;
                blocks1.ForEach(t => blocks_.Add(j++, t));

                IEntityIDMgd solid = null;
                iModelingUtilsMgd.CreateMeshFromFaces(out solid, blocks_, bim_sign_layout_nam, false);

                if (solid != null)
                {
                    solid.SetColor(color);
                    txtMeshes.Add(solid);

                    // pntBlk is moved to the origin before the rotations, and zPlus is added only
                    // after them.
                    Translation(solid, new Point3DMgd(-pntBlk.x, -pntBlk.y, -pntBlk.z));
                    if (palo)
                        Rot90onZ(solid, rot);
                    Rot90onXY(solid, rot);
                    Translation(solid, new Point3DMgd(0, 0, zPlus));

                }
            }
                

                // Every temporary face is erased, including faces of colours whose mesh was not
                // created.
                foreach (CADDatoArrayMgd.CADDato p in arrP)
                {
                    iEntityUtilsMgd.EraseEntity(p.GetEntityID());
                }

                iGeneralUtilsMgd.LockCurDoc(false);
            
        }
    }
}
