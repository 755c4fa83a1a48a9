namespace Quatania.CDTranslatorMgd
{
    /// <summary>
    /// Dictionary of one module: TrMsg gives the translation of an Italian text in the active
    /// language, or the text itself.
    /// </summary>
    public interface IDizionarioMgd
    {
        string TrMsg(string testo);
        void scarica();
    }
}
