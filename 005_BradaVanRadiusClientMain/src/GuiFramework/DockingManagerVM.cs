/*
 * Holds the open document tabs and exposes a screen zoom that is stored in the shared profile, not
 * in this object.
 */
using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Main.Profiles;
using System.Collections.ObjectModel;

namespace BradaVan.Radius.Client.Main.GuiFramework;

public class DockingManagerVM : ViewModelBase
{
    private readonly Profile _profile;
    public ObservableCollection<DocVM> Documents { get; } = new();

    public DockingManagerVM(Profile profile)
    {
        _profile = profile;
    }

    public double ScaleValue
    {
        get => _profile.ScreenZoomScale;
        set
        {
            // Clamps the value to 0.2–5.0 before storing it. For example, setting 7 stores 5.0 and
            // setting 0.1 stores 0.2.
            double value2 = value;
            if (value2 > 5.0)
            {
                value2 = 5.0;
            }

            if (value2 < 0.2)
            {
                value2 = 0.2;
            }

            _profile.ScreenZoomScale = value2;
            OnPropertyChanged("ScaleValue");
        }
    }
}
