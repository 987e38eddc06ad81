namespace BradaVan.Common.Visual.MVVM.AttachedBehaviors.Bonus;

public enum HitResult
{
    Nothing,
    KeepGoing,
    Explode
}

// Any ViewModel object which wishes to be hittable 
// should inherit from IHittable.
public interface IHittable
{
    /// <summary>
    /// The returned HitResult tells the caller whether to ignore the hit, let the projectile
    /// continue, or treat it as an explosion.
    /// </summary>
    HitResult Hit(IProjectile blt);
}

// Any ViewModel object which wishes to be the shooter
// of IHittable should inherit from IProjectile.
public interface IProjectile
{
    /// <summary>
    /// Read-only; implementers expose only a getter.
    /// </summary>
    IShp Ship {
        // A reference back to the ship who we hit.. anything that
        // moves and can be destroyed.
        get;
    }
}
