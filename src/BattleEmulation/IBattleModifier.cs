using Sh.Settings;
using Google.ProtocolBuffers;

namespace BattleEmulation
{
    /// <summary>
    /// Describes a battle modifier by its type, reads its protobuf extensions through a generated
    /// extension descriptor, and checks whether it applies to a target side and weapon role.
    /// </summary>
    public interface IBattleModifier
    {
        BattleModifier.Types.BattleModifierType Type { get; }

        TExtension GetExtension<TExtension>(GeneratedExtensionLite<BattleModifier, TExtension> ext);

        bool IsValidForConditions(Side targetSide, WeaponRole targetRole);
    }
}
