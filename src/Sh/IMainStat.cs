/*
 * Main equipment stat that exposes its type and its current value as a float.
 */
namespace Sh
{
    public interface IMainStat
    {
        EquipmentMainStatType Type { get; }

        float GetValue();
    }
}
