/*
 * Supplies the travel info dialog with a portal level: its localized name, price, rewards and
 * precomputed mobs power all come straight from the level. Reward slots get a soul multiplier from
 * the portal's current soul modifier. Enemy slots list bosses first, then ordinary mobs, and each
 * uses the portal skin in its description. Travel loads the level by number. With checkers on,
 * closing hides both the travel and portal dialogs. Restoring reopens the portal dialog and, if a
 * level was last viewed, its travel info.
 */
using System.Collections.Generic;
using Sh.Portal;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Components;
using UnityEngine;
using PortalLevel = Sh.Portal.PortalLevel;

namespace Sh.UnityUI.Dialogs
{
    public class PortalTravelInfoDialogImpl : ITravelInfoDialogImpl
    {
        public PortalTravelInfoDialogImpl(PortalLevel portalLevel)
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
            return _portalLevel.Rewards;
        }

        public void GoToTravel()
        {
            Main.Instance.SceneController.GoToPortalLevel(_portalLevel.Level);
        }

        public IList<BaseRewardSlot> GenerateRewardSlots()
        {
            var result = RewardSlotGenerator.CreateRewards(GetRewardsList(), false);
            // The soul modifier is read on each call, so the slots use its value at the moment the
            // dialog is built.
            RewardSlotGenerator.AddResourceMultiplier(result, ResourceType.SOUL, Main.Instance.TravelMap.Portal.GetCurrentSoulModifier(), false);
            return result;
        }

        public IList<EnemySlot> GenerateEnemiesSlots(EnemySlot prefab)
        {
            var result = new List<EnemySlot>();

            // Bosses are added before mobs, so they lead the slot list; the slots are left
            // unparented for the caller.
            foreach (MobSettings mob in _bosses)
            {
                var mobSlotObj = Object.Instantiate(prefab);
                mobSlotObj.SetEnemy(mob);
                mobSlotObj.UsePortalSkinInDescription = true;
                result.Add(mobSlotObj);
            }

            foreach (MobSettings mob in _mobs)
            {
                var mobSlotObj = Object.Instantiate(prefab);
                mobSlotObj.SetEnemy(mob);
                mobSlotObj.UsePortalSkinInDescription = true;
                result.Add(mobSlotObj);
            }

            return result;
        }

        public int CalculateEnemiesPower()
        {
            return _portalLevel.MobsPower;
        }

        public bool IsSkipResourcesRewardNeeded(ResourceType resourceType)
        {
            // Souls are never skipped; any other resource is skipped when the location's maximum
            // resources have no entry for it.
            return (resourceType != ResourceType.SOUL && !Game.Instance.Location.OurResources.Max.Contains(resourceType));
        }

        public void CheckerCloseDialogCallback()
        {
            Main.Instance.GuiManager.TryPerformActionOnActiveDialog<TravelInfoDialog>((dialog) =>
            {
                dialog.Hide(false);
            });

            // The portal dialog is hidden as well, and the restore callback shows it again.
            Main.Instance.GuiManager.TryPerformActionOnActiveDialog<UnityUI.Portal.PortalDialog>((dialog) =>
            {
                dialog.Hide(false);
            });
        }

        public void CheckerRestoreDialogCallback()
        {
            Main.Instance.GuiManager.ShowDialog<UnityUI.Portal.PortalDialog>();
            // Without a last viewed level, only the portal dialog comes back.
            if (Main.Instance.TravelMap.LastViewedPortalLevel != null)
            {
                Main.Instance.TravelMap.Portal.TryShowTravelInfo(Main.Instance.TravelMap.LastViewedPortalLevel);
            }
        }

        public bool UseCheckers()
        {
            return true;
        }

        private readonly PortalLevel _portalLevel;

        private readonly List<MobSettings> _bosses;
        private readonly List<MobSettings> _mobs;
    }
}
