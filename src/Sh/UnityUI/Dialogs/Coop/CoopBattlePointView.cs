/*
 * Contracts for the co-op battle point window and its allies and enemies tab pages. SetPageAllies
 * and SetPageEnemies each take a text and a callback that receives the page to fill, while
 * SetCurrentPage and UpdatePage pick and refresh the shown tab. The allies page exposes a prepare
 * view, leader and follower participant views that switch between selected and not-selected point
 * states, and the local player's available units. The enemies page shows waves with navigation,
 * the current wave's mobs and description, mob power, the point description and rewards.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Sh.Coop;
using Sh.Coop.BattleMap;
using Sh.Coop.BattleMap.Enemies;
using Sh.Coop.BattleMap.Points;
using Sh.Settings;

namespace Sh.UnityUI.Dialogs.Coop
{
    public interface ICoopBattlePointParticipantView
    {
        void SetSelectedPointState([NotNull] Action<ICoopBattlePointSelectedPointParticipantView> prepare);

        void SetNotSelectedPointState([NotNull] Action<ICoopBattlePointNotSelectedPointParticipantView> prepare);
    }

    public interface ICoopBattlePointNotSelectedPointParticipantView
    {
        void SetTitle(string text);

        /// <summary>
        /// Takes only a local flag, the maximum unit count and whether a hero is present, with no
        /// unit list, unlike the selected state.
        /// </summary>
        void SetUnits(bool local, int maxUnitsCount, bool hasHero);

        void SetWidth(BattleMap.BattlePoint.CoopBattlePointParticipantWidth value);
    }

    public interface ICoopBattlePointView : ICoopPointInfoView
    {
        void SetPageAllies([NotNull] string text, [NotNull] Action<ICoopBattlePointPageAllies> prepare);
        void SetPageEnemies([NotNull] string text, [NotNull] Action<ICoopBattlePointPageEnemies> prepare);

        void SetCurrentPage(CoopBattlePointTabType tab);
        void UpdatePage();

        void SetModal(bool modal);
    }

    public interface ICoopBattlePointPageAllies
    {
        ICoopPreparePointView PrepareView { get; }

        ICoopBattlePointParticipantView Leader { get; }

        ICoopBattlePointParticipantView Follower { get; }

        void SetContentVisible(bool visible);

        void SetSelected(bool selected);

        void SetLocalAvailableUnitsDescription(string text);

        void SetLocalPlayerAvailableUnits([NotNull] IList<ICoopUnit> units,
                                          [NotNull] ICoopBattleMap map,
                                          [CanBeNull] Action<ICoopUnit> dropHandler,
                                          [CanBeNull] Components.Slots.Hero.IHeroSlotViewModel hero,
                                          [NotNull] Sh.Heroes.IHeroData squadHero);
    }

    public interface ICoopBattlePointPageEnemies
    {
        ICoopPreparePointView PrepareView { get; }

        void SetContentVisible(bool visible);

        /// <summary>
        /// currentWave and selectHandler may be null, so waves can be listed with none chosen and
        /// with no selection callback.
        /// </summary>
        void SetWaves([NotNull] IList<ICoopWave> waves,
                      [CanBeNull] ICoopWave currentWave,
                      [CanBeNull] Action<ICoopWave> selectHandler);

        void SetWavesNavigation([CanBeNull] Action previousWaveHandler,
                                [CanBeNull] Action nextWaveHandler);

        /// <summary>
        /// Mobs are paired with the BattleMap enemy view type in the optional prepare callback.
        /// </summary>
        void SetCurrentWaveMobs([NotNull] IList<ICoopMobEnemy> mobs,
                                [CanBeNull] Action<ICoopMobEnemy, BattleMap.ICoopBattlePointEnemyView> prepareMobView);

        void SetCurrentWaveDescription([NotNull] string description);

        void SetMobsPower([NotNull] string description, int power);

        void SetPointDescription([NotNull] string text);

        void SetRewards([NotNull] string description, IList<Reward> rewards);
    }
}
