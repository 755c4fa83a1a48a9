namespace Quatania.CADInterfaceMgd
{
    public partial interface IGeneralUtilsMgd
    {
        /// <summary>Makes the entity the drawing's active object (what GetOggettoAttivo answers); 1 when done.</summary>
        int SetOggettoAttivo(IEntityIDMgd id);
        /// <summary>Sets a system variable from the first item's value; 1 when done.</summary>
        int SetVar(string name, CADDatoArrayMgd dati);
    }
}
