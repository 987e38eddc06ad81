/*
 * Carries the added, updated or deleted AssetVM to repository event subscribers.
 */
namespace BradaVan.Radius.Client.Common.Assets;

[System.Diagnostics.DebuggerStepThrough]
public class AssetUpdatedEventArgs(AssetVM item) : ItemUpdatedEventArgs<AssetVM>(item);
