/*
 * Decides whether a room may be upgraded given the work it is currently doing, and gives the
 * matching localized refusal text. Check and GetNotificationMessage test the same conditions in
 * the same order: an attached RoomEventController first, then a busy state that depends on the
 * room type. Because of this, the message returned matches the reason Check failed. No dialog is
 * offered.
 */
using Sh;
using Sh.Checkers;
using Sh.Checkers.Single;
using Sh.Defence;
using Sh.Rooms;
using static Sh.Settings.Room;

namespace Scripts.Location.Checkers.Single {
    public class SpecificRoomUpgradeLogicChecker : ISingleChecker {
        public bool Check(CheckerContext context) {
            // A room with a RoomEventController component is blocked whatever its type. This test
            // comes before the switch, so a random event takes priority over the type-specific
            // checks.
            if (context.Room.GetComponent<RoomEventController>() != null) {
                return false;
            }
            switch (context.Room.Room.Type) {
            case Types.Type.ARSENAL:
                return !context.Room.GetComponent<ArsenalRoom>().IsUpgradingDefenceNow();
            case Types.Type.WORKSHOP:
                return !context.Room.GetComponent<WorkshopRoomStateHolder>().HasActiveCraftElement();
            case Types.Type.SPELL_UPGRADE_FACTORY:
                return !context.Room.GetSpellUpgradeFactory().IsUpgradingNow();
            case Types.Type.SPELL_FACTORY:
                return !context.Room.GetSpellFactory().HasProduction();
            // Room types not listed above have no running work to wait for, so they always pass.
            default:
                return true;
            }
        }
        
        public string GetNotificationMessage(CheckerContext context) {
            if (context.Room.GetComponent<RoomEventController>() != null) {
                return Localization.Get("LID.RandomEvents.RoomUpgradeProhibited");
            }
            switch (context.Room.Room.Type) {
            case Types.Type.ARSENAL:
                return Localization.Get("LID.Arsenal.Messages.FinishDefenceUpgradeBeforeRoomUpgrade");
            case Types.Type.WORKSHOP:
                return Localization.Get("LID.Workshop.Messages.FinishCraftBeforeRoomUpgrade");
            case Types.Type.SPELL_UPGRADE_FACTORY:
                return Localization.Get("LID.SpellFactory.Messages.FinishSpellUpgradeBeforeRoomUpgrade");
            case Types.Type.SPELL_FACTORY:
                return Localization.Get("LID.SpellFactory.Messages.FinishSpellProducingBeforeRoomUpgrade");
            default:
                // The empty text pairs with the default branch of Check, which returns true.
                return string.Empty;
            }
        }

        /// <summary>
        /// Left empty because HasDialog returns false, so failures are reported only through
        /// GetNotificationMessage.
        /// </summary>
        public void ShowDialog(CheckerContext context, System.Action successCalback) {
        }

        public bool HasDialog() {
            return false;
        }
    }
}
