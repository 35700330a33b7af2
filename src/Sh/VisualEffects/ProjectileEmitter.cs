using UnityEngine;

namespace Sh.VisualEffects
{
	/// <summary>
	/// Represents a projectile emitter.
	/// Is used to determine both <see cref="OutPosition"/> and target (<see cref="AsTarget"/>) for some effect.
	/// </summary>
	public class ProjectileEmitter
	{
		public readonly Vector3 OutPosition;
		public readonly IProjectileTarget AsTarget;

		/// <summary>
		/// OutPosition is where an effect starts, and AsTarget lets effects be placed on the
		/// emitter itself.
		/// </summary>
		public ProjectileEmitter(Vector3 outPosition, IProjectileTarget asTarget)
		{
			OutPosition = outPosition;
			AsTarget = asTarget;
		}
	}
}
