namespace BradaVan.Radius.Client.Main.Devices.Editor.Groups.CrewStation;

/// <summary>
/// A crew station channel's transmit/monitor state. Inactive is another name for None, so a
/// channel loaded as inactive toggles to Monitor like any silent one.
/// </summary>
public enum TmState
{
    None,
    Inactive = None,
    Monitor,
    Transmit,
}
