/*
 * Unit sound kinds with implicit values 0 to 6 in declaration order.
 */
namespace Sh
{
    public enum UnitSoundType
    {
        AssignToWork,
        Work,
        Rest,
        WearClothes,
        RemoveClothes,
        RandomEvent,
        ClickWishes
    }
}
