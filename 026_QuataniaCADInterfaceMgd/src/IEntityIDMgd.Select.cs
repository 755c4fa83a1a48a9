namespace Quatania.CADInterfaceMgd
{
    public partial interface IEntityIDMgd
    {
        /// <summary>Makes the entity the drawing's current (pick-first) selection; 1 when done.</summary>
        int Select();
    }
}
