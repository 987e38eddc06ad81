/*
 * Builds the picker's asset tiles, one TopAssetVM for each repository asset plus a trailing
 * line-break marker, and exposes them as a sorted, site-filtered view. Repository adds and removes
 * patch the list in place. A reset rebuilds it through RefreshAssets, the same as a direct call.
 * Callers then use SetEnabled and SetSelectable to mark which tiles are usable and what selecting
 * them does. The filter reads the current site selection each time it runs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Data;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common;
using BradaVan.Radius.Client.Common.Assets;
using BradaVan.Radius.Client.Main.Channels.Assets;
using BradaVan.Radius.Client.Main.Sites;

namespace BradaVan.Radius.Client.Main.Channels.Patches.AssetPicker
{
    public class AssetPickerVM : ViewModelBase
    {
        private readonly IAssetRepository _assetRepository;
        private readonly SiteSelectionVM _siteSelection;

        public ObservableCollection<ViewModelBase> InternalTopItems { get; } = new();

        public AssetPickerVM(IAssetRepository assetRepository, SiteSelectionVM siteSelection)
        {
            _assetRepository = assetRepository;
            _assetRepository.Items.CollectionChangedEvent += Items_CollectionChangedEvent;
            _assetRepository.ItemUpdated += _assetRepository_ItemUpdated;
            _siteSelection = siteSelection;

            // AssetPickerSorter sets the order, and SiteFilter decides which items show.
            SortedTopItems = new ListCollectionView(InternalTopItems) { CustomSort = new AssetPickerSorter(), IsLiveSorting = true};

            SortedTopItems.Filter = SiteFilter;
        }

        private void _assetRepository_ItemUpdated(object sender, AssetUpdatedEventArgs e)
        {
            // Any asset update re-runs the filter and sort over the whole view.
            SortedTopItems.Refresh();
        }

        private void Items_CollectionChangedEvent(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (var assetVm in e.NewItems.OfType<AssetVM>())
                    {
                        // New tiles go to the end of the source, after the marker, and the view's
                        // sorter places them.
                        InternalTopItems.Add(new TopAssetVM(assetVm));
                    }

                    SortedTopItems.Refresh();
                    return;
                case NotifyCollectionChangedAction.Remove:
                {
                    foreach (var assetVm in e.OldItems.OfType<AssetVM>())
                    {
                        // FirstOrDefault gives null when no tile wraps the asset, and Remove(null)
                        // then finds nothing and leaves the list unchanged.
                        InternalTopItems
                            .Remove(InternalTopItems
                            .OfType<TopAssetVM>()
                            .FirstOrDefault(x => x.AssetVM == assetVm));
                    }

                    return;
                }
                // Reset falls through to the full rebuild below, while replace and move are
                // ignored.
                case NotifyCollectionChangedAction.Reset:
                    break;
                case NotifyCollectionChangedAction.Replace: return;
                case NotifyCollectionChangedAction.Move: return;
            }

            RefreshAssets();
        }
        
        /// <summary>
        /// The rebuild creates new tiles, so Enabled, CanBeSelected and SelectionAction set on the
        /// old ones do not carry over until the setters are called again.
        /// </summary>
        public void RefreshAssets()
        {

            InternalTopItems.Clear();

            foreach (var assetVm in _assetRepository.Items)
                InternalTopItems.Add(new TopAssetVM(assetVm));
        
            // The marker is not a TopAssetVM, so TopItems and both setters skip it.
            InternalTopItems.Add(new WrapPanelNewLineVM());
        }

        private bool SiteFilter(object o)
        {
            // Anything that is neither a tile nor the marker is hidden. Example: with a selected
            // SiteId of 3, only tiles whose asset Id.SiteId is 3 pass.
            if(o is not TopAssetVM groupAssetVm) 
                return o is WrapPanelNewLineVM;

            // A selected SiteId of 0 shows assets of every site; with no selection no asset
            // matches, and the marker, not being a TopAssetVM, always passes.
            return (groupAssetVm.AssetVM.Id.SiteId == _siteSelection?.SelectedItem?.SiteId) || (_siteSelection?.SelectedItem?.SiteId == 0);
        }

        public ListCollectionView SortedTopItems { get; }

        /// <summary>
        /// Builds a new array on each read, in source order, including tiles the site filter hides.
        /// </summary>
        public TopAssetVM[] TopItems => InternalTopItems.OfType<TopAssetVM>().ToArray();
        
        public void SetEnabled(Func<AssetVM, bool> selector = null)
        {
            foreach (var item in TopItems)
            {
                // A null selector enables every tile; otherwise the selector decides for each
                // asset.
                item.Enabled = selector?.Invoke(item.AssetVM) ?? true;
            }
        }

        public void SetSelectable(Func<AssetVM, bool> selector = null, Action<AssetVM> selectionAction = null)
        {
            foreach (var item in TopItems)
            {
                item.CanBeSelected = selector?.Invoke(item.AssetVM) ?? true;
                // Every tile gets the same action, possibly null, whether or not it can be
                // selected.
                item.SelectionAction = selectionAction;
            }
        }
    }
    
    /// <summary>
    /// A zero-height element whose width is bound to the enclosing WrapPanel's ActualWidth, so it
    /// fills a whole row and pushes the items after it onto a new line.
    /// </summary>
    public class WrapPanelNewLine : System.Windows.FrameworkElement
    {
        public WrapPanelNewLine()
        {
            Height = 0;
            var binding = new System.Windows.Data.Binding
            {
                RelativeSource = new System.Windows.Data.RelativeSource(System.Windows.Data.RelativeSourceMode.FindAncestor, typeof(System.Windows.Controls.WrapPanel), 1),
                Path = new System.Windows.PropertyPath("ActualWidth")
            };
            System.Windows.Data.BindingOperations.SetBinding(this, WidthProperty, binding);
        }
    }
    /// <summary>
    /// Carries no data and only marks where a WrapPanelNewLine goes in the item list.
    /// </summary>
    public class WrapPanelNewLineVM : ViewModelBase {}
}
