using BradaVan.Common.Visual.MVVM.AttachedBehaviors.Bonus.Shp;

namespace BradaVan.Common.Visual.MVVM.AttachedBehaviors.Bonus;

public enum HitResult
{
    Nothing,
    KeepGoing,
    Explode,

    // The names the hittable views answer with, each one of the three outcomes above.
    /// <summary>The hit lands: the projectile ends.</summary>
    Hit = Explode,
    /// <summary>The projectile passes through and flies on.</summary>
    Passed = KeepGoing,
    /// <summary>The hit does not count here; whatever lies beneath is tried.</summary>
    Ignore = Nothing,
    /// <summary>The hit was handed to the object beneath (its press was run): the projectile ends.</summary>
    SavedOnUnderlyingObject = Explode,
    /// <summary>The target refuses the hit (a ship's own shot): the projectile flies on.</summary>
    Fail = KeepGoing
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
