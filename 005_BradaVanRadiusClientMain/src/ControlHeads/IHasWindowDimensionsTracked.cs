using BradaVan.Radius.Client.Main.Channels;

namespace BradaVan.Radius.Client.Main.ControlHeads;

/// <summary>
/// A window's view model that keeps the window's position and size.
/// </summary>
public interface IHasWindowDimensionsTracked
{
    WindowLocation Location { get; }
}
