/*
 * Holds display settings: the command document's appearance and a screen zoom factor that defaults
 * to 1.0.
 */
using BradaVan.Radius.Client.Main.Channels;

namespace BradaVan.Radius.Client.Main.Profiles;

public class Profile
{
    public CommandDocAppearance CommandDocAppearance { get; } = new();
    public double ScreenZoomScale { get; set; } = 1.0;
}
