namespace BradaVan.Radius.Client.Common.Assets
{
    /// <summary>
    /// The stock images an asset's StockImageIndex selects.
    /// </summary>
    public enum AssetImageType
    {
        None,
        RNG1_10,
        Samsung,
        RTS_Terminal,
        Tait,
        kyberPASS,
        Harris,
    }
}
