/*
 * View model for one asset, built from an Asset message and refreshed by the repository through
 * Update. Update stores the new message, picks a stock image path and raises change notifications.
 * When an asset goes from logged on to logged off, it stays visible as faded for 90 seconds.
 * Display fields such as listening and transmission state are set from outside, and each
 * TransmissionState change asks subscribers to re-evaluate the state color.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Common.Users;

namespace BradaVan.Radius.Client.Common.Assets;

public class AssetVM : ViewModelBase, IDisposable
{
  public IAssetRepository AssetRepository { get; }
  public event EventHandler? StateColorEvaluationRequested;

  public AssetVM(Asset asset, IAssetRepository assetRepository)
  {
    AssetRepository = assetRepository;

    Id = new UserId(asset.AssetId);
    Update(asset);
    InUse = true;
  }

  public void Dispose()
  {
  }

  public void Update(Asset updatedAsset)
  {
    // If asset is online, no faded display is needed
    if (updatedAsset.LoggedOn)
    {
      ShowFaded = false;
    }
    // Going offline, setup faded display for 90s
    else if (AssetDto is { LoggedOn: true })
    {
      ShowFaded = true;
      // The DispatcherTimer constructor that takes a callback starts the timer at once. The
      // callback stops it so it fires only once, then clears the faded display and refreshes
      // IsVisible.
      var timer = new DispatcherTimer(
        TimeSpan.FromSeconds(90d),
        DispatcherPriority.ApplicationIdle,
        (sender, args) =>
        {
          ((DispatcherTimer)sender).Stop();
          ShowFaded = false;
          OnPropertyChanged(nameof(IsVisible));
        } ,
        Application.Current.Dispatcher ?? throw new InvalidOperationException());
    }
         
    // Stored only after the check above, which compares the new login state with the previous one.
    // On the first call AssetDto is null, so an asset first seen offline never fades.
    AssetDto = updatedAsset;
    
    // A StockImageIndex that is not listed keeps the previous image path, which is null on first
    // construction.
    switch (updatedAsset.StockImageIndex)
    {
      case (int)AssetImageType.None:
        ImageResourceUri = "/Radius.Client.Common;component/Resources/TestImages/disabled.png";
        break;
      case (int)AssetImageType.RNG1_10:
        ImageResourceUri = "/Radius.Client.Common;component/Resources/TestImages/computer.png";
        break;
      case (int)AssetImageType.Samsung:
        ImageResourceUri = "/Radius.Client.Common;component/Resources/TestImages/pda.png";
        break;
      case (int)AssetImageType.RTS_Terminal:
        ImageResourceUri = "/Radius.Client.Common;component/Resources/TestImages/crewstation.png";
        break;
      case (int)AssetImageType.Tait:
        ImageResourceUri = "/Radius.Client.Common;component/Resources/TestImages/TMR880i.png";
        break;
      case (int)AssetImageType.kyberPASS:
        ImageResourceUri = "/Radius.Client.Common;component/Resources/TestImages/o5.png";
        break;
      case (int)AssetImageType.Harris:
        ImageResourceUri = "/Radius.Client.Common;component/Resources/TestImages/harris117.png";
        break;
    }    

    OnPropertyChanged(nameof(Name));
    OnPropertyChanged(nameof(PhysicalId));
    OnPropertyChanged(nameof(ImageResourceUri));
    OnPropertyChanged(nameof(IsVisible));
  }


  public Asset AssetDto { get; private set; }
  public string Name => AssetDto.DisplayName;
  public string PhysicalId => AssetDto.PhysicalId;

  public UserId Id { get; set; }

  private string? _statusText;
  public string? StatusText
  {
    get => _statusText;
    set => ChangeAndNotify(ref _statusText, value, () => StatusText);
  }

  private string? _sigBat;
  public string? SigBat
  {
    // Reads as "Not In Use" whenever InUse is false, whatever value is stored.
    get => InUse ? _sigBat : "Not In Use";
    set => ChangeAndNotify(ref _sigBat, value, () => SigBat);
  }

  private bool _inUse;
  public bool InUse
  {
    get => _inUse;
    set => ChangeAndNotify(ref _inUse, value, () => InUse);
  }

  private string? _imageResourceUri;
  public string? ImageResourceUri
  {
    get => _imageResourceUri;
    set
    {
      // Only Image is notified, since Image is derived from this path.
      _imageResourceUri = value;
      OnPropertyChanged(nameof(Image));
    }
  }


  private ImageSource? _image;

  public virtual ImageSource? Image
  {
    get
    {
      // A new BitmapImage is built from the path on every read. The assigned _image is returned
      // only when no path is set.
      if (ImageResourceUri != null)
      {
        var bi = new BitmapImage();
        bi.BeginInit();
        bi.UriSource = new Uri(ImageResourceUri, UriKind.RelativeOrAbsolute);
        bi.EndInit();
        return bi;
      }

      return _image;
    }
    set
    {
      _image = value;
      OnPropertyChanged(nameof(Image));
    }
  }

  public bool PhysicalIdVisible => PhysicalId != "";

  private bool _listening;
  public bool Listening
  {
    get => _listening;
    set
    {
      _listening = value;
      OnPropertyChanged(nameof(Listening));
    }
  }

  /// <summary>
  /// True while the asset is logged on, or during the 90-second faded period after it logs off.
  /// </summary>
  public bool IsVisible => ShowFaded || AssetDto.LoggedOn;

  private bool _isVisible;

  /// <summary>
  /// Backed by _isVisible, and IsVisible combines it with the login state.
  /// </summary>
  public bool ShowFaded
  {
    get => _isVisible;
    set
    {
      _isVisible = value;
      OnPropertyChanged(nameof(ShowFaded));
    }
  }

  private DateTime? _lastTx;
  public DateTime? LastTx
  {
    get => _lastTx;
    set => ChangeAndNotify(ref _lastTx, value, () => LastTx);
  }

  private AssetTransmissionState _transmissionState;
  public AssetTransmissionState TransmissionState
  {
    get => _transmissionState;
    // Notifies and raises StateColorEvaluationRequested on every set, even when the value has not
    // changed.
    set
    {
      _transmissionState = value;
      OnPropertyChanged(nameof(TransmissionState));
      StateColorEvaluationRequested?.Invoke(this, EventArgs.Empty);
    }
  }
}
