/*
 * Edits one zone site at a time: SetSelected looks up the site by id, wraps a clone of its DTO in
 * a ZoneSiteVM, and listens to that VM so any property change sets Modified. Apply sends a clone
 * of the edited DTO to the repository's Update. Reset, and an ItemUpdated event for the same id,
 * reload the site from the repository and drop unsaved edits.
 */
using System.ComponentModel;
using System.Windows;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.ZoneSites;
using BradaVan.Radius.Client.Main.GuiFramework;

namespace BradaVan.Radius.Client.Main.ZoneSites.Editor;

internal class ZoneSiteEditorVM : DetailEditorVM
{
    internal ZoneSiteEditorVM(IZoneSiteRepository         zoneSiteRepository,
                                     ISessionProvider sessionProvider)
    {
        _zoneSiteRepository                                     =  zoneSiteRepository;
        _zoneSiteRepository.ItemUpdated                        += _zoneSiteRepository_ItemUpdated;
        _sessionProvider                                       =  sessionProvider;
    }
    
    /// <summary>
    /// Only an update to the site being edited matters here; a match replaces the working copy, so
    /// pending edits are lost.
    /// </summary>
    private void _zoneSiteRepository_ItemUpdated(object? sender, ZoneSiteUpdatedEventArgs e)
    {
        if (_selectedZoneSite?.Id == e.Item.Id)
        {
            Reset();
        }
    }

    public void SetSelected(ZoneSiteId id)
    {
        var adjacency = _zoneSiteRepository.GetById(id);
        if (SelectedZoneSite != null)
        {
            // The old VM is unhooked before it is replaced, so it can no longer set Modified.
            SelectedZoneSite.PropertyChanged -= SelectedZoneSite_PropertyChanged;
        }

        if (adjacency == null)
        {
            SelectedZoneSite = null;
        }
        else
        {
            // Edits go to a clone, so the repository item stays unchanged until Apply.
            SelectedZoneSite = new ZoneSiteVM(adjacency.GetDtoClone());
            SelectedZoneSite.PropertyChanged += SelectedZoneSite_PropertyChanged;
        }
        // Set after the new VM is assigned, so loading a site leaves it unmodified.
        Modified = false;
    }

    private void SelectedZoneSite_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        Modified = true;
    }

    protected override void Reset()
    {
        // Cleared first, so the flag resets even when nothing is selected.
        Modified = false;
        if (_selectedZoneSite == null)
            return;
        
        SetSelected(_selectedZoneSite.Id);
    }
    protected override async void Apply()
    {
        // This assumes a site is selected. A non-empty error text from Update leaves Modified set,
        // so the edits stay pending.
        var site      = _selectedZoneSite!.GetDtoClone();
        var errorText = await _zoneSiteRepository.Update(site);
        if (!string.IsNullOrEmpty(errorText))
        {
            MessageBox.Show(errorText);
        }
        else
        {
            Modified = false;
        }
    }

    public bool IsVisible => SelectedZoneSite != null;

    #region Public properties

    public ZoneSiteVM? SelectedZoneSite
    {
        get => _selectedZoneSite;
        private set
        {
            // IsVisible is derived from this property, so both notifications are raised.
            _selectedZoneSite =  value;
            OnPropertyChanged(nameof(SelectedZoneSite));
            OnPropertyChanged(nameof(IsVisible));
        }
    }

    #endregion

    #region Private fields

    private readonly IZoneSiteRepository   _zoneSiteRepository;
    private          ZoneSiteVM?                    _selectedZoneSite;
    private readonly ISessionProvider        _sessionProvider;
    #endregion
}
