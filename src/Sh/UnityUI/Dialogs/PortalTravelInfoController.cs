/*
 * Adapts a portal level to the travel-info dialog, taking the title, price, enemy power and the
 * boss and mob lists from the PortalLevel given to the constructor. The reward list is rebuilt on
 * each call, and the one-time additional rewards are listed only while the level is not completed.
 * Reward slots are then adjusted by the portal's current soul modifier and any positive hero soul
 * bonus. Before the battle load starts, premium players get a return-from-portal step queued. The
 * checker callbacks close both the travel-info and portal dialogs, or reopen the portal dialog
 * with the last viewed level.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Data.Mobs;
using Sh.Location.BackToLocationExecution;
using Sh.Portal;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Components.Slots.Enemy;
using Sh.UnityUI.Dialogs.TravelInfo;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Portal;
using UnityEngine;
using PortalLevel = Sh.Portal.PortalLevel;

namespace Sh.UnityUI.Dialogs
{
    public class PortalTravelInfoController: ITravelInfoController
    {
        private readonly PortalLevel _portalLevel;

        private readonly List<IMobSettings> _bosses;

        private readonly List<IMobSettings> _mobs;

        public PortalTravelInfoController(PortalLevel portalLevel)
        {
            _portalLevel = portalLevel;
            _bosses = portalLevel.BossesList;
            _mobs = portalLevel.MobsList;
        }

        public string GetLocalizedTitle()
        {
            return _portalLevel.LevelNameLocalized;
        }

        public ResourcesCollection GetTravelPrice()
        {
            return _portalLevel.Price;
        }

        public IList<Reward> GetRewardsList()
        {
            var rewards = new List<Reward>();
            // Additional rewards come before the regular ones and only while the level is not
            // completed. For example, a completed level with 2 regular rewards yields just those
            // 2.
            if (!_portalLevel.IsCompleted)
            {
                rewards.AddRange(_portalLevel.AdditionalRewards);
            }

            rewards.AddRange(_portalLevel.Rewards);
            return rewards;
        }

        public void GoToTravel()
        {
            if (Main.Instance.Session.PremiumState.IsPremiumActive())
            {
                // Only for premium players, a BackFromPortalExecution is queued with the
                // back-to-location executor before the battle load starts; non-premium players get
                // no such step.
                Main.Instance.Session.BackToLocationExecutor.AddExecution(new BackFromPortalExecution());
            }
            Main.Instance.SceneController.StartGoToBattle(LoadingTasksFactory.CreateGoToPortalLevelTask(_portalLevel.Level, _portalLevel.Price));
        }

        public IList<BaseRewardSlot> GenerateRewardSlots()
        {
            var rewardSlots = RewardSlotGenerator.CreateRewards(GetRewardsList());
            
            // SOUL slots are scaled by the portal's current soul modifier before any hero bonus
            // slot is added.
            RewardSlotGenerator.AddResourceMultiplier(rewardSlots, ResourceType.SOUL, Main.Instance.Session.TravelMap.Portal.GetCurrentSoulModifier(), false);

            if (Game.Instance.Location.Heroes.HasHero())
            {
                var heroBattleBonus = Game.Instance.Location.Heroes.GetHero().GetHeroBattleResourceBonus();
                // Only the first SOUL entry among the hero's battle bonuses is used, and only if
                // its Bonus is positive. With no hero, no entries or a zero bonus, the slots stay
                // as built.
                if (heroBattleBonus.Count > 0)
                {
                    var soulRewardData = heroBattleBonus.FirstOrDefault(b => b.Type == BattleResourceBonusEffect.Types.Type.SOUL);
                    if (soulRewardData != null && soulRewardData.Bonus > 0)
                    {
                        // A completed level gets the PortalReceived label, and an uncompleted one
                        // gets the plain Portal label.
                        RewardSlotGenerator.AddHeroBattleBonusSlot(rewardSlots, ResourceType.SOUL, soulRewardData.Bonus, false,
                            Localization.Get(_portalLevel.IsCompleted ? "LID.BattleEnd.HeroBonus.PortalReceived" : "LID.BattleEnd.HeroBonus.Portal"));
                    }
                }
            }
            
            return rewardSlots;
        }

        public IList<GameObject> GenerateEnemiesSlots(GenerateSlotSettings settings)
        {
            var result = new List<GameObject>();
            // Bosses are placed before ordinary mobs, and both use the same mob prefab.
            foreach (var boss in _bosses)
            {
                var bossSlot =  Object.Instantiate(settings.MobPrefab);
                bossSlot.SetViewModel(new EnemySlotMobSettingsViewModel(boss));
                result.Add(bossSlot.gameObject);
            }
            foreach (var mob in _mobs)
            {
                var mobSlot = Object.Instantiate(settings.MobPrefab);
                mobSlot.SetViewModel(new EnemySlotMobSettingsViewModel(mob));
                result.Add(mobSlot.gameObject);
            }
            return result;
        }

        public int CalculateEnemiesPower()
        {
            // Uses the level's stored MobsPower instead of summing the boss and mob lists.
            return _portalLevel.MobsPower;
        }

        public bool IsSkipResourcesRewardNeeded(ResourceType resourceType)
        {
            // SOUL is never skipped, even without a maximum for it. Any other resource is skipped
            // when OurResources.Max lacks it.
            return resourceType != ResourceType.SOUL && !Game.Instance.Location.OurResources.Max.Contains(resourceType);
        }


        public void CheckerCloseDialogCallback()
        {
            Main.Instance.GuiManager.TryPerformActionOnActiveDialog<TravelInfoDialog>(dialog => dialog.Hide(true));
            // The portal dialog is closed as well, and CheckerRestoreDialogCallback reopens it.
            Main.Instance.GuiManager.TryPerformActionOnActiveDialog<PortalDialog>(dialog => dialog.Hide(true));
        }

        public void CheckerRestoreDialogCallback()
        {
            Main.Instance.GuiManager.ShowDialog<PortalDialog>();
            // The travel info is reopened only if a portal level was last viewed; otherwise only
            // the portal dialog is shown.
            if (Main.Instance.Session.TravelMap.LastViewedPortalLevel != null)
            {
                Main.Instance.Session.TravelMap.Portal.TryShowTravelInfo(Main.Instance.Session.TravelMap.LastViewedPortalLevel);
            }
        }

        public bool ShowWarningsAboutSquadAndSpells()
        {
            return true;
        }

        public bool ContainsPvpEnemy()
        {
            return false;
        }

        public CharacterWithClanInfo GetOpponent()
        {
            return null;
        }

        public bool NeedShowEmptyRoomNavigations()
        {
            return false;
        }

        public bool EnemyInfoInitialized()
        {
            return true;
        }

        public void RequestEnemyInfo(System.Action onEnemyInitialized)
        {
        }

        public void Destroy()
        {
        }

        public bool NeedShowAnimatedChest()
        {
            return false;
        }

        public IList<RewardInfoFromDescription> GetBossRewardsList()
        {
            // NeedShowAnimatedChest returns false here, so a call to this method is unexpected; it
            // logs an error and returns null.
            Utils.Log.Logger.Error("PortalTravelInfoController.GetBossRewardsList unexpected function call!");
            return null;
        }
    }
}
