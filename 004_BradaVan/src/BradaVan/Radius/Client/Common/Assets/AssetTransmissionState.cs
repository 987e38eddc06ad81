/*
 * Idle, receiving or transmitting state of an asset's transmission.
 */
namespace BradaVan.Radius.Client.Common.Assets
{
    public enum AssetTransmissionState
    {
        Idle,
        Receiving,
        Transmitting,
    }
}
