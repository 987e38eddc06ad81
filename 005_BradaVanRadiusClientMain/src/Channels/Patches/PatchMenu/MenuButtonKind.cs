namespace BradaVan.Radius.Client.Main.Channels.Patches.PatchMenu
{
    /// <summary>
    /// The patch menu's buttons. Blank is 0: PatchMenuVM gives it a new unlabelled button each time.
    /// </summary>
    public enum MenuButtonKind
    {
        Blank = 0,
        Alert,
        Break,
        Cancel,
        Config,
        Control,
        Listen,
        Message,
        Move,
        Patch,
    }
}
