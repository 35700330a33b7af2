/*
 * Declares per-participant modifier choice: the modifiers offered to a participant and the one it
 * selected, which may be null.
 */
using System.Collections.Generic;
using JetBrains.Annotations;

namespace Sh.Coop.BattleMap.Points
{
    public interface ICoopChooseModifierPointBehaviour
    {
        IEnumerable<ICoopBattleModifier> GetModifiers([NotNull] ICoopParticipant participant);

        [CanBeNull]
        ICoopBattleModifier GetSelectedModifier([NotNull] ICoopParticipant participant);
    }
}
