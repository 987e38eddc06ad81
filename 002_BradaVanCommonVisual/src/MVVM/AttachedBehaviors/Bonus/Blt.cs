using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using BradaVan.Common.Visual.MVVM.AttachedBehaviors.Bonus.Shp;

namespace BradaVan.Common.Visual.MVVM.AttachedBehaviors.Bonus;

/// <summary>
/// A shot of the bonus game. It flies straight along the heading it was fired with, one step per
/// Progress call, and hits the IHittable elements under it: the other views of the window as well
/// as the ships on its canvas.
/// </summary>
public class Blt : IProjectile
{
    private const double SPEED = 8;
    private const double SIZE = 4;

    private readonly Canvas _canvas;
    private readonly double _xSpeed;
    private readonly double _ySpeed;
    private readonly HashSet<IHittable> _alreadyHit = new HashSet<IHittable>();
    private double _left;
    private double _top;

    /// <summary>
    /// left/top is the starting point on canvas, angle the heading in degrees (0 up, 90 right);
    /// xSpeed/ySpeed are added to the shot's own speed per step.
    /// </summary>
    public Blt(double left, double top, double angle, double xSpeed, double ySpeed, Canvas canvas, IShp ship)
    {
        _left = left;
        _top = top;
        _xSpeed = xSpeed + Math.Sin(angle / 360 * 2 * Math.PI) * SPEED;
        _ySpeed = ySpeed - Math.Cos(angle / 360 * 2 * Math.PI) * SPEED;
        _canvas = canvas;
        Ship = ship;
        // Not hit-testable itself, so the hit test finds what lies beneath it.
        Part = new Ellipse { Width = SIZE, Height = SIZE, Fill = Brushes.OrangeRed, IsHitTestVisible = false };
        Place();
    }

    public IShp Ship { get; }

    /// <summary>
    /// The element to add to the canvas.
    /// </summary>
    public UIElement Part { get; }

    /// <summary>
    /// Moves one step. Returns false when the shot is over: it left the canvas or hit something.
    /// </summary>
    public bool Progress()
    {
        _left += _xSpeed;
        _top += _ySpeed;
        if (_left < 0 || _top < 0 || _left > _canvas.ActualWidth || _top > _canvas.ActualHeight)
            return false;
        Place();
        return !HitSomething();
    }

    private void Place()
    {
        Canvas.SetLeft(Part, _left - SIZE / 2);
        Canvas.SetTop(Part, _top - SIZE / 2);
    }

    /// <summary>
    /// Asks the IHittable elements under the shot, top-most first, each at most once in the shot's
    /// life. Nothing tries the next one beneath, KeepGoing lets the shot fly on, Explode ends it.
    /// </summary>
    private bool HitSomething()
    {
        System.Windows.Media.Visual root = GetRoot();
        Point point = _canvas.TranslatePoint(new Point(_left, _top), (UIElement)root);
        bool ended = false;
        VisualTreeHelper.HitTest(root, null, result =>
        {
            IHittable target = FindHittable(result.VisualHit);
            if (target == null || !_alreadyHit.Add(target))
                return HitTestResultBehavior.Continue;
            switch (target.Hit(this))
            {
                case HitResult.Nothing:
                    return HitTestResultBehavior.Continue;
                case HitResult.Explode:
                    ended = true;
                    return HitTestResultBehavior.Stop;
                default:
                    return HitTestResultBehavior.Stop;
            }
        }, new PointHitTestParameters(point));
        return ended;
    }

    private System.Windows.Media.Visual GetRoot()
    {
        DependencyObject root = _canvas;
        while (VisualTreeHelper.GetParent(root) is DependencyObject parent)
            root = parent;
        return (System.Windows.Media.Visual)root;
    }

    private static IHittable FindHittable(DependencyObject element)
    {
        while (element != null && !(element is IHittable))
            element = VisualTreeHelper.GetParent(element);
        return element as IHittable;
    }
}
