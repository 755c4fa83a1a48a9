/*
 * Builds a road sign's 3D geometry in the current CAD drawing and registers the pieces as BIM
 * objects grouped under one assembly GUID. Segpav_Create2DPanels_Frame draws temporary 3D faces
 * from the four corners of a bounding entity and turns them into front and back panel meshes. It
 * then offsets a polyline by its width to build a frame mesh. The layers it uses come from
 * Segpav_Panel_Frame_Layers, and each finished mesh goes through DefineVerticalPanel.
 * Segpav_CreateInternalSign places a sign block and registers its sub-entities. The matrix helpers
 * transform entities, and the drawing methods hold the document lock while they edit it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDTranslatorMgd;
using Quatania.GenericDatoMgd;
using BOOLEAN = System.Boolean;
using LONG_PTR = System.Int32;
using SHORT = System.Int16;

using Quatania.CDEngineeringMix;
using Quatania.CDFoundationMix;
using Quatania.CDGeometryMix;

using System.ComponentModel;
using CDBIM_Materials = Quatania.CDBIM_Materials;
using Group = Quatania.CDFoundationMix.Group;
using Quatania.CDBIM_Objects;

namespace TALVIVIO
{
    public static partial class CadUtility
    {
        /// <summary>
        /// Returns the status of the last CAD call that assigned returnVal, where greater than zero
        /// means success and 0 means failure. The three outputs are null unless their meshes were
        /// created.
        /// </summary>
        public static int Segpav_Create2DPanels_Frame(out IEntityIDMgd panel, out IEntityIDMgd panelBack, out IEntityIDMgd frame, IEntityIDMgd bound, IPolylineIDMgd pol, IDizionarioMgd diz, string assemblyGuid)
        {
            int returnVal = 0;
            panel = null;
            panelBack = null;
            frame = null;
            // Both null checks return before the document is locked, so they need no unlock. There
            // is no other return before the unlock at the end.
            if (bound == null)
                return 0;
            if (pol == null)
                return 0;
            IEntityUtilsMgd ent = CADFactory.GetEntityUtils();
            IGeneralUtilsMgd gen = CADFactory.GetGeneralUtils();
            IModelingUtilsMgd mod = CADFactory.GetModelingUtils();
            string lay = "";
            bound.GetLayer(ref lay);
            string panLay = "";
            string panLayBack = "";
            string frLay = "";
            // The status of this call is not checked. If the bound's layer is not found, the three
            // layer names come back as that method leaves them on failure.
            Segpav_Panel_Frame_Layers(lay, out panLay, out panLayBack, out frLay);
            IDatabaseMgd db = null;
            gen.GetCurDb(out db);

            gen.LockCurDoc(true);

            // Group codes 10 to 13 ask GetDato for the bound's four corner points P0 to P3.
            CADDatoArrayMgd dArray = new CADDatoArrayMgd();
            dArray.Add(10); // P0
            dArray.Add(11); // P1
            dArray.Add(12); // P2
            dArray.Add(13); // P3
            bound.GetDato(dArray);

            IEntityIDMgd panel10024 = null, panelBack10024 = null;
            CADDatoArrayMgd dArray10024 = new CADDatoArrayMgd();
            // The corners are copied in the order P0, P1, P3, P2, so the face gets the third and
            // fourth points swapped. Code 8 carries the layer name.
            dArray10024.Add(10, dArray[0].GetPunto());
            dArray10024.Add(11, dArray[1].GetPunto());
            dArray10024.Add(12, dArray[3].GetPunto());
            dArray10024.Add(13, dArray[2].GetPunto());
            dArray10024.Add(8, panLayBack);
            // The back face is drawn first, at the corners' own z values.
            returnVal = ent.DrawEntity(out panelBack10024, (int)Cad_Objects.CAD_NT_3DFACE, dArray10024); // pannello posteriore

            // The same data array is reused for the front face. Each corner's z is set to 0.005,
            // and entry 4, the code 8 layer, is switched to the front layer.
            dArray10024[0].GetPunto().z = 0.005;
            dArray10024[1].GetPunto().z = 0.005;
            dArray10024[2].GetPunto().z = 0.005;
            dArray10024[3].GetPunto().z = 0.005;
            dArray10024[4].Set(panLay);
            returnVal = ent.DrawEntity(out panel10024, (int)Cad_Objects.CAD_NT_3DFACE, dArray10024); // pannello anteriore

            // The meshes and frame are built only when both temporary faces exist. Otherwise
            // returnVal stays the status of the front face draw.
            if (panel10024 != null && panelBack10024 != null)
            {
                CADDatoArrayMgd faces = new CADDatoArrayMgd();
                faces.Add(0, panel10024);
                // Each panel mesh is made from a single face. It is registered as a BIM object
                // only when creation returns a positive status.
                returnVal = mod.CreateMeshFromFaces(out panel, faces, panLay, false); // pannello anteriore 3D
                if (returnVal > 0)
                    DefineVerticalPanel(panLay, panel, diz, assemblyGuid);

                faces = new CADDatoArrayMgd();
                faces.Add(0, panelBack10024);
                returnVal = mod.CreateMeshFromFaces(out panelBack, faces, panLayBack, false); // pannello posteriore 3D
                if (returnVal > 0)
                    DefineVerticalPanel(panLayBack, panelBack, diz, assemblyGuid);

                CADDatoArrayMgd dataArray = new CADDatoArrayMgd();
                dataArray.Add((int)PolylineCad.CAD_NT_POLINEEA2D_WIDTH);
                pol.GetDato(dataArray);
                double widthPoly = dataArray[0].GetDouble();
                if (widthPoly == 0)
                    widthPoly = 0.01; //m
                IPolylineIDMgd lowerPol = null, upperPol = null;
                IPolilinea polS = null;
                // polS is the polyline interface that Offset2DPolyByWidth allocates. It is
                // released here because nothing below uses it. The offset status is kept in
                // returnVal but not tested.
                returnVal = Offset2DPolyByWidth(pol, widthPoly, frLay, out lowerPol, out upperPol, out polS);
                polS.liberaPtr();


                IPolylineIDMgd lowerPol1 = null, upperPol2 = null;
                double delta = 0.01;
                string script1, script2;
                // Each offset polyline goes through Poly2DMod with delta 0.01. Each call yields a
                // new polyline and a script string, and the strings feed PolyToDtm below.
                Poly2DMod(lowerPol, panLay, db, out lowerPol1, out script1, delta);
                Poly2DMod(upperPol, panLay, db, out upperPol2, out script2, delta);

                if (lowerPol1 != null && upperPol2 != null)
                {
                    CADDatoArrayMgd dtm = new CADDatoArrayMgd();
                    CADDatoArrayMgd dtmBack = new CADDatoArrayMgd();
                    // PolyToDtm fills dtm and dtmBack with entity ids on the frame layer. Those
                    // entities are erased after the surfaces are built.
                    PolyToDtm(script1, 256, frLay, dtm);
                    PolyToDtm(script2, 256, frLay, dtmBack);

                    IEntityIDMgd topSurface = null, bottomSurface = null;
                    // Both surfaces must exist and both calls must return nonzero before the
                    // boolean step is tried.
                    int isTop = mod.CreateSurfaceFromFaces(out topSurface, dtm, frLay, 0);
                    int isBottom = mod.CreateSurfaceFromFaces(out bottomSurface, dtmBack, frLay, 0);
                    if (topSurface != null && bottomSurface != null && isTop != 0 && isBottom != 0)
                    {
                        // BOOLEANOP_DIFFERENCE is applied with bottomSurface first. The resulting
                        // shape is then read from bottomSurface and meshed with the 0.02 argument.
                        returnVal = mod.ManageInterference(bottomSurface, topSurface, (int)CD_GM_MANAGEINTERFERENCE.BOOLEANOP_DIFFERENCE);
                        if (returnVal > 0)
                        {
                            returnVal = mod.SurfaceToMesh(bottomSurface, ref frame, 0.02);

                            if (returnVal > 0)
                                DefineVerticalPanel(frLay, frame, diz, assemblyGuid);

                            // The intermediate surface is erased once the frame mesh exists, or
                            // once the mesh attempt has failed.
                            ent.EraseEntity(bottomSurface);
                        }
                    }

                    // The faces from PolyToDtm are erased whether or not the surfaces and frame
                    // were created.
                    foreach (var item in dtm)
                    {
                        ent.EraseEntity(item.GetEntityID());
                    }
                    foreach (var item in dtmBack)
                    {
                        ent.EraseEntity(item.GetEntityID());
                    }
                }

                // The offset polylines, the modified polylines and the two temporary 3D faces are
                // always removed. Only the meshes stay in the drawing.
                if (lowerPol != null)
                    ent.EraseEntity(lowerPol);

                if (upperPol != null)
                    ent.EraseEntity(upperPol);

                if (lowerPol1 != null)
                    ent.EraseEntity(lowerPol1);

                if (upperPol2 != null)
                    ent.EraseEntity(upperPol2);

                ent.EraseEntity(panel10024);
                ent.EraseEntity(panelBack10024);

                // returnVal here is whichever step assigned it last. For example, if Poly2DMod
                // produced no polylines, it is the Offset2DPolyByWidth status. On 0, all three
                // outputs are erased, but the out variables still hold their ids.
                if (returnVal == 0)
                {
                    ent.EraseEntity(panel);
                    ent.EraseEntity(panelBack);
                    ent.EraseEntity(frame);
                }
            }

            gen.LockCurDoc(false);

            return returnVal;
        }

        /// <summary>
        /// Builds one mesh on the panel layer from the four corners of solidId and registers it. It
        /// returns 0 and leaves solidMesh null when solidId is null.
        /// </summary>
        public static int Segpav_Create2DInternalSolidMesh(out IEntityIDMgd solidMesh, IEntityIDMgd solidId, IDizionarioMgd diz, string assemblyGuid)
        {
            solidMesh = null;
            if (solidId == null)
                return 0;

            int returnVal = 0;
            IEntityUtilsMgd ent = CADFactory.GetEntityUtils();
            IGeneralUtilsMgd gen = CADFactory.GetGeneralUtils();
            IModelingUtilsMgd mod = CADFactory.GetModelingUtils();

            string lay = "";
            solidId.GetLayer(ref lay);

            string panLay = "";
            string panLayBack = "";
            string frLay = "";
            // Only the panel layer is used here. The back and frame names are computed but not
            // needed.
            Segpav_Panel_Frame_Layers(lay, out panLay, out panLayBack, out frLay);

            CADDatoArrayMgd dArray = new CADDatoArrayMgd();
            dArray.Add(10); // P0
            dArray.Add(11); // P1
            dArray.Add(12); // P2
            dArray.Add(13); // P3
            solidId.GetDato(dArray);

            CADDatoArrayMgd dArray10024 = new CADDatoArrayMgd();
            dArray10024.Add(10, dArray[0].GetPunto());
            dArray10024.Add(11, dArray[1].GetPunto());
            // The same P0, P1, P3, P2 corner order as the panel faces is used.
            dArray10024.Add(12, dArray[3].GetPunto());
            dArray10024.Add(13, dArray[2].GetPunto());
            dArray10024.Add(8, panLay);
            IEntityIDMgd panel10024 = null;
            returnVal = ent.DrawEntity(out panel10024, (int)Cad_Objects.CAD_NT_3DFACE, dArray10024); // face

            if (panel10024 != null)
            {
                // The constructor takes the key and the entity, the same as calling Add(0, face)
                // on an empty array.
                CADDatoArrayMgd faces = new CADDatoArrayMgd(0, panel10024);
                returnVal = mod.CreateMeshFromFaces(out solidMesh, faces, panLay, false); // mesh
                if (returnVal > 0)
                    DefineVerticalPanel(panLay, solidMesh, diz, assemblyGuid);

                // The temporary face is erased even if mesh creation failed. returnVal then
                // reports the mesh status.
                ent.EraseEntity(panel10024);
            }
            return returnVal;
        }

        /// <summary>
        /// Maps the color of the layer named layBound to a panel layer and a frame layer, and
        /// creates both with matching colors. It always adds the grey back layer. It returns 0
        /// without adding any layer if layBound is not found.
        /// </summary>
        public static int Segpav_Panel_Frame_Layers(string layBound, out string layPanel, out string layPanelBack, out string layFrame)
        {
            layPanel = "";
            layPanelBack = "";
            layFrame = "";

            ITableUtilsMgd tbl = CADFactory.GetTableUtils();
            ILayerIDMgd lay = null;
            tbl.FindLayerByName(out lay, layBound);

            if (lay == null)
                return 0;

            CADDatoArrayMgd dA = new CADDatoArrayMgd();
            dA.Add((int)SignManager.Lay_CAD_Colors.TR_DB_LAYERTABLERECORD_COLOR);
            // dA is reused for every AddLayer call below, so entry 0 serves as the color setting
            // for each new layer.
            lay.GetDato(dA);

            // Examples: a blue bound gives BIM_SIGN_BLUE (blue) with a BIM_SIGN_WHITE frame, and a
            // white bound gives BIM_SIGN_BLACK with a white frame. Orange uses the BIM_SIGN_BROWN
            // name but the orange color. Any color not listed falls to default, which gives a
            // white panel and a black frame.
            switch ((SignManager.Lay_CAD_Colors)dA[0].GetIntero())
            {
                default:
                    layPanel = "BIM_SIGN_WHITE";
                    layFrame = "BIM_SIGN_BLACK";
                    dA[0].Set((int)SignManager.Lay_CAD_Colors.white);
                    // The lay variable is overwritten by each AddLayer. The layer found above is
                    // not needed after its color has been read.
                    tbl.AddLayer(out lay, layPanel, dA);
                    dA[0].Set((int)SignManager.Lay_CAD_Colors.black);
                    tbl.AddLayer(out lay, layFrame, dA);
                    break;
                case SignManager.Lay_CAD_Colors.blue:
                    layPanel = "BIM_SIGN_BLUE";
                    layFrame = "BIM_SIGN_WHITE";
                    dA[0].Set((int)SignManager.Lay_CAD_Colors.blue);
                    tbl.AddLayer(out lay, layPanel, dA);
                    dA[0].Set((int)SignManager.Lay_CAD_Colors.white);
                    tbl.AddLayer(out lay, layFrame, dA);
                    break;
                case SignManager.Lay_CAD_Colors.green:
                    layPanel = "BIM_SIGN_GREEN";
                    layFrame = "BIM_SIGN_WHITE";
                    dA[0].Set((int)SignManager.Lay_CAD_Colors.green);
                    tbl.AddLayer(out lay, layPanel, dA);
                    dA[0].Set((int)SignManager.Lay_CAD_Colors.white);
                    tbl.AddLayer(out lay, layFrame, dA);
                    break;
                case SignManager.Lay_CAD_Colors.orange:
                    layPanel = "BIM_SIGN_BROWN";
                    layFrame = "BIM_SIGN_WHITE";
                    dA[0].Set((int)SignManager.Lay_CAD_Colors.orange);
                    tbl.AddLayer(out lay, layPanel, dA);
                    dA[0].Set((int)SignManager.Lay_CAD_Colors.white);
                    tbl.AddLayer(out lay, layFrame, dA);
                    break;
                case SignManager.Lay_CAD_Colors.white:
                    layPanel = "BIM_SIGN_BLACK";
                    layFrame = "BIM_SIGN_WHITE";
                    dA[0].Set((int)SignManager.Lay_CAD_Colors.black);
                    tbl.AddLayer(out lay, layPanel, dA);
                    dA[0].Set((int)SignManager.Lay_CAD_Colors.white);
                    tbl.AddLayer(out lay, layFrame, dA);
                    break;
                case SignManager.Lay_CAD_Colors.yellow:
                    layPanel = "BIM_SIGN_YELLOW";
                    layFrame = "BIM_SIGN_BLACK";
                    dA[0].Set((int)SignManager.Lay_CAD_Colors.yellow);
                    tbl.AddLayer(out lay, layPanel, dA);
                    dA[0].Set((int)SignManager.Lay_CAD_Colors.black);
                    tbl.AddLayer(out lay, layFrame, dA);
                    break;
            }

            // The back panel layer is the same for every color: BIM_SIGN_GREY set to darkGray.
            layPanelBack = "BIM_SIGN_GREY";
            dA[0].Set((int)SignManager.Lay_CAD_Colors.darkGray);
            tbl.AddLayer(out lay, layPanelBack, dA);


            return 1;
        }

        /// <summary>
        /// Inserts the block file path3d as a standing sign and registers its sub-entities under
        /// assemblyGuid. It returns 1 on success and 0 if the anchor point or the block reference
        /// cannot be drawn. Both failure paths release the document lock first.
        /// </summary>
        public static int Segpav_CreateInternalSign(string path3d, Point3DMgd ins2d, double scale2d, double rot, Point3DMgd pntSign, string assemblyGuid, BOOLEAN fromImage = false)
        {
            IEntityUtilsMgd ent = CADFactory.GetEntityUtils();
            IGeneralUtilsMgd gen = CADFactory.GetGeneralUtils();
            gen.LockCurDoc(true);

            Point3DMgd p = ins2d;
            IEntityIDMgd id = null;
            CADDatoArrayMgd dataArray = new CADDatoArrayMgd();
            // The anchor is ins2d relative to pntSign, lifted to z 0.01. For example, ins2d (5,3)
            // with pntSign (2,1) gives (3,2,0.01).
            dataArray.Add(10, new Point3DMgd(p.x - pntSign.x, p.y - pntSign.y, 0.01));
            var returnVal = ent.DrawEntity(out id, (int)Cad_Objects.CAD_NT_POINT, dataArray); // sign anchor pointer

            if (returnVal == 0)
            {
                gen.LockCurDoc(false);
                return 0;
            }
            // Rot90onXY stands the relative offset up about a horizontal axis at angle rot through
            // the origin. Translation then moves it back by pntSign. With rot 0, (3,2,0.01)
            // becomes (3,-0.01,2) and then (5,0.99,2).
            Rot90onXY(id, rot);
            Translation(id, pntSign);
            // GetDato refills the code 10 entry with the transformed point. This works because the
            // entity is read before it is erased.
            id.GetDato(dataArray);
            ent.EraseEntity(id);
            Point3DMgd scale = new Point3DMgd(scale2d, scale2d, scale2d);
            CADDatoArrayMgd dto = new CADDatoArrayMgd();
            dto.Add(10, dataArray[0].GetPunto());
            dto.Add(50, rot);
            // Code 50 is the insertion rotation. Code 41 takes one point with the same value on
            // all three axes, for uniform scaling.
            dto.Add(41, scale);
            IBlockRefIDMgd blockId = null;
            returnVal = ent.DrawBlockRef(out blockId, path3d, dto);
            if (returnVal == 0)
            {
                gen.LockCurDoc(false);
                return 0;
            }

            if (!fromImage)
            {
                IBlockIDMgd bId = null;
                blockId.GetBlockID(out bId);
                CADDatoArrayMgd aEnt = new CADDatoArrayMgd();
                CADDatoArrayMgd filter = new CADDatoArrayMgd();
                // The filter selects only MESH entities on BIM_SIGN_GREY inside the block that
                // this reference uses.
                filter.Add(8, "BIM_SIGN_GREY");
                filter.Add((int)SignManager.Grp_CDRichApp_CAD.GRP_DB_ENTITYTABLERECORD_SUBCLASSMARKER, "MESH");
                ent.SSGetEntity(aEnt, "_X", null, null, filter, bId);

                foreach (CADDatoArrayMgd.CADDato d in aEnt)
                {
                    IEntityIDMgd id3d = d.GetEntityID();

                    Point3DMgd minExtent = null, maxExtent = null;
                    id3d.GetGeomExtents(out minExtent, out maxExtent);
                    // Uses the midpoint of the mesh's y extent. Meshes whose midpoint is above 0
                    // are erased, and those at or below 0 are kept.
                    double midsH = (minExtent.y + maxExtent.y) / 2;

                    if (midsH > 0)
                    {
                        ent.EraseEntity(id3d);
                    }
                }
            }

            CADDatoArrayMgd ids = new CADDatoArrayMgd();
            // Sub-entities are collected and registered before Explode. After that the block
            // reference itself is erased, and the exploded pieces are left in the drawing.
            GetBlockSubEnts(blockId, ids);
            SetObjects3DAggregation(ids, assemblyGuid, SignManager.SignAssemblyType); //logic DB
            blockId.Explode();
            ent.EraseEntity(blockId);

            gen.LockCurDoc(false);

            return 1;
        }

        /// <summary>
        /// Registers one entity as a PICTORAL 3D object with material CG10, color by entity, and
        /// the sign assembly's aggregation. The material category text is translated through diz. A
        /// null id returns without registering anything.
        /// </summary>
        public static void DefineVerticalPanel(string layer, IEntityIDMgd id, IDizionarioMgd diz, string assemblyGuid)
        {
            if (id == null)
                return;

            Objects3D objs3D = new Objects3D(diz);

            Obj3D panel = new Obj3D();
            panel.Layer = layer;
            panel.ObjType = (int)DataObject3DAttributes.ClassType.CDROAD_PICTORAL;
            panel.ObjTypeEnum = "PICTORAL";
            CDBIM_Materials.CDMaterial mat = new CDBIM_Materials.CDMaterial();
            mat.Name = "CG10";
            mat.Category = diz.TrMsg("Opere stradali e ferroviarie");
            mat.ColorByEnt = true; // aspetto ByEntity
            panel.Material = mat;
            panel.EntId = id;
            panel.AggregationName = assemblyGuid;
            panel.AggregationType = SignManager.SignAssemblyType;

            objs3D.Objs3D.Add(panel);

            string msg = "";
            // No options object is passed, and false skips the prompt for editing the data. Any
            // message returned in msg is ignored.
            DefineObjects3D(objs3D, null, ref msg, false); // no prompt modifica dati
        }

        /// <summary>
        /// For each layer name found, the layer is set off when visible is false and frozen when
        /// frozen is true. Names that are not found are skipped. The display is refreshed after the
        /// lock is released.
        /// </summary>
        public static void SetLayersState(List<string> layers, BOOLEAN visible, BOOLEAN frozen)
        {

            IGeneralUtilsMgd gUtils = CADFactory.GetGeneralUtils();
            ITableUtilsMgd tUtils = CADFactory.GetTableUtils();

            gUtils.LockCurDoc(true);

            foreach (string lay in layers)
            {
                ILayerIDMgd layer = null;
                tUtils.FindLayerByName(out layer, lay);
                if (layer != null)
                {
                    CADDatoArrayMgd dA = new CADDatoArrayMgd();
                    dA.Add((int)SignManager.Lay_CAD_BIM.TR_DB_LAYERTABLERECORD_IS_OFF, visible ? 0 : 1);
                    dA.Add((int)SignManager.Lay_CAD_BIM.TR_DB_LAYERTABLERECORD_IS_FROZEN, frozen ? 1 : 0);
                    layer.SetDato(dA);
                }
            }

            gUtils.LockCurDoc(false);
            gUtils.UpdateDisplay();
        }

        /// <summary>
        /// Builds a 4x4 homogeneous matrix whose last column holds pt, so each point moves by pt.
        /// For example, pt (2,1,0) moves (3,2,0) to (5,2,0).
        /// </summary>
        public static void Translation(IEntityIDMgd id, Point3DMgd pt)
        {
            double[,] m = new double[4, 4];
            List<List<double>> tempList = new List<List<double>>();
            tempList.Add(new List<double> { 1, 0, 0, pt.x });
            tempList.Add(new List<double> { 0, 1, 0, pt.y });
            tempList.Add(new List<double> { 0, 0, 1, pt.z });
            tempList.Add(new List<double> { 0, 0, 0, 1 });

            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    m[i, j] = tempList[i][j];
                }
            }
            id.TransformBy(m);
        }

        /// <summary>
        /// Rotation by rot radians about the Z axis through the origin. With rot π/2, the point
        /// (1,0,0) maps to (0,1,0).
        /// </summary>
        public static void Rot90onZ(IEntityIDMgd id, double rot)
        {
            double cRot = Math.Cos(rot);
            double sRot = Math.Sin(rot);

            double[,] m = new double[4, 4];
            List<List<double>> tempList = new List<List<double>>();
            tempList.Add(new List<double> { cRot, -sRot, 0, 0 });
            tempList.Add(new List<double> { sRot, cRot, 0, 0 });
            tempList.Add(new List<double> { 0, 0, 1, 0 });
            tempList.Add(new List<double> { 0, 0, 0, 1 });

            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    m[i, j] = tempList[i][j];
                }
            }
            id.TransformBy(m);
        }

        /// <summary>
        /// This matrix is a 90 degree rotation about the horizontal axis (cos rot, sin rot, 0)
        /// through the origin, the Rodrigues form u·uᵀ + [u]×. With rot 0, (x,y,z) maps to
        /// (x,-z,y). With rot π/2, it maps to (z,y,-x).
        /// </summary>
        public static void Rot90onXY(IEntityIDMgd id, double rot)
        {
            double cRot = Math.Cos(rot);
            double sRot = Math.Sin(rot);
            double cRot2 = Math.Pow(cRot, 2);
            double sRot2 = Math.Pow(sRot, 2);
            double[,] m = new double[4, 4];
            List<List<double>> tempList = new List<List<double>>();
            tempList.Add(new List<double> { cRot2, cRot * sRot, sRot, 0 });
            tempList.Add(new List<double> { cRot * sRot, sRot2, -cRot, 0 });
            tempList.Add(new List<double> { -sRot, cRot, 0, 0 });
            tempList.Add(new List<double> { 0, 0, 0, 1 });

            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    m[i, j] = tempList[i][j];
                }
            }
            id.TransformBy(m);
        }

        /// <summary>
        /// Returns, without applying it, a rotation Rz(c)·Ry(b)·Rx(a), with angles in radians,
        /// together with translation pt. Column 0 is the rotated X axis. For example, with a = b =
        /// c = 0 it is a pure translation by pt.
        /// </summary>
        public static double[,] Get3DMatrix(double a, double b, double c, Point3DMgd pt)
        {
            double[,] m = new double[4, 4];

            m[0, 0] = Math.Cos(b) * Math.Cos(c);
            m[1, 0] = Math.Cos(b) * Math.Sin(c);
            m[2, 0] = -Math.Sin(b);
            m[3, 0] = 0;

            m[0, 1] = Math.Sin(a) * Math.Sin(b) * Math.Cos(c) - Math.Cos(a) * Math.Sin(c);
            m[1, 1] = Math.Sin(a) * Math.Sin(b) * Math.Sin(c) + Math.Cos(a) * Math.Cos(c);
            m[2, 1] = Math.Sin(a) * Math.Cos(b);
            m[3, 1] = 0;

            m[0, 2] = Math.Cos(a) * Math.Sin(b) * Math.Cos(c) + Math.Sin(a) * Math.Sin(c);
            m[1, 2] = Math.Cos(a) * Math.Sin(b) * Math.Sin(c) - Math.Sin(a) * Math.Cos(c);
            m[2, 2] = Math.Cos(a) * Math.Cos(b);
            m[3, 2] = 0;

            m[0, 3] = pt.x;
            m[1, 3] = pt.y;
            m[2, 3] = pt.z;
            m[3, 3] = 1;

            return m;
        }

        /// <summary>
        /// Creates two polylines, each offset width/2 to one side of pol, on layer. The vertex
        /// bulges are copied unchanged to both. It returns only the status of drawing pol1. The
        /// caller owns ipol and must release it.
        /// </summary>
        public static int Offset2DPolyByWidth(IPolylineIDMgd pol, double width, string layer, out IPolylineIDMgd pol1, out IPolylineIDMgd pol2, out IPolilinea ipol)
        {
            pol1 = null;
            pol2 = null;

            IEntityUtilsMgd entUtils = CADFactory.GetEntityUtils();
            IGeneralUtilsMgd genUtils = CADFactory.GetGeneralUtils();

            // prepara variabili accesso polilinea
            ipol = CDEngineeringFactory.allocaICDObject(pol, ICDObjectMgd.CdInterfaceTypes.CD_CLPOLINEA) as IPolilinea;
            // The vertex group is read through the engineering interface, because it exposes each
            // vertex's point, CD_PUNTO value and bulge.
            Group.IGroup grPtPoly = ipol.getVertexGroup();

            // array coordinate deisderate
            CADDatoArrayMgd daUpperPolyXYZ = new CADDatoArrayMgd();
            CADDatoArrayMgd daLowerPolyXYZ = new CADDatoArrayMgd();

            // array punti polilinea
            CADDatoArrayMgd daUpperPolyPoints = new CADDatoArrayMgd();
            CADDatoArrayMgd daLowerPolyPoints = new CADDatoArrayMgd();

            // array bulge polilinea
            CADDatoArrayMgd daUpperPolyBulge = new CADDatoArrayMgd();

            Point3DMgd p1 = new Point3DMgd();  // punto estremo inferiore
            double p1AngleTan;
            DatoMgd datoPgp; // dato di vertice polilinea
            DatoMgd datoPunto; // dato di punto nel vertice
            DatoMgd datoAngPar; // dato di punto nel vertice
            int iP = 0;
            foreach (Group.IGroupMember gmp in grPtPoly)
            {
                datoPgp = new DatoMgd();
                datoPunto = new DatoMgd();
                datoAngPar = new DatoMgd();
                gmp.getDato(Group.IGroupMember.CD_PUNTOGRP, datoPgp);
                gmp.getDato(Group.IGroupMember.CD_PUNTO, datoPunto);
                gmp.getDato(Group.IGroupMember.CD_ANGPAR, datoAngPar);

                // calcola angolo parallelo in punto
                ipol.XYdaProgsuPoli(datoPunto.reale, p1, out p1AngleTan);

                Point3DMgd upperPunto = new Point3DMgd();
                Point3DMgd lowerPunto = new Point3DMgd();
                // Offsets run along the normals at angle ±π/2 from that angle. For example, vertex
                // (10,0), angle 0 and width 0.02 give upperPunto (10,0.01) and lowerPunto
                // (10,-0.01). Only x and y are set.
                upperPunto.x = datoPgp.punto.x + width / 2 * (Math.Cos(p1AngleTan + Math.PI / 2));
                upperPunto.y = datoPgp.punto.y + width / 2 * (Math.Sin(p1AngleTan + Math.PI / 2));
                lowerPunto.x = datoPgp.punto.x + width / 2 * (Math.Cos(p1AngleTan - Math.PI / 2));
                lowerPunto.y = datoPgp.punto.y + width / 2 * (Math.Sin(p1AngleTan - Math.PI / 2));

                // The names are crossed here. The -π/2 side goes into daUpperPolyPoints and is
                // drawn as pol1, and the +π/2 side goes into daLowerPolyPoints and is drawn as
                // pol2.
                daUpperPolyPoints.Add(iP, lowerPunto);
                daLowerPolyPoints.Add(iP, upperPunto);

                daUpperPolyBulge.Add(iP, datoAngPar.reale);
                iP++;
            }

            daLowerPolyXYZ.Add((int)Cad_Objects.CAD_NT_POLYLINE_COORD_XY_CONT, daLowerPolyPoints);
            daLowerPolyXYZ.Add((int)Cad_Objects.CAD_NT_POLYLINE_SEGMENT_BULGE_CONT, daUpperPolyBulge);
            daLowerPolyXYZ.Add(8, layer);
            daUpperPolyXYZ.Add((int)Cad_Objects.CAD_NT_POLYLINE_COORD_XY_CONT, daUpperPolyPoints);
            daUpperPolyXYZ.Add((int)Cad_Objects.CAD_NT_POLYLINE_SEGMENT_BULGE_CONT, daUpperPolyBulge);
            daUpperPolyXYZ.Add(8, layer);


            genUtils.LockCurDoc(true);

            // Both polylines are drawn as lightweight polylines under the document lock. The
            // status of the pol2 draw is discarded.
            entUtils.DrawPolyline(out pol2, (int)Cad_Objects.CAD_NT_POLYLINE_LWQ, daLowerPolyXYZ);
            int retVal = entUtils.DrawPolyline(out pol1, (int)Cad_Objects.CAD_NT_POLYLINE_LWQ, daUpperPolyXYZ);

            genUtils.LockCurDoc(false);

            return retVal;
        }

        /// <summary>
        /// Fills the strip between the vertex lists of pol1 and pol2 with triangles. Each triangle
        /// is a 3D face whose fourth point repeats the third. The triangles are merged into one
        /// mesh on meshLayer and then erased. It returns the CreateMeshFromFaces status, or 0 when
        /// either polyline yields no vertices.
        /// </summary>
        public static int Mesh2PolyStrip(out IEntityIDMgd mesh, IPolylineIDMgd pol1, IPolylineIDMgd pol2, string meshLayer)
        {
            IEntityUtilsMgd entUtils = CADFactory.GetEntityUtils();
            IModelingUtilsMgd modUtils = CADFactory.GetModelingUtils();
            int cv = 0;
            mesh = null;

            CADDatoArrayMgd polyVertexList1 = null;
            CADDatoArrayMgd polyVertexList2 = null;

            CADDatoArrayMgd polyPoints1 = new CADDatoArrayMgd();
            CADDatoArrayMgd polyPoints2 = new CADDatoArrayMgd();
            // Code 10 asks GetVertexes to put the vertex coordinates into element 0 as a nested
            // array.
            polyPoints1.Add(10);
            polyPoints2.Add(10);

            pol1.GetVertexes(polyPoints1);
            pol2.GetVertexes(polyPoints2);

            if (polyPoints1.GetCount() == 0 || polyPoints2.GetCount() == 0)
            {
                return cv;
            }

            polyVertexList1 = polyPoints1[0].GetArray();
            polyVertexList2 = polyPoints2[0].GetArray();

            if (polyVertexList1 == null || polyVertexList2 == null)
            {
                return cv;
            }

            List<Point3DMgd> pt1List = new List<Point3DMgd>();
            List<Point3DMgd> pt2List = new List<Point3DMgd>();

            CADDatoArrayMgd polyPoints = new CADDatoArrayMgd();

            for (int i = 0; i < polyVertexList1.GetCount(); i++)
            {
                pt1List.Add(polyVertexList1[i].GetPunto());
            }

            for (int i = 0; i < polyVertexList2.GetCount(); i++)
            {
                pt2List.Add(polyVertexList2[i].GetPunto());
            }

            if (pt1List.Count == 0 || pt2List.Count == 0)
            {
                return cv;
            }

            // The loop runs one step fewer than the longer vertex list. Each step advances both
            // lists until a list runs out.
            int maxIndex = 0;
            if (pt2List.Count > pt1List.Count)
            {
                maxIndex = pt2List.Count - 1;
            }
            else
            {
                maxIndex = pt1List.Count - 1;
            }

            Point3DMgd p1 = new Point3DMgd();
            Point3DMgd p2 = new Point3DMgd();
            Point3DMgd p1Next = new Point3DMgd();
            Point3DMgd p2Next = new Point3DMgd();
            p1 = pt1List[0];
            p2 = pt2List[0];

            int i1 = 1;
            int i2 = 1;

            // Example with pol1 A0..A2 and pol2 B0..B1: step 0 makes (A0,B0,A1) and (B0,A1,B1). At
            // step 1, p2Next stays B1, so only (A1,B1,A2) is made. That gives three triangles.
            for (int i = 0; i < maxIndex; i++)
            {
                if (i1 < pt1List.Count)
                {
                    p1Next = pt1List[i1];
                }
                if (i2 < pt2List.Count)
                {
                    p2Next = pt2List[i2];
                }

                if (i1 < pt1List.Count)
                {
                    CADDatoArrayMgd polyPoints_3DFace_1 = new CADDatoArrayMgd();
                    polyPoints_3DFace_1.Add(10, p1);
                    polyPoints_3DFace_1.Add(11, p2);
                    polyPoints_3DFace_1.Add(12, p1Next);
                    polyPoints_3DFace_1.Add(13, p1Next);
                    IEntityIDMgd panel10024_1 = null;
                    entUtils.DrawEntity(out panel10024_1, 10024, polyPoints_3DFace_1);
                    // Both triangles of a step are added under the same key i. Faces that fail to
                    // draw are left out.
                    if (panel10024_1 != null) polyPoints.Add(i, panel10024_1);
                }

                if (i2 < pt2List.Count)
                {
                    CADDatoArrayMgd polyPoints_3DFace_2 = new CADDatoArrayMgd();
                    polyPoints_3DFace_2.Add(10, p2);
                    polyPoints_3DFace_2.Add(11, p1Next);
                    polyPoints_3DFace_2.Add(12, p2Next);
                    polyPoints_3DFace_2.Add(13, p2Next);
                    IEntityIDMgd panel10024_2 = null;
                    entUtils.DrawEntity(out panel10024_2, 10024, polyPoints_3DFace_2);
                    if (panel10024_2 != null) polyPoints.Add(i, panel10024_2);
                }

                p1 = p1Next;
                p2 = p2Next;

                if (i1 < pt1List.Count)
                {
                    i1 += 1;
                }
                if (i2 < pt2List.Count)
                {
                    i2 += 1;
                }
            }

            // The mesh is built from every face collected. The temporary faces are erased whether
            // or not the mesh was created.
            cv = modUtils.CreateMeshFromFaces(out mesh, polyPoints, meshLayer, false);

            for (int i = 0; i < polyPoints.GetCount(); i++)
            {
                entUtils.EraseEntity(polyPoints[i].GetEntityID());
            }

            return cv;
        }
    }
}
