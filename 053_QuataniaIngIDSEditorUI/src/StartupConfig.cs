namespace QuataniaIng.IDSEditorUI.Startup
{
    /// <summary>
    /// How the IDS window opens: which application, its language ("it-IT", "en-US"), the IDS
    /// file and the window's place and size.
    /// </summary>
    public class StartupConfig
    {
        public enum AppType { IDSViewerMgd }

        public AppType Type { get; set; }
        public string Language { get; set; } = "it-IT";
        public string FilePath { get; set; } = "";
        public int WindowWidth { get; set; }
        public int WindowHeight { get; set; }
        public int WindowLeft { get; set; }
        public int WindowTop { get; set; }
    }
}
