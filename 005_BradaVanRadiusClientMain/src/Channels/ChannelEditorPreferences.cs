/*
 * Plain data holders for a window's position and size and for one channel's editor settings,
 * identified by ChannelId, with defaults.
 */
namespace BradaVan.Radius.Client.Main.Channels;

public class WindowLocation
{
    public double Top { get; set; }
    public double Left { get; set; }
    public double Width { get; set; }
    public double Height { get; set; }
}

public class ChannelEditorPreferences
{
    public long ChannelId;
    public string SortColumn = "";
    public bool Visible = true;
    public double VolumeLevel = 1.0;
    public double LeftToRightBalance = 1.0;
}
