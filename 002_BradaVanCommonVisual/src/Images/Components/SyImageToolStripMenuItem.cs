/*
 * Menu item that takes its Image from a named SVG rendered through BradaVanImages.GetBitmap at a
 * fixed width of 16, height 0 and crop 1. The Image property is hidden from designer
 * serialization, so the designer stores only the name.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using BradaVan.Common.Visual.Images;

namespace BradaVan.Common.Visual.Images.Components;

public class SyImageToolStripMenuItem : ToolStripMenuItem
{
    private string _imageName;

    public SyImageToolStripMenuItem()
    {

    }

    public SyImageToolStripMenuItem(string text) : base(text)
    {
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new Image Image
    {
        get => base.Image;
        set => base.Image = value;
    }

    public string ImageName
    {
        get => _imageName;
        set
        {
            _imageName = value;
            // Width 16 with crop 1 renders 18 pixels wide and trims one pixel from every edge; a
            // null or empty name yields the shared error image rather than clearing the picture.
            var bitmap = BradaVanImages.GetBitmap(value, 16, 0, 1);

            if (bitmap == null)
            {
                Image = null;
                return;
            }

            Image = bitmap;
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
        components = new System.ComponentModel.Container();
    }

    #region private
    private System.ComponentModel.IContainer components = null;
    #endregion
}
