/*
 * Two display types with fixed numbers; ExtendedLines, zero, is the default value.
 */
#nullable disable
namespace BradaVan.Common.Visual;

public enum DisplayType
{
    ExtendedLines = 0,
    LeftShift = 1,
}
