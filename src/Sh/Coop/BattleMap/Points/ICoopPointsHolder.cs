/*
 * Holds the map's points as an enumerable. It looks up points by id, looks up battle points with
 * their specific type, gives the selected point or null, and reports a point's readiness for a
 * participant.
 */
using JetBrains.Annotations;
using System.Collections;
using System.Collections.Generic;

namespace Sh.Coop.BattleMap.Points
{
    public interface ICoopPointsHolder : IEnumerable<ICoopPoint>, IEnumerable
    {
        ICoopPoint GetPoint(int id);

        ICoopBattlePoint GetBattlePoint(int id);

        [CanBeNull]
        ICoopPoint GetSelected();

        bool IsReady(ICoopPoint point, ICoopParticipant participant);
    }
}
