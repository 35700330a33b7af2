/*
 * Projectile set up from emitter to target, with landDelegate callback and speed.
 */
using System;

namespace Sh.VisualEffects
{
    public interface IProjectile
    {
        void Init(ProjectileEmitter from, IProjectileTarget target, Action landDelegate);
        void SetSpeed(float speed);
    }
}
