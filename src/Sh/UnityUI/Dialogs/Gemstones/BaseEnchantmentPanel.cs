/*
 * Abstract Unity component for enchantment panels; each subclass names its panel type, initialises
 * from a gemstones room, and decides the info/back button and tooltip content.
 */
using Sh.Rooms.Gemstomes;
using Sh.UnityUI.Dialogs.Tourney;

namespace Sh.UnityUI.Dialogs.Gemstones
{
    public abstract class BaseEnchantmentPanel : UnityEngine.MonoBehaviour
    {
        internal abstract EnchantmentPanelType Type { get; }
        internal abstract void Init(GemstonesRoom gemstonesRoom);
        public abstract bool HasInfoAndBackButton();
        public abstract void PrepareInfoTooltip(SimpleTooltipWithHeaderLeftAligned tooltip);
    }
}
