/*
 * Declares ally selection at a battle point per participant: the most units it may select, its
 * selected units and whether it has a hero. A total selected count takes no participant argument.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Sh.Coop.BattleMap.Enemies;

namespace Sh.Coop.BattleMap.Points
{
    public interface ICoopBattlePointAllies
    {
        int GetMaxSelectedUnitsCount([NotNull] ICoopParticipant participant);

        IList<ICoopUnit> GetSelectedUnits([NotNull] ICoopParticipant participant);

        int GetTotalSelectedUnitsCount();

        bool IsParticipantWithHero([NotNull] ICoopParticipant participant);
    }
}
