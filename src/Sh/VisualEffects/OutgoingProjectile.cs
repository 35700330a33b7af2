using UnityEngine;

namespace Sh.VisualEffects
{
	/// <summary>
	/// Represents a projectile that stays in place.
	/// </summary>
	public class OutgoingProjectile : AbstractSinglePositionProjectile
	{
		/// <summary>
		/// Uses the emitter's own target and ignores the destination, so the effect stays at the
		/// source.
		/// </summary>
		protected override IProjectileTarget GetProjectileTarget(ProjectileEmitter from, IProjectileTarget to)
		{
			return from.AsTarget;
		}
	}
}
