/*
 * Site picker view model. It wraps the repository's items in a collection view and preselects the
 * site whose SiteId equals the session's MyUsid, both at construction and on every repository
 * Loaded event. Choosing a non-null site stores its id in the appearance settings and raises
 * SelectedSiteChanged. Dispose detaches the Loaded handler.
 */
using System;
using System.Linq;
using System.Windows.Data;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Common.Sites;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;

namespace BradaVan.Radius.Client.Main.Sites;

public class SiteSelectionVM : ViewModelBase, IDisposable
{
    private readonly ISiteRepository _siteRepository;
    private readonly SiteSelectionAppearance _appearance;
    private readonly ISessionProvider _sessionProvider;
    private SiteVM _selectedItem;
    public string Label { get; }
    public event EventHandler<SiteVM> SelectedSiteChanged;

    public SiteSelectionVM(string label, ISiteRepository siteRepository, SiteSelectionAppearance appearance,
        ISessionProvider sessionProvider)
    {
        _siteRepository = siteRepository;
        _siteRepository.Loaded += _siteRepository_Loaded;
        _appearance = appearance;
        _sessionProvider = sessionProvider;
        this.Label = label;
        // The view wraps the repository's live collection, so items the repository adds or removes
        // appear without rebuilding the view.
        Items = new ListCollectionView(siteRepository.Items);
        Reset();
    }

    private void _siteRepository_Loaded(object sender, EventArgs e)
    {
        Reset();
    }

    /// <summary>
    /// If no site matches, the current selection is kept, so a reload that drops the session's site
    /// leaves the previous choice selected.
    /// </summary>
    private void Reset()
    {
        var item = _siteRepository.Items.FirstOrDefault(x => x.SiteId == _sessionProvider.SessionInfo.MyUsid);
        if (item != null)
        {
            SelectedItem = item;
        }
    }

    public ListCollectionView Items { get; }

    public SiteVM SelectedItem
    {
        get => _selectedItem;
        set
        {
            _selectedItem = value;
            OnPropertyChanged(nameof(SelectedItem));
            // Setting null still notifies the view, but it neither updates the appearance nor
            // raises SelectedSiteChanged.
            if (value == null)
            {
                return;
            }

            _appearance.SelectedSiteId = _selectedItem?.SiteId ?? 0;
            SelectedSiteChanged?.Invoke(this, value);
        }
    }

    public void Dispose()
    {
        _siteRepository.Loaded -= _siteRepository_Loaded;
    }
}
