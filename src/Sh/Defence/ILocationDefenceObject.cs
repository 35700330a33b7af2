/*
 * A selectable defence object on a location that can be destroyed, play an attack animation and
 * create a projectile emitter for an ability.
 */
using Sh.Settings;
using Sh.VisualEffects;

namespace Sh.Defence
{
    public interface ILocationDefenceObject : ISelectable
    {
        void Destroy();

        void PlayAttackAnimation();

        ProjectileEmitter CreateProjectileEmitter(Ability ability);
    }
}
