using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace BradaVan.Common.Visual.MVVM.AttachedBehaviors.Bonus;

/// <summary>
/// A puff of smoke left behind a boosting ship. It grows and fades over a fixed number of
/// Progress steps, drifting slowly away from the ship's heading.
/// </summary>
public class SmParticle
{
    private const int LIFETIME = 25;
    private const double START_SIZE = 4;
    private const double GROWTH = 0.4;
    private const double DRIFT = 0.5;

    private readonly double _xSpeed;
    private readonly double _ySpeed;
    private double _left;
    private double _top;
    private int _age;

    /// <summary>
    /// top/left is the centre of the puff on canvas (ShipView adds Part to it), angle the ship's
    /// heading in degrees (0 up, 90 right).
    /// </summary>
    public SmParticle(double top, double left, Canvas canvas, double angle)
    {
        _top = top;
        _left = left;
        _xSpeed = -Math.Sin(angle / 360 * 2 * Math.PI) * DRIFT;
        _ySpeed = Math.Cos(angle / 360 * 2 * Math.PI) * DRIFT;
        Part = new Ellipse { Fill = Brushes.Gray, IsHitTestVisible = false };
        Place();
    }

    /// <summary>
    /// The element to add to the canvas.
    /// </summary>
    public UIElement Part { get; }

    /// <summary>
    /// Ages the puff one step. Returns false once it has faded out.
    /// </summary>
    public bool Progress()
    {
        if (++_age >= LIFETIME)
            return false;
        _left += _xSpeed;
        _top += _ySpeed;
        Place();
        return true;
    }

    private void Place()
    {
        var ellipse = (Ellipse)Part;
        double size = START_SIZE + _age * GROWTH;
        ellipse.Width = size;
        ellipse.Height = size;
        ellipse.Opacity = 0.6 * (LIFETIME - _age) / LIFETIME;
        Canvas.SetLeft(ellipse, _left - size / 2);
        Canvas.SetTop(ellipse, _top - size / 2);
    }
}
