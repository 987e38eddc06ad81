/// <summary>
/// Hand-written half of the generated MediaNet (Generated/Media.cs): the one-line text that the
/// media controller logs for each net update.
/// </summary>
public sealed partial class MediaNet {
  public string AsText() {
    return $"MediaNet {NetId} '{Name}' {MyMediaAddress} -> {DestMediaAddress} mySsrc={MySsrc} otherSsrcs=[{string.Join(",", OtherSsrcs)}] deleted={Deleted}";
  }
}
