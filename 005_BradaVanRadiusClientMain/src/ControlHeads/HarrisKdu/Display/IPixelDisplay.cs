namespace BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu.Display;

/// <summary>
/// A pixel surface: draws row-major 0xAARRGGBB pixels, width to a row, from x/y.
/// </summary>
public interface IPixelDisplay
{
    void Draw(int x, int y, int width, uint[] pixels);
}
