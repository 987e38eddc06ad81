/*
 * DataGridView image column whose Image is rendered from a named embedded SVG through
 * BradaVanImages.GetBitmap and rebuilt whenever the name, width, height or crop size changes, with
 * defaults of width 16, height 0 and crop 1. The shadowed Image property is hidden from designer
 * serialization, so the designer writes the name and sizes rather than the bitmap.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace BradaVan.Common.Visual.Images.Components;

public class SyDataGridViewImageColumn : DataGridViewImageColumn
{
    private int _imageCropSize = 1;
    private int _imageHeight;
    private string _imageName;
    private int _imageWidth = 16;

    public SyDataGridViewImageColumn()
    {
    }

    public string ImageName
    {
        get => _imageName;
        set
        {
            _imageName = value;
            ResetImage();
        }
    }

    /// <summary>
    /// Runs on every setter, so setting a size before ImageName renders with a null name, which
    /// BradaVanImages turns into its error image until a name arrives.
    /// </summary>
    private void ResetImage()
    {
        var bitmap = BradaVanImages.GetBitmap(_imageName, ImageWidth, ImageHeight, ImageCropSize);

        if (bitmap == null)
        {
            Image = null;
            return;
        }

        // The bitmap comes from the shared cache and may be shown by other controls, so the column
        // must not dispose or alter it.
        Image = bitmap;
    }


    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new Image Image
    {
        get => base.Image;
        set => base.Image = value;
    }


    public int ImageWidth
    {
        get => _imageWidth;
        set
        {
            _imageWidth = value;
            ResetImage();
        }
    }

    public int ImageHeight
    {
        get => _imageHeight;
        set
        {
            _imageHeight = value;
            ResetImage();
        }
    }

    public int ImageCropSize
    {
        get => _imageCropSize;
        set
        {
            _imageCropSize = value;
            ResetImage();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
    }

    #region private
    private IContainer components = null;
    #endregion
}
