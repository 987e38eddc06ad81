/*
 * Static holders for an optional print style and a shared PrintDialog.
 */
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BradaVan.Common.Visual.PrintScreen;

public class QPrintSettings
{
	public static PStyle? PrintSetup;

	public static PrintDialog QPrintDialog;
}
