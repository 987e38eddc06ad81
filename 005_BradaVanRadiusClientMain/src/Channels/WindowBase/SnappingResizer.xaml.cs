/*
 * Resize grip for a window: dragging its bottom-right thumb resizes the hosting window, and
 * holding Ctrl snaps the new size to the grid distances. Once loaded, it also attaches a
 * WindowSnapToGrid to the same window, so Ctrl-drags of the window itself snap its position.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace BradaVan.Radius.Client.Main.Channels.WindowBase;

public partial class SnappingResizer
{
    private WindowSnapToGrid? _windowSnapToGrid;

    public SnappingResizer()
    {
        InitializeComponent();
        this.Loaded += (s, e) =>
        {
            // The grid distances are copied here, so they must be set before the control loads.
            _windowSnapToGrid = new WindowSnapToGrid(Window.GetWindow(this)!, XGridDistance, YGridDistance);

        };
        this.Dispatcher.ShutdownStarted += (s, e) =>
        {
            _windowSnapToGrid?.Dispose();
        };
    }

    public int XGridDistance { get; set; }
    public int YGridDistance { get; set; }

    private const double TOLERANCE = 0.00000001;

    [SuppressMessage("ReSharper", "CompareOfFloatsByEqualityOperator")]
    private void TrySetSize(FrameworkElement p, double width, double height)
    {

        // A size below the window's minimums is dropped entirely, not clamped.
        if (width >= p.MinWidth && height >= p.MinHeight)
        {
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                if (Math.Abs(width % XGridDistance) > TOLERANCE)
                {
                    // Leaves the size 2 above the lower grid multiple: width 457 with distance 20
                    // has remainder 17, so 15 is removed, giving 442. A grid distance of 0 makes
                    // the remainder NaN, which skips snapping.
                    width -= width % XGridDistance - 2;
                }

                if (Math.Abs(height % YGridDistance) > TOLERANCE)
                {
                    height -= height % YGridDistance - 2;
                }
            }

            p.Width = width;
            p.Height = height;

        }
    }


    private void bottomRightThumb_DragDelta(object sender, DragDeltaEventArgs e)
    {
        var parentElement = Window.GetWindow(this) as FrameworkElement;

        if (parentElement == null)
            return;

        // Drag deltas are relative to the current rendered size, so they are added to ActualWidth
        // and ActualHeight.
        var width = parentElement.ActualWidth + e.HorizontalChange;
        var height = parentElement.ActualHeight + e.VerticalChange;

        TrySetSize(parentElement, width, height);
    }
}
