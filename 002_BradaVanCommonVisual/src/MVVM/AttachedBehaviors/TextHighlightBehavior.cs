/*
 * Shows a TextBlock's text with every case-insensitive occurrence of a search string given a
 * yellow background. Changing either dependency property, or attaching the behavior, rebuilds the
 * block's inlines from scratch. Updates before attachment are skipped, and OnAttached renders
 * values that were already set.
 */
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Microsoft.Xaml.Behaviors;

namespace BradaVan.Common.Visual.MVVM.AttachedBehaviors
{
    public class TextHighlightBehavior : Behavior<TextBlock>
    {
        public static readonly DependencyProperty HighlightTextProperty =
            DependencyProperty.Register("HighlightText", typeof(string), typeof(TextHighlightBehavior),
                new PropertyMetadata(string.Empty, OnChange));

        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string),
            typeof(TextHighlightBehavior), new PropertyMetadata(string.Empty, OnChange));

        public string HighlightText
        {
            get => (string)GetValue(HighlightTextProperty);
            set => SetValue(HighlightTextProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        private static void OnChange(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ((TextHighlightBehavior)o).UpdateHighlight();
        }

        protected override void OnAttached()
        {
            UpdateHighlight();
        }

        private void UpdateHighlight()
        {
            if (AssociatedObject == null)
            {
                return;
            }

            string highlighter = HighlightText;
            // Clearing first keeps repeated updates from appending onto earlier output.
            AssociatedObject.Inlines.Clear();
            if (!string.IsNullOrEmpty(highlighter))
            {
                // The capture group makes Split keep the matched pieces in its result, and Escape
                // makes the search text match literally.
                Regex r = new Regex("(" + Regex.Escape(highlighter) + ")", RegexOptions.IgnoreCase);

                foreach (string part in r.Split(Text ?? string.Empty))
                {
                    // Only matched pieces can match again. For Text "Foobar foo" and highlight
                    // "foo", the parts are "", "Foo", "bar ", "foo", "", and only "Foo" and "foo"
                    // get the yellow background.
                    if (r.Match(part).Success)
                    {
                        Run item = new Run(part)
                        {
                            Background = Brushes.Yellow
                        };
                        AssociatedObject.Inlines.Add(item);
                    }
                    else
                    {
                        AssociatedObject.Inlines.Add(part);
                    }
                }
            }
            else
            {
                // With no search text, the plain text is shown unstyled.
                AssociatedObject.Text = Text;
            }
        }
    }
}
