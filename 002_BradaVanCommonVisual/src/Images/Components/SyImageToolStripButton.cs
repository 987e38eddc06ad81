/*
 * ToolStrip button whose Image is rendered from a named SVG through BradaVanImages.GetBitmap and
 * rebuilt on each change to the name, width, height or crop size, with defaults of 16, 0 and 1.
 * The Image property is hidden from designer serialization, so the designer stores the name and
 * sizes instead of bitmap data.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using BradaVan.Common.Visual.Images;

namespace BradaVan.Common.Visual.Images.Components;

public class SyImageToolStripButton : ToolStripButton
{
    private int _imageCropSize = 1;
    private int _imageHeight;
    private string _imageName;
    private int _imageWidth = 16;

    public SyImageToolStripButton()
    {
    }

    public SyImageToolStripButton(string text) : base(text)
    {
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new Image Image
    {
        get => base.Image;
        set => base.Image = value;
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


    public string ImageName
    {
        get => _imageName;
        set
        {
            _imageName = value;
            SetImage();
        }
    }

    /// <summary>
    /// There is no empty-name guard: a size set before the name renders with a null name and shows
    /// the cached error image until ImageName is set. The assigned bitmap is shared from the cache,
    /// so it must not be disposed.
    /// </summary>
    private void SetImage()
    {
        var bitmap = BradaVanImages.GetBitmap(_imageName, _imageWidth, _imageHeight, _imageCropSize);

        if (bitmap == null)
        {
            Image = null;
            return;
        }

        Image = bitmap;
    }
}
