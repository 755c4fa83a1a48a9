namespace Quatania.CDBIM_Objects
{
    /// <summary>
    /// General data of the IFC project and site, kept in the drawing as XData.
    /// </summary>
    public class IfcGeneralData
    {
        public string IfcVersion { get; set; } = CdObjectsManager.IFC4X3;
        public string ProjectName { get; set; } = "";
        public string ProjectDescription { get; set; } = "";
        public string ProjectObjectLongName { get; set; } = "";
        public string ProjectObjectType { get; set; } = "";
        public string ProjectObjectPhase { get; set; } = "";
        public string SiteName { get; set; } = "";
        public string SiteDescription { get; set; } = "";
        public string SiteLongName { get; set; } = "";
        public string SiteRefLatitude { get; set; } = "";
        public string SiteRefLongitude { get; set; } = "";
        public string SiteRefElevation { get; set; } = "";
    }
}
