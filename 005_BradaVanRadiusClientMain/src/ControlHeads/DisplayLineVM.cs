/*
 * Holds one display line's text and flash flag, and raises PropertyChanged after every assignment
 * so bound views refresh, even when the value is unchanged.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using JetBrains.Annotations;

namespace BradaVan.Radius.Client.Main.ControlHeads;

public class DisplayLineVM : INotifyPropertyChanged
{
    private bool _flashMode;
    private string _text;

    public event PropertyChangedEventHandler PropertyChanged;

    public bool FlashMode
    {
        get { return _flashMode; }
        set
        {
            _flashMode = value;
            OnPropertyChanged();
        }
    }

    public string Text
    {
        get { return _text; }
        set
        {
            _text = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// CallerMemberName fills in the calling property's name, such as "Text"; when nothing is
    /// subscribed, no event is raised.
    /// </summary>
    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
