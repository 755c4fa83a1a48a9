namespace Quatania.CDBIM_Objects
{
    /// <summary>
    /// Represent a Pavement, its properties and geometry.
    /// </summary>
    public class CdPavement : CdAggregation
    {
        /// <summary>
        /// List of Pavement enum in IFC 4.0 and 4.3
        /// </summary>
        public static string[] TypesEnum { get; } = new string[]
        { 
            "FLEXIBLE","RIGID", "USERDEFINED", "NOTDEFINED"
        };
    }
}
