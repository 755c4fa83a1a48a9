namespace Quatania.CADInterfaceMgd
{
    /// <summary>3D modelling services: meshes, solids and surfaces built from faces and sections.</summary>
    public partial interface IModelingUtilsMgd
    {
        public enum CdModelingPars { VERTICESLIST = 10310, RULED = 10311, NORMAL = 10312, ELEMENTID = 10313, ELEMENTSIDE = 10314 }

        /// <summary>A mesh (or a solid when <paramref name="solido"/>) from the 3DFACE entities of <paramref name="facce"/>.</summary>
        int CreateMeshFromFaces(out IEntityIDMgd id, CADDatoArrayMgd facce, string layer, bool solido);
        int CreateSolid3dFromFaces(out IEntityIDMgd id, CADDatoArrayMgd facce, string layer, bool chiuso);
        int CreateSurfaceFromFaces(out IEntityIDMgd id, CADDatoArrayMgd facce, string layer, double spessore);
        int CreateLoftedSolid3d(out IEntityIDMgd id, CADDatoArrayMgd sezioni, IPolylineIDMgd percorso, CADDatoArrayMgd dati, string layer);
        int CreateSolid3dFromSectionAndPath(out IEntityIDMgd id, CADDatoArrayMgd sezione, IPolylineIDMgd percorso, CADDatoArrayMgd dati, string layer);
        int ManageInterference(IEntityIDMgd id1, IEntityIDMgd id2, int operazione);
        int SurfaceToMesh(IEntityIDMgd superficie, ref IEntityIDMgd mesh, double passo);
        /// <summary>The entity's CAD material (group code 347); 1 when it has one.</summary>
        int GetMaterialData(IEntityIDMgd id, CADDatoArrayMgd dati);
        /// <summary>Surface area and enclosed volume of a solid or mesh.</summary>
        int GetQuantities(IEntityIDMgd id, ref double area, ref double volume);
    }
}
