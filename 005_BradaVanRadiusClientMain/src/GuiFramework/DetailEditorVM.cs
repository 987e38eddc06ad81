/*
 * Base view model for editors that routes Cancel to the subclass's Reset and Apply to its Apply,
 * with both commands enabled only while Modified is true.
 */
using BradaVan.Common.Visual.MVVM;

namespace BradaVan.Radius.Client.Main.GuiFramework;

public abstract class DetailEditorVM : ViewModelBase
{
    private bool _modified;

    protected abstract void Reset();

    protected abstract void Apply();

    protected DetailEditorVM()
    {
        // Subclasses must set Modified themselves, because neither command clears it in this base
        // class.
        CancelCommand = new RelayCommand(Cancel, _ => Modified);
        ApplyCommand = new RelayCommand(_ => Apply(), _ => Modified);
    }

    private void Cancel(object c)
    {
        Reset();
    }

    public bool Modified
    {
        get => _modified;
        set
        {
            _modified = value;
            OnPropertyChanged(nameof(Modified));
        }
    }
    public RelayCommand CancelCommand { get; }
    public RelayCommand ApplyCommand { get; }
}
