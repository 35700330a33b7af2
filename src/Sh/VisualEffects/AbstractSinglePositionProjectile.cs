using System;
using System.IO;
using UnityEngine;

namespace Sh.VisualEffects
{
	/// <summary>
	/// A "projectile" that does not fly: the effect shows at one place (chosen by the subclass,
	/// the emitter or the target) and lands at once.
	/// </summary>
	public abstract class AbstractSinglePositionProjectile : EffectBase, IProjectile
	{
		[SerializeField] private VisualEffectPlacementType _placementType;
		[SerializeField] private bool _scaleWithTarget;
		[SerializeField] private bool _randomizePosition;
		[SerializeField] private float _timeBeforeDestroy;

		protected abstract IProjectileTarget GetProjectileTarget(ProjectileEmitter from, IProjectileTarget to);

		public void Init(ProjectileEmitter from, IProjectileTarget to, Action landDelegate)
		{
			var target = GetProjectileTarget(from, to);
			if (target != null)
			{
				PositionEffectToTarget(transform, target, _placementType, _randomizePosition, _scaleWithTarget);
			}

			if (landDelegate != null)
			{
				landDelegate();
			}
		}

		public void SetSpeed(float speed)
		{
		}

		protected override float GetDestructionTime()
		{
			return _timeBeforeDestroy;
		}

		public override void Deserialize(BinaryReader reader)
		{
			// The order must match Serialize.
			_placementType = (VisualEffectPlacementType) reader.ReadInt32();
			_scaleWithTarget = reader.ReadBoolean();
			_randomizePosition = reader.ReadBoolean();
			_timeBeforeDestroy = (float) reader.ReadDouble();
		}

		public override void Serialize(BinaryWriter writer)
		{
			writer.Write((int) _placementType);
			writer.Write(_scaleWithTarget);
			writer.Write(_randomizePosition);
			writer.Write((double) _timeBeforeDestroy);
		}
	}
}
