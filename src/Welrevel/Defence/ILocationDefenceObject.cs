using Welrevel.Settings;
using Welrevel.VisualEffects;

namespace Welrevel.Defence
{
    /// <summary>
    /// A defence object on the location; it can fire projectiles.
    /// </summary>
    public interface ILocationDefenceObject : ISelectable
    {
        void Destroy();

        void PlayAttackAnimation();

        ProjectileEmitter CreateProjectileEmitter(Ability ability);
    }
}
