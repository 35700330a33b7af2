/*
 * Keeps one shared instance of each single-condition checker in a static field, so callers use a
 * checker such as THRONE_LEVEL_ACHIEVED instead of creating their own. The shown checkers take
 * everything they need from the CheckerContext passed to each call, which is what lets one
 * instance be shared. The fields are public and not readonly, so any code can replace an instance
 * and every later user gets the replacement.
 */
using Scripts.Location.Checkers.Single;
using Sh.Checkers.Single;

namespace Sh.Checkers {
    public static class SingleCheckers {
        public static ISingleChecker HAS_FREE_SPACE = new HasFreeSpaceChecker();
        public static ISingleChecker HAS_FREE_WORKERS = new HasFreeWorkersChecker();
        public static ISingleChecker HAS_ENOUGH_RESOURCES = new HasEnoughResourcesChecker();
        public static ISingleChecker HAS_ENOUGH_PLACE_FOR_BUY_RESOURCES = new HasEnoughPlaceForBuyResources();
        public static ISingleChecker THRONE_LEVEL_ACHIEVED = new ThroneLevelChecker();
        public static ISingleChecker ROOM_COUNT_LIMIT = new RoomCountLimitChecker();
        public static ISingleChecker ENOUGH_PIECES_FOR_CRAFT = new EnoughPiecesForCraft();
        public static ISingleChecker ALL_READY_SPELLS_IN_USE = new AllReadySpellsInUseChecker();
        public static ISingleChecker BATTLE_SQUAD_FULL = new BattleSquadFullChecker();
        public static ISingleChecker BATTLE_SQUAD_HEALTHY = new BattleSquadHealthyChecker();
        public static ISingleChecker HAS_ENOUGH_RESOURCES_IN_SCOUT = new HasEnoughResourcesInScoutChecker();
        public static ISingleChecker HAS_ENOUGH_PLACE_FOR_REWARDS = new HasEnoughPlaceForRewardsChecker();
        public static ISingleChecker SPECIFIC_ROOM_UPGRADE_LOGIC = new SpecificRoomUpgradeLogicChecker();
    }
}
