/*
 * Two projectile targets: one follows an animated unit, the other stays at a fixed point. The unit
 * target measures two offsets once, at construction: from the unit's physical position to its
 * projectile hit point, and a random jitter. It adds them to the unit's current physical position
 * on every query, so it follows a moving unit while keeping the same offsets.
 */
using Sh.Animations;
using Sh.Utils;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.VisualEffects
{
	internal class ProjectileTargetUnit : IProjectileTarget
	{
		private static readonly Vector3 AdjustRandom = new Vector3(0.2f, 0.4f, 0);

		private readonly ISpineAnimation _unit;
		private readonly Vector3 _calculatedAdjust;
		private readonly Vector3 _randomAdjust;
		private readonly float _baseEffectsScale;

		public ProjectileTargetUnit(ISpineAnimation unit, float baseEffectsScale, bool useHeightOnly)
		{
			_unit = unit;
			_calculatedAdjust = _unit.GetInputProjectileWorldPosition(useHeightOnly) - _unit.GetPhysicalPosition();
			_randomAdjust = VectorUtils.RandomRange(-AdjustRandom, AdjustRandom);
			_baseEffectsScale = baseEffectsScale;
		}

		#region IProjectileTarget

		public Vector3 GetTargetPosition(bool useRandom)
		{
			return _unit.GetPhysicalPosition() + _calculatedAdjust + (useRandom ? _randomAdjust : Vector3.zero);
		}

		public Vector3 GetFloorPosition()
		{
			return _unit.GetPhysicalPosition();
		}

		public Vector3 GetAboveHeadPosition()
		{
			return _unit.GetAboveHeadWorldPosition();
		}

		public float GetEffectsScale()
		{
			// Scale is relative to a unit scale of 0.6: with base 1, a unit of scale 0.6 gives 1
			// and a unit of scale 1.2 gives 2.
			return _baseEffectsScale * _unit.GetScale() / 0.6f;
		}

		#endregion
	}

	internal class ProjectileTargetPoint : IProjectileTarget
	{
		private readonly Vector3 _target;

		public ProjectileTargetPoint(Vector3 target)
		{
			_target = target;
		}

		#region IProjectileTarget

		public Vector3 GetTargetPosition(bool useRandom)
		{
			return _target;
		}

		public Vector3 GetFloorPosition()
		{
			return _target;
		}

		public Vector3 GetAboveHeadPosition()
		{
			Logger.Warning("ProjectileTargetPoint does not contain head");
			return _target;
		}

		public float GetEffectsScale()
		{
			return 1;
		}

		#endregion
	}
}
