/*
 * Picks the rules object for a battle from its initial state. The public entry reads the battle
 * type and the boss settings and passes them to a private switch, which builds the one
 * IBattleTypeWrapper matching that type.
 */
using Sh.ServerInteraction;
using Sh.Settings;

namespace BattleEmulation
{
    public static class BattleTypeHelper
    {
		public static IBattleTypeWrapper CreateBattleTypeWrapper(BattleInitialState initialState)
        {
			return Create(initialState.BattleType, initialState.BossBattle);
        }

		/// <summary>
		/// Only the co-op case uses bossBattle, and it may be null there; every other type ignores
		/// it, so boss settings on a non-co-op battle have no effect.
		/// </summary>
		private static IBattleTypeWrapper Create(BattleType type, BossBattle bossBattle)
        {
            switch (type)
            {
                case BattleType.CLAN_BATTLE_TYPE:
                    return new ClanBattleTypeWrapper();
                case BattleType.CRUSADE_BATTLE_TYPE:
                    return new CrusadeBattleTypeWrapper ();
                case BattleType.DUEL_BATTLE_TYPE:
                    return new DuelBattleTypeWrapper();
                case BattleType.INVASION_BATTLE_TYPE:
                    return new InvasionBattleTypeWrapper();
                case BattleType.PORTAL_BATTLE_TYPE:
				    return new PortalBattleTypeWrapper();
                case BattleType.PVE_BATTLE_TYPE:
                    return new PveBattleTypeWrapper();
                case BattleType.PVE_WITH_WAVES_BATTLE_TYPE:
                    return new PveWavesBattleTypeWrapper();
                case BattleType.PVP_BATTLE_TYPE:
                    return new PvpBattleTypeWrapper();
                case BattleType.TOURNEY_BATTLE_TYPE:
                    return new TourneyBattleTypeWrapper();
				case BattleType.COOP_BATTLE_TYPE:
					return new CoopBattleTypeWrapper(bossBattle);
                // An unknown type is logged and null is returned instead of throwing, so any
                // caller of CreateBattleTypeWrapper must handle a null wrapper.
                default:
                    PortableLog.Error("No IBattleTypeHelper for type " + type);
                    return null;
            }
        }
    }
}
