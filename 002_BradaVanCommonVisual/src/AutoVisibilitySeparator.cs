using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BradaVan.Common.Visual
{
    /// <summary>
    /// Visible only when a visible non-separator item sits right before it and another right after
    /// it, with no separator between. A separator first or last, or next to another separator,
    /// stays collapsed.
    /// </summary>
    public class AutoVisibilitySeparator : Separator
    {
        #region Public Members
        public AutoVisibilitySeparator()
        {
            // In the designer it keeps its default visibility and is not hooked.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            Visibility = Visibility.Collapsed;
            Loaded += OnLoaded;
        }
        #endregion

        #region Private Members
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // This check runs once per Loaded; later changes to sibling visibility are not
            // tracked.
            Dispatcher?.BeginInvoke(new Action(UpdateVisibility), System.Windows.Threading.DispatcherPriority.Render);
        }

        private void UpdateVisibility()
        {
            bool shouldExpand = false;
            bool thisHasBeenHit = false;
            bool previousIsTarget = false;

            // Parent must be an ItemsControl. Hidden siblings are skipped, so for A, hidden B,
            // this, C the separator is shown.
            var items = ((ItemsControl)Parent).Items
                .OfType<UIElement>()
                .Where(i => i.Visibility == Visibility.Visible || Equals(i, this));
            foreach (var item in items)
            {
                if (Equals(item, this))
                {
                    // Once we hit this, wewant to list it to see if the next element that is at all visiable isn't a separator. But at teh same time we don't want to allow a first separator to be expanded.
                    if (!previousIsTarget)
                    {
                        break;
                    }

                    thisHasBeenHit = true;
                    continue;
                }

                // If we hit another separator, we want to reset the previousIsTarget flag. Since the original was only trageted before or after.
                if (item is AutoVisibilitySeparator
                    || item is Separator)
                {
                    if (thisHasBeenHit)
                    {
                        break;
                    }

                    previousIsTarget = false;
                    continue;
                }

                // Once we've hit this, we want to set the flag since the next item was an actual item, not another seperator.
                if (thisHasBeenHit)
                {
                    shouldExpand = true;
                    break;
                }

                // We record if the last item was actually an element or not, so we can see if we hit this, if we should allow this to expand, if not then we want to retain this setting as collapsed.
                previousIsTarget = true;
            }

            Visibility = shouldExpand
                ? Visibility.Visible // Expanded
                : Visibility.Collapsed; // Collapsed
        }
        #endregion
    }
}
