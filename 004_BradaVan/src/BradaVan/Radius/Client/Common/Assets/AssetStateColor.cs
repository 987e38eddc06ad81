/*
 * Four display states for an asset: idle, selected, transmitting, receiving.
 */
namespace BradaVan.Radius.Client.Common.Assets
{
    public enum AssetStateColor
    {
        Idle,
        Selected,
        Transmitting,
        Receiving,
    }
}
