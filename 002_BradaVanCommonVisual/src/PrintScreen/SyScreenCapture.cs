/*
 * Shows a captured image below a toolbar and lets the user zoom, crop, save, print, resize or
 * email it. The split container's upper panel holds the main toolbar plus either the crop toolbar
 * or the email panel. After each button click, VisUpdate decides which of the two is shown, and
 * AdjustSplitter then sizes the upper panel to fit. Only the constructor that takes an image loads
 * a picture and email settings; the other builds just the controls and renderers. F1 opens help
 * under the "ScreenCapture" key.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BradaVan.Common.Visual.Images;
using BradaVan.Global;
using BradaVan.Global.Help;

namespace BradaVan.Common.Visual.PrintScreen;

public partial class SyScreenCapture : Form
{
    private readonly IHelpLauncher _helpLauncher;

    public SyScreenCapture(IHelpLauncher helpLauncher)
    {
        _helpLauncher = helpLauncher;
        InitializeComponent();
        mainToolStrip.Renderer = new SyToolStripRenderer();
        cropToolStrip.Renderer = new SyToolStripRenderer();
    }

    public SyScreenCapture(IHelpLauncher helpLauncher, Image img, SmtpParams smtpParams)
    {
        _helpLauncher = helpLauncher;
        InitializeComponent();
        mainToolStrip.Renderer = new SyToolStripRenderer();
        cropToolStrip.Renderer = new SyToolStripRenderer();

        picBox1.PicSize = img.Size;
        picBox1.Image = img;
        // CanSendEmail is static and is read only here, so changing it affects forms created
        // afterwards, not ones already open.
        tsbEmail.Visible = CanSendEmail;
        emailPic1.SetParams(img, smtpParams);
        emailPic1.EmailSent += emailPic1_EmailSent;

        // No drawing for the moment
        tsbDraw.Visible = false;
        tssDraw.Visible = false;
        // Starts with both optional panels hidden, so the upper panel is sized to the main toolbar
        // alone.
        EmailVisibleUpdate(false);
        CropVisUpdate(false);
        AdjustSplitter();
    }

    /// <summary>
    /// emailPic1 is not a ToolStripButton, so VisUpdate takes its fallback branch and hides both
    /// the email and crop panels after a send.
    /// </summary>
    private void emailPic1_EmailSent(object sender, EventArgs e)
    {
        VisUpdate(emailPic1);
    }

    private void tsbOrigSize_Click(object sender, EventArgs e)
    {
        VisUpdate(sender);
        picBox1.OrigSize();
    }

    private void tsbZoomOut_Click(object sender, EventArgs e)
    {
        VisUpdate(sender);
        picBox1.ZoomOut();
    }

    private void tsbZoomIn_Click(object sender, EventArgs e)
    {
        VisUpdate(sender);
        picBox1.ZoomIn();
    }   

    private void tsbCrop_Click(object sender, EventArgs e)
    {
        VisUpdate(sender);
        picBox1.OrigSize();
    }

    private void tsbDraw_ButtonClick(object sender, EventArgs e)
    {
    }

    private void drawRectangleToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    private void drawCircleToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    private void drawPolygonToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    private void freeDrawToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The light blue highlight marks selection mode until cropTsbDoCrop_Click restores the strip's
    /// background.
    /// </summary>
    private void cropTsbSelect_Click(object sender, EventArgs e)
    {
        picBox1.CropStart();
        cropTsbSelect.BackColor = Color.LightBlue;
    }

    private void cropTsbDoCrop_Click(object sender, EventArgs e)
    {
        picBox1.CropDoIt();
        cropTsbSelect.BackColor = cropToolStrip.BackColor;
    }

    /// <summary>
    /// The button's DisplayStyle is None, so this dashed blue 10×10 square drawn at (5,5) serves as
    /// its only icon.
    /// </summary>
    private void cropTsbSelect_Paint(object sender, PaintEventArgs e)
    {
        var g = e.Graphics;
        Pen p = new(Brushes.Blue)
        {
            DashStyle = DashStyle.Dash
        };
        Rectangle rec = new(5, 5, 10, 10);
        g.DrawRectangle(p, rec);
    }

    private void tsbSaveAs_Click(object sender, EventArgs e)
    {
        VisUpdate(sender);
        saveFileDialog1.Filter = @"Bmp Files (*.bmp)|*.bmp";
        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
        {
            picBox1.Image.Save(saveFileDialog1.FileName);
        }
    }

    private void tsbEmail_Click(object sender, EventArgs e)
    {
        VisUpdate(sender);
    }

    /// <summary>
    /// Buttons are matched by trimmed Text because their labels are space-padded: "   Email   "
    /// trims to "Email". Email and Crop toggle their own panel and hide the other. Any other
    /// button, or a non-button sender, hides both. Renaming a button's label breaks this match.
    /// </summary>
    private void VisUpdate(object sender)
    {
        if (picBox1.CrpState == 0) picBox1.CropCancel();

        if (sender is ToolStripButton ctl)
        {
            if (ctl.Text.Trim() == @"Email")
            {
                CropVisUpdate(false);
                EmailVisibleUpdate();
            }
            else if (ctl.Text.Trim() == @"Crop")
            {
                EmailVisibleUpdate(false);
                CropVisUpdate();
            }
            else
            {
                CropVisUpdate(false);
                EmailVisibleUpdate(false);
            }
        }
        else
        {
            CropVisUpdate(false);
            EmailVisibleUpdate(false);
        }
        AdjustSplitter();
    }

    private void CropVisUpdate()
    {
        CropVisUpdate(!cropToolStrip.Visible);
    }

    private void CropVisUpdate(bool vis)
    {
        cropToolStrip.Visible = vis;
    }

    private void EmailVisibleUpdate()
    {
        EmailVisibleUpdate(!emailPic1.Visible);
    }

    private void EmailVisibleUpdate(bool vis)
    {
        emailPic1.Visible = vis;
    }

    private void AdjustSplitter()
    {
        // The upper panel height is the toolbar height plus 3 plus the shown panel's height. For
        // example, a 62-pixel toolbar and an email panel whose LastHeight is 250 gives 315. Only
        // email mode lets the user drag the splitter.
        if (emailPic1.Visible)
        {
            splitContainer1.SplitterDistance = mainToolStrip.Height + 3 + emailPic1.LastHeight;
            splitContainer1.IsSplitterFixed = false;
        }
        else
        {
            if (cropToolStrip.Visible)
            {
                splitContainer1.SplitterDistance = mainToolStrip.Height + 3 + cropToolStrip.Height;
                // The crop toolbar and the email panel share the upper panel, so it is raised to
                // stay on top.
                cropToolStrip.BringToFront();
                splitContainer1.IsSplitterFixed = true;
            }
            else
            {
                splitContainer1.SplitterDistance = mainToolStrip.Height + 3;
                splitContainer1.IsSplitterFixed = true;
            }
        }
    }

    private void ScreenCapture_SizeChanged(object sender, EventArgs e)
    {
        // Re-applies the computed height whenever the form resizes.
        AdjustSplitter();
    }

    private void tsbPrint_Click(object sender, EventArgs e)
    {
        VisUpdate(sender);
        SyPrinter.PreviewPrint(picBox1.Image);
    }

    private void tsbResize_Click(object sender, EventArgs e)
    {
        try
        {
            // The dialog is handed the picture box itself, and any exception it throws is shown as
            // an error message rather than propagated.
            FrmResize fr = new(picBox1) { StartPosition = FormStartPosition.CenterParent };
            fr.ShowDialog();
        }
        catch (Exception ex)
        {
            SyMessageBoxNew.ShowError(ex.Message);
        }
    }

    private void tsbCrop_LocationChanged(object sender, EventArgs e)
    {
        // Keeps the crop toolbar 2 pixels under the Crop button. A button at (300,2) with height
        // 59 puts the toolbar at (300,63).
        cropToolStrip.Location = new Point(tsbCrop.Bounds.Location.X,
            tsbCrop.Bounds.Location.Y + tsbCrop.Bounds.Height + 2);
    }

    public static bool CanSendEmail = true;

    private void SyScreenCapture_KeyDown(object sender, KeyEventArgs e)
    {
        // Only F1 is handled; the designer's KeyPreview setting lets the form see keys before the
        // focused control.
        switch (e.KeyCode)
        {
            case Keys.F1:
                _helpLauncher.ShowHelp("ScreenCapture");
                break;
        }
    }
}
