/*
 * Acts as a visualizer target at a fixed world point. Effects are moved onto that point and can
 * first be parented under a given transform. An effects collection is created the first time it is
 * requested and reused after that.
 */
using Sh.VisualEffects;
using UnityEngine;

namespace Sh.Battle.Visualizers
{
	public class PointTarget : IVisualizerTarget
	{
		
		private readonly Vector3 _physicalPosition;

		private readonly Transform _effectsTransform;

		private EffectsByIdCollection _effectsCollection;

		public PointTarget(Vector3 physicalPosition, Transform effectsTransform)
		{
			_physicalPosition = physicalPosition;
			_effectsTransform = effectsTransform;
		}

		public Vector3 GetPhysicalPosition()
		{
			return _physicalPosition;
		}

		public void AddEffect(IVisualEffect effect, bool attachToTransform)
		{
			// Parenting happens before positioning, so the effect is placed at the point after it
			// has joined the transform.
			if (attachToTransform)
			{
				effect.SetParent(_effectsTransform);
			}
			effect.PositionToTarget(new ProjectileTargetPoint(_physicalPosition));
		}

		public EffectsByIdCollection GetEffectsCollection()
		{
			// Lazy creation means every caller of this instance gets the same collection.
			if(_effectsCollection == null)
			{
				_effectsCollection = new EffectsByIdCollection();
			}
			return _effectsCollection;
		}
	}
}
