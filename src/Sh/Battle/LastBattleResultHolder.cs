/*
 * Holds the most recent battle result and passes each new value to OfferDisplay as it is set.
 */
using Sh.ServerInteraction;
using Sh.Offers;

namespace Sh.Battle
{
	public class LastBattleResultHolder
	{
		private BattleResult _value;

		public BattleResult Get()
		{
			return _value;
		}

		public void Set(BattleResult value)
		{
			_value = value;

			OfferDisplay.SetLastBattleResult(_value);
		}
	}
}
