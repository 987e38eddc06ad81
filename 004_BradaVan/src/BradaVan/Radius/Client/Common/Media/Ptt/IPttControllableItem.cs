namespace BradaVan.Radius.Client.Common.Media.Ptt
{
    /// <summary>
    /// Something push-to-talk can key: a channel or a control head, each on its media net.
    /// </summary>
    public interface IPttControllableItem
    {
        bool IsSelectedForPtt { get; set; }
        long MediaNetId { get; }
    }
}
