/*
 * A Freezable that holds one arbitrary object in its Data dependency property, so one binding can
 * store a value and other bindings can read it back.
 */
namespace BradaVan.Radius.Client.Main.Devices.Editor.Groups.CrewStation;

using System.Windows;

public class BindingProxy : Freezable
{
    /// <summary>
    /// Freezable subclasses must supply this, and it returns a new empty proxy.
    /// </summary>
    protected override Freezable CreateInstanceCore()
    {
        return new BindingProxy();
    }

    #region Properties

    public object Data
    {
        get
        {
            return this.GetValue(DataProperty);
        }
        set
        {
            this.SetValue(DataProperty, value);
        }
    }

    #endregion Properties

    #region Data

    public static readonly DependencyProperty DataProperty
        = DependencyProperty.Register("Data", typeof(object), typeof(BindingProxy),
            new UIPropertyMetadata(null));

    #endregion
}
