using System.Collections.Generic;
using System.IO;
using Sh.VisualEffects.Factory;
using UnityEngine;

namespace Sh.VisualEffects
{
	/// <summary>
	/// A projectile made of other projectiles, named in its settings and flown one after another.
	/// </summary>
	public class CompositeProjectile : AbstractCompositeProjectile
	{
		[SerializeField] private List<string> _subProjectiles = new List<string>();

		public IEnumerable<string> GetSubProjectilesNames()
		{
			return _subProjectiles;
		}

		protected override IVisualEffect CreateProjectile(int index)
		{
			return HasProjectileAtIndex(index) ? EffectsFactory.Instance.Create(_subProjectiles[index]) : null;
		}

		protected override bool HasProjectileAtIndex(int index)
		{
			return index >= 0 && index < _subProjectiles.Count;
		}

		public override void Deserialize(BinaryReader reader)
		{
			// The order must match Serialize: destroy time, then the count and the names.
			_timeBeforeDestroy = (float) reader.ReadDouble();
			var count = reader.ReadInt32();
			_subProjectiles = new List<string>(count);
			for (int i = 0; i < count; i++)
			{
				_subProjectiles.Add(reader.ReadString());
			}
		}

		public override void Serialize(BinaryWriter writer)
		{
			writer.Write((double) _timeBeforeDestroy);
			writer.Write(_subProjectiles.Count);
			foreach (var name in _subProjectiles)
			{
				writer.Write(name);
			}
		}
	}
}
