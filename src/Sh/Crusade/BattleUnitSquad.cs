/*
 * Pairs an optional hero with the units forming one squad; the parameterless form has no hero and
 * an empty list.
 */
using System.Collections.Generic;
using Sh.Heroes;
using Sh.ServerInteraction;

namespace Sh.Crusade
{
	public class BattleUnitSquad
	{
		public BattleUnitSquad()
		{
			Units = new List<BattleUnit>();
		}

		public BattleUnitSquad(IHeroData hero, IList<BattleUnit> units)
		{
			Hero = hero;
			Units = units;
		}

		public IHeroData Hero { get; private set; }
		public IList<BattleUnit> Units { get; private set; }
	}
}
