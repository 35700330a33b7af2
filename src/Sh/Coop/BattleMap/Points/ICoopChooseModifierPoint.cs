/*
 * A map point where modifiers are chosen: it says whether a participant chooses buffs and selects
 * a modifier by int id with a completion callback.
 */
using System;
using JetBrains.Annotations;

namespace Sh.Coop.BattleMap.Points
{
    public interface ICoopChooseModifierPoint : ICoopChooseModifierPointBehaviour, ICoopPoint
    {
        bool IsBuffsChoose([NotNull] ICoopParticipant participant);

        void PerformSelectModifier(int modifierId, [NotNull] Action onResult);
    }
}
