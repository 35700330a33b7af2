/*
 * Wraps one carousel entry as either a unit, with its squad hero and map, or a hero, with its
 * owner. The constructor is private and each factory fills exactly one side, so exactly one of
 * IsUnit and IsHero is true. The As method for the other side returns null.
 */
using Sh.Coop.BattleMap;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap.SquadInfo
{
	public class CoopSquadUnitData
	{
		public class UnitData
		{
			public readonly ICoopUnit Unit;
			public readonly Sh.Heroes.IHeroData SquadHero;
			public readonly ICoopBattleMap BattleMap;
			
			public UnitData(ICoopUnit unit, Sh.Heroes.IHeroData squadHero, ICoopBattleMap map)
			{
				Unit = unit;
				SquadHero = squadHero;
				BattleMap = map;
			}
		}
		
		public class HeroData
		{
			public readonly Sh.Heroes.IHeroData Hero;
			public readonly ICoopParticipant Owner;
			
			public HeroData(Sh.Heroes.IHeroData hero, ICoopParticipant owner)
			{
				Hero = hero;
				Owner = owner;
			}
		}

		private readonly UnitData _unitData;
		private readonly HeroData _hero;

		private CoopSquadUnitData(UnitData unit, HeroData hero)
		{
			_unitData = unit;
			_hero = hero;
		}

		public static CoopSquadUnitData CreateForUnit(ICoopUnit unit, Sh.Heroes.IHeroData squadHero, ICoopBattleMap battleMap)
		{
			return new CoopSquadUnitData(new UnitData(unit, squadHero, battleMap), null);
		}
		
		public static CoopSquadUnitData CreateForHero(Sh.Heroes.IHeroData hero, ICoopParticipant owner)
		{
			return new CoopSquadUnitData(null, new HeroData(hero, owner));
		}

		public bool IsUnit()
		{
			return _unitData != null;
		}

		public UnitData AsUnit()
		{
			return _unitData;
		}

		public bool IsHero()
		{
			return _hero != null;
		}

		public HeroData AsHero()
		{
			return _hero;
		}
	}
}
