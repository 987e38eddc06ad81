/*
 * A vertical bar that edits an integer Value from 0 to MaxValue with the mouse and shows it as a
 * fill height snapped to NumSteps levels. Pressing sets Value from the pointer height and captures
 * the mouse, and captured moves keep updating it. Each Value change runs RenderChange, which sizes
 * IndicatorBorder and writes the snapped value back.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace BradaVan.Radius.Client.Main.Utils
{
    public partial class BarControl
    {
        /// <summary>
        /// Two-way by default, so the snapped value that RenderChange writes back also reaches a
        /// bound source.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(nameof(Value), typeof (int), typeof (BarControl),
            new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register(nameof(MaxValue), typeof (int), typeof (BarControl), new PropertyMetadata((int)ushort.MaxValue));

        public static readonly DependencyProperty NumStepsProperty = DependencyProperty.Register(nameof(NumSteps), typeof (int), typeof (BarControl), new PropertyMetadata(7));

        public int Value
        {
            get { return (int)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public int MaxValue
        {
            get { return (int)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }

        public int NumSteps
        {
            get { return (int)GetValue(NumStepsProperty); }
            set { SetValue(NumStepsProperty, value); }
        }

        public BarControl()
        {
            InitializeComponent();
        }

        static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var me = (BarControl)d;
            me.RenderChange((int)e.NewValue / (double)me.MaxValue);
        }

        private void UIElement_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            var pos = e.GetPosition(MainBorder);
            // Y grows downward, so the top edge gives 1 and the bottom edge gives 0.
            double positionFraction = 1 - pos.Y / MainBorder.ActualHeight;
            Value = (int)(positionFraction * MaxValue);
            // Capture keeps move events arriving after the pointer leaves the border, and mouse up
            // releases it.
            MainBorder.CaptureMouse();
        }

        private void UIElement_OnMouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
             if (MainBorder.IsMouseCaptured)
             {
                 var pos = e.GetPosition(MainBorder);
                 double positionFraction = 1 - pos.Y / MainBorder.ActualHeight;
                 // Captured moves can lie outside the border, so the fraction is clamped to 0..1.
                 if (positionFraction > 1)
                     positionFraction = 1;
                 else if (positionFraction < 0)
                     positionFraction = 0;

                 Value = (int)(positionFraction * MaxValue);
             }
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            // Passing true recomputes only the indicator height for the new ActualHeight and
            // leaves Value unchanged.
            RenderChange(Value / (double)MaxValue, true);
        }

        private void RenderChange(double positionFraction, bool fromResize = false)
        {
            int displayValue = GetNewValueFromPositionFraction(positionFraction);
            IndicatorBorder.Height = (MainBorder.ActualHeight * displayValue)/ NumSteps;
            // For example, level 4 of 7 with MaxValue 65535 writes back 37449, which re-enters
            // OnValueChanged when it differs from the current value.
            if (!fromResize)
                Value = (int)Math.Round(displayValue / (double)NumSteps * MaxValue);
        }

        private int GetNewValueFromPositionFraction(double positionFraction)
        {
            // Counts half steps to round to the nearest level. With 7 steps, 0.5/(1/14) = 7 half
            // steps gives (7+1)/2 = 4, and 1.0 gives 7.
            int numSteps = (int)(positionFraction / (1.0 / (NumSteps * 2)));
            if (numSteps == 0)
                return 0;
            else
                return (numSteps + 1) / 2;
        }

        private void MainBorder_OnMouseUp(object sender, MouseButtonEventArgs e)
        {
            Mouse.Capture(null);
        }
    }
}
