/*
 * PictureBox that renders a named SVG through BradaVanImages.GetBitmap at 32 by 32 with no crop by
 * default, and renders again on each change to the name, width, height or crop. Logo and Image
 * both read and write the base Image, but only Image is hidden from designer serialization, so a
 * picture assigned through Logo can still be written by the designer.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using BradaVan.Common.Visual.Images;

namespace BradaVan.Common.Visual.Images.Components;

public class SyPictureBox : PictureBox
{
    private int _imageCropSize;
    private string _imageName;

    public string ImageName
    {
        get => _imageName;
        set
        {
            _imageName = value;
            ResetImage();
        }
    }

    private void ResetImage()
    {
        // With crop 0 the size is used as given; setting a size before ImageName renders with a
        // null name and shows the error image.
        var bitmap = BradaVanImages.GetBitmap(_imageName, ImageWidth, ImageHeight, ImageCropSize);

        if (bitmap == null)
        {
            Image = null;
            return;
        }

        Image = bitmap;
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


    public Image Logo
    {
        get => base.Image;
        set => base.Image = value;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new Image Image
    {
        get => base.Image;
        set => base.Image = value;
    }

    #region private

    /// <summary>
    /// Field initializers run before the constructor wherever they are declared, so these defaults
    /// apply before any setter is called.
    /// </summary>
    private int _imageWidth = 32;
    private int _imageHeight = 32;

    #endregion
}
