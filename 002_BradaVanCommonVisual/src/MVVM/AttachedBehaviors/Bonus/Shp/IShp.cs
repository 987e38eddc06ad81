namespace BradaVan.Common.Visual.MVVM.AttachedBehaviors.Bonus.Shp;

/// <summary>
/// A ship of the bonus game: what fires projectiles. IProjectile.Ship points back to it, so a
/// target can tell whose shot hit it (a ship ignores its own).
/// </summary>
public interface IShp
{
}
