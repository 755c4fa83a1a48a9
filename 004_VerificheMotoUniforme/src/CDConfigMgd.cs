// The product's configuration and licence: the enablement check stays in force and refuses.
internal static class CDConfigMgd
{
    public static void loadCDConfig() { }

    public static bool isApplicazioneAbilitata() { return false; }
}

internal static class CDVersionMgd
{
    public static void caricaCDVersionMgd() { }
}
