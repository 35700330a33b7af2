/*
 * An effect placed at a projectile target using a serialized placement type, optional position
 * randomization and optional scaling with the target, all passed to the base class's placement
 * method.
 */
using System.IO;
using UnityEngine;

namespace Sh.VisualEffects
{
	public class SimpleEffect : EffectBase
	{
		[SerializeField]
		private VisualEffectPlacementType _placementType;

		[SerializeField]
		private bool _scaleWithTarget;

		[SerializeField]
		private bool _randomizePosition;

		/// <summary>
		/// Fields are read in the same order Serialize writes them: placement as an int, then the
		/// two flags.
		/// </summary>
		public override void Deserialize(BinaryReader reader)
		{
			_placementType = (VisualEffectPlacementType)reader.ReadInt32();
			_scaleWithTarget = reader.ReadBoolean();
			_randomizePosition = reader.ReadBoolean();
		}

		public override void Serialize(BinaryWriter writer)
		{
			writer.Write((int) _placementType);
			writer.Write(_scaleWithTarget);
			writer.Write(_randomizePosition);
		}

		protected override float GetDestructionTime()
		{
			return 2;
		}

		public override void PositionToTarget(IProjectileTarget target)
		{
			PositionEffectToTarget(transform, target, _placementType, _randomizePosition, _scaleWithTarget);
		}
	}
}
