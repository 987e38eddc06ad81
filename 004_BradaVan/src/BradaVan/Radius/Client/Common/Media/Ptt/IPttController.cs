namespace BradaVan.Radius.Client.Common.Media.Ptt
{
    /// <summary>
    /// Holds the one item the global PTT keys.
    /// </summary>
    public interface IPttController
    {
        IPttControllableItem SelectedItem { get; }
        void SelectForPtt(IPttControllableItem item);
        void ClearSelection();
    }
}
