/*
 * Position and size of one display area, in logical display pixels.
 */
namespace BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu.Display;

public class HarrisKduDisplayArea
{
    public int X { get; set; }
    public int Y { get; set; }
    public int Width { get; set; }
    public int Height { get; set; }
}
