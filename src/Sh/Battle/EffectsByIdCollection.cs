using System.Collections.Generic;
using Sh.VisualEffects;

namespace Sh.Battle
{
	/// <summary>
	/// The lasting effects shown on a battle target, one per ability instance id, so the end of an
	/// ability stops exactly the effect it started.
	/// </summary>
	public class EffectsByIdCollection
	{
		private readonly Dictionary<int, IVisualEffect> _effects = new Dictionary<int, IVisualEffect>();

		/// <summary>
		/// Null when no effect is stored under the id.
		/// </summary>
		public IVisualEffect TryGetEffect(int abilityInstanceId)
		{
			IVisualEffect effect;
			return _effects.TryGetValue(abilityInstanceId, out effect) ? effect : null;
		}

		public void StoreEffect(IVisualEffect effect, int abilityInstanceId)
		{
			_effects[abilityInstanceId] = effect;
		}

		public void Remove(int abilityInstanceId)
		{
			_effects.Remove(abilityInstanceId);
		}
	}
}
