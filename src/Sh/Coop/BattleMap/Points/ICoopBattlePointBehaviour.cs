/*
 * Declares battle actions at a point. The Perform and Try methods return a bool, and selecting or
 * unselecting a unit also takes a completion callback. Selection may name a unit to replace, which
 * can be null.
 */
using JetBrains.Annotations;
using System;

namespace Sh.Coop.BattleMap.Points
{
    public interface ICoopBattlePointBehaviour
    {
        bool IsBattleCalculateNow();

        bool PerformSelectUnit([NotNull] ICoopUnit unit, [CanBeNull] ICoopUnit unitToReplace, [NotNull] Action onResult);

        bool PerformUnselectUnit([NotNull] ICoopUnit unit, [NotNull] Action onResult);

        bool PerformStartBattle();

        bool TryReplay();
    }
}
