/*
 * Keeps two in-memory lists, assemblies and pavements, in step with line entities on layer
 * "CD-RISERVATO" that carry CD_BIM_AGGREGATIONS extended data. LoadAggregationsFromDrawing selects
 * those lines, reads each one's data and sorts it into one list or the other. SaveAggregation
 * draws a line for an aggregation that has no entity yet, adds it to its list, then rewrites the
 * data. DeleteAggregation erases the entity and drops the object from its list. EntId is what
 * joins each object to its line, so an object must be loaded or saved before it can be deleted.
 */
using BIM_OBJ;
using BIM_REGAPPS_MGD;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using System.Collections.Generic;

namespace Quatania.CDBIM_Objects
{
    /// <summary>
    /// Access to Drawing Assemblies and Pavements.
    /// </summary>
    public class CdAggregationManager
    {
        /// <summary>
        /// List of CdAssembly
        /// </summary>
        public List<CdAssembly> AssemblyList = new List<CdAssembly>();
        /// <summary>
        /// List of CdPavement
        /// </summary>
        public List<CdPavement> PavementList = new List<CdPavement>();

        /// <summary>
        /// Load in lists all the Aggregations (assemblys and pavements) contain in Drawing
        /// </summary>
        public void LoadAggregationsFromDrawing()
        {
            IEntityUtilsMgd entUtils = CADFactory.GetEntityUtils();
            CADDatoArrayMgd filter1 = new CADDatoArrayMgd();
            // The filter matches by application name (group 1001) and layer (group 8), so only
            // lines written by SaveAggregation are returned. The lists are not cleared first, so a
            // second call appends the same aggregations again.
            filter1.Add(1001, BimRegApps.CD_BIM_AGGREGATIONS);
            filter1.Add(5020, "LINE");
            filter1.Add(8, "CD-RISERVATO");
            CADDatoArrayMgd ids = new CADDatoArrayMgd();
            entUtils.SSGetEntity(ids, "_X", null, null, filter1, 10000);
            foreach (CADDatoArrayMgd.CADDato dto in ids)
            {
                IEntityIDMgd objId = dto.GetEntityID();
                CADDatoArrayMgd retbuffer = new CADDatoArrayMgd();
                // The data layout is [0] application name, [1] type code, [2] name, [3]
                // description, [4] TypeEnum, which is the order SaveAggregation writes.
                objId.GetXData(BimRegApps.CD_BIM_AGGREGATIONS, retbuffer);
                if (retbuffer.GetCount() > 0)
                {
                    // A type code of 1100 makes an assembly. Any other code, including the
                    // PAVEMENT code, makes a pavement.
                    if (retbuffer[1].GetIntero() == 1100)
                    {
                        // Assembly
                        CdAssembly ba = new CdAssembly();
                        // The entity id is stored so that later SaveAggregation and
                        // DeleteAggregation calls update this same line instead of drawing a new
                        // one.
                        ba.EntId = objId;
                        ba.Name = retbuffer[2].GetStringa();
                        ba.Description = retbuffer[3].GetStringa();
                        ba.TypeEnum = retbuffer[4].GetStringa();
                        AssemblyList.Add(ba);
                    }
                    else
                    {
                        // Pavement
                        CdPavement cp = new CdPavement();
                        cp.EntId = objId;
                        cp.Name = retbuffer[2].GetStringa();
                        cp.Description = retbuffer[3].GetStringa();
                        cp.TypeEnum = retbuffer[4].GetStringa();
                        PavementList.Add(cp);
                    }
                }
            }
        }

