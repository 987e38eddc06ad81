/*
 * Carries the print style as a byte; ASPrintSettings converts it to and from PStyle.
 */
using BradaVan.Global;

namespace BradaVan.Common.Visual.PrintScreen;

public class SyPrintSettings
{
    public byte PStyle;
}
