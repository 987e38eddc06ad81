/*
 * Rebuilds a RichTextBox's document as one paragraph showing Text, with each case-insensitive
 * occurrence of HighlightText given a yellow background. A change to either property, or attaching
 * to a box, runs the same rebuild, which replaces whatever the document held before.
 */
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

using Microsoft.Xaml.Behaviors;

using RichTextBox = System.Windows.Controls.RichTextBox;

namespace BradaVan.ZALVOTOR.Helpers
{
    public class RichTextHighlightBehavior : Behavior<RichTextBox>
    {
        public static readonly DependencyProperty HighlightTextProperty = DependencyProperty.Register(
            name: "HighlightText",
            propertyType: typeof(string),
            ownerType: typeof(RichTextHighlightBehavior),
            typeMetadata: new PropertyMetadata(string.Empty, OnChange));

        public string HighlightText
        {
            get => (string)GetValue(HighlightTextProperty); 
            set => SetValue(HighlightTextProperty, value);
        }

        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            name: "Text",
            propertyType: typeof(string),
            ownerType: typeof(RichTextHighlightBehavior),
            typeMetadata: new PropertyMetadata(string.Empty, OnChange));

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        private static void OnChange(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            ((RichTextHighlightBehavior)o).UpdateHighlight();
        }

        protected override void OnAttached()
        {
            UpdateHighlight();
        }

        private void UpdateHighlight()
        {
            // Changes made before attachment do nothing here; OnAttached then renders the values
            // set by that time.
            if (AssociatedObject is null)
            {
                return;
            }

            string hl = HighlightText;

            AssociatedObject.Document.Blocks.Clear();
            Paragraph p = new Paragraph();
            AssociatedObject.Document.Blocks.Add(p);

            if (!string.IsNullOrEmpty(hl))
            {
                // Escape makes characters such as "." match literally, and the capturing group
                // makes Split keep the matched pieces, so Text "a Cat cat" with "cat" splits into
                // "a ", "Cat", " ", "cat", "".
                Regex regex = new Regex("(" + Regex.Escape(hl) + ")", RegexOptions.IgnoreCase);

                foreach (string s in regex.Split(Text))
                {
                    // The pieces between matches hold no occurrence, since Split found them all,
                    // so only captured pieces match here and get the yellow background.
                    Match m = regex.Match(s);
                    if (m.Success)
                    {
                        Run r = new Run(s);
                        r.Background = Brushes.Yellow;
                        p.Inlines.Add(r);
                    }
                    else
                    {
                        p.Inlines.Add(s);
                    }
                }
            }
            else
            {
                p.Inlines.Add(Text);
            }
        }
    }
}
