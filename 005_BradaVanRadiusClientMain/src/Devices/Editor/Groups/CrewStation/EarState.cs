namespace BradaVan.Radius.Client.Main.Devices.Editor.Groups.CrewStation;

/// <summary>
/// Which ears hear a crew station channel.
/// </summary>
public enum EarState
{
    None,
    Left,
    Right,
    Both,
}
