/*
 * WinForms button that shows a named embedded SVG rendered by BradaVanImages.GetBitmap, rebuilt
 * whenever the name or a size changes, with defaults of width 16, height 0 and crop 1. It also
 * switches its flat border colour with Enabled, lets callers turn focus cues off and never shows
 * the default-button look.
 */
using System;
using System.Windows.Forms;

namespace BradaVan.Common.Visual.Images.Components;

public class SyImageButton : Button
{
    private int _imageCropSize = 1;
    private int _imageHeight;
    private string _imageName = "";
    private int _imageWidth = 16;

    public SyImageButton()
    {
        // EnabledChanged fires only on a change, so the border colour stays as set elsewhere until
        // Enabled first flips.
        EnabledChanged += SyImageButton_EnabledChanged;
    }


    public bool DisplayFocusCues { get; set; } = true;

    private void SyImageButton_EnabledChanged(object sender, EventArgs e)
    {
        // FlatAppearance affects drawing only when FlatStyle is Flat.
        FlatAppearance.BorderColor = Enabled ? ZalvotorColors.Gray50 : ZalvotorColors.color_text_disabled;
    }

    public string ImageName
    {
        get => _imageName;
        set
        {
            _imageName = value;
            SetImage();
        }
    }

    public int ImageWidth
    {
        get => _imageWidth;
        set
        {
            _imageWidth = value;
            SetImage();
        }
    }

    public int ImageHeight
    {
        get => _imageHeight;
        set
        {
            _imageHeight = value;
            SetImage();
        }
    }

    public int ImageCropSize
    {
        get => _imageCropSize;
        set
        {
            _imageCropSize = value;
            SetImage();
        }
    }

    /// <summary>
    /// Skips rendering in the designer and while the name is empty, so sizes set before the name
    /// are applied once the name arrives; an empty name never produces the error image here.
    /// </summary>
    private void SetImage()
    {
        if (DesignMode)
        {
            return;
        }

        if (string.IsNullOrEmpty(_imageName))
        {
            return;
        }

        var bitmap = BradaVanImages.GetBitmap(_imageName, _imageWidth, _imageHeight, _imageCropSize);

        if (bitmap == null)
        {
            Image = null;
            return;
        }

        if (DesignMode == false)
        {
            Image = bitmap;
        }
    }

    protected override bool ShowFocusCues => DisplayFocusCues;

    public override void NotifyDefault(bool value)
    {
        // The base is always told false, so the button never takes the default-button appearance.
        base.NotifyDefault(false);
    }
}
