/*
 * Creates a participant from server participant data for a given battle map.
 */
using static Sh.ServerInteraction.CoopEntry.Types;

namespace Sh.Coop.BattleMap
{
    public interface ICoopParticipantFactory
    {
        ICoopParticipant Create(CoopParticipant serverData, ICoopBattleMap battleMap);
    }
}
