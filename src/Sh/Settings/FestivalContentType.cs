/*
 * Festival content kinds with implicit values counting from NONE at 0, so inserting a member
 * renumbers all those after it.
 */
namespace Sh.Settings {
    public enum FestivalContentType {
        NONE,
        LOTTERY,
        CURRENCY_DROP,
        OBJECT_ON_LOCATION,
        SHOW_ADS,
        SHOP,
        COMMANDER_PATH,
        CURRENCY_SHOP,
        TOP,
        COLLECTION,
        TRAVEL_ZONE,
        GLOBAL_PROGRESS
    }
}
