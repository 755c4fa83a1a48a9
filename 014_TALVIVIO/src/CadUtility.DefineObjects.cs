/*
 * Writes BIM metadata into CAD entities and places 3D blocks in the drawing. DefineObjects3D fills
 * the per-entity XData records (object data, classification, material, property and quantity
 * resets) from Obj3D values. The insertion helpers place a block, transform it, explode it and
 * erase the reference. Other methods let the user select BIM entities, match each one to an Obj3D
 * by ASCII handle, change its aggregation or space fields and rewrite the entity through
 * SetEntityObject3DData. The zoom helpers build a view from an alignment stretch or from object
 * extents. Methods that change entities bracket their work with LockCurDoc(true) and
 * LockCurDoc(false).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BIM_REGAPPS_MGD;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.CDBIM_Classifications;
using Quatania.CDBIM_Materials;
using Quatania.CDBIM_Objects;
using Quatania.CDEngineeringMix.Tracciato;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.CDGeometryMix;
using Quatania.GenericDatoMgd;
using WaitWnd;

namespace TALVIVIO
{
    public static partial class CadUtility
    {
        #region Define

        /// <summary>
        /// Each Obj3D goes through the same steps in order: layer, main CD_BIM data,
        /// classification, material, then the optional reset. The method stops at the first write
        /// that returns 0 and returns that 0. Otherwise it returns the status of the last material
        /// write. A null entity id aborts the whole loop with 0, and an empty list also returns 0.
        /// When ForceAlignmnetRedef is true, the alignment name already set on the Obj3D is kept
        /// instead of being read back from the entity.
        /// </summary>
        public static int DefineObjects3D(Objects3D o3d, CdClassificationManager clsmgr,
            ref string errMsg, bool ForceAlignmnetRedef = false)
        {
            int stat = 0;
            // errMsg is set before any work, so callers get this text whatever the result.
            errMsg = "Problemi durante il salvataggio dei dati nelle entità";
            foreach (Obj3D t in o3d.Objs3D)
            {
                IEntityIDMgd ent = t.EntId;
                if (ent == null)
                {
                    return 0;
                }

                // Entities end up on a layer with the BIM_ prefix. Layers that already start with
                // it are left alone, so the prefix is never doubled.
                if (!t.Layer.StartsWith("BIM_"))
                {
                    ent.SetLayer("BIM_" + t.Layer);
                }

                #region CDXDATA

                CADDatoArrayMgd da = new CADDatoArrayMgd();
                //cerco se la polilinea ha cdxData associata leggo le info e se devo ho avuto un cambio di asse del tracciato aggiorno i dati
                //altrimenti mantengo i dati di prima
                CADDatoArrayMgd cdxData = new CADDatoArrayMgd();
                string NomeInternoTrac = "";
                ent.GetXData(BimRegApps.CD_BIM, cdxData);
                // Item 1 of the stored CD_BIM record holds the previous object type. If it differs
                // from the new ObjType, IFC_GUID is cleared before rewriting. Records with fewer
                // than 5 items are not checked.
                if (cdxData.GetCount() >= 5)
                {
                    if (cdxData[1].GetIntero() != t.ObjType)
                    {
                        t.IFC_GUID = "";
                    }
                }

                if (!ForceAlignmnetRedef)
                {
                    // Item 6 holds the internal alignment name. With fewer than 8 items the name
                    // stays empty, which detaches the object from any alignment.
                    if (cdxData.GetCount() >= 8)
                    {
                        NomeInternoTrac = cdxData[6].GetStringa();
                    }

                    t.NomeInteroTrac = NomeInternoTrac;
                }

                // SetEntityObject3DData writes the main record from t. It must run before the
                // classification and material records, because a 0 here skips them for this entity
                // and for every later one.
                stat = SetEntityObject3DData(t, ent);
                if (stat == 0)
                {
                    break;
                }

                #endregion

                #region Classificazione

                // The classification record always has one application name followed by eight
                // strings. When the classification is not found by name, four empty strings stand
                // in for source, edition, date and location, so readers can rely on fixed
                // positions.
                if (t.ClassificationElement != null && clsmgr != null)
                {
                    Classification cls = clsmgr.Classifications.FirstOrDefault(s => s.Name == t.ClassificationName);
                    da = new CADDatoArrayMgd();
                    da.Add(1001, BimRegApps.CD_BIM_CLASSIFICATION);
                    da.Add(1000, t.ClassificationName);
                    da.Add(1000, t.UserStyleName);
                    da.Add(1000, t.ClassificationElement.Code);
                    da.Add(1000, t.ClassificationElement.Description);
                    if (cls != null)
                    {
                        da.Add(1000, cls.Source);
                        da.Add(1000, cls.Edition);
                        da.Add(1000, cls.EditionDate);
                        da.Add(1000, cls.Location);
                    }
                    else
                    {
                        da.Add(1000, "");
                        da.Add(1000, "");
                        da.Add(1000, "");
                        da.Add(1000, "");
                    }

                    stat = ent.SetXData(da);

                    if (stat == 0) break;
                }
                else
                {
                    // With no classification element or no manager, the record is written with
                    // only its application name and no values.
                    da = new CADDatoArrayMgd();
                    da.Add(1001, BimRegApps.CD_BIM_CLASSIFICATION);
                    stat = ent.SetXData(da);

                    if (stat == 0) break;
                }

                #endregion

                #region Materiali

                if (t.Material != null)
                {
                    int r = t.Material.ColorRED;
                    int g = t.Material.ColorGREEN;
                    int b = t.Material.ColorBLUE;

                    // With ColorByEnt, the RGB written to the material comes from the entity and
                    // not from the material. Group 62 is the DXF colour index, and 256 there means
                    // ByLayer.
                    if (t.Material.ColorByEnt)
                    {
                        CADDatoArrayMgd dac = new CADDatoArrayMgd();
                        dac.Add(62);
                        dac.Add(10201);
                        dac.Add(10202);
                        dac.Add(10203);
                        ent.GetDato(dac);
                        // ByLayer colour: the RGB is read from the entity's layer. If the layer is
                        // not found, the material's own RGB values are kept.
                        if (dac[0].GetIntero() == 256)
                        {
                            string lay = "";
                            ent.GetLayer(ref lay);
                            CADDatoArrayMgd cda1 = new CADDatoArrayMgd();
                            cda1.Add(10201);
                            cda1.Add(10202);
                            cda1.Add(10203);
                            ITableUtilsMgd tableUtils = CADFactory.GetTableUtils();
                            ILayerIDMgd layerId = null;
                            tableUtils.FindLayerByName(out layerId, lay, null);
                            if (layerId != null)
                            {
                                layerId.GetDato(cda1);
                                r = cda1[0].GetIntero();
                                g = cda1[1].GetIntero();
                                b = cda1[2].GetIntero();
                            }
                        }
                        else
                        {
                            // Explicit colour: the RGB is taken from the entity's own 10201 to
                            // 10203 values, requested in that order into dac.
                            r = dac[1].GetIntero();
                            g = dac[2].GetIntero();
                            b = dac[3].GetIntero();
                        }
                    }


                    // The material record uses three strings (name, category, description), then
                    // r, g and b as 16-bit integers (group 1070).
                    da = new CADDatoArrayMgd();

                    da.Add(1001, BimRegApps.CD_BIM_MATERIAL);
                    da.Add(1000, t.Material.Name);
                    da.Add(1000, t.Material.Category);
                    da.Add(1000, t.Material.Descriprion);
                    da.Add(1070, r);
                    da.Add(1070, g);
                    da.Add(1070, b);
                    stat = ent.SetXData(da);
                    if (stat == 0)
                    {
                        break;
                    }

                    // The same RGB is written back onto the entity, so its displayed colour
                    // matches the material record. The status of this write is not checked.
                    CADDatoArrayMgd da1 = new CADDatoArrayMgd();
                    da1.Add(10201, r);
                    da1.Add(10202, g);
                    da1.Add(10203, b);
                    ent.SetDato(da1);
                }
                else
                {
                    da = new CADDatoArrayMgd();
                    da.Add(1001, BimRegApps.CD_BIM_MATERIAL);
                    stat = ent.SetXData(da);
                    if (stat == 0)
                    {
                        break;
                    }
                }

                #endregion

                //azzero le strutture di Prop e Quantità
                if (t.Reset)
                {
                    // Property and quantity sets are written with only their application names.
                    // Their write statuses are ignored and do not affect stat.
                    da = new CADDatoArrayMgd();
                    da.Add(1001, BimRegApps.CD_BIM_PSET);
                    ent.SetXData(da);
                    da = new CADDatoArrayMgd();
                    da.Add(1001, BimRegApps.CD_BIM_QSET);
                    ent.SetXData(da);
                }
            }

            return stat;
        }


        /// <summary>
        /// Returns 0 for a null spo. Otherwise it returns the DrawBlockRef status when that is not
        /// positive, or else the status of erasing the block reference after it is exploded. Only
        /// the exploded entities remain in the drawing.
        /// </summary>
        public static int InsertObject3DOnPoint(SinglePointObject spo,
            Point3DMgd pnt, double rotation = 0)
        {
            int stat = 0;

            if (spo == null)
            {
                return stat;
            }

            IEntityUtilsMgd entUtils = CADFactory.GetEntityUtils();
            CADDatoArrayMgd da = new CADDatoArrayMgd();
            // DXF 10 is the insertion point and 50 the rotation angle.
            da.Add(10, pnt);
            da.Add(50, rotation);

            IBlockRefIDMgd br = null;
            stat = entUtils.DrawBlockRef(out br, spo.DwgFileName, da, null);

            if (stat <= 0)
            {
                return stat;
            }

            stat = br.Explode();
            stat = entUtils.EraseEntity(br);

            return stat;
        }

        /// <summary>
        /// Places one block per vertex pair of two polylines with matching vertex counts. Each
        /// block sits at the midpoint of its pair, turned in plan to face from the first vertex to
        /// the second and tilted by their height difference. Returns -1 if reading vertices did not
        /// give a combined status of at least 2, and -2 on a vertex count mismatch. Returns 0 as
        /// soon as any insertion fails, leaving earlier blocks in place. With no vertices, the
        /// summed read status is returned.
        /// </summary>
        public static int InsertSpecialObject3D_Sleeper(SinglePointObject spo, IPolylineIDMgd polID1,
            IPolylineIDMgd polID2)
        {
            int stat = 0;
            IEntityUtilsMgd entUtils = CADFactory.GetEntityUtils();
            IGeneralUtilsMgd gUtils = CADFactory.GetGeneralUtils();
            CADDatoArrayMgd dacArw1 = new CADDatoArrayMgd(10);
            CADDatoArrayMgd dacArw2 = new CADDatoArrayMgd(10);
            CADDatoArrayMgd dac1 = new CADDatoArrayMgd();
            CADDatoArrayMgd dac2 = new CADDatoArrayMgd();
            stat = polID1.GetVertexes(dacArw1);
            stat += polID2.GetVertexes(dacArw2);
            if (stat < 2)
            {
                return -1;
            }

            // Element 0 of each result holds the nested array of vertex points.
            dac1 = dacArw1[0].GetArray();
            dac2 = dacArw2[0].GetArray();
            if (dac1.GetCount() != dac2.GetCount())
            {
                return -2;
            }

            for (int i = 0; i < dac1.GetCount(); i++)
            {
                Point3DMgd pa1 = dac1[i].GetPunto();
                Point3DMgd pa2 = dac2[i].GetPunto();
                Point3DMgd center = new Point3DMgd((pa1.x + pa2.x) / 2, (pa1.y + pa2.y) / 2, (pa1.z + pa2.z) / 2);

                double radAlfa = Math.Sqrt(Math.Pow((pa2.x - pa1.x), 2) + Math.Pow((pa2.y - pa1.y), 2));
                // Atan only covers -90 to 90 degrees, so directions with negative x get π added.
                // Example: pa1 (0,0,0) and pa2 (-2,0,0) give atan(0/-2) = 0, then rotZ = π, which
                // points along -x.
                double rotZ = Math.Atan((pa2.y - pa1.y) / (pa2.x - pa1.x));
                double diffx = pa2.x - pa1.x;
                double diffy = pa2.y - pa1.y;
                double diffz = pa2.z - pa1.z;
                if (diffx < 0 && diffy >= 0)
                {
                    rotZ = Math.PI + rotZ;
                }
                else if (diffx <= 0 && diffy < 0)
                {
                    rotZ = Math.PI + rotZ;
                }

                double r = Math.Sqrt(Math.Pow((pa2.x - pa1.x), 2) + Math.Pow((pa2.y - pa1.y), 2) +
                                     Math.Pow((pa2.z - pa1.z), 2));
                // The slope uses the plan distance radAlfa as the run. It is negated because rotY
                // is passed into Get3DMatrix with the opposite sign.
                double rotY = Math.Atan(diffz / radAlfa);
                rotY = -rotY;
                CADDatoArrayMgd da = new CADDatoArrayMgd();
                da.Add(10, new Point3DMgd(0, 0, 0));
                IBlockRefIDMgd br = null;
                // The block is inserted at the origin so that the matrix alone sets its final
                // position and orientation.
                stat = entUtils.DrawBlockRef(out br, spo.DwgFileName, da, null);
                if (stat <= 0)
                {
                    return 0;
                }

                double[,] mat = new double[4, 4];

                mat = Get3DMatrix(0, rotY, rotZ, center);

                stat = br.TransformBy(mat);
                stat = br.Explode();
                stat = entUtils.EraseEntity(br);
            }

            return stat;
        }

        /// <summary>
        /// Returns -1 when the drawing file does not exist. Otherwise it returns the block
        /// insertion status. The results of transform, explode and erase are not checked and do not
        /// change the returned value.
        /// </summary>
        public static int InsertSpecialObject3D_Turnout(string dwgTurnout3D, Point3DMgd pnt, double rotH,
            double rotV)
        {
            int stat = 0;
            if (!System.IO.File.Exists(dwgTurnout3D))
            {
                return -1;
            }

            IEntityUtilsMgd entUtils = CADFactory.GetEntityUtils();

            CADDatoArrayMgd da = new CADDatoArrayMgd();
            da.Add(10, new Point3DMgd(0, 0, 0));
            IBlockRefIDMgd br = null;
            stat = entUtils.DrawBlockRef(out br, dwgTurnout3D, da, null);
            if (stat <= 0)
            {
                return stat;
            }

            // Like the sleeper, the vertical angle is passed negated, and pnt is the target
            // position for the block inserted at the origin.
            double[,] mat = Get3DMatrix(0, -rotV, rotH, pnt);
            br.TransformBy(mat);
            br.Explode();
            entUtils.EraseEntity(br);
            return stat;
        }

        #endregion


        /// <summary>
        /// Sets the aggregation name and type on every listed entity that has readable Obj3D data,
        /// then rewrites it. stat counts the entities whose data could not be read. The method
        /// returns 1 only when that count is zero, otherwise 0, even if some entities were updated.
        /// </summary>
        public static int SetObjects3DAggregation(CADDatoArrayMgd entIds, string aggName, string aggType)
        {
            IGeneralUtilsMgd utils = CADFactory.GetGeneralUtils();
            utils.LockCurDoc(true);
            int stat = 0;
            foreach (CADDatoArrayMgd.CADDato item in entIds)
            {
                var e = item.GetEntityID();

                Obj3D o3d = new Obj3D();
                if (GetObject3DData(ref o3d, e) != 0)
                {
                    o3d.AggregationName = aggName;
                    o3d.AggregationType = aggType;
                    SetEntityObject3DData(o3d, e);
                }
                else
                    stat += +1;
            }

            utils.LockCurDoc(false);
            if (stat > 0)
                return 0;
            return 1;
        }


        /// <summary>
        /// The selection filter needs CD_BIM XData together with a MESH or 3DSOLID subclass. The -4
        /// "&lt;or" and "or&gt;" pair groups the two subclass tests. At most 10000 entities are
        /// taken. selIds is always assigned, and it stays empty when nothing is selected.
        /// </summary>
        public static int AssignObject3DAggregation(string aggName, string aggType, out CADDatoArrayMgd selIds)
        {
            IEntityUtilsMgd u = CADFactory.GetEntityUtils();
            IGeneralUtilsMgd utils = CADFactory.GetGeneralUtils();
            CADDatoArrayMgd filter = new CADDatoArrayMgd();
            CADDatoArrayMgd ids = new CADDatoArrayMgd();
            filter.Add(1001, BimRegApps.CD_BIM);
            filter.Add(-4, "<or");
            filter.Add((int)SignManager.Grp_CDRichApp_CAD.GRP_DB_ENTITYTABLERECORD_SUBCLASSMARKER, "MESH");
            filter.Add((int)SignManager.Grp_CDRichApp_CAD.GRP_DB_ENTITYTABLERECORD_SUBCLASSMARKER, "3DSOLID");
            filter.Add(-4, "or>");
            var stat = u.SSGetEntity(ids, null, null, null, filter, 10000);
            if (stat > 0)
            {
                stat = SetObjects3DAggregation(ids, aggName, aggType);
            }

            selIds = ids;
            return stat;
        }

        /// <summary>
        /// Asks for a selection of CD_BIM entities. Each selected entity is matched to an Obj3D in
        /// objects by ASCII handle, using a linear search. Selected entities with no match are
        /// skipped. Matched objects get the alignment and longitudinal space names and lose any
        /// other space decomposition, so the two kinds of space never coexist. The selection status
        /// is returned.
        /// </summary>
        public static int DefineObjects3DLongitudinalSpace(string prompt, string nomeInternoTrac, string nomeLS
            , ref Objects3D objects)
        {
            // preparo filtro di selezione che seleziona solo le entità con dati BIM
            // per la definizione di LS
            int stat = 0;
            IEntityUtilsMgd u = CADFactory.GetEntityUtils();
            CADDatoArrayMgd ids = new CADDatoArrayMgd();
            CADDatoArrayMgd filter = new CADDatoArrayMgd();
            filter.Add(1001, BimRegApps.CD_BIM);
            CADFactory.GetGeneralUtils().Prompt(prompt);
            stat = u.SSGetEntity(ids, null, null, null, filter, 10000);
            if (stat > 0)
            {
                foreach (CADDatoArrayMgd.CADDato item in ids)
                {
                    var e = item.GetEntityID();
                    string asciiHandle = "";
                    e.GetAsciiHandle(ref asciiHandle);
                    Obj3D o3d = null;
                    foreach (var t in objects.Objs3D)
                    {
                        string t_asciiHandle = "";
                        t.EntId.GetAsciiHandle(ref t_asciiHandle);
                        if (asciiHandle == t_asciiHandle)
                        {
                            o3d = t;
                            break;
                        }
                    }

                    if (o3d != null)
                    {
                        o3d.NomeInteroTrac = nomeInternoTrac;
                        o3d.LongitudinalSpace = nomeLS;
                        o3d.OtherSpaceDecomposition = "";
                        SetEntityObject3DData(o3d, e);
                    }
                }
            }

            return stat;
        }

        public static void ChangeLongitudinalSpaceName(ITracciato tr, List<Obj3D> objs, string newName, string oldName)
        {
            IGeneralUtilsMgd utils = CADFactory.GetGeneralUtils();
            utils.LockCurDoc(true);
            // The group is edited on a copy and then set back as the alignment's container. Only
            // members whose datum 7 equals oldName are renamed.
            IGroup group = tr.getGroup(1532).getCopia() as IGroup;
            foreach (IGroupMember groupMember in group)
            {
                DatoMgd da = new DatoMgd();
                groupMember.getDato(7, da);
                if (da.stringa == oldName)
                {
                    da.stringa = newName;
                    groupMember.setDato(da);
                }
            }

            tr.setContainer(group);
            // The drawing is refreshed first. Then every Obj3D passed in is rewritten, not only
            // those that used oldName.
            tr.aggiornaDisegno();
            foreach (Obj3D t in objs)
            {
                SetEntityObject3DData(t, t.EntId);
            }

            utils.LockCurDoc(false);
        }


        /// <summary>
        /// With a non-empty prompt, the user selects entities. Assigning sets the space definition
        /// and clears the alignment and longitudinal space fields. Removing clears the
        /// decomposition only where it contains this space's definition string. With an empty
        /// prompt and remove set, every object in the list is checked without any selection. With
        /// an empty prompt and remove not set, nothing changes and 0 is returned.
        /// </summary>
        public static int DefineObjects3DOtherSpaces(string prompt, CDOtherSpace os, ref Objects3D objects,
            bool remove = false)
        {
            // preparo filtro di selezione che seleziona solo le entità con dati BIM
            int stat = 0;
            IEntityUtilsMgd u = CADFactory.GetEntityUtils();
            CADDatoArrayMgd ids = new CADDatoArrayMgd();
            CADDatoArrayMgd filter = new CADDatoArrayMgd();
            filter.Add(1001, BimRegApps.CD_BIM);

            if (prompt != "")
            {
                CADFactory.GetGeneralUtils().Prompt(prompt);
                stat = u.SSGetEntity(ids, null, null, null, filter, 10000);
                if (stat > 0)
                {
                    foreach (CADDatoArrayMgd.CADDato item in ids)
                    {
                        var e = item.GetEntityID();
                        string asciiHandle = "";
                        e.GetAsciiHandle(ref asciiHandle);
                        Obj3D o3d = null;
                        foreach (var t in objects.Objs3D)
                        {
                            string t_asciiHandle = "";
                            t.EntId.GetAsciiHandle(ref t_asciiHandle);
                            if (asciiHandle == t_asciiHandle)
                            {
                                o3d = t;
                                break;
                            }
                        }

                        if (o3d != null)
                        {
                            if (!remove)
                            {
                                o3d.NomeInteroTrac = "";
                                o3d.LongitudinalSpace = "";
                                o3d.OtherSpaceDecomposition = os.GetStringDefinition();
                            }
                            else
                            {
                                if (o3d.OtherSpaceDecomposition.Contains(os.GetStringDefinition()))
                                {
                                    o3d.OtherSpaceDecomposition = "";
                                }
                            }

                            SetEntityObject3DData(o3d, e);
                        }
                    }
                }
            }
            else if (remove)
            {
                objects.Objs3D.ForEach((t) =>
                {
                    if (t.OtherSpaceDecomposition.Contains(os.GetStringDefinition()))
                    {
                        t.OtherSpaceDecomposition = "";
                        SetEntityObject3DData(t, t.EntId);
                    }
                });
            }

            return stat;
        }

        /// <summary>
        /// Each non-empty decomposition string is parsed back into a CDOtherSpace. An object is
        /// updated only when space, old name and old type all match, and it is then rewritten to
        /// its entity.
        /// </summary>
        public static void ChangeOtherSpace(List<Obj3D> objs, string space, string newName, string newType,
            string oldName, string oldType)
        {
            foreach (Obj3D t in objs)
            {
                if (t.OtherSpaceDecomposition != "")
                {
                    CDOtherSpace otsp = new CDOtherSpace(t.OtherSpaceDecomposition);
                    if (otsp.Space == space && otsp.SpaceName == oldName && otsp.SpaceType == oldType)
                    {
                        otsp.SpaceName = newName;
                        otsp.SpaceType = newType;
                        t.OtherSpaceDecomposition = otsp.GetStringDefinition();
                        SetEntityObject3DData(t, t.EntId);
                    }
                }
            }
        }


        /// <summary>
        /// Collects layer names for every prefix, optionally adding BIM_ to names that lack it. A
        /// name is kept once, in the order first found, so BIM_X found directly and X with the
        /// prefix added give a single entry.
        /// </summary>
        public static List<string> GetLayerList(string[] prefixes, bool add_BIM_Prefix)
        {
            List<string> list = new List<string>();
            ITableUtilsMgd tableUtils = CADFactory.GetTableUtils();
            CADDatoArrayMgd da = new CADDatoArrayMgd();
            foreach (var t in prefixes)
            {
                tableUtils.FindLayerNamesByNamePrefix(t, da);
                foreach (CADDatoArrayMgd.CADDato dat in da)
                {
                    string name = dat.GetStringa();
                    if (add_BIM_Prefix && !name.StartsWith("BIM_"))
                    {
                        name = "BIM_" + dat.GetStringa();
                    }

                    if (!list.Contains(name))
                    {
                        list.Add(name);
                    }
                }
            }

            return list;
        }

        #region METODI ZOOM (OCCHIO AL NUMERO FLOTTANTE TRA SCREEN COORDS e WORLD COORDS)

        /// <summary>
        /// Returns null when tr is null. Otherwise it returns the temporary polyline drawn along
        /// the stretch, which may be null if drawing failed; the caller is left to handle that
        /// polyline. The zoom is posted as a command, so it runs after this method returns.
        /// </summary>
        public static IEntityIDMgd ZoomLongitudinalSpace(ITracciato tr, double pi, double pf)
        {
            if (tr == null) return null;

            DatoMgd minimumChess = new DatoMgd();
            tr.getDato((int)TracciatoDati.CODICE_TRACCIATO_SCALAMAGLIATURA, minimumChess);
            double minCH = minimumChess.reale;
            // The alignment's mesh scale is used as the sampling step, with 1 standing in for 0 so
            // the loop always advances.
            if (minCH == 0)
                minCH = 1;

            double currProgr = pi;
            double rotZ = 0;
            double rotY = 0;

            CADDatoArrayMgd da = new CADDatoArrayMgd();
            int num = 0;
            // Samples run from pi up to pf in steps of minCH. pf itself is included only if a step
            // lands on it. Example: pi 0, pf 25, step 10 samples 0, 10 and 20. With pi greater
            // than pf, no points are sampled.
            while (currProgr <= pf)
            {
                Point3DMgd pt = new Point3DMgd();
                Point3DMgd perp = new Point3DMgd();
                tr.getDatiAProg(currProgr, pt, ref rotZ, perp, ref rotY);

                da.Add(num, pt);
                num++;
                currProgr += minCH;
            }

            IGeneralUtilsMgd u = CADFactory.GetGeneralUtils();
            IEntityUtilsMgd e = CADFactory.GetEntityUtils();

            #region ZOOM LS poligonazione della LS

            string layer = "0";
            CADDatoArrayMgd da1 = new CADDatoArrayMgd();
            if (u.GetVar("CLAYER", da1) > 0)
            {
                layer = da1[0].GetStringa();
            }

            CADDatoArrayMgd vardir = new CADDatoArrayMgd();
            if (u.GetVar("VIEWDIR", vardir) > 0)
            {
                // A view direction whose z is not 1 is not a plan view, so _plan is run first to
                // make the 2D extents match the screen.
                if (vardir[0].GetPunto().z != 1)
                {
                    u.SendToExecute("_plan\n\n");
                }
            }

            u.LockCurDoc(true);
            IPolylineIDMgd placeholder = null;
            CADDatoArrayMgd arr = new CADDatoArrayMgd();
            // The sampled points become the vertices. Groups 40 and 41 give start and end width
            // 10, 8 is the current layer and 62 colour index 2.
            arr.Add(10, da);
            arr.Add(40, 10.0);
            arr.Add(41, 10.0);
            arr.Add(8, layer);
            arr.Add(62, 2);
            arr.Add(47, 230);
            int stat = e.DrawPolyline(out placeholder, (int)CCodiceTipoEntita.CODICE_ENTITA_CDLINESTRING, arr);
            if (stat > 0)
            {
                Point3DMgd p1 = null;
                Point3DMgd p2 = null;
                placeholder.GetGeomExtents(out p1, out p2);

                Point3DMgd center = new Point3DMgd();
                center.x = (p2.x + p1.x) / 2;
                center.y = (p2.y + p1.y) / 2;
                string command = "_zoom\n_c\n";
                // Invariant culture keeps the decimal point as "." so it cannot be confused with
                // the "," that separates coordinates in the command text.
                command += center.x.ToString(CultureInfo.InvariantCulture) + "," + center.y.ToString(CultureInfo.InvariantCulture) + "\n\n";
                u.PostCommand(command);
            }

            u.LockCurDoc(false);

            #endregion

            return placeholder;
        }


        /// <summary>
        /// Does nothing for an empty list. Otherwise it merges the extents of every object into one
        /// box, brings the main window forward, and posts a zoom: "_c" centres on the box's 3D
        /// centre and "_w" windows its plan corners. Any other key skips the zoom. The box can also
        /// be drawn as temporary vectors.
        /// </summary>
        public static void Zoom3DObjectsBox(List<Obj3D> o3d, string zoom_key = "_c", bool showbox = true)
        {
            if (o3d.Count == 0) return;

            // max and min start at opposite extremes, so the first object's extents always replace
            // them.
            Point3DMgd max = new Point3DMgd(double.MinValue, double.MinValue, double.MinValue);
            Point3DMgd min = new Point3DMgd(double.MaxValue, double.MaxValue, double.MaxValue);
            foreach (var t in o3d)
            {
                Point3DMgd pmin = null;
                Point3DMgd pmax = null;
                t.EntId.GetGeomExtents(out pmin, out pmax);
                if (pmin.x < min.x) min.x = pmin.x;
                if (pmin.y < min.y) min.y = pmin.y;
                if (pmin.z < min.z) min.z = pmin.z;
                if (pmax.x > max.x) max.x = pmax.x;
                if (pmax.y > max.y) max.y = pmax.y;
                if (pmax.z > max.z) max.z = pmax.z;
            }

            _EnableMainWindow(true);
            _SetActiveMainWindow();
            _SetFocusMainWindow();
            IGeneralUtilsMgd cadUtl = CADFactory.GetGeneralUtils();
            cadUtl.UpdateDisplay();


            cadUtl.LockCurDoc(true);
            // use the "_zoom" window  or center in order to define the current view
            if (zoom_key == "_c")
            {
                string program = "_zoom\n_c\n";
                // Example: min (0,0,0) and max (4,2,1) give the centre 2,1,0.5.
                program = program + ((max.x + min.x) / 2.0).ToString(CultureInfo.InvariantCulture) + ",";
                program = program + ((max.y + min.y) / 2.0).ToString(CultureInfo.InvariantCulture) + ",";
                program = program + ((max.z + min.z) / 2.0).ToString(CultureInfo.InvariantCulture) + "\n\n";

                cadUtl.PostCommand(program);
            }
            else if (zoom_key == "_w")
            {
                string program = "_zoom\n_w\n";
                program = program + min.x.ToString(CultureInfo.InvariantCulture) + "," + min.y.ToString(CultureInfo.InvariantCulture) + "\n";
                program = program + max.x.ToString(CultureInfo.InvariantCulture) + "," + max.y.ToString(CultureInfo.InvariantCulture) + "\n";

                cadUtl.PostCommand(program);
            }

            #region SHOW BOX

            // Twelve edges are drawn: the bottom and top rectangles, each closed by repeating its
            // first point, then four vertical edges at the corners.
            if (showbox)
            {
                CADDatoArrayMgd vert1 = new CADDatoArrayMgd();
                CADDatoArrayMgd vert2 = new CADDatoArrayMgd();
                CADDatoArrayMgd vert3 = new CADDatoArrayMgd();
                //maxmin
                vert1.Add(0, new Point3DMgd(min.x, min.y, min.z));
                vert1.Add(1, new Point3DMgd(max.x, min.y, min.z));
                vert1.Add(2, new Point3DMgd(max.x, max.y, min.z));
                vert1.Add(3, new Point3DMgd(min.x, max.y, min.z));
                vert1.Add(4, new Point3DMgd(min.x, min.y, min.z));
                cadUtl.GrDraw(vert1, 2, 1);
                //maxmax
                vert2.Add(0, new Point3DMgd(min.x, min.y, max.z));
                vert2.Add(1, new Point3DMgd(max.x, min.y, max.z));
                vert2.Add(2, new Point3DMgd(max.x, max.y, max.z));
                vert2.Add(3, new Point3DMgd(min.x, max.y, max.z));
                vert2.Add(4, new Point3DMgd(min.x, min.y, max.z));
                cadUtl.GrDraw(vert2, 2, 1);
                //altezza
                vert3.Add(0, new Point3DMgd(min.x, min.y, min.z));
                vert3.Add(1, new Point3DMgd(min.x, min.y, max.z));
                cadUtl.GrDraw(vert3, 2, 1);
                vert3 = new CADDatoArrayMgd();
                vert3.Add(0, new Point3DMgd(max.x, min.y, min.z));
                vert3.Add(1, new Point3DMgd(max.x, min.y, max.z));
                cadUtl.GrDraw(vert3, 2, 1);
                vert3 = new CADDatoArrayMgd();
                vert3.Add(0, new Point3DMgd(max.x, max.y, min.z));
                vert3.Add(1, new Point3DMgd(max.x, max.y, max.z));
                cadUtl.GrDraw(vert3, 2, 1);
                vert3 = new CADDatoArrayMgd();
                vert3.Add(0, new Point3DMgd(min.x, max.y, min.z));
                vert3.Add(1, new Point3DMgd(min.x, max.y, max.z));
                cadUtl.GrDraw(vert3, 2, 1);
            }

            #endregion

            cadUtl.LockCurDoc(false);
        }
        #endregion
    }
}
