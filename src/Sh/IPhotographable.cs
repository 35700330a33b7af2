/*
 * Unit that can be photographed, exposing its spine animation, its visual controller and a
 * settable flag for showing its weapon.
 */
using Sh.Animations;
using Sh.Units;

namespace Sh
{
    public interface IPhotographable
    {
        bool ShowWeapon { get; set; }

        ISpineAnimation SkeletonAnimation { get; }

        UnitVisualController VisualController { get; }
    }
}
