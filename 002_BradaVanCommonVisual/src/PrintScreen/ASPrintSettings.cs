/*
 * Holds the process-wide print style and converts it to and from the byte field of
 * SyPrintSettings, logging exceptions from either conversion instead of throwing them.
 */
using System;
using BradaVan.Global.Tools;

namespace BradaVan.Common.Visual.PrintScreen;

public static class ASPrintSettings
{
	private static readonly LogSource LS = LogSource.CreateDefault();
	public static PStyle PStyle;

	public static void Set(SyPrintSettings aps)
	{
		try
		{
			PStyle = (PStyle)aps.PStyle;
		}
		catch (Exception ex)
		{
			LS.WriteException(ex);
		}
	}

	public static SyPrintSettings Get()
	{
		SyPrintSettings aps = new();
		try
		{
			aps.PStyle = (byte)PStyle;
		}
		catch (Exception ex)
		{
			LS.WriteException(ex);
		}
		return aps;
	}
} //End of class ASPrintSettings
