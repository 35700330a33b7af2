/*
 * Declares a point frame that records a modifier choice: every selected modifier as a sequence, or
 * the one modifier a given participant selected.
 */
using Sh.Coop.BattleMap.Points;
using System.Collections.Generic;

namespace Sh.Coop.BattleMap.History
{
    public interface ICoopHistoryFrameChooseModifiers : ICoopHistoryFramePoint
    {
        IEnumerable<ICoopBattleModifier> GetSelectedModifiersRange();

        ICoopBattleModifier GetSelectedModifier(ICoopParticipant participant);
    }
}
