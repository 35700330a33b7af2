/*
 * Backs the travel info dialog: title, travel price, rewards and boss rewards, reward slots and
 * enemy slots built from prefab settings, enemy power, per-resource reward skipping, squad and
 * spell warnings, the PvP opponent, empty-room navigation, an animated chest and the travel
 * action. Boss rewards and the opponent may be null, so callers must handle both.
 * EnemyInfoInitialized and RequestEnemyInfo, with its optional callback, let callers check for and
 * ask for enemy info.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs
{
    public interface ITravelInfoController
    {
        string GetLocalizedTitle();

        /// <summary>
        /// Цена перемещения в комнату
        /// </summary>
        ResourcesCollection GetTravelPrice();

        IList<Reward> GetRewardsList();

        [CanBeNull]
        IList<RewardInfoFromDescription> GetBossRewardsList();

        void GoToTravel();

        IList<BaseRewardSlot> GenerateRewardSlots();

        IList<GameObject> GenerateEnemiesSlots(TravelInfo.GenerateSlotSettings settings);

        int CalculateEnemiesPower();

        bool IsSkipResourcesRewardNeeded(ResourceType resourceType);

        void CheckerCloseDialogCallback();

        void CheckerRestoreDialogCallback();

        bool ShowWarningsAboutSquadAndSpells();

        bool ContainsPvpEnemy();

        [CanBeNull]
        CharacterWithClanInfo GetOpponent();

        /// <summary>
        /// Нужно ли показывать навигации на пустые комнаты
        /// </summary>
        bool NeedShowEmptyRoomNavigations();

        bool EnemyInfoInitialized();
        void RequestEnemyInfo([CanBeNull] Action onEnemyInitialized);

        void Destroy();

        bool NeedShowAnimatedChest();
    }
}
