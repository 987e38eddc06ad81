/*
 * Four choices of when a toggle is drawn solid; Never, the first, is the default.
 */
namespace BradaVan.Common.Visual;

public  enum ToggleSolidStyle
{
    Never,

    Always,

    WhenOn,

    WhenOff
}
