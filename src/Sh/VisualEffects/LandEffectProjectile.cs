namespace Sh.VisualEffects
{
	/// <summary>
	/// Represents a projectile that plays the final land effect with absolutely no flying.
	/// </summary>
	public class LandEffectProjectile : AbstractSinglePositionProjectile
	{
		/// <summary>
		/// Places the effect at the destination itself, so nothing travels from the emitter.
		/// </summary>
		protected override IProjectileTarget GetProjectileTarget(ProjectileEmitter from, IProjectileTarget to)
		{
			return to;
		}
	}
}
