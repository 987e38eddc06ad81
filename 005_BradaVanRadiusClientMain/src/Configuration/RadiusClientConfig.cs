/*
 * Holds the client's settings as one object that RadiusConfiurationProvider reads from and writes
 * to a JSON file through JsonConfigFile, so public fields and properties both appear in that file.
 * Settings absent from an older file keep the defaults set here.
 */
using BradaVan.Radius.Client.Common.Media;
using BradaVan.Radius.Client.Common.Media.Audio.Codecs;
using BradaVan.Radius.Client.Common.Uplink;
using BradaVan.Radius.Client.Main.Channels.FootPedal;
using BradaVan.Radius.Client.Main.Configuration.Generic;
namespace BradaVan.Radius.Client.Main.Configuration;
public class RadiusClientConfig
{
    public string ApplicationName { get; } = "Radius Client";
    public UplinkControllerConfig UplinkController { get; } = new();
    public FootPedalPttTriggerConfig FootPedalPttTrigger { get; } = new();
    public bool AutoLogonEnabled;
    public string AutoLogonUserId = "";
    public string AutoLogonPassword = "";
    public string AutoLogonHost = "";
    public bool TlsEnabled;
    public int SsiPort = 5151;
    public AudioCodecKind AudioCodec { get; set; } = AudioCodecKind.Uncompressed;

    /// <summary>
    /// Milliseconds; the default 5000 is five seconds.
    /// </summary>
    public int PlaybackBufferSizeMs = 5000;
    public bool ShowControlHeadsTopMost = false;
}

internal class RadiusConfiurationProvider : JsonConfigFile<RadiusClientConfig>
{
    public RadiusConfiurationProvider(string configFileName) : base(configFileName)
    {
    }
}
