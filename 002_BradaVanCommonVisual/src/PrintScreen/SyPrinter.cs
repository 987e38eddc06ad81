/*
 * Routes a screen capture by the global print style. Style 0 opens the SyScreenCapture dialog,
 * styles 1 to 3 send a temporary bitmap file to the shell print verb, and any other value does
 * nothing. Temporary files collect in a static list until CleanUp deletes them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using BradaVan.Global.FileIO;
using BradaVan.Global.Tools;
using BradaVan.Global.Help;
using BradaVan.Global;

namespace BradaVan.Common.Visual.PrintScreen;

public class SyPrinter
{
	private static readonly LogSource LS = LogSource.CreateDefault();
	private readonly IHelpLauncher _helpLauncher;
	private readonly SmtpParams _smtpParams;
    public SyPrinter(IHelpLauncher helpLauncher, SmtpParams smtpParams)
    {
		_helpLauncher = helpLauncher;
        _smtpParams = smtpParams;
    }

    public void HandleScreenPrint(Image img)
	{
		var aps = ASPrintSettings.PStyle;
		if (aps == 0)
		{
			ShowATool(img);
		}
		else if (aps == (PStyle)1 || aps == (PStyle)2 || aps == (PStyle)3)
		{
			PreviewPrint(img);
		}
		// Runs after either path returns, so neither path may keep using the image.
		img.Dispose();
	}

	private void ShowATool(Image img)
	{
		SyScreenCapture scrCap = new SyScreenCapture(_helpLauncher, img, _smtpParams);
		scrCap.ShowDialog(); //This is dialog box

		return;
	}

	/// <summary>
	/// Shared by all instances; only CleanUp removes entries.
	/// </summary>
	static List<string> LstTempImages = new List<string>();
	static internal void PreviewPrint(Image img)
	{
		string tempFile = FileUtils.GetTempFileName("bmp");
		img.Save(tempFile);
		Process p = new Process();
		p.StartInfo.UseShellExecute = true;
		p.StartInfo.Verb = "print";
		p.StartInfo.FileName = tempFile;
		// Start does not wait for printing to finish, so the file is recorded for deletion later.
		p.Start();
		LstTempImages.Add(tempFile);
	}

	/// <summary>
	/// Existing files are skipped if already gone; if Delete throws, the loop stops before Clear
	/// and the list is kept.
	/// </summary>
	public static void CleanUp()
	{
		try
		{
			foreach (string file in LstTempImages)
			{
				if (System.IO.File.Exists(file))
					System.IO.File.Delete(file);
			}
			LstTempImages.Clear();
		}
		catch (Exception ex)
		{
			LS.WriteException(ex);
		}
	}

} //End of class SyPrinter
