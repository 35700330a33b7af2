/*
 * Wraps a server squad record for battle use and caches the derived values it computes on first
 * request. GetPower needs the hero, so it builds the hero through GetHero. A null squad is
 * replaced with an empty, heroless one, so count, lookup and power calls still work on it.
 */
using System;
using System.Collections.ObjectModel;
using Sh.Heroes;
using Sh.ServerInteraction;
using Sh.Units.Power;
using Sh.Units.Stats;
using Sh.Utils;

namespace Sh.Units
{
	public class BattleSquad
	{
		private readonly Squad _data;
		/// <summary>
		/// Nullable so that a computed power of zero still counts as cached and is not recomputed.
		/// </summary>
		private Int32? _power;
		private IHeroData _hero;

		public BattleSquad(Squad data)
		{
			_data = data ?? new Squad(new System.Collections.Generic.List<UnitEntry>(), null);
		}

		public Int32 GetPower()
		{
			if (!_power.HasValue)
			{
				_power = PowerHelper.FromSquad(_data.UnitsList, GetHero());
			}
			return _power.Value;
		}

		public UnitEntry GetUnitAtIndex(Int32 index)
		{
			// Any out-of-range index, negative or past the end, yields null instead of throwing.
			return index >= 0 && index < _data.UnitsList.Count ? _data.UnitsList[index] : null;
		}

		public ReadOnlyCollection<UnitEntry> GetUnits()
		{
			return _data.UnitsList;
		}

		public Boolean IsEmpty()
		{
			return GetUnitsCount() <= 0;
		}

		public Int32 GetUnitsCount()
		{
			return _data.UnitsList.Count;
		}

		public IHeroData GetHero()
		{
			if (_hero == null && _data.HasHero)
				_hero = HeroData.CreateFromServerData(_data.Hero);

			return _hero;
		}

		public IModifiedStatsContainer CreateScaledUnitStatsModifierContainer()
		{
			return new StaticHeroModifiedUnitStatsContainer(GetHero(), true);
		}

		public IModifiedStatsContainer CreateAppendingUnitStatsModifierContainer()
		{
			return new StaticHeroModifiedUnitStatsContainer(GetHero(), false);
		}

		public Boolean HasHero()
		{
			return _hero != null || _data.HasHero;
		}
	}
}
