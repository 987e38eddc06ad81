using System.Windows.Input;

namespace BradaVan.Common.Visual.MVVM.AttachedBehaviors.Bonus;

/// <summary>
/// The keys that steer one ship. A value type, so a ship whose set was never chosen compares
/// against Key.None and simply does not react.
/// </summary>
public struct ControlSetDefinition
{
    public Key Left { get; set; }
    public Key Right { get; set; }
    public Key Booster { get; set; }
    public Key Fire { get; set; }
}
