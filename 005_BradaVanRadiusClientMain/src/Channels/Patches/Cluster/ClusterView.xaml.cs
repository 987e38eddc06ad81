/*
 * Lays out the item containers of ic on a circle around the control's center and lets the user
 * spin the ring by dragging. PositionControls sizes the control from the item count and places
 * each container together with its spoke Line. It runs when items change, when AngleOffset
 * changes, on resize, and on each mouse move during a drag. Dragging is allowed only when the
 * ClusterVM's UsersCanBeMoved is true. While the drag lasts, the rotation is kept in _dragAngle,
 * and on mouse up it is folded into AngleOffset.
 */
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Shapes;
using BradaVan.Radius.Client.Main.Channels.Assets;

namespace BradaVan.Radius.Client.Main.Channels.Patches.Cluster
{
    public partial class ClusterView : UserControl
    {
        /// <summary>
        /// Any change to AngleOffset, whether from a binding or from the end of a drag, reruns
        /// PositionControls through the static callback.
        /// </summary>
        public static readonly DependencyProperty AngleOffsetProperty =
            DependencyProperty.Register("AngleOffset", typeof (double),
                typeof (ClusterView), new PropertyMetadata(0.0, PropertyChangedCallback));

        private const double SATELLITE_WIDTH = 70;
        private const double SATELLITE_HEIGHT = 70;
        /// <summary>
        /// _dragAngle is the in-progress rotation applied on top of AngleOffset, and it is reset to
        /// 0 when the drag ends.
        /// </summary>
        private double _dragStartAngle;
        private double _dragAngle;
        private bool _memberDragging;

        /// <summary>
        /// Holds the origin until the first render size change sets it to half the actual size.
        /// </summary>
        private Point _centerPoint =
            new Point(0, 0);

        public ClusterView()
        {
            InitializeComponent();
            ic.Items.CurrentChanged += Items_CurrentChanged;
            ((INotifyCollectionChanged) ic.Items).CollectionChanged += ChannelClusterView_CollectionChanged;
            ic.ItemContainerGenerator.ItemsChanged += ItemContainerGenerator_ItemsChanged;
        }

        private static void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ClusterView) d).PositionControls();
        }

        public double AngleOffset
        {
            get { return (double) GetValue(AngleOffsetProperty); }
            set { SetValue(AngleOffsetProperty, value); }
        }


        /// <summary>
        /// Any add, remove, move or reset of items repositions every container.
        /// </summary>
        private void ChannelClusterView_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            PositionControls();
        }


        private void ItemContainerGenerator_ItemsChanged(object? sender, ItemsChangedEventArgs e)
        {
        }

        private void UiElement_PreviewMouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (_memberDragging)
            {
                var angle = GetAngleFromAbsolutePos(e.GetPosition(this));

                // The pointer angle grows clockwise on screen, while the layout angle (x from Sin,
                // y from Cos) grows counterclockwise. Subtracting the current angle from the start
                // angle therefore makes the ring follow the pointer.
                _dragAngle = _dragStartAngle - angle;
                PositionControls();
            }
        }

        private void UiElement_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            _memberDragging = false;
            // The drag's rotation is made permanent here. If no drag was started, _dragAngle is 0
            // and the offset is unchanged.
            AngleOffset += _dragAngle;
            _dragAngle = 0;
            PositionControls();
            ((IInputElement) sender).ReleaseMouseCapture();
        }

        private void UiElement_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!CanMove)
                return;

            _memberDragging = true;
            _dragStartAngle = GetAngleFromAbsolutePos(e.GetPosition(this));
            // Capturing the subtree keeps move and up events arriving after the pointer leaves the
            // element.
            System.Windows.Input.Mouse.Capture((UIElement) sender, System.Windows.Input.CaptureMode.SubTree);
        }

        private void Items_CurrentChanged(object? sender, EventArgs e)
        {
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);

            // PositionControls itself sets Width and Height, which can raise another size change.
            _centerPoint.X = ActualWidth / 2;
            _centerPoint.Y = ActualHeight / 2;
            PositionControls();
        }

        private double GetAngleFromAbsolutePos(Point position)
        {
            // Makes the point relative to the center of the current size.
            position.Offset(-ActualWidth / 2, -ActualHeight / 2);

            // Atan alone covers only -π/2 to π/2, so π is added for the left half; for example,
            // (-1, 0) gives 0 + π = π. X equal to 0 gives ±π/2 from an infinite ratio. The exact
            // center gives NaN, which PositionControls resets to 0.
            if (position.X < 0)
                return Math.Atan(position.Y / position.X) + Math.PI;
            else
                return Math.Atan(position.Y / position.X);
        }

        private void PositionControls()
        {
            if (double.IsNaN(_dragAngle))
                _dragAngle = 0;

            var items = ic.Items.Count;
            // The radius grows by 10 per item from 70. For example, 4 items give 110, so the
            // control becomes 2*110+70 = 290 square, leaving half a satellite of room on each
            // side.
            var radius = 70 + 10 * items;
            Width = radius * 2+SATELLITE_WIDTH;
            Height = radius * 2+SATELLITE_HEIGHT;

            for (var i = 0; i < items; i++)
            {
                var u = radius;
                // Items are spread evenly around a full turn, item i of n at i/n. With 4 items and
                // zero offsets, item 1 is at π/2, giving x = 110 and y = 0.
                var angle = _dragAngle + AngleOffset + i / (double)items * 2 * Math.PI;
                var x = u * Math.Sin(angle);
                var y = u * Math.Cos(angle);

                var container = ic.ItemContainerGenerator.ContainerFromIndex(i) as FrameworkElement;
                // Containers not yet generated, or without visual children, are skipped. The first
                // visual child is cast to Grid, and the container is moved only if that Grid's
                // first child is a Line.
                if (container != null && VisualTreeHelper.GetChildrenCount(container) > 0)
                {
                    var grid = (Grid) VisualTreeHelper.GetChild(container, 0);
                    if (grid.Children[0] is Line line)
                    {
                        // The container's top-left sits r left of and r above the satellite point,
                        // so its local (r, r) is the satellite point. X1/Y1 = r - x, r - y map
                        // back to the cluster center, so the Line is a spoke from the center to
                        // the satellite.
                        line.Width = u * 2;
                        line.Height = u * 2;
                        var xNew = x+_centerPoint.X - u;
                        var yNew = y+_centerPoint.Y - u;
                        line.X1 = -(xNew-_centerPoint.X);
                        line.Y1 = -(yNew-_centerPoint.Y);
                        line.X2 = line.Width / 2;
                        line.Y2 = line.Height / 2;

                        Canvas.SetLeft(container, xNew);
                        Canvas.SetTop(container, yNew);
                    }
                }
            }
        }


        /// <summary>
        /// Walks up the visual tree from the clicked element and returns true if the element is
        /// center or lies inside it.
        /// </summary>
        public bool IsCenter(FrameworkElement clickedElement)
        {
            for (var fe = clickedElement; fe != null; fe = VisualTreeHelper.GetParent(fe) as FrameworkElement)
            {
                if (fe == center)
                    return true;
            }

            return false;
        }


        /// <summary>
        /// DataContext is cast on each call, so it must be a ClusterVM whenever the mouse handlers
        /// run.
        /// </summary>
        private bool CanMove => ((ClusterVM) DataContext).UsersCanBeMoved;

        private void ChannelClusterView_OnMouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (!CanMove)
                return;

            // OverrideCursor applies application-wide, so OnMouseLeave clears it unconditionally,
            // even when moving is off.
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
        }

        private void ChannelClusterView_OnMouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = null;
        }
    }
}
