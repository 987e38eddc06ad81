/*
 * Shows the repository's zone sites as a list sorted by name and tracks the user's
 * multi-selection. The first selected site is passed to a child ZoneSiteEditorVM for detail
 * editing. The Add and Delete commands call the repository's Create and Delete and show any error
 * text to the user. Dispose detaches the handlers attached in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Data;
using System.Windows.Input;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.ZoneSites;

namespace BradaVan.Radius.Client.Main.ZoneSites.Editor;

internal class ZoneSitesEditorVM : ViewModelBase, IDisposable
{
    public ObservableCollection<ZoneSiteVM> SelectedItems { get; } = new();

    public ZoneSitesEditorVM(IZoneSiteRepository zoneSiteRepository,
                                ISessionProvider sessionProvider)
    {
        _zoneSiteRepository                       =  zoneSiteRepository;
        _zoneSiteRepository.ItemUpdated           += _zoneSiteRepository_ItemUpdated;
        // Live sorting on Name re-sorts a site as soon as its name changes. The comparer reads
        // Name from each ZoneSiteVM and gets null for any other object.
        Sites                                     =  new ListCollectionView(zoneSiteRepository.Items)
        {
            CustomSort = new StringWithTrailingNumberComparer(o => (o as ZoneSiteVM)?.Name),
            IsLiveSorting = true,
            LiveSortingProperties = { nameof(ZoneSiteVM.Name) }
        };
        ZoneSiteEditorVM                          =  new ZoneSiteEditorVM(zoneSiteRepository, sessionProvider);
        SelectedItems.CollectionChanged           += SelectedItems_CollectionChanged;

        AddCommand    = new GUIAction(Add, "Add Site", "/Resources/add_device.png");
        // The first predicate enables Delete only while at least one site is selected. Ctrl+Delete
        // is bound as the shortcut.
        DeleteCommand = new GUIAction(Delete, _ => SelectedItems.Count > 0,
            _ => true, "Delete", "/Resources/delete.png", "CTRL+DEL", Key.Delete, ModifierKeys.Control);
    }

    private void SelectedItems_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        switch (e.Action)
        {
            case NotifyCollectionChangedAction.Add:
            case NotifyCollectionChangedAction.Remove:
            case NotifyCollectionChangedAction.Replace:
            case NotifyCollectionChangedAction.Move:
            case NotifyCollectionChangedAction.Reset:
                // Only the first selected site is edited. With an empty selection, id 0 is passed;
                // if GetById returns null for it, the detail editor's selection becomes null and
                // IsVisible turns false.
                if (SelectedItems.Count > 0)
                {
                    ZoneSiteEditorVM.SetSelected(SelectedItems[0].Id);
                }
                else
                {
                    ZoneSiteEditorVM.SetSelected(new ZoneSiteId(0));
                }
                break;
        }
    }


    private void _zoneSiteRepository_ItemUpdated(object? sender, ZoneSiteUpdatedEventArgs e)
    {
    }


    public void Dispose()
    {
        // Removes both handlers attached in the constructor, so this instance stops getting
        // repository and selection events.
        _zoneSiteRepository.ItemUpdated -= _zoneSiteRepository_ItemUpdated;
        SelectedItems.CollectionChanged -= SelectedItems_CollectionChanged;
    }

    private async void Add(object _)
    {
        // Every added site starts with the same fixed address, display name and Usid. Only a
        // non-empty error text from Create is shown.
        var newAdjacency = new Site()
        {
            Address     = "tcp://10.0.0.10:7469",
            DisplayName = "new site",
            Usid        = 0
        };

        var errorText = await _zoneSiteRepository.Create(newAdjacency);
        if (!string.IsNullOrEmpty(errorText))
        {
            Io.ShowErrorMessage(errorText);
        }
    }

    private async void Delete(object _)
    {
        // The selection is copied first because deletions can change SelectedItems during the
        // awaits, and enumerating an ObservableCollection while it changes throws.
        var selectedItems = SelectedItems.ToArray();
            
        var errors = new List<string>();
        // Deletes run one at a time, and a failure does not stop the rest. For example, two
        // failures give one message: the header line, then both error texts, each on its own line.
        foreach (var selected in selectedItems)
        {
            var errorText = await _zoneSiteRepository.Delete(selected.Id);
            if (!string.IsNullOrEmpty(errorText))
            {
                errors.Add(errorText);
            }
        }

        if (errors.Count > 0)
        {
            Io.ShowErrorMessage(
                "Error removing site:" +
                Environment.NewLine +
                string.Join(Environment.NewLine, errors));
        }
    }

    #region Public properties

    public GUIAction                                      AddCommand           { get; }
    public GUIAction                                      DeleteCommand        { get; }
    public ListCollectionView                             Sites                { get; }
    public ZoneSiteEditorVM                               ZoneSiteEditorVM     { get; }

    #endregion

    #region Private fields
    private readonly IZoneSiteRepository   _zoneSiteRepository;

    #endregion
}
