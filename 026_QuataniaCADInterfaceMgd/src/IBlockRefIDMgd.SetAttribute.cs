namespace Quatania.CADInterfaceMgd
{
    public partial interface IBlockRefIDMgd
    {
        /// <summary>Sets the text of the reference's attribute with this tag; 1 when it has one.</summary>
        int SetAttribute(string tag, string valore);
    }
}
