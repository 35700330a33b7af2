using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;

namespace BattleEmulation
{
    /// <summary>
    /// Carries an id and returns the giveout abilities for a weapon role, as server-interaction
    /// object ability entries.
    /// </summary>
    public interface IHeroGiveoutAbilitiesProvider
    {
        IList<Sh.ServerInteraction.BattleObject.Types.ObjectAbility> GetGiveoutAbilities(WeaponRole role);

        int Id { get; }
    }
}