        /// <summary>
        /// Save an assembly/pavement in Drawing
        /// </summary>
        /// <param name="cda">CdAssembly or CdPavement object</param>
        public void SaveAggregation(CdAggregation cda)
        {
            IEntityUtilsMgd eu = CADFactory.GetEntityUtils();
            // The document stays locked while the layer, the entity and the data are changed. It
            // is unlocked at the end of the method.
            CADFactory.GetGeneralUtils().LockCurDoc(true);

            // Create the CD_BIM_LAYER 
            ITableUtilsMgd tu = CADFactory.GetTableUtils();
            ILayerIDMgd layer_id = null;
            CADDatoArrayMgd layerProp = new CADDatoArrayMgd();
            // Not-plot and freeze are applied after AddLayer. If AddLayer gives back no id, the
            // layer keeps whatever properties it already had.
            layerProp.Add((int)CADDato.ProprietaLayerEnum.ALWAYSNOTPLOT, 1);
            layerProp.Add((int)CADDato.ProprietaLayerEnum.FREEZE, 1);
            tu.AddLayer(out layer_id,
                        "CD-RISERVATO",
                        null,
                        null);
            if (layer_id != null)
                layer_id.SetDato(layerProp);

            // Type : Assembly
            if (cda is CdAssembly)
            {
                IEntityIDMgd objId = cda.EntId;
                CADDatoArrayMgd data = new CADDatoArrayMgd();
                // The line sits at (-10,-10)-(-11,-11) on the reserved layer. It exists only to
                // carry the extended data.
                data.Add(10, new Quatania.GenericDatoMgd.Point3DMgd(-10, -10, 0));
                data.Add(11, new Quatania.GenericDatoMgd.Point3DMgd(-11, -11, 0));
                data.Add(8, "CD-RISERVATO");
                // A null EntId marks a new assembly: a line is drawn, its id is kept and the
                // object is listed. An existing assembly only has its data rewritten, and the list
                // is left as is.
                if (objId == null)
                {
                    eu.DrawEntity(out objId, EntFactory.LineEnum, data);
                    // add the handle for speeded up access
                    cda.EntId = objId;
                    // add to list
                    AssemblyList.Add((CdAssembly)cda);
                }
                // add xdata
                CADDatoArrayMgd regData1 = new CADDatoArrayMgd();
                regData1.Add(1001, BimRegApps.CD_BIM_AGGREGATIONS);
                regData1.Add(1070, (int)BIM_REGAPPS_MGD.BimRegApps.XDataTypeEnum.ASSEMBLY);
                regData1.Add(1000, cda.Name);
                regData1.Add(1000, cda.Description);
                regData1.Add(1000, cda.TypeEnum);
                // The five entries replace this application's data on the line. Their order must
                // match the indexes read by LoadAggregationsFromDrawing.
                objId.SetXData(regData1);
            }

            // Type : Pavement
            if (cda is CdPavement)
            {
                IEntityIDMgd objId = cda.EntId;
                CADDatoArrayMgd data = new CADDatoArrayMgd();
                data.Add(10, new Quatania.GenericDatoMgd.Point3DMgd(-10, -10, 0));
                data.Add(11, new Quatania.GenericDatoMgd.Point3DMgd(-11, -11, 0));
                data.Add(8, "CD-RISERVATO");
                if (objId == null)
                {
                    eu.DrawEntity(out objId, EntFactory.LineEnum, data);
                    // add the handle for speeded up access
                    cda.EntId = objId;
                    // add to list
                    PavementList.Add((CdPavement)cda);
                }
                // add xdata
                CADDatoArrayMgd regData1 = new CADDatoArrayMgd();
                regData1.Add(1001, BimRegApps.CD_BIM_AGGREGATIONS);
                // The same layout as for assemblies, but with the PAVEMENT type code in slot 1.
                regData1.Add(1070, (int)BIM_REGAPPS_MGD.BimRegApps.XDataTypeEnum.PAVEMENT);
                regData1.Add(1000, cda.Name);
                regData1.Add(1000, cda.Description);
                regData1.Add(1000, cda.TypeEnum);
                objId.SetXData(regData1);
            }

            CADFactory.GetGeneralUtils().LockCurDoc(false);
        }

        /// <summary>
        /// Delete an assembly/pavement from Drawing
        /// </summary>
        /// <param name="cda">CdAssembly or CdPavement object</param>
        public void DeleteAggregation(CdAggregation cda)
        {
            CADFactory.GetGeneralUtils().LockCurDoc(true);
            // The entity is erased while the document is locked. List removal comes after and uses
            // reference equality, so the same object instance that was loaded or saved has to be
            // passed in.
            CADFactory.GetEntityUtils().EraseEntity(cda.EntId);
            CADFactory.GetGeneralUtils().LockCurDoc(false);
            if (cda is CdAssembly)
                AssemblyList.Remove((CdAssembly)cda);
            else
                PavementList.Remove((CdPavement)cda);
        }
    }
}
