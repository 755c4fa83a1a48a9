namespace Quatania.CADInterfaceMgd
{
    public partial interface IBlockIDMgd
    {
        /// <summary>Writes the block definition's entities as a drawing file (WBLOCK); 1 done, 0 when it cannot be written.</summary>
        int WBlock(string fileName);
    }
}
