using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace BradaVan.Common.Visual.MVVM;

/// <summary>
/// A command as menus and tool bars show it: text, image, shortcut and a visibility predicate
/// besides the can-execute predicate of RelayCommand. Visibility and can-execute are independent:
/// CanExecute asks only the can-execute predicate, Visibility only the visibility predicate, and a
/// missing predicate means always.
/// </summary>
public class GUIAction : RelayCommand, INotifyPropertyChanged
{
  private readonly Predicate<object> _visible;
  private readonly string _imageUri;
  // The shortcut keys are kept as numbers, so that a GUIAction made without them loads without
  // WindowsBase (where no WPF runs, e.g. the Linux tests of the view models).
  private readonly int _shortCutKey;
  private readonly int _shortCutModifierKeys;
  private PropertyChangedEventHandler _propertyChanged;
  private EventHandler _requerySuggested;
  private bool _lastVisible;

  public GUIAction(Action<object> execute)
    : this(execute, null, null, "", "")
  {
  }

  public GUIAction(Action<object> execute, string text, string imageUri)
    : this(execute, null, null, text, imageUri)
  {
  }

  public GUIAction(Action<object> execute, Predicate<object> canExecute, string text, string imageUri)
    : this(execute, canExecute, null, text, imageUri)
  {
  }

  public GUIAction(Action<object> execute, Predicate<object> canExecute, Predicate<object> visible, string text, string imageUri)
    : base(execute, canExecute)
  {
    _visible = visible;
    Text = text;
    _imageUri = imageUri;
    ShortCutText = "";
  }

  /// <summary>
  /// shortCutText is what menus show beside the text (for example "CTRL+DEL"); shortCutKey and
  /// modifierKeys are the keys it stands for.
  /// </summary>
  public GUIAction(Action<object> execute, Predicate<object> canExecute, Predicate<object> visible, string text, string imageUri,
    string shortCutText, Key shortCutKey, ModifierKeys modifierKeys)
    : this(execute, canExecute, visible, text, imageUri)
  {
    ShortCutText = shortCutText;
    _shortCutKey = (int)shortCutKey;
    _shortCutModifierKeys = (int)modifierKeys;
  }

  public string Text { get; }

  public string ShortCutText { get; }

  public Key ShortCutKey => (Key)_shortCutKey;

  public ModifierKeys ShortCutModifierKeys => (ModifierKeys)_shortCutModifierKeys;

  /// <summary>
  /// A new Image element on each read, so that several menus can show the same action; null
  /// without an image URI. Relative URIs ("/Resources/delete.png",
  /// "/Assembly;component/...") resolve against the application.
  /// </summary>
  public Image Image
  {
    get
    {
      if (string.IsNullOrEmpty(_imageUri))
        return null;
      return new Image { Source = new BitmapImage(new Uri(_imageUri, UriKind.RelativeOrAbsolute)) };
    }
  }

  /// <summary>
  /// Asks the visibility predicate (with a null parameter); without one the action is visible.
  /// </summary>
  public bool CheckVisibility() => _visible == null || _visible(null);

  public Visibility Visibility => CheckVisibility() ? Visibility.Visible : Visibility.Collapsed;

  /// <summary>
  /// The visibility predicate can change its answer at any time, so once someone listens the
  /// action asks it again whenever WPF re-queries its commands and raises "Visibility" when the
  /// answer changed. CommandManager holds its handlers weakly, hence the field.
  /// </summary>
  public event PropertyChangedEventHandler PropertyChanged
  {
    add
    {
      if (_requerySuggested == null && _visible != null)
      {
        _lastVisible = CheckVisibility();
        _requerySuggested = (s, e) =>
        {
          bool visible = CheckVisibility();
          if (visible == _lastVisible)
            return;
          _lastVisible = visible;
          _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Visibility)));
        };
        CommandManager.RequerySuggested += _requerySuggested;
      }
      _propertyChanged += value;
    }
    remove => _propertyChanged -= value;
  }
}
