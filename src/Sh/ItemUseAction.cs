using Sh.Settings;
using Sh.Units;

namespace Sh
{
    /// <summary>
    /// What using an item does, built from the settings' use action. The equipment settings
    /// list no use actions, so using an equipment performs none.
    /// </summary>
    internal abstract class ItemUseAction
    {
        public abstract bool CanPerform(ItemUseActionContext context);

        internal abstract void Perform(ItemUseActionContext context);

        internal static ItemUseAction Create(UseAction data)
        {
            return data.Type == UseAction.Types.Type.CHANGE_UNIT_STATS ? new ItemUseActionChangeUnitStats(data) : null;
        }

        public static void Apply(EquipmentEntry entry, ItemUseActionContext context)
        {
            Utils.Log.Logger.Log("ItemUseAction.Apply: no use actions for equipment " + entry.EquipmentId);
        }
    }

    /// <summary>
    /// Can be performed only when the context names a unit; Perform currently changes nothing.
    /// </summary>
    internal class ItemUseActionChangeUnitStats : ItemUseAction
    {
        internal ItemUseActionChangeUnitStats(UseAction allData)
        {
        }

        public override bool CanPerform(ItemUseActionContext context)
        {
            return context.unit != null;
        }

        internal override void Perform(ItemUseActionContext context)
        {
        }
    }

    /// <summary>
    /// Carries the target of an item use; unit stays null when the item is not used on a unit.
    /// </summary>
    public class ItemUseActionContext
    {
        public Unit unit;
    }
}
