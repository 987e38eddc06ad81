/*
 * Three activity states of an asset: idle, receiving or transmitting.
 */
namespace BradaVan.Radius.Client.Common.Assets
{
    public enum AssetActivityState
    {
        Idle,
        Receiving,
        Transmitting,
    }
}
