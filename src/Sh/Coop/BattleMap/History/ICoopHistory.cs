/*
 * Declares the co-op battle map history. Frames are looked up by point id, alongside the last
 * battle, the last modifier choice and all modifiers. A point can be locked and unlocked. The Get
 * methods take an original unit or enemy, plus a point id for enemies, and return an object of the
 * same interface. A parameterless event signals that the history changed.
 */
using JetBrains.Annotations;
using Sh.Coop.BattleMap.Enemies;
using Sh.Coop.BattleMap.Points;
using System;
using System.Collections.Generic;

namespace Sh.Coop.BattleMap.History
{
    public interface ICoopHistory
    {
        event Action OnHistoryChanged;

        void Lock([NotNull] ICoopPoint point);

        [CanBeNull]
        ICoopPoint GetLockedPoint();

        void Unlock();

        bool IsUnderAnyBattleNow();

        bool IsUnderBattleNow(ICoopBattlePoint point);

        ICoopUnit GetUnit(ICoopUnit original);

        ICoopEnemy GetEnemy(ICoopEnemy original, int pointId);

        ICoopMobEnemy GetMobEnemy(ICoopMobEnemy original, int pointId);

        IEnumerable<ICoopBattleModifier> GetAllModifiers();

        [CanBeNull]
        ICoopHistoryFramePoint GetLastFrame(int pointId);

        /// <summary>
        /// The generic overload restricts the frame type to classes implementing the point-frame
        /// interface, so callers get a typed frame or null without casting.
        /// </summary>
        [CanBeNull]
        TFrameType GetLastFrame<TFrameType>(int pointId) where TFrameType : class, ICoopHistoryFramePoint;

        [CanBeNull]
        ICoopHistoryFrameBattle GetLastBattle();

        [CanBeNull]
        ICoopHistoryFrameChooseModifiers GetLastChooseModifier();
    }
}
