/*
 * Keeps the client's asset list in sync with the channels API proxy. An observable list backs the
 * read-only Items for binding, and a concurrent dictionary keyed by UserId serves lookups. Load
 * rebuilds both on every Connected event, and AssetUpdated events patch them on the GUI
 * dispatcher. Transmission-state events change only existing view models and never add entries.
 * Delete, Rename and Create are not supported.
 */
using System.Linq;
using System;
using System.Windows;
using System.Collections.ObjectModel;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients.Proxies;
using BradaVan.Radius.Client.Common.Users;
using BradaVan.Radius.Client.Common.Devices;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Global.Tools;
using System.Threading.Tasks;
using ExtensionMethods = BradaVan.Common.Visual.ExtensionClasses.ApplicationExtensions;
using BradaVan.Common.Visual.ExtensionClasses;
using System.Collections.Concurrent;

namespace BradaVan.Radius.Client.Common.Assets;

public class AssetRepository : IDisposable, IAssetRepository, IGenericRepository<AssetUpdatedEventArgs, AssetVM, UserId>
{
  private static readonly LogSource LS = LogSource.CreateDefault();

  private readonly ChannelsApiProxy _proxy;
  private readonly ObservableCollection<AssetVM> _items = new ObservableCollection<AssetVM>();
  /// <summary>
  /// Not readonly because Load swaps in a new dictionary instead of clearing this one.
  /// </summary>
  private ConcurrentDictionary<UserId, AssetVM> _assets = new ConcurrentDictionary<UserId, AssetVM>();

  public AssetRepository(ChannelsApiProxy channelsProxy)
  {
    _proxy = channelsProxy;
    _proxy.AssetUpdated += _channelApiClient_AssetUpdated;
    _proxy.AssetStateUpdated += _channelApiClient_AssetStateUpdated;

    _proxy.Connected += _proxy_Connected;

    Items = new SyReadOnlyObservableCollection<AssetVM>(_items);
  }

  /// <summary>
  /// Every connect reloads the full list, and the error string Load returns is not used here.
  /// </summary>
  private async void _proxy_Connected(object sender, EventArgs e)
  {
    await Load();
  }

  public void Dispose()
  {
    _proxy.AssetUpdated -= _channelApiClient_AssetUpdated;
    _proxy.AssetStateUpdated -= _channelApiClient_AssetStateUpdated;
    _proxy.Connected -= _proxy_Connected;
  }

  /// <summary>
  /// Unknown user ids are ignored. Receiving takes priority when both flags are set.
  /// </summary>
  private void _channelApiClient_AssetStateUpdated(object sender, ChannelsAssetStateUpdatedEvt e)
  {
    if (_assets.TryGetValue(new UserId(e.UserId), out var asset))
    {
      if (e.UpdatedAssetState.Receiving)
        asset.TransmissionState = AssetTransmissionState.Receiving;
      else if (e.UpdatedAssetState.Transmitting)
        asset.TransmissionState = AssetTransmissionState.Transmitting;
      else
        asset.TransmissionState = AssetTransmissionState.Idle;
    }
  }

  public bool AssetDragModeEnabled { get; set; } = false;

  /// <summary>
  /// Changes only an asset that is already known; unknown ids are ignored.
  /// </summary>
  public void SetMonitoring(UserId id, bool enabled)
  {
    if (_assets.TryGetValue(id, out var asset))
    {
      asset.Listening = enabled;
    }
  }


  public event EventHandler<AssetUpdatedEventArgs>? ItemAdded;
  public event EventHandler<AssetUpdatedEventArgs>? ItemUpdated;
  public event EventHandler<AssetUpdatedEventArgs>? ItemDeleted;
  public event EventHandler? Loaded;

  public SyReadOnlyObservableCollection<AssetVM> Items { get; }

  public string GetAssetName(UserId id)
  {
    if (_assets.TryGetValue(id, out var asset))
      return asset.Name;

    return "<unknown>";
  }

  public AssetVM? GetById(UserId id)
  {
    if (_assets.TryGetValue(id, out var chvm))
      return chvm;

    return null;
  }
  
  public Task<string> Delete(UserId id)
  {
    throw new NotSupportedException();
  }

  public Task<string> Rename(UserId channelId, string newName)
  {
    throw new NotSupportedException();
  }

  public void Create(AssetVM dto)
  {
    throw new NotSupportedException();
  }

  private void _channelApiClient_AssetUpdated(object sender, ChannelsAssetUpdatedEvt e)
  {
    // Invoke runs synchronously on the GUI dispatcher, so the observable list changes on its
    // owning thread. If the application has no dispatcher, the event is dropped.
    Application.Current.Dispatcher?.Invoke(() =>
    {
      var id = new UserId(e.UpdatedAsset.AssetId);
      AssetVM? asset = _items.FirstOrDefault(x => x.Id == id);
      if (asset != null)
      {
        if (e.UpdatedAsset.Deleted)
        {
          _items.Remove(asset);
          _assets.TryRemove(id, out _);
          ItemDeleted?.Invoke(this, new AssetUpdatedEventArgs(asset));
        }

        asset.Update(e.UpdatedAsset);

        ItemUpdated?.Invoke(this, new AssetUpdatedEventArgs(asset));
      }
      else if (!e.UpdatedAsset.Deleted)
      {
        // A deletion for an unknown asset is ignored, and any other unknown asset is added to both
        // collections.
        asset = new AssetVM(e.UpdatedAsset, this);
        _items.Add(asset);
        _assets.TryAdd(id, asset);
        ItemAdded?.Invoke(this, new AssetUpdatedEventArgs(asset));
      }
    });
  }

  public async Task<string?> Load()
  {
    // On failure the current list and dictionary stay as they were.
    var res = await _proxy.GetAllAssetsAsync(new ChannelsGetAllAssetsReq());
    if (!res.Common.Success)
      return res.Common.ErrorMessage;

    // Both collections are rebuilt inside the GUI-thread callback, and Loaded fires only after the
    // dictionary is replaced.
    Application.Current.SynchronizeToGuiThread(() =>
    {
      _items.Clear();
      foreach (var asset in res.Asset)
      {
        LS.WriteDebug(
          "Asset: " + asset.DisplayName +
          " - did=" + new DeviceId(asset.DeviceId) +
          " uid=" + new UserId(asset.AssetId));
        _items.Add(new AssetVM(asset, this));
      }
      
      // ToDictionary throws if two assets share an id.
      _assets = new  ConcurrentDictionary<UserId, AssetVM>(_items.ToDictionary(x => x.Id, y => y));
      
      Loaded?.Invoke(this, EventArgs.Empty);
    });
    return null;
  }
}
