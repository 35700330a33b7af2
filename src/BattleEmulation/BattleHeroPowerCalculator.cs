/*
 * Computes a hero's power by summing, across all constellations, the power of each item with a
 * positive level. Relic items count only when they sit in one of the hero's relic slots, and each
 * item's power comes from its level-info entry.
 */
using System.Linq;
using Sh.Data;
using Sh.ServerInteraction;
using Sh.Settings;

namespace BattleEmulation
{
	public class BattleHeroPowerCalculator
	{
		private readonly HeroView _hero;
		private readonly DataHelperHeroes _heroesData;

		public BattleHeroPowerCalculator(HeroView hero, DataHelperHeroes heroesData)
		{
			_hero = hero;
			_heroesData = heroesData;
		}

		public int CalculatePower()
		{
			int power = _hero.ConstellationsList.Sum(constellation => constellation.ItemsList.Sum(item =>
			{
				if (item.Level <= 0)
				{
					return 0;
				}

				var itemData = _heroesData.GetItemById(item.Id);
				if (itemData.Type == ConstellationItem.Types.Type.RELIC && !IsItemInSlot(_hero.RelicSlotsList, item.Id))
				{
					return 0;
				}

				return GetLevelInfo(item, itemData).Power;
			}));


			return power;
		}

		private bool IsItemInSlot(System.Collections.Generic.IList<RelicSlotEntry> slotsList, int itemId)
		{
			return slotsList.Any(s => s.RelicId == itemId);
		}

		private ConstellationItemLevelInfo GetLevelInfo(ConstellationItemEntry item, ConstellationItem data)
		{
			var level = item.Level;
			// Uses the entry whose Level equals the item's level. Otherwise a positive level falls
			// back to the list's last entry and a non-positive level to its first. For example,
			// level 12 with entries for levels 1 to 10 in order gets level 10's power.
			var relevantInfo = data.LevelInfoList.FirstOrDefault(info => info.Level == level);
			if (relevantInfo != null)
			{
				return relevantInfo;
			}

			if (level <= 0)
			{
				return data.LevelInfoList.FirstOrDefault();
			}

			return data.LevelInfoList.LastOrDefault();
		}
	}
}
