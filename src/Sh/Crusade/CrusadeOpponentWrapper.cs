/*
 * Wraps one server description of a campaign opponent. The constructor turns its units into unit
 * wrappers and its hero into hero data, once. Later server updates change only unit health and the
 * replay id. Beaten state and power are worked out from the units on each call.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Heroes;
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.Crusade
{
	/// <summary>
	/// One opponent of the campaign: its squad with the units' health, its reward and the replay
	/// of the battle against it.
	/// </summary>
	public class CrusadeOpponentWrapper
	{
		private readonly CrusadeOpponent _opponent;

		public CrusadeOpponentWrapper(CrusadeOpponent opponent, RewardPack reward, bool isSpecialReward, bool isTopReward, long replayId)
		{
			_opponent = opponent;
			Reward = reward;
			IsSpecialReward = isSpecialReward;
			IsTopReward = isTopReward;
			ReplayId = replayId;
			Hero = opponent.HasHero ? HeroData.CreateFromServerData(opponent.Hero) : null;
			Units = opponent.UnitsList
				.Select(unit => new CrusadeUnitWrapper(unit.Id, opponent.Name, unit.Unit, unit.AbilitiesList, unit.Mercenary))
				.ToList();
		}

		public int BattleNum { get { return _opponent.Index; } }

		public string Name { get { return _opponent.Name; } }

		public int Level { get { return _opponent.Level; } }

		public ClanInfo Clan { get { return _opponent.HasClanInfo ? _opponent.ClanInfo : null; } }

		public IHeroData Hero { get; private set; }

		public List<CrusadeUnitWrapper> Units { get; private set; }

		/// <summary>
		/// Recomputed from the unit list on every read.
		/// </summary>
		public int Power { get { return Units.Sum(unit => unit.Power); } }

		public RewardPack Reward { get; private set; }

		public bool IsSpecialReward { get; private set; }

		public bool IsTopReward { get; private set; }

		/// <summary>
		/// 0 when there is no replay to show.
		/// </summary>
		public long ReplayId { get; private set; }

		public bool IsBeaten()
		{
			// Also true for an opponent whose unit list is empty, since All holds for no elements.
			return Units.All(unit => unit.IsDead);
		}

		public void SetAllUnitsDead()
		{
			foreach (var unit in Units)
			{
				unit.UpdateHealth(0);
			}
		}

		public void UpdateUnits(IEnumerable<CrusadeUnitState> states)
		{
			foreach (var state in states)
			{
				// States for unknown unit ids are skipped. If ids repeat, only the first matching
				// unit is updated.
				var unit = Units.FirstOrDefault(item => item.Id == state.UnitId);
				if (unit != null)
				{
					unit.UpdateHealth((int)state.UnitHealth);
				}
			}
		}

		public void UpdateReplay(long replayId)
		{
			ReplayId = replayId;
		}
	}
}
