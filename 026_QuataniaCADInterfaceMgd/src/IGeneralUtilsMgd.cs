namespace Quatania.CADInterfaceMgd
{
    /// <summary>General services of the CAD program: the product's folder, symbols, commands, prompts.</summary>
    public partial interface IGeneralUtilsMgd
    {
        /// <summary>The product's support folder, ending with the separator.</summary>
        string GetCDPath();
    }
}
