namespace Quatania.CDBIM_Objects
{
    /// <summary>Object kinds of the definition dialogs: INROOT the project, which takes no classification or material.</summary>
    public enum CDBIM_OBJECT
    {
        INROOT = BIM_OBJ.ContextType.PROJECT
    }

    /// <summary>The object types of the 3D objects the commands make themselves.</summary>
    public static class DataObject3DAttributes
    {
        public enum ClassType
        {
            CDROAD_PICTORAL = BIM_OBJ.Type.SIGN
        }
    }
}
