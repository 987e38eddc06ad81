namespace BradaVan.Radius.Client.Common.Media.Ptt
{
    /// <summary>
    /// Stands for "nothing selected": net 0, which no media net has.
    /// </summary>
    public class NullPttControllableItem : IPttControllableItem
    {
        public bool IsSelectedForPtt { get; set; }
        public long MediaNetId => 0;
    }
}
