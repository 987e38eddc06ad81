/*
 * Lets the user drag a cluster around the area canvas by its center. A press records where inside
 * its canvas container the pointer grabbed and captures the mouse. Each move repositions the
 * container so that grab point stays under the pointer. Release saves the resulting Left/Top into
 * the cluster's appearance. The three handlers share _moving and _startingOffset.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace BradaVan.Radius.Client.Main.Channels.Patches.Cluster;

public partial class ClusterAreaView
{
    public ClusterAreaView()
    {
        InitializeComponent();
    }

    private bool _moving;
    /// <summary>
    /// Pointer position relative to the container's top-left corner at the press, in this view's
    /// coordinates.
    /// </summary>
    private Point _startingOffset;

    private void UIElement_OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
    {
        if (!((ClusterAreaVM)DataContext).ClustersCanBeMoved)
        {
            return;
        }

        // Presses outside the cluster's center don't start a drag.
        if (!((ClusterView)sender).IsCenter((FrameworkElement)e.OriginalSource))
        {
            return;
        }

        _moving = true;
        var position = e.GetPosition(this);
        var element = (FrameworkElement)sender;
        // SubTree capture keeps move and up events coming to this cluster even when the pointer
        // leaves it.
        Mouse.Capture(element, CaptureMode.SubTree);

        if (VisualTreeHelper.GetParent(element) is FrameworkElement parentContainer)
        {
            // Example: pointer at (150,120) over a container at Left 100, Top 80 gives an offset
            // of (50,40).
            position.Offset(-Canvas.GetLeft(parentContainer), -Canvas.GetTop(parentContainer));
        }

        _startingOffset = position;
    }

    private void UIElement_OnPreviewMouseUp(object sender, MouseButtonEventArgs e)
    {
        // The drag sets the container's own Canvas.Left/Top, which hides the style's binding, so
        // the place it was dropped at is written back to the cluster's saved appearance here.
        if (_moving && VisualTreeHelper.GetParent((FrameworkElement)sender) is FrameworkElement container
            && ((FrameworkElement)sender).DataContext is ClusterVM vm)
        {
            vm.ClusterAppearance.XPos = Canvas.GetLeft(container);
            vm.ClusterAppearance.YPos = Canvas.GetTop(container);
        }

        _moving = false;
        ((IInputElement)sender).ReleaseMouseCapture();
    }

    private void UIElement_OnPreviewMouseMove(object sender, MouseEventArgs e)
    {
        if (!_moving)
        {
            return;
        }

        var position = e.GetPosition(this);
        if (VisualTreeHelper.GetParent((FrameworkElement)sender) is FrameworkElement parentContainer)
        {
            // Continuing the example, a pointer at (200,200) puts the container at Left 150, Top
            // 160.
            Canvas.SetLeft(parentContainer, position.X - _startingOffset.X);
            Canvas.SetTop(parentContainer, position.Y - _startingOffset.Y);
        }
    }
}
