/*
 * Border that clips its child to a rounded rectangle following the inner edge of its corners,
 * recomputed on every render, and restores a child's own clip when that child is replaced.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BradaVan.Radius.Client.Main.Channels.WindowBase;

public class ClippingBorder : Border
{
    private readonly RectangleGeometry _clipRect = new RectangleGeometry();

    private object? _oldClip;

    protected override void OnRender(DrawingContext dc)
    {
        OnApplyChildClip();

        base.OnRender(dc);
    }

    public override UIElement Child
    {
        get => base.Child;
        set
        {
            if (Child != value)
            {
                (Child as DependencyObject)?.SetValue(ClipProperty, _oldClip);
                // Remembers the incoming child's local Clip so it can be put back when this child
                // is later swapped out.
                _oldClip = (value as DependencyObject)?.ReadLocalValue(ClipProperty);

                base.Child = value;
            }
        }
    }

    protected virtual void OnApplyChildClip()
    {
        var child = Child;
        if (child != null)
        {
            // The radius is the top-left corner radius less half the left border thickness, never
            // below zero: CornerRadius 8 with thickness 2 gives 7.
            _clipRect.RadiusY = _clipRect.RadiusX = System.Math.Max(0.0, CornerRadius.TopLeft - (BorderThickness.Left * 0.5));
            _clipRect.Rect = new Rect(Child.RenderSize);

            child.Clip = _clipRect;
        }
    }
}
