using Sh.Settings;
using Sh.Units;

namespace Sh
{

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
