namespace Quatania.CDBIM_Objects
{
    /// <summary>
    /// Represent an Assembly, its properties and geometry.
    /// </summary>
    public class CdAssembly : CdAggregation
    {
        /// <summary>
        /// List of Assembly enum for IFC 4.0
        /// </summary>
        public static string[] TypesEnum40 { get; } = new string[]
        {
            "ACCESSORY_ASSEMBLY",
            "ARCH","BEAM_GRID",
            "BRACED_FRAME",
            "GIRDER",
            "REINFORCEMENT_UNIT",
            "RIGID_FRAME",
            "SLAB_FIELD",
            "TRUSS",
            "USERDEFINED",
            "NOTDEFINED"
        };

        /// <summary>
        /// List of Assembly enum for IFC 4.3
        /// </summary>
        public static string[] TypesEnum43 { get; } = new string[]
        {
            "ACCESSORY_ASSEMBLY",
            "ARCH",
            "BEAM_GRID",
            "BRACED_FRAME",
            "GIRDER",
            "REINFORCEMENT_UNIT",
            "RIGID_FRAME",
            "SLAB_FIELD",
            "TRUSS",
            "ABUTMENT",
            "PIER",
            "PYLON",
            "CROSS_BRACING",
            "DECK",
            "MAST",
            "SIGNALASSEMBLY",
            "GRID",
            "SHELTER",
            "SUPPORTINGASSEMBLY",
            "SUSPENSIONASSEMBLY",
            "TRACTION_SWITCHING_ASSEMBLY",
            "TRACKPANEL",
            "TURNOUTPANEL",
            "DILATATIONPANEL",
            "RAIL_MECHANICAL_EQUIPMENT_ASSEMBLY",
            "ENTRANCEWORKS",
            "SUMPBUSTER",
            "TRAFFIC_CALMING_DEVICE",
            "USERDEFINED",
            "NOTDEFINED"
        };
    }
}
