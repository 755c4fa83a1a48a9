namespace Quatania.CADInterfaceMgd
{
    /// <summary>The current drawing's database.</summary>
    public partial interface IDatabaseMgd
    {
        /// <summary>The entity of a handle; &gt; 0 when found.</summary>
        int GetEntityID(out IEntityIDMgd id, string handle);
        int GetEntityID(out IPolylineIDMgd id, string handle);
        int GetEntityID(ref IBlockRefIDMgd id, string handle);
        /// <summary>The drawing's file name; 0 when it has one.</summary>
        int GetFileName(ref string fileName);
        /// <summary>The drawing's linear unit precision (LUPREC).</summary>
        int GetLuprec(ref int luprec);
    }
}
