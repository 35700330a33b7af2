/*
 * Coop point kinds numbered 1 to 8: battles, shop, soul exchange, sacrifice, random events,
 * rewards and modifier choice.
 */
namespace Sh.Settings
{
    public enum CoopPointType {
        COOP_BATTLE = 1,
        COOP_SHOP = 2,
        COOP_EXCHANGE_SOULS = 3,
        COOP_SACRIFICE = 4,
        COOP_SELF_COPY_BATTLE = 5,
        COOP_RANDOM_EVENT = 6,
        COOP_RANDOM_REWARD = 7,
        COOP_CHOOSE_MODIFIERS = 8,
    }
}
